/*
 * Builds objects from an embedded XML table that maps node-type IDs to a type name and an assembly
 * file. The single shared instance reads every NODE element once and keys it by its ID attribute.
 * Each of the two public factory methods then looks up the entry, loads the named DLL from the
 * folder of the executing assembly, resolves the type through
 * ApplicationDocument.GetTypeFromDocType and constructs it with Activator, passing argList when it
 * is not null. A missing entry, a DLL file that is not found or a type that does not resolve
 * yields null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.MelveTor
{
    public class ExchangeNodeTypeXML
    {
        /// <summary>
        /// Holds the NODE elements keyed by their ID attribute cast to NODETYPE. Their NODENAME,
        /// DATAOBJNAME and ASSEMBLYDLL children are read on each lookup.
        /// </summary>
        private Dictionary<UnifiedInterop.NODETYPE, System.Xml.XmlNode> ExchangeNodeList;
        /// <summary>
        /// Created on the first GetNodeXMLObj call and returned to every later caller, so the XML
        /// is parsed only once.
        /// </summary>
        private static ExchangeNodeTypeXML nodeXmlObj = null;
        private ExchangeNodeTypeXML()
        {
            ReadXml();
        }

        private void ReadXml()
        {
            ExchangeNodeList = new Dictionary<UnifiedInterop.NODETYPE, XmlNode>();
            XmlDocument xmlDoc = GeneralUtility.GetXMLDocument(System.Reflection.Assembly.GetCallingAssembly(), "DRARINIX.MelveTor.EsExchangeNodeData.xml");

            string xPathName = "EsExchangeNodes/NODE";
            XmlNodeList xNodeList = xmlDoc.SelectNodes(xPathName);
            foreach(XmlNode node in xNodeList)
            {
                // Each NODE must have an ID attribute that parses as an integer. Dictionary.Add
                // throws on a repeated ID, so IDs in the resource must be unique.
                int key = Convert.ToInt32(node.Attributes["ID"].InnerText);
                
                ExchangeNodeList.Add((UnifiedInterop.NODETYPE)key, node);
            }
        }

        private string GetNodeItemName(UnifiedInterop.NODETYPE ID)
        {
            string nodeName = string.Empty;
            if (ExchangeNodeList.ContainsKey(ID))
            {
                // If the entry exists but has no NODENAME child, SelectSingleNode returns null and
                // reading InnerText throws.
                nodeName = ExchangeNodeList[ID].SelectSingleNode("NODENAME").InnerText;
            }

            return nodeName;
        }

        private string GetNodeObjName(UnifiedInterop.NODETYPE ID)
        {
            string nodeName = string.Empty;
            if (ExchangeNodeList.ContainsKey(ID))
            {
                nodeName = ExchangeNodeList[ID].SelectSingleNode("DATAOBJNAME").InnerText;
            }

            return nodeName;
        }
     
        /// <summary>
        /// The ASSEMBLYDLL text is a file name joined to the directory of the assembly running this
        /// code. The method returns null when the ID has no entry or the file is not there.
        /// </summary>
        private System.Reflection.Assembly GetAssemblyDLL(UnifiedInterop.NODETYPE ID)
        {
            string assemblyName = string.Empty;
            if (ExchangeNodeList.ContainsKey(ID))
            {
                assemblyName = ExchangeNodeList[ID].SelectSingleNode("ASSEMBLYDLL").InnerText;
            }

            if (assemblyName != string.Empty)
            {
                FileInfo exchangeDllFile = new FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
                string dllpath = Path.Combine(exchangeDllFile.DirectoryName, assemblyName);

                if (File.Exists(dllpath))
                {
                    return System.Reflection.Assembly.LoadFrom(dllpath);
                }
            }

            return null;
        }

        public static ExchangeNodeTypeXML GetNodeXMLObj()
        {
            if(nodeXmlObj == null)
            {
                nodeXmlObj = new ExchangeNodeTypeXML();
            }

            return nodeXmlObj;
        }

        /// <summary>
        /// Created the DRARINIXItemObjects Instance using nodeType
        /// </summary>
        /// <param name="nodeType">Node type to get from EsExchangeNodeData.xml</param>
        /// <returns>DRARINIXItemObjects object</returns>
        public DRARINIXItemObjects GetExchangeNodeObject(UnifiedInterop.NODETYPE nodeType, object[] argList)
        {
            // An empty table means the resource had no NODE elements, so no type can be found.
            if (ExchangeNodeList.Count < 1)
            {
                return null;
            }

            // This method takes the type name from DATAOBJNAME, while GetExchangeNodeItem uses
            // NODENAME. Both load the same ASSEMBLYDLL.
            string dataOjbName = GetNodeObjName(nodeType);
            
            var dataDLL = GetAssemblyDLL(nodeType);
            DRARINIXItemObjects esExDataObj = null;
            Type ltwtType = null;
            if (dataDLL != null)
            {
                ltwtType = ApplicationDocument.GetTypeFromDocType(dataOjbName, dataDLL);                
            }

            if (ltwtType != null)
            {
                if (argList == null)
                {
                    // A direct cast, so a resolved type that is not a DRARINIXItemObjects throws
                    // InvalidCastException instead of returning null.
                    esExDataObj = (DRARINIXItemObjects)Activator.CreateInstance(ltwtType);
                }
                else
                {
                    // The argument count and types must match a public constructor of the resolved
                    // type, or Activator throws.
                    esExDataObj = (DRARINIXItemObjects)Activator.CreateInstance(ltwtType, argList);
                }
            }
            return esExDataObj;
        }

        /// <summary>
        /// Created the DRARINIXTreeNode Instance using nodeType
        /// </summary>
        /// <param name="nodeType">Node type to get from EsExchangeNodeData.xml</param>
        /// <returns>DRARINIXTreeNode object</returns>
        public DRARINIXTreeNode GetExchangeNodeItem(UnifiedInterop.NODETYPE nodeType, object[] argList)
        {
            if (ExchangeNodeList.Count < 1)
            {
                return null;
            }

            string nodeItemName = GetNodeItemName(nodeType);

            var dataDLL = GetAssemblyDLL(nodeType);
            object esExItem = null;
            Type ltwtType = null;
            if (dataDLL != null)
            {
                ltwtType = ApplicationDocument.GetTypeFromDocType(nodeItemName, dataDLL);
            }

            if (ltwtType != null)
            {
                if (argList == null)
                {
                    esExItem = Activator.CreateInstance(ltwtType);
                }
                else
                {
                    esExItem = Activator.CreateInstance(ltwtType, argList);
                }
            }
            // Unlike GetExchangeNodeObject, this uses 'as', so an instance of the wrong type is
            // returned as null.
            return esExItem as DRARINIXTreeNode;
        }
    }

}
