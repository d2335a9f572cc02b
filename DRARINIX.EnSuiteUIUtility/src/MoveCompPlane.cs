namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// The plane of a move or rotate handle: a clip plane with the circle and arrows of the
    /// rotate handle.
    /// </summary>
    public class MoveCompPlane : ClipPlane
    {
        /// <summary>
        /// Which way the arrows of the rotate arc turn.
        /// </summary>
        public enum ArrowDir
        {
            RefDirection,
            NormalDirection
        }

        public ArrowDir m_ArrowDir;
        public double[] m_CircleCenter = new double[3];
        public double m_CircleRadius;
        public double[] PointOnPMIArc;
        public double[] m_TextPoint;
        public bool m_bISVAOCreated;
    }
}
