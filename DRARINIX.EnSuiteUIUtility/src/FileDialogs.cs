using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// File types and file dialogs, from the application's extension list (SupportedExtensions, set in
    /// ExtXmlDocument): ExtentionFilters/Filter with Name (the filter's text), DOCTYPE, DOCSUBTYPE, MODE (READ,
    /// WRITE or READWRITE), FILETYPE, FORMATTYPE (format processor family), QUICKVIEW (YES: opens in quick view),
    /// ICON, Extension (one per extension, without the dot), Version[@ID, @Default] (the versions written) and
    /// SaveFrom (document types that can be saved as this type, separated by ','; the filter's own DOCTYPE when
    /// absent).
    /// </summary>
    public static class FileDialogs
    {
        /// <summary>The application's extension list.</summary>
        public static XmlDocument ExtXmlDocument;

        /// <summary>Filters ("Name|*.ext;...") of the next dialog; GetDlgFilter fills it when it is null.</summary>
        public static ArrayList FilterList;

        private static XmlNodeList Filters()
        {
            if (ExtXmlDocument == null)
                return new XmlDocument().ChildNodes;
            return ExtXmlDocument.SelectNodes("ExtentionFilters/Filter");
        }

        private static string Text(XmlNode filter, string name)
        {
            XmlNode node = filter.SelectSingleNode(name);
            return node == null ? null : node.InnerText.Trim();
        }

        private static XmlNode FindFilter(string filterName)
        {
            foreach (XmlNode filter in Filters())
            {
                if (Text(filter, "Name") == filterName)
                    return filter;
            }
            return null;
        }

        private static bool CanRead(XmlNode filter)
        {
            return Text(filter, "MODE") != "WRITE";
        }

        private static bool CanWrite(XmlNode filter)
        {
            string mode = Text(filter, "MODE");
            return mode == "WRITE" || mode == "READWRITE";
        }

        private static ArrayList Extensions(XmlNode filter)
        {
            ArrayList extensions = new ArrayList();
            foreach (XmlNode extension in filter.SelectNodes("Extension"))
                extensions.Add(extension.InnerText.Trim().ToLowerInvariant());
            return extensions;
        }

        private static string DialogFilter(XmlNode filter)
        {
            StringBuilder patterns = new StringBuilder();
            foreach (string extension in Extensions(filter))
            {
                if (patterns.Length > 0)
                    patterns.Append(';');
                patterns.Append("*.").Append(extension);
            }
            return Text(filter, "Name") + "|" + patterns;
        }

        /// <summary>
        /// The extension as the list writes it: "prt.*" for versioned files such as part.prt.3.
        /// </summary>
        private static string FileExtension(string fileName)
        {
            string extension = Path.GetExtension(fileName ?? string.Empty).TrimStart('.').ToLowerInvariant();
            int version;
            if (extension.Length > 0 && int.TryParse(extension, out version))
                return Path.GetExtension(Path.GetFileNameWithoutExtension(fileName)).TrimStart('.').ToLowerInvariant() + ".*";
            return extension;
        }

        private static XmlNode FilterOfFile(string fileName, bool checkContent)
        {
            string extension = FileExtension(fileName);
            List<XmlNode> matches = new List<XmlNode>();
            foreach (XmlNode filter in Filters())
            {
                if (CanRead(filter) && Extensions(filter).Contains(extension))
                    matches.Add(filter);
            }
            if (matches.Count > 1 && checkContent && File.Exists(fileName))
            {
                // One extension for two systems (.prt): the file's own header tells them apart.
                bool isPart = false;
                bool proE = IsProEngineerFile(fileName, ref isPart);
                foreach (XmlNode filter in matches)
                {
                    bool proEFilter = (Text(filter, "FILETYPE") ?? string.Empty).StartsWith("PROE", StringComparison.OrdinalIgnoreCase);
                    if (proEFilter == proE)
                        return filter;
                }
            }
            return matches.Count > 0 ? matches[0] : null;
        }

        private static void Fill(FILEINFO info, XmlNode filter)
        {
            info.Clear();
            if (filter == null)
                return;
            info.fileExtName = Text(filter, "Name");
            info.eDocType = Convert.ToInt16(Text(filter, "DOCTYPE"));
            info.eFileType = Text(filter, "FILETYPE");
            string subType = Text(filter, "DOCSUBTYPE");
            info.eCadDocSubType = string.IsNullOrEmpty(subType) ? CADDOCSUBTYPE.NONE : (CADDOCSUBTYPE)Convert.ToInt32(subType);
            string formatType = Text(filter, "FORMATTYPE");
            info.fType = string.IsNullOrEmpty(formatType) ? FORMATTYPE.UNKNOWN : (FORMATTYPE)Enum.Parse(typeof(FORMATTYPE), formatType, true);
            info.fileExtList.AddRange(Extensions(filter));
        }

        /// <summary>
        /// Fills info with the type of the file; an unknown extension leaves eDocType UNKNOWN. With
        /// bCheckFileContent, an extension that two types share is told apart by the file's content.
        /// </summary>
        public static void GetDoctypeFiletypeAndExtensions(string fileName, FILEINFO info, bool? bCheckFileContent = null)
        {
            Fill(info, FilterOfFile(fileName, bCheckFileContent == true));
        }

        /// <summary>The type of a filter, by its name.</summary>
        public static FILEINFO GetFileInfoFromFileType(string filterName)
        {
            FILEINFO info = new FILEINFO();
            Fill(info, FindFilter(filterName));
            return info;
        }

        /// <summary>The name of the filter that reads the file, or null.</summary>
        public static string GetInputFileFilterName(string fileName)
        {
            XmlNode filter = FilterOfFile(fileName, true);
            return filter == null ? null : Text(filter, "Name");
        }

        /// <summary>Whether files of the filter open in quick view.</summary>
        public static bool GetQuickViewMode(string filterName)
        {
            XmlNode filter = filterName == null ? null : FindFilter(filterName);
            return filter != null && string.Equals(Text(filter, "QUICKVIEW"), "YES", StringComparison.OrdinalIgnoreCase);
        }

        public static bool IsQuickViewModeSupported(string fileName)
        {
            return GetQuickViewMode(GetInputFileFilterName(fileName));
        }

        /// <summary>The name of the first filter of a file type (FILETYPE), or null.</summary>
        public static string GetFilterNameFromFileType(string fileType)
        {
            foreach (XmlNode filter in Filters())
            {
                if (string.Equals(Text(filter, "FILETYPE"), fileType, StringComparison.OrdinalIgnoreCase))
                    return Text(filter, "Name");
            }
            return null;
        }

        public static string GetFilterFileType(string filterName)
        {
            XmlNode filter = FindFilter(filterName);
            return filter == null ? null : Text(filter, "FILETYPE");
        }

        /// <summary>The extensions of a filter as the list writes them, without "*." ("stl", "prt.*").</summary>
        public static ArrayList GetFilterExtensions(string filterName, FILEDIALOGOPTION option)
        {
            ArrayList patterns = new ArrayList();
            XmlNode filter = FindFilter(filterName);
            if (filter != null)
            {
                foreach (string extension in Extensions(filter))
                    patterns.Add(extension);
            }
            return patterns;
        }

        /// <summary>The icon of a file's type (ICON, else the type name and ".png").</summary>
        internal static string GetFileTypeIcon(string fileName)
        {
            XmlNode filter = FilterOfFile(fileName, false);
            if (filter == null)
                return null;
            return Text(filter, "ICON") ?? Text(filter, "FILETYPE") + ".png";
        }

        private static bool SavesFrom(XmlNode filter, short docType)
        {
            string saveFrom = Text(filter, "SaveFrom") ?? Text(filter, "DOCTYPE");
            foreach (string item in saveFrom.Split(','))
            {
                if (item.Trim() == docType.ToString())
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The filter names offered for a document type: the types it can be saved as (export), else the types
        /// of that document type that can be read.
        /// </summary>
        public static ArrayList GetSupportedFilterList(short docType, FILEDIALOGOPTION option)
        {
            ArrayList names = new ArrayList();
            foreach (XmlNode filter in Filters())
            {
                bool offered = option == FILEDIALOGOPTION.eFileDialog_ExportOnly || option == FILEDIALOGOPTION.SAVE || option == FILEDIALOGOPTION.SAVEAS
                    ? CanWrite(filter) && SavesFrom(filter, docType)
                    : CanRead(filter) && Text(filter, "DOCTYPE") == docType.ToString();
                if (offered)
                    names.Add(Text(filter, "Name"));
            }
            return names;
        }

        /// <summary>
        /// The filter names a file of the given type and sub type can be saved as; tessellated data is written
        /// only to tessellated types.
        /// </summary>
        public static ArrayList GetSupportedFilterList(short docType, CADDOCSUBTYPE subType, FILEDIALOGOPTION option)
        {
            ArrayList names = new ArrayList();
            foreach (string name in GetSupportedFilterList(docType, option))
            {
                if (subType != CADDOCSUBTYPE.TESSELATION || GetFileInfoFromFileType(name).eCadDocSubType == CADDOCSUBTYPE.TESSELATION)
                    names.Add(name);
            }
            return names;
        }

        /// <summary>
        /// The Save As choices of document types: dialog filter ("Name|*.ext") and file type (FILETYPE). The file's
        /// own type comes first.
        /// </summary>
        public static List<KeyValuePair<string, string>> GetModifiedDlgFilterList(ArrayList docTypes, CADDOCSUBTYPE subType, string fileType, FILEDIALOGOPTION option)
        {
            List<KeyValuePair<string, string>> filters = new List<KeyValuePair<string, string>>();
            foreach (short docType in docTypes)
            {
                foreach (string name in GetSupportedFilterList(docType, subType, option))
                {
                    XmlNode filter = FindFilter(name);
                    KeyValuePair<string, string> item = new KeyValuePair<string, string>(DialogFilter(filter), Text(filter, "FILETYPE"));
                    if (filters.Contains(item))
                        continue;
                    if (item.Value == fileType)
                        filters.Insert(0, item);
                    else
                        filters.Add(item);
                }
            }
            return filters;
        }

        /// <summary>
        /// The filter of a file dialog: for OPEN all readable types (with "All Supported Files" first), else
        /// FilterList. fileTypes gets the filter names.
        /// </summary>
        public static string GetDlgFilter(FILEDIALOGOPTION option, ref ArrayList fileTypes)
        {
            fileTypes = new ArrayList();
            if (FilterList == null)
            {
                FilterList = new ArrayList();
                StringBuilder all = new StringBuilder();
                foreach (XmlNode filter in Filters())
                {
                    bool offered = option == FILEDIALOGOPTION.OPEN || option == FILEDIALOGOPTION.NONE ? CanRead(filter) : CanWrite(filter);
                    if (!offered)
                        continue;
                    string dialogFilter = DialogFilter(filter);
                    FilterList.Add(dialogFilter);
                    fileTypes.Add(Text(filter, "Name"));
                    all.Append(all.Length > 0 ? ";" : string.Empty).Append(dialogFilter.Substring(dialogFilter.IndexOf('|') + 1));
                }
                if (option == FILEDIALOGOPTION.OPEN && all.Length > 0)
                {
                    FilterList.Insert(0, "All Supported Files|" + all);
                    fileTypes.Insert(0, "All Supported Files");
                }
            }
            else
            {
                foreach (string dialogFilter in FilterList)
                    fileTypes.Add(dialogFilter.Substring(0, dialogFilter.IndexOf('|')));
            }
            return string.Join("|", (string[])FilterList.ToArray(typeof(string)));
        }

        /// <summary>Asks for a file to save (filters: FilterList); null on cancel.</summary>
        public static string GetFileName(FILEDIALOGOPTION option, string defaultFileName)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                if (FilterList != null && FilterList.Count > 0)
                    dialog.Filter = string.Join("|", (string[])FilterList.ToArray(typeof(string)));
                dialog.FileName = defaultFileName;
                dialog.OverwritePrompt = true;
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }

        /// <summary>The name offered in a save dialog: the given name without characters a file name cannot hold.</summary>
        public static string GetDefaultSaveFileName(string name)
        {
            return RemoveInvalidCharacters(Path.GetFileNameWithoutExtension(name));
        }

        /// <summary>Removes the characters a file name cannot hold (keeps directory separators of a path).</summary>
        public static string RemoveInvalidCharacters(string fileName)
        {
            if (fileName == null)
                return null;
            StringBuilder result = new StringBuilder(fileName.Length);
            foreach (char c in fileName)
            {
                bool separator = c == '\\' || c == '/' || c == ':';
                if (separator || (Array.IndexOf(Path.GetInvalidFileNameChars(), c) < 0 && c != '?' && c != '*' && c != '"' && c != '<' && c != '>' && c != '|'))
                    result.Append(c);
            }
            return result.ToString();
        }

        /// <summary>The versions a filter writes: shown name -> version number.</summary>
        public static Dictionary<string, string> GetFilterVersions(string filterName)
        {
            Dictionary<string, string> versions = new Dictionary<string, string>();
            XmlNode filter = FindFilter(filterName);
            if (filter != null)
            {
                foreach (XmlNode version in filter.SelectNodes("Version"))
                    versions[version.InnerText.Trim()] = version.Attributes["ID"].Value;
            }
            return versions;
        }

        /// <summary>The shown name of the version a filter writes by default (first marked Default, else the first).</summary>
        public static string GetDefaultVersion(string filterName)
        {
            XmlNode filter = filterName == null ? null : FindFilter(filterName);
            if (filter == null)
                return string.Empty;
            XmlNode version = filter.SelectSingleNode("Version[@Default='YES']") ?? filter.SelectSingleNode("Version");
            return version == null ? string.Empty : version.InnerText.Trim();
        }

        /// <summary>The version number of a shown version name of a file type; "" when it has none.</summary>
        public static string GetVersionIdentifier(string fileType, string versionName)
        {
            foreach (XmlNode filter in Filters())
            {
                if (Text(filter, "FILETYPE") != fileType)
                    continue;
                foreach (XmlNode version in filter.SelectNodes("Version"))
                {
                    if (version.InnerText.Trim() == versionName)
                        return version.Attributes["ID"].Value;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Whether the file is a Pro/ENGINEER (Creo) file: its text header starts with "#UGC:". isPart tells a part
        /// from an assembly.
        /// </summary>
        public static bool IsProEngineerFile(string fileName, ref bool isPart)
        {
            if (!File.Exists(fileName))
                return false;
            byte[] header = new byte[64];
            int read;
            using (FileStream stream = File.OpenRead(fileName))
                read = stream.Read(header, 0, header.Length);
            string text = Encoding.ASCII.GetString(header, 0, read);
            if (!text.StartsWith("#UGC:", StringComparison.Ordinal))
                return false;
            isPart = text.IndexOf("PART", StringComparison.Ordinal) >= 0;
            return true;
        }

        /// <summary>Asks where a missing component file is, starting in the document's folder; null on cancel.</summary>
        public static string GetMissingComponentFileName(string missingFileName, string documentFileName)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                string name = Path.GetFileName(missingFileName);
                dialog.Title = "Locate " + name;
                dialog.FileName = name;
                dialog.InitialDirectory = Path.GetDirectoryName(documentFileName);
                string extension = Path.GetExtension(name);
                dialog.Filter = (extension.Length > 0 ? "*" + extension + "|*" + extension + "|" : string.Empty) + "All Files|*.*";
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }

        /// <summary>
        /// Asks for the files to translate and the folder to write them to; null on cancel.
        /// </summary>
        public static string[] GetExportFileNames(string title, ref string folderName)
        {
            ArrayList fileTypes = null;
            FilterList = null;
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = title;
                dialog.Multiselect = true;
                dialog.Filter = GetDlgFilter(FILEDIALOGOPTION.OPEN, ref fileTypes);
                if (dialog.ShowDialog() != DialogResult.OK)
                    return null;
                using (FolderBrowserDialog folder = new FolderBrowserDialog())
                {
                    folder.Description = title + ": folder for the translated files";
                    folder.SelectedPath = Path.GetDirectoryName(dialog.FileNames[0]);
                    if (folder.ShowDialog() != DialogResult.OK)
                        return null;
                    folderName = folder.SelectedPath;
                }
                return dialog.FileNames;
            }
        }
    }
}
