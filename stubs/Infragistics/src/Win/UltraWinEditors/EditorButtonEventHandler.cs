// Stand-in for the Infragistics control library, built on WinForms: the handler of a click on an editor button.
namespace Infragistics.Win.UltraWinEditors
{
    public delegate void EditorButtonEventHandler(object sender, EditorButtonEventArgs e);
}
