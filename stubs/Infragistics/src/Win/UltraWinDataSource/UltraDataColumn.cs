// Stand-in for the Infragistics control library, built on WinForms: a column of a data band.
using System;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinDataSource
{
    public class UltraDataColumn : KeyedSubObjectBase
    {
        private Type dataType = typeof(string);

        public UltraDataColumn(string key) : base(key) { }

        public Type DataType
        {
            get { return dataType; }
            set { dataType = value ?? typeof(string); }
        }
    }
}
