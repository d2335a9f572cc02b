/*
 * Drives the batch translation wizard, the translation log and process code behind it, and the
 * bill of materials document, each on files in a temporary folder of its own. xUnit makes a new
 * instance for every test, so the constructor and Dispose give each test a fresh folder and then
 * remove it. ShowBatch replaces the static filter table and batch output settings before it builds
 * the wizard, so these tests share that static state with anything else in the process. The log
 * test reaches private members through reflection. The BOM test builds an assembly, exports its
 * facets, reopens it, and answers the modal Save As dialog from a timer.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using DraveTia;
using DRARINIX.CADDocuments;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MelveTor;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using UnifiedInterop;
using Xunit;
using static EnSuite.Tests.TestForms;

namespace EnSuite.Tests
{
    // The batch translation and the bill of materials of 001, created directly (both are behind the licence).
    public class BatchAndBomTests : IDisposable
    {
        /// <summary>
        /// The GUID in "N" form (32 hex digits, no hyphens) keeps the folders of parallel test
        /// instances apart.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "BatchAndBomTests" + Guid.NewGuid().ToString("N"));

        public BatchAndBomTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private string Stl(string name)
        {
            // Inputs go under "in" and translations under "out", so a.stl is read from in/a.stl
            // and written to out/a.stl with the same name.
            string path = Path.Combine(folder, "in", name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // A minimal ASCII STL of one facet, the triangle (0,0,0), (1,0,0), (0,1,0) with a +Z
            // normal, named after the file; the batch test checks its output still starts with
            // "solid".
            File.WriteAllText(path, "solid " + name + "\nfacet normal 0 0 1\nouter loop\nvertex 0 0 0\nvertex 1 0 0\nvertex 0 1 0\nendloop\nendfacet\nendsolid\n");
            return path;
        }

        // The batch wizard on two STL files a.stl and b.stl, to STL in the folder "out", shown in host.
        private Batch ShowBatch(TestApplication app, Form host)
        {
            string[] files = { Stl("a.stl"), Stl("b.stl") };
            // The wizard takes its formats from this static table, so only the STL filter is
            // offered; its Name must match the filter string given to Batch and the tree key used
            // below.
            FileDialogs.ExtXmlDocument = new XmlDocument();
            FileDialogs.ExtXmlDocument.LoadXml("<ExtentionFilters><Filter><Name>STL Files (*.stl)</Name><DOCTYPE>4</DOCTYPE><DOCSUBTYPE>3</DOCSUBTYPE>" +
                "<MODE>READWRITE</MODE><FILETYPE>STLT</FILETYPE><FORMATTYPE>CAD3D</FORMATTYPE><Extension>stl</Extension><SaveFrom>2,4</SaveFrom></Filter></ExtentionFilters>");
            // These settings live on a static instance and stay set for later tests; with
            // bSameAsInputFolderPath false the output goes to "out" rather than beside the inputs.
            BatchSettings.m_BatchSettings.outputFolderOptions.FolderPath = Directory.CreateDirectory(Path.Combine(folder, "out")).FullName;
            BatchSettings.m_BatchSettings.outputFolderOptions.bSameAsInputFolderPath = false;
            Batch batch = new Batch(files, "STL Files (*.stl)") { MainApplication = app.Interface, MdiParent = host };
            host.Show();
            batch.Show();
            // The wizard is pumped once after showing, so its trees are filled before the output
            // type node is looked up by key.
            Application.DoEvents();
            // Checking the node keyed by the filter name picks STL as the output type; without it
            // the wizard has no target format.
            Field<UltraTree>(batch, "outputFileTypeTree").Nodes["STL Files (*.stl)"].CheckedState = CheckState.Checked;
            return batch;
        }

        // Two STL files through the wizard to STL in another folder: the translator program writes each, and the
        // summary the batch opens lists both as translated.
        [Fact]
        public void ABatchTranslatesTwoFilesAndSummarizesThem()
        {
            string output = Path.Combine(folder, "out");
            TestApplication app = new TestApplication();
            using (Form host = new Form { IsMdiContainer = true })
            {
                Batch batch = ShowBatch(app, host);
                Button next = Field<Button>(batch, "nextBtn");
                // Next is clicked page by page until its caption becomes "Terminate", meaning
                // translation has started; the caption is the assert message, so a disabled button
                // names its page.
                while (next.Text != "Terminate")
                {
                    Assert.True(next.Enabled, next.Text);
                    next.PerformClick();
                    Application.DoEvents();
                }
                // The caption turns to "View Summary" when translation ends; the loop pumps
                // messages and gives up after two minutes, and the later asserts then fail on the
                // missing files or summary.
                DateTime end = DateTime.Now.AddMinutes(2);
                while (next.Text != "View Summary" && DateTime.Now < end)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                next.PerformClick();
            }

            foreach (string name in new[] { "a.stl", "b.stl" })
                Assert.StartsWith("solid", File.ReadAllText(Path.Combine(output, name)));
            // The click records a created document in the test application: element 0 is the
            // summary file's path and element 1 its document state.
            string summary = File.ReadAllText((string)app.Created[0]);
            Assert.Equal(DOCUMENTSTATE.FORMAT_SUMMARYREPORT, app.Created[1]);
            Assert.Contains("2 file(s) of 2 file(s) successfully translated.", summary);
            Assert.Contains(Path.Combine(output, "b.stl"), summary);
        }

        // A file the user unchecks is left out of the batch: its output path in a folder that does not exist is no
        // conflict, and Next stays enabled for the other file.
        [Fact]
        public void AnUncheckedFileWithAMissingOutputFolderIsNoConflict()
        {
            using (Form host = new Form { IsMdiContainer = true })
            {
                Batch batch = ShowBatch(new TestApplication(), host);
                Button next = Field<Button>(batch, "nextBtn");
                // One Next reaches the folders page, whose nodes are keyed by input path, so the
                // node for b.stl is found by its key's ending.
                next.PerformClick();
                UltraTreeNode b = Field<UltraTree>(batch, "foldersTreeView").Nodes.Cast<UltraTreeNode>().Single(node => node.Key.EndsWith("b.stl"));
                // The output path points into "gone", a folder never created, which would count as
                // a conflict for a checked file.
                b.SetCellValue(Field<UltraTreeNodeColumn>(batch, "_colOutput"), Path.Combine(folder, "gone", "b.stl"));
                ((Infragistics.Win.CheckEditor)b.Cells[Field<UltraTreeNodeColumn>(batch, "_colName")].Editor).CheckState = CheckState.Unchecked;
                Assert.True(next.Enabled);
                Assert.False(Field<Control>(batch, "warningLabel").Visible);
            }
        }

        // The converter's lines reach the log whole: the BREP solids summary gives the available and the successful
        // count, and a CATIA V4 model line the whole model name. A converter program that is not there fails the file,
        // and the manager still counts it as ended.
        [Fact]
        public void TheLogTakesTheConvertersLinesAndAMissingConverterFailsTheFile()
        {
            // Both types are non-public, so they are found by name in the Batch assembly and the
            // manager is made through its non-public constructor.
            Type process = typeof(Batch).Assembly.GetType("DRARINIX.CADDocuments.CADFileProcess");
            object manager = Activator.CreateInstance(typeof(Batch).Assembly.GetType("DRARINIX.CADDocuments.ParallelProcessingManager"), true);
            object file = Activator.CreateInstance(process, Stl("a.stl"), Path.Combine(folder, "a.stp"), null, manager, "", "");
            BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            XmlNode component = (XmlNode)process.GetMethod("GetComponentInfoXmlNode", flags).Invoke(file, null);
            // From "Output BREP Solids: 3 Successfully translated: 2" the log records 3 under
            // Available and 2 under Successful, as the next line checks.
            process.GetMethod("FillTranslationLogXML", flags).Invoke(file, new object[] { "Output BREP Solids: 3 Successfully translated: 2", component });
            Assert.Equal("3 2", component.SelectSingleNode("EntityTable/BREP/Solid/Available").InnerText + " " + component.SelectSingleNode("EntityTable/BREP/Solid/Successful").InnerText);
            // Everything after "CATIA Model: " is kept, spaces included, so the name is "WHEEL
            // ASSEMBLY V4" and not only its first word.
            process.GetMethod("FillV4ComponentNameToLogXML", flags).Invoke(file, new object[] { "MessageLog [ ID: 0 ]: CATIA Model: WHEEL ASSEMBLY V4", component });
            Assert.Equal("WHEEL ASSEMBLY V4", component.SelectSingleNode("ComponentName").InnerText);

            object translation = process.GetField("m_ObjAcc", flags).GetValue(file);
            // The translation object's program path is pointed at a file that is never created, so
            // starting the process fails.
            translation.GetType().GetField("m_strTranslationExePath", flags).SetValue(translation, Path.Combine(folder, "missing.exe"));
            PropertyInfo threads = manager.GetType().GetProperty("ActiveThreadCount");
            // The count is set to 1 as if this file's thread were running; after the failed run it
            // reads 0, so a failed file is still counted off.
            threads.SetValue(manager, 1);
            Assert.True((int)process.GetMethod("RunTranslationProcess", flags).Invoke(file, null) < 0);
            Assert.Equal(0, threads.GetValue(manager));
        }

        // An assembly of two parts, one of them used twice, built through the model tree's data exchange as a
        // translator builds it, saved and opened from its document folder: the BOM lists each part once with its
        // quantity, and "Save as Excel" (the Save As dialog answered) writes those rows.
        [Fact]
        public void TheBomOfAnAssemblyCountsItsPartsAndSavesAsExcel()
        {
            IAppInterface app = new TestApplication().Interface;
            string document = Path.Combine(folder, "asm.es3d");
            CAD3dFormat built = TestAssembly.Build(document, app, true, "bolt.stl", "plate.stl", "bolt.stl");
            MelveTor exchange = built.GetExchangeObject();
            FileItemNode root = built.GetRootNode();
            CInteropMgr engine = new CInteropMgr(new[] { "EnSuite", "1", "" });
            // The startup object is set from the root's folder and object name before the project
            // is saved, so the reopened document finds its root.
            exchange.SetStartupObjectData(root.GetEsDataObject().GetObjectFolderName(), ((FileItemObject)root.OriginalDataObject).OBJECTNAME);
            exchange.xmlmanager.SaveProject();
            foreach (FileItemNode component in root.Nodes)
                foreach (TesselationFaceSetNode faceSet in component.Nodes.OfType<TesselationFaceSetNode>())
                {
                    // The engine keeps a face set's facets in the object folder under the name its detail document gives.
                    EsDataObject variant = component.GetEsDataObject();
                    XmlNode esData = null;
                    ((TesselationItemObject)faceSet.OriginalDataObject).GetEsDataXMLNode(ref esData);
                    string facets = Path.Combine(variant.GetFileItemObjectFolderPath(), variant.GetVariantFolderName(), variant.GetTesselationTag(ref esData));
                    // A return of 0 means the export succeeded and the facet file exists for the
                    // reopened document to load.
                    Assert.Equal(0, engine.ExportESTreeToFile(faceSet, "", exchange, 0, 0, null, ref facets, 0));
                }

            CAD3dFormat opened = new CAD3dFormat(document) { Application = app };
            opened.GetExchangeObject().xmlmanager.LoadBasicXmls();
            Assert.True(opened.ProcessFileFromExtractedFolders());
            string excel = Path.Combine(folder, "bom.xls");
            using (Form host = new Form { IsMdiContainer = true })
            using (System.Windows.Forms.Timer saveAs = new System.Windows.Forms.Timer { Interval = 100 })
            {
                host.Show();
                Document model = new Document(opened) { MainApplication = app, MdiParent = host };
                Assert.True(model.PreProcessDocument());
                // The model document is preprocessed and its file processed before a BOM is built
                // on it.
                Assert.True(model.ProcessInputFile());
                BOMDocument bom = new BOMDocument(model) { MainApplication = app, MdiParent = host };
                bom.Show();
                Action<string> click = caption => Controls(bom).OfType<ToolStrip>().SelectMany(strip => strip.Items.Cast<ToolStripItem>())
                    .First(item => item.Text == caption).PerformClick();
                click("&Indented BOM");
                // The indented view is clicked and then the flat BOM, so the grid ends in the flat
                // view: bolt.stl, used twice, shows quantity 2 and plate.stl 1.
                click("&BOM");
                UltraGrid grid = Field<UltraGrid>(bom, "bomGrid");
                Assert.Equal(new[] { "bolt.stl 2", "plate.stl 1" }, grid.Rows.Cast<UltraGridRow>().Select(row => row.Cells["Component"].Value + " " + row.Cells["Quantity"].Value));

                // Save As is modal, so the click below blocks; this timer ticks on the UI thread
                // inside the dialog's loop, finds it by title, stops itself, types the path into
                // the editable combo box and presses Save.
                saveAs.Tick += delegate
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Text == "Save As");
                    if (dialog == null)
                        return;
                    saveAs.Stop();
                    Controls(dialog).OfType<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = excel;
                    Controls(dialog).OfType<Button>().First(button => button.Text == "Save").PerformClick();
                };
                saveAs.Start();
                click("&Save as Excel");
            }

            using (FileStream stream = File.OpenRead(excel))
            {
                // Rows and cells are zero-based; row 1 holds the document name, and rows 2 and 3
                // hold 3 and 2, matching the three components passed to Build and the two distinct
                // parts, with the component header on row 6 and one row per part after it.
                ISheet sheet = new HSSFWorkbook(stream).GetSheet("Bill of Materials");
                Assert.Equal("asm.es3d", sheet.GetRow(1).GetCell(2).StringCellValue);
                Assert.Equal(3, sheet.GetRow(2).GetCell(2).NumericCellValue);
                Assert.Equal(2, sheet.GetRow(3).GetCell(2).NumericCellValue);
                Assert.Equal("Component", sheet.GetRow(6).GetCell(1).StringCellValue);
                Assert.Equal("bolt.stl", sheet.GetRow(7).GetCell(1).StringCellValue);
                Assert.Equal("plate.stl", sheet.GetRow(8).GetCell(1).StringCellValue);
            }
        }
    }
}
