using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using DRARINIX.CADDocuments;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.LorlaLio;
using DRARINIX.MelveTor;
using Infragistics.Win.UltraWinTree;
using UnifiedInterop;
using Xunit;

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

        // The application the documents belong to (no document open, nothing full screen).
        private class App : RealProxy
        {
            public App() : base(typeof(IAppInterface)) { }

            public override IMessage Invoke(IMessage msg)
            {
                IMethodCallMessage call = (IMethodCallMessage)msg;
                Type type = ((MethodInfo)call.MethodBase).ReturnType;
                object result = type == typeof(string) ? "EnSuite" : type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        // An assembly of two parts, one of them used twice, built through the model tree's data exchange and opened in
        // quick view with the hierarchy as the default view (the document manager then asks for the HIERARCHY document
        // before the file is processed): each part shows once, a repeated one with its count, in both trees.
        [Fact]
        public void AnAssemblyInTheHierarchyViewShowsEachPartOnceWithItsCount()
        {
            IAppInterface app = (IAppInterface)new App().GetTransparentProxy();
            string document = Path.Combine(folder, "asm.es3d");
            CAD3dFormat built = new CAD3dFormat(document) { Application = app };
            IDocument none = null;
            built.ProcessNewEs3DFile(ref none);
            MelveTor exchange = built.GetExchangeObject();
            FileItemNode root = built.GetRootNode();
            ((IFileItemNode)root).SetIsAssembly(1);
            foreach (string part in new[] { "bolt.stl", "plate.stl", "bolt.stl" })
            {
                bool instance = false, known = false;
                IFileItemNode component = (IFileItemNode)exchange.CreateNewFileNode(root, part, "", ref instance, ref known);
                if (instance)
                    continue;
                ((FileItemNode)component).AddInternalProperty(PROPERTY.NAME, part, UNITS.N_A_UNITS, VALUE_TYPE.VALUE_TYPE_STRING);
                component.SetIsAssembly(0);
            }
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
