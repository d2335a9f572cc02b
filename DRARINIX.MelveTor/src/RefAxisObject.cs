/*
 * Keeps a reference axis as a ReferenceAxis XML element with Location and Direction children, each
 * holding three space-separated numbers, under the object's esData node. CreateESDataNode builds
 * that element for a new object, and SetEsDataXMLNode points m_RefAxisNode at it for an existing
 * one; one of the two must run before any getter or setter. The pointer overloads convert between
 * caller units and stored values using the owning file's unit, then delegate to the array
 * overloads. MoveRefAxisNode rebuilds the element from a transformation matrix and swaps it into
 * the esData node.
 */
using System;
using System.Xml;
using UnifiedInterop;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.MelveTor
{
    /// <summary>
    /// Reference axis data object whose location and direction are kept in the detail info XML.
    /// </summary>
    public class RefAxisObject : DRARINIXDataObjects, INodeDataObject, IDataObject
    {
        /// <summary>
        /// This will contain the reference axis information.
        /// </summary>
        private XmlNode m_RefAxisNode;

        // Methods supporting the Nodedataobject

        public NODETYPE GetNodeType()
        {
            return NODETYPE.REFERENCEENTITY_AXIS;
        }

        public ESDATATYPE GetEsDataType()
        {
            return ESDATATYPE.ESDatum;
        }

        public ESDATASUBTYPE GetEsDataSubtype()
        {
            return ESDATASUBTYPE.Axis;
        }

        /// <summary>
        /// Builds a new axis object in the parent file's detail info document under a fresh ID,
        /// copies this axis's Location and Direction text verbatim, registers the node with the
        /// file's data, and carries over the modified flag and metadata properties.
        /// </summary>
        public DRARINIXDataObjects CloneDataObject(FileItemNode ParentFileNode)
        {
            EsDataObject CEData = ParentFileNode.GetEsDataObject();
            XmlDocument docroot = CEData.GetDetailInfoXMLDocument();
            RefAxisObject RAObject = new RefAxisObject();
            // GetNextID's value is converted to an int because CreateESDataNode takes the ID as an
            // int.
            int id = Convert.ToInt32(CEData.GetNextID());
            XmlNode NodetobeAdded = RAObject.CreateESDataNode(docroot, id);

            // CreateESDataNode has just appended empty Location and Direction elements, so both
            // lookups below find a node to fill.
            XmlNode RefAxisinfo = NodetobeAdded.SelectSingleNode("ReferenceAxis");
            RefAxisinfo.SelectSingleNode("Location").InnerText = m_RefAxisNode.SelectSingleNode("Location").InnerText;
            RefAxisinfo.SelectSingleNode("Direction").InnerText = m_RefAxisNode.SelectSingleNode("Direction").InnerText;

            // The node is added only after its values are filled, so the file's data receives a
            // complete axis.
            CEData.AddesData(NodetobeAdded);
            RAObject.ISMODIFIED = this.ISMODIFIED;
            this.CopyMetaDataPropertiesTo(RAObject);

            return RAObject;
        }


        #region RefAxisObject API

        /// <summary>
        /// Location_in must point to at least three doubles. Each value is divided by the file-unit
        /// factor before it is stored, so with a factor of 10 an input of 50 is stored as 5.
        /// </summary>
        public unsafe void SetLocation(double* Location_in)
        {
            double[] tempPoint = new double[3];
            // Needs TreeNodes[0] to be a RefAxisNode whose Parent is a FileItemNode; otherwise an
            // 'as' cast yields null and the call throws.
            CCEUNITS unit = ((TreeNodes[0] as RefAxisNode).Parent as FileItemNode).GetFileUnit();
            double conversion = UnitConvert.GetUnitConversionFactor(unit);
            for (int i = 0; i < 3; i++)
            {
                tempPoint[i] = Location_in[i] / conversion;
            }
            SetLocation(tempPoint);
        }

        /// <summary>
        /// Writes "x y z" using each double's default ToString. The write is skipped silently when
        /// no Location element exists. Only the first three array entries are used.
        /// </summary>
        public void SetLocation(double[] Location_In)
        {
            //This does not validate degenealization. It has to be done outside.
            XmlNode tempnode = this.m_RefAxisNode.SelectSingleNode("Location");
            if (tempnode != null)
            {
                tempnode.InnerText = Location_In[0].ToString() + " " + Location_In[1].ToString() + " " + Location_In[2];
            }
        }

        /// <summary>
        /// Reverses the pointer setter's scaling: stored values are multiplied by the same factor,
        /// so a stored 5 with factor 10 comes out as 50. The loop writes as many values as were
        /// parsed, so the buffer must hold that many.
        /// </summary>
        public unsafe void GetLocation(ref double* Location_out)
        {
            double[] location = GetLocation();
            CCEUNITS unit = ((TreeNodes[0] as RefAxisNode).Parent as FileItemNode).GetFileUnit();
            double conversion = UnitConvert.GetUnitConversionFactor(unit);
            // If no Location element exists, GetLocation returns null and reading Length throws
            // here.
            for (int i = 0; i < location.Length; i++)
            {
                Location_out[i] = location[i] * conversion;
            }
        }

        /// <summary>
        /// Returns null when the Location element is missing; otherwise returns the parsed values
        /// of its text.
        /// </summary>
        public double[] GetLocation()
        {
            double[] output = null;
            XmlNode tempnode = this.m_RefAxisNode.SelectSingleNode("Location");
            if (tempnode != null)
            {
                output = XMLUtil.GetDoublesFromString(tempnode.InnerText);
            }
            return output;
        }

        /// <summary>
        /// Copies three doubles from the pointer, normalizes them through
        /// MathUtil.Vector.Normalize, then stores them. Unlike the location overload, no unit
        /// conversion is applied, since a direction is not scaled by the file unit.
        /// </summary>
        public unsafe void SetDirection(double* Direction_in)
        {
            double [] direction_in = new double[3];
            for (int i = 0; i < 3; i++)
            {
                direction_in[i] = Direction_in[i];
            }
            MathUtil.Vector.Normalize(ref direction_in);
            SetDirection(direction_in);
        }

        /// <summary>
        /// Stores the values exactly as given, with no normalization, so callers of this overload
        /// decide whether the vector is unit length.
        /// </summary>
        public void SetDirection(double[] direction_in)
        {
            //This does not validate degenealization. It has to be done outside.
            XmlNode tempnode = this.m_RefAxisNode.SelectSingleNode("Direction");
            if (tempnode != null)
            {
                tempnode.InnerText = direction_in[0].ToString() + " " + direction_in[1].ToString() + " " + direction_in[2];
            }
        }

        /// <summary>
        /// Copies the stored direction into the caller's buffer without unit scaling. It needs the
        /// Direction element to exist, because a null array is not checked before Length is read.
        /// </summary>
        public unsafe void GetDirection(ref double* direction_out)
        {
            double[] direction = GetDirection();
            for (int i = 0; i < direction.Length; i++)
            {
                direction_out[i] = direction[i];
            }
        }

        public double[] GetDirection()
        {
            double[] output = null;
            XmlNode tempnode = this.m_RefAxisNode.SelectSingleNode("Direction");
            if (tempnode != null)
            {
                output = XMLUtil.GetDoublesFromString(tempnode.InnerText);
            }
            return output;

        }

        public UnifiedInterop.DRARINIXColor GetColor()
        {
            return this.GetColorPropertyValue();
        }

        #endregion

        #region DRARINIXDataObjects Implementation
        
        /// <summary>
        /// Lets the base class build the esData node, then overwrites its type and subtype
        /// attributes and appends an empty ReferenceAxis element with Location and Direction
        /// children.
        /// </summary>
        public XmlNode CreateESDataNode(XmlDocument detailinfoDoc, int nextvalue)
        {
            base.CreateESDataNode(detailinfoDoc, nextvalue);

            // The attributes come from m_esDataNode as prepared by the base call, so the base call
            // must come first.
            XmlAttributeCollection esDataAttr = this.m_esDataNode.Attributes;

            esDataAttr["esDataType"].Value = GetEsDataType().ToString();
            esDataAttr["esDataSubType"].Value = GetEsDataSubtype().ToString();
            XmlNode webnode = detailinfoDoc.CreateNode(XmlNodeType.Element, "ReferenceAxis", null);

            this.m_esDataNode.AppendChild(webnode);
            // Besides adding the children, this sets m_RefAxisNode, so the new object's getters
            // and setters work right away.
            CreateReferenceAxisNode(webnode, detailinfoDoc);
            return m_esDataNode;
        }

        /// <summary>
        /// Used when loading an existing node; if the node has no ReferenceAxis child,
        /// m_RefAxisNode becomes null.
        /// </summary>
        public void SetEsDataXMLNode(XmlNode esdatanode)
        {
            base.SetEsDataXMLNode(esdatanode);
            this.m_RefAxisNode = esdatanode.SelectSingleNode("ReferenceAxis");
        }

        #region Node Creation
        private void CreateReferenceAxisNode(XmlNode ReferenceAxisNode, XmlDocument detailinfoDoc)
        {
            XmlNode Locationnode = detailinfoDoc.CreateNode(XmlNodeType.Element, "Location", null);
            ReferenceAxisNode.AppendChild(Locationnode);
            XmlNode Directionnode = detailinfoDoc.CreateNode(XmlNodeType.Element, "Direction", null);
            ReferenceAxisNode.AppendChild(Directionnode);
            m_RefAxisNode = ReferenceAxisNode;
        }

        /// <summary>
        /// This function will create the WSReference axis based on a transformation matrix.
        /// </summary>
        /// <param name="ReferenceAxisNode"></param>
        /// <param name="detailinfoDoc"></param>
        /// <param name="CurrentRefAxisNode"></param>
        /// <param name="TransMatrix"></param>
        private void CreateReferenceAxisNode(XmlNode ReferenceAxisNode, XmlDocument detailinfoDoc, XmlNode CurrentRefAxisNode, double[,] TransMatrix)
        {
            //Transform the Location
            double[] oldlocation = XMLUtil.GetDoublesFromString(CurrentRefAxisNode.SelectSingleNode("Location").InnerText);
            // When TransformPoint returns null, the untransformed location is kept.
            double[] newlocation = MathUtil.Matrix4X4.TransformPoint(TransMatrix, oldlocation);
            if (newlocation == null) { newlocation = oldlocation; }

            XmlNode Locationnode = detailinfoDoc.CreateNode(XmlNodeType.Element, "Location", null);
            Locationnode.InnerText = newlocation[0].ToString() + " " + newlocation[1].ToString() + " " + newlocation[2].ToString();
            ReferenceAxisNode.AppendChild(Locationnode);

            //Transform the Direction
            double[] olddirection = XMLUtil.GetDoublesFromString(CurrentRefAxisNode.SelectSingleNode("Direction").InnerText);
            // The direction has no null fallback like the location; it is transformed and then
            // normalized before it is written.
            double[] newdirection = MathUtil.VectorMath.Vector3DTran(TransMatrix, olddirection);
            MathUtil.Vector.Normalize(ref newdirection);
            XmlNode Directionnode = detailinfoDoc.CreateNode(XmlNodeType.Element, "Direction", null);
            Directionnode.InnerText = newdirection[0].ToString() + " " + newdirection[1].ToString() + " " + newdirection[2].ToString();
            ReferenceAxisNode.AppendChild(Directionnode);

            // Pointing m_RefAxisNode at the new element keeps later getters and setters on the
            // element that replaces the old one.
            m_RefAxisNode = ReferenceAxisNode;

        }

        /// <summary>
        /// This method will move the reference axis node to a new location based on a transformation matrix.
        /// </summary>
        /// <param name="TransMatrix"></param>
        public bool MoveRefAxisNode(double[,] TransMatrix)
        {
            // The matrix is applied to stored values as they are, with no unit conversion.
            EsDataObject CEData = ((TreeNodes[0] as RefAxisNode).Parent as FileItemNode).GetEsDataObject();
            XmlDocument docroot = CEData.GetDetailInfoXMLDocument();
            // The element is found again through m_esDataNode rather than through m_RefAxisNode.
            // If it is absent, nothing changes.
            XmlNode currentRefAxis = m_esDataNode.SelectSingleNode("ReferenceAxis");
            if (currentRefAxis != null)
            {
                XmlNode movedRefAxis = docroot.CreateNode(XmlNodeType.Element, "ReferenceAxis", null);
                //Move the Reference Axis
                CreateReferenceAxisNode(movedRefAxis, docroot, currentRefAxis, TransMatrix);
                // The element is replaced as a whole rather than edited in place, at the same
                // position under the esData node.
                this.m_esDataNode.ReplaceChild(movedRefAxis, currentRefAxis);
            }
            // Returns true in every case, including when no ReferenceAxis element was found.
            return true;
        }

        #endregion

        #region IGLRenderableData Members

        /// <summary>
        /// This method will release the XMLNode and clear all the data associated with this object.
        /// </summary>
        public void DeleteNodeObjectData()
        {
            // The XML reference is dropped before ClearData runs; after this, any getter or setter
            // throws until a node is set again.
            this.m_RefAxisNode = null;
            this.ClearData();
        }

        public void DeleteGLObjectData()
        {
            GLDataObject = null;
        }

        /// <summary>
        /// Builds no display buffers for this object.
        /// </summary>
        public void CreateNodeBuffers(DRARINIXProgress progress, DRARINIX.CoreProfileDisplayUtility.ScreenTransforms scrTransform, DRARINIX.CoreProfileDisplayUtility.CoreProfileUtility.ShaderInputs shaderinputs) {}
        #endregion

        #endregion
    }
}
