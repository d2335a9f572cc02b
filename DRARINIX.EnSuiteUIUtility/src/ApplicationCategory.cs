namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Product category (AppInfo[7]: "xplore", "EsStarter", "Collaborate"); the last four are categories of other
    /// products of the suite.
    /// </summary>
    public enum ApplicationCategory
    {
        none,
        xplore,
        Starter,
        Collaborate,
        LICENSE_INSTALLER,
        ES_APPLICATIONTYPE_3DSHELL,
        UI_STANDALONE,
        DRARINIXInternal
    }
}
