// Stand-in for the Infragistics control library, built on WinForms: a text editor that holds a number between a minimum and a maximum, with a spin button.
using System;
using System.Globalization;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraNumericEditor : UltraTextEditor
    {
        private object value = 0;
        private object minValue = int.MinValue, maxValue = int.MaxValue;
        private NumericType numericType;
        private ButtonDisplayStyle spinButtonDisplayStyle = ButtonDisplayStyle.Never;
        private SpinEditorButton ownSpin;
        private bool writing;

        public UltraNumericEditor()
        {
            Text = "0";
        }

        public new object Value
        {
            get { return value; }
            set
            {
                object number = Clamp(ToNumber(value));
                if (Equals(number, this.value))
                    return;
                this.value = number;
                writing = true;
                try { Text = Convert.ToString(number, CultureInfo.CurrentCulture); }
                finally { writing = false; }
            }
        }

        public object MinValue
        {
            get { return minValue; }
            set { minValue = ToNumber(value); }
        }

        public object MaxValue
        {
            get { return maxValue; }
            set { maxValue = ToNumber(value); }
        }

        public NumericType NumericType
        {
            get { return numericType; }
            set { numericType = value; this.value = ToNumber(this.value); }
        }

        /// <summary>Shows the control's own spin button, which steps the value by one.</summary>
        public ButtonDisplayStyle SpinButtonDisplayStyle
        {
            get { return spinButtonDisplayStyle; }
            set
            {
                spinButtonDisplayStyle = value;
                if (value != ButtonDisplayStyle.Never && ownSpin == null)
                    ButtonsRight.Add(ownSpin = new SpinEditorButton());
                if (ownSpin != null)
                    ownSpin.Visible = value != ButtonDisplayStyle.Never;
            }
        }

        /// <summary>
        /// SpinButtonAlignment is only stored, so the spin button is always docked at the right
        /// here. Infragistics places it on the side the setting names.
        /// </summary>
        public ButtonAlignment SpinButtonAlignment { get; set; }

        public Appearance ButtonAppearance { get; set; }

        public UIElementButtonStyle ButtonStyle { get; set; }

        /// <summary>
        /// MaskInput, PromptChar and MaskDisplayMode are only stored in this stub, so any text may
        /// be typed. In Infragistics the mask governs what may be entered and how the number is
        /// shown.
        /// </summary>
        public string MaskInput { get; set; }

        public char PromptChar { get; set; }

        public UltraWinMaskedEdit.MaskMode MaskDisplayMode { get; set; }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!writing)
            {
                double parsed;
                if (double.TryParse(Text, NumberStyles.Float, CultureInfo.CurrentCulture, out parsed))
                    value = ToNumber(parsed);
            }
            base.OnTextChanged(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            Value = value;
            writing = true;
            try { Text = Convert.ToString(value, CultureInfo.CurrentCulture); }
            finally { writing = false; }
            base.OnLeave(e);
        }

        internal override void OnButtonClicked(EditorButton button, SpinButtonItem item)
        {
            if (button == ownSpin && !HasSpinHandler)
            {
                double step = item == SpinButtonItem.NextItem ? 1 : -1;
                Value = Convert.ToDouble(value) + step;
                return;
            }
            base.OnButtonClicked(button, item);
        }

        private object ToNumber(object raw)
        {
            double d;
            try { d = Convert.ToDouble(raw, CultureInfo.CurrentCulture); }
            catch (FormatException) { d = 0; }
            catch (InvalidCastException) { d = 0; }
            if (numericType == NumericType.Double)
                return d;
            return (int)Math.Max(int.MinValue, Math.Min(int.MaxValue, Math.Round(d)));
        }

        private object Clamp(object number)
        {
            double d = Convert.ToDouble(number);
            double min = Convert.ToDouble(minValue), max = Convert.ToDouble(maxValue);
            if (d < min)
                return ToNumber(min);
            if (d > max)
                return ToNumber(max);
            return number;
        }
    }
}
