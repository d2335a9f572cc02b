namespace DRARINIX.MelveTor
{
    /// <summary>
    /// Value of ESCCEDimensionTolerenceInfo.HasTolerence when a dimension carries a tolerance (the
    /// other callers compare the field with 1).
    /// </summary>
    public enum DRARINIX_HASTOLERENCE
    {
        DRARINIX_HasTolerence_TRUE = 1
    }
}
