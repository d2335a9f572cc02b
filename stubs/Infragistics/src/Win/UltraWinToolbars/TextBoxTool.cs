// Stand-in for the Infragistics control library, built on WinForms: a text box on a toolbar; typing raises ToolValueChanged, leaving it AfterToolExitEditMode.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public class TextBoxTool : ToolBase
    {
        private string text = string.Empty;

        public TextBoxTool(string key) : base(key) { }

        /// <summary>The text, shared by every instance.</summary>
        public string Text
        {
            get { return ((TextBoxTool)Root).text; }
            set
            {
                TextBoxTool root = (TextBoxTool)Root;
                root.text = value ?? string.Empty;
                UltraToolbarsManager manager = root.ToolbarsManager;
                if (manager != null)
                    manager.RefreshTool(root);
            }
        }

        public int MaxLength { get; set; }

        public Appearance EditAppearance { get; set; }

        internal override ToolStripItem CreateItem(UltraToolbarsManager manager, bool inMenu)
        {
            ToolStripTextBox box = new ToolStripTextBox();
            if (MaxLength > 0)
                box.MaxLength = MaxLength;
            box.TextChanged += delegate
            {
                if (box.Text == Text)
                    return;
                ((TextBoxTool)Root).text = box.Text;
                manager.OnToolValueChanged(this);
            };
            box.Leave += delegate { manager.OnAfterToolExitEditMode(this); };
            return box;
        }

        internal override void ApplyState(ToolStripItem item, UltraToolbarsManager manager, bool inMenu, bool large)
        {
            base.ApplyState(item, manager, inMenu, large);
            item.Text = Text;
            if (EditAppearance != null)
                EditAppearance.ApplyTo(((ToolStripControlHost)item).Control);
        }
    }
}
