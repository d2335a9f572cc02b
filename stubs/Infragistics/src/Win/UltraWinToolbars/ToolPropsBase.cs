// Stand-in for the Infragistics control library, built on WinForms: the properties of a tool that a caller may reach without knowing whether they are shared.
namespace Infragistics.Win.UltraWinToolbars
{
    public abstract class ToolPropsBase
    {
        public abstract string Caption { get; set; }
    }
}
