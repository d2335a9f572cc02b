namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// The licence wizard logic (RenlaNor.LicenseEntryClass, loaded by name). Pages are handed back through the callback.
    /// </summary>
    public interface ILicenseEntry
    {
        void Initialize2(string[] settings, TabChangeEventHandler callback);

        void DRARINIXMoveLicense(int option, ref int retVal);

        void DRARINIXLicenseInfo(int option, ref int retVal);

        void DRARINIXValidateSubscriptionLicense(int option, ref int retVal);

        void ResumeFlowRoute(string[] pSA, ref int retVal);

        int CheckPluginStatus(string[] pSA, ref string LicenseStatus, ref int retVal);

        string DRARINIXGetCPUID();
    }
}
