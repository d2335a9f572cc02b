// Stand-in for the Infragistics control library, built on WinForms: on which side an editor's buttons sit.
namespace Infragistics.Win
{
    public enum ButtonAlignment
    {
        Left,
        Right
    }
}
