// Stand-in for the Infragistics control library, built on WinForms: a caption on a toolbar or in a menu.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public class LabelTool : ToolBase
    {
        public LabelTool(string key) : base(key) { }

        internal override ToolStripItem CreateItem(UltraToolbarsManager manager, bool inMenu)
        {
            return new ToolStripLabel();
        }

        internal override void ApplyState(ToolStripItem item, UltraToolbarsManager manager, bool inMenu, bool large)
        {
            base.ApplyState(item, manager, inMenu, large);
            Appearance appearance = SharedProps.AppearancesSmall.HasAppearance ? SharedProps.AppearancesSmall.Appearance : null;
            if (appearance != null)
            {
                if (!appearance.ForeColor.IsEmpty)
                    item.ForeColor = appearance.ForeColor;
                item.Font = appearance.FontData.ToFont(item.Font);
            }
        }
    }
}
