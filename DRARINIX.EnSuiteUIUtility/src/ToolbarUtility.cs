using Infragistics.Win.UltraWinToolbars;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Sets and reads the state of the tools of a toolbars manager by key; keys the manager does not hold are
    /// left alone (each product and document has its own set of tools).
    /// </summary>
    public static class ToolbarUtility
    {
        public static void SetToolEnableState(UltraToolbarsManager manager, string toolKey, bool enabled)
        {
            if (manager != null && toolKey != null && manager.Tools.Exists(toolKey))
                manager.Tools[toolKey].SharedProps.Enabled = enabled;
        }

        public static void SetToolVisibleState(UltraToolbarsManager manager, string toolKey, bool visible)
        {
            if (manager != null && toolKey != null && manager.Tools.Exists(toolKey))
                manager.Tools[toolKey].SharedProps.Visible = visible;
        }

        /// <summary>Checks or unchecks a state button; other tools have no checked state.</summary>
        public static void SetToolCheckState(UltraToolbarsManager manager, string toolKey, bool isChecked)
        {
            if (manager != null && toolKey != null && manager.Tools.Exists(toolKey))
                SetToolCheckState(manager, manager.Tools[toolKey], isChecked);
        }

        public static void SetToolCheckState(UltraToolbarsManager manager, ToolBase tool, bool isChecked)
        {
            StateButtonTool stateTool = tool as StateButtonTool;
            if (stateTool != null)
                stateTool.Checked = isChecked;
        }

        public static bool GetToolCheckedState(UltraToolbarsManager manager, string toolKey)
        {
            if (manager == null || toolKey == null || !manager.Tools.Exists(toolKey))
                return false;
            StateButtonTool stateTool = manager.Tools[toolKey] as StateButtonTool;
            return stateTool != null && stateTool.Checked;
        }

        /// <summary>Shows or hides a toolbar of the manager, or the tool of that key when it has no such toolbar.</summary>
        public static void SetToolBarVisibleState(UltraToolbarsManager manager, string key, bool visible)
        {
            if (manager == null || key == null)
                return;
            if (manager.Toolbars.Exists(key))
                manager.Toolbars[key].Visible = visible;
            else
                SetToolVisibleState(manager, key, visible);
        }

        public static void ShowHideRibbonGroup(string groupKey, string tabKey, UltraToolbarsManager manager, bool visible)
        {
            if (manager != null && manager.Ribbon.Tabs.Exists(tabKey) && manager.Ribbon.Tabs[tabKey].Groups.Exists(groupKey))
                manager.Ribbon.Tabs[tabKey].Groups[groupKey].Visible = visible;
        }

        /// <summary>The checked state button of a popup menu; false when none is checked.</summary>
        public static bool GetPopupMenuCheckedTool(PopupMenuTool menu, out StateButtonTool checkedTool)
        {
            checkedTool = null;
            if (menu == null)
                return false;
            foreach (ToolBase tool in menu.Tools)
            {
                StateButtonTool stateTool = tool as StateButtonTool;
                if (stateTool != null && stateTool.Checked)
                {
                    checkedTool = stateTool;
                    return true;
                }
            }
            return false;
        }
    }
}
