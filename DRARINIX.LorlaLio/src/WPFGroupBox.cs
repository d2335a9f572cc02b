/// <summary>
/// WPFGroupBox.
/// </summary>
/// <remarks>
/// Creates the initial WPFGroupbox from the WPFStylesLibrary.
/// </remarks>
namespace DRARINIX.LorlaLio
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// WPFGroupBox.
    /// </summary>
    public class WPFGroupBox : GroupBox
    {
        /// <summary>
        /// Construct from WPFGroupBox.
        /// </summary>
        public WPFGroupBox()
        {
            // loading the WPFgroupBoc-Style
            ResourceDictionary rd = new ResourceDictionary();
            // Each instance parses the style dictionary anew from this component path in the
            // LorlaLio assembly. If the "WPFGroupBox" key is absent, the result is null and the
            // default style applies.
            rd.Source = new System.Uri("/LorlaLio;component/WPFStylesLibrary/WPFStyleslib.xaml", System.UriKind.RelativeOrAbsolute);
            this.Style = rd["WPFGroupBox"] as Style;
        }
    }
}
