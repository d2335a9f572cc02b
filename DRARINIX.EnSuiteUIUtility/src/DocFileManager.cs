using System;
using System.IO;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Project files (ES3D models, ES publications): a zip of the document's folder, whose Schema.xml names the
    /// application, the format version and the document type (Schema/DocType).
    /// </summary>
    public static class DocFileManager
    {
        /// <summary>Writes the folder's files (with their relative paths) into the project file.</summary>
        public static bool SaveAsProjectFile(string projectFile, string sourceFolder)
        {
            new FastZip { CreateEmptyDirectories = true }.CreateZip(projectFile, sourceFolder, true, null);
            return File.Exists(projectFile);
        }

        /// <summary>Extracts a project file into the folder; docType gets the project's document type ("" when none).</summary>
        public static void DissectProject(string projectFile, string destinationFolder, ref string docType)
        {
            Directory.CreateDirectory(destinationFolder);
            new FastZip { CreateEmptyDirectories = true }.ExtractZip(projectFile, destinationFolder, null);
            docType = string.Empty;
            string schema = Path.Combine(destinationFolder, "Schema.xml");
            if (File.Exists(schema))
            {
                XmlDocument document = new XmlDocument();
                document.Load(schema);
                XmlNode docTypeNode = document.DocumentElement.SelectSingleNode("DocType");
                if (docTypeNode != null)
                    docType = docTypeNode.InnerText;
            }
        }

        /// <summary>The Schema.xml of a new publication.</summary>
        public static XmlDocument GetSchemaXmlFile()
        {
            XmlDocument document = new XmlDocument();
            XmlElement root = document.CreateElement("Schema");
            document.AppendChild(root);
            XmlNode application = GeneralUtility.CreateNode(document, root, "Application", null);
            GeneralUtility.CreateNode(document, application, "Name", "EnSuite");
            GeneralUtility.CreateNode(document, application, "BuildNo", DateTime.Now.ToString("yyyyMMdd"));
            XmlNode version = GeneralUtility.CreateNode(document, root, "FormatVersion", null);
            GeneralUtility.CreateNode(document, version, "Major", GeneralUtility.m_MajorFormatVersion.ToString());
            GeneralUtility.CreateNode(document, version, "Minor", GeneralUtility.m_MinorFormatVersion.ToString());
            GeneralUtility.CreateNode(document, root, "DocType", "ESPUB");
            return document;
        }
    }
}
