/*
 * Keeps a newest-first list of FTP server and login pairs. The list is loaded from an XML file in
 * the application data folder when the object is built and rewritten in full by WriteXmlFile.
 * Callers read entries by index through RecentFTPDataCount and GetRecentFTPData.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// The FTP servers files were sent to (FTPSettings.xml in the application data folder:
    /// FTPSettings/FTP[@Server, @Login], newest first).
    /// </summary>
    public class FTPSettings
    {
        private const int MaxEntries = 10;

        private readonly List<string[]> m_Entries = new List<string[]>();

        private readonly string m_FilePath;

        public FTPSettings()
        {
            m_FilePath = GeneralUtility.GetApplicationDataPath(SettingsModule.ApplicationName, "FTPSettings.xml");
            if (!File.Exists(m_FilePath))
                return;
            XmlDocument document = new XmlDocument();
            document.Load(m_FilePath);
            // A missing attribute reads as an empty string, so each entry is a two-element array
            // of non-null strings.
            foreach (XmlElement entry in document.SelectNodes("FTPSettings/FTP"))
                m_Entries.Add(new string[] { entry.GetAttribute("Server"), entry.GetAttribute("Login") });
        }

        public int RecentFTPDataCount
        {
            get { return m_Entries.Count; }
        }

        public bool GetRecentFTPData(int index, out string server, out string login)
        {
            server = login = null;
            // An out-of-range index returns false with both outputs null.
            if (index < 0 || index >= m_Entries.Count)
                return false;
            server = m_Entries[index][0];
            login = m_Entries[index][1];
            return true;
        }

        /// <summary>Remembers a server and its login (first in the list).</summary>
        public void WriteXmlFile(string server, string login)
        {
            // A server already in the list is moved to the front with its new login instead of
            // being listed twice.
            m_Entries.RemoveAll(entry => entry[0] == server);
            m_Entries.Insert(0, new string[] { server, login });
            // With 10 entries and a new server, the insert makes 11 and the last, oldest entry is
            // removed.
            if (m_Entries.Count > MaxEntries)
                m_Entries.RemoveAt(m_Entries.Count - 1);
            XmlDocument document = new XmlDocument();
            XmlElement root = document.CreateElement("FTPSettings");
            document.AppendChild(root);
            foreach (string[] entry in m_Entries)
            {
                XmlElement ftp = document.CreateElement("FTP");
                ftp.SetAttribute("Server", entry[0]);
                ftp.SetAttribute("Login", entry[1]);
                root.AppendChild(ftp);
            }
            // The whole list is saved each time, replacing the file.
            document.Save(m_FilePath);
        }
    }
}
