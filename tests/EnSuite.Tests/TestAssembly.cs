using System.IO;
using DraveTia;
using DRARINIX.CADDocuments;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MelveTor;
using UnifiedInterop;
using Xunit;

namespace EnSuite.Tests
{
    // An assembly in a new ES3D document, built through the model tree's data exchange as a translator builds it:
    // one component a part, a repeated part an instance of the first; with geometry, the translator reads each part
    // from an STL of one facet beside the document.
    internal static class TestAssembly
    {
        public static CAD3dFormat Build(string document, IAppInterface app, bool geometry, params string[] parts)
        {
            CAD3dFormat built = new CAD3dFormat(document) { Application = app };
            IDocument none = null;
            built.ProcessNewEs3DFile(ref none);
            MelveTor exchange = built.GetExchangeObject();
            FileItemNode root = built.GetRootNode();
            ((IFileItemNode)root).SetIsAssembly(1);
            CInteropMgr engine = new CInteropMgr(new[] { "EnSuite", "1", "" });
            foreach (string part in parts)
            {
                bool instance = false, known = false;
                IFileItemNode component = (IFileItemNode)exchange.CreateNewFileNode(root, part, "", ref instance, ref known);
                if (instance)
                    continue;
                ((FileItemNode)component).AddInternalProperty(PROPERTY.NAME, part, UNITS.N_A_UNITS, VALUE_TYPE.VALUE_TYPE_STRING);
                component.SetIsAssembly(0);
                if (!geometry)
                    continue;
                string stl = Path.Combine(Path.GetDirectoryName(document), part);
                File.WriteAllText(stl, "solid " + part + "\nfacet normal 0 0 1\nouter loop\nvertex 0 0 0\nvertex 1 0 0\nvertex 0 1 0\nendloop\nendfacet\nendsolid\n");
                Assert.Equal(0, engine.Open(stl, -1, "", null, exchange, ref component));
            }
            return built;
        }
    }
}
