namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Tools/APPSupportedViews of ApplicationInfo.xml (a number; empty means AppFileStructure).
    /// </summary>
    public enum AppSupportedViews
    {
        AppFileStructure = 0,
        Itemtree = 1,
        FullHierarchyTree = 2
    }
}
