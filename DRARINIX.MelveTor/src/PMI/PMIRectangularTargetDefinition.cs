/*
 * Wraps a rectangular target definition XML node and reads and writes its Height, Width and
 * IsPlanar attributes in place through the interop interface. Getters fall back to 0 or UNKNOWN
 * when an attribute is missing, and setters change only attributes that already exist, never
 * adding them.
 */
using System;

namespace DRARINIX.MelveTor.PMI
{
    public class PMIRectangularTargetDefinition : PMITargetDefinition, UnifiedInterop.IPMIRectangularTargetDefinition
    {
        private System.Xml.XmlNode RectangularTargetDefXMLNode;

        /// <summary>
        /// Keeps only the node; nothing is passed to the base class constructor.
        /// </summary>
        public PMIRectangularTargetDefinition(System.Xml.XmlNode RectangularTargetDefXMLNode_in)
        {
            this.RectangularTargetDefXMLNode = RectangularTargetDefXMLNode_in;
        }

        /// <summary>
        /// Returns 0 when Height is absent, so a zero height and a missing one look the same to
        /// callers.
        /// </summary>
        public double GetHeight()
        {
            double result = 0;
            System.Xml.XmlAttribute attribute = this.RectangularTargetDefXMLNode.Attributes["Height"];
            if (attribute != null)
            {
                result = XMLUtil.ParseCoordinate(attribute.Value);
            }
            return result;
        }

        /// <summary>
        /// Same fallback as GetHeight: 0 when Width is absent.
        /// </summary>
        public double GetWidth()
        {
            double result = 0;
            System.Xml.XmlAttribute attribute = this.RectangularTargetDefXMLNode.Attributes["Width"];
            if (attribute != null)
            {
                result = XMLUtil.ParseCoordinate(attribute.Value);
            }
            return result;
        }

        /// <summary>
        /// Matches the attribute text case sensitively against the listed names, so missing or
        /// unmatched text such as "yes" gives UNKNOWN.
        /// </summary>
        public UnifiedInterop.PMIBOOLTYPE IsPlanar()
        {
            UnifiedInterop.PMIBOOLTYPE result = UnifiedInterop.PMIBOOLTYPE.UNKNOWN;
            System.Xml.XmlAttribute attribute = this.RectangularTargetDefXMLNode.Attributes["IsPlanar"];
            if (attribute != null)
            {
                switch (attribute.Value)
                {
                    case "YES":
                        result = UnifiedInterop.PMIBOOLTYPE.YES;
                        break;
                    case "NO":
                        result = UnifiedInterop.PMIBOOLTYPE.NO;
                        break;
                    case "PMITRUE":
                        result = UnifiedInterop.PMIBOOLTYPE.PMITRUE;
                        break;
                    case "PMIFALSE":
                        result = UnifiedInterop.PMIBOOLTYPE.PMIFALSE;
                        break;
                    case "UNDEF":
                        result = UnifiedInterop.PMIBOOLTYPE.UNDEF;
                        break;
                    default:
                        result = UnifiedInterop.PMIBOOLTYPE.UNKNOWN;
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Writes the double with its default ToString formatting, and only if Height already
        /// exists.
        /// </summary>
        public void SetHeight(double Height_in)
        {
            System.Xml.XmlAttribute attribute = this.RectangularTargetDefXMLNode.Attributes["Height"];
            if (attribute != null)
            {
                attribute.Value = Height_in.ToString();
            }
        }

        /// <summary>
        /// Any enum value outside the five listed is written as "UNKNOWN", which IsPlanar reads
        /// back as UNKNOWN through its default case.
        /// </summary>
        public void SetPlanar(UnifiedInterop.PMIBOOLTYPE IsPlanar_in)
        {
            System.Xml.XmlAttribute attribute = this.RectangularTargetDefXMLNode.Attributes["IsPlanar"];
            if (attribute != null)
            {
                string value = string.Empty;
                switch (IsPlanar_in)
                {
                    case UnifiedInterop.PMIBOOLTYPE.YES:
                        value = "YES";
                        break;
                    case UnifiedInterop.PMIBOOLTYPE.NO:
                        value = "NO";
                        break;
                    case UnifiedInterop.PMIBOOLTYPE.PMITRUE:
                        value = "PMITRUE";
                        break;
                    case UnifiedInterop.PMIBOOLTYPE.PMIFALSE:
                        value = "PMIFALSE";
                        break;
                    case UnifiedInterop.PMIBOOLTYPE.UNDEF:
                        value = "UNDEF";
                        break;
                    default:
                        value = "UNKNOWN";
                        break;
                }
                attribute.Value = value;
            }
        }

        /// <summary>
        /// As with SetHeight, a missing Width attribute leaves the node unchanged.
        /// </summary>
        public void SetWidth(double Width_in)
        {
            System.Xml.XmlAttribute attribute = this.RectangularTargetDefXMLNode.Attributes["Width"];
            if (attribute != null)
            {
                attribute.Value = Width_in.ToString();
            }
        }
    }
}
