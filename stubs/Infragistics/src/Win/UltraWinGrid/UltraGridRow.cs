// Stand-in for the Infragistics control library, built on WinForms: a row of a grid: an item of the bound list, with its cells, look and hidden state.
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGridRow
    {
        private readonly UltraGrid grid;
        private readonly object key;
        private readonly CellsCollection cells;
        private Appearance appearance;
        private bool hidden;

        internal UltraGridRow(UltraGrid grid, object key)
        {
            this.grid = grid;
            this.key = key;
            cells = new CellsCollection(this);
        }

        internal UltraGrid Grid { get { return grid; } }

        /// <summary>
        /// Here Index is the row's place in the bound list, the same as ListIndex. In Infragistics,
        /// Index is its place among the rows shown, which can differ after sorting.
        /// </summary>
        public int Index { get { return grid.Rows.IndexOf(key); } }

        public CellsCollection Cells { get { return cells; } }

        /// <summary>
        /// This is always band 0 here, because the grid has one band, whereas in Infragistics a row
        /// gives the band it belongs to.
        /// </summary>
        public UltraGridBand Band { get { return grid.DisplayLayout.Bands[0]; } }

        public object Tag { get; set; }

        /// <summary>The item of the bound list.</summary>
        public object ListObject
        {
            get
            {
                int index = Index;
                return index >= 0 ? grid.List[index] : null;
            }
        }

        public bool Hidden
        {
            get { return hidden; }
            set { hidden = value; ApplyToView(); }
        }

        public Appearance Appearance
        {
            get
            {
                if (appearance == null)
                {
                    appearance = new Appearance();
                    appearance.Changed += delegate { ApplyToView(); };
                }
                return appearance;
            }
            set { appearance = value; ApplyToView(); }
        }

        public bool IsActiveRow { get { return grid.ActiveRow == this; } }

        /// <summary>The index of the row's item in the bound list.</summary>
        public int ListIndex { get { return Index; } }

        public int Height
        {
            get { return ViewRow != null ? ViewRow.Height : grid.RowTemplate.Height; }
            set
            {
                if (ViewRow != null)
                    ViewRow.Height = value;
            }
        }

        public void Activate() { grid.ActiveRow = this; }

        public object GetCellValue(string columnKey) { return GetValue(columnKey); }

        internal DataGridViewRow ViewRow { get { return grid.ViewRow(Index); } }

        internal object GetValue(string columnKey)
        {
            object item = ListObject;
            DataRow row = key as DataRow;
            if (row != null)
                return row.Table.Columns.Contains(columnKey) ? row[columnKey] : null;
            PropertyDescriptor field = item != null ? TypeDescriptor.GetProperties(item)[columnKey] : null;
            return field != null ? field.GetValue(item) : null;
        }

        internal void SetValue(string columnKey, object value)
        {
            DataRow row = key as DataRow;
            if (row != null)
            {
                row[columnKey] = value ?? System.DBNull.Value;
                return;
            }
            object item = ListObject;
            PropertyDescriptor field = item != null ? TypeDescriptor.GetProperties(item)[columnKey] : null;
            if (field != null)
                field.SetValue(item, value);
        }

        /// <summary>Gives the DataGridView row this row's visibility, colours and read-only cells.</summary>
        internal void ApplyToView()
        {
            DataGridViewRow view = ViewRow;
            if (view == null)
                return;
            grid.SetRowVisible(view, !hidden);
            if (appearance != null)
            {
                if (!appearance.BackColor.IsEmpty)
                    view.DefaultCellStyle.BackColor = appearance.BackColor;
                if (!appearance.ForeColor.IsEmpty)
                    view.DefaultCellStyle.ForeColor = appearance.ForeColor;
            }
            foreach (UltraGridCell cell in cells.Made)
                cell.ApplyToView(view);
        }
    }
}
