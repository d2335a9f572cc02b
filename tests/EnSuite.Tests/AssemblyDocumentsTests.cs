using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRARINIX.CADDocuments;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.LorlaLio;
using DRARINIX.MelveTor;
using Infragistics.Win.UltraWinTree;
using UnifiedInterop;
using Xunit;
using static EnSuite.Tests.TestForms;

namespace EnSuite.Tests
{
    // The hierarchy document of 001, created directly (it is behind the licence).
    public class AssemblyDocumentsTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "AssemblyDocumentsTests" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
        }

        // An assembly of two parts, one of them used twice, built through the model tree's data exchange and opened in
        // quick view with the hierarchy as the default view (the document manager then asks for the HIERARCHY document
        // before the file is processed): each part shows once, a repeated one with its count, in both trees.
        [Fact]
        public void AnAssemblyInTheHierarchyViewShowsEachPartOnceWithItsCount()
        {
            IAppInterface app = new TestApplication().Interface;
            string document = Path.Combine(folder, "asm.es3d");
            CAD3dFormat built = TestAssembly.Build(document, app, false, "bolt.stl", "plate.stl", "bolt.stl");
            MelveTor exchange = built.GetExchangeObject();
            FileItemNode root = built.GetRootNode();
            exchange.SetStartupObjectData(root.GetEsDataObject().GetObjectFolderName(), ((FileItemObject)root.OriginalDataObject).OBJECTNAME);
            exchange.xmlmanager.SaveProject();

            CAD3dFormat opened = new CAD3dFormat(document) { Application = app, DocumentMode = DOCUMENTMODE.PREVIEW };
            opened.FileInformation.eDocType = DOCUMENTTYPE.HIERARCHY;
            opened.GetExchangeObject().xmlmanager.LoadBasicXmls();
            Assert.True(opened.ProcessFileFromExtractedFolders());
            Assert.Equal(DOCUMENTTYPE.HIERARCHY, opened.FileInformation.eDocType);
            using (Form host = new Form { IsMdiContainer = true })
            {
                host.Show();
                HierarchyDocument hierarchy = new HierarchyDocument(opened) { MainApplication = app, MdiParent = host };
                Assert.True(((IDocument)hierarchy).PreProcessDocument());
                Assert.True(hierarchy.ShowDocument());
                Application.DoEvents();
                UltraTree tree = Field<HierarchicalTreeCtrl>(hierarchy, "hierarchicalTreeCtrl1").HeirarchyTree;
                Assert.Equal(new[] { "bolt.stl ( 2 )", "plate.stl" }, tree.Nodes[0].Nodes.Cast<UltraTreeNode>().Where(node => node.Visible).Select(node => node.Text));
                UltraTree duplicate = Field<DRARINIXTree>(hierarchy, "DuplicateModelTree");
                Assert.Equal(new[] { "bolt.stl ( 2 )", "plate.stl" }, duplicate.Nodes[0].Nodes.Cast<UltraTreeNode>().Select(node => node.Text));
                Assert.Equal("asm.es3d", ((IDocument)hierarchy).DocumentName);
            }
        }
    }
}
