// Stand-in for the Infragistics control library, built on WinForms: what the main column and the sub-item columns of a list view share.
using System;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinListView
{
    public abstract class UltraListViewColumnBase : KeyedSubObjectBase
    {
        private string text;

        protected UltraListViewColumnBase() { }

        protected UltraListViewColumnBase(string key) : base(key) { }

        /// <summary>The header text; the key when none is set.</summary>
        public string Text
        {
            get { return text ?? Key; }
            set { text = value; }
        }

        public int Width { get; set; }

        public Type DataType { get; set; }

        public string Format { get; set; }

        public string NullText { get; set; }

        public int VisiblePositionInDetailsView { get; set; }

        public Sorting Sorting { get; set; }

        public Appearance HeaderAppearance { get; set; }
    }
}
