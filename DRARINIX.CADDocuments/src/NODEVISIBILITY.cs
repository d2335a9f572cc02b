namespace DRARINIX.CADDocuments
{
    /// <summary>
    /// The values of a tree node's ISVISIBILE flag: -1 shown, 0 hidden.
    /// </summary>
    public enum NODEVISIBILITY
    {
        VISIBLE = -1,
        HIDDEN = 0
    }
}
