/*
 * Wraps an Infragistics UltraNumericEditor docked to fill a WinForms user control. Display style,
 * spin button style, limits and Value pass straight through to the editor, and the control
 * repaints after each change. Spin button clicks are handled here: the current value is stepped by
 * this control's own Increment, clamped to the editor's MinValue and MaxValue, and written back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace DRARINIX.LorlaLio
{
    public class DRARINIXNumericSpinEditor : UserControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Public, so callers can reach the editor's other settings directly.
        /// </summary>
        public UltraNumericEditor ultraNumericEditor1;

        #region "Change these to be as close to the DRARINIXNumericSpinCntrlWpf"

        [System.ComponentModel.Category("_SetSpin")]
        [System.ComponentModel.Description("Get/Set the Display Style used by the control")]
        [Browsable(true)]
        public EmbeddableElementDisplayStyle NumericSpinDisplayStyle
        {
            get
            {
                return this.ultraNumericEditor1.DisplayStyle;
            }
            set
            {
                ultraNumericEditor1.DisplayStyle = value;
                this.Invalidate();
            }
        }

        [System.ComponentModel.Category("_SetSpin")]
        [System.ComponentModel.Description("Get/Set the Control's Display Style for the Control's Spin Buttons")]
        [Browsable(true)]
        public ButtonDisplayStyle SpinButtonDisplay
        {
            get
            {
                return ultraNumericEditor1.SpinButtonDisplayStyle;
            }
            set
            {
                ultraNumericEditor1.SpinButtonDisplayStyle = value;
                this.Invalidate();
            }
        }

        [System.ComponentModel.Category("_SetSpin")]
        [System.ComponentModel.Description("Set the Control's Maximum Value")]
        [TypeConverterAttribute(typeof(StringConverter))]
        [Browsable(true)]
        public object MaxValue
        {
            get
            {
                return ultraNumericEditor1.MaxValue;
            }
            set
            {
                ultraNumericEditor1.MaxValue = value;
                this.Invalidate();
            }
        }

        [System.ComponentModel.Category("_SetSpin")]
        [System.ComponentModel.Description("Set the Control's Minimum Value")]
        [TypeConverterAttribute(typeof(StringConverter))]
        [Browsable(true)]
        public object MinValue
        {
            get 
            {
                return ultraNumericEditor1.MinValue;
            }
            set
            {
                ultraNumericEditor1.MinValue = value;
                this.Invalidate();
            }
        }

        [System.ComponentModel.Category("_SetSpin")]
        [System.ComponentModel.Description("Set the Control's Value")]
        [Browsable(true)]
        public object Value
        {
            get 
            {
                return ultraNumericEditor1.Value;
            }
            set
            {
                ultraNumericEditor1.Value = value;
                this.Invalidate();
            }
        }

        #endregion


        #region "leave these same names - because this control is already in use"

        /// <summary>
        /// Step used by the spin handler; it is kept here rather than on the editor, and defaults
        /// to 1.
        /// </summary>
        private double m_increment = 1.0;
        [System.ComponentModel.Category("_SetSpin")]
        [System.ComponentModel.Description("Set the Spin's Increment value")]
        [Browsable(true)]
        public double Increment
        {
            get 
            {
                return m_increment;
            }
            set
            {
                m_increment = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Static, so every instance reads and writes the same precision.
        /// </summary>
        private static int m_precessionValue = 3;
        [System.ComponentModel.Category("_SetSpin")]
        [System.ComponentModel.Description("Set the Control's PrecessionValue")]
        [Browsable(true)]
        public int PrecessionValue
        {
            get
            {
                return m_precessionValue;
            }
            set
            {
                m_precessionValue = value;
                this.Invalidate();
            }
        }
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public DRARINIXNumericSpinEditor()
        {
            InitializeComponent();
        }

        #region "Functions that I have to create to get the spinners working properly "
        private void ultraNumericEditor1_EditorSpinButtonClick(object sender, SpinButtonClickEventArgs e)
        {
            double value = 0.0;
            try
            {
                value =  Convert.ToDouble(ultraNumericEditor1.Value);
            }
            catch
            {
                return;
            }
            // Previous steps down and Next steps up; any other button type leaves the number as is
            // but still clamps it and writes it back.
            switch (e.ButtonType)
            { 
                    case SpinButtonItem.PreviousItem:
                    value -= m_increment;
                    break;
                    case SpinButtonItem.NextItem:
                    value += m_increment;
                    break;
            }
            // Clamps after stepping, e.g. value 9.5, Increment 1, MaxValue 10 gives 10.5 and then
            // 10.
            double min = Convert.ToDouble(ultraNumericEditor1.MinValue);
            double max = Convert.ToDouble(ultraNumericEditor1.MaxValue);
            if (value < min) value = min;
            else if (value > max) value = max;
            ultraNumericEditor1.Value = value;
        }
        #endregion

        /// <summary>
        /// Disposes the designer's components container only when called from Dispose(), then lets
        /// the base class release the child editor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the editor between BeginInit and EndInit with layout suspended, adds one spin
        /// button on its right, and wires the click handler that does the stepping.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            SpinEditorButton spinEditorButton1 = new SpinEditorButton();
            this.ultraNumericEditor1 = new UltraNumericEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraNumericEditor1
            // 
            appearance1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.ultraNumericEditor1.Appearance = appearance1;
            appearance2.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.ultraNumericEditor1.ButtonAppearance = appearance2;
            this.ultraNumericEditor1.ButtonsRight.Add(spinEditorButton1);
            this.ultraNumericEditor1.DisplayStyle = EmbeddableElementDisplayStyle.Office2007;
            this.ultraNumericEditor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraNumericEditor1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraNumericEditor1.Location = new System.Drawing.Point(0, 0);
            this.ultraNumericEditor1.Name = "ultraNumericEditor1";
            this.ultraNumericEditor1.PromptChar = ' ';
            this.ultraNumericEditor1.Size = new System.Drawing.Size(100, 21);
            this.ultraNumericEditor1.TabIndex = 0;
            this.ultraNumericEditor1.EditorSpinButtonClick += new SpinButtonClickEventHandler(this.ultraNumericEditor1_EditorSpinButtonClick);
            // 
            // DRARINIXNumericSpinEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.Controls.Add(this.ultraNumericEditor1);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "DRARINIXNumericSpinEditor";
            this.Size = new System.Drawing.Size(100, 24);
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
