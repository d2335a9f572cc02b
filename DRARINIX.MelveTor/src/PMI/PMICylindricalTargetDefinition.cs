/*
 * Reads and writes the StartPoint and EndPoint children of a wrapped XML element that describes a
 * cylindrical PMI target. Each point element has an esDataPointType attribute, which two switch
 * methods translate to and from PMIPOINTTYPE. Its inner text holds space-separated coordinates,
 * which XMLUtil.GetDoublesFromString parses. When the child element is missing, the getters return
 * a newly constructed PMIPoint and the setters do nothing. The setters change the wrapped node in
 * place, so their edits show in whatever XML document holds it.
 */
using System.Xml;

namespace DRARINIX.MelveTor.PMI
{
    public class PMICylindricalTargetDefinition : PMITargetDefinition, UnifiedInterop.IPMICylindricalTargetDefinition
    {
        /// <summary>
        /// Set only by the constructor and not checked for null. Every getter and setter calls
        /// SelectSingleNode on it.
        /// </summary>
        private System.Xml.XmlNode CylindricalTargetDefXMLNode = null;
        public PMICylindricalTargetDefinition(System.Xml.XmlNode CylindricalTargetDefXMLNode_in)
        {
            this.CylindricalTargetDefXMLNode = CylindricalTargetDefXMLNode_in;   
        }
          
        public UnifiedInterop.PMIPoint GetEndPoint()
        {
            System.Xml.XmlNode EndPointNode = this.CylindricalTargetDefXMLNode.SelectSingleNode("EndPoint");
            UnifiedInterop.PMIPoint EndPoint = new UnifiedInterop.PMIPoint();            
            if(EndPointNode != null)
            {
                // When the point element exists, the getter expects it to have esDataPointType; a
                // missing attribute throws here. The setters check for the attribute first.
                string ptTypeVal = EndPointNode.Attributes["esDataPointType"].Value;
                EndPoint.PointType = GetPMIPointType(ptTypeVal);
                EndPoint.Coordinates = GetPMIPointCoordinates(EndPointNode);
            }
            
            return EndPoint;
        }

        public UnifiedInterop.PMIPoint GetStartPoint()
        {
            System.Xml.XmlNode StartPointNode = this.CylindricalTargetDefXMLNode.SelectSingleNode("StartPoint");
            UnifiedInterop.PMIPoint StartPoint = new UnifiedInterop.PMIPoint();
            if(StartPointNode != null)
            {
                string ptTypeVal = StartPointNode.Attributes["esDataPointType"].Value;
                StartPoint.PointType = GetPMIPointType(ptTypeVal);
                StartPoint.Coordinates = GetPMIPointCoordinates(StartPointNode);                
            }
            
            return StartPoint;
        }

        public void SetEndPoint(UnifiedInterop.PMIPoint EndPoint_in)
        {
            System.Xml.XmlNode EndPointNode = this.CylindricalTargetDefXMLNode.SelectSingleNode("EndPoint");
            if(EndPointNode != null)
            {
                UnifiedInterop.PMIPOINTTYPE ptType = EndPoint_in.PointType;
                // The attribute is only overwritten, never created, so a point element without it
                // keeps no type after the call.
                if(EndPointNode.Attributes["esDataPointType"] != null)
                {
                    EndPointNode.Attributes["esDataPointType"].Value = GetPMIPointTypeString(ptType);                    
                }
                double[] ptValues = EndPoint_in.Coordinates;
                // The first pass clears the old text and later passes add a single space before
                // each value. For example, {1.5, 2, 0} becomes "1.5 2 0". An empty array skips the
                // loop, so the old coordinates stay.
                for(int i= 0; i< ptValues.Length; i++)
                {
                    if(i != 0)
                    {
                        EndPointNode.InnerText += " ";
                    }
                    else
                    {
                        EndPointNode.InnerText = string.Empty;
                    }
                    EndPointNode.InnerText += ptValues[i].ToString();
                }
            }
        }

        public void SetStartPoint(UnifiedInterop.PMIPoint StartPoint_in)
        {
            System.Xml.XmlNode StartPointNode = this.CylindricalTargetDefXMLNode.SelectSingleNode("StartPoint");
            if (StartPointNode != null)
            {
                UnifiedInterop.PMIPOINTTYPE ptType = StartPoint_in.PointType;
                if (StartPointNode.Attributes["esDataPointType"] != null)
                {
                    StartPointNode.Attributes["esDataPointType"].Value = GetPMIPointTypeString(ptType);
                }
                double[] ptValues = StartPoint_in.Coordinates;
                // Same rewrite as SetEndPoint. The old text is replaced only when at least one
                // coordinate is given.
                for (int i = 0; i < ptValues.Length; i++)
                {
                    if (i != 0)
                    {
                        StartPointNode.InnerText += " ";
                    }
                    else
                    {
                        StartPointNode.InnerText = string.Empty;
                    }
                    StartPointNode.InnerText += ptValues[i].ToString();
                }
            }
        }

        /// <summary>
        /// Matches the attribute text exactly and with case. Any other text, including null, gives
        /// UNKNOWN.
        /// </summary>
        public UnifiedInterop.PMIPOINTTYPE GetPMIPointType(string PointType)
        {
            UnifiedInterop.PMIPOINTTYPE ptType = UnifiedInterop.PMIPOINTTYPE.UNKNOWN;
            switch (PointType)
            {
                case "Curve_Param_Space_1d":
                    ptType = UnifiedInterop.PMIPOINTTYPE.CURVE_PARAM_SPACE_1D;
                    break;
                case "Model_Space_3d":
                    ptType = UnifiedInterop.PMIPOINTTYPE.MODEL_SPACE_3D;
                    break;
                case "Screen_2d":
                    ptType = UnifiedInterop.PMIPOINTTYPE.SCREEN_2D;
                    break;
                case "Surf_Param_Space_2d":
                    ptType = UnifiedInterop.PMIPOINTTYPE.SURF_PARAM_SPACE_2D;
                    break;
                case "View_Plane_2d":
                    ptType = UnifiedInterop.PMIPOINTTYPE.VIEW_PLANE_2D;
                    break;
                default:
                    ptType = UnifiedInterop.PMIPOINTTYPE.UNKNOWN;
                    break;
            }                       
           return ptType;
        }

        /// <summary>
        /// The inverse of GetPMIPointType for the five named types. Any other value is written as
        /// its enum name, which GetPMIPointType reads back as UNKNOWN.
        /// </summary>
        private string GetPMIPointTypeString(UnifiedInterop.PMIPOINTTYPE ptType)
        {
            switch (ptType)
            {
                case UnifiedInterop.PMIPOINTTYPE.CURVE_PARAM_SPACE_1D:
                    return "Curve_Param_Space_1d";
                case UnifiedInterop.PMIPOINTTYPE.MODEL_SPACE_3D:
                    return "Model_Space_3d";
                case UnifiedInterop.PMIPOINTTYPE.SCREEN_2D:
                    return "Screen_2d";
                case UnifiedInterop.PMIPOINTTYPE.SURF_PARAM_SPACE_2D:
                    return "Surf_Param_Space_2d";
                case UnifiedInterop.PMIPOINTTYPE.VIEW_PLANE_2D:
                    return "View_Plane_2d";
                default:
                    return ptType.ToString();
            }
        }

        /// <summary>
        /// Parses the element's whole inner text, so the coordinate count depends only on what is
        /// stored in the XML and not on the point type.
        /// </summary>
        public double[] GetPMIPointCoordinates(System.Xml.XmlNode PointNode)
        {            
            return XMLUtil.GetDoublesFromString(PointNode.InnerText);
        }
    }
}
