// Stand-in for the Infragistics control library, built on WinForms: a button element that a creation filter may put inside a cell; the control raises ElementClick when it is clicked.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public class ButtonUIElement : UIElement
    {
        public ButtonUIElement(UIElement parent) : base(parent) { }

        public string Text { get; set; }

        public Appearance Appearance { get; set; }

        public HAlign TextHAlign { get; set; }

        public VAlign TextVAlign { get; set; }

        public event UIElementEventHandler ElementClick;

        /// <summary>Raises ElementClick; the control calls it when the button is clicked.</summary>
        public void PerformClick()
        {
            ElementClick?.Invoke(this, new UIElementEventArgs(this));
        }

        internal override void Draw(Graphics graphics)
        {
            ButtonRenderer.DrawButton(graphics, Rect, System.Windows.Forms.VisualStyles.PushButtonState.Normal);
            Font font = Appearance != null ? Appearance.FontData.ToFont(Control != null ? Control.Font : SystemFonts.DefaultFont) : SystemFonts.DefaultFont;
            Color color = Appearance != null && !Appearance.ForeColor.IsEmpty ? Appearance.ForeColor : SystemColors.ControlText;
            TextRenderer.DrawText(graphics, Text, font, Rect, color, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            base.Draw(graphics);
        }
    }
}
