/*
 * Exposes a polyline graphic element of PMI XML through the interop interface by reading and
 * writing the held node directly, with no cached copy, so every getter sees a setter's change at
 * once. Points are Point children of a Points element with X, Y and, in 3D, Z attributes;
 * primitive indices and types are space separated integer lists in their own elements. Pointer
 * based getters expect the caller to size the buffer first from the matching count method and
 * GetDimension. Setters never create the Points, PrimitiveIndices or PrimitiveTypes elements or
 * the Dimension and PolyLineType attributes.
 */
using System;
using System.Xml;

namespace DRARINIX.MelveTor.PMI
{
    public partial class PMIPolylineGraphicData : PMIGraphicData, UnifiedInterop.IPMIPolylineGraphicData
    {
        /// <summary>
        /// Represents polylineGraphicData node in PMI XML
        /// </summary>
        public System.Xml.XmlNode polylineNode;

        /// <summary>
        /// Also hands the node to the base class; the field keeps it for the queries below.
        /// </summary>
        public PMIPolylineGraphicData(System.Xml.XmlNode polylineNode) : base(polylineNode)
        {
            this.polylineNode = polylineNode;
        }

        /// <summary>
        /// Any Dimension value other than "2" counts as three dimensional, so "3" and an unexpected
        /// value both give THREE; the Points element and its Dimension attribute must exist.
        /// </summary>
        public UnifiedInterop.PMIPOINTDIMENSION GetDimension()
        {
            UnifiedInterop.PMIPOINTDIMENSION dimension = UnifiedInterop.PMIPOINTDIMENSION.THREE;
            if (this.polylineNode.SelectSingleNode("Points").Attributes["Dimension"].Value == "2")
            {
                dimension = UnifiedInterop.PMIPOINTDIMENSION.TWO;
            }
            return dimension;
        }

        /// <summary>
        /// Fills a flat buffer with x,y or x,y,z per point in document order; three points in 3D
        /// give nine floats at offsets 0 to 8, with point 1 starting at 3. The caller allocates
        /// GetPointsCount() times 2 or 3 floats.
        /// </summary>
        public unsafe void GetPoints(ref float* Points_out)
        {
            XmlNodeList xmlNodeList = this.polylineNode.SelectNodes("Points/Point");
            UnifiedInterop.PMIPOINTDIMENSION dimension = this.GetDimension();
            int valuesPerPoint = (dimension == UnifiedInterop.PMIPOINTDIMENSION.THREE) ? 3 : 2;
            int pointIndex = 0;
            foreach (XmlNode xmlNode in xmlNodeList)
            {
                XmlAttributeCollection attributes = xmlNode.Attributes;
                float x = (float)XMLUtil.ParseCoordinate(attributes["X"].Value);
                float y = (float)XMLUtil.ParseCoordinate(attributes["Y"].Value);
                Points_out[pointIndex * valuesPerPoint] = x;
                Points_out[pointIndex * valuesPerPoint + 1] = y;
                if (dimension == UnifiedInterop.PMIPOINTDIMENSION.THREE)
                {
                    // Z is read only in 3D, so 2D Point elements need no Z attribute.
                    float z = (float)XMLUtil.ParseCoordinate(attributes["Z"].Value);
                    Points_out[pointIndex * valuesPerPoint + 2] = z;
                }
                pointIndex++;
            }
        }

        /// <summary>
        /// Copies the managed array from GetPoints(), so the buffer needs the same GetPointsCount()
        /// times 2 or 3 doubles.
        /// </summary>
        public unsafe void GetPoints(ref double* Points)
        {
            double[] points = this.GetPoints();
            for (int i = 0; i < points.Length; i++)
            {
                Points[i] = points[i];
            }
        }

        /// <summary>
        /// Builds the same interleaved layout as the float overload; each coordinate is cast to
        /// float before it is stored, so values carry float precision and match that overload.
        /// </summary>
        public double[] GetPoints()
        {
            int pointsCount = this.GetPointsCount();
            XmlNodeList xmlNodeList = this.polylineNode.SelectNodes("Points/Point");
            UnifiedInterop.PMIPOINTDIMENSION dimension = this.GetDimension();
            int valuesPerPoint = (dimension == UnifiedInterop.PMIPOINTDIMENSION.THREE) ? 3 : 2;
            double[] array = new double[pointsCount * valuesPerPoint];
            int i = 0;
            while (i < pointsCount)
            {
                XmlAttributeCollection attributes = xmlNodeList[i].Attributes;
                array[i * valuesPerPoint] = (float)XMLUtil.ParseCoordinate(attributes["X"].Value);
                array[i * valuesPerPoint + 1] = (float)XMLUtil.ParseCoordinate(attributes["Y"].Value);
                if (dimension == UnifiedInterop.PMIPOINTDIMENSION.THREE)
                {
                    array[i * valuesPerPoint + 2] = (float)XMLUtil.ParseCoordinate(attributes["Z"].Value);
                }
                i++;
            }
            return array;
        }

        /// <summary>
        /// Counts Point children only; multiply by 2 or 3 from GetDimension to get the number of
        /// coordinate values.
        /// </summary>
        public int GetPointsCount()
        {
            XmlNodeList xmlNodeList = this.polylineNode.SelectNodes("Points/Point");
            UnifiedInterop.PMIPOINTDIMENSION dimension = this.GetDimension();
            return xmlNodeList.Count;
        }

        /// <summary>
        /// A missing attribute or any unlisted value gives STRIP; both spellings of multiline are
        /// accepted on read.
        /// </summary>
        public UnifiedInterop.PMIPOLYLINETYPE GetPolylineType()
        {
            XmlAttribute xmlAttribute = this.polylineNode.Attributes["PolyLineType"];
            UnifiedInterop.PMIPOLYLINETYPE result = UnifiedInterop.PMIPOLYLINETYPE.STRIP;
            if (xmlAttribute != null)
            {
                switch (xmlAttribute.Value)
                {
                    case "Strip":
                        result = UnifiedInterop.PMIPOLYLINETYPE.STRIP;
                        break;
                    case "Loop":
                        result = UnifiedInterop.PMIPOLYLINETYPE.LOOP;
                        break;
                    case "Multiline":
                    case "MultiLine":
                        result = UnifiedInterop.PMIPOLYLINETYPE.MULTILINE;
                        break;
                    case "Rectangle":
                        result = UnifiedInterop.PMIPOLYLINETYPE.RECTANGLE;
                        break;
                    case "Polygon":
                        result = UnifiedInterop.PMIPOLYLINETYPE.POLYGON;
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Parses the PrimitiveIndices text split on single spaces, writing one int per token; the
        /// buffer must hold GetPrimitiveIndicesCount() ints.
        /// </summary>
        public unsafe void GetPrimitiveIndices(ref int* PrimitiveIndices_out)
        {
            string[] array = this.polylineNode.SelectSingleNode("PrimitiveIndices").InnerText.Split(new char[]
            {
                ' '
            });
            for (int i = 0; i < array.Length; i++)
            {
                PrimitiveIndices_out[i] = System.Convert.ToInt32(array[i]);
            }
        }

        /// <summary>
        /// Counts tokens the way the getter splits them, so "0 4 9" gives 3; with no element the
        /// count is 0, while an element with empty text still splits into one empty token and gives
        /// 1.
        /// </summary>
        public int GetPrimitiveIndicesCount()
        {
            int result = 0;
            XmlNode xmlNode = this.polylineNode.SelectSingleNode("PrimitiveIndices");
            if (xmlNode != null)
            {
                string[] array = xmlNode.InnerText.Split(new char[]
                {
                    ' '
                });
                if (array != null)
                {
                    result = array.Length;
                }
            }
            return result;
        }

        /// <summary>
        /// Same layout as GetPrimitiveIndices but over PrimitiveTypes; when the element is absent
        /// the buffer is left untouched, which matches a count of 0.
        /// </summary>
        public unsafe void GetPrimitiveTypes(ref int* PrimitiveTypes_out)
        {
            XmlNode xmlNode = this.polylineNode.SelectSingleNode("PrimitiveTypes");
            if (xmlNode == null)
            {
                return;
            }
            string[] array = xmlNode.InnerText.Split(new char[]
            {
                ' '
            });
            for (int i = 0; i < array.Length; i++)
            {
                PrimitiveTypes_out[i] = System.Convert.ToInt32(array[i]);
            }
        }

        /// <summary>
        /// Token count under the same single space split; 0 when the element is absent.
        /// </summary>
        public int GetPrimitiveTypesCount()
        {
            XmlNode xmlNode = this.polylineNode.SelectSingleNode("PrimitiveTypes");
            if (xmlNode == null)
            {
                return 0;
            }
            string[] array = xmlNode.InnerText.Split(new char[]
            {
                ' '
            });
            int result = 0;
            if (array != null)
            {
                result = array.Length;
            }
            return result;
        }

        /// <summary>
        /// Only rewrites an existing Dimension attribute and does not convert stored points, so
        /// Point elements keep or lack their Z attributes as before.
        /// </summary>
        public void SetDimension(UnifiedInterop.PMIPOINTDIMENSION Dimension_in)
        {
            XmlNode xmlNode = this.polylineNode.SelectSingleNode("Points");
            if (xmlNode != null)
            {
                XmlAttribute xmlAttribute = xmlNode.Attributes["Dimension"];
                if (xmlAttribute != null)
                {
                    switch (Dimension_in)
                    {
                        case UnifiedInterop.PMIPOINTDIMENSION.TWO:
                            xmlAttribute.Value = "2";
                            break;
                        case UnifiedInterop.PMIPOINTDIMENSION.THREE:
                            xmlAttribute.Value = "3";
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the points of the existing Points element, two or three values a point as its
        /// Dimension says.
        /// </summary>
        public unsafe void SetPoints(int NoPoints_in, double* Points_in)
        {
            XmlNode xmlNode = this.polylineNode.SelectSingleNode("Points");
            if (xmlNode != null)
            {
                // The layout comes from the current Dimension attribute, so call SetDimension
                // first when changing it; in 2D with NoPoints_in 4 the input holds 8 doubles, with
                // point 2 at offsets 4 and 5.
                int valuesPerPoint = (this.GetDimension() == UnifiedInterop.PMIPOINTDIMENSION.THREE) ? 3 : 2;
                // Clearing InnerXml drops every existing child, not only Point elements, before
                // the new points are appended in input order.
                xmlNode.InnerXml = string.Empty;
                for (int i = 0; i < NoPoints_in; i++)
                {
                    // Elements are created in the node's own document, as AppendChild requires.
                    XmlElement point = xmlNode.OwnerDocument.CreateElement("Point");
                    point.SetAttribute("X", Points_in[i * valuesPerPoint].ToString());
                    point.SetAttribute("Y", Points_in[i * valuesPerPoint + 1].ToString());
                    if (valuesPerPoint == 3)
                    {
                        point.SetAttribute("Z", Points_in[i * valuesPerPoint + 2].ToString());
                    }
                    xmlNode.AppendChild(point);
                }
            }
        }

        public unsafe void SetPrimitiveIndices(int NoPrimitiveIndices_in, int* PrimitiveIndices_in)
        {
            this.SetIntegers("PrimitiveIndices", NoPrimitiveIndices_in, PrimitiveIndices_in);
        }

        public unsafe void SetPrimitiveTypes(int NoPrimitiveTypes_in, int* PrimitiveTypes_in)
        {
            this.SetIntegers("PrimitiveTypes", NoPrimitiveTypes_in, PrimitiveTypes_in);
        }

        // Writes the values space separated into the existing element, as the getters split them.
        private unsafe void SetIntegers(string ElementName, int Count, int* Values)
        {
            // Nothing is written when the element is missing; it is never created here.
            XmlNode xmlNode = this.polylineNode.SelectSingleNode(ElementName);
            if (xmlNode != null)
            {
                string[] array = new string[Count];
                for (int i = 0; i < Count; i++)
                {
                    array[i] = Values[i].ToString();
                }
                xmlNode.InnerText = string.Join(" ", array);
            }
        }

        /// <summary>
        /// Writes "Multiline" for MULTILINE, one of the two spellings the getter accepts; an
        /// unlisted enum value writes an empty string, which GetPolylineType reads back as STRIP.
        /// Does nothing if the attribute is absent.
        /// </summary>
        public void SetPolylineType(UnifiedInterop.PMIPOLYLINETYPE PolylineType_in)
        {
            XmlAttribute xmlAttribute = this.polylineNode.Attributes["PolyLineType"];
            if (xmlAttribute != null)
            {
                string value = string.Empty;
                switch (PolylineType_in)
                {
                    case UnifiedInterop.PMIPOLYLINETYPE.STRIP:
                        value = "Strip";
                        break;
                    case UnifiedInterop.PMIPOLYLINETYPE.LOOP:
                        value = "Loop";
                        break;
                    case UnifiedInterop.PMIPOLYLINETYPE.MULTILINE:
                        value = "Multiline";
                        break;
                    case UnifiedInterop.PMIPOLYLINETYPE.RECTANGLE:
                        value = "Rectangle";
                        break;
                    case UnifiedInterop.PMIPOLYLINETYPE.POLYGON:
                        value = "Polygon";
                        break;
                }
                xmlAttribute.Value = value;
            }
        }
    }
}
