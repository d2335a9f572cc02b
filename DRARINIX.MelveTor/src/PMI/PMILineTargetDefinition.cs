/*
 * Wraps a line target's XML node and reads and writes its StartPoint and EndPoint children as
 * PMIPoint values. Each getter selects the child by name, maps its esDataPointType attribute
 * through GetPMIPointType, and parses the node's text into doubles. Each setter maps the type back
 * through GetPMIPointTypeString and rewrites the text as space-separated numbers. Only the node is
 * kept as state, so every call reads or edits the live XML, and a set is seen by later gets.
 */
using System;
using System.Xml;
using UnifiedInterop;

namespace DRARINIX.MelveTor.PMI
{
    /// <summary>
    ///  Summary description for PMILineTargetDefinition.
    /// </summary>
    public class PMILineTargetDefinition : PMITargetDefinition, IPMILineTargetDefinition
    {
        /// <summary>
        /// Node holding the StartPoint and EndPoint children; every getter and setter reads or
        /// edits it in place, so changes land in the caller's document.
        /// </summary>
        private XmlNode LineTargetDefXMLNode;

        /// <summary>
        /// Constructor.
        /// </summary>
        public PMILineTargetDefinition(XmlNode LineTargetDefXmlNode_in)
        {
            LineTargetDefXMLNode = LineTargetDefXmlNode_in; 
        }

        /// <summary>
        /// Gets the End Point.
        /// </summary>
        public PMIPoint GetEndPoint()
        {
            XmlNode EndPointNode = LineTargetDefXMLNode.SelectSingleNode("EndPoint");
            // A missing EndPoint child yields this freshly constructed point with nothing
            // assigned, rather than null.
            PMIPoint EndPoint=new PMIPoint();
            if (EndPointNode != null)
            {
                // The point node must carry esDataPointType: the indexer gives null when the
                // attribute is absent, and reading Value would then throw.
                string PMIPointString = EndPointNode.Attributes["esDataPointType"].Value;
                EndPoint.PointType = GetPMIPointType(PMIPointString);
                EndPoint.Coordinates = GetPMIPointCoordinates(EndPointNode);
            }
            
            return EndPoint;
        }

        /// <summary>
        /// Gets the Start Point.
        /// </summary>
        public PMIPoint GetStartPoint()
        {
            XmlNode StartPointNode = LineTargetDefXMLNode.SelectSingleNode("StartPoint");
            // Same rules as GetEndPoint: a missing child gives an unfilled point, and a present
            // child needs esDataPointType.
            PMIPoint StartPoint = new PMIPoint();
            if (StartPointNode != null)
            {
                string PMIPointString = StartPointNode.Attributes["esDataPointType"].Value;
                StartPoint.PointType = GetPMIPointType(PMIPointString);
                StartPoint.Coordinates = GetPMIPointCoordinates(StartPointNode);
            }
            return StartPoint;

        }
        /// <summary>
        /// Sets the EndPoint.
        /// </summary>
        public void SetEndPoint(PMIPoint EndPoint_in)
        {
            XmlNode EndPointNode = LineTargetDefXMLNode.SelectSingleNode("EndPoint");

            if (EndPointNode != null)
            {
                PMIPOINTTYPE tmpPMIDatum2dPointType = EndPoint_in.PointType;
                // The type attribute is only updated when it already exists; it is never created
                // here.
                if (EndPointNode.Attributes["esDataPointType"] != null)
                {
                    EndPointNode.Attributes["esDataPointType"].Value = GetPMIPointTypeString(tmpPMIDatum2dPointType);
                }
                double[] tmpData = EndPoint_in.Coordinates;
                // Joins the coordinates with single spaces, so {1.5, 2, 3} becomes "1.5 2 3"; an
                // empty array skips the loop and leaves the old text untouched.
                for (int i = 0; i < tmpData.Length; i++)
                {
                    if (i != 0)
                    {
                        EndPointNode.InnerText += " ";
                    }
                    else
                    {
                        // The text is cleared on the first element rather than before the loop,
                        // which is why an empty coordinate array does not erase it.
                        EndPointNode.InnerText = string.Empty;
                    }
                    EndPointNode.InnerText += tmpData[i].ToString();
                }
            }

        }

        /// <summary>
        /// Sets the StartPoint.
        /// </summary>
        public void SetStartPoint(PMIPoint StartPoint_in)
        {
            XmlNode StartPointNode = LineTargetDefXMLNode.SelectSingleNode("StartPoint");

            if (StartPointNode != null)
            {
                PMIPOINTTYPE tmpPMIDatum2dPointType = StartPoint_in.PointType;
                if (StartPointNode.Attributes["esDataPointType"] != null)
                {
                    StartPointNode.Attributes["esDataPointType"].Value = GetPMIPointTypeString(tmpPMIDatum2dPointType);
                }
                // Same text rewrite as SetEndPoint: the first coordinate replaces the old text and
                // each later one is appended after a space.
                double[] tmpData = StartPoint_in.Coordinates;
                for (int i = 0; i < tmpData.Length; i++)
                {
                    if (i != 0)
                    {
                        StartPointNode.InnerText += " ";
                    }
                    else
                    {
                        StartPointNode.InnerText = string.Empty;
                    }
                    StartPointNode.InnerText += tmpData[i].ToString();
                }
            }

        }

        /// <summary>
        /// Gets Point Type type.
        /// </summary>
        public PMIPOINTTYPE GetPMIPointType(string PointType)
        {
            PMIPOINTTYPE retType = PMIPOINTTYPE.UNKNOWN;

            // Matching is exact and case-sensitive; any other string, including null, falls to
            // UNKNOWN.
            switch (PointType)
            {
                case "Curve_Param_Space_1d":
                    retType = PMIPOINTTYPE.CURVE_PARAM_SPACE_1D;
                    break;
                case "Model_Space_3d":
                    retType = PMIPOINTTYPE.MODEL_SPACE_3D;
                    break;
                case "Screen_2d":
                    retType = PMIPOINTTYPE.SCREEN_2D;
                    break;
                case "Surf_Param_Space_2d":
                    retType = PMIPOINTTYPE.SURF_PARAM_SPACE_2D;
                    break;
                case "View_Plane_2d":
                    retType = PMIPOINTTYPE.VIEW_PLANE_2D;
                    break;
                default:
                    retType = PMIPOINTTYPE.UNKNOWN;
                    break;
            }

            return retType;
        }

        /// <summary>
        /// Inverse of GetPMIPointType for the five known types; any other value, such as UNKNOWN,
        /// is written as its enum name, which GetPMIPointType reads back as UNKNOWN.
        /// </summary>
        private string GetPMIPointTypeString(PMIPOINTTYPE PointType)
        {
            switch (PointType)
            {
                case PMIPOINTTYPE.CURVE_PARAM_SPACE_1D:
                    return "Curve_Param_Space_1d";
                case PMIPOINTTYPE.MODEL_SPACE_3D:
                    return "Model_Space_3d";
                case PMIPOINTTYPE.SCREEN_2D:
                    return "Screen_2d";
                case PMIPOINTTYPE.SURF_PARAM_SPACE_2D:
                    return "Surf_Param_Space_2d";
                case PMIPOINTTYPE.VIEW_PLANE_2D:
                    return "View_Plane_2d";
                default:
                    return PointType.ToString();
            }
        }

        /// <summary>
        /// Gets Point Coordinates.
        /// </summary>
        public double[] GetPMIPointCoordinates(XmlNode PointNode)
        {
            // The node's whole inner text goes to XMLUtil.GetDoublesFromString, the same text the
            // setters write as space-separated numbers.
            return XMLUtil.GetDoublesFromString(PointNode.InnerText);
        }

    }
}
