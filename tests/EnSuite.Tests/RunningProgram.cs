using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DRARINIX.EnSuite;
using DRARINIX.EnSuiteUIUtility;
using Xunit;

namespace EnSuite.Tests
{
    // The running program, for the tests of a job: Run starts a driver in a process of its own among the program's
    // files (the application looks for its pieces beside its program) and returns the lines it prints after "> ".
    // The driver calls Start, which starts the application as Program.Main does, closes the dialogs it shows (the
    // login of its session licence first: the licence stand-ins refuse) and, once the main window shows, runs its
    // steps on the UI thread, one every 2 s. Steps reach a gated job behind the licence check: Open and Create
    // repeat ApplicationBase.CreateDocument from the point after LicenseCheckBeforeDocCreation.
    internal static class RunningProgram
    {
        public static EnSuiteClass App;
        public static EnSuiteForm UI;
        public static Form Window;
        // Whether modal dialogs are closed as they show (a step sets it false to drive one itself).
        public static bool AutoClose = true;

        // A driver that ends at once having printed nothing at all (seen once, on a CI machine's first start of the
        // program, with nothing on its error output either) is started once more.
        public static string[] Run(MethodInfo driver, string args = "", int timeoutMs = 180000, bool again = true)
        {
            string dir = Path.Combine(Path.GetTempPath(), "ensuite-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                Process.Start("sh", "-c \"ln -s '" + Programs.Bin + "'/* '" + dir + "'/\"").WaitForExit();
                File.Copy(typeof(RunningProgram).Assembly.Location, Path.Combine(dir, "EnSuite.Tests.dll"));
                Programs.WriteDriver(dir, driver.Name, driver);
                var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(dir, driver.Name + ".exe") + "\" " + args)
                {
                    UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = dir
                };
                psi.EnvironmentVariables["HOME"] = dir;
                psi.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(dir, "config");
                psi.EnvironmentVariables["XDG_DATA_HOME"] = Path.Combine(dir, "data");
                psi.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(dir, "registry");
                psi.EnvironmentVariables["MONO_IOMAP"] = "all";
                var lines = new List<string>();
                var errors = new List<string>();
                using (Process process = Process.Start(psi))
                {
                    process.ErrorDataReceived += (s, e) =>
                    {
                        if (e.Data != null)
                            lock (errors)
                                errors.Add(e.Data);
                    };
                    process.OutputDataReceived += (s, e) =>
                    {
                        if (e.Data != null && e.Data.StartsWith("> "))
                            lock (lines)
                                lines.Add(e.Data.Substring(2).TrimEnd('\r'));
                    };
                    process.BeginErrorReadLine();
                    process.BeginOutputReadLine();
                    if (!process.WaitForExit(timeoutMs))
                    {
                        process.Kill();
                        Assert.True(false, "the application did not end: " + string.Join("\n", lines));
                    }
                    process.WaitForExit();
                    if (lines.Count == 0 && errors.Count == 0 && again)
                        return Run(driver, args, timeoutMs, false);
                    Assert.True(lines.Count > 0, "the driver printed nothing (exit code " + process.ExitCode + "): " + string.Join("\n", errors));
                }
                return lines.ToArray();
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        public static void Start(Queue<Action> steps)
        {
            object[] appInfo = { "EnSuite", "ENSUITE", "2100", "21.0", Application.StartupPath, Environment.UserName, "", "xplore" };
            App = new EnSuiteClass(appInfo);
            Application.ThreadException += (s, e) => Console.WriteLine("> exception: " + e.Exception.GetType().Name + " " + e.Exception.Message);
            var closer = new Timer { Interval = 1500 };
            closer.Tick += delegate { if (AutoClose) CloseDialogs(); };
            closer.Start();
            var timer = new Timer { Interval = 2000 };
            timer.Tick += delegate
            {
                UI = (EnSuiteForm)App.GetApplicationUI();
                Window = Control.FromHandle(App.GetMainWindowHandle()) as Form;
                // A dialog that is to be closed (the start's login first) is closed before a step runs.
                if (Window == null || !Window.Visible || (AutoClose && Dialog() != null))
                    return;
                if (steps.Count == 0)
                {
                    timer.Stop();
                    Window.BeginInvoke((Action)Window.Close);
                    return;
                }
                Action step = steps.Dequeue();
                try { step(); }
                catch (Exception e) { Console.WriteLine("> step failed: " + (e.InnerException ?? e).Message); }
            };
            timer.Start();
            App.RunApplication();
            Console.WriteLine("> exited");
        }

        // The first modal dialog that shows, or null.
        private static Form Dialog()
        {
            foreach (Form form in Application.OpenForms)
                if (form.Modal && form.Visible)
                    return form;
            return null;
        }

        // Closes the first modal dialog that shows, printing it.
        public static void CloseDialogs()
        {
            Form form = Dialog();
            if (form == null)
                return;
            Console.WriteLine("> dialog " + form.GetType().Name + ": " + form.Text);
            form.BeginInvoke((Action)form.Close);
        }

        public static string Documents()
        {
            var list = new List<string>();
            foreach (IDocument document in App.GetDocumentsList())
                list.Add(document.GetDocumentType() + " " + document.DocumentName);
            return string.Join(", ", list);
        }

        // A file opened as ApplicationBase.CreateDocument(file, ...) opens it after its licence check.
        public static IDocument Open(string file, bool quick)
        {
            IFileFormatProcessor format = App.CreateFormatProcessor(file);
            format.Owner = Window;
            format.Application = App;
            format.DocumentState = DOCUMENTSTATE.NEW;
            format.DocumentMode = quick ? DOCUMENTMODE.PREVIEW : DOCUMENTMODE.SHELLMODE;
            if (!format.ProcessFile())
                return null;
            return Create(((FileFormatBase)format).FileInformation.eDocType, new object[] { format }, format.DocumentMode == DOCUMENTMODE.PREVIEW);
        }

        // ApplicationBase.CreateDocument(docType, data) after its licence check, then AddDocument.
        public static IDocument Create(short docType, object[] data, bool quick = false)
        {
            string name = null, path = Application.StartupPath + Path.DirectorySeparatorChar;
            foreach (System.Xml.XmlNode node in App.LoadAndObtainNodeDocument())
            {
                cXmlNode entry = new cXmlNode(node);
                if (entry.DocType == docType)
                {
                    name = entry.AssemblyName;
                    path += entry.AssemblyPath;
                    break;
                }
            }
            Type type = ApplicationDocument.GetTypeFromDocType(name, Assembly.LoadFrom(path));
            object[] args = { Activator.CreateInstance(type, data) };
            typeof(DRARINIX.DocumentManager.ApplicationBase).GetMethod("PreProcessDocAndSubscribeEvents", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(App, args);
            IDocument document = (IDocument)args[0];
            if (document == null)
                return null;
            ICADDocument cad = document as ICADDocument;
            if (cad != null)
                cad.QuickViewMode = quick;
            App.AddDocument(document);
            return document;
        }
    }
}
