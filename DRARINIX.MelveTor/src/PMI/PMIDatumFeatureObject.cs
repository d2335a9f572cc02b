/*
 * Reads one datum-feature entry out of an XML PMI tree on demand and turns its child nodes and
 * attributes into plane, anchor, base-point, text, style and leader values. SetEsDataXMLNode must
 * run first: it gives the node to the base class and then stores the datum-feature child in
 * DatumFeatureXMLNode, which every getter except GetSheetName queries by XPath. Nothing is cached,
 * so each call selects the nodes again and reflects the XML as it is at that moment. String
 * attributes map to enums through exact-match switch tables that fall back to UNKNOWN. When the
 * XML has no anchor or base point, those values are derived from the first leader's placement, and
 * the base point also uses the plane from GetPMIPlane.
 */
using System;
using System.Xml;

using UnifiedInterop;

namespace DRARINIX.MelveTor.PMI
{
    /// <summary>
    /// pmiEntityNode, m_esDataNode, ClearData, SetPMIEntityXmlNode and ClonePMIEntityObject are
    /// inherited from PMIEntityItemObject; this class only adds the datum-feature child node and
    /// the getters that read it.
    /// </summary>
    public class PMIDatumFeatureObject : PMIEntityItemObject, INodeDataObject, IDataObject
    {
        #region Private Fields

        /// <summary>
        /// DatumFeatureXMLNode is the direct child node of the pmiEntityNode
        /// </summary>
        private XmlNode DatumFeatureXMLNode = null;

        #endregion Private Fields

        #region Constructor

        public PMIDatumFeatureObject()
        {
        }

        #endregion Constructor

        #region DataObject methods

        /// <summary>
        /// Get the UnifiedInterop node type
        /// </summary>
        /// <returns></returns>
        public NODETYPE GetNodeType()
        {
            return NODETYPE.PMI_DATUM_FEATURE;
        }

        public DRARINIXDataObjects CloneDataObject(FileItemNode ParentFileNode)
        {
            // A new empty PMIDatumFeatureObject is handed to the base cloning helper, so the clone
            // keeps this concrete type and its datum-feature getters.
            return ClonePMIEntityObject(new PMIDatumFeatureObject(), ParentFileNode);
        }

        #endregion DataObject methods

        #region INodeDataObject methods

        internal void DeleteNodeObjectData()
        {
            // The local child reference is dropped before the base data is cleared, so no getter
            // can keep reading the old tree; SetEsDataXMLNode must be called again before reuse.
            DatumFeatureXMLNode = null;
            ClearData();
        }

        #endregion INodeDataObject methods

        #region Special PMIDataObject methods
        public void SetEsDataXMLNode(XmlNode esDataNode)
        {
            base.SetEsDataXMLNode(esDataNode);
            // Must come after the base call and before the lookups below, because those read
            // pmiEntityNode, which this call sets.
            SetPMIEntityXmlNode(esDataNode);
            // "PMISemanticEntity" is tried first and "PMIDatumFeature" only if it is absent; if
            // neither exists, the field stays null and later getters will throw.
            DatumFeatureXMLNode = pmiEntityNode.SelectSingleNode("PMISemanticEntity");
            if (DatumFeatureXMLNode == null)
            {
                DatumFeatureXMLNode = pmiEntityNode.SelectSingleNode("PMIDatumFeature");
            }
        }

        #endregion Special PMIDataObject methods

        #region IPMIDatumFeature methods

        public PMIPlane GetPMIPlane()
        {
            // With no PMIPlane child, the returned plane keeps its default fields, so location and
            // the axes stay unassigned.
            XmlNode PMIPlaneNode = DatumFeatureXMLNode.SelectSingleNode("PMIPlane");
            PMIPlane retPlane = new PMIPlane();

            if (PMIPlaneNode != null)
            {
                // The texts are split on single spaces, and only the first three tokens are read;
                // any extra tokens are ignored, and fewer than three throw
                // IndexOutOfRangeException.
                char[] separator = new char[] { ' ' };
                string[] LocationStr = PMIPlaneNode.SelectSingleNode("Location").InnerText.Split(separator);
                string[] xAxisStr = PMIPlaneNode.SelectSingleNode("xAxis").InnerText.Split(separator);
                string[] yAxisStr = PMIPlaneNode.SelectSingleNode("yAxis").InnerText.Split(separator);

                // zShift is required whenever PMIPlane exists, and unlike the vectors it is stored
                // without the float cast.
                retPlane.zShift = XMLUtil.ParseCoordinate(PMIPlaneNode.Attributes["zShift"].Value);

                retPlane.location = new double[3];
                // Each parsed value is cast to float before being stored in the double array, so
                // it keeps only single precision; for example "0.1" is stored as about
                // 0.10000000149.
                retPlane.location[0] = (float)XMLUtil.ParseCoordinate(LocationStr[0]);
                retPlane.location[1] = (float)XMLUtil.ParseCoordinate(LocationStr[1]);
                retPlane.location[2] = (float)XMLUtil.ParseCoordinate(LocationStr[2]);

                retPlane.xAxis = new double[3];
                retPlane.xAxis[0] = (float)XMLUtil.ParseCoordinate(xAxisStr[0]);
                retPlane.xAxis[1] = (float)XMLUtil.ParseCoordinate(xAxisStr[1]);
                retPlane.xAxis[2] = (float)XMLUtil.ParseCoordinate(xAxisStr[2]);

                retPlane.yAxis = new double[3];
                retPlane.yAxis[0] = (float)XMLUtil.ParseCoordinate(yAxisStr[0]);
                retPlane.yAxis[1] = (float)XMLUtil.ParseCoordinate(yAxisStr[1]);
                retPlane.yAxis[2] = (float)XMLUtil.ParseCoordinate(yAxisStr[2]);
            }

            return retPlane;
        }

        public PMIAnchorPosition GetAnchorPosition()
        {
            // When a PMIAnchorPosition node exists, its AnchorLine, AnchorElement and AnchorType
            // attributes are all dereferenced, so none of them may be missing.
            XmlNode PMIAnchorNode = DatumFeatureXMLNode.SelectSingleNode("PMIAnchorPosition");
            PMIAnchorPosition anchor = new PMIAnchorPosition();

            if (PMIAnchorNode != null)
            {
                XmlAttribute AnchorLine = PMIAnchorNode.Attributes["AnchorLine"];
                XmlAttribute AnchorElement = PMIAnchorNode.Attributes["AnchorElement"];
                XmlAttribute AnchorType = PMIAnchorNode.Attributes["AnchorType"];

                anchor.enumAnchorType = this.GetPMIAnchorType(AnchorType.Value);
                // An unrecognised AnchorType string falls back to the type derived from the first
                // leader, which itself is UNKNOWN when there are no leaders.
                if(anchor.enumAnchorType == PMIANCHORTYPE.UNKNOWN) {
					anchor.enumAnchorType = GetPMIAnchorType();
				}

				anchor.enumAnchorLine = GetPMIAnchorLine(AnchorLine.Value);
                anchor.enumAnchorElement = GetPMIAnchorElement(AnchorElement.Value);
            }
            else
            {
                // With no anchor node, only the type is derived; enumAnchorLine and
                // enumAnchorElement keep their defaults.
                anchor.enumAnchorType = GetPMIAnchorType();
            }
            return anchor;

        }

        /// <summary>
        /// Returns UNKNOWN with no leaders; otherwise it maps the first leader's attach position to
        /// the anchor type of the same name.
        /// </summary>
        private PMIANCHORTYPE GetPMIAnchorType()
        {
            PMIANCHORTYPE ANCHORTYPE = PMIANCHORTYPE.UNKNOWN;

            int leaderCount = 0;
            this.GetLeadersCount(out leaderCount);
            if (leaderCount > 0)
            {
                PMILeaderPlacement leaderPlacement = GetLeaderAt(0).GetPlacement();
                switch (leaderPlacement.enumAttachPosition)
                {
                    case PMILEADER_ATTACHPOSITION.TOP_LEFT:
                        ANCHORTYPE = PMIANCHORTYPE.TOP_LEFT;
                        break;
                    case PMILEADER_ATTACHPOSITION.BOTTOM_LEFT:
                        ANCHORTYPE = PMIANCHORTYPE.BOTTOM_LEFT;
                        break;
                    case PMILEADER_ATTACHPOSITION.BOTTOM_RIGHT:
                        ANCHORTYPE = PMIANCHORTYPE.BOTTOM_RIGHT;
                        break;
                    case PMILEADER_ATTACHPOSITION.TOP_RIGHT:
                        ANCHORTYPE = PMIANCHORTYPE.TOP_RIGHT;
                        break;
                    case PMILEADER_ATTACHPOSITION.TOP_CENTER:
                        ANCHORTYPE = PMIANCHORTYPE.TOP_CENTER;
                        break;
                    case PMILEADER_ATTACHPOSITION.BOTTOM_CENTER:
                        ANCHORTYPE = PMIANCHORTYPE.BOTTOM_CENTER;
                        break;
                    case PMILEADER_ATTACHPOSITION.MIDDLE_CENTER:
                        ANCHORTYPE = PMIANCHORTYPE.MIDDLE_CENTER;
                        break;
                    case PMILEADER_ATTACHPOSITION.MIDDLE_LEFT:
                        ANCHORTYPE = PMIANCHORTYPE.MIDDLE_LEFT;
                        break;
                    case PMILEADER_ATTACHPOSITION.MIDDLE_RIGHT:
                        ANCHORTYPE = PMIANCHORTYPE.MIDDLE_RIGHT;
                        break;
                    default:
                        // Any attach position not listed above, including SPECIFIED_ANCHOR_POINT,
                        // gives BOTTOM_CENTER.
                        ANCHORTYPE = PMIANCHORTYPE.BOTTOM_CENTER;
                        break;
                }
            }
            return ANCHORTYPE;
        }

        private PMIANCHORTYPE GetPMIAnchorType(string AnchorType)
        {
            PMIANCHORTYPE anchorType = PMIANCHORTYPE.UNKNOWN;
            // Matching is exact and case-sensitive: "bottom_center" yields UNKNOWN, which makes
            // GetAnchorPosition use the leader-derived type.
            switch (AnchorType)
            {
                case "Bottom_Center":
                    anchorType = PMIANCHORTYPE.BOTTOM_CENTER;
                    break;
                case "Bottom_Left":
                    anchorType = PMIANCHORTYPE.BOTTOM_LEFT;
                    break;
                case "Bottom_Right":
                    anchorType = PMIANCHORTYPE.BOTTOM_RIGHT;
                    break;
                case "Middle_Center":
                    anchorType = PMIANCHORTYPE.MIDDLE_CENTER;
                    break;
                case "Middle_Left":
                    anchorType = PMIANCHORTYPE.MIDDLE_LEFT;
                    break;
                case "Middle_Right":
                    anchorType = PMIANCHORTYPE.MIDDLE_RIGHT;
                    break;
                case "Top_Center":
                    anchorType = PMIANCHORTYPE.TOP_CENTER;
                    break;
                case "Top_Left":
                    anchorType = PMIANCHORTYPE.TOP_LEFT;
                    break;
                case "Top_Right":
                    anchorType = PMIANCHORTYPE.TOP_RIGHT;
                    break;
                default:
                    anchorType = PMIANCHORTYPE.UNKNOWN;
                    break;
            }
            return anchorType;
        }

        private PMIANCHORLINE GetPMIAnchorLine(string AnchorLine)
        {
            PMIANCHORLINE anchorLine = PMIANCHORLINE.UNKNOWN;
            // Exact, case-sensitive match; any other text, including an empty value, gives
            // UNKNOWN.
            switch (AnchorLine)
            {
                case "Base":
                    anchorLine = PMIANCHORLINE.BASE;
                    break;
                case "Bottom":
                    anchorLine = PMIANCHORLINE.BOTTOM;
                    break;
                case "Cap":
                    anchorLine = PMIANCHORLINE.CAP;
                    break;
                case "None":
                    anchorLine = PMIANCHORLINE.NONE;
                    break;
                case "Top":
                    anchorLine = PMIANCHORLINE.TOP;
                    break;
                default:
                    anchorLine = PMIANCHORLINE.UNKNOWN;
                    break;
            }
            return anchorLine;
        }

        private PMIANCHORELEMENT GetPMIAnchorElement(string AnchorElement)
        {
            PMIANCHORELEMENT anchorElement = PMIANCHORELEMENT.UNKNOWN;
            // Exact, case-sensitive match; any other text gives UNKNOWN.
            switch (AnchorElement)
            {
                case "Frame":
                    anchorElement = PMIANCHORELEMENT.FRAME;
                    break;
                case "Symbol":
                    anchorElement = PMIANCHORELEMENT.SYMBOL;
                    break;
                case "Text":
                    anchorElement = PMIANCHORELEMENT.TEXT;
                    break;
                default:
                    anchorElement = PMIANCHORELEMENT.UNKNOWN;
                    break;
            }
            return anchorElement;
        }

        public void GetAssociatedEntitiesCount(out int Count)
        {
            int count = 0;
            // Counts AssociatedEntity nodes only under an AssociatedEntities child; with none the
            // count is 0.
            XmlNodeList aeList = DatumFeatureXMLNode.SelectNodes("AssociatedEntities/AssociatedEntity");
            if (aeList != null)
                count = aeList.Count;

            Count = count;
        }

        public IEntityReferencePath GetAssociatedEntityAt(int index)
        {
            IEntityReferencePath retAE = null;

            // The list is selected again on each call and index is not range-checked; an index
            // outside the list makes the XmlNodeList indexer return null, which is then passed to
            // PMIEntityReferencePath.
            XmlNodeList aeList = DatumFeatureXMLNode.SelectNodes("AssociatedEntities/AssociatedEntity");
            if (aeList != null)
            {
                retAE = new PMIEntityReferencePath(aeList[index]);
            }
            return retAE;
        }

        public string GetSheetName()
        {
            string retstr = string.Empty;
            // Reads the inherited m_esDataNode rather than DatumFeatureXMLNode, and returns an
            // empty string when the attribute is absent.
            XmlAttribute sheetName = m_esDataNode.Attributes["SheetName"];
            if (sheetName != null)
            {
                retstr = sheetName.Value;
            }
            return retstr;
        }

        public PMIPoint GetBasePoint()
        {
            // An explicit PMIBasePoint node takes priority; only without one is the point derived
            // from the first leader, and with no leader either a default PMIPoint is returned.
            XmlNode BasePointNode = DatumFeatureXMLNode.SelectSingleNode("PMIBasePoint");
            PMIPoint basePoint = new PMIPoint();

            if (BasePointNode != null)
            {
                XmlAttribute attrib = BasePointNode.Attributes["esDataPointType"];
                // PointType is set only when esDataPointType is present, while the coordinates are
                // always read from the node's text.
                if (attrib != null)
                    basePoint.PointType = GetPMIBasePointType(attrib.Value);

                basePoint.Coordinates = GetPMIBasePointCoordinates(BasePointNode);
            }
            else
            {
				int leaderCount = 0;
				GetLeadersCount(out leaderCount);
				if (leaderCount > 0)
				{
					// Get the stub length
					IPMILeader PMIleader = GetLeaderAt(0);
					PMILeaderPlacement leaderPlacement = PMIleader.GetPlacement();
					IPMILeaderLineSegments leaderSegments = PMIleader.GetLineSegments();
					PMIPoint aPoint = leaderSegments.GetStartPoint();
					double StubLine = leaderSegments.GetStubLine();
					// double.MinValue from GetStubLine is treated as a zero-length stub.
					if (StubLine == double.MinValue)
						StubLine = 0;

					double[] Coord = aPoint.Coordinates;
					double[] EndPoint = new double[3];

					PMIPlane plane = GetPMIPlane();
					double[] xAxis = plane.xAxis;
					// Both axes are normalised so that StubLine acts as a distance along unit
					// vectors, whatever length the plane axes had in the XML.
					MathUtil.Vector.Normalize(ref xAxis);

					double[] yAxis = plane.yAxis;
					MathUtil.Vector.Normalize(ref yAxis);

					if (leaderPlacement.enumAttachPosition == PMILEADER_ATTACHPOSITION.SPECIFIED_ANCHOR_POINT)
					{
						// Frame anchor numbers 1, 2, 5 and any unlisted number step +StubLine
						// along x; 3, 4, 7 and 9 step −StubLine along x; 6 steps +StubLine along
						// y; 8 steps −StubLine along y. For example, number 4 with a stub of 2.5
						// offsets the start point by −2.5 along the unit x axis.
						switch (leaderPlacement.FrameAnchorPointNumber)
						{
							case 1:
							case 2:
							case 5:
								DRARINIX.MathUtil.Vector.FindEndPoint(Coord, StubLine, xAxis, EndPoint);
								break;
							case 3:
							case 4:
							case 7:
							case 9:
								DRARINIX.MathUtil.Vector.FindEndPoint(Coord, -StubLine, xAxis, EndPoint);
								break;
							case 6:
								DRARINIX.MathUtil.Vector.FindEndPoint(Coord, StubLine, yAxis, EndPoint);
								break;
							case 8:
								DRARINIX.MathUtil.Vector.FindEndPoint(Coord, -StubLine, yAxis, EndPoint);
								break;
							default:
								DRARINIX.MathUtil.Vector.FindEndPoint(Coord, StubLine, xAxis, EndPoint);
								break;
						}
					} 
					else 
					{
						// Left positions step +x; TOP_RIGHT, MIDDLE_CENTER, MIDDLE_RIGHT and
						// BOTTOM_RIGHT step −x; TOP_CENTER steps −y; BOTTOM_CENTER and any other
						// position step +y.
						switch (leaderPlacement.enumAttachPosition)
						{
							case PMILEADER_ATTACHPOSITION.TOP_LEFT:
							case PMILEADER_ATTACHPOSITION.MIDDLE_LEFT:
							case PMILEADER_ATTACHPOSITION.BOTTOM_LEFT:
								DRARINIX.MathUtil.Vector.FindEndPoint(Coord, StubLine, xAxis, EndPoint);
								break;
							case PMILEADER_ATTACHPOSITION.TOP_CENTER:
								DRARINIX.MathUtil.Vector.FindEndPoint(Coord, -StubLine, yAxis, EndPoint);
								break;
							case PMILEADER_ATTACHPOSITION.TOP_RIGHT:
							case PMILEADER_ATTACHPOSITION.MIDDLE_CENTER:
							case PMILEADER_ATTACHPOSITION.MIDDLE_RIGHT:
							case PMILEADER_ATTACHPOSITION.BOTTOM_RIGHT:
								DRARINIX.MathUtil.Vector.FindEndPoint(Coord, -StubLine, xAxis, EndPoint);
								break;
							default:
								DRARINIX.MathUtil.Vector.FindEndPoint(Coord, StubLine, yAxis, EndPoint);
								break;
						}
					}

					// Only the coordinates are replaced, so the returned base point keeps the
					// leader start point's other fields, such as its point type.
					aPoint.Coordinates = EndPoint;
					basePoint = aPoint;
				}
            }
            return basePoint;
        }

        public PMIPOINTTYPE GetPMIBasePointType(string BasePointType)
        {
            PMIPOINTTYPE ptType = PMIPOINTTYPE.UNKNOWN;
            // Exact, case-sensitive match on the esDataPointType text; anything else gives
            // UNKNOWN.
            switch (BasePointType)
            {
                case "Curve_Param_Space_1d":
                    ptType = PMIPOINTTYPE.CURVE_PARAM_SPACE_1D;
                    break;
                case "Model_Space_3d":
                    ptType = PMIPOINTTYPE.MODEL_SPACE_3D;
                    break;
                case "Screen_2d":
                    ptType = PMIPOINTTYPE.SCREEN_2D;
                    break;
                case "Surf_Param_Space_2d":
                    ptType = PMIPOINTTYPE.SURF_PARAM_SPACE_2D;
                    break;
                case "View_Plane_2d":
                    ptType = PMIPOINTTYPE.VIEW_PLANE_2D;
                    break;
                default:
                    ptType = PMIPOINTTYPE.UNKNOWN;
                    break;
            }
            return ptType;
        }

        public double[] GetPMIBasePointCoordinates(XmlNode BasePointNode)
        {
            // The whole inner text is converted, so the array length follows the number of values
            // in the node rather than a fixed three.
            return XMLUtil.GetDoublesFromString(BasePointNode.InnerText);
        }

		public IPMILeader GetLeaderAt(int index)
		{
			IPMILeader pmiLeader = null;

			// As with associated entities, index is not range-checked, and an out-of-range index
			// passes null to the PMILeader constructor.
			XmlNodeList leaderNodeList = DatumFeatureXMLNode.SelectNodes("PMILeaders/PMILeader");
			if (leaderNodeList != null)
			{
				pmiLeader = new PMILeader(leaderNodeList[index]);
			}

			return pmiLeader;
		}

		/// <summary>
		/// Used by both leader fallbacks (anchor type and base point) to decide whether
		/// GetLeaderAt(0) may be called.
		/// </summary>
		public void GetLeadersCount(out int Count)
		{
			int cnt = 0;

			XmlNodeList leaderNodeList = DatumFeatureXMLNode.SelectNodes("PMILeaders/PMILeader");
			if (leaderNodeList != null)
			{
				cnt = leaderNodeList.Count;
			}
			Count = cnt;
		}

		public IPMITextStyle GetTextStyle()
		{
			XmlNode textStyleNode = DatumFeatureXMLNode.SelectSingleNode("PMITextStyle");
			// Unlike GetFrameStyle, this always builds a PMITextStyle, even when the PMITextStyle
			// child is missing and the node passed in is null.
			return new PMITextStyle(textStyleNode);
		}

		public IPMIFrameStyle GetFrameStyle()
		{
			XmlNode frameStyleNode = DatumFeatureXMLNode.SelectSingleNode("PMIFrameStyle");
			IPMIFrameStyle frameStyle = null;

			// Returns null when there is no PMIFrameStyle child, so callers must check for null.
			if (frameStyleNode != null)
			{
				frameStyle = new PMIFrameStyle(frameStyleNode);
			}
			return frameStyle;
		}

		public string GetLabel()
		{
			string labelStr = string.Empty;

			// An absent Label attribute gives an empty string, so an empty label and a missing one
			// cannot be told apart.
			XmlAttribute labelAttrib = DatumFeatureXMLNode.Attributes["Label"];
			if (labelAttrib != null)
			{
				labelStr = labelAttrib.Value;
			}
			return labelStr;
		}

		public IEntityReferencePath GetPlacementEntity()
		{
			IEntityReferencePath PMIEntityRef = null;
			// Returns null when there is no PlacementEntity child.
			XmlNode aNode = this.DatumFeatureXMLNode.SelectSingleNode("PlacementEntity");
			if (aNode != null)
			{
				PMIEntityRef = new PMIEntityReferencePath(aNode);
			}

			return PMIEntityRef;
		}

		public IPMIMultiLineText GetUpperText()
		{
			IPMIMultiLineText multiLineText = null;

			// Returns null unless both the section node and its PMIMultiLines child exist;
			// GetLowerText, GetLeftText and GetRightText do the same two-level lookup under
			// LowerText, LeftText and RightText.
			XmlNode PMIUpperTextNode = this.DatumFeatureXMLNode.SelectSingleNode("UpperText");
			if (PMIUpperTextNode != null)
			{
				XmlNode PMIMultipleLinesNode = PMIUpperTextNode.SelectSingleNode("PMIMultiLines");
				if (PMIMultipleLinesNode != null)
					multiLineText = new PMIMultiLineText(PMIMultipleLinesNode);
			}

			return multiLineText;
		}
    
		public IPMIMultiLineText GetLowerText()
		{
			IPMIMultiLineText multiLineText = null;

			XmlNode PMILowerTextNode = this.DatumFeatureXMLNode.SelectSingleNode("LowerText");
			if (PMILowerTextNode != null)
			{
				XmlNode PMIMultipleLinesNode = PMILowerTextNode.SelectSingleNode("PMIMultiLines");
				if (PMIMultipleLinesNode != null)
					multiLineText = new PMIMultiLineText(PMIMultipleLinesNode);
			}

			return multiLineText;
		}
    
		public IPMIMultiLineText GetLeftText()
		{
			IPMIMultiLineText multiLineText = null;

			XmlNode PMILeftTextNode = this.DatumFeatureXMLNode.SelectSingleNode("LeftText");
			if (PMILeftTextNode != null)
			{
				XmlNode PMIMultipleLinesNode = PMILeftTextNode.SelectSingleNode("PMIMultiLines");
				if (PMIMultipleLinesNode != null)
					multiLineText = new PMIMultiLineText(PMIMultipleLinesNode);
			}

			return multiLineText;
		}
    
		public IPMIMultiLineText GetRightText()
		{
			IPMIMultiLineText multiLineText = null;

			XmlNode PMIRightTextNode = this.DatumFeatureXMLNode.SelectSingleNode("RightText");
			if (PMIRightTextNode != null)
			{
				XmlNode PMIMultipleLinesNode = PMIRightTextNode.SelectSingleNode("PMIMultiLines");
				if (PMIMultipleLinesNode != null)
					multiLineText = new PMIMultiLineText(PMIMultipleLinesNode);
			}

			return multiLineText;
		}

		public double GetOrientationAngle()
		{
			double OrientAngle = 0.0;
			// A missing OrientationAngle gives 0.0; a present value is parsed with the same
			// ParseCoordinate used for coordinates.
			XmlAttribute OrientAngleAttrib = DatumFeatureXMLNode.Attributes["OrientationAngle"];
			if (OrientAngleAttrib != null)
			{
				OrientAngle = XMLUtil.ParseCoordinate(OrientAngleAttrib.Value);
			}

			return OrientAngle;
		}

		public PMIBOOLTYPE IsDatumLabelDisplayedWithDashes()
		{
			XmlAttribute DatumLabelWithDashesAttrib = DatumFeatureXMLNode.Attributes["DatumLabelWithDashes"];
			// A missing attribute is passed on as an empty string, so the result for that case is
			// whatever PMIUtilities.GetPMIBoolType returns for empty text.
			string TrueFalse = string.Empty;
			if (DatumLabelWithDashesAttrib != null)
			{
				TrueFalse = DatumLabelWithDashesAttrib.Value;
			}

			return PMIUtilities.GetPMIBoolType(TrueFalse);
		}

		public PMIBOOLTYPE IsInverted()
		{
			XmlAttribute InvertedAttrib = DatumFeatureXMLNode.Attributes["Inverted"];
			// Same handling as IsDatumLabelDisplayedWithDashes, reading the Inverted attribute.
			string TrueFalse = string.Empty;
			if (InvertedAttrib != null)
			{
				TrueFalse = InvertedAttrib.Value;
			}

			return PMIUtilities.GetPMIBoolType(TrueFalse);
		}
		#endregion IPMIDatumFeature methods
	}
}
