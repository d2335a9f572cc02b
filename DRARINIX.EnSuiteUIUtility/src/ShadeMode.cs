namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// How the display control draws the model.
    /// </summary>
    public enum ShadeMode
    {
        Shaded,
        ShadedWithEdges,
        WireFrame,
        HiddenLineInGray,
        HiddenLine,
        ESSMT_AS_IS
    }
}
