namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Called by the licence wizard logic with the page data (page id in [0]) that the wizard form shows.
    /// </summary>
    public delegate void TabChangeEventHandler(string[] pageData);
}
