using System.IO;
using System.IO.Compression;
using System.Xml;
using Xunit;

namespace EnSuite.Tests
{
    public class WelvoZoTests
    {
        // WelvoZo unpacks .zip components into its own folder: run a copy of it from a scratch folder.
        static string CopyInstaller(string dir)
        {
            foreach (var f in Directory.GetFiles(Programs.Bin))
                if (f.EndsWith("WelvoZo.exe") || f.EndsWith(".dll") && Path.GetFileName(f).StartsWith("ICSharpCode") || Path.GetFileName(f).StartsWith("System."))
                    File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
            return Path.Combine(dir, "WelvoZo.exe");
        }

        [Fact]
        public void SelfRestartInstallsAZipComponent()
        {
            string dir = Path.Combine(Path.GetTempPath(), "welvozo-" + Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(dir, "Update"));
            string exe = CopyInstaller(dir);
            string zip = Path.Combine(dir, "Update", "comp.zip");
            using (var archive = ZipFile.Open(zip, ZipArchiveMode.Create))
            using (var w = new StreamWriter(archive.CreateEntry("Plugins/part.txt").Open()))
                w.Write("component");
            string xml = Path.Combine(dir, "Installer2026.xml");
            File.WriteAllText(xml, "<DRARINIX_LIST><DRARINIX_SelfRestart>Yes</DRARINIX_SelfRestart><DRARINIX_InstallationCount>0</DRARINIX_InstallationCount>"
                + "<DRARINIX_COMPONENTS><DRARINIX_COMP><DRARINIX_PATH>" + zip + "</DRARINIX_PATH><DRARINIX_STATUS>Pending</DRARINIX_STATUS>"
                + "<DRARINIX_CommandLineOptions></DRARINIX_CommandLineOptions><DRARINIX_Restart>0</DRARINIX_Restart></DRARINIX_COMP></DRARINIX_COMPONENTS></DRARINIX_LIST>");

            var (code, _) = Programs.Run(exe, "\"" + xml + "\" False NoSuchApp \"" + Path.Combine(dir, "App.exe") + "\"", dir);

            Assert.Equal(0, code);
            Assert.Equal("component", File.ReadAllText(Path.Combine(dir, "Plugins", "part.txt")));
            Assert.False(File.Exists(zip));
            Assert.False(File.Exists(xml));
            Assert.Contains("Installation Status  : Success", File.ReadAllText(Path.Combine(dir, "InstallError.log")));
            Directory.Delete(dir, true);
        }
    }
}
