// Stand-in for the Infragistics control library, built on WinForms: the value of an item in one sub-item column.
namespace Infragistics.Win.UltraWinListView
{
    public class UltraListViewSubItem
    {
        private object value;

        internal UltraListViewItem Item { get; set; }

        public object Value
        {
            get { return value; }
            set
            {
                this.value = value;
                if (Item != null)
                    Item.Refresh();
            }
        }

        public string Text { get { return value != null ? value.ToString() : string.Empty; } }
    }
}
