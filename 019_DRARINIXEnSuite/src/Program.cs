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
                appForm.ProcessCommandLineArgs(string.Join(" ", args), bAppIsRunning, ref bShowAppUI);
            }
            if (bShowAppUI && !bAppIsRunning)
                application.RunApplication();
        }
    }
}
