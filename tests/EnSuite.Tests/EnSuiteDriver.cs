/*
 * Drives the running application from a Windows Forms timer. Run hands the start arguments to
 * EnSuiteClass, queues ribbon steps, and calls RunApplication, which returns only when the
 * application ends; "> exited" is then printed. On each tick the handler does one thing. If a
 * visible modal dialog is open, it reports that dialog and closes it. Otherwise it takes the next
 * step: an empty step reports the main window's caption, ribbon tab keys and open documents, and a
 * "Tab:Caption" step selects the tab and clicks the tool that Find locates.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DRARINIX.EnSuite;
using DRARINIX.EnSuiteUIUtility;
using Infragistics.Win.UltraWinToolbars;

namespace EnSuite.Tests
{
    // Runs in a process of its own whose program sits among the program's files, as the application looks for
    // its pieces beside the program: starts the application as its Main does, closes each dialog it shows, clicks
    // ribbon tools and prints what it sees, each line after "> ".
    public static class EnSuiteDriver
    {
        public static int Run()
        {
            object[] appInfo = { "EnSuite", "ENSUITE", "2100", "21.0", Application.StartupPath, Environment.UserName, "", "xplore" };
            EnSuiteClass application = new EnSuiteClass(appInfo);
            // Empty entries are snapshots of the main window. The rest are tab key and tool
            // caption pairs, so the printed lines alternate between a snapshot and a click, with
            // the dialogs that each click opens reported in between.
            var steps = new Queue<string>(new[] { "", "Window:Close", "", "Window:Start Page", "", "Help:About EnSuite", "Configure:Settings", "Window:Exit" });
            // One action per tick, 1500 ms apart, gives each click time to open its dialog or
            // document before the next tick looks.
            var timer = new Timer { Interval = 1500 };
            timer.Tick += delegate
            {
                // The open forms are copied to a list first, so forms that open or close while the
                // loop runs don't change the collection being enumerated.
                var forms = new List<Form>();
                foreach (Form form in Application.OpenForms)
                    forms.Add(form);
                foreach (Form form in forms)
                {
                    // Only the first visible modal dialog found is reported, and the tick then
                    // returns, so a step is never taken while a dialog is open. The next tick
                    // catches any further dialog.
                    if (form.Modal && form.Visible)
                    {
                        var pages = new List<string>();
                        Pages(form, pages);
                        Console.WriteLine("> dialog " + form.GetType().Name + ": " + form.Text + (pages.Count == 0 ? "" : "; pages: " + string.Join(",", pages)));
                        // BeginInvoke defers the Close until this handler has returned.
                        form.BeginInvoke((Action)form.Close);
                        return;
                    }
                }
                // Once the queue is empty, ticks do nothing; the last step, "Window:Exit", is what
                // ends RunApplication.
                if (steps.Count == 0)
                    return;
                Form main = (Form)Control.FromHandle(application.GetMainWindowHandle());
                string step = steps.Dequeue();
                if (step.Length == 0)
                {
                    var tabs = new List<string>();
                    foreach (RibbonTab tab in application.ApplicationMenu.Ribbon.Tabs)
                        tabs.Add(tab.Key);
                    var documents = new List<string>();
                    foreach (IDocument document in application.GetDocumentsList())
                        documents.Add(document.GetDocumentType() + " " + document.DocumentName);
                    Console.WriteLine("> main: " + main.Text + "; tabs: " + string.Join(",", tabs) + "; documents: " + string.Join(",", documents));
                    return;
                }
                // "Help:About EnSuite" splits into the tab key "Help" and the caption "About
                // EnSuite". A caption containing ':' would be cut at that colon.
                string[] tool = step.Split(':');
                application.ApplicationMenu.Ribbon.SelectedTab = application.ApplicationMenu.Ribbon.Tabs[tool[0]];
                // DoEvents lets the newly selected tab lay out its items before Find searches the
                // main window's controls for them.
                Application.DoEvents();
                ToolStripItem item = Find(main, tool[1]);
                // A missing tool is reported as "not found" and the step is used up, so the
                // remaining steps still run.
                Console.WriteLine("> click " + tool[1] + (item == null ? ": not found" : ""));
                if (item != null)
                    main.BeginInvoke((Action)item.PerformClick);
            };
            timer.Start();
            application.RunApplication();
            Console.WriteLine("> exited");
            return 0;
        }

        // The captions of a dialog's tab pages, nested ones included.
        private static void Pages(Control control, List<string> pages)
        {
            // Depth first and in control order: a TabPage's caption is added, and its children are
            // searched as well, so nested pages follow their parent.
            foreach (Control child in control.Controls)
            {
                if (child is TabPage)
                    pages.Add(child.Text);
                Pages(child, pages);
            }
        }

        // The item a tool shows on the ribbon, its menus included, by caption.
        private static ToolStripItem Find(Control control, string caption)
        {
            // For each child, the items of a ToolStrip are searched first, then the child's own
            // controls. The first match in that order is returned, or null when none matches.
            foreach (Control child in control.Controls)
            {
                ToolStrip strip = child as ToolStrip;
                if (strip != null)
                {
                    foreach (ToolStripItem item in strip.Items)
                    {
                        ToolStripItem found = Find(item, caption);
                        if (found != null)
                            return found;
                    }
                }
                ToolStripItem inChild = Find(child, caption);
                if (inChild != null)
                    return inChild;
            }
            return null;
        }

        private static ToolStripItem Find(ToolStripItem item, string caption)
        {
            // Mnemonic ampersands are removed before comparing, so "&Settings" matches "Settings".
            // A null Text counts as empty.
            if ((item.Text ?? "").Replace("&", "") == caption)
                return item;
            // Menu items are searched recursively through their drop-down items.
            ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
            if (dropDown != null)
            {
                foreach (ToolStripItem child in dropDown.DropDownItems)
                {
                    ToolStripItem found = Find(child, caption);
                    if (found != null)
                        return found;
                }
            }
            return null;
        }
    }
}
