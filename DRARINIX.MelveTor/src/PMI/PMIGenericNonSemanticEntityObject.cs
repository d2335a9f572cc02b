/*
 * Wraps one generic non-semantic PMI entity that is stored as an XML element inside a file's
 * detail document, and lets callers read it, clone it and apply a transformation to it. The
 * element is held in pmiGenericNonSemanticNode, which CreateESDataNode or SetEsDataXMLNode must
 * set before any accessor, clone or move call runs. A clone is made by building an empty skeleton
 * with CreateESDataNode and then copying text data, non-text graphic data, FlatToScreen and the
 * plane into it, element by element. A move reads coordinates through the interop wrappers,
 * transforms them with EsTransfMatrix and swaps freshly built elements in for the old ones. Font
 * handles are cached per object and released only by DeleteNodeObjectData.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using DRARINIX.EnSuiteUIUtility;
using Infragistics.Win.UltraWinTree;
using DRARINIX.MathUtil;

namespace DRARINIX.MelveTor.PMI
{
    /// <summary>
    /// Contains methods to access and modify the imported PMIEntity data (PMIGenericNonSemanticEntity)  
    /// </summary>
    public class PMIGenericNonSemanticEntityObject : PMIEntityItemObject, INodeDataObject, IDataObject
    {
        /// <summary>
        /// The PMI child element under the EsData node, which every accessor, clone and move step
        /// reads or rewrites. CreateESDataNode or SetEsDataXMLNode sets it, and
        /// DeleteNodeObjectData sets it back to null. Only calls made between those points can use
        /// it.
        /// </summary>
        XmlNode pmiGenericNonSemanticNode = null;

        /// <summary>
        /// Cache of font handles owned by this object, keyed by the font name joined to the
        /// height's text. Only GetDisplayFontHandle adds entries. DeleteNodeObjectData ends every
        /// entry and then sets this field to null.
        /// </summary>
        Dictionary<string, IEsFont> m_FontHandlerList = new Dictionary<string, IEsFont>();

        /// <summary>
        ///  Initializes a new instance of the PMIGenericNonSemanticEntityObject class.
        /// </summary>
        public PMIGenericNonSemanticEntityObject()
        {
        }

        /// <summary>
        /// This method will return the common font handle for given font and height
        /// </summary>
        /// <param name="textObj"> Reference to the PMITextData object</param>
        /// <param name="FontName">Name of the font</param>
        /// <param name="height">height of the font</param>
        /// <returns></returns>
        internal IEsFont GetDisplayFontHandle(UnifiedInterop.IPMITextData textObj, string FontName, double height)
        {
            // The key joins name and height with no separator and leaves the style out. So "Arial"
            // at 0.0035 gives "Arial0.0035" whatever bold, italic or underline flags textObj
            // carries, and the first text data to ask for a key fixes the style that every later
            // caller with that key receives. height.ToString formats with the current culture.
            string key = FontName + height.ToString();
            IEsFont fontHandler = null;

            if (m_FontHandlerList.ContainsKey(key))
            {
                fontHandler = m_FontHandlerList[key];
            }

            // The style flags are read from textObj only on a cache miss. A hit returns the stored
            // handle without looking at textObj at all.
            if (fontHandler == null)
            {
                System.Drawing.FontStyle fontStyle = System.Drawing.FontStyle.Regular;
                UnifiedInterop.PMIBOOLTYPE bold = textObj.IsBold();
                UnifiedInterop.PMIBOOLTYPE italic = textObj.IsItalic();
                UnifiedInterop.PMIBOOLTYPE strikethrough = textObj.IsStrikeThrough();
                UnifiedInterop.PMIBOOLTYPE underline = textObj.IsUnderLine();

                // Both YES and PMITRUE count as set, while NO, PMIFALSE, UNDEF and any other value
                // leave the flag off. The four checks OR their flags into one value, so a bold,
                // underlined text gets Bold | Underline.
                if (bold == UnifiedInterop.PMIBOOLTYPE.YES || bold == UnifiedInterop.PMIBOOLTYPE.PMITRUE)
                    fontStyle |= System.Drawing.FontStyle.Bold;

                if (italic == UnifiedInterop.PMIBOOLTYPE.YES || italic == UnifiedInterop.PMIBOOLTYPE.PMITRUE)
                    fontStyle |= System.Drawing.FontStyle.Italic;

                if (strikethrough == UnifiedInterop.PMIBOOLTYPE.YES || strikethrough == UnifiedInterop.PMIBOOLTYPE.PMITRUE)
                    fontStyle |= System.Drawing.FontStyle.Strikeout;

                if (underline == UnifiedInterop.PMIBOOLTYPE.YES || underline == UnifiedInterop.PMIBOOLTYPE.PMITRUE)
                    fontStyle |= System.Drawing.FontStyle.Underline;

                // The height is multiplied by 1000 before the handler is built, so a height of
                // 0.0035 becomes 3.5. The underline is carried by the style. The matching
                // EndFontDisplay call is made only in DeleteNodeObjectData.
                fontHandler = new DRARINIXFontHandler(FontName,
                                             height * 1000.0,
                                             fontStyle, false);
                // The handle is stored before it is returned, so the next request with the same
                // key gets this same instance. It also means DeleteNodeObjectData can end it
                // later.
                m_FontHandlerList.Add(key, fontHandler);
            }

            return fontHandler;
        }

        /* Clone method implementation */
        /// <summary>
        ///  Creates the clone of given TreeNode
        /// </summary>
        /// <param name="ParentFileNode">File Browser tree node , clone node to be attached</param>
        /// <returns> cloned tree node</returns>
        /// <exception cref="System.Exception">
        ///     Ensure that the Parent File Node for this is set
        /// </exception>
        public DRARINIXDataObjects CloneDataObject(FileItemNode ParentFileNode)
        {
            // The clone is built in the parent file's detail document, and every node below is
            // created from that document so it can be appended there.
            EsDataObject parentFileOwnerObj = ParentFileNode.GetEsDataObject();
            XmlDocument detailInfo = parentFileOwnerObj.GetDetailInfoXMLDocument();

            PMIGenericNonSemanticEntityObject PMIGenericNonSemanticEntityObjectCloneOutput = new PMIGenericNonSemanticEntityObject();
            // The new EsId comes from the parent file object and is converted to int before the
            // skeleton is built with it.
            int esId = Convert.ToInt32(parentFileOwnerObj.GetNextID());
            // CreateESDataNode must run before the copy. It creates the empty PMIType attribute,
            // both collection elements and the PMIPlane with its three children, and
            // CloneGenericNonSemanticEntityData writes into those instead of creating them.
            XmlNode esDataNodeClone = PMIGenericNonSemanticEntityObjectCloneOutput.CreateESDataNode(detailInfo, esId);
            // The skeleton's child is found by the name CreateESDataNode gives it. That name is
            // always PMIGenericNonSemanticEntity, even when this object's own element was loaded
            // under the name PMINonSemanticEntity.
            XmlNode PMIGenericNonSemanticEntityDateNodeClone = esDataNodeClone.SelectSingleNode("PMIGenericNonSemanticEntity");

            //Clone PMIGenericNonSemanticEntity datanode
            CloneGenericNonSemanticEntityData(PMIGenericNonSemanticEntityDateNodeClone, pmiGenericNonSemanticNode, detailInfo);

            // The EsData node is handed to the parent file object only after its PMI content has
            // been filled in.
            parentFileOwnerObj.AddesData(esDataNodeClone);

            // The XML content was copied above. The modified flag and the metadata properties are
            // copied here, so the clone starts in the same state as this object.
            PMIGenericNonSemanticEntityObjectCloneOutput.ISMODIFIED = ISMODIFIED;
            CopyMetaDataPropertiesTo(PMIGenericNonSemanticEntityObjectCloneOutput);
            return PMIGenericNonSemanticEntityObjectCloneOutput;
        }

        /// <summary>
        ///   Create new PMINonSemanticEntity data node 
        /// </summary>
        /// <param name="detailInfo">detail XmlDocument(constructed with PrgInfo.xml content)</param>
        /// <param name="esId">EsId</param>
        /// <returns>Created XmlNode</returns>
        public XmlNode CreateESDataNode(XmlDocument detailInfo, int esId)
        {
            // Create esDataNode and append EsData structure.
            base.CreateESDataNode(detailInfo, esId);

            // The base call has just set m_esDataNode. This assignment relies on the base having
            // put an esDataType attribute on it, since the indexer returns null for a missing
            // attribute.
            m_esDataNode.Attributes["esDataType"].Value = "PmiEntity";

            // The subtype is stored as a new esDataPMIEntityType attribute with the fixed value
            // Generic_Non_Semantic.
            XmlAttribute dataPmiType = detailInfo.CreateAttribute("esDataPMIEntityType");
            dataPmiType.Value = "Generic_Non_Semantic";
            m_esDataNode.Attributes.Append(dataPmiType);

            // Create PMIEntity Node.
            XmlNode pmiNSNode = detailInfo.CreateNode(XmlNodeType.Element, "PMIGenericNonSemanticEntity", null);
            m_esDataNode.AppendChild(pmiNSNode);

            // Create PMINSNode
            CreatePMIGenericNonSemanticEntityNode(pmiNSNode, detailInfo);

            // Storing the child here lets the accessors on a newly created object work at once,
            // without a later call to SetEsDataXMLNode.
            pmiGenericNonSemanticNode = pmiNSNode;

            // Returns the EsData element, not the PMI child. CloneDataObject looks the child up
            // again by name.
            return m_esDataNode;
        }

        /// <summary>
        /// Create PMIGenericNonSemanticEntity Node
        /// </summary>
        /// <param name="pmiNonSemanticNode">pmiGenericNonSemanticNode</param>
        /// <param name="detailInfo">detail XmlDocument(constructed with PrgInfo.xml content)</param>
        private void CreatePMIGenericNonSemanticEntityNode(XmlNode pmiNonSemanticNode, XmlDocument detailInfo)
        {

            // PMIType is created with no value. CloneGenericNonSemanticEntityData assigns to it
            // through the attribute indexer, so the attribute has to exist already.
            XmlAttribute pmiType = detailInfo.CreateAttribute("PMIType");
            pmiNonSemanticNode.Attributes.Append(pmiType);

            // Both collections start empty. The children appear in this order: the text
            // collection, then the non-text collection, then the plane.
            XmlNode pmiTextDataCollectionNode = detailInfo.CreateNode(XmlNodeType.Element, "PMITextDataCollection", null);
            pmiNonSemanticNode.AppendChild(pmiTextDataCollectionNode);

            XmlNode pmiNonTextDataCollectionNode = detailInfo.CreateNode(XmlNodeType.Element, "PMINonTextDataCollection", null);
            pmiNonSemanticNode.AppendChild(pmiNonTextDataCollectionNode);

            // The plane skeleton is appended last, and CloneGenericNonSemanticEntityData later
            // fills its three children in place.
            XmlNode pmiPlane = CreatePMIPlaneNode(detailInfo);
            pmiNonSemanticNode.AppendChild(pmiPlane);
         }

        /// <summary>
        /// Builds a PMIPlane with empty Location, xAxis and yAxis children. Because all three are
        /// empty, GetPMIPlane on a new entity sees an empty InnerText and returns a plane with
        /// unset arrays. MovePMIPlaneData then leaves such a plane untouched.
        /// </summary>
        private XmlNode CreatePMIPlaneNode(XmlDocument detailInfo)
        {
            XmlNode pmiPlaneNode = detailInfo.CreateNode(XmlNodeType.Element, "PMIPlane", null);

            XmlNode locationNode = detailInfo.CreateNode(XmlNodeType.Element, "Location", null);
            pmiPlaneNode.AppendChild(locationNode);

            XmlNode xAxisNode = detailInfo.CreateNode(XmlNodeType.Element, "xAxis", null);
            pmiPlaneNode.AppendChild(xAxisNode);

            XmlNode yAxisNode = detailInfo.CreateNode(XmlNodeType.Element, "yAxis", null);
            pmiPlaneNode.AppendChild(yAxisNode);

            return pmiPlaneNode;
        }


        /// <summary>
        /// Clone PMINonSemantic data
        /// </summary>
        /// <param name="PMINonSemanticNodeClone">Destination XmlNode</param>
        /// <param name="pmiGenericNonSemanticNode">Source XmlNode</param>
        /// <param name="detailInfo">detail XmlDocument(constructed with PrgInfo.xml content)</param>
        private void CloneGenericNonSemanticEntityData(
            XmlNode PMINonSemanticNodeClone,
            XmlNode pmiGenericNonSemanticNode,
            XmlDocument detailInfo)
        {
            //Clone PMIGenericNonSemanticEntity   attribute
            PMINonSemanticNodeClone.Attributes["PMIType"].Value =
                pmiGenericNonSemanticNode.Attributes["PMIType"].Value;

            //Clone TexrData 
            XmlNode TextDataCollectionNode = pmiGenericNonSemanticNode.SelectSingleNode("PMITextDataCollection");
            // Each collection is looked up by the same name in the source and in the clone. The
            // clone side was made by CreatePMIGenericNonSemanticEntityNode, so it is always
            // present.
            XmlNode TextDataCollectionNodeClone = PMINonSemanticNodeClone.SelectSingleNode("PMITextDataCollection");
            CloneTextData(TextDataCollectionNode, TextDataCollectionNodeClone, detailInfo);

            //Clone NonTextData
            XmlNode NonTextDataCollectionNode = pmiGenericNonSemanticNode.SelectSingleNode("PMINonTextDataCollection");
            XmlNode NonTextDataCollectionNodeClone = PMINonSemanticNodeClone.SelectSingleNode("PMINonTextDataCollection");
            // Non-text entries are copied after all text entries, into the second collection of
            // the skeleton.
            CloneNonTextData(NonTextDataCollectionNode, NonTextDataCollectionNodeClone, detailInfo);

            //Clone FlatToScreen
            XmlNode CurFlatToScreenNode = pmiGenericNonSemanticNode.SelectSingleNode("FlatToScreen");
            // FlatToScreen is deep-imported into the detail document with all its attributes and
            // children. It is appended after PMIPlane, so in the clone it comes last even if it
            // came earlier in the source. A clone made from a source without FlatToScreen has
            // none, and IsFlatToScreen reads that element.
            if (CurFlatToScreenNode != null)
            {
                PMINonSemanticNodeClone.AppendChild(detailInfo.ImportNode(CurFlatToScreenNode, true));
            }

            //Clone PMIPlane
            XmlNode CurPMIPlaneNode = pmiGenericNonSemanticNode.SelectSingleNode("PMIPlane");
            // PMIPlane is not imported. Its three texts are copied into the skeleton's existing
            // children, so the clone always holds exactly one PMIPlane. If the source has none,
            // the clone's children stay empty.
            if (CurPMIPlaneNode != null)
            {
                XmlNode ClonePMIPlaneNode = PMINonSemanticNodeClone.SelectSingleNode("PMIPlane");
                // The source plane is expected to have all of Location, xAxis and yAxis. Each text
                // is copied verbatim, without parsing.
                ClonePMIPlaneNode.SelectSingleNode("Location").InnerText = CurPMIPlaneNode.SelectSingleNode("Location").InnerText;
                ClonePMIPlaneNode.SelectSingleNode("xAxis").InnerText = CurPMIPlaneNode.SelectSingleNode("xAxis").InnerText;
                ClonePMIPlaneNode.SelectSingleNode("yAxis").InnerText = CurPMIPlaneNode.SelectSingleNode("yAxis").InnerText;
            }
           
        }

        /// <summary>
        /// Clone Text data
        /// </summary>
        /// <param name="TextDataCollectionNode">Source XmlNode</param>
        /// <param name="TextDataCollectionNodeClone">Destination XmlNode</param>
        /// <param name="detailInfo">detail XmlDocument(constructed with PrgInfo.xml content)</param>
        private void CloneTextData(XmlNode TextDataCollectionNode, XmlNode TextDataCollectionNodeClone, XmlDocument detailInfo)
        {
            // Each PMITextData is rebuilt by hand. Every attribute is copied by name and value,
            // and then only the AnchorPoint and TextBox2DPoint children are carried over, as plain
            // text. No other child element of a text data entry appears in the clone.
            XmlNodeList textDataCollection = TextDataCollectionNode.SelectNodes("PMITextData");
            for (int textDataCnt = 0; textDataCnt < textDataCollection.Count; textDataCnt++)
            {
                XmlNode CurrPMITextData = textDataCollection[textDataCnt];
                XmlNode PMITextDataNode = detailInfo.CreateNode(XmlNodeType.Element, "PMITextData", null);
                // Entries are appended in source order, so index n from GetTextDataAt on the clone
                // refers to the copy of source entry n.
                TextDataCollectionNodeClone.AppendChild(PMITextDataNode);

                // Attributes are recreated through detailInfo in source order, so they belong to
                // the target document instead of the source's.
                for (int TextDataAttrCnt = 0; TextDataAttrCnt < CurrPMITextData.Attributes.Count; TextDataAttrCnt++)
                {
                    XmlAttribute attr = CurrPMITextData.Attributes[TextDataAttrCnt];
                    XmlAttribute TextDataAttr = detailInfo.CreateAttribute(attr.Name);
                    TextDataAttr.Value = attr.Value;
                    PMITextDataNode.Attributes.Append(TextDataAttr);
                }

                // AnchorPoint is copied only when present. Its text goes across as is, whatever
                // coordinate format it holds.
                XmlNode anchor3DNode = CurrPMITextData.SelectSingleNode("AnchorPoint");
                if (anchor3DNode != null)
                {
                    XmlNode PMIAnchorPointClone = detailInfo.CreateNode(XmlNodeType.Element, "AnchorPoint", null);
                    PMIAnchorPointClone.InnerText = anchor3DNode.InnerText;
                    PMITextDataNode.AppendChild(PMIAnchorPointClone);
                }

                // TextBox2DPoint is copied the same way. Its text holds the six numbers that
                // MovePMITextData later reads and rewrites.
                XmlNode anchor2DNode = CurrPMITextData.SelectSingleNode("TextBox2DPoint");
                if (anchor2DNode != null)
                {
                    XmlNode PMIAnchor2DPointClone = detailInfo.CreateNode(XmlNodeType.Element, "TextBox2DPoint", null);
                    PMIAnchor2DPointClone.InnerText = anchor2DNode.InnerText;
                    PMITextDataNode.AppendChild(PMIAnchor2DPointClone);
                }

            }
        }

        /// <summary>
        /// Clone NonText data
        /// </summary>
        /// <param name="NonTextDataCollectionNode">Source XmlNode</param>
        /// <param name="NonTextDataCollectionNodeClone">Destination XmlNode</param>
        /// <param name="detailInfo">detail XmlDocument(constructed with PrgInfo.xml content)</param>
        private void CloneNonTextData(XmlNode NonTextDataCollectionNode, XmlNode NonTextDataCollectionNodeClone, XmlDocument detailInfo)
        {
            // Each PMINonTextData gets a copy of its attributes and is appended before its graphic
            // children are cloned into it.
            XmlNodeList NonTextDataCollection = NonTextDataCollectionNode.SelectNodes("PMINonTextData");
            for (int NonTextDataCollCnt = 0; NonTextDataCollCnt < NonTextDataCollection.Count; NonTextDataCollCnt++)
            {
                XmlNode CurrNonTextData = NonTextDataCollection[NonTextDataCollCnt];
                XmlNode CloneNonTextDataNode = detailInfo.CreateNode(XmlNodeType.Element, "PMINonTextData", null);

                for (int NonTextDataAttrCnt = 0; NonTextDataAttrCnt < CurrNonTextData.Attributes.Count; NonTextDataAttrCnt++)
                {
                    XmlAttribute attr = CurrNonTextData.Attributes[NonTextDataAttrCnt];
                    XmlAttribute NonTextDataAttr = detailInfo.CreateAttribute(attr.Name);
                    NonTextDataAttr.Value = attr.Value;
                    CloneNonTextDataNode.Attributes.Append(NonTextDataAttr);
                }
                NonTextDataCollectionNodeClone.AppendChild(CloneNonTextDataNode);

                // Graphic children are copied grouped by element name: all polylines first, then
                // arcs, then arrows, then symbols. A source holding arrow, polyline, arrow is
                // cloned as polyline, arrow, arrow. Children with any other element name are not
                // copied.
                XmlNodeList PMIPolyLineNodeList = CurrNonTextData.SelectNodes("PMIPolyLineGraphicData");
                for (int PMIPolyLinecnt = 0; PMIPolyLinecnt < PMIPolyLineNodeList.Count; PMIPolyLinecnt++)
                {
                    XmlNode PMIPolyLineGrapicNode = PMIPolyLineNodeList[PMIPolyLinecnt];
                    XmlNode PolyLineGraphicDatNodeClone = ClonePolyLineGraphicDataNode(detailInfo, PMIPolyLineGrapicNode);
                    CloneNonTextDataNode.AppendChild(PolyLineGraphicDatNodeClone);
                }

                // Arc entries are cloned by CloneArc2DGraphicDataNode, which copies their Center
                // and Radii text.
                XmlNodeList AreaNodeList = CurrNonTextData.SelectNodes("PMIArc2DGraphicData");
                for (int Areacnt = 0; Areacnt < AreaNodeList.Count; Areacnt++)
                {
                    XmlNode AreaGraphicDatNode = AreaNodeList[Areacnt];
                    XmlNode AreaGraphicDataNodeClone = CloneArc2DGraphicDataNode(detailInfo, AreaGraphicDatNode);
                    CloneNonTextDataNode.AppendChild(AreaGraphicDataNodeClone);
                }

                // Arrow entries are cloned by CloneArrow2DGraphicDataNode. The loop reuses the
                // counter name from the loop above, which is legal because each loop scopes its
                // own variable.
                XmlNodeList arrow2DNodeList = CurrNonTextData.SelectNodes("PMIArrow2DGraphicData");
                for (int Areacnt = 0; Areacnt < arrow2DNodeList.Count; Areacnt++)
                {
                    XmlNode Clone2DArrowGraphicDatNode = arrow2DNodeList[Areacnt];
                    XmlNode Arrow2DGraphicDataNodeClone = CloneArrow2DGraphicDataNode(detailInfo, Clone2DArrowGraphicDatNode);
                    CloneNonTextDataNode.AppendChild(Arrow2DGraphicDataNodeClone);
                }

                // Symbol entries are cloned by CloneSymbol2DGraphicDataNode, which carries only
                // their Position.
                XmlNodeList symbol2DNodeList = CurrNonTextData.SelectNodes("PMISymbol2DGraphicData");
                for (int Areacnt = 0; Areacnt < symbol2DNodeList.Count; Areacnt++)
                {
                    XmlNode Clone2DSymbolDatNode = symbol2DNodeList[Areacnt];
                    XmlNode Symbol2DGraphicDataNodeClone = CloneSymbol2DGraphicDataNode(detailInfo, Clone2DSymbolDatNode);
                    CloneNonTextDataNode.AppendChild(Symbol2DGraphicDataNodeClone);
                }
            }
        }

        /// <summary>
        /// Clone PolyLine Graphic data
        /// </summary>
        /// <param name="detailInfo">detail XmlDocument(constructed with PrgInfo.xml content)</param>
        /// <param name="CurrPolyLineGrahicDataNode">Source XmlNode</param>
        /// <returns>Cloned XmlNode</returns>
        private XmlNode ClonePolyLineGraphicDataNode(XmlDocument detailInfo, XmlNode CurrPolyLineGrahicDataNode)
        {
            // Copies the polyline's own attributes, then its Points element with that element's
            // attributes (such as the Dimension attribute that MovePolyLineGraphicData writes) and
            // each Point child, and finally PrimitiveIndices and PrimitiveTypes as raw text.
            XmlNode polyLineDataCloneNode = detailInfo.CreateNode(XmlNodeType.Element, "PMIPolyLineGraphicData", null);

            for (int graphDataAttrCnt = 0; graphDataAttrCnt < CurrPolyLineGrahicDataNode.Attributes.Count;
                graphDataAttrCnt++)
            {
                XmlAttribute attr = CurrPolyLineGrahicDataNode.Attributes[graphDataAttrCnt];
                {
                    XmlAttribute graphDatAttr = detailInfo.CreateAttribute(attr.Name);
                    graphDatAttr.Value = attr.Value;
                    polyLineDataCloneNode.Attributes.Append(graphDatAttr);
                }
            }

            // A polyline without a Points element gets no Points element in the clone either.
            XmlNode PointsNode = CurrPolyLineGrahicDataNode.SelectSingleNode("Points");
            if (PointsNode != null)
            {
                XmlNode PointsNodeClone = detailInfo.CreateNode(XmlNodeType.Element, "Points", null);

                for (int PointsNodeAttrCnt = 0; PointsNodeAttrCnt < PointsNode.Attributes.Count; PointsNodeAttrCnt++)
                {
                    XmlAttribute attr = PointsNode.Attributes[PointsNodeAttrCnt];
                    XmlAttribute PointsNodeAttr = detailInfo.CreateAttribute(attr.Name);
                    PointsNodeAttr.Value = attr.Value;
                    PointsNodeClone.Attributes.Append(PointsNodeAttr);
                }

                polyLineDataCloneNode.AppendChild(PointsNodeClone);

                // Point children are cloned in document order, which the polyline depends on
                // because the points are stored in sequence.
                XmlNodeList pointNodeList = PointsNode.SelectNodes("Point");
                for (int pntCnt = 0; pntCnt < pointNodeList.Count; pntCnt++)
                {
                    XmlNode CurrPntNode = pointNodeList[pntCnt];
                    XmlNode PointNodeClone = ClonePointNode(detailInfo, CurrPntNode);
                    PointsNodeClone.AppendChild(PointNodeClone);
                }
            }

            // PrimitiveIndices is copied verbatim as text and is not parsed. The point count is
            // unchanged, so the indices stay consistent with the cloned points.
            if (CurrPolyLineGrahicDataNode.SelectSingleNode("PrimitiveIndices") != null)
            {
                XmlNode PrimitiveIndicesClone = detailInfo.CreateNode(XmlNodeType.Element, "PrimitiveIndices", null);
                PrimitiveIndicesClone.InnerText = CurrPolyLineGrahicDataNode.SelectSingleNode("PrimitiveIndices").InnerText;
                polyLineDataCloneNode.AppendChild(PrimitiveIndicesClone);
            }

            // PrimitiveTypes is copied the same way as PrimitiveIndices, only when present.
            if (CurrPolyLineGrahicDataNode.SelectSingleNode("PrimitiveTypes") != null)
            {
                XmlNode PrimitiveTypesClone =
                    detailInfo.CreateNode(XmlNodeType.Element, "PrimitiveTypes", null);
                PrimitiveTypesClone.InnerText =
                CurrPolyLineGrahicDataNode.SelectSingleNode("PrimitiveTypes").InnerText;
                polyLineDataCloneNode.AppendChild(PrimitiveTypesClone);
            }

            return polyLineDataCloneNode;
        }

        /// <summary>
        ///  Clone Arrow2D Graphic data
        /// </summary>
        /// <param name="detailInfo">detail XmlDocument(constructed with PrgInfo.xml content)</param>
        /// <param name="CurrArrow2DGraphicDataNode">Source XmlNode</param>
        /// <returns>Cloned XmlNode</returns>
        private XmlNode CloneArrow2DGraphicDataNode(XmlDocument detailInfo, XmlNode CurrArrow2DGraphicDataNode)
        {
            // Copies the arrow's attributes, then Direction and then Position as raw text. In the
            // clone, Direction always comes before Position, whatever their order in the source.
            XmlNode arrow2DDataCloneNode = detailInfo.CreateNode(XmlNodeType.Element, "PMIArrow2DGraphicData", null);
            for (int graphDataAttrCnt = 0; graphDataAttrCnt < CurrArrow2DGraphicDataNode.Attributes.Count; graphDataAttrCnt++)
            {
                XmlAttribute attr = CurrArrow2DGraphicDataNode.Attributes[graphDataAttrCnt];
                {
                    XmlAttribute graphDatAttr = detailInfo.CreateAttribute(attr.Name);
                    graphDatAttr.Value = attr.Value;
                    arrow2DDataCloneNode.Attributes.Append(graphDatAttr);
                }
            }


            XmlNode DirectionNode = CurrArrow2DGraphicDataNode.SelectSingleNode("Direction");
            if (DirectionNode != null)
            {
                XmlNode DirectionNodeClone = detailInfo.CreateNode(XmlNodeType.Element, "Direction", null);
                DirectionNodeClone.InnerText = DirectionNode.InnerText;
                arrow2DDataCloneNode.AppendChild(DirectionNodeClone);
            }

            XmlNode PositionNode = CurrArrow2DGraphicDataNode.SelectSingleNode("Position");
            if (PositionNode != null)
            {
                XmlNode PositionNodeClone = detailInfo.CreateNode(XmlNodeType.Element, "Position", null);
                PositionNodeClone.InnerText = PositionNode.InnerText;
                arrow2DDataCloneNode.AppendChild(PositionNodeClone);
            }

            return arrow2DDataCloneNode;
        }

        /// <summary>
        ///  Clone Arc2D Graphic data
        /// </summary>
        /// <param name="detailInfo">detail XmlDocument(constructed with PrgInfo.xml content)</param>
        /// <param name="CurrArc2DGraphicDataNode">Source XmlNode</param>
        /// <returns>Cloned XmlNode</returns>
        private XmlNode CloneArc2DGraphicDataNode(XmlDocument detailInfo, XmlNode CurrArc2DGraphicDataNode)
        {
            // Copies the arc's attributes, then Center and Radii as raw text, each only when
            // present.
            XmlNode area2DDataCloneNode = detailInfo.CreateNode(XmlNodeType.Element, "PMIArc2DGraphicData", null);

            for (int graphDataAttrCnt = 0; graphDataAttrCnt < CurrArc2DGraphicDataNode.Attributes.Count; graphDataAttrCnt++)
            {
                XmlAttribute attr = CurrArc2DGraphicDataNode.Attributes[graphDataAttrCnt];
                {
                    XmlAttribute graphDatAttr = detailInfo.CreateAttribute(attr.Name);
                    graphDatAttr.Value = attr.Value;
                    area2DDataCloneNode.Attributes.Append(graphDatAttr);
                }
            }


            XmlNode CenterNode = CurrArc2DGraphicDataNode.SelectSingleNode("Center");
            if (CenterNode != null)
            {
                XmlNode CenterNodeClone = detailInfo.CreateNode(XmlNodeType.Element, "Center", null);
                CenterNodeClone.InnerText = CenterNode.InnerText;
                area2DDataCloneNode.AppendChild(CenterNodeClone);
            }

            XmlNode RadiiNode = CurrArc2DGraphicDataNode.SelectSingleNode("Radii");
            if (RadiiNode != null)
            {
                XmlNode RadiiNodeClone = detailInfo.CreateNode(XmlNodeType.Element, "Radii", null);
                RadiiNodeClone.InnerText = RadiiNode.InnerText;
                area2DDataCloneNode.AppendChild(RadiiNodeClone);
            }

            return area2DDataCloneNode;
        }

        /// <summary>
        ///  Clone Symbol2D Graphic data
        /// </summary>
        /// <param name="detailInfo">detail XmlDocument(constructed with PrgInfo.xml content)</param>
        /// <param name="CurrSymbol2DGraphicDataNode">Source XmlNode</param>
        /// <returns>Cloned XmlNode</returns>
        private XmlNode CloneSymbol2DGraphicDataNode(XmlDocument detailInfo, XmlNode CurrSymbol2DGraphicDataNode)
        {
            // Only the attributes and the Position child of a symbol are copied. Any other child
            // is dropped.
            XmlNode symbol2DDataCloneNode = detailInfo.CreateNode(XmlNodeType.Element, "PMISymbol2DGraphicData", null);

            for (int graphDataAttrCnt = 0; graphDataAttrCnt < CurrSymbol2DGraphicDataNode.Attributes.Count; graphDataAttrCnt++)
            {
                XmlAttribute attr = CurrSymbol2DGraphicDataNode.Attributes[graphDataAttrCnt];
                {
                    XmlAttribute graphDatAttr = detailInfo.CreateAttribute(attr.Name);
                    graphDatAttr.Value = attr.Value;
                    symbol2DDataCloneNode.Attributes.Append(graphDatAttr);
                }
            }

            XmlNode PositionNode = CurrSymbol2DGraphicDataNode.SelectSingleNode("Position");
            if (PositionNode != null)
            {
                XmlNode PositionNodeClone = detailInfo.CreateNode(XmlNodeType.Element, "Position", null);
                PositionNodeClone.InnerText = PositionNode.InnerText;
                symbol2DDataCloneNode.AppendChild(PositionNodeClone);
            }

            return symbol2DDataCloneNode;
        }

        /// <summary>
        ///  Clone Point Node
        /// </summary>
        /// <param name="detailInfo">detail XmlDocument(constructed with PrgInfo.xml content)</param>
        /// <param name="CurrPntNode">Source XmlNode</param>
        /// <returns>Cloned XmlNode</returns>
        private XmlNode ClonePointNode(XmlDocument detailInfo, XmlNode CurrPntNode)
        {
            // The attribute count is read once, before the loop. Only attributes are copied, such
            // as X, Y and, for 3D points, Z as MovePolyLineGraphicData writes them. Any text or
            // child elements inside a Point are not copied.
            XmlNode PointNodeClone = detailInfo.CreateNode(XmlNodeType.Element, "Point", null);
            int count = CurrPntNode.Attributes.Count;
            for (int pntAttrCnt = 0; pntAttrCnt < count; pntAttrCnt++)
            {
                XmlAttribute attr = CurrPntNode.Attributes[pntAttrCnt];
                XmlAttribute PntNodeAttr = detailInfo.CreateAttribute(attr.Name);
                PntNodeAttr.Value = attr.Value;
                PointNodeClone.Attributes.Append(PntNodeAttr);
            }
            return PointNodeClone;
        }

        /// <summary>
        ///   Sets the xml node corresponding to the EsId in the file
        /// </summary>
        /// <param name="esDataNode"></param>
        public void SetEsDataXMLNode(XmlNode esDataNode)
        {
            // The base call goes first. pmiEntityNode, which the following lines read, is expected
            // to be set by SetPMIEntityXmlNode from the same EsData node.
            base.SetEsDataXMLNode(esDataNode);

            SetPMIEntityXmlNode(esDataNode);
            // Two element names are accepted. PMINonSemanticEntity is tried first and
            // PMIGenericNonSemanticEntity second. If both are missing the field stays null, and
            // every accessor that reads it would throw.
            pmiGenericNonSemanticNode = pmiEntityNode.SelectSingleNode("PMINonSemanticEntity");
            if (pmiGenericNonSemanticNode == null)
            {
                pmiGenericNonSemanticNode = pmiEntityNode.SelectSingleNode("PMIGenericNonSemanticEntity");
            }
        }

        /// <summary>
        ///   Returns the type of this object
        /// </summary>
        /// <returns>NT_PMIEntity</returns>
        public UnifiedInterop.NODETYPE GetNodeType()
        {
            // The same fixed node type is returned for every instance, whatever subtype GetPMIType
            // reports.
            return UnifiedInterop.NODETYPE.PMI_GENERIC_NONSEMANTIC_ENTITY;
        }

        /// <summary>
        ///   Returns whether PMITextData objects are flat to screen or not
        /// </summary>
        /// <returns>PMIBOOLTYPE</returns>
        public UnifiedInterop.PMIBOOLTYPE IsFlatToScreen()
        {
            UnifiedInterop.PMIBOOLTYPE result = new UnifiedInterop.PMIBOOLTYPE();
            // Expects a FlatToScreen child with a Status attribute. If either is missing, a
            // NullReferenceException is thrown. Matching is exact and case-sensitive, so "Yes"
            // does not map to YES.
            switch (this.pmiGenericNonSemanticNode.SelectSingleNode("FlatToScreen").Attributes["Status"].Value)
            {
                case "YES":
                    result = UnifiedInterop.PMIBOOLTYPE.YES;
                    break;

                case "NO":
                    result = UnifiedInterop.PMIBOOLTYPE.NO;
                    break;

                case "PMITRUE":
                    result = UnifiedInterop.PMIBOOLTYPE.PMITRUE;
                    break;

                case "PMIFALSE":
                    result = UnifiedInterop.PMIBOOLTYPE.PMIFALSE;
                    break;

                case "UNDEF":
                    result = UnifiedInterop.PMIBOOLTYPE.UNDEF;
                    break;

                // Any other Status text, the empty string included, maps to UNKNOWN.
                default:
                    result = UnifiedInterop.PMIBOOLTYPE.UNKNOWN;
                    break;
            }
            return result;
        }

        /// <summary>
        ///   Returns the object of type PMINonTextData at the index that is passed
        /// </summary>
        /// <param name="Index_in">int</param>
        /// <returns>IPMINonTextData</returns>
        public UnifiedInterop.IPMINonTextData GetNonTextDataAt(int Index_in)
        {
            XmlNode nonTxtDatNode = null;

            // The path selects, in document order, only PMINonTextData elements that sit directly
            // under the PMINonTextDataCollection child.
            XmlNodeList cNonTxtDatList = pmiGenericNonSemanticNode.SelectNodes("PMINonTextDataCollection/PMINonTextData");
            // An index out of range returns null instead of throwing. With three entries, indexes
            // 0 to 2 give wrappers, while -1 or 3 give null.
            if ((Index_in >= 0) && (Index_in < cNonTxtDatList.Count))
            {
                nonTxtDatNode = cNonTxtDatList[Index_in];
            }
            UnifiedInterop.IPMINonTextData nonSemNonTxtDat = null;
            if (nonTxtDatNode != null)
            {
                // A new wrapper is built on every call, so two calls with the same index return
                // distinct objects over the same element.
                nonSemNonTxtDat = new PMINonTextData(nonTxtDatNode);
            }
            return nonSemNonTxtDat;
        }

        /// <summary>
        ///   Returns the no of PMINonTextData attached to the items in a PMINonSemanticEntity
        /// </summary>
        /// <returns> number of non-text data</returns>
        public int GetNonTextDataCount()
        {

            // Uses the same path as GetNonTextDataAt, so the valid indexes there are 0 to this
            // count minus one. The query runs again on each call.
            XmlNodeList cNonTxtDatList = pmiGenericNonSemanticNode.SelectNodes("PMINonTextDataCollection/PMINonTextData");
            return cNonTxtDatList.Count;
        }

        /// <summary>
        ///   Returns the name of the sheet to which this object belongs to
        /// </summary>
        /// <returns></returns>
        public string GetSheetName()
        {
            string sSheetName = string.Empty;

            // SheetName is read from the EsData element, not from the PMI child. A missing
            // attribute returns the empty string, so a missing attribute and an empty sheet name
            // look the same to callers.
            XmlAttribute sheetNameAtbs = this.m_esDataNode.Attributes["SheetName"];

            if (sheetNameAtbs != null)
            {
                sSheetName = sheetNameAtbs.Value;
            }
            return sSheetName;
        }

        /// <summary>
        ///   Returns the position and orientation of the plane in which the
        ///   drawing entities are drawn in the PMIPlane structure
        /// </summary>
        /// <returns>PMIPlane</returns>
        public UnifiedInterop.PMIPlane GetPMIPlane()
        {
            // InnerText of PMIPlane joins the text of all its children, so text in any single
            // child is enough to take the parsing branch.
            XmlNode PMIPlaneNode = pmiGenericNonSemanticNode.SelectSingleNode("PMIPlane");
            UnifiedInterop.PMIPlane Plane = new UnifiedInterop.PMIPlane();
            if (PMIPlaneNode != null && PMIPlaneNode.InnerText.Length > 0)
            {
                char[] splitCharacters = new char[] { ' ' };
                // Each child is expected to hold at least three numbers separated by single
                // spaces, such as "0 0 1". The text is split on one space, only the first three
                // parts are parsed, and any further parts are ignored.
                string[] Location = PMIPlaneNode.SelectSingleNode("Location").InnerText.Split(splitCharacters);
                string[] xAxis = PMIPlaneNode.SelectSingleNode("xAxis").InnerText.Split(splitCharacters);
                string[] yAxis = PMIPlaneNode.SelectSingleNode("yAxis").InnerText.Split(splitCharacters);

                // When there is no PMIPlane child, or its elements are empty, the returned plane is
                // a fresh instance whose location and axis arrays are never assigned.
                Plane.location = new double[] { 0,0,0 };
                // Each value is parsed, narrowed to a float and then widened to double, so it
                // keeps float precision.
                Plane.location[0] = (float)XMLUtil.ParseCoordinate(Location[0]);
                Plane.location[1] = (float)XMLUtil.ParseCoordinate(Location[1]);
                Plane.location[2] = (float)XMLUtil.ParseCoordinate(Location[2]);

                Plane.xAxis = new double[] { 0, 0, 0 };
                Plane.xAxis[0] = (float)XMLUtil.ParseCoordinate(xAxis[0]);
                Plane.xAxis[1] = (float)XMLUtil.ParseCoordinate(xAxis[1]);
                Plane.xAxis[2] = (float)XMLUtil.ParseCoordinate(xAxis[2]);

                Plane.yAxis = new double[] { 0, 0, 0 };
                Plane.yAxis[0] = (float)XMLUtil.ParseCoordinate(yAxis[0]);
                Plane.yAxis[1] = (float)XMLUtil.ParseCoordinate(yAxis[1]);
                Plane.yAxis[2] = (float)XMLUtil.ParseCoordinate(yAxis[2]);

            }
            return Plane;

        }
    

         

        /// <summary>
        ///   Returns the type of PMI entity - PMIType
        /// </summary>
        /// <returns></returns>
        public UnifiedInterop.PMITYPE GetPMIType()
        {
            // The subtype is read from the esDataSubType attribute on pmiEntityNode, not from the
            // PMIType attribute on the generic child. If the attribute is missing, the result
            // stays UNKNOWN.
            XmlAttribute pmiVal = pmiEntityNode.Attributes["esDataSubType"];          
            UnifiedInterop.PMITYPE  pTypeOut = UnifiedInterop.PMITYPE.UNKNOWN;

            if (pmiVal != null)
            {
                switch (pmiVal.Value)
                {
                    case "Angularity_Gtol":
                        pTypeOut = UnifiedInterop.PMITYPE.ANGULARITY_GTOL;
                        break;
                    case "Arc_Spot_Weld":
                        pTypeOut = UnifiedInterop.PMITYPE.ARC_SPOT_WELD;
                        break;
                    // Attribute_Note maps to UNKNOWN, so the caller cannot tell it apart from a
                    // missing attribute.
                    case "Attribute_Note":
                        pTypeOut = UnifiedInterop.PMITYPE.UNKNOWN;
                        break;
                    // Some enum names differ from their text: Balloon gives BALLOON_NOTE and Gdt
                    // gives GEOMETRIC_DIMENSIONING_AND_TOLERANCING. Matching is case-sensitive
                    // throughout.
                    case "Balloon":
                        pTypeOut = UnifiedInterop.PMITYPE.BALLOON_NOTE;
                        break;
                    case "Basic_Dimension":
                        pTypeOut = UnifiedInterop.PMITYPE.BASIC_DIMENSION;
                        break;
                    case "Bundle_Dressing_Note":
                        pTypeOut = UnifiedInterop.PMITYPE.BUNDLE_DRESSING_NOTE;
                        break;
                    case "Centerline":
                        pTypeOut = UnifiedInterop.PMITYPE.CENTERLINE;
                        break;
                    case "Certification_Point":
                        pTypeOut = UnifiedInterop.PMITYPE.CERTIFICATION_POINT;
                        break;
                    case "Circle_Center":
                        pTypeOut = UnifiedInterop.PMITYPE.CIRCLE_CENTER;
                        break;
                    case "Circular_Runout_Gtol":
                        pTypeOut = UnifiedInterop.PMITYPE.CIRCULAR_RUNOUT_GTOL;
                        break;
                    case "Circularity_Gtol":
                        pTypeOut = UnifiedInterop.PMITYPE.CIRCULARITY_GTOL;
                        break;
                    case "Composite_Gtol":
                        pTypeOut = UnifiedInterop.PMITYPE.COMPOSITE_GTOL;
                        break;
                    case "Concentricity_Gtol":
                        pTypeOut = UnifiedInterop.PMITYPE.CONCENTRICITY_GTOL;
                        break;
                    case "Coordinate_Note":
                        pTypeOut = UnifiedInterop.PMITYPE.COORDINATE_NOTE;
                        break;
                    case "Coordinate_System":
                        pTypeOut = UnifiedInterop.PMITYPE.COORDINATE_SYSTEM;
                        break;
                    case "Cross_Hatch_Symbol":
                        pTypeOut = UnifiedInterop.PMITYPE.CROSS_HATCH_SYMBOL;
                        break;
                    case "Cutting_Plane_Symbol":
                        pTypeOut = UnifiedInterop.PMITYPE.CUTTING_PLANE_SYMBOL;
                        break;
                    case "Cylindricity_Gtol":
                        pTypeOut = UnifiedInterop.PMITYPE.CYLINDRICITY_GTOL;
                        break;
                    case "Datum_Feature":
                        pTypeOut = UnifiedInterop.PMITYPE.DATUM_FEATURE;
                        break;
                    case "Datum_Locator":
                        pTypeOut = UnifiedInterop.PMITYPE.DATUM_LOCATOR;
                        break;
                    case "Datum_Point":
                        pTypeOut = UnifiedInterop.PMITYPE.DATUM_POINT;
                        break;
                    case "Datum_Reference_Frame":
                        pTypeOut = UnifiedInterop.PMITYPE.DATUM_REFERENCE_FRAME;
                        break;
                    case "Datum_Target":
                        pTypeOut = UnifiedInterop.PMITYPE.DATUM_TARGET;
                        break;
                    case "Dimension":
                        pTypeOut = UnifiedInterop.PMITYPE.DIMENSION;
                        break;
                    case "E_Marking":
                        pTypeOut = UnifiedInterop.PMITYPE.E_MARKING;
                        break;
                    case "Edge_Weld":
                        pTypeOut = UnifiedInterop.PMITYPE.EDGE_WELD;
                        break;
                    case "Face_Attribute_Note":
                        pTypeOut = UnifiedInterop.PMITYPE.FACE_ATTRIBUTE_NOTE;
                        break;
                    case "Fastener":
                        pTypeOut = UnifiedInterop.PMITYPE.FASTENER;
                        break;
                    case "Fillet_Weld":
                        pTypeOut = UnifiedInterop.PMITYPE.FILLET_WELD;
                        break;
                    case "Fit_Designation":
                        pTypeOut = UnifiedInterop.PMITYPE.FIT_DESIGNATION;
                        break;
                    case "Flag_Note":
                        pTypeOut = UnifiedInterop.PMITYPE.FLAG_NOTE;
                        break;
                    case "Flatness_Gtol":
                        pTypeOut = UnifiedInterop.PMITYPE.FLATNESS_GTOL;
                        break;
                    case "Gdt":
                        pTypeOut = UnifiedInterop.PMITYPE.GEOMETRIC_DIMENSIONING_AND_TOLERANCING;
                        break;
                    case "Geometric_Tolerance":
                        pTypeOut = UnifiedInterop.PMITYPE.GEOMETRIC_TOLERANCE;
                        break;
                    case "Groove_Weld":
                        pTypeOut = UnifiedInterop.PMITYPE.GROOVE_WELD;
                        break;
                    case "Hem_Vector_Measurement_Point":
                        pTypeOut = UnifiedInterop.PMITYPE.HEM_VECTOR_MEASUREMENT_POINT;
                        break;
                    case "Hole_Vector_Measurement_Point":
                        pTypeOut = UnifiedInterop.PMITYPE.HOLE_VECTOR_MEASUREMENT_POINT;
                        break;
                    case "Line_Profile_Gtol":
                        pTypeOut = UnifiedInterop.PMITYPE.LINE_PROFILE_GTOL;
                        break;
                    case "Line_Weld":
                        pTypeOut = UnifiedInterop.PMITYPE.LINE_WELD;
                        break;
                    case "Linear_Size_Dimension":
                        pTypeOut = UnifiedInterop.PMITYPE.LINEAR_SIZE_DIMENSION;
                        break;
                    case "Material_Specification":
                        pTypeOut = UnifiedInterop.PMITYPE.MATERIAL_SPECIFICATION;
                        break;
                    case "Measurement_Locator":
                        pTypeOut = UnifiedInterop.PMITYPE.MEASUREMENT_LOCATOR;
                        break;
                    case "Measurement_Point":
                        pTypeOut = UnifiedInterop.PMITYPE.MEASUREMENT_POINT;
                        break;
                    case "Mechanical_Clinch_Connector":
                        pTypeOut = UnifiedInterop.PMITYPE.MECHANICAL_CLINCH_CONNECTOR;
                        break;
                    case "Model_View_Label_Note":
                        pTypeOut = UnifiedInterop.PMITYPE.MODEL_VIEW_LABEL_NOTE;
                        break;
                    case "Note":
                        pTypeOut = UnifiedInterop.PMITYPE.NOTE;
                        break;
                    case "Organization":
                        pTypeOut = UnifiedInterop.PMITYPE.ORGANIZATION;
                        break;
                    case "Parallelism_Gtol":
                        pTypeOut = UnifiedInterop.PMITYPE.PARALLELISM_GTOL;
                        break;
                    case "Part_Specification":
                        pTypeOut = UnifiedInterop.PMITYPE.PART_SPECIFICATION;
                        break;
                    case "Perpendicularity_Gtol":
                        pTypeOut = UnifiedInterop.PMITYPE.PERPENDICULARITY_GTOL;
                        break;
                    case "Position_Gtol":
                        pTypeOut = UnifiedInterop.PMITYPE.POSITION_GTOL;
                        break;
                    case "Process_Specification":
                        pTypeOut = UnifiedInterop.PMITYPE.PROCESS_SPECIFICATION;
                        break;
                    case "Reference_Geometry":
                        pTypeOut = UnifiedInterop.PMITYPE.REFERENCE_GEOMETRY;
                        break;
                    case "Region":
                        pTypeOut = UnifiedInterop.PMITYPE.REGION;
                        break;
                    case "Resistance_Seam_Weld":
                        pTypeOut = UnifiedInterop.PMITYPE.RESISTANCE_SEAM_WELD;
                        break;
                    case "Resistance_Spot_Weld":
                        pTypeOut = UnifiedInterop.PMITYPE.RESISTANCE_SPOT_WELD;
                        break;
                    case "Roughness_Symbol":
                        pTypeOut = UnifiedInterop.PMITYPE.ROUGHNESS_SYMBOL;
                        break;
                    case "Section":
                        pTypeOut = UnifiedInterop.PMITYPE.SECTION;
                        break;
                    case "Slot_Weld":
                        pTypeOut = UnifiedInterop.PMITYPE.SLOT_WELD;
                        break;
                    case "Spot_Weld":
                        pTypeOut = UnifiedInterop.PMITYPE.SPOT_WELD;
                        break;
                    case "Straightness_Gtol":
                        pTypeOut = UnifiedInterop.PMITYPE.STRAIGHTNESS_GTOL;
                        break;
                    case "Structural_Adhesive_Bead_Shaped":
                        pTypeOut = UnifiedInterop.PMITYPE.STRUCTURAL_ADHESIVE_BEAD_SHAPED;
                        break;
                    case "Structural_Adhesive_Dollop_Shaped":
                        pTypeOut = UnifiedInterop.PMITYPE.STRUCTURAL_ADHESIVE_DOLLOP_SHAPED;
                        break;
                    case "Structural_Adhesive_Tape_Shaped":
                        pTypeOut = UnifiedInterop.PMITYPE.STRUCTURAL_ADHESIVE_TAPE_SHAPED;
                        break;
                    case "Surface_Profile_Gtol":
                        pTypeOut = UnifiedInterop.PMITYPE.SURFACE_PROFILE_GTOL;
                        break;
                    case "Surface_Vector_Measurement_Point":
                        pTypeOut = UnifiedInterop.PMITYPE.SURFACE_VECTOR_MEASUREMENT_POINT;
                        break;
                    case "Symmetry_Gtol":
                        pTypeOut = UnifiedInterop.PMITYPE.SYMMETRY_GTOL;
                        break;
                    case "Total_Runout_Gtol":
                        pTypeOut = UnifiedInterop.PMITYPE.TOTAL_RUNOUT_GTOL;
                        break;
                    case "Trimmed_Sheet_Vector_Measurement_Point":
                        pTypeOut = UnifiedInterop.PMITYPE.TRIMMED_SHEET_VECTOR_MEASUREMENT_POINT;
                        break;
                    case "User_Defined":
                        pTypeOut = UnifiedInterop.PMITYPE.USER_DEFINED;
                        break;
                    case "Weld":
                        pTypeOut = UnifiedInterop.PMITYPE.WELD;
                        break;
                    // Any value not listed, including text in another case, falls back to
                    // GENERIC_NON_SEMANTIC instead of UNKNOWN.
                    default:
                        pTypeOut = UnifiedInterop.PMITYPE.GENERIC_NON_SEMANTIC;
                        break;
                }
            }
            return pTypeOut;

        }      

        /// <summary>
        ///   Returns the pointer to the object of type PMITextData at the index that is passed
        /// </summary>
        /// <param name="Index_in">int</param>
        /// <returns></returns>
        public UnifiedInterop.IPMITextData GetTextDataAt(int Index_in)
        {            
            XmlNode txtDatNode = null;

            // Uses the same direct-child path as GetTextDataCount, so the valid indexes run from 0
            // to that count minus one.
            XmlNodeList cTxtDatList = pmiGenericNonSemanticNode.SelectNodes("PMITextDataCollection/PMITextData");
            // An index out of range returns null instead of throwing.
            if ((Index_in >= 0) && (Index_in < cTxtDatList.Count))
            {
                txtDatNode = cTxtDatList[Index_in];
            }
            UnifiedInterop.IPMITextData nonSemTxtDat = null;
            if (txtDatNode != null)
            {
                // A new wrapper is built on each call. MovePMITextData casts it back to
                // PMITextData to reach its element.
                nonSemTxtDat = new PMITextData(txtDatNode);
            }
            return nonSemTxtDat;
        }

        /// <summary>
        ///   Returns the no of PMITextData attached to the items in a PMINonSemanticEntity
        /// </summary>
        /// <returns>number of TextData</returns>
        public int GetTextDataCount()
        {           
            // The query runs again on each call, so the count follows any entries that have been
            // added to or removed from the collection.
            XmlNodeList cTxtDatList = pmiGenericNonSemanticNode.SelectNodes("PMITextDataCollection/PMITextData");
            return cTxtDatList.Count;
        }

        private void SetPMIInDetail()
        {
        }

        /// <summary>
        ///   Deletes the reference of all the objects related to the PMIGenericNonSemanticEntity from the memory
        /// </summary>
        internal void DeleteNodeObjectData()
        {
            // Teardown order: the PMI element is dropped, the base data is cleared, every cached
            // font handle is ended, and finally the cache is emptied and set to null. After this
            // the object can no longer serve accessors or font requests.
            this.pmiGenericNonSemanticNode = null;
            this.ClearData();
            foreach(var item in m_FontHandlerList)
            {
                IEsFont fontHandle = item.Value;
                // The cast assumes each cached entry is the concrete font handler type, which
                // matches what GetDisplayFontHandle stores.
                if(fontHandle != null)
                {
                    (fontHandle as DRARINIXFontHandler).EndFontDisplay();
                    fontHandle = null;
                }
            }
            if (m_FontHandlerList != null)
            {
                // The dictionary is emptied and then released. From here on, GetDisplayFontHandle
                // would find a null cache.
                m_FontHandlerList.Clear();
                m_FontHandlerList = null;
            }
        }

        /// <summary>
        /// Move Method for PMIGenericNonSemanticEntity class
        /// </summary>
        /// <param name="TransformationMatrix">double[,]</param>
        ///<exception cref="System.ArgumentNullException">
        ///     TransformationMatrix is null.
        ///   </exception>
        public void MovePMIGenericNonSemanticEntity(double[,] TransformationMatrix)
        {
            // Both counts are taken before the loops. Moving replaces child elements inside each
            // entry but never adds or removes entries, so the counts and indexes stay valid
            // throughout.
            int TextDataCnt = this.GetTextDataCount();
            int NonTextDataCnt = this.GetNonTextDataCount();
            // The detail document is reached through the first tree node's parent. So the object
            // must be attached to at least one tree node that is a PMIGenericNonSemanticEntity
            // whose parent is a FileItemNode. All replacement elements are created from this
            // document so they can replace the existing children.
            XmlDocument detailinfodoc = ((this.TreeNodes[0] as PMIGenericNonSemanticEntity).Parent as FileItemNode).GetEsDataObject().GetDetailInfoXMLDocument();
            for (int TextDataCounter = 0; TextDataCounter < TextDataCnt; TextDataCounter++)
            {
                UnifiedInterop.IPMITextData TextData = this.GetTextDataAt(TextDataCounter);
                int TextDataGraphicDataCnt = TextData.GetGraphicDataCount();
                // MovePMITextData rewrites each text entry's anchor and text box elements in
                // place.
                this.MovePMITextData(TextData, detailinfodoc, TransformationMatrix);
            }
            for (int NonTextDataCounter = 0; NonTextDataCounter < NonTextDataCnt; NonTextDataCounter++)
            {
                UnifiedInterop.IPMINonTextData NonTextData = this.GetNonTextDataAt(NonTextDataCounter);
                int NonTextDataGraphicDataCnt = NonTextData.GetGraphicDataCount();
                for (int NonTextDataGraphicDataCounter = 0; NonTextDataGraphicDataCounter < NonTextDataGraphicDataCnt; NonTextDataGraphicDataCounter++)
                {
                    UnifiedInterop.IPMIGraphicData CurrentGraphicData = NonTextData.GetGraphicDataAt(NonTextDataGraphicDataCounter);
                    // The interop interface's own GetType returns a PMIGRAPHICDATATYPE. Graphic
                    // data of any type not listed here falls through and is left as it was.
                    switch (CurrentGraphicData.GetType())
                    {
                        case UnifiedInterop.PMIGRAPHICDATATYPE.POLYLINE:
                            this.MovePolyLineGraphicData(CurrentGraphicData, detailinfodoc, TransformationMatrix);
                            break;
                        case UnifiedInterop.PMIGRAPHICDATATYPE.ARROW_2D:
                            this.MoveArrow2DGraphicData(CurrentGraphicData, detailinfodoc, TransformationMatrix);
                            break;
                        case UnifiedInterop.PMIGRAPHICDATATYPE.ARC_2D:
                            this.MoveArc2DGraphicData(CurrentGraphicData, detailinfodoc, TransformationMatrix);
                            break;
                        case UnifiedInterop.PMIGRAPHICDATATYPE.SYMBOL_2D:
                            this.MoveSymbol2DGraphicData(CurrentGraphicData, detailinfodoc, TransformationMatrix);
                            break;
                    }
                    if (CurrentGraphicData is UnifiedInterop.IPMIPolylineGraphicData)
                    {
                        CurrentGraphicData = null;
                    }
                    else if (CurrentGraphicData is UnifiedInterop.IPMIArrow2DGraphicData)
                    {
                        CurrentGraphicData = null;
                    }
                    else if (CurrentGraphicData is UnifiedInterop.IPMIArc2DGraphicData)
                    {
                        CurrentGraphicData = null;
                    }
                    else if (CurrentGraphicData is UnifiedInterop.IPMISymbol2DGraphicData)
                    {
                        CurrentGraphicData = null;
                    }
                }
                if (NonTextData is UnifiedInterop.IPMINonTextData)
                {
                    NonTextData = null;
                }
            }
            // The plane is moved last, after all text and graphic data. MovePMIPlaneData returns
            // without change when the plane has no parsed location.
            this.MovePMIPlaneData(TransformationMatrix, detailinfodoc);
        }

        /// <summary>
        /// This method will move the PMITextData object as per transformation matrix
        /// </summary>
        /// <param name="pmiTextData">TextData object</param>
        /// <param name="detailinfodoc">XML Document</param>
        /// <param name="TransformationMatrix">double[,]</param>
        private unsafe void MovePMITextData(UnifiedInterop.IPMITextData pmiTextData, XmlDocument detailinfodoc, double[,] TransformationMatrix)
        {
            // The interface is cast to the concrete PMITextData to reach its XML element, so only
            // that class works here.
            XmlNode TextDataNode = (pmiTextData as PMITextData).textDataNode;
            EsTransfMatrix tMatrix = new EsTransfMatrix(TransformationMatrix);
            // An Anchor2DPoint child, when present, is replaced with the transformed anchor.
            // Without one, this block does nothing.
            XmlNode anchor2DNode = TextDataNode.SelectSingleNode("Anchor2DPoint");
            if (anchor2DNode != null)
            {
                double* curPnt = null;
                // A buffer of two doubles is allocated in unmanaged memory for Get2DAnchorPoint to
                // fill with x and y.
                curPnt = (double*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(double) * 2);
                pmiTextData.Get2DAnchorPoint(ref curPnt);
                // z is set to 0 so the 2D point can go through the 3D transform. Only x and y are
                // written back, so any z the transform produces is dropped.
                double[] curPntArr = { curPnt[0], curPnt[1], 0 };
                double[] NewPnt = tMatrix.TransformPoint(curPntArr);
                XmlNode PMIAnchor2DPointClone = detailinfodoc.CreateNode(XmlNodeType.Element, "Anchor2DPoint", null);
                // Written as "x y", with both values formatted by ToString in the current culture.
                PMIAnchor2DPointClone.InnerText = NewPnt[0].ToString() + " " + NewPnt[1].ToString();
                // ReplaceChild puts the new element in the old one's place, so the order of
                // sibling elements is kept.
                TextDataNode.ReplaceChild(PMIAnchor2DPointClone, anchor2DNode);
            }
            XmlNode anchor3DNode = TextDataNode.SelectSingleNode("TextBox2DPoint");
            if (anchor3DNode != null)
            {
                // Six doubles hold the three 2D points of the text box, stored as x0 y0 x1 y1 x2
                // y2.
                double[] curTextBox2DPoint = new double[6];
                // fixed pins the managed array so the native call can write through the pointer
                // without the garbage collector moving it.
                fixed (double* TextBox2DPointArray = curTextBox2DPoint)
                {
                    double* arrPrt = &TextBox2DPointArray[0];
                    pmiTextData.Get2DTextBoxPoints(ref arrPrt);
                }
                XmlNode PMIAnchor2DPointClone = detailinfodoc.CreateNode(XmlNodeType.Element, "TextBox2DPoint", null);
                // The loop steps by two, once per point. With points (0,0), (1,0) and (1,1) and a
                // pure translation of (5,2), the new text is "5 2 6 2 6 3".
                for (int TextBoxArrCounter = 0; TextBoxArrCounter < 6; TextBoxArrCounter = TextBoxArrCounter + 2)
                {
                    double[] curPnt = { curTextBox2DPoint[TextBoxArrCounter], curTextBox2DPoint[TextBoxArrCounter + 1], 0 };
                    double[] NewPnt = tMatrix.TransformPoint(curPnt);
                    // A space goes before every pair except the first, so the text has no leading
                    // space.
                    if (TextBoxArrCounter != 0)
                    {
                        PMIAnchor2DPointClone.InnerText += " " + NewPnt[0].ToString() + " " + NewPnt[1].ToString();
                    }
                    else
                    {
                        PMIAnchor2DPointClone.InnerText += NewPnt[0].ToString() + " " + NewPnt[1].ToString();
                    }
                }
                // The TextBox2DPoint element found above, held in the variable anchor3DNode, is
                // swapped for the rebuilt one.
                TextDataNode.ReplaceChild(PMIAnchor2DPointClone, anchor3DNode);
            }
        }

        /// <summary>
        /// This method will move the PMIPolyLineGraphicData object as per transformation matrix
        /// </summary>
        /// <param name="detailinfodoc">XML Document</param>
        /// <param name="CurrentGraphicData">GraphicData object</param>
        /// <param name="TransformationMatrix">Transformation matrix</param>
        private unsafe void MovePolyLineGraphicData(UnifiedInterop.IPMIGraphicData CurrentGraphicData, XmlDocument detailinfodoc, double[,] TransformationMatrix)
        {
            UnifiedInterop.IPMIPolylineGraphicData pmiPolyLineGraphicData = (UnifiedInterop.IPMIPolylineGraphicData)CurrentGraphicData;
            UnifiedInterop.PMIPOINTDIMENSION dimension = pmiPolyLineGraphicData.GetDimension();
            // The cast to the concrete PMIPolylineGraphicData gives access to the polyline's XML
            // element, whose Points child is replaced below.
            XmlNode PolyLineNode = ((pmiPolyLineGraphicData) as PMIPolylineGraphicData).polylineNode;
            XmlNode PointsNode = PolyLineNode.SelectSingleNode("Points");
            XmlNode PointsNodeClone = detailinfodoc.CreateNode(XmlNodeType.Element, "Points", null);
            // THREE gives 3 values per point, and every other dimension value, including
            // unexpected ones, gives 2.
            int dimensionValue = (dimension == UnifiedInterop.PMIPOINTDIMENSION.THREE) ? 3 : 2;
            XmlAttribute dimensionAtr = detailinfodoc.CreateAttribute("Dimension");
            dimensionAtr.Value = dimensionValue.ToString();
            // The new Points element gets only the Dimension attribute. Any other attribute of the
            // old Points element is not carried over.
            PointsNodeClone.Attributes.Append(dimensionAtr);
            int pointsCnt = pmiPolyLineGraphicData.GetPointsCount();
            // The flat buffer holds x, y and, for 3D, z for each point. For two 2D points it holds
            // four doubles, x0 y0 x1 y1, and the loop visits offsets 0 and 2.
            double[] pointsArr = new double[pointsCnt * dimensionValue];
            fixed (double* PntsArray = pointsArr)
            {
                double* ptsArrPrt2 = &PntsArray[0];
                // The array is pinned for this call so GetPoints can fill it through the pointer.
                pmiPolyLineGraphicData.GetPoints(ref ptsArrPrt2);
            }
            EsTransfMatrix tMatrix = new EsTransfMatrix(TransformationMatrix);

            for (int PntsArrCounter = 0; PntsArrCounter < (pointsCnt * dimensionValue); PntsArrCounter = PntsArrCounter + dimensionValue)
            {
                double[] curPnt = new double[3];
                curPnt[0] = pointsArr[PntsArrCounter]; curPnt[1] = pointsArr[PntsArrCounter + 1];
                if (dimensionValue == 3)
                {
                    curPnt[2] = pointsArr[PntsArrCounter + 2];
                }
                else
                {
                    // A 2D point is lifted into the plane z = 0 before it is transformed.
                    curPnt[2] = 0;
                }
                double[] NewPnt = tMatrix.TransformPoint(curPnt);
                XmlNode PointNodeClone = detailinfodoc.CreateNode(XmlNodeType.Element, "Point", null);
                XmlAttribute XatrClone = detailinfodoc.CreateAttribute("X");
                XatrClone.Value = NewPnt[0].ToString();
                PointNodeClone.Attributes.Append(XatrClone);
                XmlAttribute YatrClone = detailinfodoc.CreateAttribute("Y");
                YatrClone.Value = NewPnt[1].ToString();
                PointNodeClone.Attributes.Append(YatrClone);
                // Z is written only for 3D points, so any z the transform gives a 2D point is
                // dropped, in the same way as the text anchors.
                if (dimensionValue == 3)
                {
                    XmlAttribute ZatrClone = detailinfodoc.CreateAttribute("Z");
                    ZatrClone.Value = NewPnt[2].ToString();
                    PointNodeClone.Attributes.Append(ZatrClone);
                }
                PointsNodeClone.AppendChild(PointNodeClone);
            }
            // The whole Points element is swapped in one step. PrimitiveIndices and PrimitiveTypes
            // are untouched, and since the point count is unchanged they still match.
            PolyLineNode.ReplaceChild(PointsNodeClone, PointsNode);
        }

        /// <summary>
        /// This method will move the PMIArrow2DGraphicData object as per transformation matrix
        /// </summary>
        /// <param name="detailinfodoc">XML Document</param>
        /// <param name="CurrentGraphicData">GraphicData object</param>
        /// <param name="TransformationMatrix">Transformation matrix</param>
        private unsafe void MoveArrow2DGraphicData(UnifiedInterop.IPMIGraphicData CurrentGraphicData, XmlDocument detailinfodoc, double[,] TransformationMatrix)
        {
            UnifiedInterop.IPMIArrow2DGraphicData pmiArrow2DGraphicData = (UnifiedInterop.IPMIArrow2DGraphicData)CurrentGraphicData;
            // The cast to the concrete PMIArrow2DGraphicData gives access to its XML element.
            XmlNode Arrow2DGraphicDataNode = ((pmiArrow2DGraphicData) as PMIArrow2DGraphicData).Arrow2DGraphicDataNode;
            EsTransfMatrix tMatrix = new EsTransfMatrix(TransformationMatrix);
            XmlNode PositionNode = Arrow2DGraphicDataNode.SelectSingleNode("Position");
            if (PositionNode != null)
            {
                float* curPnt = null;
                // The position comes back as two floats in unmanaged memory and is widened to
                // double for the transform.
                curPnt = (float*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(float) * 2);
                pmiArrow2DGraphicData.GetArrowPosition(ref curPnt);
                double[] curPntArr = { curPnt[0], curPnt[1], 0 };
                double[] NewPnt = tMatrix.TransformPoint(curPntArr);
                XmlNode PositionNodeClone = detailinfodoc.CreateNode(XmlNodeType.Element, "Position", null);
                PositionNodeClone.InnerText = NewPnt[0].ToString() + " " + NewPnt[1].ToString();
                Arrow2DGraphicDataNode.ReplaceChild(PositionNodeClone, PositionNode);
            }
            // Direction is handled apart from Position. Each element is replaced only if it is
            // present.
            XmlNode DirectionNode = Arrow2DGraphicDataNode.SelectSingleNode("Direction");
            if (DirectionNode != null)
            {
                float* curDir = null;
                curDir = (float*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(float) * 2);
                pmiArrow2DGraphicData.GetArrowDirection(ref curDir);
                double[] curDirArr = { curDir[0], curDir[1], 0 };
                // The direction goes through TransformVector instead of TransformPoint, so it is
                // treated as a direction and not as a location.
                double[] NewDir = tMatrix.TransformVector(curDirArr);
                XmlNode DirectionNodeClone = detailinfodoc.CreateNode(XmlNodeType.Element, "Direction", null);
                DirectionNodeClone.InnerText = NewDir[0].ToString() + " " + NewDir[1].ToString();
                Arrow2DGraphicDataNode.ReplaceChild(DirectionNodeClone, DirectionNode);
            }
        }

        /// <summary>
        /// This method will move the PMIArc2DGraphicData object as per transformation matrix
        /// </summary>
        /// <param name="detailinfodoc">XML Document</param>
        /// <param name="CurrentGraphicData">GraphicData object</param>
        /// <param name="TransformationMatrix">Transformation matrix</param>
        private unsafe void MoveArc2DGraphicData(UnifiedInterop.IPMIGraphicData CurrentGraphicData, XmlDocument detailinfodoc, double[,] TransformationMatrix)
        {
            UnifiedInterop.IPMIArc2DGraphicData pmiArc2DGraphicData = (UnifiedInterop.IPMIArc2DGraphicData)CurrentGraphicData;
            // The cast to the concrete PMIArc2DGraphicData gives access to its XML element.
            XmlNode Arc2DGraphicDataNode = ((pmiArc2DGraphicData) as PMIArc2DGraphicData).Arc2DGraphicDataNode;
            EsTransfMatrix tMatrix = new EsTransfMatrix(TransformationMatrix);
            XmlNode CenterNode = Arc2DGraphicDataNode.SelectSingleNode("Center");
            if (CenterNode != null)
            {
                double* curPnt = null;
                curPnt = (double*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(double) * 2);
                // Get the centre as two doubles. Only the Center element is rewritten, and the
                // Radii element is left as it was.
                pmiArc2DGraphicData.GetCenter(ref curPnt);
                double[] curPntArr = { curPnt[0], curPnt[1], 0 };
                double[] NewPnt = tMatrix.TransformPoint(curPntArr);
                XmlNode CenterNodeClone = detailinfodoc.CreateNode(XmlNodeType.Element, "Center", null);
                CenterNodeClone.InnerText = NewPnt[0].ToString() + " " + NewPnt[1].ToString();
                // The transformed centre replaces the old Center element in place, written as "x
                // y".
                Arc2DGraphicDataNode.ReplaceChild(CenterNodeClone, CenterNode);
            }
        }

        /// <summary>
        /// This method will move the PMISymbol2DGraphicData object as per transformation matrix
        /// </summary>
        /// <param name="detailinfodoc">XML Document</param>
        /// <param name="CurrentGraphicData">GraphicData object</param>
        /// <param name="TransformationMatrix">Transformation matrix</param>
        private unsafe void MoveSymbol2DGraphicData(UnifiedInterop.IPMIGraphicData CurrentGraphicData, XmlDocument detailinfodoc, double[,] TransformationMatrix)
        {
            UnifiedInterop.IPMISymbol2DGraphicData pmiSymbol2DGraphicData = (UnifiedInterop.IPMISymbol2DGraphicData)CurrentGraphicData;
            // The cast to the concrete PMISymbol2DGraphicData gives access to its XML element.
            XmlNode Symbol2DGraphicDataNode = ((pmiSymbol2DGraphicData) as PMISymbol2DGraphicData).Symbol2DGraphicDataNode;
            EsTransfMatrix tMatrix = new EsTransfMatrix(TransformationMatrix);
            XmlNode PositionNode = Symbol2DGraphicDataNode.SelectSingleNode("Position");
            if (PositionNode != null)
            {
                float* curPnt = null;
                // The symbol position comes back as two floats and is widened to double. Only
                // Position is rewritten.
                curPnt = (float*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(float) * 2);
                pmiSymbol2DGraphicData.GetSymbolPosition(ref curPnt);
                double[] curPntArr = { curPnt[0], curPnt[1], 0 };
                double[] NewPnt = tMatrix.TransformPoint(curPntArr);
                XmlNode CenterNodeClone = detailinfodoc.CreateNode(XmlNodeType.Element, "Position", null);
                CenterNodeClone.InnerText = NewPnt[0].ToString() + " " + NewPnt[1].ToString();
                // The new element is named Position, so later reads and clones still find it.
                Symbol2DGraphicDataNode.ReplaceChild(CenterNodeClone, PositionNode);
            }
        }

        /// <summary>
        /// This method will move the PMIPlane Data
        /// </summary>
        /// <param name="TransformationMatrix">Transformation matrix</param>       
        /// <param name="detailinfodoc">XML Document</param>
        private void MovePMIPlaneData(double[,] TransformationMatrix, XmlDocument detailinfodoc)
        {
            UnifiedInterop.PMIPlane curPMIPlane = this.GetPMIPlane();
            // A null location means GetPMIPlane found no PMIPlane element or only empty children.
            // In that case the XML stays as it is.
            if (curPMIPlane.location == null)
            {
                return;
            }
            XmlNode PMIPlaneNode = pmiGenericNonSemanticNode.SelectSingleNode("PMIPlane");
            double[] location = curPMIPlane.location;
            double[] xAxis = curPMIPlane.xAxis;
            double[] yAxis = curPMIPlane.yAxis;
            EsTransfMatrix tMatrix = new EsTransfMatrix(TransformationMatrix);
            double[] curPntx = new double[3];
            curPntx[0] = location[0]; curPntx[1] = location[1]; curPntx[2] = location[2];
            // The location is transformed as a point, while the two axes below go through
            // TransformVector as directions.
            double[] NewLocation = tMatrix.TransformPoint(curPntx);
            double[] curVectx = new double[3];
            curVectx[0] = xAxis[0]; curVectx[1] = xAxis[1]; curVectx[2] = xAxis[2];
            double[] NewXDirecton = tMatrix.TransformVector(curVectx);
            double[] curVecty = new double[3];
            curVecty[0] = yAxis[0]; curVecty[1] = yAxis[1]; curVecty[2] = yAxis[2];
            double[] NewYDirecton = tMatrix.TransformVector(curVecty);
            XmlNode PMIPlaneClone = detailinfodoc.CreateNode(XmlNodeType.Element, "PMIPlane", null);
            XmlNode locationClone = detailinfodoc.CreateNode(XmlNodeType.Element, "Location", null);
            // Each value is written as three numbers joined by single spaces, such as "1 2 3",
            // which is the form GetPMIPlane splits on a single space.
            for (int locationCounter = 0; locationCounter < 3; locationCounter++)
            {
                locationClone.InnerText += NewLocation[locationCounter].ToString();
                if ((locationCounter + 1) < 3)
                {
                    locationClone.InnerText += " ";
                }
            }
            PMIPlaneClone.AppendChild(locationClone);
            XmlNode xAxisClone = detailinfodoc.CreateNode(XmlNodeType.Element, "xAxis", null);
            for (int xAxisCounter = 0; xAxisCounter < 3; xAxisCounter++)
            {
                xAxisClone.InnerText += NewXDirecton[xAxisCounter].ToString();
                if ((xAxisCounter + 1) < 3)
                {
                    xAxisClone.InnerText += " ";
                }
            }
            PMIPlaneClone.AppendChild(xAxisClone);
            XmlNode yAxisClone = detailinfodoc.CreateNode(XmlNodeType.Element, "yAxis", null);
            for (int yAxisCounter = 0; yAxisCounter < 3; yAxisCounter++)
            {
                yAxisClone.InnerText += NewYDirecton[yAxisCounter].ToString();
                if ((yAxisCounter + 1) < 3)
                {
                    yAxisClone.InnerText += " ";
                }
            }
            PMIPlaneClone.AppendChild(yAxisClone);
            // The whole PMIPlane element is replaced, so any attribute or extra child of the old
            // plane element is not kept.
            pmiGenericNonSemanticNode.ReplaceChild(PMIPlaneClone, PMIPlaneNode);
        }
    }
}
