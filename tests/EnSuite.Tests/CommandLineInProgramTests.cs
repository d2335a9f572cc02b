using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DRARINIX.EnSuite;
using DRARINIX.EnSuiteUIUtility;
using Xunit;

namespace EnSuite.Tests
{
    // The README's command-line forms, with absolute paths, handed to the program's Main: each reaches its job in
    // EnSuiteForm, which meets the licence check (the stand-ins refuse) when it opens its files.
    public class CommandLineInProgramTests
    {
        // Main is started with the form's files; each dialog is printed with the EnSuiteForm methods it shows
        // under (the job) and the translation's output while one runs, then closed.
        public static int Drive()
        {
            string folder = Path.Combine(Environment.CurrentDirectory, "models");
            Directory.CreateDirectory(folder);
            string a = Path.Combine(folder, "a.stl"), b = Path.Combine(folder, "b.stl"), project = Path.Combine(folder, "c.es3d");
            foreach (string file in new[] { a, b, project })
                File.WriteAllText(file, "solid a\nfacet normal 0 0 1\nouter loop\nvertex 0 0 0\nvertex 1 0 0\nvertex 0 1 0\nendloop\nendfacet\nendsolid\n");
            var forms = new Dictionary<string, string[]>
            {
                { "files", new[] { a, b } },
                { "-q file", new[] { "-q", project } },
                { "in out /t", new[] { a, Path.Combine(folder, "out.stl"), "/t" } },
                { "in img /i", new[] { a, Path.Combine(folder, "a.png"), "/i" } },
                { "a b /c", new[] { a, b, "/c" } }
            };
            int ticks = 0;
            var timer = new Timer { Interval = 1000 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal && form.Visible);
                if (dialog != null)
                {
                    var job = new StackTrace().GetFrames().Select(frame => frame.GetMethod()).Where(method => method.DeclaringType == typeof(EnSuiteForm)).Select(method => method.Name);
                    Console.WriteLine("> " + dialog.GetType().Name + " under " + string.Join("<", job) + (!string.IsNullOrEmpty(GeneralUtility.cmdLnTransOpFileName) ? " to " + Path.GetFileName(GeneralUtility.cmdLnTransOpFileName) : ""));
                    dialog.Close();
                    return;
                }
                Form main = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.IsMdiContainer && form.Visible);
                if (main != null && ++ticks == 3)
                {
                    Console.WriteLine("> close");
                    main.Close();
                }
            };
            timer.Start();
            typeof(EnSuiteForm).Assembly.EntryPoint.Invoke(null, new object[] { forms[Environment.GetCommandLineArgs()[1]] });
            Console.WriteLine("> exited");
            return 0;
        }

        [Theory]
        [InlineData("files", "OpenNewDocument<OpenFile<ProcessCommandLineArgs", 2)]
        [InlineData("-q file", "OpenFile<ProcessCommandLineArgs", 1)]
        [InlineData("in out /t", "OpenNewDocument<OpenFile<ProcessCommandLineArgs to out.stl", 1)]
        [InlineData("in img /i", "OpenNewDocument<OpenFile<SaveAsImageFile<ProcessCommandLineArgs", 1)]
        [InlineData("a b /c", "OpenNewDocument<OpenFile<CompareDocuments<ProcessCommandLineArgs", 2)]
        public void EachCommandLineFormReachesItsJob(string form, string job, int times)
        {
            string[] lines = RunningProgram.Run(typeof(CommandLineInProgramTests).GetMethod("Drive"), "\"" + form + "\"");
            Assert.Equal(times, lines.Count(line => line.EndsWith(" under " + job)));
            // A translation ends the application itself; the other jobs leave the main window open.
            Assert.Equal(form == "in out /t" ? new[] { "exited" } : new[] { "close", "exited" }, lines.Skip(lines.Length - (form == "in out /t" ? 1 : 2)));
        }
    }
}
