namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Parts of the navigation cube; the number is the part's pick id. Faces come first, then the
    /// corners (from LEFT_FRONT_BOTTOM) and the edges (up to RIGHT_TOP), so a range test tells
    /// corners and edges from faces.
    /// </summary>
    public enum DiceEntity
    {
        INVALID = 0,
        RIGHT = 1,
        LEFT = 2,
        TOP = 3,
        BOTTOM = 4,
        FRONT = 5,
        BACK = 6,
        LEFT_FRONT_BOTTOM = 7,
        RIGHT_FRONT_BOTTOM = 8,
        RIGHT_BACK_BOTTOM = 9,
        LEFT_BACK_BOTTOM = 10,
        LEFT_FRONT_TOP = 11,
        RIGHT_FRONT_TOP = 12,
        RIGHT_BACK_TOP = 13,
        LEFT_BACK_TOP = 14,
        RIGHT_FRONT = 15,
        LEFT_FRONT = 16,
        RIGHT_BACK = 17,
        LEFT_BACK = 18,
        RIGHT_BOTTOM = 19,
        LEFT_TOP = 20,
        LEFT_BOTTOM = 21,
        BACK_TOP = 22,
        FRONT_TOP = 23,
        BACK_BOTTOM = 24,
        FRONT_BOTTOM = 25,
        RIGHT_TOP = 26,
        CSYS = 27
    }
}
