using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRARINIX.CADDocuments;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MelveTor;
using Xunit;

namespace EnSuite.Tests
{
    // The quick view of 001 (behind the licence): an STL, a tessellation file, is opened as the document manager opens
    // it (its document type makes it a quick view): the mesh translator program reads it for the format processor,
    // and a tessellation document shows it.
    public class QuickViewTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "QuickViewTests" + Guid.NewGuid().ToString("N"));

        public QuickViewTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        [Fact]
        public void AnStlOpensInQuickViewAsATesselationDocument()
        {
            FileDialogs.ExtXmlDocument = GeneralUtility.GetXMLDocument(typeof(DRARINIX.EnSuite.EnSuiteClass).Assembly, "SupportedExtensions.xml");
            string stl = Path.Combine(folder, "wedge.stl");
            File.WriteAllText(stl, "solid wedge\nfacet normal 0 0 1\nouter loop\nvertex 0 0 0\nvertex 10 0 0\nvertex 0 10 0\nendloop\nendfacet\n" +
                "facet normal 1 0 0\nouter loop\nvertex 0 0 0\nvertex 0 10 0\nvertex 0 0 10\nendloop\nendfacet\nendsolid wedge\n");
            // ApplicationBase.ViewFile/CreateDocument: an STL is a tessellation file, which always opens in quick view.
            FILEINFO info = new FILEINFO();
            FileDialogs.GetDoctypeFiletypeAndExtensions(stl, info, true);
            Assert.Equal(DOCUMENTTYPE.TESSELATION, info.eDocType);
            using (Form host = new Form { IsMdiContainer = true, ClientSize = new Size(640, 480) })
            {
                host.Show();
                // ProcessFileWithFormatProcessor in quick view, then CreateDocument by the processor's type and AddDocument.
                IAppInterface app = new TestApplication().Interface;
                CAD3dFormat format = new CAD3dFormat(stl) { Owner = host, Application = app, DocumentState = DOCUMENTSTATE.NEW, DocumentMode = DOCUMENTMODE.PREVIEW };
                Assert.True(format.ProcessFile());
                Assert.Equal(DOCUMENTTYPE.TESSELATION, format.FileInformation.eDocType);
                TesselationDocument document = new TesselationDocument(format) { MainApplication = app, MdiParent = host };
                // The navigation cube reads its texture beside the program (bin/), and the test host runs elsewhere.
                document.DisplayControl.ShowCoordinateSystem = false;
                Assert.True(document.PreProcessDocument());
                document.QuickViewMode = true;
                Assert.True(document.ShowDocument());
                Application.DoEvents();

                FileItemNode root = (FileItemNode)document.GetTree().Nodes.Cast<object>().Single();
                Assert.Equal(new[] { "wedge.stl", "wedge" }, new[] { root.Text }.Concat(root.Nodes.Cast<DRARINIXTreeNode>().Select(node => node.Text)));
                // The view draws the model's grey over the background's blue-grey to white.
                using (Bitmap view = document.DisplayControl.GetDocumentBitMap())
                    Assert.Contains(Enumerable.Range(0, view.Width * view.Height).Select(i => view.GetPixel(i % view.Width, i / view.Width)), c => c.R == c.B && c.R < 230);
            }
        }
    }
}
