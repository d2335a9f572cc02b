/*
 * Gives the same picking behaviour as the compatibility variant, but calls OpenGL through OpenTK's
 * GL class for the core profile.
 */
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MathUtil;
using OpenTK.Graphics.OpenGL;
using System;
using System.Drawing;

namespace DRARINIX.DisplayComponent
{
    /// <summary>
    /// 拾取管理CoreProfile
    /// </summary>
    public class PickingCoreProfile : Picking
    {
        public PickingCoreProfile(ICADDisplayControlBase displayControl)
         : base(displayControl)
        {
        }

        protected override EsPoint GetMousePicked2DPoint(Point e)
        {
            int[] viewport = new int[4];
            GL.GetInteger(GetPName.Viewport, viewport);

            // Subtracting the mouse y from the viewport height in viewport[3] flips top-down
            // window rows into OpenGL's bottom-up rows.
            var mousePick2DPoint = new EsPoint(Convert.ToDouble(e.X), Convert.ToDouble((viewport[3] - e.Y)), 1.0);
            return mousePick2DPoint;
        }
        protected override void EndClipPlane()
        {
            GL.Disable(EnableCap.ClipPlane0);
        }
    }

}
