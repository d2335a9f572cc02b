// Stand-in for the Infragistics control library, built on WinForms: a hook that converts values between an editor and its owner.
namespace Infragistics.Win
{
    public interface IEditorDataFilter
    {
        object Convert(EditorDataFilterConvertArgs args);
    }
}
