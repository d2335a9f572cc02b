// Stand-in for the Infragistics control library, built on WinForms: one entry of a list tool (a recent file in the application menu, say).
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars
{
    public class ListToolItem : KeyedSubObjectBase
    {
        private string text;
        private bool isChecked;

        public ListToolItem(string key, string text) : base(key) { this.text = text; }

        public ListToolItem(string key, string text, bool isChecked) : base(key)
        {
            this.text = text;
            this.isChecked = isChecked;
        }

        internal ListTool Owner { get; set; }

        public string Text { get { return text ?? Key; } set { text = value; Refresh(); } }

        public bool Checked { get { return isChecked; } set { isChecked = value; Refresh(); } }

        private void Refresh()
        {
            UltraToolbarsManager manager = Owner != null ? Owner.ToolbarsManager : null;
            if (manager != null)
                manager.RefreshTool(Owner);
        }
    }
}
