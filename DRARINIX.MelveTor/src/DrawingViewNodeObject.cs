/*
 * Builds and tracks one DrawingView element inside the ViewCollection node of a detail-info XML
 * document, linking it to a parent sheet by ID. The held view node and the esMetaData node are set
 * either by creating a new element (CreateDrawingViewNode) or by adopting an existing one
 * (SetDrawingViewNode). The ID getters read attributes from the held node. RemoveDrawingViewNode
 * detaches that node from the collection, and DeleteNodeObjectData drops the reference.
 */
using System.Xml;
using System.Windows.Forms;

namespace DRARINIX.MelveTor
{
    public class DrawingViewNodeObject : DRARINIXItemObjects
    {
        private XmlNode m_DrawingViewXMLNode;
        public DrawingViewNodeObject()
        {
        }
        /// <summary>
        /// Expects the document element to have a ViewCollection child, because the new view is
        /// appended to it at the end.
        /// </summary>
        public XmlNode CreateDrawingViewNode(XmlDocument ParentDetailinfoXMLDoc, string NodeID, UnifiedInterop.ITreeNode ParentNode)
        {
            XmlNode ViewCollectionNode = ParentDetailinfoXMLDoc.DocumentElement.SelectSingleNode("ViewCollection");
            m_DrawingViewXMLNode = ParentDetailinfoXMLDoc.CreateNode(XmlNodeType.Element, "DrawingView", null);

            XmlAttribute attrib = ParentDetailinfoXMLDoc.CreateAttribute("ID");
            attrib.Value = NodeID;
            m_DrawingViewXMLNode.Attributes.Append(attrib);

            // The ParentSheetID attribute is always appended. When ParentNode is not a
            // DrawingSheetNode, it is left without a sheet ID.
            XmlAttribute parentAttrib = ParentDetailinfoXMLDoc.CreateAttribute("ParentSheetID");
            DrawingSheetNode parentNode = ParentNode as DrawingSheetNode;
            if( parentNode != null)
            {
               string id = parentNode.GetSheetID();
               parentAttrib.Value = id;
            }
            
            m_DrawingViewXMLNode.Attributes.Append(parentAttrib);

            // An esMetaData element with an empty esExternalMetaNode child goes under the view.
            // SetDrawingViewNode later finds it again by this same name.
            m_esMetadataNode = ParentDetailinfoXMLDoc.CreateNode(XmlNodeType.Element, "esMetaData", null);
            XmlNode esExternalMetaNode = ParentDetailinfoXMLDoc.CreateNode(XmlNodeType.Element, "esExternalMetaNode", null);
            m_esMetadataNode.AppendChild(esExternalMetaNode);


            m_DrawingViewXMLNode.AppendChild(m_esMetadataNode);
            ViewCollectionNode.AppendChild(m_DrawingViewXMLNode);

            return m_DrawingViewXMLNode;
        }
        internal void SetDrawingViewNode(XmlNode drawingViewNode)
        {
            m_DrawingViewXMLNode = drawingViewNode;
            // If the adopted node has no esMetaData child, the metadata field becomes null.
            m_esMetadataNode = m_DrawingViewXMLNode.SelectSingleNode("esMetaData");
        }
        internal XmlNode GetDrawingViewNode()
        {
            return m_DrawingViewXMLNode;
        }

        internal void RemoveDrawingViewNode(EsDataObject esDataObj)
        {
            // A view with no held node or no ID attribute is treated as never added, so nothing is
            // removed.
            if (string.IsNullOrEmpty(GetDrawingViewNodeID()))
                return;
            XmlNode viewCollectionNode = esDataObj.GetDetailInfoXMLDocument().DocumentElement.SelectSingleNode("ViewCollection");
            if (viewCollectionNode != null)
            {
                XmlNodeList viewNodeList = viewCollectionNode.SelectNodes("DrawingView");
                for (int j = 0; j < viewNodeList.Count; j++)
                {
                    // Matching is by node reference, not by ID, so only the exact held element is
                    // removed.
                    if (m_DrawingViewXMLNode == viewNodeList[j])
                    {
                        viewCollectionNode.RemoveChild(viewNodeList[j]);
                        break;
                    }
                }
            }
        }

        internal string GetDrawingViewNodeID()
        {
            string drawingViewNodeID = string.Empty;
            // Returns an empty string when there is no node or no ID attribute.
            if (m_DrawingViewXMLNode != null && m_DrawingViewXMLNode.Attributes != null &&
                m_DrawingViewXMLNode.Attributes["ID"] != null)
                drawingViewNodeID = m_DrawingViewXMLNode.Attributes["ID"].Value;

            return drawingViewNodeID;
        }
        internal string GetParentSheetID()
        {
            string ParentSheetID = string.Empty;
            if (m_DrawingViewXMLNode != null && m_DrawingViewXMLNode.Attributes != null &&
                m_DrawingViewXMLNode.Attributes["ParentSheetID"] != null)
                ParentSheetID = m_DrawingViewXMLNode.Attributes["ParentSheetID"].Value;

            return ParentSheetID;
        }
        /// <summary>
        /// After this call, both ID getters return empty strings.
        /// </summary>
        internal void DeleteNodeObjectData()
        {
            ClearData();
            m_DrawingViewXMLNode = null;
        }
    }
}
