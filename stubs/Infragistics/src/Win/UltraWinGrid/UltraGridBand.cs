// Stand-in for the Infragistics control library, built on WinForms: a band of a grid: the columns and column groups of its rows.
using System.Collections;
using System.ComponentModel;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGridBand : KeyedSubObjectBase
    {
        private readonly ColumnsCollection columns;
        private readonly GroupsCollection groups = new GroupsCollection();
        private readonly UltraGridOverride bandOverride = new UltraGridOverride();

        public UltraGridBand(string key, int parentIndex) : base(key) { columns = new ColumnsCollection(this); }

        public UltraGridLayout Layout { get; internal set; }

        public ColumnsCollection Columns { get { return columns; } }

        public GroupsCollection Groups { get { return groups; } }

        public UltraGridOverride Override { get { return bandOverride; } }

        /// <summary>Makes a column for each field of the list that the designer gave none for.</summary>
        internal void BindColumns(IList list)
        {
            ITypedList typed = list as ITypedList;
            if (typed == null)
                return;
            foreach (PropertyDescriptor field in typed.GetItemProperties(null))
                if (!columns.Exists(field.Name))
                    columns.Add(field.Name);
        }
    }
}
