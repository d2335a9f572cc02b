// Stand-in for the Infragistics control library, built on WinForms: a node of an UltraTree, shown as a TreeNode of the tree's TreeView.
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTree
{
    public class UltraTreeNode : KeyedSubObjectBase, IDisposable
    {
        private readonly TreeNodesCollection nodes;
        private readonly NodeImagesCollection leftImages;
        private readonly NodeImagesCollection rightImages;
        private CellsCollection cells;
        private Override nodeOverride;
        private string text = string.Empty;
        private bool visible = true, enabled = true, expanded, selected;
        private CheckState checkedState;

        public UltraTreeNode()
        {
            nodes = new TreeNodesCollection(null, this);
            leftImages = new NodeImagesCollection(this);
            rightImages = new NodeImagesCollection(this);
        }

        public UltraTreeNode(string key) : this() { Key = key; }

        public UltraTreeNode(string key, string text) : this(key) { this.text = text ?? string.Empty; }

        /// <summary>The TreeNode that shows this node, while it is shown.</summary>
        internal TreeNode View { get; set; }

        /// <summary>The collection that holds this node.</summary>
        internal TreeNodesCollection ParentCollection { get; set; }

        public TreeNodesCollection Nodes { get { return nodes; } }

        public UltraTreeNode Parent { get { return ParentCollection != null ? ParentCollection.ParentNode : null; } }

        public UltraTree Control { get { return ParentCollection != null ? ParentCollection.Tree : null; } }

        public UltraTreeNode RootNode
        {
            get
            {
                UltraTreeNode node = this;
                while (node.Parent != null)
                    node = node.Parent;
                return node;
            }
        }

        public bool IsRootLevelNode { get { return Parent == null; } }

        public int Level { get { return Parent == null ? 0 : Parent.Level + 1; } }

        public string Text
        {
            get { return text; }
            set { text = value ?? string.Empty; RefreshView(); }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value)
                    return;
                visible = value;
                if (ParentCollection != null)
                    ParentCollection.OnVisibleChanged(this);
            }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; RefreshView(); }
        }

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                expanded = value;
                if (View == null)
                    return;
                if (value)
                    View.Expand();
                else
                    View.Collapse();
            }
        }

        public bool Selected
        {
            get { return selected; }
            set
            {
                UltraTree tree = Control;
                if (tree != null)
                    tree.SetSelected(this, value);
                else
                    selected = value;
            }
        }

        internal void SetSelectedFlag(bool value) { selected = value; }

        public CheckState CheckedState
        {
            get { return checkedState; }
            set
            {
                if (checkedState == value)
                    return;
                checkedState = value;
                UltraTree tree = Control;
                if (tree == null)
                    return;
                if (View != null && View.Checked != (value != CheckState.Unchecked))
                    tree.SetViewChecked(this, value != CheckState.Unchecked);
                // A check state set from code is reported like one set with the mouse.
                tree.RaiseAfterCheck(this);
            }
        }

        public bool HasNodes { get { return nodes.Count > 0; } }

        public bool HasVisibleNodes
        {
            get
            {
                foreach (UltraTreeNode node in nodes)
                    if (node.Visible)
                        return true;
                return false;
            }
        }

        /// <summary>True when the node shows a plus sign: it has visible children, or its override asks for one.</summary>
        public bool HasExpansionIndicator
        {
            get
            {
                ShowExpansionIndicator show = ResolveShowExpansionIndicator();
                if (show == ShowExpansionIndicator.Never)
                    return false;
                if (show == ShowExpansionIndicator.Always || show == ShowExpansionIndicator.CheckOnExpand)
                    return true;
                return HasVisibleNodes;
            }
        }

        public Override Override
        {
            get
            {
                if (nodeOverride == null)
                {
                    nodeOverride = new Override();
                    nodeOverride.Changed += delegate { RefreshView(); };
                }
                return nodeOverride;
            }
        }

        internal bool HasOverride { get { return nodeOverride != null; } }

        /// <summary>Images shown left of the text: Image objects, or indexes or keys in the tree's image list.</summary>
        public NodeImagesCollection LeftImages { get { return leftImages; } }

        /// <summary>
        /// This stub never draws these images, while the library shows them to the right of the
        /// node's text.
        /// </summary>
        public NodeImagesCollection RightImages { get { return rightImages; } }

        public CellsCollection Cells { get { return cells ?? (cells = new CellsCollection(this)); } }

        public object GetCellValue(UltraTreeNodeColumn column) { return Cells[column].Value; }

        public void SetCellValue(UltraTreeNodeColumn column, object value) { Cells[column].Value = value; }

        public bool IsAncestorOf(UltraTreeNode node)
        {
            for (UltraTreeNode p = node != null ? node.Parent : null; p != null; p = p.Parent)
                if (p == this)
                    return true;
            return false;
        }

        public void ExpandAll()
        {
            Expanded = true;
            foreach (UltraTreeNode node in nodes)
                node.ExpandAll();
        }

        public void CollapseAll()
        {
            foreach (UltraTreeNode node in nodes)
                node.CollapseAll();
            Expanded = false;
        }

        public void BringIntoView()
        {
            if (View != null)
                View.EnsureVisible();
        }

        public void Remove()
        {
            if (ParentCollection != null)
                ParentCollection.Remove(this);
        }

        /// <summary>Redraws the node from its values.</summary>
        public void Update() { RefreshView(); }

        public void Dispose()
        {
            OnDispose();
        }

        protected virtual void OnDispose()
        {
            Remove();
        }

        internal ShowExpansionIndicator ResolveShowExpansionIndicator()
        {
            if (nodeOverride != null && nodeOverride.ShowExpansionIndicator != ShowExpansionIndicator.Default)
                return nodeOverride.ShowExpansionIndicator;
            UltraTree tree = Control;
            return tree != null ? tree.Override.ShowExpansionIndicator : ShowExpansionIndicator.Default;
        }

        /// <summary>The image shown for the node: its first left image, else the node or tree appearance image.</summary>
        internal object ImageObject
        {
            get
            {
                // Only the first left image is shown here, while the library draws every left
                // image in a row.
                if (leftImages.Count > 0)
                    return leftImages[0];
                if (nodeOverride != null && nodeOverride.NodeAppearance.Image != null)
                    return nodeOverride.NodeAppearance.Image;
                UltraTree tree = Control;
                return tree != null && tree.Override.HasNodeAppearance ? tree.Override.NodeAppearance.Image : null;
            }
        }

        internal void RefreshView()
        {
            UltraTree tree = Control;
            if (View != null && tree != null)
                tree.UpdateView(this);
        }

        internal void OnCellChanged() { RefreshView(); }
    }
}
