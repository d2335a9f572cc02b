// Stand-in for the Infragistics control library, built on WinForms: whether items show a check box.
namespace Infragistics.Win.UltraWinListView
{
    public enum CheckBoxStyle
    {
        None,
        CheckBox
    }
}
