namespace DRARINIX.EnSuiteUIUtility
{
    public class GeneralSettings
    {
        /// <summary>
        /// The licence in use (LicenseSettings licensetype/LicTypeSelected): -1 none chosen yet, 0 this computer's
        /// (node-locked) licence, 1 floating session licence, 2 corporate licence, 3 licence-less (starter) product.
        /// </summary>
        public enum LicenseType
        {
            None = -1,
            LOCAL = 0,
            FLOAT = 1,
            CORPORATE_LEVEL = 2,
            LICENSE_LESS = 3,
            EXCHANGE_VIEWER = 4,
            LATHE = 5
        }

        /// <summary>
        /// The update setting of the general settings page.
        /// </summary>
        public enum UpdateState
        {
            AutoUpdate,
            Notify,
            NotifyNoUpdate
        }
    }
}
