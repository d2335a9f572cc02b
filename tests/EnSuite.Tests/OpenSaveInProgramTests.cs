/*
 * Each test hands a public static Drive method to RunningProgram.Run and asserts on the lines it
 * returns. The Drive method writes its files under the working directory, queues steps that act on
 * the running program and passes them to RunningProgram.Start. Steps print results after "> ", and
 * the tests match those lines without that prefix. A step that leads to a modal dialog first
 * starts a 500 ms timer that finds the visible dialog and answers it, and RunningProgram.AutoClose
 * stays cleared until the timer has done so. Private members are reached by reflection or through
 * the Field and Controls helpers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRARINIX.CADDocuments;
using DRARINIX.DocumentManager;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.LorlaLio;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Xunit;
using static EnSuite.Tests.TestForms;

namespace EnSuite.Tests
{
    // Opening (recent files, a zip of models, the hierarchy view), Save As and the batch in the running program,
    // behind the licence check (the licence stand-ins refuse): a step calls what a tool reaches after the check.
    public class OpenSaveInProgramTests
    {
        /// <summary>
        /// Writes a one-facet ASCII STL named name into models under the working directory,
        /// creating that folder if needed, and returns its full path. A second call with the same
        /// name overwrites the file.
        /// </summary>
        private static string Stl(string name)
        {
            string path = Path.Combine(Environment.CurrentDirectory, "models", name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, "solid " + name + "\nfacet normal 0 0 1\nouter loop\nvertex 0 0 0\nvertex 1 0 0\nvertex 0 1 0\nendloop\nendfacet\nendsolid\n");
            return path;
        }

        /// <summary>
        /// Joins the trimmed, non-empty texts of all labels that Controls finds under form,
        /// separated by spaces, so that a dialog's wording can be matched.
        /// </summary>
        private static string Texts(Control form)
        {
            return string.Join(" ", Controls(form).OfType<Label>().Select(label => label.Text.Trim()).Where(text => text.Length > 0));
        }

        // Opening a file that is open already activates it and puts it on the recent files, which the application
        // menu's MRU list shows; closed, it opens from that list again.
        public static int DriveRecentFiles()
        {
            string a = Stl("a.stl");
            var steps = new Queue<Action>();
            steps.Enqueue(() =>
            {
                IDocument document = RunningProgram.Open(a, true);
                RunningProgram.App.ViewFile(new[] { a }, false, new ArrayList());
                ListTool mru = (ListTool)RunningProgram.App.ApplicationMenu.Tools["MRUList"];
                // Prints every MRU item key. The test requires one that begins with '/' and ends
                // with /models/a.stl, that is, a full path.
                Console.WriteLine("> mru: " + string.Join(",", mru.ListToolItems.Cast<ListToolItem>().Select(item => item.Key)));
                ((Form)document).Close();
            });
            // This runs as a later step, after the document was closed, so the open below can come
            // only from the MRU list's first key.
            steps.Enqueue(() =>
            {
                ListTool mru = (ListTool)RunningProgram.App.ApplicationMenu.Tools["MRUList"];
                RunningProgram.Open(mru.ListToolItems.Cast<ListToolItem>().First().Key, true);
                Console.WriteLine("> documents: " + RunningProgram.Documents());
            });
            RunningProgram.Start(steps);
            return 0;
        }

        [Fact]
        public void AnOpenedFileIsOnTheRecentListAndOpensFromIt()
        {
            string[] lines = RunningProgram.Run(typeof(OpenSaveInProgramTests).GetMethod("DriveRecentFiles"));
            Assert.Contains(lines, line => line.StartsWith("mru: /") && line.EndsWith("/models/a.stl"));
            // The exact listing requires that reopening from the list gives one a.stl document
            // beside the start page, not two.
            Assert.Contains("documents: 1 Start Page, 4 a.stl", lines);
        }

        // A zip of models: its models are offered, and the chosen ones go on to be opened (refused here, behind the
        // licence check).
        public static int DriveZip()
        {
            Stl("a.stl");
            Stl("b.stl");
            // The archive holds the two STL files under their bare names, a.stl and b.stl.
            string zip = Path.Combine(Environment.CurrentDirectory, "parts.zip");
            using (var stream = File.Create(zip))
            using (var archive = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(stream))
                foreach (string name in new[] { "a.stl", "b.stl" })
                {
                    archive.PutNextEntry(new ICSharpCode.SharpZipLib.Zip.ZipEntry(name));
                    byte[] data = File.ReadAllBytes(Path.Combine(Environment.CurrentDirectory, "models", name));
                    archive.Write(data, 0, data.Length);
                }
            var steps = new Queue<Action>();
            steps.Enqueue(() =>
            {
                // AutoClose is cleared while the model list window is pending, and the timer sets
                // it again just before it accepts the window.
                RunningProgram.AutoClose = false;
                // A Windows Forms timer ticks on this thread's message loop, which a modal window
                // keeps running. It can therefore drive the model list while ViewFile below has
                // not returned, and it polls every 500 ms until a visible list window exists.
                var choose = new Timer { Interval = 500 };
                choose.Tick += delegate
                {
                    DRARINIXModelListWindow window = Application.OpenForms.OfType<DRARINIXModelListWindow>().FirstOrDefault(form => form.Visible);
                    if (window == null)
                        return;
                    choose.Stop();
                    UltraListView list = Field<UltraListView>(window, "modelListView");
                    // The item texts are sorted, so the printed order does not depend on the
                    // list's own order.
                    Console.WriteLine("> offered: " + string.Join(",", list.Items.Cast<UltraListViewItem>().Select(item => item.Text).OrderBy(text => text)));
                    foreach (UltraListViewItem item in list.Items)
                        list.SelectedItems.Add(item);
                    RunningProgram.AutoClose = true;
                    ((Button)window.AcceptButton).PerformClick();
                };
                choose.Start();
                var unsupported = new ArrayList();
                RunningProgram.App.ViewFile(new[] { zip }, false, unsupported);
                Console.WriteLine("> unsupported: " + unsupported.Count + "; documents: " + RunningProgram.Documents());
            });
            RunningProgram.Start(steps);
            return 0;
        }

        [Fact]
        public void AZipOffersItsModels()
        {
            string[] lines = RunningProgram.Run(typeof(OpenSaveInProgramTests).GetMethod("DriveZip"));
            // Entries come back prefixed with the archive's base name, so a.stl in parts.zip is
            // offered as parts/a.stl.
            Assert.Contains("offered: parts/a.stl,parts/b.stl", lines);
            Assert.Contains("unsupported: 0; documents: 1 Start Page", lines);
        }

        // With the default view Hierarchy, a quick view is processed as a hierarchy document and opens as one.
        public static int DriveHierarchy()
        {
            string a = Stl("a.stl");
            var steps = new Queue<Action>();
            steps.Enqueue(() =>
            {
                LoadSettings.Defaultview = DefaultView.Hierarchy;
                // The method fills the fifth argument. Reflection writes out and ref results back
                // into this array, which is why args[4] is read after the call.
                object[] args = { a, -1, "", true, null };
                typeof(ApplicationBase).GetMethod("ProcessFileWithFormatProcessor", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(RunningProgram.App, args);
                // The document is created with the type that the processor's result reports, and
                // that result is passed as its only argument.
                RunningProgram.Create(((FileFormatBase)args[4]).FileInformation.eDocType, new[] { args[4] }, true);
                Console.WriteLine("> documents: " + RunningProgram.Documents());
            });
            RunningProgram.Start(steps);
            return 0;
        }

        [Fact]
        public void WithTheHierarchyViewAQuickViewOpensTheHierarchyDocument()
        {
            string[] lines = RunningProgram.Run(typeof(OpenSaveInProgramTests).GetMethod("DriveHierarchy"));
            Assert.Contains("documents: 1 Start Page, 15 a.stl", lines);
        }

        // Save As from a 3D document (the tool's handler after its licence check), the Save As dialog answered: the
        // ES3D file (written by the application) and the STL file (written through the translator engine) are written
        // and go on the recent files.
        public static int DriveSaveAs()
        {
            string a = Stl("a.stl");
            var steps = new Queue<Action>();
            // Opening is a step of its own, so both saves below run on a document that is already
            // in place.
            steps.Enqueue(() => RunningProgram.Open(a, false));
            foreach (string name in new[] { "saved.es3d", "saved.stl" })
            {
                // saved is declared inside the loop, so each queued step keeps its own path: the
                // first step saves ES3D and the second saves STL.
                string saved = Path.Combine(Environment.CurrentDirectory, name);
                steps.Enqueue(() =>
                {
                    RunningProgram.AutoClose = false;
                    var answer = new Timer { Interval = 500 };
                    answer.Tick += delegate
                    {
                        Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Text == "Save As" && form.Visible);
                        if (dialog == null)
                            return;
                        answer.Stop();
                        // The file name box is taken to be the dialog's first combo box with
                        // DropDown style, and it is given the full path.
                        Controls(dialog).OfType<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = saved;
                        Controls(dialog).OfType<Button>().First(button => button.Text == "Save").PerformClick();
                        RunningProgram.AutoClose = true;
                    };
                    answer.Start();
                    // SaveAsClick is a private parameterless method of the main window, so it is
                    // invoked with a null argument array. The timer above answers the dialog it
                    // shows.
                    RunningProgram.Window.GetType().GetMethod("SaveAsClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(RunningProgram.Window, null);
                    // Prints True only when the file exists and is not empty. The test requires
                    // entry 0 of the recent list to be the path just saved.
                    Console.WriteLine("> saved: " + (File.Exists(saved) ? File.ReadAllText(saved).Length > 0 : false) + "; recent: " + GeneralSettings.RecentFileList_new.ObtainRecentDocumentList()[0]);
                });
            }
            RunningProgram.Start(steps);
            return 0;
        }

        [Fact]
        public void ADocumentIsSavedAsEs3dAndAsStl()
        {
            string[] lines = RunningProgram.Run(typeof(OpenSaveInProgramTests).GetMethod("DriveSaveAs"));
            Assert.Contains(lines, line => line.StartsWith("saved: True; recent: /") && line.EndsWith("/saved.es3d"));
            Assert.Contains(lines, line => line.StartsWith("saved: True; recent: /") && line.EndsWith("/saved.stl"));
        }

        // A batch of two STL files and one that the translator cannot read: the bad one fails, the summary counts 2 of
        // 3 and shows (its document created after the licence check), and the window closes cleanly after it. A PDF
        // is refused with the message that its viewer is not installed.
        public static int DriveBatch()
        {
            // The third path gets no STL content: the next line writes plain text into it, so the
            // translator has one file it cannot read.
            string[] files = { Stl("a.stl"), Stl("b.stl"), Path.Combine(Environment.CurrentDirectory, "models", "bad.stl") };
            File.WriteAllText(files[2], "not a model");
            string pdf = Path.Combine(Environment.CurrentDirectory, "models", "x.pdf");
            File.WriteAllText(pdf, "%PDF-1.4");
            string output = Directory.CreateDirectory(Path.Combine(Environment.CurrentDirectory, "out")).FullName;
            // The first step sets batch and next, and the third step uses them, so the steps share
            // them through their closures.
            Form batch = null;
            Button next = null;
            var steps = new Queue<Action>();
            steps.Enqueue(() =>
            {
                BatchSettings.m_BatchSettings.outputFolderOptions.FolderPath = output;
                BatchSettings.m_BatchSettings.outputFolderOptions.bSameAsInputFolderPath = false;
                batch = (Form)RunningProgram.Create(DOCUMENTTYPE.BATCH, new object[] { files, "STL Files (*.stl)" });
                // The output type node's key is the same filter string passed to the batch, which
                // makes STL the chosen output.
                Field<UltraTree>(batch, "outputFileTypeTree").Nodes["STL Files (*.stl)"].CheckedState = CheckState.Checked;
                next = Field<Button>(batch, "nextBtn");
                // There is no cap on clicks: the loop ends only when the button reads Terminate.
                // DoEvents lets the wizard handle each click before the text is read again.
                while (next.Text != "Terminate")
                {
                    next.PerformClick();
                    Application.DoEvents();
                }
            });
            // Four empty steps put four turns of the step queue between starting the batch and
            // reading its results.
            for (int i = 0; i < 4; i++)
                steps.Enqueue(() => { });
            steps.Enqueue(() =>
            {
                // Sub-item 1 holds the file path, and sub-item 3 holds a hosted control whose text
                // is the file's result, such as Success or Failed.
                foreach (ListViewItem item in Field<ListView>(batch, "processListView").Items)
                    Console.WriteLine("> " + Path.GetFileName(item.SubItems[1].Text) + ": " + ((DRARINIXControlListViewSubItem)item.SubItems[3]).GetControl.Text);
                next.PerformClick();
                // Of all Batch Summary HTML files in the temp folder, the one written last is
                // taken, so summaries from earlier runs are not matched.
                string summary = Directory.GetFiles(Path.GetTempPath(), "Batch Summary_*.html").OrderBy(File.GetLastWriteTime).Last();
                Console.WriteLine("> " + (File.ReadAllText(summary).Contains("2 file(s) of 3 file(s) successfully translated.") ? "2 of 3" : "not 2 of 3"));
                RunningProgram.Create(DOCUMENTTYPE.FORMAT, new object[] { summary, DOCUMENTSTATE.FORMAT_SUMMARYREPORT });
                Console.WriteLine("> documents: " + RunningProgram.Documents());
            });
            steps.Enqueue(() =>
            {
                RunningProgram.AutoClose = false;
                var refusal = new Timer { Interval = 500 };
                refusal.Tick += delegate
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal && form.Visible);
                    if (dialog == null)
                        return;
                    refusal.Stop();
                    Console.WriteLine("> refused: " + Texts(dialog));
                    dialog.Close();
                    RunningProgram.AutoClose = true;
                };
                refusal.Start();
                // The test expects False here, meaning Create gives null for the refused PDF.
                Console.WriteLine("> pdf document: " + (RunningProgram.Create(DOCUMENTTYPE.FORMAT, new object[] { pdf, DOCUMENTSTATE.NEW }) != null));
            });
            RunningProgram.Start(steps);
            return 0;
        }

        [Fact]
        public void ABatchWithABadFileReportsTwoOfThreeAndShowsItsSummary()
        {
            string[] lines = RunningProgram.Run(typeof(OpenSaveInProgramTests).GetMethod("DriveBatch"));
            Assert.Contains("a.stl: Success", lines);
            Assert.Contains("bad.stl: Failed", lines);
            Assert.Contains("2 of 3", lines);
            // The batch document is listed with an empty name, and the summary document follows
            // it.
            Assert.Contains(lines, line => line.StartsWith("documents: 1 Start Page, 12 , 7 Batch Summary_"));
            Assert.Contains(lines, line => line.StartsWith("refused: ") && line.Contains("Please install Acrobat to view 'pdf' files."));
            Assert.Contains("pdf document: False", lines);
            // The last output line must be exited, meaning the program ended after the final step.
            Assert.Equal("exited", lines[lines.Length - 1]);
            Assert.DoesNotContain(lines, line => line.StartsWith("exception:") || line.StartsWith("step failed:"));
        }
    }
}
