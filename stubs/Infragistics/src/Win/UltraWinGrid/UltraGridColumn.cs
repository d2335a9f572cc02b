// Stand-in for the Infragistics control library, built on WinForms: a column of a grid band; its settings go to the DataGridView column of the same field.
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGridColumn : KeyedSubObjectBase
    {
        private readonly ColumnHeader header;
        private readonly RowLayoutColumnInfo rowLayoutColumnInfo = new RowLayoutColumnInfo();
        private bool hidden;
        private int width;
        private Activation cellActivation;
        private SortIndicator sortIndicator;
        private Appearance cellAppearance;

        public UltraGridColumn(string key) : base(key) { header = new ColumnHeader(this); }

        /// <summary>The designer's form: key, index, value list, group id, visible position and level.</summary>
        public UltraGridColumn(string key, int index, object valueList, int groupId, int visiblePosition, int level) : this(key)
        {
            header.VisiblePosition = visiblePosition;
        }

        public UltraGridBand Band { get; internal set; }

        public int Index { get { return Band != null ? Band.Columns.IndexOf(this) : -1; } }

        public ColumnHeader Header { get { return header; } }

        public RowLayoutColumnInfo RowLayoutColumnInfo { get { return rowLayoutColumnInfo; } }

        public bool Hidden
        {
            get { return hidden; }
            set { hidden = value; ApplyToView(); }
        }

        public int Width
        {
            get { return width; }
            set { width = value; ApplyToView(); }
        }

        public Activation CellActivation
        {
            get { return cellActivation; }
            set { cellActivation = value; ApplyToView(); }
        }

        /// <summary>
        /// The indicator is only stored here and never sorts the rows, whereas setting it in
        /// Infragistics sorts the band by this column.
        /// </summary>
        public SortIndicator SortIndicator
        {
            get { return sortIndicator; }
            set { sortIndicator = value; ApplyToView(); }
        }

        public Appearance CellAppearance
        {
            get { return cellAppearance ?? (cellAppearance = new Appearance()); }
            set { cellAppearance = value; ApplyToView(); }
        }

        private Appearance cellButtonAppearance;

        public Appearance CellButtonAppearance
        {
            get { return cellButtonAppearance ?? (cellButtonAppearance = new Appearance()); }
            set { cellButtonAppearance = value; }
        }

        public ColumnStyle Style { get; set; }

        public ButtonDisplayStyle ButtonDisplayStyle { get; set; }

        /// <summary>
        /// The value list is only stored here and shows no drop-down, unlike Infragistics.
        /// </summary>
        public ValueList ValueList { get; set; }

        internal UltraGrid Grid { get { return Band != null && Band.Layout != null ? Band.Layout.Grid : null; } }

        internal void ApplyToView()
        {
            UltraGrid grid = Grid;
            DataGridViewColumn view = grid != null ? grid.ViewColumn(Key) : null;
            if (view == null)
                return;
            view.Visible = !hidden;
            view.HeaderText = header.Caption;
            view.ToolTipText = header.ToolTipText;
            if (width > 0)
                view.Width = width;
            view.ReadOnly = cellActivation == Activation.NoEdit || cellActivation == Activation.Disabled;
            view.SortMode = DataGridViewColumnSortMode.Automatic;
            if (cellAppearance != null)
            {
                if (!cellAppearance.BackColor.IsEmpty)
                    view.DefaultCellStyle.BackColor = cellAppearance.BackColor;
                if (!cellAppearance.ForeColor.IsEmpty)
                    view.DefaultCellStyle.ForeColor = cellAppearance.ForeColor;
            }
        }
    }
}
