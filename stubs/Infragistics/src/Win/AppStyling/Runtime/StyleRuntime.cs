// Stand-in for the Infragistics control library, built on WinForms: the style library in use.
using Infragistics.Win.AppStyling.Definitions;

namespace Infragistics.Win.AppStyling.Runtime
{
    internal static class StyleRuntime
    {
        internal static StyleLibrary Current { get; set; }
    }
}
