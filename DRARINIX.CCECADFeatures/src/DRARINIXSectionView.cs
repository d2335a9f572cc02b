using DRARINIX.CADDocuments;
using DRARINIX.DisplayComponent;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MathUtil;

namespace DRARINIX.CCECADFeatures
{
    /// <summary>
    /// The section view of a model's document: while it runs, the view shows the model cut by the XY plane
    /// through the middle of the model's box; when it ends, the whole model shows again.
    /// </summary>
    public class DRARINIXSectionView : FeatureBase
    {
        public override string GetFeatureName()
        {
            return "DRARINIXSectionView";
        }

        public override string GetDisplayTitle()
        {
            return "Section View";
        }

        public override bool HasUI()
        {
            return false;
        }

        private OpenGlDisplayControl Display
        {
            get { return (Document as CADDocumentBase).DisplayControl; }
        }

        /// <summary>
        /// "Section View" (the tool that starts the feature): cuts the model.
        /// </summary>
        public override void SetSubOption(string optionKey, bool value)
        {
            base.SetSubOption(optionKey, value);
            Box3D box = Display.BoundingBox;
            ClipPlane plane = new ClipPlane { m_PlaneType = ClipPlane.PlaneType.XY, m_ClipPlaneXDir = new EsVector() };
            plane.m_PointOnPlane = new double[] { (box.xmin + box.xmax) / 2, (box.ymin + box.ymax) / 2, (box.zmin + box.zmax) / 2 };
            Display.MakeRenderingContextCurrent();
            Display.GetboundingBoxLength();
            Display.TransformPlane(plane, plane.m_PointOnPlane[2], 90, 90);
        }

        public override void End()
        {
            Display.MakeRenderingContextCurrent();
            Display.CloseSectionView();
            Display.RefreshDisplay();
            base.End();
        }
    }
}
