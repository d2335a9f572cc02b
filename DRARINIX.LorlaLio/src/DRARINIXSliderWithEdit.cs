/*
 * Pairs a slider with a numeric editor inside a captioned group box and keeps the two showing the
 * same value. Dragging the slider writes its rounded-up value into the editor. Typing in the
 * editor sets Value, which moves the slider and copies its value back into the editor. Both paths
 * raise SliderScroll. Minimum and Maximum set the limits of both controls together, and the
 * caption turns bold while either control has focus.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;

namespace DRARINIX.LorlaLio
{
    public class DRARINIXSliderWithEdit : System.Windows.Forms.UserControl
    {
        #region Declarations

        #region UI Controls

        private DRARINIXGroupBox rotateGroupBox;
        private DRARINIXSliderControl rotateSliderCtrl;
        public UltraNumericEditor rotateEditBox;
        private DRARINIXLabel borderLabel;
        private DRARINIXLabel unitLabel;
        private DRARINIXGroupBox borderGroupBox;

        #endregion UI Controls

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion Declarations

        /// <summary>
        /// Raised both when the slider scrolls and when the editor's value changes, so the sender
        /// tells subscribers which control caused it.
        /// </summary>
        public event EventHandler SliderScroll;

        public DRARINIXSliderWithEdit()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // The designer sets a starting value only on the slider, so the editor copies it once
            // setup is done.
            this.rotateEditBox.Value = this.rotateSliderCtrl.Value;
        }

        [Category("DRARINIXRotateCtrl"), Description("The text associated with the GroupBox control."), Browsable(true), DefaultValue("Rotate")]
        public string Label_Text
        {
            get { return rotateGroupBox.Text; }
            set { rotateGroupBox.Text = value; }
        }

        [Category("DRARINIXRotateCtrl"), Description("The minimum value for the position of the slider on the SliderControl."), Browsable(true), DefaultValue(-90)]
        public double Minimum
        {
            get
            {
                return rotateSliderCtrl.Minimum;
            }
            set
            {
                // The chained assignment gives the slider and the editor the same lower limit, so
                // a typed value is held to the slider's range.
                rotateEditBox.MinValue = rotateSliderCtrl.Minimum = value;
            }
        }

        [Category("DRARINIXRotateCtrl"), Description("The maximum value for the position of the slider on the SliderControl."), Browsable(true), DefaultValue(90)]
        public double Maximum
        {
            get
            {
                return rotateSliderCtrl.Maximum;
            }
            set
            {
                // Sets the upper limit on both controls, as Minimum does.
                rotateEditBox.MaxValue = rotateSliderCtrl.Maximum = value;
            }
        }

        [Category("DRARINIXRotateCtrl"), Description("The position of the slider."), Browsable(true), DefaultValue(0)]
        public double Value
        {
            get
            {
                return rotateSliderCtrl.Value;
            }
            set
            {
                rotateSliderCtrl.Value = value;
                // The editor takes the value read back from the slider, not the argument, so it
                // shows whatever the slider ended up holding.
                rotateEditBox.Value = rotateSliderCtrl.Value;
            }
        }

        [Category("DRARINIXRotateCtrl"), Description("Gets or Sets the Image to the Slider Button."), Browsable(true), DefaultValue(null)]
        public Image SliderImage
        {
            get
            {
                return rotateSliderCtrl.SliderImage;
            }
            set
            {
                rotateSliderCtrl.SliderImage = value;
            }
        }

        #region Event Handlers

        private void rotateSliderCtrl_Scroll(object sender, System.EventArgs e)
        {
            // Math.Ceiling rounds up toward positive infinity: 12.3 shows as 13, and -12.7 shows
            // as -12.
            this.rotateEditBox.Value = Math.Ceiling(rotateSliderCtrl.Value);
            rotateEditBox.Refresh();

            // Forwarded with the slider as sender.
            if (SliderScroll != null)
            {
                SliderScroll(sender, e);
            }
        }

        private void rotateEditBox_ValueChanged(object sender, System.EventArgs e)
        {
            // The editor's value is turned into a double through its string form, so the same
            // culture both formats and parses it.
            double val = Double.Parse(this.rotateEditBox.Value.ToString());
            // Going through the Value property moves the slider and then writes the slider's value
            // back into the editor.
            this.Value = val;
            rotateEditBox.Refresh();
            rotateSliderCtrl.Refresh();

            // Raised here with the editor as sender.
            if (SliderScroll != null)
            {
                SliderScroll(sender, e);
            }
        }

        private void Control_Enter(object sender, System.EventArgs e)
        {
            // Bold marks that the slider or the editor has focus. Control_Leave sets the caption
            // back to regular when focus leaves.
            rotateGroupBox.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
            rotateGroupBox.Refresh();
        }

        private void Control_Leave(object sender, System.EventArgs e)
        {
            rotateGroupBox.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
            rotateGroupBox.Refresh();
        }

        #endregion Event Handlers

        #region Misc Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The child controls are released
            // through base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Misc Methods

        #region Windows.Forms Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance _Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _Appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _Appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _Appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _Appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _Appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _Appearance7 = new Infragistics.Win.Appearance();
            this.rotateGroupBox = new DRARINIX.LorlaLio.DRARINIXGroupBox();
            this.borderLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.borderGroupBox = new DRARINIX.LorlaLio.DRARINIXGroupBox();
            this.unitLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.rotateEditBox = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.rotateSliderCtrl = new DRARINIX.LorlaLio.DRARINIXSliderControl();
            ((System.ComponentModel.ISupportInitialize)(this.rotateGroupBox)).BeginInit();
            this.rotateGroupBox.SuspendLayout();
            this.borderLabel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.borderGroupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rotateEditBox)).BeginInit();
            this.SuspendLayout();
            // 
            // rotateGroupBox
            // 
            _Appearance.BackColor = System.Drawing.Color.Transparent;
            _Appearance.BackColor2 = System.Drawing.Color.Transparent;
            this.rotateGroupBox.Appearance = _Appearance;
            _Appearance2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(198)))), ((int)(((byte)(214)))));
            _Appearance2.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(198)))), ((int)(((byte)(214)))));
            this.rotateGroupBox.ContentAreaAppearance = _Appearance2;
            this.rotateGroupBox.Controls.Add(this.borderLabel);
            this.rotateGroupBox.Controls.Add(this.rotateSliderCtrl);
            this.rotateGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rotateGroupBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rotateGroupBox.Location = new System.Drawing.Point(0, 0);
            this.rotateGroupBox.Name = "rotateGroupBox";
            this.rotateGroupBox.Size = new System.Drawing.Size(217, 42);
            this.rotateGroupBox.TabIndex = 7;
            this.rotateGroupBox.Text = "Rotate";
            // 
            // borderLabel
            // 
            _Appearance3.BackColor = System.Drawing.Color.WhiteSmoke;
            _Appearance3.BackColor2 = System.Drawing.Color.White;
            _Appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            _Appearance3.BorderColor = System.Drawing.Color.Gainsboro;
            this.borderLabel.Appearance = _Appearance3;
            this.borderLabel.BackColorInternal = System.Drawing.SystemColors.Window;
            this.borderLabel.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this.borderLabel.Controls.Add(this.borderGroupBox);
            this.borderLabel.Controls.Add(this.unitLabel);
            this.borderLabel.Controls.Add(this.rotateEditBox);
            this.borderLabel.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.borderLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.borderLabel.ForeColor = System.Drawing.SystemColors.GrayText;
            this.borderLabel.Location = new System.Drawing.Point(150, 13);
            this.borderLabel.Name = "borderLabel";
            this.borderLabel.Size = new System.Drawing.Size(62, 24);
            this.borderLabel.TabIndex = 1;
            // 
            // borderGroupBox
            // 
            _Appearance4.BackColor = System.Drawing.Color.Transparent;
            this.borderGroupBox.Appearance = _Appearance4;
            this.borderGroupBox.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded3;
            _Appearance5.BackColor = System.Drawing.Color.Gainsboro;
            this.borderGroupBox.HeaderAppearance = _Appearance5;
            this.borderGroupBox.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.RightOnBorder;
            this.borderGroupBox.Location = new System.Drawing.Point(31, -17);
            this.borderGroupBox.Name = "borderGroupBox";
            this.borderGroupBox.Size = new System.Drawing.Size(1, 73);
            this.borderGroupBox.TabIndex = 6;
            // 
            // unitLabel
            // 
            _Appearance6.BackColor = System.Drawing.Color.Transparent;
            _Appearance6.BackColor2 = System.Drawing.Color.Transparent;
            _Appearance6.Cursor = System.Windows.Forms.Cursors.Arrow;
            _Appearance6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(70)))), ((int)(((byte)(213)))));
            _Appearance6.TextHAlignAsString = "Center";
            _Appearance6.TextVAlignAsString = "Middle";
            this.unitLabel.Appearance = _Appearance6;
            this.unitLabel.AutoSize = true;
            this.unitLabel.BackColorInternal = System.Drawing.SystemColors.Window;
            this.unitLabel.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.unitLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.unitLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(70)))), ((int)(((byte)(231)))));
            this.unitLabel.Location = new System.Drawing.Point(33, 5);
            this.unitLabel.Name = "unitLabel";
            this.unitLabel.Size = new System.Drawing.Size(29, 14);
            this.unitLabel.TabIndex = 6;
            this.unitLabel.Text = "[deg]";
            // 
            // rotateEditBox
            // 
            this.rotateEditBox.AlwaysInEditMode = true;
            _Appearance7.BackColor = System.Drawing.Color.Transparent;
            _Appearance7.BackColor2 = System.Drawing.Color.Transparent;
            _Appearance7.BorderColor = System.Drawing.Color.Transparent;
            _Appearance7.TextHAlignAsString = "Right";
            _Appearance7.TextVAlignAsString = "Middle";
            this.rotateEditBox.Appearance = _Appearance7;
            this.rotateEditBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.rotateEditBox.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.rotateEditBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rotateEditBox.Location = new System.Drawing.Point(1, 4);
            this.rotateEditBox.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.rotateEditBox.MaskInput = "-nn.n";
            this.rotateEditBox.MaxValue = 90;
            this.rotateEditBox.MinValue = -90;
            this.rotateEditBox.Name = "rotateEditBox";
            this.rotateEditBox.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.rotateEditBox.PromptChar = ' ';
            this.rotateEditBox.Size = new System.Drawing.Size(31, 17);
            this.rotateEditBox.SpinButtonAlignment = Infragistics.Win.ButtonAlignment.Right;
            this.rotateEditBox.TabIndex = 7;
            this.rotateEditBox.Enter += new System.EventHandler(this.Control_Enter);
            this.rotateEditBox.ValueChanged += new System.EventHandler(this.rotateEditBox_ValueChanged);
            this.rotateEditBox.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // rotateSliderCtrl
            // 
            this.rotateSliderCtrl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rotateSliderCtrl.Location = new System.Drawing.Point(3, 13);
            this.rotateSliderCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.rotateSliderCtrl.Maximum = 90;
            this.rotateSliderCtrl.Minimum = -90;
            this.rotateSliderCtrl.Name = "rotateSliderCtrl";
            this.rotateSliderCtrl.Size = new System.Drawing.Size(147, 25);
            this.rotateSliderCtrl.TabIndex = 0;
            this.rotateSliderCtrl.Value = 0;
            this.rotateSliderCtrl.Enter += new System.EventHandler(this.Control_Enter);
            this.rotateSliderCtrl.Leave += new System.EventHandler(this.Control_Leave);
            this.rotateSliderCtrl.Scroll += new System.EventHandler(this.rotateSliderCtrl_Scroll);
            // 
            // DRARINIXSliderWithEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.rotateGroupBox);
            this.Name = "DRARINIXSliderWithEdit";
            this.Size = new System.Drawing.Size(217, 42);
            ((System.ComponentModel.ISupportInitialize)(this.rotateGroupBox)).EndInit();
            this.rotateGroupBox.ResumeLayout(false);
            this.borderLabel.ResumeLayout(false);
            this.borderLabel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.borderGroupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rotateEditBox)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
