/*
 * Sets up a temporary folder whose served subfolder holds the lists and component packs, and
 * serves that subfolder over HTTP from a background thread. The folder is filled with links to the
 * program's files, a real copy of WelvoZo and a copy of this test assembly. UpdateDriver.exe is
 * then started under mono with its home, configuration and registry inside the folder. The test
 * waits for both runs of the driver and checks driver.log line by line, together with the files
 * the update left behind. The finally block stops WelvoZo over remoting, closes the listener and
 * deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Reflection;
using System.Threading;
using Xunit;

namespace EnSuite.Tests
{
    // The update screens against an update server on this machine (the URLs of ApplicationInfo.xml): a component of
    // the master list is added, then updated through WelvoZo, started and driven over remoting on port 8678.
    public class UpdateTests
    {
        /// <summary>
        /// This is the listener's prefix and the base of every download address in the served
        /// lists.
        /// </summary>
        const string Server = "http://localhost:8679/EnSuite/Update/";

        // A component pack: its files and its record installertemp/<name>, the state the program reads.
        static void Pack(string path, int state)
        {
            using (var archive = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                using (var w = new StreamWriter(archive.CreateEntry("installertemp/NXConverter").Open()))
                    w.Write("<DRARINIX_List><State>" + state + "</State><FileType>3</FileType><FolderList>NXConverter</FolderList><FileList>installertemp/NXConverter</FileList></DRARINIX_List>");
                using (var w = new StreamWriter(archive.CreateEntry("NXConverter/converter.txt").Open()))
                    w.Write("state " + state);
            }
        }

        const string Details = "<MGR_Size>1</MGR_Size><MGR_CommandLineOptions></MGR_CommandLineOptions><MGR_AdminInstall>0</MGR_AdminInstall><MGR_Restart>0</MGR_Restart>";

        [Fact]
        public void AComponentIsAddedThenUpdatedThroughTheInstaller()
        {
            string dir = Path.Combine(Path.GetTempPath(), "update-" + Guid.NewGuid().ToString("N"));
            string served = Path.Combine(dir, "served");
            Directory.CreateDirectory(served);
            // master.xml lists EnSuite and NX Converter, with NX Converter downloading
            // NXConverter.zip; stateinfo.xml gives NX Converter under State 2, downloading
            // NXConverter_2.zip.
            File.WriteAllText(Path.Combine(served, "master.xml"), "<DRARINIX_List><DRARINIX_MGR Type=\"EnSuite\"><MGR_Category>BASE</MGR_Category><MGR_State>1</MGR_State>"
                + "<MGR_DownloadURL>" + Server + "EnSuite.msi</MGR_DownloadURL>" + Details + "</DRARINIX_MGR><DRARINIX_MGR Type=\"NX Converter\"><MGR_Category>COMPONENT</MGR_Category>"
                + "<MGR_State>2</MGR_State><MGR_DownloadURL>" + Server + "NXConverter.zip</MGR_DownloadURL>" + Details + "</DRARINIX_MGR></DRARINIX_List>");
            File.WriteAllText(Path.Combine(served, "stateinfo.xml"), "<MGR_StateInfo><MGR_CompList State=\"1\" /><MGR_CompList State=\"2\"><MGR_COMP Type=\"NX Converter\">"
                + "<MGR_DownloadURL>" + Server + "NXConverter_2.zip</MGR_DownloadURL>" + Details + "</MGR_COMP></MGR_CompList></MGR_StateInfo>");
            Pack(Path.Combine(served, "NXConverter.zip"), 1);
            Pack(Path.Combine(served, "NXConverter_2.zip"), 2);

            var listener = new HttpListener();
            listener.Prefixes.Add(Server);
            listener.Start();
            // The request path is cut to its file name, so any folder in the URL maps into served,
            // and a missing file gets a 404 with an empty body. Close in the finally block makes
            // GetContext throw, which ends the thread.
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); } catch (HttpListenerException) { return; } catch (ObjectDisposedException) { return; }
                    string file = Path.Combine(served, Path.GetFileName(context.Request.Url.AbsolutePath));
                    byte[] content = File.Exists(file) ? File.ReadAllBytes(file) : new byte[0];
                    context.Response.StatusCode = File.Exists(file) ? 200 : 404;
                    context.Response.ContentLength64 = content.Length;
                    context.Response.OutputStream.Write(content, 0, content.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
            string log = Path.Combine(dir, "driver.log");
            try
            {
                // The program's files, linked, except WelvoZo, which unpacks into its own folder.
                foreach (string f in Directory.GetFileSystemEntries(Programs.Bin))
                    if (!Directory.Exists(f) || Path.GetFileName(f) == "Images")
                        Process.Start("ln", "-s '" + f + "' '" + dir + "'").WaitForExit();
                // The link to WelvoZo.exe made above is replaced by a real copy.
                File.Delete(Path.Combine(dir, "WelvoZo.exe"));
                File.Copy(Path.Combine(Programs.Bin, "WelvoZo.exe"), Path.Combine(dir, "WelvoZo.exe"));
                Directory.CreateDirectory(Path.Combine(dir, "Update"));
                // The driver process runs UpdateDriver.Run from this assembly, so the assembly is
                // copied beside the program's files.
                File.Copy(typeof(UpdateDriver).Assembly.Location, Path.Combine(dir, "EnSuite.Tests.dll"));
                Programs.WriteDriver(dir, "UpdateDriver", typeof(UpdateDriver).GetMethod("Run"));
                var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "UpdateDriver.exe") + "\"") { UseShellExecute = false, WorkingDirectory = dir };
                // Home, the XDG folders and the Mono registry all point inside dir, so whatever
                // the run stores there is deleted with the folder. dir also heads PATH, so a
                // program started by name is found there first.
                psi.EnvironmentVariables["HOME"] = dir;
                psi.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(dir, "config");
                psi.EnvironmentVariables["XDG_DATA_HOME"] = Path.Combine(dir, "data");
                psi.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(dir, "registry");
                psi.EnvironmentVariables["PATH"] = dir + ":" + Environment.GetEnvironmentVariable("PATH");
                using (Process run = Process.Start(psi))
                {
                    // The first run gets at most 240000 ms, four minutes.
                    if (!run.WaitForExit(240000))
                        run.Kill();
                }
                // The first run ends when it hands the update to WelvoZo, which starts the program again.
                for (int i = 0; i < 240 && File.ReadAllText(log).Contains("> update: 1 MB\n> exited\n") && File.ReadAllText(log).Split(new[] { "> exited" }, StringSplitOptions.None).Length < 3; i++)
                    Thread.Sleep(500);
                // The login dialog lines are dropped first. The seven expected lines each end in a
                // newline, so Split also yields an eighth, empty string; hence the check for at
                // least 8.
                string[] lines = File.ReadAllText(log).Replace("> dialog DRARINIXLoginWizard: Login to EnSuite\n", "").Split('\n');
                Assert.True(lines.Length >= 8, string.Join("\n", lines));
                Assert.Equal("> add/remove: NX Converter", lines[0]);
                Assert.StartsWith("> add/remove document: Connecting to server ... | Downloading   1 of   1 file(s)", lines[1]);
                Assert.Equal("> add/remove: NX Converter (installed)", lines[2]);
                Assert.Equal("> update: 1 MB", lines[3]);
                Assert.Equal("> exited", lines[4]);
                Assert.Equal("> update: The EnSuite components on your computer are the latest. Remember to check for new updates frequently.", lines[5]);
                Assert.Equal("> exited", lines[6]);
                // Only NXConverter_2.zip writes state 2, so this shows that the update was
                // unpacked, not just the add.
                Assert.Equal("state 2", File.ReadAllText(Path.Combine(dir, "NXConverter", "converter.txt")));
                Assert.False(File.Exists(Path.Combine(dir, "Installer2021.xml")));
            }
            finally
            {
                // WelvoZo waits for the program it started again to close it, which under Mono does not find it by name.
                try { ((WelvoZo.DRARINIXRemoteInstallObject)Activator.GetObject(typeof(WelvoZo.DRARINIXRemoteInstallObject), "tcp://localhost:8678/CCEFWInstaller")).KillInstaller(); }
                catch (Exception) { }
                // Closing the listener ends the serving thread before the folder it reads from is
                // deleted.
                listener.Close();
                Directory.Delete(dir, true);
            }
        }
    }
}
