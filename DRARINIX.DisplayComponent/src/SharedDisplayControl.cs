using System.ComponentModel;
using System.Windows.Forms;
using DRARINIX.DisplayUtility;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.OpenGL;
using MathUtil = DRARINIX.MathUtil;

namespace DRARINIX.DisplayComponent
{
    /// <summary>
    /// This class reuses/shares OpenGL resources of an existing OpenGlDisplayControl with another newly
    /// created OpenGlDisplayControl that will sit on a separate panel. The new windows will not re-create
    /// and transfer OpenGL resources. Instead it will share resources with an existing
    /// window, provides its own viewport and own properties.
    /// </summary>
    /// <remarks>
    /// PublicAPI namespace: DisplayComponents
    /// </remarks>
    public class SharedDisplayControl : OpenGlDisplayControl, ISharedDisplayControl
    {
        /// <summary>
        /// Value of GL_MODELVIEW, passed to MatrixMode.
        /// </summary>
        private const int GlModelView = 5888;
        /// <summary>
        /// Value of GL_MODELVIEW_MATRIX, passed to GetDoublev to read back the 4x4 column-major
        /// matrix.
        /// </summary>
        private const int GlModelViewMatrix = 2982;

        /// <summary>
        /// The display whose context, display lists and view state this control reuses; it must
        /// outlive this control.
        /// </summary>
        private OpenGlDisplayControl parentDisplay;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Creates a new instance of OpenGlDisplayControl that shares resources with another instance of OpenGlDisplayControl.
        /// </summary>
        /// <param name="parentDisplay">
        /// The parent OpenGlDisplayControl that is used to initialize OpenGL resources.
        /// </param>
        public SharedDisplayControl(IDisplayControlBase parentDisplay)
        {
            this.InitializeComponent();

            this.InitializeUI(parentDisplay);

            this.ShowCameraToolbar = false;
        }


        /// <summary>
        /// This function initializes shared OpenGL context with parent OpenGL context and all state variables for the shared OpenGL context.
        /// </summary>
        /// <param name="parentDisplayBase">IDisplayControlBase object of the parent display control.</param>
        private void InitializeUI(IDisplayControlBase parentDisplayBase)
        {
            // The parent must be an OpenGlDisplayControl; any other type leaves this null, and the
            // next line then throws.
            this.parentDisplay = parentDisplayBase as OpenGlDisplayControl;

            int parentRC = (this.parentDisplay.CurrentRenderingContext as IOpenGLContext).RC;
            // Display lists are shared by reference, so objects built in the parent render here
            // without being rebuilt.
            this.OpenGlList = this.parentDisplay.OpenGlList;

            // If sharing with the parent context fails, the view direction, viewport and matrix
            // are not copied and the control keeps its own defaults.
            if (!(this.CurrentRenderingContext as IOpenGLContext).ShareBaseRC(parentRC))
                return;

            this.ViewDirection = parentDisplay.ViewDirection;

            this.CurrentViewPortData = parentDisplay.CurrentViewPortData;

            double[] m = new double[16];

            //Identify if view matrix is already translated (embedded)
            parentDisplay.MakeRenderingContextCurrent();
            // The matrix is read from the parent's context, which must be current at this point,
            // so it is made current first.
            gl.MatrixMode(GlModelView);
            gl.GetDoublev(GlModelViewMatrix, m);

            // load and paste the view matrix
            this.MakeRenderingContextCurrent();
            // The parent's model-view matrix is copied into this context so both views start from
            // the same orientation.
            gl.LoadIdentity();
            gl.MultMatrixd(m);

            // Calls Fit when the parent's matrix holds any translation.
            if (IsTranslationEmbedded(m))
                Fit();
        }

        /// <summary>
        /// Function checks if display is already translated.
        /// </summary>
        /// <param name="m"> Model View matrix of parent display. </param>
        /// <returns> True if translation embedded, false other wise.</returns>
        private bool IsTranslationEmbedded(double[] m)
        {
            // Indices 12-14 are the translation of a column-major matrix; 3, 7 and 11 are the
            // bottom row, which is 0 for an affine matrix. Any nonzero value counts as embedded.
            if (m[3] != 0 || m[7] != 0 || m[11] != 0 || m[12] != 0 || m[13] != 0 || m[14] != 0)
                return true;

            return false;
        }

        /// <summary>
        /// Overrides the base functionality of the bounding box property.
        /// In a case of shared display control, the bounding box is determined by the parent display control.
        /// </summary>
        public override Box3D BoundingBox
        {
            get
            {
                // Shared views draw the parent's model, so the extents used for fitting must be
                // the parent's.
                return this.parentDisplay.BoundingBox;
            }
        }

        /// <summary>
        /// Function that update shared controls
        /// </summary>
        /// <param name="parent">
        /// The parent display control.
        /// </param>
        public void UpdateSharedControls(IDisplayControlBase parent)
        {
            // Any parent that is not an OpenGlDisplayControl is ignored, and the view is left
            // unchanged.
            var isMainControl = parent as OpenGlDisplayControl;
            if (isMainControl == null)
            {
                return;
            }

            DisplayType = isMainControl.DisplayType;
            CurrentViewPortData = isMainControl.CurrentViewPortData;
            // Refresh draws into whichever context is current, so this view's context is made
            // current first.
            MakeRenderingContextCurrent();
            RefreshDisplay();
        }
        /// <summary>
        /// OpenGL Control dispose event
        /// </summary>
        /// <param name="disposing">
        /// Flag for disposing resources
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Only the reference is dropped. The shared GL resources belong to the parent and must
            // not be freed here.
            parentDisplay = null;
            // Do not dispose any variable initialized to this class as these deletes the variabled in the parent display
            // and hence ends with access violation erros.
            base.Dispose(disposing);
        }

        #region Windows-Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // GLControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Name = "SharedDisplayControl";
            this.Size = new System.Drawing.Size(148, 148);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
