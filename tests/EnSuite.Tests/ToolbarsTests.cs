/*
 * Builds a ribbon with one state button in a form, docks the toolbars manager in the form and
 * clicks the tool's strip item as a user would, then checks that the ToolClick handler got the
 * tool's key and already saw the tool checked.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace EnSuite.Tests
{
    public class ToolbarsTests
    {
        // The main window dispatches ribbon clicks on e.Tool.Key, and reads a state tool's Checked in the handler.
        [Fact]
        public void ClickOnARibbonToolRaisesToolClickWithItsKey()
        {
            using (var form = new Form())
            using (var manager = new UltraToolbarsManager())
            {
                var tab = new RibbonTab("Window");
                var group = new RibbonGroup("View");
                tab.Groups.Add(group);
                manager.Ribbon.Tabs.Add(tab);
                manager.Ribbon.Visible = true;
                var root = new StateButtonTool("Start Page");
                root.SharedProps.Caption = "Start &Page";
                manager.Tools.Add(root);
                group.Tools.AddTool("Start Page");
                string key = null;
                bool checkedInHandler = false;
                manager.ToolClick += (s, e) => { key = e.Tool.Key; checkedInHandler = ((StateButtonTool)e.Tool).Checked; };
                manager.DockWithinContainer = form;
                // Reading Handle creates the form's window. The search below casts every control
                // of every dock area to ToolStrip, so any other kind of control there fails the
                // test.
                System.IntPtr handle = form.Handle;

                ToolStripItem item = null;
                foreach (Control area in form.Controls)
                    foreach (Control strip in area.Controls)
                        foreach (ToolStripItem i in ((ToolStrip)strip).Items)
                            if (i.Text == "Start &Page")
                                item = i;
                // item stays null if no strip item carries the caption, and this call then throws.
                item.PerformClick();

                Assert.Equal("Start Page", key);
                Assert.True(checkedInHandler);
                Assert.True(root.Checked);
            }
        }
    }
}
