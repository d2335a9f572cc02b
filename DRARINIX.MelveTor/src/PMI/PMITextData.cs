/*
 * Wraps one XML element that describes a PMI text annotation and exposes it through
 * UnifiedInterop.IPMITextData. Each getter reads an attribute or a named child element of the
 * stored node on every call, so nothing is cached. When the data is absent, a getter falls back to
 * a default: an empty string, zero, null, a colour of -1 or UNKNOWN. Setters write back into the
 * same node, but only into attributes or child elements that already exist, so they change values
 * and never add structure. Pointer overloads copy values between the managed arrays and buffers
 * the caller supplies, and graphic-data children are wrapped on request in a class chosen from
 * their type.
 */
namespace DRARINIX.MelveTor.PMI
{
    public partial class PMITextData : UnifiedInterop.IPMITextData
    {
        /// <summary>
        /// The constructor stores this node by reference, so the setters change the caller's XML
        /// document in place.
        /// </summary>
        internal System.Xml.XmlNode textDataNode;

        public PMITextData(System.Xml.XmlNode textData)
        {
            this.textDataNode = textData;
        }

        // Method which returns the text 2D anchor points in an unmanaged array.
        public unsafe void Get2DAnchorPoint(ref System.Double* AnchorPoint_out)
        {
            // At most two values are copied, so the caller's buffer needs room for two doubles. A
            // missing anchor element yields zeros, and a shorter parsed list copies fewer values.
            double[] dPoint = Get2DAnchorPoint();
            for (int i = 0; i < dPoint.Length && i < 2; i++)
            {
                AnchorPoint_out[i] = dPoint[i];
            }
        }

        public double[] Get2DAnchorPoint()
        {
            System.Xml.XmlNode anchorNode = textDataNode.SelectSingleNode("Anchor2DPoint");
            // This default gives { 0, 0 } when the element is missing. Otherwise the array comes
            // from the parse and its length follows the stored text.
            double[] points = new double[2];
            if (anchorNode != null)
            {
                points = XMLUtil.GetDoublesFromString(anchorNode.InnerText);
            }
            return points;
        }

        //Method which returns the 2D textbox points in an unmanaged array.
        public unsafe void Get2DTextBoxPoints(ref System.Double* TextBoxPoints_out)
        {
            double[] points = Get2DTextBoxPoints();
            // The loop has no upper bound of its own, so the buffer must hold as many doubles as
            // the stored list has: six for the layout Set2DTextBox writes. If the element is
            // missing, points is null and the buffer is left untouched.
            for (int i = 0; points != null && i < points.Length; i++)
            {
                TextBoxPoints_out[i] = points[i];
            }
        }

        public double[] Get2DTextBoxPoints()
        {
            System.Xml.XmlNode textboxNode = textDataNode.SelectSingleNode("TextBox2DPoint");
            // Unlike the anchor point, a missing text box gives null rather than zeros.
            // GetTextHeight relies on that null to stop early.
            double[] points = null;
            if (textboxNode != null)
            {
                points = XMLUtil.GetDoublesFromString(textboxNode.InnerText);
            }
            return points;
        }

        /// <summary> Method which returns the text font
        /// </summary>
        public string GetFont()
        {
            // A missing Font attribute yields an empty string rather than null.
            string returnFont = string.Empty;
            System.Xml.XmlAttribute attrib = textDataNode.Attributes["Font"];
            if (attrib != null)
            {
                returnFont = attrib.Value;
            }
            return returnFont;
        }

        public UnifiedInterop.IPMIGraphicData GetGraphicDataAt(int Index_in)
        {
            System.Xml.XmlNode node = textDataNode.SelectSingleNode("PMIGraphicDataCollection");
            // The count is 0 when the collection element is missing, so node is dereferenced only
            // when it exists. Index and count are both taken over ChildNodes, so they agree on
            // what counts as a child.
            int count = GetGraphicDataCount();
            System.Xml.XmlNode graphicNode = null;
            if (Index_in >= 0 && Index_in < count)
            {
                graphicNode = node.ChildNodes[Index_in];
            }
            UnifiedInterop.IPMIGraphicData pmiGraphicData = null;
            if (graphicNode != null)
            {
                // A generic wrapper is built first only to read the child's type. A known type
                // then replaces it with a specialised wrapper over the same node. Any other type
                // keeps the generic wrapper, and an index outside 0 to count-1 returns null.
                pmiGraphicData = new PMIGraphicData(graphicNode);
                UnifiedInterop.PMIGRAPHICDATATYPE grapicType = pmiGraphicData.GetType();
                switch (grapicType)
                {
                    case UnifiedInterop.PMIGRAPHICDATATYPE.POLYLINE:
                        pmiGraphicData = new PMIPolylineGraphicData(graphicNode);
                        break;
                    case UnifiedInterop.PMIGRAPHICDATATYPE.ARROW_2D:
                        pmiGraphicData = new PMIArrow2DGraphicData(graphicNode);
                        break;
                    case UnifiedInterop.PMIGRAPHICDATATYPE.ARC_2D:
                        pmiGraphicData = new PMIArc2DGraphicData(graphicNode);
                        break;
                    case UnifiedInterop.PMIGRAPHICDATATYPE.SYMBOL_2D:
                        pmiGraphicData = new PMISymbol2DGraphicData(graphicNode);
                        break;
                    case UnifiedInterop.PMIGRAPHICDATATYPE.POLYGON:
                        pmiGraphicData = new PMIPolygonGraphicData(graphicNode);
                        break;
                    default:
                        break;
                }

            }
            return pmiGraphicData;
        }

        public int GetGraphicDataCount()
        {
            // Returns 0 when there is no PMIGraphicDataCollection child at all.
            int count = 0;
            System.Xml.XmlNode node = textDataNode.SelectSingleNode("PMIGraphicDataCollection");
            if (node != null)
            {
                count = node.ChildNodes.Count;
            }
            return count;
        }

        public string GetText()
        {
            // A missing Value attribute yields an empty string.
            string text = string.Empty;
            System.Xml.XmlAttribute attrib = textDataNode.Attributes["Value"];
            if (attrib != null)
            {
                text = attrib.Value;
            }
            return text;
        }

        public double GetTextCompressionCoefficient()
        {
            // This getter, the slant angle, spacing factor and width getters all return 0.0 when
            // their attribute is missing.
            double coefficient = 0.0;
            System.Xml.XmlAttribute attrib = textDataNode.Attributes["TextCompressionCoefficient"];
            if (attrib != null)
            {
                coefficient = XMLUtil.ParseCoordinate(attrib.Value);
            }
            return coefficient;
        }

        public double GetTextHeight()
        {
            double height = 0;
            System.Xml.XmlAttribute attrib = textDataNode.Attributes["TextHeight"];
            if (attrib != null)
            {
                // An explicit TextHeight attribute takes precedence over anything derived from the
                // text box.
                height = XMLUtil.ParseCoordinate(attrib.Value);
            }
            else
            {
                // Without the attribute, the height is derived from the first and third text box
                // points. This needs at least six stored values. For "0 0 10 0 0 4", pt1 is (0, 0,
                // 0) and pt2 is (0, 4, 0). Without a text box, the height stays 0.
                double[] points = Get2DTextBoxPoints();
                if (points == null)
                {
                    return height;
                }
                double[] pt1 = new double[3] { points[0], points[1], 0 };
                // The third component stays at its default of zero, so both points lie in the same
                // plane.
                double[] pt2 = new double[3];
                pt2[0] = points[4];
                pt2[1] = points[5];
                height = DRARINIX.MathUtil.Vector.Distance(pt1, pt2);

            }
            return height;
        }

        public double GetTextSlantAngle()
        {
            double angle = 0.0;
            System.Xml.XmlAttribute attrib = textDataNode.Attributes["TextSlantAngle"];
            if (attrib != null)
            {
                angle = XMLUtil.ParseCoordinate(attrib.Value);
            }
            return angle;
        }

        public double GetTextSpacingFactor()
        {
            double factor = 0.0;
            System.Xml.XmlAttribute attrib = textDataNode.Attributes["TextSpacingFactor"];
            if (attrib != null)
            {
                factor = XMLUtil.ParseCoordinate(attrib.Value);
            }
            return factor;
        }


        public double GetTextWidth()
        {
            double width = 0.0;
            System.Xml.XmlAttribute attrib = textDataNode.Attributes["TextWidth"];
            if (attrib != null)
            {
                width = XMLUtil.ParseCoordinate(attrib.Value);
            }
            return width;
        }


        public UnifiedInterop.DRARINIXColor GetColor()
        {
            System.Xml.XmlAttribute attrib = textDataNode.Attributes["Color"];
            UnifiedInterop.DRARINIXColor color = new UnifiedInterop.DRARINIXColor();
            // A value of -1 in every channel tells the caller that no Color attribute exists.
            color.Red = color.Green = color.Blue = -1.0;
            if (attrib != null)
            {
                // The attribute is split on single spaces and read as red, green and blue, in that
                // order, so it needs at least three parts.
                string[] strRGB = attrib.Value.Split(' ');
                color.Red = XMLUtil.ParseCoordinate(strRGB[0]);
                color.Green = XMLUtil.ParseCoordinate(strRGB[1]);
                color.Blue = XMLUtil.ParseCoordinate(strRGB[2]);
            }
            return color;
        }

        public void SetColor(UnifiedInterop.DRARINIXColor Color_in)
        {
            System.Xml.XmlAttribute attrib = textDataNode.Attributes["Color"];
            if (attrib != null)
            {
                string colorVal = string.Empty;
                // Writes the same space-separated red, green, blue layout that GetColor splits. It
                // uses the invariant culture and changes only a Color attribute that is already
                // present.
                colorVal = Color_in.Red.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + Color_in.Green.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + Color_in.Blue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                attrib.Value = colorVal;
            }
        }

        public UnifiedInterop.PMIBOOLTYPE IsBold()
        {
            UnifiedInterop.PMIBOOLTYPE isBold = UnifiedInterop.PMIBOOLTYPE.UNKNOWN;
            System.Xml.XmlAttribute attrib = textDataNode.Attributes["Bold"];
            // A missing or empty attribute stays UNKNOWN. Any other text is mapped by
            // PMIUtilities.GetPMIBoolType. The italic, underline and strike-through getters follow
            // the same rule.
            if ((attrib != null) && (!string.IsNullOrEmpty(attrib.Value)))
            {
                isBold = PMIUtilities.GetPMIBoolType(attrib.Value);
            }
            return isBold;
        }


        public UnifiedInterop.PMIBOOLTYPE IsItalic()
        {
            UnifiedInterop.PMIBOOLTYPE isItalic = UnifiedInterop.PMIBOOLTYPE.UNKNOWN;
            System.Xml.XmlAttribute attrib = textDataNode.Attributes["Italic"];
            if ((attrib != null) && (!string.IsNullOrEmpty(attrib.Value)))
            {
                isItalic = PMIUtilities.GetPMIBoolType(attrib.Value);
            }
            return isItalic;
        }

        public UnifiedInterop.PMIBOOLTYPE IsUnderLine()
        {
            UnifiedInterop.PMIBOOLTYPE isUnderLined = UnifiedInterop.PMIBOOLTYPE.UNKNOWN;
            System.Xml.XmlAttribute attrib = textDataNode.Attributes["UnderLine"];
            if ((attrib != null) && (!string.IsNullOrEmpty(attrib.Value)))
            {
                isUnderLined = PMIUtilities.GetPMIBoolType(attrib.Value);
            }
            return isUnderLined;
        }

        public UnifiedInterop.PMIBOOLTYPE IsStrikeThrough()
        {
            UnifiedInterop.PMIBOOLTYPE isStrikeThrough = UnifiedInterop.PMIBOOLTYPE.UNKNOWN;
            System.Xml.XmlAttribute attrib = textDataNode.Attributes["StrikeThrough"];
            if ((attrib != null) && (!string.IsNullOrEmpty(attrib.Value)))
            {
                isStrikeThrough = PMIUtilities.GetPMIBoolType(attrib.Value);
            }
            return isStrikeThrough;
        }

        public unsafe void Set2DAnchorPoint(double* AnchorPoint_in)
        {
            System.Xml.XmlNode anchorNode = textDataNode.SelectSingleNode("Anchor2DPoint");
            if (anchorNode != null)
            {
                // Reads exactly two doubles from the pointer and stores them space-separated, the
                // form Get2DAnchorPoint parses. Nothing is written if the Anchor2DPoint element
                // does not exist.
                anchorNode.InnerText = AnchorPoint_in[0].ToString() + " " + AnchorPoint_in[1].ToString();
            }
        }

        // The text box is three 2D points, stored as "x0 y0 x1 y1 x2 y2".
        public unsafe void Set2DTextBox(double* TextBoxPoints_in)
        {
            System.Xml.XmlNode textboxNode = textDataNode.SelectSingleNode("TextBox2DPoint");
            if (textboxNode != null)
            {
                string[] values = new string[6];
                for (int i = 0; i < values.Length; i++)
                {
                    // Exactly six doubles are read from the pointer, whatever the length of the
                    // text already stored.
                    values[i] = TextBoxPoints_in[i].ToString();
                }
                textboxNode.InnerText = string.Join(" ", values);
            }
        }

        public unsafe void SetFont(sbyte* Font_in)
        {
            // The font name arrives as UTF-8 bytes and is converted to a managed string before it
            // is stored.
            SetAttributeValue("Font", DRARINIX.EnSuiteUIUtility.GeneralUtility.GetStringFromUTF8EncodedBytes(Font_in));
        }

        public void SetTextWidth(double Width_in)
        {
            // Numbers are written with the invariant culture, and the same holds for height,
            // spacing factor, slant angle and compression coefficient.
            SetAttributeValue("TextWidth", Width_in.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        public void SetTextHeight(double Height_in)
        {
            SetAttributeValue("TextHeight", Height_in.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        public void SetTextSpacingFactor(double SpacingFactor_in)
        {
            SetAttributeValue("TextSpacingFactor", SpacingFactor_in.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        public void SetTextSlantAngle(double SlantAngle_in)
        {
            SetAttributeValue("TextSlantAngle", SlantAngle_in.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        public void SetTextCompressionCoefficient(double CompressionCoefficient_in)
        {
            SetAttributeValue("TextCompressionCoefficient", CompressionCoefficient_in.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        public UnifiedInterop.IPMIGraphicData AddGraphicData(UnifiedInterop.PMIGRAPHICDATATYPE GraphicType_in)
        {
            return null;
        }

        public void SetBold(UnifiedInterop.PMIBOOLTYPE IsBold_in)
        {
            // PMIUtilities.SetPMIBoolType turns the enum into the attribute text that the matching
            // Is getter maps back through GetPMIBoolType.
            SetAttributeValue("Bold", PMIUtilities.SetPMIBoolType(IsBold_in));
        }

        public void SetItalic(UnifiedInterop.PMIBOOLTYPE IsItalic_in)
        {
            SetAttributeValue("Italic", PMIUtilities.SetPMIBoolType(IsItalic_in));
        }

        public void SetUnderLine(UnifiedInterop.PMIBOOLTYPE IsUnderLine_in)
        {
            SetAttributeValue("UnderLine", PMIUtilities.SetPMIBoolType(IsUnderLine_in));
        }

        public void SetStrikeThrough(UnifiedInterop.PMIBOOLTYPE IsStrikeThrough_in)
        {
            SetAttributeValue("StrikeThrough", PMIUtilities.SetPMIBoolType(IsStrikeThrough_in));
        }

        // As with SetColor, only an attribute the text data already has is written.
        private void SetAttributeValue(string Name, string Value)
        {
            System.Xml.XmlAttribute attrib = textDataNode.Attributes[Name];
            if (attrib != null)
            {
                attrib.Value = Value;
            }
        }

        unsafe void UnifiedInterop.IPMITextData.SetFont(sbyte* Font_in)
        {
            // The explicit interface member forwards to the public SetFont, so both routes store
            // the font the same way.
            this.SetFont(Font_in);
        }
    }
}
