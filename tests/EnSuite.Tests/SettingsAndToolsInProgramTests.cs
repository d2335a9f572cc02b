/*
 * Drives options, file search, publication, sending and favourite tools through the running
 * program and checks what they print. Each public static int method is a driver body:
 * RunningProgram.Run builds it into a program of its own, which queues UI steps for
 * RunningProgram.Start and prints lines after "> ", and the matching [Fact] asserts on those
 * lines. A step that opens a modal dialog goes through ShowModal, and the step after it drives
 * that dialog and then sets AutoClose back. Settings and Favourites run twice: the first run calls
 * Restart once its application has ended, and the second, told apart by Restarted, checks what the
 * first saved in the same HOME.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using DRARINIX.CADDocuments;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.LorlaLio;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Xunit;
using static EnSuite.Tests.TestForms;

namespace EnSuite.Tests
{
    // Options, search, publication, send and favourites in the running program. A restart is a second start of the
    // driver's own program, in the same HOME, once the first application has ended.
    public class SettingsAndToolsInProgramTests
    {
        /// <summary>
        /// An ASCII STL solid of one triangle; {0} becomes the solid's name, so each file written
        /// from it carries its own text, which the search by phrase can match.
        /// </summary>
        private const string Stl = "solid {0}\nfacet normal 0 0 1\nouter loop\nvertex 0 0 0\nvertex 1 0 0\nvertex 0 1 0\nendloop\nendfacet\nendsolid\n";

        /// <summary>
        /// Run sets HOME to the driver's own temporary folder, so files written under it land there
        /// and are deleted with it.
        /// </summary>
        private static string Home { get { return Environment.GetEnvironmentVariable("HOME"); } }

        /// <summary>
        /// The first start gets no arguments and Restart passes "restart", so any argument beyond
        /// the program's own path marks the second start.
        /// </summary>
        private static bool Restarted { get { return Environment.GetCommandLineArgs().Length > 1; } }

        /// <summary>
        /// Invokes a method by name, public or not, looking in the target's type and then in each
        /// base type in turn. DeclaredOnly with this walk is needed because a private method
        /// declared on a base type is not found through the derived type. Throws
        /// MissingMethodException when no type in the chain declares the name; the arguments go to
        /// Invoke as they are.
        /// </summary>
        private static object Call(object target, string method, params object[] args)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo info = type.GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (info != null)
                    return info.Invoke(target, args);
            }
            throw new MissingMethodException(method);
        }

        /// <summary>
        /// The first open form whose type's short name matches, or null; steps use it to reach a
        /// dialog the step before opened.
        /// </summary>
        private static Form OpenForm(string typeName)
        {
            foreach (Form form in Application.OpenForms)
                if (form.GetType().Name == typeName)
                    return form;
            return null;
        }

        // The driver's program started again (after the first application has ended), its lines passed on.
        private static void Restart()
        {
            // Starts this same driver program with one argument, so Restarted is true there; the
            // child takes this process's environment, HOME and PATH included.
            var psi = new ProcessStartInfo("mono", "\"" + Assembly.GetEntryAssembly().Location + "\" restart") { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(psi))
            {
                // Reading all output before WaitForExit keeps the child from blocking on a full
                // pipe, and writing it out here lets the outer Run collect the child's "> " lines
                // along with this program's own.
                Console.Write(process.StandardOutput.ReadToEnd());
                process.WaitForExit();
            }
        }

        /// <summary>
        /// Opens a modal dialog without blocking the step: AutoClose is turned off so the closer
        /// timer leaves the dialog alone, and BeginInvoke queues the call so the step returns. The
        /// timer's next tick, raised inside the modal loop, then runs the step that drives the
        /// dialog; that step must set AutoClose back to true.
        /// </summary>
        private static void ShowModal(Action show)
        {
            RunningProgram.AutoClose = false;
            RunningProgram.Window.BeginInvoke(show);
        }

        /// <summary>
        /// First start: changes two settings pages, confirms, and prints the saved UI
        /// configuration's sections and the window size. Second start: goes through the
        /// registration, then prints the settings read back and the window size again.
        /// </summary>
        public static int Settings()
        {
            var steps = new Queue<Action>();
            if (!Restarted)
            {
                steps.Enqueue(() => ShowModal(() => RunningProgram.App.ShowSettingsUI()));
                steps.Enqueue(() =>
                {
                    // The step before opened this dialog; each settings module hands back its
                    // page, and the radio choices are set by index on the update page and on the
                    // graphics page.
                    Form options = OpenForm("Preferences");
                    foreach (ISettings module in Field<ArrayList>(options, "ArrSaveSettings"))
                    {
                        object pages = module.GetSettingsUI();
                        if (pages is CommonPreferences)
                            Field<UltraOptionSet>(pages, "drarinixUpdateRadioButton").CheckedIndex = 0;
                        if (pages is GraphicsSettingsUI)
                            Field<UltraOptionSet>(pages, "drarinixDisplayQualityRadioButton").CheckedIndex = 2;
                    }
                    // This click confirms the dialog; the UI config file is read only afterwards,
                    // so the sections listed are those the confirm wrote.
                    Field<Button>(options, "drarinixButtonNext").PerformClick();
                    XmlDocument config = new XmlDocument();
                    config.Load(DRARINIXSettings.GetUICFGpath());
                    var sections = new List<string>();
                    foreach (XmlNode section in config.DocumentElement.ChildNodes)
                        sections.Add(section.Name);
                    // Sorted so the asserted list does not depend on the order in which the
                    // sections were written.
                    sections.Sort();
                    Console.WriteLine("> confirmed " + options.DialogResult + "; UI config: " + string.Join(",", sections));
                    Console.WriteLine("> window " + RunningProgram.Window.Size);
                    RunningProgram.AutoClose = true;
                });
            }
            else
            {
                // Its UI config holds no e-mail yet: the start asks for the licence agreement and the registration.
                var register = new System.Windows.Forms.Timer { Interval = 1000 };
                // A timer of its own, because the wizard shows during the start, before the main
                // window and so before any step can run. Each tick with the wizard visible prints
                // the selected tab's index and clicks next, walking the tabs one per second; on
                // tab 2 the contact boxes are filled first so that next can pass it.
                register.Tick += delegate
                {
                    Form wizard = OpenForm("DRARINIXRegistrationWizard");
                    if (wizard == null || !wizard.Visible)
                        return;
                    UltraTab tab = Field<UltraTabControl>(wizard, "drarinixTabControl1").SelectedTab;
                    if (tab.Index == 2)
                    {
                        foreach (string box in new[] { "drarinixNameEditBox", "drarinixCompanyNameEditBox", "drarinixCompanyAddressEditBox1", "drarinixPhoneNumEditBox" })
                            Field<Control>(wizard, box).Text = "1";
                        Field<Control>(wizard, "drarinixEMailEditBox").Text = "user@example.com";
                    }
                    Console.WriteLine("> registration " + tab.Index);
                    Field<Button>(wizard, "drarinixButtonNext").PerformClick();
                };
                register.Start();
                // Runs only once the registration is over and the main window shows; the values
                // printed are read back from the settings the first start confirmed.
                steps.Enqueue(() => Console.WriteLine("> restarted: " + RunningProgram.Window.Text + "; update " + GeneralSettings.CommonSettings.updateState +
                    ", display quality " + GraphicsSettings.displayQuality + ", e-mail " + DRARINIXSettings.ProfileSettings.userEmail));
                steps.Enqueue(() => Console.WriteLine("> window " + RunningProgram.Window.Size));
            }
            RunningProgram.Start(steps);
            // Start returns only after the application has exited, so the second start never
            // overlaps the first application.
            if (!Restarted)
                Restart();
            return 0;
        }

        // Options changed on two pages are kept after Confirm and a restart. Confirm writes the UI configuration with
        // both its sections (the proxy alone made the next start throw); as it holds no e-mail yet, the next start
        // asks for the registration, and then shows the main window with the options and its size kept.
        [Fact]
        public void OptionsOnTwoPagesAreKeptAfterConfirmAndARestart()
        {
            // Holds the lines of both starts: those of the second come through Restart's output.
            string[] lines = RunningProgram.Run(typeof(SettingsAndToolsInProgramTests).GetMethod("Settings"));
            string all = string.Join("\n", lines);
            // The registration lines show that the second start reached both the wizard's first
            // page and its contact page.
            Assert.Contains("confirmed OK; UI config: Mapped_Folders_List,Profile_Settings,Proxy_Settings", lines);
            Assert.Contains("registration 0", lines);
            Assert.Contains("registration 2", lines);
            // An index above 0 means the line is not the first one printed; the settings must read
            // back as AutoUpdate and 2, from the indices 0 and 2 chosen on the first start.
            Assert.True(Array.FindIndex(lines, l => l.StartsWith("restarted: EnSuite") && l.EndsWith("update AutoUpdate, display quality 2, e-mail user@example.com")) > 0, all);
            // One "exited" from each start shows both applications ended.
            Assert.Equal(2, Array.FindAll(lines, l => l == "exited").Length);
            string[] sizes = Array.FindAll(lines, l => l.StartsWith("window "));
            // One size is printed per start; equal sizes mean the window's size was kept.
            Assert.True(sizes.Length == 2 && sizes[0] == sizes[1], all);
        }

        /// <summary>
        /// Writes four STL files under HOME/parts, creates a search document and runs four searches
        /// on it, each printing the sorted file names found.
        /// </summary>
        public static int Search()
        {
            string folder = Path.Combine(Home, "parts");
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            // Only gear1, gear3 (in the sub folder, with a capital T) and shaft hold "torque";
            // gear2 does not, and shaft does not match the name "gear".
            File.WriteAllText(Path.Combine(folder, "gear1.stl"), string.Format(Stl, "max torque 20"));
            File.WriteAllText(Path.Combine(folder, "gear2.stl"), string.Format(Stl, "speed 3000"));
            File.WriteAllText(Path.Combine(folder, "sub", "gear3.stl"), string.Format(Stl, "Torque 12"));
            File.WriteAllText(Path.Combine(folder, "shaft.stl"), string.Format(Stl, "torque 5"));
            object search = null;
            // Fills the document's folder, name and phrase boxes and calls their handlers
            // directly, as leaving the name box and clicking Search would. The list view then
            // holds the results, sorted so the line compares. A folder that does not exist prints
            // no line here; its message comes as a dialog, which the closer prints.
            Action<string, string, string> find = (dir, name, phrase) =>
            {
                Field<Control>(search, "m_comDrives").Text = dir;
                Field<Control>(search, "m_partfileName").Text = name;
                Field<Control>(search, "m_phrasefile").Text = phrase;
                Call(search, "m_partfileName_AfterExitEditMode", null, EventArgs.Empty);
                Call(search, "m_btnSearch_Click", null, EventArgs.Empty);
                var found = new List<string>();
                foreach (UltraListViewItem item in Field<UltraListView>(search, "m_lstView").Items)
                    found.Add(item.Text);
                found.Sort();
                if (Directory.Exists(dir))
                    Console.WriteLine("> '" + name + "' '" + phrase + "': " + string.Join(",", found));
            };
            var steps = new Queue<Action>();
            // Captured by the later steps; steps run in queue order, so it is set before the first
            // find.
            steps.Enqueue(() => search = RunningProgram.Create(DOCUMENTTYPE.SEARCH, new object[] { "Search Files" }));
            steps.Enqueue(() => find(folder, "gear", ""));
            steps.Enqueue(() => find(folder, "", "torque"));
            steps.Enqueue(() => find(folder, "gear", "torque"));
            // A folder that does not exist: the test expects a notification dialog titled with the
            // document's name.
            steps.Enqueue(() => find(Path.Combine(folder, "none"), "gear", ""));
            RunningProgram.Start(steps);
            return 0;
        }

        // A folder typed into the search document is searched (sub folders too) by name, by a phrase in the files and
        // by both, among the file types the program opens; a folder that does not exist gets its message.
        [Fact]
        public void SearchFindsFilesOfATypedFolderByNameAndPhrase()
        {
            string[] lines = RunningProgram.Run(typeof(SettingsAndToolsInProgramTests).GetMethod("Search"));
            string all = string.Join("\n", lines);
            // Trace: name "gear" matches gear1, gear2 and gear3 from the sub folder; phrase
            // "torque" matches gear1, gear3 and shaft whatever the case; both together leave gear1
            // and gear3.
            Assert.True(Array.IndexOf(lines, "'gear' '': gear1.stl,gear2.stl,gear3.stl") > 0, all);
            Assert.True(Array.IndexOf(lines, "'' 'torque': gear1.stl,gear3.stl,shaft.stl") > 0, all);
            Assert.True(Array.IndexOf(lines, "'gear' 'torque': gear1.stl,gear3.stl") > 0, all);
            Assert.Contains("dialog DRARINIXNotificationMsgWindow: Search Files", lines);
        }

        /// <summary>
        /// Creates a new publication the way its tool does, picks a template, then prints the
        /// documents, page count and state and tries to save it.
        /// </summary>
        public static int Publish()
        {
            IFormatDocument publication = null;
            var steps = new Queue<Action>();
            // As the New Publish Document tool creates it, behind its licence check.
            steps.Enqueue(() => ShowModal(() => publication = (IFormatDocument)RunningProgram.Create(DOCUMENTTYPE.ESPUBLISH, new object[] { Path.GetTempPath() + "Untitled.ESPUB", DOCUMENTSTATE.NEW })));
            // Create is still waiting inside the template dialog's modal loop, so publication
            // stays null until OK is clicked here; item 1 picks the second template.
            steps.Enqueue(() =>
            {
                Form templates = OpenForm("EsTemplateDlg");
                ListView list = Field<ListView>(templates, "m_TemplateList");
                list.Items[1].Selected = true;
                Console.WriteLine("> " + templates.Text + ": " + list.Items.Count + " templates");
                Field<Button>(templates, "m_OkButton").PerformClick();
                RunningProgram.AutoClose = true;
            });
            steps.Enqueue(() =>
            {
                // Runs after Create has returned, so publication is set; the page count is read
                // through the control's property getter called by name.
                object control = Field<object>(publication, "esPublicationCtrl");
                Console.WriteLine("> " + RunningProgram.Documents() + "; pages " + Call(control, "get_PageCount") + ", state " + publication.DocumentState);
                string file = Path.Combine(Home, "pub.espub");
                try
                {
                    // An exception from the save is printed instead of failing the step, so the
                    // test can check its type and message.
                    Console.WriteLine("> saved " + publication.SaveAs(ref file, null, null));
                }
                catch (Exception e)
                {
                    Console.WriteLine("> save: " + e.GetType().Name + " " + e.Message);
                }
            });
            RunningProgram.Start(steps);
            return 0;
        }

        // A new publication opens without a file of its own, takes a page from the chosen template, and saving it
        // reaches WPF (its FixedDocument), which Mono does not have.
        [Fact]
        public void NewPublicationTakesAPageAndReachesWpfOnSave()
        {
            string[] lines = RunningProgram.Run(typeof(SettingsAndToolsInProgramTests).GetMethod("Publish"));
            string all = string.Join("\n", lines);
            // The save's exception is printed as "save:", so "step failed" could come only from
            // some other step.
            Assert.DoesNotContain("step failed", all);
            Assert.Contains("Add Page: 5 templates", lines);
            // Documents prints each open document's type number and name: the start page and the
            // new publication, with one page from the template and still NEW.
            Assert.Contains("1 Start Page, 16 Untitled.ESPUB; pages 1, state NEW", lines);
            Assert.True(Array.FindIndex(lines, l => l.StartsWith("save: FileNotFoundException") && l.Contains("PresentationFramework")) > 0, all);
        }

        // An FTP server on this machine that takes uploads and logs the commands it gets.
        private static string FtpServer(StringBuilder log)
        {
            // Port 0 lets the system pick a free port; the URL returned carries the port chosen.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            new Thread(() =>
            {
                // Serves one control connection at a time for as long as the process runs; the
                // thread is a background one so it does not keep the program alive.
                while (true)
                {
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        var reader = new StreamReader(client.GetStream());
                        var writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" };
                        writer.WriteLine("220 ready");
                        TcpListener data = null;
                        // Each command is logged followed by ";", except PASS lines, whose
                        // password is left out; the lock pairs with the one in Send's last step,
                        // which reads the log from another thread.
                        for (string line; (line = reader.ReadLine()) != null && !line.StartsWith("QUIT");)
                        {
                            lock (log)
                                log.Append(line.StartsWith("PASS") ? "" : line + ";");
                            if (line.StartsWith("PASV"))
                            {
                                // Passive mode opens a new data listener for each transfer and
                                // sends its port as two bytes, high then low: port 50000 gives
                                // 195,80, as 195 × 256 + 80 = 50000.
                                data = new TcpListener(IPAddress.Loopback, 0);
                                data.Start();
                                int port = ((IPEndPoint)data.LocalEndpoint).Port;
                                writer.WriteLine("227 Passive (127,0,0,1," + port / 256 + "," + port % 256 + ")");
                            }
                            else if (line.StartsWith("STOR"))
                            {
                                writer.WriteLine("150 send");
                                // Takes the single upload on the data listener and discards its
                                // bytes; only the STOR line with the name is kept in the log.
                                using (TcpClient transfer = data.AcceptTcpClient())
                                    transfer.GetStream().CopyTo(Stream.Null);
                                data.Stop();
                                writer.WriteLine("226 stored");
                            }
                            else
                                writer.WriteLine(line.StartsWith("USER") ? "331 password" : line.StartsWith("PASS") ? "230 in" : line.StartsWith("PWD") ? "257 \"/\"" : "200 ok");
                        }
                        writer.WriteLine("221 bye");
                    }
                }
            }) { IsBackground = true }.Start();
            return "localhost:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/in";
        }

        /// <summary>
        /// Sets up a mail program and an FTP server on this machine, opens two files and sends them
        /// with the Send dialog, printing the result page, the mail program's arguments and the FTP
        /// log.
        /// </summary>
        public static int Send()
        {
            // The mail program: a script on PATH that keeps its arguments.
            string bin = Path.Combine(Home, "bin");
            Directory.CreateDirectory(bin);
            // The script writes its arguments, each followed by a space, to HOME/mail.txt, which
            // the last step reads back.
            File.WriteAllText(Path.Combine(bin, "xdg-email"), "#!/bin/sh\nprintf '%s ' \"$@\" > \"$HOME/mail.txt\"\n");
            Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-email")).WaitForExit();
            // Prepending makes this script the first one found; programs started from this process
            // take PATH from it.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
            var ftp = new StringBuilder();
            string server = FtpServer(ftp);
            var steps = new Queue<Action>();
            steps.Enqueue(() =>
            {
                foreach (string name in new[] { "one", "two" })
                {
                    // Each file opened this way becomes a document, so the Send dialog lists both.
                    File.WriteAllText(Path.Combine(Home, name + ".stl"), string.Format(Stl, name));
                    RunningProgram.Open(Path.Combine(Home, name + ".stl"), false);
                }
            });
            // The Send tool behind its licence check.
            steps.Enqueue(() => ShowModal(() => RunningProgram.App.SendEmail()));
            steps.Enqueue(() =>
            {
                Form send = OpenForm("DRARINIXSendDialog");
                Field<Control>(send, "drarinixMailToBox").Text = "a@example.com; b@example.com";
                Field<CheckBox>(send, "drarinixFtpCheckBox").Checked = true;
                Field<Control>(send, "cceftpComboBox").Text = server;
                Field<Control>(send, "drarinixLoginBox").Text = "user";
                UltraListView files = Field<UltraListView>(send, "drarinixSelectedFileListView");
                foreach (UltraListViewItem item in files.Items)
                    files.SelectedItems.Add(item);
                Field<Button>(send, "drarinixButtonNext").PerformClick();
                string result = Field<Control>(send, "drarinixProblemLabel").Text;
                // The label's lines are joined with "; " so the whole result fits one printed
                // line.
                Console.WriteLine("> result: " + string.Join("; ", result.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries)));
                // HOME is shown as ~ so the asserted line does not depend on the temporary folder.
                Console.WriteLine("> mail program: " + File.ReadAllText(Path.Combine(Home, "mail.txt")).Replace(Home, "~"));
                lock (ftp)
                    Console.WriteLine("> ftp: " + ftp);
                RunningProgram.AutoClose = true;
            });
            RunningProgram.Start(steps);
            return 0;
        }

        // Two open files are sent by mail to two recipients (the mail program gets them) and by FTP (the server
        // gets them into the folder given), and the result page says so.
        [Fact]
        public void SendStartsTheMailProgramWithTheFilesAndUploadsThem()
        {
            string[] lines = RunningProgram.Run(typeof(SettingsAndToolsInProgramTests).GetMethod("Send"));
            string all = string.Join("\n", lines);
            Assert.True(Array.IndexOf(lines, "result: Mail - The message was successfully sent; Ftp   - All files have been successfully uploaded to Ftp Server") > 0, all);
            // The trailing space comes from the script's printf, which puts one after every
            // argument.
            Assert.True(Array.IndexOf(lines, "mail program: --subject one.stl, two.stl --attach ~/one.stl --attach ~/two.stl a@example.com b@example.com ") > 0, all);
            Assert.True(Array.FindIndex(lines, l => l.StartsWith("ftp: USER user;") && l.Contains("STOR in/one.stl;") && l.Contains("STOR in/two.stl;")) > 0, all);
        }

        /// <summary>
        /// The tool keys in the Favorites group of the Home ribbon tab, comma-joined, or an empty
        /// string while that group does not exist.
        /// </summary>
        private static string Favorites()
        {
            RibbonGroupsCollection groups = RunningProgram.App.ApplicationMenu.Ribbon.Tabs["Home"].Groups;
            var tools = new List<string>();
            if (groups.Exists("Favorites"))
                foreach (ToolBase tool in groups["Favorites"].Tools)
                    tools.Add(tool.Key);
            return string.Join(",", tools);
        }

        /// <summary>
        /// First start: opens a model, adds two favourite tools, prints them and opens the
        /// thumbnail associations, then restarts. Second start: finds the favourites kept and
        /// removes the first one.
        /// </summary>
        public static int Favourites()
        {
            short model = 0;
            var steps = new Queue<Action>();
            steps.Enqueue(() =>
            {
                File.WriteAllText(Path.Combine(Home, "one.stl"), string.Format(Stl, "one"));
                // The model's document type decides below which tools may be added.
                model = RunningProgram.Open(Path.Combine(Home, "one.stl"), false).GetDocumentType();
                Console.WriteLine("> favourites: " + Favorites());
            });
            // The Favorites tool behind its licence check.
            steps.Enqueue(() => ShowModal(() => Call(RunningProgram.UI, "FavoritesToolsClick")));
            steps.Enqueue(() =>
            {
                Form dialog = OpenForm("CustomizeFavoriteTools");
                UltraListView available = Field<UltraListView>(dialog, "AvailableToolsListView");
                UltraListView chosen = Field<UltraListView>(dialog, "CustomizedToolsListView");
                if (!Restarted)
                {
                    // Sets the dialog's option to index 1, then selects at most two available
                    // tools whose feature lists the model's document type among its types.
                    Field<UltraOptionSet>(dialog, "drarinixCustomizeOptSet").CheckedIndex = 1;
                    // Two tools of the model's ribbon.
                    foreach (UltraListViewItem item in available.Items)
                        if (available.SelectedItems.Count < 2 && Array.IndexOf(AppProfiles.GetAppProfileObj().GetFeatureDocumentType(item.Key), model) >= 0)
                            available.SelectedItems.Add(item);
                    Field<Button>(dialog, "AddToolBtn").PerformClick();
                }
                else
                {
                    // On the second start the kept list is not empty, so its first item is
                    // removed.
                    chosen.SelectedItems.Add(chosen.Items[0]);
                    Field<Button>(dialog, "RemoveToolBtn").PerformClick();
                }
                var names = new List<string>();
                foreach (UltraListViewItem item in chosen.Items)
                    names.Add(AppProfiles.GetAppProfileObj().GetFeatureName(Convert.ToInt32(item.Key)));
                Console.WriteLine("> chosen: " + string.Join(",", names) + ",Other Tools");
                Field<Button>(dialog, "SaveBtn").PerformClick();
                RunningProgram.AutoClose = true;
            });
            steps.Enqueue(() => Console.WriteLine("> favourites: " + Favorites()));
            if (!Restarted)
            {
                // With the thumbnail component installed, its associations show.
                steps.Enqueue(() =>
                {
                    // Run points Mono's registry into the driver's folder, so this key is created
                    // afresh for each run.
                    using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\CADThumbnail"))
                        key.SetValue("DisplayName", "CAD Thumbnail");
                    ShowModal(() => Call(RunningProgram.UI, "ThumbNailAssociationsClick"));
                });
                steps.Enqueue(() =>
                {
                    Form associations = OpenForm("ViewThumbNailAssociations");
                    Console.WriteLine("> " + associations.Text + ": " + Field<UltraListView>(associations, "ExtnsListView").Items.Count + " file types");
                    // Closed by the step itself, since AutoClose is still off.
                    associations.Close();
                    RunningProgram.AutoClose = true;
                });
            }
            RunningProgram.Start(steps);
            if (!Restarted)
                Restart();
            return 0;
        }

        // Two favourite tools chosen in the favourites dialog show in the Favorites group of a model's ribbon, are
        // there again after a restart, and one is removed; the thumbnail associations open and list the file types.
        [Fact]
        public void FavouritesAreAddedKeptAfterARestartAndRemoved()
        {
            string[] lines = RunningProgram.Run(typeof(SettingsAndToolsInProgramTests).GetMethod("Favourites"));
            string all = string.Join("\n", lines);
            string[] chosen = Array.FindAll(lines, l => l.StartsWith("chosen: "));
            string[] shown = Array.FindAll(lines, l => l.StartsWith("favourites: "));
            // Each start prints one chosen line and two favourites lines, one before its change
            // and one after.
            Assert.True(chosen.Length == 2 && shown.Length == 4, all);
            Assert.Equal("favourites: ", shown[0]);
            // Substring drops the "chosen: " (8 characters) and "favourites: " (12) prefixes.
            // Trace: nothing at first, two tools plus Other Tools after adding (3 parts), the same
            // after the restart, and 2 parts once one is removed.
            Assert.Equal(chosen[0].Substring(8), shown[1].Substring(12));
            Assert.Equal(shown[1], shown[2]);
            Assert.Equal(chosen[1].Substring(8), shown[3].Substring(12));
            Assert.Equal(3, shown[1].Split(',').Length);
            Assert.Equal(2, shown[3].Split(',').Length);
            Assert.Contains("Thumbnails: 16 file types", lines);
        }
    }
}
