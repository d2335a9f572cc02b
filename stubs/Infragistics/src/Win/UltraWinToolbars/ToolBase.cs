// Stand-in for the Infragistics control library, built on WinForms: a tool of a toolbars manager. The manager's Tools collection holds one root tool per key; toolbars, ribbon
// groups and menus hold instances of it that share its SharedProps. Each instance is shown as a WinForms ToolStripItem.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars
{
    public abstract class ToolBase : KeyedSubObjectBase
    {
        private SharedProps sharedProps;
        private InstanceProps instanceProps;
        private string customizedCaption;

        protected ToolBase(string key) : base(key)
        {
            sharedProps = new SharedProps(this);
            instanceProps = new InstanceProps(this);
        }

        public event CancelableToolEventHandler BeforeToolActivate;

        public event ToolEventHandler AfterToolDeactivate;

        public event BeforeToolDropdownEventHandler BeforeToolDropdown;

        public event ToolDropdownEventHandler AfterToolCloseup;

        /// <summary>Raised when this tool is clicked, before the manager's ToolClick.</summary>
        public event ToolClickEventHandler ToolClick;

        /// <summary>The collection (of the manager, a toolbar, a group or a menu) that holds this tool.</summary>
        internal ToolsCollection ParentCollection { get; set; }

        public UltraToolbarsManager ToolbarsManager { get { return ParentCollection != null ? ParentCollection.Manager : null; } }

        internal bool IsRootTool { get { return ParentCollection == null || ParentCollection.IsRoot; } }

        /// <summary>The manager's tool of the same key, whose shared state every instance uses.</summary>
        internal ToolBase Root
        {
            get
            {
                if (IsRootTool)
                    return this;
                UltraToolbarsManager manager = ToolbarsManager;
                ToolBase root = manager != null ? manager.Tools.Find(Key) : null;
                return root != null && root.GetType() == GetType() ? root : this;
            }
        }

        public SharedProps SharedProps { get { return Root.sharedProps; } }

        public SharedProps SharedPropsInternal { get { return Root.sharedProps; } }

        public InstanceProps InstanceProps { get { return instanceProps; } }

        /// <summary>What holds this tool: a toolbar, ribbon group, popup menu, menu area or the manager.</summary>
        public object Owner { get { return ParentCollection != null ? ParentCollection.Owner : null; } }

        public virtual AccessibleRole AccessibleRoleResolved { get { return AccessibleRole.PushButton; } }

        /// <summary>The tool's rectangle on the screen, where it is shown.</summary>
        public Rectangle Bounds
        {
            get
            {
                ToolStripItem item = ToolbarsManager != null ? ToolbarsManager.GetItem(this) : null;
                if (item == null || item.Owner == null)
                    return Rectangle.Empty;
                return new Rectangle(item.Owner.PointToScreen(item.Bounds.Location), item.Bounds.Size);
            }
        }

        public int Height { get { return Bounds.Height; } }

        /// <summary>The tool's width: as shown, else as set.</summary>
        public int WidthResolved
        {
            get
            {
                int width = Bounds.Width;
                if (width > 0)
                    return width;
                return instanceProps.Width > 0 ? instanceProps.Width : SharedProps.Width;
            }
        }

        /// <summary>Whether the tool has the focus or its drop-down is open.</summary>
        public bool IsActiveTool
        {
            get
            {
                ToolStripItem item = ToolbarsManager != null ? ToolbarsManager.GetItem(this) : null;
                ToolStripControlHost host = item as ToolStripControlHost;
                if (host != null && host.Control.ContainsFocus)
                    return true;
                ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
                return dropDown != null && dropDown.DropDown.Visible;
            }
        }

        /// <summary>A caption set by the user that is shown instead of the shared caption.</summary>
        public string CustomizedCaption
        {
            get { return customizedCaption; }
            set
            {
                customizedCaption = value;
                UltraToolbarsManager manager = ToolbarsManager;
                if (manager != null)
                    manager.RefreshTool(Root);
            }
        }

        /// <summary>The caption shown: the customized one, else the shared one, else the key.</summary>
        public string CaptionResolved
        {
            get
            {
                if (!string.IsNullOrEmpty(customizedCaption))
                    return customizedCaption;
                return SharedProps.Caption ?? Key;
            }
        }

        /// <summary>A new instance of this tool for another toolbar, group or menu.</summary>
        internal ToolBase CreateInstance()
        {
            ToolBase instance = (ToolBase)MemberwiseClone();
            instance.instanceProps = new InstanceProps(instance);
            instance.customizedCaption = null;
            instance.ParentCollection = null;
            instance.BeforeToolActivate = null;
            instance.AfterToolDeactivate = null;
            instance.BeforeToolDropdown = null;
            instance.AfterToolCloseup = null;
            instance.ToolClick = null;
            return instance;
        }

        /// <summary>The items that show this tool on a tool strip or in a drop-down menu, bound to the manager so that they follow the tool.</summary>
        internal virtual IEnumerable<ToolStripItem> CreateItems(UltraToolbarsManager manager, bool inMenu, bool large)
        {
            ToolStripItem item = CreateItem(manager, inMenu);
            manager.Bind(this, item, () => ApplyState(item, manager, inMenu, large), this);
            return new ToolStripItem[] { item };
        }

        /// <summary>The item that shows this tool on a tool strip or in a drop-down menu.</summary>
        internal virtual ToolStripItem CreateItem(UltraToolbarsManager manager, bool inMenu)
        {
            ToolStripItem item = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            item.Click += delegate { manager.OnToolClick(this, null); };
            return item;
        }

        /// <summary>Brings the item up to the tool's caption, image, state and visibility.</summary>
        internal virtual void ApplyState(ToolStripItem item, UltraToolbarsManager manager, bool inMenu, bool large)
        {
            SharedProps props = SharedProps;
            // The text of a hosted box or list is its value, not the caption.
            if (!(item is ToolStripControlHost))
                item.Text = CaptionResolved;
            item.ToolTipText = props.ToolTipText;
            item.Enabled = props.Enabled;
            item.Visible = props.Visible && instanceProps.Visible != DefaultableBoolean.False;
            if (instanceProps.Width > 0 || props.Width > 0)
            {
                item.AutoSize = false;
                item.Width = instanceProps.Width > 0 ? instanceProps.Width : props.Width;
            }
            Image image = manager.GetToolImage(this, large);
            if (!(item is ToolStripControlHost))
                item.Image = image;
            ToolDisplayStyle style = props.DisplayStyle;
            if (style == ToolDisplayStyle.TextOnly || style == ToolDisplayStyle.TextOnlyAlways || image == null)
                item.DisplayStyle = ToolStripItemDisplayStyle.Text;
            else if (style == ToolDisplayStyle.ImageOnlyOnToolbars && !inMenu)
                item.DisplayStyle = ToolStripItemDisplayStyle.Image;
            else
                item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            if (large && !inMenu)
            {
                item.TextImageRelation = TextImageRelation.ImageAboveText;
                item.ImageScaling = ToolStripItemImageScaling.None;
            }
            ToolStripMenuItem menuItem = item as ToolStripMenuItem;
            if (menuItem != null && props.Shortcut != Shortcut.None)
            {
                try { menuItem.ShortcutKeys = (Keys)props.Shortcut; }
                catch (System.ComponentModel.InvalidEnumArgumentException) { }
            }
        }

        internal bool OnBeforeToolActivate()
        {
            CancelableToolEventArgs e = new CancelableToolEventArgs(this);
            BeforeToolActivate?.Invoke(this, e);
            return !e.Cancel;
        }

        internal void OnAfterToolDeactivate() { AfterToolDeactivate?.Invoke(this, new ToolEventArgs(this)); }

        internal bool OnBeforeToolDropdown()
        {
            BeforeToolDropdownEventArgs e = new BeforeToolDropdownEventArgs(this);
            BeforeToolDropdown?.Invoke(this, e);
            return !e.Cancel;
        }

        internal void OnToolClick(ToolClickEventArgs e)
        {
            ToolClick?.Invoke(this, e);
            ToolBase root = Root;
            if (root != this)
                root.ToolClick?.Invoke(root, e);
        }

        internal void OnAfterToolCloseup() { AfterToolCloseup?.Invoke(this, new ToolDropdownEventArgs(this)); }
    }
}
