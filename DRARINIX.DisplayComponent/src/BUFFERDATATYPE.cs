namespace DRARINIX.DisplayComponent
{
    /// <summary>
    /// What the render table of a document holds, as the shaders' DataType uniform block reads it:
    /// a single part, an assembly or a 2D drawing.
    /// </summary>
    public enum BUFFERDATATYPE
    {
        BUFFERDATATYPE_PART,
        BUFFERDATATYPE_MODEL,
        BUFFERDATATYPE_2DOBJECT
    }
}
