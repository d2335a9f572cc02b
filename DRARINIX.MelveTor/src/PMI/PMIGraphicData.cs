/*
 * Reads leader annotation data from an XML tree and turns element names, attributes and inner text
 * into the interop enums, points and counts that the interface types return. PMIGraphicData sorts
 * a graphic-data element by its element name. PMILeader reads one leader element and hands out
 * wrappers over its child nodes: PMILeaderLineSegments for geometry, terminator style and entity
 * wrappers, and further PMILeader objects for nested sub-leaders. The getters query the wrapped
 * node on each call rather than caching, and SetLineType writes back into that same node. Counts
 * and indexed getters run the same XPath separately, so callers read a count first and then
 * request items by an index below it.
 */
using System;
using System.Linq;
using System.Xml;

using UnifiedInterop;

namespace DRARINIX.MelveTor.PMI
{
    public class PMIGraphicData: IPMIGraphicData
    {
        private XmlNode pmiGraphicDataNode;
        
        /// <summary>
        /// The node must be non-null for GetType to work, since GetType reads its Name directly.
        /// </summary>
        public PMIGraphicData(XmlNode pmiGraphicDataNode)
        {
            this.pmiGraphicDataNode = pmiGraphicDataNode ;
        }
        /// <summary>
        /// Chooses the kind from the element name alone, with exact, case-sensitive matching. For
        /// example "PMIArrow2DGraphicData" gives ARROW_2D, while any name outside the four listed,
        /// such as "PMIText" or a differently cased spelling, falls to POLYLINE. Because the name
        /// is shared with object.GetType, a call through a variable typed as object still returns
        /// System.Type; only references typed as this class reach this mapping.
        /// </summary>
        public PMIGRAPHICDATATYPE GetType()
        {
            string node_name = pmiGraphicDataNode.Name;
            switch(node_name)
            {
                case "PMIArc2DGraphicData":
                    return PMIGRAPHICDATATYPE.ARC_2D;

                case "PMIArrow2DGraphicData":
                    return PMIGRAPHICDATATYPE.ARROW_2D;

                case "PMIPolygonGraphicData":
                    return PMIGRAPHICDATATYPE.POLYGON;

                case "PMISymbol2DGraphicData":
                    return PMIGRAPHICDATATYPE.SYMBOL_2D;

                default:
                    return PMIGRAPHICDATATYPE.POLYLINE;

            }
        }
    }
    public class PMILeader : IPMILeader
    {
        /// <summary>
        /// The leader element that every getter queries. Sub-leaders are new PMILeader instances
        /// over child elements of this node, so the same code reads leaders at any nesting depth.
        /// </summary>
        public XmlNode PMILeaderNode;

        public PMILeader(XmlNode PMILeaderNode_in)
        {
            PMILeaderNode = PMILeaderNode_in;
        }

       
        public void SetType(PMILEADERTYPE LeaderType_in)
        {

        }

        public void SetPlacement(PMILeaderPlacement LeaderPlacement_in)
        {

        }

        public IPMILeaderLineSegments CreateLineSegments()
        {
            return null;
        }

        public void SetTaperSymbolType(PMITAPER_SYMBOLTYPE TaperSymbolType)
        {

        }
        
        public void SetApplicationZoneSymbolType(PMIAPPLICATION_ZONE_SYMBOLTYPE ApplicationZoneSymbolType)
        {

        }
        
        public void SetColor(DRARINIXColor Color_in)
        {

        }
        
        public unsafe void SetLineThickness(sbyte* type, VALUE_TYPE valtype)
        {

        }
        
        /// <summary>
        /// Only rewrites a LineType attribute that is already present. If the element has no such
        /// attribute, nothing is added and the call has no effect. The text written comes from
        /// PMIUtilities.SetLineType, and GetLineType reads it back through
        /// PMIUtilities.GetLineType.
        /// </summary>
        public void SetLineType(PMILINETYPE LineType_in)
        {
            XmlAttribute LineTypeAttrib = PMILeaderNode.Attributes["LineType"];
            if (LineTypeAttrib != null)
            {
                string linetypestr = PMIUtilities.SetLineType(LineType_in);
                LineTypeAttrib.Value = linetypestr;
            }
        }

        public void SetDatumPortionOfDotTerminatedLeader(PMIDatumPortionOfDotTerminatedLeader DatumPTL)
        {

        }
        
        public IPMITerminatorStyle CreateTerminatorStyle()
        {
            return null;
        }
        
        public IEntityReferencePath CreateTerminatorEntity()
        {
            return null;
        }
        
        public IPMILeader AddSubLeader(int Count)
        {
            return null;
        }
        
        /// <summary>
        /// A missing PMILeaderType attribute and an unrecognised value both yield UNKNOWN. Matching
        /// is exact, so "Dot_Terminated" gives DOT_TERMINATED but "dot_terminated" gives UNKNOWN.
        /// </summary>
        public PMILEADERTYPE GetType()
        {
            XmlAttribute typeAttribute = PMILeaderNode.Attributes["PMILeaderType"];
            if (typeAttribute != null)
            {
                switch (typeAttribute.Value)
                {
                    case "Datum":
                        return PMILEADERTYPE.DATUM;

                    case "Dot_Terminated":
                        return PMILEADERTYPE.DOT_TERMINATED;
                       

                    case "Extension":
                        return PMILEADERTYPE.EXTENSION;

                    case "Flag":
                        return PMILEADERTYPE.FLAG;

                    case "Plain":
                        return PMILEADERTYPE.PLAIN;

                    default:
                        return PMILEADERTYPE.UNKNOWN;
                }
            }
            return PMILEADERTYPE.UNKNOWN;
        }

        /// <summary>
        /// Returns a default-constructed placement when the leader has no PMILeaderPlacement child.
        /// When the child exists, AttachPosition, LeaderUnderline and FrameAnchorPointNumber must
        /// all be present, because each is dereferenced without a check. LineIndex and
        /// StandardBehavior are optional and keep their default values when absent.
        /// </summary>
        public PMILeaderPlacement GetPlacement()
        {
            
            PMILeaderPlacement LeaderPlacement = new PMILeaderPlacement();
            XmlNode PlacementNode = PMILeaderNode.SelectSingleNode("PMILeaderPlacement");
            if (PlacementNode != null)
            {
                // Both helpers read a required attribute from the placement child, so a missing
                // AttachPosition or LeaderUnderline throws NullReferenceException here.
                LeaderPlacement.enumAttachPosition = this.GetLeaderAttachPosition(PlacementNode);
                LeaderPlacement.enumUnderLineType = this.GetLeaderUnderLineValue(PlacementNode);
                // A missing FrameAnchorPointNumber throws NullReferenceException, and non-numeric
                // text throws FormatException from Convert.ToInt32; for example, "2" gives 2.
                string attrValue = PlacementNode.Attributes["FrameAnchorPointNumber"].Value;
                LeaderPlacement.FrameAnchorPointNumber = Convert.ToInt32(attrValue);
                XmlAttribute LineIndexAttrib = PlacementNode.Attributes["LineIndex"];
                if (LineIndexAttrib != null)
                {
                    string Lineindexstr = LineIndexAttrib.Value;
                    LeaderPlacement.LineIndex = Convert.ToInt32(Lineindexstr);
                }
                // Five exact spellings are recognised; any other present value gives UNKNOWN, and
                // an absent attribute leaves the field at its default.
                XmlAttribute StdBehavAttrib = PlacementNode.Attributes["StandardBehavior"];
                if (StdBehavAttrib != null)
                {
                    switch (StdBehavAttrib.Value)        
                    {
                        case "PmiTrue":
                            LeaderPlacement.StandardBehaviourStatus = PMIBOOLTYPE.PMITRUE;
                            break;

                        case "PmiFalse":
                            LeaderPlacement.StandardBehaviourStatus = PMIBOOLTYPE.PMIFALSE;
                            break;

                        case "Yes":
                            LeaderPlacement.StandardBehaviourStatus = PMIBOOLTYPE.YES;
                            break;

                        case "No":
                            LeaderPlacement.StandardBehaviourStatus = PMIBOOLTYPE.NO;
                            break;

                        case "Undef":
                            LeaderPlacement.StandardBehaviourStatus = PMIBOOLTYPE.UNDEF;
                            break;

                        default:
                            LeaderPlacement.StandardBehaviourStatus = PMIBOOLTYPE.UNKNOWN;
                            break;
                    }
                }
            }
            return LeaderPlacement;
        }

        /// <summary>
        /// Maps the AttachPosition attribute text to the enum by exact string comparison. Each case
        /// label must match the stored text character for character, including case, so editing a
        /// label changes which files map to it. Unmatched text gives UNKNOWN. The attribute itself
        /// is required: if it is absent, reading .Value throws NullReferenceException.
        /// </summary>
        public PMILEADER_ATTACHPOSITION GetLeaderAttachPosition(XmlNode LeaderPlacementNode)
        {
            XmlAttribute AttachPositionAttrib = LeaderPlacementNode.Attributes["AttachPosition"];
            PMILEADER_ATTACHPOSITION type = PMILEADER_ATTACHPOSITION.UNKNOWN;
            switch (AttachPositionAttrib.Value)
            {

                case "Closest":
                    type = PMILEADER_ATTACHPOSITION.CLOSEST;
                    break;

                case "Left":
                    type = PMILEADER_ATTACHPOSITION.LEFT;
                    break;

                case "Right":
                    type = PMILEADER_ATTACHPOSITION.RIGHT;
                    break;

                case "Top_Left":
                    type = PMILEADER_ATTACHPOSITION.TOP_LEFT;
                    break;

                case "Top_Center":
                    type = PMILEADER_ATTACHPOSITION.TOP_CENTER;
                    break;

                case "Top_Right":
                    type = PMILEADER_ATTACHPOSITION.TOP_RIGHT;
                    break;

                case "Middle_Left":
                    type = PMILEADER_ATTACHPOSITION.MIDDLE_LEFT;
                    break;

                case "Middle_Center":
                    type = PMILEADER_ATTACHPOSITION.MIDDLE_CENTER;
                    break;

                case "Middle_Right":
                    type = PMILEADER_ATTACHPOSITION.MIDDLE_RIGHT;
                    break;

                case "Bottom_Left":
                    type = PMILEADER_ATTACHPOSITION.BOTTOM_LEFT;
                    break;

                case "Bottom_Center":
                    type = PMILEADER_ATTACHPOSITION.BOTTOM_CENTER;
                    break;

                case "Bottom_Right":
                    type = PMILEADER_ATTACHPOSITION.BOTTOM_RIGHT;
                    break;

                case "Middle_Of_Top_Line_Left":
                    type = PMILEADER_ATTACHPOSITION.MIDDLE_OF_TOP_LINE_LEFT;
                    break;

                case "Middle_Of_Top_Line_Right":
                    type = PMILEADER_ATTACHPOSITION.MIDDLE_OF_TOP_LINE_RIGHT;
                    break;

                case "Middle_Of_Bottom_Line_Left":
                    type = PMILEADER_ATTACHPOSITION.MIDDLE_OF_BOTTOM_LINE_LEFT;
                    break;

                case "Middle_Of_Bottom_Line_Right":
                    type = PMILEADER_ATTACHPOSITION.MIDDLE_OF_BOTTOM_LINE_RIGHT;
                    break;

                case "Middle_Of_Specified_Line_Left":
                    type = PMILEADER_ATTACHPOSITION.MIDDLE_OF_SPECIFIED_LINE_LEFT;
                    break;

                case "Middle_Of_Specified_Line_Right":
                    type = PMILEADER_ATTACHPOSITION.MIDDLE_OF_SPECIFIED_LINE_RIGHT;
                    break;

                case "Below_Top_Line_Left":
                    type = PMILEADER_ATTACHPOSITION.BELOW_TOP_LINE_LEFT;
                    break;

                case "Below_Top_Line_Right":
                    type = PMILEADER_ATTACHPOSITION.BELOW_TOP_LINE_RIGHT;
                    break;

                case "Below_Bottom_Line_Left":
                    type = PMILEADER_ATTACHPOSITION.BELOW_BOTTOM_LINE_LEFT;
                    break;

                case "Below_Bottom_Line_Right":
                    type = PMILEADER_ATTACHPOSITION.BELOW_BOTTOM_LINE_RIGHT;
                    break;

                case "Below_Bottom_Line_Closest_Side":
                    type = PMILEADER_ATTACHPOSITION.BELOW_BOTTOM_LINE_CLOSEST_SIDE;
                    break;

                case "Top_Closest_Side":
                    type = PMILEADER_ATTACHPOSITION.TOP_CLOSEST_SIDE;
                    break;

                case "Middle_Closest_Side":
                    type = PMILEADER_ATTACHPOSITION.MIDDLE_CLOSEST_SIDE;
                    break;

                case "Bottom_Closest_Side":
                    type = PMILEADER_ATTACHPOSITION.BOTTOM_CLOSEST_SIDE;
                    break;

                case "Middle_Of_First_Frame_left":
                    type = PMILEADER_ATTACHPOSITION.MIDDLE_OF_FIRST_FRAME_LEFT;
                    break;

                case "Middle_Of_First_Frame_Right":
                    type = PMILEADER_ATTACHPOSITION.MIDDLE_OF_FIRST_FRAME_RIGHT;
                    break;

                case "Middle_Of_First_Cell_Left_Of_Frame":
                    type = PMILEADER_ATTACHPOSITION.MIDDLE_OF_FIRST_CELL_LEFT_OF_FRAME;
                    break;

                case "Middle_Of_First_Cell_Right_Of_Frame":
                    type = PMILEADER_ATTACHPOSITION.MIDDLE_OF_FIRST_CELL_RIGHT_OF_FRAME;
                    break;

                case "Specified_Anchor_Point":
                    type = PMILEADER_ATTACHPOSITION.SPECIFIED_ANCHOR_POINT;
                    break;

                default:
                    type = PMILEADER_ATTACHPOSITION.UNKNOWN;
                    break;

                    
            }
            return type;  
            
        }

        /// <summary>
        /// There is no default branch, so text that matches none of the labels keeps the initial
        /// UNKNOWN, which is the same result as the explicit "Unknown" label. For example,
        /// "Attached_Line" gives ATTACHED_LINE and "attached_line" gives UNKNOWN. The
        /// LeaderUnderline attribute must be present, or .Value throws.
        /// </summary>
        public PMILEADER_UNDERLINE GetLeaderUnderLineValue(XmlNode LeaderPlacementNode)
        {
            
            XmlAttribute AttrUnderLine = LeaderPlacementNode.Attributes["LeaderUnderline"];
            PMILEADER_UNDERLINE type = PMILEADER_UNDERLINE.UNKNOWN;
            switch (AttrUnderLine.Value)
            { 

                case "All_Lines" :
                    type = PMILEADER_UNDERLINE.ALL_LINES;
                    break;

                case "All_Lines_Ext_Max":
                    type = PMILEADER_UNDERLINE.ALL_LINES_EXT_MAX;
                    break;

                case "Attached_Line":
                    type = PMILEADER_UNDERLINE.ATTACHED_LINE;
                    break;

                case "Attached_Line_Ext_Max":
                    type = PMILEADER_UNDERLINE.ATTACHED_LINE_EXT_MAX;
                    break;

                case "No":
                    type = PMILEADER_UNDERLINE.NO;
                    break;

                case "Unknown":
                    type = PMILEADER_UNDERLINE.UNKNOWN;
                    break;
               
            }
            return type;    
        }
        
        /// <summary>
        /// The wrapper is built even when no PMILeaderLineSegments child exists, in which case it
        /// holds null. Its getters dereference that node, so they then throw
        /// NullReferenceException; callers rely on the child being present.
        /// </summary>
        public IPMILeaderLineSegments GetLineSegments()
        {
            XmlNode LineSegNode = PMILeaderNode.SelectSingleNode("PMILeaderLineSegments");
            return new PMILeaderLineSegments(LineSegNode);
        }

        /// <summary>
        /// Returns UNKNOWN both when the attribute is absent and when its value is not "Left",
        /// "Right" or "None".
        /// </summary>
        public PMITAPER_SYMBOLTYPE GetTaperSymbolType()
        {
           
            XmlAttribute TaperSymbAttrib = PMILeaderNode.Attributes["PMITaperSymbolType"];
            PMITAPER_SYMBOLTYPE type = PMITAPER_SYMBOLTYPE.UNKNOWN;
            if(TaperSymbAttrib != null)
            {
                switch(TaperSymbAttrib.Value)
                {
                    case "Left" :
                        type = PMITAPER_SYMBOLTYPE.LEFT;
                        break;

                    case "Right" :
                        type = PMITAPER_SYMBOLTYPE.RIGHT;
                        break;

                    case "None" :
                        type = PMITAPER_SYMBOLTYPE.NONE;
                        break;

                    default :
                        type = PMITAPER_SYMBOLTYPE.UNKNOWN;
                        break;
                }
            }
            
            return type;
        }

        /// <summary>
        /// Ten exact spellings are recognised. An absent attribute or any other value yields
        /// UNKNOWN; for example, "All_Around" gives ALL_AROUND.
        /// </summary>
        public PMIAPPLICATION_ZONE_SYMBOLTYPE GetApplicationZoneSymbolType()
        {
            
            XmlAttribute ApplicationZoneSymbAttrib = PMILeaderNode.Attributes["PMIApplicationZoneSymbolType"];
            PMIAPPLICATION_ZONE_SYMBOLTYPE type = PMIAPPLICATION_ZONE_SYMBOLTYPE.UNKNOWN;
            if(ApplicationZoneSymbAttrib != null)
            {
                switch(ApplicationZoneSymbAttrib.Value)
                {
                    case "All_About_Partial_With_Hor_Axis_Indicator" :
                        type = PMIAPPLICATION_ZONE_SYMBOLTYPE.ALL_ABOUT_PARTIAL_WITH_HOR_AXIS_INDICATOR;
                        break;

                    case "All_About_Partial_With_Ver_Axis_Indicator" :
                        type = PMIAPPLICATION_ZONE_SYMBOLTYPE.ALL_ABOUT_PARTIAL_WITH_VER_AXIS_INDICATOR;
                        break;

                    case "All_About_With_Hor_Axis_Indicator" :
                        type = PMIAPPLICATION_ZONE_SYMBOLTYPE.ALL_ABOUT_WITH_HOR_AXIS_INDICATOR;
                        break;

                    case "All_About_With_Ver_Axis_Indicator":
                        type = PMIAPPLICATION_ZONE_SYMBOLTYPE.ALL_ABOUT_WITH_VER_AXIS_INDICATOR;
                        break;

                    case "All_Around" :
                        type = PMIAPPLICATION_ZONE_SYMBOLTYPE.ALL_AROUND;
                        break;

                    case "All_Around_Partial" :
                        type = PMIAPPLICATION_ZONE_SYMBOLTYPE.ALL_AROUND_PARTIAL;
                        break;

                    case "All_Over" :
                        type = PMIAPPLICATION_ZONE_SYMBOLTYPE.ALL_OVER;
                        break;

                    case "All_Over_Partial" :
                        type = PMIAPPLICATION_ZONE_SYMBOLTYPE.ALL_OVER_PARTIAL;
                        break;

                    case "None" :
                        type = PMIAPPLICATION_ZONE_SYMBOLTYPE.NONE;
                        break;

                    case "Trilateral" :
                        type = PMIAPPLICATION_ZONE_SYMBOLTYPE.TRILATERAL;
                        break;

                    default :
                        type = PMIAPPLICATION_ZONE_SYMBOLTYPE.UNKNOWN;
                        break;
                }
            }
            
            return type;
        }

        /// <summary>
        /// Takes the first three parsed numbers as red, green and blue, so a value parsing to {1,
        /// 0, 0} gives Red 1, Green 0, Blue 0. Any numbers after the third are ignored, and fewer
        /// than three throws IndexOutOfRangeException. Without a Color attribute, a
        /// default-constructed colour is returned.
        /// </summary>
        public DRARINIXColor GetColor()
        {
            DRARINIXColor PMIColor = new DRARINIXColor();
            XmlAttribute ColorAttrib = PMILeaderNode.Attributes["Color"];
            if (ColorAttrib != null)
            {
                double[] colors = XMLUtil.GetDoublesFromString(ColorAttrib.Value);
                PMIColor.Red = colors[0];
                PMIColor.Green = colors[1];
                PMIColor.Blue = colors[2];

            }
            return PMIColor;
        }

        /// <summary>
        /// Starts at LINE_STYLE_UNKNOWN so that an element without a LineType attribute still
        /// yields a defined value; the text conversion is left to PMIUtilities.GetLineType.
        /// </summary>
        public PMILINETYPE GetLineType()
        {

            PMILINETYPE type = PMILINETYPE.LINE_STYLE_UNKNOWN;
            XmlAttribute LineTypeAttrib = PMILeaderNode.Attributes["LineType"];
            if (LineTypeAttrib != null)
            {
                type = PMIUtilities.GetLineType(LineTypeAttrib.Value);
            }
            return type;
        }

        /// <summary>
        /// Both outputs are assigned first, so the method returns an empty string and VARIANT when
        /// there is no Thickness child. When the child exists, its Value and VALUE_TYPE attributes
        /// are both required. An ENUMERATOR type returns the enum member name produced by
        /// PMIEntityItemNode.GetThicknessType rather than the stored text; any other type returns
        /// the Value text unchanged.
        /// </summary>
        public void GetLineThickness(out string thicknessValue, out VALUE_TYPE ValType)
        {
            thicknessValue = string.Empty;
            ValType = VALUE_TYPE.VARIANT;
            XmlNode ThicknessNode = PMILeaderNode.SelectSingleNode("Thickness");
           
            
            if (ThicknessNode != null)
            {
                XmlAttribute avalue = ThicknessNode.Attributes["Value"];
                XmlAttribute atype = ThicknessNode.Attributes["VALUE_TYPE"];
                ValType = DRARINIXTreeNode.PROPERTY_STR.GetPropertyValueType(atype.Value);
                if (ValType == VALUE_TYPE.ENUMERATOR)
                {
                    LINE_THICKNESS ltype = PMIEntityItemNode.GetThicknessType(avalue.Value);
                    thicknessValue = ltype.ToString();
                }
                else
                {
                    thicknessValue = avalue.Value;
                }
                
            }
        }

        /// <summary>
        /// Returns null rather than an empty wrapper when the PMITerminatorStyle child is absent,
        /// so callers must check the result before use.
        /// </summary>
        public IPMITerminatorStyle GetTerminatorStyle()
        {
            XmlNode TerminatorStyleNode = PMILeaderNode.SelectSingleNode("PMITerminatorStyle");
            IPMITerminatorStyle type = null;
            if (TerminatorStyleNode != null)
            {
                type = new PMITerminatorStyle(TerminatorStyleNode);
            }
            return type;
        }

        /// <summary>
        /// Returns null when there is no TerminatorEntity child; otherwise it wraps that child in a
        /// new PMIEntityReferencePath each call.
        /// </summary>
        public IEntityReferencePath GetTerminatorEntity()
        {
            XmlNode TerminatorEntityNode = PMILeaderNode.SelectSingleNode("TerminatorEntity");
            IEntityReferencePath type = null;
            if (TerminatorEntityNode != null)
            {
                type = new PMIEntityReferencePath(TerminatorEntityNode);
            }
            return type;

        }
    
        /// <summary>
        /// Counts only PMILeader elements directly under SubPMILeaders, so deeper sub-leaders are
        /// counted through those children's own calls. The result is written through the pointer,
        /// which must point at writable memory; no matches writes 0.
        /// </summary>
        public unsafe void GetSubLeadersCount(int* Count)
        {
            int count = 0;
            XmlNodeList SubLeadersNodeList = PMILeaderNode.SelectNodes("SubPMILeaders/PMILeader");
            if(SubLeadersNodeList != null)
            {
                count = SubLeadersNodeList.Count;
               
            }
            *Count = count;
        }
        
        /// <summary>
        /// Uses the same XPath as GetSubLeadersCount, so index must lie between 0 and that count
        /// minus one. For an index past the end, the list indexer returns null and reading its
        /// attributes throws NullReferenceException. JogPointIndex is required on each sub-leader;
        /// for example, the second of two children with JogPointIndex "3" returns a leader over
        /// that child and sets JogIndex_out to 3.
        /// </summary>
        public IPMILeader GetSubLeaderAt(int index, ref int  JogIndex_out)
        {
            IPMILeader subleader = null;
            XmlNodeList SubLeadersNodeList = PMILeaderNode.SelectNodes("SubPMILeaders/PMILeader");
            if(SubLeadersNodeList != null)
            {
                XmlNode SubLeadersNode = SubLeadersNodeList[index];
                subleader = new PMILeader(SubLeadersNode);
                string jogStrvalue = SubLeadersNode.Attributes["JogPointIndex"].Value;
                JogIndex_out = Convert.ToInt32(jogStrvalue);
            }

            return subleader;

        }
 
        public PMIDatumPortionOfDotTerminatedLeader GetDatumPortionOfDotTerminatedLeader()
        {
            PMIDatumPortionOfDotTerminatedLeader PMIDtmPTLey = new PMIDatumPortionOfDotTerminatedLeader();
            return PMIDtmPTLey;
        }
        
        /// <summary>
        /// Sends calls made through the interface to the public SetLineThickness, so both call
        /// paths share one body.
        /// </summary>
        unsafe void IPMILeader.SetLineThickness(sbyte* Value_in, VALUE_TYPE ValueType_in)
        {
            SetLineThickness(Value_in, ValueType_in);
        }
    }

    public class PMILeaderLineSegments:IPMILeaderLineSegments
    {
        /// <summary>
        /// The line-segments element whose child elements and attributes supply the points, stub
        /// lines and interruptions read below.
        /// </summary>
        public XmlNode LeaderLineSegmentsNode;
       
        public PMILeaderLineSegments(XmlNode LeaderLineSegmentsNode_in)
        {
            LeaderLineSegmentsNode = LeaderLineSegmentsNode_in;
        }

        public void SetStubLine(double StubLineLength)
        {

        }

        public void SetStartPoint(PMIPoint StartPnt)
        {

        }

        public void AddJogPoints(PMIPoint JogPnt)
        {

        }

        public void SetTerminatorPoint(PMIPoint TerminatorPnt)
        {

        }

        public void SetStubStartPoint(PMIPoint StubSatartPnt)
        {

        }

        public void AddGapPoints(PMIPoint GapPnt)
        {

        }

        public void AddStubLine(int FrameAnchorPntNo, double StubLineLength)
        {

        }

        public void SetLeaderExtensionLine(PMILeaderExtensionLine LeaderExtensionLine)
        {

        }

        public unsafe void SetInterruptions(int NoofInteruptions,int* LineSegmentIndices, double* LineSegmentInterruptionRatios)
        {

        }

        /// <summary>
        /// Counts GapPoint elements inside a GapPoints child; if there is no such child, 0 is
        /// written through the pointer.
        /// </summary>
        public unsafe void GetGapPointsCount(int* GapPntsCnt)
        {
            int count = 0;
            XmlNodeList gapPointsNodeList = LeaderLineSegmentsNode.SelectNodes("GapPoints/GapPoint");
            if(gapPointsNodeList != null)
            {
                count = gapPointsNodeList.Count;
            }
            *GapPntsCnt = count;
        }

        /// <summary>
        /// Uses the JogPoints/JogPoint path, which GetJogPointsAt also uses, so the count bounds
        /// the indexes accepted there.
        /// </summary>
        public unsafe void GetJogPointsCount(int* JogPntsCnt)
        {
            int count = 0;
            XmlNodeList gapPointsNodeList = LeaderLineSegmentsNode.SelectNodes("JogPoints/JogPoint");
            if (gapPointsNodeList != null)
            {
                count = gapPointsNodeList.Count;
            }
            *JogPntsCnt = count;
        }
        
        /// <summary>
        /// Boxes the point into the ref ValueType for interop callers, who unbox it back to
        /// PMIPoint. The index must be below the gap-point count: past the end, the indexer gives
        /// null and reading esDataPointType throws. Each gap point needs an esDataPointType
        /// attribute.
        /// </summary>
        public void GetGapPointsAt(int index, ref ValueType type_in)
        {
            PMIPoint gappnt = new PMIPoint();
            XmlNodeList gapPointsNodeList = LeaderLineSegmentsNode.SelectNodes("GapPoints/GapPoint");
            if (gapPointsNodeList != null)
            {
                XmlNode GapPoint = gapPointsNodeList[index];
                gappnt.PointType = this.GetPMIPointType(GapPoint.Attributes["esDataPointType"].Value);
                gappnt.Coordinates = this.GetPMIPointCoordinates(GapPoint); 
            }
            type_in = gappnt;
            
        }

        /// <summary>
        /// Same lookup as the ref overload, but it returns the point directly instead of boxing it.
        /// </summary>
        public PMIPoint GetGapPointsAt(int index)
        {
            PMIPoint gappnt = new PMIPoint();
            XmlNodeList gapPointsNodeList = LeaderLineSegmentsNode.SelectNodes("GapPoints/GapPoint");
            if (gapPointsNodeList != null)
            {
                XmlNode GapPoint = gapPointsNodeList[index];
                gappnt.PointType = this.GetPMIPointType(GapPoint.Attributes["esDataPointType"].Value);
                gappnt.Coordinates = this.GetPMIPointCoordinates(GapPoint);
            }
            return gappnt;
        }

        /// <summary>
        /// Converts esDataPointType text by exact match; for example, "Screen_2d" gives SCREEN_2D,
        /// while "Screen_2D" or any other unlisted text gives UNKNOWN.
        /// </summary>
        public PMIPOINTTYPE GetPMIPointType(string PointType)
        {
           
            PMIPOINTTYPE type = PMIPOINTTYPE.UNKNOWN;
            switch (PointType)
            {
                case "Curve_Param_Space_1d" :
                    type = PMIPOINTTYPE.CURVE_PARAM_SPACE_1D;
                    break;
                
                case "Model_Space_3d":
                    type = PMIPOINTTYPE.MODEL_SPACE_3D;
                    break;

                case "Screen_2d" :
                    type = PMIPOINTTYPE.SCREEN_2D;
                    break;

                case "Surf_Param_Space_2d" :
                    type = PMIPOINTTYPE.SURF_PARAM_SPACE_2D;
                    break;

                case "View_Plane_2d" :
                    type = PMIPOINTTYPE.VIEW_PLANE_2D;
                    break;

                default:
                    type = PMIPOINTTYPE.UNKNOWN;
                    break;

            }
            return type;
        }

        /// <summary>
        /// Parses the element's InnerText, which joins the text of all its descendants. The array
        /// has as many values as the text holds, so a 2D point and a 3D point differ only in
        /// length.
        /// </summary>
        public double[] GetPMIPointCoordinates(XmlNode PointNode)
        {
            return XMLUtil.GetDoublesFromString(PointNode.InnerText);
        }

        /// <summary>
        /// Boxes the jog point into the ref ValueType. As with gap points, an index at or past the
        /// jog-point count throws once the null node is dereferenced.
        /// </summary>
        public void GetJogPointsAt(int index, ref ValueType type_in)
        {
            PMIPoint jogpnt = new PMIPoint();
            XmlNodeList JogPointsNodeList = LeaderLineSegmentsNode.SelectNodes("JogPoints/JogPoint");
            if (JogPointsNodeList != null)
            {
                XmlNode JogPoint = JogPointsNodeList[index];
                jogpnt.PointType = this.GetPMIPointType(JogPoint.Attributes["esDataPointType"].Value);
                jogpnt.Coordinates = this.GetPMIPointCoordinates(JogPoint);
            }
            type_in = jogpnt;
        }

        /// <summary>
        /// Direct-return counterpart of the ref overload, reading the same JogPoints/JogPoint list.
        /// </summary>
        public PMIPoint GetJogPointsAt(int index)
        {
            PMIPoint jogpnt = new PMIPoint();
            XmlNodeList JogPointsNodeList = LeaderLineSegmentsNode.SelectNodes("JogPoints/JogPoint");
            if (JogPointsNodeList != null)
            {
                XmlNode JogPoint = JogPointsNodeList[index];
                jogpnt.PointType = this.GetPMIPointType(JogPoint.Attributes["esDataPointType"].Value);
                jogpnt.Coordinates = this.GetPMIPointCoordinates(JogPoint);
            }
            return jogpnt;
        }

        /// <summary>
        /// An absent StubLineLength attribute gives 0, so a zero result cannot tell a missing
        /// length apart from a stored zero.
        /// </summary>
        public double GetStubLine()
        {
            double stubLength = 0;
            XmlAttribute stublineAttrib = LeaderLineSegmentsNode.Attributes["StubLineLength"];
            if (stublineAttrib != null)
            {
                stubLength = XMLUtil.ParseCoordinate(stublineAttrib.Value);
            }
            return stubLength;
        }

        /// <summary>
        /// With no StartPoint child, a default-constructed point is returned with nothing filled
        /// in. When the child exists, its esDataPointType attribute is required.
        /// </summary>
        public PMIPoint GetStartPoint()
        {
            PMIPoint stPoint = new PMIPoint();
            XmlNode strtPointNode = LeaderLineSegmentsNode.SelectSingleNode("StartPoint");
            if (strtPointNode != null)
            {
                stPoint.PointType = this.GetPMIPointType(strtPointNode.Attributes["esDataPointType"].Value);
                stPoint.Coordinates = this.GetPMIPointCoordinates(strtPointNode);
               
            }
            return stPoint;
        }

        /// <summary>
        /// Also used by GetLeaderExtensionLine to supply its reference points. An absent
        /// TerminatorPoint child yields a default-constructed point.
        /// </summary>
        public PMIPoint GetTerminatorPoint()
        {
            PMIPoint termPoint = new PMIPoint();
            XmlNode termPointNode = LeaderLineSegmentsNode.SelectSingleNode("TerminatorPoint");
            if (termPointNode != null)
            {
                termPoint.PointType = this.GetPMIPointType(termPointNode.Attributes["esDataPointType"].Value);
                termPoint.Coordinates = this.GetPMIPointCoordinates(termPointNode);

            }
            return termPoint;
        }

        /// <summary>
        /// Overrun and Gap are required attributes when the extension element exists. Both
        /// reference-point slots receive copies of the terminator point read from the
        /// TerminatorPoint child; no separate reference point is read from the extension element.
        /// Without the extension element, a default-constructed value is returned and RefPoints is
        /// not assigned here.
        /// </summary>
        public PMILeaderExtensionLine GetLeaderExtensionLine()
        {
            PMILeaderExtensionLine LeaderExtensionLine = new PMILeaderExtensionLine();
            XmlNode LeaderExtensionNode = LeaderLineSegmentsNode.SelectSingleNode("PMILeaderExtensionLine");
            if (LeaderExtensionNode != null)
            {
                string strOverrun = LeaderExtensionNode.Attributes["Overrun"].Value;
                LeaderExtensionLine.Overrun = XMLUtil.ParseCoordinate(strOverrun);
                string strGap = LeaderExtensionNode.Attributes["Gap"].Value;
                LeaderExtensionLine.Gap = XMLUtil.ParseCoordinate(strGap);
                LeaderExtensionLine.RefPoints = new PMIPoint[2];
                PMIPoint RefPoint = this.GetTerminatorPoint();
                LeaderExtensionLine.RefPoints[0] = RefPoint;
                LeaderExtensionLine.RefPoints[1] = RefPoint;

            }
            return LeaderExtensionLine;

        }

        /// <summary>
        /// Counts PMIStubLine children of a StubLines element; without StubLines the count is 0.
        /// </summary>
        public int GetStubLinesCount()
        {
            int stublinescount = 0;
            XmlNode stubline = LeaderLineSegmentsNode.SelectSingleNode("StubLines");
            if (stubline != null)
            {
                stublinescount = stubline.SelectNodes("PMIStubLine").Count;
            }
            return stublinescount;
        }

        /// <summary>
        /// Index values at or above the stub-line count return 0 and leave the pointed-to anchor
        /// number unwritten, so callers should initialise it first. For an index in range, the
        /// FrameAnchorPointNumber attribute is written through the pointer and the Length attribute
        /// is returned; both attributes are required.
        /// </summary>
        public unsafe double GetStubLineAt(int index, int* FrameAnchorPointNo)
        {
            double stublinelength = 0;
            XmlNode stubline = LeaderLineSegmentsNode.SelectSingleNode("StubLines");
            if (stubline != null)
            {
                XmlNodeList StubLineNodeList = stubline.SelectNodes("PMIStubLine");
                if (index < StubLineNodeList.Count)
                {
                    XmlNode StubLineNode = StubLineNodeList[index];
                    string framepntStr = StubLineNode.Attributes["FrameAnchorPointNumber"].Value;
                    *FrameAnchorPointNo = Convert.ToInt32(framepntStr);
                    stublinelength = XMLUtil.ParseCoordinate(StubLineNode.Attributes["Length"].Value);


                }
            }
            return stublinelength;
        }

        /// <summary>
        /// Each interruption takes two numbers from InterruptionsRatio, and integer division drops
        /// an odd trailing value. For example, 6 values give 3 interruptions and 5 values give 2.
        /// The attribute is required when the Interruptions element exists.
        /// </summary>
        public int GetInterruptionsCount()
        {
            int Inttrupscount = 0;
            double[] doublearrInterruptionRatio ;
            XmlNode InterruptionsNode = LeaderLineSegmentsNode.SelectSingleNode("Interruptions");
            if (InterruptionsNode != null)
            {
                doublearrInterruptionRatio = XMLUtil.GetDoublesFromString(InterruptionsNode.Attributes["InterruptionsRatio"].Value);
                Inttrupscount = doublearrInterruptionRatio.Length / 2;

            }

           return Inttrupscount;
        }

        /// <summary>
        /// Both buffers must hold at least twice the interruption count. Ratios are copied up to
        /// the smaller of the parsed length and that size. Indices always fill the full size,
        /// because GetLineSegmentIndices zero-pads its result. For example, 4 ratios and 3 stored
        /// indices give a count of 2: 4 ratios are copied, plus indices {a, b, c, 0}. Only the
        /// memory pointed to is written; the pointers themselves are not changed.
        /// </summary>
        public unsafe void GetInterruptions(ref int* LineSegmentIndices_out, ref double* LineSegmentInterruptionRatios_out)
        {

            int valueCount = this.GetInterruptionsCount() * 2;
            double[] LineInterUptionRatios = GetInterruptionsRatios();
            int[] LineSegIndices = GetLineSegmentIndices();
            // Ratios are null when no Interruptions element exists; the count is then 0 and
            // nothing is copied.
            if (LineInterUptionRatios != null)
            {
                int ratioCount = Math.Min(LineInterUptionRatios.Length, valueCount);
                for(int i = 0; i < ratioCount;i++)
                {
                   LineSegmentInterruptionRatios_out[i] = LineInterUptionRatios[i];
                }
            }
            int indexCount = Math.Min(LineSegIndices.Length, valueCount);
            for(int i = 0; i < indexCount;i++)
            {
                LineSegmentIndices_out[i] = LineSegIndices[i];
            }
        }

        /// <summary>
        /// Returns null, not an empty array, when there is no Interruptions element, which is why
        /// GetInterruptions checks the result before copying.
        /// </summary>
        public double[] GetInterruptionsRatios()
        {
            double[] doublearrInterruptionRatio = null;
            XmlNode InterruptionsNode = LeaderLineSegmentsNode.SelectSingleNode("Interruptions");
            if (InterruptionsNode != null)
            {
                doublearrInterruptionRatio = XMLUtil.GetDoublesFromString(InterruptionsNode.Attributes["InterruptionsRatio"].Value);
            }
            return doublearrInterruptionRatio;

        }

        /// <summary>
        /// The array is sized from the ratio count, not from the number of stored indices. Extra
        /// indices are dropped and missing ones stay 0. Values are parsed as doubles and cast to
        /// int, which truncates toward zero, so 2.0 gives 2 and 2.7 also gives 2.
        /// LineSegmentIndices is required whenever the Interruptions element exists.
        /// </summary>
        public int[] GetLineSegmentIndices()
        {
            int Intcnt = this.GetInterruptionsCount();
            int[] Lineindices = new int[Intcnt*2];
            XmlNode InterruptionsNode = LeaderLineSegmentsNode.SelectSingleNode("Interruptions");
            if (InterruptionsNode != null)
            {
                 double[] doubleRes = XMLUtil.GetDoublesFromString(InterruptionsNode.Attributes["LineSegmentIndices"].Value);
                 int indexCount = Math.Min(doubleRes.Length, Lineindices.Length);
                 for(int i = 0;i<indexCount;i++)
                 {
                     Lineindices[i] = (int)doubleRes[i];
                 }
            }
            return Lineindices;
        }

        /// <summary>
        /// Reads the StubStartPoint child the same way as the other single points; an absent child
        /// yields a default-constructed point.
        /// </summary>
        public PMIPoint GetStubStartPoint()
        {
            PMIPoint stubStrtPnt = new PMIPoint();
            XmlNode StubStrtPntnode = LeaderLineSegmentsNode.SelectSingleNode("StubStartPoint");
            if (StubStrtPntnode != null)
            {
                stubStrtPnt.PointType = this.GetPMIPointType(StubStrtPntnode.Attributes["esDataPointType"].Value);
                stubStrtPnt.Coordinates = this.GetPMIPointCoordinates(StubStrtPntnode);
               
            }
            return stubStrtPnt;
        }

        /// <summary>
        /// Sends interface calls to the public GetJogPointsCount, so both call paths count the same
        /// JogPoints/JogPoint elements.
        /// </summary>
        unsafe void IPMILeaderLineSegments.GetJogPointsCount(int* NoJogPoints_out)
        {
            GetJogPointsCount(NoJogPoints_out);
        }
    }
}
