// Stand-in for the Infragistics control library, built on WinForms: the phases of drawing an element that a draw filter may take over.
namespace Infragistics.Win
{
    public enum DrawPhase
    {
        None,
        BeforeDrawImageBackground
    }
}
