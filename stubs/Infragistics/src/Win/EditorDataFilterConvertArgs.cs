// Stand-in for the Infragistics control library, built on WinForms: the value a data filter is asked to convert.
namespace Infragistics.Win
{
    public class EditorDataFilterConvertArgs
    {
    }
}
