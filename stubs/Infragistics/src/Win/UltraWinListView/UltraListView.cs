// Stand-in for the Infragistics control library, built on WinForms: a list view on the WinForms ListView, showing UltraListViewItems with their images, check boxes and sub-item columns.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.UltraWinListView
{
    /// <summary>
    /// Unlike the Infragistics UltraListView, which is its own control, this is a WinForms
    /// ListView. Members it hides with new, such as Items, View and SelectedItems, still act on the
    /// WinForms items when reached through a ListView reference.
    /// </summary>
    public class UltraListView : ListView, ISupportInitialize
    {
        private readonly UltraListViewItemsCollection items;
        private readonly UltraListViewSelectedItemsCollection selectedItems;
        private readonly UltraListViewSubItemColumnsCollection subItemColumns;
        private readonly UltraListViewMainColumn mainColumn = new UltraListViewMainColumn();
        private readonly UltraListViewViewSettings viewSettingsList = new UltraListViewViewSettings();
        private readonly UltraListViewViewSettings viewSettingsDetails = new UltraListViewViewSettings();
        private readonly UltraListViewViewSettings viewSettingsIcons = new UltraListViewViewSettings();
        private readonly UltraListViewViewSettings viewSettingsThumbnails = new UltraListViewViewSettings();
        private readonly UltraListViewViewSettings viewSettingsTiles = new UltraListViewViewSettings();
        private readonly UltraListViewItemSettings itemSettings = new UltraListViewItemSettings();
        private readonly ImageList smallImages = new ImageList();
        private readonly ImageList largeImages = new ImageList();
        private readonly ControlUIElementBase controlElement;
        private readonly ScrollBarLook scrollBarLook = new ScrollBarLook();
        private readonly AppearancesCollection appearances = new AppearancesCollection();
        private UltraListViewStyle view;
        private UIElementBorderStyle borderStyle;
        private Appearance appearance;
        private UltraListViewItem activeItem;
        private bool quiet;

        public UltraListView()
        {
            items = new UltraListViewItemsCollection(this);
            selectedItems = new UltraListViewSelectedItemsCollection(this);
            subItemColumns = new UltraListViewSubItemColumnsCollection(this);
            controlElement = new ControlUIElementBase(this);
            smallImages.ColorDepth = ColorDepth.Depth32Bit;
            largeImages.ColorDepth = ColorDepth.Depth32Bit;
            largeImages.ImageSize = new Size(32, 32);
            SmallImageList = smallImages;
            LargeImageList = largeImages;
            base.View = System.Windows.Forms.View.List;
            HideSelection = false;
            viewSettingsList.Changed += delegate { ApplySettings(); };
            viewSettingsDetails.Changed += delegate { ApplySettings(); };
            itemSettings.Changed += delegate { ApplySettings(); };
        }

        public event ItemActivatedEventHandler ItemActivated;

        public event ItemCheckStateChangedEventHandler ItemCheckStateChanged;

        public new event ItemSelectionChangedEventHandler ItemSelectionChanged;

        public event ItemDoubleClickEventHandler ItemDoubleClick;

        public event ToolTipDisplayingEventHandler ToolTipDisplaying;

        public event EventHandler ViewChanged;

        public new UltraListViewItemsCollection Items { get { return items; } }

        public new UltraListViewSelectedItemsCollection SelectedItems { get { return selectedItems; } }

        public UltraListViewSubItemColumnsCollection SubItemColumns { get { return subItemColumns; } }

        public UltraListViewMainColumn MainColumn { get { return mainColumn; } }

        public UltraListViewViewSettings ViewSettingsList { get { return viewSettingsList; } }

        public UltraListViewViewSettings ViewSettingsDetails { get { return viewSettingsDetails; } }

        /// <summary>
        /// Only the List and Details settings are hooked to ApplySettings. The Icons, Thumbnails
        /// and Tiles settings are stored and never applied here, whereas Infragistics uses them for
        /// those views.
        /// </summary>
        public UltraListViewViewSettings ViewSettingsIcons { get { return viewSettingsIcons; } }

        public UltraListViewViewSettings ViewSettingsThumbnails { get { return viewSettingsThumbnails; } }

        public UltraListViewViewSettings ViewSettingsTiles { get { return viewSettingsTiles; } }

        public UltraListViewItemSettings ItemSettings { get { return itemSettings; } }

        public ScrollBarLook ScrollBarLook { get { return scrollBarLook; } }

        public AppearancesCollection Appearances { get { return appearances; } }

        /// <summary>
        /// UseOsThemes, UseFlatMode and UseAppStyling are only stored here and change no drawing,
        /// unlike Infragistics.
        /// </summary>
        public DefaultableBoolean UseOsThemes { get; set; }

        public DefaultableBoolean UseFlatMode { get; set; }

        public bool UseAppStyling { get; set; } = true;

        public UIElement UIElement
        {
            get
            {
                controlElement.Sync();
                return controlElement;
            }
        }

        public new UltraListViewStyle View
        {
            get { return view; }
            set
            {
                if (view == value)
                    return;
                view = value;
                ApplySettings();
                RebuildColumns();
                ViewChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public new UIElementBorderStyle BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                base.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public Appearance Appearance
        {
            get
            {
                if (appearance == null)
                    Appearance = new Appearance();
                return appearance;
            }
            set
            {
                appearance = value;
                AppearanceBase.KeepApplied(value, this);
            }
        }

        /// <summary>The item that has the focus.</summary>
        public UltraListViewItem ActiveItem
        {
            get { return activeItem; }
            set
            {
                activeItem = value;
                if (value != null && value.View != null)
                {
                    value.View.Focused = true;
                    value.View.EnsureVisible();
                }
            }
        }

        public void BeginInit() { }

        public void EndInit() { }

        public UltraListViewItem ItemFromPoint(Point point) { return ItemFromPoint(point.X, point.Y); }

        /// <summary>
        /// selectableAreaOnly is ignored here, so any point over an item counts, whereas in
        /// Infragistics passing true counts only the item's selectable area.
        /// </summary>
        public UltraListViewItem ItemFromPoint(Point point, bool selectableAreaOnly) { return ItemFromPoint(point.X, point.Y); }

        public UltraListViewItem ItemFromPoint(int x, int y)
        {
            ListViewItem view = GetItemAt(x, y);
            return view != null ? view.Tag as UltraListViewItem : null;
        }

        /// <summary>Moves the active item as the action says; the shift and control keys extend the selection as a user's keys would.</summary>
        public bool PerformAction(UltraListViewAction action, bool shift, bool control)
        {
            if (base.Items.Count == 0)
                return false;
            int at = activeItem != null && activeItem.View != null ? activeItem.View.Index : -1;
            int page = Math.Max(1, ClientSize.Height / Math.Max(1, Font.Height + 4));
            int next;
            switch (action)
            {
                case UltraListViewAction.First:
                case UltraListViewAction.FirstItem:
                    next = 0;
                    break;
                case UltraListViewAction.Last:
                case UltraListViewAction.LastItem:
                    next = base.Items.Count - 1;
                    break;
                case UltraListViewAction.NextPage:
                    next = Math.Min(base.Items.Count - 1, at + page);
                    break;
                // Every other action moves up a page here, so an action that moves one item in
                // Infragistics moves a page back instead.
                default:
                    next = Math.Max(0, at - page);
                    break;
            }
            UltraListViewItem item = base.Items[next].Tag as UltraListViewItem;
            // Shift here only keeps the old selection and adds the new item, whereas in
            // Infragistics it selects the range from the anchor.
            if (!control && !shift)
                selectedItems.Clear();
            ActiveItem = item;
            selectedItems.Add(item);
            return true;
        }

        internal void OnItemAdded(UltraListViewItem item)
        {
            if (!item.Visible || item.View != null)
                return;
            ListViewItem view = new ListViewItem();
            view.Tag = item;
            item.View = view;
            ApplyLook(item);
            base.Items.Insert(items.ViewIndexOf(item), view);
        }

        internal void OnItemRemoved(UltraListViewItem item)
        {
            if (item.View == null)
                return;
            ListViewItem view = item.View;
            item.View = null;
            quiet = true;
            try { base.Items.Remove(view); }
            finally { quiet = false; }
            if (activeItem == item)
                activeItem = null;
        }

        internal void OnItemsCleared()
        {
            quiet = true;
            try { base.Items.Clear(); }
            finally { quiet = false; }
            activeItem = null;
        }

        internal void SetSelected(UltraListViewItem item, bool value)
        {
            if (item.View != null && item.View.Selected != value)
                item.View.Selected = value;
        }

        internal void ApplyLook(UltraListViewItem item)
        {
            ListViewItem view = item.View;
            if (view == null)
                return;
            view.Name = item.Key;
            view.Text = item.Text;
            Appearance look = item.HasAppearance ? item.Appearance : itemSettings.HasAppearance ? itemSettings.Appearance : null;
            view.ForeColor = !item.Enabled ? SystemColors.GrayText : look != null && !look.ForeColor.IsEmpty ? look.ForeColor : ForeColor;
            view.BackColor = look != null && !look.BackColor.IsEmpty ? look.BackColor : BackColor;
            view.ImageKey = ImageKeyOf(look != null ? look.Image : null);
            bool isChecked = item.CheckState == CheckState.Checked;
            if (view.Checked != isChecked)
            {
                quiet = true;
                try { view.Checked = isChecked; }
                finally { quiet = false; }
            }
            int wanted = subItemColumns.Count;
            while (view.SubItems.Count > 1)
                view.SubItems.RemoveAt(1);
            for (int i = 0; i < wanted; i++)
                view.SubItems.Add(item.SubItems[i].Text);
        }

        internal void RebuildColumns()
        {
            Columns.Clear();
            if (view != UltraListViewStyle.Details)
                return;
            Columns.Add(mainColumn.Text, mainColumn.Width > 0 ? mainColumn.Width : 200);
            foreach (UltraListViewSubItemColumn column in subItemColumns)
                Columns.Add(column.Text, column.Width > 0 ? column.Width : 100);
            foreach (UltraListViewItem item in items)
                ApplyLook(item);
        }

        private void ApplySettings()
        {
            switch (view)
            {
                case UltraListViewStyle.Details:
                    base.View = System.Windows.Forms.View.Details;
                    break;
                case UltraListViewStyle.Icons:
                // Thumbnails show as large icons here, without the thumbnail view that
                // Infragistics has.
                case UltraListViewStyle.Thumbnails:
                    base.View = System.Windows.Forms.View.LargeIcon;
                    break;
                case UltraListViewStyle.Tile:
                    base.View = System.Windows.Forms.View.Tile;
                    break;
                default:
                    base.View = System.Windows.Forms.View.List;
                    break;
            }
            // An ImageSize of 0 or -1 means no images or the default size.
            if (viewSettingsList.ImageSize.Width > 0 && viewSettingsList.ImageSize.Height > 0 && viewSettingsList.ImageSize != smallImages.ImageSize && smallImages.Images.Count == 0)
                smallImages.ImageSize = viewSettingsList.ImageSize;
            CheckBoxes = viewSettingsList.CheckBoxStyle == CheckBoxStyle.CheckBox || viewSettingsDetails.CheckBoxStyle == CheckBoxStyle.CheckBox;
            MultiSelect = itemSettings.SelectionType != SelectionType.Single;
            FullRowSelect = viewSettingsDetails.FullRowSelect;
            if (itemSettings.HideSelectionSetting != DefaultableBoolean.Default)
                HideSelection = itemSettings.HideSelection;
        }

        private string ImageKeyOf(object image)
        {
            Image picture = AppearanceBase.ImageOf(image, viewSettingsList.ImageList);
            if (picture == null)
                return string.Empty;
            string key = "i" + RuntimeHelpers.GetHashCode(picture);
            if (!smallImages.Images.ContainsKey(key))
            {
                smallImages.Images.Add(key, picture);
                largeImages.Images.Add(key, picture);
            }
            return key;
        }

        private static UltraListViewItem ItemOf(ListViewItem view) { return view != null ? view.Tag as UltraListViewItem : null; }

        protected override void OnItemChecked(ItemCheckedEventArgs e)
        {
            base.OnItemChecked(e);
            UltraListViewItem item = ItemOf(e.Item);
            if (item == null || quiet)
                return;
            item.SetCheckStateFromView(e.Item.Checked ? CheckState.Checked : CheckState.Unchecked);
            ItemCheckStateChanged?.Invoke(this, new ItemCheckStateChangedEventArgs(item));
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (quiet)
                return;
            if (base.FocusedItem != null)
                activeItem = ItemOf(base.FocusedItem);
            ItemSelectionChanged?.Invoke(this, new ItemSelectionChangedEventArgs(selectedItems));
        }

        protected override void OnItemActivate(EventArgs e)
        {
            base.OnItemActivate(e);
            UltraListViewItem item = ItemOf(base.FocusedItem);
            if (item != null)
                ItemActivated?.Invoke(this, new ItemActivatedEventArgs(item));
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            UltraListViewItem item = ItemFromPoint(e.X, e.Y);
            if (item != null)
                ItemDoubleClick?.Invoke(this, new ItemDoubleClickEventArgs(item));
        }

        protected override void OnItemMouseHover(ListViewItemMouseHoverEventArgs e)
        {
            UltraListViewItem item = ItemOf(e.Item);
            if (item != null)
            {
                ToolTipDisplayingEventArgs args = new ToolTipDisplayingEventArgs(item);
                ToolTipDisplaying?.Invoke(this, args);
                if (args.Cancel)
                    return;
            }
            base.OnItemMouseHover(e);
        }
    }
}
