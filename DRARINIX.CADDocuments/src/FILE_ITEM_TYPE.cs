namespace DRARINIX.CADDocuments
{
    /// <summary>
    /// The kind of a file item that the document creates itself; its value is the object number of the new
    /// object folder.
    /// </summary>
    public enum FILE_ITEM_TYPE
    {
        FILE_CADDOCUMENT
    }
}
