/*
 * Restores a saved section view and sets the camera toolbar's shading mode. SetSavedSectionView
 * rebuilds a clip plane's point and normal from the current bounding box and the saved offset,
 * then passes the plane to TransformPlane with its saved rotations. SetDisplayType maps a shade
 * mode to a toolbar tool and processes that tool. The outline methods are empty virtual hooks.
 */
using DRARINIX.MathUtil;
using UnifiedInterop;
using Infragistics.Win.UltraWinTree;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

namespace DRARINIX.DisplayComponent
{
    public partial class OpenGlDisplayControl : EnSuiteUIUtility.DisplayControlBase
    {
        public delegate void CameraToolBarClickEventHandler(ToolBase tool);
        protected delegate void ResetToolbarEventHandler();

        private void SetSavedSectionView(EnSuiteUIUtility.ClipPlane m_ClipInfo)
        {
            // Called before the m_BoxXLen, m_BoxyLen and m_BoxzLen fields are read by the plane
            // cases below.
            this.GetboundingBoxLength();
            // The saved offset is divided by the display conversion factor, so an offset of 50
            // with a factor of 10 gives a distance of 5.
            double dDistBetween = m_ClipInfo.m_dOffsetDistance / CADDOCUMENT.GetDisplayConverFactor();
            EnSuiteUIUtility.Box3D m_BoundingBox = this.BoundingBox;
            // An empty box is replaced by the unit cube from 0 to 1 on each axis, so the plane
            // still gets finite coordinates.
            if (m_BoundingBox.IsEmpty)
            {
                m_BoundingBox.xmin = m_BoundingBox.ymin = m_BoundingBox.zmin = 0;
                m_BoundingBox.xmax = m_BoundingBox.ymax = m_BoundingBox.zmax = 1;
            }
            double[] pointOnPlane = new double[3];

            switch (m_ClipInfo.m_PlaneType)
            {
                case EnSuiteUIUtility.ClipPlane.PlaneType.XY:

                    // The two in-plane coordinates sit at the box centre. The third comes from
                    // stepping dDistBetween along the normal from the minimum corner.
                    m_ClipInfo.m_PointOnPlane[0] = m_BoundingBox.xmin + this.m_BoxXLen / 2;
                    m_ClipInfo.m_PointOnPlane[1] = m_BoundingBox.ymin + this.m_BoxyLen / 2;

                    m_ClipInfo.m_PlaneNormal[0] = 0;
                    m_ClipInfo.m_PlaneNormal[1] = 0;
                    m_ClipInfo.m_PlaneNormal[2] = 1;


                    Vector.FindEndPoint(new double[3] { m_BoundingBox.xmin, m_BoundingBox.ymin, m_BoundingBox.zmin },
                    dDistBetween, m_ClipInfo.m_PlaneNormal, pointOnPlane);


                    // Only the component along the normal is copied from pointOnPlane, so the
                    // centred x and y set above are kept. ZX and YZ follow the same pattern with Y
                    // and X as the normal.
                    m_ClipInfo.m_PointOnPlane[2] = pointOnPlane[2];

                    break;

                case EnSuiteUIUtility.ClipPlane.PlaneType.ZX:

                    m_ClipInfo.m_PointOnPlane[0] = m_BoundingBox.xmin + this.m_BoxXLen / 2;
                    m_ClipInfo.m_PointOnPlane[2] = m_BoundingBox.zmin + this.m_BoxzLen / 2;

                    m_ClipInfo.m_PlaneNormal[0] = 0;
                    m_ClipInfo.m_PlaneNormal[1] = 1;
                    m_ClipInfo.m_PlaneNormal[2] = 0;


                    Vector.FindEndPoint(new double[3] { m_BoundingBox.xmin, m_BoundingBox.ymin, m_BoundingBox.zmin },
                    dDistBetween, m_ClipInfo.m_PlaneNormal, pointOnPlane);

                    m_ClipInfo.m_PointOnPlane[1] = pointOnPlane[1];

                    break;

                case EnSuiteUIUtility.ClipPlane.PlaneType.YZ:

                    m_ClipInfo.m_PointOnPlane[1] = m_BoundingBox.ymin + this.m_BoxyLen / 2;
                    m_ClipInfo.m_PointOnPlane[2] = m_BoundingBox.zmin + this.m_BoxzLen / 2;

                    m_ClipInfo.m_PlaneNormal[0] = 1;
                    m_ClipInfo.m_PlaneNormal[1] = 0;
                    m_ClipInfo.m_PlaneNormal[2] = 0;

                    Vector.FindEndPoint(new double[3] { m_BoundingBox.xmin, m_BoundingBox.ymin, m_BoundingBox.zmin },
                    dDistBetween, m_ClipInfo.m_PlaneNormal, pointOnPlane);

                    m_ClipInfo.m_PointOnPlane[0] = pointOnPlane[0];
                    break;

                case EnSuiteUIUtility.ClipPlane.PlaneType.FACE:
                    {
                        // A face section takes a copy of the stored face normal, so later changes
                        // to m_PlaneNormal do not alter m_ClipFaceNormal. m_PointOnPlane keeps its
                        // saved value.
                        m_ClipInfo.m_PlaneNormal = (double[])m_ClipInfo.m_ClipFaceNormal.Clone();
                        break;
                    }
            }

            // Each saved rotation is passed with 90 added, so a stored rotation of 0 arrives as 90
            // and one of 15 arrives as 105.
            this.TransformPlane(m_ClipInfo, dDistBetween, 90 + m_ClipInfo.m_dRotation1, 90 + m_ClipInfo.m_dRotation2); // 转换

        }

        public void SetDisplayType(EnSuiteUIUtility.ShadeMode displayType)
        {
            // Each ShadeMode case names the key of one tool in cameraToolbarsManager. That tool is
            // then marked checked and passed to ProcessDisplayToolbarItems.
            string str = null;
            switch (displayType)
            {
                case EnSuiteUIUtility.ShadeMode.ShadedWithEdges:
                    str = "ShadedWithWireFrame";
                    break;
                case EnSuiteUIUtility.ShadeMode.Shaded:
                    str = "ShadedWithoutWireFrame";
                    break;
                case EnSuiteUIUtility.ShadeMode.WireFrame :
                    str = "WireFrameOnly";
                    break;
                case EnSuiteUIUtility.ShadeMode.HiddenLineInGray  :
                    str = "WireFrameWithHiddenLineInGray";
                    break;
                case EnSuiteUIUtility.ShadeMode.HiddenLine :
                    str = "WireFrameWithoutHiddenLine";
                    break;
                default:
                    break;
            }
            var tool = cameraToolbarsManager.Tools[str];
            EnSuiteUIUtility.ToolbarUtility.SetToolCheckState(cameraToolbarsManager, tool, true);
            ProcessDisplayToolbarItems(tool);
        }
        /// <summary>
        /// Empty in this class; a subclass may override it to clear section outlines.
        /// </summary>
        public virtual void ClearOutlineGlList(EnSuiteUIUtility.ClipPlane m_ClipInfo)
        {
             
        }
        public virtual void CreateOutLine(EnSuiteUIUtility.ClipPlane m_ClipInfo)
        {

        }
        /// <summary>
        /// 关闭剖切  
        /// </summary>
        public virtual void CloseSectionView()
        { 
        }
    }
}
