// Stand-in for the Infragistics control library, built on WinForms: how a masked editor gives its text.
namespace Infragistics.Win.UltraWinMaskedEdit
{
    public enum MaskMode
    {
        Default,
        Raw
    }
}
