// Stand-in for the Infragistics control library, built on WinForms: a check box editor for cells.
namespace Infragistics.Win
{
    public class CheckEditor : ToggleEditorBase
    {
    }
}
