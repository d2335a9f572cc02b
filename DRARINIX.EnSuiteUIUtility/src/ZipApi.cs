using System;
using System.Collections;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Packs files (the outputs of a send) into one zip. Without a target path the zip goes to the temporary folder,
    /// named after the first file.
    /// </summary>
    public class ZipApi
    {
        private readonly string m_zipFilePath;

        public ZipApi()
        {
        }

        public ZipApi(string zipFilePath)
        {
            m_zipFilePath = zipFilePath;
        }

        /// <summary>
        /// Writes the files (paths; a folder is packed with its contents) into the zip and returns the zip path.
        /// Each file is stored under its own name; a folder under its name with its inner layout.
        /// </summary>
        public object ZipFiles(ArrayList files)
        {
            if (files == null || files.Count == 0)
                throw new ArgumentException("No files to zip.", "files");
            string zipPath = m_zipFilePath;
            if (string.IsNullOrEmpty(zipPath))
                zipPath = FreeTempZipPath(Path.GetFileNameWithoutExtension(files[0].ToString().TrimEnd('\\', '/')));
            string folder = Path.GetDirectoryName(Path.GetFullPath(zipPath));
            if (!string.IsNullOrEmpty(folder))
                Directory.CreateDirectory(folder);

            using (FileStream stream = File.Create(zipPath))
            using (ZipOutputStream zip = new ZipOutputStream(stream))
            {
                zip.SetLevel(6);
                foreach (object item in files)
                {
                    string path = item.ToString();
                    if (Directory.Exists(path))
                    {
                        string root = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                        string baseFolder = Path.GetDirectoryName(root) ?? string.Empty;
                        foreach (string file in Directory.GetFiles(root, "*", SearchOption.AllDirectories))
                            AddFile(zip, file, Path.GetFullPath(file).Substring(baseFolder.Length).TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
                    }
                    else
                    {
                        AddFile(zip, path, Path.GetFileName(path));
                    }
                }
                zip.Finish();
            }
            return zipPath;
        }

        private static void AddFile(ZipOutputStream zip, string file, string entryName)
        {
            ZipEntry entry = new ZipEntry(ZipEntry.CleanName(entryName));
            FileInfo info = new FileInfo(file);
            entry.DateTime = info.LastWriteTime;
            entry.Size = info.Length;
            zip.PutNextEntry(entry);
            using (FileStream input = File.OpenRead(file))
                input.CopyTo(zip);
            zip.CloseEntry();
        }

        private static string FreeTempZipPath(string name)
        {
            if (string.IsNullOrEmpty(name))
                name = "Files";
            string candidate = Path.Combine(Path.GetTempPath(), name + ".zip");
            for (int i = 1; File.Exists(candidate); i++)
                candidate = Path.Combine(Path.GetTempPath(), name + "_" + i + ".zip");
            return candidate;
        }
    }
}
