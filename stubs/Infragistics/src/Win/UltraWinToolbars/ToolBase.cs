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

        /// <summary>The collection (of the manager, a toolbar, a group or a menu) that holds this tool.</summary>
        internal ToolsCollection ParentCollection { get; set; }

        public UltraToolbarsManager ToolbarsManager { get { return ParentCollection != null ? ParentCollection.Manager : null; } }

        public bool IsRootTool { get { return ParentCollection == null || ParentCollection.IsRoot; } }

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

        internal void OnAfterToolCloseup() { AfterToolCloseup?.Invoke(this, new ToolDropdownEventArgs(this)); }
    }
}
