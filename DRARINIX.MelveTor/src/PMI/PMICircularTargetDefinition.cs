/*
 * Wraps an XML element that describes a circular target and exposes its diameter and planarity,
 * reading and writing the element's attributes directly. A missing Diameter reads as 0.0, and a
 * missing or unrecognised IsPlanar reads as UNKNOWN. Setters only overwrite attributes that are
 * already present. SetPlanar writes the same six words that IsPlanar accepts, so planarity
 * round-trips through the XML unchanged.
 */
using System;

using System.Xml;

namespace DRARINIX.MelveTor.PMI
{
    public class PMICircularTargetDefinition : PMITargetDefinition, UnifiedInterop.IPMICircularTargetDefinition
    {
        /// <summary>
        /// The members below never null-check this field, so the constructor needs a non-null node.
        /// </summary>
        private XmlNode CircularTargetDefNode = null;
        public PMICircularTargetDefinition(XmlNode CircularTargetDefNode_in)
        {
            this.CircularTargetDefNode = CircularTargetDefNode_in;
        }
        /// <summary>
        /// Returns 0.0 when Diameter is absent; otherwise XMLUtil.ParseCoordinate converts the
        /// attribute text.
        /// </summary>
        public double GetDiameter()
        {
            double dia = 0.0;
            System.Xml.XmlAttribute DiameterAttribute = this.CircularTargetDefNode.Attributes["Diameter"];
            if (DiameterAttribute != null)
            {
                dia = XMLUtil.ParseCoordinate(DiameterAttribute.Value);
            }

            return dia;
        }

        /// <summary>
        /// Matching is exact and case-sensitive. "Yes" or an empty attribute falls to the default
        /// branch and gives UNKNOWN, the same result as a missing attribute.
        /// </summary>
        public UnifiedInterop.PMIBOOLTYPE IsPlanar()
        {
            UnifiedInterop.PMIBOOLTYPE retVal = UnifiedInterop.PMIBOOLTYPE.UNKNOWN;
            System.Xml.XmlAttribute PlanarAttribute = this.CircularTargetDefNode.Attributes["IsPlanar"];
            if (PlanarAttribute != null)
            {
                string value = PlanarAttribute.Value;
                switch (value)
                {
                    case "YES":
                        {
                            retVal = UnifiedInterop.PMIBOOLTYPE.YES;
                        }
                        break;
                    case "NO":
                        {
                            retVal = UnifiedInterop.PMIBOOLTYPE.NO;
                        }
                        break;
                    case "PMITRUE":
                        {
                            retVal = UnifiedInterop.PMIBOOLTYPE.PMITRUE;
                        }
                        break;
                    case "PMIFALSE":
                        {
                            retVal = UnifiedInterop.PMIBOOLTYPE.PMIFALSE;
                        }
                        break;
                    case "UNDEF":
                        {
                            retVal = UnifiedInterop.PMIBOOLTYPE.UNDEF;
                        }
                        break;
                    case "UNKNOWN":
                    default:
                        {
                            retVal = UnifiedInterop.PMIBOOLTYPE.UNKNOWN;
                        }
                        break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Has no effect if the element lacks a Diameter attribute, because the attribute is never
        /// created. GetDiameter would then keep returning 0.0.
        /// </summary>
        public void SetDiameter(double Diameter_in)
        {
            System.Xml.XmlAttribute DiameterAttribute = this.CircularTargetDefNode.Attributes["Diameter"];
            if (DiameterAttribute != null)
            {
                DiameterAttribute.Value = Diameter_in.ToString();
            }
        }

        /// <summary>
        /// UNDEF, for example, is stored as "UNDEF", which IsPlanar maps back to UNDEF. Enum values
        /// outside the named members are stored as "UNKNOWN".
        /// </summary>
        public void SetPlanar(UnifiedInterop.PMIBOOLTYPE IsPlanar_in)
        {
            System.Xml.XmlAttribute PlanarAttribute = this.CircularTargetDefNode.Attributes["IsPlanar"];
            if (PlanarAttribute != null)
            {
                string planarValue = string.Empty;
                switch (IsPlanar_in)
                {
                    case UnifiedInterop.PMIBOOLTYPE.YES:
                        {
                            planarValue = "YES";
                        }
                        break;
                    case UnifiedInterop.PMIBOOLTYPE.NO:
                        {
                            planarValue = "NO";
                        }
                        break;
                    case UnifiedInterop.PMIBOOLTYPE.PMITRUE:
                        {
                            planarValue = "PMITRUE";
                        }
                        break;
                    case UnifiedInterop.PMIBOOLTYPE.PMIFALSE:
                        {
                            planarValue = "PMIFALSE";
                        }
                        break;
                    case UnifiedInterop.PMIBOOLTYPE.UNDEF:
                        {
                            planarValue = "UNDEF";
                        }
                        break;
                    case UnifiedInterop.PMIBOOLTYPE.UNKNOWN:
                    default:
                        {
                            planarValue = "UNKNOWN";
                        }
                        break;
                }
                PlanarAttribute.Value = planarValue;
            }
        }
    }
}
