// Stand-in for the Infragistics control library, built on WinForms: the shared appearances a control keeps by key.
using System.Collections.Generic;

namespace Infragistics.Win
{
    public class AppearancesCollection
    {
        private readonly List<Appearance> items = new List<Appearance>();

        public Appearance this[int index] { get { return items[index]; } }

        public Appearance this[string key] { get { return items[IndexOf(key)]; } }

        public bool Exists(string key) { return IndexOf(key) >= 0; }

        /// <summary>Adds the appearance and returns its index.</summary>
        public int Add(Appearance appearance)
        {
            items.Add(appearance);
            return items.Count - 1;
        }

        private int IndexOf(string key)
        {
            return items.FindIndex(a => a.Key == key);
        }
    }
}
