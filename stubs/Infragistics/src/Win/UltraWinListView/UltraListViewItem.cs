// Stand-in for the Infragistics control library, built on WinForms: an item of an UltraListView, shown as a ListViewItem.
using System;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinListView
{
    public class UltraListViewItem : KeyedSubObjectBase, IDisposable
    {
        private readonly UltraListViewSubItemsCollection subItems;
        private object value;
        private Appearance appearance;
        private CheckState checkState;
        private bool enabled = true, visible = true;

        public UltraListViewItem() { subItems = new UltraListViewSubItemsCollection(this, null); }

        public UltraListViewItem(object value) : this() { this.value = value; }

        public UltraListViewItem(object value, UltraListViewSubItem[] subItems) : this(value, subItems, null) { }

        public UltraListViewItem(object value, UltraListViewSubItem[] subItems, Appearance appearance)
        {
            this.subItems = new UltraListViewSubItemsCollection(this, subItems);
            this.value = value;
            this.appearance = appearance;
        }

        internal ListViewItem View { get; set; }

        internal UltraListViewItemsCollection Collection { get; set; }

        /// <summary>The list view that shows the item.</summary>
        public UltraListView Control { get { return Collection != null ? Collection.Control : null; } }

        public object Value
        {
            get { return value; }
            set { this.value = value; Refresh(); }
        }

        public string Text { get { return value != null ? value.ToString() : string.Empty; } }

        public int Index { get { return Collection != null ? Collection.IndexOf(this) : -1; } }

        public UltraListViewSubItemsCollection SubItems { get { return subItems; } }

        public Appearance Appearance
        {
            get
            {
                if (appearance == null)
                {
                    appearance = new Appearance();
                    appearance.Changed += delegate { Refresh(); };
                }
                return appearance;
            }
            set { appearance = value; Refresh(); }
        }

        internal bool HasAppearance { get { return appearance != null; } }

        public Appearance SelectedAppearance { get; set; }

        public DefaultableBoolean HotTracking { get; set; }

        public CheckState CheckState
        {
            get { return checkState; }
            set { checkState = value; Refresh(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Refresh(); }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value)
                    return;
                visible = value;
                UltraListView control = Control;
                if (control == null)
                    return;
                if (value)
                    control.OnItemAdded(this);
                else
                    control.OnItemRemoved(this);
            }
        }

        public bool IsSelected
        {
            get { return View != null && View.Selected; }
        }

        /// <summary>Whether this is its list view's active (focused) item.</summary>
        public bool IsActive
        {
            get { return Control != null && Control.ActiveItem == this; }
        }

        /// <summary>Makes this the list view's active item.</summary>
        public void Activate()
        {
            if (Control != null)
                Control.ActiveItem = this;
        }

        public void Dispose()
        {
            if (Collection != null)
                Collection.Remove(this);
        }

        internal void SetCheckStateFromView(CheckState state) { checkState = state; }

        internal void Refresh()
        {
            UltraListView control = Control;
            if (control != null && View != null)
                control.ApplyLook(this);
        }
    }
}
