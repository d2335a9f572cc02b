// Stand-in for the Infragistics control library, built on WinForms: a drop-down list of the installed fonts; picking one sets Text and raises ToolValueChanged.
using System.Drawing;

namespace Infragistics.Win.UltraWinToolbars
{
    public class FontListTool : ComboBoxTool
    {
        public FontListTool(string key) : base(key) { }

        internal override string[] GetItemTexts()
        {
            FontFamily[] families = FontFamily.Families;
            string[] names = new string[families.Length];
            for (int i = 0; i < names.Length; i++)
                names[i] = families[i].Name;
            return names;
        }
    }
}
