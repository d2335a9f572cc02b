using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DraveTia;
using DRARINIX.CybeLor;
using DRARINIX.DisplayComponent;
using DRARINIX.DisplayUtility;
using DRARINIX.Drivers;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.LorlaLio;
using DRARINIX.MathUtil;
using DRARINIX.MelveTor;
using Infragistics.Win.UltraWinToolbars;
using UnifiedInterop;
using Xunit;

namespace EnSuite.Tests
{
    // The 3D view of a CAD document (007's core-profile control over 009's) under Xvfb: a model that the translator
    // stand-in reads into MelveTor's tree, drawn, then fitted, turned, shaded, saved and cleared of its section
    // through the camera toolbar's own tools; the view's own snapshot (Copy to Clipboard's) shows each change.
    public class DisplayComponentTests
    {
        // The view's document: the form that holds the view and the model tree, as the CAD documents of 001 are.
        private sealed class ModelDocument : DocumentBase, ICADDocument, IFormatDocument
        {
            public readonly DRARINIXTree Tree = new DRARINIXTree();
            public int ModelNumber { get; set; }
            public string ModelName { get; set; }
            public bool QuickViewMode { get; set; }
            public bool HasTransparentEntities => false;
            public IEntityTree GetDocumentTree() => Tree;
            public int GetModelNumber(ref string modelName) => 0;
            public string GetCADFileFormat() => "STL";
            public Box3D GetDocumentBoundingBox() => ((FileItemNode)Tree.Nodes[0]).GetNodeBoundingBox();
            public double GetDisplayConverFactor() => 1;
            public int GetDocumentPrecession() => 2;
            public string GetDocumentDisplayUnitAsString() => "mm";
            public bool GetEntitySelState(EntityBit entity) => true;
            public void ResetPickFilter() { }
            public void StopGLRefresh(bool bUnSubscribe) { }
            public void GetAssemblyChildPartFiles(out ArrayList PartFilesList) => PartFilesList = new ArrayList();
            public void SaveAsImageFile(string SaveAsFileName) { }
            public DOCUMENTSTATE DocumentState { get; set; }
            public string SourceFileName { get; set; }
            public IFeatureUI ActiveFeature { get; set; }
            public IDocument ParentDocument { get; set; }
            public bool IsActiveTab { get; set; }
            public SetDocumentProperties SetProperty => null;
            public StoreDocumentProperties StoreProperty => null;
            public short GetDocumentType() => DOCUMENTTYPE.TESSELATION;
            public string GetIcon() => null;
            public bool PreProcessDocument() => true;
            public bool ShowDocument() => true;
            public void AttachCallBackFunction() { }
            public void DetactCallBackFunction() { }
            public void InitializeDocumentProperties() { }
            public void ClearDocumentProperties() { }
            public void RefreshDisplay() { }
            public void CloseDocument() { }
            public void FormClosingMethod(object sender, FormClosingEventArgs e) { }
            public IDisplayControlBase GetDisplayControl() => null;
            public bool SaveAs(ref string SaveAsFileName, string SelectedVersion, string SelectedFileType) => false;
            public void SaveFiles(ArrayList inputList, ArrayList outputList) { }
            public void ProcessFeature(string assemblyDll, string assemblyName, ToolBase tool, object[] argList) { }
            public void ResetFeature() { }
            public bool UpdateParentDocument() => false;
            public void UpdateActiveFeatureWindow(bool IsactiveDoc) { }
            public void FileProperties() { }
            public void UpdateDocumentTools() { }
        }

        [Fact]
        public void CameraToolsFitTurnShadeSaveAndClearTheSectionOfTheModel()
        {
            string folder = Path.Combine(Path.GetTempPath(), "DisplayComponentTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                string stl = Path.Combine(folder, "cube.stl");
                File.WriteAllText(stl, CubeStl());
                MelveTor model = new MelveTor(Path.Combine(folder, "cube.es3d"));
                model.xmlmanager.LoadBasicXmls();
                IFileItemNode opened = null;
                Assert.Equal(0, new CInteropMgr(new[] { "EnSuite", "1", "" }).Open(stl, 0, "STLReader.dll", null, model, ref opened));
                FileItemNode root = (FileItemNode)opened;
                root.CreateDisplayItem();

                using (ModelDocument document = new ModelDocument())
                {
                    // As 001's Document makes its view: context first, then the view's own layout.
                    Cad3DCoreProfileGLControl view = new Cad3DCoreProfileGLControl();
                    // The navigation cube reads its texture beside the program (bin/), and the test host runs elsewhere.
                    view.ShowCoordinateSystem = false;
                    view.CreateContext();
                    view.SetUIProperties();
                    document.ClientSize = new Size(320, 240);
                    document.Controls.Add(view);
                    view.SetUpPickingObject();
                    document.Tree.Nodes.Add(root);
                    view.CreateGLOperationsObject(root, CADDOCSUBTYPE.TESSELATION);
                    view.CADRenderer.ReGenerateAllEntities();
                    view.Fit();
                    document.Show();
                    Application.DoEvents();

                    // The view opens on the isometric camera view.
                    byte[] iso = Shot(view);
                    Assert.True(ModelPixels(iso) > 1000);

                    view.ZoomWheel(120, new Point(160, 120));
                    Assert.True(ModelPixels(Shot(view)) < ModelPixels(iso));
                    Click(view, "Zoom Fit");
                    Assert.Equal(iso, Shot(view));

                    Click(view, "Front");
                    byte[] front = Shot(view);
                    Assert.NotEqual(iso, front);

                    Click(view, "Save Current View");
                    DRARINIXSaveCustomViewUI nameForm = Application.OpenForms.OfType<DRARINIXSaveCustomViewUI>().Single();
                    nameForm.CurrentViewTextBox.Text = "Front1";
                    nameForm.OkButton.PerformClick();
                    Assert.False(nameForm.Visible);

                    Click(view, "Isometric");
                    Assert.Equal(iso, Shot(view));

                    // Saved Views drops down the document's saved views; a click on a name shows that view.
                    ToolStripDropDownItem savedViewsTool = (ToolStripDropDownItem)Find(view, "Saved Views");
                    savedViewsTool.ShowDropDown();
                    DataGridView savedViews = (DataGridView)((ToolStripControlHost)savedViewsTool.DropDownItems[0]).Control;
                    Assert.Equal("Front1", savedViews.Rows[0].Cells[0].Value);
                    typeof(DataGridView).GetMethod("OnCellClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(savedViews, new object[] { new DataGridViewCellEventArgs(0, 0) });
                    Assert.Equal(front, Shot(view));

                    Click(view, "Wireframe");
                    Assert.Equal(0, ModelPixels(Shot(view)));
                    Click(view, "Shaded Without Edges");
                    Assert.Equal(front, Shot(view));

                    // A section through the middle of the cube, kept as the section view feature leaves it: the
                    // camera toolbar's Section View then clears it.
                    ClipPlane section = new ClipPlane { m_PlaneType = ClipPlane.PlaneType.YZ, m_Coefficent = new[] { 1.0, 0, 0, -0.5 } };
                    view.UpdateSectionviewData(section);
                    view.m_bRetainSection = true;
                    view.SetSectionViewCheckState(true);
                    Assert.True(ModelPixels(Shot(view)) < ModelPixels(front));
                    Click(view, "Clear Section View");
                    Assert.Equal(front, Shot(view));
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        // An immediate-mode view shown on the document, its context current.
        private static ImmediateModeGLControl ShownView(ModelDocument document)
        {
            ImmediateModeGLControl view = new ImmediateModeGLControl();
            document.Controls.Add(view);
            document.Show();
            Application.DoEvents();
            view.MakeRenderingContextCurrent();
            return view;
        }

        // A pick in the immediate-mode view leaves the projection stack as deep as it found it.
        [Fact]
        public void APickLeavesTheProjectionStackAsItFoundIt()
        {
            using (ModelDocument document = new ModelDocument())
            {
                ImmediateModeGLControl view = ShownView(document);
                int depth = DRARINIX.OpenGL.gl.GetIntegerv(0x0BA4);   // GL_PROJECTION_STACK_DEPTH
                view.GetPickedIDs(new Point(10, 10), 0, false);
                Assert.Equal(depth, DRARINIX.OpenGL.gl.GetIntegerv(0x0BA4));
            }
        }

        // With the magnifier on, each redraw of the shaded immediate-mode view shares its faces anew and deletes the
        // transparent list it compiled for the magnifier at the last one.
        [Fact]
        public void ARedrawWithTheMagnifierOnDeletesTheLastSharedTransparentList()
        {
            using (ModelDocument document = new ModelDocument())
            {
                ImmediateModeGLControl view = ShownView(document);
                view.COMBINED_FACELIST_Opaque = (uint)UniqueIDGenerator.GetUniqueTag();
                Click(view, "Magnifier");
                uint shared = (uint)view.OpenGlList[1];
                Assert.True(DRARINIX.OpenGL.gl.IsList(shared));
                view.Refresh();
                view.MakeRenderingContextCurrent();
                Assert.NotEqual(shared, (uint)view.OpenGlList[1]);
                Assert.False(DRARINIX.OpenGL.gl.IsList(shared));
            }
        }

        // A bounding box drawn with its length labels in the view leaves the text size as it found it.
        [Fact]
        public void ABoundingBoxLeavesTheTextSizeAsItFoundIt()
        {
            double width = GlUtility.GL3DTextWidth, height = GlUtility.GL3DTextHeight;
            using (ModelDocument document = new ModelDocument())
            {
                ImmediateModeGLControl view = ShownView(document);
                GlUtility.SetGlTextSize(5);
                Box3D box = new Box3D { xmin = 0, ymin = 0, zmin = 0, xmax = 300, ymax = 200, zmax = 100 };
                new BoundingBoxDisplay(box, new EsTransfMatrix(), document, 700).BoxReDraw();
                Assert.Equal(5.0, GlUtility.GL3DTextWidth);
            }
            GlUtility.SetGlTextSize(width);
            GlUtility.GL3DTextHeight = height;
        }

        // Of a face and a vertex behind it along the pick ray, the 3D view picks the vertex.
        [Fact]
        public unsafe void APickAlongTheRayTakesTheVertexBehindAFace()
        {
            ParasolidKernel.CreateKernelObject();
            try
            {
                double[] triangle = { 0, 0, 0, 1, 0, 0, 0, 1, 0 };
                PLMComponents.Parasolid.PK_.Unsafe.BODY_t body;
                fixed (double* corners = triangle)
                    PLMComponents.Parasolid.PK_.Unsafe.BODY.create_from_facets(1, corners, &body);
                List<int> faces = new List<int>(), vertices = new List<int>();
                int count = 0;
                PsUtility.GetFaceList(body.Value, ref faces);
                PsUtility.BodyGetVertices(body.Value, ref count, ref vertices);
                using (ModelDocument document = new ModelDocument())
                {
                    Cad3DDisplayControl view = new Cad3DDisplayControl();
                    document.Controls.Add(view);
                    PickEntInfo face = new PickEntInfo { DataTagID = faces[0] }, vertex = new PickEntInfo { DataTagID = vertices[0] };
                    Assert.Equal(vertices[0], view.SelectEntityAlongRay(face, vertex, (int)PICKFILTER.PICK_VERTEX));
                }
            }
            finally
            {
                ParasolidKernel.StopSession();
            }
        }

        // The view's picture as Copy to Clipboard takes it, as RGB bytes.
        private static byte[] Shot(OpenGlDisplayControl view)
        {
            using (Bitmap bitmap = view.GetDocumentBitMap())
            {
                byte[] rgb = new byte[bitmap.Width * bitmap.Height * 3];
                for (int y = 0, i = 0; y < bitmap.Height; y++)
                    for (int x = 0; x < bitmap.Width; x++, i += 3)
                    {
                        Color c = bitmap.GetPixel(x, y);
                        rgb[i] = c.R; rgb[i + 1] = c.G; rgb[i + 2] = c.B;
                    }
                return rgb;
            }
        }

        // The grey of the lit model; the background runs from grey-blue to white.
        private static int ModelPixels(byte[] rgb)
        {
            int count = 0;
            for (int i = 0; i < rgb.Length; i += 3)
                if (rgb[i] == rgb[i + 2] && rgb[i] < 230)
                    count++;
            return count;
        }

        // Clicks the camera toolbar's tool with this caption, opening the toolbar's menus on the way.
        private static void Click(OpenGlDisplayControl view, string caption)
        {
            Find(view, caption).PerformClick();
            Application.DoEvents();
        }

        private static ToolStripItem Find(OpenGlDisplayControl view, string caption)
        {
            foreach (ToolStrip strip in view.panelContainer.Controls.OfType<Control>().SelectMany(area => area.Controls.OfType<ToolStrip>()))
                foreach (ToolStripItem item in strip.Items)
                {
                    ToolStripItem found = Find(item, caption);
                    if (found != null)
                        return found;
                }
            throw new InvalidOperationException("No tool " + caption);
        }

        private static ToolStripItem Find(ToolStripItem item, string caption)
        {
            if ((item.Text ?? "").Replace("&", "") == caption)
                return item;
            ToolStripDropDownItem menu = item as ToolStripDropDownItem;
            if (menu == null)
                return null;
            menu.ShowDropDown();
            foreach (ToolStripItem sub in menu.DropDownItems)
            {
                ToolStripItem found = Find(sub, caption);
                if (found != null)
                    return found;
            }
            menu.HideDropDown();
            return null;
        }

        // A unit cube, two facets a side, facing out.
        private static string CubeStl()
        {
            string[][] sides = {
                new[] { "0 0 0", "0 1 0", "1 1 0", "1 0 0" }, new[] { "0 0 1", "1 0 1", "1 1 1", "0 1 1" },
                new[] { "0 0 0", "1 0 0", "1 0 1", "0 0 1" }, new[] { "0 1 0", "0 1 1", "1 1 1", "1 1 0" },
                new[] { "0 0 0", "0 0 1", "0 1 1", "0 1 0" }, new[] { "1 0 0", "1 1 0", "1 1 1", "1 0 1" } };
            return "solid cube\n" + string.Concat(sides.SelectMany(side => new[] { new[] { 0, 1, 2 }, new[] { 0, 2, 3 } }.Select(t =>
                " facet normal 0 0 0\n  outer loop\n" + string.Concat(t.Select(i => "   vertex " + side[i] + "\n")) + "  endloop\n endfacet\n")))
                + "endsolid cube\n";
        }
    }
}
