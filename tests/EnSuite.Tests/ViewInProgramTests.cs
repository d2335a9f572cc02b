/*
 * Drive and DriveAttachments each queue steps for RunningProgram.Start and write what they observe
 * to the console as lines starting "> "; the two facts pass those methods to RunningProgram.Run
 * and compare the lines it returns. The helpers read the view's bitmap to tell which colours it
 * shows, find camera toolbar items by their text through nested drop-downs, and feed mouse events
 * through Control's protected handlers. The static quick carries the document opened in one step
 * to the later steps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRARINIX.CADDocuments;
using DRARINIX.DisplayComponent;
using DRARINIX.EnSuiteUIUtility;
using Infragistics.Win.UltraWinToolbars;
using Xunit;
using static EnSuite.Tests.TestForms;

namespace EnSuite.Tests
{
    // The 3D view in the running program (behind the licence check): a quick view of an STL of two cubes, the 3D
    // document saved from it, a point cloud and a file that cannot be read are opened as the document manager opens
    // them; the view is driven as a user drives it (its camera toolbar, the model tree, the mouse) and what it draws
    // is read from its pixels.
    public class ViewInProgramTests
    {
        static readonly string Folder = Path.Combine(Path.GetTempPath(), "ViewInProgram");
        static IDocument quick;

        /// <summary>
        /// Every document passed here is cast to CADDocumentBase, so any other kind throws.
        /// </summary>
        static OpenGlDisplayControl View(IDocument document) { return ((CADDocumentBase)document).DisplayControl; }

        // The pixels of the view that are the model's grey, black (lines), the selection's red and the cloud's blue.
        static string Look(IDocument document)
        {
            // A pixel counts as grey when R, G and B are equal and between 61 and 229, e.g.
            // (128,128,128); as black when all three are under 60; as red when R is over 150 with
            // G and B under 100, e.g. (200,40,40); and as blue when B is over 200 with R and G
            // under 60.
            int grey = 0, black = 0, red = 0, blue = 0;
            using (Bitmap view = View(document).GetDocumentBitMap())
                for (int y = 0; y < view.Height; y++)
                    for (int x = 0; x < view.Width - 60; x++)   // the axis triad is in the top right corner
                    {
                        Color c = view.GetPixel(x, y);
                        grey += c.R == c.G && c.G == c.B && c.R > 60 && c.R < 230 ? 1 : 0;
                        black += c.R < 60 && c.G < 60 && c.B < 60 ? 1 : 0;
                        red += c.R > 150 && c.G < 100 && c.B < 100 ? 1 : 0;
                        blue += c.B > 200 && c.R < 60 && c.G < 60 ? 1 : 0;
                    }
            // Grey, black and red each need more than 50 pixels, while blue counts with a single
            // pixel.
            return "grey " + (grey > 50) + ", black " + (black > 50) + ", red " + (red > 50) + ", blue " + (blue > 0);
        }

        /// <summary>
        /// The search is depth-first: an item's own text is tested before its drop-down items, and
        /// the text must match exactly, including the &amp; of a mnemonic.
        /// </summary>
        static ToolStripItem Item(ToolStripItemCollection items, string text)
        {
            foreach (ToolStripItem item in items)
            {
                if (item.Text == text)
                    return item;
                ToolStripItem inner = item is ToolStripDropDownItem menu ? Item(menu.DropDownItems, text) : null;
                if (inner != null)
                    return inner;
            }
            return null;
        }

        // The camera toolbar's item of the text.
        static ToolStripItem Tool(IDocument document, string text)
        {
            ToolStrip bar = null;
            // Walks the view's controls from a stack and takes the first ToolStrip that has the
            // text anywhere in its item tree; if none has it, bar stays null and the last line
            // throws.
            var controls = new Stack<Control>(new[] { (Control)View(document) });
            while (bar == null && controls.Count > 0)
            {
                Control control = controls.Pop();
                bar = control is ToolStrip strip && Item(strip.Items, text) != null ? strip : null;
                foreach (Control child in control.Controls)
                    controls.Push(child);
            }
            return Item(bar.Items, text);
        }

        // Clicks a camera toolbar tool, in its drop-down when one is named.
        static void Click(IDocument document, string tool, string dropDown = null)
        {
            ToolStripItem item = Tool(document, dropDown ?? tool);
            // The drop-down is opened only while its items are searched, and it is closed again
            // before the click.
            if (dropDown != null)
            {
                ((ToolStripDropDownItem)item).ShowDropDown();
                ToolStripItem inner = Item(((ToolStripDropDownItem)item).DropDownItems, tool);
                ((ToolStripDropDownItem)item).HideDropDown();
                item = inner;
            }
            item.PerformClick();
        }

        static void ClickAt(IDocument document, Point at)
        {
            // A move with no button comes first, then a press and release at the same point, the
            // order a window sends for a click.
            Mouse(View(document), "OnMouseMove", at, MouseButtons.None);
            Mouse(View(document), "OnMouseDown", at);
            Mouse(View(document), "OnMouseUp", at);
        }

        // The middle of the view's red (selected) pixels.
        static Point Red(IDocument document)
        {
            // The test is only R over 150 and G under 100, looser than Look's red. The result is
            // the middle of the bounding box, not the average, so red running from x 100 to 140
            // gives x 120. With no red pixel, Min throws.
            var red = new List<Point>();
            using (Bitmap view = View(document).GetDocumentBitMap())
                for (int y = 0; y < view.Height; y++)
                    for (int x = 0; x < view.Width - 60; x++)
                        if (view.GetPixel(x, y).R > 150 && view.GetPixel(x, y).G < 100)
                            red.Add(new Point(x, y));
            return new Point((red.Min(p => p.X) + red.Max(p => p.X)) / 2, (red.Min(p => p.Y) + red.Max(p => p.Y)) / 2);
        }

        static string Camera(IDocument document)
        {
            // Only the matrix and the centre, each to three decimals, make up the string; scale
            // and radius are left out, so comparing two cameras ignores them.
            View(document).GetCurrentViewDetails(out double[] matrix, out double[] center, out double scale, out double radius);
            return string.Join(",", matrix.Concat(center).Select(value => value.ToString("0.###")));
        }

        static string Cube(string name, int at)
        {
            // Corner i takes x from bit 2 (at or at + 10), y from bit 1 and z from bit 0, so i = 5
            // is (at + 10, 0, 10). Each of the six quads is split into two triangles sharing q[0],
            // which makes 12 facets, all with a zero normal.
            int[][] quads = { new[] { 0, 2, 6, 4 }, new[] { 1, 5, 7, 3 }, new[] { 0, 4, 5, 1 }, new[] { 2, 3, 7, 6 }, new[] { 0, 1, 3, 2 }, new[] { 4, 6, 7, 5 } };
            Func<int, string> corner = i => "vertex " + (at + 10 * (i >> 2)) + " " + 10 * ((i >> 1) & 1) + " " + 10 * (i & 1) + "\n";
            return "solid " + name + "\n" + string.Concat(quads.SelectMany(q => new[] { new[] { q[0], q[1], q[2] }, new[] { q[0], q[2], q[3] } })
                .Select(t => "facet normal 0 0 0\nouter loop\n" + string.Concat(t.Select(corner)) + "endloop\nendfacet\n")) + "endsolid " + name + "\n";
        }

        public static int Drive()
        {
            Directory.CreateDirectory(Folder);
            // Cube a spans x 0 to 10 and cube b spans x 20 to 30, as two solids in one file with a
            // gap of 10 between them; the tree step takes the root's second child as b.
            File.WriteAllText(Path.Combine(Folder, "two.stl"), Cube("a", 0) + Cube("b", 20));
            File.WriteAllText(Path.Combine(Folder, "cloud.xyz"), "0 0 0\n10 0 0\n0 10 0\n0 0 10\n5 5 5\n");
            // A solid with no facets. In the expected log it shows only as a notification dialog,
            // and it is missing from the documents list.
            File.WriteAllText(Path.Combine(Folder, "bad.stl"), "solid bad\nno facets here\n");
            var steps = new Queue<Action>();
            steps.Enqueue(() =>
            {
                quick = RunningProgram.Open(Path.Combine(Folder, "two.stl"), true);
                Console.WriteLine("> quick view: " + Look(quick));
            });
            steps.Enqueue(() =>
            {
                Click(quick, "&Wireframe", "&Display");
                Console.WriteLine("> wireframe: " + Look(quick));
                Click(quick, "&Shaded Without Edges", "&Display");
                Console.WriteLine("> shaded: " + Look(quick));
            });
            steps.Enqueue(() =>
            {
                // The tree node selected shows highlighted; a click there, after one on empty space, selects it again.
                DRARINIX.LorlaLio.DRARINIXTree tree = ((CADDocumentBase)quick).GetTree();
                // Selecting the second child through the tree colours b red. b's red centre is
                // kept as the point to click after a click at (5, 5).
                tree.ActiveNode = tree.Nodes[0].Nodes[1];
                tree.ActiveNode.Selected = true;
                Console.WriteLine("> tree selects b: " + Look(quick));
                Point b = Red(quick);
                ClickAt(quick, new Point(5, 5));
                Console.WriteLine("> click on nothing: " + Look(quick));
                ClickAt(quick, b);
                // SelectedList entries carry a tree node in Second; Distinct folds repeated
                // entries of one node into a single name.
                Console.WriteLine("> click on b selects: " + string.Join(",", View(quick).SelectedList.Select(p => ((DRARINIX.MelveTor.DRARINIXTreeNode)p.Second).Text).Distinct()));
            });
            steps.Enqueue(() =>
            {
                // The clipboard is cleared first, so any image found afterwards can only come from
                // the tool.
                Clipboard.Clear();
                Click(quick, "Copy to Clipboard");
                Console.WriteLine("> clipboard image: " + Clipboard.ContainsImage());
            });
            // This opens the dialog for naming the view, and the next step fills it in; Single
            // there throws unless exactly one such dialog is open.
            steps.Enqueue(() => Click(quick, "Save Current View", "&Views"));
            steps.Enqueue(() =>
            {
                var name = Application.OpenForms.OfType<DRARINIXSaveCustomViewUI>().Single();
                name.CurrentViewTextBox.Text = "first";
                name.OkButton.PerformClick();
                // The camera is read after saving and again after the Top view; the expected line
                // wants the two to differ, and the camera to be back at saved after the grid
                // click.
                string saved = Camera(quick);
                Click(quick, "&Top", "&Views");
                string top = Camera(quick);
                // Views > Saved Views drops down the list of views; a click on a name shows that view again.
                var views = (ToolStripDropDownItem)Tool(quick, "&Views");
                views.ShowDropDown();
                var list = (ToolStripDropDownItem)Item(views.DropDownItems, "Saved Views");
                list.ShowDropDown();
                var grid = Field<DataGridView>(View(quick), "CurrentViewsGrid");
                // A press and release inside the first row's first cell of the views grid.
                Rectangle cell = grid.GetCellDisplayRectangle(0, 0, false);
                Mouse(grid, "OnMouseDown", new Point(cell.X + 5, cell.Y + 5));
                Mouse(grid, "OnMouseUp", new Point(cell.X + 5, cell.Y + 5));
                Console.WriteLine("> saved views: " + string.Join(",", grid.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[0].Value)) + " shown " + (grid.Visible && list.DropDown.Visible) +
                    ", top differs " + (top != saved) + ", restored " + (Camera(quick) == saved));
                // Both drop-downs are closed again, so no views grid is left visible for the count
                // in the last step.
                list.HideDropDown();
                views.HideDropDown();
            });
            steps.Enqueue(() =>
            {
                string saved = Path.Combine(Folder, "two.es3d");
                ((CADDocumentBase)quick).SaveAs(ref saved, "", "ES3D");
                Console.WriteLine("> 3D document: " + Look(RunningProgram.Open(saved, false)));
            });
            steps.Enqueue(() => Console.WriteLine("> point cloud: " + Look(RunningProgram.Open(Path.Combine(Folder, "cloud.xyz"), false))));
            steps.Enqueue(() => RunningProgram.Open(Path.Combine(Folder, "bad.stl"), true));
            steps.Enqueue(() =>
            {
                // The saved views' list shows only in its drop-down, not over a model.
                Console.WriteLine("> documents: " + RunningProgram.Documents() + ", views lists shown: " +
                    RunningProgram.Window.MdiChildren.OfType<CADDocumentBase>().Count(document => Field<DataGridView>(document.DisplayControl, "CurrentViewsGrid").Visible));
                // Only CAD documents are closed, so the Start Page is the one document left.
                foreach (Form document in RunningProgram.Window.MdiChildren)
                    if (document is CADDocumentBase)
                        document.Close();
                Console.WriteLine("> closed: " + RunningProgram.Documents());
            });
            RunningProgram.Start(steps);
            Directory.Delete(Folder, true);
            return 0;
        }

        [Fact]
        public void TheViewDrawsItsModelChangesWithItsToolsAndItsDocumentsClose()
        {
            // Drive writes no "dialog" or "exited" lines, so those in the expected list come from
            // RunningProgram; the other lines follow the order of Drive's steps.
            string[] lines = RunningProgram.Run(typeof(ViewInProgramTests).GetMethod("Drive"));
            Assert.Equal(new[]
            {
                "dialog DRARINIXLoginWizard: Login to EnSuite",
                "quick view: grey True, black False, red False, blue False",
                "wireframe: grey False, black True, red False, blue False",
                "shaded: grey True, black False, red False, blue False",
                "tree selects b: grey True, black False, red True, blue False",
                "click on nothing: grey True, black False, red False, blue False",
                "click on b selects: b",
                "dialog DRARINIXNotificationMsgWindow: Copy to Clipboard",
                "clipboard image: True",
                "saved views: first shown True, top differs True, restored True",
                "3D document: grey True, black False, red False, blue False",
                "point cloud: grey False, black False, red False, blue True",
                "dialog DRARINIXNotificationMsgWindow: EnSuite",
                "documents: 1 Start Page, 4 two.stl, 2 two.es3d, 6 cloud.xyz, views lists shown: 0",
                "closed: 1 Start Page",
                "exited",
            }, lines);
        }

        // The document's Attachments tool shows the attachments dialog, set up for its first page; with no file
        // chosen its Attach button is off, a file chosen by browsing is attached to the document.
        public static int DriveAttachments()
        {
            Directory.CreateDirectory(Folder);
            File.WriteAllText(Path.Combine(Folder, "one.stl"), Cube("a", 0));
            Form dialog = null;
            var steps = new Queue<Action>();
            steps.Enqueue(() =>
            {
                quick = RunningProgram.Open(Path.Combine(Folder, "one.stl"), true);
                // AutoClose is off from before the dialog opens until the step after the attach
                // turns it back on.
                RunningProgram.AutoClose = false;
                var tools = Field<UltraToolbarsManager>(quick, "EntityToolbarsManager");
                // The manager's OnToolClick is called by reflection with the Attachments tool and
                // null arguments. It is posted through BeginInvoke, so this step returns even if
                // the dialog runs a modal loop; the next step looks for the dialog.
                RunningProgram.Window.BeginInvoke((Action)(() => typeof(UltraToolbarsManager).GetMethod("OnToolClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tools, new object[] { tools.Tools["Attachments"], null })));
            });
            steps.Enqueue(() =>
            {
                dialog = Application.OpenForms.Cast<Form>().First(form => form is DRARINIXAttachmentsDlg);
                var attach = Field<Button>(dialog, "drarinixButtonNext");
                // Selects the first option of the set, which the log line calls browse, while no
                // file has been chosen; the line records whether Attach is enabled at that point.
                Field<Infragistics.Win.UltraWinEditors.UltraOptionSet>(dialog, "drarinixAttachdlgbrowsefileRadioBtn").CheckedIndex = 0;
                Console.WriteLine("> " + dialog.Text + ": " + attach.Text + ", browse, no file: " + attach.Enabled);
                // What the Browse button leaves when its file dialog has a file chosen.
                var chosen = Field<Control>(dialog, "drarinixAttachdlgbrowseEditBox");
                // Tag gets the full paths and Text the quoted name with a trailing space. Attach
                // is then enabled by hand, since it was off with nothing chosen.
                chosen.Tag = new[] { Path.Combine(Folder, "one.stl") };
                chosen.Text = "\"one.stl\" ";
                attach.Enabled = true;
                attach.PerformClick();
            });
            steps.Enqueue(() =>
            {
                RunningProgram.AutoClose = true;
                // Expects the attach to have closed the dialog and one.stl to be listed in the
                // document's attachments.
                Console.WriteLine("> dialog open: " + dialog.Visible + ", attachments: " + string.Join(",", Field<Infragistics.Win.UltraWinListView.UltraListView>(quick, "drarinixAttachmentstabListView").Items.Cast<Infragistics.Win.UltraWinListView.UltraListViewItem>().Select(item => item.Text)));
            });
            RunningProgram.Start(steps);
            Directory.Delete(Folder, true);
            return 0;
        }

        [Fact]
        public void TheAttachmentsDialogAttachesAChosenFile()
        {
            string[] lines = RunningProgram.Run(typeof(ViewInProgramTests).GetMethod("DriveAttachments"));
            Assert.Equal(new[]
            {
                "dialog DRARINIXLoginWizard: Login to EnSuite",
                "Attachments: Attach, browse, no file: False",
                "dialog open: False, attachments: one.stl",
                "exited",
            }, lines);
        }
    }
}
