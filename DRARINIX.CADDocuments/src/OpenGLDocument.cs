using System;
using System.ComponentModel;
using System.Windows.Forms;

using DRARINIX.DisplayComponent;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.CADDocuments
{
    /// <summary>
    /// This Class is used to create instance of OpenGL Document.
    /// </summary>
    public class OpenGLDocument : CADDocumentBase
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// This Constructor is used to create an instance of OpenGLDocument.
        /// </summary>
        public OpenGLDocument()
        {
            // This constructor does not create a display control.
            InitializeComponent();
        }

        /// <summary>
        /// This Constructor is used to create an instance of OpenGLDocument.
        /// </summary>
        /// <param name="sFileName">This is the document file name.</param>
        /// <param name="dState">This is the document state.</param>
        public OpenGLDocument(string sFileName, DOCUMENTSTATE dState)
            :
            base(sFileName, dState)
        {
            // This constructor does not create a display control either; only the file-format
            // constructor builds one.
            InitializeComponent();
        }

        /// <summary>
        /// This Constructor is used to create an instance of OpenGLDocument.
        /// </summary>
        /// <param name="fileFormat">This is an instance of FileFormatProcessor.</param>
        public OpenGLDocument(IFileFormatProcessor fileFormat)
            :
            base(fileFormat)
        {
            InitializeComponent();
            // The display control is created only after the base class has been set up with the
            // file format and the designer layout has run.
            CreateDisplayControl();
        }

        /// <summary>
        /// This function is used to create the display control.
        /// </summary>
        private void CreateDisplayControl()
        {
            // Unlike the compare view, this check only uses the settings and the GL version, with
            // no per-document core profile check.
            if (!GraphicsSettings.UseCoreProfileGL() || !CoreProfileDisplayUtility.DRARINIXOpenGLVersionIdentifier.IsValidGLVersion)
            {
                DisplayControl = new ImmediateModeGLControl();
            }
            else
            {
                try
                {
                    // The core profile control asks for a forward-compatible context with OpenTK's
                    // default graphics mode.
                    DisplayControl = new CoreProfileGLControl(OpenTK.Graphics.GraphicsMode.Default, OpenTK.Graphics.GraphicsContextFlags.ForwardCompatible);
                    DisplayControl.CreateContext();
                }
                catch (Exception)
                {
                    //Following Logic will be handled during creation or if it is already created.
                    if (DisplayControl != null)
                    {
                        // A control that was built but failed while creating its context is
                        // disposed before the older control replaces it.
                        DisplayControl.Dispose();
                        DisplayControl = null;
                    }
                    DisplayControl = new ImmediateModeGLControl();
                }
            }
            DisplayControl.SetUIProperties();
        }

        /// <summary>
        /// This function is used to Get the Openglcontrol.
        /// </summary>
        /// <returns>The instance of OpenGLControl.</returns>
        public IDisplayControlBase GetDisplayControl()
        {
            // This returns null if the control does not implement IDisplayControlBase.
            return DisplayControl as IDisplayControlBase;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpenGLDocument));
            this.SuspendLayout();
            // 
            // OpenGLDocument
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(924, 617);
            this.Name = "OpenGLDocument";
            this.ResumeLayout(false);
        }
    }
}
