// Stand-in for the Infragistics control library, built on WinForms: the element of a text editor (or of a cell that edits text).
namespace Infragistics.Win
{
    public class EditorWithTextUIElement : UIElement
    {
        public EditorWithTextUIElement(UIElement parent) : base(parent) { }
    }
}
