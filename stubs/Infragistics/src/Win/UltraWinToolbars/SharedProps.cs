// Stand-in for the Infragistics control library, built on WinForms: the properties that every instance of a tool shares (caption, image, enabled, visible, shortcut, tool tip).
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public class SharedProps : ToolPropsBase
    {
        private readonly ToolBase rootTool;
        private string caption, toolTipText;
        private bool enabled = true, visible = true;
        private Shortcut shortcut;
        private ToolDisplayStyle displayStyle;
        private int width;

        internal SharedProps(ToolBase rootTool)
        {
            this.rootTool = rootTool;
            AppearancesSmall = new ToolAppearances(this);
            AppearancesLarge = new ToolAppearances(this);
        }

        /// <summary>The tool of the manager's Tools collection that these properties belong to.</summary>
        public ToolBase RootTool { get { return rootTool; } }

        public override string Caption { get { return caption; } set { caption = value; OnChanged(null); } }

        public string ToolTipText { get { return toolTipText; } set { toolTipText = value; OnChanged(null); } }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                if (enabled == value)
                    return;
                enabled = value;
                OnChanged(PropertyIds.Enabled);
            }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value)
                    return;
                visible = value;
                OnChanged(null);
            }
        }

        public Shortcut Shortcut { get { return shortcut; } set { shortcut = value; OnChanged(null); } }

        public ToolDisplayStyle DisplayStyle { get { return displayStyle; } set { displayStyle = value; OnChanged(null); } }

        public int Width { get { return width; } set { width = value; OnChanged(null); } }

        public object Tag { get; set; }

        public string AccessibleDescription { get; set; }

        public bool ShowInCustomizer { get; set; } = true;

        public ToolAppearances AppearancesSmall { get; }

        public ToolAppearances AppearancesLarge { get; }

        /// <summary>Shows the change on every item of the tool, and reports it in PropertyChanged where it has an id.</summary>
        internal void OnChanged(PropertyIds? propertyId)
        {
            UltraToolbarsManager manager = rootTool.ToolbarsManager;
            if (manager == null)
                return;
            manager.RefreshTool(rootTool);
            if (propertyId.HasValue)
                manager.OnPropertyChanged(new Infragistics.Shared.PropChangeInfo(this, propertyId.Value, null));
        }
    }
}
