/*
 * Chooses between a window session and a console run that turns one database file into export
 * files. Main sends no arguments or a lone "-gui" to RunGui, which runs a MainForm message loop.
 * Any other arguments go to RunWinApp, which opens a console and checks the single path. It then
 * loads the file through a MainForm that is never shown and calls three exports in order.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Resources;


namespace IoConfigurationUtil
{
    public static class Program
    {
        const Char period = '.';
        public static Boolean Use_Command_Line = false;
        public static String Get_File_Location = null;
        [DllImport("kernel32.dll")]
        static extern bool AllocConsole();
        [System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true)]
        internal static extern int FreeConsole();

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(String[] args)
        {
            // For example, {"plant.db"} comes here, while {"-gui"} and {} go to the window;
            // {"a","b"} also comes here and is rejected inside RunWinApp.
            if ((args.Length > 1) || ((args.Length == 1) && (args[0] != "-gui")))
            {
                RunWinApp(args);
            }
            else if ((args.Length == 1) && (args[0] == "-gui"))
            {
                RunGui();
            }
            else
            {
                RunGui();
            }
        }

        public static void RunWinApp(String[] args)
        {
            AllocConsole();
            Console.WriteLine("----------------------------------------------------------");
            Console.WriteLine("FSI RapID Platform Configuration Tool Version v1.8.0");
            Console.WriteLine("Copyright (c) 2019 Fabrikam Systems, Inc. All Rights Reserved.");
            Console.WriteLine("This software is proprietary to Fabrikam Systems, Inc. and its licensors.");
            Console.WriteLine("");
            Console.WriteLine("Read the database file and generate configuration files");
            Console.WriteLine("of the same name as the database and export the configuration files");
            Console.WriteLine("to the same directory as the configuration tool.");
            Console.WriteLine("       ");
            Console.WriteLine("Existing files will be overwritten without warning!");
            Console.WriteLine("----------------------------------------------------------");
            // This is read before the count check, so the first argument is the one echoed back
            // when more than one is given.
            String Load_File = args[0];
            if (args.Length > 1)
            {
                Console.WriteLine(Load_File);
                Console.WriteLine(" is not a valid path for a database.");
                return;
            }
            // This only looks for a period anywhere in the path, so "plant.db" passes and "plant"
            // stops here.
            if (Load_File.IndexOf(period) == -1)
            {
                Console.WriteLine("No valid file extension found.");
                return;
            }

            MainForm My_Form = new MainForm();
            Database My_Database = new Database();
            // Failure is reported through the return value; the loaded database comes back through
            // the out parameter.
            if (!My_Form.LoadDatabase(Load_File, out My_Database))
                return;
            // Template-based (profile 1) EtherCAT objects need the template file to be exported,
            // so it is asked for as when the database is opened in the window.
            My_Form.db = My_Database;
            My_Form.CheckTemplateFileRequirement(ImportFileType.Profile);
            // If the template step left the form holding a different database object, nothing is
            // exported.
            if (My_Form.db != My_Database)
                return;
            My_Form.ExportElfFile(true, My_Database, Load_File);
            My_Form.ExportLoadFile(true, My_Database, Load_File);
            My_Form.ExportSRECfile(true, My_Database, Load_File);
            FreeConsole();
        }
        private static void RunGui()
        {
            Use_Command_Line = false;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // This blocks until the main form closes.
            Application.Run(new MainForm());
        }
    }
}
