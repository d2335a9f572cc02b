// Stand-in for the Infragistics control library, built on WinForms: whether a column may be moved in a layout.
namespace Infragistics.Win.Layout
{
    public enum GridBagLayoutAllowMoving
    {
        Default,
        None
    }
}
