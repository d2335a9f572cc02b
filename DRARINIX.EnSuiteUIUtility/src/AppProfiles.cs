using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// The application's tools, read from two resources of the product assembly that ApplicationInfo.xml names.
    /// SupportedFeatures: Features/Feature[@ID] (Name = tool key, ButtonType NORMAL|STATE, ShortCut, Licensed,
    /// ApplicationTool; children DisplayName, Description, Keywords, SmallIcon, LargeIcon, IconLoad, ActionUrl,
    /// HelpUrl, AssemblyDll, AssemblyName). SupportedProfiles: Profiles/Profile[@Name] with ApplicationToolbars
    /// and DocumentToolbars[@DocType], each holding Toolbar[@Name (ribbon group), @Tab (ribbon tab)] with
    /// Feature[@ID, optional @DisplayName] entries.
    /// </summary>
    public class AppProfiles
    {
        public enum ICONSIZE
        {
            ICONSIZE16,
            LARGE
        }

        /// <summary>Where a tool's image comes from.</summary>
        public enum LOADICON
        {
            IMAGE_NOT_APPLICABLE,
            /// <summary>The product's document image list (GetAppDocsImageList).</summary>
            FROM_APP_COMMON_IMAGELIST,
            /// <summary>An image file, ActionUrl relative to the program folder.</summary>
            FROM_APP_PATH,
            /// <summary>An image resource of the product (GetAppImageFromResource).</summary>
            FROM_APP_RESOURCE,
            /// <summary>The main window's own image list.</summary>
            FROM_DOC_COMMON_IMAGELIST
        }

        private static AppProfiles s_AppProfiles;

        private readonly XmlDocument m_Profiles;

        private readonly Dictionary<int, XmlNode> m_Features = new Dictionary<int, XmlNode>();

        private string m_ActiveProfile;

        private short m_ActiveDocType;

        private AppProfiles(XmlDocument profiles, XmlDocument features)
        {
            m_Profiles = profiles;
            foreach (XmlNode feature in features.SelectNodes("Features/Feature"))
                m_Features[Convert.ToInt32(feature.Attributes["ID"].Value)] = feature;
        }

        /// <summary>
        /// Reads the profiles and features of the product (resources of its assembly). With bRefresh the active
        /// profile and document type are kept.
        /// </summary>
        public static void CreateAppProfileObj(Assembly assembly, string profilesResource, string featuresResource, bool bRefresh)
        {
            AppProfiles previous = s_AppProfiles;
            s_AppProfiles = new AppProfiles(GeneralUtility.GetXMLDocument(assembly, profilesResource),
                GeneralUtility.GetXMLDocument(assembly, featuresResource));
            if (previous != null)
            {
                s_AppProfiles.m_ActiveProfile = previous.m_ActiveProfile;
                s_AppProfiles.m_ActiveDocType = previous.m_ActiveDocType;
            }
        }

        public static AppProfiles GetAppProfileObj()
        {
            return s_AppProfiles;
        }

        /// <summary>The profile whose application toolbars are shown (the first profile when not set).</summary>
        public string ActiveProfile
        {
            get
            {
                if (string.IsNullOrEmpty(m_ActiveProfile))
                {
                    ArrayList profiles = GetApplicationProfiles();
                    return profiles.Count > 0 ? (string)profiles[0] : null;
                }
                return m_ActiveProfile;
            }
            set { m_ActiveProfile = value; }
        }

        /// <summary>The document type whose toolbars GetDocumentToolbars and GetToolbarFeatureIDs read.</summary>
        public short ActiveDocType
        {
            get { return m_ActiveDocType; }
            set { m_ActiveDocType = value; }
        }

        public ArrayList GetApplicationProfiles()
        {
            ArrayList names = new ArrayList();
            foreach (XmlNode profile in m_Profiles.SelectNodes("Profiles/Profile"))
                names.Add(profile.Attributes["Name"].Value);
            return names;
        }

        /// <summary>Ribbon groups (Key) and their tabs (Value) of the active profile's application tools.</summary>
        public List<KeyValuePair<string, string>> GetApplicationToolbars()
        {
            return GetToolbars(ActiveProfileNode().SelectNodes("ApplicationToolbars/Toolbar"));
        }

        /// <summary>The feature ids (as text) of an application ribbon group.</summary>
        public ArrayList GetApplicationTools(string toolbarName)
        {
            return GetFeatureIDs(ActiveProfileNode().SelectNodes("ApplicationToolbars/Toolbar"), toolbarName);
        }

        /// <summary>Ribbon groups (Key) and their tabs (Value) of the active document type.</summary>
        public List<KeyValuePair<string, string>> GetDocumentToolbars()
        {
            return GetToolbars(DocumentToolbars(m_ActiveDocType));
        }

        public ArrayList GetToolbarFeatureIDs(string toolbarName)
        {
            return GetFeatureIDs(DocumentToolbars(m_ActiveDocType), toolbarName);
        }

        /// <summary>The ribbon groups of all document types, each once.</summary>
        public List<KeyValuePair<string, string>> GetAllDocumentToolbars()
        {
            List<KeyValuePair<string, string>> toolbars = new List<KeyValuePair<string, string>>();
            foreach (KeyValuePair<string, string> toolbar in GetToolbars(ActiveProfileNode().SelectNodes("DocumentToolbars/Toolbar")))
            {
                if (!toolbars.Exists(item => item.Key == toolbar.Key))
                    toolbars.Add(toolbar);
            }
            return toolbars;
        }

        /// <summary>The feature ids of a ribbon group over all document types, each once.</summary>
        public ArrayList GetAllToolbarFeatureIDs(string toolbarName)
        {
            return GetFeatureIDs(ActiveProfileNode().SelectNodes("DocumentToolbars/Toolbar"), toolbarName);
        }

        /// <summary>The document types whose toolbars hold the feature; { -1 } when none does.</summary>
        public short[] GetFeatureDocumentType(string featureID)
        {
            List<short> docTypes = new List<short>();
            foreach (XmlNode toolbars in ActiveProfileNode().SelectNodes("DocumentToolbars"))
            {
                short docType = Convert.ToInt16(toolbars.Attributes["DocType"].Value);
                if (toolbars.SelectSingleNode("Toolbar/Feature[@ID='" + featureID + "']") != null && !docTypes.Contains(docType))
                    docTypes.Add(docType);
            }
            if (docTypes.Count == 0)
                docTypes.Add(-1);
            return docTypes.ToArray();
        }

        /// <summary>The tool key of a feature, or null.</summary>
        public string GetFeatureName(int featureID)
        {
            return Attribute(featureID, "Name");
        }

        /// <summary>The id (as text) of the feature with this tool key, or null.</summary>
        public string GetFeatureID(string featureName)
        {
            foreach (KeyValuePair<int, XmlNode> feature in m_Features)
            {
                if (Attribute(feature.Key, "Name") == featureName)
                    return feature.Key.ToString();
            }
            return null;
        }

        public string GetFeatureDisplayName(int featureID)
        {
            return Child(featureID, "DisplayName") ?? GetFeatureName(featureID);
        }

        /// <summary>The caption of a feature in a ribbon group: the group's own DisplayName for it, else its own.</summary>
        public string GetFeatureDisplayName(string toolbarName, int featureID)
        {
            XmlNode entry = ActiveProfileNode().SelectSingleNode("*/Toolbar[@Name='" + toolbarName + "']/Feature[@ID='" + featureID + "']");
            if (entry != null && entry.Attributes["DisplayName"] != null)
                return entry.Attributes["DisplayName"].Value;
            return GetFeatureDisplayName(featureID);
        }

        public string GetFeatureDescription(int featureID)
        {
            return Child(featureID, "Description");
        }

        public string GetFeatureKeywords(int featureID)
        {
            return Child(featureID, "Keywords") ?? string.Empty;
        }

        /// <summary>"NORMAL" (button) or "STATE" (toggle).</summary>
        public string GetButtonType(int featureID)
        {
            return Attribute(featureID, "ButtonType") ?? "NORMAL";
        }

        /// <summary>A System.Windows.Forms.Shortcut name, such as "CtrlO".</summary>
        public string GetButtonShortCut(int featureID)
        {
            return Attribute(featureID, "ShortCut");
        }

        public string GetIconOfSize(int featureID, ICONSIZE size)
        {
            return Child(featureID, size == ICONSIZE.LARGE ? "LargeIcon" : "SmallIcon");
        }

        public LOADICON GetIconLoadLocation(int featureID)
        {
            string load = Child(featureID, "IconLoad");
            return string.IsNullOrEmpty(load) ? LOADICON.IMAGE_NOT_APPLICABLE : (LOADICON)Enum.Parse(typeof(LOADICON), load, true);
        }

        public string GetActionUrl(int featureID)
        {
            return Child(featureID, "ActionUrl");
        }

        public string GetHelpUrl(int featureID)
        {
            return Child(featureID, "HelpUrl");
        }

        /// <summary>The add-in DLL (in the program folder) of a feature, or null.</summary>
        public string GetAssemblyDll(int featureID)
        {
            return Child(featureID, "AssemblyDll");
        }

        /// <summary>The add-in type of a feature, or null when it has none.</summary>
        public string GetAssemblyName(int featureID)
        {
            return Child(featureID, "AssemblyName");
        }

        /// <summary>An application tool (IAppFeature) rather than a document feature (IFeatureUI).</summary>
        public bool isApplicationTool(int featureID)
        {
            return IsYes(Attribute(featureID, "ApplicationTool"));
        }

        /// <summary>The feature needs a commercial licence (refused to licence-less products).</summary>
        public bool IsLicensedFeature(int featureID)
        {
            return IsYes(Attribute(featureID, "Licensed"));
        }

        private XmlNode ActiveProfileNode()
        {
            return m_Profiles.SelectSingleNode("Profiles/Profile[@Name='" + ActiveProfile + "']") ?? m_Profiles.CreateElement("Profile");
        }

        private XmlNodeList DocumentToolbars(short docType)
        {
            return ActiveProfileNode().SelectNodes("DocumentToolbars[@DocType='" + docType + "']/Toolbar");
        }

        private static List<KeyValuePair<string, string>> GetToolbars(XmlNodeList toolbars)
        {
            List<KeyValuePair<string, string>> result = new List<KeyValuePair<string, string>>();
            foreach (XmlNode toolbar in toolbars)
                result.Add(new KeyValuePair<string, string>(toolbar.Attributes["Name"].Value, toolbar.Attributes["Tab"].Value));
            return result;
        }

        private static ArrayList GetFeatureIDs(XmlNodeList toolbars, string toolbarName)
        {
            ArrayList ids = new ArrayList();
            foreach (XmlNode toolbar in toolbars)
            {
                if (toolbar.Attributes["Name"].Value != toolbarName)
                    continue;
                foreach (XmlNode feature in toolbar.SelectNodes("Feature"))
                {
                    string id = feature.Attributes["ID"].Value;
                    if (!ids.Contains(id))
                        ids.Add(id);
                }
            }
            return ids;
        }

        private string Attribute(int featureID, string name)
        {
            XmlNode feature;
            if (!m_Features.TryGetValue(featureID, out feature) || feature.Attributes[name] == null)
                return null;
            return feature.Attributes[name].Value;
        }

        private string Child(int featureID, string name)
        {
            XmlNode feature;
            if (!m_Features.TryGetValue(featureID, out feature))
                return null;
            XmlNode child = feature.SelectSingleNode(name);
            return child == null || child.InnerText.Length == 0 ? null : child.InnerText;
        }

        private static bool IsYes(string value)
        {
            return string.Equals(value, "YES", StringComparison.OrdinalIgnoreCase) || string.Equals(value, "true", StringComparison.OrdinalIgnoreCase);
        }
    }
}
