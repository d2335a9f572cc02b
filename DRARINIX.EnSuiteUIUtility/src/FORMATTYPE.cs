namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// The format processor family of a file (FormatType in SupportedFormats and SupportedExtensions).
    /// UNKNOWN: a file with no format processor.
    /// </summary>
    public enum FORMATTYPE
    {
        UNKNOWN,
        CAD3D,
        IMAGE
    }
}
