namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Options of the subscription licence check (DRARINIXLicenseEntry.DRARINIXSubLicenseCheck).
    /// 3 and 4 run without dialogs; 5 and 6 are the Move License and Info menus.
    /// </summary>
    public enum CCELICENSEOPTIONS
    {
        OnTranslation = 3,
        OnLicenseNotification = 4,
        OnLicenseMove = 5,
        OnLicenseInfo = 6
    }
}
