// Stand-in for the Infragistics control library, built on WinForms: the columns of a band, by index or key.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinGrid
{
    public class ColumnsCollection : IEnumerable<UltraGridColumn>, IEnumerable
    {
        private readonly List<UltraGridColumn> list = new List<UltraGridColumn>();
        private readonly UltraGridBand band;

        internal ColumnsCollection(UltraGridBand band) { this.band = band; }

        public int Count { get { return list.Count; } }

        public UltraGridColumn this[int index] { get { return list[index]; } }

        public UltraGridColumn this[string key]
        {
            get
            {
                foreach (UltraGridColumn column in list)
                    if (column.Key == key)
                        return column;
                throw new ArgumentException("No column has the key '" + key + "'.");
            }
        }

        public UltraGridColumn Add(string key) { return Add(new UltraGridColumn(key)); }

        public UltraGridColumn Add(UltraGridColumn column)
        {
            column.Band = band;
            list.Add(column);
            return column;
        }

        public void AddRange(object[] columns)
        {
            foreach (object column in columns)
                Add((UltraGridColumn)column);
        }

        public bool Exists(string key)
        {
            foreach (UltraGridColumn column in list)
                if (column.Key == key)
                    return true;
            return false;
        }

        public int IndexOf(UltraGridColumn column) { return list.IndexOf(column); }

        public IEnumerator<UltraGridColumn> GetEnumerator() { return list.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }
}
