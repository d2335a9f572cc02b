// Stand-in for the Infragistics control library, built on WinForms: the bands of a grid layout; a flat grid has one.
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinGrid
{
    public class BandsCollection : IEnumerable<UltraGridBand>, IEnumerable
    {
        private readonly List<UltraGridBand> list = new List<UltraGridBand>();
        private readonly UltraGridLayout layout;
        private bool madeFirst;

        internal BandsCollection(UltraGridLayout layout) { this.layout = layout; }

        /// <summary>The band at the index; the first band is made when first asked for.</summary>
        public UltraGridBand this[int index]
        {
            get
            {
                if (index == 0 && list.Count == 0)
                {
                    Add(new UltraGridBand("Band 0", -1));
                    madeFirst = true;
                }
                return list[index];
            }
        }

        public void Add(UltraGridBand band)
        {
            band.Layout = layout;
            // The designer's band takes the place of the one made for data bound before it was added.
            if (madeFirst)
            {
                madeFirst = false;
                list.Clear();
                band.BindColumns(layout.Grid.List);
                list.Add(band);
                layout.Grid.ApplyLayout();
                return;
            }
            list.Add(band);
        }

        public IEnumerator<UltraGridBand> GetEnumerator() { return list.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }
}
