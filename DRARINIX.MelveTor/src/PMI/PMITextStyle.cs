/*
 * Wraps one XML text-style element and exposes its settings as typed values, reading and writing
 * that element in place with no cached copy. Plain settings such as AspectRatio, Font or the
 * justification types are attributes on the element itself. Format flags such as Bold are
 * attributes on an esTextFormatProperty child. Sub- and superscript flags are the inner text of
 * esSubScript and esSuperScript children, whose Offset and Size attributes hold numbers, and text
 * size and line thickness sit on esTextSize and LineThickness children. Getters fall back to 0, an
 * empty string or an UNKNOWN value when a node or attribute is absent, and no setter adds an
 * attribute or child: each only overwrites what is already there.
 */
using System;
using System.Globalization;
using UnifiedInterop;
using System.Xml;
using DRARINIX;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.MelveTor.PMI
{
    /// <summary>
    /// Implements IPMITextStyle over an XmlNode supplied by the caller. Reads and writes go
    /// straight to that node, so every edit shows at once in whatever document holds it, and
    /// nothing needs to be flushed or saved by this class.
    /// </summary>
    public class PMITextStyle : IPMITextStyle
    {
        /// <summary>
        /// The only state the class has. Every accessor walks from this node on each call, so two
        /// wrappers built on the same node see each other's writes, and assigning a different node
        /// retargets all later calls.
        /// </summary>
        public XmlNode TextStyleNode;

        /// <summary>
        /// Stores the node as given, with no check and no copy. A child such as
        /// esTextFormatProperty that the node lacks only shows up later, as a default value from
        /// the matching getter or as a setter that writes nothing.
        /// </summary>
        public PMITextStyle(XmlNode TextStyleNode_in)
        {
            this.TextStyleNode = TextStyleNode_in;
        }

        /// <summary>
        /// Parses the element's own AspectRatio attribute through XMLUtil.ParseCoordinate. An
        /// absent attribute yields 0, which a caller cannot tell apart from a stored 0.
        /// </summary>
        public double GetAspectRatio()
        {
            double dRet = 0;
            XmlAttribute xa = this.TextStyleNode.Attributes["AspectRatio"];

            if (xa != null)
            {
                dRet = XMLUtil.ParseCoordinate(xa.Value);
            }
            return dRet;
        }

        /// <summary>
        /// Same pattern as GetAspectRatio for CharSpacing: a value is parsed only when the
        /// attribute exists, and 0 is returned otherwise.
        /// </summary>
        public double GetCharSpacing()
        {
            double dRet = 0;
            XmlAttribute xa = this.TextStyleNode.Attributes["CharSpacing"];

            if (xa != null)
            {
                dRet = XMLUtil.ParseCoordinate(xa.Value);
            }
            return dRet;
        }

        /// <summary>
        /// The "Color" attribute holds three space-separated numbers in red, green, blue order. For
        /// example, "0.2 0.5 1" gives Red 0.2, Green 0.5 and Blue 1. Any tokens after the third are
        /// ignored. With no attribute, a default-constructed DRARINIXColor is returned.
        /// </summary>
        public DRARINIXColor GetColor()
        {
            // A fresh color is built on each call, so changing the returned object does not touch
            // the XML. SetColor must be called to write a change back.
            DRARINIXColor color = new DRARINIXColor();
            XmlAttribute xa = this.TextStyleNode.Attributes["Color"];

            if (xa != null)
            {
                // Splits on the single space character only, so a tab or comma between the numbers
                // is not treated as a separator.
                string[] str_array = xa.Value.Split(' ');
                color.Red = XMLUtil.ParseCoordinate(str_array[0]);
                color.Green = XMLUtil.ParseCoordinate(str_array[1]);
                color.Blue = XMLUtil.ParseCoordinate(str_array[2]);
            }
            return color;
        }

        /// <summary>
        /// Returns the Font attribute text unchanged. An absent attribute and an empty one both
        /// give String.Empty, so the result cannot show which case occurred.
        /// </summary>
        public String GetFont()
        {
            String str = String.Empty;
            XmlAttribute xa = this.TextStyleNode.Attributes["Font"];

            if (xa != null)
            {
                str = xa.Value;
            }
            return str;
        }

        /// <summary>
        /// Maps the attribute text by exact, case-sensitive string comparison. For example,
        /// "Left_Right" gives LEFT_RIGHT, while "left", "Center " with a trailing space, or an
        /// absent attribute all give UNKNOWN.
        /// </summary>
        public PMITEXT_HOR_JUSTIFICATION GetHorizontalJustificationType()
        {
            PMITEXT_HOR_JUSTIFICATION hr_just = PMITEXT_HOR_JUSTIFICATION.UNKNOWN;
            XmlAttribute xa = this.TextStyleNode.Attributes["HorizontalJustificationType"];

            if (xa != null)
            {
                switch (xa.Value)
                {
                    case "Center":
                        hr_just = PMITEXT_HOR_JUSTIFICATION.CENTER;
                        break;
                    case "Left":
                        hr_just = PMITEXT_HOR_JUSTIFICATION.LEFT;
                        break;
                    case "Right":
                        hr_just = PMITEXT_HOR_JUSTIFICATION.RIGHT;
                        break;
                    case "Left_Right":
                        hr_just = PMITEXT_HOR_JUSTIFICATION.LEFT_RIGHT;
                        break;
                    // An explicit "Unknown" and unmatched text both land on UNKNOWN, so the
                    // returned value cannot tell a stored unknown from text this switch does not
                    // recognize.
                    case "Unknown":
                        hr_just = PMITEXT_HOR_JUSTIFICATION.UNKNOWN;
                        break;
                    default:
                        hr_just = PMITEXT_HOR_JUSTIFICATION.UNKNOWN;
                        break;
                }
            }
            return hr_just;
        }

        /// <summary>
        /// Parses LetteringAngle the same way as the other numeric getters and returns 0 when the
        /// attribute is missing. Any unit of the number is kept as stored, because no conversion
        /// happens here.
        /// </summary>
        public double GetLetteringAngle()
        {
            double dRet = 0;
            XmlAttribute xa = this.TextStyleNode.Attributes["LetteringAngle"];

            if (xa != null)
            {
                dRet = XMLUtil.ParseCoordinate(xa.Value);
            }
            return dRet;
        }

        /// <summary>
        /// Reads the numeric LineSpacing attribute. How that number is measured is stored
        /// separately in LineSpacingMode, and this getter does not consult it.
        /// </summary>
        public double GetLineSpacing()
        {
            double dRet = 0;
            XmlAttribute xa = this.TextStyleNode.Attributes["LineSpacing"];

            if (xa != null)
            {
                dRet = XMLUtil.ParseCoordinate(xa.Value);
            }
            return dRet;
        }

        /// <summary>
        /// Case-sensitive mapping of LineSpacingMode. For example, "Base_To_Cap" gives BASE_TO_CAP,
        /// while "base_to_cap", an absent attribute or "Unknown" give UNKNOWN.
        /// </summary>
        public PMITEXT_LINE_SPACING GetLineSpacingMode()
        {
            XmlAttribute xa = this.TextStyleNode.Attributes["LineSpacingMode"];
            PMITEXT_LINE_SPACING line_mode = PMITEXT_LINE_SPACING.UNKNOWN;

            if (xa != null)
            {
                switch (xa.Value)
                {
                    case "Base_To_Base":
                        line_mode = PMITEXT_LINE_SPACING.BASE_TO_BASE;
                        break;
                    case "Base_To_Cap":
                        line_mode = PMITEXT_LINE_SPACING.BASE_TO_CAP;
                        break;
                    case "Bottom_To_Top":
                        line_mode = PMITEXT_LINE_SPACING.BOTTOM_TO_TOP;
                        break;
                    case "Unknown":
                        line_mode = PMITEXT_LINE_SPACING.UNKNOWN;

                        break;
                    default:
                        line_mode = PMITEXT_LINE_SPACING.UNKNOWN;

                        break;
                }
            }
            return line_mode;
        }

        /// <summary>
        /// Unlike most getters, this one reads a LineThickness child element rather than an
        /// attribute, and it reports the result as text plus a type tag through two out parameters.
        /// Both outputs are assigned before any lookup, so with no such child the caller gets an
        /// empty string and VARIANT.
        /// </summary>
        public void GetLineThickness(out string thicknessValue,out VALUE_TYPE ValType)
        {
            thicknessValue = string.Empty;
            ValType = VALUE_TYPE.VARIANT;
            // A bare name in SelectSingleNode matches the first direct child element with that
            // name; deeper descendants of the same name are not searched.
            XmlNode fnd = this.TextStyleNode.SelectSingleNode("LineThickness");
            if (fnd != null)
            {
                XmlAttribute xa = fnd.Attributes["Value"];
                XmlAttribute vta = fnd.Attributes["VALUE_TYPE"];
                // The VALUE_TYPE attribute decides how Value is read. The type is handed back to
                // the caller in every case, not only for enumerators.
                ValType = DRARINIXTreeNode.PROPERTY_STR.GetPropertyValueType(vta.Value);
                // For an enumerator, Value goes through PMIEntityItemNode.GetThicknessType and the
                // caller receives the name of the resulting LINE_THICKNESS value (or its number,
                // if it matches no named member) instead of the raw attribute text.
                if (ValType == VALUE_TYPE.ENUMERATOR)
                {
                    LINE_THICKNESS val;
                    val= PMIEntityItemNode.GetThicknessType(xa.Value);
                    thicknessValue = val.ToString();
                    // Returning here keeps the raw-text assignment below from overwriting the
                    // converted name.
                    return;
                }
                // Every value type other than ENUMERATOR passes the attribute text through
                // untouched.
                thicknessValue = xa.Value;
            }
        }

        /// <summary>
        /// "None" is a real value here: it gives NONE, which is distinct from the UNKNOWN returned
        /// for absent or unrecognized text. "Horizontal_Vertical" gives HORIZONTAL_VERTICAL, and
        /// the match is case-sensitive.
        /// </summary>
        public PMITEXT_MIRRORING GetMirroringType()
        {
            XmlAttribute xa = this.TextStyleNode.Attributes["MirroringType"];
            PMITEXT_MIRRORING mirr_type = PMITEXT_MIRRORING.UNKNOWN;

            if (xa != null)
            {
                switch (xa.Value)
                {
                    case "Horizontal":
                        mirr_type = PMITEXT_MIRRORING.HORIZONTAL;
                        break;
                    case "Horizontal_Vertical":
                        mirr_type = PMITEXT_MIRRORING.HORIZONTAL_VERTICAL;
                        break;
                    case "Vertical":
                        mirr_type = PMITEXT_MIRRORING.VERTICAL;
                        break;
                    case "None":
                        mirr_type = PMITEXT_MIRRORING.NONE;
                        break;
                    case "Unknown":
                        mirr_type = PMITEXT_MIRRORING.UNKNOWN;
                        break;
                    default:
                        mirr_type = PMITEXT_MIRRORING.UNKNOWN;
                        break;
                }
            }
            return mirr_type;
        }

        /// <summary>
        /// Reads SlantAngle as a number. It is stored apart from LetteringAngle, and each getter
        /// reads only its own attribute.
        /// </summary>
        public double GetSlantAngle()
        {
            double dRet = 0;
            XmlAttribute xa = this.TextStyleNode.Attributes["SlantAngle"];

            if (xa != null)
            {
                dRet = XMLUtil.ParseCoordinate(xa.Value);
            }
            return dRet;
        }

        /// <summary>
        /// Two-level lookup: the esSubScript child must exist and must carry an Offset attribute. A
        /// miss at either level gives 0.
        /// </summary>
        public double GetSubscriptOffset()
        {
            double dRet = 0;
            XmlNode thisNode = this.TextStyleNode.SelectSingleNode("esSubScript");

            if (thisNode != null)
            {
                XmlAttribute xa = thisNode.Attributes["Offset"];

                if (xa != null)
                {
                    dRet = XMLUtil.ParseCoordinate(xa.Value);
                }
            }
            return dRet;
        }

        /// <summary>
        /// Uses the same esSubScript child as GetSubscriptOffset but reads Size. Offset and Size
        /// are independent, so one can be present without the other.
        /// </summary>
        public double GetSubScriptSize()
        {
            double dRet = 0;
            XmlNode thisNode = this.TextStyleNode.SelectSingleNode("esSubScript");

            if (thisNode != null)
            {
                XmlAttribute xa = thisNode.Attributes["Size"];

                if (xa != null)
                {
                    dRet = XMLUtil.ParseCoordinate(xa.Value);
                }
            }
            return dRet;
        }

        /// <summary>
        /// Mirrors GetSubscriptOffset on the esSuperScript child. A missing child or a missing
        /// Offset gives 0.
        /// </summary>
        public double GetSuperScriptOffset()
        {
            double dRet = 0;
            XmlNode thisNode = this.TextStyleNode.SelectSingleNode("esSuperScript");

            if (thisNode != null)
            {
                XmlAttribute xa = thisNode.Attributes["Offset"];

                if (xa != null)
                {
                    dRet = XMLUtil.ParseCoordinate(xa.Value);
                }
            }
            return dRet;
        }

        /// <summary>
        /// Reads Size from esSuperScript and returns 0 when either the child or the attribute is
        /// absent.
        /// </summary>
        public double GetSuperScriptSize()
        {
            double dRet = 0;
            XmlNode thisNode = this.TextStyleNode.SelectSingleNode("esSuperScript");

            if (thisNode != null)
            {
                XmlAttribute xa = thisNode.Attributes["Size"];

                if (xa != null)
                {
                    dRet = XMLUtil.ParseCoordinate(xa.Value);
                }
            }
            return dRet;
        }

        /// <summary>
        /// Builds a fresh PMITextSize. When esTextSize is missing, the default-constructed object
        /// is returned with neither its unit nor its size set from the XML.
        /// </summary>
        public PMITextSize GetTextSize()
        {
            PMITextSize txt_sz = new PMITextSize();
            XmlNode tnode = this.TextStyleNode.SelectSingleNode("esTextSize");

            if (tnode != null)
            {
                XmlAttribute unit_att = tnode.Attributes["Unit"];
                PMITEXTSIZE_UNIT unit_type = PMITEXTSIZE_UNIT.UNKNOWN;

                // Case-sensitive match on the Unit attribute of esTextSize. "Model" gives MODEL
                // and "Point" gives POINT, and any other text gives UNKNOWN.
                switch (unit_att.Value)
                {
                    case "Model":
                        unit_type = PMITEXTSIZE_UNIT.MODEL;
                        break;
                    case "Point":
                        unit_type = PMITEXTSIZE_UNIT.POINT;
                        break;
                    // Both spellings give RATIO_OF_SCREEN_SIZE. SetTextSize writes only
                    // "Ratio_Of_Screen_Size", so a read followed by a write rewrites the first
                    // spelling as the second.
                    case "Ration_Of_Screen_Size":
                    case "Ratio_Of_Screen_Size":
                        unit_type = PMITEXTSIZE_UNIT.RATIO_OF_SCREEN_SIZE;
                        break;
                    default:
                        unit_type = PMITEXTSIZE_UNIT.UNKNOWN;
                        break;
                }

                txt_sz.enumTextUnit = unit_type;
                // The size is taken from the esTextSize child's own Size attribute, not from the
                // style element's attributes.
                txt_sz.TextSize = XMLUtil.ParseCoordinate(tnode.Attributes["Size"].Value);
            }
            return txt_sz;
        }

        /// <summary>
        /// Case-sensitive mapping of VerticalJustificationType. "Middle" gives MIDDLE, and an
        /// absent attribute, "Unknown" or any other text gives UNKNOWN.
        /// </summary>
        public PMITEXT_VER_JUSTIFICATION GetVerticalJustificationType()
        {
            PMITEXT_VER_JUSTIFICATION ver_just = PMITEXT_VER_JUSTIFICATION.UNKNOWN;
            XmlAttribute xa = this.TextStyleNode.Attributes["VerticalJustificationType"];

            if (xa != null)
            {
                switch (xa.Value)
                {
                    case "Bottom":
                        ver_just = PMITEXT_VER_JUSTIFICATION.BOTTOM;
                        break;
                    case "Middle":
                        ver_just = PMITEXT_VER_JUSTIFICATION.MIDDLE;
                        break;
                    case "Top":
                        ver_just = PMITEXT_VER_JUSTIFICATION.TOP;
                        break;
                    case "Unknown":
                        ver_just = PMITEXT_VER_JUSTIFICATION.UNKNOWN;
                        break;
                    default:
                        ver_just = PMITEXT_VER_JUSTIFICATION.UNKNOWN;
                        break;
                }
            }
            return ver_just;
        }

        /// <summary>
        /// Reads WrappingWidth on its own. The Wrapping flag that IsTextWrapped reads is a separate
        /// attribute on another node, and neither getter looks at the other.
        /// </summary>
        public double GetWrappingWidth()
        {
            double dRet = 0;
            XmlAttribute xa = this.TextStyleNode.Attributes["WrappingWidth"];

            if (xa != null)
            {
                dRet = XMLUtil.ParseCoordinate(xa.Value);
            }
            return dRet;
        }

        /// <summary>
        /// Format flags share the esTextFormatProperty child. A missing child or a missing Bold
        /// attribute gives UNKNOWN without calling PMIUtilities.GetPMIBoolType; otherwise the
        /// attribute text is passed to that helper as is.
        /// </summary>
        public PMIBOOLTYPE IsBold()
        {
            PMIBOOLTYPE bType = PMIBOOLTYPE.UNKNOWN;
            // The child is looked up on every call rather than cached, so a child that is added to
            // or replaced in the document after construction is still found.
            XmlNode fnode = TextStyleNode.SelectSingleNode("esTextFormatProperty");

            if (fnode != null)
            {
                XmlAttribute xa = fnode.Attributes["Bold"];

                if (xa != null)
                {
                    bType = PMIUtilities.GetPMIBoolType(xa.Value);
                }
            }
            return bType;
        }

        /// <summary>
        /// Same lookup as IsBold, reading the Italic attribute of esTextFormatProperty.
        /// </summary>
        public PMIBOOLTYPE IsItalic()
        {
            PMIBOOLTYPE bType = PMIBOOLTYPE.UNKNOWN;
            XmlNode fnode = TextStyleNode.SelectSingleNode("esTextFormatProperty");

            if (fnode != null)
            {
                XmlAttribute xa = fnode.Attributes["Italic"];

                if (xa != null)
                {
                    bType = PMIUtilities.GetPMIBoolType(xa.Value);
                }
            }
            return bType;
        }

        /// <summary>
        /// The attribute is named "Kerning", the same one SetKerning writes. The result is UNKNOWN
        /// when the attribute or its parent child is absent.
        /// </summary>
        public PMIBOOLTYPE IsKerningApplied()
        {
            PMIBOOLTYPE bType = PMIBOOLTYPE.UNKNOWN;
            XmlNode fnode = TextStyleNode.SelectSingleNode("esTextFormatProperty");

            if (fnode != null)
            {
                XmlAttribute xa = fnode.Attributes["Kerning"];

                if (xa != null)
                {
                    bType = PMIUtilities.GetPMIBoolType(xa.Value);
                }
            }
            return bType;
        }

        /// <summary>
        /// Reads the OverLine attribute of esTextFormatProperty, which SetOverLine writes.
        /// </summary>
        public PMIBOOLTYPE IsOverLine()
        {
            PMIBOOLTYPE bType = PMIBOOLTYPE.UNKNOWN;
            XmlNode fnode = TextStyleNode.SelectSingleNode("esTextFormatProperty");

            if (fnode != null)
            {
                XmlAttribute xa = fnode.Attributes["OverLine"];

                if (xa != null)
                {
                    bType = PMIUtilities.GetPMIBoolType(xa.Value);
                }
            }
            return bType;
        }

        /// <summary>
        /// Reads StrikeThrough from esTextFormatProperty. An absent node or attribute leaves the
        /// result at UNKNOWN.
        /// </summary>
        public PMIBOOLTYPE IsStrikeThrough()
        {
            PMIBOOLTYPE bType = PMIBOOLTYPE.UNKNOWN;
            XmlNode fnode = TextStyleNode.SelectSingleNode("esTextFormatProperty");

            if (fnode != null)
            {
                XmlAttribute xa = fnode.Attributes["StrikeThrough"];

                if (xa != null)
                {
                    bType = PMIUtilities.GetPMIBoolType(xa.Value);
                }
            }
            return bType;
        }

        /// <summary>
        /// The flag is the inner text of esSubScript, not an attribute. InnerText joins the text of
        /// all descendants, so text inside any nested child is included in what GetPMIBoolType
        /// receives.
        /// </summary>
        public PMIBOOLTYPE IsSubScript()
        {
            PMIBOOLTYPE bType = PMIBOOLTYPE.UNKNOWN;
            XmlNode tnode = this.TextStyleNode.SelectSingleNode("esSubScript");

            if (tnode != null)
            {
                bType = PMIUtilities.GetPMIBoolType(tnode.InnerText);
            }

            return bType;
        }

        /// <summary>
        /// Reads the superscript flag from the inner text of esSuperScript. An absent element gives
        /// UNKNOWN.
        /// </summary>
        public PMIBOOLTYPE IsSuperScripted()
        {
            PMIBOOLTYPE bType = PMIBOOLTYPE.UNKNOWN;
            XmlNode tnode = this.TextStyleNode.SelectSingleNode("esSuperScript");

            if (tnode != null)
            {
                bType = PMIUtilities.GetPMIBoolType(tnode.InnerText);
            }

            return bType;
        }

        /// <summary>
        /// The flag is stored as the Wrapping attribute of esTextFormatProperty, apart from the
        /// numeric WrappingWidth on the style element.
        /// </summary>
        public PMIBOOLTYPE IsTextWrapped()
        {
            PMIBOOLTYPE bType = PMIBOOLTYPE.UNKNOWN;
            XmlNode fnode = TextStyleNode.SelectSingleNode("esTextFormatProperty");

            if (fnode != null)
            {
                XmlAttribute xa = fnode.Attributes["Wrapping"];

                if (xa != null)
                {
                    bType = PMIUtilities.GetPMIBoolType(xa.Value);
                }
            }
            return bType;
        }

        /// <summary>
        /// Reads UnderLine from esTextFormatProperty, the attribute SetUnderLine writes.
        /// </summary>
        public PMIBOOLTYPE IsUnderLine()
        {
            PMIBOOLTYPE bType = PMIBOOLTYPE.UNKNOWN;
            XmlNode fnode = TextStyleNode.SelectSingleNode("esTextFormatProperty");

            if (fnode != null)
            {
                XmlAttribute xa = fnode.Attributes["UnderLine"];

                if (xa != null)
                {
                    bType = PMIUtilities.GetPMIBoolType(xa.Value);
                }
            }
            return bType;
        }

        /// <summary>
        /// The attribute is named "UnitsDisplay", the same name SetUnitsDisplay writes.
        /// </summary>
        public PMIBOOLTYPE IsUnitsDisplayed()
        {
            PMIBOOLTYPE bType = PMIBOOLTYPE.UNKNOWN;
            XmlNode fnode = TextStyleNode.SelectSingleNode("esTextFormatProperty");

            if (fnode != null)
            {
                XmlAttribute xa = fnode.Attributes["UnitsDisplay"];

                if (xa != null)
                {
                    bType = PMIUtilities.GetPMIBoolType(xa.Value);
                }
            }
            return bType;
        }

        /// <summary>
        /// Reads VariablePitch from esTextFormatProperty. With the node or attribute absent the
        /// result stays UNKNOWN.
        /// </summary>
        public PMIBOOLTYPE IsVariablePitch()
        {
            PMIBOOLTYPE bType = PMIBOOLTYPE.UNKNOWN;
            XmlNode fnode = TextStyleNode.SelectSingleNode("esTextFormatProperty");

            if (fnode != null)
            {
                XmlAttribute xa = fnode.Attributes["VariablePitch"];

                if (xa != null)
                {
                    bType = PMIUtilities.GetPMIBoolType(xa.Value);
                }
            }
            return bType;
        }

        /// <summary>
        /// Case-sensitive mapping of TextPath to a direction. For example, "Up" gives UP, while
        /// "up", "Unknown" or an absent attribute give UNKNOWN.
        /// </summary>
        public PMITEXTPATH_DIRECTION GetTextPath()
        {
            PMITEXTPATH_DIRECTION txtpath = PMITEXTPATH_DIRECTION.UNKNOWN;
            XmlAttribute xa = this.TextStyleNode.Attributes["TextPath"];

            if (xa != null)
            {
                switch (xa.Value)
                {
                    case "Left":
                        txtpath = PMITEXTPATH_DIRECTION.LEFT;
                        break;
                    case "Right":
                        txtpath = PMITEXTPATH_DIRECTION.RIGHT;
                        break;
                    case "Up":
                        txtpath = PMITEXTPATH_DIRECTION.UP;
                        break;
                    case "Down":
                        txtpath = PMITEXTPATH_DIRECTION.DOWN;
                        break;
                    case "Unknown":
                        txtpath = PMITEXTPATH_DIRECTION.UNKNOWN;
                        break;
                    default:
                        txtpath = PMITEXTPATH_DIRECTION.UNKNOWN;
                        break;
                }
            }
            return txtpath;
        }

        public void SetTextPath(PMITEXTPATH_DIRECTION TextPathDirection_in)
        {
        }

        /// <summary>
        /// Writes only when AspectRatio already exists. Otherwise the call has no effect and
        /// GetAspectRatio keeps returning 0.
        /// </summary>
        public void SetAspectRatio(double AspectRatio_in)
        {
            XmlAttribute xa = this.TextStyleNode.Attributes["AspectRatio"];

            if (xa != null)
            {
                // The invariant culture keeps "." as the decimal separator. For example, 1.25 is
                // written as "1.25" even under a culture that would write "1,25".
                xa.Value = AspectRatio_in.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Maps each PMIBOOLTYPE member to fixed text. PMIFALSE and NO, and likewise PMITRUE and
        /// YES, are written as different strings, so the XML keeps the distinction.
        /// </summary>
        public void SetBold(PMIBOOLTYPE IsBold_in)
        {
            XmlNode fnode = TextStyleNode.SelectSingleNode("esTextFormatProperty");

            // Nothing is written when esTextFormatProperty is missing.
            if (fnode != null)
            {
                XmlAttribute xa = fnode.Attributes["Bold"];
                switch (IsBold_in)
                {
                    case PMIBOOLTYPE.PMIFALSE:
                        xa.Value = "PmiFalse";
                        break;
                    case PMIBOOLTYPE.NO:
                        xa.Value = "No";
                        break;
                    case PMIBOOLTYPE.PMITRUE:
                        xa.Value = "PmiTrue";
                        break;
                    case PMIBOOLTYPE.UNDEF:
                        xa.Value = "Undef";
                        break;
                    case PMIBOOLTYPE.UNKNOWN:
                        xa.Value = "Unknown";
                        break;
                    case PMIBOOLTYPE.YES:
                        xa.Value = "Yes";
                        break;
                    // Values outside the listed members are written as "Unknown", the same text as
                    // the UNKNOWN member.
                    default:
                        xa.Value = "Unknown";
                        break;
                }
            }
        }

        /// <summary>
        /// Overwrites CharSpacing in invariant-culture form, and only when the attribute is already
        /// on the element.
        /// </summary>
        public void SetCharSpacing(double CharSpacing_in)
        {
            XmlAttribute xa = this.TextStyleNode.Attributes["CharSpacing"];

            if (xa != null)
            {
                xa.Value = CharSpacing_in.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Overwrites Color as one string in red, green, blue order and writes nothing when the
        /// attribute is absent. For example, Red 0.2, Green 0.5 and Blue 1 become "0.2 0.5 1".
        /// </summary>
        public void SetColor(DRARINIXColor Color_in)
        {
            XmlAttribute xa = this.TextStyleNode.Attributes["Color"];

            if (xa != null)
            {
                // Each component is written in the invariant culture, which GetColor reads first,
                // so the text reads back under any culture.
                string sVal = Color_in.Red.ToString(CultureInfo.InvariantCulture) + " " + Color_in.Green.ToString(CultureInfo.InvariantCulture) + " " + Color_in.Blue.ToString(CultureInfo.InvariantCulture);
                xa.Value = sVal;
            }
        }

        /// <summary>
        /// Takes a pointer to a byte string, which GeneralUtility.GetStringFromUTF8EncodedBytes
        /// turns into text. The pointer is only read when Font exists, so with no attribute the
        /// bytes are never touched.
        /// </summary>
        public unsafe void SetFont(sbyte* FontName_in)
        {
            XmlAttribute xa = this.TextStyleNode.Attributes["Font"];

            if (xa != null)
            {
                string sFontName = GeneralUtility.GetStringFromUTF8EncodedBytes(FontName_in);
                xa.Value =  sFontName;
            }
        }

        /// <summary>
        /// Writes the same strings that GetHorizontalJustificationType matches. For example,
        /// LEFT_RIGHT is written as "Left_Right" and reads back as LEFT_RIGHT.
        /// </summary>
        public void SetHorizontalJustificationType(PMITEXT_HOR_JUSTIFICATION HorizontalJustification_in)
        {
            XmlAttribute xa = this.TextStyleNode.Attributes["HorizontalJustificationType"];

            if (xa != null)
            {
                switch (HorizontalJustification_in)
                {
                    case PMITEXT_HOR_JUSTIFICATION.CENTER:
                        xa.Value = "Center";
                        break;
                    case PMITEXT_HOR_JUSTIFICATION.LEFT:
                        xa.Value = "Left";
                        break;
                    case PMITEXT_HOR_JUSTIFICATION.LEFT_RIGHT:
                        xa.Value = "Left_Right";
                        break;
                    case PMITEXT_HOR_JUSTIFICATION.RIGHT:
                        xa.Value = "Right";
                        break;
                    case PMITEXT_HOR_JUSTIFICATION.UNKNOWN:
                        xa.Value = "Unknown";
                        break;
                    default:
                        xa.Value = "Unknown";
                        break;
                }
                
            }
        }

        /// <summary>
        /// Same mapping as SetBold, applied to the Italic attribute of esTextFormatProperty.
        /// Nothing is written when that child is missing.
        /// </summary>
        public void SetItalic(PMIBOOLTYPE IsItalic_in)
        {
            XmlNode fnode = TextStyleNode.SelectSingleNode("esTextFormatProperty");

            if (fnode != null)
            {
                XmlAttribute xa = fnode.Attributes["Italic"];
                switch (IsItalic_in)
                {
                    case PMIBOOLTYPE.PMIFALSE:
                        xa.Value = "PmiFalse";
                        break;
                    case PMIBOOLTYPE.NO:
                        xa.Value = "No";
                        break;
                    case PMIBOOLTYPE.PMITRUE:
                        xa.Value = "PmiTrue";
                        break;
                    case PMIBOOLTYPE.UNDEF:
                        xa.Value = "Undef";
                        break;
                    case PMIBOOLTYPE.UNKNOWN:
                        xa.Value = "Unknown";
                        break;
                    case PMIBOOLTYPE.YES:
                        xa.Value = "Yes";
                        break;
                    default:
                        xa.Value = "Unknown";
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the Kerning attribute that IsKerningApplied reads, using the same member-to-text
        /// table as the other flag setters.
        /// </summary>
        public void SetKerning(PMIBOOLTYPE IsKerning_in)
        {
            XmlNode fnode = TextStyleNode.SelectSingleNode("esTextFormatProperty");

            if (fnode != null)
            {
                XmlAttribute xa = fnode.Attributes["Kerning"];
                switch (IsKerning_in)
                {
                    case PMIBOOLTYPE.PMIFALSE:
                        xa.Value = "PmiFalse";
                        break;
                    case PMIBOOLTYPE.NO:
                        xa.Value = "No";
                        break;
                    case PMIBOOLTYPE.PMITRUE:
                        xa.Value = "PmiTrue";
                        break;
                    case PMIBOOLTYPE.UNDEF:
                        xa.Value = "Undef";
                        break;
                    case PMIBOOLTYPE.UNKNOWN:
                        xa.Value = "Unknown";
                        break;
                    case PMIBOOLTYPE.YES:
                        xa.Value = "Yes";
                        break;
                    default:
                        xa.Value = "Unknown";
                        break;
                }
            }
        }

        /// <summary>
        /// Overwrites LetteringAngle in invariant-culture form when the attribute exists. The
        /// number is written as given, with no unit conversion.
        /// </summary>
        public void SetLetteringAngle(double LetteringAngle_in)
        {
            XmlAttribute xa = this.TextStyleNode.Attributes["LetteringAngle"];

            if (xa != null)
            {
                xa.Value = LetteringAngle_in.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Writes the spacing number only. The mode that says how it is measured is set separately
        /// through SetLineSpacingMode.
        /// </summary>
        public void SetLineSpacing(double LineSpacing_in)
        {
            XmlAttribute xa = this.TextStyleNode.Attributes["LineSpacing"];

            if (xa != null)
            {
                xa.Value = LineSpacing_in.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Writes the strings GetLineSpacingMode matches, so BASE_TO_BASE is written as
        /// "Base_To_Base" and reads back as BASE_TO_BASE.
        /// </summary>
        public void SetLineSpacingMode(PMITEXT_LINE_SPACING LineSpacingMode_in)
        {
            XmlAttribute xa = this.TextStyleNode.Attributes["LineSpacingMode"];

            if (xa != null)
            {
                switch (LineSpacingMode_in)
                {
                    case PMITEXT_LINE_SPACING.BASE_TO_BASE:
                        xa.Value = "Base_To_Base";
                        break;
                    case PMITEXT_LINE_SPACING.BASE_TO_CAP:
                        xa.Value = "Base_To_Cap";
                        break;
                    case PMITEXT_LINE_SPACING.BOTTOM_TO_TOP:
                        xa.Value = "Bottom_To_Top";
                        break;
                    case PMITEXT_LINE_SPACING.UNKNOWN:
                        xa.Value = "Unknown";
                        break;
                    default:
                        xa.Value = "Unknown";
                        break;
                }
            }
        }
        
        public unsafe void SetLineThickness(sbyte* type, VALUE_TYPE valtype)
        {
            XmlAttribute xa = this.TextStyleNode.Attributes["LineThickness"];
        }

        /// <summary>
        /// NONE is written as "None", which reads back as NONE rather than UNKNOWN. Values outside
        /// the listed members are written as "Unknown".
        /// </summary>
        public void SetMirroringType(PMITEXT_MIRRORING Mirroring_in)
        {
            XmlAttribute xa = this.TextStyleNode.Attributes["MirroringType"];

            if (xa != null)
            {
                switch (Mirroring_in)
                {
                    case PMITEXT_MIRRORING.HORIZONTAL:
                        xa.Value = "Horizontal";
                        break;
                    case PMITEXT_MIRRORING.HORIZONTAL_VERTICAL:
                        xa.Value = "Horizontal_Vertical";
                        break;
                    case PMITEXT_MIRRORING.VERTICAL:
                        xa.Value = "Vertical";
                        break;
                    case PMITEXT_MIRRORING.NONE:
                        xa.Value = "None";
                        break;
                    case PMITEXT_MIRRORING.UNKNOWN:
                        xa.Value = "Unknown";
                        break;
                    default:
                        xa.Value = "Unknown";
                        break;
                }
            }
        }

        /// <summary>
        /// Same flag table as SetBold, written to the OverLine attribute of esTextFormatProperty.
        /// </summary>
        public void SetOverLine(PMIBOOLTYPE IsOverLine_in)
        {
            XmlNode fnode = TextStyleNode.SelectSingleNode("esTextFormatProperty");

            if (fnode != null)
            {
                XmlAttribute xa = fnode.Attributes["OverLine"];
                switch (IsOverLine_in)
                {
                    case PMIBOOLTYPE.PMIFALSE:
                        xa.Value = "PmiFalse";
                        break;
                    case PMIBOOLTYPE.NO:
                        xa.Value = "No";
                        break;
                    case PMIBOOLTYPE.PMITRUE:
                        xa.Value = "PmiTrue";
                        break;
                    case PMIBOOLTYPE.UNDEF:
                        xa.Value = "Undef";
                        break;
                    case PMIBOOLTYPE.UNKNOWN:
                        xa.Value = "Unknown";
                        break;
                    case PMIBOOLTYPE.YES:
                        xa.Value = "Yes";
                        break;
                    default:
                        xa.Value = "Unknown";
                        break;
                }
            }
        }

        /// <summary>
        /// Overwrites SlantAngle in invariant-culture form. LetteringAngle is a separate attribute
        /// and is left alone.
        /// </summary>
        public void SetSlantAngle(double Angle_in)
        {
            XmlAttribute xa = this.TextStyleNode.Attributes["SlantAngle"];

            if (xa != null)
            {
                xa.Value = Angle_in.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Writes StrikeThrough on esTextFormatProperty. Nothing is written when that child is
        /// missing.
        /// </summary>
        public void SetStrikeThrough(PMIBOOLTYPE IsStrikeThrough_in)
        {
            XmlNode fnode = TextStyleNode.SelectSingleNode("esTextFormatProperty");

            if (fnode != null)
            {
                XmlAttribute xa = fnode.Attributes["StrikeThrough"];
                switch (IsStrikeThrough_in)
                {
                    case PMIBOOLTYPE.PMIFALSE:
                        xa.Value = "PmiFalse";
                        break;
                    case PMIBOOLTYPE.NO:
                        xa.Value = "No";
                        break;
                    case PMIBOOLTYPE.PMITRUE:
                        xa.Value = "PmiTrue";
                        break;
                    case PMIBOOLTYPE.UNDEF:
                        xa.Value = "Undef";
                        break;
                    case PMIBOOLTYPE.UNKNOWN:
                        xa.Value = "Unknown";
                        break;
                    case PMIBOOLTYPE.YES:
                        xa.Value = "Yes";
                        break;
                    default:
                        xa.Value = "Unknown";
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the flag as the inner text of esSubScript. Setting InnerText replaces the
        /// element's child nodes with a single text node but keeps its attributes, so Offset and
        /// Size survive the write.
        /// </summary>
        public void SetSubScript(PMIBOOLTYPE IsSubScript_in)
        {
            XmlNode tnode = this.TextStyleNode.SelectSingleNode("esSubScript");

            if (tnode != null)
            {
                switch (IsSubScript_in)
                {
                    case PMIBOOLTYPE.PMIFALSE:
                        tnode.InnerText = "PmiFalse";
                        break;
                    case PMIBOOLTYPE.NO:
                        tnode.InnerText = "No";
                        break;
                    case PMIBOOLTYPE.PMITRUE:
                        tnode.InnerText = "PmiTrue";
                        break;
                    case PMIBOOLTYPE.UNDEF:
                        tnode.InnerText = "Undef";
                        break;
                    case PMIBOOLTYPE.UNKNOWN:
                        tnode.InnerText = "Unknown";
                        break;
                    case PMIBOOLTYPE.YES:
                        tnode.InnerText = "Yes";
                        break;
                    default:
                        tnode.InnerText = "Unknown";
                        break;
                }
            }
        }

        /// <summary>
        /// Overwrites Offset on esSubScript only when both the child and the attribute exist. The
        /// flag text is not changed.
        /// </summary>
        public void SetSubScriptOffset(double SubScriptOffset_in)
        {
            XmlNode tnode = this.TextStyleNode.SelectSingleNode("esSubScript");

            if (tnode != null)
            {
                XmlAttribute xa = tnode.Attributes["Offset"];

                if (xa != null)
                {
                    xa.Value = SubScriptOffset_in.ToString(CultureInfo.InvariantCulture);
                }
            }
        }

        /// <summary>
        /// Writes Size on esSubScript under the same two-level condition as SetSubScriptOffset.
        /// </summary>
        public void SetSubScriptSize(double SubScriptSize_in)
        {
            XmlNode tnode = this.TextStyleNode.SelectSingleNode("esSubScript");

            if (tnode != null)
            {
                XmlAttribute xa = tnode.Attributes["Size"];

                if (xa != null)
                {
                    xa.Value = SubScriptSize_in.ToString(CultureInfo.InvariantCulture);
                }
            }
        }

        /// <summary>
        /// Replaces the child nodes of esSuperScript with the flag text. Its Offset and Size
        /// attributes are kept.
        /// </summary>
        public void SetSuperScript(PMIBOOLTYPE IsSuperScript_in)
        {
            XmlNode tnode = this.TextStyleNode.SelectSingleNode("esSuperScript");

            if (tnode != null)
            {
                switch (IsSuperScript_in)
                {
                    case PMIBOOLTYPE.PMIFALSE:
                        tnode.InnerText = "PmiFalse";
                        break;
                    case PMIBOOLTYPE.NO:
                        tnode.InnerText = "No";
                        break;
                    case PMIBOOLTYPE.PMITRUE:
                        tnode.InnerText = "PmiTrue";
                        break;
                    case PMIBOOLTYPE.UNDEF:
                        tnode.InnerText = "Undef";
                        break;
                    case PMIBOOLTYPE.UNKNOWN:
                        tnode.InnerText = "Unknown";
                        break;
                    case PMIBOOLTYPE.YES:
                        tnode.InnerText = "Yes";
                        break;
                    default:
                        tnode.InnerText = "Unknown";
                        break;
                }
            }
        }

        /// <summary>
        /// Overwrites Offset on esSuperScript only when both the child and the attribute exist.
        /// </summary>
        public void SetSuperScriptOffset(double SuperScriptOffset_in)
        {
            XmlNode tnode = this.TextStyleNode.SelectSingleNode("esSuperScript");

            if (tnode != null)
            {
                XmlAttribute xa = tnode.Attributes["Offset"];

                if (xa != null)
                {
                    xa.Value = SuperScriptOffset_in.ToString(CultureInfo.InvariantCulture);
                }
            }
        }

        /// <summary>
        /// Writes Size on esSuperScript in invariant-culture form, under the same two-level
        /// condition.
        /// </summary>
        public void SetSuperScriptSize(double SuperScriptSize_in)
        {
            XmlNode tnode = this.TextStyleNode.SelectSingleNode("esSuperScript");

            if (tnode != null)
            {
                XmlAttribute xa = tnode.Attributes["Size"];

                if (xa != null)
                {
                    xa.Value = SuperScriptSize_in.ToString(CultureInfo.InvariantCulture);
                }
            }
        }

        /// <summary>
        /// Writes the unit and then the size onto esTextSize. When the child is missing, neither is
        /// written.
        /// </summary>
        public void SetTextSize(PMITextSize TextSize_in)
        {
            XmlNode tnode = this.TextStyleNode.SelectSingleNode("esTextSize");

            if (tnode != null)
            {
                XmlAttribute xa = tnode.Attributes["Unit"];

                switch (TextSize_in.enumTextUnit)
                {
                    case PMITEXTSIZE_UNIT.MODEL:
                        xa.Value = "Model";
                        break;
                    case PMITEXTSIZE_UNIT.POINT:
                        xa.Value = "Point";
                        break;
                    case PMITEXTSIZE_UNIT.RATIO_OF_SCREEN_SIZE:
                        // Only this spelling is ever written, although GetTextSize also accepts
                        // "Ration_Of_Screen_Size".
                        xa.Value = "Ratio_Of_Screen_Size";
                        break;
                    case PMITEXTSIZE_UNIT.UNKNOWN:
                        xa.Value = "Unknown";
                        break;
                    default:
                        xa.Value = "Unknown";
                        break;
                }

                // The same variable is reused for the Size attribute, and the size is written
                // after the unit.
                xa = tnode.Attributes["Size"];
                // Invariant culture writes, for example, 3.5 as "3.5", the form the Color and
                // angle setters also use.
                xa.Value = TextSize_in.TextSize.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Same flag table as SetBold, written to the UnderLine attribute of esTextFormatProperty.
        /// </summary>
        public void SetUnderLine(PMIBOOLTYPE IsUnderLine_in)
        {
            XmlNode fnode = TextStyleNode.SelectSingleNode("esTextFormatProperty");

            if (fnode != null)
            {
                XmlAttribute xa = fnode.Attributes["UnderLine"];
                switch (IsUnderLine_in)
                {
                    case PMIBOOLTYPE.PMIFALSE:
                        xa.Value = "PmiFalse";
                        break;
                    case PMIBOOLTYPE.NO:
                        xa.Value = "No";
                        break;
                    case PMIBOOLTYPE.PMITRUE:
                        xa.Value = "PmiTrue";
                        break;
                    case PMIBOOLTYPE.UNDEF:
                        xa.Value = "Undef";
                        break;
                    case PMIBOOLTYPE.UNKNOWN:
                        xa.Value = "Unknown";
                        break;
                    case PMIBOOLTYPE.YES:
                        xa.Value = "Yes";
                        break;
                    default:
                        xa.Value = "Unknown";
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the UnitsDisplay attribute that IsUnitsDisplayed reads. Nothing is written
        /// without esTextFormatProperty.
        /// </summary>
        public void SetUnitsDisplay(PMIBOOLTYPE IsUnitsDisplayed_in)
        {
            XmlNode fnode = TextStyleNode.SelectSingleNode("esTextFormatProperty");

            if (fnode != null)
            {
                XmlAttribute xa = fnode.Attributes["UnitsDisplay"];
                switch (IsUnitsDisplayed_in)
                {
                    case PMIBOOLTYPE.PMIFALSE:
                        xa.Value = "PmiFalse";
                        break;
                    case PMIBOOLTYPE.NO:
                        xa.Value = "No";
                        break;
                    case PMIBOOLTYPE.PMITRUE:
                        xa.Value = "PmiTrue";
                        break;
                    case PMIBOOLTYPE.UNDEF:
                        xa.Value = "Undef";
                        break;
                    case PMIBOOLTYPE.UNKNOWN:
                        xa.Value = "Unknown";
                        break;
                    case PMIBOOLTYPE.YES:
                        xa.Value = "Yes";
                        break;
                    default:
                        xa.Value = "Unknown";
                        break;
                }
            }
        }

        /// <summary>
        /// Same flag table as SetBold, written to the VariablePitch attribute of
        /// esTextFormatProperty.
        /// </summary>
        public void SetVariablePitch(PMIBOOLTYPE IsVariablePitch_in)
        {
            XmlNode fnode = TextStyleNode.SelectSingleNode("esTextFormatProperty");

            if (fnode != null)
            {
                XmlAttribute xa = fnode.Attributes["VariablePitch"];
                switch (IsVariablePitch_in)
                {
                    case PMIBOOLTYPE.PMIFALSE:
                        xa.Value = "PmiFalse";
                        break;
                    case PMIBOOLTYPE.NO:
                        xa.Value = "No";
                        break;
                    case PMIBOOLTYPE.PMITRUE:
                        xa.Value = "PmiTrue";
                        break;
                    case PMIBOOLTYPE.UNDEF:
                        xa.Value = "Undef";
                        break;
                    case PMIBOOLTYPE.UNKNOWN:
                        xa.Value = "Unknown";
                        break;
                    case PMIBOOLTYPE.YES:
                        xa.Value = "Yes";
                        break;
                    default:
                        xa.Value = "Unknown";
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the strings GetVerticalJustificationType matches. For example, MIDDLE is written
        /// as "Middle" and reads back as MIDDLE.
        /// </summary>
        public void SetVerticalJustificationType(PMITEXT_VER_JUSTIFICATION VerticalJustification_in)
        {
            XmlAttribute xa = this.TextStyleNode.Attributes["VerticalJustificationType"];

            if (xa != null)
            {
                switch (VerticalJustification_in)
                {
                    case PMITEXT_VER_JUSTIFICATION.BOTTOM:
                        xa.Value = "Bottom";
                        break;
                    case PMITEXT_VER_JUSTIFICATION.MIDDLE:
                        xa.Value = "Middle";
                        break;
                    case PMITEXT_VER_JUSTIFICATION.TOP:
                        xa.Value = "Top";
                        break;
                    case PMITEXT_VER_JUSTIFICATION.UNKNOWN:
                        xa.Value = "Unknown";
                        break;
                    default:
                        xa.Value = "Unknown";
                        break;
                }
            }
        }

        /// <summary>
        /// Sets only the Wrapping flag. The width keeps its stored value and is changed separately
        /// through SetWrappingWidth.
        /// </summary>
        public void SetWrapping(PMIBOOLTYPE IsTextWrapped_in)
        {
            XmlNode fnode = TextStyleNode.SelectSingleNode("esTextFormatProperty");

            if (fnode != null)
            {
                XmlAttribute xa = fnode.Attributes["Wrapping"];
                switch (IsTextWrapped_in)
                {
                    case PMIBOOLTYPE.PMIFALSE:
                        xa.Value = "PmiFalse";
                        break;
                    case PMIBOOLTYPE.NO:
                        xa.Value = "No";
                        break;
                    case PMIBOOLTYPE.PMITRUE:
                        xa.Value = "PmiTrue";
                        break;
                    case PMIBOOLTYPE.UNDEF:
                        xa.Value = "Undef";
                        break;
                    case PMIBOOLTYPE.UNKNOWN:
                        xa.Value = "Unknown";
                        break;
                    case PMIBOOLTYPE.YES:
                        xa.Value = "Yes";
                        break;
                    default:
                        xa.Value = "Unknown";
                        break;
                }
            }
        }

        /// <summary>
        /// Overwrites WrappingWidth when present. The Wrapping flag on esTextFormatProperty is not
        /// touched.
        /// </summary>
        public void SetWrappingWidth(double WrappingWidth_in)
        {
            XmlAttribute xa = this.TextStyleNode.Attributes["WrappingWidth"];

            if (xa != null)
            {
                xa.Value = WrappingWidth_in.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Explicit interface member that forwards to the public SetFont, so a call through
        /// IPMITextStyle and a call through the class both run the same code.
        /// </summary>
        unsafe void IPMITextStyle.SetFont(sbyte* FontName_in)
        {
            SetFont(FontName_in);
        }

        unsafe void IPMITextStyle.SetLineThickness(sbyte* Value_in, VALUE_TYPE ValueType_in)
        {
            SetLineThickness(Value_in, ValueType_in);
        }
    }
}
