/*
 * Wraps a geometry body, identified by an integer tag, as a document data node. Assigning the tag
 * drives the setup: it stamps the node's DataRef onto the body, classifies the body as a solid,
 * sheet, curve or point subtype, may compute a bounding box, and caches per-face transparency.
 * Callbacks record face and edge GL ids next to their body tags in parallel lists, and lookups
 * work by index across those lists. The subtype is kept in an XML attribute and falls back to the
 * live body type. Cloning builds the XML node before it assigns the copied body's tag.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using DRARINIX.MelveTor;
using UnifiedInterop ;
using System.Xml;
using DRARINIX.Drivers;
using DRARINIX.DisplayUtility;
namespace DRARINIX.CybeLor
{
    public class EntityItemObject : MelveTor.DRARINIXDataObjects, MelveTor.INodeDataObject, MelveTor.IDataObject
    {
        /// <summary>
        /// Backing value of m_PStag. 0 means no body has been assigned yet, and every body query in
        /// this class passes this value to PsUtility.
        /// </summary>
        private int m_OriginalPStag = 0;
        /// <summary>
        /// Holds a sphere radius only while LoadSettings.m_PSBoxComputation is on. Otherwise
        /// SPHERERADIUS derives the radius from BoundingBox and ignores writes.
        /// </summary>
        private double m_dSphereRadius = 0;

        /// <summary>
        /// m_GLFaceTag and m_PSFaceTag are parallel lists, so entry i of one pairs with entry i of
        /// the other as GLPSTagEventFromGO appends them. The edge lists pair the same way through
        /// EdgeGOEvent.
        /// </summary>
        public List<uint> m_GLFaceTag = null;
        public List<uint> m_GLEdgeTag = null;
        internal List<int> m_PSFaceTag = null;
        internal List<int> m_PSEdgeTag = null;
        internal List<int> m_PSVertexTag = null;
        /// <summary>
        /// Per-face alpha keyed by face tag. It holds only nonzero values, so an absent face is
        /// treated as opaque, and null means the map has not been collected yet.
        /// </summary>
        internal SortedDictionary<int, double> m_FaceAlpha = null;
        public bool NeedMeshForAnalysis = false;
        public EntityItemObject()
        {
            DataSubType = UnifiedInterop.ESDATASUBTYPE.Solids ;
            ISMODIFIED = false;
        }
        internal int m_PStag
        {
            set
            {
                //PStag is getting set with some value after copy body
                if (m_OriginalPStag == 0 || m_OriginalPStag != value)
                {
                    // Reached when no tag was set yet or when the tag changes; assigning the same
                    // nonzero tag again skips every step here. The tag is stored first because
                    // each following step reads m_OriginalPStag.
                    m_OriginalPStag = value;
                    AttachESIDAttribute();
                    SetESDataSubType() ;
                    // The box is computed here only while m_PSBoxComputation is off; with the
                    // setting on, SPHERERADIUS uses its stored value instead.
                    if (!EnSuiteUIUtility.LoadSettings.m_PSBoxComputation)
                    {
                        ComputeBoundingBox();
                    }
                    // Rebuilds the alpha cache from the new body's faces.
                    CollectTransparentFaces();
                }
            }
            get
            {
                return m_OriginalPStag;
            }

        }
        /// <summary>
        /// Only solid and sheet bodies get an alpha map. For any other type, or for a body with no
        /// faces, m_FaceAlpha is left as it was, so callers that find it null try again on their
        /// next call.
        /// </summary>
        private void CollectTransparentFaces()
        {
            UnifiedInterop.ESDATASUBTYPE nType = GetESDataSubType();
            if (nType != UnifiedInterop.ESDATASUBTYPE.Solids && nType != UnifiedInterop.ESDATASUBTYPE.Sheets)
            {
                return;
            }
            List<int> FaceList = new List<int>();
            bool bNewList = false;
            // Face tags already recorded by GLPSTagEventFromGO are reused as they are. Otherwise
            // the list is fetched from the body and cleared afterwards, which leaves the recorded
            // list untouched.
            if (m_PSFaceTag != null && m_PSFaceTag.Count > 0)
            {
                FaceList = m_PSFaceTag;
            }
            else
            {
                PsUtility.GetFaceList(m_PStag, ref FaceList);
                bNewList = true;
            }
            if (FaceList.Count < 1)
            {
                return;
            }
            m_FaceAlpha = new SortedDictionary<int, double>();
            double l_dFaceAlpha = 0.0;
            for (int i = 0; i < FaceList.Count; i++)
            {
                // A face whose transparency can't be read, or reads as 0.0, is not stored. For
                // example, faces with alphas 0.0, 0.5 and 0.3 give a map of two entries.
                if (PsUtility.GetTransparencyValue(FaceList[i], ref l_dFaceAlpha) && l_dFaceAlpha != 0.0)
                {
                    m_FaceAlpha.Add(FaceList[i], l_dFaceAlpha);
                }
            }
            if (bNewList)
            {
                FaceList.Clear();
            }
        }
        /// <summary>
        /// Returns true and writes dFaceAlpha only for a face with a stored nonzero alpha; in every
        /// other case dFaceAlpha keeps its incoming value.
        /// </summary>
        internal bool GetFaceAlpha(int l_iPsFaceTag, ref double dFaceAlpha)
        {
            if (m_FaceAlpha == null)
            {
                CollectTransparentFaces();
            }
            if (m_FaceAlpha == null || !m_FaceAlpha.ContainsKey(l_iPsFaceTag))
            {
                //this mean faceTag does not have transparent face
                return false;

            }
            dFaceAlpha = m_FaceAlpha[l_iPsFaceTag];
            return true;
        }
        /// <summary>
        /// Collects the existing alphas first so the edit lands on a full map. An alpha of 0.0
        /// removes the face and any other value adds or replaces it, so setting 0.0 on an absent
        /// face changes nothing.
        /// </summary>
        internal void SetFaceAlpha(int l_iPsId, double dFaceAlpha)
        {
            if (m_FaceAlpha == null)
            {
                CollectTransparentFaces();
            }
            if (m_FaceAlpha == null)
            {
                m_FaceAlpha = new SortedDictionary<int, double>();
            }
            if (m_FaceAlpha.ContainsKey(l_iPsId))
            {
                if (dFaceAlpha == 0.0)
                {
                    m_FaceAlpha.Remove(l_iPsId);
                }
                else
                {
                    m_FaceAlpha[l_iPsId] = dFaceAlpha;
                }
            }
            else if (dFaceAlpha != 0.0)
            {
                m_FaceAlpha.Add(l_iPsId, dFaceAlpha);
            }
        }
        /// <summary>
        /// True when at least one face has a stored nonzero alpha; the map is collected on first
        /// use.
        /// </summary>
        internal bool HasTransparentFaces
        {
            get
            {
                if (m_FaceAlpha == null)
                {
                    CollectTransparentFaces();
                }
                if (m_FaceAlpha != null && m_FaceAlpha.Count > 0)
                {
                    return true;
                }
                return false;
            }
        }
        public EnSuiteUIUtility.Box3D BoundingBox
        {
            get
            {
                return GetLocalBoundingBox();
            }
            set
            {
                SetLocalBoundingBox(value);
            }
        }
        /// <summary>
        /// BoundingBox keeps its previous value when the tag does not name a valid entity.
        /// </summary>
        private void ComputeBoundingBox()
        {
            if (!PsUtility.IsValidEnty(m_OriginalPStag))
            {
                return;
            }
            BoundingBox = PsUtility.GetBoundingBox(m_OriginalPStag);
        }
        public UnifiedInterop.NODETYPE GetNodeType()
        {
            return UnifiedInterop.NODETYPE.ENTITYNODE;
        }
        /// <summary>
        /// Maps the body type to a subtype and writes it through DataSubType. General bodies count
        /// as solids, and any other body type leaves the subtype unchanged.
        /// </summary>
        private void SetESDataSubType()
        {
            BODYTYPE enType = (BODYTYPE)PsUtility.GetBodyType(m_OriginalPStag);
            switch (enType)
            {
                case BODYTYPE.solid_c:
                    DataSubType = UnifiedInterop.ESDATASUBTYPE.Solids ;
                    break;
                case BODYTYPE.sheet_c:
                    DataSubType = UnifiedInterop.ESDATASUBTYPE.Sheets ;
                    break;
                case BODYTYPE.wire_c:
                    DataSubType = UnifiedInterop.ESDATASUBTYPE.Curves ;
                    break;
                case BODYTYPE.acorn_c:
                    DataSubType = UnifiedInterop.ESDATASUBTYPE.Points  ;
                    break;
                case BODYTYPE.general_c:
                    DataSubType = UnifiedInterop.ESDATASUBTYPE.Solids;
                    break;
            }

        }
        /// <summary>
        /// The node's DataRef is its esId (nextvalue), which its file's detail info hands out once,
        /// so a body added to a document read from disk does not take the DataRef of one it holds.
        /// </summary>
        public override System.Xml.XmlNode CreateESDataNode(System.Xml.XmlDocument detailinfoDoc, int nextvalue)
        {
            base.CreateESDataNode(detailinfoDoc, nextvalue);

            // Replaces the type attribute set by the base call with the name of the Geometry type.
            m_esDataNode.Attributes["esDataType"].Value = (GetEsDataType()).ToString();

            XmlNode dataRefNode = detailinfoDoc.CreateNode(System.Xml.XmlNodeType.Element, "DataRef", null);
            int myDataRefId = nextvalue;
            dataRefNode.InnerText = myDataRefId.ToString();

            m_esDataNode.AppendChild(dataRefNode);
            return m_esDataNode;
        }
        /// <summary>
        /// Builds the clone's XML node from the parent file's next id and registers it before the
        /// copied body's tag is assigned. That order lets the m_PStag setter read the new DataRef
        /// when it stamps __ESID onto the copy. The modified flag and metadata properties are
        /// copied, while the GL and face-tag lists start empty.
        /// </summary>
        public MelveTor.DRARINIXDataObjects CloneDataObject(MelveTor.FileItemNode ParentFileNode)
        {
            EsDataObject parentEsObject = ParentFileNode.GetEsDataObject();
            XmlDocument detailInfo = parentEsObject.GetDetailInfoXMLDocument();
            EntityItemObject clonedNodeObject = new EntityItemObject();
            int nextesID = System.Convert.ToInt32(parentEsObject.GetNextID());
            XmlNode clonedDataNode = clonedNodeObject.CreateESDataNode(detailInfo, nextesID);
            parentEsObject.AddesData(clonedDataNode);
            int iNewPSTag = 0;
            PsUtility.CopyEntity(m_OriginalPStag, ref iNewPSTag);
            clonedNodeObject.m_PStag = iNewPSTag;
            clonedNodeObject.ISMODIFIED = this.ISMODIFIED;
            this.CopyMetaDataPropertiesTo(clonedNodeObject);
            return clonedNodeObject;

        }
        /// <summary>
        /// Writes this node's DataRef into the body's __ESID attribute, using the id returned by
        /// the lookup. The write happens when the lookup returns -1; otherwise it happens only when
        /// the DataRef is nonzero, so a node without an XML node (DataRef 0) leaves an existing
        /// value alone.
        /// </summary>
        private void AttachESIDAttribute()
        {
            int iAttribId = -100;
            int nAttributeType = PsUtility.GetESAttributeValueWithGiveName(m_OriginalPStag, "__ESID", out iAttribId);
            int iAttributeValue = GetDataRefID();
            if (nAttributeType == -1 || (nAttributeType != -1 && iAttributeValue != 0))
            {
                PsUtility.SetAttributeDef(iAttribId, m_OriginalPStag, iAttributeValue);
            }
        }
        public double SPHERERADIUS
        {
            get
            {
                if (EnSuiteUIUtility.LoadSettings.m_PSBoxComputation)
                {
                    return m_dSphereRadius;
                }
                return EnSuiteUIUtility.Box3D.GetSphereRadius(BoundingBox);

            }
            set
            {
                if (EnSuiteUIUtility.LoadSettings.m_PSBoxComputation)
                {
                    m_dSphereRadius = value;
                }
            }
        }
        /// <summary>
        /// Reads the subtype name from the XML attribute. Composite or Hybrid, or a missing node or
        /// attribute, fall back to the body's type, and any other name gives Not_Defined.
        /// </summary>
        internal UnifiedInterop.ESDATASUBTYPE DataSubType
        {
            get
            {
                UnifiedInterop.ESDATASUBTYPE nType = UnifiedInterop.ESDATASUBTYPE.Not_Defined ;
                if (m_esDataNode != null && m_esDataNode.Attributes["esDataSubType"] != null)
                {
                    string subType = m_esDataNode.Attributes["esDataSubType"].Value;
                    if (subType == "Solids")
                    {
                        nType = UnifiedInterop.ESDATASUBTYPE.Solids;
                    }
                    else if (subType == "Sheets")
                    {
                        nType = UnifiedInterop.ESDATASUBTYPE.Sheets;
                    }
                    else if (subType == "Curves")
                    {
                        nType = UnifiedInterop.ESDATASUBTYPE.Curves;
                    }
                    else if (subType == "Points")
                    {
                        nType = UnifiedInterop.ESDATASUBTYPE.Points;
                    }
                    else if (subType == "Composite" || subType == "Hybrid")
                    {
                        nType = GetESDataSubType();
                    }
                }
                else
                {
                    nType = GetESDataSubType();
                }
                return nType;
            }
            set
            {
                // The value is written only when the attribute already exists; the enum name is
                // written as it is, for example "Solids".
                if (m_esDataNode != null && m_esDataNode.Attributes["esDataSubType"] != null)
                {
                    m_esDataNode.Attributes["esDataSubType"].Value = value.ToString();
                }
            }
        }
        /// <summary>
        /// Uses the same mapping as SetESDataSubType but only returns it; a body type outside the
        /// five cases gives Not_Defined.
        /// </summary>
        private UnifiedInterop.ESDATASUBTYPE GetESDataSubType()
        {
            BODYTYPE enType = (BODYTYPE)PsUtility.GetBodyType(m_OriginalPStag);
            UnifiedInterop.ESDATASUBTYPE nType = UnifiedInterop.ESDATASUBTYPE.Not_Defined;
            switch (enType)
            {
                case BODYTYPE.solid_c:
                    nType = UnifiedInterop.ESDATASUBTYPE.Solids;
                    break;
                case BODYTYPE.sheet_c:
                    nType = UnifiedInterop.ESDATASUBTYPE.Sheets;
                    break;
                case BODYTYPE.wire_c:
                    nType = UnifiedInterop.ESDATASUBTYPE.Curves;
                    break;
                case BODYTYPE.acorn_c:
                    nType = UnifiedInterop.ESDATASUBTYPE.Points;
                    break;
                case BODYTYPE.general_c:
                    nType = UnifiedInterop.ESDATASUBTYPE.Solids;
                    break;
            }
            return nType;
        }
        public void SetColor(UnifiedInterop.DRARINIXColor color)
        {
            // Stored as text, so red 255, green 128 and blue 0 become "RGB(255,128,0)".
            string strValue = "RGB(" + color.Red + "," + color.Green + "," + color.Blue + ")";
            AddProperty(false, "Color", strValue, UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING);
        }
        
        internal  int GetDataRefID()
        {
            if (m_esDataNode == null)
            {
                return 0;
            }
            int myDataRefId = 0;
            // Expects the node to have a DataRef child holding an integer, as CreateESDataNode
            // writes it.
            myDataRefId = System.Convert.ToInt32(m_esDataNode.SelectSingleNode("DataRef").InnerText);
            return myDataRefId;
        }
        /// <summary>
        /// Writes nothing to FolderPath. It reports the body tag as Id and succeeds only for a
        /// positive tag.
        /// </summary>
        public override bool Save(string FolderPath, ref int Id)
        {
            Id = m_PStag;
            if (Id > 0)
            {
                return true;
            }
            return false;
        }
        public UnifiedInterop.DRARINIXColor GetColor()
        {
            return GetColorPropertyValue() ;
        }
        public string GetTransparency()
        {
            StringCollection oList = null;
            string strTransparency = string.Empty;
            UnifiedInterop.VALUE_TYPE valueType = UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING;
            // Only the first value of the TRANSPARENCY property is returned, and an empty string
            // means there is none.
            GetPropertyData(UnifiedInterop.PROPERTY.TRANSPARENCY, ref oList, ref valueType);
            if (oList != null && oList.Count > 0)
            {
                strTransparency = oList[0];
            }
            return strTransparency;
        }
        public UnifiedInterop.ESDATATYPE GetEsDataType()
        {
            return UnifiedInterop.ESDATATYPE.Geometry;
        }
        /// <summary>
        /// Releases the tag lists, the alpha cache and the GL buffers. A later alpha query collects
        /// the cache again from the body.
        /// </summary>
        public void DeleteNodeObjectData()
        {
           
            ClearData();
            ClearGLPSTagMap();
            if (m_FaceAlpha != null)
            {
                m_FaceAlpha.Clear();
                m_FaceAlpha = null;
            }
            if (GLDataObject != null)
            {
                GLDataObject.DestroyNodeBuffers();
                GLDataObject = null;
            }
        }
        public void DeleteGLObjectData()
        {
            if (GLDataObject != null)
            {
                GLDataObject.DestroyNodeBuffers();
                GLDataObject = null;
            }
        }
        public void CreateNodeBuffers(MelveTor.DRARINIXProgress progress)
        {
            // Buffers are built only once, so a GL object whose buffers exist is reused; otherwise
            // a new object replaces it.
            if (GLDataObject != null && GLDataObject.IsBufferCreated)
            {
                return;
            }
            GLDataObject = new CCEPSGLDataObject(this,progress);
            GLDataObject.ReCreateDataBuffers(this);
        }
        /// <summary>
        /// Deletes the GL list for each key, then clears the list and nulls the caller's field
        /// through ref. A null or empty list returns at once, so an empty list keeps its reference.
        /// </summary>
        private void DeleteGlTagList(ref SortedList<uint, int> glList)
        {
            if (glList == null || glList.Count < 1)
            {
                return;
            }
            IEnumerator<uint> enuList = glList.Keys.GetEnumerator();
            while (enuList.MoveNext())
            {
                GlUtility.DelGLListAndId(enuList.Current, 1);
            }
            enuList = null;
            glList.Clear();
            glList = null;
        }
        /// <summary>
        /// Same steps as the SortedList overload, applied to a plain list of GL ids.
        /// </summary>
        private void DeleteGlTagList(ref List<uint> glList)
        {
            if (glList == null || glList.Count < 1)
            {
                return;
            }
            IEnumerator<uint> enuList = glList.GetEnumerator();
            while (enuList.MoveNext())
            {
                GlUtility.DelGLListAndId(enuList.Current, 1);
            }
            enuList = null;
            glList.Clear();
            glList = null;
        }
        /// <summary>
        /// Clears the list and nulls the caller's field; no GL resources are freed here.
        /// </summary>
        private void DeletePSTagList(ref List<int> glList)
        {
            if (glList == null)
            {
                return;
            }
            glList.Clear();
            glList = null;
        }

        /// <summary>
        /// Faces, edges and coedges are picked as entities and bodies as solids. Any other tag
        /// keeps the default pick type of a new DRARINIX_PSData.
        /// </summary>
        public override MelveTor.IPickDataObject GetEntityData(int DataTag)
        {
            DRARINIX_PSData entData = new DRARINIX_PSData();
            EnSuiteUIUtility.ENTITYTYPE entType = PsUtility.GetTopolType(DataTag);
            if (entType == EnSuiteUIUtility.ENTITYTYPE.FACE ||
                entType == EnSuiteUIUtility.ENTITYTYPE.EDGE ||
                entType == EnSuiteUIUtility.ENTITYTYPE.COEDGE)
            {
                entData.SetPickDataType(UnifiedInterop.PICKDATATYPE.PS_ENITY);
            }
            else if (PsUtility.IsBody(DataTag))
            {
                entData.SetPickDataType(UnifiedInterop.PICKDATATYPE.PS_SLD);
            }
            return entData;
        }
        /// <summary>
        /// Called once per face with its GL id and body tag, and appends both so they share an
        /// index. Duplicates are appended again without any check.
        /// </summary>
        public void GLPSTagEventFromGO(uint GLTag, int PSTag)
        {
            if (m_GLFaceTag == null)
            {
               m_GLFaceTag = new List<uint>();
            }
            if (m_PSFaceTag == null)
            {
                m_PSFaceTag = new List<int>();
            }
            m_GLFaceTag.Add(GLTag);
            m_PSFaceTag.Add(PSTag);
        }
        public void EdgeGOEvent(uint GLTag, int PSTag)
        {
            if (m_GLEdgeTag == null)
            {
                m_GLEdgeTag = new List<uint>();
            }
            if (m_PSEdgeTag == null)
            {
                m_PSEdgeTag = new List<int>();
            }

            m_GLEdgeTag.Add(GLTag);
            m_PSEdgeTag.Add(PSTag);
        }
        /// <summary>
        /// Frees the GL ids of faces and edges and drops every tag list, which removes the
        /// GL-to-body pairing.
        /// </summary>
        public void ClearGLPSTagMap()
        {
            DeleteGlTagList(ref m_GLFaceTag);
            DeleteGlTagList(ref m_GLEdgeTag);
            DeletePSTagList(ref m_PSFaceTag);
            DeletePSTagList(ref m_PSEdgeTag);
            DeletePSTagList(ref m_PSVertexTag);
        }
        /// <summary>
        /// Finds the edge's index in m_PSEdgeTag and returns the GL id at that same index, or 0
        /// when the edge was not recorded. With a duplicate tag the first occurrence wins, and the
        /// lookup relies on both edge lists growing together.
        /// </summary>
        internal uint GetEdgeGLID(int iEdgePsId)
        {
            uint nGlId = 0;
            if (m_PSEdgeTag != null)
            {
               if (m_PSEdgeTag.Contains(iEdgePsId))
               {
                   int index = m_PSEdgeTag.IndexOf(iEdgePsId);
                   nGlId = m_GLEdgeTag[index];
               }
            }
            return nGlId;
        }
        /// <summary>
        /// Face counterpart of GetEdgeGLID, working over m_PSFaceTag and m_GLFaceTag.
        /// </summary>
        internal uint GetFaceGLID(int iFacePsId)
        {
            uint nGlId = 0;
            if (m_PSFaceTag != null)
            {
               if (m_PSFaceTag.Contains(iFacePsId))
               {
                   int index = m_PSFaceTag.IndexOf(iFacePsId);
                   nGlId = m_GLFaceTag[index];
               }
            }
            return nGlId;
        }
    }
}
