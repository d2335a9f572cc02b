// Stand-in for the Infragistics control library, built on WinForms: a button element that a creation filter may put inside a cell.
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
    }
}
