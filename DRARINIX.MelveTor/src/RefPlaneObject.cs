/*
 * Keeps a reference plane's geometry as text inside an XML detail-info document, under a
 * ReferencePlane element with Location, NormalDirection and ReferenceDirection children.
 * CreateESDataNode builds a new empty structure and SetEsDataXMLNode binds to an existing one. One
 * of them must run before any getter or setter, since all of them read m_RefPlaneNode. The array
 * accessors move the stored numbers unchanged. The pointer accessors serve interop callers: they
 * convert location by the file's unit factor and normalize directions on input. CloneDataObject
 * copies the three texts into a new entry, and MovePlaneNode rebuilds the element from a transform
 * matrix and swaps it in.
 */
using System;
using System.Xml;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MathUtil;
using DRARINIX.CoreProfileDisplayUtility;
using UnifiedInterop;

namespace DRARINIX.MelveTor
{
    public class RefPlaneObject : DRARINIXDataObjects, INodeDataObject, IDataObject
    {
        /// <summary>
        /// The ReferencePlane element that is read and written. Either CreateReferencePlaneNode
        /// overload or SetEsDataXMLNode sets it, and DeleteNodeObjectData clears it.
        /// </summary>
        private XmlNode m_RefPlaneNode;

        public NODETYPE GetNodeType()
        {
            return NODETYPE.REFERENCEENTITY_PLANE;
        }

        public ESDATATYPE GetEsDataType()
        {
            return ESDATATYPE.ESDatum;
        }

        public ESDATASUBTYPE GetEsDataSubtype()
        {
            return ESDATASUBTYPE.Planes;
        }

        public void DeleteGLObjectData()
        {
            // Drops only the GL data; the XML geometry is left as it is.
            GLDataObject = null;
        }

        public DRARINIXDataObjects CloneDataObject(FileItemNode ParentFileNode)
        {
            // The copy is written into ParentFileNode's document and takes that file's next ID,
            // not anything from this object's file.
            EsDataObject esdataobject = ParentFileNode.GetEsDataObject();
            XmlDocument detailinfoXmlDoc = esdataobject.GetDetailInfoXMLDocument();
            RefPlaneObject DRARINIXDataObjects = new RefPlaneObject();

            int nextvalue = Convert.ToInt32(esdataobject.GetNextID());
            // Builds the empty ReferencePlane skeleton and binds the clone's m_RefPlaneNode to it,
            // so the SelectSingleNode calls below find the three children.
            XmlNode clonedEsDataNode = DRARINIXDataObjects.CreateESDataNode(detailinfoXmlDoc, nextvalue);
            XmlNode clonedRefPlaneNode = clonedEsDataNode.SelectSingleNode("ReferencePlane");

            XmlNode NdLocation = clonedRefPlaneNode.SelectSingleNode("Location");
            // Texts are copied verbatim, so no unit conversion or renormalization happens, even if
            // the two files use different units.
            NdLocation.InnerText = this.m_RefPlaneNode.SelectSingleNode("Location").InnerText;
            XmlNode NdNormalDirection = clonedRefPlaneNode.SelectSingleNode("NormalDirection");
            NdNormalDirection.InnerText = this.m_RefPlaneNode.SelectSingleNode("NormalDirection").InnerText;
            XmlNode NdReferenceDirection = clonedRefPlaneNode.SelectSingleNode("ReferenceDirection");
            NdReferenceDirection.InnerText = this.m_RefPlaneNode.SelectSingleNode("ReferenceDirection").InnerText;

            //add the node to the esdatanode
            esdataobject.AddesData(clonedEsDataNode);

            // Besides its geometry, the clone keeps the source's modified state and metadata
            // properties.
            DRARINIXDataObjects.ISMODIFIED = this.ISMODIFIED;
            this.CopyMetaDataPropertiesTo(DRARINIXDataObjects);

            return DRARINIXDataObjects;
        }


        public unsafe void SetLocation(double* Location_in)
        {
            double[] Location = new double[3];
            // The factor comes from the unit of the file that owns the first tree node.
            // TreeNodes[0] must be a RefPlaneNode whose Parent is a FileItemNode; otherwise an
            // as-cast yields null and the call throws.
            double unitconv = UnitConvert.GetUnitConversionFactor(((this.TreeNodes[0] as RefPlaneNode).Parent as FileItemNode).GetFileUnit());
            for (int i = 0; i < 3; i++)
            {
                // Dividing here and multiplying in the pointer getter make the two conversions
                // inverse. With a factor of 1000, input (1000, 2000, 0) is stored as "1 2 0" and
                // read back as (1000, 2000, 0).
                Location[i] = Location_in[i] / unitconv;
            }
            this.SetLocation(Location);
        }

        public void  SetLocation(double[] Location_In)
        {
            // Writes nothing when the Location child is absent. The array is taken as already in
            // stored units and must have at least three entries.
            XmlNode RefplaneloctionNd = m_RefPlaneNode.SelectSingleNode("Location");
            if (RefplaneloctionNd != null)
            {
                // Values are joined with single spaces, the text that GetLocation hands to
                // XMLUtil.GetDoublesFromString.
                RefplaneloctionNd.InnerText = Location_In[0] + " " + Location_In[1] + " " + Location_In[2];
            }
        }

        public unsafe void GetLocation(ref double* Location_out)
        {
            // The Location child must exist, since GetLocation returns null without it.
            // Location_out must have room for as many doubles as the stored text holds, which is
            // three when the setters wrote it.
            double[] Location = this.GetLocation();
            double unitconv = UnitConvert.GetUnitConversionFactor(((this.TreeNodes[0] as RefPlaneNode).Parent as FileItemNode).GetFileUnit());
            for (int i=0; i< Location.Length; i++)
            {
                Location_out[i] = Location[i] * unitconv;
            }
        }

        public double[] GetLocation()
        {
            // Returns null when there is no Location child, so callers must check before indexing.
            double[] Location = null;
            XmlNode LocationNd = m_RefPlaneNode.SelectSingleNode("Location");
            if (LocationNd != null)
            {
                Location = XMLUtil.GetDoublesFromString(LocationNd.InnerText);
            }
            return Location;
        }

        public unsafe void SetNormalDirection(double* direction_in)
        {
            double[] direction = new double[3];
            for (int i = 0; i < 3; i++)
            {
                direction[i] = direction_in[i];
            }
            // Only the pointer setters normalize; the array overloads store whatever vector they
            // receive. Here an input of (0, 3, 4) is stored as (0, 0.6, 0.8).
            Vector.Normalize(ref direction);
            this.SetNormalDirection(direction);
        }

        public void SetNormalDirection(double[]direction_in)
        {
            XmlNode normaldirectionNode = m_RefPlaneNode.SelectSingleNode("NormalDirection");
            if (normaldirectionNode != null)
            {
                normaldirectionNode.InnerText = direction_in[0] + " " + direction_in[1] + " " + direction_in[2];
            }
        }

        public unsafe void GetNormalDirection(ref double* direction_out)
        {
            double[] direction = this.GetNormalDirection();
            // Directions are copied without the unit factor that location uses.
            for (int i = 0; i < direction.Length; i++)
            {
                direction_out[i] = direction[i];
            }
        }

        public double[] GetNormalDirection()
        {
            double[] NomalDirection = null;
            XmlNode NormaldirectionNd = m_RefPlaneNode.SelectSingleNode("NormalDirection");
            if (NormaldirectionNd != null)
            {
                NomalDirection = XMLUtil.GetDoublesFromString(NormaldirectionNd.InnerText);
            }
            return NomalDirection;
        }

        public unsafe void SetReferenceDirection(double* direction_in)
        {
            double[] direction = new double[3];
            for (int i = 0; i < 3; i++)
            {
                direction[i] = direction_in[i];
            }
            Vector.Normalize(ref direction);
            this.SetReferenceDirection(direction);
        }

        public void SetReferenceDirection(double[] direction_in)
        {
            XmlNode referencedirectionNode = m_RefPlaneNode.SelectSingleNode("ReferenceDirection");
            if (referencedirectionNode != null)
            {
                referencedirectionNode.InnerText = direction_in[0] + " " + direction_in[1] + " " + direction_in[2];
            }
        }


        public unsafe void GetReferenceDirection(ref double* direction_out)
        {
            double[] direction = this.GetReferenceDirection();
            for (int i = 0; i < direction.Length; i++)
            {
                direction_out[i] = direction[i];
            }
        }

        public double[] GetReferenceDirection()
        {
            double[] RefDirection = null;
            XmlNode ReferencedirectionNd = m_RefPlaneNode.SelectSingleNode("ReferenceDirection");
            if (ReferencedirectionNd != null)
            {
                RefDirection = XMLUtil.GetDoublesFromString(ReferencedirectionNd.InnerText);
            }
            return RefDirection;
        }

        public DRARINIXColor GetColor()
        {
            DRARINIXColor colorType = this.GetColorPropertyValue();
            return colorType;
        }

        public XmlNode CreateESDataNode(XmlDocument detailinfoDoc, int nextvalue)
        {
            // The base call must leave m_esDataNode holding an element that already carries
            // esDataType and esDataSubType attributes, because the indexers below return null for
            // a missing attribute.
            base.CreateESDataNode(detailinfoDoc, nextvalue);
            XmlAttributeCollection ESDataAttributeCollection = this.m_esDataNode.Attributes;
            ESDataAttributeCollection["esDataType"].Value = this.GetEsDataType().ToString();
            ESDataAttributeCollection["esDataSubType"].Value = this.GetEsDataSubtype().ToString();

            // The ReferencePlane element is appended first, and CreateReferencePlaneNode then adds
            // its children and points m_RefPlaneNode at it.
            XmlNode newNode = detailinfoDoc.CreateNode(XmlNodeType.Element, "ReferencePlane", null);
            this.m_esDataNode.AppendChild(newNode);

            this.CreateReferencePlaneNode(newNode, detailinfoDoc);

            return this.m_esDataNode;
        }

        public void SetEsDataXMLNode(XmlNode esdatanode)
        {
            base.SetEsDataXMLNode(esdatanode);
            // Binds to an existing entry. If there is no ReferencePlane child, the array getters
            // return null and the setters write nothing.
            this.m_RefPlaneNode = esdatanode.SelectSingleNode("ReferencePlane");

        }

        private void CreateReferencePlaneNode(XmlNode ReferencePlaneNode, XmlDocument detailinfoDoc)
        {
            // Children are added empty, in the order Location, NormalDirection,
            // ReferenceDirection. The setters or CloneDataObject fill their text later.
            XmlNode LocationNode = detailinfoDoc.CreateNode(XmlNodeType.Element, "Location", null);
            ReferencePlaneNode.AppendChild(LocationNode);
            XmlNode NormalDirectionNode = detailinfoDoc.CreateNode(XmlNodeType.Element, "NormalDirection", null);
            ReferencePlaneNode.AppendChild(NormalDirectionNode);
            XmlNode ReferenceDirectionNode = detailinfoDoc.CreateNode(XmlNodeType.Element, "ReferenceDirection", null);
            ReferencePlaneNode.AppendChild(ReferenceDirectionNode);

            m_RefPlaneNode = ReferencePlaneNode;
        }

        private void CreateReferencePlaneNode(XmlNode ReferencePlaneNode, XmlDocument detailinfoDoc, XmlNode CurrentRefPlaneNode, double[,] TransMatrix)
        {
            // Reads from the current element and writes into a new one, so the original stays
            // intact until MovePlaneNode replaces it. All three children must exist here.
            double[] Location = XMLUtil.GetDoublesFromString(CurrentRefPlaneNode.SelectSingleNode("Location").InnerText);
            double[] tran_location = Matrix4X4.TransformPoint(TransMatrix, Location);
            // When TransformPoint returns null, the untransformed location is kept instead of
            // failing.
            if (tran_location == null)
            {
                tran_location = Location;
            }
            XmlNode LocationNode = detailinfoDoc.CreateNode(XmlNodeType.Element, "Location", null);
            LocationNode.InnerText = tran_location[0] + " " + tran_location[1] + " " + tran_location[2];
            ReferencePlaneNode.AppendChild(LocationNode);

            double[] NormalDirection = XMLUtil.GetDoublesFromString(CurrentRefPlaneNode.SelectSingleNode("NormalDirection").InnerText);
            // Directions go through Vector3DTran instead of TransformPoint and are renormalized
            // afterward, so a scaling matrix still leaves unit vectors.
            NormalDirection = VectorMath.Vector3DTran(TransMatrix, NormalDirection);
            Vector.Normalize(ref NormalDirection);
            XmlNode NormalDirectionNode = detailinfoDoc.CreateNode(XmlNodeType.Element, "NormalDirection", null);
            NormalDirectionNode.InnerText = NormalDirection[0] + " " + NormalDirection[1] + " " + NormalDirection[2];
            ReferencePlaneNode.AppendChild(NormalDirectionNode);

            double[] ReferenceDirection = XMLUtil.GetDoublesFromString(CurrentRefPlaneNode.SelectSingleNode("ReferenceDirection").InnerText);
            ReferenceDirection = VectorMath.Vector3DTran(TransMatrix, ReferenceDirection);
            Vector.Normalize(ref ReferenceDirection);
            XmlNode ReferenceDirectionNode = detailinfoDoc.CreateNode(XmlNodeType.Element, "ReferenceDirection", null);
            ReferenceDirectionNode.InnerText = ReferenceDirection[0] + " " + ReferenceDirection[1] + " " + ReferenceDirection[2];
            ReferencePlaneNode.AppendChild(ReferenceDirectionNode);

            // Rebinding here makes later accessors see the moved plane rather than the element
            // being replaced.
            m_RefPlaneNode = ReferencePlaneNode;

            Location = null;
            tran_location = null;
            NormalDirection = null;
            ReferenceDirection = null;

        }

        public bool MovePlaneNode(double[,] TransMatrix)
        {

            //esdata node will be moved accordingly.
            XmlDocument detailinfoXmlDoc = ((this.TreeNodes[0] as RefPlaneNode).Parent as FileItemNode).GetEsDataObject().GetDetailInfoXMLDocument();
            // Finds the old element through m_esDataNode, not through m_RefPlaneNode.
            XmlNode OrigRefPlaneNode = m_esDataNode.SelectSingleNode("ReferencePlane");
            if (OrigRefPlaneNode != null)
            {
                XmlNode NewRefPlaneNode = detailinfoXmlDoc.CreateNode(XmlNodeType.Element, "ReferencePlane", null);
                this.CreateReferencePlaneNode(NewRefPlaneNode, detailinfoXmlDoc, OrigRefPlaneNode, TransMatrix);
                // ReplaceChild puts the new element in the old one's position under the esData
                // node.
                m_esDataNode.ReplaceChild(NewRefPlaneNode, OrigRefPlaneNode);
            }

            // Returns true whether or not a ReferencePlane child was found and moved.
            return true;
        }

        public void DeleteNodeObjectData()
        {
            this.m_RefPlaneNode = null;
            // Afterward the object has no plane element, so SetEsDataXMLNode or CreateESDataNode
            // must run again before the accessors work.
            this.ClearData();
        }

        /// <summary>
        /// Builds no display buffers for reference planes.
        /// </summary>
        public void CreateNodeBuffers(DRARINIXProgress progress, ScreenTransforms scrTransform, DRARINIX.CoreProfileDisplayUtility.CoreProfileUtility.ShaderInputs shaderinputs)
        {
        }

    }
}
