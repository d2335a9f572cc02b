/*
 * Exposes one 2D PMI symbol's graphic data by reading and writing the XML node it wraps: the
 * SymbolType, Size and SemiIncludedAngle attributes, and the Position and Direction child
 * elements, whose text holds space-separated numbers. Getters convert text with the invariant
 * culture and fall back to a fixed default when the attribute or element is absent. Setters only
 * overwrite attributes or elements that already exist and never create them. The pointer overloads
 * used through the interop interface wrap the array-returning getters and copy two components into
 * a caller buffer. GetSymbolType and SetSymbolType use the same string spellings, so a type
 * written by one reads back unchanged through the other.
 */
namespace DRARINIX.MelveTor.PMI
{
    /// <summary>
    /// Inherits from PMIGraphicData, which receives the same node through its base constructor;
    /// this class adds the symbol-specific accessors on top.
    /// </summary>
    public class PMISymbol2DGraphicData : PMIGraphicData, UnifiedInterop.IPMISymbol2DGraphicData
    {
        /// <summary>
        /// The wrapped symbol element. Every accessor below reads or writes it in place, so changes
        /// made through the setters show up in the node's XML document and in later getter calls.
        /// </summary>
        internal System.Xml.XmlNode Symbol2DGraphicDataNode;

        public PMISymbol2DGraphicData(System.Xml.XmlNode Symbol2DNode) : base(Symbol2DNode)
        {
            // The node must not be null, because every accessor below dereferences this field
            // without a check.
            this.Symbol2DGraphicDataNode = Symbol2DNode;
        }

        public UnifiedInterop.PMISYMBOLTYPE GetSymbolType()
        {
            // Returned only when the SymbolType attribute is missing altogether. A present
            // attribute always replaces it, so an unrecognized value yields UNKNOWN rather than
            // this default.
            UnifiedInterop.PMISYMBOLTYPE outType = UnifiedInterop.PMISYMBOLTYPE.UNFILLED_CIRCLE;
            System.Xml.XmlAttribute attrib = Symbol2DGraphicDataNode.Attributes["SymbolType"];
            if (attrib != null)
            {
                string val = attrib.Value;
                // Matching is exact and case-sensitive: "Dot_Small" gives DOT_SMALL, while
                // "dot_small" or "Dot Small" fall through to default and give UNKNOWN.
                switch (val)
                {
                    case "Arrow_225_Deg":
                        outType = UnifiedInterop.PMISYMBOLTYPE.ARROW_225_DEG;
                        break;
                    case "Arrow_45_Deg":
                        outType = UnifiedInterop.PMISYMBOLTYPE.ARROW_45_DEG;
                        break;
                    case "Blanked_Circle":
                        outType = UnifiedInterop.PMISYMBOLTYPE.BLANKED_CIRCLE;
                        break;
                    case "Blanked_Square":
                        outType = UnifiedInterop.PMISYMBOLTYPE.BLANKED_SQUARE;
                        break;
                    case "Blanked_Triangle":
                        outType = UnifiedInterop.PMISYMBOLTYPE.BLANKED_TRIANGLE;
                        break;
                    case "Coincident":
                        outType = UnifiedInterop.PMISYMBOLTYPE.COINCIDENT;
                        break;
                    case "Concentric":
                        outType = UnifiedInterop.PMISYMBOLTYPE.CONCENTRIC;
                        break;
                    case "Cross":
                        outType = UnifiedInterop.PMISYMBOLTYPE.CROSS;
                        break;
                    case "Crossed_Circle":
                        outType = UnifiedInterop.PMISYMBOLTYPE.CROSSED_CIRCLE;
                        break;
                    case "Dot":
                        outType = UnifiedInterop.PMISYMBOLTYPE.DOT;
                        break;
                    case "Dot_Small":
                        outType = UnifiedInterop.PMISYMBOLTYPE.DOT_SMALL;
                        break;
                    case "Filled_Circle":
                        outType = UnifiedInterop.PMISYMBOLTYPE.FILLED_CIRCLE;
                        break;
                    case "Filled_Square":
                        outType = UnifiedInterop.PMISYMBOLTYPE.FILLED_SQUARE;
                        break;
                    case "Filled_Triangle":
                        outType = UnifiedInterop.PMISYMBOLTYPE.FILLED_TRIANGLE;
                        break;
                    case "Full_Circle":
                        outType = UnifiedInterop.PMISYMBOLTYPE.FULL_CIRCLE;
                        break;
                    case "Full_Circle_Big":
                        outType = UnifiedInterop.PMISYMBOLTYPE.FULL_CIRCLE_BIG;
                        break;
                    case "Full_Square":
                        outType = UnifiedInterop.PMISYMBOLTYPE.FULL_SQUARE;
                        break;
                    case "Full_Square_Big":
                        outType = UnifiedInterop.PMISYMBOLTYPE.FULL_SQUARE_BIG;
                        break;
                    case "Manipulator_Circle":
                        outType = UnifiedInterop.PMISYMBOLTYPE.MANIPULATOR_CIRCLE;
                        break;
                    case "Manipulator_Diamond":
                        outType = UnifiedInterop.PMISYMBOLTYPE.MANIPULATOR_DIAMOND;
                        break;
                    case "Manipulator_Square":
                        outType = UnifiedInterop.PMISYMBOLTYPE.MANIPULATOR_SQUARE;
                        break;
                    case "Manipulator_Triangle":
                        outType = UnifiedInterop.PMISYMBOLTYPE.MANIPULATOR_TRIANGLE;
                        break;
                    case "Plus":
                        outType = UnifiedInterop.PMISYMBOLTYPE.PLUS;
                        break;
                    case "Star":
                        outType = UnifiedInterop.PMISYMBOLTYPE.STAR;
                        break;
                    case "Unfilled_Circle":
                        outType = UnifiedInterop.PMISYMBOLTYPE.UNFILLED_CIRCLE;
                        break;
                    case "Wave":
                        outType = UnifiedInterop.PMISYMBOLTYPE.WAVE;
                        break;
                    case "Triangle":
                        outType = UnifiedInterop.PMISYMBOLTYPE.TRIANGLE;
                        break;
                    case "Arrow_Open":
                        outType = UnifiedInterop.PMISYMBOLTYPE.ARROW_OPEN;
                        break;
                    case "Arrow_Unfilled":
                        outType = UnifiedInterop.PMISYMBOLTYPE.ARROW_UNFILLED;
                        break;
                    case "Arrow_Blanked":
                        outType = UnifiedInterop.PMISYMBOLTYPE.ARROW_BLANKED;
                        break;
                    case "Arrow_Filled":
                        outType = UnifiedInterop.PMISYMBOLTYPE.ARROW_FILLED;
                        break;
                    case "Arrow_Double_Open":
                        outType = UnifiedInterop.PMISYMBOLTYPE.ARROW_DOUBLE_OPEN;
                        break;
                    case "Arrow_Double_Filled":
                        outType = UnifiedInterop.PMISYMBOLTYPE.ARROW_DOUBLE_FILLED;
                        break;
                    case "Dimension_Origin":
                        outType = UnifiedInterop.PMISYMBOLTYPE.DIMENSION_ORIGIN;
                        break;
                    case "Integral":
                        outType = UnifiedInterop.PMISYMBOLTYPE.INTEGRAL;
                        break;
                    case "Dot_Blanked":
                        outType = UnifiedInterop.PMISYMBOLTYPE.DOT_BLANKED;
                        break;
                    case "Dot_Filled":
                        outType = UnifiedInterop.PMISYMBOLTYPE.DOT_FILLED;
                        break;

                    // "None" maps to its own NONE value, which is separate from UNKNOWN.
                    case "None":
                        outType = UnifiedInterop.PMISYMBOLTYPE.NONE;
                        break;
                    // Both the literal "Unknown" and any spelling not listed above land here.
                    case "Unknown":
                    default:
                        outType = UnifiedInterop.PMISYMBOLTYPE.UNKNOWN;
                        break;
                }
            }
            return outType;
        }
        /// <summary>
        /// Interop form of GetSymbolPosition that copies up to two components into the caller's
        /// buffer, which must hold at least two floats. If the Position element is missing, the
        /// buffer is left untouched. With a one-value Position, only the first slot is written, and
        /// a third value, as in "1 2 3", is dropped. The pointer itself is not reassigned.
        /// </summary>
        public unsafe void GetSymbolPosition(ref System.Single* Position_out)
        {
            float[] retPoints = this.GetSymbolPosition();
            // The loop condition guards against both a null result and a short array, and caps the
            // copy at two, matching the two values SetSymbolPosition writes.
            for (int i = 0; retPoints != null && i < retPoints.Length && i < 2; i++)
            {
                Position_out[i] = retPoints[i];
            }
        }

        /// <summary>
        /// Parses the Position element text into floats, one per space-separated token. The
        /// invariant culture makes '.' the decimal separator whatever the current culture, so "10.5
        /// -2.25" gives {10.5, -2.25}. Returns null when there is no Position element, so callers
        /// must check before indexing.
        /// </summary>
        public float[] GetSymbolPosition()
        {
            System.Xml.XmlNode positionNode = Symbol2DGraphicDataNode.SelectSingleNode("Position");
            float[] points = null;
            if (positionNode != null)
            {
                // Splitting on a single space keeps empty tokens, so values must be separated by
                // exactly one space with no leading or trailing space. An empty token makes
                // Convert.ToSingle throw a FormatException.
                string[] strPosVals = positionNode.InnerText.Split(' ');
                int len = strPosVals.GetLength(0);
                points = new float[len];
                for (int i = 0; i < len; i++)
                {
                    points[i] = System.Convert.ToSingle(strPosVals[i], System.Globalization.CultureInfo.InvariantCulture);
                }
            }
            return points;
        }
        /// <summary>
        /// Returns 0 when the Size attribute is missing. The text is parsed as a double and then
        /// narrowed to float, so a value beyond float range, such as "1e39", becomes infinity at
        /// the cast.
        /// </summary>
        public float GetSymbolSize()
        {
            System.Xml.XmlAttribute attrib = Symbol2DGraphicDataNode.Attributes["Size"];
            float size = 0.0f;
            if (attrib != null)
            {
                size = (float)System.Convert.ToDouble(attrib.Value, System.Globalization.CultureInfo.InvariantCulture);
            }
            return size;
        }
        /// <summary>
        /// Returns 0 when SemiIncludedAngle is missing. Otherwise the attribute text is parsed
        /// straight to float with the invariant culture, with no unit conversion.
        /// </summary>
        public float GetSemiIncludedAngle()
        {
            float semiIncludedAngle = 0.0f;
            if (Symbol2DGraphicDataNode.Attributes["SemiIncludedAngle"] != null)
            {
                semiIncludedAngle = System.Convert.ToSingle(Symbol2DGraphicDataNode.Attributes["SemiIncludedAngle"].Value, System.Globalization.CultureInfo.InvariantCulture);
            }
            return semiIncludedAngle;
        }
        /// <summary>
        /// Interop form of GetArrowDirection, following the same rules as the Position overload:
        /// the buffer needs room for two floats, at most two components are copied, and nothing is
        /// written when the Direction element is missing.
        /// </summary>
        public unsafe void GetArrowDirection(ref System.Single* Direction_out)
        {
            float[] arrowDirection = GetArrowDirection();
            if (arrowDirection != null)
            {
                for (int i = 0; i < arrowDirection.Length && i < 2; ++i)
                {
                    Direction_out[i] = arrowDirection[i];
                }
            }
        }

        /// <summary>
        /// Parses the Direction element the same way GetSymbolPosition parses Position: one float
        /// per single-space-separated token, invariant culture, and null when the element is
        /// absent. "0 1" gives {0, 1}, and the components are returned as stored, not normalized.
        /// </summary>
        public float[] GetArrowDirection()
        {
            float[] direction = null;
            System.Xml.XmlNode node = Symbol2DGraphicDataNode.SelectSingleNode("Direction");
            if (node != null)
            {
                string[] strPoints = node.InnerText.Split(' ');
                int length = strPoints.GetLength(0);
                direction = new float[length];
                for (int i = 0; i < length; i++)
                {
                    direction[i] = System.Convert.ToSingle(strPoints[i], System.Globalization.CultureInfo.InvariantCulture);
                }
            }
            return direction;
        }

        /// <summary>
        /// Only updates an existing Size attribute. On a node without one the call does nothing,
        /// and GetSymbolSize keeps returning 0. The invariant-culture text, such as "2.5" for 2.5f,
        /// is what GetSymbolSize parses back.
        /// </summary>
        public void SetSymbolSize(float Size_in)
        {
            System.Xml.XmlAttribute attrib = Symbol2DGraphicDataNode.Attributes["Size"];
            if (attrib != null)
            {
                attrib.Value = Size_in.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Overwrites the whole Position text with exactly two values read from the pointer, so {3,
        /// 4.5} becomes "3 4.5", the format GetSymbolPosition splits on. Any further components
        /// stored earlier are discarded. The pointer must address at least two floats, and nothing
        /// happens if the Position element is missing.
        /// </summary>
        public unsafe void SetSymbolPosition(System.Single* Position_in)
        {
            System.Xml.XmlNode positionNode = Symbol2DGraphicDataNode.SelectSingleNode("Position");
            if (positionNode != null)
            {
                positionNode.InnerText = Position_in[0].ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + Position_in[1].ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Inverse of GetSymbolType: each enum value is written with the same spelling
        /// GetSymbolType matches, so setting and then getting returns the same value. The
        /// SymbolType attribute must already exist; otherwise the call has no effect.
        /// </summary>
        public void SetSymbolType(UnifiedInterop.PMISYMBOLTYPE Type_in)
        {
            System.Xml.XmlAttribute attrib = Symbol2DGraphicDataNode.Attributes["SymbolType"];
            if (attrib != null)
            {
                string symbolType = string.Empty;
                switch (Type_in)
                {
                    case UnifiedInterop.PMISYMBOLTYPE.UNKNOWN:
                        symbolType = "Unknown";
                        break;
                    case UnifiedInterop.PMISYMBOLTYPE.NONE:
                        symbolType = "None";
                        break;
                    case UnifiedInterop.PMISYMBOLTYPE.CROSS:
                        symbolType = "Cross";
                        break;
                    case UnifiedInterop.PMISYMBOLTYPE.PLUS:
                        symbolType = "Plus";
                        break;
                    case UnifiedInterop.PMISYMBOLTYPE.CONCENTRIC:
                        symbolType = "Concentric";
                        break;
                    case UnifiedInterop.PMISYMBOLTYPE.COINCIDENT:
                        symbolType = "Coincident";
                        break;
                    case UnifiedInterop.PMISYMBOLTYPE.FULL_CIRCLE:
                        symbolType = "Full_Circle";
                        break;
                    case UnifiedInterop.PMISYMBOLTYPE.FULL_CIRCLE_BIG:
                        symbolType = "Full_Circle_Big";
                        break;
                    case UnifiedInterop.PMISYMBOLTYPE.UNFILLED_CIRCLE:
                        symbolType = "Unfilled_Circle";
                        break;
                    case UnifiedInterop.PMISYMBOLTYPE.BLANKED_CIRCLE:
                        symbolType = "Blanked_Circle";
                        break;
                    case UnifiedInterop.PMISYMBOLTYPE.FILLED_CIRCLE:
                        symbolType = "Filled_Circle";
                        break;
                    case UnifiedInterop.PMISYMBOLTYPE.CROSSED_CIRCLE:
                        symbolType = "Crossed_Circle";
                        break;
                    case UnifiedInterop.PMISYMBOLTYPE.FULL_SQUARE:
                        symbolType = "Full_Square";
                        break;
                    case UnifiedInterop.PMISYMBOLTYPE.FULL_SQUARE_BIG:
                        symbolType = "Full_Square_Big";

                        break;
                    case UnifiedInterop.PMISYMBOLTYPE.BLANKED_SQUARE:
                        symbolType = "Blanked_Square";
                        break;
                    case UnifiedInterop.PMISYMBOLTYPE.FILLED_SQUARE:
                        symbolType = "Filled_Square";
                        break;
                    case UnifiedInterop.PMISYMBOLTYPE.BLANKED_TRIANGLE:
                        symbolType = "Blanked_Triangle";
                        break;
                    case UnifiedInterop.PMISYMBOLTYPE.FILLED_TRIANGLE:
                        symbolType = "Filled_Triangle";
                        break;
                    case UnifiedInterop.PMISYMBOLTYPE.STAR:
                        symbolType = "Star";
                        break;
                    case UnifiedInterop.PMISYMBOLTYPE.DOT:
                        symbolType = "Dot";
                        break;
                    case UnifiedInterop.PMISYMBOLTYPE.DOT_SMALL:
                        symbolType = "Dot_Small";
                        break;
                    case UnifiedInterop.PMISYMBOLTYPE.ARROW_45_DEG:
                        symbolType = "Arrow_45_Deg";
                        break;
                    case UnifiedInterop.PMISYMBOLTYPE.ARROW_225_DEG:
                        symbolType = "Arrow_225_Deg";
                        break;
                    case UnifiedInterop.PMISYMBOLTYPE.MANIPULATOR_SQUARE:
                        symbolType = "Manipulator_Square";
                        break;
                    case UnifiedInterop.PMISYMBOLTYPE.MANIPULATOR_DIAMOND:
                        symbolType = "Manipulator_Diamond";
                        break;
                    case UnifiedInterop.PMISYMBOLTYPE.MANIPULATOR_CIRCLE:
                        symbolType = "Manipulator_Circle";
                        break;
                    case UnifiedInterop.PMISYMBOLTYPE.MANIPULATOR_TRIANGLE:
                        symbolType = "Manipulator_Triangle";
                        break;
                    case UnifiedInterop.PMISYMBOLTYPE.WAVE:
                        symbolType = "Wave";
                        break;
                    case UnifiedInterop.PMISYMBOLTYPE.TRIANGLE:
                        symbolType = "Triangle";
                        break;
                    case UnifiedInterop.PMISYMBOLTYPE.ARROW_OPEN:
                        symbolType = "Arrow_Open";
                        break;
                    case UnifiedInterop.PMISYMBOLTYPE.ARROW_UNFILLED:
                        symbolType = "Arrow_Unfilled";
                        break;
                    case UnifiedInterop.PMISYMBOLTYPE.ARROW_BLANKED:
                        symbolType = "Arrow_Blanked";
                        break;
                    case UnifiedInterop.PMISYMBOLTYPE.ARROW_FILLED:
                        symbolType = "Arrow_Filled";
                        break;
                    case UnifiedInterop.PMISYMBOLTYPE.ARROW_DOUBLE_OPEN:
                        symbolType = "Arrow_Double_Open";
                        break;
                    case UnifiedInterop.PMISYMBOLTYPE.ARROW_DOUBLE_FILLED:
                        symbolType = "Arrow_Double_Filled";
                        break;
                    case UnifiedInterop.PMISYMBOLTYPE.DIMENSION_ORIGIN:
                        symbolType = "Dimension_Origin";
                        break;
                    case UnifiedInterop.PMISYMBOLTYPE.INTEGRAL:
                        symbolType = "Integral";
                        break;
                    case UnifiedInterop.PMISYMBOLTYPE.DOT_BLANKED:
                        symbolType = "Dot_Blanked";
                        break;
                    case UnifiedInterop.PMISYMBOLTYPE.DOT_FILLED:
                        symbolType = "Dot_Filled";
                        break;

                    // Enum values without a case here, including any integer cast to the enum that
                    // names no member, are stored as "Unknown", which GetSymbolType reads back as
                    // UNKNOWN.
                    default:
                        symbolType = "Unknown";
                        break;
                }
                attrib.Value = symbolType;
            }
        }

        /// <summary>
        /// Writes only when SemiIncludedAngle already exists, using the invariant-culture form that
        /// GetSemiIncludedAngle parses.
        /// </summary>
        public void SetSemiIncludedAngle(float Angle_in)
        {
            System.Xml.XmlAttribute attrib = Symbol2DGraphicDataNode.Attributes["SemiIncludedAngle"];
            if (attrib != null)
            {
                attrib.Value = Angle_in.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Behaves like SetSymbolPosition for the Direction element: two values joined by one
        /// space, any extra stored components dropped, and no effect without the element.
        /// </summary>
        public unsafe void SetArrowDirection(System.Single* Direction_in)
        {
            System.Xml.XmlNode directionNode = Symbol2DGraphicDataNode.SelectSingleNode("Direction");
            if (directionNode != null)
            {
                directionNode.InnerText = Direction_in[0].ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + Direction_in[1].ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }
    }
}
