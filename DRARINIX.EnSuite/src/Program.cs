using System;
using System.Windows.Forms;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.EnSuite
{
    /// <summary>
    /// The program: creates the application with its key information, hands it the command line and runs it.
    /// When the application already runs, the command line goes to its window and this start ends.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            // header, product code, version code, product version, host type (the program folder), user,
            // registered type, product category
            object[] appInfo = { "EnSuite", "ENSUITE", "2100", "21.0", Application.StartupPath, Environment.UserName, "", "xplore" };
            EnSuiteClass application = new EnSuiteClass(appInfo);
            bool bAppIsRunning = GeneralUtility.GetRunningAppWndHandle() != IntPtr.Zero;
            bool bShowAppUI = true;
            if (args.Length > 0)
            {
                EnSuiteForm appForm = (EnSuiteForm)application.GetApplicationUI();
                appForm.SetAppInvocationType((int)APPLICATIONINVOCATION.COMMANDLINE);
                // ProcessCommandLineArgs reads a switch after its file ("file -q"): "-q file" is handed over so.
                string commandLine = args.Length == 2 && args[0].ToLower() == "-q" ? args[1] + " " + args[0] : string.Join(" ", args);
                if (bAppIsRunning)
                    appForm.ProcessCommandLineArgs(commandLine, bAppIsRunning, ref bShowAppUI);
                else
                    // Its jobs open files behind the licence check, which RunApplication sets up: the command line is
                    // handled once the main window shows (a print, image or translation job then closes it).
                    ((Form)Control.FromHandle(application.GetMainWindowHandle())).Shown += delegate { appForm.ProcessCommandLineArgs(commandLine, false, ref bShowAppUI); };
            }
            if (bShowAppUI && !bAppIsRunning)
                application.RunApplication();
        }
    }
}
