// Stand-in for the Infragistics control library, built on WinForms: a tree control on the WinForms TreeView, showing UltraTreeNodes with their images, colours and check boxes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.UltraWinTree
{
    public class UltraTree : TreeView, ISupportInitialize
    {
        private const string BlankImageKey = "";
        private readonly TreeNodesCollection nodes;
        private readonly UltraTreeOverride treeOverride = new UltraTreeOverride();
        private readonly SelectedNodesCollection selectedNodes;
        private readonly UltraTreeColumnSettings columnSettings;
        private readonly TreeEventManager eventManager = new TreeEventManager();
        private readonly ImageList viewImages = new ImageList();
        private readonly ControlUIElementBase controlElement;
        private ImageList imageList;
        private AppearanceBase appearance;
        private UltraTreeNode activeNode, hotNode;
        private UIElementBorderStyle borderStyle;
        private NodeConnectorStyle nodeConnectorStyle;
        private bool quiet;

        public UltraTree()
        {
            nodes = new TreeNodesCollection(this, null);
            selectedNodes = new SelectedNodesCollection(this);
            columnSettings = new UltraTreeColumnSettings(this);
            controlElement = new ControlUIElementBase(this);
            viewImages.ColorDepth = ColorDepth.Depth32Bit;
            viewImages.ImageSize = new Size(16, 16);
            viewImages.Images.Add(BlankImageKey, new Bitmap(16, 16));
            base.ImageList = viewImages;
            ImageKey = BlankImageKey;
            SelectedImageKey = BlankImageKey;
            treeOverride.Changed += delegate { RefreshAll(); };
        }

        public event AfterNodeChangedEventHandler AfterCheck;

        public event AfterNodeChangedEventHandler AfterExpand;

        public event AfterNodeChangedEventHandler AfterCollapse;

        public event BeforeNodeChangedEventHandler BeforeExpand;

        public event BeforeNodeChangedEventHandler BeforeCollapse;

        public event AfterNodeSelectEventHandler AfterSelect;

        public event BeforeNodeSelectEventHandler BeforeSelect;

        public event AfterCellEnterEditModeEventHandler AfterCellEnterEditMode;

        public event AfterCellExitEditModeEventHandler AfterCellExitEditMode;

        public event ColumnSetGeneratedEventHandler ColumnSetGenerated;

        public event EventHandler SelectionDragStart;

        /// <summary>
        /// In this stub it is raised only when the pointer moves onto a different node, with a
        /// NodeTextUIElement for that node, and never for other parts of the control; the library
        /// raises it for each UI element the pointer enters.
        /// </summary>
        public event UIElementEventHandler MouseEnterElement;

        public new TreeNodesCollection Nodes { get { return nodes; } }

        /// <summary>The tree's settings; a set copies the given settings into them.</summary>
        public Override Override
        {
            get { return treeOverride; }
            set
            {
                if (value != null && value != treeOverride)
                    treeOverride.CopyFrom(value);
            }
        }

        public SelectedNodesCollection SelectedNodes { get { return selectedNodes; } }

        public UltraTreeColumnSettings ColumnSettings { get { return columnSettings; } }

        public TreeEventManager EventManager { get { return eventManager; } }

        /// <summary>
        /// This stub stores the filter but never calls it, while the library passes the UI elements
        /// it creates through the filter.
        /// </summary>
        public IUIElementCreationFilter CreationFilter { get; set; }

        /// <summary>The node that has the focus; setting it selects its TreeNode without raising selection events.</summary>
        public UltraTreeNode ActiveNode
        {
            get { return activeNode; }
            set
            {
                UltraTreeNode previous = activeNode;
                activeNode = value;
                quiet = true;
                try { base.SelectedNode = value != null ? value.View : null; }
                finally { quiet = false; }
                if (previous != null)
                    UpdateView(previous);
                if (value != null)
                    UpdateView(value);
            }
        }

        public new UltraTreeNode TopNode
        {
            get { return base.TopNode != null ? base.TopNode.Tag as UltraTreeNode : null; }
            set
            {
                if (value != null && value.View != null)
                    base.TopNode = value.View;
            }
        }

        public AppearanceBase Appearance
        {
            get
            {
                if (appearance == null)
                    Appearance = new Appearance();
                return appearance;
            }
            set
            {
                appearance = value;
                AppearanceBase.KeepApplied(value, this);
            }
        }

        public new UIElementBorderStyle BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                // Every style other than None becomes the TreeView's single-line border here,
                // while the library draws each border style in its own way.
                base.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        /// <summary>The images that nodes name by index or key.</summary>
        public new ImageList ImageList
        {
            get { return imageList; }
            set { imageList = value; RefreshAll(); }
        }

        /// <summary>
        /// Stored only: images keep all their colours in this stub, unlike the library, which draws
        /// this colour as transparent.
        /// </summary>
        public Color ImageTransparentColor { get; set; }

        public Color NodeConnectorColor
        {
            get { return LineColor; }
            set { LineColor = value; }
        }

        /// <summary>
        /// Stored only: the TreeView draws its lines the same way whatever the style, while the
        /// library draws the connectors in the chosen style.
        /// </summary>
        public NodeConnectorStyle NodeConnectorStyle
        {
            get { return nodeConnectorStyle; }
            set { nodeConnectorStyle = value; }
        }

        /// <summary>
        /// Stored only: the TreeView's own look is used for every display style.
        /// </summary>
        public UltraTreeDisplayStyle DisplayStyle { get; set; }

        public HideExpansionIndicators HideExpansionIndicators
        {
            get { return ShowPlusMinus ? HideExpansionIndicators.None : HideExpansionIndicators.All; }
            set { ShowPlusMinus = value != HideExpansionIndicators.All; }
        }

        /// <summary>
        /// Stored only, since this stub never draws right images.
        /// </summary>
        public Size RightImagesSize { get; set; }

        public ScrollBarLook ScrollBarLook { get; set; }

        /// <summary>
        /// Stored only: scrolling is left to the TreeView, which ignores this setting.
        /// </summary>
        public ScrollBounds ScrollBounds { get; set; }

        /// <summary>
        /// Stored only: nodes are always laid out as a plain TreeView, while the library changes
        /// its whole layout with the view style.
        /// </summary>
        public ViewStyle ViewStyle { get; set; }

        public void BeginInit() { }

        public void EndInit() { }

        public UltraTreeNode GetNodeFromPoint(Point point) { return GetNodeFromPoint(point.X, point.Y); }

        public UltraTreeNode GetNodeFromPoint(int x, int y)
        {
            TreeNode view = GetNodeAt(x, y);
            return view != null ? view.Tag as UltraTreeNode : null;
        }

        /// <summary>The node with the key, searched through the whole tree.</summary>
        public UltraTreeNode GetNodeByKey(string key)
        {
            return Find(nodes, key);
        }

        public new void ExpandAll()
        {
            foreach (UltraTreeNode node in nodes)
                node.ExpandAll();
        }

        private static UltraTreeNode Find(TreeNodesCollection collection, string key)
        {
            foreach (UltraTreeNode node in collection)
            {
                if (node.Key == key)
                    return node;
                UltraTreeNode found = Find(node.Nodes, key);
                if (found != null)
                    return found;
            }
            return null;
        }

        internal void SetSelected(UltraTreeNode node, bool value)
        {
            List<UltraTreeNode> list = selectedNodes.List;
            if (value == list.Contains(node))
                return;
            if (value)
            {
                if (treeOverride.SelectionType == SelectType.Single)
                    ClearSelection();
                list.Add(node);
                node.SetSelectedFlag(true);
                activeNode = node;
                if (node.View != null)
                {
                    quiet = true;
                    try { base.SelectedNode = node.View; }
                    finally { quiet = false; }
                }
                RaiseAfterSelect();
            }
            else
            {
                list.Remove(node);
                node.SetSelectedFlag(false);
            }
        }

        internal void ClearSelection()
        {
            foreach (UltraTreeNode node in selectedNodes.List)
                node.SetSelectedFlag(false);
            selectedNodes.List.Clear();
        }

        internal void OnColumnsChanged() { RefreshAll(); }

        /// <summary>Shows a node that was added or made visible, with its visible children.</summary>
        internal void OnNodeAdded(UltraTreeNode node)
        {
            if (!node.Visible || node.View != null)
                return;
            UltraTreeNode parent = node.Parent;
            TreeNodeCollection target;
            if (parent == null)
                target = base.Nodes;
            else if (parent.View != null)
                target = parent.View.Nodes;
            else
                return;
            if (parent != null)
                RemovePlaceholder(parent);
            TreeNode view = Realize(node);
            target.Insert(node.ParentCollection.ViewIndexOf(node), view);
            ExpandRealized(node);
        }

        /// <summary>Takes a node that was removed or hidden out of the TreeView.</summary>
        internal void OnNodeRemoved(UltraTreeNode node)
        {
            if (node.View == null)
                return;
            TreeNode view = node.View;
            Unrealize(node);
            quiet = true;
            try { view.Remove(); }
            finally { quiet = false; }
            UltraTreeNode parent = node.Parent;
            if (parent != null && parent.View != null)
                AddPlaceholderIfNeeded(parent);
        }

        internal void UpdateView(UltraTreeNode node)
        {
            if (node.View != null)
                ApplyLook(node, node.View);
        }

        internal void RaiseAfterCheck(UltraTreeNode node)
        {
            if (!quiet)
                AfterCheck?.Invoke(this, new NodeEventArgs(node));
        }

        internal void SetViewChecked(UltraTreeNode node, bool isChecked)
        {
            quiet = true;
            try { node.View.Checked = isChecked; }
            finally { quiet = false; }
        }

        private TreeNode Realize(UltraTreeNode node)
        {
            TreeNode view = new TreeNode();
            view.Tag = node;
            node.View = view;
            ApplyLook(node, view);
            foreach (UltraTreeNode child in node.Nodes)
                if (child.Visible)
                    view.Nodes.Add(Realize(child));
            AddPlaceholderIfNeeded(node);
            return view;
        }

        private void ExpandRealized(UltraTreeNode node)
        {
            if (!node.Expanded || node.View == null)
                return;
            quiet = true;
            try { node.View.Expand(); }
            finally { quiet = false; }
            foreach (UltraTreeNode child in node.Nodes)
                ExpandRealized(child);
        }

        private static void Unrealize(UltraTreeNode node)
        {
            node.View = null;
            foreach (UltraTreeNode child in node.Nodes)
                if (child.View != null)
                    Unrealize(child);
        }

        /// <summary>A node that shows a plus sign without visible children gets an empty TreeNode, so that the TreeView draws one.</summary>
        private void AddPlaceholderIfNeeded(UltraTreeNode node)
        {
            if (node.View.Nodes.Count == 0 && !node.HasVisibleNodes && node.HasExpansionIndicator)
                node.View.Nodes.Add(new TreeNode());
        }

        private void RemovePlaceholder(UltraTreeNode node)
        {
            if (node.View == null)
                return;
            for (int i = node.View.Nodes.Count - 1; i >= 0; i--)
                if (node.View.Nodes[i].Tag == null)
                    node.View.Nodes.RemoveAt(i);
        }

        private void RefreshAll()
        {
            foreach (UltraTreeNode node in nodes)
                RefreshBranch(node);
        }

        private void RefreshBranch(UltraTreeNode node)
        {
            if (node.View == null)
                return;
            ApplyLook(node, node.View);
            foreach (UltraTreeNode child in node.Nodes)
                RefreshBranch(child);
        }

        private void ApplyLook(UltraTreeNode node, TreeNode view)
        {
            view.Name = node.Key;
            view.Text = DisplayText(node);
            Appearance look = node.HasOverride && node.Override.HasNodeAppearance ? node.Override.NodeAppearance : null;
            UltraTreeNodeCell firstCell = FirstCell(node);
            if (firstCell != null && firstCell.HasAppearance)
                look = firstCell.Appearance;
            if (node == activeNode && treeOverride.HasActiveNodeAppearance && !treeOverride.ActiveNodeAppearance.BackColor.IsEmpty)
                look = treeOverride.ActiveNodeAppearance;
            view.ForeColor = !node.Enabled ? SystemColors.GrayText : look != null ? look.ForeColor : Color.Empty;
            view.BackColor = look != null ? look.BackColor : Color.Empty;
            if (look != null && look.FontData.IsSet)
                view.NodeFont = look.FontData.ToFont(Font);
            object image = node.Expanded && node.HasOverride && node.Override.ExpandedNodeAppearance.Image != null
                ? node.Override.ExpandedNodeAppearance.Image : node.ImageObject;
            if (image == null && firstCell != null && firstCell.HasAppearance)
                image = firstCell.Appearance.Image;
            string key = ImageKeyOf(image);
            view.ImageKey = key;
            view.SelectedImageKey = key;
            bool showsCheck = NodeShowsCheckBox(node, firstCell);
            if (showsCheck && !CheckBoxes)
                CheckBoxes = true;
            bool isChecked = firstCell != null && firstCell.Editor is ToggleEditorBase
                ? ((ToggleEditorBase)firstCell.Editor).CheckState != CheckState.Unchecked
                : node.CheckedState != CheckState.Unchecked;
            if (view.Checked != isChecked)
            {
                quiet = true;
                try { view.Checked = isChecked; }
                finally { quiet = false; }
            }
        }

        private bool NodeShowsCheckBox(UltraTreeNode node, UltraTreeNodeCell firstCell)
        {
            NodeStyle style = node.HasOverride && node.Override.NodeStyle != NodeStyle.Default ? node.Override.NodeStyle : treeOverride.NodeStyle;
            return style == NodeStyle.CheckBoxTriState || (firstCell != null && firstCell.Editor is ToggleEditorBase);
        }

        /// <summary>The cell of the first column, or null when the tree has no columns.</summary>
        private UltraTreeNodeCell FirstCell(UltraTreeNode node)
        {
            UltraTreeNodeColumnsCollection columns = columnSettings.RootColumnSet.Columns;
            return columns.Count > 0 ? node.Cells.Find(columns[0].Key) : null;
        }

        /// <summary>The node's text; for a tree with columns, the texts of its visible cells.</summary>
        private string DisplayText(UltraTreeNode node)
        {
            // With columns, the cell texts are joined into one label with four spaces between
            // them; the library lays cells out in separate columns under headers instead.
            UltraTreeNodeColumnsCollection columns = columnSettings.RootColumnSet.Columns;
            if (columns.Count == 0)
                return node.Text;
            List<string> parts = new List<string>();
            if (node.Text.Length > 0)
                parts.Add(node.Text);
            foreach (UltraTreeNodeColumn column in columns)
            {
                UltraTreeNodeCell cell = node.Cells.Find(column.Key);
                if (column.Visible && cell != null && cell.Text.Length > 0 && !(cell.Value is CheckState && !(cell.Editor is ToggleEditorBase)))
                    parts.Add(cell.Text);
            }
            return string.Join("    ", parts.ToArray());
        }

        private string ImageKeyOf(object image)
        {
            Image picture = AppearanceBase.ImageOf(image, imageList);
            if (picture == null)
                return BlankImageKey;
            string key = "i" + RuntimeHelpers.GetHashCode(picture);
            if (!viewImages.Images.ContainsKey(key))
                viewImages.Images.Add(key, picture);
            return key;
        }

        private static UltraTreeNode NodeOf(TreeNode view) { return view != null ? view.Tag as UltraTreeNode : null; }

        private void RaiseAfterSelect()
        {
            if (eventManager.IsEnabled(TreeEventIds.NodeSelectionChanged))
                AfterSelect?.Invoke(this, new SelectEventArgs(selectedNodes));
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            UltraTreeNode node = NodeOf(e.Node);
            if (node != null && !quiet)
            {
                CancelableNodeEventArgs args = new CancelableNodeEventArgs(node);
                BeforeExpand?.Invoke(this, args);
                if (args.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
                if (node.HasVisibleNodes || node.ResolveShowExpansionIndicator() == ShowExpansionIndicator.CheckOnExpand)
                    RemovePlaceholder(node);
            }
            base.OnBeforeExpand(e);
        }

        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            base.OnAfterExpand(e);
            UltraTreeNode node = NodeOf(e.Node);
            if (node == null || quiet)
                return;
            node.Expanded = true;
            UpdateView(node);
            AfterExpand?.Invoke(this, new NodeEventArgs(node));
        }

        protected override void OnBeforeCollapse(TreeViewCancelEventArgs e)
        {
            UltraTreeNode node = NodeOf(e.Node);
            if (node != null && !quiet)
            {
                CancelableNodeEventArgs args = new CancelableNodeEventArgs(node);
                BeforeCollapse?.Invoke(this, args);
                if (args.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
            }
            base.OnBeforeCollapse(e);
        }

        protected override void OnAfterCollapse(TreeViewEventArgs e)
        {
            base.OnAfterCollapse(e);
            UltraTreeNode node = NodeOf(e.Node);
            if (node == null || quiet)
                return;
            node.Expanded = false;
            UpdateView(node);
            AfterCollapse?.Invoke(this, new NodeEventArgs(node));
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            UltraTreeNode node = NodeOf(e.Node);
            if (node == null || quiet)
                return;
            UltraTreeNodeCell firstCell = FirstCell(node);
            if (firstCell != null && firstCell.Editor is ToggleEditorBase)
            {
                firstCell.SetCheckedFromView(e.Node.Checked);
                AfterCellExitEditMode?.Invoke(this, new AfterCellExitEditModeEventArgs(firstCell));
            }
            quiet = true;
            try { node.CheckedState = e.Node.Checked ? CheckState.Checked : CheckState.Unchecked; }
            finally { quiet = false; }
            AfterCheck?.Invoke(this, new NodeEventArgs(node));
        }

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            UltraTreeNode node = NodeOf(e.Node);
            if (node != null && !quiet && eventManager.IsEnabled(TreeEventIds.NodeSelectionChanged))
            {
                SelectedNodesCollection next = new SelectedNodesCollection();
                next.Add(node);
                BeforeSelectEventArgs args = new BeforeSelectEventArgs(next);
                BeforeSelect?.Invoke(this, args);
                e.Cancel = args.Cancel;
                if (e.Cancel)
                    return;
            }
            base.OnBeforeSelect(e);
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            UltraTreeNode node = NodeOf(e.Node);
            if (node == null || quiet)
                return;
            UltraTreeNode previous = activeNode;
            ClearSelection();
            selectedNodes.List.Add(node);
            node.SetSelectedFlag(true);
            activeNode = node;
            if (previous != null)
                UpdateView(previous);
            UpdateView(node);
            RaiseAfterSelect();
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            SelectionDragStart?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            TreeNode view = GetNodeAt(e.X, e.Y);
            UltraTreeNode node = NodeOf(view);
            if (node == hotNode)
                return;
            hotNode = node;
            if (node == null)
                return;
            controlElement.Sync();
            NodeTextUIElement element = new NodeTextUIElement(controlElement, node);
            element.Rect = view.Bounds;
            controlElement.LastElementEntered = element;
            MouseEnterElement?.Invoke(this, new UIElementEventArgs(element));
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            hotNode = null;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Like the original control, a click on a node's text selects it before the handlers run.
            TreeNode view = GetNodeAt(e.X, e.Y);
            if (view != null && view != base.SelectedNode && e.Button == MouseButtons.Right)
                base.SelectedNode = view;
            base.OnMouseDown(e);
        }
    }
}
