using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// A settings module of the application's settings list (AppSettingsFile): it is created with
    /// (application name, category, its node) and keeps its values in a file in the application data folder.
    /// The node names the module (attribute Name) and its pages (UIAssembly: type with a (string, ApplicationCategory)
    /// constructor, UIDLL: its DLL in the program folder; ShowUI "NO" hides them).
    /// </summary>
    public abstract class SettingsModule : ISettings
    {
        private static string s_ApplicationName;

        private readonly XmlNode m_Node;

        private readonly ApplicationCategory m_Category;

        private ISettingsUI m_SettingsUI;

        protected SettingsModule()
        {
        }

        protected SettingsModule(string appName, ApplicationCategory category, XmlNode node)
        {
            s_ApplicationName = appName;
            m_Category = category;
            m_Node = node;
        }

        /// <summary>The application whose data folder holds the settings files.</summary>
        internal static string ApplicationName
        {
            get { return s_ApplicationName; }
        }

        public string GetSettingsFileName()
        {
            XmlAttribute name = m_Node == null ? null : m_Node.Attributes["Name"];
            return name == null ? GetType().Name : name.Value;
        }

        public ISettingsUI GetSettingsUI()
        {
            if (m_SettingsUI == null && m_Node != null)
            {
                XmlNode typeNode = m_Node.SelectSingleNode("UIAssembly");
                XmlNode dllNode = m_Node.SelectSingleNode("UIDLL");
                if (typeNode != null && dllNode != null)
                {
                    Assembly assembly = Assembly.LoadFrom(Path.Combine(Application.StartupPath, dllNode.InnerText));
                    Type type = ApplicationDocument.GetTypeFromDocType(typeNode.InnerText, assembly);
                    if (type != null)
                        m_SettingsUI = Activator.CreateInstance(type, s_ApplicationName, m_Category) as ISettingsUI;
                }
            }
            return m_SettingsUI;
        }

        public bool GetShowUIStatus()
        {
            XmlNode showNode = m_Node == null ? null : m_Node.SelectSingleNode("ShowUI");
            return showNode == null || !string.Equals(showNode.InnerText, "NO", StringComparison.OrdinalIgnoreCase);
        }

        public abstract void ReadSettings();

        public abstract void SaveSettings();

        /// <summary>
        /// Puts the module's values back to their defaults, saves them and shows them on its pages.
        /// </summary>
        public void RestoreSettings()
        {
            SetDefaults();
            SaveSettings();
            if (m_SettingsUI != null)
                m_SettingsUI.RestoreUISettings();
        }

        protected abstract void SetDefaults();

        public void Exit()
        {
            IDisposable ui = m_SettingsUI as IDisposable;
            if (ui != null)
                ui.Dispose();
            m_SettingsUI = null;
        }

        /// <summary>The settings file in the application data folder.</summary>
        protected static string GetSettingsFilePath(string fileName)
        {
            return GeneralUtility.GetApplicationDataPath(s_ApplicationName, fileName);
        }

        /// <summary>The values stored in a settings file, or null when there is none or it cannot be read.</summary>
        protected static T LoadValues<T>(string fileName) where T : class
        {
            string path = GetSettingsFilePath(fileName);
            if (!File.Exists(path))
                return null;
            try
            {
                using (FileStream stream = File.OpenRead(path))
                    return new XmlSerializer(typeof(T)).Deserialize(stream) as T;
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }

        protected static void SaveValues<T>(string fileName, T values)
        {
            using (FileStream stream = File.Create(GetSettingsFilePath(fileName)))
                new XmlSerializer(typeof(T)).Serialize(stream, values);
        }
    }
}
