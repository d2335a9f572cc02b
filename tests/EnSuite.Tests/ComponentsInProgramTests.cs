/*
 * Drives the licence login and the Add/Remove Components wizard of the running program through
 * queues of steps handed to RunningProgram.Start, printing "> " lines that each fact compares with
 * the program's output. The Forgot Password driver calls the link's non-public click handler
 * directly and then sweeps the pointer over the new page. The component driver keeps its own queue
 * of stages, each retried on every step until it returns true, so it adds NX Converter in one pass
 * and removes it in the next. Its fact serves the component list and a zipped pack from a local
 * HTTP listener, which it closes when the run ends.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DRARINIX.DocumentManager;
using DRARINIX.EnSuiteUIUtility;
using Xunit;
using static EnSuite.Tests.TestForms;

namespace EnSuite.Tests
{
    // The licence pages and Add/Remove Components in the running program.
    public class ComponentsInProgramTests
    {
        // The login of the session licence shows; its Forgot Password link leads to the Forgot Password page, and the
        // pointer moves over the page's labels, links and all, with no exception reaching the message loop.
        public static int ForgotPassword()
        {
            // Kept false until the second step is done, so the login dialog stays open while the
            // steps use it.
            RunningProgram.AutoClose = false;
            Form login = null;
            var steps = new Queue<Action>();
            steps.Enqueue(() =>
            {
                foreach (Form form in Application.OpenForms)
                    if (form is DRARINIXLoginWizard && form.Visible)
                        login = form;
                Control link = Field<Control>(login, "forgetPasswordLinkLabel");
                Cursor.Position = link.PointToScreen(new Point(link.Width / 3, link.Height / 2));
                // Calls the handler as a click would, with the link as sender and null event
                // arguments; the cursor is already placed over the link.
                login.GetType().GetMethod("forgetPasswordLinkLabel_LinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(login, new object[] { link, null });
                Console.WriteLine("> page " + Field<Infragistics.Win.UltraWinTabControl.UltraTabControl>(login, "drarinixTabControl1").SelectedTab.Text);
            });
            // Moves the pointer in 10-pixel strides along the middle of each control on the
            // selected page, pumping messages at every stop so that hover handling runs.
            steps.Enqueue(() =>
            {
                foreach (Control control in Controls(Field<Infragistics.Win.UltraWinTabControl.UltraTabControl>(login, "drarinixTabControl1").SelectedTab.TabPage))
                    for (int x = 0; x < control.Width; x += 10)
                    {
                        Cursor.Position = control.PointToScreen(new Point(x, control.Height / 2));
                        Application.DoEvents();
                    }
                Console.WriteLine("> pointer moved");
                RunningProgram.AutoClose = true;
            });
            // Gives one more step after AutoClose is turned back on.
            steps.Enqueue(() => { });
            RunningProgram.Start(steps);
            return 0;
        }

        [Fact]
        public void ThePointerMovesOverTheForgotPasswordPage()
        {
            string[] lines = RunningProgram.Run(typeof(ComponentsInProgramTests).GetMethod("ForgotPassword"));
            // The dialog and exited lines come after the driver's own two lines, so the login was
            // still open when the sweep ended.
            Assert.Equal(new[] { "page Forgot Password", "pointer moved", "dialog DRARINIXLoginWizard: Login to EnSuite", "exited" }, lines);
        }

        // Add/Remove Components as its tool opens it after the licence check (which the stand-ins refuse): the
        // component NX Converter of the list served on this machine is checked and added, then unchecked and removed.
        public static int AddThenRemove()
        {
            UpdateDocument document = null;
            DRARINIXUpdateWizard wizard = null;
            // Five stages for each pass; add is true in the first pass and false in the second.
            var stages = new Queue<Func<bool>>();
            foreach (bool add in new[] { true, false })
            {
                stages.Enqueue(() => (wizard = AddRemoveWizard()) != null);
                stages.Enqueue(() => wizard.Visible && Click(wizard, "drarinixButtonNext"));
                // Short-circuiting means nothing is printed or clicked until the wizard shows tab
                // index 9; Items also checks or unchecks NX Converter before Next is clicked.
                stages.Enqueue(() => Page(wizard) == 9 && Print("components: " + Items(wizard, add)) && Click(wizard, "drarinixButtonNext"));
                // Waits until the update document's button reads "Proceed", then records its
                // progress text with line breaks shown as " | ".
                stages.Enqueue(() => (document = Document("Proceed")) != null && Print("document: " + Field<Control>(document, "drarinixUpdateProgressRichEditBox").Text.Replace("\n", " | ")) && Click(document, "drarinixButtonPause"));
                // Passes only once no update document is open, then reports whether the converter
                // folder and the program itself are still on disk.
                stages.Enqueue(() => Document(null) == null && Print("converter " + (Directory.Exists(Path.Combine(Application.StartupPath, "NXConverter")) ? "installed" : "absent")
                    + (File.Exists(Application.ExecutablePath) ? "" : ", program folder deleted")));
            }
            var steps = new Queue<Action>();
            // Peeks at the first stage and removes it only if it returns true, so a stage whose
            // condition is not met yet is tried again on the next step.
            Action stage = () =>
            {
                // Auto-closing is held off while the wizard is visible.
                RunningProgram.AutoClose = wizard == null || !wizard.Visible;
                if (stages.Count > 0 && stages.Peek()())
                    stages.Dequeue();
                // Once every stage has passed, the remaining copies of the step are dropped.
                if (stages.Count == 0)
                    steps.Clear();
            };
            // 60 copies is the most steps the stages get before the run goes on without them.
            for (int i = 0; i < 60; i++)
                steps.Enqueue(stage);
            RunningProgram.Start(steps);
            return 0;
        }

        static DRARINIXUpdateWizard AddRemoveWizard()
        {
            string installer = Path.Combine(Application.StartupPath, "Addinstaller2021.xml"), uninstaller = Path.Combine(Application.StartupPath, "Uninstaller2021.xml");
            // Deleting both XML files first means each pass starts without the records the
            // previous one left.
            File.Delete(installer);
            File.Delete(uninstaller);
            var wizard = new DRARINIXUpdateWizard(RunningProgram.App, UPDATE_TABINDEX.UPDATE_MANUAL, UpdateDocument.UPDATE_TYPE.MANUAL_UPDATE, 1, installer, uninstaller);
            RunningProgram.AutoClose = false;
            // Posting ShowDialog puts the modal loop on the UI thread after this step returns;
            // calling it here would block the step until the dialog closed.
            SynchronizationContext.Current.Post(_ => wizard.ShowDialog(RunningProgram.Window), null);
            return wizard;
        }

        /// <summary>
        /// Returns true so it can be chained inside a stage's &amp;&amp; condition.
        /// </summary>
        static bool Print(string line)
        {
            Console.WriteLine("> " + line);
            return true;
        }

        /// <summary>
        /// Looks up the non-public "&lt;button&gt;_Click" method by name and calls it with a null
        /// sender; it always returns true so stages can chain it.
        /// </summary>
        static bool Click(object owner, string button)
        {
            owner.GetType().GetMethod(button + "_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { null, EventArgs.Empty });
            return true;
        }

        static int Page(DRARINIXUpdateWizard wizard) => Field<DRARINIX.LorlaLio.DRARINIXTabControl>(wizard, "drarinixTabControl1").SelectedTab.Index;

        // The components listed, each marked when checked (installed); NX Converter is then checked or unchecked.
        static string Items(DRARINIXUpdateWizard wizard, bool add)
        {
            var items = new List<string>();
            foreach (ListViewItem item in Field<ListView>(wizard, "ccecompaddremoveListView").Items)
            {
                items.Add(item.Text + (item.Checked ? " (installed)" : ""));
                // In the first pass this checks the converter for adding; in the second it
                // unchecks it for removal.
                if (item.Text == "NX Converter")
                    item.Checked = add;
            }
            return string.Join(", ", items);
        }

        // The open update document once its button offers the given action.
        static UpdateDocument Document(string action)
        {
            foreach (IDocument document in RunningProgram.App.GetDocumentsList())
                if (document is UpdateDocument update)
                    return action == null || Field<Control>(update, "drarinixButtonPause").Text == action ? update : null;
            return null;
        }

        [Fact]
        public void AComponentIsAddedThenRemoved()
        {
            const string server = "http://localhost:8679/EnSuite/Update/";
            const string details = "<MGR_Size>1</MGR_Size><MGR_CommandLineOptions></MGR_CommandLineOptions><MGR_AdminInstall>0</MGR_AdminInstall><MGR_Restart>0</MGR_Restart>";
            var served = new Dictionary<string, byte[]>
            {
                ["master.xml"] = System.Text.Encoding.UTF8.GetBytes("<DRARINIX_List><DRARINIX_MGR Type=\"NX Converter\"><MGR_Category>COMPONENT</MGR_Category><MGR_State>1</MGR_State><MGR_DownloadURL>"
                    + server + "NXConverter.zip</MGR_DownloadURL>" + details + "</DRARINIX_MGR></DRARINIX_List>"),
                ["stateinfo.xml"] = System.Text.Encoding.UTF8.GetBytes("<MGR_StateInfo><MGR_CompList State=\"1\" /></MGR_StateInfo>"),
            };
            // The component pack: its files and its record installertemp/<name>, which lists what removing it deletes
            // (its folder list ends in a comma, whose empty entry must not name the program's own folder).
            using (var pack = new MemoryStream())
            {
                // The archive must be disposed before ToArray below, so that the zip's closing
                // records are in the stream.
                using (var archive = new ZipArchive(pack, ZipArchiveMode.Create))
                {
                    using (var w = new StreamWriter(archive.CreateEntry("installertemp/NXConverter").Open()))
                        w.Write("<DRARINIX_List><State>1</State><FileType>3</FileType><FolderList>NXConverter,</FolderList><FileList>installertemp/NXConverter</FileList></DRARINIX_List>");
                    using (var w = new StreamWriter(archive.CreateEntry("NXConverter/converter.txt").Open()))
                        w.Write("converter");
                }
                served["NXConverter.zip"] = pack.ToArray();
            }
            var listener = new HttpListener();
            listener.Prefixes.Add(server);
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    // GetContext blocks; closing the listener in the finally block makes it throw,
                    // which ends this background thread.
                    try { context = listener.GetContext(); } catch (HttpListenerException) { return; } catch (ObjectDisposedException) { return; }
                    // Only the last path segment is looked up, so master.xml is found under any
                    // folder of the prefix; a missing name leaves content null.
                    served.TryGetValue(Path.GetFileName(context.Request.Url.AbsolutePath), out byte[] content);
                    // Streamed, without a length, as servers send what they make on the fly.
                    context.Response.SendChunked = true;
                    // An unknown name gets a 404 with an empty body.
                    context.Response.StatusCode = content == null ? 404 : 200;
                    context.Response.OutputStream.Write(content ?? new byte[0], 0, content?.Length ?? 0);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
            try
            {
                string[] lines = RunningProgram.Run(typeof(ComponentsInProgramTests).GetMethod("AddThenRemove"));
                // The first pass shows the converter unchecked and installs it; the second shows
                // it as installed and removes it, leaving its folder absent and the program's file
                // in place.
                Assert.Equal(new[] { "dialog DRARINIXLoginWizard: Login to EnSuite", "components: NX Converter",
                    "document: Connecting to server ... | Downloading   1 of   1 file(s) | Download is completed successfully.", "converter installed",
                    "components: NX Converter (installed)", "document: Uninstall environment setting is completed successfully.", "converter absent", "exited" }, lines);
            }
            finally
            {
                listener.Close();
            }
        }
    }
}
