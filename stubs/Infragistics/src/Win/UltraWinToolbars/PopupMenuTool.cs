// Stand-in for the Infragistics control library, built on WinForms: a tool that drops down a menu of tools: a submenu in menus, a drop-down (or split) button on toolbars, or a
// context menu through ShowPopup. The menu is built from Tools each time it opens, after BeforeToolDropdown.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public class PopupMenuTool : ToolBase
    {
        private ToolsCollection tools;
        private bool isChecked;
        private ContextMenuStrip popup;

        public PopupMenuTool(string key) : base(key) { }

        /// <summary>The tools of the menu; every instance shows the root tool's.</summary>
        public ToolsCollection Tools
        {
            get
            {
                PopupMenuTool root = (PopupMenuTool)Root;
                return root.tools ?? (root.tools = new ToolsCollection(root, () => root.ToolbarsManager, false));
            }
        }

        public DropDownArrowStyle DropDownArrowStyle { get; set; }

        public ToolbarSettings Settings { get; } = new ToolbarSettings();

        public override System.Windows.Forms.AccessibleRole AccessibleRoleResolved { get { return System.Windows.Forms.AccessibleRole.MenuItem; } }

        /// <summary>The pressed state of a popup shown as a segmented state button.</summary>
        public bool Checked
        {
            get { return ((PopupMenuTool)Root).isChecked; }
            set { ((PopupMenuTool)Root).isChecked = value; }
        }

        /// <summary>Shows the menu as a context menu at the mouse position.</summary>
        public void ShowPopup() { ShowPopup(Control.MousePosition); }

        /// <summary>Shows the menu as a context menu at the given point of the screen.</summary>
        public void ShowPopup(Point screenLocation)
        {
            UltraToolbarsManager manager = ToolbarsManager;
            if (manager == null || !OpenDropDown())
                return;
            ClosePopup();
            popup = new ContextMenuStrip();
            manager.BuildItems(Tools, popup.Items, true, false);
            popup.Closed += delegate { OnAfterToolCloseup(); };
            popup.Show(screenLocation);
        }

        /// <summary>Shows the menu at the given point of the screen for the given control.</summary>
        public void ShowPopup(Point screenLocation, Control owner) { ShowPopup(screenLocation); }

        public void ClosePopup()
        {
            if (popup != null)
            {
                popup.Close();
                popup.Dispose();
                popup = null;
            }
        }

        internal override ToolStripItem CreateItem(UltraToolbarsManager manager, bool inMenu)
        {
            ToolStripDropDownItem item;
            if (inMenu)
                item = new ToolStripMenuItem();
            else if (DropDownArrowStyle == DropDownArrowStyle.Segmented || DropDownArrowStyle == DropDownArrowStyle.SegmentedStateButton)
            {
                ToolStripSplitButton split = new ToolStripSplitButton();
                split.ButtonClick += delegate
                {
                    if (DropDownArrowStyle == DropDownArrowStyle.SegmentedStateButton)
                        Checked = !Checked;
                    manager.OnToolClick(this, null);
                };
                item = split;
            }
            else
                item = new ToolStripDropDownButton();
            // A placeholder gives the item its arrow; the real items are built as the menu opens.
            item.DropDownItems.Add(new ToolStripMenuItem());
            item.DropDownOpening += delegate
            {
                item.DropDownItems.Clear();
                if (OpenDropDown())
                    manager.BuildItems(Tools, item.DropDownItems, true, false);
                if (item.DropDownItems.Count == 0)
                    item.DropDownItems.Add(new ToolStripMenuItem { Enabled = false });
            };
            item.DropDownClosed += delegate { OnAfterToolCloseup(); };
            return item;
        }

        internal override void ApplyState(ToolStripItem item, UltraToolbarsManager manager, bool inMenu, bool large)
        {
            base.ApplyState(item, manager, inMenu, large);
            if (item is ToolStripSplitButton && DropDownArrowStyle == DropDownArrowStyle.SegmentedStateButton)
                item.BackColor = Checked ? SystemColors.ControlDark : Color.Empty;
        }

        private bool OpenDropDown()
        {
            bool open = OnBeforeToolDropdown();
            PopupMenuTool root = (PopupMenuTool)Root;
            if (open && root != this)
                open = root.OnBeforeToolDropdown();
            UltraToolbarsManager manager = ToolbarsManager;
            if (open && manager != null)
                open = manager.OnBeforeToolDropdown(this);
            return open;
        }
    }
}
