using DRARINIX.MathUtil;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// A section (clipping) plane of a view: its plane, corners and mid points, the face it was
    /// taken from, and how it is shown.
    /// </summary>
    public class ClipPlane
    {
        /// <summary>
        /// How the plane was placed; stored in saved views as its number.
        /// </summary>
        public enum PlaneType
        {
            None,
            XY,
            YZ,
            ZX,
            FACE
        }

        public PlaneType m_PlaneType;
        public double[] m_Coefficent = new double[4];
        public double[] m_PlaneNormal = new double[3];
        public double[] m_PointOnPlane = new double[3];
        public double[] m_PlaneColorRGB = new double[3];

        public double[] m_ClipPlanTopLeft = new double[3];
        public double[] m_ClipPlanTopRight = new double[3];
        public double[] m_ClipPlanBottomLeft = new double[3];
        public double[] m_ClipPlanBottomRight = new double[3];
        public double[] m_TopLeft = new double[3];
        public double[] m_TopRight = new double[3];
        public double[] m_BottomLeft = new double[3];
        public double[] m_BottomRight = new double[3];

        public EsPoint m_ClipPlaneTopMiddle;
        public EsPoint m_ClipPlaneBottomMiddle;
        public EsPoint m_ClipPlaneLeftMiddle;
        public EsPoint m_ClipPlaneRightMiddle;
        public EsVector m_ClipPlaneXDir;

        public double[] m_ClipFaceNormal;
        public double[] m_ClipFaceRefDir;
        public double[] m_ClipFaceCenter;

        public double m_dOffsetDistance;
        public bool m_bIsRotation;
        public double m_dRotation1;
        public double m_dRotation2;
        public bool m_bIsFlipChecked;

        public uint m_GlSecOutLineList;
        public bool m_bNeedSecCap;
        public bool m_bNeedClipPlane;
        public bool m_isShowOutLine;
        public bool m_recomputeOutline;
        public bool m_ShowSecArrow;
        public bool m_ShowSecInfor;
        public string m_SecInformation;
        public double m_TextSize;
    }
}
