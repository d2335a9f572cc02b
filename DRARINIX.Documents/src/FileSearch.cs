using System;
using System.Collections;
using System.IO;
using System.Text.RegularExpressions;

namespace DRARINIX.Documents
{
    /// <summary>
    /// Walks a folder (and its sub folders) for files whose name matches the name patterns and whose extension
    /// matches one of the extensions, and hands them over folder by folder through UserFileterFun.
    /// </summary>
    public class FileSearch
    {
        private string m_Directory;
        private Regex[] m_NamePatterns;
        private ArrayList m_Extensions;
        private bool m_SubFolders;

        /// <summary>Raised once for each folder with the files found in it.</summary>
        public event UserFilterEvnt UserFileterFun;

        /// <param name="directory">The folder to search.</param>
        /// <param name="fileNames">Names separated by commas or spaces, with * and ?; a name without a wildcard
        /// matches any file name containing it.</param>
        /// <param name="extensions">Extensions without the dot, with * and ? ("*" for all).</param>
        /// <param name="subFolders">Whether sub folders are searched too.</param>
        public FileSearch(string directory, string fileNames, ArrayList extensions, bool subFolders)
        {
            m_Directory = directory;
            m_Extensions = extensions;
            m_SubFolders = subFolders;
            ArrayList patterns = new ArrayList();
            foreach (string name in fileNames.Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string pattern = name == "*.*" ? "*" : name;
                if (pattern.IndexOfAny(new char[] { '*', '?' }) < 0)
                    pattern = "*" + pattern + "*";
                patterns.Add(WildcardRegex(pattern));
            }
            if (patterns.Count == 0)
                patterns.Add(WildcardRegex("*"));
            m_NamePatterns = (Regex[])patterns.ToArray(typeof(Regex));
        }

        /// <summary>Set to end a running search after the current folder.</summary>
        public bool Stop_Search { get; set; }

        /// <summary>Searches now; returns when done or stopped.</summary>
        public void ScanFile()
        {
            Stop_Search = false;
            ScanFolder(m_Directory);
        }

        /// <summary>Whether an extension matches an extension pattern such as "stp", "prt.*" or "*".</summary>
        public bool IsExtensionMatched(string pattern, string extension)
        {
            return WildcardRegex(pattern).IsMatch(extension);
        }

        private void ScanFolder(string folder)
        {
            if (Stop_Search)
                return;
            string[] files;
            string[] subFolders;
            try
            {
                files = Directory.GetFiles(folder);
                subFolders = m_SubFolders ? Directory.GetDirectories(folder) : new string[0];
            }
            catch (UnauthorizedAccessException)
            {
                return;
            }
            catch (IOException)
            {
                return;
            }
            ArrayList found = new ArrayList();
            foreach (string file in files)
            {
                if (IsNameMatched(Path.GetFileName(file)))
                    found.Add(file);
            }
            if (found.Count > 0 && UserFileterFun != null)
                UserFileterFun(found);
            foreach (string subFolder in subFolders)
            {
                if (Stop_Search)
                    return;
                ScanFolder(subFolder);
            }
        }

        private bool IsNameMatched(string fileName)
        {
            bool nameMatched = false;
            foreach (Regex pattern in m_NamePatterns)
            {
                if (pattern.IsMatch(fileName))
                {
                    nameMatched = true;
                    break;
                }
            }
            if (!nameMatched)
                return false;
            if (m_Extensions == null || m_Extensions.Count == 0)
                return true;
            // The extension is the part after the first dot, so that "a.prt.3" meets "prt.*".
            int dot = fileName.IndexOf('.');
            string extension = dot < 0 ? string.Empty : fileName.Substring(dot + 1);
            int lastDot = fileName.LastIndexOf('.');
            string lastExtension = lastDot < 0 ? string.Empty : fileName.Substring(lastDot + 1);
            foreach (string pattern in m_Extensions)
            {
                if (IsExtensionMatched(pattern, extension) || IsExtensionMatched(pattern, lastExtension))
                    return true;
            }
            return false;
        }

        private static Regex WildcardRegex(string pattern)
        {
            return new Regex("^" + Regex.Escape(pattern).Replace("\\*", ".*").Replace("\\?", ".") + "$", RegexOptions.IgnoreCase);
        }
    }
}
