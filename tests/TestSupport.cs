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
                    // close what the failed drive left open, answering its prompts
                    failure = ex;
                    AnswerMessageBoxes(() => dialog.Close(), DialogResult.Yes);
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
        /// Handles window messages for at least minimum milliseconds and until the condition
        /// holds or maximum milliseconds have passed; the editors' validation threads set Commit
        /// through the UI thread every 50 ms. Returns the condition.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int minimum = 0, int maximum = 2000)
        {
            System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < minimum || (!condition() && watch.ElapsedMilliseconds < maximum))
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return condition();
        }

        /// <summary>
        /// Whether the dialog's Commit button is enabled once its validation thread has run.
        /// </summary>
        public static bool CommitEnabled(Form dialog)
        {
            Button commit = Get<Button>(dialog, "CommitBut");
            return WaitFor(() => commit.Enabled, 200, 200);
        }

        /// <summary>
        /// Lets the dialog's validation thread enable the button, then clicks it; false if it
        /// stays disabled.
        /// </summary>
        public static bool ClickWhenEnabled(Button button)
        {
            if (!WaitFor(() => button.Enabled))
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
