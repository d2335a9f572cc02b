// Stand-in for the Infragistics control library, built on WinForms: the value of a node in one column; a check editor on the cell shows as the node's check box.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
    public class UltraTreeNodeCell
    {
        private readonly UltraTreeNode node;
        private object value;
        private Appearance appearance;
        private EmbeddableEditorBase editor;

        internal UltraTreeNodeCell(UltraTreeNode node) { this.node = node; }

        public UltraTreeNode Node { get { return node; } }

        public object Tag { get; set; }

        public AllowCellEdit AllowEdit { get; set; }

        public object Value
        {
            get { return value; }
            set
            {
                this.value = value;
                ToggleEditorBase toggle = editor as ToggleEditorBase;
                if (toggle != null)
                    toggle.SetCheckStateQuietly(ToCheckState(value));
                node.OnCellChanged();
            }
        }

        /// <summary>The value as shown: the editor's text for a check editor, else the value's text.</summary>
        public string Text
        {
            get
            {
                ToggleEditorBase toggle = editor as ToggleEditorBase;
                if (toggle != null && toggle.Text != null)
                    return toggle.Text;
                return value != null ? value.ToString() : string.Empty;
            }
        }

        public Appearance Appearance
        {
            get
            {
                if (appearance == null)
                {
                    appearance = new Appearance();
                    appearance.Changed += delegate { node.OnCellChanged(); };
                }
                return appearance;
            }
            set { appearance = value; node.OnCellChanged(); }
        }

        internal bool HasAppearance { get { return appearance != null; } }

        public EmbeddableEditorBase Editor
        {
            get { return editor; }
            set { editor = value; node.OnCellChanged(); }
        }

        /// <summary>The element that draws the cell; the TreeView draws nodes itself, so there is none.</summary>
        public UIElement UIElement { get { return null; } }

        /// <summary>Takes a check from the node's check box, through the editor's events.</summary>
        internal void SetCheckedFromView(bool isChecked)
        {
            CheckState state = isChecked ? CheckState.Checked : CheckState.Unchecked;
            ToggleEditorBase toggle = editor as ToggleEditorBase;
            if (toggle != null)
            {
                toggle.CheckState = state;
                if (toggle.CheckState != state)
                {
                    node.OnCellChanged();
                    return;
                }
            }
            value = state;
        }

        internal static CheckState ToCheckState(object value)
        {
            if (value is CheckState)
                return (CheckState)value;
            if (value is bool)
                return (bool)value ? CheckState.Checked : CheckState.Unchecked;
            string s = value != null ? value.ToString() : string.Empty;
            if (s == "Checked" || s.ToLower() == "true" || s == "1")
                return CheckState.Checked;
            if (s == "Indeterminate")
                return CheckState.Indeterminate;
            return CheckState.Unchecked;
        }
    }
}
