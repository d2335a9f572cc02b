namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// The view a file opens in (LoadSettings.Defaultview, or fixed by AppSupportedViews).
    /// </summary>
    public enum DefaultView
    {
        ItemList = 0,
        ItemDisplayTree = 1,
        Hierarchy = 2,
        Thumbnail = 3
    }
}
