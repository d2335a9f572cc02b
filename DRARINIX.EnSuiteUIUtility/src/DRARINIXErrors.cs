namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Results of the library's operations.
    /// </summary>
    public static class DRARINIXErrors
    {
        public const int DRARINIX_OK = 0;

        public const int DRARINIX_FAIL = -1;
    }
}
