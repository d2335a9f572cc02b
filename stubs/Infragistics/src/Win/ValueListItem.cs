// Stand-in for the Infragistics control library, built on WinForms: one entry of a value list: a data value and the text shown for it.
using System.Windows.Forms;

namespace Infragistics.Win
{
    public class ValueListItem : Infragistics.Shared.SubObjectBase
    {
        private string displayText;
        private Appearance appearance;

        public ValueListItem() { }

        public ValueListItem(object dataValue) { DataValue = dataValue; }

        public ValueListItem(object dataValue, string displayText)
        {
            DataValue = dataValue;
            this.displayText = displayText;
        }

        public object DataValue { get; set; }

        /// <summary>The text shown; the data value's text when none was given.</summary>
        public string DisplayText
        {
            get { return displayText ?? (DataValue != null ? DataValue.ToString() : string.Empty); }
            set { displayText = value; }
        }

        public CheckState CheckState { get; set; }

        public Appearance Appearance
        {
            get { return appearance ?? (appearance = new Appearance()); }
            set { appearance = value; }
        }

        /// <summary>The list that holds this item.</summary>
        public ValueList ValueList { get; internal set; }

        public override string ToString() { return DisplayText; }
    }
}
