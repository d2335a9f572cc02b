/*
 * Wraps an XML element that describes a PMI frame style and exposes it through the IPMIFrameStyle
 * interface. The getters read attributes or a child element from the wrapped node and turn the
 * text into interop enums, colours, numbers or arrays, each with a fallback when the attribute is
 * absent. SetLineType writes back into that same node, so the change shows up in the surrounding
 * XML document. The PMIUtilities, XMLUtil and PMIEntityItemNode helpers handle the conversions
 * between text and values.
 */
using System;
using System.Xml;
using UnifiedInterop;

namespace DRARINIX.MelveTor.PMI
{
    public class PMIFrameStyle : IPMIFrameStyle
    {
        #region IPMIFrameStyle Members
        /// <summary>
        /// The one piece of state that every getter and SetLineType reads; it holds the node passed
        /// to the constructor, so edits go straight into the owning document.
        /// </summary>
        public XmlNode pmiFrameStyleNode;

        /// <summary>
        /// Stores the node without checking it; a null node makes each getter throw on its first
        /// Attributes access.
        /// </summary>
        public PMIFrameStyle(XmlNode frameStyleNode)
        {
            pmiFrameStyleNode = frameStyleNode;
        }

        //*********************  Setters *********************
        public void SetFrameType(PMIFRAMETYPE frametype_in)
        {
        }
        public void SetPolygonSidesCount(int count)
        {
        }
        public void SetColor(DRARINIXColor Color_in)
        {
        }
        public void SetLineType(PMILINETYPE LineType_in)
        {
            // Only an existing LineType attribute is updated; if the node has none, this call adds
            // nothing and leaves the node as it was.
            XmlAttribute tempAttr = pmiFrameStyleNode.Attributes["LineType"];
            if (tempAttr != null)
            {
                string linetype = PMIUtilities.SetLineType(LineType_in);
                tempAttr.Value = linetype;
            }
        }
        public unsafe void SetLineThickness(sbyte* type, VALUE_TYPE valtype)
        {
        }

        public void SetVariableSize(PMIBOOLTYPE size)
        {
        }

        public unsafe void SetTextGaps(double* TextGap)
        {
        }

        public void SetDisplayType(PMIFRAME_DISPLAYTYPE FrameDisplayType_in)
        {
        }

        //*********************  Getters *********************
        public PMIFRAMETYPE GetFrameType()
        {
            // Stays at the enum's default value when the FrameType attribute is missing.
            PMIFRAMETYPE type = default(PMIFRAMETYPE);

            XmlAttribute attr = pmiFrameStyleNode.Attributes["FrameType"];
            if (attr != null)
            {
                // Matching is exact and case-sensitive, so "circle" or " Circle" will not match
                // "Circle".
                switch (attr.Value)
                {
                    case "Circle":
                        type = PMIFRAMETYPE.CIRCLE;
                        break;
                    case "Circle_Scored":
                        type = PMIFRAMETYPE.CIRCLE_SCORED;
                        break;
                    case "Diamond":
                        type = PMIFRAMETYPE.DIAMOND;
                        break;
                    case "Ellipse":
                        type = PMIFRAMETYPE.ELLIPSE;
                        break;
                    case "Fixed_Support":
                        type = PMIFRAMETYPE.FIXED_SUPPORT;
                        break;
                    case "Flag_Both_Sided":
                        type = PMIFRAMETYPE.FLAG_BOTH_SIDED;
                        break;
                    case "Flag_Five_Sided_Left":
                        type = PMIFRAMETYPE.FLAG_FIVE_SIDED_LEFT;
                        break;
                    case "Flag_Five_Sided_Right":
                        type = PMIFRAMETYPE.FLAG_FIVE_SIDED_RIGHT;
                        break;
                    case "Flag_Three_Sided_Left":
                        type = PMIFRAMETYPE.FLAG_THREE_SIDED_LEFT;
                        break;
                    case "Flag_Three_Sided_Right":
                        type = PMIFRAMETYPE.FLAG_THREE_SIDED_RIGHT;
                        break;
                    case "Hexagon_Side":
                        type = PMIFRAMETYPE.HEXAGON_SIDE;
                        break;
                    case "Hexagon_Vertex":
                        type = PMIFRAMETYPE.HEXAGON_VERTEX;
                        break;
                    case "Inspection":
                        type = PMIFRAMETYPE.INSPECTION;
                        break;
                    case "None":
                        type = PMIFRAMETYPE.NONE;
                        break;
                    case "Nota":
                        type = PMIFRAMETYPE.NOTA;
                        break;
                    case "Oblong":
                        type = PMIFRAMETYPE.OBLONG;
                        break;
                    case "Oblong_Left":
                        type = PMIFRAMETYPE.OBLONG_LEFT;
                        break;
                    case "Oblong_Right":
                        type = PMIFRAMETYPE.OBLONG_RIGHT;
                        break;
                    case "Parallelogram":
                        type = PMIFRAMETYPE.PARALLELOGRAM;
                        break;
                    case "Pentagon":
                        type = PMIFRAMETYPE.PENTAGON;
                        break;
                    case "Polygon":
                        type = PMIFRAMETYPE.POLYGON;
                        break;
                    case "Rectangle":
                        type = PMIFRAMETYPE.RECTANGLE;
                        break;
                    case "Rectangle_Scored":
                        type = PMIFRAMETYPE.RECTANGLE_SCORED;
                        break;
                    case "Set":
                        type = PMIFRAMETYPE.SET;
                        break;
                    case "Square":
                        type = PMIFRAMETYPE.SQUARE;
                        break;
                    case "Square_Circle":
                        type = PMIFRAMETYPE.SQUARE_CIRCLE;
                        break;
                    case "Sticking":
                        type = PMIFRAMETYPE.STICKING;
                        break;
                    case "Sym_Part":
                        type = PMIFRAMETYPE.SYM_PART;
                        break;
                    case "Sym_Set":
                        type = PMIFRAMETYPE.SYM_SET;
                        break;
                    case "Triangle":
                        type = PMIFRAMETYPE.TRIANGLE;
                        break;
                    case "Underline":
                        type = PMIFRAMETYPE.UNDERLINE;
                        break;
                    // Any text with no case above falls back to the enum's default value, the same
                    // result as a missing attribute, so the two cannot be told apart.
                    default:
                        type = default(PMIFRAMETYPE);
                        break;
                }
            }

            return type;
        }

        public unsafe void GetPolygonSidesCount(int* Count)
        {
            // Zero is written through the pointer when NoOfPolygonSides is missing, so the caller
            // always gets a value.
            int count = 0;

            XmlAttribute attr = pmiFrameStyleNode.Attributes["NoOfPolygonSides"];
            if (attr != null)
            {
                // Text that is not an integer makes Convert.ToInt32 throw, and nothing is written
                // through the pointer in that case.
                count = Convert.ToInt32(attr.Value);
            }
            *Count = count;
        }
        public DRARINIXColor GetColor()
        {
            // A missing Color attribute returns a freshly constructed DRARINIXColor with its
            // default channel values.
            DRARINIXColor color = new DRARINIXColor();
            XmlAttribute attr = pmiFrameStyleNode.Attributes["Color"];
            if (attr != null)
            {
                // The attribute must parse to at least three numbers; indexes 0, 1 and 2 become
                // red, green and blue, and any extra values are ignored.
                double[] rgbValues = XMLUtil.GetDoublesFromString(attr.Value);

                color.Red = rgbValues[0];
                color.Green = rgbValues[1];
                color.Blue = rgbValues[2];
            }

            return color;
        }

        public PMILINETYPE GetLineType()
        {
            // Solid is the fallback when the node has no LineType attribute.
            PMILINETYPE type = PMILINETYPE.LINE_SOLID;

            XmlAttribute attr = pmiFrameStyleNode.Attributes["LineType"];
            if (attr != null)
            {
                type = PMIUtilities.GetLineType(attr.Value);
            }
            return type;
        }

        public void GetLineThickness(out string thicknessValue, out VALUE_TYPE ValType)
        {
            // Both out values get defaults first, so a node with no LineThickness child yields an
            // empty string and INTEGER.
            thicknessValue = string.Empty;
            ValType = VALUE_TYPE.INTEGER;
            // Looks only at a direct child element named LineThickness, not at deeper descendants.
            XmlNode thicknessNode = pmiFrameStyleNode.SelectSingleNode("LineThickness");
            if (thicknessNode != null)
            {
                XmlAttribute attr = thicknessNode.Attributes["Value"];
                // Once the child exists, it is expected to carry both Value and VALUE_TYPE
                // attributes, because their values are read without a null check.
                XmlAttribute typeAttr = thicknessNode.Attributes["VALUE_TYPE"];
                ValType = DRARINIXTreeNode.PROPERTY_STR.GetPropertyValueType(typeAttr.Value);
                // For an enumerator, the stored text goes through GetThicknessType and comes back
                // as the enum member's name. Other value types return the attribute text as it
                // stands.
                if (ValType == VALUE_TYPE.ENUMERATOR)
                {
                    LINE_THICKNESS type = PMIEntityItemNode.GetThicknessType(attr.Value);
                    thicknessValue = type.ToString();
                }
                else
                {
                    thicknessValue = attr.Value;
                }
            }
        }

        public PMIBOOLTYPE IsVariableFrameSize()
        {
            XmlAttribute attr = pmiFrameStyleNode.Attributes["VariableFramesize"];
            // False is the fallback when the VariableFramesize attribute is missing.
            PMIBOOLTYPE type = PMIBOOLTYPE.PMIFALSE;

            if (attr != null)
            {
                type = PMIUtilities.GetPMIBoolType(attr.Value);
            }
            return type;
        }

        public unsafe void GetTextGaps(ref double* TextGaps)
        {
            // The managed overload always returns an array, either parsed values or two zeros, so
            // the null check never skips the copy.
            double[] textGaps = GetTextGaps();
            if (textGaps != null)
            {
                // Copies at most two values, so the caller's buffer must hold at least two
                // doubles. For example, a parsed array {1.5, 2.0, 3.0} writes only 1.5 and 2.0,
                // and a one-element array writes only index 0.
                int count = Math.Min(textGaps.Length, 2);
                for (int i = 0; i < count; i++)
                {
                    TextGaps[i] = textGaps[i];
                }
            }
        }

        public double[] GetTextGaps()
        {
            XmlAttribute attr = pmiFrameStyleNode.Attributes["TextGap"];
            double[]  textGap =null;
            if (attr != null)
            {
                // The array length follows the attribute text and may be shorter or longer than
                // two.
                textGap = XMLUtil.GetDoublesFromString(attr.Value);
            }
            else
            {
                // A missing TextGap attribute gives two zero gaps rather than null.
                textGap = new double[2];
            }
            return textGap;
        }

        public PMIFRAME_DISPLAYTYPE GetDisplayType()
        {
            XmlAttribute attr = pmiFrameStyleNode.Attributes["DisplayType"];
            // Stays at the enum's default value when the DisplayType attribute is missing.
            PMIFRAME_DISPLAYTYPE type = default(PMIFRAME_DISPLAYTYPE);

            if (attr != null)
            {
                // Matching is exact and case-sensitive, the same as in GetFrameType.
                switch (attr.Value)
                {
                    case "Blank_Box":
                        type = PMIFRAME_DISPLAYTYPE.BLANK_BOX;
                        break;
                    case "Content_Only":
                        type = PMIFRAME_DISPLAYTYPE.CONTENT_ONLY;
                        break;
                    case "Frame_And_Content":
                        type = PMIFRAME_DISPLAYTYPE.FRAME_AND_CONTENT;
                        break;
                    case "Frame_Only":
                        type = PMIFRAME_DISPLAYTYPE.FRAME_ONLY;
                        break;
                    case "None":
                        type = PMIFRAME_DISPLAYTYPE.NONE;
                        break;
                    // Unknown text falls back to the default value, the same result as a missing
                    // attribute.
                    default:
                        type = default(PMIFRAME_DISPLAYTYPE);
                        break;
                 }
            }
            return type;
        }
        #endregion
    }
}
