/*
 * Wraps one DrawingSheet element of a detail-info XML document and reads and writes the sheet's
 * data through it. The element is either built under SheetCollection by CreateSheetDataNode or
 * bound to an existing one by SetSheetDataNode, and one of these must run first: the attribute
 * getters fall back to defaults while no element is bound, but the methods that walk
 * TransformedEntities expect it to be set. The ID, Image, IsActive, Width and Height attributes
 * are read from the element on each call rather than cached. Per-entity transformations are stored
 * as entries named by XMLUtil.ChildNode under TransformedEntities. TransformEntity writes them,
 * and the index-based readers map each entry's DataID back to a child of the sheet's first tree
 * node. DeleteNodeObjectData drops the element reference, after which RemoveSheetDataNode has
 * nothing to remove.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Collections.Specialized;

namespace DRARINIX.MelveTor
{
    public class DrawingSheetNodeObject : DRARINIXItemObjects
    {
        /// <summary>
        /// The DrawingSheet element this object reads and writes; it is null until
        /// CreateSheetDataNode or SetSheetDataNode runs, and null again after DeleteNodeObjectData.
        /// </summary>
        private XmlNode m_DrawingSheetXMLNode;
        public DrawingSheetNodeObject()
        {
        }
        /// <summary>
        /// Builds a DrawingSheet element with the given ID and an esMetaData child holding an empty
        /// esExternalMetaNode, binds it to this object and appends it to SheetCollection, which
        /// must already exist under the document element. ParentNode is not used here.
        /// </summary>
        public XmlNode CreateSheetDataNode(XmlDocument ParentDetailinfoXMLDoc, string NodeID, UnifiedInterop.ITreeNode ParentNode)
        {
            XmlNode SheetCollectionNode = ParentDetailinfoXMLDoc.DocumentElement.SelectSingleNode("SheetCollection");
            m_DrawingSheetXMLNode = ParentDetailinfoXMLDoc.CreateNode(XmlNodeType.Element, "DrawingSheet", null);
            XmlAttribute nodeIDAttr = ParentDetailinfoXMLDoc.CreateAttribute("ID");
            nodeIDAttr.Value = NodeID;
            m_DrawingSheetXMLNode.Attributes.Append(nodeIDAttr);
            // m_esMetadataNode is pointed at the new esMetaData element, the same element
            // SetSheetDataNode finds when it binds a loaded sheet.
            m_esMetadataNode = ParentDetailinfoXMLDoc.CreateNode(XmlNodeType.Element, "esMetaData", null);
            XmlNode esExternalMetaNode = ParentDetailinfoXMLDoc.CreateNode(XmlNodeType.Element, "esExternalMetaNode", null);
            m_esMetadataNode.AppendChild(esExternalMetaNode);


            m_DrawingSheetXMLNode.AppendChild(m_esMetadataNode);
            SheetCollectionNode.AppendChild(m_DrawingSheetXMLNode);

            return m_DrawingSheetXMLNode;
        }
        internal void SetSheetDataNode(XmlNode sheetDataNode)
        {
            m_DrawingSheetXMLNode = sheetDataNode;
            // Looks for esMetaData only as a direct child of the sheet; a sheet without one leaves
            // m_esMetadataNode null.
            m_esMetadataNode = m_DrawingSheetXMLNode.SelectSingleNode("esMetaData");
        }
        internal XmlNode GetSheetDataNode()
        {
            return m_DrawingSheetXMLNode;
        }

        internal void RemoveSheetDataNode(EsDataObject esDataObj)
        {
            // With no bound element or no ID attribute, GetSheetID gives an empty string and
            // nothing is removed.
            if (string.IsNullOrEmpty(GetSheetID()))
                return;
            XmlNode SheetCollectionNode = esDataObj.GetDetailInfoXMLDocument().DocumentElement.SelectSingleNode("SheetCollection");
            if (SheetCollectionNode != null)
            {
                XmlNodeList SheetDataNodelist = SheetCollectionNode.SelectNodes("DrawingSheet");
                for (int j = 0; j < SheetDataNodelist.Count; j++)
                {
                    // Matches by reference, so only the exact element bound to this object is
                    // removed, even when another sheet has the same ID; if that element is not in
                    // this collection, nothing changes.
                    if (m_DrawingSheetXMLNode == SheetDataNodelist[j])
                    {
                        SheetCollectionNode.RemoveChild(SheetDataNodelist[j]);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the ID attribute, or an empty string when the element or the attribute is
        /// missing; GetImageName reads Image in the same way.
        /// </summary>
        internal string GetSheetID()
        {
            string SheetID = string.Empty;
            if (m_DrawingSheetXMLNode != null && m_DrawingSheetXMLNode.Attributes != null &&
                m_DrawingSheetXMLNode.Attributes["ID"] != null)
                SheetID = m_DrawingSheetXMLNode.Attributes["ID"].Value;

            return SheetID;
        }
        internal string GetImageName()
        {
            string ImageName = string.Empty;
            if (m_DrawingSheetXMLNode != null && m_DrawingSheetXMLNode.Attributes != null &&
                m_DrawingSheetXMLNode.Attributes["Image"] != null)
                ImageName = m_DrawingSheetXMLNode.Attributes["Image"].Value;

            return ImageName;
        }

        /// <summary>
        /// A sheet whose Image attribute is missing or empty is drawn from tessellation and any
        /// other sheet from the image; for example, Image="" gives TESSELLATION.
        /// </summary>
        public DrawingDataSource GetDrawingDataSource()
        {
            if (string.IsNullOrEmpty(GetImageName()))
                return DrawingDataSource.TESSELLATION;

            return DrawingDataSource.IMAGE;
        }
        /// <summary>
        /// After ClearData the element reference is dropped, so GetSheetID returns empty and a
        /// later RemoveSheetDataNode does nothing; the XML element itself stays in the document.
        /// </summary>
        internal void DeleteNodeObjectData()
        {
            ClearData();
            m_DrawingSheetXMLNode = null;
        }
        public string GetName()
        {
            return GetNodeNamePropertyValue();
        }
        /// <summary>
        /// Writes the number of values parsed from the index_in-th transformation entry. For an
        /// index at or past the entry count the output is left untouched, so its prior value
        /// remains. This count sizes the buffer for GetTransformedEntitiesAtInternal.
        /// </summary>
        public unsafe void GetTransformationMatrixSizeAt(int index_in, int* MatrixSize_out)
        {
            XmlNodeList transformedNodeList = m_DrawingSheetXMLNode.SelectNodes("TransformedEntities/" + XMLUtil.ChildNode);
            if (transformedNodeList != null && index_in < transformedNodeList.Count)
            {
                int transfMatSize = XMLUtil.GetDoublesFromString(transformedNodeList[index_in].SelectSingleNode("esTransformation").InnerText).Length;
                *MatrixSize_out = transfMatSize;
            }
        }
        /// <summary>
        /// Resolves the index_in-th transformation entry to a child of the sheet's first tree node
        /// and writes its matrix, reordered by GetTransposedTransfMatrix, to TransMat_out.
        /// TreeNode_out is left unchanged when no child matches.
        /// </summary>
        public unsafe void GetTransformedEntitiesAt(int index_in, ref UnifiedInterop.ITreeNode TreeNode_out, ref double* TransMat_out)
        {
            XmlNodeList transformedNodeList = m_DrawingSheetXMLNode.SelectNodes("TransformedEntities/" + XMLUtil.ChildNode);
            if (transformedNodeList != null)
            {
                XmlNode transformedChildNode = transformedNodeList[index_in];
                // DataID is parsed as an integer and turned back into a string, so a stored "007"
                // is compared as "7" against each child's esId.
                int dataID = Convert.ToInt32(transformedChildNode.Attributes["DataID"].Value);
                DrawingSheetNode curSheetNode = (TreeNodes[0] as DrawingSheetNode);
                for (int i = 0; i < curSheetNode.Nodes.Count; i++)
                {
                    DRARINIXTreeNode childNode = curSheetNode.Nodes[i] as DRARINIXTreeNode;
                    string nodeDataID = String.Empty;
                    // Only PMI, tessellation and drawing-text children supply an esId here; any
                    // other node type keeps an empty id and so never matches.
                    switch (childNode.GetNodeType())
                    {
                        case UnifiedInterop.NODETYPE.PMI:
                            nodeDataID = (((childNode as PMIItemNode).OriginalDataObject as PMIItemObject).GetEsId());
                            break;
                        case UnifiedInterop.NODETYPE.TESSELATION_FACESET:
                        case UnifiedInterop.NODETYPE.TESSELATION_LINESET:
                        case UnifiedInterop.NODETYPE.TESSELATION_POINTSET:
                            nodeDataID = ((childNode as TesselationItemNode).OriginalDataObject as TesselationItemObject).GetEsId();
                            break;
                        case UnifiedInterop.NODETYPE.DRAWING_TEXT_DATA:
                            nodeDataID = (childNode.OriginalDataObject as DrawingTextDataObject).GetEsId();
                            break;
                    }
                    if (string.Compare(nodeDataID, dataID.ToString()) == 0)
                    {
                        TreeNode_out = curSheetNode.Nodes[i] as UnifiedInterop.ITreeNode;
                        break;
                    }
                }
                var doubleTransfMat = XMLUtil.GetDoublesFromString(transformedChildNode.SelectSingleNode("esTransformation").InnerText);
                var transposedMat = GetTransposedTransfMatrix(doubleTransfMat);
                // GetTransposedTransfMatrix returns 16 values, so at most 16 are written, and
                // fewer when the stored entry is shorter: an entry of 12 values writes 12.
                int copyCount = Math.Min(transposedMat.Length, doubleTransfMat.Length);
                for (int i = 0; i < copyCount; i++)
                {
                    *(TransMat_out + i) = transposedMat[i];
                }
            }
        }

        /// <summary>
        /// Passes the flat array through a 4x4 array filled by GlUtility.ConvertOneDimToTwoDim and
        /// reads it back with i as the outer index and j as the inner one into 16 values, so the
        /// output order follows the layout that conversion uses.
        /// </summary>
        private double[] GetTransposedTransfMatrix(double[] Matrix_in)
        {
            double[,] Matrix4x4 = new double[4, 4];
            DRARINIX.DisplayUtility.GlUtility.ConvertOneDimToTwoDim(Matrix_in, ref Matrix4x4);
            double[] one4x4Matrix = new double[16];
            int k = 0;
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    one4x4Matrix[k++] = Matrix4x4[i, j];
                }
            }
            return one4x4Matrix;
        }

        /// <summary>
        /// Uses the same lookup as GetTransformedEntitiesAt, but copies every stored value in
        /// stored order; TransMat_out must hold at least the count that
        /// GetTransformationMatrixSizeAt reports.
        /// </summary>
        public unsafe void GetTransformedEntitiesAtInternal(int index_in, ref UnifiedInterop.ITreeNode TreeNode_out, ref double* TransMat_out)
        {
            XmlNodeList transformedNodeList = m_DrawingSheetXMLNode.SelectNodes("TransformedEntities/" + XMLUtil.ChildNode);
            if (transformedNodeList != null)
            {
                XmlNode transformedChildNode = transformedNodeList[index_in];
                int dataID = Convert.ToInt32(transformedChildNode.Attributes["DataID"].Value);
                DrawingSheetNode curSheetNode = (TreeNodes[0] as DrawingSheetNode);
                for (int i = 0; i < curSheetNode.Nodes.Count; i++)
                {
                    DRARINIXTreeNode childNode = curSheetNode.Nodes[i] as DRARINIXTreeNode;
                    string nodeDataID = String.Empty;
                    switch (childNode.GetNodeType())
                    {
                        case UnifiedInterop.NODETYPE.PMI:
                            nodeDataID = (((childNode as PMIItemNode).OriginalDataObject as PMIItemObject).GetEsId());
                            break;
                        case UnifiedInterop.NODETYPE.TESSELATION_FACESET:
                        case UnifiedInterop.NODETYPE.TESSELATION_LINESET:
                        case UnifiedInterop.NODETYPE.TESSELATION_POINTSET:
                            nodeDataID = ((childNode as TesselationItemNode).OriginalDataObject as TesselationItemObject).GetEsId();
                            break;
                        case UnifiedInterop.NODETYPE.DRAWING_TEXT_DATA:
                            nodeDataID = (childNode.OriginalDataObject as DrawingTextDataObject).GetEsId();
                            break;
                    }
                    if (string.Compare(nodeDataID, dataID.ToString()) == 0)
                    {
                        TreeNode_out = curSheetNode.Nodes[i] as UnifiedInterop.ITreeNode;
                        break;
                    }
                }
                var doubleTransfMat = XMLUtil.GetDoublesFromString(transformedChildNode.SelectSingleNode("esTransformation").InnerText);
                // Unlike GetTransformedEntitiesAt, there is no limit of 16 values here.
                for (int i = 0; i < doubleTransfMat.Length; i++)
                {
                    *(TransMat_out + i) = doubleTransfMat[i];
                }
            }
        }
        /// <summary>
        /// Records the transformation of an entity on this sheet: a ChildNode under
        /// TransformedEntities with the entity's esId as DataID and the matrix in esTransformation,
        /// as GetTransformedEntitiesAtInternal reads them; a second call for one entity replaces
        /// its matrix.
        /// </summary>
        public unsafe void TransformEntity(UnifiedInterop.ITreeNode TreeNode_in, int MatrixSize_in, ref double* TransMat_in)
        {
            // The entry is keyed by the entity's esId, which is the id the read methods compare
            // DataID against.
            string dataID = ((TreeNode_in as DRARINIXTreeNode).OriginalDataObject as DRARINIXDataObjects).GetEsId();
            XmlDocument detailInfoDoc = m_DrawingSheetXMLNode.OwnerDocument;
            XmlNode transformedEntities = m_DrawingSheetXMLNode.SelectSingleNode("TransformedEntities");
            if (transformedEntities == null)
            {
                // TransformedEntities is created the first time an entity on this sheet is
                // transformed.
                transformedEntities = m_DrawingSheetXMLNode.AppendChild(detailInfoDoc.CreateElement("TransformedEntities"));
            }
            XmlNode childNode = transformedEntities.SelectSingleNode(XMLUtil.ChildNode + "[@DataID='" + dataID + "']");
            if (childNode == null)
            {
                XmlElement childElement = detailInfoDoc.CreateElement(XMLUtil.ChildNode);
                childElement.SetAttribute("DataID", dataID);
                childElement.AppendChild(detailInfoDoc.CreateElement("esTransformation"));
                childNode = transformedEntities.AppendChild(childElement);
            }
            // Copies exactly MatrixSize_in values from the caller's pointer; the pointer is only
            // read during the call and is not kept.
            double[] transMatrix = new double[MatrixSize_in];
            for (int i = 0; i < MatrixSize_in; i++)
            {
                transMatrix[i] = TransMat_in[i];
            }
            childNode.SelectSingleNode("esTransformation").InnerText = XMLUtil.ConvertDoubleArrayToString(transMatrix);
        }
        /// <summary>
        /// Returns 0 when the sheet has no TransformedEntities; valid indexes for the At methods
        /// run from 0 to this count minus one.
        /// </summary>
        public int GetTransformedEntitiesCount()
        {
            int transformedEntCount = 0;
            XmlNodeList transformedNodeList = m_DrawingSheetXMLNode.SelectNodes("TransformedEntities/" + XMLUtil.ChildNode);
            if (transformedNodeList != null)
            {
                transformedEntCount = transformedNodeList.Count;
            }

            return transformedEntCount;
        }
        /// <summary>
        /// Reads the property through the inherited GetPropertyData and returns its first value, or
        /// null when there is none; any further values are ignored.
        /// </summary>
        public string GetValue(UnifiedInterop.PROPERTY propertyName)
        {
            string propValue = null;
            UnifiedInterop.VALUE_TYPE valType = UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING;
            StringCollection valArray = null;
            GetPropertyData(propertyName, ref valArray, ref valType);
            if (valArray != null && valArray.Count > 0)
                propValue = valArray[0];

            return propValue;
        }
        public void SetWidth(double width)
        {
        }
        public void SetHeight(double height)
        {
        }
        public void SetActive()
        { }
        /// <summary>
        /// Returns -1 when IsActive equals "true" ignoring case (so "True" gives -1), and 0 for any
        /// other value or a missing attribute.
        /// </summary>
        public short IsActive()
        {
            short activeState = (short)0;
            if (m_DrawingSheetXMLNode != null && m_DrawingSheetXMLNode.Attributes != null &&
                m_DrawingSheetXMLNode.Attributes["IsActive"] != null &&
                string.Compare(m_DrawingSheetXMLNode.Attributes["IsActive"].Value.ToLower(), "true") == 0)
                activeState = -1;

            return activeState;
        }
        public double GetWidth()
        {
            double width = 0;
            if (m_DrawingSheetXMLNode != null && m_DrawingSheetXMLNode.Attributes != null &&
                m_DrawingSheetXMLNode.Attributes["Width"] != null)
                width = (double)Convert.ToDouble(m_DrawingSheetXMLNode.Attributes["Width"].Value);

            return width;
        }
        public double GetHeight()
        {
            double Height = 0;
            if (m_DrawingSheetXMLNode != null && m_DrawingSheetXMLNode.Attributes != null &&
                m_DrawingSheetXMLNode.Attributes["Height"] != null)
                Height = (double)Convert.ToDouble(m_DrawingSheetXMLNode.Attributes["Height"].Value);

            return Height;
        }
    }
}
