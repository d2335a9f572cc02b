namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Sub type of a file (DOCSUBTYPE in SupportedExtensions: 0 and 1 are not CAD data, 3 is tessellated data)
    /// or of a CAD document.
    /// </summary>
    public enum CADDOCSUBTYPE
    {
        NONE = 0,
        IMAGE = 1,
        CADDOCSUBTYPE_STANDARDCAD = 2,
        TESSELATION = 3,
        CADDOCSUBTYPE_THIRDPARTYCAD = 4,
        CADDOCSUBTYPE_3DCONTENT = 5,
        POINTCLOUD = 6,
        WIREFRAME_SHEET_SOLID = 7,
        STEP = 8,
        CADDOC_CAP = 9,
        CADDOC_PROJECT = 10,
        COMPHIERARCHY = 11,
        PART = 12,
        ASSEMBLY = 13,
        LARGEASSEMBLY = 15,
        GEOM_EDITOR = 16,
        SUBTYPE_OPTRECORD = 17
    }
}
