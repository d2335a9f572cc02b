using DRARINIX.MathUtil;

namespace DRARINIX.DisplayComponent
{
    /// <summary>
    /// Holds the information of a picked entity.
    /// </summary>
    public struct PickEntInfo
    {
        public int ParentID;
        /// <summary>
        /// Together with ParentID, identifies the picked entity.
        /// </summary>
        public int DataTagID;
        /// <summary>
        /// Depth of the hit, used to order overlapping hits.
        /// </summary>
        public double EntityDepth;
        public EsPoint EntityInterSecPoint;
    }
}
