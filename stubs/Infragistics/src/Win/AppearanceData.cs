// Stand-in for the Infragistics control library, built on WinForms: the resolved appearance values an element is drawn with.
using System.Drawing;

namespace Infragistics.Win
{
    public class AppearanceData
    {
        private readonly FontData fontData = new FontData();

        public Color BackColor { get; set; }

        public Color ForeColor { get; set; }

        public FontData FontData { get { return fontData; } }
    }
}
