/*
 * Picking variant for the compatibility OpenGL profile, called through the gl wrapper. It maps
 * mouse positions to window coordinates and disables clip plane 0 when clipping ends.
 */
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MathUtil;
using DRARINIX.OpenGL;
using UnifiedInterop;
using System;
using System.Drawing;

namespace DRARINIX.DisplayComponent
{
    /// <summary>
    /// 拾取管理
    /// </summary>
    public class PickingCompatibilityProfile : Picking
    {
        public PickingCompatibilityProfile(ICADDisplayControlBase displayControl)
         : base(displayControl)
        { 
        }
        protected override EsPoint GetMousePicked2DPoint(Point e)
        {
            int[] viewport = new int[4];
            gl.GetIntegerv(gl._GL_VIEWPORT, viewport);

            // The y value is flipped against the viewport height in viewport[3], so a height of
            // 600 and a mouse y of 100 give 500. Depth is fixed at 1.0.
            var mousePick2DPoint = new EsPoint(Convert.ToDouble(e.X), Convert.ToDouble((viewport[3] - e.Y)), 1.0);
            viewport = null;
            return mousePick2DPoint;
        }
        protected override void EndClipPlane()
        {
            gl.Disable(gl.CLIP_PLANE0);
        }
    }
}
