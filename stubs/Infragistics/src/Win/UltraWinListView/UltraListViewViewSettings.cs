// Stand-in for the Infragistics control library, built on WinForms: the settings of one view of a list view (list, details, icons, thumbnails, tiles).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinListView
{
    public class UltraListViewViewSettings
    {
        private Size imageSize;
        private CheckBoxStyle checkBoxStyle;
        private bool fullRowSelect;

        internal event EventHandler Changed;

        public Size ImageSize
        {
            get { return imageSize; }
            set { imageSize = value; OnChanged(); }
        }

        public CheckBoxStyle CheckBoxStyle
        {
            get { return checkBoxStyle; }
            set { checkBoxStyle = value; OnChanged(); }
        }

        public bool FullRowSelect
        {
            get { return fullRowSelect; }
            set { fullRowSelect = value; OnChanged(); }
        }

        public ImageList ImageList { get; set; }

        public bool MultiColumn { get; set; }

        public int ColumnWidth { get; set; }

        public Size ItemSize { get; set; }

        public int MaxLines { get; set; }

        public SubItemTipStyle SubItemTipStyle { get; set; }

        public bool SubItemColumnsVisibleByDefault { get; set; }

        public bool SubItemsVisibleByDefault { get; set; }

        public HeaderStyle ColumnHeaderStyle { get; set; }

        public UIElementBorderStyle ColumnHeaderBorderStyle { get; set; }

        private void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }
}
