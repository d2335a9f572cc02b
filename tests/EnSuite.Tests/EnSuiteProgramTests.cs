using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Xunit;

namespace EnSuite.Tests
{
    public class EnSuiteProgramTests
    {
        // The program starts into its main window and the login its session licence asks for (the login service
        // refuses, so no licence); the window tools that need no licence work: the start page closes and opens
        // again, About shows, Settings shows the options with the settings pages of the CAD documents, Exit ends the
        // application.
        [Fact]
        public void ProgramStartsIntoTheMainWindowAndItsWindowToolsWork()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ensuite-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                // The application finds its pieces beside its program, so the driver program runs among them.
                Process.Start("sh", "-c \"ln -s '" + Programs.Bin + "'/* '" + dir + "'/\"").WaitForExit();
                File.Copy(typeof(EnSuiteDriver).Assembly.Location, Path.Combine(dir, "EnSuite.Tests.dll"));
                Programs.WriteDriver(dir, "EnSuiteDriver", typeof(EnSuiteDriver).GetMethod("Run"));
                var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "EnSuiteDriver.exe") + "\"")
                {
                    UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = dir
                };
                psi.EnvironmentVariables["HOME"] = dir;
                psi.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(dir, "config");
                psi.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(dir, "registry");
                string output;
                using (Process process = Process.Start(psi))
                {
                    process.ErrorDataReceived += delegate { };
                    process.BeginErrorReadLine();
                    output = process.StandardOutput.ReadToEnd();
                    Assert.True(process.WaitForExit(120000), "the application did not end");
                }

                var driverLines = new System.Collections.Generic.List<string>();
                foreach (string line in output.Split('\n'))
                    if (line.StartsWith("> "))
                        driverLines.Add(line.Substring(2));
                string[] lines = driverLines.ToArray();
                Assert.True(lines.Length >= 11, output);
                Assert.StartsWith("dialog DRARINIXLoginWizard: Login to EnSuite;", lines[0]);
                Assert.StartsWith("main: EnSuite (Build 20210601)", lines[1]);
                Assert.Contains("tabs: Home,Configure,Window,Help;", lines[1]);
                Assert.EndsWith("documents: 1 Start Page", lines[1]);
                Assert.Equal("click Close", lines[2]);
                Assert.EndsWith("documents: ", lines[3]);
                Assert.Equal("click Start Page", lines[4]);
                Assert.EndsWith("documents: 1 Start Page", lines[5]);
                Assert.Equal("click About EnSuite", lines[6]);
                Assert.Equal("dialog AboutApplication: About EnSuite", lines[7]);
                Assert.Equal("click Settings", lines[8]);
                Assert.StartsWith("dialog Preferences: Options; pages: ", lines[9]);
                Assert.Contains(",Viewer,Load,Graphics,General,IGES,JT,NX,STEP,STL,", lines[9]);
                Assert.Equal("click Exit", lines[10]);
                Assert.Equal("exited", lines[lines.Length - 1]);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
