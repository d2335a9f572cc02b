/*
 * Wraps a PMI terminator style XML node and converts between its attribute text and the interop
 * enum and color types. The symbol type, color and line type are read from attributes on the node
 * itself. Line thickness comes from a LineThickness child element that carries Value and
 * VALUE_TYPE attributes. Line type text is translated in both directions by PMIUtilities, so
 * GetLineType and SetLineType share one spelling table, while thickness type names are resolved
 * through DRARINIXTreeNode.PROPERTY_STR and PMIEntityItemNode. Getters fall back to defaults when
 * an optional attribute or element is missing, except where noted below.
 */
namespace DRARINIX.MelveTor.PMI
{
    public class PMITerminatorStyle : UnifiedInterop.IPMITerminatorStyle
    {
        /// <summary>
        /// Public and reassignable. Every accessor reads it at call time, so replacing it redirects
        /// later calls to the new node, and it must not be null.
        /// </summary>
        public System.Xml.XmlNode TerminatorStyleNode;

        /// <summary>
        /// Stores the node as given. No attribute is read until an accessor is called, so a node
        /// with missing attributes is only noticed then.
        /// </summary>
        public PMITerminatorStyle(System.Xml.XmlNode TerminatorStyleNode_in)
        {
            this.TerminatorStyleNode = TerminatorStyleNode_in;
        }



        public void SetTerminatorSymbolType(UnifiedInterop.PMITERMINATOR_SYMBOLTYPE SymbolType_in)
        {
        }


        public void SetColor(UnifiedInterop.DRARINIXColor Color_in)
        {
        }


        /// <summary>
        /// Changes only an existing LineType attribute; without one, the call does nothing and
        /// GetLineType keeps returning LINE_SOLID. The text comes from PMIUtilities.SetLineType,
        /// the counterpart of the PMIUtilities.GetLineType call used for reading.
        /// </summary>
        public void SetLineType(UnifiedInterop.PMILINETYPE LineType_in)
        {
            System.Xml.XmlAttribute attrib = TerminatorStyleNode.Attributes["LineType"];
            if (attrib != null)
            {
                string lineType = string.Empty;
                lineType = PMIUtilities.SetLineType(LineType_in);
                attrib.Value = lineType;
            }
        }


        public unsafe void SetLineThickness(sbyte* type, UnifiedInterop.VALUE_TYPE valtype)
        {
        }



        /// <summary>
        /// Unlike the other getters, this one has no fallback for a missing attribute.
        /// PMITerminatorSymbolType must be present, because its Value is read directly. Matching is
        /// exact and case-sensitive, so "Arrow_Filled" gives ARROW_FILLED and any unlisted spelling
        /// gives UNKNOWN.
        /// </summary>
        public UnifiedInterop.PMITERMINATOR_SYMBOLTYPE GetTerminatorSymbolType()
        {
            // Only gives the variable a definite assignment, since every switch branch, including
            // default, overwrites it.
            UnifiedInterop.PMITERMINATOR_SYMBOLTYPE outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.UNKNOWN;
            string symbolTypeVal = TerminatorStyleNode.Attributes["PMITerminatorSymbolType"].Value;
            switch (symbolTypeVal)
            {
                case "None":
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.NONE;
                    break;
                case "Arrow_Open":
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.ARROW_OPEN;
                    break;
                case "Arrow_Open_Wide":
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.ARROW_OPEN_WIDE;
                    break;
                case "Arrow_Unfilled":
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.ARROW_UNFILLED;
                    break;
                case "Arrow_Blanked":
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.ARROW_BLANKED;
                    break;
                case "Arrow_Filled":
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.ARROW_FILLED;
                    break;
                case "Arrow_Double_Open":
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.ARROW_DOUBLE_OPEN;
                    break;
                case "Arrow_Double_Unfilled":
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.ARROW_DOUBLE_UNFILLED;
                    break;
                case "Arrow_Double_Blanked":
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.ARROW_DOUBLE_BLANKED;
                    break;
                case "Arrow_Double_Filled":
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.ARROW_DOUBLE_FILLED;
                    break;
                case "Arrow_Top_Open":
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.ARROW_TOP_OPEN;
                    break;
                case "Arrow_Top_Unfilled":
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.ARROW_TOP_UNFILLED;
                    break;
                case "Arrow_Top_Filled":
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.ARROW_TOP_FILLED;
                    break;
                case "Arrow_Bottom_Open":
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.ARROW_BOTTOM_OPEN;
                    break;
                case "Arrow_Bottom_Unfilled":
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.ARROW_BOTTOM_UNFILLED;
                    break;
                case "Arrow_Bottom_Filled":
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.ARROW_BOTTOM_FILLED;
                    break;

                case "Arrow_Flared":
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.ARROW_FLARED;
                    break;
                case "Arrow_Flared_Top":
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.ARROW_FLARED_TOP;
                    break;
                case "Arrow_Flared_Bottom":
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.ARROW_FLARED_BOTTOM;
                    break;
                case "Circle_Unfilled":
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.CIRCLE_UNFILLED;
                    break;
                case "Circle_Blanked":
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.CIRCLE_BLANKED;
                    break;
                case "Circle_Filled":
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.CIRCLE_FILLED;
                    break;
                case "Circle_Crossed":
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.CIRCLE_CROSSED;
                    break;
                case "Square_Unfilled":
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.SQUARE_UNFILLED;
                    break;
                case "Square_Blanked":
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.SQUARE_BLANKED;
                    break;
                case "Square_Filled":
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.SQUARE_FILLED;
                    break;
                case "Triangle_Unfilled":
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.TRIANGLE_UNFILLED;
                    break;
                case "Triangle_Blanked":
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.TRIANGLE_BLANKED;
                    break;
                case "Triangle_Filled":
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.TRIANGLE_FILLED;
                    break;

                case "Triangle_45_Unfilled":
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.TRIANGLE_45_UNFILLED;
                    break;
                case "Triangle_45_Blanked":
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.TRIANGLE_45_BLANKED;
                    break;
                case "Triangle_45_Filled":
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.TRIANGLE_45_FILLED;
                    break;

                case "Dot_Blanked":
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.DOT_BLANKED;
                    break;
                case "Dot_Filled":
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.DOT_FILLED;

                    break;
                case "Cross":
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.CROSS;
                    break;
                case "Plus":
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.PLUS;
                    break;
                case "Wave":
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.WAVE;
                    break;
                case "Integral":
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.INTEGRAL;
                    break;
                case "Slash":
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.SLASH;
                    break;
                case "Back_Slash":
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.BACK_SLASH;
                    break;
                case "Target":
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.TARGET;
                    break;
                case "Cross_Arrow_Open":
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.CROSS_ARROW_OPEN;
                    break;
                case "Cross_Arrow_Unfilled":
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.CROSS_ARROW_UNFILLED;
                    break;
                case "Cross_Arrow_Filled":
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.CROSS_ARROW_FILLED;
                    break;
                case "Thick_Line":
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.THICK_LINE;
                    break;
                // Reached by any spelling not listed above, including names that appear only in
                // the 2D symbol type table, such as "Dot" or "Star".
                default:
                    outType = UnifiedInterop.PMITERMINATOR_SYMBOLTYPE.UNKNOWN;
                    break;
            }

            return outType;
        }


        /// <summary>
        /// Returns a default-constructed color when the Color attribute is missing. Otherwise
        /// XMLUtil.GetDoublesFromString turns the attribute text into doubles, and the first three
        /// are taken as red, green and blue in that order. The text must therefore yield at least
        /// three values, and any further values are ignored.
        /// </summary>
        public UnifiedInterop.DRARINIXColor GetColor()
        {
            UnifiedInterop.DRARINIXColor outColor = new UnifiedInterop.DRARINIXColor();
            System.Xml.XmlAttribute attrib = TerminatorStyleNode.Attributes["Color"];
            if (attrib != null)
            {
                double[] rgbVals = XMLUtil.GetDoublesFromString(attrib.Value);
                outColor.Red = rgbVals[0];
                outColor.Green = rgbVals[1];
                outColor.Blue = rgbVals[2];
            }

            return outColor;
        }

        /// <summary>
        /// LINE_SOLID is the result when the LineType attribute is absent. A present value is
        /// decoded by PMIUtilities.GetLineType, which decides what unrecognized text becomes.
        /// </summary>
        public UnifiedInterop.PMILINETYPE GetLineType()
        {
            UnifiedInterop.PMILINETYPE outLineType = UnifiedInterop.PMILINETYPE.LINE_SOLID;
            System.Xml.XmlAttribute attrib = TerminatorStyleNode.Attributes["LineType"];
            if (attrib != null)
            {
                outLineType = PMIUtilities.GetLineType(attrib.Value);
            }
            return outLineType;
        }



        /// <summary>
        /// Both outputs are always assigned: an empty string and VARIANT when there is no
        /// LineThickness child. When the child exists, its Value and VALUE_TYPE attributes must
        /// both be present. DRARINIXTreeNode.PROPERTY_STR.GetPropertyValueType resolves VALUE_TYPE,
        /// and that result decides how Value is returned.
        /// </summary>
        public void GetLineThickness(out string thicknessValue, out UnifiedInterop.VALUE_TYPE ValType)
        {
            thicknessValue = string.Empty;
            ValType = UnifiedInterop.VALUE_TYPE.VARIANT;
            System.Xml.XmlNode thicknessNode = TerminatorStyleNode.SelectSingleNode("LineThickness");
            if (thicknessNode != null)
            {
                System.Xml.XmlAttribute attrib = thicknessNode.Attributes["Value"];
                System.Xml.XmlAttribute typeAttrib = thicknessNode.Attributes["VALUE_TYPE"];
                ValType = DRARINIXTreeNode.PROPERTY_STR.GetPropertyValueType(typeAttrib.Value);
                // For ENUMERATOR, PMIEntityItemNode.GetThicknessType decodes the stored text to
                // LINE_THICKNESS, and ToString re-encodes it, so the caller gets that enum
                // member's name rather than the raw attribute text. Every other value type passes
                // the text through unchanged.
                if (ValType == UnifiedInterop.VALUE_TYPE.ENUMERATOR)
                {
                    UnifiedInterop.LINE_THICKNESS thicknesType = PMIEntityItemNode.GetThicknessType(attrib.Value);
                    thicknessValue = thicknesType.ToString();
                }
                else
                {
                    thicknessValue = attrib.Value;
                }
            }
        }

        /// <summary>
        /// Explicit implementation of the interface member. Calls made through an
        /// IPMITerminatorStyle reference land here and forward both arguments to the public
        /// SetLineThickness.
        /// </summary>
        unsafe void UnifiedInterop.IPMITerminatorStyle.SetLineThickness(sbyte* Value_in, UnifiedInterop.VALUE_TYPE ValueType_in)
        {
            SetLineThickness(Value_in, ValueType_in);
        }
    }
}
