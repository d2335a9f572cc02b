using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using DRARINIX.CADDocuments;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MelveTor;
using Xunit;

namespace EnSuite.Tests
{
    // Model compare and the point cloud document of 001, created directly (both are behind the licence), on files
    // opened as the application opens them: the format processor reads the file, the document shows it.
    public class CompareAndPointCloudTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "CompareAndPointCloudTests" + Guid.NewGuid().ToString("N"));

        public CompareAndPointCloudTests()
        {
            Directory.CreateDirectory(folder);
            FileDialogs.ExtXmlDocument = new XmlDocument();
            FileDialogs.ExtXmlDocument.LoadXml("<ExtentionFilters>" +
                "<Filter><Name>Point Cloud Files (*.xyz)</Name><DOCTYPE>6</DOCTYPE><DOCSUBTYPE>6</DOCSUBTYPE><MODE>READWRITE</MODE><FILETYPE>CLOUD</FILETYPE><FORMATTYPE>CAD3D</FORMATTYPE><Extension>xyz</Extension></Filter>" +
                "<Filter><Name>STL Files (*.stl)</Name><DOCTYPE>4</DOCTYPE><DOCSUBTYPE>3</DOCSUBTYPE><MODE>READWRITE</MODE><FILETYPE>STLT</FILETYPE><FORMATTYPE>CAD3D</FORMATTYPE><Extension>stl</Extension></Filter>" +
                "</ExtentionFilters>");
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private readonly IAppInterface app = new TestApplication().Interface;

        // The file read by its format processor and shown in the document the application creates for it.
        private T Open<T>(string file, Form host) where T : DocumentBase, IDocument
        {
            CAD3dFormat format = new CAD3dFormat(file) { Application = app, Owner = host, DocumentState = DOCUMENTSTATE.NEW, DocumentMode = DOCUMENTMODE.SHELLMODE };
            Assert.True(format.ProcessFile(), file);
            T document = (T)Activator.CreateInstance(typeof(T), (IFileFormatProcessor)format);
            document.MainApplication = app;
            document.MdiParent = host;
            Assert.True(((IDocument)document).PreProcessDocument());
            Assert.True(((IDocument)document).ShowDocument());
            return document;
        }

        private string Stl(string name, params string[] facets)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, "solid " + name + "\n" + string.Concat(facets.Select(facet => "facet normal 0 0 1\nouter loop\n" +
                string.Concat(facet.Split(';').Select(vertex => "vertex " + vertex + "\n")) + "endloop\nendfacet\n")) + "endsolid\n");
            return path;
        }

        // Two models, the second the first plus a facet beside it, compared in a program of their own among the
        // program's files (the compare document loads its feature from the program's folder): the compare view
        // shows each model's facets, all of the first on the second (grey), the added one of the second off the
        // first (blue).
        [Fact]
        public void ModelCompareShowsWhatDiffersBetweenTwoModels()
        {
            Process.Start("sh", "-c \"ln -s '" + Programs.Bin + "'/* '" + folder + "'/\"").WaitForExit();
            foreach (Assembly test in new[] { typeof(CompareAndPointCloudTests).Assembly, typeof(Assert).Assembly })
                File.Copy(test.Location, Path.Combine(folder, Path.GetFileName(test.Location)));
            Programs.WriteDriver(folder, "CompareDriver", typeof(CompareProgram).GetMethod("Run"));

            var (code, output) = Programs.Run(Path.Combine(folder, "CompareDriver.exe"), "", folder);
            Assert.True(code == 0, output);
            Assert.Equal(new[] { "first.stl: 0 of 2 facets and 0 of 0 points differ", "second.stl: 1 of 3 facets and 0 of 0 points differ", "grey True", "blue True" },
                output.Split('\n').Where(line => line.StartsWith("> ")).Select(line => line.Substring(2)));
        }

        // The compare program: the two models opened and compared; it prints the texts of the compare view's results
        // and whether the view shows grey and blue facets.
        public static class CompareProgram
        {
            public static void Run()
            {
                var test = new CompareAndPointCloudTests();
                string[] square = { "0 0 0;10 0 0;10 10 0", "0 0 0;10 10 0;0 10 0" };
                using (Form host = new Form { IsMdiContainer = true })
                {
                    host.Show();
                    Document first = test.Open<Document>(test.Stl("first.stl", square), host);
                    Document second = test.Open<Document>(test.Stl("second.stl", square.Concat(new[] { "20 0 0;30 0 0;30 10 0" }).ToArray()), host);
                    ModelCompareDocument compare = new ModelCompareDocument(first, second, 0, 0) { MainApplication = test.app, MdiParent = host };
                    compare.Show();
                    Application.DoEvents();
                    foreach (DisplayItemNode result in compare.GetDisplayControl().m_DisplayNodes)
                        if (result.GetType().Name == "CompareResultNode")
                            Console.WriteLine("> " + result.Text);
                    int grey = 0, blue = 0;
                    using (Bitmap view = compare.GetDisplayControl().GetDocumentBitMap())
                        for (int y = 0; y < view.Height; y++)
                            for (int x = 0; x < view.Width; x++)
                            {
                                Color c = view.GetPixel(x, y);
                                grey += c.R > 100 && c.R < 200 && c.R == c.G && c.G == c.B ? 1 : 0;
                                blue += c.B > 150 && c.R < 60 && c.G < 100 ? 1 : 0;
                            }
                    Console.WriteLine("> grey " + (grey > 1000));
                    Console.WriteLine("> blue " + (blue > 1000));
                }
                test.Dispose();
            }
        }

        // A point cloud file (x y z a line, the numbers split by spaces, commas or colons) opens as a point
        // cloud document: the file's node holds one point cloud with every point of the file.
        [Fact]
        public void APointCloudFileOpensWithAllItsPoints()
        {
            string file = Path.Combine(folder, "scan.xyz");
            File.WriteAllText(file, "0 0 0\n1000,0,0\n0:1000:0\n0 0 1000\n");
            using (Form host = new Form { IsMdiContainer = true })
            {
                host.Show();
                PtCloudDocument document = Open<PtCloudDocument>(file, host);
                FileItemNode root = (FileItemNode)document.GetTree().Nodes[0];
                Assert.Equal("scan.xyz", root.Text);
                PointcloudItemNode cloud = Assert.IsType<PointcloudItemNode>(root.Nodes.Cast<object>().Single());
                uint count = 0;
                cloud.GetPointCloudCount(ref count);
                Assert.Equal(4u, count);
                Assert.Equal(new[] { "0 0 0", "1000 0 0", "0 1000 0", "0 0 1000" }, cloud.GetPointCloudData().Select(point => point.x + " " + point.y + " " + point.z));
            }
        }

        // Save As a point cloud writes millimetres: a point of a document in inches is scaled by 25.4, and the file
        // opened with inch as the default unit has the point again.
        [Fact]
        public void APointCloudSavedFromAnInchDocumentIsInMillimetres()
        {
            string file = Path.Combine(folder, "scan.xyz");
            File.WriteAllText(file, "1 2 0\n");
            string saved = Path.Combine(folder, "saved.xyz");
            using (Form host = new Form { IsMdiContainer = true })
            {
                host.Show();
                Document document = Open<Document>(file, host);
                ((FileItemNode)document.GetTree().Nodes[0]).SetUnit(CCEUNITS.INCHES);
                Assert.True(document.SaveAs(ref saved, "", "CLOUD"));
                Assert.Equal(new[] { "25.4,50.8,0" }, File.ReadAllLines(saved));

                int unit = CADSettings.m_CADSettings.units.defaultUnitIdx;
                CADSettings.m_CADSettings.units.defaultUnitIdx = (int)DefaultUnit.INCH;
                try
                {
                    PointcloudItemNode cloud = (PointcloudItemNode)Open<PtCloudDocument>(saved, host).GetTree().Nodes[0].Nodes[0];
                    Assert.Equal(new[] { "1 2 0" }, cloud.GetPointCloudData().Select(point => point.x + " " + point.y + " " + point.z));
                }
                finally
                {
                    CADSettings.m_CADSettings.units.defaultUnitIdx = unit;
                }
            }
        }
    }
}
