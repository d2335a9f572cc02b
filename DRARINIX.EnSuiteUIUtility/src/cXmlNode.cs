using System;
using System.Xml;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// An entry of the document list (SupportedDocuments: Documents/Document) or of the format processor list
    /// (SupportedFormats: ApplicationFormats/Format): its DocType or FormatType, the type to create (AssemblyName),
    /// its DLL relative to the program folder (AssemblyPath) and, for documents, the help page (HelpUrl). Each is an
    /// attribute or a child element of the entry.
    /// </summary>
    public class cXmlNode
    {
        private readonly XmlNode m_Node;

        public cXmlNode(XmlNode node)
        {
            m_Node = node;
        }

        public short DocType
        {
            get
            {
                string value = Read("DocType");
                return string.IsNullOrEmpty(value) ? DOCUMENTTYPE.UNKNOWN : Convert.ToInt16(value);
            }
        }

        public FORMATTYPE FormatType
        {
            get
            {
                string value = Read("FormatType");
                return string.IsNullOrEmpty(value) ? FORMATTYPE.UNKNOWN : (FORMATTYPE)Enum.Parse(typeof(FORMATTYPE), value, true);
            }
        }

        public string AssemblyName
        {
            get { return Read("AssemblyName"); }
        }

        public string AssemblyPath
        {
            get { return Read("AssemblyPath"); }
        }

        public string HelpUrl
        {
            get { return Read("HelpUrl"); }
        }

        private string Read(string name)
        {
            XmlAttribute attribute = m_Node.Attributes == null ? null : m_Node.Attributes[name];
            if (attribute != null)
                return attribute.Value;
            XmlNode child = m_Node.SelectSingleNode(name);
            return child == null ? null : child.InnerText.Trim();
        }
    }
}
