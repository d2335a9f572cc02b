// Stand-in for the Infragistics control library, built on WinForms: the element that shows the text of a text editor.
namespace Infragistics.Win
{
    public class EditorWithTextDisplayTextUIElement : UIElement
    {
        public EditorWithTextDisplayTextUIElement(UIElement parent) : base(parent) { }
    }
}
