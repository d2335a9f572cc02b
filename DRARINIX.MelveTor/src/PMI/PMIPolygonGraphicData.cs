/*
 * Reads polygon graphic data from a PMI XML node, looking up the child elements again on each call
 * instead of caching them. Vertex and normal arrays come from the Vertices and Normals text under
 * PolygonStripData, which XMLUtil parses into doubles, and their counts come from attributes on
 * that element. Shapes are built from the children of TesselationShapeCollection: each child's
 * element name picks the strip class through GetStripType, and its index lists come from its
 * VertexIndices and NormalIndices text. The pointer overloads and explicit interface members
 * forward to the managed methods, and SetDimension edits the shared XML tree in place.
 */
using System.Collections.Generic;
using System.Xml;

namespace DRARINIX.MelveTor.PMI
{
    public class PMIPolygonGraphicData : PMIGraphicData, UnifiedInterop.IPMIPolygonGraphicData
    {
        /// <summary>
        /// Represents polygonGraphicData node in PMI XML
        /// </summary>
        public System.Xml.XmlNode polygonGraphicDataNode;

        /// <summary>
        /// The same node is handed to the PMIGraphicData base constructor and kept here, so both
        /// work on one XML tree.
        /// </summary>
        public PMIPolygonGraphicData(System.Xml.XmlNode polygonGraphicDataNode_in) : base(polygonGraphicDataNode_in)
        {
            this.polygonGraphicDataNode = polygonGraphicDataNode_in;
        }

        public UnifiedInterop.ITesselationShape CreateNewShapeNode(UnifiedInterop.TESSELATIONSTRIPTYPE StripType_in)
        {
            return null;
        }

        public UnifiedInterop.PMIPOINTDIMENSION GetDimension()
        {
            UnifiedInterop.PMIPOINTDIMENSION dimension = UnifiedInterop.PMIPOINTDIMENSION.THREE;
            // Only the exact text "2" gives TWO; any other value, such as "3" or "2.0", gives
            // THREE. The Points element and its Dimension attribute must be present, because
            // neither lookup is null-checked.
            if (this.polygonGraphicDataNode.SelectSingleNode("Points").Attributes["Dimension"].Value == "2")
            {
                dimension = UnifiedInterop.PMIPOINTDIMENSION.TWO;
            }
            return dimension;
        }

        public unsafe void GetNormalCount(int* NoNormal_out)
        {
            *NoNormal_out = this.GetNormalCount();
        }

        /// <summary>
        /// Returns 0 when PolygonStripData or its NormalsCount attribute is absent; the attribute
        /// is read as an integer, so "12" gives 12.
        /// </summary>
        public int GetNormalCount()
        {
            int result = 0;
            XmlNode xmlNode = this.polygonGraphicDataNode.SelectSingleNode("PolygonStripData");
            if (xmlNode != null)
            {
                XmlAttribute xmlAttribute = xmlNode.Attributes["NormalsCount"];
                if (xmlAttribute != null)
                {
                    result = System.Convert.ToInt32(xmlAttribute.Value);
                }
            }
            return result;
        }

        public UnifiedInterop.ITesselationShape GetShapeAtIndex(int ShapeAtIndex_in)
        {
            UnifiedInterop.ITesselationShape result = null;
            // With no TesselationShapeCollection, or an empty one, the method returns null and
            // never uses the index.
            if (this.GetShapeCount() > 0)
            {
                // The index picks a child by position; that child must carry VertexIndicesCount
                // and NormalIndicesCount attributes.
                XmlNode xmlNode = this.polygonGraphicDataNode.SelectSingleNode("TesselationShapeCollection").ChildNodes[ShapeAtIndex_in];
                int verticessCount = System.Convert.ToInt32(xmlNode.Attributes["VertexIndicesCount"].Value);
                int normalsCount = System.Convert.ToInt32(xmlNode.Attributes["NormalIndicesCount"].Value);
                List<int> vertexIndices = new List<int>(verticessCount);
                List<int> normalIndices = new List<int>(normalsCount);
                // The count attributes decide how many parsed values are taken, and any extra
                // values in the text are ignored; for example, VertexIndicesCount="3" with text "0
                // 1 2 3" gives [0, 1, 2].
                if (verticessCount > 0)
                {
                    double[] doublesFromString = XMLUtil.GetDoublesFromString(xmlNode.SelectSingleNode("VertexIndices").InnerText);
                    for (int i = 0; i < verticessCount; i++)
                    {
                        // Indices are parsed as doubles and truncated by the cast, so "4.0"
                        // becomes 4.
                        vertexIndices.Add((int)doublesFromString[i]);
                    }
                }
                if (normalsCount > 0)
                {
                    double[] doublesFromString2 = XMLUtil.GetDoublesFromString(xmlNode.SelectSingleNode("NormalIndices").InnerText);
                    for (int j = 0; j < normalsCount; j++)
                    {
                        normalIndices.Add((int)doublesFromString2[j]);
                    }
                }
                // An element name that matches none of the known strip names maps to TRISTRIP in
                // GetStripType and lands in the default branch as a TriangularStrip.
                switch (this.GetStripType(xmlNode.Name))
                {
                    case UnifiedInterop.TESSELATIONSTRIPTYPE.FANSTRIP:
                        result = new FanStrip();
                        break;
                    case UnifiedInterop.TESSELATIONSTRIPTYPE.LINESTRIP:
                        result = new LineStrip();
                        break;
                    case UnifiedInterop.TESSELATIONSTRIPTYPE.POLYSTRIP:
                        result = new PolyStrip();
                        break;
                    default:
                        result = new TriangularStrip();
                        break;
                }
                (result as TesselationStrip).SetStripIndices(vertexIndices, normalIndices);
            }
            return result;
        }

        public int GetShapeCount()
        {
            int result = 0;
            System.Xml.XmlNode xmlNode = this.polygonGraphicDataNode.SelectSingleNode("TesselationShapeCollection");
            if (xmlNode != null)
            {
                result = xmlNode.ChildNodes.Count;
            }
            return result;
        }

        /// <summary>
        /// Matches element names exactly and case-sensitively; any other name, including null,
        /// becomes TRISTRIP.
        /// </summary>
        public UnifiedInterop.TESSELATIONSTRIPTYPE GetStripType(string Text)
        {
            UnifiedInterop.TESSELATIONSTRIPTYPE result;
            switch (Text)
            {
                case "TesselationFanStripData":
                    result = UnifiedInterop.TESSELATIONSTRIPTYPE.FANSTRIP;
                    break;
                case "TesselationLineStripData":
                    result = UnifiedInterop.TESSELATIONSTRIPTYPE.LINESTRIP;
                    break;
                case "TesselationPolyStripData":
                    result = UnifiedInterop.TESSELATIONSTRIPTYPE.POLYSTRIP;
                    break;
                default:
                    result = UnifiedInterop.TESSELATIONSTRIPTYPE.TRISTRIP;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Copies the parsed doubles, narrowed to float, into the caller's buffers. How many values
        /// are written depends on the parsed text, not on the count attributes, so each buffer must
        /// hold at least that many floats. A buffer is left untouched when its data is missing.
        /// </summary>
        public unsafe void GetStripData(ref float* Vertices_out, ref float* Normals_out)
        {
            double[] verticesData = this.GetVerticesData();
            double[] normalsData = this.GetNormalsData();
            if (verticesData != null)
            {
                for (int i = 0; i < verticesData.Length; i++)
                {
                    Vertices_out[i] = (float)verticesData[i];
                }
            }
            if (normalsData != null)
            {
                for (int j = 0; j < normalsData.Length; j++)
                {
                    Normals_out[j] = (float)normalsData[j];
                }
            }
        }

        /// <summary>
        /// Returns null when PolygonStripData or Vertices is absent or has empty text; otherwise it
        /// returns every parsed value without checking VerticesCount.
        /// </summary>
        public double[] GetVerticesData()
        {
            double[] result = null;
            XmlNode xmlNode = this.polygonGraphicDataNode.SelectSingleNode("PolygonStripData");
            if (xmlNode != null)
            {
                XmlNode xmlNode2 = xmlNode.SelectSingleNode("Vertices");
                if (xmlNode2 != null && !string.IsNullOrEmpty(xmlNode2.InnerText))
                {
                    result = XMLUtil.GetDoublesFromString(xmlNode2.InnerText);
                }
            }
            return result;
        }

        public double[] GetNormalsData()
        {
            double[] result = null;
            XmlNode xmlNode = this.polygonGraphicDataNode.SelectSingleNode("PolygonStripData");
            if (xmlNode != null)
            {
                XmlNode xmlNode2 = xmlNode.SelectSingleNode("Normals");
                if (xmlNode2 != null && !string.IsNullOrEmpty(xmlNode2.InnerText))
                {
                    result = XMLUtil.GetDoublesFromString(xmlNode2.InnerText);
                }
            }
            return result;
        }

        public unsafe void GetVerticesCount(int* NoVerteices_out)
        {
            *NoVerteices_out = this.GetVerticesCount();
        }

        public int GetVerticesCount()
        {
            int result = 0;
            XmlNode xmlNode = this.polygonGraphicDataNode.SelectSingleNode("PolygonStripData");
            if (xmlNode != null)
            {
                XmlAttribute xmlAttribute = xmlNode.Attributes["VerticesCount"];
                if (xmlAttribute != null)
                {
                    // The attribute is parsed as a double and then truncated, so "12.0" gives 12,
                    // whereas GetNormalCount uses ToInt32, which rejects decimal text.
                    result = (int)System.Convert.ToDouble(xmlAttribute.Value);
                }
            }
            return result;
        }

        /// <summary>
        /// Does nothing when Points or its Dimension attribute is absent, and only TWO and THREE
        /// write a value ("2" or "3"). GetDimension reads the same attribute, so it sees the change
        /// at once.
        /// </summary>
        public void SetDimension(UnifiedInterop.PMIPOINTDIMENSION Dimension_in)
        {
            XmlNode xmlNode = this.polygonGraphicDataNode.SelectSingleNode("Points");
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

        public unsafe void SetStripData(int NoVerteices_in, float* Vertices_in, int NoNormal_in, float* Normals_in)
        {
        }

        /// <summary>
        /// The explicit interface members route interface calls to the public overloads; the
        /// pointer versions write the managed int result through the given pointer.
        /// </summary>
        unsafe void UnifiedInterop.IPMIPolygonGraphicData.SetStripData(int NoVerteices_in, float* Vertices_in, int NoNormal_in, float* Normals_in)
        {
            SetStripData(NoVerteices_in, Vertices_in, NoNormal_in, Normals_in);
        }

        unsafe void UnifiedInterop.IPMIPolygonGraphicData.GetVerticesCount(int* NoVerteices_out)
        {
            GetVerticesCount(NoVerteices_out);
        }

        unsafe void UnifiedInterop.IPMIPolygonGraphicData.GetNormalCount(int* NoNormal_out)
        {
            GetNormalCount(NoNormal_out);
        }
    }
}
