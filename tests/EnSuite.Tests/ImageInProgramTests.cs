/*
 * Runs the image tools inside the program's own process and checks the printed lines exactly.
 * Drive writes two blank 200 x 100 PNGs to the current folder and queues four steps. The first
 * creates an image document for each file. The second draws a line and an ellipse on each through
 * ProcessFeature and simulated mouse events, then undoes once and saves as .esimg. The third
 * closes the documents and reopens the .esimg files, and the last closes those and checks that
 * their working folders are gone. MarkUps reads the markup names from each document's image
 * control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using DRARINIX.Documents;
using DRARINIX.EnSuiteUIUtility;
using Infragistics.Win.UltraWinToolbars;
using Xunit;
using static EnSuite.Tests.TestForms;

namespace EnSuite.Tests
{
    public class ImageInProgramTests
    {
        // Two images opened in the running program are marked with the image tools as the ribbon hands them to the
        // document (its ProcessFeature, behind the licence check): a line and an ellipse drawn with the mouse, the
        // ellipse undone. Each is saved as .esimg, closed, reopened with its line, and closed again, with no exception.
        [Fact]
        public void TwoImagesAreMarkedSavedReopenedAndClosed()
        {
            // RunningProgram.Run runs Drive in the program's process and returns its "> " lines
            // with the prefix removed, which this test compares in full.
            string[] lines = RunningProgram.Run(typeof(ImageInProgramTests).GetMethod("Drive"));
            Assert.Equal(new[]
            {
                "dialog DRARINIXLoginWizard: Login to EnSuite",
                "opened: 1 Start Page, 5 pic0.png, 5 pic1.png",
                "pic0.png: ELLIPSE,LINE, undone: LINE, MODIFIED, saved True",
                "pic1.png: ELLIPSE,LINE, undone: LINE, MODIFIED, saved True",
                "closed: 1 Start Page",
                "reopened: pic0.esimg LINE, pic1.esimg LINE",
                "closed: 1 Start Page, working folders left: False",
                "exited",
            }, lines);
        }

        /// <summary>
        /// Names are joined in list order. The expected "ELLIPSE,LINE" after drawing a line and
        /// then an ellipse shows the list holds the latest markup first.
        /// </summary>
        private static string MarkUps(IDocument document)
        {
            GraphicsList list = ((ImageDocument)document).m_ImageControl.IMarkUpList;
            var names = new List<string>();
            for (int i = 0; i < list.Count; i++)
                names.Add(list[i].Name);
            return string.Join(",", names);
        }

        public static int Drive()
        {
            var files = new List<string>();
            var documents = new List<IDocument>();
            for (int i = 0; i < 2; i++)
            {
                // Relative to the current folder, so the .esimg files are written beside the PNGs.
                files.Add(Path.GetFullPath("pic" + i + ".png"));
                using (Bitmap bitmap = new Bitmap(200, 100))
                    bitmap.Save(files[i], ImageFormat.Png);
            }
            var steps = new Queue<Action>();
            // An image file is opened as ApplicationBase.CreateDocument opens a type without a format processor.
            steps.Enqueue(() =>
            {
                foreach (string file in files)
                    documents.Add(RunningProgram.Create(DOCUMENTTYPE.IMAGE, new object[] { file, default(DOCUMENTSTATE) }));
                Console.WriteLine("> opened: " + RunningProgram.Documents());
            });
            steps.Enqueue(() =>
            {
                foreach (IDocument document in documents)
                {
                    IFormatDocument image = (IFormatDocument)document;
                    PictureBox box = ((ImageDocument)document).m_ImageControl.m_PictureBox;
                    // The document is made active before its features run, as the ribbon would do
                    // before handing a tool to it.
                    RunningProgram.App.SetActiveDocument(document);
                    foreach (string key in new[] { "MarkUp Line", "MarkUp Ellipse" })
                    {
                        // The ButtonTool carries only the key, which selects the tool the document
                        // processes.
                        image.ProcessFeature("DRARINIX.Documents.dll", "DRARINIX.Documents.ImageDocument", new ButtonTool(key), null);
                        // A drag from (20, 10) to (180, 60) stays inside the 200 x 100 picture.
                        Mouse(box, "OnMouseDown", new Point(20, 10));
                        Mouse(box, "OnMouseMove", new Point(180, 60));
                        Mouse(box, "OnMouseUp", new Point(180, 60));
                    }
                    // Captured before the undo, which is expected to remove the ellipse and leave
                    // only the line.
                    string drawn = MarkUps(document);
                    image.ProcessFeature("DRARINIX.Documents.dll", "DRARINIX.Documents.ImageDocument", new ButtonTool("MarkUp Undo"), null);
                    string esimg = Path.ChangeExtension(image.SourceFileName, ".esimg");
                    // The concatenation is evaluated left to right, so DocumentState is read as
                    // MODIFIED before SaveAs runs. SaveAs receives the .esimg path by ref.
                    Console.WriteLine("> " + document.DocumentName + ": " + drawn + ", undone: " + MarkUps(document) + ", " + image.DocumentState + ", saved " + image.SaveAs(ref esimg, null, null));
                }
            });
            steps.Enqueue(() =>
            {
                foreach (IDocument document in documents)
                    ((Form)document).Close();
                Console.WriteLine("> closed: " + RunningProgram.Documents());
                // The list is cleared so that it holds only the reopened .esimg documents, which
                // the last step closes.
                documents.Clear();
                foreach (string file in files)
                    documents.Add(RunningProgram.Create(DOCUMENTTYPE.IMAGE, new object[] { Path.ChangeExtension(file, ".esimg"), default(DOCUMENTSTATE) }));
                Console.WriteLine("> reopened: " + string.Join(", ", documents.ConvertAll(d => d.DocumentName + " " + MarkUps(d))));
            });
            steps.Enqueue(() =>
            {
                // The working folders are taken before Close, since the check runs after the
                // documents are gone.
                var folders = documents.ConvertAll(d => ((ImageDocument)d).m_ImageControl.StartupFilePath);
                foreach (IDocument document in documents)
                    ((Form)document).Close();
                // List.Exists with Directory.Exists is true if any of the folders is still on
                // disk.
                Console.WriteLine("> closed: " + RunningProgram.Documents() + ", working folders left: " + folders.Exists(Directory.Exists));
            });
            RunningProgram.Start(steps);
            return 0;
        }
    }
}
