/*
 * Wraps a non-text PMI XML node, typed as leader or frame, and reads or edits its attributes and
 * graphic data children in place. Graphic items come from the PMIGraphicDataCollection child:
 * GetGraphicDataCount counts its child nodes, and GetGraphicDataAt checks an index against that
 * count before wrapping the child in a type-specific class. Color, line type and line thickness
 * are parsed from attributes and written back to them. The setters only update attributes that
 * already exist and never create them.
 */
using System;
using System.Xml;
using UnifiedInterop;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.MelveTor.PMI
{
    public class PMINonTextData : IPMINonTextData
    {
        private XmlNode pmiNonTextNode;

        /// <summary>
        /// Constructor.
        /// </summary>
        public PMINonTextData(XmlNode nonTextData)
        {
            pmiNonTextNode = nonTextData; 
        }

        public IPMIGraphicData GetGraphicDataAt(int Index_in)
        {
            IPMIGraphicData retData = null;

            int GraphicDataCount = GetGraphicDataCount();
            // The count check guards the collection lookup: with no PMIGraphicDataCollection the
            // count is 0, so no index passes and null is returned.
            if (Index_in >= 0 && Index_in < GraphicDataCount)
            {
                XmlNode GraphicDataNode = pmiNonTextNode.SelectSingleNode("PMIGraphicDataCollection").ChildNodes[Index_in];
                if (GraphicDataNode != null)
                {
                    // A generic wrapper is built only to read the item's type; a known type
                    // replaces it with the matching specialized wrapper, and any other type
                    // returns the generic one.
                    retData = new PMIGraphicData(GraphicDataNode);
                    switch (retData.GetType())
                    {
                        case PMIGRAPHICDATATYPE.POLYLINE:
                            retData = new PMIPolylineGraphicData(GraphicDataNode);
                            break;
                        case PMIGRAPHICDATATYPE.ARROW_2D:
                            retData = new PMIArrow2DGraphicData(GraphicDataNode);
                            break;
                        case PMIGRAPHICDATATYPE.ARC_2D:
                            retData = new PMIArc2DGraphicData(GraphicDataNode);
                            break;
                        case PMIGRAPHICDATATYPE.SYMBOL_2D:
                            retData = new PMISymbol2DGraphicData(GraphicDataNode);
                            break;
                        case PMIGRAPHICDATATYPE.POLYGON:
                            retData = new PMIPolygonGraphicData(GraphicDataNode);
                            break;
                    }
                }
            }

            return retData;
        }

        public IPMIGraphicData AddGraphicData(PMIGRAPHICDATATYPE Type_in)
        {
            return null;
        }

        public int GetGraphicDataCount()
        {
            int retCount = 0;

            XmlNode pmiGraphicDataCollectionNode = pmiNonTextNode.SelectSingleNode("PMIGraphicDataCollection");
            // Counts every child node, so indices here line up with the ChildNodes indexing used
            // by GetGraphicDataAt.
            if (pmiGraphicDataCollectionNode != null && pmiGraphicDataCollectionNode.ChildNodes != null)
            {
                retCount = pmiGraphicDataCollectionNode.ChildNodes.Count;
            }

            return retCount;
        }

        public PMINONTEXTDATATYPE GetType()
        {
            // A missing Type attribute, or any value other than LEADER and FRAME, gives UNKNOWN.
            XmlAttribute TypeAttribute = this.pmiNonTextNode.Attributes["Type"];

            PMINONTEXTDATATYPE TypeEnum = PMINONTEXTDATATYPE.UNKNOWN;
            if (TypeAttribute != null)
            {
                switch (TypeAttribute.Value) 
                {
                    case ("LEADER"):
                        TypeEnum = PMINONTEXTDATATYPE.LEADER;
                        break;
                    case ("FRAME"):
                        TypeEnum = PMINONTEXTDATATYPE.FRAME;
                        break;
                    case ("UNKNOWN"):
                        TypeEnum = PMINONTEXTDATATYPE.UNKNOWN;
                        break;
                    default:
                        TypeEnum = PMINONTEXTDATATYPE.UNKNOWN;
                        break;
                }
            }

            return TypeEnum;
        }

        public DRARINIXColor GetColor()
        {
            XmlAttribute ColorAttribute = this.pmiNonTextNode.Attributes["Color"];

            DRARINIXColor retColor = new DRARINIXColor();
            // -1 in every channel marks that no Color attribute was found.
            retColor.Red = retColor.Green = retColor.Blue = -1;

            if (ColorAttribute != null)
            {
                // Expects at least three space separated numbers; fewer parts throw.
                string[] ColorStringArray = ColorAttribute.Value.Split(' ');
                retColor.Red = XMLUtil.ParseCoordinate(ColorStringArray[0]);
                retColor.Green = XMLUtil.ParseCoordinate(ColorStringArray[1]);
                retColor.Blue = XMLUtil.ParseCoordinate(ColorStringArray[2]);
            }

            return retColor;
        }

        /// <summary>
        /// Get Line Type and retrun PMILINETYPE.
        /// </summary>
        public PMILINETYPE GetLineType()
        {
            // Solid is returned when the LineType attribute is absent; otherwise PMIUtilities maps
            // the attribute text.
            PMILINETYPE retVal = PMILINETYPE.LINE_SOLID;

            XmlAttribute LineTypeAttribute = pmiNonTextNode.Attributes["LineType"];
            if (LineTypeAttribute != null)
            {
                retVal = PMIUtilities.GetLineType(LineTypeAttribute.Value);
            }

            return retVal;
        }

        /// <summary>
        /// Get the Line thickness.
        /// </summary>
        public void GetLineThickness(out string thicknessValue, out VALUE_TYPE ValType)
        {
            // An empty string with the string value type is what callers get when no LineThickness
            // child exists.
            thicknessValue = string.Empty;
            ValType = VALUE_TYPE.VALUE_TYPE_STRING;

            XmlNode LineThicknessNode = pmiNonTextNode.SelectSingleNode("LineThickness");
            if (LineThicknessNode != null)
            {
                XmlAttribute LineThicknessAttribute = LineThicknessNode.Attributes["Value"];
                // When LineThickness exists, both its VALUE_TYPE and Value attributes are
                // required, since both are read without null checks.
                XmlAttribute LineThicknessValTypeAttribute = LineThicknessNode.Attributes["VALUE_TYPE"];
                ValType = DRARINIX.MelveTor.DRARINIXTreeNode.PROPERTY_STR.GetPropertyValueType(LineThicknessValTypeAttribute.Value);
                // Enumerator values are normalized through GetThicknessType and returned as the
                // enum's name; any other value type returns the raw attribute text.
                if (ValType == VALUE_TYPE.ENUMERATOR)
                {
                    LINE_THICKNESS tmpEnum = PMIEntityItemNode.GetThicknessType (LineThicknessAttribute.Value);
                    thicknessValue = tmpEnum.ToString();
                }
                else
                {
                    thicknessValue = LineThicknessAttribute.Value;
                }
            }
        }

        /// <summary>
        /// Sets Color
        /// </summary>
        public void SetColor(DRARINIXColor Color_in) 
        {
            XmlAttribute ColorAttribute = this.pmiNonTextNode.Attributes["Color"];
            
            if (ColorAttribute != null)
            {
                string colorStr = string.Empty;
                // Written as three space-separated numbers, the form GetColor splits, so red 255,
                // green 0, blue 128 becomes "255 0 128".
                colorStr = Color_in.Red.ToString() + " " + Color_in.Green.ToString() + " " + Color_in.Blue.ToString();
                ColorAttribute.Value = colorStr;
            }
        }

        /// <summary>
        /// Sets Line type.
        /// </summary>
        public void SetLineType(PMILINETYPE LineType_in)
        {
            XmlAttribute LineTypeAttribute = this.pmiNonTextNode.Attributes["LineType"];

            if (LineTypeAttribute != null)
            {
                // PMIUtilities.SetLineType produces the attribute text that GetLineType later maps
                // back through PMIUtilities.GetLineType.
                string lineTypeStr = PMIUtilities.SetLineType(LineType_in);
                LineTypeAttribute.Value = lineTypeStr;
            }
        }

        /// <summary>
        /// Sets Line thickness.
        /// </summary>
        public unsafe void SetLineThickness(sbyte* type, VALUE_TYPE valtype)
        {
            XmlNode LineThicnessNode = pmiNonTextNode.SelectSingleNode("LineThickness");
            if (LineThicnessNode != null)
            {
                string valTypeStr=DRARINIX.MelveTor.DRARINIXTreeNode.PROPERTY_STR.GetPropertyValueTypeAsString(valtype);
                XmlAttribute ValueTypeAttribute = LineThicnessNode.Attributes["VALUE_TYPE"];
                if (ValueTypeAttribute != null)
                {
                    ValueTypeAttribute.Value = valTypeStr;
                }

                XmlAttribute LineThickValueAttribute = LineThicnessNode.Attributes["Value"];
                if (LineThickValueAttribute != null)
                {
                    // The value arrives as a pointer to UTF-8 bytes and is decoded to a string
                    // before it is stored.
                    string valueStr = GeneralUtility.GetStringFromUTF8EncodedBytes(type);
                    // Only REAL and ENUMERATOR update Value; for other value types VALUE_TYPE is
                    // still rewritten above, but Value keeps its old text.
                    if(valtype == VALUE_TYPE.REAL)
                    {
                        LineThickValueAttribute.Value = valueStr;
                    }
                    else if (valtype == VALUE_TYPE.ENUMERATOR)
                    {
                        string thickTypeStr = PMIEntityItemNode.GetThicknessTypeAsString(valueStr);
                        LineThickValueAttribute.Value = thickTypeStr;
                    }
                }
            }
        }

        /// <summary>
        /// Explicit interface implementation that forwards to the public SetLineThickness.
        /// </summary>
        unsafe void IPMINonTextData.SetLineThickness(sbyte* Value_in, VALUE_TYPE ValueType_in)
        {
            SetLineThickness(Value_in, ValueType_in);
        }
    }
}
