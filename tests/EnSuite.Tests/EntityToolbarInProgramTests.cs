/*
 * Drive runs inside the program's own process, started through RunningProgram.Run, which hands the
 * printed lines back to the test. It writes a one-facet ASCII STL and queues two steps: the first
 * opens the file as a document form, and the second checks where the entity toolbar and the tree
 * sit and clicks Attachments. The test compares the whole output, including the dialogs the run
 * reports.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace EnSuite.Tests
{
    // The entity toolbar of a 3D document in the running program (behind the licence check): it is docked above the
    // model tree in the tree's shared-controls page, and a click on its Attachments tool opens the attachments dialog.
    public class EntityToolbarInProgramTests
    {
        /// <summary>
        /// Public and static so the test can find it by name with GetMethod("Drive").
        /// </summary>
        public static int Drive()
        {
            string file = Path.Combine(Path.GetTempPath(), "EntityToolbar.stl");
            // A single triangle is the smallest ASCII STL model with geometry for the tree to
            // show.
            File.WriteAllText(file, "solid a\nfacet normal 0 0 1\nouter loop\nvertex 0 0 0\nvertex 1 0 0\nvertex 0 1 0\nendloop\nendfacet\nendsolid a\n");
            Form document = null;
            var steps = new Queue<Action>();
            steps.Enqueue(() => document = (Form)RunningProgram.Open(file, false));
            steps.Enqueue(() =>
            {
                // Find searches all nested controls, and [0] throws if the dock area or the tree
                // is missing.
                Control area = document.Controls.Find("_ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top", true)[0];
                Control tree = document.Controls.Find("m_columnTree", true)[0];
                ToolStripItem attachments = null;
                foreach (Control strip in area.Controls)
                    foreach (ToolStripItem item in ((ToolStrip)strip).Items)
                        if (item.Text == "Attachments")
                            attachments = item;
                // True only when the tree shares the dock area's parent and starts at or below the
                // toolbar's bottom edge.
                Console.WriteLine("> tree below the toolbar: " + (tree.Parent == area.Parent && tree.Top >= area.Bottom));
                Console.WriteLine("> attachments shown: " + (attachments.Visible && attachments.Placement == ToolStripItemPlacement.Main));
                attachments.PerformClick();
            });
            RunningProgram.Start(steps);
            // The STL file is deleted only after Start returns.
            File.Delete(file);
            return 0;
        }

        [Fact]
        public void TheEntityToolbarShowsItsToolsAboveTheTreeAndAttachmentsOpensItsDialog()
        {
            string[] lines = RunningProgram.Run(typeof(EntityToolbarInProgramTests).GetMethod("Drive"));
            Assert.Equal(new[]
            {
                "dialog DRARINIXLoginWizard: Login to EnSuite",
                "tree below the toolbar: True",
                "attachments shown: True",
                "dialog DRARINIXAttachmentsDlg: Attachments",
                "exited",
            }, lines);
        }
    }
}
