// Stand-in for the Infragistics control library, built on WinForms: the properties of one instance of a tool on a toolbar, group or menu.
namespace Infragistics.Win.UltraWinToolbars
{
    public class InstanceProps
    {
        private readonly ToolBase tool;
        private bool isFirstInGroup;
        private DefaultableBoolean visible;
        private int width;

        internal InstanceProps(ToolBase tool) { this.tool = tool; }

        /// <summary>Puts a separator before the tool.</summary>
        public bool IsFirstInGroup { get { return isFirstInGroup; } set { isFirstInGroup = value; Changed(); } }

        public DefaultableBoolean Visible { get { return visible; } set { visible = value; Changed(); } }

        public int Width { get { return width; } set { width = value; Changed(); } }

        private void Changed()
        {
            UltraToolbarsManager manager = tool.ToolbarsManager;
            if (manager != null)
                manager.Invalidate();
        }
    }
}
