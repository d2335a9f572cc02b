namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Pages of the update wizard, in the order of its tab control (DRARINIXUpdateWizard.Designer).
    /// </summary>
    public enum UPDATE_TABINDEX
    {
        UPDATE_MANUAL = 0,
        UPDATE_AUTO = 1,
        UPDATE_RESUME = 2,
        UPDATE_CONNECTION = 3,
        UPDATE_AVAILABLE = 4,
        UPDATE_LATEST_OR_FORCE_UPDATE = 5,
        UPDATE_PREREQUISITE = 6,
        UPDATE_SESSON_ERROR = 7,
        UPDATE_IMAGE_DOWNLOAD = 8,
        UPDATE_ADD_REMOVE_COMP_LIST = 9,
        UPDATE_MAJOR_NOTIFICATION_MSG = 10,
        UPDATE_FIX_COMPONENTS = 11,
        UPDATE_FIX_COMPONENTS_WIN7 = 12,
        UPDATE_ADD_CUSTOMCOMPONENT = 13,
        UPDATE_DISCLAIMER = 14,
        UPDATE_ADMIN_RIGHTS_REQUIRED = 15
    }
}
