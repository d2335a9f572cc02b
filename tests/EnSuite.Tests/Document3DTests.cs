using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRARINIX.CADDocuments;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MelveTor;
using Infragistics.Win.UltraWinListView;
using Xunit;

namespace EnSuite.Tests
{
    // The 3D document of 001 (behind the licence), created as the document manager creates it from a file: the format
    // processor that the file's extension names reads it through the translator program, the document shows it, saves
    // it as ES3D through its Save As, and the ES3D opens again.
    public class Document3DTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "Document3DTests" + Guid.NewGuid().ToString("N"));

        public Document3DTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        // As ApplicationBase opens a file that is not a quick view (ProcessFileWithFormatProcessor, CreateDocument and
        // the document manager's AddDocument).
        private static Document Open(string file, Form host)
        {
            IAppInterface app = new TestApplication().Interface;
            CAD3dFormat format = new CAD3dFormat(file) { Owner = host, Application = app, DocumentState = DOCUMENTSTATE.NEW, DocumentMode = DOCUMENTMODE.SHELLMODE };
            Assert.True(format.ProcessFile());
            Assert.Equal(DOCUMENTTYPE.CAD3D, format.FileInformation.eDocType);
            Document document = new Document(format) { MainApplication = app, MdiParent = host };
            // The navigation cube reads its texture beside the program (bin/), and the test host runs elsewhere.
            document.DisplayControl.ShowCoordinateSystem = false;
            Assert.True(document.PreProcessDocument());
            Assert.True(document.ShowDocument());
            Application.DoEvents();
            return document;
        }

        // A bracket.stl of one body, "base", opened in the host shown.
        private Document OpenBase(Form host)
        {
            FileDialogs.ExtXmlDocument = GeneralUtility.GetXMLDocument(typeof(DRARINIX.EnSuite.EnSuiteClass).Assembly, "SupportedExtensions.xml");
            string stl = Path.Combine(folder, "bracket.stl");
            File.WriteAllText(stl, "solid base\nfacet normal 0 0 1\nouter loop\nvertex 0 0 0\nvertex 10 0 0\nvertex 0 10 0\nendloop\nendfacet\nendsolid base\n");
            host.Show();
            return Open(stl, host);
        }

        private static string[] Tree(Document document)
        {
            FileItemNode root = (FileItemNode)document.GetTree().Nodes.Cast<object>().Single();
            return new[] { root.Text }.Concat(root.Nodes.Cast<DRARINIXTreeNode>().Select(node => node.Text)).ToArray();
        }

        [Fact]
        public void AnStlOpensAsA3DDocumentAndSavesAsEs3dThatOpensAgain()
        {
            FileDialogs.ExtXmlDocument = GeneralUtility.GetXMLDocument(typeof(DRARINIX.EnSuite.EnSuiteClass).Assembly, "SupportedExtensions.xml");
            string stl = Path.Combine(folder, "bracket.stl");
            File.WriteAllText(stl, "solid base\nfacet normal 0 0 1\nouter loop\nvertex 0 0 0\nvertex 10 0 0\nvertex 0 10 0\nendloop\nendfacet\nendsolid base\n" +
                "solid web\nfacet normal 1 0 0\nouter loop\nvertex 0 0 0\nvertex 0 10 0\nvertex 0 0 10\nendloop\nendfacet\nendsolid web\n");
            string es3d = Path.Combine(folder, "saved", "bracket.es3d");
            Directory.CreateDirectory(Path.GetDirectoryName(es3d));
            using (Form host = new Form { IsMdiContainer = true, ClientSize = new Size(640, 480) })
            {
                host.Show();
                Document document = Open(stl, host);
                Assert.Equal(new[] { "bracket.stl", "base", "web" }, Tree(document));
                // The view draws the model's grey over the background's blue-grey to white.
                using (Bitmap view = document.DisplayControl.GetDocumentBitMap())
                    Assert.Contains(Enumerable.Range(0, view.Width * view.Height).Select(i => view.GetPixel(i % view.Width, i / view.Width)), c => c.R == c.B && c.R < 230);

                // Save As to ES3D, as the program's Save As passes the chosen file type.
                Assert.True(document.SaveAs(ref es3d, "", "ES3D"));
                Document reopened = Open(es3d, host);
                Assert.Equal(new[] { "bracket.stl", "base", "web" }, Tree(reopened));
            }
        }

        // A group whose first member is an empty group and whose next one is a body: with "Empty groups" checked and
        // unchecked again in the references list, the empty group is hidden and the group that holds the body stays.
        [Fact]
        public void HidingEmptyGroupsKeepsAGroupWhoseFirstMemberIsAnEmptyGroup()
        {
            using (Form host = new Form { IsMdiContainer = true, ClientSize = new Size(640, 480) })
            {
                Document document = OpenBase(host);
                FileItemNode root = (FileItemNode)document.GetTree().Nodes[0];
                DRARINIXTreeNode body = (DRARINIXTreeNode)root.Nodes[0];
                FolderItemNode group = new FolderItemNode { Text = "group" }, empty = new FolderItemNode { Text = "empty" };
                root.Nodes.Remove(body);
                root.Nodes.Add(group);
                group.Nodes.Add(empty);
                group.Nodes.Add(body);
                ListView references = TestForms.Field<UltraListView>(document, "ReferencesListView");
                ListViewItem emptyGroups = references.Items.Cast<ListViewItem>().Single(item => ((UltraListViewItem)item.Tag).Key == "Empty groups");
                emptyGroups.Checked = true;
                emptyGroups.Checked = false;
                Assert.False(empty.Visible);
                Assert.True(group.Visible);
            }
        }

        // Showing only the file items of the model tree keeps a component's file node and hides the bodies.
        [Fact]
        public void ShowingOnlyFileItemsKeepsTheComponentsAndHidesTheBodies()
        {
            using (Form host = new Form { IsMdiContainer = true, ClientSize = new Size(640, 480) })
            {
                Document document = OpenBase(host);
                FileItemNode root = (FileItemNode)document.GetTree().Nodes[0];
                DRARINIXTreeNode body = (DRARINIXTreeNode)root.Nodes[0];
                bool instance = false, known = false;
                FileItemNode component = (FileItemNode)document.GetMelveTorObject().CreateNewFileNode(root, "bolt.stl", "", ref instance, ref known);
                typeof(CADDocumentBase).GetMethod("ShowOnlyFileItemsInModelTree", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(document, new object[] { root });
                Assert.False(body.Visible);
                Assert.True(component.Visible);
            }
        }
    }
}
