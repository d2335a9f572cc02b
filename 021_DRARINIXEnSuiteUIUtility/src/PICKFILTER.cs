namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Entity bits of a pick filter; the bits combine with '|'.
    /// </summary>
    [System.Flags]
    public enum PICKFILTER
    {
        CLEAR = 0,
        PICK_VERTEX = 1,
        PICK_EDGE = 2,
        PICK_FACE = 4,
        PICK_BODY = 8,
        PICK_POINT = 16,
        ALL = 0xFFFF
    }
}
