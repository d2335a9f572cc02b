/*
 * A Windows Forms document window for 2D CAD drawings, built on FormatDocumentBase. It implements
 * IDocument and IFormatDocument explicitly, and nearly every member forwards to the inherited base
 * member of the same name, so the behaviour lives in the base class. Its own contributions are the
 * document type, a null tool strip set, an icon path under the application folder and disposal of
 * its component container. Both constructors call InitializeComponent, which sets the form size
 * and wires the empty Load handler.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DRARINIX.EnSuiteUIUtility;
using Infragistics.Win.UltraWinToolbars;
using System.Xml.Xsl;

namespace DRARINIX.Documents
{
    public sealed class DrawingDocument : FormatDocumentBase, IDocument, IFormatDocument
    {
        /// <summary>
        /// Container for designer components; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Constructor
        /// <summary>
        /// Builds the form without passing a file name or state to the base class.
        /// </summary>
        public DrawingDocument()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the file name and state to FormatDocumentBase before the form layout is set up.
        /// </summary>
        public DrawingDocument(string fileName, DOCUMENTSTATE docState)
            : base(fileName, docState)
        {
            InitializeComponent();
        }
        #endregion
        #region Methods

        #region Implementation of IDocument
        /// <summary>
        /// Explicit members such as this one are reachable only through an IDocument reference, and
        /// each forwards to the inherited member of the same name.
        /// </summary>
        bool IDocument.ShowDocument()
        {
            return base.ShowDocument();
        }

        void IDocument.AttachCallBackFunction()
        {
            base.AttachCallBackFunction();
        }

        void IDocument.DetactCallBackFunction()
        {
            base.DetactCallBackFunction();
        }

        bool IDocument.ShowInNewTab
        {
            get
            {
                return base.ShowInNewTab;
            }
            set
            {
                base.ShowInNewTab = value;
            }
        }

        string IDocument.DocumentName
        {
            get
            {
                return base.DocumentName;
            }
            set
            {
                base.DocumentName = value;
            }
        }

        void IDocument.InitializeDocumentProperties()
        {
            base.InitializeDocumentProperties();
        }

        void IDocument.ClearDocumentProperties()
        {
            base.ClearDocumentProperties();
        }

        void IDocument.RefreshDisplay()
        {
            base.RefreshDisplay();
        }

        bool IDocument.IsActiveTab
        {
            get
            {
                return base.IsActiveTab;
            }
            set
            {
                base.IsActiveTab = value;
            }
        }

        SetDocumentProperties IDocument.SetProperty
        {
            get
            {
                return base.SetProperty;
            }
        }

        StoreDocumentProperties IDocument.StoreProperty
        {
            get
            {
                return base.StoreProperty;
            }
        }

        bool IDocument.PreProcessDocument()
        {
            return base.PreProcessDocument();
        }

        /// <summary>
        /// Public rather than explicit, so callers can read the type from the concrete class as
        /// well; always DOCUMENTTYPE.CAD2D.
        /// </summary>
        public short GetDocumentType()
        {
            return DOCUMENTTYPE.CAD2D;
        }

        /// <summary>
        /// Returns null rather than an empty array, so callers get no tool strips from this
        /// document and must handle null.
        /// </summary>
        public ToolStrip[] GetToolStrip()
        {
            return null;
        }

        #endregion Implementation of IDocument

        #region Implementation of IFormatDocument
        /// <summary>
        /// The IFormatDocument members below forward to FormatDocumentBase in the same way as the
        /// IDocument ones above.
        /// </summary>
        DOCUMENTSTATE IFormatDocument.DocumentState
        {
            get
            {
                return base.DocumentState;
            }
            set
            {
                base.DocumentState = value;
            }
        }

        string IFormatDocument.SourceFileName
        {
            get
            {
                return base.SourceFileName;
            }
            set
            {
                base.SourceFileName = value;
            }
        }

        IFeatureUI IFormatDocument.ActiveFeature
        {
            get
            {
                return base.ActiveFeature;
            }
            set
            {
                base.ActiveFeature = value;
            }
        }

        IDocument IFormatDocument.ParentDocument
        {
            get
            {
                return base.ParentDocument;
            }
            set
            {
                base.ParentDocument = value;
            }
        }

        void IFormatDocument.ResetFeature()
        {
            base.ResetFeature();
        }

        /// <summary>
        /// SaveAsFileName is passed by ref, so any change the base method makes to the name reaches
        /// the caller.
        /// </summary>
        bool IFormatDocument.SaveAs(ref string SaveAsFileName, string SelectedVersion, string SelectedFileType)
        {
            return base.SaveAs(ref SaveAsFileName, SelectedVersion, SelectedFileType);
        }

        bool IFormatDocument.UpdateParentDocument()
        {
            
            return base.UpdateParentDocument();
        }

        void IFormatDocument.SaveFiles(ArrayList inputList, ArrayList outputList)
        {
            base.SaveFiles(inputList, outputList);
        }

        void IFormatDocument.ProcessFeature(string assemblyDll, string assemblyName, ToolBase tool, object[] argList)
        {
            base.ProcessFeature(assemblyDll, assemblyName, tool, argList);
        }

        DRARINIX.EnSuiteUIUtility.IDisplayControlBase IFormatDocument.GetDisplayControl()
        {
            return base.GetDisplayControl();
        }

        void IFormatDocument.FileProperties()
        {
            base.FileProperties();
        }

        void IFormatDocument.UpdateActiveFeatureWindow(bool IsactiveDoc)
        {
            base.UpdateActiveFeatureWindow(IsactiveDoc);
        }

        /// <summary>
        /// Builds the icon path from the folder the application started in; the file's existence is
        /// not checked here.
        /// </summary>
        public string GetIcon()
        {
            return Application.StartupPath + @"\images\3DCADDoc.ico";
        }

        #endregion Implementation of IFormatDocument
        #endregion Methods

        #region Methods
        /// <summary>
        /// Disposes the component container only when called with disposing true, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // DrawingDocument
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(924, 617);
            this.Name = "DrawingDocument";
            this.Load += new System.EventHandler(this.DrawingDocument_Load);
            this.ResumeLayout(false);
        }

        
        #endregion
        

        #endregion

        /// <summary>
        /// Wired to the form's Load event by InitializeComponent; it does nothing on load.
        /// </summary>
        private void DrawingDocument_Load(object sender, EventArgs e)
        {

        }

        public void UpdateDocumentTools()
        {
            
        }
    }

}
