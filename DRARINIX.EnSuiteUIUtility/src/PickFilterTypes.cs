namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Pick filter bits by the kind of model item.
    /// </summary>
    [System.Flags]
    public enum PickFilterTypes
    {
        ePoint = 1,
        eLine = 2,
        eSurface = 4,
        eCommonEntity = 8,
        eDimension = 16,
        eRefCoordSys = 32,
        eRefObject = 64,
        eLabel = 128
    }
}
