// Stand-in for the Infragistics control library, built on WinForms: a grid on the WinForms DataGridView that binds a DataSet, DataTable, list or UltraDataSource and shows its rows with the layout's columns, appearances and hidden rows.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// Unlike the Infragistics UltraGrid, which is its own control, this grid is a WinForms
    /// DataGridView. DataGridView members it hides with new, such as Rows, Selected and DataSource,
    /// still act on the WinForms grid when reached through a DataGridView reference.
    /// </summary>
    public class UltraGrid : DataGridView
    {
        private readonly UltraGridLayout displayLayout;
        private readonly RowsCollection rows;
        private readonly Selected selected;
        private readonly ControlUIElementBase controlElement;
        private object dataSource;
        private IList list;

        public UltraGrid()
        {
            displayLayout = new UltraGridLayout(this);
            rows = new RowsCollection(this);
            selected = new Selected(this);
            controlElement = new ControlUIElementBase(this);
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            BackgroundColor = SystemColors.Window;
            RowHeadersWidth = 24;
        }

        public event InitializeLayoutEventHandler InitializeLayout;

        public event CellEventHandler ClickCellButton;

        public event CellEventHandler CellListSelect;

        public event UIElementEventHandler MouseEnterElement;

        public event UIElementEventHandler MouseLeaveElement;

        public UltraGridLayout DisplayLayout { get { return displayLayout; } }

        public new RowsCollection Rows { get { return rows; } }

        public new Selected Selected { get { return selected; } }

        /// <summary>The row of the current cell.</summary>
        public UltraGridRow ActiveRow
        {
            get { return CurrentRow != null ? rows.RowOf(CurrentRow.Index) : null; }
            set
            {
                // Setting null does nothing here, whereas in Infragistics a null ActiveRow clears
                // the active row.
                if (value == null || value.ViewRow == null)
                    return;
                DataGridViewCell first = FirstVisibleCell(value.ViewRow);
                if (first != null)
                    CurrentCell = first;
            }
        }

        /// <summary>The bound data: a DataSet (its first table), a DataTable, an UltraDataSource or a list.</summary>
        public new object DataSource
        {
            get { return dataSource; }
            set
            {
                IBindingList bound = list as IBindingList;
                if (bound != null)
                    bound.ListChanged -= OnListChanged;
                dataSource = value;
                // Only the first table of a DataSet is bound here, and only band 0 gets columns,
                // so related tables never show as child bands as they do in Infragistics.
                list = ListOf(value);
                bound = list as IBindingList;
                if (bound != null)
                    bound.ListChanged += OnListChanged;
                rows.Reset();
                displayLayout.Bands[0].BindColumns(list);
                InitializeLayout?.Invoke(this, new InitializeLayoutEventArgs(displayLayout));
                base.DataSource = list;
                ApplyLayout();
            }
        }

        internal IList List { get { return list; } }

        /// <summary>A field added to the bound data later (a table column) becomes a column of the band.</summary>
        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType != ListChangedType.PropertyDescriptorAdded)
                return;
            displayLayout.Bands[0].BindColumns(list);
            ApplyLayout();
        }

        private static IList ListOf(object source)
        {
            DataSet set = source as DataSet;
            if (set != null)
                return set.Tables.Count > 0 ? set.Tables[0].DefaultView : null;
            DataTable table = source as DataTable;
            if (table != null)
                return table.DefaultView;
            IListSource listSource = source as IListSource;
            if (listSource != null)
                return listSource.GetList();
            return source as IList;
        }

        /// <summary>Gives the WinForms columns and rows the layout's settings.</summary>
        internal void ApplyLayout()
        {
            foreach (UltraGridColumn column in displayLayout.Bands[0].Columns)
                column.ApplyToView();
            foreach (DataGridViewRow viewRow in base.Rows)
            {
                UltraGridRow row = rows.RowOf(viewRow.Index);
                if (row != null)
                    row.ApplyToView();
            }
        }

        internal DataGridViewColumn ViewColumn(string key)
        {
            foreach (DataGridViewColumn column in Columns)
                if (column.DataPropertyName == key || column.Name == key)
                    return column;
            return null;
        }

        internal DataGridViewRow ViewRow(int index)
        {
            return index >= 0 && index < base.Rows.Count ? base.Rows[index] : null;
        }

        /// <summary>Hides a row; the current row is moved off it first, as WinForms refuses to hide it.</summary>
        internal void SetRowVisible(DataGridViewRow viewRow, bool visible)
        {
            if (viewRow.Visible == visible)
                return;
            if (!visible && CurrentRow == viewRow)
                CurrentCell = null;
            try { viewRow.Visible = visible; }
            catch (InvalidOperationException) { }
        }

        private static DataGridViewCell FirstVisibleCell(DataGridViewRow viewRow)
        {
            foreach (DataGridViewCell cell in viewRow.Cells)
                if (cell.Visible)
                    return cell;
            return null;
        }

        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            base.OnDataBindingComplete(e);
            ApplyLayout();
        }

        protected override void OnRowPrePaint(DataGridViewRowPrePaintEventArgs e)
        {
            UltraGridRow row = rows.RowOf(e.RowIndex);
            if (row != null)
                row.ApplyToView();
            base.OnRowPrePaint(e);
        }

        protected override void OnCellContentClick(DataGridViewCellEventArgs e)
        {
            base.OnCellContentClick(e);
            UltraGridCell cell = CellAt(e.RowIndex, e.ColumnIndex);
            if (cell != null && cell.Column.Style == ColumnStyle.Button)
                ClickCellButton?.Invoke(this, new CellEventArgs(cell));
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);
            UltraGridCell cell = CellAt(e.RowIndex, e.ColumnIndex);
            // CellListSelect fires here on any value change in a drop-down-list column, including
            // one made in code, whereas Infragistics raises it when the user picks an item from
            // the list.
            if (cell != null && cell.Column.Style == ColumnStyle.DropDownList)
                CellListSelect?.Invoke(this, new CellEventArgs(cell));
        }

        protected override void OnCellMouseEnter(DataGridViewCellEventArgs e)
        {
            base.OnCellMouseEnter(e);
            // Enter and leave events come only for data cells here, whereas Infragistics raises
            // them for each element under the mouse, such as headers and row selectors.
            UIElement element = ElementAt(e.RowIndex, e.ColumnIndex);
            if (element != null)
                MouseEnterElement?.Invoke(this, new UIElementEventArgs(element));
        }

        protected override void OnCellMouseLeave(DataGridViewCellEventArgs e)
        {
            base.OnCellMouseLeave(e);
            UIElement element = ElementAt(e.RowIndex, e.ColumnIndex);
            if (element != null)
                MouseLeaveElement?.Invoke(this, new UIElementEventArgs(element));
        }

        private UltraGridCell CellAt(int rowIndex, int columnIndex)
        {
            UltraGridRow row = rows.RowOf(rowIndex);
            if (row == null || columnIndex < 0)
                return null;
            string key = Columns[columnIndex].DataPropertyName;
            UltraGridBand band = displayLayout.Bands[0];
            return band.Columns.Exists(key) ? row.Cells[key] : null;
        }

        private UIElement ElementAt(int rowIndex, int columnIndex)
        {
            UltraGridCell cell = CellAt(rowIndex, columnIndex);
            if (cell == null)
                return null;
            controlElement.Sync();
            RowUIElement rowElement = new RowUIElement(controlElement, cell.Row);
            CellUIElement element = new CellUIElement(rowElement, cell);
            element.Rect = GetCellDisplayRectangle(columnIndex, rowIndex, false);
            rowElement.Rect = GetRowDisplayRectangle(rowIndex, false);
            controlElement.LastElementEntered = element;
            return element;
        }
    }
}
