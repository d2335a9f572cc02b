namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// How the application was started (the launcher passes the number to SetAppInvocationType).
    /// </summary>
    public enum APPLICATIONINVOCATION
    {
        APPFROMDIRECTLAUNCH = 0,
        COMMANDLINE = 1,
        APPFROMCOMPONENTINSTALLER = 2
    }
}
