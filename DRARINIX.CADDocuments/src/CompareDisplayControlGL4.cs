using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DRARINIX.DisplayComponent;

using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MelveTor;
namespace DRARINIX.CADDocuments
{
    /// <summary>
    /// Core profile display control used to show compared models.
    /// </summary>
    public class CompareDisplayControlGL4 : CoreProfileGLControl
    {
        #region Member Variables
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        public CompareDisplayControlGL4()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        public override Box3D BoundingBox
        {
            get
            {
                // Only the first display node sets the bounding box, and it is Box3D.Empty when
                // there are no nodes. The first node has to be a DRARINIXTreeNode, otherwise the
                // cast gives null and the call throws.
                if (m_DisplayNodes.Count > 0)
                    return (m_DisplayNodes[0] as DRARINIXTreeNode).GetNodeBoundingBox();
                else
                    return Box3D.Empty;

            }
        }

        /// <summary>
        /// Set the control appeareance
        /// </summary>
        public override void SetUIProperties()
        {
            // The base runs first so that the settings below replace its defaults.
            base.SetUIProperties();

            // Compare view allows only a single selection.
            base.AllowMultiSelect = false;
            // The background blends from white at the bottom to grey-blue at the top.
            this.BACKGROUND_COLOR_BOTTOM = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.BACKGROUND_COLOR_TOP = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(160)), ((System.Byte)(180)));
            base.DisplayType = ShadeMode.Shaded;
            // Docking fills the parent, so the fixed location and size set below give way to the
            // parent's layout.
            this.Dock = System.Windows.Forms.DockStyle.Fill;            
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            base.Location = new System.Drawing.Point(2, 2);
            base.Name = "m_displayCtrl";
            base.ShowCameraToolbar = true;
            base.Size = new System.Drawing.Size(920, 613);
            base.TabIndex = 0;
            base.TRANSPERENCY = 1F;
            base.ViewDirection = StandardViewDirection.CAMERAVIEW;
        }

        #region Public Methods

        /// <summary>
        /// Redraw entire display
        /// </summary>
        public override void RefreshDisplay()
        {
            Refresh();
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Create a GLOperations object suitable for supported sub-type
        /// </summary>
        public override void CreateGLOperationsObject(ITreeItem RootFileItemNode,CADDOCSUBTYPE CadDocumentSubtype)
        {
            // The renderer is always the model compare GL4 operations object, whatever the
            // subtype; the subtype is passed through to it.
            CADRenderer = new DRARINIX.DisplayComponent.DRARINIXModelCompareGL4Operations(RootFileItemNode, this,CadDocumentSubtype);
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
        #endregion

        #region Component Designer generated code
		
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
