// Stand-in for the Infragistics control library, built on WinForms: an editor of formatted text, shown as a text box with the text of its Value.
using System.Windows.Forms;

namespace Infragistics.Win.FormattedLinkLabel
{
    public class UltraFormattedTextEditor : TextBox
    {
        /// <summary>The editor's value: its text.</summary>
        public object Value
        {
            get { return Text; }
            set { Text = value != null ? value.ToString() : string.Empty; }
        }

        public ScrollBarDisplayStyle ScrollBarDisplayStyle { get; set; }

        /// <summary>Wraps long text onto more lines.</summary>
        public bool WrapText { get { return Multiline && WordWrap; } set { Multiline = value; WordWrap = value; } }
    }
}
