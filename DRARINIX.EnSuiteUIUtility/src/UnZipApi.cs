using System;
using System.IO;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Extracts zip files (a zip opened as a set of models, a component pack). Entries that would land outside the
    /// target folder are skipped.
    /// </summary>
    public class UnZipApi
    {
        public UnZipApi()
        {
        }

        /// <summary>
        /// Extracts a zip into a folder of the temporary folder named after it (TEMP/name/); with any flag, into
        /// the program folder.
        /// </summary>
        public bool UnZipFolder(string zipFilePath, params int[] nCustCompFlag)
        {
            string target = nCustCompFlag.Length != 0 ? Application.StartupPath
                : Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(zipFilePath));
            return Extract(zipFilePath, target, null) != null;
        }

        /// <summary>
        /// Extracts one entry (its path inside the zip) into TEMP/name/; selectedFile becomes the extracted file.
        /// </summary>
        public bool UnZipSeletedFile(string zipFilePath, ref string selectedFile)
        {
            string target = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(zipFilePath));
            string extracted = Extract(zipFilePath, target, selectedFile);
            if (extracted == null)
                return false;
            selectedFile = extracted;
            return true;
        }

        /// <summary>The path of the last file extracted, or null when the zip could not be read or held no match.</summary>
        private static string Extract(string zipFilePath, string targetFolder, string onlyEntry)
        {
            string fullTarget = Path.GetFullPath(targetFolder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string last = null;
            try
            {
                using (ZipInputStream zip = new ZipInputStream(File.OpenRead(zipFilePath)))
                {
                    ZipEntry entry;
                    while ((entry = zip.GetNextEntry()) != null)
                    {
                        if (!entry.IsFile)
                            continue;
                        string entryName = entry.Name.Replace('\\', '/');
                        if (onlyEntry != null && !string.Equals(entryName, onlyEntry.Replace('\\', '/'), StringComparison.OrdinalIgnoreCase))
                            continue;
                        string path = Path.GetFullPath(Path.Combine(fullTarget, entryName.Replace('/', Path.DirectorySeparatorChar)));
                        if (!path.StartsWith(fullTarget, StringComparison.OrdinalIgnoreCase))
                            continue;
                        Directory.CreateDirectory(Path.GetDirectoryName(path));
                        using (FileStream output = File.Create(path))
                            zip.CopyTo(output);
                        last = path;
                    }
                }
            }
            catch (Exception e) when (e is IOException || e is ZipException || e is UnauthorizedAccessException)
            {
                return null;
            }
            return last;
        }
    }
}
