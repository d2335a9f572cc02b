// Stand-in for the Infragistics control library, built on WinForms: a cell of a grid: the value of its row's item in its column, with its own look and activation.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGridCell
    {
        private readonly UltraGridRow row;
        private readonly string columnKey;
        private Appearance appearance, selectedAppearance, buttonAppearance;
        private Activation activation;

        internal UltraGridCell(UltraGridRow row, string columnKey)
        {
            this.row = row;
            this.columnKey = columnKey;
        }

        public UltraGridRow Row { get { return row; } }

        public UltraGridColumn Column { get { return row.Band.Columns[columnKey]; } }

        public object Value
        {
            get { return row.GetValue(columnKey); }
            set { row.SetValue(columnKey, value); }
        }

        public string Text
        {
            get
            {
                object value = Value;
                return value != null ? value.ToString() : string.Empty;
            }
        }

        public Activation Activation
        {
            get { return activation; }
            set { activation = value; row.ApplyToView(); }
        }

        public Appearance Appearance
        {
            get
            {
                if (appearance == null)
                {
                    appearance = new Appearance();
                    appearance.Changed += delegate { row.ApplyToView(); };
                }
                return appearance;
            }
            set { appearance = value; row.ApplyToView(); }
        }

        /// <summary>
        /// SelectedAppearance and ButtonAppearance are only stored here and never reach the view,
        /// whereas Infragistics draws the cell with them when it is selected or shows a button.
        /// </summary>
        public Appearance SelectedAppearance
        {
            get { return selectedAppearance ?? (selectedAppearance = new Appearance()); }
            set { selectedAppearance = value; }
        }

        public Appearance ButtonAppearance
        {
            get { return buttonAppearance ?? (buttonAppearance = new Appearance()); }
            set { buttonAppearance = value; }
        }

        /// <summary>The style the cell shows: its column's.</summary>
        public ColumnStyle StyleResolved { get { return Column.Style; } }

        internal void ApplyToView(DataGridViewRow view)
        {
            DataGridViewColumn column = row.Grid.ViewColumn(columnKey);
            if (column == null)
                return;
            DataGridViewCell cell = view.Cells[column.Index];
            if (activation == Activation.Disabled || activation == Activation.NoEdit)
                cell.ReadOnly = true;
            if (appearance != null)
            {
                if (!appearance.BackColor.IsEmpty)
                    cell.Style.BackColor = appearance.BackColor;
                if (!appearance.ForeColor.IsEmpty)
                    cell.Style.ForeColor = appearance.ForeColor;
            }
            if (activation == Activation.Disabled)
                cell.Style.ForeColor = System.Drawing.SystemColors.GrayText;
        }
    }
}
