using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Windows Forms keeps per-thread state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IoConfigurationUtil.Tests
{
    /// <summary>
    /// Runs the program's own code as a user's clicks would: private members are reached by name,
    /// and a modal dialog that the code opens is driven once it shows.
    /// </summary>
    static class TestSupport
    {
        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .First(mi => mi.Name == method && mi.GetParameters().Length == args.Length);
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        public static T Get<T>(object target, string member)
        {
            Type t = target.GetType();
            FieldInfo f = t.GetField(member, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (f != null)
                return (T)f.GetValue(target);
            return (T)t.GetProperty(member, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
        }

        public static void Set(object target, string member, object value)
        {
            target.GetType().GetField(member, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
        }

        /// <summary>
        /// Calls open, which shows modal dialogs, and hands each dialog of type T to drive once it is
        /// on screen. drive must close the dialog (by a button click or Close). Returns how many
        /// dialogs were driven.
        /// </summary>
        public static int DriveModal<T>(Action open, Action<T> drive) where T : Form
        {
            int driven = 0;
            Exception failure = null;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                if (failure != null)
                {
                    // close what the failed drive left open, prompts included
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && (f is T || f.GetType().Name == "MessageBoxForm")).ToArray())
                    {
                        f.DialogResult = DialogResult.Yes;
                        f.Close();
                    }
                    return;
                }
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Tag as string != "driven");
                if (dialog == null)
                    return;
                dialog.Tag = "driven";
                driven++;
                try
                {
                    drive(dialog);
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
            };
            timer.Start();
            try
            {
                open();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            if (failure != null)
                throw new Exception("driving " + typeof(T).Name + " failed", failure);
            return driven;
        }

        /// <summary>
        /// Lets the dialog's validation thread enable the button, then clicks it; false if it
        /// stays disabled.
        /// </summary>
        public static bool ClickWhenEnabled(Button button)
        {
            for (int i = 0; i < 100 && !button.Enabled; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            if (!button.Enabled)
                return false;
            button.PerformClick();
            return true;
        }

        /// <summary>
        /// Answers every message box the code shows with the given button's result; returns how
        /// many there were.
        /// </summary>
        public static int AnswerMessageBoxes(Action open, DialogResult answer)
        {
            int answered = 0;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (f.GetType().Name == "MessageBoxForm" && f.Visible)
                    {
                        f.DialogResult = answer;
                        f.Close();
                        answered++;
                    }
                }
            };
            timer.Start();
            try
            {
                open();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return answered;
        }
    }
}
