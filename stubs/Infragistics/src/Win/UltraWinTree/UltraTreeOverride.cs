// Stand-in for the Infragistics control library, built on WinForms: the settings that a whole tree gives its nodes.
namespace Infragistics.Win.UltraWinTree
{
    public class UltraTreeOverride : Override
    {
    }
}
