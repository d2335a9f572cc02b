// Stand-in for the Infragistics control library, built on WinForms: a list of items shown in place in a menu (or as a drop-down on a toolbar); picking one raises ToolClick with the item.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public class ListTool : ToolBase
    {
        private ListToolItemsCollection listToolItems;
        private bool displayCheckmark = true;
        private int maxItemsToDisplay;

        public ListTool(string key) : base(key) { }

        public ListToolItemsCollection ListToolItems
        {
            get
            {
                ListTool root = (ListTool)Root;
                return root.listToolItems ?? (root.listToolItems = new ListToolItemsCollection(root));
            }
        }

        public bool DisplayCheckmark
        {
            get { return ((ListTool)Root).displayCheckmark; }
            set { ((ListTool)Root).displayCheckmark = value; }
        }

        /// <summary>How many items the list shows at most (0: all).</summary>
        public int MaxItemsToDisplay
        {
            get { return ((ListTool)Root).maxItemsToDisplay; }
            set { ((ListTool)Root).maxItemsToDisplay = value; }
        }

        /// <summary>The item picked last.</summary>
        public ListToolItem SelectedItem { get; set; }

        internal override IEnumerable<ToolStripItem> CreateItems(UltraToolbarsManager manager, bool inMenu, bool large)
        {
            if (!inMenu)
            {
                ToolStripDropDownButton button = new ToolStripDropDownButton();
                manager.Bind(this, button, () => ApplyState(button, manager, false, large), this);
                foreach (ToolStripItem item in CreateItems(manager, true, false))
                    button.DropDownItems.Add(item);
                return new ToolStripItem[] { button };
            }
            List<ToolStripItem> items = new List<ToolStripItem>();
            foreach (ListToolItem listItem in ListToolItems)
            {
                if (MaxItemsToDisplay > 0 && items.Count >= MaxItemsToDisplay)
                    break;
                ListToolItem current = listItem;
                ToolStripMenuItem menuItem = new ToolStripMenuItem();
                menuItem.Click += delegate
                {
                    SelectedItem = current;
                    ((ListTool)Root).SelectedItem = current;
                    manager.OnToolClick(this, current);
                };
                manager.Bind(this, menuItem, delegate
                {
                    menuItem.Text = current.Text;
                    menuItem.Checked = DisplayCheckmark && current.Checked;
                    menuItem.ToolTipText = SharedProps.ToolTipText;
                    menuItem.Enabled = SharedProps.Enabled;
                    menuItem.Visible = SharedProps.Visible && InstanceProps.Visible != DefaultableBoolean.False;
                }, current);
                items.Add(menuItem);
            }
            return items;
        }
    }
}
