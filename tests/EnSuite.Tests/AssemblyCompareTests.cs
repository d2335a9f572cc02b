using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DraveTia;
using DRARINIX.CADDocuments;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MelveTor;
using Infragistics.Win.UltraWinGrid;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using UnifiedInterop;
using Xunit;
using static EnSuite.Tests.TestForms;

namespace EnSuite.Tests
{
    // The assembly compare of 001 (behind the licence): the document type 22 the application creates with no
    // arguments, given the two files and the indented BOMs of their model trees.
    public class AssemblyCompareTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "AssemblyCompareTests" + Guid.NewGuid().ToString("N"));

        public AssemblyCompareTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        // The indented BOM of an assembly of the given parts, as the BOM document makes it.
        private List<BOMStruct> Assembly(string name, params string[] parts)
        {
            FileItemNode root = TestAssembly.Build(Path.Combine(folder, name), new TestApplication().Interface, true, parts).GetRootNode();
            List<BOMStruct> bom = new List<BOMStruct>();
            CCECADDocumentUtilities.GetIndentedBOMStructure(root, 1, bom);
            return bom;
        }

        // The second assembly has one bolt less and a nut more: the grid shows the bolt's quantities side by side
        // (yellow), the plate alike in both (white), the nut only on the second side (green); "Save" writes the
        // rows to Excel below the assemblies' names.
        [Fact]
        public void TwoAssembliesShowTheirMatchingAndDifferingComponentsAndSaveAsExcel()
        {
            List<BOMStruct> first = Assembly("first.es3d", "bolt.stl", "plate.stl", "bolt.stl");
            List<BOMStruct> second = Assembly("second.es3d", "bolt.stl", "plate.stl", "nut.stl");
            string excel = Path.Combine(folder, "compare.xls");
            using (Form host = new Form { IsMdiContainer = true })
            using (System.Windows.Forms.Timer saveAs = new System.Windows.Forms.Timer { Interval = 100 })
            {
                host.Show();
                AssemblyCompare compare = new AssemblyCompare { MdiParent = host };
                compare.Show();
                compare.SetCompareDocFilePath(Path.Combine(folder, "first.es3d"), Path.Combine(folder, "second.es3d"));
                compare.ShowAssemblyComparision(first, second);
                UltraGrid grid = Controls(compare).OfType<UltraGrid>().Single();
                Assert.Equal(new[] { "bolt.stl 2 | bolt.stl 1", "plate.stl 1 | plate.stl 1", "  | nut.stl 1" },
                    grid.Rows.Cast<UltraGridRow>().Select(row => row.Cells["COMPONENT_1"].Value + " " + row.Cells["QTY_1"].Value + " | " + row.Cells["COMPONENT_2"].Value + " " + row.Cells["QTY_2"].Value));
                Assert.Equal(new[] { Color.FromArgb(0xFF, 0xFF, 0x99), Color.White, Color.FromArgb(0xCC, 0xFF, 0xCC) },
                    grid.Rows.Cast<UltraGridRow>().Select(row => row.Appearance.BackColor));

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
                Control save = Controls(compare).Single(control => control.Text == "Save");
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(save, new object[] { EventArgs.Empty });
            }

            using (FileStream stream = File.OpenRead(excel))
            {
                ISheet sheet = new HSSFWorkbook(stream).GetSheet("Assembly Compare");
                Assert.Equal("first.es3d", sheet.GetRow(11).GetCell(0).StringCellValue);
                Assert.Equal("second.es3d", sheet.GetRow(11).GetCell(3).StringCellValue);
                Assert.Equal("bolt.stl", sheet.GetRow(13).GetCell(1).StringCellValue);
                Assert.Equal("nut.stl", sheet.GetRow(15).GetCell(4).StringCellValue);
            }
        }
    }
}
