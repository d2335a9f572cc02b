// Stand-in for the Infragistics control library, built on WinForms: the cells of a node, one per column, made when first asked for.
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinTree
{
    public class CellsCollection
    {
        private readonly Dictionary<string, UltraTreeNodeCell> cells = new Dictionary<string, UltraTreeNodeCell>();
        private readonly List<UltraTreeNodeCell> ordered = new List<UltraTreeNodeCell>();
        private readonly UltraTreeNode node;

        internal CellsCollection(UltraTreeNode node) { this.node = node; }

        public UltraTreeNodeCell this[string columnKey]
        {
            get
            {
                UltraTreeNodeCell cell;
                if (!cells.TryGetValue(columnKey, out cell))
                {
                    cell = new UltraTreeNodeCell(node);
                    cells.Add(columnKey, cell);
                    ordered.Add(cell);
                }
                return cell;
            }
        }

        public UltraTreeNodeCell this[UltraTreeNodeColumn column] { get { return this[column.Key]; } }

        /// <summary>The cell of the column, or null when the node has none yet.</summary>
        internal UltraTreeNodeCell Find(string columnKey)
        {
            UltraTreeNodeCell cell;
            return cells.TryGetValue(columnKey, out cell) ? cell : null;
        }
    }
}
