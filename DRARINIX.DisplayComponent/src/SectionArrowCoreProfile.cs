/*
 * Draws an arrow at a clip plane's stored point, pointing against its normal, through the
 * core-profile shader helpers. The three public fields must be set before DrawSectionArrow is
 * called. Depth testing is off and blending is on while the arrow is drawn, so model geometry does
 * not hide it, and depth testing is turned back on afterwards.
 */
using DRARINIX.CoreProfileDisplayUtility;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MathUtil;
using OpenTK.Graphics.OpenGL;

namespace DRARINIX.DisplayComponent
{
    public class SectionArrowCoreProfile
    {
        /// <summary>
        /// Supplies the arrow's origin (m_PointOnPlane), its direction (m_PlaneNormal) and the
        /// corner points read below.
        /// </summary>
        public ClipPlane planeInfo;
        public CoreProfileUtility.ShaderInputs shaderinput;
        public ICoreProfileDisplayControl displayControl;
        
        public void DrawSectionArrow()
        {
            double[] ptOnPlane = planeInfo.m_PointOnPlane;
            double[] planenormal = planeInfo.m_PlaneNormal;

            double[] leftVector = new double[3];
            Vector.FindUnitVector(planeInfo.m_TopLeft, planeInfo.m_BottomLeft, leftVector);
            double[] upVector = new double[3];
            Vector.FindUnitVector(planeInfo.m_TopLeft, planeInfo.m_TopRight, upVector);
            double[] point1 = new double[3];
            point1[0] = ptOnPlane[0];
            point1[1] = ptOnPlane[1];
            point1[2] = ptOnPlane[2];
            double[] dir = new double[3];

            // Negating the normal makes the arrow point against it; e.g. a normal of (0,0,1) gives
            // a direction of (0,0,-1).
            dir[0] = planenormal[0] * -1;
            dir[1] = planenormal[1] * -1;
            dir[2] = planenormal[2] * -1;

            // Base size; the arrow call receives length + 1 = 6 and length * 4 = 20.
            double length = 5;

            // With depth testing off, geometry drawn earlier does not hide the arrow; it is
            // enabled again after drawing.
            GL.Disable(EnableCap.DepthTest);

            double[] vrp = new double[3];
            double[] prp = new double[3];
            double[] n = new double[3];
            // The current view transformation is read on every draw, so the arrow follows the
            // present view.
            displayControl.GetCurrentTransformation(ref vrp, ref prp, ref n);

            ScreenTransforms transforms = new ScreenTransforms(vrp, prp, n);
            CoreProfileUtility.BlendON();
            CoreProfileUtility.DrawArrowCoreProfile(transforms, shaderinput, point1, dir, true, 50, null, length + 1, length * 4);
            CoreProfileUtility.BlendOFF(OpenTK.Graphics.OpenGL.DepthFunction.Lequal);
            GL.Enable(EnableCap.DepthTest);
        }
    }
}
