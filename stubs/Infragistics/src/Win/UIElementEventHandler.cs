// Stand-in for the Infragistics control library, built on WinForms: the handler of element events (MouseEnterElement, ElementClick).
namespace Infragistics.Win
{
    public delegate void UIElementEventHandler(object sender, UIElementEventArgs e);
}
