// Stand-in for the Infragistics control library, built on WinForms: loads the application's style library.
using System.IO;
using Infragistics.Win.AppStyling.Definitions;
using Infragistics.Win.AppStyling.Runtime;

namespace Infragistics.Win.AppStyling
{
    public static class StyleManager
    {
        /// <summary>Takes the style library file as the one in use; a missing file throws.</summary>
        public static void Load(string fileName)
        {
            if (!File.Exists(fileName))
                throw new FileNotFoundException("The style library was not found.", fileName);
            StyleRuntime.Current = new StyleLibrary(fileName);
        }
    }
}
