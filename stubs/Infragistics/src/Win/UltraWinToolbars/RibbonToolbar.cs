// Stand-in for the Infragistics control library, built on WinForms: a bar of tools that belongs to the ribbon (the tab row's own tools, the application menu's footer).
namespace Infragistics.Win.UltraWinToolbars
{
    public class RibbonToolbar : UltraToolbarBase
    {
        internal RibbonToolbar(Ribbon ribbon, string key) : base(key)
        {
            Ribbon = ribbon;
            Manager = ribbon.Manager;
        }

        internal Ribbon Ribbon { get; }
    }
}
