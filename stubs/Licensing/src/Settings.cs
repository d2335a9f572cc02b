// Settings of the licence and login web-service stand-ins: their URLs, which point at this machine.
// No stand-in sends a request to them.
using System.Configuration;

namespace Licensing.Properties
{
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("http://localhost/EnsuitePassport/EnsuitePassport.asmx")]
        public string EnsuitePassportUrl
        {
            get { return (string)this["EnsuitePassportUrl"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("http://localhost/CorporateLicense/CorporateLicense.asmx")]
        public string CorporateLicenseUrl
        {
            get { return (string)this["CorporateLicenseUrl"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("http://localhost/ccelicensing/DRARINIXLicSrv.svc")]
        public string DRARINIXLicSrvUrl
        {
            get { return (string)this["DRARINIXLicSrvUrl"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("http://localhost/DRARINIX_Email/DRARINIX_Email.asmx")]
        public string DRARINIX_EmailUrl
        {
            get { return (string)this["DRARINIX_EmailUrl"]; }
        }
    }
}
