/*
 * Keeps the window layout fields as plain strings and never parses or checks them. The constructor
 * fills each field from the root child element of the same name. WriteXmlFile builds a fresh
 * document from the fields and saves it to the same path. Fields left null are skipped on write,
 * so they stay null on the next load.
 */
using System.IO;
using System.Xml;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.DocumentManager
{
    /// <summary>
    /// The main window's saved place: window state, bounds and the primary screen size they were
    /// saved at, as text, in ApplicationLayout.xml in the application data folder
    /// (&lt;ApplicationLayout&gt;&lt;Top&gt;10&lt;/Top&gt;...&lt;/ApplicationLayout&gt;). A new object holds the
    /// saved values (null when nothing is saved); WriteXmlFile saves them.
    /// </summary>
    public class ApplicationLayout
    {
        private const string FileName = "ApplicationLayout.xml";

        public string ScreenHeight;
        public string ScreenWidth;
        public string WindowState;
        public string Top;
        public string Left;
        public string Height;
        public string Width;

        public ApplicationLayout()
        {
            string path = GeneralUtility.GetApplicationDataPath(null, FileName);
            // With no saved file, every field keeps its default of null.
            if (!File.Exists(path))
                return;
            XmlDocument document = new XmlDocument();
            // Only XmlException is caught, so a file that is not well-formed XML leaves every
            // field null. Other load errors still propagate to the caller.
            try
            {
                document.Load(path);
            }
            catch (XmlException)
            {
                return;
            }
            ScreenHeight = Read(document, "ScreenHeight");
            ScreenWidth = Read(document, "ScreenWidth");
            WindowState = Read(document, "WindowState");
            Top = Read(document, "Top");
            Left = Read(document, "Left");
            Height = Read(document, "Height");
            Width = Read(document, "Width");
        }

        public void WriteXmlFile()
        {
            XmlDocument document = new XmlDocument();
            XmlElement root = document.CreateElement("ApplicationLayout");
            document.AppendChild(root);
            Write(root, "ScreenHeight", ScreenHeight);
            Write(root, "ScreenWidth", ScreenWidth);
            Write(root, "WindowState", WindowState);
            Write(root, "Top", Top);
            Write(root, "Left", Left);
            Write(root, "Height", Height);
            Write(root, "Width", Width);
            // Save replaces the whole file, so an element whose field is null is dropped from the
            // saved copy.
            document.Save(GeneralUtility.GetApplicationDataPath(null, FileName));
        }

        private static string Read(XmlDocument document, string name)
        {
            // A bare name selects the first direct child of the root with that name, so "Top" on
            // <Top>10</Top> returns "10".
            XmlNode node = document.DocumentElement.SelectSingleNode(name);
            return node == null ? null : node.InnerText;
        }

        private static void Write(XmlElement root, string name, string value)
        {
            // Writing no element for null makes Read return null for it again, keeping the round
            // trip consistent.
            if (value == null)
                return;
            XmlElement element = root.OwnerDocument.CreateElement(name);
            element.InnerText = value;
            root.AppendChild(element);
        }
    }
}
