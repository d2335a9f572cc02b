namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Result of the check of a work-offline (borrowed) licence file.
    /// </summary>
    public enum BORROW_STATUS_MSG_TYPE
    {
        VALID_EXPIRY,
        EXPIRED,
        HW_INFO_CHANGE,
        INFO_XML_FILE_CHANGE,
        GENERIC_ERROR
    }
}
