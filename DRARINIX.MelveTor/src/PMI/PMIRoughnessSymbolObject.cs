/*
 * Exposes a surface-roughness annotation stored as XML through typed getters. SetEsDataXMLNode
 * receives the entity's data node, finds the symbol element beneath it and caches it in
 * PMIRoughnessSymbolXmlNode. Nearly every getter then runs a relative XPath query on that cached
 * element and turns the text or attributes it finds into interop enums, arrays or strings. Calls
 * therefore have an order: SetEsDataXMLNode must run before any getter that reads the cached
 * element, and DeleteNodeObjectData puts the object back in the unset state. Missing optional
 * elements usually yield a default or UNKNOWN value, while a present element that lacks required
 * children or attributes raises an exception.
 */
using System;
using System.Linq;
using System.Xml;

namespace DRARINIX.MelveTor.PMI
{
    /// <summary>
    /// PMIRoughnessSymbolObject
    /// </summary>
    public class PMIRoughnessSymbolObject : PMIEntityItemObject, INodeDataObject, IDataObject
    {
        /// <summary>
        /// Holds the symbol element found by SetEsDataXMLNode. It is null until then and null again
        /// after DeleteNodeObjectData, and while it is null every getter that queries it throws
        /// NullReferenceException.
        /// </summary>
        private XmlNode PMIRoughnessSymbolXmlNode = null;
        /// <summary>
        /// Leaves the object unbound; SetEsDataXMLNode must be called before the getters can be
        /// used.
        /// </summary>
        public PMIRoughnessSymbolObject()
        {

        }

        public UnifiedInterop.NODETYPE GetNodeType()
        {
            // A fixed tag, the same for every instance whatever its XML content holds.
            return UnifiedInterop.NODETYPE.PMI_ROUGHNESS_SYMBOL;
        }

        public DRARINIXDataObjects CloneDataObject(FileItemNode ParentFileNode)
        {
            // Creates a fresh, unbound instance and passes it with the new parent file node to the
            // shared PMI clone routine, returning whatever that routine yields.
            return ClonePMIEntityObject(new PMIRoughnessSymbolObject(), ParentFileNode);
        }

        /// <summary>
        /// Delete node Data
        /// </summary>
        internal void DeleteNodeObjectData()
        {
            // Drops the cached element before the inherited data is cleared, so the getters can no
            // longer read the old symbol element.
            PMIRoughnessSymbolXmlNode = null;
            this.ClearData();
        }

        /// <summary>
        /// Set Needed XmlNodes once Data is set/changed
        /// </summary>
        public override void SetEsDataXMLNode(XmlNode esDataNode)
        {
            // The base call runs first, and pmiEntityNode is read only after SetPMIEntityXmlNode
            // has been given the same data node, so this order must be kept.
            base.SetEsDataXMLNode(esDataNode);
            SetPMIEntityXmlNode(esDataNode);
            // Prefers a direct PMISemanticEntity child and falls back to PMIRoughnessSymbolNode
            // only when that is absent. If both are missing, the field stays null and the getters
            // will throw.
            PMIRoughnessSymbolXmlNode = pmiEntityNode.SelectSingleNode("PMISemanticEntity");
            if (PMIRoughnessSymbolXmlNode == null)
            {
                PMIRoughnessSymbolXmlNode = pmiEntityNode.SelectSingleNode("PMIRoughnessSymbolNode");
            }
        }

        /// <summary>
        /// Builds the annotation plane from a PMIPlane child; with no such child it returns the
        /// plane exactly as newly constructed.
        /// </summary>
        public UnifiedInterop.PMIPlane GetPMIPlane()
        {
            XmlNode planeNode = PMIRoughnessSymbolXmlNode.SelectSingleNode("PMIPlane");
            UnifiedInterop.PMIPlane plane = new UnifiedInterop.PMIPlane();
            if (planeNode != null)
            {
                // Once a PMIPlane exists, its Location, xAxis and yAxis children and its zShift
                // attribute must all be present. Each text needs at least three values separated
                // by single spaces, because Split keeps empty entries: "1  0 0" with two spaces
                // yields "1", "" and "0" as its first three parts.
                string[] LocationValues = planeNode.SelectSingleNode("Location").InnerText.Split(new Char[] { ' ' }); ;
                string[] xAxisNodeValues = planeNode.SelectSingleNode("xAxis").InnerText.Split(new Char[] { ' ' });
                string[] yAxisNodeValues = planeNode.SelectSingleNode("yAxis").InnerText.Split(new Char[] { ' ' });

                // zShift keeps full double precision, unlike the location and axis components
                // below.
                plane.zShift = XMLUtil.ParseCoordinate(planeNode.Attributes["zShift"].Value);

                plane.location = new double[3];
                // Each component passes through a float before it is stored as a double,
                // so it keeps only float precision. For example, "0.1" is stored as
                // 0.100000001490116.
                plane.location[0] = (float)XMLUtil.ParseCoordinate(LocationValues[0]);
                plane.location[1] = (float)XMLUtil.ParseCoordinate(LocationValues[1]);
                plane.location[2] = (float)XMLUtil.ParseCoordinate(LocationValues[2]);

                plane.xAxis = new double[3];
                // Narrowed through float like the location; for example, the text "1 0 0" yields
                // an x axis of {1, 0, 0}.
                plane.xAxis[0] = (float)XMLUtil.ParseCoordinate(xAxisNodeValues[0]);
                plane.xAxis[1] = (float)XMLUtil.ParseCoordinate(xAxisNodeValues[1]);
                plane.xAxis[2] = (float)XMLUtil.ParseCoordinate(xAxisNodeValues[2]);
                plane.yAxis = new double[3];
                plane.yAxis[0] = (float)XMLUtil.ParseCoordinate(yAxisNodeValues[0]);
                plane.yAxis[1] = (float)XMLUtil.ParseCoordinate(yAxisNodeValues[1]);
                plane.yAxis[2] = (float)XMLUtil.ParseCoordinate(yAxisNodeValues[2]);
            }
            return plane;
        }

        public UnifiedInterop.PMIAnchorPosition GetAnchorPosition()
        {
            // Passes the PMIAnchorPosition child, or null when it is absent, to the shared PMI
            // helper, which builds the result.
            return PMIUtilities.GetAnchorPosition(PMIRoughnessSymbolXmlNode.SelectSingleNode("PMIAnchorPosition"));
        }

        /// <summary>
        /// Writes through the caller's pointer only when the query result is non-null, so the
        /// caller should initialize the target first. The count covers AssociatedEntity elements
        /// under every AssociatedEntities child.
        /// </summary>
        public unsafe void GetAssociatedEntitiesCount(int* Count)
        {
            XmlNodeList AssociatedEntities = PMIRoughnessSymbolXmlNode.SelectNodes("AssociatedEntities/AssociatedEntity");
            if (AssociatedEntities != null)
            {
                *Count = AssociatedEntities.Count;
            }
        }

        public UnifiedInterop.IEntityReferencePath GetAssociatedEntityAt(int index)
        {
            UnifiedInterop.IEntityReferencePath AssociatedEntity = null;
            // Runs the same query as the count method on each call, so index is zero-based in
            // document order and should be below that count.
            XmlNodeList AssociatedEntities = PMIRoughnessSymbolXmlNode.SelectNodes("AssociatedEntities/AssociatedEntity");
            if (AssociatedEntities != null)
            {
                AssociatedEntity = new PMIEntityReferencePath(AssociatedEntities[index]);
            }

            return AssociatedEntity;
        }

        public UnifiedInterop.IEntityReferencePath GetPlacementEntity()
        {
            UnifiedInterop.IEntityReferencePath PlacementEntity = null;
            // Null is returned when there is no PlacementEntity child; otherwise that child
            // element is handed to PMIEntityReferencePath.
            XmlNode PlacementEntityNode = PMIRoughnessSymbolXmlNode.SelectSingleNode("PlacementEntity");
            if (PlacementEntityNode != null)
            {
                PlacementEntity = new PMIEntityReferencePath(PlacementEntityNode);
            }
            return PlacementEntity;
        }

        public String GetSheetName()
        {
            string SheetName = string.Empty;
            // Reads m_esDataNode rather than the cached symbol element, so it does not depend on
            // the PMISemanticEntity or PMIRoughnessSymbolNode lookup. A missing SheetName
            // attribute gives an empty string.
            XmlAttribute SheetNameAttrib = m_esDataNode.Attributes["SheetName"];
            if (SheetNameAttrib != null)
            {
                SheetName = SheetNameAttrib.Value;
            }
            return SheetName;
        }

        public UnifiedInterop.PMIPoint GetBasePoint()
        {
            // A PMIBasePoint child must exist, because its Attributes are read without a check.
            // When the esDataPointType attribute is absent, PointType keeps its newly constructed
            // value.
            XmlNode BasePointNode = PMIRoughnessSymbolXmlNode.SelectSingleNode("PMIBasePoint");
            UnifiedInterop.PMIPoint BasePoint = new UnifiedInterop.PMIPoint();
            XmlAttribute esDataPointType = BasePointNode.Attributes["esDataPointType"];
            if (esDataPointType != null)
            {
                BasePoint.PointType = GetPMIBasePointType(esDataPointType.Value);
            }
            // Coordinates come from the element's whole inner text, whatever the point type.
            BasePoint.Coordinates = GetPMIBasePointCoordinates(BasePointNode);
            return BasePoint;
        }


        /// <summary>
        /// Exact, case-sensitive match against five names: "Model_Space_3d" gives MODEL_SPACE_3D,
        /// but "model_space_3d" or any other text falls to UNKNOWN.
        /// </summary>
        public UnifiedInterop.PMIPOINTTYPE GetPMIBasePointType(string BasePointType)
        {
            UnifiedInterop.PMIPOINTTYPE ptType = UnifiedInterop.PMIPOINTTYPE.UNKNOWN;
            switch (BasePointType)
            {
                case "Curve_Param_Space_1d":
                    ptType = UnifiedInterop.PMIPOINTTYPE.CURVE_PARAM_SPACE_1D;
                    break;
                case "Model_Space_3d":
                    ptType = UnifiedInterop.PMIPOINTTYPE.MODEL_SPACE_3D;
                    break;
                case "Screen_2d":
                    ptType = UnifiedInterop.PMIPOINTTYPE.SCREEN_2D;
                    break;
                case "Surf_Param_Space_2d":
                    ptType = UnifiedInterop.PMIPOINTTYPE.SURF_PARAM_SPACE_2D;
                    break;
                case "View_Plane_2d":
                    ptType = UnifiedInterop.PMIPOINTTYPE.VIEW_PLANE_2D;
                    break;
                default:
                    ptType = UnifiedInterop.PMIPOINTTYPE.UNKNOWN;
                    break;
            }
            return ptType;
        }

        public double[] GetPMIBasePointCoordinates(XmlNode BasePointNode)
        {
            // Reads the node passed in rather than the cached symbol element, so it works on any
            // element whose inner text holds numbers.
            return XMLUtil.GetDoublesFromString(BasePointNode.InnerText);
        }


        public UnifiedInterop.DRARINIXColor GetColor()
        {
            // Components come from the first three values of the Color text; for example, "0.2 0.4
            // 1" gives red 0.2, green 0.4 and blue 1, with no float narrowing. At least three
            // values are needed, and without a Color child the color is returned as newly
            // constructed.
            UnifiedInterop.DRARINIXColor Color= new UnifiedInterop.DRARINIXColor();
            XmlNode colorNode = PMIRoughnessSymbolXmlNode.SelectSingleNode("Color");
            if (colorNode != null)
            {
                double[] rgbArray = XMLUtil.GetDoublesFromString(colorNode.InnerText);
                Color.Red = rgbArray[0];
                Color.Green = rgbArray[1];
                Color.Blue = rgbArray[2];
            }
            return Color;
        }

        public UnifiedInterop.IPMILeader GetLeaderAt(int index)
        {
            UnifiedInterop.IPMILeader pmiLeader = null;
            // Index is zero-based into the PMILeaders/PMILeader matches, the same query that
            // GetLeadersCount counts, and each call builds a new PMILeader.
            XmlNodeList pmiLeaders = PMIRoughnessSymbolXmlNode.SelectNodes("PMILeaders/PMILeader");
            if (pmiLeaders != null)
            {
                pmiLeader = new PMILeader( pmiLeaders[index]);
            }
            return pmiLeader;
        }

        public int GetLeadersCount()
        {
            // Zero when nothing matches; valid indices for GetLeaderAt run from zero to one less
            // than this count.
            int Count = 0;
            XmlNodeList pmiLeaders = PMIRoughnessSymbolXmlNode.SelectNodes("PMILeaders/PMILeader");
            if (pmiLeaders != null)
            {
                Count = pmiLeaders.Count;
            }
            return Count;
        }

        /// <summary>
        /// Reports the thickness as text plus its value type. With no Thickness child, the outputs
        /// stay an empty string and VARIANT.
        /// </summary>
        public void GetLineThickness(out string thicknessValue,
                                        out UnifiedInterop.VALUE_TYPE ValType)
        {
            thicknessValue = string.Empty;
            ValType = UnifiedInterop.VALUE_TYPE.VARIANT;

            XmlNode ThicknessPropNode = PMIRoughnessSymbolXmlNode.SelectSingleNode("Thickness");
            if (ThicknessPropNode != null)
            {
                XmlAttribute valueAttrib = ThicknessPropNode.Attributes["Value"];
                // Once a Thickness element exists, both its Value and VALUE_TYPE attributes are
                // required, since each is read without a null check.
                XmlAttribute valueTypeAttrib = ThicknessPropNode.Attributes["VALUE_TYPE"];

                ValType = DRARINIXTreeNode.PROPERTY_STR.GetPropertyValueType(valueTypeAttrib.Value);

                // For an enumerated thickness, the stored text is mapped to a LINE_THICKNESS
                // member and returned as that member's name rather than the raw attribute text.
                // Every other value type returns the raw Value text unchanged.
                if (ValType == UnifiedInterop.VALUE_TYPE.ENUMERATOR)
                {
                    UnifiedInterop.LINE_THICKNESS thicknessType = PMIEntityItemNode.GetThicknessType(valueAttrib.Value);
                    thicknessValue = thicknessType.ToString();
                }
                else
                {
                    thicknessValue = valueAttrib.Value;
                }
            }
        }

        public UnifiedInterop.PMILINETYPE GetLineType()
        {
            UnifiedInterop.PMILINETYPE pmiType = UnifiedInterop.PMILINETYPE.LINE_STYLE_UNKNOWN;
            XmlNode lineTypeNode = PMIRoughnessSymbolXmlNode.SelectSingleNode("LineType");
            if (lineTypeNode != null)
            {
                // The text is converted by the shared PMI helper; a missing LineType child yields
                // LINE_STYLE_UNKNOWN.
                pmiType = PMIUtilities.GetLineType(lineTypeNode.InnerText);
            }
            return pmiType;
        }

        public double GetOrientationAngle()
        {
            // Defaults to 0.0 when there is no OrientationAngle child. The parsed value keeps
            // double precision, unlike the plane components.
            double orientationAngle = 0.0;
            XmlNode orientationAngleNode = PMIRoughnessSymbolXmlNode.SelectSingleNode("OrientationAngle");
            if (orientationAngleNode != null)
            {
                orientationAngle = XMLUtil.ParseCoordinate(orientationAngleNode.InnerText);
            }
            return orientationAngle;
        }

        public UnifiedInterop.PMIPARENTHESIS_TYPE GetParenthesisType()
        {
            // A missing Parenthesis child and unrecognized text both give UNKNOWN, so callers
            // cannot tell them apart. The explicit text "None" gives NONE instead.
            UnifiedInterop.PMIPARENTHESIS_TYPE parenType = UnifiedInterop.PMIPARENTHESIS_TYPE.UNKNOWN;
            XmlNode ParenthesisNode = PMIRoughnessSymbolXmlNode.SelectSingleNode("Parenthesis");
            if (ParenthesisNode != null)
            {
                switch (ParenthesisNode.InnerText)
                {
                    case "None":
                        parenType = UnifiedInterop.PMIPARENTHESIS_TYPE.NONE;
                        break;
                    case "Left":
                        parenType = UnifiedInterop.PMIPARENTHESIS_TYPE.LEFT;
                        break;
                    case "Right":
                        parenType = UnifiedInterop.PMIPARENTHESIS_TYPE.RIGHT;
                        break;
                    case "Left_Right":
                        parenType = UnifiedInterop.PMIPARENTHESIS_TYPE.LEFT_RIGHT;
                        break;
                    default:
                        parenType = UnifiedInterop.PMIPARENTHESIS_TYPE.UNKNOWN;
                        break;
                }
            }
            return parenType;
        }

        public UnifiedInterop.IPMITextStyle GetTextStyle()
        {
            // Always returns a new PMITextStyle, even when the PMITextStyle child is missing; in
            // that case null is passed to its constructor.
            return new PMITextStyle(PMIRoughnessSymbolXmlNode.SelectSingleNode("PMITextStyle"));
        }

        /// <summary>
        /// This five-way mapping is repeated word for word in IsInverted and IsPerpendicular, so a
        /// change to the accepted strings belongs in all three. YES/NO and PMITRUE/PMIFALSE stay
        /// separate values rather than being merged. A missing element or unmatched text gives
        /// UNKNOWN, which is distinct from the explicit "Undef".
        /// </summary>
        public UnifiedInterop.PMIBOOLTYPE IsAllAround()
        {
            UnifiedInterop.PMIBOOLTYPE TypeVal = UnifiedInterop.PMIBOOLTYPE.UNKNOWN;
            XmlNode AllAround=PMIRoughnessSymbolXmlNode.SelectSingleNode("IsAllAround");
            if (AllAround != null)
            {
                switch (AllAround.InnerText)
                {
                    case "Yes":
                        TypeVal = UnifiedInterop.PMIBOOLTYPE.YES;
                        break;
                    case "No":
                        TypeVal = UnifiedInterop.PMIBOOLTYPE.NO;
                        break;
                    case "PmiTrue":
                        TypeVal = UnifiedInterop.PMIBOOLTYPE.PMITRUE;
                        break;
                    case "PmiFalse":
                        TypeVal = UnifiedInterop.PMIBOOLTYPE.PMIFALSE;
                        break;
                    case "Undef":
                        TypeVal = UnifiedInterop.PMIBOOLTYPE.UNDEF;
                        break;
                    default:
                        TypeVal = UnifiedInterop.PMIBOOLTYPE.UNKNOWN;
                        break;
                }
            }
            return TypeVal;
        }

        /// <summary>
        /// Same mapping as IsAllAround, applied to the IsInverted child.
        /// </summary>
        public UnifiedInterop.PMIBOOLTYPE IsInverted()
        {
            UnifiedInterop.PMIBOOLTYPE TypeVal = UnifiedInterop.PMIBOOLTYPE.UNKNOWN;
            XmlNode Inverted = PMIRoughnessSymbolXmlNode.SelectSingleNode("IsInverted");
            if (Inverted != null)
            {
                switch (Inverted.InnerText)
                {
                    case "Yes":
                        TypeVal = UnifiedInterop.PMIBOOLTYPE.YES;
                        break;
                    case "No":
                        TypeVal = UnifiedInterop.PMIBOOLTYPE.NO;
                        break;
                    case "PmiTrue":
                        TypeVal = UnifiedInterop.PMIBOOLTYPE.PMITRUE;
                        break;
                    case "PmiFalse":
                        TypeVal = UnifiedInterop.PMIBOOLTYPE.PMIFALSE;
                        break;
                    case "Undef":
                        TypeVal = UnifiedInterop.PMIBOOLTYPE.UNDEF;
                        break;
                    default:
                        TypeVal = UnifiedInterop.PMIBOOLTYPE.UNKNOWN;
                        break;
                }
            }
            return TypeVal;
        }

        /// <summary>
        /// Same mapping as IsAllAround, applied to the IsPerpendicular child.
        /// </summary>
        public UnifiedInterop.PMIBOOLTYPE IsPerpendicular()
        {
            UnifiedInterop.PMIBOOLTYPE TypeVal = UnifiedInterop.PMIBOOLTYPE.UNKNOWN;
            XmlNode Perpendicular = PMIRoughnessSymbolXmlNode.SelectSingleNode("IsPerpendicular");
            if (Perpendicular != null)
            {
                switch (Perpendicular.InnerText)
                {
                    case "Yes":
                        TypeVal = UnifiedInterop.PMIBOOLTYPE.YES;
                        break;
                    case "No":
                        TypeVal = UnifiedInterop.PMIBOOLTYPE.NO;
                        break;
                    case "PmiTrue":
                        TypeVal = UnifiedInterop.PMIBOOLTYPE.PMITRUE;
                        break;
                    case "PmiFalse":
                        TypeVal = UnifiedInterop.PMIBOOLTYPE.PMIFALSE;
                        break;
                    case "Undef":
                        TypeVal = UnifiedInterop.PMIBOOLTYPE.UNDEF;
                        break;
                    default:
                        TypeVal = UnifiedInterop.PMIBOOLTYPE.UNKNOWN;
                        break;
                }
            }
            return TypeVal;
        }

        /// <summary>
        /// Gives positional, zero-based access in document order. The defaults UNKNOWN, VARIANT and
        /// an empty string remain when there is no RoughnessAttributes element or when the index is
        /// at or beyond the count from GetRoughnessAttributesCount.
        /// </summary>
        public void GetRoughnessAttributesAt(Int32 AttributeIndex_in, 
                                            out UnifiedInterop.PMIROUGHNESS_ATTRIBUTE  Attrib_out,
                                            out UnifiedInterop.VALUE_TYPE               RoughnessValueType_out,
                                            out string                                  Value_out)
        {
            Attrib_out= UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.UNKNOWN;
            RoughnessValueType_out = UnifiedInterop.VALUE_TYPE.VARIANT;
            Value_out = string.Empty;

            // Only the first RoughnessAttributes child is searched; any later ones are ignored.
            XmlNode RoughnessAttributesNode = PMIRoughnessSymbolXmlNode.SelectSingleNode("RoughnessAttributes");
            if (RoughnessAttributesNode != null)
            {
                XmlNodeList RoughnessAttributeNodes = RoughnessAttributesNode.SelectNodes("RoughnessAttribute");
                if (RoughnessAttributeNodes != null)
                {
                    if (AttributeIndex_in < RoughnessAttributeNodes.Count)
                    {
                        XmlNode RoughnessAttributeNode = RoughnessAttributeNodes[AttributeIndex_in];
                        // The selected entry must carry Attribute, VALUE_TYPE and Value
                        // attributes, because all three are read without checks.
                        XmlAttribute AttributeAttrib = RoughnessAttributeNode.Attributes["Attribute"];
                        Attrib_out= this.GetRoughnessAttributeType(AttributeAttrib.Value);
                        
                        XmlAttribute ValueTypeAttrib = RoughnessAttributeNode.Attributes["VALUE_TYPE"];
                        RoughnessValueType_out = DRARINIXTreeNode.PROPERTY_STR.GetPropertyValueType(ValueTypeAttrib.Value);
                        XmlAttribute Value = RoughnessAttributeNode.Attributes["Value"];
                        // Value is returned as raw text; the caller interprets it according to
                        // RoughnessValueType_out.
                        Value_out = Value.Value;
                    }
                    
                }
            }

        }


        /// <summary>
        /// Looks up an attribute by kind. Entries are scanned in order and the first one whose
        /// Attribute name maps to Attrib_in wins, so a later duplicate is never returned. With no
        /// match, the defaults VARIANT and an empty string remain.
        /// </summary>
        public void GetRoughnessAttribute(UnifiedInterop.PMIROUGHNESS_ATTRIBUTE Attrib_in,
                                            out UnifiedInterop.VALUE_TYPE RoughnessValueType_out,
                                            out string Value_out)
        {
            RoughnessValueType_out = UnifiedInterop.VALUE_TYPE.VARIANT;
            Value_out = string.Empty;
            XmlNode RoughnessAttribNode = PMIRoughnessSymbolXmlNode.SelectSingleNode("RoughnessAttributes");
            if (RoughnessAttribNode != null)
            {
                XmlNodeList RoughnessAttributes = RoughnessAttribNode.SelectNodes("RoughnessAttribute");
                for (Int32 i = 0; i < RoughnessAttributes.Count; i++)
                {
                    XmlNode RoughnessAttributeNode = RoughnessAttributes[i];
                    XmlAttribute AttributeAttrib = RoughnessAttributeNode.Attributes["Attribute"];
                    // Every entry scanned up to the match needs an Attribute attribute.
                    // Unrecognized names map to UNKNOWN, so asking for UNKNOWN returns the first
                    // entry whose name is not one of the known ones.
                    if (this.GetRoughnessAttributeType(AttributeAttrib.Value) == Attrib_in)
                    {
                        XmlAttribute ValueTypeAttrib = RoughnessAttributeNode.Attributes["VALUE_TYPE"];
                        RoughnessValueType_out= DRARINIXTreeNode.PROPERTY_STR.GetPropertyValueType(ValueTypeAttrib.Value);
                        XmlAttribute Value = RoughnessAttributeNode.Attributes["Value"];
                        Value_out = Value.Value;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Exact, case-sensitive match against 24 names, so "Value" and "Values" map to different
        /// kinds and "value" maps to UNKNOWN. Both attribute lookups above rely on this mapping, so
        /// a kind added here becomes visible to both.
        /// </summary>
        private UnifiedInterop.PMIROUGHNESS_ATTRIBUTE GetRoughnessAttributeType(String Type)
        {
            UnifiedInterop.PMIROUGHNESS_ATTRIBUTE ptType = UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.UNKNOWN;
            switch (Type)
            {
                case "Value":
                    ptType = UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.VALUE;
                    break;
                case "Value_1":
                    ptType = UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.VALUE_1;
                    break;
                case "Value_2":
                    ptType = UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.VALUE_2;
                    break;
                case "Values":
                    ptType = UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.VALUES;
                    break;
                case "Machining_Allowance":
                    ptType = UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.MACHINING_ALLOWANCE;
                    break;
                case "Manufacturing_Method":
                    ptType = UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.MANUFACTURING_METHOD;
                    break;
                case "Lay_Symbol_Type":
                    ptType = UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.LAY_SYMBOL_TYPE;
                    break;
                case "Sampling_Length":
                    ptType = UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.SAMPLING_LENGTH;
                    break;
                case "Cutoff":
                    ptType = UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.CUTOFF;
                    break;
                case "Other_Roughness_Values":
                    ptType = UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.OTHER_ROUGHNESS_VALUES;
                    break;
                case "Roughness_Spacing":
                    ptType = UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.ROUGHNESS_SPACING;
                    break;
                case "Texture_Requirements":
                    ptType = UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.TEXTURE_REQUIREMENTS;
                    break;
                case "Texture_Requirement_1":
                    ptType = UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.TEXTURE_REQUIREMENT_1;
                    break;
                case "Texture_Requirement_2":
                    ptType = UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.TEXTURE_REQUIREMENT_2;
                    break;
                case "Texture_Requirement_3":
                    ptType = UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.TEXTURE_REQUIREMENT_3;
                    break;
                case "Waviness":
                    ptType = UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.WAVINESS;
                    break;
                case "Waviness_Height":
                    ptType = UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.WAVINESS_HEIGHT;
                    break;
                case "Waviness_Space":
                    ptType = UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.WAVINESS_SPACE;
                    break;
                case "Secondary_Roughness":
                    ptType = UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.SECONDARY_ROUGHNESS;
                    break;
                case "Tertiary_Roughness":
                    ptType = UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.TERTIARY_ROUGHNESS;
                    break;
                case "Machining_Allowance_Tol_Type":
                    ptType = UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.MACHINING_ALLOWANCE_TOL_TYPE;
                    break;
                case "Machining_Allowance_Limit_Type":
                    ptType = UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.MACHINING_ALLOWANCE_LIMIT_TYPE;
                    break;
                case "Machining_Allowance_Tol":
                    ptType = UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.MACHINING_ALLOWANCE_TOL;
                    break;
                case "Designation":
                    ptType = UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.DESIGNATION;
                    break;
                default:
                    ptType = UnifiedInterop.PMIROUGHNESS_ATTRIBUTE.UNKNOWN;
                    break;
            }
            return ptType;
        }


        /// <summary>
        /// Counts the RoughnessAttribute entries under the first RoughnessAttributes child, the
        /// same list both attribute lookups read; zero when that element is absent.
        /// </summary>
        public int GetRoughnessAttributesCount()
        {
            int Count = 0;
            XmlNode RoughnesAttributes = PMIRoughnessSymbolXmlNode.SelectSingleNode("RoughnessAttributes");
            if (RoughnesAttributes != null)
            {
                XmlNodeList RoughnessAttributesList = RoughnesAttributes.SelectNodes("RoughnessAttribute");
                if (RoughnessAttributesList != null)
                {
                    Count = RoughnessAttributesList.Count;
                }
            }
            return Count;
        }

        /// <summary>
        /// Accepts nine names, and each _Horizontal and _JIS spelling maps to its own member. A
        /// missing RoughnessSymbol child or unmatched text gives UNKNOWN.
        /// </summary>
        public UnifiedInterop.PMIROUGHNESS_SYMBOL GetRoughnessSymbolType()
        {
            UnifiedInterop.PMIROUGHNESS_SYMBOL RoughnessSymbolType = UnifiedInterop.PMIROUGHNESS_SYMBOL.UNKNOWN;
            XmlNode SymbolTypeNode = PMIRoughnessSymbolXmlNode.SelectSingleNode("RoughnessSymbol");
            if (SymbolTypeNode != null)
            {
                switch (SymbolTypeNode.InnerText)
                {
                    case "Basic":
                        RoughnessSymbolType = UnifiedInterop.PMIROUGHNESS_SYMBOL.BASIC; // 1
                        break;
                    case "Basic_Horizontal":
                        RoughnessSymbolType = UnifiedInterop.PMIROUGHNESS_SYMBOL.BASIC_HORIZONTAL; // 2
                        break;
                    case "Machined":
                        RoughnessSymbolType = UnifiedInterop.PMIROUGHNESS_SYMBOL.MACHINED; // 3
                        break;
                    case "Machined_Horizontal":
                        RoughnessSymbolType = UnifiedInterop.PMIROUGHNESS_SYMBOL.MACHINED_HORIZONTAL; // 4
                        break;
                    case "No_Material_Removal":
                        RoughnessSymbolType = UnifiedInterop.PMIROUGHNESS_SYMBOL.NO_MATERIAL_REMOVAL; // 5
                        break;
                    case "No_Material_Removal_Horizontal":
                        RoughnessSymbolType = UnifiedInterop.PMIROUGHNESS_SYMBOL.NO_MATERIAL_REMOVAL_HORIZONTAL; // 6
                        break;
                    case "Basic_JIS":
                        RoughnessSymbolType = UnifiedInterop.PMIROUGHNESS_SYMBOL.BASIC_JIS; // 7
                        break;
                    case "Machined_JIS":
                        RoughnessSymbolType = UnifiedInterop.PMIROUGHNESS_SYMBOL.MACHINED_JIS; // 8
                        break;
                    case "No_Material_Removal_JIS":
                        RoughnessSymbolType = UnifiedInterop.PMIROUGHNESS_SYMBOL.NO_MATERIAL_REMOVAL_JIS; // 9
                        break;
                    default:
                        RoughnessSymbolType = UnifiedInterop.PMIROUGHNESS_SYMBOL.UNKNOWN;
                        break;
                }
            }
            return RoughnessSymbolType;
        }


        /// <summary>
        /// Zero when the TrianglesCount child is absent. Otherwise the text is parsed with
        /// Convert.ToInt32, which throws for non-integer text or values outside the Int32 range;
        /// for example, "12" gives 12 but "12.0" throws.
        /// </summary>
        public int GetTrianglesCount()
        {
            int TrianglesCount = 0;
            XmlNode TrianglesCountNode = PMIRoughnessSymbolXmlNode.SelectSingleNode("TrianglesCount");
            if (TrianglesCountNode != null)
            {
                TrianglesCount = Convert.ToInt32(TrianglesCountNode.InnerText);
            }
            return TrianglesCount;
        }

    }
}
