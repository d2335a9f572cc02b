/*
 * Keeps one Folder element in a detail-information XML document and reads and edits its
 * attributes. A folder object either builds a new Folder element under the document's
 * FoldersCollection or adopts an existing one through SetFolderDataNode, and the getters then read
 * attributes of that held element. Cloning builds a second Folder element with the same ID in the
 * same collection, so removal matches by node reference, not by ID. RemoveFolderDataNode needs the
 * folder ID, so it must run before DeleteNodeObjectData drops the node.
 */
using System;
using System.Linq;
using DRARINIX.MelveTor;
using UnifiedInterop;
using System.Xml;
using DRARINIX.DisplayUtility;


namespace DRARINIX.MelveTor
{
    public class FolderItemObject : DRARINIXItemObjects
    {
        /// <summary>
        /// The Folder element this object reads and writes; null until CreateFolderDataNode or
        /// SetFolderDataNode runs, and null again after DeleteNodeObjectData.
        /// </summary>
        private XmlNode m_FolderDataNode;

        /// <summary>
        /// Constructor
        /// </summary>
        public FolderItemObject()
        {

        }

        /// <summary>
        /// Creates the folder data node. Computes the required data needed and creates an XML node of type Folder with necessary child nodes
        /// </summary>
        /// <param name="ParentDetailinfoXMLDoc">Detail information document to be updated with Folder information</param>
        /// <param name="NodeID">Folder ID Of the feature being processed</param>        
        public XmlNode CreateFolderDataNode(XmlDocument ParentDetailinfoXMLDoc, string NodeID, ITreeNode ParentNode)
        {
            // The document element must already have a FoldersCollection child, since the new
            // Folder is appended to it at the end.
            XmlNode foldersNode = ParentDetailinfoXMLDoc.DocumentElement.SelectSingleNode("FoldersCollection");
            m_FolderDataNode = ParentDetailinfoXMLDoc.CreateNode(XmlNodeType.Element, "Folder", null);

            /// Appending the Folder Node ID attribute
            XmlAttribute m_IDAttribute = ParentDetailinfoXMLDoc.CreateAttribute("ID");
            m_IDAttribute.Value = NodeID;
            m_FolderDataNode.Attributes.Append(m_IDAttribute);

            XmlAttribute m_ParentFolderIDAttribute = ParentDetailinfoXMLDoc.CreateAttribute("ParentFolderID");

            // When ParentNode is not a FolderItemNode, including null, the ParentFolderID
            // attribute is still appended but keeps an empty value, so a folder with no folder
            // parent gets ParentFolderID="".
            FolderItemNode parentfolderNode = ParentNode as FolderItemNode;
            if (parentfolderNode != null)
            {
                string parentNodeID = parentfolderNode.GetFolderID();
                m_ParentFolderIDAttribute.Value = parentNodeID;
            }
            m_FolderDataNode.Attributes.Append(m_ParentFolderIDAttribute);

            // The inherited metadata field is pointed at the new esMetaData element, which holds
            // one empty esExternalMetaNode child.
            m_esMetadataNode = ParentDetailinfoXMLDoc.CreateNode(XmlNodeType.Element, "esMetaData", null);

            XmlNode esExternalDataNode = ParentDetailinfoXMLDoc.CreateNode(XmlNodeType.Element, "esExternalMetaNode", null);
            m_esMetadataNode.AppendChild(esExternalDataNode);
            m_FolderDataNode.AppendChild(m_esMetadataNode);

            /// Append the  folder node under  Folder Collection Node.         
            foldersNode.AppendChild(m_FolderDataNode);

            return m_FolderDataNode;
        }

        /// <summary>
        /// Clone a new FolderdataObject with duplicate  Folder node data.
        /// </summary>
        /// <param name="ParentFileNode">parentFileNode</param>
        /// <returns>FolderItemObject</returns>
        public FolderItemObject CloneFolderdataObject(FileItemNode ParentFileNode)
        {
            XmlDocument detailInfoXMLDoc = ParentFileNode.GetEsDataObject().GetDetailInfoXMLDocument();

            FolderItemObject folderItemObj = new FolderItemObject();

            // Passing null as the parent leaves ParentFolderID empty, so the next line copies this
            // folder's parent ID in; the clone's Folder element joins the same FoldersCollection
            // with the same ID as this one.
            folderItemObj.CreateFolderDataNode(detailInfoXMLDoc, GetFolderID(), null);
            folderItemObj.m_FolderDataNode.Attributes["ParentFolderID"].Value = GetParentFolderID();
            // The Type attribute, when this folder has one, is copied as is to the clone.
            if (m_FolderDataNode != null && m_FolderDataNode.Attributes["Type"] != null)
            {
                XmlAttribute typeAttribute = detailInfoXMLDoc.CreateAttribute("Type");
                typeAttribute.Value = m_FolderDataNode.Attributes["Type"].Value;
                folderItemObj.m_FolderDataNode.Attributes.Append(typeAttribute);
            }

            CopyMetaDataPropertiesTo(folderItemObj);

            return folderItemObj;
        }

        /// <summary>
        /// SetFolderDataNode
        /// </summary>
        internal void SetFolderDataNode(XmlNode folderDataNode)
        {
            m_FolderDataNode = folderDataNode;
            // m_esMetadataNode becomes null if the adopted element has no esMetaData child.
            m_esMetadataNode = m_FolderDataNode.SelectSingleNode("esMetaData");
        }

        /// <summary>
        /// GetFolderDataNode
        /// </summary>
        internal XmlNode GetFolderDataNode()
        {
            return m_FolderDataNode;
        }

        /// <summary>
        /// RemoveFolderDataNode
        /// </summary>
        internal void RemoveFolderDataNode(EsDataObject esDataObj)
        {
            // Without an ID, which includes the case where no node is held, nothing is removed.
            if (string.IsNullOrEmpty(GetFolderID()))
            {
                return;
            }

            XmlDocument detailInfoXMLDoc;
            detailInfoXMLDoc = esDataObj.GetDetailInfoXMLDocument();
            if (detailInfoXMLDoc != null)
            {
                XmlNode foldersNode = detailInfoXMLDoc.DocumentElement.SelectSingleNode("FoldersCollection");
                if (foldersNode != null)
                {
                    XmlNodeList nodes = foldersNode.SelectNodes("Folder");
                    for (int i = 0; i < nodes.Count; i++)
                    {
                        // Compares node references rather than IDs because a clone shares this
                        // folder's ID; only this object's own element is removed, and at most one.
                        if (m_FolderDataNode == nodes[i])
                        {
                            foldersNode.RemoveChild(nodes[i]);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// GetFolderID
        /// </summary>
        internal string GetFolderID()
        {
            // Returns an empty string when no node is held or it has no ID attribute, which
            // RemoveFolderDataNode treats as having nothing to remove.
            string folderID = string.Empty;
            if (m_FolderDataNode != null && m_FolderDataNode.Attributes != null &&
                m_FolderDataNode.Attributes["ID"] != null)
            {
                folderID = m_FolderDataNode.Attributes["ID"].Value;
            }
            return folderID;
        }

        /// <summary>
        /// GetParentFolderID
        /// </summary>
        internal string GetParentFolderID()
        {
            // Same fallback as GetFolderID: an empty string if the node or attribute is absent,
            // and also for folders created without a folder parent.
            string folderID = string.Empty;
            if (m_FolderDataNode != null && m_FolderDataNode.Attributes != null &&
                m_FolderDataNode.Attributes["ParentFolderID"] != null)
            {
                folderID = m_FolderDataNode.Attributes["ParentFolderID"].Value;
            }
            return folderID;
        }

        /// <summary>
        /// DeleteNodeObjectData
        /// </summary>
        internal void DeleteNodeObjectData()
        {
            ClearData();
            // The Folder element is dropped only from this object, not from the document; call
            // RemoveFolderDataNode first, since afterwards GetFolderID is empty and removal
            // returns early.
            m_FolderDataNode = null;
        }

        /// <summary>
        /// SetFolderType
        /// </summary>
        internal void SetFolderType(FOLDERTYPE FolderType_in)
        {
            // Enum values not listed in the switch write an empty Type, which GetFolderType later
            // reads back as ENTITY.
            string folderType = string.Empty;
            switch (FolderType_in)
            {
                case FOLDERTYPE.VIEW:
                    folderType = "View";
                    break;
                case FOLDERTYPE.PMI:
                    folderType = "PMI";
                    break;
                case FOLDERTYPE.ENTITY:
                    folderType = "Entity";
                    break;
                case FOLDERTYPE.SKETCH:
                    folderType = "Sketch";
                    break;
            }
            XmlAttribute attribute2 = m_FolderDataNode.OwnerDocument.CreateAttribute("Type");

            attribute2.Value = folderType;

            // XmlAttributeCollection.Append replaces an existing attribute of the same name, so
            // repeated calls leave a single Type attribute.
            m_FolderDataNode.Attributes.Append(attribute2);
        }

        /// <summary>
        /// GetFolderType
        /// </summary>
        internal FOLDERTYPE GetFolderType()
        {
            // A Type attribute must already exist, set by SetFolderType or copied by cloning.
            string folderTypeValue = m_FolderDataNode.Attributes["Type"].Value;
            // ENTITY is the result for any unrecognized string, for example "" or "view" in lower
            // case, since the cases match exactly.
            FOLDERTYPE folderType = FOLDERTYPE.ENTITY;

            switch(folderTypeValue)
            {
                case "View":
                    folderType = FOLDERTYPE.VIEW;
                    break;
                case "PMI":                    
                    folderType = FOLDERTYPE.PMI;
                    break;
                case "Entity":                 
                    folderType = FOLDERTYPE.ENTITY;
                    break;
                case "Sketch":                    
                    folderType = FOLDERTYPE.SKETCH;
                    break;
            }
            return folderType;
        }
    }
}
