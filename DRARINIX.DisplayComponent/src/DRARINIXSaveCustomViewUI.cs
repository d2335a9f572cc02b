/*
 * Borderless dialog that asks for a name for the current view, with OK and Cancel buttons that set
 * the dialog result. Escape is caught at form level: it raises EscapePressed, then cancels and
 * closes. Dragging the header label moves the window, since the form has no title bar, and any
 * move resets a maximised or minimised state to Normal.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win;
using System.Runtime.InteropServices;
using System.Drawing;

namespace DRARINIX.DisplayComponent
{
    public class DRARINIXSaveCustomViewUI : System.Windows.Forms.Form
    {

        #region Dll Imports

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        #endregion

        #region Constants
        /// <summary>
        /// Win32 message for a mouse press in the non-client area; with HT_CAPTION it makes Windows
        /// treat the press as being on a title bar.
        /// </summary>
        private const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;
        #endregion


        #region Public Event Handlers
        /// <summary>
        /// Raised before the form cancels and closes on Escape, with the original sender and key
        /// arguments.
        /// </summary>
        public event EscapeHandler EscapePressed;

        #endregion

        #region private/public properties

        public DRARINIX.LorlaLio.DRARINIXButton OkButton
        {
            get
            {
                return this.OKButton;
            }
        }
        /// <summary>
        /// Returns the private CancelButton field declared at the end of this class.
        /// </summary>
        public DRARINIX.LorlaLio.DRARINIXButton Cancelbutton
        {
            get
            {
                return this.CancelButton;
            }
        }

        public DRARINIX.LorlaLio.DRARINIXEditBox CurrentViewTextBox
        {
            get
            {
                return this.DRARINIXNamedViewtextBox;
            }
        }

        #endregion

        #region Constructor
        public DRARINIXSaveCustomViewUI()
        {
            InitializeComponent();

            // Lets the form see key presses before the focused child control, so Escape works even
            // while the text box has focus.
            this.KeyPreview = true;

            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;

            this.KeyDown += new KeyEventHandler(DRARINIXSaveCustomViewUI_KeyDown);                       
           

            this.HeaderLabel.MouseDown += new MouseEventHandler(HeaderLabel_MouseDown);

            this.Move += DRARINIXSaveCustomViewUI_Move;


        }

        /// <summary>
        /// Any move resets a maximised or minimised window to Normal.
        /// </summary>
        private void DRARINIXSaveCustomViewUI_Move(object sender, EventArgs e)
        {
            if (this.WindowState != FormWindowState.Normal)
                this.WindowState = FormWindowState.Normal;
        }

        #endregion        

        #region Form Events
        /// <summary>
        /// Subscribers run first; the form then sets Cancel as its dialog result and closes.
        /// </summary>
        private void DRARINIXSaveCustomViewUI_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (EscapePressed != null)
                    EscapePressed(sender, e);
                this.DialogResult = DialogResult.Cancel;
                this.Close();

            }

        }

        /// <summary>
        /// Releasing the mouse capture and then sending a caption hit lets Windows run its normal
        /// window drag from the header label.
        /// </summary>
        private void HeaderLabel_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        #endregion

        #region Supporting Delegates
        /// <summary>
        /// Signature of EscapePressed; handlers receive the key arguments of the Escape press.
        /// </summary>
        public delegate void EscapeHandler(object sender, KeyEventArgs e);
        #endregion



        #region Windows Form Designer Generated Code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
       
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DRARINIXSaveCustomViewUI));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.CancelButton = new DRARINIX.LorlaLio.DRARINIXButton();
            this.OKButton = new DRARINIX.LorlaLio.DRARINIXButton();
            this.DRARINIXNamedViewtextBox = new DRARINIX.LorlaLio.DRARINIXEditBox();
            this.HeaderLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.MaxCharLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
            ((System.ComponentModel.ISupportInitialize)(this.DRARINIXNamedViewtextBox)).BeginInit();
            this.SuspendLayout();
            // 
            // CancelButton
            // 
            appearance1.BorderColor = System.Drawing.Color.DarkGray;
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.CancelButton.Appearance = appearance1;
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CancelButton.Location = new System.Drawing.Point(135, 86);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.ShowFocusRect = false;
            this.CancelButton.ShowOutline = false;
            this.CancelButton.Size = new System.Drawing.Size(65, 22);
            this.CancelButton.TabIndex = 4;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.CancelButton.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // OKButton
            // 
            appearance2.BorderColor = System.Drawing.Color.DarkGray;
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance2.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance2.TextHAlignAsString = "Center";
            appearance2.TextVAlignAsString = "Middle";
            this.OKButton.Appearance = appearance2;
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OKButton.Location = new System.Drawing.Point(57, 86);
            this.OKButton.Name = "OKButton";
            this.OKButton.ShowFocusRect = false;
            this.OKButton.ShowOutline = false;
            this.OKButton.Size = new System.Drawing.Size(65, 22);
            this.OKButton.TabIndex = 3;
            this.OKButton.Text = "OK";
            this.OKButton.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.OKButton.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // DRARINIXNamedViewtextBox
            // 
            this.DRARINIXNamedViewtextBox.AutoSize = false;
            this.DRARINIXNamedViewtextBox.Font = new System.Drawing.Font("Segoe UI", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DRARINIXNamedViewtextBox.IsNumeric = false;
            this.DRARINIXNamedViewtextBox.Location = new System.Drawing.Point(5, 40);
            this.DRARINIXNamedViewtextBox.MaxLength = 10;
            this.DRARINIXNamedViewtextBox.Name = "DRARINIXNamedViewtextBox";
            this.DRARINIXNamedViewtextBox.NullText = "Specify name for this view";
            appearance3.ForeColor = System.Drawing.Color.Silver;
            this.DRARINIXNamedViewtextBox.NullTextAppearance = appearance3;
            this.DRARINIXNamedViewtextBox.Size = new System.Drawing.Size(195, 25);
            this.DRARINIXNamedViewtextBox.TabIndex = 5;
            // 
            // HeaderLabel
            // 
            appearance4.BackColor = System.Drawing.Color.LightSlateGray;
            appearance4.BackColor2 = System.Drawing.Color.White;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.GlassBottomReflection;
            appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
            appearance4.TextHAlignAsString = "Center";
            appearance4.TextVAlignAsString = "Middle";
            this.HeaderLabel.Appearance = appearance4;
            this.HeaderLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.HeaderLabel.Font = new System.Drawing.Font("Verdana", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HeaderLabel.ImageSize = new System.Drawing.Size(20, 20);
            this.HeaderLabel.Location = new System.Drawing.Point(0, 0);
            this.HeaderLabel.Name = "HeaderLabel";
            this.HeaderLabel.Padding = new System.Drawing.Size(5, 0);
            this.HeaderLabel.Size = new System.Drawing.Size(209, 35);
            this.HeaderLabel.TabIndex = 6;
            this.HeaderLabel.Text = "Save Current View";
            // 
            // MaxCharLabel
            // 
            appearance5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            appearance5.TextHAlignAsString = "Left";
            this.MaxCharLabel.Appearance = appearance5;
            this.MaxCharLabel.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaxCharLabel.Location = new System.Drawing.Point(4, 65);
            this.MaxCharLabel.Name = "MaxCharLabel";
            this.MaxCharLabel.Size = new System.Drawing.Size(154, 14);
            this.MaxCharLabel.TabIndex = 7;
            this.MaxCharLabel.Text = "(Maximum 10 characters)";
            // 
            // DRARINIXSaveCustomViewUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(209, 112);
            this.Controls.Add(this.MaxCharLabel);
            this.Controls.Add(this.HeaderLabel);
            this.Controls.Add(this.DRARINIXNamedViewtextBox);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OKButton);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DRARINIXSaveCustomViewUI";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Save Current View";
            ((System.ComponentModel.ISupportInitialize)(this.DRARINIXNamedViewtextBox)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// This field's name hides the inherited Form.CancelButton property, so every
        /// this.CancelButton in this class refers to the field.
        /// </summary>
        private DRARINIX.LorlaLio.DRARINIXButton CancelButton;
        private DRARINIX.LorlaLio.DRARINIXButton OKButton;
        private DRARINIX.LorlaLio.DRARINIXEditBox DRARINIXNamedViewtextBox;
        private DRARINIX.LorlaLio.DRARINIXLabel HeaderLabel;
        private DRARINIX.LorlaLio.DRARINIXLabel MaxCharLabel;
        #endregion
    }
}
