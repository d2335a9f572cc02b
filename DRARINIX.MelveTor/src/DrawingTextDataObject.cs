/*
 * Wraps a "DrawingTextData" XML element inside the data node held by the base data object, and
 * exposes a drawing text item's value, base point, anchor position and text style through getters
 * and setters. CreateESDataNode builds a new element skeleton whose attributes are all empty,
 * while SetEsDataXMLNode attaches to an element that already exists. One of the two must run
 * first, because every accessor goes through the cached DrawingTextDataNode field. Anchor enums
 * are stored as strings such as "Bottom_Left" and converted in both directions by paired switch
 * methods. The display font is built from the text style on first request and cached.
 */
using System;
using System.Xml;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using UnifiedInterop;
using DRARINIX.EnSuiteUIUtility;
using Infragistics.Win.UltraWinTree;
using DRARINIX.LorlaLio;
using DRARINIX.MelveTor.PMI;

namespace DRARINIX.MelveTor
{
    public class DrawingTextDataObject : DRARINIXDataObjects, DRARINIX.MelveTor.INodeDataObject
    {
        /// <summary>
        /// The "DrawingTextData" child of m_esDataNode. CreateESDataNode or SetEsDataXMLNode sets
        /// it, and DeleteNodeObjectData clears it. Accessors dereference it without a null check,
        /// so they throw NullReferenceException before either setter has run or after deletion.
        /// </summary>
        XmlNode DrawingTextDataNode;
        /// <summary>
        /// Display font built on the first call to GetDisplayFontHandle. It is assigned nowhere
        /// else in this class, so later edits to the text style do not change the handle returned.
        /// </summary>
        IEsFont m_cDispFontHandle;

        public DrawingTextDataObject()
            : base()
        {
          
        }

        #region DRARINIXDataObjects Members

        /// <summary>
        /// Relies on the base call having created m_esDataNode with an esDataType attribute. It
        /// then marks the node as drawing text, hangs a DrawingTextData skeleton under it and
        /// returns the outer node, not the new child.
        /// </summary>
        public override XmlNode CreateESDataNode(XmlDocument detailinfoDoc, int esId)
        {
            base.CreateESDataNode(detailinfoDoc, esId);

            m_esDataNode.Attributes["esDataType"].Value = "Drawing_Text_Data";
            XmlNode DrawingTextDataXmlNode = detailinfoDoc.CreateNode(XmlNodeType.Element, "DrawingTextData", null);
            m_esDataNode.AppendChild(DrawingTextDataXmlNode);
            CreateDrawingTextDataNode(DrawingTextDataXmlNode, detailinfoDoc);
            // The accessors never search for this child again, so this cached reference is the
            // only path they use to reach it.
            DrawingTextDataNode = DrawingTextDataXmlNode;
            return m_esDataNode;

        }

        /// <summary>
        /// Reads SheetName from the outer data node, not from DrawingTextData, and returns an empty
        /// string when the attribute is absent. CreateESDataNode in this class never adds that
        /// attribute.
        /// </summary>
        public string GetSheetName()
        {
            string sheetName = string.Empty;
            XmlAttribute attrSheetName = m_esDataNode.Attributes["SheetName"];
            if (attrSheetName != null)
            {
                sheetName = attrSheetName.Value;
            }
            return sheetName;
        }

        /// <summary>
        /// Converts the stored text style into a font handle once, caches it and returns the same
        /// instance on every later call.
        /// </summary>
        public IEsFont GetDisplayFontHandle()
        {
            if (m_cDispFontHandle == null)
            {
                //get font info
                IPMITextStyle textStyle = GetTextStyle();
                string font = textStyle.GetFont();
                DRARINIXColor color = textStyle.GetColor();
                // Both PMITRUE and YES count as set. Every other enum value leaves the flag false.
                bool bBold = textStyle.IsBold() == PMIBOOLTYPE.PMITRUE || textStyle.IsBold() == PMIBOOLTYPE.YES;
                bool bItalic = textStyle.IsItalic() == PMIBOOLTYPE.PMITRUE || textStyle.IsItalic() == PMIBOOLTYPE.YES;
                bool bOverLine = textStyle.IsOverLine() == PMIBOOLTYPE.PMITRUE || textStyle.IsOverLine() == PMIBOOLTYPE.YES;
                bool bStikeThrough = textStyle.IsStrikeThrough() == PMIBOOLTYPE.PMITRUE || textStyle.IsStrikeThrough() == PMIBOOLTYPE.YES;
                bool bUnderLine = textStyle.IsUnderLine() == PMIBOOLTYPE.PMITRUE || textStyle.IsUnderLine() == PMIBOOLTYPE.YES;
                PMITextSize textSize = textStyle.GetTextSize();
                double fontSize = textSize.TextSize;

                // A null or empty font name falls back to a fixed face, so the handler always
                // receives a name.
                if (string.IsNullOrEmpty(font))
                {
                    font = "Microsoft Sans Serif";
                }
                DRARINIXFontHandler fontHandle = null;
                bool bIsDisplay = true;
                // FontStyle.Regular is zero, so unset flags add nothing to the OR. For example,
                // bold plus underline gives Bold | Underline.
                FontStyle fontStyle = (bBold ? FontStyle.Bold : FontStyle.Regular) | (bItalic ? FontStyle.Italic : FontStyle.Regular) |
                    (bStikeThrough ? FontStyle.Strikeout : FontStyle.Regular) | (bUnderLine ? FontStyle.Underline : FontStyle.Regular);
                // POINT sizes are multiplied by 900, so 10 becomes 9000. Every other unit is
                // multiplied by 0.3528 * 0.7 = 0.24696, so 10 becomes 2.4696.
                if (textSize.enumTextUnit == PMITEXTSIZE_UNIT.POINT)
                {
                    fontHandle = new DRARINIXFontHandler(font, fontSize * 900, fontStyle, false, bIsDisplay);
                }
                else
                {
                    fontHandle = new DRARINIXFontHandler(font, fontSize * 0.3528 * 0.7, fontStyle, false, bIsDisplay);
                }

                // Colour goes to the handler as RGBA floats, with alpha fixed at 1.0.
                fontHandle.SetDisplayColor(new float[] { (float)color.Red, (float)color.Green, (float)color.Blue, 1.0F });
                m_cDispFontHandle = fontHandle;
            }
            return m_cDispFontHandle;
        }

        /// <summary>
        /// Adds empty Value and BasePoint attributes, an AnchorPosition child with empty
        /// AnchorLine, AnchorElement and AnchorType attributes, and an attribute-less TextStyle
        /// child. The setters depend on these attributes existing: SetText and SetBasePoint quietly
        /// skip a missing one, while SetAnchorPosition indexes them directly. CreateTextStyle later
        /// replaces the bare TextStyle with a fully populated one.
        /// </summary>
        public void CreateDrawingTextDataNode(XmlNode DrawingTextDataXmlNode, XmlDocument detailinfoDoc)
        {

            XmlAttribute attrValue = detailinfoDoc.CreateAttribute("Value");
            DrawingTextDataXmlNode.Attributes.Append(attrValue);

            XmlAttribute attrBasePoint = detailinfoDoc.CreateAttribute("BasePoint");
            DrawingTextDataXmlNode.Attributes.Append(attrBasePoint);

            XmlNode anchorPositioneNode = detailinfoDoc.CreateNode(XmlNodeType.Element, "AnchorPosition", null);
            DrawingTextDataXmlNode.AppendChild(anchorPositioneNode);
            XmlAttribute attrAnchorLine = detailinfoDoc.CreateAttribute("AnchorLine");
            anchorPositioneNode.Attributes.Append(attrAnchorLine);
            XmlAttribute attrAnchorElement = detailinfoDoc.CreateAttribute("AnchorElement");
            anchorPositioneNode.Attributes.Append(attrAnchorElement);
            XmlAttribute attrAnchorType = detailinfoDoc.CreateAttribute("AnchorType");
            anchorPositioneNode.Attributes.Append(attrAnchorType);

            XmlNode textStyleNode = detailinfoDoc.CreateNode(XmlNodeType.Element, "TextStyle", null);
            DrawingTextDataXmlNode.AppendChild(textStyleNode);
        }

        //
        // Summary:
        //     Retrieves information about the type of contents in the node.
        //
        // Returns:
        //     The node type.
        public UnifiedInterop.NODETYPE GetNodeType()
        {
            // Constant tag that lets node-handling code recognise this object as drawing text
            // data.
            return UnifiedInterop.NODETYPE.DRAWING_TEXT_DATA;
        }
        #endregion

        /// <summary>
        /// Attaches to an existing data node. If that node has no DrawingTextData child, the field
        /// becomes null and the later accessors throw.
        /// </summary>
        public override void SetEsDataXMLNode(XmlNode esDataNode)
        {
            base.SetEsDataXMLNode(esDataNode);

            DrawingTextDataNode = m_esDataNode.SelectSingleNode("DrawingTextData");
        }
        /// <summary>
        /// Returns a default-constructed PMIAnchorPosition when the AnchorPosition child is
        /// missing. When the child exists, all three attributes must exist too, because reading
        /// Value on a missing one throws. The empty strings of a fresh skeleton map to UNKNOWN
        /// through the switch defaults.
        /// </summary>
        public UnifiedInterop.PMIAnchorPosition GetAnchorPosition()
        {
            XmlNode anchorPositioneNode = DrawingTextDataNode.SelectSingleNode("AnchorPosition");
            UnifiedInterop.PMIAnchorPosition anchorPosition = new UnifiedInterop.PMIAnchorPosition();
            if (anchorPositioneNode != null)
            {
                XmlAttribute attrAnchorLine = anchorPositioneNode.Attributes["AnchorLine"];
                XmlAttribute attrAnchorElement = anchorPositioneNode.Attributes["AnchorElement"];
                XmlAttribute attrAnchorType = anchorPositioneNode.Attributes["AnchorType"];
                anchorPosition.enumAnchorType = GetPMIAnchorTpe(attrAnchorType.Value);
                anchorPosition.enumAnchorLine = GetPMIAnchorLine(attrAnchorLine.Value);
                anchorPosition.enumAnchorElement = GetPMIAnchorElement(attrAnchorElement.Value);
            }
            return anchorPosition;
        }

        /// <summary>
        /// Case-sensitive exact match that inverts SetAnchorType. For example, "Top_Left" gives
        /// TOP_LEFT, while "top_left", an empty string or the written "Unknown" all give UNKNOWN.
        /// </summary>
        public UnifiedInterop.PMIANCHORTYPE GetPMIAnchorTpe(string AnchorType)
        {
            UnifiedInterop.PMIANCHORTYPE anchorType = PMIANCHORTYPE.UNKNOWN;
            switch (AnchorType)
            {
                case "Bottom_Center":
                    {
                        anchorType = PMIANCHORTYPE.BOTTOM_CENTER;
                        break;
                    }
                case "Bottom_Left":
                    {
                        anchorType = PMIANCHORTYPE.BOTTOM_LEFT;
                        break;
                    }
                case "Bottom_Right":
                    {
                        anchorType = PMIANCHORTYPE.BOTTOM_RIGHT;
                        break;
                    }
                case "Middle_Center":
                    {
                        anchorType = PMIANCHORTYPE.MIDDLE_CENTER;
                        break;
                    }
                case "Middle_Left":
                    {
                        anchorType = PMIANCHORTYPE.MIDDLE_LEFT;
                        break;
                    }
                case "Middle_Right":
                    {
                        anchorType = PMIANCHORTYPE.MIDDLE_RIGHT;
                        break;
                    }
                case "Top_Center":
                    {
                        anchorType = PMIANCHORTYPE.TOP_CENTER;
                        break;
                    }
                case "Top_Left":
                    {
                        anchorType = PMIANCHORTYPE.TOP_LEFT;
                        break;
                    }
                case "Top_Right":
                    {
                        anchorType = PMIANCHORTYPE.TOP_RIGHT;
                        break;
                    }
                default:
                    {
                        anchorType = PMIANCHORTYPE.UNKNOWN;
                        break;
                    }

            }
            return anchorType;
        }

        /// <summary>
        /// Inverse of SetAnchorLine. "None" maps to NONE, which stays distinct from UNKNOWN, the
        /// result for any unmatched string.
        /// </summary>
        private PMIANCHORLINE GetPMIAnchorLine(string AnchorLine)
        {
            PMIANCHORLINE  anchorLine = PMIANCHORLINE.UNKNOWN;
            switch (AnchorLine)
            {
                case "Base":
                    {
                        anchorLine = PMIANCHORLINE.BASE;
                        break;
                    }
                case "Bottom":
                    {
                        anchorLine = PMIANCHORLINE.BOTTOM;
                        break;
                    }
                case "Cap":
                    {
                        anchorLine = PMIANCHORLINE.CAP;
                        break;
                    }
                case "None":
                    {
                        anchorLine = PMIANCHORLINE.NONE;
                        break;
                    }
                case "Top":
                    {
                        anchorLine = PMIANCHORLINE.TOP;
                        break;
                    }
                default:
                    {
                        anchorLine = PMIANCHORLINE.UNKNOWN;
                        break;
                    }
            }
            return anchorLine;
        }

        /// <summary>
        /// Inverse of SetAnchorElement. Only "Frame", "Symbol" and "Text" are recognised, with
        /// exact case, and anything else gives UNKNOWN.
        /// </summary>
        public UnifiedInterop.PMIANCHORELEMENT GetPMIAnchorElement(string AnchorElement)
        {
            UnifiedInterop.PMIANCHORELEMENT anchorElement = PMIANCHORELEMENT.UNKNOWN;
            switch (AnchorElement)
            {
                case "Frame":
                    {
                        anchorElement = PMIANCHORELEMENT.FRAME;
                        break;
                    }
                case "Symbol":
                    {
                        anchorElement = PMIANCHORELEMENT.SYMBOL;
                        break;
                    }
                case "Text":
                    {
                        anchorElement = PMIANCHORELEMENT.TEXT;
                        break;
                    }
                default:
                    {
                        anchorElement = PMIANCHORELEMENT.UNKNOWN;
                        break;
                    }
            }
            return anchorElement;
        }

        /// <summary>
        /// Parses the BasePoint string, in the space-separated form SetBasePoint writes, into
        /// doubles and copies only the first two. The caller's array needs at least two slots, and
        /// a stored third coordinate is dropped. For example, "1.5 2 0" fills {1.5, 2}.
        /// </summary>
        public void GetBasePoint(double[] BasePoint_out)
        {
            double[] basePoint = XMLUtil.GetDoublesFromString(DrawingTextDataNode.Attributes["BasePoint"].Value);
            BasePoint_out[0] = basePoint[0];
            BasePoint_out[1] = basePoint[1];
        }

        /// <summary>
        /// Returns the Value attribute, which is an empty string on a freshly created skeleton
        /// until SetText runs.
        /// </summary>
        public String GetText()
        {
           return DrawingTextDataNode.Attributes["Value"].Value;
        }

        /// <summary>
        /// Builds a new PMITextStyle wrapper around the current TextStyle element on each call. It
        /// returns null when there is no such element.
        /// </summary>
        public IPMITextStyle GetTextStyle()
        {
            XmlNode textStyleNode = DrawingTextDataNode.SelectSingleNode("TextStyle");
            IPMITextStyle ipmiTextStype = null;
            if (textStyleNode != null)
            {
                ipmiTextStype = new PMITextStyle(textStyleNode);
            }
            return ipmiTextStype;
        }

        internal void DeleteNodeObjectData()
        {
            // After this, every accessor throws until CreateESDataNode or SetEsDataXMLNode runs
            // again. The cached font handle is kept.
            DrawingTextDataNode = null;

            ClearData();
        }

        /// <summary>
        /// Decodes the native UTF-8 bytes into a string and stores it in Value. Nothing is written
        /// if the Value attribute is missing.
        /// </summary>
        public unsafe void SetText(sbyte* Text_in)
        {
            string displayValue = GeneralUtility.GetStringFromUTF8EncodedBytes(Text_in);
            XmlAttribute attrValue = DrawingTextDataNode.Attributes["Value"];
            if (attrValue != null)
            {
                attrValue.Value = displayValue;
            }
        }

        /// <summary>
        /// Converts each enum through the string mappers below, so GetAnchorPosition reads back the
        /// same values. Nothing is written when AnchorPosition is missing, but a missing attribute
        /// on an existing child throws.
        /// </summary>
        public void SetAnchorPosition(UnifiedInterop.PMIAnchorPosition AnchorPosition_in)
        {
            XmlNode anchorPositioneNode = DrawingTextDataNode.SelectSingleNode("AnchorPosition");
            if (anchorPositioneNode != null)
            {
                
                anchorPositioneNode.Attributes["AnchorLine"].Value = SetAnchorLine(AnchorPosition_in.enumAnchorLine);
                anchorPositioneNode.Attributes["AnchorElement"].Value = SetAnchorElement(AnchorPosition_in.enumAnchorElement);
                anchorPositioneNode.Attributes["AnchorType"].Value = SetAnchorType(AnchorPosition_in.enumAnchorType);
            }
        }

        /// <summary>
        /// Inverse of GetPMIAnchorLine. UNKNOWN and any value not listed are written as "Unknown",
        /// which reads back as UNKNOWN.
        /// </summary>
        private string SetAnchorLine(PMIANCHORLINE AnchorLineType)
        {
            string anchorLine = string.Empty;
            switch (AnchorLineType)
            {
                case PMIANCHORLINE.BASE:
                    {
                        anchorLine = "Base";
                        break;
                    }
                case PMIANCHORLINE.BOTTOM:
                    {
                        anchorLine = "Bottom";
                        break;
                    }
                case PMIANCHORLINE.CAP:
                    {
                        anchorLine = "Cap";
                        break;
                    }
                case PMIANCHORLINE.TOP:
                    {
                        anchorLine = "Top";
                        break;
                    }
                case PMIANCHORLINE.NONE:
                    {
                        anchorLine = "None";
                        break;
                    }
                case PMIANCHORLINE.UNKNOWN:
                default:
                    {
                        anchorLine = "Unknown";
                        break;
                    }
            }

            return anchorLine;
        }

        /// <summary>
        /// Inverse of GetPMIAnchorElement. The local variable holds the element name, and UNKNOWN
        /// or any unlisted value is written as "Unknown".
        /// </summary>
        private string SetAnchorElement(PMIANCHORELEMENT AnchorElementType)
        {
            string anchorLine = string.Empty;
            switch (AnchorElementType)
            {
                case PMIANCHORELEMENT.FRAME:
                    {
                        anchorLine = "Frame";
                        break;
                    }
                case PMIANCHORELEMENT.SYMBOL:
                    {
                        anchorLine = "Symbol";
                        break;
                    }
                case PMIANCHORELEMENT.TEXT:
                    {
                        anchorLine = "Text";
                        break;
                    }
                case PMIANCHORELEMENT.UNKNOWN:
                default:
                    {
                        anchorLine = "Unknown";
                        break;
                    }
            }

            return anchorLine;
        }

        /// <summary>
        /// Inverse of GetPMIAnchorTpe. For example, MIDDLE_RIGHT is written as "Middle_Right" and
        /// reads back as MIDDLE_RIGHT, and an unlisted value is written as "Unknown".
        /// </summary>
        private string SetAnchorType(UnifiedInterop.PMIANCHORTYPE Type_in)
        {
            string type = string.Empty;
            switch (Type_in)
            {
                case PMIANCHORTYPE.BOTTOM_CENTER:
                    {
                        type = "Bottom_Center";
                        break;
                    }
                case PMIANCHORTYPE.BOTTOM_LEFT:
                    {
                        type = "Bottom_Left";
                        break;
                    }
                case PMIANCHORTYPE.BOTTOM_RIGHT:
                    {
                        type = "Bottom_Right";
                        break;
                    }
                case PMIANCHORTYPE.MIDDLE_CENTER:
                    {
                        type = "Middle_Center";
                        break;
                    }
                case PMIANCHORTYPE.MIDDLE_LEFT:
                    {
                        type = "Middle_Left";
                        break;
                    }
                case PMIANCHORTYPE.MIDDLE_RIGHT:
                    {
                        type = "Middle_Right";
                        break;
                    }
                case PMIANCHORTYPE.TOP_CENTER:
                    {
                        type = "Top_Center";
                        break;
                    }
                case PMIANCHORTYPE.TOP_LEFT:
                    {
                        type = "Top_Left";
                        break;
                    }
                case PMIANCHORTYPE.TOP_RIGHT:
                    {
                        type = "Top_Right";
                        break;
                    }

                case PMIANCHORTYPE.UNKNOWN:
                default:
                    {
                        type = "Unknown";
                        break;
                    }
            }

            return type;            
        }

        /// <summary>
        /// Joins every coordinate with single spaces, so {1.5, 2, 0} becomes "1.5 2 0". Each number
        /// uses double.ToString(), which formats with the current culture. A null array or a
        /// missing attribute leaves the stored value unchanged, and an empty array writes an empty
        /// string.
        /// </summary>
        public void SetBasePoint(double[] BasePoint_in)
        {
            XmlAttribute attrBasePoint = DrawingTextDataNode.Attributes["BasePoint"];
            if (attrBasePoint != null && BasePoint_in != null)
            {
                String BasePointValue = String.Empty;
                for (int i = 0; i < BasePoint_in.Length; i ++)
                {
                    if (i != 0)
                    {
                        BasePointValue += " ";
                    }
                        
                    BasePointValue += BasePoint_in[i].ToString();
                }
                attrBasePoint.Value = BasePointValue;
            }
        }

        /// <summary>
        /// Builds a TextStyle element whose attributes all exist but are empty, with esTextSize,
        /// esSubScript, esSuperScript and esTextFormatProperty children, and wraps it in
        /// PMITextStyle. It then puts the element under DrawingTextData, so any earlier style
        /// values are discarded. DetailInfoDocument must own DrawingTextDataNode, because
        /// ReplaceChild and AppendChild throw ArgumentException for a node created by another
        /// document.
        /// </summary>
        public IPMITextStyle CreateTextStyle(XmlDocument DetailInfoDocument)
        {
            XmlNode tectStyleNode = DetailInfoDocument.CreateNode(XmlNodeType.Element, "TextStyle", null);
            XmlAttribute attrAspectRatio = DetailInfoDocument.CreateAttribute("AspectRatio");
            tectStyleNode.Attributes.Append(attrAspectRatio);
            XmlAttribute attrColor = DetailInfoDocument.CreateAttribute("Color");
            tectStyleNode.Attributes.Append(attrColor);
            XmlAttribute attrCharSpacing = DetailInfoDocument.CreateAttribute("CharSpacing");
            tectStyleNode.Attributes.Append(attrCharSpacing);
            XmlAttribute attrFont = DetailInfoDocument.CreateAttribute("Font");
            tectStyleNode.Attributes.Append(attrFont);
            XmlAttribute attrHorizontalJustificationType = DetailInfoDocument.CreateAttribute("HorizontalJustificationType");
            tectStyleNode.Attributes.Append(attrHorizontalJustificationType);
            XmlAttribute attrLetteringAngle = DetailInfoDocument.CreateAttribute("LetteringAngle");
            tectStyleNode.Attributes.Append(attrLetteringAngle);
            XmlAttribute attrLineSpacing = DetailInfoDocument.CreateAttribute("LineSpacing");
            tectStyleNode.Attributes.Append(attrLineSpacing);
            XmlAttribute attrLineSpacingMode = DetailInfoDocument.CreateAttribute("LineSpacingMode");
            tectStyleNode.Attributes.Append(attrLineSpacingMode);
            XmlAttribute attrLineThickness = DetailInfoDocument.CreateAttribute("LineThickness");
            tectStyleNode.Attributes.Append(attrLineThickness);
            XmlAttribute attrMirroringType = DetailInfoDocument.CreateAttribute("MirroringType");
            tectStyleNode.Attributes.Append(attrMirroringType);
            XmlAttribute attrSlantAngle = DetailInfoDocument.CreateAttribute("SlantAngle");
            tectStyleNode.Attributes.Append(attrSlantAngle);
            XmlAttribute attrVerticalJustificationType = DetailInfoDocument.CreateAttribute("VerticalJustificationType");
            tectStyleNode.Attributes.Append(attrVerticalJustificationType);
            XmlAttribute attrWrappingWidth = DetailInfoDocument.CreateAttribute("WrappingWidth");
            tectStyleNode.Attributes.Append(attrWrappingWidth);

            XmlNode esTextSizeNode = DetailInfoDocument.CreateNode(XmlNodeType.Element, "esTextSize", null);
            XmlAttribute attrSize = DetailInfoDocument.CreateAttribute("Size");
            esTextSizeNode.Attributes.Append(attrSize);
            XmlAttribute attrUnit = DetailInfoDocument.CreateAttribute("Unit");
            esTextSizeNode.Attributes.Append(attrUnit);
            tectStyleNode.AppendChild(esTextSizeNode);

            XmlNode esSubScriptNode = DetailInfoDocument.CreateNode(XmlNodeType.Element, "esSubScript", null);
            XmlAttribute attrSize1 = DetailInfoDocument.CreateAttribute("Size");
            esSubScriptNode.Attributes.Append(attrSize1);
            XmlAttribute attrOffset = DetailInfoDocument.CreateAttribute("Offset");
            esSubScriptNode.Attributes.Append(attrOffset);
            tectStyleNode.AppendChild(esSubScriptNode);

            XmlNode esSuperScriptNode = DetailInfoDocument.CreateNode(XmlNodeType.Element, "esSuperScript", null);
            XmlAttribute attrSize2 = DetailInfoDocument.CreateAttribute("Size");
            esSuperScriptNode.Attributes.Append(attrSize2);
            XmlAttribute attrOffset2 = DetailInfoDocument.CreateAttribute("Offset");
            esSuperScriptNode.Attributes.Append(attrOffset2);
            tectStyleNode.AppendChild(esSuperScriptNode);

            XmlNode esTextFormatPorpertyNode = DetailInfoDocument.CreateNode(XmlNodeType.Element, "esTextFormatProperty", null);
            XmlAttribute attrBold = DetailInfoDocument.CreateAttribute("Bold");
            esTextFormatPorpertyNode.Attributes.Append(attrBold);
            XmlAttribute attrItalic = DetailInfoDocument.CreateAttribute("Italic");
            esTextFormatPorpertyNode.Attributes.Append(attrItalic);
            XmlAttribute attrUnderLine = DetailInfoDocument.CreateAttribute("UnderLine");
            esTextFormatPorpertyNode.Attributes.Append(attrUnderLine);
            XmlAttribute attrOverLine = DetailInfoDocument.CreateAttribute("OverLine");
            esTextFormatPorpertyNode.Attributes.Append(attrOverLine);
            XmlAttribute attrStrikeThrough = DetailInfoDocument.CreateAttribute("StrikeThrough");
            esTextFormatPorpertyNode.Attributes.Append(attrStrikeThrough);
            XmlAttribute attrKerning = DetailInfoDocument.CreateAttribute("Kerning");
            esTextFormatPorpertyNode.Attributes.Append(attrKerning);
            XmlAttribute attrVariablePitch = DetailInfoDocument.CreateAttribute("VariablePitch");
            esTextFormatPorpertyNode.Attributes.Append(attrVariablePitch);
            XmlAttribute attrWrapping = DetailInfoDocument.CreateAttribute("Wrapping");
            esTextFormatPorpertyNode.Attributes.Append(attrWrapping);
            XmlAttribute attrUnitsDisplay = DetailInfoDocument.CreateAttribute("UnitsDisplay");
            esTextFormatPorpertyNode.Attributes.Append(attrUnitsDisplay);
            tectStyleNode.AppendChild(esTextFormatPorpertyNode);

            PMITextStyle ipmiTextStype = new PMITextStyle(tectStyleNode);

            // Replacing instead of appending keeps a single TextStyle child, since GetTextStyle
            // reads only the first match from SelectSingleNode.
            XmlNode preTectStyleNode = DrawingTextDataNode.SelectSingleNode("TextStyle");
            if (preTectStyleNode != null)
            {
                DrawingTextDataNode.ReplaceChild(tectStyleNode, preTectStyleNode);
            }
            else
            {
                DrawingTextDataNode.AppendChild(tectStyleNode);
            }
            return ipmiTextStype;

        }
    }
}
