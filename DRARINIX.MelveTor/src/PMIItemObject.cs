/*
 * Holds one PMI item of a file's ES detail document in two forms: a native-style structure in
 * whichever field the current sub-type selects, and child XML under m_esDataNode. SetEsDataXMLNode
 * takes the sub-type from the esDataSubType attribute and parses the matching child into that
 * field. The Set...Data methods go the other way: they copy a caller's structure, scale it by the
 * parent file's unit factor, serialise it and append it. CloneDataObject and
 * MovePMIReferenceEntities combine both directions, and DeleteNodeObjectData releases the live
 * structure and the cached font. The node and the sub-type must be in place before any Set...Data
 * call.
 */
using DRARINIX.EnSuiteUIUtility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Xml;
using UnifiedInterop;

namespace DRARINIX.MelveTor
{
    /// <summary>
    /// This class handles DRARINIX PMI Data & Geometry Details 
    /// </summary>
    public class PMIItemObject : DRARINIXDataObjects, INodeDataObject, IDataObject
    {
        #region Members
        /// <summary>
        /// Decides which structure field below is live. SetEsDataXMLNode, ClonePMIStructures,
        /// MovePMIReferenceEntities, DeleteNodeObjectData and GetPMISubTypeAsString all switch on
        /// it. SetPMIDetails fills it on load without touching the XML, while the DataSubType
        /// setter also writes the esDataSubType attribute. Because the Set...Data methods name
        /// their XML element from this value, it must be set before they are called.
        /// </summary>
        private UnifiedInterop.ESDATASUBTYPE m_ESDataSubType;

        /// <summary>
        /// Backing field of CCEPMISTANDARD. The constructor sets it to NOTSET and CloneDataObject
        /// copies it. Nothing in this class parses it back from stored XML, so an item loaded
        /// through SetEsDataXMLNode keeps NOTSET until something assigns it.
        /// </summary>
        private UnifiedInterop.DRARINIX_PMI_STANDARD m_drarinixPmiStandard;

        /// <summary>
        /// Used for AnnotationNote items only when GeneralUtility.m_MajorFormatVersion exceeds the
        /// value of GetES3DMajorFormatVersion. Below that, the same sub-type lives in
        /// m_drarinixGenericPMIAnno instead. It is filled by GetAttribNote on load or by
        /// SetPMIAnnotationNoteData, and neither of these adds an XML child.
        /// </summary>
        private ESCCEAttribNote m_drarinixAttribNote;

        /// <summary>
        /// CSys data, serialised as a Co-OrdinateSystem child. That fixed name is what
        /// MovePMIReferenceEntities searches for when it replaces the child after a move.
        /// </summary>
        private ESCCECoOrdinateSystem m_drarinixCoOrdinateSystem;

        /// <summary>
        /// Shared by the Axis, Planes and Points sub-types. It is always serialised as an
        /// AttribReference child, whichever of the three sub-types the item has.
        /// </summary>
        private ESCCEAttribReference m_drarinixAttribReference;

        /// <summary>
        /// Generic annotation used for AnnotationNote on the lower version path and for GdtPmi. Its
        /// first text string also supplies the style of the font that DefineFontObjectInGLUtility
        /// builds, and CreatePMITextFontOutlines walks all of its strings.
        /// </summary>
        private ESCCEGenericPMIAnnotation m_drarinixGenericPMIAnno;

        /// <summary>
        /// Dimension data. Its XML child is named Dimension, through GetPMISubTypeAsString, while
        /// the sub-type is Dimension.
        /// </summary>
        private ESCCEGenericPMIDimension m_drarinixPMIDimension;

        /// <summary>
        /// Shared by AnnotationNotePolyline and DimensionPolyline. CreatePMIPolyLineData serialises
        /// this field directly rather than a parameter, so the field must be assigned before that
        /// helper runs.
        /// </summary>
        private ESCCEPMIPolylineData m_drarinixPMIPolyLineData;

        /// <summary>
        /// Shared by Datum and DatumTarget. The sub-type decides only the XML element name, not the
        /// structure.
        /// </summary>
        private ESCCEGenericPMIDatum m_drarinixPMIDatum;

        /// <summary>
        /// Roughness data, including its anchor point, its direction, nine text-line groups, and
        /// its leaders and tails.
        /// </summary>
        private ESCCEGenericPMIRoughness m_drarinixPMIRoughness;

        /// <summary>
        /// Cached display font. It stays null until GetDisplayFontHandle obtains one from
        /// DefineFontObjectInGLUtility or SetEsFontHandle supplies one. DeleteNodeObjectData ends
        /// its display and clears it.
        /// </summary>
        private IEsFont m_cDispFontHandle;

        #endregion

        #region CreateMethods

        /// <summary>
        /// Creates an item with no structure filled in. Its node comes later from CreateESDataNode
        /// or SetEsDataXMLNode, and every Set...Data method except the note and coordinate-system
        /// ones needs that node to exist. Assigning the standard through the CCEPMISTANDARD
        /// property also tries the attribute write, but that write only happens when a node
        /// carrying esDataStandardType already exists.
        /// </summary>
        public PMIItemObject()
        {
            //Change flag to indicate that an ES3D change has occurred
            ISMODIFIED = false;
            CCEPMISTANDARD = DRARINIX_PMI_STANDARD.DRARINIX_PMI_STANDARD_NOTSET;
        }

        //Sets the CCEPMI Standard data to the attribute node of the PMIitem node
        private DRARINIX_PMI_STANDARD CCEPMISTANDARD
        {
            // Stores the value first, then mirrors it into the esDataStandardType attribute when
            // both the node and the attribute exist. CreateESDataNode appends that attribute for
            // new items. A node adopted through SetEsDataXMLNode gets the mirror only if its
            // stored XML already carries the attribute.
            set
            {
                m_drarinixPmiStandard = value;

                if (m_esDataNode != null && m_esDataNode.Attributes["esDataStandardType"] != null)
                {
                    // Enum ToString yields the member name, so NOTSET is stored as the text
                    // DRARINIX_PMI_STANDARD_NOTSET.
                    m_esDataNode.Attributes["esDataStandardType"].Value = value.ToString();
                }

            }
            // Returns only the field. The attribute is never read back, so an item loaded from XML
            // reports NOTSET until SetEsStandardtype or a clone assigns a value.
            get
            {
                return m_drarinixPmiStandard;
            }
        }

        /* ******************************************** ES Data Methods  Start **************************************** */

        /// <summary>
        /// Creates the ES data node with uuid as the inner text of esuuid element.
        /// </summary>
        /// <param name="detailinfoDoc"></param>
        /// <param name="nextvalue"></param>
        /// <returns></returns>
        public XmlNode CreateESDataNode(XmlDocument detailinfoDoc, int nextvalue)
        {
            // The base call creates this item's node in the given detail document with id
            // nextvalue. This method then stamps esDataType from GetEsDataType and appends an
            // empty esDataStandardType attribute for the CCEPMISTANDARD setter to fill. The node
            // is returned unattached; CloneDataObject attaches it with AddesData.
            base.CreateESDataNode(detailinfoDoc, nextvalue);
            // Relies on the base call having created an esDataType attribute. The value written is
            // the member name of ESDATATYPE.Pmi.
            m_esDataNode.Attributes["esDataType"].Value = GetEsDataType().ToString();

            XmlAttribute xmlAddAttribute;

            // Left empty until CCEPMISTANDARD is assigned. Without this attribute the setter would
            // never update the XML, only the field.
            xmlAddAttribute = detailinfoDoc.CreateAttribute("esDataStandardType");
            
            m_esDataNode.Attributes.Append(xmlAddAttribute);

            return m_esDataNode;
        }

        /// <summary>
        /// Craetes PMIPolyLine Data node and append it to the root XML node
        /// </summary>
        /// <param name="GenericAnnotationPolyLine"></param>
        /// <param name="detailinfoDoc"></param>
        private unsafe void CreatePMIPolyLineData(ref XmlNode GenericAnnotationPolyLine, XmlDocument detailinfoDoc)
        {
            // Serialises m_drarinixPMIPolyLineData under the given element. It writes a PMISubType
            // attribute, a Points child holding the coordinates, and a Lines child holding each
            // line's type and point indices. GetPMIESPolyLineData(XmlNode) reads exactly this
            // layout back, so element and attribute names here and there must change together.
            XmlAttribute attrib = detailinfoDoc.CreateAttribute("PMISubType");
            // Gives AnnotationNotePolyline or DimensionPolyline only while the sub-type is one of
            // those two. For any other sub-type the attribute value is null.
            attrib.Value = GetPMISubTypeAsString(m_drarinixPMIPolyLineData);
            GenericAnnotationPolyLine.Attributes.Append(attrib);

            // Points
            XmlElement pointsElement = detailinfoDoc.CreateElement("Points");
            // PolyLinePoints is a flat array of NoOfPolyLinePoints groups, each of PolyDimension
            // values. Both counts are written because the reader sizes its unmanaged buffer as
            // their product.
            int noOfDims = m_drarinixPMIPolyLineData.PolyDimension;
            pointsElement.SetAttribute("Dimension", noOfDims.ToString());
            int noOfPoints = m_drarinixPMIPolyLineData.NoOfPolyLinePoints;
            pointsElement.SetAttribute("NoOfPoints", noOfPoints.ToString());

            for (int i = 0; i < noOfPoints; i++)
            {
                XmlElement pointElement = detailinfoDoc.CreateElement("Point");
                // Point i uses indices i*noOfDims up to i*noOfDims+noOfDims-1. Example: with
                // noOfDims 3, point 2 takes indices 6, 7 and 8 as X, Y and Z.
                for (int j = 0; j < noOfDims; j++)
                {
                    string axis = null;

                    // Only positions 0, 1 and 2 are given an axis name.
                    switch (j)
                    {
                        case 0:
                            axis = "X";
                            break;
                        case 1:
                            axis = "Y";
                            break;
                        case 2:
                            axis = "Z";
                            break;
                    }

                    double coordinate = m_drarinixPMIPolyLineData.PolyLinePoints[i * noOfDims + j];
                    // Attributes are added in X, Y, Z order. The reader copies a Point's
                    // attributes in document order rather than by name, so this order decides
                    // which slot each value returns to.
                    pointElement.SetAttribute(axis, coordinate.ToString());
                }

                pointsElement.AppendChild(pointElement);
            }

            GenericAnnotationPolyLine.AppendChild(pointsElement);

            // Lines
            XmlElement linesElement = detailinfoDoc.CreateElement("Lines");
            // Each IndividualPolyLinedata entry becomes one Line element, holding its type and
            // PolylinePointsCount Index children.
            int noOfLines = m_drarinixPMIPolyLineData.NoofPolylines;
            linesElement.SetAttribute("NoOfLines", noOfLines.ToString());

            for (int i = 0; i < m_drarinixPMIPolyLineData.NoofPolylines; i++)
            {
                ESCCEPMIPolyLine polyline = m_drarinixPMIPolyLineData.IndividualPolyLinedata[i];
                XmlElement lineElement = detailinfoDoc.CreateElement("Line");
                // Stored as the enum member name. GetCCEPOLYLINETYPESEnumFromString maps the ten
                // names it knows back to members and turns any other text into GeneralLine.
                lineElement.SetAttribute("Type", polyline.PolylineType.ToString());
                XmlElement indicesElement = detailinfoDoc.CreateElement("PointIndices");

                for (int j = 0; j < polyline.PolylinePointsCount; j++)
                {
                    XmlElement indexElement = detailinfoDoc.CreateElement("Index");
                    // Indices are written as element text, one Index per entry. The reader parses
                    // InnerText in the same order.
                    indexElement.InnerText = polyline.PolyLinePointIndices[j].ToString();
                    indicesElement.AppendChild(indexElement);
                }

                lineElement.AppendChild(indicesElement);
                linesElement.AppendChild(lineElement);
            }

            GenericAnnotationPolyLine.AppendChild(linesElement);
        }

        /// <summary>
        /// Returns File file unit for parent file node if it contains PMIItem node
        /// Otherwise it returns CCEUNITS.Meters
        /// </summary>
        /// <returns></returns>
        public CCEUNITS GetParentFileUnit()
        {
            //Get the file unit of the parent of this node
            if (TreeNodes == null || TreeNodes.Count == 0)
            {
                // An item with no tree nodes reports Meters. The Set...Data overloads that take no
                // unit call this method, so using them before the item is placed in the tree
                // scales with the Meters factor.
                return CCEUNITS.Meters;
            }
            else
            {
                CCEUNITS parentFileUnit = CCEUNITS.Meters;
                // Stops at the first tree node whose parent is a FileItemNode with a non-null
                // OriginalDataObject. Later tree nodes are not consulted, and if none qualifies
                // the Meters default stands.
                foreach (DRARINIXTreeNode pmiNode in TreeNodes)
                {
                    FileItemNode fileNode = pmiNode.Parent as FileItemNode;
                    if (fileNode != null && fileNode.OriginalDataObject != null)
                    {
                        // This is the same source of unit that DefineFontObjectInGLUtility uses
                        // for its font conversion factor.
                        parentFileUnit = fileNode.GetFileUnit();
                        break;
                    }
                }
                return parentFileUnit;
            }
        }
        /// <summary>
        /// This method returns the clone of Data object with appropriate structures
        /// and ES XML node.
        /// </summary>
        /// <param name="ParentFileNode"></param>
        /// <returns></returns>
        public DRARINIXDataObjects CloneDataObject(FileItemNode ParentFileNode)
        {
            // Copies this item into another file. The new node is made in that file's detail
            // document with its next id and registered through AddesData. It is then given this
            // item's sub-type and filled by ClonePMIStructures, and the flags, folder name,
            // standard and metadata follow. The sub-type must come before ClonePMIStructures
            // because the Set...Data methods it calls name their elements through
            // GetPMISubTypeAsString. The node must already exist because those methods append to
            // it.
            EsDataObject parentdata = ParentFileNode.GetEsDataObject();
            XmlDocument xmlDoc = parentdata.GetDetailInfoXMLDocument();
            PMIItemObject pmiitem = new PMIItemObject();
            // The id from GetNextID is converted to int before the base CreateESDataNode gives the
            // node that identity.
            int nextID = Convert.ToInt32(parentdata.GetNextID());
            XmlNode node = pmiitem.CreateESDataNode(xmlDoc, nextID);
            parentdata.AddesData(node);
            // Set through the property, so the new node's esDataSubType attribute is written too
            // when the base node creation made one.
            pmiitem.DataSubType = m_ESDataSubType;
            ClonePMIStructures(pmiitem);
            pmiitem.ISMODIFIED           = this.ISMODIFIED;
            // Both nodes need a FolderName attribute; the value is copied as text.
            pmiitem.m_esDataNode.Attributes["FolderName"].Value = this.m_esDataNode.Attributes["FolderName"].Value;
            // Set after the node exists, so the setter also fills the esDataStandardType attribute
            // that CreateESDataNode appended.
            pmiitem.CCEPMISTANDARD       = this.CCEPMISTANDARD;
            CopyMetaDataPropertiesTo(pmiitem);
            return pmiitem;
        }

        /// <summary>
        /// Clones a PMI Item object. It determines the cloning type based on the PMI DataSubType
        /// </summary>
        /// <param name="NewPMIItemObject"></param>
        private void ClonePMIStructures(PMIItemObject newPmiItemObject)
        {
            // Get parent file's unit. We need to convert coordinates from file unit to meters. 
            CCEUNITS      parentFileUnit = GetParentFileUnit();
            // Factor for this item's parent file. Every branch below passes its reciprocal to
            // GetTransformed. Except on the note path, the Set...Data overloads then called on the
            // new item pass the factor itself, with this same unit. Example: a factor of 0.001
            // gives a scale of 1000 here and 0.001 on the new item.
            double parentUnitConversionFactor= UnitConvert.GetUnitConversionFactor(parentFileUnit);
            // Each case reads a structure through a GetPMIES...Data method and applies the
            // identity matrix with the reciprocal scale. It then converts the result with Clone2
            // to the type the Set method takes, and stores it on the new item with this item's
            // unit. Sub-types without a case, such as the list sub-types and Not_Defined, copy no
            // PMI structure.
            switch (GetEsDataSubtype())
            {
                case ESDATASUBTYPE.AnnotationNote:
                    {
                        // Uses the same comparison as SetEsDataXMLNode and DeleteNodeObjectData,
                        // so all three agree on which annotation field is live for AnnotationNote.
                        int esMajorVersionforSemanticPMI = Convert.ToInt32(GetES3DMajorFormatVersion());
                        // Check whether data is semantic PMI(ES_3D version is 11.2) or tessellated PMI (ES_3D version is 11.1)
                        if (GeneralUtility.m_MajorFormatVersion > esMajorVersionforSemanticPMI)
                        {
                            // If the data is from 11.2 ES3D then call ES-11.2 specific methods for retrieval
                            ESCCEAttribNote drarinixAttribNote = GetPMIESAnnotationNoteData();
                            drarinixAttribNote = drarinixAttribNote.GetTransformed(GetUnitTransMatrix(), 1/parentUnitConversionFactor);
                            DRARINIXAttribNote newcceAttribNote = drarinixAttribNote.Clone2();
                            // SetPMIAnnotationNoteData takes no unit and writes no XML, so on this
                            // path the new node receives no PMI child.
                            newPmiItemObject.SetPMIAnnotationNoteData(newcceAttribNote);
                        }
                        else
                        {
                            // If the data is from 11.1 ES3D then call ES-11.1 specific methods for retrieval
                            ESCCEGenericPMIAnnotation ccegenericAnnotation = GetPMIESAnnotationData(); // Get ES data from PMI data
                                                                                                       // The coordinate units need to be converted to meters.
                            ccegenericAnnotation = ccegenericAnnotation.GetTransformed(GetUnitTransMatrix(), 1/parentUnitConversionFactor);
                            DRARINIXGenericPMIAnnotation newccegenericAnnotation = ccegenericAnnotation.Clone2();
                            // Passes this item's unit rather than the target file's, because the
                            // reciprocal applied above was computed from this unit.
                            newPmiItemObject.SetPMIAnnotationData(newccegenericAnnotation, parentFileUnit);
                        }
                    }
                    break;
                case ESDATASUBTYPE.Roughness:
                    ESCCEGenericPMIRoughness ccegenericRoughness = GetPMIESRoughnessData(); // Get ES data from PMI data
                                                                                            // The coordinate units need to be converted to meters.
                    ccegenericRoughness = ccegenericRoughness.GetTransformed(GetUnitTransMatrix(), 1 / parentUnitConversionFactor);
                    DRARINIXGenericPMIRoughness newccegenericRoughness = ccegenericRoughness.Clone2();
                    newPmiItemObject.SetPMIRoughnessData(newccegenericRoughness, parentFileUnit);
                    break;
                case ESDATASUBTYPE.Datum:
                // Datum and DatumTarget share one structure. The new item's sub-type, already set
                // by CloneDataObject, picks the element name.
                case ESDATASUBTYPE.DatumTarget:
                    ESCCEGenericPMIDatum datumData = GetPMIESDatumData(); // Get ES data from PMI data
                                                                          // The coordinate units need to be converted to meters.
                    datumData = datumData.GetTransformed(GetUnitTransMatrix(), 1 / parentUnitConversionFactor);
                    DRARINIXGenericPMIDatum newDatumData = datumData.Clone2();
                    // The unit-taking overload of SetPMIDatumData2 is used here. The other
                    // overloads would look up the new item's tree, and an item with no tree nodes
                    // resolves to Meters.
                    newPmiItemObject.SetPMIDatumData2(newDatumData, parentFileUnit);
                    break;
                // GdtPmi reuses the generic annotation field. SetEsDataXMLNode has no GdtPmi case,
                // so for such items this field is filled through SetPMIAnnotationData.
                case ESDATASUBTYPE.GdtPmi:
                    ESCCEGenericPMIAnnotation semanticAnnotation = GetPMIESAnnotationData(); // Get ES data from PMI data
                                                                     // The coordinate units need to be converted to meters.
                    semanticAnnotation = semanticAnnotation.GetTransformed(GetUnitTransMatrix(), 1 / parentUnitConversionFactor);
                    DRARINIXGenericPMIAnnotation newccegenericAnnotationSemantic = semanticAnnotation.Clone2();
                    newPmiItemObject.SetPMIAnnotationData(newccegenericAnnotationSemantic, parentFileUnit);
                    break;
                case ESDATASUBTYPE.Dimension:
                    ESCCEGenericPMIDimension dimensionData = GetPMIESDimensionData(); // Get ES data from PMI data
                                                                                     // The coordinate units need to be converted to meters.
                    dimensionData = dimensionData.GetTransformed(GetUnitTransMatrix(), 1 / parentUnitConversionFactor);
                    DRARINIXGenericPMIDimension newDimensionData = dimensionData.Clone2();
                    newPmiItemObject.SetPMIDimensionData(newDimensionData, parentFileUnit);
                    break;
                case ESDATASUBTYPE.AnnotationNotePolyline:
                // Both polyline sub-types share one structure, and the new item's child is always
                // named Polyline.
                case ESDATASUBTYPE.DimensionPolyline:
                    {
                        ESCCEPMIPolylineData polydata = GetPMIESPolyLineData();
                        // The coordinate units need to be converted to meters.
                        polydata = polydata.GetTransformed(GetUnitTransMatrix(), 1 / parentUnitConversionFactor);
                        CCEPMIPolylineData newpolydata = polydata.Clone2();
                        newPmiItemObject.SetPMIPolyLineData(newpolydata, parentFileUnit);
                    }
                    break;
                case ESDATASUBTYPE.CSys:
                    ESCCECoOrdinateSystem coordsys = GetPMIESCoordinateSystemData();
                    // The coordinate units need to be converted to meters.
                    coordsys = coordsys.GetTransformed(GetUnitTransMatrix(), 1 / parentUnitConversionFactor);
                    DRARINIXCoOrdinateSystem newcoordsys = coordsys.Clone2();
                    newPmiItemObject.SetPMICoordinateSystemData(newcoordsys, parentFileUnit);
                    break;
                case ESDATASUBTYPE.Axis:
                case ESDATASUBTYPE.Planes:
                // Axis, Planes and Points share the attribute-reference structure and its
                // AttribReference element.
                case ESDATASUBTYPE.Points:
                    ESCCEAttribReference attribref = GetPMIESAttribReferenceData();
                    // The coordinate units need to be converted to meters.
                    attribref = attribref.GetTransformed(GetUnitTransMatrix(), 1 / parentUnitConversionFactor);
                    DRARINIXAttribReference newattribref = attribref.Clone2();
                    newPmiItemObject.SetPMIAttribReferenceData(newattribref, parentFileUnit);
                    break;
            }
        }

        /// <summary>
        /// This function sets the ES data node with data from corresponding xml node
        /// </summary>
        /// <param name="esdatanode"></param>
        public void SetEsDataXMLNode(XmlNode esdatanode)
        {
            // Adopts a stored node and rebuilds the live structure from it. The base call sets
            // m_esDataNode, SetPMIDetails takes the sub-type from the esDataSubType attribute, and
            // the switch parses that sub-type's child. Most cases try a PMISemanticEntity child
            // first. AnnotationNote, Dimension and the polyline cases then fall back to the
            // element names the Set...Data methods here write. When no child matches, the field
            // keeps whatever it held before.
            base.SetEsDataXMLNode(esdatanode);
            // Read before the switch; only the AnnotationNote case uses it.
            int esMajorVersionforSemanticPMI = Convert.ToInt32(GetES3DMajorFormatVersion());
            // Must run before GetEsDataSubtype below, since this call is what sets the sub-type
            // from the node.
            SetPMIDetails();
            switch (GetEsDataSubtype())
            {
                case ESDATASUBTYPE.AnnotationNote:
                    // When the global major version is above the node's value, the note is in
                    // AttribNote form and goes to m_drarinixAttribNote. Otherwise the generic
                    // annotation form is parsed into m_drarinixGenericPMIAnno.
                    if (GeneralUtility.m_MajorFormatVersion > esMajorVersionforSemanticPMI)
                    {
                        XmlNode genericNote = m_esDataNode.SelectSingleNode("AttribNote");
                        if (genericNote != null)
                            m_drarinixAttribNote = GetAttribNote(genericNote);
                    }
                    else
                    {
                        XmlNode genericPMINode = m_esDataNode.SelectSingleNode("PMISemanticEntity");
                        if (genericPMINode == null) //ES-3D PMI file
                            genericPMINode = m_esDataNode.SelectSingleNode("AnnotationNote");
                        if (genericPMINode != null)
                            m_drarinixGenericPMIAnno = GetGenericPMIAnnotationData(genericPMINode);
                    }
                    break;
                case ESDATASUBTYPE.Roughness:
                    {
                        XmlNode genericRoughnessNode = m_esDataNode.SelectSingleNode("PMISemanticEntity");
                        if (genericRoughnessNode != null)
                            m_drarinixPMIRoughness = GetGenericPMIRoughness(genericRoughnessNode);
                    }
                    break;
                // DatumTarget and Datum are parsed the same way, into the shared datum field.
                case ESDATASUBTYPE.DatumTarget:
                    {
                        XmlNode genericDatumNode = m_esDataNode.SelectSingleNode("PMISemanticEntity");
                        if (genericDatumNode != null)
                            m_drarinixPMIDatum = GetGenericPMIDatum(genericDatumNode);
                    }
                    break;
                case ESDATASUBTYPE.Datum:
                    {
                        XmlNode genericDatumNode = m_esDataNode.SelectSingleNode("PMISemanticEntity");
                        if (genericDatumNode != null)
                           m_drarinixPMIDatum = GetGenericPMIDatum(genericDatumNode);
                    }
                    break;
                case ESDATASUBTYPE.Dimension:
                    {
                        XmlNode genericDimensionNode = m_esDataNode.SelectSingleNode("PMISemanticEntity");
                        if (genericDimensionNode == null) // ES-3D PMI file
                            genericDimensionNode = m_esDataNode.SelectSingleNode("Dimension");
                        if (genericDimensionNode != null)
                            m_drarinixPMIDimension = GetGenericPMIDimensionData(genericDimensionNode);
                    }
                    break;
                case ESDATASUBTYPE.CSys:
                    {
                        // GetCoordinateSystemData reads a UserLabel pair and a list of CoordSys
                        // values.
                        XmlNode genericCoordinateSystem = m_esDataNode.SelectSingleNode("PMISemanticEntity");
                        if (genericCoordinateSystem != null)
                            m_drarinixCoOrdinateSystem = GetCoordinateSystemData(genericCoordinateSystem);
                    }
                    break;
                case ESDATASUBTYPE.Planes:
                case ESDATASUBTYPE.Axis:
                case ESDATASUBTYPE.Points:
                    {
                        // GetAttribReferenceData reads a UserLabel pair, the CADType attribute and
                        // a POLYLINEDATANODE child.
                        XmlNode attribRefNode = m_esDataNode.SelectSingleNode("PMISemanticEntity");
                        if (attribRefNode != null)
                            m_drarinixAttribReference = GetAttribReferenceData(attribRefNode);
                    }
                    break;
                case ESDATASUBTYPE.AnnotationNotePolyline:
                case ESDATASUBTYPE.DimensionPolyline:
                    {
                        XmlNode polyLineDataNode = m_esDataNode.SelectSingleNode("PMISemanticEntity");
                        if (polyLineDataNode == null)
                            polyLineDataNode = m_esDataNode.SelectSingleNode("Polyline");
                        // GetPMIESPolyLineData(XmlNode) needs Points and Lines children under the
                        // element it is given.
                        if (polyLineDataNode != null)
                            m_drarinixPMIPolyLineData = GetPMIESPolyLineData(polyLineDataNode);
                        break;
                    }
            }
        }
        /// <summary>
        /// Parses an element with exactly three attributes into a three-element array, taking the
        /// attributes by position and ignoring their names. Location, Normal and RefDirection are
        /// handled identically. Any other attribute count, or any other DatumParameter, yields
        /// null. Example: attributes with values 1, 2 and 3 give {1, 2, 3} in the order they
        /// appear.
        /// </summary>
        private double[] GetAttributeNode(DatumParameter datumDetails, XmlNode detailsNode)
        {
            XmlAttributeCollection detailAttrCollection = detailsNode.Attributes;

            if (detailAttrCollection.Count == 3)
            {
                XmlAttribute xmlNodeOne = detailAttrCollection[0];
                XmlAttribute xmlNodeTwo = detailAttrCollection[1];
                XmlAttribute xmlNodeThree = detailAttrCollection[2];
                switch (datumDetails)
                {
                    case DatumParameter.Location:
                        return new double[3] { XMLUtil.ParseCoordinate(xmlNodeOne.Value), XMLUtil.ParseCoordinate(xmlNodeTwo.Value), XMLUtil.ParseCoordinate(xmlNodeThree.Value) };
                    case DatumParameter.Normal:
                        return new double[3] { XMLUtil.ParseCoordinate(xmlNodeOne.Value), XMLUtil.ParseCoordinate(xmlNodeTwo.Value), XMLUtil.ParseCoordinate(xmlNodeThree.Value) };
                    case DatumParameter.RefDirection:
                        return new double[3] { XMLUtil.ParseCoordinate(xmlNodeOne.Value), XMLUtil.ParseCoordinate(xmlNodeTwo.Value), XMLUtil.ParseCoordinate(xmlNodeThree.Value) };
                }
            }
            return null;
        }
        /// <summary>
        /// Sets DRARINIX PMI Details as ES data sub type and drarinix standard type
        /// </summary>
        private void SetPMIDetails()
        {
            // Without a node nothing changes. Otherwise the sub-type is reset to AnnotationNote
            // and then replaced by the value mapped from esDataSubType, so a missing attribute or
            // an unlisted string leaves AnnotationNote. The field is set directly, so the
            // attribute itself is not rewritten.
            if (m_esDataNode != null)
            {
                m_ESDataSubType = ESDATASUBTYPE.AnnotationNote;
                XmlAttributeCollection attribCollection = m_esDataNode.Attributes;
                for (int i = 0; i < attribCollection.Count; i++ )
                {
                    if (String.Compare(attribCollection[i].Name, "esDataSubType") == 0)
                    {
                        string esDataSubType = attribCollection[i].Value;
                        // Matching is exact and case-sensitive. The twelve strings equal the enum
                        // member names that the DataSubType setter writes, so those names read
                        // back unchanged. GdtPmi and the list sub-types are not listed and read
                        // back as AnnotationNote. Example: Planes gives Planes, while planes gives
                        // AnnotationNote.
                        switch (esDataSubType)
                        {
                            case "AnnotationNote":
                                m_ESDataSubType = ESDATASUBTYPE.AnnotationNote;
                                break;
                            case "Datum":
                                m_ESDataSubType = ESDATASUBTYPE.Datum;
                                break;
                            case "DatumTarget":
                                m_ESDataSubType = ESDATASUBTYPE.DatumTarget;
                                break;
                            case "Roughness":
                                m_ESDataSubType = ESDATASUBTYPE.Roughness;
                                break;
                            case "Dimension":
                                m_ESDataSubType = ESDATASUBTYPE.Dimension;
                                break;
                            case "CSys":
                                m_ESDataSubType = ESDATASUBTYPE.CSys;
                                break;
                            case "Axis":
                                m_ESDataSubType = ESDATASUBTYPE.Axis;
                                break;
                            case "Planes":
                                m_ESDataSubType = ESDATASUBTYPE.Planes;
                                break;
                            case "Points":
                                m_ESDataSubType = ESDATASUBTYPE.Points;
                                break;
                            case "AnnotationNotePolyline":
                                m_ESDataSubType = ESDATASUBTYPE.AnnotationNotePolyline;
                                break;
                            case "DimensionPolyline":
                                m_ESDataSubType = ESDATASUBTYPE.DimensionPolyline;
                                break;
                            case "Not_Defined":
                                m_ESDataSubType = ESDATASUBTYPE.Not_Defined;
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Set the PMI sub type.  Same as SetEsDataSubtype() 
        /// </summary>
        /// <param name="esDataType"></param>
        public void SetEsDataSubtype(ESDATASUBTYPE esDataType)
        {
            // Goes through the DataSubType setter, so the esDataSubType attribute changes along
            // with the field.
            DataSubType = esDataType;
        }

        /// <summary>
        /// Write-only; reads go through GetEsDataSubtype. The attribute is rewritten only when the
        /// node exists and already has esDataSubType, so on a node lacking that attribute the field
        /// and the XML can differ.
        /// </summary>
        public ESDATASUBTYPE DataSubType
        {
            set
            {
                m_ESDataSubType = value;

                if (m_esDataNode != null && m_esDataNode.Attributes["esDataSubType"] != null)
                {
                    m_esDataNode.Attributes["esDataSubType"].Value = value.ToString();
                }
            }
        }

        /// <summary>
        /// This method returns the Unit Matrix 
        /// </summary>
        /// <returns></returns>
        private double[,] GetUnitTransMatrix()
        {
            // Builds a fresh 4x4 identity matrix, with ones at [0,0], [1,1], [2,2] and [3,3] and
            // zeros elsewhere. Each use in this class pairs it with an explicit scale, so the
            // matrix itself adds no rotation or translation.
            double[,] transMatrix = new double[4, 4];
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    if (i == j)
                        transMatrix[i, j] = 1;
                    else
                        transMatrix[i, j] = 0;
                }
            }
            return transMatrix;
        }

        /// <summary>
        /// This method sets PMI Roughness data
        /// </summary>
        /// <param name="drarinixGenericRoughness"></param>
        internal void SetPMIRoughnessData(DRARINIXGenericPMIRoughness drarinixGenericRoughness)
        {
            // Uses the unit found through the tree, which for an item not yet in the tree is
            // Meters.
            CCEUNITS parentFileUnit = GetParentFileUnit();
            SetPMIRoughnessData(drarinixGenericRoughness, parentFileUnit);
        }

        /// <summary>
        /// This method sets PMI Data details to PMIItem node based on the DRARINIX PMI Standard that is set in the PMIItem Node
        /// </summary>
        /// <param name="newGenearicRoughness"></param>
        /// <param name="ParentFileUnit"></param>
        private unsafe void SetPMIRoughnessData(DRARINIXGenericPMIRoughness drarinixGenericRoughness, CCEUNITS ParentFileUnit)
        {
            // Rebuilds the ES structure field by field, scales it by the unit factor, serialises
            // it with CreateGenericPMIRoughnessNode and appends the result. The element is named
            // Roughness only while the sub-type is Roughness, so the sub-type must be set first.
            // Each call appends a new child and leaves any earlier one in place.
            m_drarinixPMIRoughness = new ESCCEGenericPMIRoughness(
                                                             drarinixGenericRoughness.CCEPMI_PMIType,
                                                             drarinixGenericRoughness.CCEPMI_Associated_EntityType,
                                                             drarinixGenericRoughness.CCEPMI_Associated_EntityID,
                                                             drarinixGenericRoughness.CCEPMI_IsRoughnessInverted,
                                                             drarinixGenericRoughness.CCEPMI_IsViewNormal,
                                                             drarinixGenericRoughness.CCEPMI_ViewPlane,
                                                             drarinixGenericRoughness.CCEPMI_Roughness_AnchorPosition,
                                                             drarinixGenericRoughness.CCEPMI_Roughness_AnchorPoint,
                                                             drarinixGenericRoughness.CCEPMI_Roughness_Direction,
                                                             drarinixGenericRoughness.CCEPMI_Roughness_Symbol,
                                                             drarinixGenericRoughness.CCEPMI_Roughness_Text_MaxLimit,
                                                             drarinixGenericRoughness.CCEPMI_Roughness_Text_MinLimit,
                                                             drarinixGenericRoughness.CCEPMI_Roughness_Text_MachiningAllowance,
                                                             drarinixGenericRoughness.CCEPMI_Roughness_Text_Treatment,
                                                             drarinixGenericRoughness.CCEPMI_Roughness_SurfaceLaySymbol,
                                                             drarinixGenericRoughness.CCEPMI_Roughness_SurfaceLay_TextUserDefined,
                                                             drarinixGenericRoughness.CCEPMI_Roughness_Text_Other,
                                                             drarinixGenericRoughness.CCEPMI_Roughness_Text_FirstCutoff,
                                                             drarinixGenericRoughness.CCEPMI_Roughness_Text_SecondCutoff,
                                                             drarinixGenericRoughness.CCEPMI_Roughness_Text_Roughness,
                                                             drarinixGenericRoughness.CCEPMI_LeaderPosition,
                                                             drarinixGenericRoughness.CCEPMI_NoLeader,
                                                             drarinixGenericRoughness.CCEPMI_Leader,
                                                             drarinixGenericRoughness.CCEPMI_NoTail,
                                                             drarinixGenericRoughness.CCEPMI_Tail
                );

            // The coordinate units need to be converted to meters.
            double unitsConversionToMeters = UnitConvert.GetUnitConversionFactor(ParentFileUnit);
            // Scales by the factor itself, the inverse of the scale ClonePMIStructures applies,
            // together with the identity matrix.
            m_drarinixPMIRoughness = m_drarinixPMIRoughness.GetTransformed(GetUnitTransMatrix(), unitsConversionToMeters);

            // AppendChild accepts only nodes from the same document, so the new element is created
            // in the node's own owner document.
            XmlDocument PMIDoc = m_esDataNode.OwnerDocument;
            XmlNode GenericRoughnessNode = PMIDoc.CreateNode(XmlNodeType.Element, GetPMISubTypeAsString(m_drarinixPMIRoughness), null);
            CreateGenericPMIRoughnessNode(m_drarinixPMIRoughness, ref GenericRoughnessNode, PMIDoc);
            m_esDataNode.AppendChild(GenericRoughnessNode);
        }

        /// <summary>
        /// This method sets Datum data to pmi item node.
        /// </summary>
        /// <param name="drarinixGenericPMIDatum"></param>
        public unsafe void SetPMIDatumData(DRARINIXGenericPMIDatum drarinixGenericPMIDatum)
        {
            // Follows the same steps as SetPMIDatumData2 but looks up the parent unit itself. The
            // element name follows the sub-type: Datum or DatumTarget.
            m_drarinixPMIDatum = new ESCCEGenericPMIDatum(
                                                    drarinixGenericPMIDatum.DatumGeneric,
                                                    drarinixGenericPMIDatum.CCEPMI_NoTextLineCollection_Lower,
                                                    drarinixGenericPMIDatum.CCEPMI_TextLineCollection_Lower,
                                                    drarinixGenericPMIDatum.DRARINIX_LeaderPosition
                    );

            // The coordinate units need to be converted to meters.
            double unitsConversionToMeters = UnitConvert.GetUnitConversionFactor(GetParentFileUnit());
            m_drarinixPMIDatum = m_drarinixPMIDatum.GetTransformed(GetUnitTransMatrix(), unitsConversionToMeters);

            XmlDocument PMIDoc = m_esDataNode.OwnerDocument;
            XmlNode GenericDatumNode = PMIDoc.CreateNode(XmlNodeType.Element, GetPMISubTypeAsString(m_drarinixPMIDatum), null);
            CreateGenericPMIDatumNode(m_drarinixPMIDatum, ref GenericDatumNode, PMIDoc);
            m_esDataNode.AppendChild(GenericDatumNode);
        }

        /// <summary>
        /// This method sets PMI Item Node with PMIDatum Data
        /// </summary>
        /// <param name="drarinixGenericPMIDatum"></param>
        public void SetPMIDatumData2(DRARINIXGenericPMIDatum drarinixGenericPMIDatum)
        {
            // Resolves the unit through the tree and forwards to the overload that takes it.
            CCEUNITS parentFileUnit = GetParentFileUnit();
            SetPMIDatumData2(drarinixGenericPMIDatum, parentFileUnit);
        }

        /// <summary>
        /// This method sets PMIItem Node with PMIDatumData.
        /// </summary>
        /// <param name="drarinixGenericPMIDatum"></param>
        /// <param name="ParentFileUnit"></param>
        private unsafe void SetPMIDatumData2(DRARINIXGenericPMIDatum drarinixGenericPMIDatum, CCEUNITS ParentFileUnit)
        {
            // ClonePMIStructures calls this overload, so the clone is scaled with the source
            // file's unit rather than its own.
            m_drarinixPMIDatum = new ESCCEGenericPMIDatum(
                                                    drarinixGenericPMIDatum.DatumGeneric,
                                                    drarinixGenericPMIDatum.CCEPMI_NoTextLineCollection_Lower,
                                                    drarinixGenericPMIDatum.CCEPMI_TextLineCollection_Lower,
                                                    drarinixGenericPMIDatum.DRARINIX_LeaderPosition
                    );

            // The coordinate units need to be converted to meters.
            double unitsConversionToMeters = UnitConvert.GetUnitConversionFactor(ParentFileUnit);
            m_drarinixPMIDatum = m_drarinixPMIDatum.GetTransformed(GetUnitTransMatrix(), unitsConversionToMeters);

            XmlDocument PMIDoc = m_esDataNode.OwnerDocument;
            XmlNode GenericDatumNode = PMIDoc.CreateNode(XmlNodeType.Element, GetPMISubTypeAsString(m_drarinixPMIDatum), null);
            CreateGenericPMIDatumNode(m_drarinixPMIDatum, ref GenericDatumNode, PMIDoc);
            m_esDataNode.AppendChild(GenericDatumNode);
        }

        /// <summary>
        /// This method sets PMIDimension data using the file unit of the parent file node.
        /// </summary>
        /// <param name="drarinixPMIDimension"></param>
        internal void SetPMIDimensionData(DRARINIXGenericPMIDimension drarinixPMIDimension)
        {
            // Resolves the unit through the tree, which gives Meters for an item with no tree
            // nodes, and forwards.
            CCEUNITS parentFileUnit = GetParentFileUnit();
            SetPMIDimensionData(drarinixPMIDimension, parentFileUnit);
        }

        /// <summary>
        /// This method sets PMI dimension data using the file unit specified in the function parameter.
        /// </summary>
        /// <param name="drarinixPMIDimension"></param>
        /// <param name="ParentFileUnit"></param>
        private void SetPMIDimensionData(DRARINIXGenericPMIDimension drarinixPMIDimension, CCEUNITS ParentFileUnit)
        {
            // Copies the id, PMI type, dimension type, view flag, plane and the nested
            // DimensionInfo, then scales and serialises them. The writer puts the id, sub-type and
            // dimension type in attributes, which is the layout GetGenericPMIDimensionData reads
            // first.
            m_drarinixPMIDimension = new ESCCEGenericPMIDimension(drarinixPMIDimension.DimensionID,
                                                            drarinixPMIDimension.CCEPMIType,
                                                            drarinixPMIDimension.DimensionType,
                                                            drarinixPMIDimension.IsViewNormal,
                                                            drarinixPMIDimension.DimensionPlane,
                                                            drarinixPMIDimension.DimensionInfo
                                                            );

            // The coordinate units need to be converted to meters.
            double unitsConversionToMeters = UnitConvert.GetUnitConversionFactor(ParentFileUnit);
            m_drarinixPMIDimension = m_drarinixPMIDimension.GetTransformed(GetUnitTransMatrix(), unitsConversionToMeters);

            XmlDocument PMIDoc = m_esDataNode.OwnerDocument;
            XmlNode GenericDimensionNode = PMIDoc.CreateNode(XmlNodeType.Element, GetPMISubTypeAsString(m_drarinixPMIDimension), null);
            CreateGenericPMIDimensionNode(m_drarinixPMIDimension, ref GenericDimensionNode, PMIDoc);
            m_esDataNode.AppendChild(GenericDimensionNode);
        }

        /// <summary>
        /// This method sets PMI Data to PMIItem Node using the file unit of the parent FileItemNode
        /// </summary>
        /// <param name="drarinixGenericPMI"></param>
        public void SetPMIAnnotationData(DRARINIXGenericPMIAnnotation drarinixGenericPMI)
        {
            // Resolves the unit through the tree and forwards to the overload that takes it.
            CCEUNITS parentFileUnit = GetParentFileUnit();
            SetPMIAnnotationData(drarinixGenericPMI, parentFileUnit);
        }


        /// <summary>
        /// This method sets PMI Data to PMIItem Node using the file unit specified by function parameter
        /// </summary>
        /// <param name="drarinixGenericPMI"></param>
        /// <param name="parentFileUnit"></param>
        private unsafe void SetPMIAnnotationData(DRARINIXGenericPMIAnnotation drarinixGenericPMI, CCEUNITS ParentFileUnit)
        {
            // Copies type, association, text collections, view plane, and leader and tail data,
            // then scales and serialises. The element is named AnnotationNote for that sub-type,
            // and Datum or DatumTarget for those sub-types, because GetPMISubTypeAsString accepts
            // an annotation object for them too.
            m_drarinixGenericPMIAnno = new ESCCEGenericPMIAnnotation(
                                                    drarinixGenericPMI.CCEPMI_PMIType,
                                                    drarinixGenericPMI.CCEPMI_Associated_EntityType,
                                                    drarinixGenericPMI.CCEPMI_Associated_EntityID,
                                                    drarinixGenericPMI.CCEPMI_NoTextLineCollection,
                                                    drarinixGenericPMI.CCEPMI_TextLineCollection,
                                                    drarinixGenericPMI.CCEPMI_ViewPlane,
                                                    drarinixGenericPMI.CCEPMI_IsViewNormal,
                                                    drarinixGenericPMI.CCEPMI_LeaderPosition,
                                                    drarinixGenericPMI.CCEPMI_NoLeader,
                                                    drarinixGenericPMI.CCEPMI_Leader,
                                                    drarinixGenericPMI.CCEPMI_NoTail,
                                                    drarinixGenericPMI.CCEPMI_Tail
                    );

            // The coordinate units need to be converted to meters.
            double unitsConversionToMeters = UnitConvert.GetUnitConversionFactor(ParentFileUnit);
            m_drarinixGenericPMIAnno = m_drarinixGenericPMIAnno.GetTransformed(GetUnitTransMatrix(), unitsConversionToMeters);

            XmlDocument PMIDoc = m_esDataNode.OwnerDocument;
            XmlNode genericPMINode = PMIDoc.CreateNode(XmlNodeType.Element, GetPMISubTypeAsString(m_drarinixGenericPMIAnno), null);
            CreateGenericPMIAnnotationNode(m_drarinixGenericPMIAnno, ref genericPMINode, PMIDoc);
            m_esDataNode.AppendChild(genericPMINode);
        }

        /// <summary>
        /// This method sets polyline data to PMIItem Node using the file unit of the parent FileItemNode
        /// </summary>
        /// <param name="drarinixPolyData"></param>

        public void SetPMIPolyLineData(CCEPMIPolylineData drarinixPolyData)
        {
            // Resolves the unit through the tree and forwards to the overload that takes it.
            CCEUNITS parentFileUnit = GetParentFileUnit();
            SetPMIPolyLineData(drarinixPolyData, parentFileUnit);
        }

        /// <summary>
        /// This method sets polyline data to PMIItem Node using the file unit specified by function parameter.
        /// </summary>
        /// <param name="drarinixPolyData"></param>
        /// <param name="parentFileUnit"></param>
        private unsafe void SetPMIPolyLineData(CCEPMIPolylineData drarinixPolyData, CCEUNITS ParentFileUnit)
        {
            // Rebuilds the field from the caller's data before scaling, because
            // CreatePMIPolyLineData serialises the field and not a parameter. The element name
            // Polyline is fixed and matches what SetEsDataXMLNode and MovePMIReferenceEntities
            // look for.
            m_drarinixPMIPolyLineData = new ESCCEPMIPolylineData(drarinixPolyData.PolyDimension,
                                drarinixPolyData.NoOfPolyLinePoints,
                                drarinixPolyData.PolyLinePoints,
                                drarinixPolyData.NoofPolylines,
                                drarinixPolyData.IndividualPolyLinedata
                                );

            // The coordinate units need to be converted to meters.
            double unitsConversionToMeters = UnitConvert.GetUnitConversionFactor(ParentFileUnit);
            m_drarinixPMIPolyLineData = m_drarinixPMIPolyLineData.GetTransformed(GetUnitTransMatrix(), unitsConversionToMeters);

            XmlDocument PMIDoc = m_esDataNode.OwnerDocument;
            XmlNode PolylineDataNode = PMIDoc.CreateNode(XmlNodeType.Element, "Polyline", null);
            // Must follow the assignment above, since this call reads m_drarinixPMIPolyLineData.
            CreatePMIPolyLineData(ref PolylineDataNode, PMIDoc);
            m_esDataNode.AppendChild(PolylineDataNode);
        }


        /// <summary>
        /// This method sets PMIItem Node with PMI Annotation Data. 
        /// The PMIItem Node does not contain file unit information hence the file unit of parent node is used.
        /// </summary>
        /// <param name="drarinixAttribNote"></param>
        public void SetPMIAnnotationNoteData(DRARINIXAttribNote drarinixAttribNote)
        {
            // Stores the note only: there is no unit lookup, no scaling and no XML child. The
            // fields carried over are the basic and display attributes, standard, text box, url,
            // balloon and its radius, the angle flag and angle, and the note text.
            m_drarinixAttribNote = new ESCCEAttribNote(drarinixAttribNote.BasicAttrib,
                                                    drarinixAttribNote.DisplayAttrib,
                                                    drarinixAttribNote.Standard,
                                                    drarinixAttribNote.TextBox,
                                                    drarinixAttribNote.Url,
                                                    drarinixAttribNote.Balloon,
                                                    drarinixAttribNote.BalloonRadius,
                                                    drarinixAttribNote.TextAngled,
                                                    drarinixAttribNote.TextAngle,
                                                    drarinixAttribNote.NoteText);
        }

        /// <summary>
        /// This method sets PMI coordinate system data and file unit is set to that of the parent file node that contains PMI data.
        /// </summary>
        /// <param name="drarinixCoordSysData"></param>
        public void SetPMICoordinateSystemData(DRARINIXCoOrdinateSystem drarinixCoordSysData)
        {
            // Resolves the unit through the tree and forwards to the overload that takes it.
            CCEUNITS parentFileUnit = GetParentFileUnit();
            SetPMICoordinateSystemData(drarinixCoordSysData, parentFileUnit);
        }

        /// <summary>
        /// This method sets PMI coordinate system data and file unit is set as function parameter specified.
        /// </summary>
        /// <param name="drarinixCoordSysData"></param>
        /// <param name="ParentFileUnit"></param>
        private void SetPMICoordinateSystemData(DRARINIXCoOrdinateSystem drarinixCoordSysData, CCEUNITS ParentFileUnit)
        {
            // Copies the label and the CoordSys values, then scales. Unlike its siblings, this
            // overload skips the XML step when m_esDataNode is null, leaving only the field set.
            // Otherwise it appends a Co-OrdinateSystem child, which is the name
            // MovePMIReferenceEntities replaces.
            m_drarinixCoOrdinateSystem = new ESCCECoOrdinateSystem(
                                                            drarinixCoordSysData.UserLabel,
                                                            drarinixCoordSysData.CoordSys
                                                            );

            // The coordinate units need to be converted to meters.
            double unitsConversionToMeters = UnitConvert.GetUnitConversionFactor(ParentFileUnit);
            m_drarinixCoOrdinateSystem = m_drarinixCoOrdinateSystem.GetTransformed(GetUnitTransMatrix(), unitsConversionToMeters);

            if (m_esDataNode != null)
            {
                XmlDocument PMIDoc = m_esDataNode.OwnerDocument;
                XmlNode GenericDimensionNode = PMIDoc.CreateNode(XmlNodeType.Element, "Co-OrdinateSystem", null);
                CreateCoOrdinateSystemNode(m_drarinixCoOrdinateSystem, ref GenericDimensionNode, PMIDoc);
                m_esDataNode.AppendChild(GenericDimensionNode);
            }
        }

        /// <summary>
        /// This method sets PMI attribute reference data and file unit is set as that of the parent file node that contains PMI data.
        /// </summary>
        /// <param name="drarinixAttribReference"></param>
        public void SetPMIAttribReferenceData(DRARINIXAttribReference drarinixAttribReference)
        {
            // Resolves the unit through the tree and forwards to the overload that takes it.
            CCEUNITS parentFileUnit = GetParentFileUnit();
            SetPMIAttribReferenceData(drarinixAttribReference, parentFileUnit);
        }

        /// <summary>
        /// This method sets PMI attribute reference data and file unit is set as function parameter sepcified.
        /// </summary>
        /// <param name="drarinixAttribReference"></param>
        /// <param name="ParentFileUnit"></param>
        private void SetPMIAttribReferenceData(DRARINIXAttribReference drarinixAttribReference, CCEUNITS ParentFileUnit)
        {
            // Copies label, CAD type and polyline data, scales them, and appends an
            // AttribReference child, the name MovePMIReferenceEntities searches for.
            m_drarinixAttribReference = new ESCCEAttribReference(
                                                            drarinixAttribReference.UserLabel,
                                                            drarinixAttribReference.CADType,
                                                            drarinixAttribReference.PolyData);

            // The coordinate units need to be converted to meters.
            double unitsConversionToMeters = UnitConvert.GetUnitConversionFactor(ParentFileUnit);
            m_drarinixAttribReference = m_drarinixAttribReference.GetTransformed(GetUnitTransMatrix(), unitsConversionToMeters);

            XmlDocument PMIDoc = m_esDataNode.OwnerDocument;
            XmlNode AttribRefNode = PMIDoc.CreateNode(XmlNodeType.Element, "AttribReference", null);
            CreateAttribReferenceNode(m_drarinixAttribReference, ref AttribRefNode, PMIDoc);
            m_esDataNode.AppendChild(AttribRefNode);
        }


        /// <summary>
        /// This method call ES 11.2 specific methods
        /// </summary>
        /// <returns></returns>
        public DRARINIXGenericPMIDimension GetPMIDimensionData()
        {
            // Each Clone2 getter returns the type its matching Set method accepts, and each Clone
            // getter returns the ES type that GetTransformed works on. ClonePMIStructures takes
            // the Clone form, transforms it, then converts it with Clone2.
            return m_drarinixPMIDimension.Clone2();
        }
        /// <summary>
        /// This method retrieves PMI dimension data.
        /// </summary>
        /// <returns></returns>
        public ESCCEGenericPMIDimension GetPMIESDimensionData()
        {
            return m_drarinixPMIDimension.Clone();
        }

        /// <summary>
        /// This method call ES 11.2 specific methods
        /// </summary>
        /// <returns></returns>
        internal DRARINIXGenericPMIRoughness GetPMIRoughnessData()
        {
            return m_drarinixPMIRoughness.Clone2();
        }

        /// <summary>
        /// This method retrieves PMI Roughness data.
        /// </summary>
        /// <returns></returns>
        internal ESCCEGenericPMIRoughness GetPMIESRoughnessData()
        {
            return m_drarinixPMIRoughness.Clone();
        }


        /// <summary>
        /// This method call ES 11.2 specific methods
        /// </summary>
        /// <returns></returns>
        public DRARINIXGenericPMIDatum GetPMIDatumData()
        {
            // Datum and DatumTarget items both read this field.
            return m_drarinixPMIDatum.Clone2();
        }

        /// <summary>
        /// This method retrieves PMI Datum data.
        /// </summary>
        /// <returns></returns>
        public ESCCEGenericPMIDatum GetPMIESDatumData()
        {
            return m_drarinixPMIDatum.Clone();
        }

        /// <summary>
        /// This method call ES 11.2 specific methods
        /// </summary>
        /// <returns></returns>
        public DRARINIXGenericPMIAnnotation GetPMIAnnotationData()
        {
            // Holds AnnotationNote data on the generic path, as well as GdtPmi data.
            return m_drarinixGenericPMIAnno.Clone2();
        }

        /// <summary>
        /// This method retrieves PMI anotation data.
        /// </summary>
        /// <returns></returns>
        /// 
        public ESCCEGenericPMIAnnotation GetPMIESAnnotationData()
        {
            return m_drarinixGenericPMIAnno.Clone();
        }

        /// <summary>
        /// This method call ES 11.2 specific methods
        /// </summary>
        /// <returns></returns>
        
        public CCEPMIPolylineData GetPMIPolyLineData()
        {
            // Both polyline sub-types read this field.
            return m_drarinixPMIPolyLineData.Clone2();
        }

        /// <summary>
        ///  This method retrieves PMI polyline data. .
        /// </summary>
        /// <returns></returns>
        public ESCCEPMIPolylineData GetPMIESPolyLineData()
        {
            return m_drarinixPMIPolyLineData.Clone();
        }

        /// <summary>
        /// This method call ES 11.2 specific methods
        /// </summary>
        /// <returns></returns>
        public DRARINIXAttribNote GetPMIAnnotationNoteData()
        {
            // Filled only on the AttribNote path of AnnotationNote, by SetEsDataXMLNode or
            // SetPMIAnnotationNoteData.
            return m_drarinixAttribNote.Clone2();
        }

        /// <summary>
        /// This method retrieves PMI Annotation data(version 11.2).
        /// </summary>
        /// <returns></returns>
        public ESCCEAttribNote GetPMIESAnnotationNoteData()
        {
            return m_drarinixAttribNote.Clone();
        }


        /// <summary>
        /// This method call ES 11.2 specific methods
        /// </summary>
        /// <returns></returns>
        public DRARINIXCoOrdinateSystem GetPMICoordinateSystemData()
        {
            return m_drarinixCoOrdinateSystem.Clone2();
        }

        /// <summary>
        /// This method retrieves PMI coordinate system data.
        /// </summary>
        /// <returns></returns>
        /// 
        public ESCCECoOrdinateSystem GetPMIESCoordinateSystemData()
        {
            return m_drarinixCoOrdinateSystem.Clone();
        }

        /// <summary>
        /// This method call ES 11.2 specific methods
        /// </summary>
        /// <returns></returns>
        public DRARINIXAttribReference GetPMIAttribReferenceData()
        {
            // Axis, Planes and Points items all read this field.
            return m_drarinixAttribReference.Clone2();
        }


        /// <summary>
        /// This method retrieves PMI attribute reference data.
        /// </summary>
        /// <returns></returns>
        public ESCCEAttribReference GetPMIESAttribReferenceData()
        {
            return m_drarinixAttribReference.Clone();
        }
        #endregion //ES Data Methods

        #region NodeDataObject

        public NODETYPE GetNodeType()
        {
            // Returns the same node type for every sub-type.
            return NODETYPE.PMI;
        }

        public void SetColor(DRARINIXColor color)
        {
            // Stores the colour as the text RGB(r,g,b). Each component is formatted with the
            // invariant culture, so a comma decimal separator cannot collide with the list
            // separators. Example: components 1, 0 and 0 give RGB(1,0,0). GetColor reads the value
            // back through the inherited GetColorPropertyValue, and DefineFontObjectInGLUtility
            // uses that result for the text colour.
            string str = "RGB(" + color.Red.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + color.Green.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + color.Blue.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";

            AddProperty(false, "Color", str, VALUE_TYPE.VALUE_TYPE_STRING);
        }

        public DRARINIXColor GetColor()
        {
            return GetColorPropertyValue();
        }
        #endregion NodeDataObject

        #region ESDataNode


        /// <summary>
        /// This function gets the type of ES data from the class object.
        /// </summary>
        /// <returns></returns>
        public ESDATATYPE GetEsDataType()
        {
            // CreateESDataNode writes this value's name into the esDataType attribute.
            return ESDATATYPE.Pmi;
        }

        /// <summary>
        /// This function gets the type of Data set in the subtype
        /// </summary>
        /// <returns></returns>
        public ESDATASUBTYPE GetEsDataSubtype()
        {
            // Returns the field as last set by SetPMIDetails or by the DataSubType setter.
            return m_ESDataSubType;
        }
        #endregion // ES Data Node


        #region Delete Node

        /// <summary>
        /// This method is used to delete PMIItem node data there by freeing the node from memory.
        /// </summary>
        public void DeleteNodeObjectData()
        {
            // Releases the structure the sub-type makes live, then ends and drops the font handle,
            // then clears the base data. For AnnotationNote, the version comparison picks the same
            // field that loading filled. The list sub-types are named but release nothing, and
            // sub-types with no case, such as GdtPmi, release nothing either.
            switch (m_ESDataSubType)
            {
                case ESDATASUBTYPE.AnnotationNote:
                    // Check for file version. For 11.2, the format differs significantly.
                    int esMajorVersionforSemanticPMI = Convert.ToInt32(GetES3DMajorFormatVersion());
                    if (GeneralUtility.m_MajorFormatVersion > esMajorVersionforSemanticPMI)
                        m_drarinixAttribNote.Release();
                    else
                    {
                        m_drarinixGenericPMIAnno.Release();
                    }
                    break;
                case ESDATASUBTYPE.DatumTarget:
                case ESDATASUBTYPE.Datum:
                    m_drarinixPMIDatum.Release();
                    break;
                case ESDATASUBTYPE.Roughness:
                    m_drarinixPMIRoughness.Release();
                    break;
                case ESDATASUBTYPE.Dimension:
                    m_drarinixPMIDimension.Release();
                    break;
                case ESDATASUBTYPE.AnnotationNotePolyline:
                case ESDATASUBTYPE.DimensionPolyline:
                    m_drarinixPMIPolyLineData.Release();
                    break;
                case ESDATASUBTYPE.CSys:
                    m_drarinixCoOrdinateSystem.Release();
                    break;
                case ESDATASUBTYPE.Points:
                case ESDATASUBTYPE.Axis:
                case ESDATASUBTYPE.Planes:
                    m_drarinixAttribReference.Release();
                    break;
                case ESDATASUBTYPE.DRARINIX_CSYS_LIST:
                case ESDATASUBTYPE.DRARINIX_AXIS_LIST:
                case ESDATASUBTYPE.DRARINIX_PLANE_LIST:
                case ESDATASUBTYPE.DRARINIX_POINTS_LIST:
                case ESDATASUBTYPE.DRARINIX_AREA:
                case ESDATASUBTYPE.DRARINIX_AREA_LIST:
                case ESDATASUBTYPE.DRARINIX_VECTOR:
                case ESDATASUBTYPE.DRARINIX_VECTOR_LIST:
                case ESDATASUBTYPE.DRARINIX_VARIABLE:
                case ESDATASUBTYPE.DRARINIX_VARIABLE_LIST:
                    break;
            }

            // Ending the display before dropping the reference means a later GetDisplayFontHandle
            // builds a fresh font.
            if (m_cDispFontHandle != null)
            {
                m_cDispFontHandle.EndFontDisplay();
                m_cDispFontHandle = null;
            }
            // The inherited clean-up runs last, after the PMI structures are released.
            ClearData();
        }

        #endregion // Delete Node

        #region MoveNode

        /// <summary>
        /// This function moves the reference entities position with the transformation matrix
        /// </summary>
        /// <param name="TransMatrix"></param>
        /// <returns></returns>
        public bool MovePMIReferenceEntities(double[,] TransMatrix)
        {
            // Gets the owning file's detail document through the first tree node, which must be a
            // PMIItemNode under a FileItemNode. New children are created in that document, and
            // ReplaceChild accepts only nodes of m_esDataNode's own document, so the two must be
            // the same document.
            EsDataObject esobj = (this.TreeNodes[0] as PMIItemNode).Parent is FileItemNode ? ((this.TreeNodes[0] as PMIItemNode).Parent as FileItemNode).GetEsDataObject() : null;
            XmlDocument PMIDoc = esobj.GetDetailInfoXMLDocument();
            // A scale of 1.0 means positions change through TransMatrix alone, with no unit
            // conversion.
            double refScaleValue = 1.0;
            // Each case transforms the field first, then finds the existing child by the name its
            // Set...Data method gave it. If no such child exists, the field is still transformed
            // but the XML stays as it was. The method returns true in every case.
            switch (GetEsDataSubtype())
            {
                case ESDATASUBTYPE.AnnotationNote:
                    {
                        // AnnotationNote is moved through the generic annotation field on both
                        // version paths; m_drarinixAttribNote is not touched.
                        m_drarinixGenericPMIAnno = m_drarinixGenericPMIAnno.GetTransformed(TransMatrix, refScaleValue);
                        XmlNode anno = m_esDataNode.SelectSingleNode(GetPMISubTypeAsString(m_drarinixGenericPMIAnno));
                        if (anno != null)
                        {
                            XmlNode gennode = PMIDoc.CreateNode(XmlNodeType.Element, GetPMISubTypeAsString(m_drarinixGenericPMIAnno), null);
                            CreateGenericPMIAnnotationNode(m_drarinixGenericPMIAnno, ref gennode, PMIDoc);
                            // ReplaceChild takes the new node first and the old one second; the
                            // old child leaves the document.
                            m_esDataNode.ReplaceChild(gennode, anno);
                        }
                    }
                    break;
                case ESDATASUBTYPE.Datum:
                case ESDATASUBTYPE.DatumTarget:
                    {
                        // Datum moves transform the whole datum structure, including its nested
                        // annotation. The replacement element is named after the current datum
                        // sub-type.
                        m_drarinixPMIDatum = m_drarinixPMIDatum.GetTransformed(TransMatrix, refScaleValue);
                        XmlNode datum = m_esDataNode.SelectSingleNode(GetPMISubTypeAsString(m_drarinixPMIDatum));
                        if (datum != null)
                        {
                            XmlNode gennode = PMIDoc.CreateNode(XmlNodeType.Element, GetPMISubTypeAsString(m_drarinixPMIDatum), null);
                            CreateGenericPMIDatumNode(m_drarinixPMIDatum, ref gennode, PMIDoc);
                            m_esDataNode.ReplaceChild(gennode, datum);
                        }
                    }
                    break;
                case ESDATASUBTYPE.Roughness:
                    {
                        m_drarinixPMIRoughness = m_drarinixPMIRoughness.GetTransformed(TransMatrix, refScaleValue);
                        XmlNode rough = m_esDataNode.SelectSingleNode(GetPMISubTypeAsString(m_drarinixPMIRoughness));
                        if (rough != null)
                        {
                            XmlNode gennode = PMIDoc.CreateNode(XmlNodeType.Element, GetPMISubTypeAsString(m_drarinixPMIRoughness), null);
                            CreateGenericPMIRoughnessNode(m_drarinixPMIRoughness, ref gennode, PMIDoc);
                            m_esDataNode.ReplaceChild(gennode, rough);
                        }
                    }
                    break;
                case ESDATASUBTYPE.Dimension:
                    {
                        // The replacement is rebuilt from the transformed field by
                        // CreateGenericPMIDimensionNode, so every nested part of the XML is
                        // rewritten, not only the coordinates.
                        m_drarinixPMIDimension = m_drarinixPMIDimension.GetTransformed(TransMatrix, refScaleValue);
                        XmlNode dim = m_esDataNode.SelectSingleNode(GetPMISubTypeAsString(m_drarinixPMIDimension));
                        if (dim != null)
                        {
                            XmlNode gennode = PMIDoc.CreateNode(XmlNodeType.Element, GetPMISubTypeAsString(m_drarinixPMIDimension), null);
                            CreateGenericPMIDimensionNode(m_drarinixPMIDimension, ref gennode, PMIDoc);
                            m_esDataNode.ReplaceChild(gennode, dim);
                        }
                    }
                    break;
                case ESDATASUBTYPE.AnnotationNotePolyline:
                case ESDATASUBTYPE.DimensionPolyline:
                    {
                        m_drarinixPMIPolyLineData = m_drarinixPMIPolyLineData.GetTransformed(TransMatrix, refScaleValue);
                        // Polyline children have a fixed name, so this lookup does not depend on
                        // the sub-type.
                        XmlNode poly = m_esDataNode.SelectSingleNode("Polyline");
                        if (poly != null)
                        {
                            XmlNode xmlPolyLineNode = PMIDoc.CreateNode(XmlNodeType.Element, "Polyline", null);
                            CreatePMIPolyLineData(ref xmlPolyLineNode, PMIDoc);
                            m_esDataNode.ReplaceChild(xmlPolyLineNode, poly);
                        }
                    }
                    break;
                case ESDATASUBTYPE.Points:
                case ESDATASUBTYPE.Axis:
                case ESDATASUBTYPE.Planes:
                    {
                        m_drarinixAttribReference = m_drarinixAttribReference.GetTransformed(TransMatrix, refScaleValue);
                        // Axis, Planes and Points look up the fixed AttribReference name that
                        // SetPMIAttribReferenceData writes.
                        XmlNode attrib = m_esDataNode.SelectSingleNode("AttribReference");
                        if (attrib != null)
                        {
                            XmlNode attribnode = PMIDoc.CreateNode(XmlNodeType.Element, "AttribReference", null);
                            CreateAttribReferenceNode(m_drarinixAttribReference, ref attribnode, PMIDoc);
                            m_esDataNode.ReplaceChild(attribnode, attrib);
                        }
                    }
                    break;
                case ESDATASUBTYPE.CSys:
                    {
                        m_drarinixCoOrdinateSystem = m_drarinixCoOrdinateSystem.GetTransformed(TransMatrix, refScaleValue);
                        // Matches the fixed name used by SetPMICoordinateSystemData.
                        XmlNode csys = m_esDataNode.SelectSingleNode("Co-OrdinateSystem");
                        if (csys != null)
                        {
                            XmlNode csysnode = PMIDoc.CreateNode(XmlNodeType.Element, "Co-OrdinateSystem", null);
                            CreateCoOrdinateSystemNode(m_drarinixCoOrdinateSystem, ref csysnode, PMIDoc);
                            m_esDataNode.ReplaceChild(csysnode, csys);
                        }
                    }
                    break;
            }
            return true;
        }


        #endregion // MoveNode

        #region ES Data

        /// <summary>
        /// Serialises a dimension: the id, sub-type and dimension type as attributes, then a
        /// ViewPlaneDetail child and a DRARINIXDimensionInfo child. GetGenericPMIDimensionData
        /// reads these names back.
        /// </summary>
        private void CreateGenericPMIDimensionNode(ESCCEGenericPMIDimension drarinixPMIDimension, ref XmlNode GenericDimensionNode, XmlDocument detailinfoDoc)
        {
            //strings 
            XmlAttribute DimensionID = detailinfoDoc.CreateAttribute("PMIDimensionID");
            DimensionID.Value = drarinixPMIDimension.DimensionID.ToString();
            GenericDimensionNode.Attributes.Append(DimensionID);

            XmlAttribute PMISubType = detailinfoDoc.CreateAttribute("PMISubType");
            PMISubType.Value = GetPMISubTypeAsString(drarinixPMIDimension);
            GenericDimensionNode.Attributes.Append(PMISubType);

            XmlAttribute dimsType = detailinfoDoc.CreateAttribute("DimensionType");
            // Written as the enum's numeric value; the reader casts the parsed int back to the
            // enum.
            dimsType.Value = ((int)drarinixPMIDimension.DimensionType).ToString();
            GenericDimensionNode.Attributes.Append(dimsType);
            //Text view Plane

            XmlNode DRARINIXDimensionPlaneDetailNode = detailinfoDoc.CreateNode(XmlNodeType.Element, "ViewPlaneDetail", null);
            // Dimensions use the element name ViewPlaneDetail, while annotations and roughness use
            // PMITextViewPlaneDetail. Each reader looks for its own name.
            CreatePMITextViewPlaneDetail(ref DRARINIXDimensionPlaneDetailNode, detailinfoDoc, drarinixPMIDimension.DimensionPlane, drarinixPMIDimension.IsViewNormal);
            GenericDimensionNode.AppendChild(DRARINIXDimensionPlaneDetailNode);

            //Dimension Info

            XmlNode DRARINIXDimensionInfoNode = detailinfoDoc.CreateNode(XmlNodeType.Element, "DRARINIXDimensionInfo", null);
            CreateDimensionInfoXmlNode(ref DRARINIXDimensionInfoNode, detailinfoDoc, drarinixPMIDimension.DimensionInfo);
            GenericDimensionNode.AppendChild(DRARINIXDimensionInfoNode);
        }

        /// <summary>
        /// Writes the dual-text position as an attribute and six children. GetDimensionInfo finds
        /// each child by name, so their order does not matter to the reader, but each name must
        /// match.
        /// </summary>
        private void CreateDimensionInfoXmlNode(ref XmlNode drarinixDimensionInfoNode, XmlDocument detailinfoDoc, ESCCEDimensionInfo drariNixDimensionInfo)
        {
            //main text
            XmlNode DRARINIXDimensionInfoMainText = detailinfoDoc.CreateNode(XmlNodeType.Element, "DRARINIXDimMainText", null);
            CreateDimensionTextInfoNode(ref DRARINIXDimensionInfoMainText, detailinfoDoc, drariNixDimensionInfo.drarinixDimMainText);
            drarinixDimensionInfoNode.AppendChild(DRARINIXDimensionInfoMainText);

            //Flag
            XmlAttribute TextPositionFlag = detailinfoDoc.CreateAttribute("DRARINIXDimensionTextDualPosition");
            TextPositionFlag.Value = ((int)drariNixDimensionInfo.drarinixDimensionTextDualPos).ToString();
            drarinixDimensionInfoNode.Attributes.Append(TextPositionFlag);

            //dual text
            XmlNode DRARINIXDimensionInfoDualText = detailinfoDoc.CreateNode(XmlNodeType.Element, "DRARINIXDimDualText", null);
            CreateDimensionTextInfoNode(ref DRARINIXDimensionInfoDualText, detailinfoDoc, drariNixDimensionInfo.drarinixDimDualText);
            drarinixDimensionInfoNode.AppendChild(DRARINIXDimensionInfoDualText);

            //main Text Tolerence
            XmlNode DRARINIXDimensionInfoMainTextTol = detailinfoDoc.CreateNode(XmlNodeType.Element, "DRARINIXDimMainTextTol", null);
            CreateDimensionTolerenceInfoNode(ref DRARINIXDimensionInfoMainTextTol, detailinfoDoc, drariNixDimensionInfo.drarinixDimMainTol);
            drarinixDimensionInfoNode.AppendChild(DRARINIXDimensionInfoMainTextTol);

            //dual Text Tolerence
            XmlNode DRARINIXDimensionInfoDualTextTol = detailinfoDoc.CreateNode(XmlNodeType.Element, "DRARINIXDimDualTextTol", null);
            CreateDimensionTolerenceInfoNode(ref DRARINIXDimensionInfoDualTextTol, detailinfoDoc, drariNixDimensionInfo.drarinixDimDualTol);
            drarinixDimensionInfoNode.AppendChild(DRARINIXDimensionInfoDualTextTol);

            //Dimension line details
            XmlNode DRARINIXDimensionInfoLineDetails = detailinfoDoc.CreateNode(XmlNodeType.Element, "DRARINIXDimLineDetail", null);
            CreeateDimensionLineDetailNode(ref DRARINIXDimensionInfoLineDetails, detailinfoDoc, drariNixDimensionInfo.drarinixDimLineDetail);
            drarinixDimensionInfoNode.AppendChild(DRARINIXDimensionInfoLineDetails);

            //Dimension extension line details
            XmlNode DRARINIXDimensionInfoExtLineDetails = detailinfoDoc.CreateNode(XmlNodeType.Element, "DRARINIXDimExtensionLineDetail", null);
            CreateDimensionExtensionLineDetailNode(ref DRARINIXDimensionInfoExtLineDetails, detailinfoDoc, drariNixDimensionInfo.drarinixDimExtensionLineDetail);
            drarinixDimensionInfoNode.AppendChild(DRARINIXDimensionInfoExtLineDetails);
        }

        /// <summary>
        /// Writes four scalars as attributes. DisplayUnit, IsDecimal and AngleDisplayFactor are
        /// read back with Convert.ToInt32 and PrecisionValue with XMLUtil.ParseCoordinate, so only
        /// PrecisionValue may carry a fraction.
        /// </summary>
        private void CreateDimensionTextFormatData(ref XmlNode drarinixDimTextFormatNode, XmlDocument detailinfoDoc, ESCCEDimensionTextFormat eSCCEDimensionTextFormat)
        {
            // Display Unit
            XmlAttribute Unit = detailinfoDoc.CreateAttribute("DisplayUnit");
            Unit.Value = ((int)eSCCEDimensionTextFormat.DimDisplayUnit).ToString();
            drarinixDimTextFormatNode.Attributes.Append(Unit);

            //IsDecimal
            XmlAttribute IsDecimal = detailinfoDoc.CreateAttribute("IsDecimal");
            IsDecimal.Value = eSCCEDimensionTextFormat.IsDecimal.ToString();
            drarinixDimTextFormatNode.Attributes.Append(IsDecimal);

            //Precision Value
            XmlAttribute Precision = detailinfoDoc.CreateAttribute("PrecisionValue");
            Precision.Value = eSCCEDimensionTextFormat.PrecisionValue.ToString();
            drarinixDimTextFormatNode.Attributes.Append(Precision);

            //Angle Factor
            XmlAttribute Angle = detailinfoDoc.CreateAttribute("AngleDisplayFactor");
            Angle.Value = eSCCEDimensionTextFormat.AngleDisplayFactor.ToString();
            drarinixDimTextFormatNode.Attributes.Append(Angle);
        }

        /// <summary>
        /// Thickness and slant go in as attributes, followed by the first, second and funnel
        /// children that GetDimensionExtLineDetail looks up by name.
        /// </summary>
        private void CreateDimensionExtensionLineDetailNode(ref XmlNode drarinixDimExtensionLineDetailNode, XmlDocument detailinfoDoc, ESCCEDimensionExtensionLineInfo drariNixDimensionExtensionLineInfo)
        {
            //thickness
            XmlAttribute thickness = detailinfoDoc.CreateAttribute("DimExtensionLineThickness");
            thickness.Value = drariNixDimensionExtensionLineInfo.drarinixDimExtLineThickness.ToString();
            drarinixDimExtensionLineDetailNode.Attributes.Append(thickness);

            //slant 
            XmlAttribute Slant = detailinfoDoc.CreateAttribute("DimExtensionLineSlant");
            Slant.Value = drariNixDimensionExtensionLineInfo.drarinixDimExtLineSlant.ToString();
            drarinixDimExtensionLineDetailNode.Attributes.Append(Slant);

            //first extension line
            XmlNode FirstExtLine = detailinfoDoc.CreateNode(XmlNodeType.Element, "DimensionFirstExtLine", null);
            CreateExtensionLineCollectionNode(ref FirstExtLine, detailinfoDoc, drariNixDimensionExtensionLineInfo.drarinixDimFirstExtLine);
            drarinixDimExtensionLineDetailNode.AppendChild(FirstExtLine);

            //second extension line
            XmlNode SecondExtLine = detailinfoDoc.CreateNode(XmlNodeType.Element, "DimensionSecondExtLine", null);
            CreateExtensionLineCollectionNode(ref SecondExtLine, detailinfoDoc, drariNixDimensionExtensionLineInfo.drarinixDimSecondExtLine);
            drarinixDimExtensionLineDetailNode.AppendChild(SecondExtLine);

            // Funnel details
            XmlNode DimFunnelExtLine = detailinfoDoc.CreateNode(XmlNodeType.Element, "DimensionFunnelExtLine", null);
            CreateExtensionFunnelNode(ref DimFunnelExtLine, detailinfoDoc, drariNixDimensionExtensionLineInfo.drarinixDimeExtFunnel);
            drarinixDimExtensionLineDetailNode.AppendChild(DimFunnelExtLine);
        }

        /// <summary>
        /// HasFunnel is always written, and the five funnel details follow only when it is 1. The
        /// reader zeroes those details when HasFunnel is 0. For other values, such as 2, the reader
        /// finds no details and leaves them at their defaults.
        /// </summary>
        private void CreateExtensionFunnelNode(ref XmlNode DimFunnelExtLineNode, XmlDocument detailinfoDoc, ESCCEExtensionFunnel drariNixExtensionFunnel)
        {
            XmlAttribute HasFunnel = detailinfoDoc.CreateAttribute("HasFunnel");
            HasFunnel.Value = drariNixExtensionFunnel.HasFunnel.ToString();
            DimFunnelExtLineNode.Attributes.Append(HasFunnel);
            if (drariNixExtensionFunnel.HasFunnel == 1)
            {
                XmlAttribute Height = detailinfoDoc.CreateAttribute("ExtensionFunnelHeight");
                Height.Value = drariNixExtensionFunnel.drarinixExtFunnelHeight.ToString();
                DimFunnelExtLineNode.Attributes.Append(Height);

                XmlAttribute Angle = detailinfoDoc.CreateAttribute("ExtensionFunnelAngle");
                Angle.Value = drariNixExtensionFunnel.drarinixExtFunnelAngle.ToString();
                DimFunnelExtLineNode.Attributes.Append(Angle);

                XmlAttribute Width = detailinfoDoc.CreateAttribute("ExtensionFunnelWidth");
                Width.Value = drariNixExtensionFunnel.drarinixExtFunnelWidth.ToString();
                DimFunnelExtLineNode.Attributes.Append(Width);

                XmlAttribute Mode = detailinfoDoc.CreateAttribute("ExtensionFunnelMode");
                Mode.Value = drariNixExtensionFunnel.drarinixExtFunnelMode.ToString();
                DimFunnelExtLineNode.Attributes.Append(Mode);

                XmlAttribute Side = detailinfoDoc.CreateAttribute("ExtensionFunnelSide");
                Side.Value = ((int)drariNixExtensionFunnel.drarinixDimExtFunnelSide).ToString();
                DimFunnelExtLineNode.Attributes.Append(Side);
            }
        }

        /// <summary>
        /// Writes the flags, association and point count as attributes, then one ExtensionPoints_i
        /// child per point. GetDimensionExtensionDetails fetches children by these exact names, so
        /// a count of 3 means ExtensionPoints_0 to ExtensionPoints_2.
        /// </summary>
        private unsafe void CreateExtensionLineCollectionNode(ref XmlNode xmlNode, XmlDocument detailinfoDoc, ESCCEExtensionLine drariNixExtensionLine)
        {
            XmlAttribute visible = detailinfoDoc.CreateAttribute("IsVisible");
            visible.Value = drariNixExtensionLine.IsVisible.ToString();
            xmlNode.Attributes.Append(visible);

            XmlAttribute isBlank = detailinfoDoc.CreateAttribute("IsBlank");
            isBlank.Value = drariNixExtensionLine.IsBlank.ToString();
            xmlNode.Attributes.Append(isBlank);

            XmlAttribute isOverRun = detailinfoDoc.CreateAttribute("IsOverRun");
            isOverRun.Value = drariNixExtensionLine.IsOverrun.ToString();
            xmlNode.Attributes.Append(isOverRun);

            XmlAttribute assoEntTyp = detailinfoDoc.CreateAttribute("AssocationEntityType");
            assoEntTyp.Value = ((int)drariNixExtensionLine.AssocEntityType).ToString();
            xmlNode.Attributes.Append(assoEntTyp);

            XmlAttribute entityID = detailinfoDoc.CreateAttribute("AssociationEntityId");
            entityID.Value = drariNixExtensionLine.AssocEntityID.ToString();
            xmlNode.Attributes.Append(entityID);

            XmlAttribute NoOfPoints = detailinfoDoc.CreateAttribute("NoExtensionPoints");
            NoOfPoints.Value = drariNixExtensionLine.NoExtLinePoint.ToString();
            xmlNode.Attributes.Append(NoOfPoints);

            // The array only holds references while the children are appended and is dropped
            // afterwards. The loop reads NoExtLinePoint entries from ExtLinePoints.
            XmlNode[] arrNodes = new XmlNode[drariNixExtensionLine.NoExtLinePoint];
            for (int i = 0; i < drariNixExtensionLine.NoExtLinePoint; i++)
            {
                arrNodes[i] = detailinfoDoc.CreateNode(XmlNodeType.Element, "ExtensionPoints_" + i.ToString(), null);
                CreateDRARINIXPointXmlNode(ref arrNodes[i], detailinfoDoc, drariNixExtensionLine.ExtLinePoints[i]);
                xmlNode.AppendChild(arrNodes[i]);
            }
            arrNodes = null;
        }

        /// <summary>
        /// The end-point element is appended only when there are points and the pointer is
        /// non-null. Otherwise no DimensionLineEndPoint exists, and the reader leaves the count at
        /// its default. End points reuse the ExtensionPoints_i naming, which
        /// GetDimensionInfoLineDetail also uses.
        /// </summary>
        private unsafe void CreeateDimensionLineDetailNode(ref XmlNode drarinixDimLineDetail, XmlDocument detailinfoDoc, ESCCEDimensionLineInfo drariNixDimensionLineInfo)
        {
            XmlNode DimensionLineEndPoint = detailinfoDoc.CreateNode(XmlNodeType.Element, "DimensionLineEndPoint", null);
            XmlAttribute NoOfPoints = detailinfoDoc.CreateAttribute("NoDimensionLinePoint");
            NoOfPoints.Value = drariNixDimensionLineInfo.NoDimensionPoint.ToString();
            DimensionLineEndPoint.Attributes.Append(NoOfPoints);
            if (drariNixDimensionLineInfo.NoDimensionPoint > 0 && 0 != (ulong)drariNixDimensionLineInfo.DimEndPoints)
            {
                XmlNode[] arrDimLinenodes = new XmlNode[drariNixDimensionLineInfo.NoDimensionPoint];
                for (int i = 0; i < drariNixDimensionLineInfo.NoDimensionPoint; i++)
                {
                    arrDimLinenodes[i] = detailinfoDoc.CreateNode(XmlNodeType.Element, "ExtensionPoints_" + i.ToString(), null);
                    CreateDRARINIXPointXmlNode(ref arrDimLinenodes[i], detailinfoDoc, drariNixDimensionLineInfo.DimEndPoints[i]);
                    DimensionLineEndPoint.AppendChild(arrDimLinenodes[i]);
                }
                arrDimLinenodes = null;
                drarinixDimLineDetail.AppendChild(DimensionLineEndPoint);
            }

            // The centre point is written only when it has points; the reader keeps its default
            // when the element is absent.
            if (drariNixDimensionLineInfo.DimCenterPoint.DRARINIXNoPoints > 0)
            {
                XmlNode DimensionLineCenterPoint = detailinfoDoc.CreateNode(XmlNodeType.Element, "DimensionLineCenterPoint", null);
                CreateDRARINIXPointXmlNode(ref DimensionLineCenterPoint, detailinfoDoc, drariNixDimensionLineInfo.DimCenterPoint);
                drarinixDimLineDetail.AppendChild(DimensionLineCenterPoint);
            }

            // The sector type is written as a number. DimensionLineIsPrefixSuffixKnown follows as
            // another attribute on the same element.
            XmlAttribute DimensionLineSectorType = detailinfoDoc.CreateAttribute("DimensionLineSectorType");
            DimensionLineSectorType.Value = ((int)drariNixDimensionLineInfo.DimSectorType).ToString();
            drarinixDimLineDetail.Attributes.Append(DimensionLineSectorType);

            XmlNode DimensionLineRepresentation = detailinfoDoc.CreateNode(XmlNodeType.Element, "DimensionLineRepresentation", null);
            CreateDimensionLineRepresentation(ref DimensionLineRepresentation, detailinfoDoc, drariNixDimensionLineInfo.DimLineRepresentation);
            drarinixDimLineDetail.AppendChild(DimensionLineRepresentation);

            XmlAttribute isPrefixSuffixKnown = detailinfoDoc.CreateAttribute("DimensionLineIsPrefixSuffixKnown");
            isPrefixSuffixKnown.Value = drariNixDimensionLineInfo.IsPrefixSufixKnown.ToString();
            drarinixDimLineDetail.Attributes.Append(isPrefixSuffixKnown);

            // Both arrows go through CreateArrowCollectionNode, and GetDimensionArrowDetails reads
            // each one back by these names.
            XmlNode PrefixArrow = detailinfoDoc.CreateNode(XmlNodeType.Element, "DimensionLinePrefixArrow", null);
            CreateArrowCollectionNode(ref PrefixArrow, detailinfoDoc, drariNixDimensionLineInfo.DimLinePreFixSideArrow);
            drarinixDimLineDetail.AppendChild(PrefixArrow);

            XmlNode SuffixArrow = detailinfoDoc.CreateNode(XmlNodeType.Element, "DimensionLineSuffixArrow", null);
            CreateArrowCollectionNode(ref SuffixArrow, detailinfoDoc, drariNixDimensionLineInfo.DimLineSufFixSideArrow);
            drarinixDimLineDetail.AppendChild(SuffixArrow);
        }

        /// <summary>
        /// The flag is always written; leader angle, style and arrow type follow only when it is 1.
        /// The reader resets those three to zero and NONE when the flag is 0.
        /// </summary>
        private void CreateDimensionLineRepresentation(ref XmlNode DimLineRepresentation, XmlDocument detailinfoDoc, ESCCEDimensionLineRepresentation drariNixDimensionLineRepresentation)
        {
            XmlAttribute hasDimRep = detailinfoDoc.CreateAttribute("HasDimensionLineRep");
            hasDimRep.Value = drariNixDimensionLineRepresentation.HasDimensionLineRepresentation.ToString();
            DimLineRepresentation.Attributes.Append(hasDimRep);
            if (drariNixDimensionLineRepresentation.HasDimensionLineRepresentation == 1)
            {
                XmlAttribute DimRepAngle = detailinfoDoc.CreateAttribute("DimensionLineRepLeaderAngle");
                DimRepAngle.Value = drariNixDimensionLineRepresentation.DimLineLeaderAngle.ToString();
                DimLineRepresentation.Attributes.Append(DimRepAngle);

                XmlAttribute DimRepStyle = detailinfoDoc.CreateAttribute("DimensionLineStyle");
                DimRepStyle.Value = ((int)drariNixDimensionLineRepresentation.DRARINIXDimLineStyle).ToString();
                DimLineRepresentation.Attributes.Append(DimRepStyle);

                XmlAttribute DimRepArrowType = detailinfoDoc.CreateAttribute("DimensionLineArrowType");
                DimRepArrowType.Value = ((int)drariNixDimensionLineRepresentation.DRARINIXDimLineArrowType).ToString();
                DimLineRepresentation.Attributes.Append(DimRepArrowType);
            }
        }

        /// <summary>
        /// When HasTolerence is 1, this writes the values as DimensionTolerenceValue_i attributes
        /// of one child, the text-line count, one DimensionTolTextColl_i child per line, and the
        /// tolerance type. For any other flag only the flag is written. The reader checks each
        /// value attribute's name against its position.
        /// </summary>
        private unsafe void CreateDimensionTolerenceInfoNode(ref XmlNode drarinixDimTextTolNode, XmlDocument detailinfoDoc, ESCCEDimensionTolerenceInfo drariNixDimensionTolerenceInfo)
        {
            XmlAttribute DimHasTol = detailinfoDoc.CreateAttribute("DimensionHasTolerence");
            DimHasTol.Value = drariNixDimensionTolerenceInfo.HasTolerence.ToString();
            drarinixDimTextTolNode.Attributes.Append(DimHasTol);
            if (drariNixDimensionTolerenceInfo.HasTolerence == 1)
            {
                XmlNode DimTolValue = detailinfoDoc.CreateNode(XmlNodeType.Element, "DimensionTolerenceValue", null);
                // Sized from the managed TolerenceValue array, so its length, not a count field,
                // decides how many values appear.
                XmlAttribute[] tolValue = new XmlAttribute[drariNixDimensionTolerenceInfo.TolerenceValue.Length];
                for (int i = 0; i < drariNixDimensionTolerenceInfo.TolerenceValue.Length; i++)
                {
                    tolValue[i] = detailinfoDoc.CreateAttribute("DimensionTolerenceValue_" + i.ToString());
                    tolValue[i].Value = drariNixDimensionTolerenceInfo.TolerenceValue[i].ToString();
                    DimTolValue.Attributes.Append(tolValue[i]);
                }
                drarinixDimTextTolNode.AppendChild(DimTolValue);

                XmlAttribute DimTolNoText = detailinfoDoc.CreateAttribute("DimensionTolNoText");
                DimTolNoText.Value = drariNixDimensionTolerenceInfo.NoTolTextLine.ToString();
                drarinixDimTextTolNode.Attributes.Append(DimTolNoText);

                // Only a positive count writes line children. The reader allocates from
                // DimensionTolNoText, so that count and the number of children must agree.
                if (drariNixDimensionTolerenceInfo.NoTolTextLine > 0)
                {
                    XmlNode[] arrDimTolNodes = new XmlNode[drariNixDimensionTolerenceInfo.NoTolTextLine];
                    for (int i = 0; i < drariNixDimensionTolerenceInfo.NoTolTextLine; i++)
                    {
                        arrDimTolNodes[i] = detailinfoDoc.CreateNode(XmlNodeType.Element, "DimensionTolTextColl_" + i.ToString(), null);
                        CreatePMITextCollectionNode(ref arrDimTolNodes[i], detailinfoDoc, drariNixDimensionTolerenceInfo.TolTextLineCollection[i]);
                        drarinixDimTextTolNode.AppendChild(arrDimTolNodes[i]);
                    }
                }

                XmlAttribute TolType = detailinfoDoc.CreateAttribute("DimensionTolerenceType");
                TolType.Value = ((int)drariNixDimensionTolerenceInfo.DimTolType).ToString();
                drarinixDimTextTolNode.Attributes.Append(TolType);
            }
        }

        /// <summary>
        /// Writes NoText and the position flag, one DimensionTextColl_i child per entry, then frame
        /// and format children. With NoText 0 no text children appear, and the reader sets the
        /// collection to null.
        /// </summary>
        private unsafe void CreateDimensionTextInfoNode(ref XmlNode drarinixDimTextDetailNode, XmlDocument detailinfoDoc, ESCCEDimensionTextInfo drariNixDimensionTextInfo)
        {
            XmlAttribute NoText = detailinfoDoc.CreateAttribute("DimensionNoText");
            NoText.Value = drariNixDimensionTextInfo.NoText.ToString();
            drarinixDimTextDetailNode.Attributes.Append(NoText);

            XmlAttribute flag = detailinfoDoc.CreateAttribute("DimensionTextPosition");
            flag.Value = drariNixDimensionTextInfo.DimTextPositionFlag.ToString();
            drarinixDimTextDetailNode.Attributes.Append(flag);

            XmlNode[] arrDimTextNodes = new XmlNode[drariNixDimensionTextInfo.NoText];
            for (int i = 0; i < drariNixDimensionTextInfo.NoText; i++)
            {
                arrDimTextNodes[i] = detailinfoDoc.CreateNode(XmlNodeType.Element, "DimensionTextColl_" + i.ToString(), null);
                CreatePMITextCollectionNode(ref arrDimTextNodes[i], detailinfoDoc, drariNixDimensionTextInfo.DimTextCollection[i]);
                drarinixDimTextDetailNode.AppendChild(arrDimTextNodes[i]);
            }

            XmlNode FrameDetails = detailinfoDoc.CreateNode(XmlNodeType.Element, "DimensionTextFrameDetail", null);
            CreateDimensionFrameDetailNode(ref FrameDetails, detailinfoDoc, drariNixDimensionTextInfo.DimFrameDet);
            drarinixDimTextDetailNode.AppendChild(FrameDetails);

            XmlNode FormatDetails = detailinfoDoc.CreateNode(XmlNodeType.Element, "DRARINIXDimTextFormatData", null);
            CreateDimensionTextFormatData(ref FormatDetails, detailinfoDoc, drariNixDimensionTextInfo.drarinixDimTextFormat);
            drarinixDimTextDetailNode.AppendChild(FormatDetails);
        }

        /// <summary>
        /// The flag is always written; frame type, frame detail and group detail follow only when
        /// it is 1. The reader resets them to NONE when the flag is 0.
        /// </summary>
        private void CreateDimensionFrameDetailNode(ref XmlNode drarinixDimFrameDetailNode, XmlDocument detailinfoDoc, ESCCEDimensionFrame drariNixDimensionFrame)
        {
            XmlAttribute HasDimf = detailinfoDoc.CreateAttribute("DimensionTextHasFrame");
            HasDimf.Value = drariNixDimensionFrame.HasDimFrame.ToString();
            drarinixDimFrameDetailNode.Attributes.Append(HasDimf);
            if (drariNixDimensionFrame.HasDimFrame == 1)
            {
                XmlAttribute type = detailinfoDoc.CreateAttribute("DimensionTextFrameType");
                type.Value = ((int)drariNixDimensionFrame.DimFrameType).ToString();
                drarinixDimFrameDetailNode.Attributes.Append(type);

                XmlAttribute textframe = detailinfoDoc.CreateAttribute("DimensionTextFrameDetail");
                textframe.Value = ((int)drariNixDimensionFrame.DimTextFrameDet).ToString();
                drarinixDimFrameDetailNode.Attributes.Append(textframe);

                XmlAttribute textGroup = detailinfoDoc.CreateAttribute("DimensionTextGroupDetail");
                textGroup.Value = ((int)drariNixDimensionFrame.DimTextGroupDet).ToString();
                drarinixDimFrameDetailNode.Attributes.Append(textGroup);
            }
        }

        /// <summary>
        /// Writes five scalars as attributes, then an ArrowLocation child. A location with no
        /// points is marked by the text null inside ArrowLocation, which GetDimensionArrowDetails
        /// compares against InnerXml.
        /// </summary>
        private void CreateArrowCollectionNode(ref XmlNode xmlNode, XmlDocument detailinfoDoc, ESCCEArrowDetails drariNixArrowDetails)
        {
            XmlAttribute arrowType = detailinfoDoc.CreateAttribute("ArrowType");
            arrowType.Value = ((int)drariNixArrowDetails.ArrowType).ToString();
            xmlNode.Attributes.Append(arrowType);

            XmlAttribute arrowAngle = detailinfoDoc.CreateAttribute("ArrowAngle");
            arrowAngle.Value = drariNixArrowDetails.Angle.ToString();
            xmlNode.Attributes.Append(arrowAngle);

            XmlAttribute arrowIncludedAngle = detailinfoDoc.CreateAttribute("ArrowIncludedAngle");
            arrowIncludedAngle.Value = drariNixArrowDetails.IncludedAngle.ToString();
            xmlNode.Attributes.Append(arrowIncludedAngle);

            XmlAttribute arrowHeight = detailinfoDoc.CreateAttribute("ArrowHeight");
            arrowHeight.Value = drariNixArrowDetails.Height.ToString();
            xmlNode.Attributes.Append(arrowHeight);

            XmlAttribute arrowWidth = detailinfoDoc.CreateAttribute("ArrowWidth");
            arrowWidth.Value = drariNixArrowDetails.Width.ToString();
            xmlNode.Attributes.Append(arrowWidth);

            XmlNode arrow = detailinfoDoc.CreateNode(XmlNodeType.Element, "ArrowLocation", null);
            if (drariNixArrowDetails.location.DRARINIXNoPoints > 0)
            {
                CreateDRARINIXPointXmlNode(ref arrow, detailinfoDoc, drariNixArrowDetails.location);
            }
            else
            {
                arrow.InnerXml = "null";
            }
            xmlNode.AppendChild(arrow);
        }

        /// <summary>
        /// Nests the generic annotation under DatumGeneric, then the lower text lines under
        /// PMIDatumLowerText with their count, then one PMIDatumLeaderPosition_i attribute per
        /// leader. The leader count comes from the nested annotation, so DRARINIX_LeaderPosition
        /// must hold at least CCEPMI_NoLeader values.
        /// </summary>
        private unsafe void CreateGenericPMIDatumNode(ESCCEGenericPMIDatum drarinixDatumData, ref XmlNode GenericDatumNode, XmlDocument detailinfoDoc)
        {
            XmlNode DatumAnnotationNode = detailinfoDoc.CreateNode(XmlNodeType.Element, "DatumGeneric", null);
            // The nested annotation writes its own PMISubType. GetPMISubTypeAsString accepts
            // annotation objects for Datum and DatumTarget, so the nested annotation carries the
            // datum's name.
            CreateGenericPMIAnnotationNode(drarinixDatumData.DatumGeneric, ref DatumAnnotationNode, detailinfoDoc);
            GenericDatumNode.AppendChild(DatumAnnotationNode);

            XmlNode DatumLowerTextNode = detailinfoDoc.CreateNode(XmlNodeType.Element, "PMIDatumLowerText", null);
            XmlAttribute noLowerText = detailinfoDoc.CreateAttribute("PMIDatumNoLowerText");
            noLowerText.Value = drarinixDatumData.CCEPMI_NoTextLineCollection_Lower.ToString();
            DatumLowerTextNode.Attributes.Append(noLowerText);
            XmlNode[] arrNodes;
            arrNodes = new XmlNode[drarinixDatumData.CCEPMI_NoTextLineCollection_Lower];

            for (int i = 0; i < drarinixDatumData.CCEPMI_NoTextLineCollection_Lower; i++)
            {
                arrNodes[i] = detailinfoDoc.CreateNode(XmlNodeType.Element, "PMIDatumLowerText_" + i.ToString(), null);
                CreatePMITextCollectionNode(ref arrNodes[i], detailinfoDoc, drarinixDatumData.CCEPMI_TextLineCollection_Lower[i]);
                DatumLowerTextNode.AppendChild(arrNodes[i]);
            }
            GenericDatumNode.AppendChild(DatumLowerTextNode);
            arrNodes = null;


            XmlNode DatumLeaderNode = detailinfoDoc.CreateNode(XmlNodeType.Element, "PMIDatumLeaderCollection", null);
            XmlAttribute[] leaderpos;
            // The array has one slot per leader of the nested annotation; a count of 0 writes an
            // empty PMIDatumLeaderCollection.
            leaderpos = new XmlAttribute[drarinixDatumData.DatumGeneric.CCEPMI_NoLeader];
            for (int i = 0; i < drarinixDatumData.DatumGeneric.CCEPMI_NoLeader; i++)
            {
                leaderpos[i] = detailinfoDoc.CreateAttribute("PMIDatumLeaderPosition_" + i.ToString());
                // Read through an int pointer, so each position is written as an integer.
                // GetGenericPMIDatum stores them back the same way, one per attribute in document
                // order.
                leaderpos[i].Value = ((int*)drarinixDatumData.DRARINIX_LeaderPosition)[i].ToString();
                DatumLeaderNode.Attributes.Append(leaderpos[i]);
            }
            GenericDatumNode.AppendChild(DatumLeaderNode);
        }


        /// <summary>
        /// Writes PMISubType, an association child, the inverted flag and the view plane. It then
        /// writes a text-detail child with the anchoring, the symbols and nine text-line groups,
        /// and a leader child holding both leaders and tails. GetGenericPMIRoughness reads the same
        /// names.
        /// </summary>
        private unsafe void CreateGenericPMIRoughnessNode(ESCCEGenericPMIRoughness drarinixPMIRoughness, ref XmlNode GenericRoughnessNode, XmlDocument detailinfoDoc)
        {
            XmlAttribute PMISubType = detailinfoDoc.CreateAttribute("PMISubType");
            PMISubType.Value = GetPMISubTypeAsString(drarinixPMIRoughness);
            GenericRoughnessNode.Attributes.Append(PMISubType);

            XmlNode AssociationNode = detailinfoDoc.CreateNode(XmlNodeType.Element, "PMIAssociation_Detail", null);

            //association Details
            XmlAttribute asstype = detailinfoDoc.CreateAttribute("EntityType");
            asstype.Value = drarinixPMIRoughness.CCEPMI_Associated_EntityType.ToString();
            AssociationNode.Attributes.Append(asstype);

            XmlAttribute EntityID = detailinfoDoc.CreateAttribute("EntityID");
            EntityID.Value = drarinixPMIRoughness.CCEPMI_Associated_EntityID.ToString();
            AssociationNode.Attributes.Append(EntityID);

            GenericRoughnessNode.AppendChild(AssociationNode);

            XmlAttribute IsInverted = detailinfoDoc.CreateAttribute("CCEPMIRoughnessIsInverted");
            IsInverted.Value = drarinixPMIRoughness.CCEPMI_IsRoughnessInverted.ToString();
            GenericRoughnessNode.Attributes.Append(IsInverted);

            XmlNode ViewPlane = detailinfoDoc.CreateNode(XmlNodeType.Element, "PMITextViewPlaneDetail", null);
            CreatePMITextViewPlaneDetail(ref ViewPlane, detailinfoDoc, drarinixPMIRoughness.CCEPMI_ViewPlane, drarinixPMIRoughness.CCEPMI_IsViewNormal);
            GenericRoughnessNode.AppendChild(ViewPlane);

            XmlNode PMIRoughnessText = detailinfoDoc.CreateNode(XmlNodeType.Element, "CCEPMIRoughnessTextDetail", null);

            //anchoring properties
            XmlAttribute anchorPos = detailinfoDoc.CreateAttribute("AnchorPosition");
            anchorPos.Value = ((int)drarinixPMIRoughness.CCEPMI_Roughness_AnchorPosition).ToString();
            PMIRoughnessText.Attributes.Append(anchorPos);

            XmlNode anchorPoint = detailinfoDoc.CreateNode(XmlNodeType.Element, "RoughnessLocation", null);
            // A null anchor pointer yields an empty RoughnessLocation element. On reading, any
            // RoughnessLocation element gets three doubles allocated and filled from whichever of
            // X, Y and Z are present.
            if (0 != (ulong)drarinixPMIRoughness.CCEPMI_Roughness_AnchorPoint)
            {
                CreatePointXMLNodeAttrib(ref anchorPoint, drarinixPMIRoughness.CCEPMI_Roughness_AnchorPoint, detailinfoDoc);
            }
            PMIRoughnessText.AppendChild(anchorPoint);

            XmlNode textDirection = detailinfoDoc.CreateNode(XmlNodeType.Element, "RoughnessTextDirection", null);
            if (0 != (ulong)drarinixPMIRoughness.CCEPMI_Roughness_Direction)
            {
                CreatePointXMLNodeAttrib(ref textDirection, drarinixPMIRoughness.CCEPMI_Roughness_Direction, detailinfoDoc);
            }
            PMIRoughnessText.AppendChild(textDirection);

            //Roughness symbol
            XmlAttribute roughseSymbol = detailinfoDoc.CreateAttribute("RougnessSymbol");
            roughseSymbol.Value = ((int)drarinixPMIRoughness.CCEPMI_Roughness_Symbol).ToString();
            PMIRoughnessText.Attributes.Append(roughseSymbol);

            //MaxLimit
            XmlNode maxLimit = detailinfoDoc.CreateNode(XmlNodeType.Element, "RoughnessTextMaximum", null);
            CreateCCEPMITextLinedetails(ref maxLimit, detailinfoDoc, drarinixPMIRoughness.CCEPMI_Roughness_Text_MaxLimit);
            PMIRoughnessText.AppendChild(maxLimit);

            //MinLimit
            XmlNode minLimit = detailinfoDoc.CreateNode(XmlNodeType.Element, "RoughnessTextMinimum", null);
            CreateCCEPMITextLinedetails(ref minLimit, detailinfoDoc, drarinixPMIRoughness.CCEPMI_Roughness_Text_MinLimit);
            PMIRoughnessText.AppendChild(minLimit);

            //Machining allowance
            XmlNode machining = detailinfoDoc.CreateNode(XmlNodeType.Element, "RoughnessTextMachiningAllowance", null);
            CreateCCEPMITextLinedetails(ref machining, detailinfoDoc, drarinixPMIRoughness.CCEPMI_Roughness_Text_MachiningAllowance);
            PMIRoughnessText.AppendChild(machining);

            //Treatment
            XmlNode treaetment = detailinfoDoc.CreateNode(XmlNodeType.Element, "RoughnessTextTreatment", null);
            CreateCCEPMITextLinedetails(ref treaetment, detailinfoDoc, drarinixPMIRoughness.CCEPMI_Roughness_Text_Treatment);
            PMIRoughnessText.AppendChild(treaetment);

            //SurfaceLayer
            XmlAttribute layer = detailinfoDoc.CreateAttribute("RoughnessTextSurfaceLaySymbol");
            layer.Value = ((int)drarinixPMIRoughness.CCEPMI_Roughness_SurfaceLaySymbol).ToString();
            PMIRoughnessText.Attributes.Append(layer);

            //User defined
            XmlNode userDefined = detailinfoDoc.CreateNode(XmlNodeType.Element, "RoughnessTextUserDefined", null);
            CreateCCEPMITextLinedetails(ref userDefined, detailinfoDoc, drarinixPMIRoughness.CCEPMI_Roughness_SurfaceLay_TextUserDefined);
            PMIRoughnessText.AppendChild(userDefined);

            //other
            XmlNode other = detailinfoDoc.CreateNode(XmlNodeType.Element, "RoughnessTextOther", null);
            CreateCCEPMITextLinedetails(ref other, detailinfoDoc, drarinixPMIRoughness.CCEPMI_Roughness_Text_Other);
            PMIRoughnessText.AppendChild(other);

            //first cut-off
            XmlNode firstCutOff = detailinfoDoc.CreateNode(XmlNodeType.Element, "RoughnessTextFirstCutoff", null);
            CreateCCEPMITextLinedetails(ref firstCutOff, detailinfoDoc, drarinixPMIRoughness.CCEPMI_Roughness_Text_FirstCutoff);
            PMIRoughnessText.AppendChild(firstCutOff);

            //Second cut-off
            XmlNode secondCutOff = detailinfoDoc.CreateNode(XmlNodeType.Element, "RoughnessTextSecondCutoff", null);
            CreateCCEPMITextLinedetails(ref secondCutOff, detailinfoDoc, drarinixPMIRoughness.CCEPMI_Roughness_Text_SecondCutoff);
            PMIRoughnessText.AppendChild(secondCutOff);

            XmlNode roughness = detailinfoDoc.CreateNode(XmlNodeType.Element, "RoughnessTextRoughness", null);
            CreateCCEPMITextLinedetails(ref roughness, detailinfoDoc, drarinixPMIRoughness.CCEPMI_Roughness_Text_Roughness);
            PMIRoughnessText.AppendChild(roughness);

            GenericRoughnessNode.AppendChild(PMIRoughnessText);


            //Leader Details
            XmlNode LeaderDetails = detailinfoDoc.CreateNode(XmlNodeType.Element, "RoughnessLeaderDetail", null);
            CreatePMILeaderDetailNode(ref LeaderDetails, detailinfoDoc, drarinixPMIRoughness.CCEPMI_LeaderPosition, drarinixPMIRoughness.CCEPMI_NoLeader, drarinixPMIRoughness.CCEPMI_Leader);
            // Tails land on the same RoughnessLeaderDetail element as the leaders; the reader
            // takes both counts from that one element.
            CreatePMITailDetailNode(ref LeaderDetails, detailinfoDoc, drarinixPMIRoughness.CCEPMI_NoTail, drarinixPMIRoughness.CCEPMI_Tail);
            GenericRoughnessNode.AppendChild(LeaderDetails);

        }

        /// <summary>
        /// Writes the string count as an attribute, then one CCEPMITextStringDetails_i child per
        /// string, which GetPMITextInLineDetails reads back.
        /// </summary>
        private unsafe void CreateCCEPMITextLinedetails(ref XmlNode TextInLineNode, XmlDocument detailinfoDoc, ESCCEPMITextInLine cCEPMITextInLine)
        {
            XmlAttribute NoStr = detailinfoDoc.CreateAttribute("CCEPMITextNoString");
            NoStr.Value = cCEPMITextInLine.CCEPMIText_NoString.ToString();
            TextInLineNode.Attributes.Append(NoStr);

            XmlNode[] arrNodes = new XmlNode[cCEPMITextInLine.CCEPMIText_NoString];
            for (int i = 0; i < cCEPMITextInLine.CCEPMIText_NoString; i++)
            {
                arrNodes[i] = detailinfoDoc.CreateNode(XmlNodeType.Element, "CCEPMITextStringDetails_" + i.ToString(), null);
                CreateCCEPMITextStringDetails(ref arrNodes[i], detailinfoDoc, cCEPMITextInLine.CCEPMIText_StringCollection[i]);
                TextInLineNode.AppendChild(arrNodes[i]);
            }
            arrNodes = null;
        }

        /// <summary>
        /// Serialises a generic annotation: PMISubType, an association child, the text collections
        /// with their count, the view plane and a leader child. GetGenericPMIAnnotationData reads
        /// the same names, and CreateGenericPMIDatumNode reuses this method for a datum's nested
        /// annotation.
        /// </summary>
        private unsafe void CreateGenericPMIAnnotationNode(ESCCEGenericPMIAnnotation GenericPMIAnno, ref XmlNode GenericPMINode, XmlDocument detailinfoDoc)
        {
            XmlAttribute PMISubType = detailinfoDoc.CreateAttribute("PMISubType");
            PMISubType.Value = GetPMISubTypeAsString(GenericPMIAnno);
            GenericPMINode.Attributes.Append(PMISubType);

            XmlNode AssociationNode = detailinfoDoc.CreateNode(XmlNodeType.Element, "PMIAssociation_Detail", null);

            //association Details
            XmlAttribute asstype = detailinfoDoc.CreateAttribute("EntityType");
            asstype.Value = GenericPMIAnno.CCEPMI_Associated_EntityType.ToString();
            AssociationNode.Attributes.Append(asstype);

            XmlAttribute EntityID = detailinfoDoc.CreateAttribute("EntityID");
            EntityID.Value = GenericPMIAnno.CCEPMI_Associated_EntityID.ToString();
            AssociationNode.Attributes.Append(EntityID);

            GenericPMINode.AppendChild(AssociationNode);

            //Text details
            XmlNode TextDetails = detailinfoDoc.CreateNode(XmlNodeType.Element, "PMITextCollection", null);
            // The count attribute lets the reader allocate storage before visiting
            // PMITextCollection_0 onwards.
            XmlAttribute noTextCol = detailinfoDoc.CreateAttribute("PMITextNoCollection");
            noTextCol.Value = GenericPMIAnno.CCEPMI_NoTextLineCollection.ToString();
            TextDetails.Attributes.Append(noTextCol);
            XmlNode[] arrNodes;
            arrNodes = new XmlNode[GenericPMIAnno.CCEPMI_NoTextLineCollection];
            for (int i = 0; i < GenericPMIAnno.CCEPMI_NoTextLineCollection; i++)
            {
                arrNodes[i] = detailinfoDoc.CreateNode(XmlNodeType.Element, "PMITextCollection_" + i.ToString(), null);
                CreatePMITextCollectionNode(ref arrNodes[i], detailinfoDoc, GenericPMIAnno.CCEPMI_TextLineCollection[i]);
                TextDetails.AppendChild(arrNodes[i]);
            }
            GenericPMINode.AppendChild(TextDetails);
            arrNodes = null;

            XmlNode TextViewPlaneNode = detailinfoDoc.CreateNode(XmlNodeType.Element, "PMITextViewPlaneDetail", null);
            CreatePMITextViewPlaneDetail(ref TextViewPlaneNode, detailinfoDoc, GenericPMIAnno.CCEPMI_ViewPlane, GenericPMIAnno.CCEPMI_IsViewNormal);
            GenericPMINode.AppendChild(TextViewPlaneNode);

            //Leader Details and Tail details
            XmlNode LeaderTailDetails = detailinfoDoc.CreateNode(XmlNodeType.Element, "PMILeaderDetail", null);
            // Leaders and tails both go onto the same PMILeaderDetail element.
            CreateCCEPMILeaderTailDetail(ref LeaderTailDetails, detailinfoDoc, GenericPMIAnno);
            GenericPMINode.AppendChild(LeaderTailDetails);
        }

        /// <summary>
        /// A null or empty plane still produces an attribute-less PMITextViewPlane child, from
        /// which the reader builds a zero-length array. Only a missing child gives the 16-value
        /// identity default. Values are written as View_0, View_1 and so on, and are read back in
        /// document order.
        /// </summary>
        private void CreatePMITextViewPlaneDetail(ref XmlNode drarinixGenericPMITextViewPlaneDetail, XmlDocument detailinfoDoc, double[] ViewPlane, int IsViewNormal)
        {
            XmlNode vNode = detailinfoDoc.CreateNode(XmlNodeType.Element, "PMITextViewPlane", null);
            if (ViewPlane != null && ViewPlane.Length != 0)
            {
                XmlAttribute[] vArray = new XmlAttribute[ViewPlane.Length];
                for (int i = 0; i < ViewPlane.Length; i++)
                {
                    vArray[i] = detailinfoDoc.CreateAttribute("View_" + i.ToString());
                    vArray[i].Value = ViewPlane[i].ToString();
                    vNode.Attributes.Append(vArray[i]);
                }
            }
            drarinixGenericPMITextViewPlaneDetail.AppendChild(vNode);

            XmlAttribute isViewNormal = detailinfoDoc.CreateAttribute("PMITextIsViewNormal");
            isViewNormal.Value = IsViewNormal.ToString();
            drarinixGenericPMITextViewPlaneDetail.Attributes.Append(isViewNormal);
        }

        /// <summary>
        /// Writes the position as a number and the leader count as attributes, then one
        /// LeaderDetail_i child per leader. LeaderCollection must hold NoLeader entries.
        /// </summary>
        private unsafe void CreatePMILeaderDetailNode(ref XmlNode drarinixPMILeaderDetailNode, XmlDocument detailinfoDoc, DRARINIX_LEADERTAIL_POSIOTION Position, int NoLeader, ESCCELeader* LeaderCollection)
        {
            XmlAttribute leaderPosition = detailinfoDoc.CreateAttribute("DRARINIXLeader_Position");
            leaderPosition.Value = ((int)Position).ToString();
            drarinixPMILeaderDetailNode.Attributes.Append(leaderPosition);

            XmlAttribute NoLeaders = detailinfoDoc.CreateAttribute("DRARINIX_NoLeader");
            NoLeaders.Value = NoLeader.ToString();
            drarinixPMILeaderDetailNode.Attributes.Append(NoLeaders);

            XmlNode[] arrNodes;
            arrNodes = new XmlNode[NoLeader];
            for (int i = 0; i < NoLeader; i++)
            {
                arrNodes[i] = detailinfoDoc.CreateNode(XmlNodeType.Element, "LeaderDetail_" + i.ToString(), null);
                CreateLeaderCollectionNode(ref arrNodes[i], detailinfoDoc, LeaderCollection[i]);
                drarinixPMILeaderDetailNode.AppendChild(arrNodes[i]);
            }
            arrNodes = null;
        }

        /// <summary>
        /// Writes the tail count as an attribute, then one TailDetail_i child per tail. The
        /// attribute shares its element with the leader data.
        /// </summary>
        private unsafe void CreatePMITailDetailNode(ref XmlNode drarinixPMILeaderTailDetailNode, XmlDocument detailinfoDoc, int noTail, ESCCETail* drariNixTail)
        {
            XmlAttribute NoTails = detailinfoDoc.CreateAttribute("DRARINIX_NoTail");
            NoTails.Value = noTail.ToString();
            drarinixPMILeaderTailDetailNode.Attributes.Append(NoTails);

            XmlNode[] arrNodes;
            arrNodes = new XmlNode[noTail];
            for (int i = 0; i < noTail; i++)
            {
                arrNodes[i] = detailinfoDoc.CreateNode(XmlNodeType.Element, "TailDetail_" + i.ToString(), null);
                CreateTailCollectionNode(ref arrNodes[i], detailinfoDoc, drariNixTail[i]);
                drarinixPMILeaderTailDetailNode.AppendChild(arrNodes[i]);
            }
            arrNodes = null;
        }

        /// <summary>
        /// Writes leaders, then tails, onto the same element, using counts and pointers from the
        /// annotation. A null element skips both.
        /// </summary>
        private unsafe void CreateCCEPMILeaderTailDetail(ref XmlNode drarinixPMILeaderTailDetailNode, XmlDocument detailinfoDoc, ESCCEGenericPMIAnnotation drarinixGenericPMIAnno)
        {

            if (drarinixPMILeaderTailDetailNode != null)
            {
                CreatePMILeaderDetailNode(ref drarinixPMILeaderTailDetailNode, detailinfoDoc, drarinixGenericPMIAnno.CCEPMI_LeaderPosition, drarinixGenericPMIAnno.CCEPMI_NoLeader, drarinixGenericPMIAnno.CCEPMI_Leader);
                CreatePMITailDetailNode(ref drarinixPMILeaderTailDetailNode, detailinfoDoc, drarinixGenericPMIAnno.CCEPMI_NoTail, drarinixGenericPMIAnno.CCEPMI_Tail);

            }
        }

        /// <summary>
        /// Writes the point count, tail type and direction as attributes, then one TailPoints_i
        /// child per point.
        /// </summary>
        private unsafe void CreateTailCollectionNode(ref XmlNode TailxmlNode, XmlDocument detailinfoDoc, ESCCETail drariNixTail)
        {
            if (TailxmlNode != null)
            {
                XmlAttribute NoPoints = detailinfoDoc.CreateAttribute("NoTailPoints");
                NoPoints.Value = drariNixTail.DRARINIXTail_NoPoints.ToString();
                TailxmlNode.Attributes.Append(NoPoints);

                XmlAttribute arrowType = detailinfoDoc.CreateAttribute("TailType");
                arrowType.Value = ((int)drariNixTail.DRARINIXTail_Type).ToString();
                TailxmlNode.Attributes.Append(arrowType);

                XmlAttribute tailDir = detailinfoDoc.CreateAttribute("TailDirection");
                tailDir.Value = ((int)drariNixTail.DRARINIXTail_Direction).ToString();
                TailxmlNode.Attributes.Append(tailDir);

                XmlNode[] arrNodes;
                arrNodes = new XmlNode[drariNixTail.DRARINIXTail_NoPoints];
                for (int i = 0; i < drariNixTail.DRARINIXTail_NoPoints; i++)
                {
                    arrNodes[i] = detailinfoDoc.CreateNode(XmlNodeType.Element, "TailPoints_" + i.ToString(), null);
                    CreateDRARINIXPointXmlNode(ref arrNodes[i], detailinfoDoc, drariNixTail.DRARINIXTail_PointCollection[i]);
                    TailxmlNode.AppendChild(arrNodes[i]);
                }
                arrNodes = null;
            }
        }

        /// <summary>
        /// Writes the point count and arrow type as attributes, then one LeaderPoints_i child per
        /// point.
        /// </summary>
        private unsafe void CreateLeaderCollectionNode(ref XmlNode LeaderxmlNode, XmlDocument detailinfoDoc, ESCCELeader drariNixLeader)
        {
            if (LeaderxmlNode != null)
            {
                XmlAttribute NoPoints = detailinfoDoc.CreateAttribute("NoLeaderPoints");
                NoPoints.Value = drariNixLeader.DRARINIXLeader_NoPoints.ToString();
                LeaderxmlNode.Attributes.Append(NoPoints);

                XmlAttribute arrowType = detailinfoDoc.CreateAttribute("LeaderArrowType");
                arrowType.Value = ((int)drariNixLeader.DRARINIXLeader_ArrowType).ToString();
                LeaderxmlNode.Attributes.Append(arrowType);

                XmlNode[] arrNodes;
                arrNodes = new XmlNode[drariNixLeader.DRARINIXLeader_NoPoints];
                for (int i = 0; i < drariNixLeader.DRARINIXLeader_NoPoints; i++)
                {
                    arrNodes[i] = detailinfoDoc.CreateNode(XmlNodeType.Element, "LeaderPoints_" + i.ToString(), null);
                    CreateDRARINIXPointXmlNode(ref arrNodes[i], detailinfoDoc, drariNixLeader.DRARINIXLeader_PointCollection[i]);
                    LeaderxmlNode.AppendChild(arrNodes[i]);
                }
                arrNodes = null;
            }
        }

        /// <summary>
        /// Writes the point count and a DRARINIXPointData child holding X, Y and Z from the first
        /// three doubles, whatever the count says. GetDRARINIXPointData reads the same three values
        /// back.
        /// </summary>
        private unsafe void CreateDRARINIXPointXmlNode(ref XmlNode DRARINIXPointxmlNode, XmlDocument detailinfoDoc, ESCCE_Point drariNixPoint)
        {
            if (DRARINIXPointxmlNode != null)
            {
                XmlAttribute NoPoints = detailinfoDoc.CreateAttribute("NoDRARINIXPoints");
                NoPoints.Value = drariNixPoint.DRARINIXNoPoints.ToString();
                DRARINIXPointxmlNode.Attributes.Append(NoPoints);

                XmlNode xmlNode = detailinfoDoc.CreateNode(XmlNodeType.Element, "DRARINIXPointData", null);
                CreatePointXMLNodeAttrib(ref xmlNode, drariNixPoint.DRARINIXPointData, detailinfoDoc);
                DRARINIXPointxmlNode.AppendChild(xmlNode);
            }
        }

        /// <summary>
        /// Copies three doubles from unmanaged memory into a managed array and forwards it. The
        /// pointer must address at least three doubles.
        /// </summary>
        private unsafe void CreatePointXMLNodeAttrib(ref XmlNode drarinixGenericArcStartPointDet, double* PointDetail, XmlDocument detailInfoDoc)
        {
            double[] pointData = new double[3];
            for (int i = 0; i < 3; i++ )
            {
                pointData[i] = PointDetail[i];
            }
            CreatePointXMLNodeAttrib(ref drarinixGenericArcStartPointDet, pointData, detailInfoDoc);
        }

        /// <summary>
        /// Writes indices 0, 1 and 2 as X, Y and Z. The array needs at least three values, and any
        /// beyond the third are ignored.
        /// </summary>
        private void CreatePointXMLNodeAttrib(ref XmlNode drarinixGenericArcStartPointDet, double[] PointDetail, XmlDocument detailInfoDoc)
        {
            XmlAttribute[] pointAttri;
            pointAttri = new XmlAttribute[PointDetail.Length];

            pointAttri[0] = detailInfoDoc.CreateAttribute("X");
            pointAttri[0].Value = PointDetail[0].ToString();
            drarinixGenericArcStartPointDet.Attributes.Append(pointAttri[0]);

            pointAttri[1] = detailInfoDoc.CreateAttribute("Y");
            pointAttri[1].Value = PointDetail[1].ToString();
            drarinixGenericArcStartPointDet.Attributes.Append(pointAttri[1]);

            pointAttri[2] = detailInfoDoc.CreateAttribute("Z");
            pointAttri[2].Value = PointDetail[2].ToString();
            drarinixGenericArcStartPointDet.Attributes.Append(pointAttri[2]);
        }
        /// <summary>
        /// Builds PMITextDataDetails with size attributes, a callout child and an in-line
        /// collection child. The lines, text location and text direction all sit under the in-line
        /// collection, which is where GetGenericPMITextCollection looks for them.
        /// </summary>
        private unsafe void CreatePMITextCollectionNode(ref XmlNode drarinixGenericPMITextCollection, XmlDocument detailinfoDoc, ESCCEPMITextData cCEPMIText)
        {
            XmlNode TextDataNode = detailinfoDoc.CreateNode(XmlNodeType.Element, "PMITextDataDetails", null);
            XmlAttribute CharSize = detailinfoDoc.CreateAttribute("PMITextCharSize");
            CharSize.Value = cCEPMIText.CCEPMIText_CharSize.ToString();
            TextDataNode.Attributes.Append(CharSize);

            XmlAttribute CharHeight = detailinfoDoc.CreateAttribute("PMITextCharHeight");
            CharHeight.Value = cCEPMIText.CCEPMIText_CharHeight.ToString();
            TextDataNode.Attributes.Append(CharHeight);

            XmlAttribute lineSpacing = detailinfoDoc.CreateAttribute("PMITextLineSpacing");
            lineSpacing.Value = cCEPMIText.CCEPMIText_LineSpacing.ToString();
            TextDataNode.Attributes.Append(lineSpacing);

            XmlNode callOutNode = detailinfoDoc.CreateNode(XmlNodeType.Element, "PMITextCallOutDetails", null);
            XmlAttribute calloutType = detailinfoDoc.CreateAttribute("PMITextCalloutType");
            calloutType.Value = ((int)cCEPMIText.DRARINIX_PMIText_CalloutType).ToString();
            callOutNode.Attributes.Append(calloutType);

            XmlAttribute calloutPosType = detailinfoDoc.CreateAttribute("PMITextCalloutPosition");
            calloutPosType.Value = ((int)cCEPMIText.DRARINIX_PMIText_CalloutPosition).ToString();
            callOutNode.Attributes.Append(calloutPosType);

            TextDataNode.AppendChild(callOutNode);

            XmlNode inlineDataCollection = detailinfoDoc.CreateNode(XmlNodeType.Element, "PMITextDataInLineCollectionDetails", null);
            XmlAttribute noOfLines = detailinfoDoc.CreateAttribute("PMITextNoLines");
            noOfLines.Value = cCEPMIText.CCEPMIText_NoLInes.ToString();
            inlineDataCollection.Attributes.Append(noOfLines);
            if (cCEPMIText.CCEPMIText_NoLInes > 0)
            {
                XmlNode[] inLineNode = new XmlNode[cCEPMIText.CCEPMIText_NoLInes];
                for (int i = 0; i < cCEPMIText.CCEPMIText_NoLInes; i++)
                {
                    inLineNode[i] = detailinfoDoc.CreateNode(XmlNodeType.Element, "LineNumber_" + i.ToString(), null);
                    CreateCCEPMITextLinedetails(ref inLineNode[i], detailinfoDoc, cCEPMIText.CCEPMIText_DataInLineCollection[i]);
                    inlineDataCollection.AppendChild(inLineNode[i]);
                }
                inLineNode = null;
            }
            XmlNode TextLocation = detailinfoDoc.CreateNode(XmlNodeType.Element, "PMITextLOcation", null);
            // A null location pointer gives an empty element. The spelling of the element name
            // must match the reader's lookup exactly.
            if (0 != (ulong)cCEPMIText.DRARINIX_PMIText_Location)
            {
                CreatePointXMLNodeAttrib(ref TextLocation, cCEPMIText.DRARINIX_PMIText_Location, detailinfoDoc);
            }
            inlineDataCollection.AppendChild(TextLocation);

            XmlNode TextDirection = detailinfoDoc.CreateNode(XmlNodeType.Element, "PMITextDirection", null);
            if (0 != (ulong)cCEPMIText.DRARINIX_PMIText_Direction)
            {
                CreatePointXMLNodeAttrib(ref TextDirection, cCEPMIText.DRARINIX_PMIText_Direction, detailinfoDoc);
            }
            inlineDataCollection.AppendChild(TextDirection);

            TextDataNode.AppendChild(inlineDataCollection);

            drarinixGenericPMITextCollection.AppendChild(TextDataNode);

        }

        /// <summary>
        /// Label and font name each go out as a pair: the string form, then immediately a symbol
        /// form from ToSymbolArray. GetPMITextStringDetails takes the attribute after
        /// PMITextUserLabel or PMITextFontNameString as the pair's second half, so these pairs must
        /// stay adjacent and in this order.
        /// </summary>
        private void CreateCCEPMITextStringDetails(ref XmlNode CCEPMITextStringDetails, XmlDocument detailinfoDoc, ESCCEPMIText cCEPMIText)
        {
            XmlAttribute TextFont = detailinfoDoc.CreateAttribute("PMITextFont");
            TextFont.Value = cCEPMIText.DRARINIX_PMIText_Font.ToString();
            CCEPMITextStringDetails.Attributes.Append(TextFont);

            XmlAttribute TextSize = detailinfoDoc.CreateAttribute("PMITextSize");
            TextSize.Value = cCEPMIText.DRARINIX_PMIText_Size.ToString();
            CCEPMITextStringDetails.Attributes.Append(TextSize);

            XmlAttribute IsUnderlined = detailinfoDoc.CreateAttribute("PMITextIsUnderlined");
            IsUnderlined.Value = cCEPMIText.DRARINIX_PMIText_IsUnderlined.ToString();
            CCEPMITextStringDetails.Attributes.Append(IsUnderlined);

            XmlAttribute isBold = detailinfoDoc.CreateAttribute("PMITextisBold");
            isBold.Value = cCEPMIText.DRARINIX_PMIText_IsBold.ToString();
            CCEPMITextStringDetails.Attributes.Append(isBold);

            XmlAttribute IsInclined = detailinfoDoc.CreateAttribute("PMITextIsInclined");
            IsInclined.Value = cCEPMIText.DRARINIX_PMIText_IsInclined.ToString();
            CCEPMITextStringDetails.Attributes.Append(IsInclined);

            XmlAttribute data = detailinfoDoc.CreateAttribute("PMITextUserLabel");
            data.Value = cCEPMIText.DRARINIX_PMIText_UserDataCollection.ToString();
            CCEPMITextStringDetails.Attributes.Append(data);

            XmlAttribute datagly = detailinfoDoc.CreateAttribute("PMITextUserSymbol");
            datagly.Value = cCEPMIText.DRARINIX_PMIText_UserDataCollection.ToSymbolArray();
            CCEPMITextStringDetails.Attributes.Append(datagly);

            XmlAttribute fontname = detailinfoDoc.CreateAttribute("PMITextFontNameString");
            fontname.Value = cCEPMIText.DRARINIX_PMIText_FontName.ToString();
            CCEPMITextStringDetails.Attributes.Append(fontname);

            XmlAttribute fontnamegly = detailinfoDoc.CreateAttribute("PMITextFontNameSymbol");
            fontnamegly.Value = cCEPMIText.DRARINIX_PMIText_FontName.ToSymbolArray();
            CCEPMITextStringDetails.Attributes.Append(fontnamegly);
        }


        /// <summary>
        /// This method creates Font List base for unicode characters in ES_3D file
        /// </summary>
        internal unsafe void CreatePMITextFontOutlines()
        {
            // Runs only for AnnotationNote items that already hold a font handle. It walks each
            // collection, each line within it and each string within the line, registering the
            // string's Unicode text with Create3DFontListBase. Example: one collection with two
            // lines of three strings makes up to six calls. Each string is cloned for the
            // conversion, and the clone is released afterwards.
            if (m_cDispFontHandle != null && m_ESDataSubType == ESDATASUBTYPE.AnnotationNote)
            {
                // The cast with as gives null for any IEsFont that is not a DRARINIXFontHandler.
                DRARINIXFontHandler fontHandler = m_cDispFontHandle as DRARINIXFontHandler;
                for (int i = 0; i < m_drarinixGenericPMIAnno.CCEPMI_NoTextLineCollection; i++)
                {
                    for (int j = 0; j < m_drarinixGenericPMIAnno.CCEPMI_TextLineCollection[i].CCEPMIText_NoLInes; j++)
                    {
                        for (int k = 0;
                             k < m_drarinixGenericPMIAnno.CCEPMI_TextLineCollection[i].CCEPMIText_DataInLineCollection[j]
                                                      .CCEPMIText_NoString;
                             k++)
                        {
                            ESCCEPMIText item =
                                m_drarinixGenericPMIAnno.CCEPMI_TextLineCollection[i].CCEPMIText_DataInLineCollection[j]
                                                  .CCEPMIText_StringCollection[k].Clone();
                            string stri = item.DRARINIX_PMIText_UserDataCollection.ToUnicodeString();
                            // Strings whose Unicode conversion yields null are skipped.
                            if (stri != null)
                                fontHandler.Create3DFontListBase(stri);
                            item.Release();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This methos sets FontDetails in the IGLUtility
        /// </summary>
        /// <returns></returns>
        private unsafe IEsFont DefineFontObjectInGLUtility()
        {
            // If the font instance is not created.
            if (m_cDispFontHandle == null)
            {
                // Builds the font once. With no handle and an AnnotationNote item, the style comes
                // from the first string of the first line of the first text collection. A font is
                // created only when a name other than string.Empty and a positive size were found.
                // Otherwise null is returned and the handle stays unset, so GetDisplayFontHandle
                // tries again on the next call.
                string fontName = string.Empty;
                // Starting at -1 keeps the size test below false for items that are not
                // AnnotationNote.
                double size = -1;
                bool underline = false;
                FontStyle fontStyle = FontStyle.Regular;


                if (m_ESDataSubType == ESDATASUBTYPE.AnnotationNote)
                {
                    ESCCEPMIText ccepmiTextLine = new ESCCEPMIText();
                    // Each pointer level is checked before it is dereferenced. If any is null, the
                    // default ESCCEPMIText is used, and its font name decides whether a font is
                    // made.
                    if ((0 != (ulong)m_drarinixGenericPMIAnno.CCEPMI_TextLineCollection)
                        && (0 != (ulong)m_drarinixGenericPMIAnno.CCEPMI_TextLineCollection->CCEPMIText_DataInLineCollection)
                        && (0 != (ulong)m_drarinixGenericPMIAnno.CCEPMI_TextLineCollection->CCEPMIText_DataInLineCollection->CCEPMIText_StringCollection)
                        )
                    {
                        ccepmiTextLine = m_drarinixGenericPMIAnno.CCEPMI_TextLineCollection->CCEPMIText_DataInLineCollection->CCEPMIText_StringCollection->Clone();
                    }
                    fontName = ccepmiTextLine.DRARINIX_PMIText_FontName.ToString();

                    size = (double)ccepmiTextLine.DRARINIX_PMIText_Size;

                    if (ccepmiTextLine.DRARINIX_PMIText_IsUnderlined == 1)
                    {
                        underline = true;
                    }


                    // Example: bold and inclined both 1 give Bold|Italic; bold alone gives Bold;
                    // inclined alone gives Italic; neither leaves Regular. Underline is then added
                    // on top and is also passed separately.
                    if ((ccepmiTextLine.DRARINIX_PMIText_IsInclined == 1) && (ccepmiTextLine.DRARINIX_PMIText_IsBold == 1))
                    {
                        fontStyle = FontStyle.Bold | FontStyle.Italic;
                    }
                    else
                    {
                        if (ccepmiTextLine.DRARINIX_PMIText_IsBold == 1)
                        {
                            fontStyle = FontStyle.Bold;
                        }

                        if (ccepmiTextLine.DRARINIX_PMIText_IsInclined == 1)
                        {
                            fontStyle = FontStyle.Italic;
                        }
                    }

                    if (ccepmiTextLine.DRARINIX_PMIText_IsUnderlined == 1)
                    {
                        fontStyle |= FontStyle.Underline;
                    }
                }

                // A null fontName passes this test, since null differs from string.Empty, and is
                // replaced below by a fixed fallback name. An empty name, or a size of 0 or less,
                // creates nothing.
                if ((fontName != string.Empty) && (size > 0))
                {
                    DRARINIXColor text_Color = GetColor();

                    bool antialias = true;
                    if (fontName == null)
                    {
                        fontName = "Microsoft Sans Serif";
                    }

                    DRARINIXFontHandler drarinixFont = new DRARINIXFontHandler(fontName,
                               size,
                               fontStyle,
                               underline,
                               antialias
                               );

                    // Font Object is created each time any PMI infromation is displayed. 
                    // If display unit is changed the size of the font needs to be scaled wrt the file unit.

                    FileItemNode parentFileNode = (this.TreeNodes[0] as PMIItemNode).Parent as FileItemNode;
                    // TreeNodes[0] must be a PMIItemNode under a FileItemNode. That file's unit
                    // factor is given to the font so the text size follows the file unit.
                    drarinixFont.SetUnitConversionFactor(UnitConvert.GetUnitConversionFactor(parentFileNode.GetFileUnit()));
                    // Colour components are cast to float, with alpha fixed at 1.
                    drarinixFont.SetDisplayColor(new float[]{(float)text_Color.Red, (float)text_Color.Green,
                    (float)text_Color.Blue,1f });
                    // Cached, so later calls return the same font until DeleteNodeObjectData ends
                    // it.
                    m_cDispFontHandle = drarinixFont;
                }
            }
            return m_cDispFontHandle;
        }

        /// <summary>
        /// Writes three length attributes and three children, POLYTYPES, PRIMEINDICES and
        /// POLYLINES, each holding its values as numbered attributes. GetPolyLineData reads those
        /// values by position and ignores the numbered names.
        /// </summary>
        private unsafe void CreatePolyLineDataNode(ref XmlNode PolyLineDataNode, XmlDocument detailinfoDoc, ESCCEPolylineData drariNixPolylineData)
        {
            XmlAttribute polyDimension = detailinfoDoc.CreateAttribute("PolyDimension");
            polyDimension.Value = drariNixPolylineData.PolyDimension.ToString();
            PolyLineDataNode.Attributes.Append(polyDimension);

            XmlAttribute primIndexLength = detailinfoDoc.CreateAttribute("primIndexLength");
            primIndexLength.Value = drariNixPolylineData.PrimIndexLength.ToString();
            PolyLineDataNode.Attributes.Append(primIndexLength);

            XmlAttribute polyTypLength = detailinfoDoc.CreateAttribute("PolyTypesLength");
            polyTypLength.Value = drariNixPolylineData.PolyTypesLength.ToString();
            PolyLineDataNode.Attributes.Append(polyTypLength);

            XmlNode polyTypeNode = detailinfoDoc.CreateNode(XmlNodeType.Element, "POLYTYPES", null);
            // A null PolyTypes pointer leaves POLYTYPES empty even when PolyTypesLength is
            // positive; the reader then fills nothing.
            if (0 != (ulong)drariNixPolylineData.PolyTypes)
            {
                XmlAttribute[] arryPolytype;
                arryPolytype = new XmlAttribute[drariNixPolylineData.PolyTypesLength];
                for (int i = 0; i < drariNixPolylineData.PolyTypesLength; i++)
                {
                    arryPolytype[i] = detailinfoDoc.CreateAttribute("PolyTypes_" + i.ToString());
                    arryPolytype[i].Value = drariNixPolylineData.PolyTypes[i].ToString();
                    polyTypeNode.Attributes.Append(arryPolytype[i]);
                }
            }
            PolyLineDataNode.AppendChild(polyTypeNode);

            XmlNode primeIndx = detailinfoDoc.CreateNode(XmlNodeType.Element, "PRIMEINDICES", null);
            // Prime indices are written only when the pointer is set and the length is positive.
            if (0 != (ulong)drariNixPolylineData.PrimeIndices && drariNixPolylineData.PrimIndexLength > 0)
            {
                XmlAttribute[] arrPrimeIndx = new XmlAttribute[drariNixPolylineData.PrimIndexLength];
                int primelength = drariNixPolylineData.PrimIndexLength;
                for (int i = 0; i < primelength; i++)
                {
                    arrPrimeIndx[i] = detailinfoDoc.CreateAttribute("PrimeIndices_" + i.ToString());
                    arrPrimeIndx[i].Value = drariNixPolylineData.PrimeIndices[i].ToString();
                    primeIndx.Attributes.Append(arrPrimeIndx[i]);
                }
            }
            PolyLineDataNode.AppendChild(primeIndx);

            XmlNode polyLines = detailinfoDoc.CreateNode(XmlNodeType.Element, "POLYLINES", null);
            // Coordinates are written only when the pointer is set and the dimension is positive.
            // Their count derives from the last prime index.
            if (0 != (ulong)drariNixPolylineData.PolyLines && drariNixPolylineData.PolyDimension > 0)
            {
                // The coordinate count is the last prime index times the dimension. Example:
                // PrimeIndices {0, 4, 9} with PolyDimension 3 gives 27 PolyLines values.
                int lineLength = drariNixPolylineData.PrimeIndices[drariNixPolylineData.PrimIndexLength - 1] * drariNixPolylineData.PolyDimension;
                XmlAttribute[] arryLines = new XmlAttribute[lineLength];
                for (int i = 0; i < lineLength; i++)
                {
                    arryLines[i] = detailinfoDoc.CreateAttribute("PolyLines_" + i.ToString());
                    arryLines[i].Value = drariNixPolylineData.PolyLines[i].ToString();
                    polyLines.Attributes.Append(arryLines[i]);
                }
            }
            PolyLineDataNode.AppendChild(polyLines);
        }

        /// <summary>
        /// UserLabel and UserSymbol are written back to back because GetCoordinateSystemData pairs
        /// UserLabel with whichever attribute follows it. CoordSys values are written as CoordSys_i
        /// and read back in document order.
        /// </summary>
        private void CreateCoOrdinateSystemNode(ESCCECoOrdinateSystem drarinixCoOrdinate, ref XmlNode CoordinateSystemNode, XmlDocument detailinfoDoc)
        {
            //user label 
            XmlAttribute userlable = detailinfoDoc.CreateAttribute("UserLabel");
            userlable.Value = drarinixCoOrdinate.UserLabel.ToString();
            CoordinateSystemNode.Attributes.Append(userlable);
            XmlAttribute userlablestr = detailinfoDoc.CreateAttribute("UserSymbol");
            userlablestr.Value = drarinixCoOrdinate.UserLabel.ToSymbolArray();
            CoordinateSystemNode.Attributes.Append(userlablestr);

            //Coordinate system
            XmlNode cSys = detailinfoDoc.CreateNode(XmlNodeType.Element, "CoordSys", null);
            if (drarinixCoOrdinate.CoordSys != null && drarinixCoOrdinate.CoordSys.Length != 0)
            {
                XmlAttribute[] cStrs = new XmlAttribute[drarinixCoOrdinate.CoordSys.Length];
                for (int i = 0; i < drarinixCoOrdinate.CoordSys.Length; i++)
                {
                    cStrs[i] = detailinfoDoc.CreateAttribute("CoordSys_" + i.ToString());
                    cStrs[i].Value = drarinixCoOrdinate.CoordSys[i].ToString();
                    cSys.Attributes.Append(cStrs[i]);
                }
            }
            CoordinateSystemNode.AppendChild(cSys);
        }
        /// <summary>
        /// Uses the same UserLabel and UserSymbol pairing as the coordinate system, then writes the
        /// CAD type and a POLYLINEDATANODE child built by CreatePolyLineDataNode.
        /// </summary>
        private void CreateAttribReferenceNode(ESCCEAttribReference AttribReference, ref XmlNode AttribRefNode, XmlDocument detailinfoDoc)
        {
            //user label
            XmlAttribute userlable = detailinfoDoc.CreateAttribute("UserLabel");
            userlable.Value = AttribReference.UserLabel.ToString();
            AttribRefNode.Attributes.Append(userlable);
            XmlAttribute userlablestr = detailinfoDoc.CreateAttribute("UserSymbol");
            userlablestr.Value = AttribReference.UserLabel.ToSymbolArray();
            AttribRefNode.Attributes.Append(userlablestr);

            //cad type
            XmlAttribute cadType = detailinfoDoc.CreateAttribute("CADType");
            cadType.Value = AttribReference.CADType.ToString();
            AttribRefNode.Attributes.Append(cadType);

            //polyline Data
            XmlNode polyLinedata = detailinfoDoc.CreateNode(XmlNodeType.Element, "POLYLINEDATANODE", null);
            CreatePolyLineDataNode(ref polyLinedata, detailinfoDoc, AttribReference.PolyData);
            AttribRefNode.AppendChild(polyLinedata);
        }

        /// <summary>
        /// Returns the element name for the current sub-type only when the object's runtime type
        /// fits that sub-type; otherwise it returns null. Datum and DatumTarget accept annotation
        /// objects as well as datum objects, which lets a datum's nested annotation carry the datum
        /// name. CSys, Axis, Planes and Points have no case, and their writers use fixed names
        /// instead. Example: sub-type Dimension with a roughness object gives null.
        /// </summary>
        private string GetPMISubTypeAsString(object PMIDataObject)
        {
            string pmityp = null;
            switch (GetEsDataSubtype())
            {
                case ESDATASUBTYPE.AnnotationNote:
                    if (PMIDataObject is ESCCEGenericPMIAnnotation)
                    {
                        pmityp = "AnnotationNote";
                    }
                    break;
                case ESDATASUBTYPE.Roughness:
                    if (PMIDataObject is ESCCEGenericPMIRoughness)
                    {
                        pmityp = "Roughness";
                    }
                    break;
                case ESDATASUBTYPE.Datum:
                    if (PMIDataObject is ESCCEGenericPMIAnnotation || PMIDataObject is ESCCEGenericPMIDatum)
                    {
                        pmityp = "Datum";
                    }
                    break;
                case ESDATASUBTYPE.DatumTarget:
                    if (PMIDataObject is ESCCEGenericPMIAnnotation || PMIDataObject is ESCCEGenericPMIDatum)
                    {
                        pmityp = "DatumTarget";
                    }
                    break;
                case ESDATASUBTYPE.Dimension:
                    if (PMIDataObject is ESCCEGenericPMIDimension)
                    {
                        pmityp = "Dimension";
                    }
                    break;
                case ESDATASUBTYPE.AnnotationNotePolyline:
                    if (PMIDataObject is ESCCEPMIPolylineData)
                    {
                        pmityp = "AnnotationNotePolyline";
                    }
                    break;
                case ESDATASUBTYPE.DimensionPolyline:
                    if (PMIDataObject is ESCCEPMIPolylineData)
                    {
                        pmityp = "DimensionPolyline";
                    }
                    break;
            }
            return pmityp;
        }
        /// <summary>
        /// Maps a PMISubType attribute back to a sub-type. Only AnnotationNote, Dimension,
        /// Roughness, Datum and DatumTarget are recognised; any other text, the polyline names
        /// included, gives AnnotationNote.
        /// </summary>
        private ESDATASUBTYPE GetEsDataSubTypeFromPMIString(string pmiDetails)
        {
            ESDATASUBTYPE dimType = ESDATASUBTYPE.AnnotationNote;
            {
                switch (pmiDetails)
                {
                    case "AnnotationNote":
                        dimType = ESDATASUBTYPE.AnnotationNote;
                        break;
                    case "Dimension":
                        dimType = ESDATASUBTYPE.Dimension;
                        break;
                    case "Roughness":
                        dimType = ESDATASUBTYPE.Roughness;
                        break;
                    case "Datum":
                        dimType = ESDATASUBTYPE.Datum;
                        break;
                    case "DatumTarget":
                        dimType = ESDATASUBTYPE.DatumTarget;
                        break;
                }
            }
            return dimType;
        }
        /// <summary>
        /// Fills a new dimension from the element's attributes first. An element with no attributes
        /// is read in the alternate layout, where DimensionType and PMIDimensionID are child
        /// elements parsed from their inner text and the PMI type is forced to Dimension. The view
        /// plane and dimension info are then read by child name in either layout.
        /// </summary>
        private ESCCEGenericPMIDimension GetGenericPMIDimensionData(XmlNode drarinixDimensionNode)
        {
            int i = 0;
            ESCCEGenericPMIDimension drarinixPMIDimension = new ESCCEGenericPMIDimension();
            if (drarinixDimensionNode != null)
            {

                XmlAttributeCollection nodeCollection = drarinixDimensionNode.Attributes;
                for (i = 0; i < nodeCollection.Count; i++)
                {
                    switch (nodeCollection[i].Name)
                    {
                        case "PMIDimensionID":
                            drarinixPMIDimension.DimensionID = Convert.ToInt32(nodeCollection[i].Value);
                            break;

                        case "PMISubType":
                            // Goes through GetEsDataSubTypeFromPMIString, so Dimension gives
                            // Dimension and unknown text gives AnnotationNote.
                            drarinixPMIDimension.PMIType = GetEsDataSubTypeFromPMIString(nodeCollection[i].Value);
                            break;

                        case "DimensionType":
                            drarinixPMIDimension.DimensionType = (DRARINIX_DIMENSION_TYPE)(Convert.ToInt32(nodeCollection[i].Value));
                            break;
                    }
                }

                // An element with no attributes at all is the signal for the alternate layout.
                if (nodeCollection.Count == 0)
                {
                    XmlNode DimNode = drarinixDimensionNode.SelectSingleNode("DimensionType");
                    if (DimNode != null)
                        drarinixPMIDimension.DimensionType = (DRARINIX_DIMENSION_TYPE)(Convert.ToInt32(DimNode.InnerText));
                    drarinixPMIDimension.PMIType = ESDATASUBTYPE.Dimension;

                    XmlNode DimIDNode = drarinixDimensionNode.SelectSingleNode("PMIDimensionID");
                    if (DimIDNode != null)
                        drarinixPMIDimension.DimensionID = Convert.ToInt32(DimIDNode.InnerText);
                }

                //Text view Plane
                XmlNode ViewPlaneNode = drarinixDimensionNode.SelectSingleNode("ViewPlaneDetail");
                // A missing ViewPlaneDetail leaves the plane and flag at their defaults, since
                // GetPMITextViewPlaneDetail does nothing for a null node.
                GetPMITextViewPlaneDetail(ViewPlaneNode, ref drarinixPMIDimension.DimensionPlane, ref drarinixPMIDimension.IsViewNormal);

                // Get Dimension Info
                XmlNode DimInfoNode = drarinixDimensionNode.SelectSingleNode("DRARINIXDimensionInfo");
                if (DimInfoNode != null)
                {
                    drarinixPMIDimension.DimensionInfo = GetDimensionInfo(DimInfoNode);
                }
            }

            return drarinixPMIDimension;
        }
        private ESCCEDimensionInfo GetDimensionInfo(XmlNode DimensionInfoNode)
        {
            // Reads the dual-text position attribute and six children by name. A missing child
            // leaves that part of the result at its default.
            ESCCEDimensionInfo eSCCEDimensionInfo = new ESCCEDimensionInfo();
            if (DimensionInfoNode != null)
            {
                XmlAttributeCollection nodeCollection = DimensionInfoNode.Attributes;
                for (int i = 0; i < nodeCollection.Count; i++)
                {
                    if (nodeCollection[i].Name == "DRARINIXDimensionTextDualPosition")
                    {
                        eSCCEDimensionInfo.drarinixDimensionTextDualPos = (DRARINIX_DIMENSION_DUAL_TEXTPOSITION)Convert.ToInt32(nodeCollection[i].Value);
                    }
                }

                XmlNode drarinixDimensionTextNode = DimensionInfoNode.SelectSingleNode("DRARINIXDimMainText");
                if (drarinixDimensionTextNode != null)
                {
                    eSCCEDimensionInfo.drarinixDimMainText = GetDimensionInfoTextDetail(drarinixDimensionTextNode);
                }

                XmlNode drarinixDimensionTextDualNode = DimensionInfoNode.SelectSingleNode("DRARINIXDimDualText");
                if (drarinixDimensionTextDualNode != null)
                {
                    eSCCEDimensionInfo.drarinixDimDualText = GetDimensionInfoTextDetail(drarinixDimensionTextDualNode);
                }

                XmlNode drarinixDimensionTolMainNode = DimensionInfoNode.SelectSingleNode("DRARINIXDimMainTextTol");
                if (drarinixDimensionTolMainNode != null)
                {
                    eSCCEDimensionInfo.drarinixDimMainTol = GetDimensionInfoTolerenceDetail(drarinixDimensionTolMainNode);
                }

                XmlNode drarinixDimensionDualTolNode = DimensionInfoNode.SelectSingleNode("DRARINIXDimDualTextTol");
                if (drarinixDimensionDualTolNode != null)
                {
                    eSCCEDimensionInfo.drarinixDimDualTol = GetDimensionInfoTolerenceDetail(drarinixDimensionDualTolNode);
                }

                XmlNode drarinixDimensionLineDetailNode = DimensionInfoNode.SelectSingleNode("DRARINIXDimLineDetail");
                if (drarinixDimensionLineDetailNode != null)
                {
                    eSCCEDimensionInfo.drarinixDimLineDetail = GetDimensionInfoLineDetail(drarinixDimensionLineDetailNode);
                }

                XmlNode drarinixDimensionExtLineDetailNode = DimensionInfoNode.SelectSingleNode("DRARINIXDimExtensionLineDetail");
                if (drarinixDimensionExtLineDetailNode != null)
                {
                    eSCCEDimensionInfo.drarinixDimExtensionLineDetail = GetDimensionExtLineDetail(drarinixDimensionExtLineDetailNode);
                }

            }

            return eSCCEDimensionInfo;
        }
        private ESCCEDimensionTextFormat GetDimensionTextFormatData(XmlNode drarinixDimensionTextFormat)
        {
            // Reads the four text-format scalars by name; unknown attributes are ignored.
            ESCCEDimensionTextFormat eSCCEDimensionTextFormat = new ESCCEDimensionTextFormat();
            if (drarinixDimensionTextFormat != null)
            {
                XmlAttributeCollection attributeCollection = drarinixDimensionTextFormat.Attributes;
                for (int i = 0; i < attributeCollection.Count; i++)
                {
                    switch (attributeCollection[i].Name)
                    {
                        case "DisplayUnit":
                            eSCCEDimensionTextFormat.DimDisplayUnit = (DIMTEXT_DISP_UNIT)Convert.ToInt32(attributeCollection[i].Value);
                            break;
                        case "IsDecimal":
                            eSCCEDimensionTextFormat.IsDecimal = Convert.ToInt32(attributeCollection[i].Value);
                            break;
                        case "PrecisionValue":
                            eSCCEDimensionTextFormat.PrecisionValue = XMLUtil.ParseCoordinate(attributeCollection[i].Value);
                            break;
                        case "AngleDisplayFactor":
                            eSCCEDimensionTextFormat.AngleDisplayFactor = Convert.ToInt32(attributeCollection[i].Value);
                            break;
                    }

                }
            }
            return eSCCEDimensionTextFormat;
        }
        private ESCCEDimensionExtensionLineInfo GetDimensionExtLineDetail(XmlNode drarinixDimensionExtLineDetailNode)
        {
            // Reads thickness and slant, then the first, second and funnel children. Any that are
            // absent stay at their defaults.
            ESCCEDimensionExtensionLineInfo eSCCEDimensionExtensionLineInfo = new ESCCEDimensionExtensionLineInfo();
            if (drarinixDimensionExtLineDetailNode != null)
            {
                XmlAttributeCollection xmlAttributeCollections = drarinixDimensionExtLineDetailNode.Attributes;
                for (int i = 0; i < xmlAttributeCollections.Count; i++)
                {
                    switch (xmlAttributeCollections[i].Name)
                    {
                        case "DimExtensionLineThickness":
                            eSCCEDimensionExtensionLineInfo.drarinixDimExtLineThickness = XMLUtil.ParseCoordinate(xmlAttributeCollections[i].Value);
                            break;
                        case "DimExtensionLineSlant":
                            eSCCEDimensionExtensionLineInfo.drarinixDimExtLineSlant = XMLUtil.ParseCoordinate(xmlAttributeCollections[i].Value);
                            break;
                    }
                }

                XmlNode FirstDRARINIXDimExtLineDetNode = drarinixDimensionExtLineDetailNode.SelectSingleNode("DimensionFirstExtLine");
                if (FirstDRARINIXDimExtLineDetNode != null)
                {
                    eSCCEDimensionExtensionLineInfo.drarinixDimFirstExtLine = GetDimensionExtensionDetails(FirstDRARINIXDimExtLineDetNode);
                }

                XmlNode SecondDRARINIXDimExtLineDetNode = drarinixDimensionExtLineDetailNode.SelectSingleNode("DimensionSecondExtLine");
                if (SecondDRARINIXDimExtLineDetNode != null)
                {
                    eSCCEDimensionExtensionLineInfo.drarinixDimSecondExtLine = GetDimensionExtensionDetails(SecondDRARINIXDimExtLineDetNode);
                }

                XmlNode FunelDetNode = drarinixDimensionExtLineDetailNode.SelectSingleNode("DimensionFunnelExtLine");
                if (FunelDetNode != null)
                {
                    eSCCEDimensionExtensionLineInfo.drarinixDimeExtFunnel = GetDimensionFunnelExtLine(FunelDetNode);
                }
            }
            return eSCCEDimensionExtensionLineInfo;
        }
        private ESCCEExtensionFunnel GetDimensionFunnelExtLine(XmlNode DimensionFunnelExtLineNode)
        {
            // Reads all attributes by name. Then, if HasFunnel is 0, it clears the details to zero
            // and the side to NONE, whatever the attributes said.
            ESCCEExtensionFunnel eSCCEExtensionFunnel = new ESCCEExtensionFunnel();
            if (DimensionFunnelExtLineNode != null)
            {
                XmlAttributeCollection xmlAttributeCollection = DimensionFunnelExtLineNode.Attributes;
                for (int i = 0; i < xmlAttributeCollection.Count; i++)
                {
                    switch (xmlAttributeCollection[i].Name)
                    {
                        case "HasFunnel":
                            eSCCEExtensionFunnel.HasFunnel = Convert.ToInt32(xmlAttributeCollection[i].Value);
                            break;
                        case "ExtensionFunnelHeight":
                            eSCCEExtensionFunnel.drarinixExtFunnelHeight = XMLUtil.ParseCoordinate(xmlAttributeCollection[i].Value);
                            break;
                        case "ExtensionFunnelAngle":
                            eSCCEExtensionFunnel.drarinixExtFunnelAngle = XMLUtil.ParseCoordinate(xmlAttributeCollection[i].Value);
                            break;
                        case "ExtensionFunnelWidth":
                            eSCCEExtensionFunnel.drarinixExtFunnelWidth = XMLUtil.ParseCoordinate(xmlAttributeCollection[i].Value);
                            break;
                        case "ExtensionFunnelMode":
                            eSCCEExtensionFunnel.drarinixExtFunnelMode = Convert.ToInt32(xmlAttributeCollection[i].Value);
                            break;
                        case "ExtensionFunnelSide":
                            eSCCEExtensionFunnel.drarinixDimExtFunnelSide = (DRARINIX_DIMENSION_FUNNEL_SIDE)Convert.ToInt32(xmlAttributeCollection[i].Value);
                            break;
                    }
                }

                if (eSCCEExtensionFunnel.HasFunnel == 0)
                {
                    eSCCEExtensionFunnel.drarinixExtFunnelHeight = 0.0;
                    eSCCEExtensionFunnel.drarinixExtFunnelAngle = 0.0;
                    eSCCEExtensionFunnel.drarinixExtFunnelWidth = 0.0;
                    eSCCEExtensionFunnel.drarinixExtFunnelMode = 0;
                    eSCCEExtensionFunnel.drarinixDimExtFunnelSide = DRARINIX_DIMENSION_FUNNEL_SIDE.DRARINIX_DIMENSION_FUNNEL_NONE;
                }
            }

            return eSCCEExtensionFunnel;
        }
        private unsafe ESCCEDimensionLineInfo GetDimensionInfoLineDetail(XmlNode drarinixDimensionLineDetailNode)
        {
            int i = 0;
            // Reads the sector type and prefix flag, then the end points. A positive count
            // allocates unmanaged memory with Marshal.AllocHGlobal for that many points and fills
            // each from ExtensionPoints_i, while a count of 0 sets the pointer to null. The memory
            // is not freed here; the pointer leaves inside the returned structure.
            ESCCEDimensionLineInfo eSCCEDimensionLineInfo = new ESCCEDimensionLineInfo();
            if (drarinixDimensionLineDetailNode != null)
            {
                XmlAttributeCollection xmlAttributeCollection = drarinixDimensionLineDetailNode.Attributes;
                for (i = 0; i < xmlAttributeCollection.Count; i++)
                {
                    switch (xmlAttributeCollection[i].Name)
                    {
                        case "DimensionLineSectorType":
                            eSCCEDimensionLineInfo.DimSectorType = (DRARINIX_DIMENSION_ANGLESECTOR)Convert.ToInt32(xmlAttributeCollection[i].Value);
                            break;
                        case "DimensionLineIsPrefixSuffixKnown":
                            eSCCEDimensionLineInfo.IsPrefixSufixKnown = Convert.ToInt32(xmlAttributeCollection[i].Value);
                            break;
                    }
                }
                XmlNode drarinixDimLineEndPointNode = drarinixDimensionLineDetailNode.SelectSingleNode("DimensionLineEndPoint");
                if (drarinixDimLineEndPointNode != null)
                {
                    XmlAttributeCollection drarinixDimLineEndPointCollection = drarinixDimLineEndPointNode.Attributes;

                    for (i = 0; i < drarinixDimLineEndPointCollection.Count; i++)
                    {
                        if (drarinixDimLineEndPointCollection[i].Name == "NoDimensionLinePoint")
                        {
                            eSCCEDimensionLineInfo.NoDimensionPoint = Convert.ToInt32(drarinixDimLineEndPointCollection[i].Value);
                        }
                    }

                    if (eSCCEDimensionLineInfo.NoDimensionPoint > 0)
                    {
                        XmlNode[] drarinixDimLinenodePoint = new XmlNode[eSCCEDimensionLineInfo.NoDimensionPoint];
                        int drarinixDimLinenodePointSize = Marshal.SizeOf(new DRARINIX_Point()) * eSCCEDimensionLineInfo.NoDimensionPoint;
                        eSCCEDimensionLineInfo.DimEndPoints = (ESCCE_Point*)Marshal.AllocHGlobal(drarinixDimLinenodePointSize).ToPointer();

                        for (i = 0; i < eSCCEDimensionLineInfo.NoDimensionPoint; i++)
                        {
                            // Points are looked up as ExtensionPoints_0, ExtensionPoints_1 and so
                            // on, the naming CreeateDimensionLineDetailNode uses for end points.
                            drarinixDimLinenodePoint[i] = drarinixDimLineEndPointNode.SelectSingleNode("ExtensionPoints_" + i.ToString());
                            if (drarinixDimLinenodePoint[i] != null)
                            {
                                eSCCEDimensionLineInfo.DimEndPoints[i] = GetDRARINIXPointData(drarinixDimLinenodePoint[i]);
                            }
                        }
                        drarinixDimLinenodePoint = null;
                    }
                    else
                    {
                        eSCCEDimensionLineInfo.DimEndPoints = null;
                    }

                }

                // The centre point, the representation and both arrows follow, each read only when
                // its child exists.
                XmlNode drarinixDimLineCenterPointNode = drarinixDimensionLineDetailNode.SelectSingleNode("DimensionLineCenterPoint");
                if (drarinixDimLineCenterPointNode != null)
                {
                    eSCCEDimensionLineInfo.DimCenterPoint = GetDRARINIXPointData(drarinixDimLineCenterPointNode);
                }

                XmlNode drarinixDimLineRepresentationNode = drarinixDimensionLineDetailNode.SelectSingleNode("DimensionLineRepresentation");
                if (drarinixDimLineRepresentationNode != null)
                {
                    eSCCEDimensionLineInfo.DimLineRepresentation = GetDimensionLineRepresentationDetails(drarinixDimLineRepresentationNode);
                }

                XmlNode drarinixPreFixArrowNode = drarinixDimensionLineDetailNode.SelectSingleNode("DimensionLinePrefixArrow");
                if (drarinixPreFixArrowNode != null)
                {
                    eSCCEDimensionLineInfo.DimLinePreFixSideArrow = GetDimensionArrowDetails(drarinixPreFixArrowNode);
                }

                XmlNode drarinixSufFixArrowNode = drarinixDimensionLineDetailNode.SelectSingleNode("DimensionLineSuffixArrow");
                if (drarinixSufFixArrowNode != null)
                {
                    eSCCEDimensionLineInfo.DimLineSufFixSideArrow = GetDimensionArrowDetails(drarinixSufFixArrowNode);
                }
            }
            return eSCCEDimensionLineInfo;
        }
        private ESCCEDimensionLineRepresentation GetDimensionLineRepresentationDetails(XmlNode DimensionLineRepresent)
        {
            // Reads the four values by name, then resets arrow type, style and angle to NONE and
            // zero when the flag is 0.
            ESCCEDimensionLineRepresentation eSCCEDimensionLineRepresentation = new ESCCEDimensionLineRepresentation();
            if (DimensionLineRepresent != null)
            {
                XmlAttributeCollection xmlAttributeCollections = DimensionLineRepresent.Attributes;
                for (int i = 0; i < xmlAttributeCollections.Count; i++)
                {
                    switch (xmlAttributeCollections[i].Name)
                    {
                        case "HasDimensionLineRep":
                            eSCCEDimensionLineRepresentation.HasDimensionLineRepresentation = Convert.ToInt32(xmlAttributeCollections[i].Value);
                            break;
                        case "DimensionLineRepLeaderAngle":
                            eSCCEDimensionLineRepresentation.DimLineLeaderAngle = XMLUtil.ParseCoordinate(xmlAttributeCollections[i].Value);
                            break;
                        case "DimensionLineStyle":
                            eSCCEDimensionLineRepresentation.DRARINIXDimLineStyle = (DRARINIX_DIMENSION_LINE_STYLE)Convert.ToInt32(xmlAttributeCollections[i].Value);
                            break;
                        case "DimensionLineArrowType":
                            eSCCEDimensionLineRepresentation.DRARINIXDimLineArrowType = (DRARINIX_ARROW_TYPE)Convert.ToInt32(xmlAttributeCollections[i].Value);
                            break;
                    }
                }
                if (eSCCEDimensionLineRepresentation.HasDimensionLineRepresentation == 0)
                {
                    eSCCEDimensionLineRepresentation.DRARINIXDimLineArrowType = DRARINIX_ARROW_TYPE.DRARINIX_ARROW_NONE;
                    eSCCEDimensionLineRepresentation.DRARINIXDimLineStyle = DRARINIX_DIMENSION_LINE_STYLE.DRARINIX_DIMENSION_LINE_NONE;
                    eSCCEDimensionLineRepresentation.DimLineLeaderAngle = 0.0;
                }
            }
            return eSCCEDimensionLineRepresentation;
        }
        private unsafe ESCCEDimensionTolerenceInfo GetDimensionInfoTolerenceDetail(XmlNode drarinixDimensionTolNode)
        {
            int i = 0;
            // Reads the flag, text-line count and type, then the values, then the text lines. Each
            // value slot starts at 0.0 and is set only when its attribute is named
            // DimensionTolerenceValue_ followed by its position; attributes _0 and _1 fill slots 0
            // and 1. If HasTolerence is 0, the result is reset to count 0, null collections and
            // the NONE type.
            ESCCEDimensionTolerenceInfo eSCCEDimensionTolerenceInfo = new ESCCEDimensionTolerenceInfo();
            if (drarinixDimensionTolNode != null)
            {
                XmlAttributeCollection nodesCollection = drarinixDimensionTolNode.Attributes;
                for (i = 0; i < nodesCollection.Count; i++)
                {
                    switch (nodesCollection[i].Name)
                    {
                        case "DimensionHasTolerence":
                            eSCCEDimensionTolerenceInfo.HasTolerence = Convert.ToInt32(nodesCollection[i].Value);
                            break;
                        case "DimensionTolNoText":
                            eSCCEDimensionTolerenceInfo.NoTolTextLine = Convert.ToInt32(nodesCollection[i].Value);
                            break;
                        case "DimensionTolerenceType":
                            eSCCEDimensionTolerenceInfo.DimTolType = (DRARINIX_TOLERENCE_TYPE)Convert.ToInt32(nodesCollection[i].Value);
                            break;
                    }
                }

                XmlNode drarinixDimensionTolNodeValue = drarinixDimensionTolNode.SelectSingleNode("DimensionTolerenceValue");
                if (drarinixDimensionTolNodeValue != null)
                {
                    XmlAttributeCollection tolValueNodes = drarinixDimensionTolNodeValue.Attributes;
                    // The array is sized by the attribute count, so the number of values matches
                    // what the writer emitted.
                    eSCCEDimensionTolerenceInfo.TolerenceValue = new double[tolValueNodes.Count];
                    for (i = 0; i < tolValueNodes.Count; i++)
                    {
                        eSCCEDimensionTolerenceInfo.TolerenceValue[i] = 0.0;
                        if (String.Compare(tolValueNodes[i].Name, "DimensionTolerenceValue_" + i.ToString()) == 0)
                        {
                            eSCCEDimensionTolerenceInfo.TolerenceValue[i] = XMLUtil.ParseCoordinate(tolValueNodes[i].Value);
                        }
                    }
                }
                if (eSCCEDimensionTolerenceInfo.NoTolTextLine > 0)
                {
                    XmlNode[] drarinixDimensionTolTextNode = new XmlNode[eSCCEDimensionTolerenceInfo.NoTolTextLine];
                    int drarinixDimensionTolTextCollectionSize = Marshal.SizeOf(new CCEPMITextData()) * eSCCEDimensionTolerenceInfo.NoTolTextLine;
                    eSCCEDimensionTolerenceInfo.TolTextLineCollection = (ESCCEPMITextData*)Marshal.AllocHGlobal(drarinixDimensionTolTextCollectionSize).ToPointer();

                    for (i = 0; i < eSCCEDimensionTolerenceInfo.NoTolTextLine; i++)
                    {
                        drarinixDimensionTolTextNode[i] = drarinixDimensionTolNode.SelectSingleNode("DimensionTolTextColl_" + i.ToString());
                        if (drarinixDimensionTolTextNode[i] != null)
                        {
                            eSCCEDimensionTolerenceInfo.TolTextLineCollection[i] = GetGenericPMITextCollection(drarinixDimensionTolTextNode[i]);
                        }
                    }
                    drarinixDimensionTolTextNode = null;
                }
                else
                {
                    eSCCEDimensionTolerenceInfo.TolTextLineCollection = null;
                }
                // Applied last, so it overrides whatever the reads above produced.
                if (eSCCEDimensionTolerenceInfo.HasTolerence == 0)
                {
                    eSCCEDimensionTolerenceInfo.NoTolTextLine = 0;
                    eSCCEDimensionTolerenceInfo.TolTextLineCollection = null;
                    eSCCEDimensionTolerenceInfo.DimTolType = DRARINIX_TOLERENCE_TYPE.DRARINIX_TOLERENCE_NONE;
                    eSCCEDimensionTolerenceInfo.TolerenceValue = null;
                }
            }

            return eSCCEDimensionTolerenceInfo;
        }
        private unsafe ESCCEDimensionTextInfo GetDimensionInfoTextDetail(XmlNode drarinixDimensionTextNode)
        {
            int i = 0;
            // Reads NoText and the position flag. A positive NoText allocates that many text
            // entries and fills each from DimensionTextColl_i, while 0 leaves a null collection.
            // Frame and format children follow, found by name.
            ESCCEDimensionTextInfo eSCCEDimensionTextInfo = new ESCCEDimensionTextInfo();
            if (drarinixDimensionTextNode != null)
            {

                XmlAttributeCollection NodesCollection = drarinixDimensionTextNode.Attributes;
                for (i = 0; i < NodesCollection.Count; i++)
                {
                    switch (NodesCollection[i].Name)
                    {
                        case "DimensionNoText":
                            eSCCEDimensionTextInfo.NoText = Convert.ToInt32(NodesCollection[i].Value);
                            break;

                        case "DimensionTextPosition":
                            eSCCEDimensionTextInfo.DimTextPositionFlag = Convert.ToInt32(NodesCollection[i].Value);
                            break;
                    }
                }
                if (eSCCEDimensionTextInfo.NoText > 0)
                {
                    XmlNode[] drarinixDimTextColNode = new XmlNode[eSCCEDimensionTextInfo.NoText];
                    int drarinixDimTextColLength = Marshal.SizeOf(new CCEPMITextData()) * eSCCEDimensionTextInfo.NoText;
                    eSCCEDimensionTextInfo.DimTextCollection = (ESCCEPMITextData*)Marshal.AllocHGlobal(drarinixDimTextColLength).ToPointer();

                    for (i = 0; i < eSCCEDimensionTextInfo.NoText; i++)
                    {
                        drarinixDimTextColNode[i] = drarinixDimensionTextNode.SelectSingleNode("DimensionTextColl_" + i.ToString());
                        if (drarinixDimTextColNode[i] != null)
                        {
                            eSCCEDimensionTextInfo.DimTextCollection[i] = GetGenericPMITextCollection(drarinixDimTextColNode[i]);
                        }
                    }
                    drarinixDimTextColNode = null;
                }
                else
                {
                    eSCCEDimensionTextInfo.DimTextCollection = null;
                }

                XmlNode drarinixDimFrameNode = drarinixDimensionTextNode.SelectSingleNode("DimensionTextFrameDetail");
                if (drarinixDimFrameNode != null)
                {
                    eSCCEDimensionTextInfo.DimFrameDet = GetDimensionTextFrameDetail(drarinixDimFrameNode);
                }

                XmlNode drarinixDimTextFormatDataNode = drarinixDimensionTextNode.SelectSingleNode("DRARINIXDimTextFormatData");
                if (drarinixDimTextFormatDataNode != null)
                {
                    eSCCEDimensionTextInfo.drarinixDimTextFormat = GetDimensionTextFormatData(drarinixDimTextFormatDataNode);
                }
            }

            return eSCCEDimensionTextInfo;

        }
        private ESCCEDimensionFrame GetDimensionTextFrameDetail(XmlNode DimensionTextFrameDetNode)
        {
            // Reads the four frame values by name, then resets the type and details to NONE when
            // HasDimFrame is 0.
            ESCCEDimensionFrame eSCCEDimensionFrame = new ESCCEDimensionFrame();
            if (DimensionTextFrameDetNode != null)
            {

                XmlAttributeCollection nodesCollection = DimensionTextFrameDetNode.Attributes;
                for (int i = 0; i < nodesCollection.Count; i++)
                {
                    switch (nodesCollection[i].Name)
                    {
                        case "DimensionTextHasFrame":
                            eSCCEDimensionFrame.HasDimFrame = Convert.ToInt32(nodesCollection[i].Value);
                            break;
                        case "DimensionTextFrameType":
                            eSCCEDimensionFrame.DimFrameType = (DRARINIX_CALLOUT_TYPE)Convert.ToInt32(nodesCollection[i].Value);
                            break;
                        case "DimensionTextFrameDetail":
                            eSCCEDimensionFrame.DimTextFrameDet = (DRARINIX_DIMENSION_TEXTFRAME_DET)Convert.ToInt32(nodesCollection[i].Value);
                            break;
                        case "DimensionTextGroupDetail":
                            eSCCEDimensionFrame.DimTextGroupDet = (DRARINIX_DIMENSION_TEXTGROUP_DET)Convert.ToInt32(nodesCollection[i].Value);
                            break;
                    }
                }
                if (eSCCEDimensionFrame.HasDimFrame == 0)
                {
                    eSCCEDimensionFrame.DimFrameType = DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_NONE;
                    eSCCEDimensionFrame.DimTextFrameDet = DRARINIX_DIMENSION_TEXTFRAME_DET.DRARINIX_DIM_TEXTFRAME_NONE;
                    eSCCEDimensionFrame.DimTextGroupDet = DRARINIX_DIMENSION_TEXTGROUP_DET.DRARINIX_DIM_TEXTGROUP_NONE;
                }
            }

            return eSCCEDimensionFrame;
        }

        private unsafe ESCCEExtensionLine GetDimensionExtensionDetails(XmlNode xmlNode)
        {
            int i = 0;
            // Reads the flags, association and point count, then allocates unmanaged storage for
            // that many points and fills each from ExtensionPoints_i. A missing child gives
            // GetDRARINIXPointData's default point, and a count of 0 allocates nothing.
            ESCCEExtensionLine drariNixExtensionLine = new ESCCEExtensionLine();

            if (xmlNode != null)
            {
                XmlAttributeCollection extensionLineAttribColl = xmlNode.Attributes;
                for (i = 0; i < extensionLineAttribColl.Count; i++)
                {
                    switch (extensionLineAttribColl[i].Name)
                    {
                        case "IsVisible":
                            drariNixExtensionLine.IsVisible = Convert.ToInt32(extensionLineAttribColl[i].Value);
                            break;
                        case "IsBlank":
                            drariNixExtensionLine.IsBlank = Convert.ToInt32(extensionLineAttribColl[i].Value);
                            break;
                        case "IsOverRun":
                            drariNixExtensionLine.IsOverrun = Convert.ToInt32(extensionLineAttribColl[i].Value);
                            break;
                        case "AssocationEntityType":
                            drariNixExtensionLine.AssocEntityType = (ESDATASUBTYPE)Convert.ToInt32(extensionLineAttribColl[i].Value);
                            break;
                        case "AssociationEntityId":
                            drariNixExtensionLine.AssocEntityID = Convert.ToInt32(extensionLineAttribColl[i].Value);
                            break;
                        case "NoExtensionPoints":
                            drariNixExtensionLine.NoExtLinePoint = Convert.ToInt32(extensionLineAttribColl[i].Value);
                            break;
                    }
                }

                if (drariNixExtensionLine.NoExtLinePoint > 0)
                {
                    XmlNode[] drarinixDimExtensionNode = new XmlNode[drariNixExtensionLine.NoExtLinePoint];
                    int drarinixDimExtensionCollectionSize = Marshal.SizeOf(new DRARINIX_Point()) * drariNixExtensionLine.NoExtLinePoint;
                    drariNixExtensionLine.ExtLinePoints = (ESCCE_Point*)Marshal.AllocHGlobal(drarinixDimExtensionCollectionSize).ToPointer();

                    for (i = 0; i < drariNixExtensionLine.NoExtLinePoint; i++)
                    {
                        drarinixDimExtensionNode[i] = xmlNode.SelectSingleNode("ExtensionPoints_" + i.ToString());
                        drariNixExtensionLine.ExtLinePoints[i] = GetDRARINIXPointData(drarinixDimExtensionNode[i]);
                    }
                    drarinixDimExtensionNode = null;
                }
            }

            return drariNixExtensionLine;
        }

        /// <summary>
        /// This method geyts dimension arrow details
        /// </summary>
        /// <param name="drarinixGenericArrowNode"></param>
        /// <returns></returns>
        private unsafe ESCCEArrowDetails GetDimensionArrowDetails(XmlNode xmlNode)
        {
            int i = 0;
            // Reads five scalars by name, then the ArrowLocation child. When that child holds the
            // text null, as CreateArrowCollectionNode writes for a location with no points, the
            // location is cleared. The child is then passed to GetDRARINIXPointData, which reads
            // NoDRARINIXPoints from it.
            ESCCEArrowDetails eSCCEArrowDetails = new ESCCEArrowDetails();

            if (xmlNode != null)
            {
                XmlAttributeCollection xmlAttributeCollection = xmlNode.Attributes;
                for (i = 0; i < xmlAttributeCollection.Count; i++)
                {
                    switch (xmlAttributeCollection[i].Name)
                    {
                        case "ArrowType":
                            eSCCEArrowDetails.ArrowType = (DRARINIX_ARROW_TYPE)Convert.ToInt32(xmlAttributeCollection[i].Value);
                            break;
                        case "ArrowAngle":
                            eSCCEArrowDetails.Angle = XMLUtil.ParseCoordinate(xmlAttributeCollection[i].Value);
                            break;
                        case "ArrowIncludedAngle":
                            eSCCEArrowDetails.IncludedAngle = XMLUtil.ParseCoordinate(xmlAttributeCollection[i].Value);
                            break;
                        case "ArrowHeight":
                            eSCCEArrowDetails.Height = XMLUtil.ParseCoordinate(xmlAttributeCollection[i].Value);
                            break;
                        case "ArrowWidth":
                            eSCCEArrowDetails.Width = XMLUtil.ParseCoordinate(xmlAttributeCollection[i].Value);
                            break;
                    }
                }

                XmlNode drarinixGenericLocationNode = xmlNode.SelectSingleNode("ArrowLocation");
                if (drarinixGenericLocationNode.InnerXml == "null")
                {
                    eSCCEArrowDetails.location.DRARINIXNoPoints = 0;
                    eSCCEArrowDetails.location.DRARINIXPointData = null;
                }
                eSCCEArrowDetails.location = GetDRARINIXPointData(drarinixGenericLocationNode);
            }

            return eSCCEArrowDetails;
        }


        private unsafe ESCCEGenericPMIRoughness GetGenericPMIRoughness(XmlNode drarinixRoughnessNode)
        {
            int i = 0;

            // Reads the attributes, falling back to a child-element layout when the element has
            // none. It then reads the association, view plane and text detail, including anchor,
            // direction and nine text-line groups, and finally the leaders and tails. Anchor and
            // direction pointers are allocated only when their elements exist and are set to null
            // otherwise.
            ESCCEGenericPMIRoughness drarinixPMIRoughness = new ESCCEGenericPMIRoughness();
            if (drarinixRoughnessNode != null)
            {

                XmlAttributeCollection nodesCollection = drarinixRoughnessNode.Attributes;
                for (i = 0; i < nodesCollection.Count; i++)
                {
                    switch (nodesCollection[i].Name)
                    {
                        case "PMISubType":
                            drarinixPMIRoughness.CCEPMI_PMIType = GetEsDataSubTypeFromPMIString(nodesCollection[i].Value);
                            break;

                        case "CCEPMIRoughnessIsInverted":
                            drarinixPMIRoughness.CCEPMI_IsRoughnessInverted = Convert.ToInt32(nodesCollection[i].Value);
                            break;
                    }
                }

                // No attributes means the alternate layout: the inverted flag comes from a child's
                // inner text, and the PMI type is forced to Roughness.
                if (nodesCollection.Count == 0)
                {
                    XmlNode roughNode = drarinixRoughnessNode.SelectSingleNode("CCEPMIRoughnessIsInverted");
                    if (roughNode != null)
                        drarinixPMIRoughness.CCEPMI_IsRoughnessInverted = Convert.ToInt32(roughNode.InnerText);

                    drarinixPMIRoughness.CCEPMI_PMIType = ESDATASUBTYPE.Roughness;
                }

                //Association detail
                XmlNode drarinixAssociationDetailNode = drarinixRoughnessNode.SelectSingleNode("PMIAssociation_Detail");
                if (drarinixAssociationDetailNode != null)
                {
                    XmlAttributeCollection associationCollection = drarinixAssociationDetailNode.Attributes;
                    for (i = 0; i < associationCollection.Count; i++)
                    {
                        switch (associationCollection[i].Name)
                        {
                            case "EntityType":
                                drarinixPMIRoughness.CCEPMI_Associated_EntityType = (ESDATASUBTYPE)Convert.ToInt32(associationCollection[i].Value);
                                break;
                            case "EntityID":
                                // An empty EntityID is taken as 0 rather than parsed.
                                if (associationCollection[i].Value.Length > 0)
                                {
                                    drarinixPMIRoughness.CCEPMI_Associated_EntityID = Convert.ToInt32(associationCollection[i].Value);
                                }
                                else
                                {
                                    drarinixPMIRoughness.CCEPMI_Associated_EntityID = 0;
                                }
                                break;
                        }
                    }
                }

                //Text view Plane
                XmlNode textViewPlaneNode = drarinixRoughnessNode.SelectSingleNode("PMITextViewPlaneDetail");
                GetPMITextViewPlaneDetail(textViewPlaneNode, ref drarinixPMIRoughness.CCEPMI_ViewPlane, ref drarinixPMIRoughness.CCEPMI_IsViewNormal);

                //Rougness Text Detail
                XmlNode drarinixRoughnessTextNode = drarinixRoughnessNode.SelectSingleNode("CCEPMIRoughnessTextDetail");
                if (drarinixRoughnessTextNode != null)
                {
                    XmlAttributeCollection RougnessTextColl = drarinixRoughnessTextNode.Attributes;
                    for (i = 0; i < RougnessTextColl.Count; i++)
                    {
                        switch (RougnessTextColl[i].Name)
                        {
                            case "AnchorPosition":
                                drarinixPMIRoughness.CCEPMI_Roughness_AnchorPosition = (DRARINIX_CALLOUT_POSITION)Convert.ToInt32(RougnessTextColl[i].Value);
                                break;
                            case "RougnessSymbol":
                                drarinixPMIRoughness.CCEPMI_Roughness_Symbol = (DRARINIX_ROUGHNESS_SYMBOL)Convert.ToInt32(RougnessTextColl[i].Value);
                                break;
                            case "RoughnessTextSurfaceLaySymbol":
                                drarinixPMIRoughness.CCEPMI_Roughness_SurfaceLaySymbol = (DRARINIX_ROUGHNESS_SURFACELAY_SYMBOL)Convert.ToInt32(RougnessTextColl[i].Value);
                                break;
                        }
                    }

                    XmlNode drarinixRoughnessLocationNode = drarinixRoughnessTextNode.SelectSingleNode("RoughnessLocation");
                    if (drarinixRoughnessLocationNode != null)
                    {
                        // Allocates three doubles and fills them by attribute name, so X, Y and Z
                        // may come in any order.
                        int RoughnessLocSize = Marshal.SizeOf(new double()) * 3;
                        drarinixPMIRoughness.CCEPMI_Roughness_AnchorPoint = (double*)Marshal.AllocHGlobal(RoughnessLocSize).ToPointer();
                        XmlAttributeCollection drarinixRoughnessLocationCollection = drarinixRoughnessLocationNode.Attributes;
                        for (i = 0; i < drarinixRoughnessLocationCollection.Count; i++)
                        {
                            switch (drarinixRoughnessLocationCollection[i].Name)
                            {
                                case "X":
                                    drarinixPMIRoughness.CCEPMI_Roughness_AnchorPoint[0] = XMLUtil.ParseCoordinate(drarinixRoughnessLocationCollection[i].Value);
                                    break;
                                case "Y":
                                    drarinixPMIRoughness.CCEPMI_Roughness_AnchorPoint[1] = XMLUtil.ParseCoordinate(drarinixRoughnessLocationCollection[i].Value);
                                    break;
                                case "Z":
                                    drarinixPMIRoughness.CCEPMI_Roughness_AnchorPoint[2] = XMLUtil.ParseCoordinate(drarinixRoughnessLocationCollection[i].Value);
                                    break;
                            }
                        }
                    }
                    else
                    {
                        drarinixPMIRoughness.CCEPMI_Roughness_AnchorPoint = null;
                    }

                    XmlNode drarinixRoughnessTextDirectionNode = drarinixRoughnessTextNode.SelectSingleNode("RoughnessTextDirection");
                    if (drarinixRoughnessTextDirectionNode != null)
                    {
                        int RoughnessDirSize = Marshal.SizeOf(new double()) * 3;
                        drarinixPMIRoughness.CCEPMI_Roughness_Direction = (double*)Marshal.AllocHGlobal(RoughnessDirSize).ToPointer();
                        XmlAttributeCollection drarinixRoughnessTextDirectionCollection = drarinixRoughnessTextDirectionNode.Attributes;
                        for (i = 0; i < drarinixRoughnessTextDirectionCollection.Count; i++)
                        {
                            switch (drarinixRoughnessTextDirectionCollection[i].Name)
                            {
                                case "X":
                                    drarinixPMIRoughness.CCEPMI_Roughness_Direction[0] = XMLUtil.ParseCoordinate(drarinixRoughnessTextDirectionCollection[i].Value);
                                    break;
                                case "Y":
                                    drarinixPMIRoughness.CCEPMI_Roughness_Direction[1] = XMLUtil.ParseCoordinate(drarinixRoughnessTextDirectionCollection[i].Value);
                                    break;
                                case "Z":
                                    drarinixPMIRoughness.CCEPMI_Roughness_Direction[2] = XMLUtil.ParseCoordinate(drarinixRoughnessTextDirectionCollection[i].Value);
                                    break;
                            }
                        }
                    }
                    else
                    {
                        drarinixPMIRoughness.CCEPMI_Roughness_Direction = null;
                    }

                    //MaxLimit
                    XmlNode MaxLimitNode = drarinixRoughnessTextNode.SelectSingleNode("RoughnessTextMaximum");
                    if (MaxLimitNode != null)
                    {
                        drarinixPMIRoughness.CCEPMI_Roughness_Text_MaxLimit = GetPMITextInLineDetails(MaxLimitNode);
                    }

                    XmlNode MinLimitNode = drarinixRoughnessTextNode.SelectSingleNode("RoughnessTextMinimum");
                    if (MinLimitNode != null)
                    {
                        drarinixPMIRoughness.CCEPMI_Roughness_Text_MinLimit = GetPMITextInLineDetails(MinLimitNode);
                    }

                    //Machining allowance details
                    XmlNode drarinixRougnessMachinAllowanceNode = drarinixRoughnessTextNode.SelectSingleNode("RoughnessTextMachiningAllowance");
                    if (drarinixRougnessMachinAllowanceNode != null)
                    {
                        drarinixPMIRoughness.CCEPMI_Roughness_Text_MachiningAllowance = GetPMITextInLineDetails(drarinixRougnessMachinAllowanceNode);
                    }

                    //Treatment details
                    XmlNode drarinixRougnessTretmentNode = drarinixRoughnessTextNode.SelectSingleNode("RoughnessTextTreatment");
                    if (drarinixRougnessTretmentNode != null)
                    {
                        drarinixPMIRoughness.CCEPMI_Roughness_Text_Treatment = GetPMITextInLineDetails(drarinixRougnessTretmentNode);
                    }

                    //User defined details
                    XmlNode drarinixRoughnessUserDefinedNode = drarinixRoughnessTextNode.SelectSingleNode("RoughnessTextUserDefined");
                    if (drarinixRoughnessUserDefinedNode != null)
                    {
                        drarinixPMIRoughness.CCEPMI_Roughness_SurfaceLay_TextUserDefined = GetPMITextInLineDetails(drarinixRoughnessUserDefinedNode);
                    }

                    //Other details
                    XmlNode drarinixRoughnessOtherNode = drarinixRoughnessTextNode.SelectSingleNode("RoughnessTextOther");
                    if (drarinixRoughnessOtherNode != null)
                    {
                        drarinixPMIRoughness.CCEPMI_Roughness_Text_Other = GetPMITextInLineDetails(drarinixRoughnessOtherNode);
                    }

                    //first cut-off details
                    XmlNode drarinixRoughnessFirstCutoffNode = drarinixRoughnessTextNode.SelectSingleNode("RoughnessTextFirstCutoff");
                    if (drarinixRoughnessFirstCutoffNode != null)
                    {
                        drarinixPMIRoughness.CCEPMI_Roughness_Text_FirstCutoff = GetPMITextInLineDetails(drarinixRoughnessFirstCutoffNode);
                    }

                    //second cut-off details
                    XmlNode drarinixRoughnessSecondCutoffNode = drarinixRoughnessTextNode.SelectSingleNode("RoughnessTextSecondCutoff");
                    if (drarinixRoughnessSecondCutoffNode != null)
                    {
                        drarinixPMIRoughness.CCEPMI_Roughness_Text_SecondCutoff = GetPMITextInLineDetails(drarinixRoughnessSecondCutoffNode);
                    }

                    //roughness details
                    XmlNode drarinixRoughnessRoughnessNode = drarinixRoughnessTextNode.SelectSingleNode("RoughnessTextRoughness");
                    if (drarinixRoughnessRoughnessNode != null)
                    {
                        drarinixPMIRoughness.CCEPMI_Roughness_Text_Roughness = GetPMITextInLineDetails(drarinixRoughnessRoughnessNode);
                    }

                }

                //leader details
                XmlNode drarinixRoughnessLeaderNode = drarinixRoughnessNode.SelectSingleNode("RoughnessLeaderDetail");
                if (drarinixRoughnessLeaderNode != null)
                {
                    XmlAttributeCollection drarinixRoughnessLeaderNodeCollection = drarinixRoughnessLeaderNode.Attributes;
                    for (i = 0; i < drarinixRoughnessLeaderNodeCollection.Count; i++)
                    {
                        switch (drarinixRoughnessLeaderNodeCollection[i].Name)
                        {
                            case "DRARINIXLeader_Position":
                                drarinixPMIRoughness.CCEPMI_LeaderPosition = (DRARINIX_LEADERTAIL_POSIOTION)Convert.ToInt32(drarinixRoughnessLeaderNodeCollection[i].Value);
                                break;
                            case "DRARINIX_NoLeader":
                                drarinixPMIRoughness.CCEPMI_NoLeader = Convert.ToInt32(drarinixRoughnessLeaderNodeCollection[i].Value);
                                break;
                            case "DRARINIX_NoTail":
                                drarinixPMIRoughness.CCEPMI_NoTail = Convert.ToInt32(drarinixRoughnessLeaderNodeCollection[i].Value);
                                break;
                        }
                    }
                    // Leader and tail counts both come from this element's attributes. Each
                    // collection is allocated in unmanaged memory and filled from LeaderDetail_i
                    // or TailDetail_i; a missing child gives that reader's default entry.
                    XmlNode[] drarinixRoughnessLeaderCollectioNodes = new XmlNode[drarinixPMIRoughness.CCEPMI_NoLeader];
                    int DRARINIXRoughnessLeaderCollLength = Marshal.SizeOf(new DRARINIXLeader()) * drarinixPMIRoughness.CCEPMI_NoLeader;
                    drarinixPMIRoughness.CCEPMI_Leader = (ESCCELeader*)Marshal.AllocHGlobal(DRARINIXRoughnessLeaderCollLength).ToPointer();
                    for (i = 0; i < drarinixPMIRoughness.CCEPMI_NoLeader; i++)
                    {
                        drarinixRoughnessLeaderCollectioNodes[i] = drarinixRoughnessLeaderNode.SelectSingleNode("LeaderDetail_" + i.ToString());
                        drarinixPMIRoughness.CCEPMI_Leader[i] = GetLeaderCollectionDetails(drarinixRoughnessLeaderCollectioNodes[i]);
                    }
                    drarinixRoughnessLeaderCollectioNodes = null;

                    XmlNode[] drarinixRoughnessTailNode = new XmlNode[drarinixPMIRoughness.CCEPMI_NoTail];
                    int DRARINIXRoughnessTailLength = Marshal.SizeOf(new DRARINIXTail()) * drarinixPMIRoughness.CCEPMI_NoTail;
                    drarinixPMIRoughness.CCEPMI_Tail = (ESCCETail*)Marshal.AllocHGlobal(DRARINIXRoughnessTailLength).ToPointer();
                    for (i = 0; i < drarinixPMIRoughness.CCEPMI_NoTail; i++)
                    {
                        drarinixRoughnessTailNode[i] = drarinixRoughnessLeaderNode.SelectSingleNode("TailDetail_" + i.ToString());
                        drarinixPMIRoughness.CCEPMI_Tail[i] = GetTailCollectionDetails(drarinixRoughnessTailNode[i]);
                    }
                    drarinixRoughnessTailNode = null;
                }
            }

            return drarinixPMIRoughness;
        }

        private unsafe ESCCEPMITextInLine GetPMITextInLineDetails(XmlNode drarinixPMITextInLine)
        {
            int i = 0;
            // Expects a non-null node, which its callers check first. It reads the string count,
            // allocates that many strings in unmanaged memory, and fills each from
            // CCEPMITextStringDetails_i.
            ESCCEPMITextInLine CCEPMITextInLine = new ESCCEPMITextInLine();
            CCEPMITextInLine.CCEPMIText_NoString = 0;

            XmlAttributeCollection drarinixGenericTextInLineCollection = drarinixPMITextInLine.Attributes;
            for (i = 0; i < drarinixGenericTextInLineCollection.Count; i++)
            {
                if (drarinixGenericTextInLineCollection[i].Name == "CCEPMITextNoString")
                {
                    CCEPMITextInLine.CCEPMIText_NoString = Convert.ToInt32(drarinixGenericTextInLineCollection[i].Value);
                }
            }

            // Allocation happens even for a count of 0, in which case no strings are read.
            XmlNode[] drarinixGenericTextStrNode = new XmlNode[CCEPMITextInLine.CCEPMIText_NoString];
            int drarinixGenericTextInStrNodeSize = Marshal.SizeOf(new CCEPMIText()) * CCEPMITextInLine.CCEPMIText_NoString;
            CCEPMITextInLine.CCEPMIText_StringCollection = (ESCCEPMIText*)Marshal.AllocHGlobal(drarinixGenericTextInStrNodeSize).ToPointer();

            for (i = 0; i < CCEPMITextInLine.CCEPMIText_NoString; i++)
            {
                drarinixGenericTextStrNode[i] = drarinixPMITextInLine.SelectSingleNode("CCEPMITextStringDetails_" + i.ToString());
                CCEPMITextInLine.CCEPMIText_StringCollection[i] = GetPMITextStringDetails(drarinixGenericTextStrNode[i]);
            }
            drarinixGenericTextStrNode = null;

            return CCEPMITextInLine;
        }

        private unsafe ESCCEGenericPMIDatum GetGenericPMIDatum(XmlNode drarinixGenericPMIDatumNode)
        {
            int i = 0;

            // Reads the nested DatumGeneric annotation, the leader positions and the lower text
            // lines, each only when its child exists.
            ESCCEGenericPMIDatum drarinixDatumData = new ESCCEGenericPMIDatum();
            if (drarinixGenericPMIDatumNode != null)
            {


                XmlNode drarinixGenericDatumNode = drarinixGenericPMIDatumNode.SelectSingleNode("DatumGeneric");


                if (drarinixGenericDatumNode != null)
                {
                    drarinixDatumData.DatumGeneric = GetGenericPMIAnnotationData(drarinixGenericDatumNode);
                }

                //Leader Arrow Pos
                XmlNode drarinixDatumLeaderCollectionNode = drarinixGenericPMIDatumNode.SelectSingleNode("PMIDatumLeaderCollection");
                if (drarinixDatumLeaderCollectionNode != null)
                {
                    XmlAttributeCollection PMILeaderArrowPosColl = drarinixDatumLeaderCollectionNode.Attributes;
                    // Allocates one int slot per attribute of PMIDatumLeaderCollection and fills
                    // them in document order without checking names, which matches the order the
                    // writer uses.
                    int DRARINIX_LeaderPositionSize = Marshal.SizeOf(new int()) * PMILeaderArrowPosColl.Count;
                    drarinixDatumData.DRARINIX_LeaderPosition = (DRARINIX_CALLOUT_POSITION*)Marshal.AllocHGlobal(DRARINIX_LeaderPositionSize).ToPointer();
                    for (i = 0; i < PMILeaderArrowPosColl.Count; i++)
                    {
                        ((int*)drarinixDatumData.DRARINIX_LeaderPosition)[i] = Convert.ToInt32(PMILeaderArrowPosColl[i].Value);
                    }
                }

                //Lower Text
                XmlNode drarinixDatumLowerTextNode = drarinixGenericPMIDatumNode.SelectSingleNode("PMIDatumLowerText");
                if (drarinixDatumLowerTextNode != null)
                {
                    XmlAttributeCollection DatumLowTextColl = drarinixDatumLowerTextNode.Attributes;
                    for (i = 0; i < DatumLowTextColl.Count; i++)
                    {
                        if (DatumLowTextColl[i].Name == "PMIDatumNoLowerText")
                        {
                            drarinixDatumData.CCEPMI_NoTextLineCollection_Lower = Convert.ToInt32(DatumLowTextColl[i].Value);
                        }
                    }

                    // A positive count allocates lower-text entries and fills each from
                    // PMIDatumLowerText_i; 0 leaves a null collection.
                    if (drarinixDatumData.CCEPMI_NoTextLineCollection_Lower > 0)
                    {
                        XmlNode[] arrNodes;
                        arrNodes = new XmlNode[drarinixDatumData.CCEPMI_NoTextLineCollection_Lower];
                        int arraySize = Marshal.SizeOf(new CCEPMITextData()) * drarinixDatumData.CCEPMI_NoTextLineCollection_Lower;
                        drarinixDatumData.CCEPMI_TextLineCollection_Lower = (ESCCEPMITextData*)Marshal.AllocHGlobal(arraySize).ToPointer();

                        for (i = 0; i < drarinixDatumData.CCEPMI_NoTextLineCollection_Lower; i++)
                        {
                            arrNodes[i] = drarinixDatumLowerTextNode.SelectSingleNode("PMIDatumLowerText_" + i.ToString());
                            if (arrNodes[i] != null)
                            {
                                drarinixDatumData.CCEPMI_TextLineCollection_Lower[i] = GetGenericPMITextCollection(arrNodes[i]);
                            }
                        }
                        arrNodes = null;
                    }
                    else
                    {
                        drarinixDatumData.CCEPMI_TextLineCollection_Lower = null;
                    }
                }
            }

            return drarinixDatumData;
        }

        private unsafe ESCCEGenericPMIAnnotation GetGenericPMIAnnotationData(XmlNode drarinixGenericPMINode)
        {
            int i = 0;

            // Reads PMISubType, the association, the text collections, the view plane, and the
            // leaders and tails, each part by child name. CreateGenericPMIAnnotationNode writes
            // this layout, and GetGenericPMIDatum reuses this reader for a datum's nested
            // annotation.
            ESCCEGenericPMIAnnotation GenericPMIAnno = new ESCCEGenericPMIAnnotation();
            if (drarinixGenericPMINode != null)
            {

                XmlAttributeCollection nodesCollection = drarinixGenericPMINode.Attributes;
                for (i = 0; i < nodesCollection.Count; i++)
                {
                    if (nodesCollection[i].Name == "PMISubType")
                    {
                        GenericPMIAnno.CCEPMI_PMIType = GetEsDataSubTypeFromPMIString(nodesCollection[i].Value);
                    }

                }
                // With no attributes on the element, the item's own sub-type stands in for the PMI
                // type.
                if (nodesCollection.Count == 0)
                {
                    GenericPMIAnno.CCEPMI_PMIType = GetEsDataSubtype();
                }

                //Association detail
                XmlNode drarinixAssociationDetailNode = drarinixGenericPMINode.SelectSingleNode("PMIAssociation_Detail");
                if (drarinixAssociationDetailNode != null)
                {
                    XmlAttributeCollection associationCollection = drarinixAssociationDetailNode.Attributes;
                    for (i = 0; i < associationCollection.Count; i++)
                    {
                        switch (associationCollection[i].Name)
                        {
                            case "EntityType":
                                GenericPMIAnno.CCEPMI_Associated_EntityType = (ESDATASUBTYPE)Convert.ToInt32(associationCollection[i].Value);
                                break;
                            case "EntityID":
                                if (associationCollection[i].Value.Length > 0)
                                {
                                    GenericPMIAnno.CCEPMI_Associated_EntityID = Convert.ToInt32(associationCollection[i].Value);
                                }
                                else
                                {
                                    GenericPMIAnno.CCEPMI_Associated_EntityID = 0;
                                }
                                break;
                        }
                    }
                }

                //Text Collections
                XmlNode drarinixGenericTextColNode = drarinixGenericPMINode.SelectSingleNode("PMITextCollection");
                if (drarinixGenericTextColNode != null)
                {
                    XmlAttributeCollection nodeAttribCollection = drarinixGenericTextColNode.Attributes;
                    for (i = 0; i < nodeAttribCollection.Count; i++)
                    {
                        if (nodeAttribCollection[i].Name == "PMITextNoCollection")
                        {
                            GenericPMIAnno.CCEPMI_NoTextLineCollection = Convert.ToInt32(nodeAttribCollection[i].Value);
                        }
                    }

                    // A positive count allocates that many text collections and fills each from
                    // PMITextCollection_i, skipping any child that is missing. A count of 0 gives
                    // a null collection.
                    if (GenericPMIAnno.CCEPMI_NoTextLineCollection > 0)
                    {
                        XmlNode[] arrNodes;
                        arrNodes = new XmlNode[GenericPMIAnno.CCEPMI_NoTextLineCollection];
                        int arraySize = Marshal.SizeOf(new CCEPMITextData()) * GenericPMIAnno.CCEPMI_NoTextLineCollection;
                        GenericPMIAnno.CCEPMI_TextLineCollection = (ESCCEPMITextData*)Marshal.AllocHGlobal(arraySize).ToPointer();

                        for (i = 0; i < GenericPMIAnno.CCEPMI_NoTextLineCollection; i++)
                        {
                            arrNodes[i] = drarinixGenericTextColNode.SelectSingleNode("PMITextCollection_" + i.ToString());
                            if (arrNodes[i] != null)
                            {
                                GenericPMIAnno.CCEPMI_TextLineCollection[i] = GetGenericPMITextCollection(arrNodes[i]);
                            }
                        }
                        arrNodes = null;
                    }
                    else
                    {
                        GenericPMIAnno.CCEPMI_TextLineCollection = null;
                    }
                }

                //Text view Plane
                XmlNode textViewPlaneNode = drarinixGenericPMINode.SelectSingleNode("PMITextViewPlaneDetail");
                GetPMITextViewPlaneDetail(textViewPlaneNode, ref GenericPMIAnno.CCEPMI_ViewPlane, ref GenericPMIAnno.CCEPMI_IsViewNormal);

                //Leader Details
                XmlNode drarinixGenericLeaderTailNode = drarinixGenericPMINode.SelectSingleNode("PMILeaderDetail");
                if (drarinixGenericLeaderTailNode != null)
                {
                    XmlAttributeCollection drarinixLeaderTailAttribCollection = drarinixGenericLeaderTailNode.Attributes;
                    for (i = 0; i < drarinixLeaderTailAttribCollection.Count; i++)
                    {
                        switch (drarinixLeaderTailAttribCollection[i].Name)
                        {
                            case "DRARINIXLeader_Position":
                                GenericPMIAnno.CCEPMI_LeaderPosition = (DRARINIX_LEADERTAIL_POSIOTION)Convert.ToInt32(drarinixLeaderTailAttribCollection[i].Value);
                                break;
                            case "DRARINIX_NoLeader":
                                GenericPMIAnno.CCEPMI_NoLeader = Convert.ToInt32(drarinixLeaderTailAttribCollection[i].Value);
                                break;
                            case "DRARINIX_NoTail":
                                GenericPMIAnno.CCEPMI_NoTail = Convert.ToInt32(drarinixLeaderTailAttribCollection[i].Value);
                                break;
                        }
                    }
                    // Leader and tail counts come from this element. Storage for each is allocated
                    // in unmanaged memory and filled from LeaderDetail_i and TailDetail_i.
                    XmlNode[] drarinixGenericLeaderNode = new XmlNode[GenericPMIAnno.CCEPMI_NoLeader];
                    int DRARINIXGenericLeaderLength = Marshal.SizeOf(new DRARINIXLeader()) * GenericPMIAnno.CCEPMI_NoLeader;
                    GenericPMIAnno.CCEPMI_Leader = (ESCCELeader*)Marshal.AllocHGlobal(DRARINIXGenericLeaderLength).ToPointer();
                    for (i = 0; i < GenericPMIAnno.CCEPMI_NoLeader; i++)
                    {
                        drarinixGenericLeaderNode[i] = drarinixGenericLeaderTailNode.SelectSingleNode("LeaderDetail_" + i.ToString());
                        GenericPMIAnno.CCEPMI_Leader[i] = GetLeaderCollectionDetails(drarinixGenericLeaderNode[i]);
                    }
                    drarinixGenericLeaderNode = null;

                    XmlNode[] drarinixGenericTailNode = new XmlNode[GenericPMIAnno.CCEPMI_NoTail];
                    int DRARINIXGenericTailLength = Marshal.SizeOf(new DRARINIXTail()) * GenericPMIAnno.CCEPMI_NoTail;
                    GenericPMIAnno.CCEPMI_Tail = (ESCCETail*)Marshal.AllocHGlobal(DRARINIXGenericTailLength).ToPointer();
                    for (i = 0; i < GenericPMIAnno.CCEPMI_NoTail; i++)
                    {
                        drarinixGenericTailNode[i] = drarinixGenericLeaderTailNode.SelectSingleNode("TailDetail_" + i.ToString());
                        GenericPMIAnno.CCEPMI_Tail[i] = GetTailCollectionDetails(drarinixGenericTailNode[i]);
                    }
                    drarinixGenericTailNode = null;
                }
            }
            return GenericPMIAnno;
        }

        private void GetPMITextViewPlaneDetail(XmlNode GenericPMIViewPlaneDetailNode, ref double[] ViewPlane, ref int IsViewNormal)
        {
            int i = 0;
            // A null node leaves both ref arguments unchanged. Otherwise the flag is read, then
            // the plane values in document order from PMITextViewPlane, or a 16-value identity
            // when that child is missing.
            if (GenericPMIViewPlaneDetailNode != null)
            {

                XmlAttributeCollection viewNodesCollection = GenericPMIViewPlaneDetailNode.Attributes;
                for (i = 0; i < viewNodesCollection.Count; i++)
                {
                    if (viewNodesCollection[i].Name == "PMITextIsViewNormal")
                    {
                        IsViewNormal = Convert.ToInt32(viewNodesCollection[i].Value);
                    }

                }

                XmlNode drarinixGenericTextViewPlaneNode = GenericPMIViewPlaneDetailNode.SelectSingleNode("PMITextViewPlane");

                if (drarinixGenericTextViewPlaneNode != null)
                {
                    XmlAttributeCollection TextViewPlaneVector = drarinixGenericTextViewPlaneNode.Attributes;
                    // The array length equals the number of attributes, so a plane written with 16
                    // View_i attributes reads back with 16 values.
                    ViewPlane = new double[TextViewPlaneVector.Count];
                    for (i = 0; i < TextViewPlaneVector.Count; i++)
                    {
                        ViewPlane[i] = XMLUtil.ParseCoordinate(TextViewPlaneVector[i].Value);
                    }

                }
                else
                {
                    // Identity default: positions 0, 5, 10 and 15 are the diagonal of a 4x4 matrix
                    // held in 16 values.
                    ViewPlane = new double[16];
                    for (int j = 0; j < ViewPlane.Length; j++)
                    {
                        ViewPlane[j] = (double)0;
                    }
                    //Identiy matrix
                    ViewPlane[0] = 1;
                    ViewPlane[5] = 1;
                    ViewPlane[10] = 1;
                    ViewPlane[15] = 1;
                }
            }
        }

        private unsafe ESCCETail GetTailCollectionDetails(XmlNode TailxmlNode)
        {
            int i = 0;
            ESCCETail drariNixTail = new ESCCETail();
            // Defaults are set before reading, so a tail element lacking TailType or TailDirection
            // still has defined values.
            drariNixTail.DRARINIXTail_Type = DRARINIX_TAIL_TYPE.DRARINIX_TAIL_TYPE_NONE;
            drariNixTail.DRARINIXTail_Direction = DRARINIX_TAIL_DIRECTION.DRARINIX_TAIL_TEXT_DIRECTION;
            if (TailxmlNode != null)
            {
                XmlAttributeCollection nowNodesCollection = TailxmlNode.Attributes;
                for (i = 0; i < nowNodesCollection.Count; i++)
                {
                    switch (nowNodesCollection[i].Name)
                    {
                        case "NoTailPoints":
                            drariNixTail.DRARINIXTail_NoPoints = Convert.ToInt32(nowNodesCollection[i].Value);
                            break;
                        case "TailType":
                            drariNixTail.DRARINIXTail_Type = (DRARINIX_TAIL_TYPE)Convert.ToInt32(nowNodesCollection[i].Value);
                            break;
                        case "TailDirection":
                            drariNixTail.DRARINIXTail_Direction = (DRARINIX_TAIL_DIRECTION)Convert.ToInt32(nowNodesCollection[i].Value);
                            break;
                    }
                }
                // A positive point count allocates unmanaged storage filled from TailPoints_i;
                // otherwise the pointer stays at its default.
                if (drariNixTail.DRARINIXTail_NoPoints > 0)
                {
                    XmlNode[] PointxmlTailNode = new XmlNode[drariNixTail.DRARINIXTail_NoPoints];
                    int TailPointSize = Marshal.SizeOf(new DRARINIX_Point()) * drariNixTail.DRARINIXTail_NoPoints;
                    drariNixTail.DRARINIXTail_PointCollection = (ESCCE_Point*)Marshal.AllocHGlobal(TailPointSize).ToPointer();
                    for (i = 0; i < drariNixTail.DRARINIXTail_NoPoints; i++)
                    {
                        PointxmlTailNode[i] = TailxmlNode.SelectSingleNode("TailPoints_" + i.ToString());
                        drariNixTail.DRARINIXTail_PointCollection[i] = GetDRARINIXPointData(PointxmlTailNode[i]);
                    }
                    PointxmlTailNode = null;
                }
            }

            return drariNixTail;
        }
        private unsafe ESCCELeader GetLeaderCollectionDetails(XmlNode LeaderxmlNode)
        {
            int i = 0;
            ESCCELeader drariNixLeader = new ESCCELeader();
            // Reads the point count and arrow type, then allocates storage for that many points
            // and fills each from LeaderPoints_i.
            if (LeaderxmlNode != null)
            {

                XmlAttributeCollection nodesCollection = LeaderxmlNode.Attributes;
                for (i = 0; i < nodesCollection.Count; i++)
                {
                    switch (nodesCollection[i].Name)
                    {
                        case "NoLeaderPoints":
                            drariNixLeader.DRARINIXLeader_NoPoints = Convert.ToInt32(nodesCollection[i].Value);
                            break;
                        case "LeaderArrowType":
                            drariNixLeader.DRARINIXLeader_ArrowType = (DRARINIX_ARROW_TYPE)Convert.ToInt32(nodesCollection[i].Value);
                            break;
                    }
                }

                XmlNode[] arrLeaderPointsNodes = new XmlNode[drariNixLeader.DRARINIXLeader_NoPoints];
                int DRARINIXLeaderLength = Marshal.SizeOf(new DRARINIX_Point()) * drariNixLeader.DRARINIXLeader_NoPoints;
                drariNixLeader.DRARINIXLeader_PointCollection = (ESCCE_Point*)Marshal.AllocHGlobal(DRARINIXLeaderLength).ToPointer();
                for (i = 0; i < drariNixLeader.DRARINIXLeader_NoPoints; i++)
                {
                    arrLeaderPointsNodes[i] = LeaderxmlNode.SelectSingleNode("LeaderPoints_" + i.ToString());
                    drariNixLeader.DRARINIXLeader_PointCollection[i] = GetDRARINIXPointData(arrLeaderPointsNodes[i]);
                }
                arrLeaderPointsNodes = null;
            }

            return drariNixLeader;
        }

        /// <summary>
        /// This method gets necessary attributes of ESCCE_Point from XMl
        /// </summary>
        /// <param name="PointxmlNode"></param>
        /// <returns></returns>
        private unsafe ESCCE_Point GetDRARINIXPointData(XmlNode PointxmlNode)
        {
            // Reads the point count, allocates that many doubles in unmanaged memory, and fills
            // the coordinates from the DRARINIXPointData child through GetPointXMLNodeAttrib,
            // which writes three values. A null node returns the default point without allocating.
            int i = 0;

            ESCCE_Point drariNixPoint = new ESCCE_Point();
            if (PointxmlNode != null)
            {

                XmlAttributeCollection xmlNodePointAttribCollection = PointxmlNode.Attributes;
                for (i = 0; i < xmlNodePointAttribCollection.Count; i++)
                {
                    if (xmlNodePointAttribCollection[i].Name == "NoDRARINIXPoints")
                    {
                        drariNixPoint.DRARINIXNoPoints = Convert.ToInt32(xmlNodePointAttribCollection[i].Value);
                    }
                }

                XmlNode xmlNode = PointxmlNode.SelectSingleNode("DRARINIXPointData");
                int DRARINIXPointLength = Marshal.SizeOf(new double()) * drariNixPoint.DRARINIXNoPoints;
                drariNixPoint.DRARINIXPointData = (double*)Marshal.AllocHGlobal(DRARINIXPointLength).ToPointer();
                GetPointXMLNodeAttrib(xmlNode, ref drariNixPoint.DRARINIXPointData);
            }

            return drariNixPoint;
        }

        /// <summary>
        /// This method gets point details from XML Node by reading attributes of the XML Node.
        /// </summary>
        /// <param name="PointNode"></param>
        /// <param name="PointData"></param>
        private unsafe void GetPointXMLNodeAttrib(XmlNode PointNode, ref double* PointData)
        {
            // Reads into a managed three-element array, then copies three values through the
            // pointer. A null node leaves the memory untouched.
            if(PointNode != null)
            {
                double[] pointValues = new double[3];
                GetPointXMLNodeAttrib(PointNode, ref pointValues);
                PointData[0] = pointValues[0];
                PointData[1] = pointValues[1];
                PointData[2] = pointValues[2];
                pointValues = null;
            }
        }

        /// <summary>
        /// Sets entries by attribute name, so X, Y and Z may come in any order and other attributes
        /// are ignored. An element with no attributes replaces the caller's array with null through
        /// the ref parameter; a null node changes nothing.
        /// </summary>
        private void GetPointXMLNodeAttrib(XmlNode PointNode, ref double[] PointData)
        {
            if (PointNode != null)
            {
                XmlAttributeCollection xmlAttributeCollection = PointNode.Attributes;
                if (xmlAttributeCollection.Count != 0)
                {
                    for (int i = 0; i < xmlAttributeCollection.Count; i++)
                    {
                        switch (xmlAttributeCollection[i].Name)
                        {
                            case "X":
                                PointData[0] = XMLUtil.ParseCoordinate(xmlAttributeCollection[i].Value);
                                break;
                            case "Y":
                                PointData[1] = XMLUtil.ParseCoordinate(xmlAttributeCollection[i].Value);
                                break;
                            case "Z":
                                PointData[2] = XMLUtil.ParseCoordinate(xmlAttributeCollection[i].Value);
                                break;
                        }
                    }
                }
                else
                {
                    PointData = null;
                }

            }
        }

        private unsafe ESCCEPMITextData GetGenericPMITextCollection(XmlNode GenericPMITextDetailNode)
        {
            int i = 0;

            // Reads the sizes, the callout data, and the in-line collection with its lines, text
            // location and text direction. Lines are read into unmanaged storage in two steps:
            // first the line's string count, then that many strings from
            // CCEPMITextStringDetails_i.
            ESCCEPMITextData CCEPMIText = new ESCCEPMITextData();
            if (GenericPMITextDetailNode != null)
            {
                XmlNode drarinixGenericPMITextDataNode = GenericPMITextDetailNode.SelectSingleNode("PMITextDataDetails");
                if (drarinixGenericPMITextDataNode != null)
                {
                    XmlAttributeCollection textDataCollection = drarinixGenericPMITextDataNode.Attributes;
                    for (i = 0; i < textDataCollection.Count; i++)
                    {
                        switch (textDataCollection[i].Name)
                        {
                            case "PMITextCharSize":
                                CCEPMIText.CCEPMIText_CharSize = XMLUtil.ParseCoordinate(textDataCollection[i].Value);
                                break;
                            case "PMITextCharHeight":
                                CCEPMIText.CCEPMIText_CharHeight = XMLUtil.ParseCoordinate(textDataCollection[i].Value);
                                break;
                            case "PMITextLineSpacing":
                                CCEPMIText.CCEPMIText_LineSpacing = XMLUtil.ParseCoordinate(textDataCollection[i].Value);
                                break;
                        }

                    }

                    XmlNode drarinixGenericPMICalloutNode = drarinixGenericPMITextDataNode.SelectSingleNode("PMITextCallOutDetails");
                    if (drarinixGenericPMICalloutNode != null)
                    {
                        XmlAttributeCollection calloutCollection = drarinixGenericPMICalloutNode.Attributes;
                        for (i = 0; i < calloutCollection.Count; i++)
                        {
                            switch (calloutCollection[i].Name)
                            {
                                case "PMITextCalloutType":
                                    CCEPMIText.DRARINIX_PMIText_CalloutType = (DRARINIX_CALLOUT_TYPE)Convert.ToInt32(calloutCollection[i].Value);
                                    break;
                                case "PMITextCalloutPosition":
                                    CCEPMIText.DRARINIX_PMIText_CalloutPosition = (DRARINIX_CALLOUT_POSITION)Convert.ToInt32(calloutCollection[i].Value);
                                    break;
                            }

                        }
                    }

                    XmlNode drarinixGenericTextInLineCollectionNode = drarinixGenericPMITextDataNode.SelectSingleNode("PMITextDataInLineCollectionDetails");
                    if (drarinixGenericTextInLineCollectionNode != null)
                    {
                        XmlAttributeCollection drarinixGenericTextInLineCollection = drarinixGenericTextInLineCollectionNode.Attributes;
                        for (i = 0; i < drarinixGenericTextInLineCollection.Count; i++)
                        {
                            if (drarinixGenericTextInLineCollection[i].Name == "PMITextNoLines")
                            {
                                CCEPMIText.CCEPMIText_NoLInes = Convert.ToInt32(drarinixGenericTextInLineCollection[i].Value);
                            }
                        }

                        XmlNode[] drarinixGenericTextInLineNode = new XmlNode[CCEPMIText.CCEPMIText_NoLInes];
                        int drarinixGenericTextInLineNodeSize = Marshal.SizeOf(new CCEPMITextInLine()) * CCEPMIText.CCEPMIText_NoLInes;
                        CCEPMIText.CCEPMIText_DataInLineCollection = (ESCCEPMITextInLine*)Marshal.AllocHGlobal(drarinixGenericTextInLineNodeSize).ToPointer();
                        for (i = 0; i < CCEPMIText.CCEPMIText_NoLInes; i++)
                        {
                            drarinixGenericTextInLineNode[i] = drarinixGenericTextInLineCollectionNode.SelectSingleNode("LineNumber_" + i.ToString());

                            if (drarinixGenericTextInLineNode[i] != null)
                            {
                                XmlAttributeCollection textstringcollection = drarinixGenericTextInLineNode[i].Attributes;

                                if (textstringcollection != null)
                                {
                                    for (int j = 0; j < textstringcollection.Count; j++)
                                    {
                                        if (textstringcollection[j].Name == "CCEPMITextNoString")
                                        {
                                            // The count goes straight into the unmanaged line
                                            // entry, and the string array below is allocated from
                                            // that same entry.
                                            CCEPMIText.CCEPMIText_DataInLineCollection[i].CCEPMIText_NoString = Convert.ToInt32(textstringcollection[j].Value);
                                        }
                                        
                                    }
                                }
                                XmlNode[] drarinixGenericTextStrNode = new XmlNode[CCEPMIText.CCEPMIText_DataInLineCollection[i].CCEPMIText_NoString];
                                int drarinixGenericTextInStrNodeSize = Marshal.SizeOf(new ESCCEPMIText()) * CCEPMIText.CCEPMIText_DataInLineCollection[i].CCEPMIText_NoString;
                                CCEPMIText.CCEPMIText_DataInLineCollection[i].CCEPMIText_StringCollection = (ESCCEPMIText*)Marshal.AllocHGlobal(drarinixGenericTextInStrNodeSize).ToPointer();

                                for (int j = 0; j < CCEPMIText.CCEPMIText_DataInLineCollection[i].CCEPMIText_NoString; j++)
                                {
                                    drarinixGenericTextStrNode[j] = drarinixGenericTextInLineNode[i].SelectSingleNode("CCEPMITextStringDetails_" + j.ToString());
                                    CCEPMIText.CCEPMIText_DataInLineCollection[i].CCEPMIText_StringCollection[j] = GetPMITextStringDetails(drarinixGenericTextStrNode[j]);

                                }
                                drarinixGenericTextStrNode = null;
                            }
                        }
                        drarinixGenericTextInLineNode = null;

                        //Text LOcation
                        XmlNode drarinixTextLocationNode = drarinixGenericTextInLineCollectionNode.SelectSingleNode("PMITextLOcation");
                        // Location and direction each get three doubles allocated when their
                        // element exists, filled by attribute name.
                        if (drarinixTextLocationNode != null)
                        {
                            int drarinixTextLocationSize = Marshal.SizeOf(new double()) * 3;
                            CCEPMIText.DRARINIX_PMIText_Location = (double*)Marshal.AllocHGlobal(drarinixTextLocationSize).ToPointer();
                            XmlAttributeCollection drarinixTextLocationCollection = drarinixTextLocationNode.Attributes;
                            for (i = 0; i < drarinixTextLocationCollection.Count; i++)
                            {
                                switch (drarinixTextLocationCollection[i].Name)
                                {
                                    case "X":
                                        CCEPMIText.DRARINIX_PMIText_Location[0] = XMLUtil.ParseCoordinate(drarinixTextLocationCollection[i].Value);
                                        break;
                                    case "Y":
                                        CCEPMIText.DRARINIX_PMIText_Location[1] = XMLUtil.ParseCoordinate(drarinixTextLocationCollection[i].Value);
                                        break;
                                    case "Z":
                                        CCEPMIText.DRARINIX_PMIText_Location[2] = XMLUtil.ParseCoordinate(drarinixTextLocationCollection[i].Value);
                                        break;
                                }
                            }
                        }

                        //Text direction
                        XmlNode textDirectionNode = drarinixGenericTextInLineCollectionNode.SelectSingleNode("PMITextDirection");
                        if (textDirectionNode != null)
                        {
                            int textDirectionSize = Marshal.SizeOf(new double()) * 3;
                            CCEPMIText.DRARINIX_PMIText_Direction = (double*)Marshal.AllocHGlobal(textDirectionSize).ToPointer();
                            XmlAttributeCollection textDirColl = textDirectionNode.Attributes;
                            for (i = 0; i < textDirColl.Count; i++)
                            {
                                switch (textDirColl[i].Name)
                                {
                                    case "X":
                                        CCEPMIText.DRARINIX_PMIText_Direction[0] = XMLUtil.ParseCoordinate(textDirColl[i].Value);
                                        break;
                                    case "Y":
                                        CCEPMIText.DRARINIX_PMIText_Direction[1] = XMLUtil.ParseCoordinate(textDirColl[i].Value);
                                        break;
                                    case "Z":
                                        CCEPMIText.DRARINIX_PMIText_Direction[2] = XMLUtil.ParseCoordinate(textDirColl[i].Value);
                                        break;
                                }
                            }
                        }
                    }
                }
            }

            return CCEPMIText;
        }

        private unsafe ESCCEPMIText GetPMITextStringDetails(XmlNode PMITextStringDetailNode)
        {
            // Reads style values by name. For PMITextUserLabel and PMITextFontNameString, the next
            // attribute supplies ESUSERSTRING's second argument and the loop skips it, which is
            // why the writer keeps those pairs adjacent. When no font name was read, a fixed
            // fallback pair is used.
            ESCCEPMIText CCEPMITextStringDetails = new ESCCEPMIText();
            if (PMITextStringDetailNode != null)
            {

                XmlAttributeCollection attribCollection = PMITextStringDetailNode.Attributes;
                for (int i = 0; i < attribCollection.Count; i++)
                {
                    switch (attribCollection[i].Name)
                    {
                        case "PMITextFont":
                            CCEPMITextStringDetails.DRARINIX_PMIText_Font = Convert.ToInt32(attribCollection[i].Value);
                            break;
                        case "PMITextSize":
                            CCEPMITextStringDetails.DRARINIX_PMIText_Size = XMLUtil.ParseCoordinate(attribCollection[i].Value);
                            break;
                        case "PMITextIsUnderlined":
                            CCEPMITextStringDetails.DRARINIX_PMIText_IsUnderlined = Convert.ToInt32(attribCollection[i].Value);
                            break;
                        case "PMITextisBold":
                            CCEPMITextStringDetails.DRARINIX_PMIText_IsBold = Convert.ToInt32(attribCollection[i].Value);
                            break;
                        case "PMITextIsInclined":
                            CCEPMITextStringDetails.DRARINIX_PMIText_IsInclined = Convert.ToInt32(attribCollection[i].Value);
                            break;
                        case "PMITextUserLabel":
                            {
                                int j = i;
                                int k = i + 1;
                                CCEPMITextStringDetails.DRARINIX_PMIText_UserDataCollection = new ESUSERSTRING(attribCollection[j].Value.ToString(), attribCollection[k].Value.ToString());
                                i += 1;
                                break;
                            }
                        case "PMITextFontNameString":
                            {
                                int j = i;
                                int k = i + 1;
                                CCEPMITextStringDetails.DRARINIX_PMIText_FontName = new ESUSERSTRING(attribCollection[j].Value.ToString(), attribCollection[k].Value.ToString());
                                i += 1;
                                break;
                            }
                    }

                }
            }

            // The fallback applies only when the name has zero length and null data together.
            if ((CCEPMITextStringDetails.DRARINIX_PMIText_FontName.Length == 0) &&
                0 == (ulong)CCEPMITextStringDetails.DRARINIX_PMIText_FontName.StringData)
            {
                CCEPMITextStringDetails.DRARINIX_PMIText_FontName = new ESUSERSTRING("Arial", "11111");
            }

            return CCEPMITextStringDetails;
        }
        /// <summary>
        /// This method gets poly line data from XmlNode(geometryData in ES-3D file)
        /// </summary>
        /// <param name="PolyLineDataNode"></param>
        /// <returns></returns>
        private unsafe ESCCEPolylineData GetPolyLineData(XmlNode PolyLineDataNode)
        {
            // Reads the three lengths, then each array only when its length is positive and its
            // child exists. Arrays are sized by the child's attribute count, not by the length
            // attribute, and filled in document order. A null node returns the default structure.
            ESCCEPolylineData drariNixPolyline = new ESCCEPolylineData();
            if (PolyLineDataNode != null)
            {
                XmlAttributeCollection attriNodes = PolyLineDataNode.Attributes;
                for (int i = 0; i < attriNodes.Count; i++)
                {
                    XmlAttribute xmlnode = attriNodes[i];
                    switch (xmlnode.Name)
                    {
                        case "PolyDimension":
                            drariNixPolyline.PolyDimension = Convert.ToInt32(xmlnode.Value);
                            break;
                        case "primIndexLength":
                            drariNixPolyline.PrimIndexLength = Convert.ToInt32(xmlnode.Value);
                            break;
                        case "PolyTypesLength":
                            drariNixPolyline.PolyTypesLength = Convert.ToInt32(xmlnode.Value);
                            break;
                    }
                }

                if (drariNixPolyline.PrimIndexLength > 0)
                {
                    XmlNode primeIndexNode = PolyLineDataNode.SelectSingleNode("PRIMEINDICES");
                    if (primeIndexNode != null)
                    {
                        XmlAttributeCollection primeIndexCollection = primeIndexNode.Attributes;
                        // Allocates two bytes per short, one per attribute.
                        drariNixPolyline.PrimeIndices = (short*)Marshal.AllocHGlobal(2 * primeIndexCollection.Count).ToPointer();
                        for (int j = 0; j < primeIndexCollection.Count; j++)
                        {
                            XmlAttribute xmlnode = primeIndexCollection[j];
                            drariNixPolyline.PrimeIndices[j] = Convert.ToInt16(xmlnode.Value);
                        }
                    }
                }

                if (drariNixPolyline.PolyTypesLength > 0)
                {
                    XmlNode polyTypesNode = PolyLineDataNode.SelectSingleNode("POLYTYPES");
                    if (polyTypesNode != null)
                    {
                        XmlAttributeCollection PolyTypesNodeCollection = polyTypesNode.Attributes;
                        drariNixPolyline.PolyTypes = (short*)Marshal.AllocHGlobal(2 * PolyTypesNodeCollection.Count).ToPointer();
                        for (int j = 0; j < PolyTypesNodeCollection.Count; j++)
                        {
                            XmlAttribute xmlnode = PolyTypesNodeCollection[j];
                            drariNixPolyline.PolyTypes[j] = Convert.ToInt16(xmlnode.Value);
                        }
                    }
                }

                // Coordinates are read when the product of dimension and prime index length is
                // positive; the buffer holds eight bytes per double, one per attribute.
                if ((drariNixPolyline.PolyDimension) * (drariNixPolyline.PrimIndexLength) > 0)
                {
                    XmlNode polylinesNodes = PolyLineDataNode.SelectSingleNode("POLYLINES");
                    if (polylinesNodes != null)
                    {
                        XmlAttributeCollection polylinesCollection = polylinesNodes.Attributes;
                        drariNixPolyline.PolyLines = (double*)Marshal.AllocHGlobal(8 * polylinesCollection.Count).ToPointer();
                        for (int j = 0; j < polylinesCollection.Count; j++)
                        {
                            XmlAttribute xmlnode = polylinesCollection[j];
                            drariNixPolyline.PolyLines[j] = (float)XMLUtil.ParseCoordinate(xmlnode.Value);
                        }
                    }
                }
            }
            return drariNixPolyline;
        }

        private ESCCEDisplayAttrib GetDisplayAttribData(XmlNode DisplayAttribDataNode)
        {

            // Reads display settings by name: colour, attachment, arrow and elbow choices as
            // integers, and the lengths and ratios as floats. Unknown attributes are ignored.
            ESCCEDisplayAttrib DisplayAttrib = new ESCCEDisplayAttrib();

            if (DisplayAttribDataNode != null)
            {
                XmlAttributeCollection nodeCollection = DisplayAttribDataNode.Attributes;

                for (int i = 0; i < nodeCollection.Count; i++)
                {
                    XmlAttribute xmlnode = nodeCollection[i];
                    switch (xmlnode.Name)
                    {
                        case "DisplayColor":
                            DisplayAttrib.DisplayColor = Convert.ToInt32(xmlnode.Value);
                            break;
                        case "AttachType":
                            DisplayAttrib.AttachType = Convert.ToInt32(xmlnode.Value);
                            break;
                        case "ArrowInOut":
                            DisplayAttrib.ArrowInOut = Convert.ToInt32(xmlnode.Value);
                            break;
                        case "ArrowHeadType":
                            DisplayAttrib.ArrowHeadType = Convert.ToInt32(xmlnode.Value);
                            break;
                        case "Elbow":
                            DisplayAttrib.Elbow = Convert.ToInt32(xmlnode.Value);
                            break;
                        case "ElbowPlacement":
                            DisplayAttrib.ElbowPlacement = Convert.ToInt32(xmlnode.Value);
                            break;
                        case "ArrowOutsideLen":
                            DisplayAttrib.ArrowOutsideLen = (float)XMLUtil.ParseCoordinate(xmlnode.Value);
                            break;
                        case "ArrowHeadLen":
                            DisplayAttrib.ArrowHeadLen = (float)XMLUtil.ParseCoordinate(xmlnode.Value);
                            break;
                        case "ArrowheadL2WRatio":
                            DisplayAttrib.ArrowheadL2WRatio = (float)XMLUtil.ParseCoordinate(xmlnode.Value);
                            break;
                        case "TextHeight":
                            DisplayAttrib.TextHeight = (float)XMLUtil.ParseCoordinate(xmlnode.Value);
                            break;
                        case "TextH2WRatio":
                            DisplayAttrib.TextH2WRatio = (float)XMLUtil.ParseCoordinate(xmlnode.Value);
                            break;
                        case "Line2TextGap":
                            DisplayAttrib.Line2TextGap = (float)XMLUtil.ParseCoordinate(xmlnode.Value);
                            break;
                        case "ExtensionLineGap":
                            DisplayAttrib.ExtensionLineGap = (float)XMLUtil.ParseCoordinate(xmlnode.Value);
                            break;
                        case "ExtensionLineLen":
                            DisplayAttrib.ExtensionLineLen = (float)XMLUtil.ParseCoordinate(xmlnode.Value);
                            break;
                        case "ElbowLength":
                            DisplayAttrib.ElbowLength = (float)XMLUtil.ParseCoordinate(xmlnode.Value);
                            break;
                    }
                }
            }
            return DisplayAttrib;
        }

        private unsafe ESCCEBasicAttrib GetBasicAttrib(XmlNode BasicAttribNode)
        {

            // Reads UserLabel with its partner attribute, the validity flags and the text count.
            // It then reads the ZCHECKSTATUS integers and FRAMESIZE doubles in document order,
            // then NoTextData Prime2dTextNode_i entries, and finally a POLYLINEDATANODE.
            ESCCEBasicAttrib BasicAttrib = new ESCCEBasicAttrib();

            int i = 0;

            if (BasicAttribNode != null)
            {

                XmlAttributeCollection nodeCollection = BasicAttribNode.Attributes;

                for (i = 0; i < nodeCollection.Count; i++)
                {
                    XmlAttribute xmlnode = nodeCollection[i];
                    switch (xmlnode.Name)
                    {
                        case "UserLabel":
                            {
                                int j = i;
                                int k = i + 1;
                                // The attribute after UserLabel supplies the second string and is
                                // skipped by the i += 1 below, so the writer must keep the two
                                // attributes adjacent.
                                BasicAttrib.UserLabel = new ESUSERSTRING(xmlnode.Value.ToString(), nodeCollection[k].Value.ToString());
                                i += 1;
                                break;
                            }
                        case "Validity":
                            BasicAttrib.Validity = Convert.ToInt32(xmlnode.Value);
                            break;
                        case "FrameValidity":
                            BasicAttrib.FrameValidity = Convert.ToInt32(xmlnode.Value);
                            break;
                        case "NoTextData":
                            BasicAttrib.NoTextData = Convert.ToInt32(xmlnode.Value);
                            break;
                    }
                }

                XmlNode zcheckNode = BasicAttribNode.SelectSingleNode("ZCHECKSTATUS");
                if (zcheckNode != null)
                {
                    XmlAttributeCollection zcheckStatus = zcheckNode.Attributes;
                    BasicAttrib.zCheckStatus = new int[zcheckStatus.Count];
                    for (i = 0; i < zcheckStatus.Count; i++)
                    {
                        XmlAttribute xmlnode = zcheckStatus[i];
                        BasicAttrib.zCheckStatus[i] = Convert.ToInt32(xmlnode.Value);
                    }
                }

                XmlNode frameSizeNode = BasicAttribNode.SelectSingleNode("FRAMESIZE");
                if (frameSizeNode != null)
                {
                    XmlAttributeCollection frameSizeCollection = frameSizeNode.Attributes;
                    BasicAttrib.FrameSize = new double[frameSizeCollection.Count];
                    for (i = 0; i < frameSizeCollection.Count; i++)
                    {
                        XmlAttribute xmlnode = frameSizeCollection[i];
                        BasicAttrib.FrameSize[i] = XMLUtil.ParseCoordinate(xmlnode.Value);
                    }
                }

                XmlNode[] prime2dNode = new XmlNode[BasicAttrib.NoTextData];
                // NoTextData decides how many prime text entries are allocated in unmanaged
                // memory. A missing Prime2dTextNode_i gives GetPrime2dTextData's default.
                int prime2dTextLength = Marshal.SizeOf(new DRARINIXPrime2dTextData()) * BasicAttrib.NoTextData;
                BasicAttrib.Prime2dText = (ESCCEPrime2dTextData*)Marshal.AllocHGlobal(prime2dTextLength).ToPointer();
                for (i = 0; i < BasicAttrib.NoTextData; i++)
                {
                    prime2dNode[i] = BasicAttribNode.SelectSingleNode("Prime2dTextNode_" + i.ToString());
                    BasicAttrib.Prime2dText[i] = GetPrime2dTextData(prime2dNode[i]);
                }
                prime2dNode = null;

                //Polyline data
                XmlNode lpolynode = BasicAttribNode.SelectSingleNode("POLYLINEDATANODE");
                BasicAttrib.PolylineData = GetPolyLineData(lpolynode);
            }

            return BasicAttrib;
        }

        /// <summary>
        /// This member function is used to get ESCCEAttribNote structure from xml data   
        /// </summary>
        /// <param name="AttribNoteNode"></param>
        /// <returns></returns>
        private ESCCEAttribNote GetAttribNote(XmlNode AttribNoteNode)
        {
            // Reads the note's scalars by name, and NoteText together with the attribute that
            // follows it. It then reads the CCEBASICATTRIB and CCEDISPLAYATTRIB children when they
            // are present.
            ESCCEAttribNote drarinixAttribNote = new ESCCEAttribNote();

            if (AttribNoteNode != null)
            {
                XmlAttributeCollection nodeCollection = AttribNoteNode.Attributes;

                for (int i = 0; i < nodeCollection.Count; i++)
                {
                    XmlAttribute xmlnode = nodeCollection[i];
                    switch (xmlnode.Name)
                    {
                        case "Standard":
                            drarinixAttribNote.Standard = Convert.ToInt32(xmlnode.Value);
                            break;
                        case "TextBox":
                            drarinixAttribNote.TextBox = Convert.ToInt32(xmlnode.Value);
                            break;
                        case "Url":
                            drarinixAttribNote.Url = Convert.ToInt32(xmlnode.Value);
                            break;
                        case "Balloon":
                            drarinixAttribNote.Balloon = Convert.ToInt32(xmlnode.Value);
                            break;
                        case "BalloonRadius":
                            drarinixAttribNote.BalloonRadius = (float)XMLUtil.ParseCoordinate(xmlnode.Value);
                            break;
                        case "TextAngled":
                            drarinixAttribNote.TextAngled = Convert.ToInt32(xmlnode.Value);
                            break;
                        case "TextAngle":
                            drarinixAttribNote.TextAngle = (float)XMLUtil.ParseCoordinate(xmlnode.Value);
                            break;
                        case "NoteText":
                            {
                                int j = i;
                                int k = i + 1;
                                drarinixAttribNote.NoteText = new ESUSERSTRING(xmlnode.Value.ToString(), nodeCollection[k].Value.ToString());
                                i += 1;
                                break;
                            }
                    }
                }

                XmlNode basicAttribNode = AttribNoteNode.SelectSingleNode("CCEBASICATTRIB");
                if (basicAttribNode != null)
                {
                    drarinixAttribNote.BasicAttrib = GetBasicAttrib(basicAttribNode);
                }

                XmlNode displayAttribNode = AttribNoteNode.SelectSingleNode("CCEDISPLAYATTRIB");
                if (displayAttribNode != null)
                {
                    drarinixAttribNote.DisplayAttrib = GetDisplayAttribData(displayAttribNode);
                }
            }
            return drarinixAttribNote;
        }


        private unsafe ESCCEPrime2dTextData GetPrime2dTextData(XmlNode prime2dTextDataNode)
        {
            // Reads the user string pair, text box size, font, slant and orientation. It then
            // reads the TEXTBOX values when the size is positive, and a PRIME2DPOLYLINEDATA child.
            ESCCEPrime2dTextData Prime2dText = new ESCCEPrime2dTextData();

            if (prime2dTextDataNode != null)
            {

                XmlAttributeCollection attribCollection = prime2dTextDataNode.Attributes;

                for (int i = 0; i < attribCollection.Count; i++)
                {
                    XmlAttribute xmlnode = attribCollection[i];
                    switch (xmlnode.Name)
                    {
                        case "Prime2dUserString":
                            {
                                int j = i;
                                int k = i + 1;
                                Prime2dText.UserData = new ESUSERSTRING(xmlnode.Value.ToString(), attribCollection[k].Value.ToString());
                                i += 1;
                                break;
                            }
                        case "TextBoxSize":
                            Prime2dText.TextBoxSize = Convert.ToInt32(xmlnode.Value);
                            break;
                        case "Prime2dFont":
                            Prime2dText.Font = Convert.ToInt32(xmlnode.Value);
                            break;
                        case "Prime2dSlant":
                            Prime2dText.Slant = (float)XMLUtil.ParseCoordinate(xmlnode.Value);
                            break;
                        case "Prime2dOrient":
                            Prime2dText.Orient = Convert.ToInt32(xmlnode.Value);
                            break;
                    }
                }
                if (Prime2dText.TextBoxSize > 0)
                {
                    XmlNode textboxNode = prime2dTextDataNode.SelectSingleNode("TEXTBOX");
                    if (textboxNode != null)
                    {
                        XmlAttributeCollection textBoxCollection = textboxNode.Attributes;
                        // Allocates eight bytes per double, one per TEXTBOX attribute, and fills
                        // them in document order.
                        Prime2dText.TextBox = (double*)Marshal.AllocHGlobal(8 * textBoxCollection.Count).ToPointer();
                        for (int i = 0; i < textBoxCollection.Count; i++)
                        {
                            XmlAttribute xmlnode = textBoxCollection[i];
                            Prime2dText.TextBox[i] = (double)XMLUtil.ParseCoordinate(xmlnode.Value);
                        }
                    }
                }

                XmlNode primeNode = prime2dTextDataNode.SelectSingleNode("PRIME2DPOLYLINEDATA");
                Prime2dText.Prime2dPolylineData = GetPolyLineData(primeNode);
            }
            return Prime2dText;
        }


        private ESCCECoOrdinateSystem GetCoordinateSystemData(XmlNode drarinixCoordinateSysNode)
        {

            // Reads the UserLabel pair, then the CoordSys values in document order. A missing
            // CoordSys child leaves that array at its default.
            ESCCECoOrdinateSystem drarinixCoordSysData = new ESCCECoOrdinateSystem();
            if (drarinixCoordinateSysNode != null)
            {
                XmlAttributeCollection nodeCollection = drarinixCoordinateSysNode.Attributes;

                for (int i = 0; i < nodeCollection.Count; i++)
                {
                    XmlAttribute xmlnode = nodeCollection[i];
                    switch (xmlnode.Name)
                    {
                        case "UserLabel":
                            {
                                int j = i;
                                int k = i + 1;
                                drarinixCoordSysData.UserLabel = new ESUSERSTRING(xmlnode.Value.ToString(), nodeCollection[k].Value.ToString());
                                i += 1;
                                break;
                            }
                    }
                }
                XmlNode drarinixCoordysListNode = drarinixCoordinateSysNode.SelectSingleNode("CoordSys");
                if (drarinixCoordysListNode != null)
                {
                    XmlAttributeCollection drarinixCoordinateSysCollection = drarinixCoordysListNode.Attributes;
                    drarinixCoordSysData.CoordSys = new double[drarinixCoordinateSysCollection.Count];
                    for (int i = 0; i < drarinixCoordinateSysCollection.Count; i++)
                    {
                        XmlAttribute xmlnode = drarinixCoordinateSysCollection[i];
                        drarinixCoordSysData.CoordSys[i] = XMLUtil.ParseCoordinate(xmlnode.Value);
                    }
                }
            }
            return drarinixCoordSysData;
        }


        private ESCCEAttribReference GetAttribReferenceData(XmlNode drarinixAttribReferenceNode)
        {

            // Reads the UserLabel pair and CADType, then the polyline data from POLYLINEDATANODE.
            // A missing child gives GetPolyLineData's default.
            ESCCEAttribReference drarinixAttribReference = new ESCCEAttribReference();
            if (drarinixAttribReferenceNode != null)
            {
                XmlAttributeCollection nodeCollection = drarinixAttribReferenceNode.Attributes;
                for (int i = 0; i < nodeCollection.Count; i++)
                {
                    XmlAttribute xmlnode = nodeCollection[i];
                    switch (xmlnode.Name)
                    {
                        case "UserLabel":
                            {
                                int j = i;
                                int k = i + 1;
                                drarinixAttribReference.UserLabel = new ESUSERSTRING(xmlnode.Value.ToString(), nodeCollection[k].Value.ToString());
                                i += 1;
                                break;
                            }
                        case "CADType":
                            {
                                drarinixAttribReference.CADType = Convert.ToInt32(xmlnode.Value);
                                break;
                            }
                    }
                }

                XmlNode polyDataNode = drarinixAttribReferenceNode.SelectSingleNode("POLYLINEDATANODE");
                drarinixAttribReference.PolyData = GetPolyLineData(polyDataNode);
            }
            return drarinixAttribReference;
        }

        #region Get PMI ES Specific Route

        /// <summary>
        /// This function gets polyline data from ES_3D 11.2 file
        /// </summary>
        /// <param name="polyLineDataNode"></param>
        /// <returns></returns>
        private unsafe ESCCEPMIPolylineData GetPMIESPolyLineData(XmlNode polyLineDataNode)
        {
            // Reads the layout CreatePMIPolyLineData writes. The Points and Lines children, and
            // the Dimension, NoOfPoints and NoOfLines attributes, must all be present.
            ESCCEPMIPolylineData cces = new ESCCEPMIPolylineData();

            // Points
            XmlNode pointsElement = polyLineDataNode.SelectSingleNode("Points");
            cces.PolyDimension = Convert.ToInt32(pointsElement.Attributes["Dimension"].Value);
            cces.NoOfPolyLinePoints = Convert.ToInt32(pointsElement.Attributes["NoOfPoints"].Value);

            XmlNodeList pointCollections = pointsElement.SelectNodes("Point");
            unsafe
            {
                // The buffer holds NoOfPoints times Dimension doubles. Example: 2 points in 3
                // dimensions allocate 48 bytes, a capacity of 6 values.
                int lengthOfPolylinePoints = sizeof(double) * cces.NoOfPolyLinePoints * cces.PolyDimension;
                IntPtr tempPointer = Marshal.AllocHGlobal(lengthOfPolylinePoints);
                cces.PolyLinePoints = (double*)tempPointer;
                int capacity = lengthOfPolylinePoints / sizeof(double);
                int start = 0;

                foreach (XmlNode pointCollection in pointCollections)
                {
                    foreach (XmlAttribute node in pointCollection.Attributes)
                    {
                        if (start >= capacity)
                        {
                            // Stops copying once the buffer is full. The break leaves only the
                            // inner loop, so each further Point element breaks at once and adds
                            // nothing.
                            break;
                        }
                        cces.PolyLinePoints[start++] = XMLUtil.ParseCoordinate(node.Value);
                    }
                }
            }


            // Lines
            XmlNode linesElement = polyLineDataNode.SelectSingleNode("Lines");
            cces.NoofPolylines = Convert.ToInt32(linesElement.Attributes["NoOfLines"].Value);

            XmlNodeList lineCollections = linesElement.SelectNodes("Line");
            unsafe
            {
                // Allocates one ESCCEPMIPolyLine entry per line, sized with sizeof on the
                // unmanaged struct.
                int lengthOfIndividualPolylines = sizeof(ESCCEPMIPolyLine) * cces.NoofPolylines;
                IntPtr tempPointer = Marshal.AllocHGlobal(lengthOfIndividualPolylines);
                cces.IndividualPolyLinedata = (ESCCEPMIPolyLine*)tempPointer;

                for (int i = 0; i < cces.NoofPolylines; i++)
                {
                    // Line elements are taken by position, so at least NoOfLines of them must
                    // exist.
                    XmlNode lineNode = lineCollections[i];
                    string pmipolylineType = lineNode.Attributes["Type"].Value;
                    CCEPOLYLINETYPES polylineTyp = GetCCEPOLYLINETYPESEnumFromString(pmipolylineType);
                    cces.IndividualPolyLinedata[i].PolylineType = polylineTyp;
                    XmlNodeList indices = lineNode.SelectNodes("PointIndices/Index");
                    cces.IndividualPolyLinedata[i].PolylinePointsCount = indices.Count;
                    // Each line gets its own unmanaged int array with one entry per Index element,
                    // filled from InnerText in order.
                    int lengthOfIndices = Marshal.SizeOf(typeof(int)) * indices.Count;
                    tempPointer = Marshal.AllocHGlobal(lengthOfIndices);
                    cces.IndividualPolyLinedata[i].PolyLinePointIndices = (int*)tempPointer;

                    for (int j = 0; j < indices.Count; j++)
                    {
                        XmlNode indexNode = indices[j];
                        cces.IndividualPolyLinedata[i].PolyLinePointIndices[j] = Convert.ToInt32(indexNode.InnerText);
                    }
                }

                return cces;
            }
        }

        private CCEPOLYLINETYPES GetCCEPOLYLINETYPESEnumFromString(string polyLineTypeFromXML)
        {
            // Maps the ten names that CCEPOLYLINETYPES ToString produces back to their members;
            // anything else falls back to GeneralLine.
            CCEPOLYLINETYPES pmipolylineTypDRARINIX = CCEPOLYLINETYPES.GeneralLine;
            switch (polyLineTypeFromXML)
            {
                case "GeneralLine":
                    pmipolylineTypDRARINIX = CCEPOLYLINETYPES.GeneralLine;
                    break;
                case "GeneralArrow":
                    pmipolylineTypDRARINIX = CCEPOLYLINETYPES.GeneralArrow;
                    break;
                case "GeneralCircle":
                    pmipolylineTypDRARINIX = CCEPOLYLINETYPES.GeneralCircle;
                    break;
                case "GeneralArc":
                    pmipolylineTypDRARINIX = CCEPOLYLINETYPES.GeneralArc;
                    break;
                case "ExtendedLine1":
                    pmipolylineTypDRARINIX = CCEPOLYLINETYPES.ExtendedLine1;
                    break;
                case "ExtendedLine2":
                    pmipolylineTypDRARINIX = CCEPOLYLINETYPES.ExtendedLine2;
                    break;
                case "ExtendedArc":
                    pmipolylineTypDRARINIX = CCEPOLYLINETYPES.ExtendedArc;
                    break;
                case "ExtendedCircle":
                    pmipolylineTypDRARINIX = CCEPOLYLINETYPES.ExtendedCircle;
                    break;
                case "TextLine":
                    pmipolylineTypDRARINIX = CCEPOLYLINETYPES.TextLine;
                    break;
                case "TextString":
                    pmipolylineTypDRARINIX = CCEPOLYLINETYPES.TextString;
                    break;
            }
            return pmipolylineTypDRARINIX;
        }
        #endregion Get PMI ES Specific Route


        #endregion //ES Data

        public DRARINIX_PMI_STANDARD GetEsStandardtype()
        {
            // Reads through the property, which returns only the field.
            return CCEPMISTANDARD;
        }
        public void SetEsStandardtype(DRARINIX_PMI_STANDARD EsStandardType_in)
        {
            // Goes through the property, so the esDataStandardType attribute is updated when the
            // node carries it.
            CCEPMISTANDARD = EsStandardType_in;
        }

        #region PMIESAPI

        /// <summary>
        /// This methos sets FontDetails in the IGLUtility
        /// </summary>
        /// <returns></returns>
        internal IEsFont GetDisplayFontHandle()
        {
            // Builds the font lazily on first use. If DefineFontObjectInGLUtility returns null,
            // the field stays null and the next call tries again.
            if (m_cDispFontHandle == null)
            {
                m_cDispFontHandle = DefineFontObjectInGLUtility();
            }

            return m_cDispFontHandle;
        }

        internal void SetEsFontHandle(IEsFont iesFont)
        {
            // Replaces the cached handle; this is the handle DeleteNodeObjectData later ends.
            m_cDispFontHandle = iesFont;
        }

        /// <summary>
        /// This method returns the sheet name which is meta data
        /// </summary>
        /// <returns></returns>
        public string GetSheetName()
        {
            // Returns the node's SheetName attribute, or an empty string when it is absent.
            // m_esDataNode must be set.
            string sheetName = string.Empty;

            XmlAttribute sAttribute = m_esDataNode.Attributes["SheetName"];
            if (sAttribute != null)
            {
                sheetName = sAttribute.Value;
            }
            return sheetName;
        }

        #endregion PMIESAPI
    }
}
