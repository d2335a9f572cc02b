// Stand-in for the Infragistics control library, built on WinForms: the element of one of an editor's buttons.
namespace Infragistics.Win
{
    public class EditorButtonUIElement : UIElement
    {
        public EditorButtonUIElement(UIElement parent, object button) : base(parent) { Button = button; }

        /// <summary>The editor button this element shows.</summary>
        public object Button { get; }

        protected override object Context { get { return Button; } }
    }
}
