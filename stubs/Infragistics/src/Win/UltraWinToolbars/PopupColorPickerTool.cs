// Stand-in for the Infragistics control library, built on WinForms: a button that lets the user pick a colour; picking one sets SelectedColor and raises ToolValueChanged.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public class PopupColorPickerTool : ToolBase
    {
        private Color selectedColor = Color.Black;

        public PopupColorPickerTool(string key) : base(key) { }

        public Color SelectedColor
        {
            get { return ((PopupColorPickerTool)Root).selectedColor; }
            set
            {
                PopupColorPickerTool root = (PopupColorPickerTool)Root;
                root.selectedColor = value;
                UltraToolbarsManager manager = root.ToolbarsManager;
                if (manager != null)
                    manager.RefreshTool(root);
            }
        }

        /// <summary>The colour of the tool's image that is drawn in the selected colour.</summary>
        public Color ReplaceableColor { get; set; }

        internal override ToolStripItem CreateItem(UltraToolbarsManager manager, bool inMenu)
        {
            ToolStripItem item = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            item.Click += delegate
            {
                using (ColorDialog dialog = new ColorDialog { Color = SelectedColor })
                {
                    if (dialog.ShowDialog(item.Owner != null ? item.Owner.FindForm() : null) != DialogResult.OK)
                        return;
                    SelectedColor = dialog.Color;
                }
                manager.OnToolValueChanged(this);
            };
            return item;
        }

        internal override void ApplyState(ToolStripItem item, UltraToolbarsManager manager, bool inMenu, bool large)
        {
            base.ApplyState(item, manager, inMenu, large);
            item.ForeColor = SelectedColor;
        }
    }
}
