using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Threading;
using Xunit;

namespace EnSuite.Tests
{
    // WelvoZo installs the components of an installer XML in its self-restart start. It unpacks .zip components into
    // its own folder and installs Windows Installer packages into the folder above it: each test runs a copy of it,
    // with the Windows Installer stand-in, in a scratch folder "app" whose installed-product records stay in the
    // scratch folder too.
    public class WelvoZoTests : IDisposable
    {
        const string Product = "{6C3A1B52-8E0D-4F7A-9D21-3B5E7C9A0F14}";
        readonly string root = Path.Combine(Path.GetTempPath(), "welvozo-" + Path.GetRandomFileName());
        readonly string app;

        public WelvoZoTests()
        {
            app = Path.Combine(root, "app");
            Directory.CreateDirectory(Path.Combine(app, "Update"));
            Directory.CreateDirectory(Path.Combine(app, "installertemp"));
            foreach (string f in Directory.GetFiles(Programs.Bin))
            {
                string name = Path.GetFileName(f);
                if (name == "WelvoZo.exe" || name == "libmsi.so" || name == "msiexec.exe" || name.EndsWith(".dll") && (name.StartsWith("ICSharpCode") || name.StartsWith("System.")))
                    File.Copy(f, Path.Combine(app, name));
            }
        }

        public void Dispose() => Directory.Delete(root, true);

        static string Comp(string path, string options = "", int restart = 0, string extra = "") =>
            "<DRARINIX_COMP><DRARINIX_PATH>" + path + "</DRARINIX_PATH><DRARINIX_STATUS>Pending</DRARINIX_STATUS><DRARINIX_CommandLineOptions>"
            + options + "</DRARINIX_CommandLineOptions><DRARINIX_Restart>" + restart + "</DRARINIX_Restart>" + extra + "</DRARINIX_COMP>";

        // Runs the installer on the components, as the document manager starts it (its self-restart start), until
        // it has ended and removed the XML; returns the id of the installer's process.
        int Install(params string[] components)
        {
            string xml = Path.Combine(root, "Installer2026.xml");
            File.WriteAllText(xml, "<DRARINIX_LIST><DRARINIX_SelfRestart>Yes</DRARINIX_SelfRestart><DRARINIX_InstallationCount>0</DRARINIX_InstallationCount>"
                + "<DRARINIX_COMPONENTS>" + string.Concat(components) + "</DRARINIX_COMPONENTS></DRARINIX_LIST>");
            var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(app, "WelvoZo.exe") + "\" \"" + xml + "\" False NoSuchApp \"" + Path.Combine(app, "App.exe") + "\"")
            {
                UseShellExecute = false, WorkingDirectory = root
            };
            // msiexec is looked for on the search path (Environment.SystemDirectory is empty under Mono).
            psi.EnvironmentVariables["PATH"] = app + ":" + Environment.GetEnvironmentVariable("PATH");
            psi.EnvironmentVariables["XDG_DATA_HOME"] = Path.Combine(root, "data");
            int id;
            using (var p = Process.Start(psi))
            {
                if (!p.WaitForExit(60000))
                    p.Kill();
                Assert.True(p.HasExited && p.ExitCode == 0, "the installer did not end well");
                id = p.Id;
            }
            // A restart runs on in a new process.
            for (int i = 0; i < 600 && File.Exists(xml); i++)
                Thread.Sleep(100);
            Assert.False(File.Exists(xml));
            return id;
        }

        // A package of the Windows Installer stand-in: a zip with the product code in Property.idt.
        string Package(string name, params string[] files)
        {
            string path = Path.Combine(app, "Update", name);
            using (var archive = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                using (var w = new StreamWriter(archive.CreateEntry("Property.idt").Open()))
                    w.Write("Property\tValue\nProductCode\t" + Product + "\n");
                for (int i = 0; i < files.Length; i += 2)
                    using (var w = new StreamWriter(archive.CreateEntry(files[i]).Open()))
                        w.Write(files[i + 1]);
            }
            return path;
        }

        [Fact]
        public void SelfRestartInstallsAZipComponent()
        {
            string zip = Path.Combine(app, "Update", "comp.zip");
            using (var archive = ZipFile.Open(zip, ZipArchiveMode.Create))
            using (var w = new StreamWriter(archive.CreateEntry("Plugins/part.txt").Open()))
                w.Write("component");

            Install(Comp(zip));

            Assert.Equal("component", File.ReadAllText(Path.Combine(app, "Plugins", "part.txt")));
            Assert.False(File.Exists(zip));
            Assert.Contains("Installation Status  : Success", File.ReadAllText(Path.Combine(app, "InstallError.log")));
        }

        // An .msi component first removes the product it names (msiexec /x), then the package downloaded into Update
        // is installed from the component's path; an .msp patches the installed product.
        [Fact]
        public void MsiComponentsReplaceTheirProductAndPatchesUpdateIt()
        {
            string msi = Path.Combine(app, "installertemp", "Viewer.msi");
            string fix = "<DRARINIX_PID>" + Product + "</DRARINIX_PID><DRARINIX_FixCompNode>1</DRARINIX_FixCompNode>";
            Package("Viewer.msi", "app/Viewer/old.txt", "1");
            Install(Comp(msi, extra: fix));
            Assert.True(File.Exists(Path.Combine(app, "Viewer", "old.txt")));

            Package("Viewer.msi", "app/Viewer/viewer.txt", "2");
            Install(Comp(msi, extra: fix));
            Assert.False(File.Exists(Path.Combine(app, "Viewer", "old.txt")));
            Assert.Equal("2", File.ReadAllText(Path.Combine(app, "Viewer", "viewer.txt")));
            Assert.True(File.Exists(msi));

            string msp = Package("Viewer.msp", "app/Viewer/viewer.txt", "2.1");
            Install(Comp(msp));
            Assert.Equal("2.1", File.ReadAllText(Path.Combine(app, "Viewer", "viewer.txt")));
            Assert.False(File.Exists(msp));
        }

        // An .exe component runs with its options; one that asks for a restart and is not the last restarts the
        // installer, whose new process goes on with the rest.
        [Fact]
        public void AnExeComponentAskingForARestartRestartsTheInstaller()
        {
            string setup = Exe("setup.exe"), tool = Exe("tool.exe");

            int installer = Install(Comp(setup, "/S /D=x", restart: 1), Comp(tool, "/quiet"));

            string[] runs = File.ReadAllLines(Path.Combine(app, "setup.log"));
            Assert.Equal(new[] { installer + " /S /D=x", "/quiet" }, new[] { runs[0], runs[1].Substring(runs[1].IndexOf(' ') + 1) });
            Assert.NotEqual(installer.ToString(), runs[1].Split(' ')[0]);
            Assert.False(File.Exists(setup) || File.Exists(tool));
        }

        // A program that logs the id of the process that runs it and its arguments.
        string Exe(string name)
        {
            string exe = Path.Combine(app, "Update", name);
            File.WriteAllText(exe, "#!/bin/sh\necho \"$PPID $@\" >> '" + Path.Combine(app, "setup.log") + "'\n");
            Process.Start("chmod", "+x '" + exe + "'").WaitForExit();
            return exe;
        }
    }
}
