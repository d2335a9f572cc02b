/*
 * Wraps an XML element that describes an annular target and exposes its inner diameter, outer
 * diameter and planarity as typed values. It reads and writes the element's attributes directly,
 * so every change lands in the underlying XML document. Getters fall back to defaults when an
 * attribute is absent. Setters only overwrite attributes that already exist and never create one.
 * Planarity is stored as one of six upper-case words, and two mirrored switch statements translate
 * it to and from the PMIBOOLTYPE enum, so a value written by SetPlanar reads back unchanged
 * through IsPlanar.
 */
using System;

using System.Xml;

namespace DRARINIX.MelveTor.PMI
{
    public class PMIAnnularTargetDefinition : PMITargetDefinition, UnifiedInterop.IPMIAnnularTargetDefinition
    {
        /// <summary>
        /// This is the wrapped element. Every member reads it without a null check, so the
        /// constructor must be given a non-null node.
        /// </summary>
        private System.Xml.XmlNode AnnualarTargetDefNode = null;
        public PMIAnnularTargetDefinition(System.Xml.XmlNode AnnualTargetDefNode_in)
        {
            this.AnnualarTargetDefNode = AnnualTargetDefNode_in;
        }

        /// <summary>
        /// Returns 0.0 when the InnerDiameter attribute is missing; otherwise
        /// XMLUtil.ParseCoordinate converts the attribute text. GetOuterDiameter below works the
        /// same way for OuterDiameter.
        /// </summary>
        public double GetInnerDiameter()
        {
            double dia = 0.0;
            System.Xml.XmlAttribute InnerDiaAttribute = this.AnnualarTargetDefNode.Attributes["InnerDiameter"];
            if(InnerDiaAttribute != null)
            {
                dia = XMLUtil.ParseCoordinate(InnerDiaAttribute.Value);
            }
            
            return dia;
        }

        public double GetOuterDiameter()
        {
            double dia = 0.0;
            System.Xml.XmlAttribute OuterDiaAttribute = this.AnnualarTargetDefNode.Attributes["OuterDiameter"];
            if (OuterDiaAttribute != null)
            {
                dia = XMLUtil.ParseCoordinate(OuterDiaAttribute.Value);
            }
           
            return dia;
        }

        /// <summary>
        /// Matching is exact and case-sensitive. An attribute of "yes", or any unlisted word, falls
        /// to the default branch and yields UNKNOWN, as does a missing attribute, so UNKNOWN cannot
        /// tell an absent value from an unrecognised one.
        /// </summary>
        public UnifiedInterop.PMIBOOLTYPE IsPlanar()
        {
            UnifiedInterop.PMIBOOLTYPE retVal = UnifiedInterop.PMIBOOLTYPE.UNKNOWN;
            System.Xml.XmlAttribute PlanarAttribute = this.AnnualarTargetDefNode.Attributes["IsPlanar"];
            if(PlanarAttribute != null)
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
        /// On an element without InnerDiameter this call does nothing, and later reads still return
        /// 0.0. SetOuterDiameter behaves the same way for OuterDiameter.
        /// </summary>
        public void SetInnerDiameter(double Diameter_in)
        {
            System.Xml.XmlAttribute InnerDiaAttribute = this.AnnualarTargetDefNode.Attributes["InnerDiameter"];
            if (InnerDiaAttribute != null)
            {
                InnerDiaAttribute.Value = Diameter_in.ToString();
            }
        }

        public void SetOuterDiameter(double Diameter_in)
        {
            System.Xml.XmlAttribute OuterDiaAttribute = this.AnnualarTargetDefNode.Attributes["OuterDiameter"];
            if (OuterDiaAttribute != null)
            {
                OuterDiaAttribute.Value = Diameter_in.ToString();
            }
        }

        /// <summary>
        /// Each enum value is written as the exact word IsPlanar matches, so PMIFALSE, for example,
        /// is stored as "PMIFALSE" and read back as PMIFALSE. Any value outside the listed members
        /// is stored as "UNKNOWN".
        /// </summary>
        public void SetPlanar(UnifiedInterop.PMIBOOLTYPE IsPlanar_in)
        {
            System.Xml.XmlAttribute PlanarAttribute = this.AnnualarTargetDefNode.Attributes["IsPlanar"];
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
