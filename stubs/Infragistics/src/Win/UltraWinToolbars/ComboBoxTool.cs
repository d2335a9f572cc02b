// Stand-in for the Infragistics control library, built on WinForms: a drop-down list on a toolbar, filled from a value list; picking an item raises ToolValueChanged.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>
    /// Backs the combo tool with a ToolStripComboBox whose items are the value list's display
    /// texts. The value list and selected index are read from and written to the Root tool. Picking
    /// an item, or typing in an editable box, sets Text and raises the manager's ToolValueChanged.
    /// </summary>
    public class ComboBoxTool : TextBoxTool
    {
        private ValueList valueList;
        private int selectedIndex = -1;

        public ComboBoxTool(string key) : base(key) { }

        public ValueList ValueList
        {
            get
            {
                ComboBoxTool root = (ComboBoxTool)Root;
                return root.valueList ?? (root.valueList = new ValueList());
            }
            set { ((ComboBoxTool)Root).valueList = value; }
        }

        public DropDownStyle DropDownStyle { get; set; }

        /// <summary>The index of the chosen item; setting it shows that item's text.</summary>
        public int SelectedIndex
        {
            get { return ((ComboBoxTool)Root).selectedIndex; }
            set
            {
                ComboBoxTool root = (ComboBoxTool)Root;
                root.selectedIndex = value >= 0 && value < ValueList.ValueListItems.Count ? value : -1;
                Text = root.selectedIndex >= 0 ? ValueList.ValueListItems[root.selectedIndex].DisplayText : string.Empty;
            }
        }

        /// <summary>The texts the drop-down offers.</summary>
        internal virtual string[] GetItemTexts()
        {
            string[] texts = new string[ValueList.ValueListItems.Count];
            for (int i = 0; i < texts.Length; i++)
                texts[i] = ValueList.ValueListItems[i].DisplayText;
            return texts;
        }

        internal override ToolStripItem CreateItem(UltraToolbarsManager manager, bool inMenu)
        {
            ToolStripComboBox box = new ToolStripComboBox();
            box.DropDownStyle = DropDownStyle == DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            box.Items.AddRange(GetItemTexts());
            box.SelectedIndexChanged += delegate
            {
                if (box.SelectedItem == null || (string)box.SelectedItem == Text)
                    return;
                ComboBoxTool root = (ComboBoxTool)Root;
                root.selectedIndex = this is FontListTool ? -1 : box.SelectedIndex;
                Text = (string)box.SelectedItem;
                manager.OnToolValueChanged(this);
            };
            box.TextChanged += delegate
            {
                if (box.DropDownStyle == ComboBoxStyle.DropDownList || box.Text == Text || box.SelectedIndex >= 0)
                    return;
                ((ComboBoxTool)Root).selectedIndex = -1;
                Text = box.Text;
                manager.OnToolValueChanged(this);
            };
            return box;
        }

        internal override void ApplyState(ToolStripItem item, UltraToolbarsManager manager, bool inMenu, bool large)
        {
            base.ApplyState(item, manager, inMenu, large);
            ToolStripComboBox box = (ToolStripComboBox)item;
            int index = box.Items.IndexOf(Text);
            if (index >= 0)
                box.SelectedIndex = index;
            else if (box.DropDownStyle != ComboBoxStyle.DropDownList)
                box.Text = Text;
        }
    }
}
