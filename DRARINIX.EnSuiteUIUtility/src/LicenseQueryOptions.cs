namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Options of the licence check (DRARINIXLicenseCheck.AuthenticateLicense): INIT checks fully, CLEAR only
    /// prepares the check at start (no login, no network).
    /// </summary>
    public enum LicenseQueryOptions
    {
        INIT = 0,
        CLEAR = 3
    }
}
