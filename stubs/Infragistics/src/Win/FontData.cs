// Stand-in for the Infragistics control library, built on WinForms: the font part of an appearance; values left at Default come from the control's font.
using System;
using System.Drawing;

namespace Infragistics.Win
{
    public class FontData
    {
        private string name;
        private float sizeInPoints;
        private DefaultableBoolean bold, italic, underline, strikeout;

        internal event EventHandler Changed;

        public string Name { get { return name; } set { name = value; OnChanged(); } }

        public float SizeInPoints { get { return sizeInPoints; } set { sizeInPoints = value; OnChanged(); } }

        public DefaultableBoolean Bold { get { return bold; } set { bold = value; OnChanged(); } }

        public DefaultableBoolean Italic { get { return italic; } set { italic = value; OnChanged(); } }

        public DefaultableBoolean Underline { get { return underline; } set { underline = value; OnChanged(); } }

        public DefaultableBoolean Strikeout { get { return strikeout; } set { strikeout = value; OnChanged(); } }

        public string BoldAsString { get { return Bold.ToString(); } set { Bold = Parse(value); } }

        public string ItalicAsString { get { return Italic.ToString(); } set { Italic = Parse(value); } }

        public string UnderlineAsString { get { return Underline.ToString(); } set { Underline = Parse(value); } }

        public string StrikeoutAsString { get { return Strikeout.ToString(); } set { Strikeout = Parse(value); } }

        internal bool IsSet
        {
            get
            {
                return !string.IsNullOrEmpty(name) || sizeInPoints > 0 || bold != DefaultableBoolean.Default || italic != DefaultableBoolean.Default
                    || underline != DefaultableBoolean.Default || strikeout != DefaultableBoolean.Default;
            }
        }

        /// <summary>The font these values give when laid over the given one.</summary>
        internal Font ToFont(Font baseFont)
        {
            if (!IsSet || baseFont == null)
                return baseFont;
            FontStyle style = baseFont.Style;
            style = With(style, FontStyle.Bold, bold);
            style = With(style, FontStyle.Italic, italic);
            style = With(style, FontStyle.Underline, underline);
            style = With(style, FontStyle.Strikeout, strikeout);
            try
            {
                return new Font(string.IsNullOrEmpty(name) ? baseFont.FontFamily.Name : name, sizeInPoints > 0 ? sizeInPoints : baseFont.SizeInPoints, style, GraphicsUnit.Point);
            }
            catch (ArgumentException)
            {
                return baseFont;
            }
        }


        private static FontStyle With(FontStyle style, FontStyle flag, DefaultableBoolean value)
        {
            if (value == DefaultableBoolean.True) return style | flag;
            if (value == DefaultableBoolean.False) return style & ~flag;
            return style;
        }

        private static DefaultableBoolean Parse(string value)
        {
            DefaultableBoolean result;
            return Enum.TryParse(value, true, out result) ? result : DefaultableBoolean.Default;
        }

        private void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }
}
