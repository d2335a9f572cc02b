/*
 * Reads a datum target annotation from an XML element and answers interface queries about it. It
 * turns attribute and child-element text into UnifiedInterop enums, arrays and wrapper objects.
 * SetEsDataXMLNode must run first, because it stores the element that most getters dereference;
 * DeleteNodeObjectData clears that element again. Each enum getter is a case-sensitive string
 * switch whose unmatched text falls back to UNKNOWN. Count and item getters come in pairs: the
 * count is written through a caller's pointer, and items are fetched by zero-based indexes below
 * that count. GetBasePoint combines the leader, line-segment and plane getters when no explicit
 * base point is stored.
 */
using System;
using System.Xml;
using DRARINIX;
using UnifiedInterop;
using DRARINIX.MelveTor;
using DRARINIX.MelveTor.PMI;
using DRARINIX.MathUtil;

namespace DRARINIX.MelveTor.PMI
{
	/// <summary>
	/// Implements the node-data and data-object interfaces on top of PMIEntityItemObject; the only
	/// state it adds is the cached datum target element below.
	/// </summary>
	public class PMIDatumTargetObject : PMIEntityItemObject, DRARINIX.MelveTor.INodeDataObject, DRARINIX.MelveTor.IDataObject
	{
		#region Private members
		/// <summary>
		/// Element holding the datum target's own attributes and children. It is null until
		/// SetEsDataXMLNode runs and again after DeleteNodeObjectData, and most getters dereference
		/// it without checking.
		/// </summary>
		private XmlNode DatumTargetXMLNode = null;
		#endregion Private members

		public PMIDatumTargetObject()
		{
		}
		public UnifiedInterop.NODETYPE GetNodeType()
		{
			// Reports a datum target node type whatever the XML contains.
			return UnifiedInterop.NODETYPE.PMI_DATUM_TARGET;
		}

		public DRARINIXDataObjects CloneDataObject(FileItemNode ParentFileNode)
		{
			// Hands a fresh PMIDatumTargetObject to the shared base cloning routine so the copy
			// keeps this concrete type.
			return ClonePMIEntityObject(new PMIDatumTargetObject(), ParentFileNode);
		}

		internal void DeleteNodeObjectData()
		{
			// Once the cached element is dropped, getters need another SetEsDataXMLNode call
			// before they can read anything.
			this.DatumTargetXMLNode = null;
			this.ClearData();
		}

		/// <summary>
		/// Declared with new, so it hides rather than overrides the base method. A call made
		/// through a PMIEntityItemObject reference runs only the base version and leaves
		/// DatumTargetXMLNode unset.
		/// </summary>
		public new void SetEsDataXMLNode(XmlNode esDataNode)
		{
			base.SetEsDataXMLNode(esDataNode);

			// Runs before the lookups below, which read pmiEntityNode.
			this.SetPMIEntityXmlNode(esDataNode);
			
			// A PMISemanticEntity child takes priority, and PMIDatumTarget is used only when it is
			// absent; if neither exists the field stays null.
			DatumTargetXMLNode = pmiEntityNode.SelectSingleNode("PMISemanticEntity");
			if (this.DatumTargetXMLNode == null)
			{
				DatumTargetXMLNode = pmiEntityNode.SelectSingleNode("PMIDatumTarget");
			}
		}

		/// <summary>
		/// With no PMIPlane child, a freshly constructed plane is returned with none of its fields
		/// filled. When the child exists it must carry Location, xAxis and yAxis children and a
		/// zShift attribute, and each text needs at least three space-separated numbers; for
		/// example "0 1 0" splits into three tokens that become yAxis {0, 1, 0}.
		/// </summary>
		public UnifiedInterop.PMIPlane GetPMIPlane()
		{
			XmlNode pmiPlaneNode = this.DatumTargetXMLNode.SelectSingleNode("PMIPlane");
			UnifiedInterop.PMIPlane pmiPlane = new UnifiedInterop.PMIPlane();

			if (pmiPlaneNode != null)
			{
				// Splitting on a single space means two adjacent spaces yield an empty token,
				// which then occupies one of the three slots read below.
				char[] seperator = {' '};

				string[] locationStr = pmiPlaneNode.SelectSingleNode("Location").InnerText.Split(seperator);
				string[] xAxisStr = pmiPlaneNode.SelectSingleNode("xAxis").InnerText.Split(seperator);
				string[] yAxisStr = pmiPlaneNode.SelectSingleNode("yAxis").InnerText.Split(seperator);

				// zShift keeps full double precision, unlike the vector components below.
				pmiPlane.zShift = XMLUtil.ParseCoordinate(pmiPlaneNode.Attributes["zShift"].Value);

				pmiPlane.location = new double[3];
				// Each component passes through a float cast before it is stored in the double
				// array, so it keeps only single precision; 0.1, for example, is stored as about
				// 0.1000000015.
				pmiPlane.location[0] = (float)XMLUtil.ParseCoordinate(locationStr[0]);
				pmiPlane.location[1] = (float)XMLUtil.ParseCoordinate(locationStr[1]);
				pmiPlane.location[2] = (float)XMLUtil.ParseCoordinate(locationStr[2]);

				pmiPlane.xAxis = new double[3];
				pmiPlane.xAxis[0] = (float)XMLUtil.ParseCoordinate(xAxisStr[0]);
				pmiPlane.xAxis[1] = (float)XMLUtil.ParseCoordinate(xAxisStr[1]);
				pmiPlane.xAxis[2] = (float)XMLUtil.ParseCoordinate(xAxisStr[2]);

				pmiPlane.yAxis = new double[3];
				pmiPlane.yAxis[0] = (float)XMLUtil.ParseCoordinate(yAxisStr[0]);
				pmiPlane.yAxis[1] = (float)XMLUtil.ParseCoordinate(yAxisStr[1]);
				pmiPlane.yAxis[2] = (float)XMLUtil.ParseCoordinate(yAxisStr[2]); 
			}
			return pmiPlane;
		}

		/// <summary>
		/// Returns a freshly constructed position when no PMIAnchorPosition child exists. Otherwise
		/// the AnchorLine, AnchorElement and AnchorType attributes must all be present, because
		/// each Value is read directly, and each is mapped by its own helper below.
		/// </summary>
		public UnifiedInterop.PMIAnchorPosition GetAnchorPosition()
		{
			XmlNode AnchorPositionNode = this.DatumTargetXMLNode.SelectSingleNode("PMIAnchorPosition");
			UnifiedInterop.PMIAnchorPosition pmiAnchorPosition = new UnifiedInterop.PMIAnchorPosition();

			if (AnchorPositionNode != null)
			{
				XmlAttribute AnchorLineNode = AnchorPositionNode.Attributes["AnchorLine"];
				XmlAttribute AnchorElementNode = AnchorPositionNode.Attributes["AnchorElement"];
				XmlAttribute AnchorTypeNode = AnchorPositionNode.Attributes["AnchorType"];

				pmiAnchorPosition.enumAnchorType = GetPMIAnchorTpe(AnchorTypeNode.Value);
				pmiAnchorPosition.enumAnchorLine = GetPMIAnchorLine(AnchorLineNode.Value);
				pmiAnchorPosition.enumAnchorElement = GetPMIAnchorElement(AnchorElementNode.Value);
			}
			return pmiAnchorPosition;
		}

		/// <summary>
		/// Matches only the nine exact spellings such as "Bottom_Left"; any other text, including a
		/// different letter case, gives UNKNOWN.
		/// </summary>
		public UnifiedInterop.PMIANCHORTYPE GetPMIAnchorTpe(string AnchorType)
		{
			UnifiedInterop.PMIANCHORTYPE anchorType = UnifiedInterop.PMIANCHORTYPE.UNKNOWN;
			switch (AnchorType)
			{
				case "Bottom_Center":
					anchorType = UnifiedInterop.PMIANCHORTYPE.BOTTOM_CENTER;
					break;
				case "Bottom_Left":
					anchorType = UnifiedInterop.PMIANCHORTYPE.BOTTOM_LEFT;
					break;
				case "Bottom_Right":
					anchorType = UnifiedInterop.PMIANCHORTYPE.BOTTOM_RIGHT;
					break;
				case "Middle_Center":
					anchorType = UnifiedInterop.PMIANCHORTYPE.MIDDLE_CENTER;
					break;
				case "Middle_Left":
					anchorType = UnifiedInterop.PMIANCHORTYPE.MIDDLE_LEFT;
					break;
				case "Middle_Right":
					anchorType = UnifiedInterop.PMIANCHORTYPE.MIDDLE_RIGHT;
					break;
				case "Top_Center":
					anchorType = UnifiedInterop.PMIANCHORTYPE.TOP_CENTER;
					break;
				case "Top_Left":
					anchorType = UnifiedInterop.PMIANCHORTYPE.TOP_LEFT;
					break;
				case "Top_Right":
					anchorType = UnifiedInterop.PMIANCHORTYPE.TOP_RIGHT;
					break;
				default:
					anchorType = UnifiedInterop.PMIANCHORTYPE.UNKNOWN;
					break;
			}
			return anchorType;
		}

		/// <summary>
		/// Case-sensitive like the other mappers: "Top" gives TOP, but "top" gives UNKNOWN.
		/// </summary>
		public UnifiedInterop.PMIANCHORLINE GetPMIAnchorLine(string AnchorLine)
		{
			UnifiedInterop.PMIANCHORLINE anchorLine = UnifiedInterop.PMIANCHORLINE.UNKNOWN;
			switch (AnchorLine)
			{
				case "Base":
					anchorLine = UnifiedInterop.PMIANCHORLINE.BASE;
					break;
				case "Bottom":
					anchorLine = UnifiedInterop.PMIANCHORLINE.BOTTOM;
					break;
				case "Cap":
					anchorLine = UnifiedInterop.PMIANCHORLINE.CAP;
					break;
				case "None":
					anchorLine = UnifiedInterop.PMIANCHORLINE.NONE;
					break;
				case "Top":
					anchorLine = UnifiedInterop.PMIANCHORLINE.TOP;
					break;
				default:
					anchorLine = UnifiedInterop.PMIANCHORLINE.UNKNOWN;
					break;
			}
			return anchorLine;
		}


		/// <summary>
		/// Recognises Frame, Symbol and Text; anything else becomes UNKNOWN.
		/// </summary>
		public UnifiedInterop.PMIANCHORELEMENT GetPMIAnchorElement(string AnchorElement)
		{
			UnifiedInterop.PMIANCHORELEMENT anchorElement = UnifiedInterop.PMIANCHORELEMENT.UNKNOWN;
			switch (AnchorElement)
			{
				case "Frame":
					anchorElement = UnifiedInterop.PMIANCHORELEMENT.FRAME;
					break;
				case "Symbol":
					anchorElement = UnifiedInterop.PMIANCHORELEMENT.SYMBOL;
					break;
				case "Text":
					anchorElement = UnifiedInterop.PMIANCHORELEMENT.TEXT;
					break;
				default:
					anchorElement = UnifiedInterop.PMIANCHORELEMENT.UNKNOWN;
					break;
			}
			return anchorElement;
		}

		/// <summary>
		/// Writes the number of AssociatedEntity elements under AssociatedEntities through the
		/// caller's pointer. Valid indexes for GetAssociatedEntityAt run from 0 to that count minus
		/// one.
		/// </summary>
		public unsafe void GetAssociatedEntitiesCount(int* Count)
		{
			XmlNodeList referenceNode = DatumTargetXMLNode.SelectNodes("AssociatedEntities/AssociatedEntity");
			if (referenceNode != null)
			{
				*Count = referenceNode.Count;
			}
		}
		/// <summary>
		/// Runs the same path query as the count method and wraps the element at the index. The
		/// list is re-queried on every call, so indexes follow the XML as it is now.
		/// </summary>
		public UnifiedInterop.IEntityReferencePath GetAssociatedEntityAt(int index)
		{
			UnifiedInterop.IEntityReferencePath  associatedEntity = null;
			XmlNodeList referenceNode = DatumTargetXMLNode.SelectNodes("AssociatedEntities/AssociatedEntity");
			if (referenceNode != null)
			{
				associatedEntity= new PMIEntityReferencePath(referenceNode[index]);
			}
			return associatedEntity;
		}

		/// <summary>
		/// Unlike the other getters, this reads SheetName from m_esDataNode rather than the datum
		/// target element, and returns an empty string when the attribute is absent.
		/// </summary>
		public string GetSheetName()
		{
			string sheetName = String.Empty;
			XmlAttribute shetNameattribute = this.m_esDataNode.Attributes["SheetName"];
			if (shetNameattribute != null)
			{
				sheetName = shetNameattribute.Value;
			}
			return sheetName;
		}

		/// <summary>
		/// Prefers an explicit PMIBasePoint child: its esDataPointType attribute, if present, sets
		/// the point type, and its text supplies the coordinates. Without that child, the point
		/// comes from the first leader's start point moved a stub length along the plane's x or y
		/// axis. With neither a base point nor a leader, a freshly constructed point is returned.
		/// </summary>
		public unsafe UnifiedInterop.PMIPoint GetBasePoint()
		{
			XmlNode basepointNode = this.DatumTargetXMLNode.SelectSingleNode("PMIBasePoint");
			UnifiedInterop.PMIPoint pmiPoint = new UnifiedInterop.PMIPoint();

			if (basepointNode != null)
			{
				XmlAttribute pointType = basepointNode.Attributes["esDataPointType"];
				if (pointType != null)
				{
					pmiPoint.PointType = GetPMIBasePointType(pointType.Value);
				}

				pmiPoint.Coordinates = GetPMIBasePointCoordinates(basepointNode);
				return pmiPoint;
			}
			int leaderCount = 0;
			GetLeadersCount(&leaderCount);
			if (leaderCount > 0)
			{
				// Only leader 0 is consulted, however many leaders exist.
				UnifiedInterop.IPMILeader leader = GetLeaderAt(0);
				UnifiedInterop.PMILeaderPlacement leaderPlacement = leader.GetPlacement();
				UnifiedInterop.IPMILeaderLineSegments lineSegments = leader.GetLineSegments();

				UnifiedInterop.PMIPoint basePoint = lineSegments.GetStartPoint();
				double stubLine = lineSegments.GetStubLine();
				// double.MinValue is treated as meaning no stub line, and it becomes a distance of
				// zero.
				if (stubLine == double.MinValue)
				{
					stubLine = 0;
				}

				double[] basePointCoordinates = basePoint.Coordinates;
				double[] endPoint = new double[3];

				UnifiedInterop.PMIPlane pmiPlane = GetPMIPlane();
				double[] xAxis = pmiPlane.xAxis;
				// Both plane axes go through Vector.Normalize before either is used as a direction
				// below.
				Vector.Normalize(ref xAxis);
				double[] yAxis = pmiPlane.yAxis;
				Vector.Normalize(ref yAxis);

				// With SPECIFIED_ANCHOR_POINT, the frame anchor number picks the direction.
				// Anchors 1, 2, 5 and unlisted numbers use +stub along x; 3, 4, 7 and 9 use -stub
				// along x; 6 uses +stub along y and 8 uses -stub along y. For example, anchor 4
				// with a stub of 5 passes -5 and the x axis.
				if (leaderPlacement.enumAttachPosition == UnifiedInterop.PMILEADER_ATTACHPOSITION.SPECIFIED_ANCHOR_POINT)
				{
					switch (leaderPlacement.FrameAnchorPointNumber)
					{
						case 1:
						case 2:
						case 5:
							Vector.FindEndPoint(basePointCoordinates, stubLine, xAxis, endPoint);
							break;
						case 3:
						case 4:
						case 7:
						case 9:								///for some reason 9 is also left!
							Vector.FindEndPoint(basePointCoordinates, -stubLine, xAxis, endPoint);
							break;
						case 6:
							Vector.FindEndPoint(basePointCoordinates, stubLine, yAxis, endPoint);
							break;
						case 8:
							Vector.FindEndPoint(basePointCoordinates, -stubLine, yAxis, endPoint);
							break;
						default:
							Vector.FindEndPoint(basePointCoordinates, stubLine, xAxis, endPoint);
							break;
					}
				}
				else
				{
					// Here the attach position decides. The default label sits mid-list, but C#
					// matches labels regardless of order, so the cases after it still apply. Left
					// positions and unlisted ones use +stub along x; right positions and
					// MIDDLE_CENTER use -stub along x; TOP_CENTER uses -stub along y and
					// BOTTOM_CENTER +stub along y.
					switch (leaderPlacement.enumAttachPosition)
					{
						case UnifiedInterop.PMILEADER_ATTACHPOSITION.MIDDLE_LEFT:
						case UnifiedInterop.PMILEADER_ATTACHPOSITION.TOP_LEFT:
						case UnifiedInterop.PMILEADER_ATTACHPOSITION.BOTTOM_LEFT:
							Vector.FindEndPoint(basePointCoordinates, stubLine, xAxis, endPoint);
							break;
						case UnifiedInterop.PMILEADER_ATTACHPOSITION.TOP_CENTER:
							Vector.FindEndPoint(basePointCoordinates, -stubLine, yAxis, endPoint);
							break;
						default:
							Vector.FindEndPoint(basePointCoordinates, stubLine, xAxis, endPoint);
							break;

						case UnifiedInterop.PMILEADER_ATTACHPOSITION.BOTTOM_RIGHT:
						case UnifiedInterop.PMILEADER_ATTACHPOSITION.TOP_RIGHT:
						case UnifiedInterop.PMILEADER_ATTACHPOSITION.MIDDLE_CENTER:
						case UnifiedInterop.PMILEADER_ATTACHPOSITION.MIDDLE_RIGHT:
							Vector.FindEndPoint(basePointCoordinates, -stubLine, xAxis, endPoint);
							break;
						case UnifiedInterop.PMILEADER_ATTACHPOSITION.BOTTOM_CENTER:
							Vector.FindEndPoint(basePointCoordinates, stubLine, yAxis, endPoint);
							break;
					}
				}
				// The computed end point replaces the leader's start coordinates on the returned
				// point, which keeps the start point's other fields, such as its type.
				basePoint.Coordinates = endPoint;
				pmiPoint = basePoint;
			}

			return pmiPoint;
		}

		/// <summary>
		/// Maps esDataPointType text: only the five exact spellings are recognised, and anything
		/// else becomes UNKNOWN.
		/// </summary>
		public UnifiedInterop.PMIPOINTTYPE GetPMIBasePointType(string BasePointType)
		{
			UnifiedInterop.PMIPOINTTYPE basePointType = UnifiedInterop.PMIPOINTTYPE.UNKNOWN;
			switch (BasePointType)
			{
				case "Curve_Param_Space_1d":
					basePointType = UnifiedInterop.PMIPOINTTYPE.CURVE_PARAM_SPACE_1D;
					break;
				case "Model_Space_3d":
					basePointType = UnifiedInterop.PMIPOINTTYPE.MODEL_SPACE_3D;
					break;
				case "Screen_2d":
					basePointType = UnifiedInterop.PMIPOINTTYPE.SCREEN_2D;
					break;
				case "Surf_Param_Space_2d":
					basePointType = UnifiedInterop.PMIPOINTTYPE.SURF_PARAM_SPACE_2D;
					break;
				case "View_Plane_2d":
					basePointType = UnifiedInterop.PMIPOINTTYPE.VIEW_PLANE_2D;
					break;
				default:
					basePointType = UnifiedInterop.PMIPOINTTYPE.UNKNOWN;
					break;
			}
			return basePointType;
		}

		public double[] GetPMIBasePointCoordinates(XmlNode BasePointNode)
		{
			// Uses the element's whole inner text, so every number it contains lands in the
			// coordinate array; no length of three is enforced here.
			return XMLUtil.GetDoublesFromString(BasePointNode.InnerText);
		}

		public string GetDatumReferenceTextsAt(int Index_in)
		{
			string datumReferenceText = string.Empty;
			// The element names in this path use a lowercase r in "reference", and XPath matching
			// is case-sensitive, so the XML must use exactly that spelling. Index_in must be below
			// the count from GetDatumReferenceTextsCount, and each matched element needs a Value
			// attribute, which is read directly.
			XmlNodeList datumReferenceTextList = this.DatumTargetXMLNode.SelectNodes("PMIDatumreferenceTexts/PMIDatumreferenceText");
			if (datumReferenceTextList != null)
			{
				datumReferenceText = datumReferenceTextList[Index_in].Attributes["Value"].Value;
			}
			return datumReferenceText;
		}

		/// <summary>
		/// Shares the path query with GetDatumReferenceTextsAt and writes zero when no reference
		/// text elements exist.
		/// </summary>
		public unsafe void GetDatumReferenceTextsCount(int* count)
		{
			int textCount = 0;
			XmlNodeList datumReferenceTextList = this.DatumTargetXMLNode.SelectNodes("PMIDatumreferenceTexts/PMIDatumreferenceText");
			if (datumReferenceTextList != null)
			{
				textCount = datumReferenceTextList.Count;
			}
			*count = textCount;
		}

		/// <summary>
		/// Wraps the leader element at the zero-based index; GetBasePoint relies on this for index
		/// 0.
		/// </summary>
		public UnifiedInterop.IPMILeader GetLeaderAt(int index)
		{
			UnifiedInterop.IPMILeader leader = null;
			XmlNodeList leaderList = DatumTargetXMLNode.SelectNodes("PMILeaders/PMILeader");

			if (leaderList != null)
			{
				leader = new PMILeader(leaderList[index]);
			}
			return leader;
		}

		/// <summary>
		/// GetBasePoint reads this count to decide whether a leader can supply the base point.
		/// </summary>
		public unsafe void GetLeadersCount(int* Count)
		{
			int leaderCount = 0;
			XmlNodeList leaderNode = DatumTargetXMLNode.SelectNodes("PMILeaders/PMILeader");
			if (leaderNode != null)
			{
				leaderCount = leaderNode.Count;
			}
			*Count = leaderCount;
		}

		public UnifiedInterop.IPMITextStyle GetTextStyle()
		{
			// Passes whatever SelectSingleNode returns to the wrapper, including null when there
			// is no PMITextStyle child.
			return new PMITextStyle(DatumTargetXMLNode.SelectSingleNode("PMITextStyle"));
		}

		public string GetSizeText()
		{
			// Returns the SizeText attribute verbatim, or an empty string when it is absent.
			XmlAttribute sizeText = DatumTargetXMLNode.Attributes["SizeText"];
			string sizeTextResult = string.Empty;
			if (sizeText != null)
			{
				sizeTextResult = sizeText.Value;
			}
			return sizeTextResult;
		}

		public double GetOrientationAngle()
		{
			double orientationAngle = 0.0;
			// Parsed with the same routine as coordinates; a missing attribute gives 0.0.
			XmlAttribute angeleText = DatumTargetXMLNode.Attributes["OrientationAngle"];
			if (angeleText != null)
			{
				orientationAngle = XMLUtil.ParseCoordinate(angeleText.Value);
			}
			return orientationAngle;
		}

		/// <summary>
		/// Gives UNKNOWN both when the PMIDatum_TargetType attribute is missing and when its text
		/// matches none of the nine spellings.
		/// </summary>
		public UnifiedInterop.PMIDATUM_TARGETTYPE GetDatumTargetDefinitionType()
		{
			UnifiedInterop.PMIDATUM_TARGETTYPE dataTargetType = UnifiedInterop.PMIDATUM_TARGETTYPE.UNKNOWN;
			XmlAttribute typeNode  = DatumTargetXMLNode.Attributes["PMIDatum_TargetType"];
			if (typeNode != null)
			{
				switch (typeNode.Value)
				{
					case "Annular":
						dataTargetType = UnifiedInterop.PMIDATUM_TARGETTYPE.ANNULAR;
						break;
					case "Arbitrary":
						dataTargetType = UnifiedInterop.PMIDATUM_TARGETTYPE.ARBITRARY;
						break;
					case "Area":
						dataTargetType = UnifiedInterop.PMIDATUM_TARGETTYPE.AREA;
						break;
					case "Circular":
						dataTargetType = UnifiedInterop.PMIDATUM_TARGETTYPE.CIRCULAR;
						break;
					case "Cylindrical":
						dataTargetType = UnifiedInterop.PMIDATUM_TARGETTYPE.CYLINDRICAL;
						break;
					case "Line":
						dataTargetType = UnifiedInterop.PMIDATUM_TARGETTYPE.LINE;
						break;
					case "None":
						dataTargetType = UnifiedInterop.PMIDATUM_TARGETTYPE.NONE;
						break;
					case "Point":
						dataTargetType = UnifiedInterop.PMIDATUM_TARGETTYPE.POINT;
						break;
					case "Rectangular":
						dataTargetType = UnifiedInterop.PMIDATUM_TARGETTYPE.RECTANGULAR;
						break;
					default:
						dataTargetType = UnifiedInterop.PMIDATUM_TARGETTYPE.UNKNOWN;
						break;
				}
			}
			return dataTargetType;
		}
		
		/// <summary>
		/// Reads the same attribute as GetDatumTargetDefinitionType but builds a definition for
		/// only six of its values. Each is built from the child named after the type; "Circular",
		/// for example, reads PMICircularTargetDefinition. Arbitrary, Area, None, other text or a
		/// missing attribute return null.
		/// </summary>
		public UnifiedInterop.IPMITargetDefinition GetTargetDefinition()
		{
			UnifiedInterop.IPMITargetDefinition datumTargetDefinition = null;
			XmlAttribute targetDefType = DatumTargetXMLNode.Attributes["PMIDatum_TargetType"];
			if (targetDefType != null)
			{
				switch (targetDefType.Value)
				{
					case "Annular":
						datumTargetDefinition = new PMIAnnularTargetDefinition(DatumTargetXMLNode.SelectSingleNode("PMIAnnularTargetDefinition"));
						break;
					case "Circular":
						datumTargetDefinition = new PMICircularTargetDefinition(DatumTargetXMLNode.SelectSingleNode("PMICircularTargetDefinition"));
						break;
					case "Cylindrical":
						datumTargetDefinition = new PMICylindricalTargetDefinition(DatumTargetXMLNode.SelectSingleNode("PMICylindricalTargetDefinition"));
						break;
					case "Line":
						datumTargetDefinition = new PMILineTargetDefinition(DatumTargetXMLNode.SelectSingleNode("PMILineTargetDefinition"));
						break;
					case "Point":
						datumTargetDefinition = new PMIPointTargetDefinition(DatumTargetXMLNode.SelectSingleNode("PMIPointTargetDefinition"));
						break;
					case "Rectangular":
						datumTargetDefinition = new PMIRectangularTargetDefinition(DatumTargetXMLNode.SelectSingleNode("PMIRectangularTargetDefinition"));
						break;
				}
			}
			return datumTargetDefinition;
		}
	
		/// <summary>
		/// An explicit "Unknown", unrecognised text and a missing attribute all give UNKNOWN.
		/// </summary>
		public UnifiedInterop.PMIDATUM_TARGETSIZE_TEXTDISPLAY GetTargetSizeTextDisplayType()
		{
			XmlAttribute typeNode  = DatumTargetXMLNode.Attributes["PMIDatum_TargetSize_TextDisplay"];
			UnifiedInterop.PMIDATUM_TARGETSIZE_TEXTDISPLAY dataTargetSizeType = UnifiedInterop.PMIDATUM_TARGETSIZE_TEXTDISPLAY.UNKNOWN;
			if (typeNode != null)
			{
				switch (typeNode.Value)
				{
					case "Inside":
						dataTargetSizeType = UnifiedInterop.PMIDATUM_TARGETSIZE_TEXTDISPLAY.INSIDE;
						break;
					case "Outside":
						dataTargetSizeType = UnifiedInterop.PMIDATUM_TARGETSIZE_TEXTDISPLAY.OUTSIDE;
						break;
					case "Outside_Above_Left":
						dataTargetSizeType = UnifiedInterop.PMIDATUM_TARGETSIZE_TEXTDISPLAY.OUTSIDE_ABOVE_LEFT;
						break;
					case "Outside_Above_Right":
						dataTargetSizeType = UnifiedInterop.PMIDATUM_TARGETSIZE_TEXTDISPLAY.OUTSIDE_ABOVE_RIGHT;
						break;
					case "None":
						dataTargetSizeType = UnifiedInterop.PMIDATUM_TARGETSIZE_TEXTDISPLAY.NONE;
						break;
					case "Unknown":
						dataTargetSizeType = UnifiedInterop.PMIDATUM_TARGETSIZE_TEXTDISPLAY.UNKNOWN;
						break;
					default:
						dataTargetSizeType = UnifiedInterop.PMIDATUM_TARGETSIZE_TEXTDISPLAY.UNKNOWN;
						break;
				}
			}
			return dataTargetSizeType;
		}
	
		/// <summary>
		/// Movable expects upper-case tokens such as "YES" and "PMITRUE", while the two display
		/// flags below expect mixed case such as "Yes" and "PmiTrue". Because matching is exact, a
		/// value written in the other style maps to UNKNOWN.
		/// </summary>
		public UnifiedInterop.PMIBOOLTYPE IsMovable()
		{
			UnifiedInterop.PMIBOOLTYPE isMovable = UnifiedInterop.PMIBOOLTYPE.UNKNOWN;
			XmlAttribute movable = DatumTargetXMLNode.Attributes["Movable"];
			if (movable != null)
			{
				switch (movable.Value)
				{
					case "YES":
						isMovable = UnifiedInterop.PMIBOOLTYPE.YES;
						break;
					case "NO":
						isMovable = UnifiedInterop.PMIBOOLTYPE.NO;
						break;
					case "PMITRUE":
						isMovable = UnifiedInterop.PMIBOOLTYPE.PMITRUE;
						break;
					case "PMIFALSE":
						isMovable = UnifiedInterop.PMIBOOLTYPE.PMIFALSE;
						break;
					case "UNDEF":
						isMovable = UnifiedInterop.PMIBOOLTYPE.UNDEF;
						break;
					case "UNKNOWN":
						isMovable = UnifiedInterop.PMIBOOLTYPE.UNKNOWN;
						break;
					default:
						isMovable = UnifiedInterop.PMIBOOLTYPE.UNKNOWN;
						break;
				}
			}
			return isMovable;
		}

		/// <summary>
		/// Reads TargetAreaDisplayed with mixed-case tokens; a missing attribute gives UNKNOWN.
		/// </summary>
		public UnifiedInterop.PMIBOOLTYPE IsTargetAreaDisplayed()
		{
			UnifiedInterop.PMIBOOLTYPE isTargetAreaDisplayed = UnifiedInterop.PMIBOOLTYPE.UNKNOWN;
			XmlAttribute targetAreaDisplayed = DatumTargetXMLNode.Attributes["TargetAreaDisplayed"];
			if (targetAreaDisplayed != null)
			{
				switch (targetAreaDisplayed.Value)
				{
					case "Yes":
						isTargetAreaDisplayed = UnifiedInterop.PMIBOOLTYPE.YES;
						break;
					case "No":
						isTargetAreaDisplayed = UnifiedInterop.PMIBOOLTYPE.NO;
						break;
					case "PmiTrue":
						isTargetAreaDisplayed = UnifiedInterop.PMIBOOLTYPE.PMITRUE;
						break;
					case "PmiFalse":
						isTargetAreaDisplayed = UnifiedInterop.PMIBOOLTYPE.PMIFALSE;
						break;
					case "Undef":
						isTargetAreaDisplayed = UnifiedInterop.PMIBOOLTYPE.UNDEF;
						break;
					case "Unknown":
						isTargetAreaDisplayed = UnifiedInterop.PMIBOOLTYPE.UNKNOWN;
						break;
					default:
						isTargetAreaDisplayed = UnifiedInterop.PMIBOOLTYPE.UNKNOWN;
						break;
				}
			}
			return isTargetAreaDisplayed;
		}
		/// <summary>
		/// Uses the same token set and fallback as IsTargetAreaDisplayed, read from
		/// TargetSymbolDisplayed.
		/// </summary>
		public UnifiedInterop.PMIBOOLTYPE IsTargetSymbolDisplayed()
		{
			UnifiedInterop.PMIBOOLTYPE isTargetSymbolDisplayed = UnifiedInterop.PMIBOOLTYPE.UNKNOWN;
			XmlAttribute targetSymbolDisplayed = DatumTargetXMLNode.Attributes["TargetSymbolDisplayed"];
			if (targetSymbolDisplayed != null)
			{
				switch (targetSymbolDisplayed.Value)
				{
					case "Yes":
						isTargetSymbolDisplayed = UnifiedInterop.PMIBOOLTYPE.YES;
						break;
					case "No":
						isTargetSymbolDisplayed = UnifiedInterop.PMIBOOLTYPE.NO;
						break;
					case "PmiTrue":
						isTargetSymbolDisplayed = UnifiedInterop.PMIBOOLTYPE.PMITRUE;
						break;
					case "PmiFalse":
						isTargetSymbolDisplayed = UnifiedInterop.PMIBOOLTYPE.PMIFALSE;
						break;
					case "Undef":
						isTargetSymbolDisplayed = UnifiedInterop.PMIBOOLTYPE.UNDEF;
						break;
					case "Unknown":
						isTargetSymbolDisplayed = UnifiedInterop.PMIBOOLTYPE.UNKNOWN;
						break;
					default:
						isTargetSymbolDisplayed = UnifiedInterop.PMIBOOLTYPE.UNKNOWN;
						break;
				}
			}
			return isTargetSymbolDisplayed;
		}
	}
}
