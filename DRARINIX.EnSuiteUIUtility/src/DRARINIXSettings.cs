/*
 * Keeps the profile and proxy settings as two sections under the UI_Config root of one XML file.
 * Each read and save loads the file afresh through GetSection, so no XML is held between calls.
 * Read and Write map each public field to a child element of the same section. A save writes its
 * own section, adds the other class's in-memory values when that section is missing, and
 * overwrites the whole file.
 */
using System;
using System.IO;
using System.Xml;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// The user's profile and the proxy, shared by all products of the suite in the UI configuration file
    /// (GetUICFGpath): UI_Config/Profile_Settings (Name, Email, Company, Phone, Address1-3) and
    /// UI_Config/Proxy_Settings (IsProxyServer, ProxyAddress, ProxyPort, ProxyUserName, ProxyPassword, ProxyDomain,
    /// UseWindowsAuth); the file organizer keeps UI_Config/Mapped_Folders_List in it too.
    /// </summary>
    public static class DRARINIXSettings
    {
        private const string UICFGFileName = "DRARINIX_UI.cfg";

        /// <summary>
        /// The SaveSettings methods write these shared instances into a missing sibling section, so
        /// their current values reach the file even if they were never read from disk.
        /// </summary>
        public static Profile ProfileSettings = new Profile();

        public static Proxy ProxySettings = new Proxy();

        /// <summary>The UI configuration file, in the suite's application data folder.</summary>
        public static string GetUICFGpath()
        {
            return GeneralUtility.GetApplicationDataPath(null, UICFGFileName);
        }

        public class Profile
        {
            public string userName = string.Empty;
            public string userEmail = string.Empty;
            public string userCompanyName = string.Empty;
            public string userPhoneNumber = string.Empty;
            public string userAddress1 = string.Empty;
            public string userAddress2 = string.Empty;
            public string userAddress3 = string.Empty;

            public void ReadSettings()
            {
                // With no file, GetSection returns null and Read gives an empty string for each
                // element, so every field becomes empty instead of keeping its old value.
                XmlNode node = GetSection("Profile_Settings", false);
                userName = Read(node, "Name");
                userEmail = Read(node, "Email");
                userCompanyName = Read(node, "Company");
                userPhoneNumber = Read(node, "Phone");
                userAddress1 = Read(node, "Address1");
                userAddress2 = Read(node, "Address2");
                userAddress3 = Read(node, "Address3");
            }

            /// <summary>Saves the profile; a file without the proxy section gets the proxy in memory too.</summary>
            public void SaveSettings()
            {
                XmlNode node = GetSection("Profile_Settings", true);
                // node.ParentNode is the UI_Config root, so a first save creates both sections; if
                // the proxy was never set, a fresh file then gets Proxy_Settings with
                // IsProxyServer False and empty strings.
                if (node.ParentNode.SelectSingleNode("Proxy_Settings") == null)
                    ProxySettings.WriteSection(node.ParentNode.AppendChild(node.OwnerDocument.CreateElement("Proxy_Settings")));
                WriteSection(node);
                // Saving writes the whole loaded document back, so Mapped_Folders_List and any
                // other elements in the file are kept as they were loaded.
                node.OwnerDocument.Save(GetUICFGpath());
            }

            internal void WriteSection(XmlNode node)
            {
                Write(node, "Name", userName);
                Write(node, "Email", userEmail);
                Write(node, "Company", userCompanyName);
                Write(node, "Phone", userPhoneNumber);
                Write(node, "Address1", userAddress1);
                Write(node, "Address2", userAddress2);
                Write(node, "Address3", userAddress3);
            }
        }

        public class Proxy
        {
            public bool IsProxyServer;
            public string ProxyAddress = string.Empty;
            public string Proxyport = string.Empty;
            public string ProxyUserName = string.Empty;
            public string ProxyPassword = string.Empty;
            public string ProxyDomain = string.Empty;
            public bool UseWindowsAuth;

            public void ReadSettings()
            {
                XmlNode node = GetSection("Proxy_Settings", false);
                // The comparison is ordinal and case-sensitive: only the text True, as written by
                // WriteSection, gives true, while true, 1 or a missing element give false.
                IsProxyServer = Read(node, "IsProxyServer") == bool.TrueString;
                ProxyAddress = Read(node, "ProxyAddress");
                Proxyport = Read(node, "ProxyPort");
                ProxyUserName = Read(node, "ProxyUserName");
                ProxyPassword = Read(node, "ProxyPassword");
                ProxyDomain = Read(node, "ProxyDomain");
                UseWindowsAuth = Read(node, "UseWindowsAuth") == bool.TrueString;
            }

            /// <summary>Saves the proxy; a file without the profile section gets the profile in memory too.</summary>
            public void SaveSettings()
            {
                XmlNode node = GetSection("Proxy_Settings", true);
                if (node.ParentNode.SelectSingleNode("Profile_Settings") == null)
                    ProfileSettings.WriteSection(node.ParentNode.AppendChild(node.OwnerDocument.CreateElement("Profile_Settings")));
                WriteSection(node);
                node.OwnerDocument.Save(GetUICFGpath());
            }

            internal void WriteSection(XmlNode node)
            {
                // bool.ToString writes True or False, the exact text that ReadSettings compares
                // against bool.TrueString.
                Write(node, "IsProxyServer", IsProxyServer.ToString());
                Write(node, "ProxyAddress", ProxyAddress);
                Write(node, "ProxyPort", Proxyport);
                Write(node, "ProxyUserName", ProxyUserName);
                Write(node, "ProxyPassword", ProxyPassword);
                Write(node, "ProxyDomain", ProxyDomain);
                Write(node, "UseWindowsAuth", UseWindowsAuth.ToString());
            }
        }

        /// <summary>
        /// A section of the UI configuration file; with create, the file and the section are made when missing.
        /// Without create, null when there is none.
        /// </summary>
        private static XmlNode GetSection(string name, bool create)
        {
            string path = GetUICFGpath();
            XmlDocument document = new XmlDocument();
            // Without create, a missing file is not an error: the null result makes every Read
            // return an empty string.
            if (File.Exists(path))
                document.Load(path);
            else if (!create)
                return null;
            // A successful Load always leaves a root element, so this only runs for a missing file
            // with create set; the new root also gets an empty Mapped_Folders_List.
            if (document.DocumentElement == null)
            {
                XmlElement root = document.CreateElement("UI_Config");
                document.AppendChild(root);
                root.AppendChild(document.CreateElement("Mapped_Folders_List"));
            }
            // A plain name selects a direct child of UI_Config; if a section appears twice, only
            // the first is read or written.
            XmlNode section = document.DocumentElement.SelectSingleNode(name);
            if (section == null && create)
                section = document.DocumentElement.AppendChild(document.CreateElement(name));
            return section;
        }

        private static string Read(XmlNode section, string name)
        {
            XmlNode node = section == null ? null : section.SelectSingleNode(name);
            // InnerText joins all text under the element; a missing section or element reads as an
            // empty string.
            return node == null ? string.Empty : node.InnerText;
        }

        private static void Write(XmlNode section, string name, string value)
        {
            // An existing child is overwritten in place and a missing one is appended; null is
            // stored as an empty element.
            XmlNode node = section.SelectSingleNode(name) ?? section.AppendChild(section.OwnerDocument.CreateElement(name));
            node.InnerText = value ?? string.Empty;
        }
    }
}
