// Stand-in for the Infragistics control library, built on WinForms: a style library file that StyleManager loaded. Its styles are not applied: controls keep the looks their
// appearances give.
namespace Infragistics.Win.AppStyling.Definitions
{
    internal class StyleLibrary
    {
        internal StyleLibrary(string fileName) { FileName = fileName; }

        internal string FileName { get; }
    }
}
