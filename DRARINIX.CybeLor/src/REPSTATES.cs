namespace DRARINIX.CybeLor
{
    /// <summary>
    /// Representation states of a tree node as its ISVISIBILE value holds them.
    /// </summary>
    public enum REPSTATES
    {
        VISIBLE = -1
    }
}
