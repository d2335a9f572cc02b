/*
 * Wraps a PMI entity's XML node for the data-object layer. SetPMIEntityXmlNode stores the node,
 * and the semantic-entity methods read it, so it must be set before they are called.
 * ClonePMIEntityObject copies the inherited esData node into a parent file's detail document for a
 * clone. GetPMISemanticEntityNode builds a new tree node and data object whose type comes from the
 * entity's esDataSubType attribute. ClearData drops the stored node along with the base data.
 */
using System;
using System.Xml;
using DRARINIX.MelveTor;
using UnifiedInterop;

namespace DRARINIX.MelveTor.PMI
{
    public class PMIEntityItemObject : DRARINIXDataObjects
    {
        /// <summary>
        /// Entity node read by the semantic-entity methods; it is null until SetPMIEntityXmlNode
        /// runs and null again after ClearData.
        /// </summary>
        protected XmlNode pmiEntityNode = null;
        public PMIEntityItemObject()
        {        
        }

        public void SetPMIEntityXmlNode(XmlNode pmiEntityNode)
        {
            this.pmiEntityNode = pmiEntityNode;
        }

        /// <summary>
        /// Copies this entity's esData node, its metadata included, into the parent file's detail
        /// document under the next id, and hands the copy to the clone object.
        /// </summary>
        protected DRARINIXDataObjects ClonePMIEntityObject(PMIEntityItemObject CloneObject, FileItemNode ParentFileNode)
        {
            EsDataObject parentFileOwnerObj = ParentFileNode.GetEsDataObject();
            XmlDocument detailInfo = parentFileOwnerObj.GetDetailInfoXMLDocument();
            XmlNode esDataNodeClone = detailInfo.ImportNode(m_esDataNode, true);
            // The imported copy still carries the source's esId, so it is renumbered with the
            // owner's next id before it is added.
            esDataNodeClone.Attributes["esId"].Value = parentFileOwnerObj.GetNextID().ToString();
            parentFileOwnerObj.AddesData(esDataNodeClone);
            (CloneObject as IDataObject).SetEsDataXMLNode(esDataNodeClone);
            // The clone carries over this object's modified flag instead of starting unmodified.
            CloneObject.ISMODIFIED = ISMODIFIED;
            return CloneObject;
        }

        public DRARINIXColor GetColor()
        {
            return this.GetColorPropertyValue();
        }
        protected override void ClearData()
        {
            pmiEntityNode = null;
            base.ClearData();
        }

        public bool bIsSemanticPMInodeExists()
        {
            bool bIsExists = false;
            // The node counts as present only if the PMISemanticEntity child exists and its text
            // is non-empty; text made only of whitespace still counts, since nothing is trimmed.
            XmlNode semanticEntityNode = pmiEntityNode.SelectSingleNode("PMISemanticEntity");
            if((semanticEntityNode != null) && (!String.IsNullOrEmpty(semanticEntityNode.InnerText)))
            {
                bIsExists = true;
            }
            return bIsExists;
        }

        public DRARINIXTreeNode GetPMISemanticEntityNode()
        {
            XmlNode semanticEntityNode = pmiEntityNode.SelectSingleNode("PMISemanticEntity");
            DRARINIXTreeNode treeNode = null;
            if(semanticEntityNode != null)
            {
                // Returns null when either the semantic child or the esDataSubType attribute is
                // missing.
                if (pmiEntityNode.Attributes["esDataSubType"] != null)
                {
                    string esDataSubType = pmiEntityNode.Attributes["esDataSubType"].Value;
                    NODETYPE nodeType = NODETYPE.PMI_NOTE;
                    // Maps the subtype to a node type, e.g. "Roughness_Symbol" gives
                    // PMI_ROUGHNESS_SYMBOL. Any other value, including a different letter case,
                    // returns null before anything is created.
                    switch (esDataSubType)
                    {
                        case "Datum_Target":
                            nodeType = NODETYPE.PMI_DATUM_TARGET;// PMIDatumTargetObject
                            break;
                        case "Datum_Feature":
                            nodeType = NODETYPE.PMI_DATUM_FEATURE;//PMIDatumFeatureObject
                            break;
                        case "Roughness_Symbol":
                            nodeType = NODETYPE.PMI_ROUGHNESS_SYMBOL;//PMIRoughnessSymbolObject
                            break;
                        case "Note":
                            nodeType = NODETYPE.PMI_NOTE;//PMIEntityObject
                            break;
                        default:
                            return null;
                    }
                    ExchangeNodeTypeXML exchangeObjectXML = ExchangeNodeTypeXML.GetNodeXMLObj();
                    treeNode = exchangeObjectXML.GetExchangeNodeItem(nodeType, null);
                    DRARINIXItemObjects datumTargetyObj = null;
                    datumTargetyObj = exchangeObjectXML.GetExchangeNodeObject(nodeType, null);
                    // Links the tree node and the data object both ways, then gives the object the
                    // whole entity node, not just the semantic child, as its esData node.
                    treeNode.OriginalDataObject = datumTargetyObj;
                    datumTargetyObj.TreeNodes.Add(treeNode);
                    (datumTargetyObj as IDataObject).SetEsDataXMLNode(pmiEntityNode);
                }
            }
            return treeNode;
        }
    }
}
