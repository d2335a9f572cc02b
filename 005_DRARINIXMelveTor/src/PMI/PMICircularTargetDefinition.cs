using System;

using System.Xml;

namespace DRARINIX.MelveTor.PMI
{
    public class PMICircularTargetDefinition : PMITargetDefinition, UnifiedInterop.IPMICircularTargetDefinition
    {
        private XmlNode CircularTargetDefNode = null;
        public PMICircularTargetDefinition(XmlNode CircularTargetDefNode_in)
        {
            this.CircularTargetDefNode = CircularTargetDefNode_in;
        }
        public double GetDiameter()
        {
            double dia = 0.0;
            System.Xml.XmlAttribute DiameterAttribute = this.CircularTargetDefNode.Attributes["Diameter"];
            if (DiameterAttribute != null)
            {
                dia = Convert.ToDouble(DiameterAttribute.Value);
            }

            return dia;
        }

        public UnifiedInterop.PMIBOOLTYPE IsPlanar()
        {
            UnifiedInterop.PMIBOOLTYPE retVal = UnifiedInterop.PMIBOOLTYPE.PMIBOOL_UNKNOWN;
            System.Xml.XmlAttribute PlanarAttribute = this.CircularTargetDefNode.Attributes["IsPlanar"];
            if (PlanarAttribute != null)
            {
                string value = PlanarAttribute.Value;
                switch (value)
                {
                    case "YES":
                        {
                            retVal = UnifiedInterop.PMIBOOLTYPE.PMIBOOL_TRUE2;
                        }
                        break;
                    case "NO":
                        {
                            retVal = UnifiedInterop.PMIBOOLTYPE.PMIBOOL_FALSE2;
                        }
                        break;
                    case "PMITRUE":
                        {
                            retVal = UnifiedInterop.PMIBOOLTYPE.PMIBOOL_TRUE;
                        }
                        break;
                    case "PMIFALSE":
                        {
                            retVal = UnifiedInterop.PMIBOOLTYPE.PMIBOOL_FALSE;
                        }
                        break;
                    case "UNDEF":
                        {
                            retVal = UnifiedInterop.PMIBOOLTYPE.PMIBOOL_UNDEF;
                        }
                        break;
                    case "UNKNOWN":
                    default:
                        {
                            retVal = UnifiedInterop.PMIBOOLTYPE.PMIBOOL_UNKNOWN;
                        }
                        break;
                }
            }

            return retVal;
        }

        public void SetDiameter(double Diameter_in)
        {
            System.Xml.XmlAttribute DiameterAttribute = this.CircularTargetDefNode.Attributes["Diameter"];
            if (DiameterAttribute != null)
            {
                DiameterAttribute.Value = Diameter_in.ToString();
            }
        }

        public void SetPlanar(UnifiedInterop.PMIBOOLTYPE IsPlanar_in)
        {
            System.Xml.XmlAttribute PlanarAttribute = this.CircularTargetDefNode.Attributes["IsPlanar"];
            if (PlanarAttribute != null)
            {
                string planarValue = string.Empty;
                switch (IsPlanar_in)
                {
                    case UnifiedInterop.PMIBOOLTYPE.PMIBOOL_TRUE2:
                        {
                            planarValue = "YES";
                        }
                        break;
                    case UnifiedInterop.PMIBOOLTYPE.PMIBOOL_FALSE2:
                        {
                            planarValue = "NO";
                        }
                        break;
                    case UnifiedInterop.PMIBOOLTYPE.PMIBOOL_TRUE:
                        {
                            planarValue = "PMITRUE";
                        }
                        break;
                    case UnifiedInterop.PMIBOOLTYPE.PMIBOOL_FALSE:
                        {
                            planarValue = "PMIFALSE";
                        }
                        break;
                    case UnifiedInterop.PMIBOOLTYPE.PMIBOOL_UNDEF:
                        {
                            planarValue = "UNDEF";
                        }
                        break;
                    case UnifiedInterop.PMIBOOLTYPE.PMIBOOL_UNKNOWN:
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
