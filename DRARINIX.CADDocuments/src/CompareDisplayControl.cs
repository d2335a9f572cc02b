using System.ComponentModel;
using System.Windows.Forms;
using DRARINIX.DisplayComponent;
using DRARINIX.MelveTor;
using DRARINIX.EnSuiteUIUtility;



namespace DRARINIX.CADDocuments
{
    /// <summary>
    /// Immediate mode display control used to show compared models.
    /// </summary>
    public class CompareDisplayControl : ImmediateModeGLControl
    {

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public CompareDisplayControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        public override Box3D BoundingBox
        {
            get
            {
                // The view is sized to the first display node alone; other compared models may
                // fall outside it. With no nodes the box is Box3D.Empty.
                if (m_DisplayNodes.Count > 0)
                    return (m_DisplayNodes[0] as DRARINIXTreeNode).GetNodeBoundingBox();
                else
                    return Box3D.Empty;

            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code
		
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
