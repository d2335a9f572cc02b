/*
 * Stores a reference coordinate system as a "ReferenceCo-OrdinateSystem" XML element whose
 * Location, NormalDirection and ReferenceDirection children each hold three space-separated
 * numbers. CreateESDataNode builds an empty element for new data, and SetEsDataXMLNode binds an
 * existing one when loading; one of them must run before any getter or setter, since all of them
 * go through m_CoordSysNode. The pointer overloads scale the location by the unit factor of the
 * file that owns the first tree node, and normalize directions before storing them.
 * MoveCoordSysNode rebuilds the element from a transform matrix and swaps it into the data node.
 * CloneDataObject copies the three stored strings into a new data entry in the parent file's
 * document.
 */
using System;
using System.Xml;
using DRARINIX;
using DRARINIX.DisplayUtility;
using DRARINIX.MathUtil;
using DRARINIX.CoreProfileDisplayUtility;

using UnifiedInterop;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.MelveTor
{
    public class RefCoordSysObject : DRARINIXDataObjects, INodeDataObject, IDataObject
    {
        /// <summary>
        /// The element that every accessor reads and writes. It is null until CreateESDataNode,
        /// SetEsDataXMLNode or MoveCoordSysNode sets it, and DeleteNodeObjectData sets it back to
        /// null.
        /// </summary>
        XmlNode m_CoordSysNode = null;
        public UnifiedInterop.NODETYPE GetNodeType() { return NODETYPE.REFERENCEENTITY_COORDSYS; }
        public ESDATATYPE GetEsDataType()            { return ESDATATYPE.ESDatum;             }
        public ESDATASUBTYPE GetEsDataSubtype(){ return ESDATASUBTYPE.CSys; }

        /// <summary>
        /// Builds a new data node in the parent file's detail document, using the file's next ID.
        /// It copies the three text values verbatim, with no unit conversion or normalization, and
        /// registers the node through AddesData. It then carries over the modified flag and the
        /// metadata properties.
        /// </summary>
        public DRARINIXDataObjects CloneDataObject(FileItemNode ParentFileNode)
        {
            EsDataObject esData = ParentFileNode.GetEsDataObject();
            XmlDocument InfoDoc = esData.GetDetailInfoXMLDocument();
            RefCoordSysObject CloneRefCoordSysObj = new RefCoordSysObject();
            int subID = Convert.ToInt32(esData.GetNextID());
            XmlNode esDataNode = CloneRefCoordSysObj.CreateESDataNode(InfoDoc, subID);
            // CreateESDataNode has already appended this element with empty Location,
            // NormalDirection and ReferenceDirection children, so the lookups below find them.
            XmlNode CoordSysNode = esDataNode.SelectSingleNode("ReferenceCo-OrdinateSystem");
            CoordSysNode.SelectSingleNode("Location").InnerText           = m_CoordSysNode.SelectSingleNode("Location").InnerText;
            CoordSysNode.SelectSingleNode("NormalDirection").InnerText    = m_CoordSysNode.SelectSingleNode("NormalDirection").InnerText;
            CoordSysNode.SelectSingleNode("ReferenceDirection").InnerText = m_CoordSysNode.SelectSingleNode("ReferenceDirection").InnerText;
            esData.AddesData(esDataNode);
            CloneRefCoordSysObj.ISMODIFIED = this.ISMODIFIED;
            CopyMetaDataPropertiesTo(CloneRefCoordSysObj);
            return CloneRefCoordSysObj;
        }

        /// <summary>
        /// Pointer input is divided by the file unit factor before storing, so the XML holds values
        /// in the file's own unit. For example, with a factor of 10 an input of 25 is stored as
        /// 2.5. Reading back through the pointer GetLocation multiplies by the factor again.
        /// </summary>
        public unsafe void SetLocation(double* Location_in)
        {
            double[] Loc = new double[3];
            // The unit is read from the FileItemNode parent of TreeNodes[0], so at least one
            // RefCoordSysNode must be attached and parented to a file node.
            double unitfactor =  UnitConvert.GetUnitConversionFactor(((TreeNodes[0] as RefCoordSysNode).Parent as FileItemNode).GetFileUnit());
            for (int i = 0; i < 3; i++)
            {
                Loc[i] = Location_in[i]/unitfactor ;
            }
            SetLocation(Loc);
        }

        /// <summary>
        /// Stores the values unchanged, as current-culture text separated by single spaces. Only
        /// indices 0 to 2 are read. If the Location element is missing, nothing is written.
        /// </summary>
        public void SetLocation(double[] Location_In)
        {
            XmlNode LocationNode = m_CoordSysNode.SelectSingleNode("Location");
            if (LocationNode != null)
            {
                LocationNode.InnerText = Location_In[0].ToString() + " " + Location_In[1].ToString() + " " + Location_In[2].ToString();
            }
        }

        /// <summary>
        /// Multiplies each stored value by the same unit factor that the pointer setter divides by.
        /// The loop runs once per parsed value, so the caller's buffer must be at least that long,
        /// and the Location element must exist.
        /// </summary>
        public unsafe void GetLocation(ref double* Location_out)
        {
            double[] Loc = GetLocation();
            double unitfactor =  UnitConvert.GetUnitConversionFactor(((TreeNodes[0] as RefCoordSysNode).Parent as FileItemNode).GetFileUnit());
            for (int i = 0; i < Loc.Length; i++)
            {
                Location_out[i] = Loc[i] * unitfactor;
            }
        }

        /// <summary>
        /// Returns null when there is no Location element; otherwise it returns whatever
        /// XMLUtil.GetDoublesFromString parses from the element's text.
        /// </summary>
        public double[] GetLocation()
        {
            double[] Loc = null;
            XmlNode LocationNode = m_CoordSysNode.SelectSingleNode("Location");
            if (LocationNode != null)
            {
                Loc = XMLUtil.GetDoublesFromString(LocationNode.InnerText);
            }
            return Loc;
        }


        /// <summary>
        /// Copies three doubles and passes them through Vector.Normalize before storing them.
        /// Unlike the location setter, it applies no unit factor.
        /// </summary>
        public unsafe void SetNormalDirection(double* direction_in)
        {
            double[] Dir = new double[3];
            for (int i = 0; i < 3; i++)
            {
                Dir[i] = direction_in[i];
            }
            Vector.Normalize(ref Dir);
            SetNormalDirection(Dir);
        }

        /// <summary>
        /// Unlike the pointer overload, this stores the values as given, without normalizing them.
        /// </summary>
        public void SetNormalDirection(double[] direction_in)
        {
            XmlNode DirNode = m_CoordSysNode.SelectSingleNode("NormalDirection");
            if (DirNode != null)
            {
                DirNode.InnerText = direction_in[0].ToString() + " " + direction_in[1].ToString() + " " + direction_in[2].ToString();
            }

        }

        /// <summary>
        /// Copies the stored values with no unit scaling; the buffer must hold one double per
        /// parsed value.
        /// </summary>
        public unsafe void GetNormalDirection(ref double* direction_out)
        {
            double[] Dir = GetNormalDirection();
            for (int i = 0; i < Dir.Length; i++)
            {
                direction_out[i] = Dir[i];
            }
        }

        /// <summary>
        /// Returns null when the NormalDirection element is missing.
        /// </summary>
        public double[] GetNormalDirection()
        {
            double[] NormalDir = null;
            XmlNode D1Node = m_CoordSysNode.SelectSingleNode("NormalDirection");
            if (D1Node != null)
            {
                NormalDir = XMLUtil.GetDoublesFromString(D1Node.InnerText);
            }
            return NormalDir;
        }

        /// <summary>
        /// Mirrors SetNormalDirection: copies three doubles and normalizes them before storing.
        /// </summary>
        public unsafe void SetReferenceDirection(double* direction_in)
        {
            double[] Dir = new double[3];
            for (int i = 0; i < 3; i++)
            {
                Dir[i] = direction_in[i];
            }
            Vector.Normalize(ref Dir);
            SetReferenceDirection(Dir);
        }

        /// <summary>
        /// Stores the values as given; only the pointer overload normalizes.
        /// </summary>
        public void SetReferenceDirection(double[] direction_in)
        {
            XmlNode DirNode = m_CoordSysNode.SelectSingleNode("ReferenceDirection");
            if (DirNode != null)
            {
                DirNode.InnerText = direction_in[0].ToString() + " " + direction_in[1].ToString() + " " + direction_in[2].ToString();
            }
        }

        /// <summary>
        /// Like GetNormalDirection, this copies the stored values with no unit scaling.
        /// </summary>
        public unsafe void GetReferenceDirection(ref double* direction_out)
        {
            double[] Dir = GetReferenceDirection();
            for (int i = 0; i < Dir.Length; i++)
            {
                direction_out[i] = Dir[i];
            }
        }

        /// <summary>
        /// Returns null when the ReferenceDirection element is missing.
        /// </summary>
        public double[] GetReferenceDirection()
        {
            double[] RefDir = null;
            XmlNode D2Node = m_CoordSysNode.SelectSingleNode("ReferenceDirection");
            if (D2Node != null)
            {
                RefDir = XMLUtil.GetDoublesFromString(D2Node.InnerText);
            }
            return RefDir;
        }

        public UnifiedInterop.DRARINIXColor GetColor() { return GetColorPropertyValue(); }

        #region Write EsData
        /// <summary>
        /// The base class creates m_esDataNode, and this method then overwrites its type attributes
        /// with ESDatum and CSys. Those attributes must already exist on the base node. It then
        /// appends an empty coordinate system element, which CreateCoOrdinateSystemNode also binds
        /// to m_CoordSysNode, so the setters work straight away.
        /// </summary>
        public override XmlNode CreateESDataNode(XmlDocument detailinfoDoc, int nextvalue)
        {
            base.CreateESDataNode(detailinfoDoc, nextvalue);
	        XmlAttributeCollection Attributes = m_esDataNode.Attributes;
	        Attributes["esDataType"].Value = GetEsDataType().ToString();
            Attributes["esDataSubType"].Value = GetEsDataSubtype().ToString();
            XmlNode CoordSysNode = detailinfoDoc.CreateNode(XmlNodeType.Element, "ReferenceCo-OrdinateSystem", null);
            m_esDataNode.AppendChild(CoordSysNode);
            CreateCoOrdinateSystemNode(CoordSysNode, detailinfoDoc);
            return m_esDataNode;
        }

        /// <summary>
        /// Binds m_CoordSysNode to the loaded node's ReferenceCo-OrdinateSystem child; it stays
        /// null if that child is missing.
        /// </summary>
        public override void SetEsDataXMLNode(XmlNode esdatanode)
        {
            base.SetEsDataXMLNode(esdatanode);
            m_CoordSysNode = esdatanode.SelectSingleNode("ReferenceCo-OrdinateSystem");
        }

        void CreateCoOrdinateSystemNode(XmlNode CoordinateSystemNode, XmlDocument detailinfoDoc)
        {
            XmlNode LocationNode = detailinfoDoc.CreateNode(XmlNodeType.Element, "Location", null);
            CoordinateSystemNode.AppendChild(LocationNode);

            XmlNode NormalDirectionNode = detailinfoDoc.CreateNode(XmlNodeType.Element, "NormalDirection", null);
            CoordinateSystemNode.AppendChild(NormalDirectionNode);

            XmlNode ReferenceDirectionNode = detailinfoDoc.CreateNode(XmlNodeType.Element, "ReferenceDirection", null);
            CoordinateSystemNode.AppendChild(ReferenceDirectionNode);

            m_CoordSysNode = CoordinateSystemNode;
        }

        /// <summary>
        /// Builds transformed copies of the three current values. The location goes through
        /// Matrix4X4.TransformPoint and falls back to the untransformed point if that returns null.
        /// Each direction goes through VectorMath.Vector3DTran and is then normalized.
        /// </summary>
        void CreateCoOrdinateSystemNode(XmlNode CoordinateSystemNode, XmlDocument detailinfoDoc, XmlNode CurrentCoordsysNode, double[,] TransMatrix)
        {
          
            double[] Locvec = XMLUtil.GetDoublesFromString(CurrentCoordsysNode.SelectSingleNode("Location").InnerText);
            double[] NewLocation = Matrix4X4.TransformPoint(TransMatrix, Locvec);
            if (NewLocation == null)
            {
                NewLocation = Locvec;
            }
            XmlNode LocationNode = detailinfoDoc.CreateNode(XmlNodeType.Element, "Location", null);
            LocationNode.InnerText = NewLocation[0].ToString() + " " + NewLocation[1].ToString() + " " + NewLocation[2].ToString();
            CoordinateSystemNode.AppendChild(LocationNode);

            double[] NormDir = XMLUtil.GetDoublesFromString(CurrentCoordsysNode.SelectSingleNode("NormalDirection").InnerText);
            NormDir = VectorMath.Vector3DTran(TransMatrix, NormDir);
            Vector.Normalize(ref NormDir);
            XmlNode NormalDirectionNode = detailinfoDoc.CreateNode(XmlNodeType.Element, "NormalDirection", null);
            NormalDirectionNode.InnerText = NormDir[0].ToString() + " " + NormDir[1].ToString() + " " + NormDir[2].ToString();
            CoordinateSystemNode.AppendChild(NormalDirectionNode);

            NormDir = XMLUtil.GetDoublesFromString(CurrentCoordsysNode.SelectSingleNode("ReferenceDirection").InnerText);
            NormDir = VectorMath.Vector3DTran(TransMatrix, NormDir);
            Vector.Normalize(ref NormDir);
            XmlNode ReferenceDirectionNode = detailinfoDoc.CreateNode(XmlNodeType.Element, "ReferenceDirection", null);
            ReferenceDirectionNode.InnerText = NormDir[0].ToString() + " " + NormDir[1].ToString() + " " + NormDir[2].ToString();
            CoordinateSystemNode.AppendChild(ReferenceDirectionNode);

            m_CoordSysNode = CoordinateSystemNode;

        }

        /// <summary>
        /// Builds a whole new element and swaps it in, rather than editing text in place;
        /// CreateCoOrdinateSystemNode moves m_CoordSysNode to the new element. Returns true even
        /// when no element was found and nothing changed.
        /// </summary>
        public bool MoveCoordSysNode(double[,] TransMatrix)
        {
            XmlDocument detailinfoDoc = ((TreeNodes[0] as RefCoordSysNode).Parent as FileItemNode).GetEsDataObject().GetDetailInfoXMLDocument();
            XmlNode CurrentNode = m_esDataNode.SelectSingleNode("ReferenceCo-OrdinateSystem");
            if (CurrentNode != null)
            {
                XmlNode NewNode = detailinfoDoc.CreateNode(XmlNodeType.Element, "ReferenceCo-OrdinateSystem", null);
                CreateCoOrdinateSystemNode(NewNode, detailinfoDoc, CurrentNode, TransMatrix);
                m_esDataNode.ReplaceChild(NewNode, CurrentNode);
            }
            return true;
        }

        #endregion

        public void DeleteNodeObjectData()
        {
            // Afterwards the accessors have no element to read or write until a node is set again.
            m_CoordSysNode = null;
            ClearData();
        }

        public void DeleteGLObjectData()
        {
            GLDataObject = null;
        }

        public virtual void CreateNodeBuffers(DRARINIXProgress progress, ScreenTransforms scrTransform, CoreProfileDisplayUtility.CoreProfileUtility.ShaderInputs shaderinputs)
        {
        }
    }
}
