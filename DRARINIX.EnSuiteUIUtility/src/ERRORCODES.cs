namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Codes a document operation gives back in place of a result, e.g. as the model number of a file whose
    /// configuration the user was asked to choose (CAD3dFormat.GetConfigInfoViaUIOp sets -2 on Cancel).
    /// </summary>
    public enum ERRORCODES
    {
        OPERATION_CANCELLED = -2
    }
}
