using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// The application's general settings file, EsSettings.xml in its data folder: EsSettings/App_Settings (the
    /// options below; CustomizeFavoriteTools Yes or No, as the favourites dialogs read it),
    /// EsSettings/RecentFiles/File[@Path, @Pin, @Time, @Type V|S, @Icon, @Image],
    /// EsSettings/RecentPages/Page and EsSettings/RecentFeatures/Document[@ID]/Feature (feature ids).
    /// </summary>
    public class GeneralSettings : SettingsModule
    {
        private const string FileName = "EsSettings.xml";

        /// <summary>
        /// The licence in use (LicenseSettings licensetype/LicTypeSelected): -1 none chosen yet, 0 this computer's
        /// (node-locked) licence, 1 floating session licence, 2 corporate licence, 3 licence-less (starter) product.
        /// </summary>
        public enum LicenseType
        {
            None = -1,
            LOCAL = 0,
            FLOAT = 1,
            CORPORATE_LEVEL = 2,
            LICENSE_LESS = 3,
            EXCHANGE_VIEWER = 4,
            LATHE = 5
        }

        /// <summary>
        /// The update setting of the general settings page.
        /// </summary>
        public enum UpdateState
        {
            AutoUpdate,
            Notify,
            NotifyNoUpdate
        }

        public static Common CommonSettings = new Common();

        public static RecentFiles RecentFileList_new = new RecentFiles();

        public static RecentFeatures RecentFeaturesList = new RecentFeatures();

        public static RecentPages RecentPageList = new RecentPages();

        public GeneralSettings()
        {
        }

        public GeneralSettings(string appName, ApplicationCategory category, XmlNode node)
            : base(appName, category, node)
        {
        }

        /// <summary>The application's data folder (holds the settings and the recent files' preview images).</summary>
        public static string applicationFolderPath
        {
            get { return Path.GetDirectoryName(GetSettingsFilePath(FileName)); }
        }

        public class Common
        {
            public UpdateState updateState = UpdateState.Notify;
            public bool ShowStartUpPage = true;
            public bool ShowUpdateHighlights = true;
            public bool ShowOSNotification = true;
            public bool ShowQuickViewNotifyState = true;
            public bool ShowCopytoClipboardNotify = true;
            /// <summary>The Favorites group shows the user's own tools rather than the recently used ones.</summary>
            [XmlIgnore]
            public bool CustomizeFavoriteTools;
            [XmlElement("CustomizeFavoriteTools")]
            public string CustomizeFavoriteToolsText
            {
                get { return CustomizeFavoriteTools ? "Yes" : "No"; }
                set { CustomizeFavoriteTools = value != "No"; }
            }
            /// <summary>Files a batch conversion translates at the same time.</summary>
            public int NoofCoresUsed = Environment.ProcessorCount;

            public void SaveSettings()
            {
                XmlDocument document = GeneralUtility.GetEsSettingsXmlDocument();
                XmlDocument values = new XmlDocument();
                using (XmlWriter writer = values.CreateNavigator().AppendChild())
                    new XmlSerializer(typeof(Common), new XmlRootAttribute("App_Settings")).Serialize(writer, this);
                ReplaceSection(document, document.ImportNode(values.DocumentElement, true));
                document.Save(GetSettingsFilePath(FileName));
            }

            internal static Common Read(XmlDocument document)
            {
                XmlNode node = document.DocumentElement.SelectSingleNode("App_Settings");
                if (node == null)
                    return new Common();
                using (XmlNodeReader reader = new XmlNodeReader(node))
                    return (Common)new XmlSerializer(typeof(Common), new XmlRootAttribute("App_Settings")).Deserialize(reader);
            }
        }

        /// <summary>
        /// The recently opened and saved files, newest first, with their pin state, time, preview image and icon.
        /// Restore is raised whenever the list changes, so that the menus and the start page show it again.
        /// </summary>
        public class RecentFiles
        {
            private const int MaxFiles = 20;

            private readonly ArrayList m_Files = new ArrayList();

            /// <summary>Path -> "Pinned" or "Unpinned".</summary>
            public Hashtable pinStatusDictionary = new Hashtable();

            /// <summary>Path -> preview image file, relative to applicationFolderPath.</summary>
            public Hashtable imagesDictionary = new Hashtable();

            /// <summary>Path -> ArrayList { time, "V" (viewed) or "S" (saved) }.</summary>
            public Hashtable fileInfoDictionary = new Hashtable();

            private readonly Hashtable m_Icons = new Hashtable();

            public event MethodInvoker Restore;

            /// <summary>
            /// Adds (or moves to the top) or removes a file; iconName is its icon (null: the icon of its type).
            /// </summary>
            public void UpdateFileList(string filePath, UPDATEFILELIST action, string iconName = null, bool bSaved = false)
            {
                if (string.IsNullOrEmpty(filePath))
                    return;
                int index = IndexOf(filePath);
                if (index >= 0)
                    m_Files.RemoveAt(index);
                if (action == UPDATEFILELIST.DELETE)
                {
                    pinStatusDictionary.Remove(filePath);
                    imagesDictionary.Remove(filePath);
                    fileInfoDictionary.Remove(filePath);
                    m_Icons.Remove(filePath);
                }
                else
                {
                    m_Files.Insert(0, filePath);
                    fileInfoDictionary[filePath] = new ArrayList { DateTime.Now.ToString(), bSaved ? "S" : "V" };
                    if (!pinStatusDictionary.ContainsKey(filePath))
                        pinStatusDictionary[filePath] = "Unpinned";
                    m_Icons[filePath] = iconName ?? FileDialogs.GetFileTypeIcon(filePath);
                    // The oldest unpinned files leave the list first.
                    for (int i = m_Files.Count - 1; i >= 0 && m_Files.Count > MaxFiles; i--)
                    {
                        string file = (string)m_Files[i];
                        if ((string)pinStatusDictionary[file] != "Pinned")
                            UpdateFileList(file, UPDATEFILELIST.DELETE);
                    }
                }
                Save();
                RestoreRecentFiles();
            }

            public void UpdatePinStatus(string filePath, bool bPinned)
            {
                string status = bPinned ? "Pinned" : "Unpinned";
                if ((string)pinStatusDictionary[filePath] == status)
                    return;
                pinStatusDictionary[filePath] = status;
                Save();
            }

            /// <summary>A copy of the list, newest first.</summary>
            public ArrayList ObtainRecentDocumentList()
            {
                return new ArrayList(m_Files);
            }

            /// <summary>Puts the pinned files first, each group keeping its order.</summary>
            public void GetOrderedListOfRecentFiles(ref ArrayList files)
            {
                ArrayList ordered = new ArrayList();
                foreach (string file in files)
                    if ((string)pinStatusDictionary[file] == "Pinned")
                        ordered.Add(file);
                foreach (string file in files)
                    if ((string)pinStatusDictionary[file] != "Pinned")
                        ordered.Add(file);
                files = ordered;
            }

            public string GetRecentFileIcon(string filePath)
            {
                return m_Icons[filePath] as string ?? FileDialogs.GetFileTypeIcon(filePath);
            }

            /// <summary>
            /// Keeps a preview image of a file (written to a temporary file) in the application folder.
            /// </summary>
            public void CopyPreviewImageFromTempFolder(string imagePath, string filePath)
            {
                if (string.IsNullOrEmpty(imagePath) || !File.Exists(imagePath) || string.IsNullOrEmpty(filePath))
                    return;
                string imageName = Path.Combine("RecentImages", ((uint)filePath.ToLowerInvariant().GetHashCode()).ToString("X8") + Path.GetExtension(imagePath));
                string target = Path.Combine(applicationFolderPath, imageName);
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(imagePath, target, true);
                imagesDictionary[filePath] = imageName;
                Save();
            }

            public void RestoreRecentFiles()
            {
                MethodInvoker restore = Restore;
                if (restore != null)
                    restore();
            }

            public void RestoreRecentFileMenuList()
            {
                RestoreRecentFiles();
            }

            private int IndexOf(string filePath)
            {
                for (int i = 0; i < m_Files.Count; i++)
                {
                    if (string.Equals((string)m_Files[i], filePath, StringComparison.OrdinalIgnoreCase))
                        return i;
                }
                return -1;
            }

            internal void Read(XmlDocument document)
            {
                m_Files.Clear();
                pinStatusDictionary.Clear();
                imagesDictionary.Clear();
                fileInfoDictionary.Clear();
                m_Icons.Clear();
                foreach (XmlElement file in document.DocumentElement.SelectNodes("RecentFiles/File"))
                {
                    string path = file.GetAttribute("Path");
                    m_Files.Add(path);
                    pinStatusDictionary[path] = file.GetAttribute("Pin");
                    fileInfoDictionary[path] = new ArrayList { file.GetAttribute("Time"), file.GetAttribute("Type") };
                    if (file.GetAttribute("Icon").Length > 0)
                        m_Icons[path] = file.GetAttribute("Icon");
                    if (file.GetAttribute("Image").Length > 0)
                        imagesDictionary[path] = file.GetAttribute("Image");
                }
            }

            private void Save()
            {
                XmlDocument document = GeneralUtility.GetEsSettingsXmlDocument();
                XmlElement section = document.CreateElement("RecentFiles");
                foreach (string path in m_Files)
                {
                    XmlElement file = document.CreateElement("File");
                    file.SetAttribute("Path", path);
                    file.SetAttribute("Pin", (string)pinStatusDictionary[path] ?? "Unpinned");
                    ArrayList info = fileInfoDictionary[path] as ArrayList;
                    file.SetAttribute("Time", info == null ? string.Empty : (string)info[0]);
                    file.SetAttribute("Type", info == null ? "V" : (string)info[1]);
                    file.SetAttribute("Icon", m_Icons[path] as string ?? string.Empty);
                    file.SetAttribute("Image", imagesDictionary[path] as string ?? string.Empty);
                    section.AppendChild(file);
                }
                ReplaceSection(document, section);
                document.Save(GetSettingsFilePath(FileName));
            }
        }

        /// <summary>
        /// The tools used last in each document type, shown in the Favorites ribbon group (unless the user keeps
        /// his own favourites there: CommonSettings.CustomizeFavoriteTools).
        /// </summary>
        public class RecentFeatures
        {
            private const int MaxFeatures = 5;

            /// <summary>Document type -> feature ids, most recent first (the log of this session and before).</summary>
            private readonly Dictionary<string, List<string>> m_Log = new Dictionary<string, List<string>>();

            public void UpdateRecentlyUsedToolsLog(short docType, int featureID)
            {
                List<string> features;
                if (!m_Log.TryGetValue(docType.ToString(), out features))
                    m_Log[docType.ToString()] = features = new List<string>();
                features.Remove(featureID.ToString());
                features.Insert(0, featureID.ToString());
                if (features.Count > MaxFeatures)
                    features.RemoveAt(features.Count - 1);
                XmlDocument document = GeneralUtility.GetEsSettingsXmlDocument();
                ReplaceRecentFeatureSettings(document);
            }

            /// <summary>
            /// The favourite tools of a document type: feature id (Key) and the ribbon tab of its Favorites group
            /// (Value: the document's TabName, as the favourites dialogs write it).
            /// </summary>
            public List<KeyValuePair<string, string>> RecentlyUsedToolsLog(short docType)
            {
                List<KeyValuePair<string, string>> tools = new List<KeyValuePair<string, string>>();
                XmlDocument document = GeneralUtility.GetEsSettingsXmlDocument();
                foreach (XmlNode feature in document.DocumentElement.SelectNodes("RecentFeatures/Document[@ID='" + docType + "']/Feature"))
                    tools.Add(new KeyValuePair<string, string>(feature.InnerText, ((XmlElement)feature.ParentNode).GetAttribute("TabName")));
                return tools;
            }

            /// <summary>The favourite tools of all document types: feature id (Key) and document type (Value).</summary>
            public List<KeyValuePair<string, string>> GetAllRecentlyUsedToolsLog()
            {
                List<KeyValuePair<string, string>> tools = new List<KeyValuePair<string, string>>();
                XmlDocument document = GeneralUtility.GetEsSettingsXmlDocument();
                foreach (XmlNode feature in document.DocumentElement.SelectNodes("RecentFeatures/Document/Feature"))
                    tools.Add(new KeyValuePair<string, string>(feature.InnerText, feature.ParentNode.Attributes["ID"].Value));
                return tools;
            }

            /// <summary>
            /// Writes the recently used tools into the settings document's RecentFeatures (in place of the
            /// user's own favourites) and saves it.
            /// </summary>
            public void ReplaceRecentFeatureSettings(XmlDocument document)
            {
                XmlElement section = document.CreateElement("RecentFeatures");
                foreach (KeyValuePair<string, List<string>> log in m_Log)
                {
                    XmlElement documentNode = document.CreateElement("Document");
                    documentNode.SetAttribute("ID", log.Key);
                    documentNode.SetAttribute("TabName", "Home");
                    foreach (string feature in log.Value)
                        GeneralUtility.CreateNode(document, documentNode, "Feature", feature);
                    section.AppendChild(documentNode);
                }
                ReplaceSection(document, section);
                document.Save(GetSettingsFilePath(FileName));
            }

            internal void Read(XmlDocument document)
            {
                m_Log.Clear();
                if (CommonSettings.CustomizeFavoriteTools)
                    return;
                foreach (XmlNode documentNode in document.DocumentElement.SelectNodes("RecentFeatures/Document"))
                {
                    List<string> features = new List<string>();
                    foreach (XmlNode feature in documentNode.SelectNodes("Feature"))
                        features.Add(feature.InnerText);
                    m_Log[documentNode.Attributes["ID"].Value] = features;
                }
            }
        }

        /// <summary>The web pages visited last (help, support and browser documents).</summary>
        public class RecentPages
        {
            private const int MaxPages = 10;

            private readonly List<string> m_Pages = new List<string>();

            public void InsertPage(string url)
            {
                m_Pages.Remove(url);
                m_Pages.Insert(0, url);
                if (m_Pages.Count > MaxPages)
                    m_Pages.RemoveAt(m_Pages.Count - 1);
                XmlDocument document = GeneralUtility.GetEsSettingsXmlDocument();
                XmlElement section = document.CreateElement("RecentPages");
                foreach (string page in m_Pages)
                    GeneralUtility.CreateNode(document, section, "Page", page);
                ReplaceSection(document, section);
                document.Save(GetSettingsFilePath(FileName));
            }

            /// <summary>Reads the list back from the settings file.</summary>
            public void RestoreRecentPageMenuList()
            {
                Read(GeneralUtility.GetEsSettingsXmlDocument());
            }

            internal void Read(XmlDocument document)
            {
                m_Pages.Clear();
                foreach (XmlNode page in document.DocumentElement.SelectNodes("RecentPages/Page"))
                    m_Pages.Add(page.InnerText);
            }
        }

        public override void ReadSettings()
        {
            XmlDocument document = GeneralUtility.GetEsSettingsXmlDocument();
            CommonSettings = Common.Read(document);
            RecentFileList_new.Read(document);
            RecentFeaturesList.Read(document);
            RecentPageList.Read(document);
            // The favourites dialogs add their tools into the RecentFeatures section, which the file always has.
            if (document.DocumentElement.SelectSingleNode("RecentFeatures") == null)
                RecentFeaturesList.ReplaceRecentFeatureSettings(document);
        }

        public override void SaveSettings()
        {
            CommonSettings.SaveSettings();
        }

        protected override void SetDefaults()
        {
            CommonSettings = new Common();
        }

        /// <summary>Puts a section in place of the settings document's section of the same name.</summary>
        private static void ReplaceSection(XmlDocument document, XmlNode section)
        {
            XmlNode old = document.DocumentElement.SelectSingleNode(section.Name);
            if (old != null)
                document.DocumentElement.ReplaceChild(section, old);
            else
                document.DocumentElement.AppendChild(section);
        }
    }
}
