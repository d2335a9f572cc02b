// Stand-in for the Infragistics control library, built on WinForms: the columns of a column set, by index or key.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinTree
{
    public class UltraTreeNodeColumnsCollection : IEnumerable<UltraTreeNodeColumn>, IEnumerable
    {
        private readonly List<UltraTreeNodeColumn> list = new List<UltraTreeNodeColumn>();
        private readonly UltraTree tree;

        internal UltraTreeNodeColumnsCollection(UltraTree tree) { this.tree = tree; }

        public int Count { get { return list.Count; } }

        public UltraTreeNodeColumn this[int index] { get { return list[index]; } }

        public UltraTreeNodeColumn this[string key]
        {
            get
            {
                foreach (UltraTreeNodeColumn column in list)
                    if (column.Key == key)
                        return column;
                throw new ArgumentException("No column has the key '" + key + "'.");
            }
        }

        public UltraTreeNodeColumn Add(string key)
        {
            UltraTreeNodeColumn column = new UltraTreeNodeColumn(key, tree);
            list.Add(column);
            if (tree != null)
                tree.OnColumnsChanged();
            return column;
        }

        public bool Exists(string key)
        {
            foreach (UltraTreeNodeColumn column in list)
                if (column.Key == key)
                    return true;
            return false;
        }

        public void Clear()
        {
            list.Clear();
            if (tree != null)
                tree.OnColumnsChanged();
        }

        public IEnumerator<UltraTreeNodeColumn> GetEnumerator() { return list.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }
}
