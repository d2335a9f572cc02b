// Stand-in for the Infragistics control library, built on WinForms: the look and behaviour settings of a tree or of one node.
using System;

namespace Infragistics.Win.UltraWinTree
{
    /// <summary>
    /// Holds the node look and behaviour settings and raises Changed when a drawing-related one
    /// changes: setting an appearance, ShowExpansionIndicator or NodeStyle, or changing a watched
    /// appearance, which the getters create on first read. CopyFrom shares the source's non-null
    /// appearances rather than cloning them, then raises Changed once. HotTrackingNodeAppearance
    /// and HotTracking are never watched and their setters raise nothing.
    /// </summary>
    public class Override
    {
        private Appearance nodeAppearance, expandedNodeAppearance, activeNodeAppearance, selectedNodeAppearance, hotTrackingNodeAppearance;
        private ShowExpansionIndicator showExpansionIndicator;
        private NodeStyle nodeStyle;

        /// <summary>Raised when a setting that changes how nodes are drawn changes.</summary>
        internal event EventHandler Changed;

        public Appearance NodeAppearance
        {
            get { return nodeAppearance ?? (nodeAppearance = Watch(new Appearance())); }
            set { nodeAppearance = Watch(value); OnChanged(); }
        }

        public Appearance ExpandedNodeAppearance
        {
            get { return expandedNodeAppearance ?? (expandedNodeAppearance = Watch(new Appearance())); }
            set { expandedNodeAppearance = Watch(value); OnChanged(); }
        }

        public Appearance ActiveNodeAppearance
        {
            get { return activeNodeAppearance ?? (activeNodeAppearance = Watch(new Appearance())); }
            set { activeNodeAppearance = Watch(value); OnChanged(); }
        }

        public Appearance SelectedNodeAppearance
        {
            get { return selectedNodeAppearance ?? (selectedNodeAppearance = Watch(new Appearance())); }
            set { selectedNodeAppearance = Watch(value); OnChanged(); }
        }

        public Appearance HotTrackingNodeAppearance
        {
            get { return hotTrackingNodeAppearance ?? (hotTrackingNodeAppearance = new Appearance()); }
            set { hotTrackingNodeAppearance = value; }
        }

        internal bool HasNodeAppearance { get { return nodeAppearance != null; } }

        internal bool HasActiveNodeAppearance { get { return activeNodeAppearance != null; } }

        public DefaultableBoolean HotTracking { get; set; }

        public ShowExpansionIndicator ShowExpansionIndicator
        {
            get { return showExpansionIndicator; }
            set { showExpansionIndicator = value; OnChanged(); }
        }

        public NodeStyle NodeStyle
        {
            get { return nodeStyle; }
            set { nodeStyle = value; OnChanged(); }
        }

        public SelectType SelectionType { get; set; }

        public CellClickAction CellClickAction { get; set; }

        public NodeDoubleClickAction NodeDoubleClickAction { get; set; }

        public UIElementBorderStyle BorderStyleNode { get; set; }

        public int ItemHeight { get; set; }

        public int NodeSpacingBefore { get; set; }

        public int NodeSpacingAfter { get; set; }

        public void ResetActiveNodeAppearance()
        {
            activeNodeAppearance = null;
            OnChanged();
        }

        /// <summary>Takes over the settings of another override (the tree's Override set).</summary>
        internal void CopyFrom(Override source)
        {
            if (source.nodeAppearance != null) nodeAppearance = Watch(source.nodeAppearance);
            if (source.expandedNodeAppearance != null) expandedNodeAppearance = Watch(source.expandedNodeAppearance);
            if (source.activeNodeAppearance != null) activeNodeAppearance = Watch(source.activeNodeAppearance);
            if (source.selectedNodeAppearance != null) selectedNodeAppearance = Watch(source.selectedNodeAppearance);
            if (source.hotTrackingNodeAppearance != null) hotTrackingNodeAppearance = source.hotTrackingNodeAppearance;
            showExpansionIndicator = source.showExpansionIndicator;
            nodeStyle = source.nodeStyle;
            HotTracking = source.HotTracking;
            SelectionType = source.SelectionType;
            CellClickAction = source.CellClickAction;
            NodeDoubleClickAction = source.NodeDoubleClickAction;
            BorderStyleNode = source.BorderStyleNode;
            ItemHeight = source.ItemHeight;
            NodeSpacingBefore = source.NodeSpacingBefore;
            NodeSpacingAfter = source.NodeSpacingAfter;
            OnChanged();
        }

        private Appearance Watch(Appearance appearance)
        {
            if (appearance != null)
                appearance.Changed += delegate { OnChanged(); };
            return appearance;
        }

        private void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }
}
