/*
 * Holds the licence state in one shared instance, m_LicSettings, rather than in the object the
 * settings framework calls. ReadSettings replaces that static with whatever LoadValues returns.
 * SaveSettings writes the static back. Because ReadSettings and SetDefaults swap in a new object,
 * code that kept a reference to the old m_LicSettings or to one of its nested objects keeps
 * reading stale values.
 */
using System.Xml;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// The licence chosen on this computer and the last login (LicenseSettings.xml). The values are read from
    /// m_LicSettings; licensetype.LicTypeSelected holds a GeneralSettings.LicenseType (-1: none chosen yet).
    /// </summary>
    public class LicenseSettings : SettingsModule
    {
        private const string FileName = "LicenseSettings.xml";

        /// <summary>
        /// Starts as a default instance, so reads before ReadSettings see None, empty strings and
        /// NotifyStatus "True".
        /// </summary>
        public static LicenseSettings m_LicSettings = new LicenseSettings();

        public LicenseTypeSettings licensetype = new LicenseTypeSettings();

        public LastLogin lastlogin = new LastLogin();

        /// <summary>The remembered password, encrypted (EncryptDecrypt.EncryptString).</summary>
        public LastPassword lastpwd = new LastPassword();

        public NotificationSettings Notification = new NotificationSettings();

        public LastUpdateDate lastupdatedate = new LastUpdateDate();

        public LicenseSettings()
        {
        }

        public LicenseSettings(string appName, ApplicationCategory category, XmlNode node)
            : base(appName, category, node)
        {
        }

        public class LicenseTypeSettings
        {
            public int LicTypeSelected = (int)GeneralSettings.LicenseType.None;
        }

        public class LastLogin
        {
            public string LastUser = string.Empty;
        }

        public class LastPassword
        {
            public string RemPwd = string.Empty;
        }

        public class NotificationSettings
        {
            /// <summary>"True" while the expiry notification is wanted.</summary>
            public string NotifyStatus = "True";
        }

        public class LastUpdateDate
        {
            public string LUDate = string.Empty;
        }

        public override void ReadSettings()
        {
            // A null from LoadValues falls back to a fresh default, so m_LicSettings is never left
            // null here.
            m_LicSettings = LoadValues<LicenseSettings>(FileName) ?? new LicenseSettings();
        }

        public override void SaveSettings()
        {
            // Saves the static instance whichever LicenseSettings object this is called on.
            SaveValues(FileName, m_LicSettings);
        }

        /// <summary>
        /// Resets by replacing the static instance, not by changing this object's fields.
        /// </summary>
        protected override void SetDefaults()
        {
            m_LicSettings = new LicenseSettings();
        }
    }
}
