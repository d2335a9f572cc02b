namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// File types (the FILETYPE of a SupportedExtensions filter, FILEINFO.eFileType) in lower case, for comparing with
    /// eFileType.ToLower(): the sources read into a Parasolid session.
    /// </summary>
    public static class CADFileFormat
    {
        public const string PS_ASSEMBLY = "parasolid";
        public const string ACIS = "acis";
        public const string STEP = "step";
        public const string IGES = "iges";
    }
}
