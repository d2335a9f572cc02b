namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Purpose of a draw pass, which picks colours and shaders.
    /// </summary>
    public enum DRAWCATEGORY
    {
        CC_REGULARRENDER,
        isPICK,
        SELECTED,
        HIGHLIGHT,
        DESELECTED,
        PREVIEW,
        SPECIAL,
        DRAWCATEGORY_INVISIBLE,
        eSMMDRAWCAT_SECTIONCAP,
        CC_LINESTIPPLE,
        isXRAY,
        isREFLECTION,
        DRAW_UNI_COLOR,
        DRAW_SILHOUTTE
    }
}
