// Stand-in for the Infragistics control library, built on WinForms: a column of a tree whose nodes show cells.
using System;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.Layout;

namespace Infragistics.Win.UltraWinTree
{
    public class UltraTreeNodeColumn : KeyedSubObjectBase
    {
        private readonly UltraTree tree;
        private readonly UltraTreeNodeColumnLayoutInfo layoutInfo = new UltraTreeNodeColumnLayoutInfo();
        private string text;
        private bool visible = true;

        internal UltraTreeNodeColumn(string key, UltraTree tree) : base(key) { this.tree = tree; }

        /// <summary>The header text; the key when none is set.</summary>
        public string Text
        {
            get { return text ?? Key; }
            set { text = value; }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (tree != null)
                    tree.OnColumnsChanged();
            }
        }

        public Type DataType { get; set; }

        public AllowCellEdit AllowCellEdit { get; set; }

        public GridBagLayoutAllowMoving AllowMoving { get; set; }

        public DefaultableBoolean CanShowExpansionIndicator { get; set; }

        public Control EditorControl { get; set; }

        public UltraTreeNodeColumnLayoutInfo LayoutInfo { get { return layoutInfo; } }
    }
}
