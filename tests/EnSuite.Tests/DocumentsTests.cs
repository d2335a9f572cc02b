/*
 * Tests the image, file search and web page documents against real files in a temporary folder
 * that each test instance creates in its constructor and deletes, contents and all, in Dispose.
 * The image test picks markup tools by key through the document's ProcessFeature and draws them
 * with mouse events raised by reflection on the picture box, then saves and reads the results
 * back. The search and web page tests give their documents an IAppInterface made from the App
 * proxy, which answers the application menu and the search filter and returns null for any other
 * call. Protected members are reached by reflection or through small subclasses of SearchFiles and
 * WebPageDocument.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using DRARINIX.Documents;
using DRARINIX.EnSuiteUIUtility;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace EnSuite.Tests
{
    public class DocumentsTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, and the "N" GUID (32 hex digits, no dashes)
        /// gives each instance a folder of its own.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "DocumentsTests" + Guid.NewGuid().ToString("N"));

        public DocumentsTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            // The search test's locked stream is closed by its using block before this runs, so
            // the recursive delete can remove every file.
            Directory.Delete(folder, true);
        }

        // The application the documents belong to: its menu, and the search filter that passes the files unchanged.
        private class App : RealProxy
        {
            /// <summary>
            /// Handed out for get_ApplicationMenu; the web page test adds its GoBackward tool here
            /// and watches the document enable and disable it.
            /// </summary>
            public readonly UltraToolbarsManager Menu = new UltraToolbarsManager();

            public App() : base(typeof(IAppInterface)) { }

            public override IMessage Invoke(IMessage msg)
            {
                IMethodCallMessage call = (IMethodCallMessage)msg;
                // A property read arrives as its getter's name. FilterSearchFileList returns its
                // first argument, so the file list passes through unchanged.
                object result = call.MethodName == "get_ApplicationMenu" ? Menu : call.MethodName == "FilterSearchFileList" ? call.Args[0] : null;
                // No out arguments (null, 0); the call's own context is passed back with the
                // result.
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        private static void Raise(Control control, string method, MouseButtons button, Point point)
        {
            // Calls Control's protected OnMouseDown, OnMouseMove or OnMouseUp with one click and
            // no wheel delta.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { new MouseEventArgs(button, 1, point.X, point.Y, 0) });
        }

        private static void Drag(ImageControl control, Point from, Point to)
        {
            Raise(control.m_PictureBox, "OnMouseDown", MouseButtons.Left, from);
            // Only one move event, so a tool sees just the start and end points of the drag.
            Raise(control.m_PictureBox, "OnMouseMove", MouseButtons.Left, to);
            Raise(control.m_PictureBox, "OnMouseUp", MouseButtons.Left, to);
        }

        private static void Tool(ImageDocument document, string key)
        {
            ((IFormatDocument)document).ProcessFeature(null, null, new ButtonTool(key), null);
        }

        // Each markup kind is drawn with the mouse on an opened image (the tool taken by the document's tool handler);
        // one is undone; the image is saved as .esimg (markups kept) and as .png (markups drawn in), and both files are
        // read back. A save into a folder that cannot be written fails.
        [Fact]
        public void ImageDocumentDrawsMarkupsUndoesAndSavesThem()
        {
            string imageFile = Path.Combine(folder, "picture.png");
            using (Bitmap bitmap = new Bitmap(200, 100))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                    graphics.Clear(Color.White);
                bitmap.Save(imageFile, ImageFormat.Png);
            }
            using (ImageDocument document = new ImageDocument(imageFile, DOCUMENTSTATE.LOADED))
            {
                ImageControl control = document.m_ImageControl;
                Assert.Equal(new Size(200, 100), control.ApparentImageSize);

                Tool(document, "MarkUp Line");
                Drag(control, new Point(20, 10), new Point(180, 10));
                Tool(document, "MarkUp Rectangle");
                Drag(control, new Point(20, 30), new Point(60, 60));
                Tool(document, "MarkUp Rounded Rectangle");
                Drag(control, new Point(70, 30), new Point(110, 60));
                Tool(document, "MarkUp Ellipse");
                Drag(control, new Point(120, 30), new Point(150, 60));
                Tool(document, "MarkUp Cloud");
                Drag(control, new Point(155, 30), new Point(195, 60));
                Tool(document, "MarkUp Text");
                // Taken before the drag because, once OK is pressed, a new InsertText replaces it.
                InsertText text = (InsertText)control.MouseEventInterface;
                Drag(control, new Point(20, 65), new Point(120, 95));
                // The text box's dialog: the text is typed, then OK.
                MarkUpTextForm dialog = null;
                foreach (Control child in control.Controls)
                    dialog = child as MarkUpTextForm ?? dialog;
                Assert.NotNull(dialog);
                text.Text = "Note";
                text.Font = new Font(FontFamily.GenericSansSerif, 10f);
                // The text and font are set on the InsertText, then the dialog's private OK
                // handler runs with a null sender.
                typeof(MarkUpTextForm).GetMethod("OKButton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, EventArgs.Empty });

                // The list holds the newest markup first, the reverse of the drawing order.
                Assert.Equal(new[] { "TEXT_RECTANGLE", "CLOUD", "ELLIPSE", "ROUNDED_RECTANGLE", "RECTANGLE", "LINE" }, Names(control));
                Assert.Equal(DOCUMENTSTATE.MODIFIED, document.DocumentState);
                Assert.IsType<InsertText>(control.MouseEventInterface);
                Assert.NotSame(text, control.MouseEventInterface);

                // Undo takes off the newest markup, the text box.
                Tool(document, "MarkUp Undo");
                Assert.Equal(new[] { "CLOUD", "ELLIPSE", "ROUNDED_RECTANGLE", "RECTANGLE", "LINE" }, Names(control));

                string esimg = Path.Combine(folder, "picture.esimg");
                // The .esimg extension keeps the markups as objects; version and file type are
                // null, so the extension alone chooses the format.
                Assert.True(((IFormatDocument)document).SaveAs(ref esimg, null, null));
                using (ImageDocument reopened = new ImageDocument(esimg, DOCUMENTSTATE.LOADED))
                {
                    Assert.Equal(new[] { "CLOUD", "ELLIPSE", "ROUNDED_RECTANGLE", "RECTANGLE", "LINE" }, Names(reopened.m_ImageControl));
                    // Index 4 is the line, the oldest of five; it was dragged from (20, 10) and
                    // reads back as (21, 11), so the test also pins that one-pixel shift.
                    Assert.Equal(new Point(21, 11), reopened.m_ImageControl.IMarkUpList[4].StartPoint);
                }

                // A folder that cannot be written (here one that is not there) takes no file, and the save says so.
                string lost = Path.Combine(folder, "gone", "marked.png");
                Assert.False(((IFormatDocument)document).SaveAs(ref lost, null, null));
                // Nor does a type that no image format is listed for; a new document keeps its only file.
                string copy = Path.Combine(folder, "new.png");
                File.Copy(imageFile, copy);
                // A NEW document saving to an unlisted type must fail without touching the copy it
                // was opened from.
                using (ImageDocument created = new ImageDocument(copy, DOCUMENTSTATE.NEW))
                {
                    string unlisted = Path.Combine(folder, "new.webp");
                    Assert.False(((IFormatDocument)created).SaveAs(ref unlisted, null, null));
                    Assert.True(File.Exists(copy));
                }

                string png = Path.Combine(folder, "marked.png");
                Assert.True(((IFormatDocument)document).SaveAs(ref png, null, null));
                using (Bitmap saved = new Bitmap(png))
                {
                    Assert.Equal(new Size(200, 100), saved.Size);
                    // (100, 11) lies on the red line. (100, 90) lies inside the undone text box's
                    // drag (x 20 to 120, y 65 to 95), so white there shows the undone markup is
                    // not drawn into the PNG.
                    Color onLine = saved.GetPixel(100, 11);
                    Assert.True(onLine.R > 200 && onLine.G < 100 && onLine.B < 100, onLine.ToString());
                    Assert.Equal(Color.White.ToArgb(), saved.GetPixel(100, 90).ToArgb());
                }
            }
        }

        private static string[] Names(ImageControl control)
        {
            // Copies the names in the list's own order, newest first.
            string[] names = new string[control.IMarkUpList.Count];
            for (int i = 0; i < names.Length; i++)
                names[i] = control.IMarkUpList[i].Name;
            return names;
        }

        private class Search : SearchFiles
        {
            public string[] Find(string folder, string name, string phrase)
            {
                // Fills the form's folder, name and phrase fields directly, as a user would type
                // them.
                m_comDrives.Text = folder;
                m_partfileName.Text = name;
                m_phrasefile.Text = phrase;
                // The icon of .txt files is known (the shell's icons and the program's own Images\Ensuite.ico
                // are not at hand in the test host).
                Infragistics.Win.Appearance icon = new Infragistics.Win.Appearance(".txt_Small");
                icon.Image = new Bitmap(16, 16);
                m_lstView.Appearances.Add(icon);
                // The name field's exit handler runs before the search, as when a user leaves the
                // field and then clicks Search.
                m_partfileName_AfterExitEditMode(null, EventArgs.Empty);
                m_btnSearch_Click(null, EventArgs.Empty);
                ArrayList found = new ArrayList();
                foreach (Infragistics.Win.UltraWinListView.UltraListViewItem item in m_lstView.Items)
                    found.Add(item.Text);
                // Sorted so the comparison does not depend on the order the list view received the
                // items.
                found.Sort();
                return (string[])found.ToArray(typeof(string));
            }
        }

        // A folder is searched (sub folders too) for files by name and by a phrase in them. A file that cannot be
        // opened (another program holds it) does not match, and the search goes on.
        [Fact]
        public void SearchFindsFilesByNameAndPhrase()
        {
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            // gear1 matches name and phrase; gear2 lacks the phrase; sub/gear3 has "Torque", so
            // the phrase match ignores case and reaches sub folders; shaft fails the name; gear0
            // is locked. Expected: gear1.txt and gear3.txt.
            File.WriteAllText(Path.Combine(folder, "gear1.txt"), "max torque 20 Nm");
            File.WriteAllText(Path.Combine(folder, "gear2.txt"), "speed 3000");
            File.WriteAllText(Path.Combine(folder, "sub", "gear3.txt"), "Torque 12");
            File.WriteAllText(Path.Combine(folder, "shaft.txt"), "torque 5");
            File.WriteAllText(Path.Combine(folder, "gear0.txt"), "torque 1");
            // FileShare.None keeps gear0.txt from being opened by anyone else until the search is
            // done.
            using (new FileStream(Path.Combine(folder, "gear0.txt"), FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            using (Search search = new Search())
            {
                search.MainApplication = (IAppInterface)new App().GetTransparentProxy();
                Assert.Equal(new[] { "gear1.txt", "gear3.txt" }, search.Find(folder, "gear", "torque"));
            }
        }

        private class WebPage : WebPageDocument
        {
            public WebPage(string url) : base(url, null, true) { }

            /// <summary>
            /// Exposes the document's protected browser and status bar to the assertions.
            /// </summary>
            public Uri Source { get { return m_webBrowser.Source; } }

            public string Status { get { return m_StatusBar.Panels[0].Text; } }
        }

        // A web page opens on a file URL, takes its title, goes to a second page and back through the Back tool.
        [Fact]
        public void WebPageOpensAFileUrlAndGoesBack()
        {
            string first = Path.Combine(folder, "first.html");
            string second = Path.Combine(folder, "second.html");
            File.WriteAllText(first, "<html><head><title>First page</title></head><body>one</body></html>");
            File.WriteAllText(second, "<html><head><title>Second page</title></head><body>two</body></html>");
            App application = new App();
            // Put on the menu the proxy returns, which is where the document reaches the tool to
            // enable or disable it.
            ButtonTool back = new ButtonTool("GoBackward");
            application.Menu.Tools.Add(back);
            using (WebPage page = new WebPage(new Uri(first).AbsoluteUri))
            {
                page.MainApplication = (IAppInterface)application.GetTransparentProxy();
                page.Show();
                // The document takes its name from the page's title element.
                Assert.Equal("First page", page.DocumentName);
                page.OpenURL(new Uri(second).AbsoluteUri, null);
                Assert.Equal("Second page", page.Status);
                Assert.True(back.SharedProps.Enabled);

                // Raises the toolbar's protected tool click for Back, with null event arguments.
                typeof(UltraToolbarsManager).GetMethod("OnToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(application.Menu, new object[] { back, null });
                Assert.Equal(new Uri(first), page.Source);
                Assert.Equal("First page", page.Status);
                // Back with no earlier page left is disabled again.
                Assert.False(back.SharedProps.Enabled);
                // Closed inside the using block so the form is shut down before it is disposed.
                page.Close();
            }
        }
    }
}
