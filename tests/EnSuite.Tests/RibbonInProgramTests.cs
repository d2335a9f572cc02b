using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRARINIX.CADDocuments;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MelveTor;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Xunit;
using static EnSuite.Tests.TestForms;

namespace EnSuite.Tests
{
    // The ribbon of the running program with documents open: each document type's tools on the Tools tab, and the
    // tools that the documents hand to their features (section view, compare, BOM), tried behind the licence check.
    public class RibbonInProgramTests
    {
        // Two models: the Tools tab shows the model's tools (the assembly tools hidden for a part); the model's
        // Section View reaches the ribbon's tool (the click stops at the licence check), whose feature cuts the
        // model and, clicked again, ends; Compare starts the compare of the model with the other open one, shown
        // whole in the document's right pane, whose Compare button asks for the licence and, behind it, opens the
        // model compare. An image shows its markup tools.
        [Fact]
        public void ModelAndImageShowTheirToolsAndSectionViewAndCompareRun()
        {
            string[] lines = RunningProgram.Run(typeof(RibbonInProgramTests).GetMethod("DriveModels"));
            Assert.Equal(new[]
            {
                "dialog DRARINIXLoginWizard: Login to EnSuite",
                "opened: 1 Start Page, 2 a.stl, 2 b.stl; Tools: View Tools[Section View] Assembly(hidden)[BOM]",
                "dialog DRARINIXLoginWizard: Login to EnSuite",
                "section view: DRARINIXSectionView, plane 0,0,-1,5.0001",
                "section view: none, planes 0",
                "compare: DRARINIXCompareDialog with b.stl; Home favourites: Compare Parts,Section View,Other Tools",
                "in the pane: Compare with,b.stl,Compare method,Both models,Point density,Standard,Compare",
                "compared: 1 Start Page, 2 a.stl, 2 b.stl, 13 a.stl",
                "image: Markup[MarkUp Line,MarkUp Rectangle,MarkUp Rounded Rectangle,MarkUp Ellipse,MarkUp Cloud,MarkUp Text,MarkUp Select,MarkUp Crop,MarkUp Undo] " +
                    "Markup Options[None,SingleHead,DoubleHead,1,2,3,4,5,MarkUp PenColor,Delete,Edit Text]",
                "exited",
            }, lines);
        }
        // Two assemblies: BOM starts the BOM of the active one, which asks for the licence and, behind it, shows
        // the BOM and the indented BOM; Compare of the two shows the assembly compare of their components.
        [Fact]
        public void AssembliesShowTheirBomAndAssemblyCompare()
        {
            string[] lines = RunningProgram.Run(typeof(RibbonInProgramTests).GetMethod("DriveAssemblies"), "\"" + typeof(Assert).Assembly.Location + "\"");
            Assert.Equal(new[]
            {
                "dialog DRARINIXLoginWizard: Login to EnSuite",
                "opened: 2 first.es3d, 2 second.es3d; Tools: View Tools[Section View] Assembly[BOM]",
                "bom: CCEBOM, 1 Start Page, 2 first.es3d, 2 second.es3d",
                "BOM: bolt.stl 2, plate.stl 1; Indented BOM: bolt.stl 2, plate.stl 1",
                "compare: DRARINIXCompareDialog with second.es3d, 1 Start Page, 2 first.es3d, 2 second.es3d, 21 BOM-first_es3d",
                "assembly compare: bolt.stl 2 | bolt.stl 1, plate.stl 1 | plate.stl 1,   | nut.stl 1",
                "exited",
            }, lines);
        }

        // A ribbon tool's click from the point behind the licence check of DocumentManagerForm.toolbarsManager_ToolClick:
        // a feature of the active document, or the application's compare.
        private static void Click(string key)
        {
            ToolBase tool = RunningProgram.App.ApplicationMenu.Tools[key];
            StateButtonTool state = tool as StateButtonTool;
            if (state != null)
                state.Checked = !state.Checked;
            int id = (int)tool.Tag;
            AppProfiles profiles = AppProfiles.GetAppProfileObj();
            MethodInfo run = RunningProgram.Window.GetType().GetMethod(profiles.isApplicationTool(id) ? "CompareFiles" : "ProcessFeatureTool", BindingFlags.NonPublic | BindingFlags.Instance);
            run.Invoke(RunningProgram.Window, new object[] { RunningProgram.App.GetActiveDocument(), profiles.GetAssemblyDll(id), profiles.GetAssemblyName(id), new ToolClickEventArgs(tool, null), id });
        }

        private static string Tab(string key)
        {
            return string.Join(" ", RunningProgram.App.ApplicationMenu.Ribbon.Tabs[key].Groups.Cast<RibbonGroup>().Select(group =>
                group.Key + (group.Visible ? "" : "(hidden)") + "[" + string.Join(",", group.Tools.Cast<ToolBase>().Select(tool => tool.Key)) + "]"));
        }

        // The running feature of a document and, for the compare, the model it compares with.
        private static string Feature(IDocument document)
        {
            IFeatureUI feature = ((IFormatDocument)document).ActiveFeature;
            if (feature == null)
                return "none";
            return feature.GetFeatureName() + (feature.GetFeatureName() == "DRARINIXCompareDialog" ? " with " + Field<Control>(feature, "secondComboBox").Text : "");
        }

        private static string Rows(UltraGrid grid, string format, params string[] columns)
        {
            return string.Join(", ", grid.Rows.Cast<UltraGridRow>().Select(row => string.Format(format, columns.Select(column => row.Cells[column].Value).ToArray())));
        }

        public static int DriveModels()
        {
            var models = new List<IDocument>();
            var steps = new Queue<Action>();
            steps.Enqueue(() =>
            {
                foreach (string name in new[] { "a", "b" })
                {
                    File.WriteAllText(name + ".stl", "solid base\nfacet normal 0 0 1\nouter loop\nvertex 0 0 0\nvertex 10 0 0\nvertex 0 10 0\nendloop\nendfacet\nendsolid base\n" +
                        "solid web\nfacet normal 1 0 0\nouter loop\nvertex 0 0 0\nvertex 0 10 0\nvertex 0 0 " + (name == "a" ? 10 : 8) + "\nendloop\nendfacet\nendsolid web\n");
                    models.Add(RunningProgram.Open(Path.GetFullPath(name + ".stl"), false));
                }
                RunningProgram.App.SetActiveDocument(models[0]);
                Console.WriteLine("> opened: " + RunningProgram.Documents() + "; Tools: " + Tab("Tools"));
                // The view's Section View tool hands the click to the ribbon's tool.
                ((CADDocumentBase)models[0]).InvokeSectionViewTool("Section View");
            });
            steps.Enqueue(() =>
            {
                ((StateButtonTool)RunningProgram.App.ApplicationMenu.Tools["Section View"]).Checked = false;
                Click("Section View");
                ClipPlane plane = (ClipPlane)((CADDocumentBase)models[0]).DisplayControl.m_ClipInfoFromTool[0];
                Console.WriteLine("> section view: " + Feature(models[0]) + ", plane " + string.Join(",", plane.m_Coefficent));
                Click("Section View");
                Console.WriteLine("> section view: " + Feature(models[0]) + ", planes " + ((CADDocumentBase)models[0]).DisplayControl.m_ClipInfoFromTool.Count);
            });
            steps.Enqueue(() =>
            {
                Click("Compare Parts");
                RibbonGroup favourites = RunningProgram.App.ApplicationMenu.Ribbon.Tabs["Home"].Groups["Favorites"];
                Console.WriteLine("> compare: " + Feature(models[0]) + "; Home favourites: " + string.Join(",", favourites.Tools.Cast<ToolBase>().Select(tool => tool.Key)));
            });
            steps.Enqueue(() =>
            {
                // Once the document has laid itself out, the compare shows all its controls in its right pane.
                Control compare = (Control)((IFormatDocument)models[0]).ActiveFeature;
                Rectangle pane = compare.Parent.RectangleToScreen(compare.Parent.ClientRectangle);
                Console.WriteLine("> in the pane: " + string.Join(",", compare.Controls.Cast<Control>().Where(control => pane.Contains(control.RectangleToScreen(control.ClientRectangle))).Select(control => control.Text)));
                compare.Controls.OfType<Button>().Single().PerformClick();
                // Behind the licence check that Compare's CreateDocument makes.
                RunningProgram.Create(DOCUMENTTYPE.MODELCOMPARE, new object[] { models[0], models[1], 0, 0 });
                Console.WriteLine("> compared: " + RunningProgram.Documents());
            });
            steps.Enqueue(() =>
            {
                using (Bitmap bitmap = new Bitmap(40, 30))
                    bitmap.Save("picture.png");
                Form image = (Form)RunningProgram.Create(DOCUMENTTYPE.IMAGE, new object[] { Path.GetFullPath("picture.png"), default(DOCUMENTSTATE) });
                Console.WriteLine("> image: " + Tab("Tools"));
                image.Close();
            });
            RunningProgram.Start(steps);
            return 0;
        }

        public static int DriveAssemblies()
        {
            string xunit = Environment.GetCommandLineArgs()[1];
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) => e.Name.StartsWith("xunit.assert") ? Assembly.LoadFrom(xunit) : null;
            var assemblies = new List<CADDocumentBase>();
            var steps = new Queue<Action>();
            steps.Enqueue(() =>
            {
                foreach (string[] parts in new[] { new[] { "first.es3d", "bolt.stl", "plate.stl", "bolt.stl" }, new[] { "second.es3d", "bolt.stl", "plate.stl", "nut.stl" } })
                {
                    string file = Path.GetFullPath(parts[0]);
                    CAD3dFormat built = TestAssembly.Build(file, RunningProgram.App, true, parts.Skip(1).ToArray());
                    FileItemNode root = built.GetRootNode();
                    built.GetExchangeObject().SetStartupObjectData(root.GetEsDataObject().GetObjectFolderName(), ((FileItemObject)root.OriginalDataObject).OBJECTNAME);
                    built.GetExchangeObject().xmlmanager.SaveProject();
                    CAD3dFormat opened = new CAD3dFormat(file) { Application = RunningProgram.App };
                    opened.GetExchangeObject().xmlmanager.LoadBasicXmls();
                    opened.ProcessFileFromExtractedFolders();
                    assemblies.Add((CADDocumentBase)RunningProgram.Create(DOCUMENTTYPE.CAD3D, new object[] { opened }));
                }
                RunningProgram.App.SetActiveDocument((IDocument)assemblies[0]);
                Console.WriteLine("> opened: " + RunningProgram.Documents().Replace("1 Start Page, ", "") + "; Tools: " + Tab("Tools"));
                Click("BOM");
                Console.WriteLine("> bom: " + Feature((IDocument)assemblies[0]) + ", " + RunningProgram.Documents());
            });
            steps.Enqueue(() =>
            {
                // Behind the licence check that the BOM's CreateDocument makes.
                BOMDocument bom = (BOMDocument)RunningProgram.Create(DOCUMENTTYPE.BILLOFMATERIALS, new object[] { assemblies[0] });
                bom.ShowBOM("BOM");
                string flat = Rows(Field<UltraGrid>(bom, "bomGrid"), "{0} {1}", "Component", "Quantity");
                bom.ShowBOM("Indented BOM");
                Console.WriteLine("> BOM: " + flat + "; Indented BOM: " + Rows(Field<UltraGrid>(bom, "bomIndentedGrid"), "{0} {1}", "Component", "Quantity"));
            });
            steps.Enqueue(() =>
            {
                RunningProgram.App.SetActiveDocument((IDocument)assemblies[0]);
                Click("Compare Parts");
                IFeatureUI compare = assemblies[0].ActiveFeature;
                compare.GetType().GetMethod("Compare").Invoke(compare, null);
                Console.WriteLine("> compare: " + Feature((IDocument)assemblies[0]) + ", " + RunningProgram.Documents());
                // Behind the licence check that the compare's CreateDocument makes.
                var boms = assemblies.ConvertAll(assembly =>
                {
                    var list = new List<BOMStruct>();
                    CCECADDocumentUtilities.GetIndentedBOMStructure(assembly.GetTree().Nodes[0] as DRARINIXTreeNode, 1, list);
                    return list;
                });
                AssemblyCompare compared = (AssemblyCompare)RunningProgram.Create(DOCUMENTTYPE.ASSEMBLYCOMPARE, null);
                compared.SetCompareDocFilePath(assemblies[0].SourceFileName, assemblies[1].SourceFileName);
                compared.ShowAssemblyComparision(boms[0], boms[1]);
                Console.WriteLine("> assembly compare: " + Rows(Controls(compared).OfType<UltraGrid>().Single(), "{0} {1} | {2} {3}", "COMPONENT_1", "QTY_1", "COMPONENT_2", "QTY_2"));
            });
            RunningProgram.Start(steps);
            return 0;
        }
    }
}
