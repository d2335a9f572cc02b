/*
 * A user control that pairs an Infragistics numeric editor with a unit label and keeps the
 * editor's numbers in step with the label's unit. Most properties pass straight through to the
 * editor or the label and then repaint. Spin clicks are handled here: the value moves by
 * m_increment and is clamped to MinValue and MaxValue. When the linear or angular unit changes,
 * through a property setter or the label's TextChanged, the minimum, maximum and value are
 * converted from the previously recorded unit to the new one, and the step is reset for that unit.
 * The decimal precision is static, so every instance shares it, and it is applied as an input mask
 * on each paint.
 */
using System;
using System.ComponentModel;
using Infragistics.Win.UltraWinEditors;
using DRARINIX.EnSuiteUIUtility;


namespace DRARINIX.LorlaLio
{
	/// <summary>
	/// DRARINIXNumericSpinControl.
	/// </summary>
	public class DRARINIXNumericSpinControl : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Static, so PrecessionValue and SetPrecession on any instance change the precision for
        /// all instances; it takes effect only when a control next paints.
        /// </summary>
        private static int m_precessionValue = 3;  // changed for admin util 3 is default valuee for agents
      

		/// <summary>
		/// The amount each spin click adds or subtracts. A unit change overwrites it, so a value
		/// set through Increment is lost when the unit later changes.
		/// </summary>
		private double m_increment=1;

		/// <summary>
		/// The units in which MinValue, MaxValue and Value are currently expressed. The limit
		/// updates convert from these to the label's new unit and then record the new unit.
		/// </summary>
		private LinearUnits  m_previousLinearUnit;
		private AngularUnits m_previousAngularUnit;
		
		private System.ComponentModel.IContainer components;
		private DRARINIXLabel borderLabel;
		private DRARINIXGroupBox borderGroupBox;
        public UltraNumericEditor ultraNumericEditor1;
		private DRARINIXUnitLabel drarinixUnitLabel1;
		
		
		public DRARINIXNumericSpinControl()
		{
			InitializeComponent();

			// Seeded from the label after designer setup, so the first limit update finds no
			// change of unit and converts nothing.
			m_previousLinearUnit=this.drarinixUnitLabel1.LinearUnits;
			m_previousAngularUnit=this.drarinixUnitLabel1.AngularUnits;
			this.AutoSize=true;
		}
		
		[Category("_SetSpin"),
		DescriptionAttribute("Get/Set the Display Style used by the control"),
		Browsable(true)]
		public Infragistics.Win.EmbeddableElementDisplayStyle NumericSpinDisplayStyle
		{
			get
			{
				return ultraNumericEditor1.DisplayStyle;
			}
			set
			{
				ultraNumericEditor1.DisplayStyle=value;
				this.Invalidate();
			}
		}
		
		[Category("_SetSpin"),
		DescriptionAttribute("Get/Set the Control's Display Style for the Control's Spin Buttons"),
		Browsable(true)]
		public Infragistics.Win.ButtonDisplayStyle SpinButtonDisplay
		{
			get
			{
				return ultraNumericEditor1.SpinButtonDisplayStyle;

			}
			set
			{
				ultraNumericEditor1.SpinButtonDisplayStyle=value;
				this.Invalidate();

			}
		}	
				
		[Category("_SetSpin"),
		DescriptionAttribute("Set the Control's Maximum Value"),
		TypeConverter( typeof( System.ComponentModel.StringConverter ) ),
		Browsable(true)]
		public System.Object MaxValue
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
		
		[Category("_SetSpin"),
		DescriptionAttribute("Set the Control's Minimum Value"),
		TypeConverter( typeof( System.ComponentModel.StringConverter ) ),
		Browsable(true)]
		public System.Object MinValue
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
		
		[Category("_SetSpin"),
		DescriptionAttribute("Set the Control's Value"),
		Browsable(true)]
		public System.Object Value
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
		
		[Category("_SetSpin"),
		DescriptionAttribute("Set the Spin's Increment value"),
		Browsable(true)]
		public double Increment
		{
			get
			{
				return m_increment;
			}
			set
			{
				m_increment=value;
				this.Invalidate();
			}
		}
		
		/// <summary>
		/// An instance property over a static field, so setting it on one control changes the
		/// precision of every control.
		/// </summary>
		[Category("_SetSpin"),
		DescriptionAttribute("Set the Control's PrecessionValue"),Browsable(true)]
		public int PrecessionValue
		{
			get
			{
				return m_precessionValue;
			}
			set
			{
				m_precessionValue=value;
				this.Invalidate();
			}
		}
		

		//Set the Control's Unit Label color
		[Category("_SetUnit"),
		DescriptionAttribute("Default appearance for the Unit Label"),Browsable(true)]
		public System.Drawing.Color LabelForeColor
		{
			get
			{
				return drarinixUnitLabel1.Appearance.ForeColor;
			}
			set
			{
				drarinixUnitLabel1.Appearance.ForeColor = value;
				this.Invalidate();
			}
		}
		
		[Category("_SetUnit"),
		DescriptionAttribute("Set the Control's Unit Type"),
		Browsable(true)]
		public UnitType UnitType
		{
			get
			{
				return drarinixUnitLabel1.UnitType;
			}
			set
			{
				drarinixUnitLabel1.UnitType=value;
				this.Invalidate();

			}
		}
		[Category("_SetUnit"),
		DescriptionAttribute("Set the LinearUnit's Type"),
		Browsable(true)]
		public LinearUnits LinearUnits
		{
			get
			{
				return this.drarinixUnitLabel1.LinearUnits;
			}
			set
			{
				// The label is updated first so UpdateLinearUnitLimits sees the new unit differ
				// from m_previousLinearUnit; after that the two are equal, so a later TextChanged
				// call converts nothing.
				this.drarinixUnitLabel1.LinearUnits=value;
				UpdateLinearUnitLimits();
				m_previousLinearUnit=drarinixUnitLabel1.LinearUnits;
				this.Invalidate();

			}
		}
		
		[Category("_SetUnit"),
		DescriptionAttribute("Set the Angular Unit's Type"),
		Browsable(true)]
		public AngularUnits AngularUnits
		{
			get
			{
				return this.drarinixUnitLabel1.AngularUnits;
			}
			set
			{
				// Same order as LinearUnits: update the label first, then convert while the
				// previous unit still differs.
				this.drarinixUnitLabel1.AngularUnits=value;
				UpdateAngularUnitLimits();
				m_previousAngularUnit=drarinixUnitLabel1.AngularUnits;
				this.Invalidate();
			}
		}
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			// The mask is rebuilt from the shared static precision on every paint. A change made
			// through SetPrecession therefore reaches each instance at its next repaint.
			SetDecimalPrecession(m_precessionValue);
			base.OnPaint (e);
		}
		protected override void OnResize(System.EventArgs e)
		{
			base.OnResize (e);
			this.Invalidate();
		}

		private void ultraNumericEditor1_EditorSpinButtonClick(object sender, SpinButtonClickEventArgs e)
		{
			double value=0;
			try
			{
				value = Convert.ToDouble(this.ultraNumericEditor1.Value);
			}
			catch
			{
				return;
			}
			// Button type 0 subtracts and type 1 adds; any other type leaves the value unchanged,
			// though it is still clamped below.
			switch (e.ButtonType)
			{
			case (SpinButtonItem)0:
				value = value - m_increment;
				break;
			case (SpinButtonItem)1:
				value = value + m_increment;
				break;
			}

			double min = Convert.ToDouble(this.ultraNumericEditor1.MinValue);
			double max = Convert.ToDouble(this.ultraNumericEditor1.MaxValue);
			if (value < min )
				value = min;                                              
			else if (value > max )
				value = max;
			this.ultraNumericEditor1.Value=value;
		}
		/// <summary>
		/// Builds the mask from the precision. For example, 3 gives "nnnn.nnn" and 0 gives "nnnn.";
		/// a negative number skips the loop. Any exception from setting MaskInput is swallowed.
		/// </summary>
		public void SetDecimalPrecession(int precession)
		{
			try
			{
				string mask = "nnnn.";
				for (int i = 0; i < precession; i++)
				{
					mask = mask + "n";
				}
				ultraNumericEditor1.MaskInput = mask;
			}
			catch {}
		}

        
		
		public static void SetPrecession(int precession)
		{
			m_precessionValue = precession;
		}
		
		private void drarinixUnitLabel1_TextChanged(object sender, System.EventArgs e)
		{
			// The label's text changes when its unit does, so the limits are rechecked; nothing is
			// converted if the unit matches the recorded one.
			this.UpdateUnitLimits();
			this.Invalidate();
		}
		
		//Enables spin control appropriate display
		private void UpdateUnitLimits()
		{
			// Any UnitType other than the two handled here leaves the limits unchanged.
			switch (this.UnitType)
			{
				case UnitType.LinearUnits:
					UpdateLinearUnitLimits();
					break;
				case UnitType.AngularUnits:
					UpdateAngularUnitLimits();
					break;
			}
		}

		

		/// <summary>
		/// Updates the Spin Index limits of the spin control
		/// </summary>
		private void UpdateLinearUnitLimits()
		{
			// Returning when the unit is unchanged stops a second conversion when both the setter
			// and TextChanged reach this method.
			if (this.m_previousLinearUnit==this.drarinixUnitLabel1.LinearUnits)
				return;

			// The value is read before the limits are rewritten and is then converted with the
			// same pair of units.
			double val=Convert.ToDouble(this.ultraNumericEditor1.Value);
			CCEUNITS unitconverter1 = this.LinearUnitToCCEUNITS(this.m_previousLinearUnit);
			CCEUNITS unitconverter2 = this.LinearUnitToCCEUNITS(this.drarinixUnitLabel1.LinearUnits);


			this.ultraNumericEditor1.MinValue=DRARINIX.EnSuiteUIUtility.UnitConvert.ConvertLinearUnitValue(Convert.ToDouble(this.ultraNumericEditor1.MinValue),unitconverter1,unitconverter2);
			this.ultraNumericEditor1.MaxValue=DRARINIX.EnSuiteUIUtility.UnitConvert.ConvertLinearUnitValue(Convert.ToDouble(this.ultraNumericEditor1.MaxValue),unitconverter1,unitconverter2);
			this.ultraNumericEditor1.Value=DRARINIX.EnSuiteUIUtility.UnitConvert.ConvertLinearUnitValue(val,unitconverter1,unitconverter2);

			this.m_previousLinearUnit=this.drarinixUnitLabel1.LinearUnits;
			// The new step per unit is 1 for mm, 0.1 for cm and inch, and 0.001 for m. Any other
			// unit keeps the current increment.
			switch (this.m_previousLinearUnit)
			{
				case LinearUnits.mm:
					this.m_increment=1;
					break;
				case LinearUnits.cm:
					this.m_increment=0.1;
					break;
				case LinearUnits.inch:
					this.m_increment=0.1;
					break;
				case LinearUnits.m:
					this.m_increment=0.001;
					break;
			}
		}
		
		/// <summary>
		/// Updatess the Spin Index limits of the spin control
		/// </summary>
		private void UpdateAngularUnitLimits()
		{
			if (m_previousAngularUnit==this.drarinixUnitLabel1.AngularUnits)
				return;
			double val=Convert.ToDouble(this.ultraNumericEditor1.Value);
			CCEANGULARUNITS unitconverter1 = this.AngUnitToCCEUNITS(this.m_previousAngularUnit);
			CCEANGULARUNITS unitconverter2 = this.AngUnitToCCEUNITS(this.drarinixUnitLabel1.AngularUnits);
			this.ultraNumericEditor1.MinValue=DRARINIX.EnSuiteUIUtility.UnitConvert.ConvertAngularUnitValue(Convert.ToDouble(this.ultraNumericEditor1.MinValue),unitconverter1,unitconverter2);
			this.ultraNumericEditor1.MaxValue=DRARINIX.EnSuiteUIUtility.UnitConvert.ConvertAngularUnitValue(Convert.ToDouble(this.ultraNumericEditor1.MaxValue),unitconverter1,unitconverter2);
			this.ultraNumericEditor1.Value=DRARINIX.EnSuiteUIUtility.UnitConvert.ConvertAngularUnitValue(val,unitconverter1,unitconverter2);
			m_previousAngularUnit= this.drarinixUnitLabel1.AngularUnits;
			// The step is 1 for degrees and 0.02 for radians; any other angular unit keeps the
			// current increment.
			switch (this.m_previousAngularUnit)
			{
				case AngularUnits.deg:
					this.m_increment=1;
					break;
				case AngularUnits.rad:
					this.m_increment=0.02;
					break;
			}
		}
		/// <summary>
		/// An unmatched unit falls back to Meters.
		/// </summary>
		private CCEUNITS LinearUnitToCCEUNITS(LinearUnits Linear)
		{
			CCEUNITS val=CCEUNITS.Meters;
			switch (Linear)
			{
				case LinearUnits.cm:
					val=CCEUNITS.ES_FILE_UNIT_CENTIMETER;
					break;
				case LinearUnits.inch:
					val=CCEUNITS.INCHES;
					break;
				case LinearUnits.m:
					val=CCEUNITS.Meters;
					break;
				case LinearUnits.mm:
					val=CCEUNITS.ES_FILE_UNIT_MILLIMETER;
					break;
			}
			return val;
		}
		/// <summary>
		/// An unmatched unit falls back to Degree.
		/// </summary>
		private CCEANGULARUNITS AngUnitToCCEUNITS(AngularUnits Angular)
		{
			CCEANGULARUNITS val=CCEANGULARUNITS.Degree;
			switch (Angular)
			{
				case AngularUnits.deg:
					val=CCEANGULARUNITS.Degree;
					break;
				case AngularUnits.rad:
					val=CCEANGULARUNITS.Radian;
					break;
			}
			return val;
		}
		
		/// <summary>
		/// Umm.. get rid of your junk
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// The label's TextChanged handler is attached after its Text is set, so the initial text
		/// does not trigger a limit update during construction.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.SpinEditorButton spinEditorButton1 = new Infragistics.Win.UltraWinEditors.SpinEditorButton();
			this.borderLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
			this.borderGroupBox = new DRARINIX.LorlaLio.DRARINIXGroupBox();
			this.drarinixUnitLabel1 = new DRARINIX.LorlaLio.DRARINIXUnitLabel();
			this.ultraNumericEditor1 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.borderLabel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.borderGroupBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor1)).BeginInit();
			this.SuspendLayout();
			// 
			// borderLabel
			// 
			appearance1.BackColor = System.Drawing.Color.WhiteSmoke;
			appearance1.BackColor2 = System.Drawing.Color.White;
			appearance1.BackGradientStyle = ((Infragistics.Win.GradientStyle)(12));
			appearance1.BorderColor = System.Drawing.Color.Gainsboro;
			this.borderLabel.Appearance = appearance1;
			this.borderLabel.BackColorInternal = System.Drawing.SystemColors.Window;
			this.borderLabel.BorderStyleInner = ((Infragistics.Win.UIElementBorderStyle)(4));
			this.borderLabel.Controls.Add(this.borderGroupBox);
			this.borderLabel.Controls.Add(this.drarinixUnitLabel1);
			this.borderLabel.Controls.Add(this.ultraNumericEditor1);
			this.borderLabel.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.borderLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.borderLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.borderLabel.ForeColor = System.Drawing.SystemColors.GrayText;
			this.borderLabel.Location = new System.Drawing.Point(0, 0);
			this.borderLabel.Name = "borderLabel";
			this.borderLabel.Size = new System.Drawing.Size(136, 21);
			this.borderLabel.TabIndex = 2;
			// 
			// borderGroupBox
			// 
			this.borderGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			appearance2.BackColor = System.Drawing.Color.Transparent;
			this.borderGroupBox.Appearance = appearance2;
			this.borderGroupBox.BorderStyle = ((Infragistics.Win.Misc.GroupBoxBorderStyle)(3));
			appearance3.BackColor = System.Drawing.Color.Gainsboro;
			this.borderGroupBox.HeaderAppearance = appearance3;
			this.borderGroupBox.HeaderPosition = ((Infragistics.Win.Misc.GroupBoxHeaderPosition)(10));
			this.borderGroupBox.Location = new System.Drawing.Point(101, -18);
			this.borderGroupBox.Name = "borderGroupBox";
			this.borderGroupBox.Size = new System.Drawing.Size(1, 79);
			this.borderGroupBox.TabIndex = 6;
			// 
			// drarinixUnitLabel1
			// 
			this.drarinixUnitLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.drarinixUnitLabel1.AngularUnits = DRARINIX.LorlaLio.AngularUnits.deg;
			appearance4.BackColor = System.Drawing.Color.Transparent;
			appearance4.BackColor2 = System.Drawing.Color.Transparent;
			appearance4.Cursor = System.Windows.Forms.Cursors.Arrow;
			appearance4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(70)))), ((int)(((byte)(213)))));
			appearance4.TextHAlignAsString = "Center";
			appearance4.TextVAlignAsString = "Middle";
			this.drarinixUnitLabel1.Appearance = appearance4;
			this.drarinixUnitLabel1.AutoSize = true;
			this.drarinixUnitLabel1.BorderStyleInner = ((Infragistics.Win.UIElementBorderStyle)(1));
			this.drarinixUnitLabel1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.drarinixUnitLabel1.LinearUnits = DRARINIX.LorlaLio.LinearUnits.inch;
			this.drarinixUnitLabel1.Location = new System.Drawing.Point(104, 3);
			this.drarinixUnitLabel1.Name = "drarinixUnitLabel1";
			this.drarinixUnitLabel1.Size = new System.Drawing.Size(31, 14);
			this.drarinixUnitLabel1.TabIndex = 3;
			this.drarinixUnitLabel1.Text = "[inch]";
			this.drarinixUnitLabel1.UnitType = DRARINIX.LorlaLio.UnitType.LinearUnits;
			this.drarinixUnitLabel1.TextChanged += new System.EventHandler(this.drarinixUnitLabel1_TextChanged);
			// 
			// ultraNumericEditor1
			// 
			this.ultraNumericEditor1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			appearance5.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.ultraNumericEditor1.Appearance = appearance5;
			appearance6.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.ultraNumericEditor1.ButtonAppearance = appearance6;
			this.ultraNumericEditor1.ButtonsRight.Add(spinEditorButton1);
			this.ultraNumericEditor1.DisplayStyle = ((Infragistics.Win.EmbeddableElementDisplayStyle)(6));
			this.ultraNumericEditor1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.ultraNumericEditor1.Location = new System.Drawing.Point(0, 0);
			this.ultraNumericEditor1.Name = "ultraNumericEditor1";
			this.ultraNumericEditor1.PromptChar = ' ';
			this.ultraNumericEditor1.Size = new System.Drawing.Size(100, 21);
			this.ultraNumericEditor1.TabIndex = 3;
			this.ultraNumericEditor1.EditorSpinButtonClick += new Infragistics.Win.UltraWinEditors.SpinButtonClickEventHandler(this.ultraNumericEditor1_EditorSpinButtonClick);
			// 
			// DRARINIXNumericSpinControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoSize = true;
			this.Controls.Add(this.borderLabel);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "DRARINIXNumericSpinControl";
			this.Size = new System.Drawing.Size(136, 21);
			this.borderLabel.ResumeLayout(false);
			this.borderLabel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.borderGroupBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
