/*
 * Reads a PMI note's attributes from its XML data node, turning element text and attribute strings
 * into the PMI enums, points, planes and wrapper objects used elsewhere. SetEsDataXMLNode must run
 * first: it hands the node to the base class and caches the note's sub node, which nearly every
 * getter then queries with XPath. Unmatched strings map to UNKNOWN or a fixed default instead of
 * failing. Absent optional elements mostly give null, empty or default results. For one
 * special-cased file type the anchor position is computed from the first leader's placement, and
 * so is the base point whenever no PMIBasePoint element is stored, using the stub length and the
 * plane frame.
 */
namespace DRARINIX.MelveTor.PMI
{
	using System;
	using System.Xml;
	using System.Web;
	using UnifiedInterop;
	using DRARINIX.MathUtil;

	//---------------------------------------------
	/// <summary>
	/// The Class PMINoteObject decendent of the PMIEntityItemObject base class.
	/// </summary>

	public class PMINoteObject : PMIEntityItemObject, INodeDataObject, IDataObject
	{
		/// <summary>
		/// The cached note sub node found by SetEsDataXMLNode. It stays null before that call,
		/// after DeleteNodeObjectData, or when neither child name exists. Every getter that
		/// dereferences it then throws NullReferenceException.
		/// </summary>
		private XmlNode	PMINoteXmlNode;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="PMINoteObject"/> class.
		/// </summary>
		public PMINoteObject()
			: base()
		{
			
		}
		/// <summary>
		/// Gets the type of the node.
		/// </summary>
		/// <returns></returns>
		public NODETYPE		GetNodeType ()
		{
			return NODETYPE.PMI_NOTE;
		}

		/// <summary>
		/// Cloning starts from a fresh empty instance and delegates to ClonePMIEntityObject; this
		/// method does not set the copy's PMINoteXmlNode.
		/// </summary>
		public DRARINIXDataObjects CloneDataObject(FileItemNode ParentFileNode)
		{
			return ClonePMIEntityObject(new PMINoteObject(), ParentFileNode);
		}

		/// <summary>
		/// Resets the object. Getters that read PMINoteXmlNode cannot be used again until
		/// SetEsDataXMLNode is called.
		/// </summary>
		internal
			void	DeleteNodeObjectData ()
			{
				PMINoteXmlNode	= null;	//It is part of m_esDataNode;

				ClearData ();
			}
		/// <summary>
		/// Reads node xml data and populates PMINoteXmlNode member.
		/// </summary>
		/// <param name="esDataNode">The ES data node.</param>
		public void SetEsDataXMLNode(XmlNode esDataNode)
		{
			base.SetEsDataXMLNode(esDataNode);
			
			// Store the PMISemanticEntity XML node.
			this.SetPMIEntityXmlNode(esDataNode);

			// Store the PMINote sub XML node.
			this.PMINoteXmlNode	= this.pmiEntityNode.SelectSingleNode("PMISemanticEntity");

			// A PMINote child is used only when no PMISemanticEntity child exists; with neither
			// present, the field stays null.
			if (this.PMINoteXmlNode == null)
			{
				this.PMINoteXmlNode	= this.pmiEntityNode.SelectSingleNode("PMINote");
			}
		}

		#region "Public Interface Methods"

		/// <summary>
		/// Gets the PMI plane.
		/// </summary>
		/// <returns></returns>
		public PMIPlane	GetPMIPlane()
		{
			// Without a PMIPlane element, the plane is returned as its constructor leaves it, and
			// GetPlaneMatrix treats null axes or location as identity. When the element exists,
			// the Location, xAxis and yAxis children and a zShift attribute must all be present.
			XmlNode PMIPlaneNode		= this.PMINoteXmlNode.SelectSingleNode ("PMIPlane");
			PMIPlane	PlanePMIInfo	= new PMIPlane ();
			if(PMIPlaneNode!=null)
			{
				// Text is split on single spaces, so "0 1 0" gives three tokens, but two spaces in
				// a row yield an empty token at that index. Only tokens 0 to 2 are read, so fewer
				// than three tokens throws IndexOutOfRangeException.
				char[] delim = {' '};
				string[] planeLoc	= PMIPlaneNode.SelectSingleNode ("Location").InnerText.Split(delim);
				string[] planeXAxis	= PMIPlaneNode.SelectSingleNode ("xAxis").InnerText.Split(delim);
				string[] planeYAxis	= PMIPlaneNode.SelectSingleNode ("yAxis").InnerText.Split(delim);
				// zShift keeps full double precision; only the vector components below are
				// narrowed.
				PlanePMIInfo.zShift			= XMLUtil.ParseCoordinate(PMIPlaneNode.Attributes["zShift"].Value);

				PlanePMIInfo.location		= new double[3];
				// Each parsed value is narrowed to float precision before it is stored as a
				// double.
				PlanePMIInfo.location[0]	= (float)XMLUtil.ParseCoordinate(planeLoc[0]);
				PlanePMIInfo.location[1]	= (float)XMLUtil.ParseCoordinate(planeLoc[1]);
				PlanePMIInfo.location[2]	= (float)XMLUtil.ParseCoordinate(planeLoc[2]);

				PlanePMIInfo.xAxis			= new double[3];
				PlanePMIInfo.xAxis[0]		= (float)XMLUtil.ParseCoordinate(planeXAxis[0]);
				PlanePMIInfo.xAxis[1]		= (float)XMLUtil.ParseCoordinate(planeXAxis[1]);
				PlanePMIInfo.xAxis[2]		= (float)XMLUtil.ParseCoordinate(planeXAxis[2]);

				PlanePMIInfo.yAxis			= new double[3];
				PlanePMIInfo.yAxis[0]		= (float)XMLUtil.ParseCoordinate(planeYAxis[0]);
				PlanePMIInfo.yAxis[1]		= (float)XMLUtil.ParseCoordinate(planeYAxis[1]);
				PlanePMIInfo.yAxis[2]		= (float)XMLUtil.ParseCoordinate(planeYAxis[2]);
			}
			return PlanePMIInfo;
		}
				
		#region IPMINote Members

		/// <summary>
		/// Gets the name of the sheet.
		/// </summary>
		/// <returns>Name of worksheet.</returns>
		public string		GetSheetName ()
		{
			string	SheetName	= string.Empty;
			// Unlike the other getters, this reads the whole data node rather than the note sub
			// node. A missing attribute gives an empty string.
			XmlAttribute	temp	= m_esDataNode.Attributes["SheetName"];
			if(temp!=null)
				SheetName	= temp.Value;
			
			return SheetName;
		}

		/// <summary>
		/// To know whether PMI will be dynamically rotated to flat screen during the drawing process.
		/// </summary>
		/// <returns>Flat to screen or not</returns>
		public PMIBOOLTYPE	IsFlatToScreen()
		{
			// UNKNOWN stands for an absent element; present text is converted by GetPMIBoolType.
			PMIBOOLTYPE	boolType	= PMIBOOLTYPE.UNKNOWN;
			XmlNode FlatToScreenNode	= this.PMINoteXmlNode.SelectSingleNode ("esFlatToScreen");
			if(FlatToScreenNode!=null)
				boolType	= PMIUtilities.GetPMIBoolType (FlatToScreenNode.InnerText);

			return boolType;
		}
		
		/// <summary>
		/// Gets the if PMI is fixed on screen.
		/// </summary>
		/// <returns></returns>
		public PMIBOOLTYPE	IsFixedOnScreen()
		{
			// Same pattern as IsFlatToScreen, applied to the esFixedOnScreen element.
			PMIBOOLTYPE	fixedOnScreen	= PMIBOOLTYPE.UNKNOWN;

			XmlNode FixedOnScreenNode	= this.PMINoteXmlNode.SelectSingleNode ("esFixedOnScreen");
			if(FixedOnScreenNode!=null)
				fixedOnScreen	= PMIUtilities.GetPMIBoolType (FixedOnScreenNode.InnerText);

			return fixedOnScreen;
		}
		
		/// <summary>
		/// Gets the PMI type of the note.
		/// </summary>
		/// <returns></returns>
		public PMINOTESUBTYPE GetPMINoteSubType()
		{
			// SIMPLE_NOTE is the result for a missing attribute and for any unmatched value. The
			// string switch is exact and case-sensitive, so "flag_note" also yields SIMPLE_NOTE.
			PMINOTESUBTYPE	noteSubType	= PMINOTESUBTYPE.SIMPLE_NOTE;
			
			XmlAttribute subType	= this.PMINoteXmlNode.Attributes ["PMINoteSubType"];
			
			if(subType!=null)
			{
				switch (subType.Value)
				{
					case "Simple_Note":	noteSubType	= PMINOTESUBTYPE.SIMPLE_NOTE;
						break;
					case "Flag_Note":	noteSubType	= PMINOTESUBTYPE.FLAG_NOTE;
						break;
					case "Coordinate_Note":	noteSubType	= PMINOTESUBTYPE.COORDINATE_NOTE;
						break;
					case "Feature_Note":	noteSubType	= PMINOTESUBTYPE.FEATURE_NOTE;
						break;

					default: break;
				}
			}
			return noteSubType;
		}
				
		/// <summary>
		/// Gets the anchor position.
		/// </summary>
		/// <returns></returns>
		public unsafe PMIAnchorPosition	GetAnchorPosition(string FileType)
		{
			// There are two sources. For ordinary file types the stored PMIAnchorPosition element
			// is decoded, and the result stays default when it is absent. For the special-cased
			// file type the note XML is ignored and the first leader's placement decides. FileType
			// is lowercased first, so the caller's casing does not matter.
			XmlNode		AnchorPositionNode			= this.PMINoteXmlNode.SelectSingleNode ("PMIAnchorPosition");
			PMIAnchorPosition	anchorPosition	= new PMIAnchorPosition ();

			if (FileType.ToLower()!= "solid edge")
			{
				if(AnchorPositionNode!=null)
				{
					// All three attributes are required once the element exists; a missing one
					// throws on .Value.
					XmlAttribute	anchorLine	= AnchorPositionNode.Attributes ["AnchorLine"];
					XmlAttribute	anchorElement	= AnchorPositionNode.Attributes ["AnchorElement"];
					XmlAttribute	anchorType	= AnchorPositionNode.Attributes ["AnchorType"];

					anchorPosition.enumAnchorType	= GetPMIAnchorType(anchorType.Value);
					anchorPosition.enumAnchorLine	= GetPMIAnchorLine(anchorLine.Value);
					anchorPosition.enumAnchorElement= GetPMIAnchorElement(anchorElement.Value);
				}
			}
			else
			{
				// With no leaders the default anchor is returned. Otherwise the anchor element is
				// always TEXT, and enumAnchorLine is left unset.
				int LeadersCount = 0;
				this.GetLeadersCount(&LeadersCount);

				if(LeadersCount != 0)
				{
					IPMILeader LeaderAnchorPosition = this.GetLeaderAt(0);
					PMILeaderPlacement LeaderPlacementAnchorPosition = LeaderAnchorPosition.GetPlacement();
					
					anchorPosition.enumAnchorElement = PMIANCHORELEMENT.TEXT;

					if(LeaderPlacementAnchorPosition.enumAttachPosition == PMILEADER_ATTACHPOSITION.SPECIFIED_ANCHOR_POINT)
					{
						// Frame anchor numbers 1 to 10 map to positions around the text frame. For
						// example, 5 gives MIDDLE_OF_SPECIFIED_LINE_RIGHT. Any number outside 1 to
						// 10 falls back to MIDDLE_LEFT, the same as 10.
						switch (LeaderPlacementAnchorPosition.FrameAnchorPointNumber)
						{
							case 1: anchorPosition.enumAnchorType = PMIANCHORTYPE.MIDDLE_OF_FIRST_LINE_LEFT;
								break;
							case 2: anchorPosition.enumAnchorType = PMIANCHORTYPE.TOP_LEFT;
								break;
							case 3: anchorPosition.enumAnchorType = PMIANCHORTYPE.TOP_CENTER;
								break;
							case 4: anchorPosition.enumAnchorType = PMIANCHORTYPE.TOP_RIGHT;
								break;
							case 5: anchorPosition.enumAnchorType = PMIANCHORTYPE.MIDDLE_OF_SPECIFIED_LINE_RIGHT;
								break;
							case 6: anchorPosition.enumAnchorType = PMIANCHORTYPE.MIDDLE_RIGHT;
								break;
							case 7: anchorPosition.enumAnchorType = PMIANCHORTYPE.BOTTOM_RIGHT;
								break;
							case 8: anchorPosition.enumAnchorType = PMIANCHORTYPE.BOTTOM_CENTER;
								break;
							case 9: anchorPosition.enumAnchorType = PMIANCHORTYPE.BOTTOM_LEFT;
								break;
							case 10: anchorPosition.enumAnchorType = PMIANCHORTYPE.MIDDLE_LEFT;
								break;
							default: anchorPosition.enumAnchorType = PMIANCHORTYPE.MIDDLE_LEFT;
								break;
						}
					}
					else
					{
						// Named attach positions map one to one, and MIDDLE_LEFT or any unlisted
						// position gives MIDDLE_LEFT. Neither leader path ever yields
						// MIDDLE_CENTER, which only GetPMIAnchorType produces.
						switch(LeaderPlacementAnchorPosition.enumAttachPosition)
						{
							case PMILEADER_ATTACHPOSITION.MIDDLE_OF_TOP_LINE_LEFT : anchorPosition.enumAnchorType = PMIANCHORTYPE.MIDDLE_OF_FIRST_LINE_LEFT;
								break;
							case PMILEADER_ATTACHPOSITION.TOP_LEFT : anchorPosition.enumAnchorType = PMIANCHORTYPE.TOP_LEFT;
								break;
							case PMILEADER_ATTACHPOSITION.TOP_CENTER : anchorPosition.enumAnchorType = PMIANCHORTYPE.TOP_CENTER;
								break;
							case PMILEADER_ATTACHPOSITION.TOP_RIGHT : anchorPosition.enumAnchorType = PMIANCHORTYPE.TOP_RIGHT;
								break;
							case PMILEADER_ATTACHPOSITION.MIDDLE_OF_TOP_LINE_RIGHT : anchorPosition.enumAnchorType = PMIANCHORTYPE.MIDDLE_OF_SPECIFIED_LINE_RIGHT;
								break;
							case PMILEADER_ATTACHPOSITION.MIDDLE_RIGHT : anchorPosition.enumAnchorType = PMIANCHORTYPE.MIDDLE_RIGHT;
								break;
							case PMILEADER_ATTACHPOSITION.BOTTOM_RIGHT : anchorPosition.enumAnchorType = PMIANCHORTYPE.BOTTOM_RIGHT;
								break;
							case PMILEADER_ATTACHPOSITION.BOTTOM_CENTER : anchorPosition.enumAnchorType = PMIANCHORTYPE.BOTTOM_CENTER;
								break;
							case PMILEADER_ATTACHPOSITION.BOTTOM_LEFT : anchorPosition.enumAnchorType = PMIANCHORTYPE.BOTTOM_LEFT;
								break;
							default: anchorPosition.enumAnchorType = PMIANCHORTYPE.MIDDLE_LEFT;
								break;
						}
					}
				}
			}

			return anchorPosition;
		}

		/// <summary>
		/// Gets the type of the PMI anchor.
		/// </summary>
		/// <param name="AnchorType">Type of the anchor.</param>
		/// <returns></returns>
		public PMIANCHORTYPE	GetPMIAnchorType (string AnchorType)
		{
			// Exact, case-sensitive match; any other spelling, including different casing, gives
			// UNKNOWN.
			PMIANCHORTYPE anchorType	= PMIANCHORTYPE.UNKNOWN;
			switch(AnchorType)
			{
				case "Bottom_Center" : anchorType	= PMIANCHORTYPE.BOTTOM_CENTER;
					break;
				case "Bottom_Left" : anchorType	= PMIANCHORTYPE.BOTTOM_LEFT;
					break;
				case "Bottom_Right" : anchorType	= PMIANCHORTYPE.BOTTOM_RIGHT;
					break;
				case "Middle_Center" : anchorType	= PMIANCHORTYPE.MIDDLE_CENTER;
					break;
				case "Middle_Left" : anchorType	= PMIANCHORTYPE.MIDDLE_LEFT;
					break;
				case "Middle_Right" : anchorType	= PMIANCHORTYPE.MIDDLE_RIGHT;
					break;
				case "Top_Center" : anchorType	= PMIANCHORTYPE.TOP_CENTER;
					break;
				case "Top_Left" : anchorType	= PMIANCHORTYPE.TOP_LEFT;
					break;
				case "Top_Right" : anchorType	= PMIANCHORTYPE.TOP_RIGHT;
					break;
				default : anchorType	= PMIANCHORTYPE.UNKNOWN;
					break;
			}
			return anchorType;
		}

		/// <summary>
		/// Gets the type of the PMI anchor line.
		/// </summary>
		/// <param name="AnchorLine">The anchor line.</param>
		/// <returns></returns>
		public PMIANCHORLINE	GetPMIAnchorLine(string AnchorLine)
		{
			// Same exact-match rule as GetPMIAnchorType: unmatched text gives UNKNOWN.
			PMIANCHORLINE anchorLine	= PMIANCHORLINE.UNKNOWN;
			switch(AnchorLine)
			{
				case "Base" : anchorLine	= PMIANCHORLINE.BASE;
					break;
				case "Bottom" : anchorLine	= PMIANCHORLINE.BOTTOM;
					break;
				case "Cap" : anchorLine		= PMIANCHORLINE.CAP;
					break;
				case "None" : anchorLine	= PMIANCHORLINE.NONE;
					break;
				case "Top" : anchorLine		= PMIANCHORLINE.TOP;
					break;
				default :anchorLine			= PMIANCHORLINE.UNKNOWN;
					break;
			}
			return anchorLine;
		}
		
		/// <summary>
		/// Gets the type of the PMI anchor element.
		/// </summary>
		/// <param name="AnchorElement">The anchor element.</param>
		/// <returns></returns>
		public PMIANCHORELEMENT	GetPMIAnchorElement(string AnchorElement)
		{
			PMIANCHORELEMENT AnchorElementValue	= PMIANCHORELEMENT.UNKNOWN;
			switch(AnchorElement)
			{
				case "Frame" : AnchorElementValue	= PMIANCHORELEMENT.FRAME;
					break;
				case "Symbol" : AnchorElementValue	= PMIANCHORELEMENT.SYMBOL;
					break;
				case "Text" : AnchorElementValue	= PMIANCHORELEMENT.TEXT;
					break;
				case "Text_And_Frame" : AnchorElementValue	= PMIANCHORELEMENT.TEXT_AND_FRAME;
					break;
				default : AnchorElementValue		=  PMIANCHORELEMENT.UNKNOWN;
					break;
			}
			return AnchorElementValue;
		}

		/// <summary>
		/// Gets the associated entities count.
		/// </summary>
		/// <param name="Count">The count.</param>
		public unsafe void	GetAssociatedEntitiesCount (int* Count)
		{
			// The count is written only when SelectNodes returns a list; otherwise the caller's
			// value is left as it was.
			XmlNodeList AssEntities	=  this.PMINoteXmlNode.SelectNodes ("AssociatedEntities/AssociatedEntity");
			if(AssEntities != null)
				*Count	= AssEntities.Count;
		}

		/// <summary>
		/// Gets the associated entity at.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <returns></returns>

		public IEntityReferencePath	GetAssociatedEntityAt (int index)
		{
			IEntityReferencePath	erp		= null;

			// The XPath is re-run on every call, so the index refers to document order at call
			// time. The matching count comes from GetAssociatedEntitiesCount.
			XmlNodeList AssEntities	=  this.PMINoteXmlNode.SelectNodes ("AssociatedEntities/AssociatedEntity");
			if(AssEntities != null)
			{
				erp	= new PMIEntityReferencePath (AssEntities [index]);;
			}
			
			return erp;
		}
		/// <summary>
		/// Gets the base point.
		/// </summary>
		/// <returns></returns>
		public unsafe PMIPoint	GetBasePoint ()
		{
			// A stored PMIBasePoint element wins: its optional esDataPointType attribute sets the
			// type and its text gives the coordinates. Without it, the point is computed from the
			// first leader. With no leaders, a default PMIPoint is returned.
			PMIPoint BasePoint	= new PMIPoint ();
			XmlNode BasePointNode	=  this.PMINoteXmlNode.SelectSingleNode ("PMIBasePoint");

			if (BasePointNode!=null)
			{
				XmlAttribute	basePointType		= BasePointNode.Attributes ["esDataPointType"];
				if(basePointType != null)	BasePoint.PointType		= GetPMIBasePointType (basePointType.Value);
				BasePoint.Coordinates	= GetPMIBasePointCoordinates (BasePointNode);
			}
			// for older versions ...
			else
			{
				int LeadersCount = 0;
				this.GetLeadersCount(&LeadersCount);

				if(LeadersCount != 0)
				{
					IPMILeader LeaderBasePoint = this.GetLeaderAt(0);
					PMILeaderPlacement LeaderPlacementBasePoint = LeaderBasePoint.GetPlacement();
					IPMILeaderLineSegments LineSegments = LeaderBasePoint.GetLineSegments();
					PMIPoint StartPoint = LineSegments.GetStartPoint();
					double[] ComputedPoint = new double[3];
					// A VIEW_PLANE_2D start point is in plane coordinates, so it is mapped into
					// model space with the plane matrix; other point types are used as stored.
					if(StartPoint.PointType == PMIPOINTTYPE.VIEW_PLANE_2D)
					{
						double[,] PlaneMatrix = new double[4,4];
						this.GetPlaneMatrix(ref PlaneMatrix);
						EsTransfMatrix PlaneMat = new EsTransfMatrix(PlaneMatrix);
						ComputedPoint = PlaneMat.TransformPoint(StartPoint.Coordinates);
					}
					else
						ComputedPoint  = StartPoint.Coordinates;

					double[] GrossComputedPoint = new double[3];
					// The base point is the leader start pushed one stub length along a plane
					// axis, in the direction set by where the leader attaches.
					double StubLength = LineSegments.GetStubLine();
					PMIPlane Plane = GetPMIPlane();
					
					double[] xAxis = Plane.xAxis;
					Vector.Normalize(ref xAxis);

					double[] yAxis = Plane.yAxis;
					Vector.Normalize(ref yAxis);

					// Modify the orientation axes if an orientation angle is found.
					double OrientationAngle	= this.GetOrientationAngle ();

					// A rotated note replaces both axes with the text directions for that angle.
					// The anchor type comes from the leader-based path of GetAnchorPosition.
					if (OrientationAngle != 0)
					{
						double [] HorzDir	= new double [3];
						double [] VertDir	= new double [3];
						PMIUtilities.ComputeTextHorizantalAndVerticalDirection (	GetAnchorPosition ("solid edge").enumAnchorType,
																					ComputedPoint,
																					DisplayUtility.GlUtility.GL3DSymbolHeight/(double)3.0, 
																					OrientationAngle, 
																					ref HorzDir, 
																					ref VertDir, 
																					Plane);
						xAxis =	HorzDir;
						yAxis =	VertDir;
					}
					// Anchors 1, 10 and unlisted numbers use +StubLength along x. Anchors 2 to 4
					// use -StubLength along y, 5 to 7 use -StubLength along x, and 8 and 9 use
					// +StubLength along y. Example: start (0,0,0), y axis (0,1,0), stub 0.01 and
					// anchor 3 give (0,-0.01,0).
					if(LeaderPlacementBasePoint.enumAttachPosition == PMILEADER_ATTACHPOSITION.SPECIFIED_ANCHOR_POINT)
					{
						switch (LeaderPlacementBasePoint.FrameAnchorPointNumber)
						{
							case 1	:Vector.FindEndPoint (ComputedPoint, StubLength, xAxis, GrossComputedPoint);
								break;
							case 2	:Vector.FindEndPoint (ComputedPoint, -StubLength, yAxis, GrossComputedPoint);
								break;
							case 3	:Vector.FindEndPoint (ComputedPoint, -StubLength, yAxis, GrossComputedPoint);
								break;
							case 4	:Vector.FindEndPoint (ComputedPoint, -StubLength, yAxis, GrossComputedPoint);
								break;
							case 5	:Vector.FindEndPoint (ComputedPoint, -StubLength, xAxis, GrossComputedPoint);
								break;
							case 6	:Vector.FindEndPoint (ComputedPoint, -StubLength, xAxis, GrossComputedPoint);
								break;
							case 7	:Vector.FindEndPoint (ComputedPoint, -StubLength, xAxis, GrossComputedPoint);
								break;
							case 8	:Vector.FindEndPoint (ComputedPoint, StubLength, yAxis, GrossComputedPoint);
								break;
							case 9	:Vector.FindEndPoint (ComputedPoint, StubLength, yAxis, GrossComputedPoint);
								break;
							case 10	:Vector.FindEndPoint (ComputedPoint, StubLength, xAxis, GrossComputedPoint);
								break;
							default : Vector.FindEndPoint (ComputedPoint, StubLength, xAxis, GrossComputedPoint);
								break;
						}
					}
					else
					{
						// Named attach positions use the same axis and sign as their numbered
						// counterparts above. MIDDLE_LEFT and unlisted positions use +StubLength
						// along x.
						switch(LeaderPlacementBasePoint.enumAttachPosition)
						{
							case PMILEADER_ATTACHPOSITION.MIDDLE_OF_TOP_LINE_LEFT	: Vector.FindEndPoint (ComputedPoint, StubLength, xAxis, GrossComputedPoint);
								break;
							case PMILEADER_ATTACHPOSITION.TOP_LEFT	: Vector.FindEndPoint (ComputedPoint, -StubLength, yAxis, GrossComputedPoint);
								break;
							case PMILEADER_ATTACHPOSITION.TOP_CENTER	:Vector.FindEndPoint (ComputedPoint, -StubLength, yAxis, GrossComputedPoint);
								break;
							case PMILEADER_ATTACHPOSITION.TOP_RIGHT	:Vector.FindEndPoint (ComputedPoint, -StubLength, yAxis, GrossComputedPoint);
								break;	
							case PMILEADER_ATTACHPOSITION.MIDDLE_OF_TOP_LINE_RIGHT	:Vector.FindEndPoint (ComputedPoint, -StubLength, xAxis, GrossComputedPoint);
								break;
							case PMILEADER_ATTACHPOSITION.MIDDLE_RIGHT:Vector.FindEndPoint (ComputedPoint, -StubLength, xAxis, GrossComputedPoint);
								break;
							case PMILEADER_ATTACHPOSITION.BOTTOM_RIGHT:Vector.FindEndPoint (ComputedPoint, -StubLength, xAxis, GrossComputedPoint);
								break;
							case PMILEADER_ATTACHPOSITION.BOTTOM_CENTER:Vector.FindEndPoint (ComputedPoint, StubLength, yAxis, GrossComputedPoint);
								break;
							case PMILEADER_ATTACHPOSITION.BOTTOM_LEFT: Vector.FindEndPoint (ComputedPoint, StubLength, yAxis, GrossComputedPoint);
								break;
							case PMILEADER_ATTACHPOSITION.MIDDLE_LEFT: Vector.FindEndPoint (ComputedPoint, StubLength, xAxis, GrossComputedPoint);
								break;
							default : Vector.FindEndPoint (ComputedPoint, StubLength, xAxis, GrossComputedPoint);
								break;
						}
					}
					// The result is always tagged as model space, whatever type the leader start
					// point had.
					StartPoint.Coordinates	= GrossComputedPoint;
					StartPoint.PointType	= PMIPOINTTYPE.MODEL_SPACE_3D;
					BasePoint	= StartPoint;
				}
			}
			return BasePoint;
		}

		/// <summary>
		/// Gets the type of the PMI base point.
		/// </summary>
		/// <param name="BasePointType">Type of the base point.</param>
		/// <returns></returns>
		public PMIPOINTTYPE	GetPMIBasePointType (string BasePointType)
		{
			PMIPOINTTYPE basePointType	= PMIPOINTTYPE.UNKNOWN;
			switch(BasePointType)
			{
				case "Curve_Param_Space_1d" : basePointType	= PMIPOINTTYPE.CURVE_PARAM_SPACE_1D;
					break;
				case "Model_Space_3d" : basePointType		= PMIPOINTTYPE.MODEL_SPACE_3D;
					break;
				case "Screen_2d" : basePointType			= PMIPOINTTYPE.SCREEN_2D;
					break;
				case "Surf_Param_Space_2d" : basePointType	= PMIPOINTTYPE.SURF_PARAM_SPACE_2D;
					break;
				case "View_Plane_2d" : basePointType		= PMIPOINTTYPE.VIEW_PLANE_2D;
					break;
				default : basePointType						= PMIPOINTTYPE.UNKNOWN;
					break;
			}
			return basePointType;
		}

		/// <summary>
		/// Gets the PMI base point coordinates.
		/// </summary>
		/// <param name="BasePointNode">The base point XML node.</param>
		/// <returns></returns>
		public double[] GetPMIBasePointCoordinates (XmlNode BasePointNode)
		{
			// All numbers in the element text are parsed; their count is not checked here.
			return XMLUtil.GetDoublesFromString (BasePointNode.InnerText);
		}
		/// <summary>
		/// Gets the plane matrix.
		/// </summary>
		/// <param name="planeMatrix">The plane matrix.</param>
		private void	GetPlaneMatrix(ref double[,] planeMatrix)
		{
			PMIPlane PMIPlaneObject = this.GetPMIPlane();
			double[] planeArray = new double[4*4];
			// Any null vector yields the identity matrix, so a note without plane data keeps
			// points where they are.
			if(PMIPlaneObject.xAxis == null || PMIPlaneObject.yAxis == null || PMIPlaneObject.location == null)
			{
				//Default if any of x,y or z axis are null.
				for(int i=0; i<4; i++)
				{
					for(int j=0; j<4; j++)
					{
						if(i==j)
							planeMatrix[i,j] = 1;
						else
							planeMatrix[i,j] = 0;
					}
				}
				return;
			}
			
			// The axes form the rotation columns of a row-major 4x4, with z taken as x cross y,
			// normalized. The location forms the translation column. Example: x (1,0,0), y (0,1,0)
			// and location (5,0,0) give rows [1 0 0 5], [0 1 0 0], [0 0 1 0], [0 0 0 1].
			EsUnitVector xNormal = new EsUnitVector(PMIPlaneObject.xAxis[0],PMIPlaneObject.xAxis[1],PMIPlaneObject.xAxis[2]);
			EsUnitVector yNormal = new EsUnitVector(PMIPlaneObject.yAxis[0],PMIPlaneObject.yAxis[1],PMIPlaneObject.yAxis[2]);
			double[] zNormalTemp = Vector.Cross(PMIPlaneObject.xAxis,PMIPlaneObject.yAxis);
			EsUnitVector zNormal = new EsUnitVector(zNormalTemp[0],zNormalTemp[1],zNormalTemp[2]);

			planeArray[0] = xNormal.i;
			planeArray[1] = yNormal.i;
			planeArray[2] = zNormal.i;
			planeArray[3] = PMIPlaneObject.location[0];
			planeArray[4] = xNormal.j;
			planeArray[5] = yNormal.j;
			planeArray[6] = zNormal.j;
			planeArray[7] = PMIPlaneObject.location[1];
			planeArray[8] = xNormal.k;
			planeArray[9] = yNormal.k;
			planeArray[10] = zNormal.k;
			planeArray[11] = PMIPlaneObject.location[2];
			planeArray[12] = 0;
			planeArray[13] = 0;
			planeArray[14] = 0;
			planeArray[15] = 1;
			
			Matrix4X4.CreateTransformationMatrix(planeArray, ref planeMatrix);
		}
		/// <summary>
		/// Gets the comment.
		/// </summary>
		/// <returns></returns>
		public string GetComment()
		{
			// An absent Comment attribute gives an empty string, never null.
			XmlAttribute	comment	= this.PMINoteXmlNode.Attributes ["Comment"];
			string			CommentString	= string.Empty;
			if(comment != null)
				CommentString	= comment.Value;
			return CommentString;
		}
		/// <summary>
		/// Gets the frame style.
		/// </summary>
		/// <returns></returns>
		public IPMIFrameStyle	GetFrameStyle ()
		{
			// Null when the note has no PMIFrameStyle element.
			XmlNode	frameStyle	= this.PMINoteXmlNode.SelectSingleNode ("PMIFrameStyle");
			IPMIFrameStyle	PMIFrame	= null;
			if(frameStyle != null)
			{
				PMIFrame	= new PMIFrameStyle (frameStyle);
			}
			return PMIFrame;
		}
		/// <summary>
		/// Gets the hyper links at.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <param name="text">The text.</param>
		/// <param name="link">The link.</param>
		public void	GetHyperLinksAt(int index,out string text,out string link)
		{
			// Both outputs start empty. The node at index must carry Value and Title attributes,
			// which fill link and text respectively.
			text	= link	= string.Empty;
			XmlNodeList	temp;
			temp	= this.PMINoteXmlNode.SelectNodes ("HyperLinks/HyperLink");
			if(temp != null)
			{
				XmlNode	HyperLink	= temp [index];
                link = HyperLink.Attributes["Value"].Value;
                text = HyperLink.Attributes["Title"].Value;
			}
		}
		/// <summary>
		/// Gets the hyper links count.
		/// </summary>
		/// <param name="Count">The count.</param>
		public unsafe void	GetHyperLinksCount (int* Count)
		{
			// Counts HyperLink children of HyperLinks; the result is zero when there are none, and
			// Count is always written.
			int	Hcount	= 0;
			XmlNodeList temp	= this.PMINoteXmlNode.SelectNodes ("HyperLinks/HyperLink");
			if(temp != null)
				Hcount	= temp.Count;

			*Count	= Hcount;
		}
		/// <summary>
		/// Gets the leader at.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <returns></returns>
		public IPMILeader	GetLeaderAt( int index )
		{
			IPMILeader	PMILead	= null;
			XmlNodeList	temp;
			
			// Each call wraps the indexed node in a new PMILeader. GetAnchorPosition and
			// GetBasePoint only ask for index 0 after confirming a non-zero count.
			temp	= this.PMINoteXmlNode.SelectNodes ("PMILeaders/PMILeader");
			if(temp != null)
				PMILead	= new PMILeader (temp [index]);
			
			return PMILead;
		}
		/// <summary>
		/// Gets the leaders count.
		/// </summary>
		/// <param name="Count">The count.</param>
		public unsafe void	GetLeadersCount (int* Count)
		{
			int	LeadersCount	= 0;

			XmlNodeList temp	= this.PMINoteXmlNode.SelectNodes ("PMILeaders/PMILeader");
			if(temp != null)
				LeadersCount	= temp.Count;
			*Count	= LeadersCount;
		}
		/// <summary>
		/// Gets the secondary text.
		/// </summary>
		/// <returns></returns>
		public IPMIMultiLineText	GetSecondaryText ()
		{
			// Null when SecondaryText is absent; otherwise the wrapper is built from its
			// PMIMultiLines child.
			IPMIMultiLineText	SecText	= null;
			XmlNode				temp	= this.PMINoteXmlNode.SelectSingleNode ("SecondaryText");
			if(temp != null)
			{
				temp	= temp.SelectSingleNode ("PMIMultiLines");
				SecText	= new PMIMultiLineText (temp);
			}
			return SecText;
		}
		/// <summary>
		/// Gets the text.
		/// </summary>
		/// <returns></returns>
		public IPMIMultiLineText	GetText()
		{
			IPMIMultiLineText	PMIText	= null;
			// Same shape as GetSecondaryText, but for the Text element.
			XmlNode	temp			= this.PMINoteXmlNode.SelectSingleNode ("Text");
			if(temp != null)
			{
				temp	= temp.SelectSingleNode ("PMIMultiLines");
				PMIText	= new PMIMultiLineText (temp);
			}
			return PMIText;
		}
		/// <summary>
		/// Gets the text style.
		/// </summary>
		/// <returns></returns>
		public IPMITextStyle		GetTextStyle ()
		{
			// Unlike GetFrameStyle, this always returns a wrapper, built from a null node when
			// PMITextStyle is absent.
			XmlNode	temp	= this.PMINoteXmlNode.SelectSingleNode ("PMITextStyle");
			IPMITextStyle	PMITextStyleValue	= new PMITextStyle (temp);
			return PMITextStyleValue;
		}
		#endregion
		/// <summary>
		/// Gets the orientation angle.
		/// </summary>
		/// <returns></returns>
		public double		GetOrientationAngle ()
		{
			double OrientationAngleValue	= 0;
			XmlAttribute temp	= this.PMINoteXmlNode.Attributes ["OrientationAngle"];
			if(temp!=null)
			{
				// Malformed text throws. A missing attribute yields 0, which means no rotation in
				// GetBasePoint.
				OrientationAngleValue	= XMLUtil.ParseCoordinate(temp.Value);
			}
			return OrientationAngleValue;
		}
		#endregion
	}
}
