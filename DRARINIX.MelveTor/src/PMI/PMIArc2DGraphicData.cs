/*
 * Wraps an XML element that holds a two-dimensional arc and exposes its center, radii, start and
 * end angles and arc type. The center and the radii are space-separated number lists in Center and
 * Radii child elements, while the angles and the type are attributes. Each array getter has a
 * pointer overload for interop callers that copies the parsed values into a caller-supplied
 * buffer. GetRadiisCount lets such callers size that buffer before calling GetRadii. Setters
 * change only nodes and attributes that already exist, so the element must already have its full
 * structure for writes to take effect.
 */
using System;

using System.Xml;

namespace DRARINIX.MelveTor.PMI
{
    public class PMIArc2DGraphicData : PMIGraphicData, UnifiedInterop.IPMIArc2DGraphicData
    {
        internal System.Xml.XmlNode Arc2DGraphicDataNode = null;
        public PMIArc2DGraphicData(System.Xml.XmlNode Arc2DDataNode)
                                        : base (Arc2DDataNode)
        {
            this.Arc2DGraphicDataNode = Arc2DDataNode;
        }

        /// <summary>
        /// Copies at most two values into Center_out, so the caller's buffer needs room for two
        /// doubles. If the Center element is missing, nothing is written and the buffer keeps its
        /// old contents.
        /// </summary>
        public unsafe void GetCenter(ref double* Center_out)
        {
            double[] pCoords = this.GetCenter();
            if(pCoords != null)
            {
                int count = Math.Min(pCoords.Length, 2);
                for (int i = 0; i < count; i++ )
                {
                    Center_out[i] = pCoords[i];
                }
            }
        }

        public double[] GetCenter()
        {
            System.Xml.XmlNode CenterNode = this.Arc2DGraphicDataNode.SelectSingleNode("Center");
            double[] pCoords = null;
            if (CenterNode != null)
            {
                pCoords = XMLUtil.GetDoublesFromString(CenterNode.InnerText);
            }

            return pCoords;
        }

        /// <summary>
        /// Parses the Radii text the same way GetRadii does and returns how many numbers it holds,
        /// or 0 when the Radii element is missing.
        /// </summary>
        public int GetRadiisCount()
        {
            System.Xml.XmlNode RadiusNode = this.Arc2DGraphicDataNode.SelectSingleNode("Radii");
            double[] pCoords = null;
            if (RadiusNode != null)
            {
                pCoords = XMLUtil.GetDoublesFromString(RadiusNode.InnerText);
            }

            return pCoords != null ? pCoords.Length : 0;
        }

        /// <summary>
        /// Unlike GetCenter, this copy has no cap, so Radii must point to at least GetRadiisCount()
        /// doubles.
        /// </summary>
        public unsafe void GetRadii(ref double* Radii)
        {
            double[] pCoords = this.GetRadii();
            if (pCoords != null)
            {
                for (int i = 0; i < pCoords.Length; i++)
                {
                    Radii[i] = pCoords[i];
                }
            }
        }

        public double[] GetRadii()
        {
            System.Xml.XmlNode RadiusNode = this.Arc2DGraphicDataNode.SelectSingleNode("Radii");
            double[] pCoords = null;
            if (RadiusNode != null)
            {
                pCoords = XMLUtil.GetDoublesFromString(RadiusNode.InnerText);
            }

            return pCoords;
        }

        /// <summary>
        /// Returns 0.0 when StartAngle is absent. GetEndAngle follows the same pattern for
        /// EndAngle.
        /// </summary>
        public double GetStartAngle()
        {
            System.Xml.XmlAttribute StartAngleAttribute = this.Arc2DGraphicDataNode.Attributes["StartAngle"];
            double Angle = 0.0;
            if(StartAngleAttribute != null)
            {
                Angle = XMLUtil.ParseCoordinate(this.Arc2DGraphicDataNode.Attributes["StartAngle"].Value);    
            }
            
            return Angle;
        }

        public double GetEndAngle()
        {
            System.Xml.XmlAttribute EndAngleAttribute = this.Arc2DGraphicDataNode.Attributes["EndAngle"];
            double Angle = 0.0;
            if(EndAngleAttribute != null)
            {
                Angle = XMLUtil.ParseCoordinate(this.Arc2DGraphicDataNode.Attributes["EndAngle"].Value);    
            }
            
            return Angle;
        }

        /// <summary>
        /// A missing attribute gives a null switch value, which matches no case. So both an absent
        /// attribute and an unrecognised word such as "circular" return the CIRCULAR default.
        /// </summary>
        public UnifiedInterop.PMIPOLYLINEARC2DTYPE GetArcType()
        {
            System.Xml.XmlAttribute ArcTypeAttribute = this.Arc2DGraphicDataNode.Attributes["ArcType"];
            UnifiedInterop.PMIPOLYLINEARC2DTYPE retvalue = UnifiedInterop.PMIPOLYLINEARC2DTYPE.CIRCULAR;
            string value = ArcTypeAttribute != null ? ArcTypeAttribute.Value : null;
            switch (value)
            {
                case "Circular":
                    retvalue = UnifiedInterop.PMIPOLYLINEARC2DTYPE.CIRCULAR;
                    break;
                case "Elliptic":
                    retvalue = UnifiedInterop.PMIPOLYLINEARC2DTYPE.ELLIPTIC;
                    break;
            }
            return retvalue;
        }

        /// <summary>
        /// Reads exactly two doubles from Center_in and stores them as "x y" in the Center
        /// element's text.
        /// </summary>
        public unsafe void SetCenter(double* Center_in)
        {
            System.Xml.XmlNode CenterNode = this.Arc2DGraphicDataNode.SelectSingleNode("Center");            

            if (CenterNode != null)
            {
                CenterNode.InnerText = Center_in[0].ToString() + " " + Center_in[1].ToString();
            }
        }

        /// <summary>
        /// Writes at most two radii, whatever n is. With n = 3 and values 5, 7 and 9, the text
        /// becomes "5 7". An n of 0 or less leaves the Radii element with empty text.
        /// </summary>
        public unsafe void SetRadii(int n, double* Radii_in)
        {
            System.Xml.XmlNode RadiusNode = this.Arc2DGraphicDataNode.SelectSingleNode("Radii");            

            if (RadiusNode != null)
            {
                string radiiText = string.Empty;
                for (int i = 0; i < n && i < 2; i++)
                {
                    radiiText += (i > 0 ? " " : "") + Radii_in[i].ToString();
                }
                RadiusNode.InnerText = radiiText;
            }
        }

        public void SetStartAngle(double Angle_in)
        {
            System.Xml.XmlAttribute StartAngleAttribute = this.Arc2DGraphicDataNode.Attributes["StartAngle"];
            if(StartAngleAttribute != null)
            {
                StartAngleAttribute.Value = Angle_in.ToString();
            }
        }

        public void SetEndAngle(double Angle_in)
        {
            System.Xml.XmlAttribute EndAngleAttribute = this.Arc2DGraphicDataNode.Attributes["EndAngle"];
            if(EndAngleAttribute != null)
            {
                EndAngleAttribute.Value = Angle_in.ToString();    
            }
            
        }

        /// <summary>
        /// An enum value other than CIRCULAR or ELLIPTIC writes an empty ArcType, which GetArcType
        /// then reads back as CIRCULAR.
        /// </summary>
        public void SetArcType(UnifiedInterop.PMIPOLYLINEARC2DTYPE Arc2DType)
        {
            System.Xml.XmlAttribute ArcTypeAttribute = this.Arc2DGraphicDataNode.Attributes["ArcType"];
            if(ArcTypeAttribute != null)
            {
                string typeVal = string.Empty;
                switch (Arc2DType)
                {
                    case UnifiedInterop.PMIPOLYLINEARC2DTYPE.CIRCULAR:
                        typeVal = "Circular";
                        break;
                    case UnifiedInterop.PMIPOLYLINEARC2DTYPE.ELLIPTIC:
                        typeVal = "Elliptic";
                        break;
                	default:
                        break;
                }
                ArcTypeAttribute.Value = typeVal;
            }
           
        }
    }
}
