/*
 * Tests MelveTor's model tree and the data objects behind its nodes. Three tests write an ASCII
 * STL tetrahedron into a fresh temp folder and open it with CInteropMgr.Open and STLReader.dll,
 * which fills a file node with one tessellated face set. One of them saves the project and builds
 * the tree again in a second MelveTor on the same document path. Another hides and shows nodes of
 * a file and of an assembly. Each MelveTor is given its document path and then runs
 * xmlmanager.LoadBasicXmls before any file is opened into it or any node is created. The remaining
 * tests cover detail-document id counting, the old product format, PMI transforms and copies,
 * bounding-box updates, text fonts and sheet ids of drawing views.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Xml;
using DraveTia;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MelveTor;
using DRARINIX.MelveTor.PMI;
using UnifiedInterop;
using Xunit;

namespace EnSuite.Tests
{
    // MelveTor's model tree as the translator engine (its stand-in, reading ASCII STL) builds it through
    // IDataExchange, saved as the document's XML files and built again from them.
    public class MelveTorTests
    {
        /// <summary>
        /// The four facets of the unit tetrahedron with corners at the origin and at (1,0,0),
        /// (0,1,0) and (0,0,1). AssertTetrahedron expects exactly this shape, including a box of 0
        /// to 1 on each axis.
        /// </summary>
        private const string Tetrahedron = "solid tetra\n" +
            " facet normal 0 0 -1\n  outer loop\n   vertex 0 0 0\n   vertex 0 1 0\n   vertex 1 0 0\n  endloop\n endfacet\n" +
            " facet normal 0 -1 0\n  outer loop\n   vertex 0 0 0\n   vertex 1 0 0\n   vertex 0 0 1\n  endloop\n endfacet\n" +
            " facet normal -1 0 0\n  outer loop\n   vertex 0 0 0\n   vertex 0 0 1\n   vertex 0 1 0\n  endloop\n endfacet\n" +
            " facet normal 0.577 0.577 0.577\n  outer loop\n   vertex 1 0 0\n   vertex 0 1 0\n   vertex 0 0 1\n  endloop\n endfacet\n" +
            "endsolid tetra\n";

        [Fact]
        public void StlOpensIntoTheTreeAndTheSavedDocumentReadsBackIntoAnEqualTree()
        {
            // A GUID in "N" format is 32 hex digits without hyphens, which gives each run its own
            // folder name.
            string folder = Path.Combine(Path.GetTempPath(), "MelveTorTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                string stl = Path.Combine(folder, "tetra.stl");
                File.WriteAllText(stl, Tetrahedron);
                // Both MelveTor instances get this same path, which is how the second one reaches
                // what SaveProject wrote.
                string document = Path.Combine(folder, "tetra.es3d");

                MelveTor opened = new MelveTor(document);
                opened.xmlmanager.LoadBasicXmls();
                IFileItemNode root = null;
                // Open returns 0 on success and hands back the new file node through root.
                Assert.Equal(0, new CInteropMgr(new[] { "EnSuite", "1", "" }).Open(stl, 0, "STLReader.dll", null, opened, ref root));
                FileItemNode file = (FileItemNode)root;
                TesselationFaceSetNode faceSet = Assert.IsType<TesselationFaceSetNode>(Assert.Single(file.Nodes));
                AssertTetrahedron(file, faceSet);

                FileItemObject fileObject = (FileItemObject)file.OriginalDataObject;
                // The startup object is named by folder and object name before SaveProject, and
                // the reopened tree builds readBack from it in ProcessStartUpObject.
                opened.SetStartupObjectData(file.GetEsDataObject().GetObjectFolderName(), fileObject.OBJECTNAME);
                opened.xmlmanager.SaveProject();
                // The engine keeps the facets of a face set in the object folder under the name the
                // detail document gives (its JT writer walks the tree natively, which the stand-in
                // cannot do under Mono, so the face set's own save fails); it reads the facets back
                // through Open, as STL here.
                TesselationItemObject faceSetObject = (TesselationItemObject)faceSet.OriginalDataObject;
                // Save is asked to fail here, so the facets are put in place by hand on the next
                // lines.
                int psId = -1;
                Assert.False(faceSetObject.Save(folder, ref psId));
                XmlNode esData = null;
                faceSetObject.GetEsDataXMLNode(ref esData);
                EsDataObject variant = file.GetEsDataObject();
                // The target is the object folder, then the variant folder, then the file name
                // from the tesselation tag of the face set's esData node. Because the temp folder
                // is new, File.Copy finds no file there to clash with.
                File.Copy(stl, Path.Combine(variant.GetFileItemObjectFolderPath(), variant.GetVariantFolderName(), variant.GetTesselationTag(ref esData)));
                // The id is kept so that the face set built again can be matched against it.
                string esId = faceSetObject.GetEsId();

                MelveTor reopened = new MelveTor(document);
                reopened.xmlmanager.LoadBasicXmls();
                // All objects are read before ProcessStartUpObject builds the tree from the
                // startup object.
                reopened.ReadAllObjects();
                FileItemNode readBack = null;
                reopened.ProcessStartUpObject(ref readBack, new CInteropMgr(new[] { "EnSuite", "1", "" }), null);
                TesselationFaceSetNode faceSetReadBack = Assert.IsType<TesselationFaceSetNode>(Assert.Single(readBack.Nodes));
                AssertTetrahedron(readBack, faceSetReadBack);
                Assert.Equal(esId, ((TesselationItemObject)faceSetReadBack.OriginalDataObject).GetEsId());
                // The file's SIZE property survives the save and reload unchanged.
                Assert.Equal(file.GetValue(PROPERTY.SIZE), readBack.GetValue(PROPERTY.SIZE));
                // The face set is named tetra, while the file node keeps tetra.stl as its NAME.
                Assert.Equal("tetra", faceSetReadBack.OriginalDataObject.NODENAME);
            }
            finally
            {
                // The recursive delete removes the variant folders and files written during the
                // test.
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void TheTopFileNodeHidesAndShowsAgainAndShowingABodyShowsTheNodesAboveIt()
        {
            string folder = Path.Combine(Path.GetTempPath(), "MelveTorTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                string stl = Path.Combine(folder, "tetra.stl");
                File.WriteAllText(stl, Tetrahedron);
                MelveTor opened = new MelveTor(Path.Combine(folder, "tetra.es3d"));
                opened.xmlmanager.LoadBasicXmls();
                IFileItemNode root = null;
                Assert.Equal(0, new CInteropMgr(new[] { "EnSuite", "1", "" }).Open(stl, 0, "STLReader.dll", null, opened, ref root));
                FileItemNode file = (FileItemNode)root;
                // The first argument says show (true) or hide (false). ISVISIBILE then reads 0 for
                // hidden and -1 for shown.
                file.OnInvokeShowOrHideMenuItem(false, true);
                Assert.Equal(0, file.ISVISIBILE);
                file.OnInvokeShowOrHideMenuItem(true, true);
                Assert.Equal(-1, file.ISVISIBILE);

                // Showing a body of a hidden assembly shows the parts, folders and assembly above it.
                MelveTor assemblyTree = new MelveTor(Path.Combine(folder, "asm.es3d"));
                assemblyTree.xmlmanager.LoadBasicXmls();
                bool processed = false, documentProcessed = false;
                // With a null parent, the new file node is the top node of this tree.
                FileItemNode assembly = (FileItemNode)assemblyTree.CreateNewFileNode(null, "asm", "", ref processed, ref documentProcessed);
                // The -1 follows the same true value that ISVISIBILE uses.
                assembly.SetIsAssembly(-1);
                IFileItemNode part = (IFileItemNode)assemblyTree.CreateNewFileNode(assembly, "tetra.stl", "", ref processed, ref documentProcessed);
                // Passing part by ref makes Open fill the node just created under the assembly, so
                // the body lands at part.Nodes[0].
                Assert.Equal(0, new CInteropMgr(new[] { "EnSuite", "1", "" }).Open(stl, 0, "STLReader.dll", null, assemblyTree, ref part));
                DRARINIXTreeNode body = (DRARINIXTreeNode)((FileItemNode)part).Nodes[0];
                // A second part in a folder directly under the assembly (the detail document made here lacks the folder
                // list that a stored document holds).
                File.Copy(stl, Path.Combine(folder, "tetra2.stl"));
                XmlDocument detail = assembly.GetEsDataObject().GetDetailInfoXMLDocument();
                // Without this element the detail document has no folder list for the folder node
                // created next.
                detail.DocumentElement.AppendChild(detail.CreateElement("FoldersCollection"));
                DRARINIXTreeNode parts = (DRARINIXTreeNode)assemblyTree.CreateNewNode(assembly, NODETYPE.FOLDERNODE, "parts", ref processed);
                IFileItemNode part2 = (IFileItemNode)assemblyTree.CreateNewFileNode((ITreeNode)parts, "tetra2.stl", "", ref processed, ref documentProcessed);
                Assert.Equal(0, new CInteropMgr(new[] { "EnSuite", "1", "" }).Open(Path.Combine(folder, "tetra2.stl"), 0, "STLReader.dll", null, assemblyTree, ref part2));
                DRARINIXTreeNode body2 = (DRARINIXTreeNode)((FileItemNode)part2).Nodes[0];
                assembly.OnInvokeShowOrHideMenuItem(false, true);
                // Hiding the assembly hides both the part directly under it and the folder.
                Assert.Equal(new short[] { 0, 0 }, new[] { ((FileItemNode)part).ISVISIBILE, parts.ISVISIBILE });
                body.OnInvokeShowOrHideMenuItem(true, true);
                // Showing one body walks up the tree, showing the part and then the assembly.
                Assert.Equal(new short[] { -1, -1, -1 }, new[] { body.ISVISIBILE, ((FileItemNode)part).ISVISIBILE, assembly.ISVISIBILE });
                assembly.OnInvokeShowOrHideMenuItem(false, true);
                body2.OnInvokeShowOrHideMenuItem(true, true);
                // The walk also passes through the folder, so all four levels from body2 up to the
                // assembly read -1.
                Assert.Equal(new short[] { -1, -1, -1, -1 }, new[] { body2.ISVISIBILE, ((FileItemNode)part2).ISVISIBILE, parts.ISVISIBILE, assembly.ISVISIBILE });
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void AReplacedDetailDocumentKeepsTheIdsGivenAfterIt()
        {
            EsDataObject esData = new EsDataObject(null, "object", Path.GetTempPath(), false);
            // The clone is a separate document, so later writes show whether they reach the
            // replacement rather than the document built in the constructor.
            XmlDocument detail = (XmlDocument)esData.GetDetailInfoXMLDocument().Clone();
            // The method is not public, so it is called through reflection.
            typeof(EsDataObject).GetMethod("ReplaceDetailInfoXMLDocument", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(esData, new object[] { detail });
            esData.SetNextID(7);
            esData.AddesData(detail.CreateElement("esData"));
            // After SetNextID(7), AddesData uses 7 and stores 8 in NextId of the replaced
            // document.
            Assert.Equal("8", detail.SelectSingleNode("esDataList/NextId").InnerText);
        }

        [Fact]
        public void TwoVariantsOfAnOldProductDocumentBothReadItsComponents()
        {
            // The old format keeps the components in the shared ProductInfo; the variant folders have no ComponentInfo.xml.
            XmlDocument product = new XmlDocument();
            // ComponentNextID and the single esComponent sit in the product document that both
            // variants share.
            product.LoadXml("<esObject><ComponentNextID>2</ComponentNextID><esComponentList><esComponent/></esComponentList></esObject>");
            string folder = Path.Combine(Path.GetTempPath(), "MelveTorTests" + Guid.NewGuid().ToString("N"));
            try
            {
                int[] counts = new int[2];
                for (int i = 0; i < 2; i++)
                {
                    // CreateDirectory also creates the parent folder, which the finally block
                    // deletes.
                    string variant = Directory.CreateDirectory(Path.Combine(folder, "dv" + i)).FullName;
                    File.WriteAllText(Path.Combine(variant, "DetailInfo.xml"), "<esDataList><NextId>1</NextId></esDataList>");
                    // Each variant reads the same product document, and each must still find one
                    // component, so reading it for the first variant must not leave the second
                    // without it.
                    counts[i] = new EsDataObject(product, "dv" + i, variant, true).GetComponentCount();
                }
                Assert.Equal(new[] { 1, 1 }, counts);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public unsafe void ADatumMovesItsLowerToleranceTextWithTheMatrixGiven()
        {
            // The stackalloc buffers live only while this method runs, which is as long as the
            // datum and its copy are used here.
            double* location = stackalloc double[] { 1, 0, 0 };
            double* direction = stackalloc double[] { 1, 0, 0 };
            CCEPMITextData lower = new CCEPMITextData { DRARINIX_PMIText_Location = location, DRARINIX_PMIText_Direction = direction };
            ESCCEGenericPMIDatum datum = new ESCCEGenericPMIDatum(new DRARINIXGenericPMIAnnotation(), 1, &lower, null);
            // A quarter turn about z, then 10 along x.
            double[,] matrix = { { 0, -1, 0, 10 }, { 1, 0, 0, 0 }, { 0, 0, 1, 0 }, { 0, 0, 0, 1 } };
            // With the matrix, the location (1,0,0) becomes x = 0·1 − 1·0 + 0·0 + 10 = 10, y = 1·1
            // = 1 and z = 0. The direction (1,0,0) is turned but not moved, which gives (0,1,0).
            ESCCEPMITextData moved = datum.GetTransformed(matrix, 1.0).CCEPMI_TextLineCollection_Lower[0];
            Assert.Equal(new[] { 10.0, 1.0, 0.0 }, new[] { moved.DRARINIX_PMIText_Location[0], moved.DRARINIX_PMIText_Location[1], moved.DRARINIX_PMIText_Location[2] });
            Assert.Equal(new[] { 0.0, 1.0, 0.0 }, new[] { moved.DRARINIX_PMIText_Direction[0], moved.DRARINIX_PMIText_Direction[1], moved.DRARINIX_PMIText_Direction[2] });
        }

        [Fact]
        public void ANoteKeepsItsDisplaySettingsAndTextBoxWhenMovedAndCopied()
        {
            DRARINIXDisplayAttrib display = new DRARINIXDisplayAttrib { DisplayColor = 3, ArrowHeadType = 2, TextHeight = 5 };
            // FrameSize gets a nine-element array so that the copies have an array to carry.
            ESCCEAttribNote note = new ESCCEAttribNote(new DRARINIXBasicAttrib { FrameSize = new double[9] }, display, 0, 1, 0, 0, 0, 0, 0, new USERSTRING());
            double[,] matrix = { { 0, -1, 0, 10 }, { 1, 0, 0, 0 }, { 0, 0, 1, 0 }, { 0, 0, 0, 1 } };
            // As the clone of a PMI item object copies it: Clone, GetTransformed into the new file, then Clone2.
            DRARINIXAttribNote copied = note.Clone().GetTransformed(matrix, 1.0).Clone2();
            // The display colour, arrow head type and text height (3, 2, 5), and the TextBox of 1,
            // all have to come through Clone, GetTransformed and Clone2.
            Assert.Equal(new[] { 3.0, 2.0, 5.0, 1.0 }, new[] { copied.DisplayAttrib.DisplayColor, copied.DisplayAttrib.ArrowHeadType, copied.DisplayAttrib.TextHeight, copied.TextBox });
        }

        [Fact]
        public void ShrinkingAChildRebuildsTheBoxOfItsFileWithoutStopping()
        {
            FileItemNode file = new FileItemNode((string)null);
            DRARINIXTreeNode child = new DRARINIXTreeNode();
            file.Nodes.Add(child);
            // The file's box is larger than the child's, so a file box kept as the union of old
            // and new would stay at 10.
            file.SetNodeBoundingBox(new Box3D { xmin = 0, ymin = 0, zmin = 0, xmax = 10, ymax = 10, zmax = 10 });
            child.SetNodeBoundingBox(new Box3D { xmin = 0, ymin = 0, zmin = 0, xmax = 5, ymax = 5, zmax = 5 });
            // Wait returns false if the update has not finished within ten seconds, so a hang
            // fails the test rather than stalling the run.
            Assert.True(Task.Run(() => child.UpdateTreeBoundingBox()).Wait(10000));
            // xmax 5 shows that the file's box is rebuilt from its child rather than grown.
            Assert.Equal(5, file.GetNodeBoundingBox().xmax);
        }

        [Fact]
        public void DrawingTextFontTakesTheFlagsOfItsTextStyle()
        {
            XmlDocument document = new XmlDocument();
            DrawingTextDataObject text = new DrawingTextDataObject();
            // The text object gets its esData node in the document before a text style is created
            // for it.
            text.CreateESDataNode(document, 1);
            PMITextStyle style = (PMITextStyle)text.CreateTextStyle(document);
            style.SetColor(new DRARINIXColor());
            style.SetTextSize(new PMITextSize { TextSize = 10, enumTextUnit = PMITEXTSIZE_UNIT.POINT });
            style.SetBold(PMIBOOLTYPE.PMITRUE);
            object font = text.GetDisplayFontHandle();
            // The font handler's private style field must be exactly Bold, with no other flag set.
            Assert.Equal(FontStyle.Bold, typeof(DRARINIXFontHandler).GetField("m_eFontStyle", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(font));
        }

        [Fact]
        public void ADrawingViewRecordsTheIdOfItsParentSheet()
        {
            XmlDocument document = new XmlDocument();
            // The empty sheet and view collections give the sheet and view nodes somewhere to be
            // written.
            document.LoadXml("<esDataList><SheetCollection/><ViewCollection/></esDataList>");
            DrawingSheetNodeObject sheetObject = new DrawingSheetNodeObject();
            sheetObject.CreateSheetDataNode(document, "sheet1", null);
            DrawingSheetNode sheet = new DrawingSheetNode();
            sheet.OriginalDataObject = sheetObject;
            XmlNode view = new DrawingViewNodeObject().CreateDrawingViewNode(document, "view1", sheet);
            // The view records its parent sheet's id, sheet1, in its ParentSheetID attribute.
            Assert.Equal("sheet1", view.Attributes["ParentSheetID"].Value);
        }

        private static unsafe void AssertTetrahedron(FileItemNode file, TesselationFaceSetNode faceSet)
        {
            Assert.Equal("tetra.stl", file.GetValue(PROPERTY.NAME));
            Assert.Equal("Millimeter", file.GetValue(PROPERTY.UNITS));
            Assert.Equal(NODETYPE.TESSELATION_FACESET, faceSet.GetNodeType());
            Assert.Equal(1, faceSet.GetShapeCount());
            ITesselationShape strip = faceSet.GetShapeAtIndex(0);
            Assert.Equal(TESSELATIONSTRIPTYPE.TRISTRIP, strip.GetTesselationStripType());
            int indices = 0;
            strip.GetVertexIndicesCount(&indices);
            Assert.Equal(21, indices); // the four facets in one strip, joined by degenerate triangles
            DRARINIXColor color = faceSet.GetColor();
            // The colour is read back as 0.75 in each channel.
            Assert.Equal(new[] { 0.75, 0.75, 0.75 }, new[] { color.Red, color.Green, color.Blue });
            BoundingBox box = faceSet.GetBoundingBox();
            // The box is compared as min then max for each axis in turn, matching the
            // tetrahedron's corners.
            Assert.Equal(new[] { 0.0, 1.0, 0.0, 1.0, 0.0, 1.0 }, new[] { box.XMin, box.XMax, box.YMin, box.YMax, box.ZMin, box.ZMax });
        }
    }
}
