// Stand-in for the Infragistics control library, built on WinForms: a pair of up and down buttons at the edge of an editor.
namespace Infragistics.Win.UltraWinEditors
{
    public class SpinEditorButton : EditorButton
    {
        public SpinEditorButton() { }
    }
}
