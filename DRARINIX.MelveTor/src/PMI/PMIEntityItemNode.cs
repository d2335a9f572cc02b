/*
 * Backs a tree display node for a PMI entity. Its getters and setters work on the object held in
 * OriginalDataObject, reading or changing attributes of the XML element that its GetEsDataXMLNode
 * returns. The setters only change attributes that already exist and never add new ones. The
 * static helpers translate line thickness between numeric codes, names and LINE_THICKNESS values,
 * GetLineThicknessValue turns it into a drawing width, and the bounding-box members add nothing.
 * Most members cast OriginalDataObject with as and then use it, so it must be a
 * PMIEntityItemObject.
 */
using System;
using System.Xml;
using DRARINIX;
using System.Collections.Specialized;
using UnifiedInterop;
using DRARINIX.MelveTor;
using DRARINIX.MelveTor.PMI;
using Infragistics.Win.UltraWinTree;
using System.Windows.Forms;
using Infragistics.Win;

namespace DRARINIX.MelveTor.PMI
{
    public class PMIEntityItemNode : DRARINIX.MelveTor.DisplayItemNode, UnifiedInterop.IPMIEntityItemNode
    {
        public PMIEntityItemNode()
        {

        }

        public PMIEntityItemNode(PMIEntityItemNode pmi)
        {

        }
        public string GetName()
        {
            // GetPropertyData fills sc by reference, and its first string is taken as the name; a
            // null or empty collection yields an empty string.
            StringCollection sc = new StringCollection();
            UnifiedInterop.VALUE_TYPE valueType = UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING;
            this.OriginalDataObject.GetPropertyData(UnifiedInterop.PROPERTY.NAME, ref sc, ref valueType);

            string userAssignedName = string.Empty;
            if (sc != null && sc.Count > 0)
            {
                userAssignedName = sc[0];
            }
            return userAssignedName;
        }

        public UnifiedInterop.DRARINIXColor GetColor()
        {
            return (this.OriginalDataObject as PMIEntityItemObject).GetColor();
        }
        public UnifiedInterop.PMIENTITYTYPE GetPMIEntityType()
        {
            PMIEntityItemObject pmio = this.OriginalDataObject as PMIEntityItemObject;
            XmlNode esDataNode = null;
            pmio.GetEsDataXMLNode(ref esDataNode);
            XmlAttribute pmiEntityTypeNode = null;

            if (esDataNode != null)
            {
                pmiEntityTypeNode = esDataNode.Attributes["esDataPMIEntityType"];
            }
            
            // Starts at GENERIC_NON_SEMANTIC, and the only recognised token,
            // "PmiGenericNonSemantic", maps to that same value. This getter therefore returns
            // GENERIC_NON_SEMANTIC whatever the attribute holds.
            UnifiedInterop.PMIENTITYTYPE pmiEntityType = UnifiedInterop.PMIENTITYTYPE.GENERIC_NON_SEMANTIC;

            if (pmiEntityTypeNode != null)
                if (pmiEntityTypeNode.Value == "PmiGenericNonSemantic")
                {
                    pmiEntityType = UnifiedInterop.PMIENTITYTYPE.GENERIC_NON_SEMANTIC;
                }
            
            return pmiEntityType;
        }

        public string GetPMIStandard()
        {
            PMIEntityItemObject pmio = this.OriginalDataObject as PMIEntityItemObject;
            XmlNode esDataNode = null;
            pmio.GetEsDataXMLNode(ref esDataNode);
            XmlAttribute standardTypeNode = null;

            if (esDataNode != null)
            {
                standardTypeNode = esDataNode.Attributes["esDataStandardType"];
            }
            // Returns the esDataStandardType text unchanged, or an empty string when the element
            // or the attribute is missing.
            string pmiStandard = string.Empty;

            if (standardTypeNode != null)
                pmiStandard = standardTypeNode.Value;

            return pmiStandard;
        }

        /// <summary>
        /// Turns a numeric code into a name: "1" gives "Normal", "2" "Thick", "3" "Thin" and
        /// anything else "Unknown". GetThicknessType accepts those names in turn.
        /// </summary>
        public static string GetThicknessTypeAsString(string thicknessType)
        {
            string LineThickness = string.Empty;
            switch (thicknessType)
            {
                case "1":
                    LineThickness = "Normal";
                    break;
                case "2":
                    LineThickness = "Thick";
                    break;
                case "3":
                    LineThickness = "Thin";
                    break;
                default:
                    LineThickness = "Unknown";
                    break;
            }
            return LineThickness;
        }
        /// <summary>
        /// Name matching is case-sensitive, and "Unknown" or any other text gives
        /// LINE_THICKNESS.UNKNOWN.
        /// </summary>
        public static UnifiedInterop.LINE_THICKNESS GetThicknessType(string type_in)
        {
            UnifiedInterop.LINE_THICKNESS thicknesstype = UnifiedInterop.LINE_THICKNESS.UNKNOWN;

            switch (type_in)
            {
                case "Normal":
                    thicknesstype = UnifiedInterop.LINE_THICKNESS.NORMAL;
                    break;
                case "Thick":
                    thicknesstype = UnifiedInterop.LINE_THICKNESS.THICK;
                    break;
                case "Thin":
                    thicknesstype = UnifiedInterop.LINE_THICKNESS.THIN;
                    break;
                default:
                    thicknesstype = UnifiedInterop.LINE_THICKNESS.UNKNOWN;
                    break;
            }
            return thicknesstype;
        }

        // Following method returns thickness value for PMI nodes
        public double GetLineThicknessValue(string thicknessVal, UnifiedInterop.VALUE_TYPE ValType)
        {
            double thickness = 0.0;
            // REAL text is parsed as a number, while ENUMERATOR text is looked up by name below.
            if (ValType == UnifiedInterop.VALUE_TYPE.REAL)
            {
                thickness = XMLUtil.ParseCoordinate(thicknessVal);
            }
            else if (ValType == UnifiedInterop.VALUE_TYPE.ENUMERATOR)
            {                
                // Normal maps to 1.2 and Thick to 1.4, while Thin and unrecognised names share the
                // width 1.
                switch (thicknessVal)
                {
                    case "Normal":
                        // 20.1-beta-1.9.14-ensPMIThickLine-Thick line
                        thickness = 1.2;
                        break;
                    case "Thick":
                        // 20.1-beta-1.9.14-ensPMIThickLine-Thicker line
                        thickness = 1.4;
                        break;
                    case "Thin":
                        thickness = 1;
                        break;
                    default:
                        thickness = 1;
                        break;
                }
            }
            else
            {
                // Default thickness value will be 1
                thickness = 1;
            }
            return thickness;
        }


        /// <summary>
        /// A PMI entity grows its bounding box while it is drawn, so there is nothing to compute
        /// apart from the display.
        /// </summary>
        public void DisplayBBoxComputationAlone()
        {
        }

        public DRARINIX.EnSuiteUIUtility.ENTITYTYPE GetEntityType(int nEntityID)
        {
            // Ignores nEntityID and always reports PMIITEM.
            return DRARINIX.EnSuiteUIUtility.ENTITYTYPE.PMIITEM;
        }

        /// <summary>
        /// PMI is annotation, not solid geometry, so it adds nothing to the box without wires.
        /// </summary>
        public void GetNodeBoundingBoxWithoutWire(ref DRARINIX.EnSuiteUIUtility.Box3D BBoxWithoutWire)
        {
        }

        /// <summary>
        /// Explicit interface implementation that forwards to the public SetPMIStandard, so
        /// interface calls and direct calls share one code path.
        /// </summary>
        unsafe void UnifiedInterop.IPMIEntityItemNode.SetPMIStandard(sbyte* PMIStandard_in)
        {
            this.SetPMIStandard(PMIStandard_in);
        }

        /// <summary>
        /// Rewrites an existing esDataPMIEntityType attribute only, and only for
        /// GENERIC_NON_SEMANTIC; other types and a missing attribute leave the XML unchanged.
        /// </summary>
        public void SetPMIEntityType(UnifiedInterop.PMIENTITYTYPE PMIType_in)
        {
            PMIEntityItemObject pmio = this.OriginalDataObject as PMIEntityItemObject;
            XmlNode esDataNode = null;
            pmio.GetEsDataXMLNode(ref esDataNode);
            if (esDataNode != null)
            {
                XmlAttribute pmiEntityTypeNode = esDataNode.Attributes["esDataPMIEntityType"];

                if (pmiEntityTypeNode != null)
                    if (PMIType_in == UnifiedInterop.PMIENTITYTYPE.GENERIC_NON_SEMANTIC)
                    {
                        pmiEntityTypeNode.Value = "PmiGenericNonSemantic";
                    }
            }
            return;
        }

        /// <summary>
        /// PMIStandard_in is converted from UTF-8 encoded bytes into a managed string before it
        /// replaces the esDataStandardType value. Nothing is written when the element or the
        /// attribute is missing.
        /// </summary>
        public unsafe void SetPMIStandard(sbyte* PMIStandard_in)
        {
            PMIEntityItemObject pmio = this.OriginalDataObject as PMIEntityItemObject;
            XmlNode esDataNode = null;
            pmio.GetEsDataXMLNode(ref esDataNode);

            if (esDataNode != null)
            {
                XmlAttribute standardTypeNode = esDataNode.Attributes["esDataStandardType"];
                if (standardTypeNode != null)
                {
                    string standardTypeStr = DRARINIX.EnSuiteUIUtility.GeneralUtility.GetStringFromUTF8EncodedBytes(PMIStandard_in);
                    standardTypeNode.Value = standardTypeStr;
                }
            }
            return;
        }
    }
}
