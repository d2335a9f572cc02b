/*
 * Provides a WPF spinner whose text box shows a double Value and whose buttons step it by
 * Increment within MinValue and MaxValue, with a unit label beside it. The text box reads Value
 * through a one-way binding set up in the constructor. Typed text flows back through the
 * TextChanged handler, which also raises ValueChanged. Rounding of Value uses one static precision
 * shared by every instance. When the label's unit changes, the limits and Value are converted from
 * the last recorded unit to the new one, and the increment is reset to suit that unit.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.LorlaLio
{
    /// <summary>
    /// Interaction logic for DRARINIXNumericSpinCntrlWpf.xaml
    /// </summary>
    public partial class DRARINIXNumericSpinCntrlWpf : UserControl, IComponentConnector
    {
        #region "Dependency Property Declarations"

        /// <summary>
        /// Holds the displayed number; it has no change callback or coercion, so MinValue and
        /// MaxValue are applied only by the button handlers.
        /// </summary>
        public static readonly DependencyProperty ValueProperty =
        DependencyProperty.Register("Value", typeof(double), typeof(DRARINIXNumericSpinCntrlWpf), new PropertyMetadata(0.0));

        /// <summary>
        /// Registered under the name "Increment" to match its CLR wrapper; its default 0.0 makes
        /// both buttons leave Value where it is until an increment is assigned or a unit change
        /// sets one.
        /// </summary>
        public static readonly DependencyProperty StepProperty =
          DependencyProperty.Register("Increment", typeof(double), typeof(DRARINIXNumericSpinCntrlWpf), new PropertyMetadata(0.0));

        public static readonly DependencyProperty DecimalsProperty =
        DependencyProperty.Register("Decimals", typeof(int), typeof(DRARINIXNumericSpinCntrlWpf), new PropertyMetadata(2));

        /// <summary>
        /// The limits default to the full double range, so until they are set only that range
        /// bounds the buttons.
        /// </summary>
        public static readonly DependencyProperty MinValueProperty =
        DependencyProperty.Register("MinValue", typeof(double), typeof(DRARINIXNumericSpinCntrlWpf), new PropertyMetadata(double.MinValue));

        public static readonly DependencyProperty MaxValueProperty =
        DependencyProperty.Register("MaxValue", typeof(double), typeof(DRARINIXNumericSpinCntrlWpf), new PropertyMetadata(double.MaxValue));

        #endregion

        #region "CLR Property Wrapper"

        public double Value
        {
            get { return (double)GetValue(ValueProperty); }
            // Rounds to the shared precision before storing, e.g. 1.23456 with precision 3 is
            // stored as 1.235. Math.Round here rounds half to even. Writes that call SetValue
            // directly skip this rounding, as a unit change does: 0.3 mm stays 0.0003 m.
            set { SetValue(ValueProperty, Math.Round(value, m_precessionValue)); }
        }

        public double Increment
        {
            get { return (double)GetValue(StepProperty); }
            set { SetValue(StepProperty, value); }
        }

        public int Decimals
        {
            get { return (int)GetValue(DecimalsProperty); }
            set { SetValue(DecimalsProperty, value); 
            }
        }

        public double MinValue
        {
            get { return (double)GetValue(MinValueProperty); }
            set { SetValue(MinValueProperty, value); }
        }

        public double MaxValue
        {
            get { return (double)GetValue(MaxValueProperty); }
            set { SetValue(MaxValueProperty, value); }
        }

        #endregion

        /// <summary>
        /// Raised from the TextChanged handler with the text box as sender, after every text
        /// change, including empty text and text that leaves Value unchanged.
        /// </summary>
        public event EventHandler ValueChanged;


        /// <summary>
        /// Constructor
        /// </summary>
        public DRARINIXNumericSpinCntrlWpf()
        {
            InitializeComponent();
            // Records the label's starting units, so the first unit change has a unit to convert
            // from.
            m_previousLinearUnit = drarinixUnitLabel2.LinearUnits;
            m_previousAngularUnit = drarinixUnitLabel2.AngularUnits;
            // Binds the box text to the Value of the element named root_numeric_spinner; the mode
            // is one way, so typed text never writes back through the binding and the TextChanged
            // handler does that step instead.
            Binding myBinding = new Binding("Value");
            myBinding.ElementName = "root_numeric_spinner";
            myBinding.Mode = BindingMode.OneWay;
            myBinding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;

            spinControlTextBox.SetBinding(TextBox.TextProperty, myBinding);
            drarinixUnitLabel2.LabelUnitChanged += new EventHandler(DRARINIXUnitLabel2_LabelUnitChanged);

        }

        #region "Change these to be as close to the DRARINIXNumericSpinEditor"

        /// <summary>
        /// Reads and writes the static precision field, so setting it on one instance changes the
        /// rounding of Value in every instance.
        /// </summary>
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
            }
        }

        /// <summary>
        /// Set the Control's Focus
        /// </summary>
        public void SetNextFocusTo()
        {
            spinControlTextBox.Focus();
        }

        #endregion

        #region "Functions that I have to create to get the spinners working properly "

        /// <summary>
        /// Decimal places used by the Value setter; being static, it is shared by all instances,
        /// and SetPrecession changes it without needing an instance.
        /// </summary>
        private static int m_precessionValue = 3;

        public static void SetPrecession(int precession)
        {
            m_precessionValue = precession;
        }


        /// <summary>
        /// Clamps to MaxValue when a step would pass it, e.g. Value 9.5, Increment 1, MaxValue 10
        /// gives 10; otherwise it adds Increment, and the Value setter rounds the sum.
        /// </summary>
        private void BtnUp_Click(object sender, RoutedEventArgs e)
        {
            if ((Value + Increment) > MaxValue)
            {
                Value = MaxValue;
                return;
            }
            Value += Increment;
        }

        /// <summary>
        /// Mirrors the up button: Value 0.5, Increment 1, MinValue 0 gives 0 instead of -0.5.
        /// </summary>
        private void BtnDown_Click(object sender, RoutedEventArgs e)
        {
            if ((Value - Increment) < MinValue)
            {
                Value = MinValue;
                return;
            }
            Value -= Increment;
        }

        #endregion

        #region "Unit Stuff"

        [System.ComponentModel.Category("_SetUnit")]
        [System.ComponentModel.Description("Set the Control's Unit Type")]
        [Browsable(true)]
        public UnitType UnitType
        {
            get
            {
                return drarinixUnitLabel2.UnitType;
            }
            set
            {
                drarinixUnitLabel2.UnitType = value;
            }
        }


        [System.ComponentModel.Category("_SetUnit")]
        [System.ComponentModel.Description("Set the LinearUnit's Type")]
        [Browsable(true)]
        public LinearUnits LinearUnits
        {
            get
            {
                return drarinixUnitLabel2.LinearUnits;
            }
            set
            {
                // Updates the label first, so UpdateLinearUnitLimits reads the new unit back
                // through this property and compares it with the recorded one.
                drarinixUnitLabel2.LinearUnits = (LinearUnits)value;
                UpdateLinearUnitLimits();
            }
        }

        [System.ComponentModel.Category("_SetUnit")]
        [System.ComponentModel.Description("Set the Angular Unit's Type")]
        [Browsable(true)]
        public AngularUnits AngularUnits
        {
            get
            {
                return drarinixUnitLabel2.AngularUnits;
            }
            set
            {
                drarinixUnitLabel2.AngularUnits = value;
                UpdateAngularUnitLimits();
            }
        }

        /// <summary>
        /// The units the current MinValue, MaxValue and Value are expressed in; each update
        /// converts from these and then replaces them.
        /// </summary>
        private LinearUnits m_previousLinearUnit;
        private AngularUnits m_previousAngularUnit;

        /// <summary>
        /// Only the conversion for the label's current UnitType runs; any other unit type leaves
        /// the limits and Value untouched.
        /// </summary>
        void DRARINIXUnitLabel2_LabelUnitChanged(object sender, EventArgs args)
        {
            if (UnitType == UnitType.LinearUnits)
            {
                UpdateLinearUnitLimits();
            }
            else if (UnitType == UnitType.AngularUnits)
            {
                UpdateAngularUnitLimits();
            }
        }

        private void UpdateLinearUnitLimits()
        {
            // Returns early when the unit has not changed, so a second call for the same change,
            // from the setter and from the label event, does not convert the numbers twice.
            if (m_previousLinearUnit == LinearUnits)
            {
                return;
            }
            CCEUNITS sourceLinearUnit = LinearUnitToCCEUNITS(m_previousLinearUnit);
            CCEUNITS destLinearUnit = LinearUnitToCCEUNITS(LinearUnits);

            MinValue = UnitConvert.ConvertLinearUnitValue(Convert.ToDouble(MinValue), sourceLinearUnit, destLinearUnit);
            MaxValue = UnitConvert.ConvertLinearUnitValue(Convert.ToDouble(MaxValue), sourceLinearUnit, destLinearUnit);
            // Converted after the limits and not checked against them; when the number changes,
            // the binding rewrites the box, and ValueChanged follows from that text change.
            SetValue(ValueProperty, UnitConvert.ConvertLinearUnitValue(Convert.ToDouble(Value), sourceLinearUnit, destLinearUnit));

            m_previousLinearUnit = LinearUnits;

            // Picks a step size for the new unit: mm 1, cm and inch 0.1, m 0.001; any other unit
            // keeps the current Increment.
            switch (m_previousLinearUnit)
            {
                case LinearUnits.mm:
                    this.Increment = 1.0;
                    break;
                case LinearUnits.cm:
                    this.Increment = 0.1;
                    break;
                case LinearUnits.inch:
                    this.Increment = 0.1;
                    break;
                case LinearUnits.m:
                    this.Increment = 0.001;
                    break;

            }
        }

        /// <summary>
        /// Follows the same sequence as the linear case with angular conversions; degrees step by
        /// 1, radians by 0.02, and other units keep the current Increment.
        /// </summary>
        private void UpdateAngularUnitLimits()
        {
            if (m_previousAngularUnit == AngularUnits)
            {
                return;
            }
            CCEANGULARUNITS sourceAngularUnit = AngUnitToCCEUNITS(m_previousAngularUnit);
            CCEANGULARUNITS destAngularUnit = AngUnitToCCEUNITS(AngularUnits);

            MinValue = UnitConvert.ConvertAngularUnitValue(Convert.ToDouble(MinValue),sourceAngularUnit, destAngularUnit);
            MaxValue = UnitConvert.ConvertAngularUnitValue(Convert.ToDouble(MaxValue), sourceAngularUnit, destAngularUnit);
            SetValue(ValueProperty, UnitConvert.ConvertAngularUnitValue(Convert.ToDouble(Value), sourceAngularUnit, destAngularUnit));

            m_previousAngularUnit = AngularUnits;
            switch (m_previousAngularUnit)
            {
                case AngularUnits.deg:
                    this.Increment = 1.0;
                    break;
                case AngularUnits.rad:
                    this.Increment = 0.02;
                    break;
                
            }
        }


        /// <summary>
        /// Maps a label unit to the CCEUNITS value passed to UnitConvert; any value not listed
        /// falls back to meters.
        /// </summary>
        private CCEUNITS LinearUnitToCCEUNITS(LinearUnits Linear)
        {
            CCEUNITS destLinearUnit = CCEUNITS.Meters;
            switch (Linear)
            {
                case LinearUnits.cm:
                    destLinearUnit = CCEUNITS.ES_FILE_UNIT_CENTIMETER;
                    break;
                case LinearUnits.inch:
                    destLinearUnit = CCEUNITS.INCHES;
                    break;
                case LinearUnits.m:
                    destLinearUnit = CCEUNITS.Meters;
                    break;
                case LinearUnits.mm:
                    destLinearUnit = CCEUNITS.ES_FILE_UNIT_MILLIMETER;
                    break;

            }
            return destLinearUnit;
        }

        /// <summary>
        /// Maps degrees and radians to their CCEANGULARUNITS values; anything else falls back to
        /// degrees.
        /// </summary>
        private CCEANGULARUNITS AngUnitToCCEUNITS(AngularUnits Angular)
        {
            CCEANGULARUNITS destAngularUnit = CCEANGULARUNITS.Degree;
            switch (Angular)
            {
                case AngularUnits.deg:
                    destAngularUnit = CCEANGULARUNITS.Degree;
                    break;
                case AngularUnits.rad:
                    destAngularUnit = CCEANGULARUNITS.Radian;
                    break;
            }
            return destAngularUnit;
        }


        /// <summary>
        /// Setting Value here goes through the rounding setter; if that changes the stored number,
        /// the binding rewrites the box text, which raises this handler again. Button clicks reach
        /// ValueChanged the same way, through the text update.
        /// </summary>
        private void SpinControlTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            string inputValue = (sender as TextBox).Text;
            double outputValue = 0.0;

            // Empty text and the exact text "0.0" leave Value unchanged. Text that fails to parse
            // keeps the current Value, so a lone "-" or "." at the start of a number is not
            // rewritten to 0 through the binding.
            if (!string.IsNullOrEmpty(inputValue) && inputValue != "0.0")
            {
                try
                {
                    // Parsed with the invariant culture, so '.' (the only separator the input
                    // filter lets through) is the decimal separator whatever the user's settings.
                    outputValue = double.Parse(inputValue, System.Globalization.CultureInfo.InvariantCulture);
                }
                catch
                {
                    outputValue = this.Value;
                }
                // The parsed number is stored through the rounding setter, e.g. the text 2.71828
                // with precision 3 stores 2.718.
                this.Value = outputValue;
            }

            if (ValueChanged != null)
            {
                ValueChanged.Invoke(sender, EventArgs.Empty);
            }
            
        }
        /// <summary>
        /// Rejects typed input that contains any character other than digits, '.' and '-' by
        /// marking the event handled before the box inserts it; text it lets through, such as
        /// "1-2", is still left to the TextChanged parse.
        /// </summary>
        private void spinControlTextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("[^0-9.-]+");
            e.Handled = regex.IsMatch(e.Text);
        }

         #endregion
    }
}
