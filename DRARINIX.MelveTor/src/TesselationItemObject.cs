/*
 * Holds the tessellated geometry of one tree node: flat vertex and normal lists read as x,y,z
 * triples, a list of triangle, poly, fan and line strips made by CreateNewShapeNode, and face and
 * edge records that each cover a run of those strips, marked off by one shared running end index.
 * Line strips are also keyed by their GL list id in m_EdgeIds, so they can be found by id and
 * their GL lists released on delete. The source file's units are read once from the UNITS property
 * of the root file node and then cached. They scale incoming vertices and bounding boxes and name
 * the units for the native JT save. The class also writes its esTesselationDetail XML element,
 * clones itself under another file node, and builds GL buffers when asked.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Runtime.InteropServices;
using DRARINIX.DisplayUtility;
using UnifiedInterop;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MathUtil;
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Forms;
namespace DRARINIX.MelveTor
{
    #region DRARINIX_TessData

    public class TesselationItemObject:DRARINIXDataObjects, INodeDataObject, IDataObject
    {
        #region Member Variables
        //This class holds unique vertices and normals. The indices 
        //returned from tessellater have to used to form triangles 
        private List<float> m_TessItemvertices;
        /// <summary>
        /// Normal triples; may stay null, and TransformData then transforms vertices only. The list
        /// overload of SetStripData replaces this list rather than appending to it.
        /// </summary>
        private List<float> m_TessItemnormals;
        /// <summary>
        /// Set once any line strip is created here or cloned in, and read through
        /// IsEdgeDataAvailable.
        /// </summary>
        internal bool m_bIsEdgeDataAvailable;
        
        /// <summary>
        /// Written through the DataSubType setter, which also keeps the esDataSubType XML attribute
        /// in step.
        /// </summary>
        ESDATASUBTYPE m_ESDataSubType;
        /// <summary>
        /// GL list id of each line strip mapped to that strip. DeleteNodeObjectData releases those
        /// GL lists and sets this to null, after which NODE_EDGELIST and the lookups return null.
        /// </summary>
        internal Dictionary<uint, ITesselationShape> m_EdgeIds;
        #endregion Member Variables

        //Tessellation will have multiple strips of type Triangular, fan and poly strips
        //Each type of strip has their own list of vertices and normals array
        //In DRARINIX, all the triangular,fan and poly strips will be added to array

        private List<ITesselationShape> m_ShapeArray;
        /// <summary>
        /// Each face and each edge spans the strips in m_ShapeArray from the previous cumulative
        /// end index up to the index given when it was recorded.
        /// </summary>
        private List<ESTesselationFace> m_FaceArray;
        private List<ESTesselationEdge> m_EdgeArray;
        /// <summary>
        /// Shared by faces and edges: the end of the last range recorded by either
        /// SetFaceCumulativeStripCount or SetEdgeCumulativeStripCount, and the start of the next.
        /// Calls with 3 and then 5 give the ranges 0..3 and 3..5.
        /// </summary>
        int icumulativeEndIndex;
        /// <summary>
        /// Kept in converted units; SetBoundingBox divides by the unit factor and TransformData
        /// rebuilds it.
        /// </summary>
        private Box3D m_BoundingBox;
        private CCEUNITS m_Units;
        /// <summary>
        /// Set once m_Units holds a resolved unit, so GetSourceFileUnit stops walking the tree.
        /// </summary>
        private bool bIsUnitsComputed=false;
        public const string UIPManagerDLLName = "UIPManager.dll";
        #region Construtors

        /// <summary>
        /// Vertex and normal lists stay null until SetStripData supplies them; every other
        /// collection starts empty.
        /// </summary>
        public TesselationItemObject() : base()
        {
            m_ShapeArray = new List<ITesselationShape>();
            m_FaceArray = new List<ESTesselationFace>();
            m_EdgeArray = new List<ESTesselationEdge>();
            icumulativeEndIndex = 0;
            m_BoundingBox = new Box3D();
            ISMODIFIED = false;
            m_EdgeIds = new Dictionary<uint, ITesselationShape>();
        }

        #endregion Construtors
        #region APIs
        /// <summary>
        /// Native export that writes the node's tessellation to a JT file; Save treats a return of
        /// 0 as success.
        /// </summary>
        [DllImport(UIPManagerDLLName, EntryPoint = "SaveTesselationNodeAsJTFile")]
        public static extern int SaveTesselationNodeAsJTFile(ITesselationItemNode tessNode, [MarshalAs(UnmanagedType.BStr)] string fileUnits,
                [MarshalAs(UnmanagedType.BStr)] string OutputFilePath); //DRARINIX_UIP_API
        #endregion APIs

        #region Create Data Object

        /// <summary>
        /// Reports a face set whatever DataSubType holds.
        /// </summary>
        public NODETYPE GetNodeType()
        {
            return NODETYPE.TESSELATION_FACESET;
        }

        /// <summary>
        /// Returns a fresh copy of the line strip ids, so callers can change it freely, or null
        /// once the edge data is deleted.
        /// </summary>
        public List<uint> NODE_EDGELIST
        {
            get
            {
                List<uint> edgeList = null;
                if (m_EdgeIds != null)
                {
                    edgeList = new List<uint>(m_EdgeIds.Keys);
                }

                return edgeList;
            }
        }

        public ITesselationShape GetLineShapeAt(uint shapeId)
        {
            if (m_EdgeIds != null && m_EdgeIds.ContainsKey(shapeId))
            {
                return m_EdgeIds[shapeId];
            }
            return null;
        }

        /// <summary>
        /// Returns null without creating anything when the source units can't be resolved, which
        /// happens before the object has a tree node with a parent, and also for any strip type not
        /// listed. A new strip is appended, so its position in m_ShapeArray is the index that later
        /// face and edge ranges refer to.
        /// </summary>
        internal ITesselationShape CreateNewShapeNode(TESSELATIONSTRIPTYPE StripType)
        {
            ITesselationShape strip = null;
            CCEUNITS enFileUnit = CCEUNITS.INCHES;
            if (!GetSourceFileUnit(ref enFileUnit))
            {
                return strip;
            }
            switch (StripType)
            {
                case TESSELATIONSTRIPTYPE.TRISTRIP:
                    strip = new TriangularStrip();
                    break;
                case TESSELATIONSTRIPTYPE.POLYSTRIP:
                    strip = new PolyStrip();
                    break;
                case TESSELATIONSTRIPTYPE.LINESTRIP:
                    // Dictionary.Add throws if the new strip's GL list id is already registered.
                    m_bIsEdgeDataAvailable = true;
                    strip = new LineStrip();
                    m_EdgeIds.Add((uint)(strip as LineStrip).m_LineStpGlId, strip);
                    break;
                case TESSELATIONSTRIPTYPE.FANSTRIP:
                    strip = new FanStrip();
                    break;
            }
            // Unit and parent are set only on strips that were created, after they join
            // m_ShapeArray.
            if (strip != null)
            {
                m_ShapeArray.Add(strip);

                (strip as TesselationStrip).SetFileUnit(enFileUnit);
                (strip as TesselationStrip).PARENTTESSELATEDOBJECT = this;
            }
            return strip;
        }
        /// <summary>
        /// Counts read zero once DeleteNodeObjectData has nulled the lists.
        /// </summary>
        internal int GetShapeCount()
        {
            if (m_ShapeArray != null)
                return m_ShapeArray.Count;
            return 0;
        }

        internal int GetFaceCount()
        {
            if (m_FaceArray != null)
                return m_FaceArray.Count;
            return 0;
        }

        internal int GetEdgeCount()
        {
            if (m_EdgeArray != null)
                return m_EdgeArray.Count;
            return 0;
        }

        /// <summary>
        /// Returns Clone2 of the stored face, or the default value once the list is nulled; an
        /// Index outside the list makes the List indexer throw.
        /// </summary>
        public TesselationFace GetTesselatedFaceAt(int Index)
        {
            if (m_FaceArray != null)
                return m_FaceArray[Index].Clone2();
            TesselationFace NullFace = default(TesselationFace);
            return NullFace;
        }

        /// <summary>
        /// Reads m_EdgeArray, which DeleteNodeObjectData leaves in place.
        /// </summary>
        public TesselationEdge GetTesselationEdgeAt(int Index)
        {
            if (m_EdgeArray != null)
                return m_EdgeArray[Index].Clone2();
            TesselationEdge NullEdge = default(TesselationEdge);
            return NullEdge;
        }

        /// <summary>
        /// Null when ShapeIndex is at or past the end, or after the strips are deleted.
        /// </summary>
        public ITesselationShape GetShapeAtIndex(int ShapeIndex)
        {
            if (m_ShapeArray != null && ShapeIndex < m_ShapeArray.Count)
                return m_ShapeArray[ShapeIndex];
            return null;
        }

        /// <summary>
        /// Returns true from the cache, or whenever the first tree node has a parent, even if
        /// reading the property fails. In that case fileUnit keeps the caller's value, INCHES at
        /// every call here, and nothing is cached, so the next call reads again. Returns false only
        /// when there is no tree node or the first one has no parent.
        /// </summary>
        private bool GetSourceFileUnit(ref CCEUNITS fileUnit)
        {
            if(bIsUnitsComputed)
            {
                fileUnit = m_Units;
                return true;
            }
            if (TreeNodes.Count != 0)
            {
                TesselationItemNode tessNode = (TesselationItemNode)TreeNodes[0];
                if (tessNode.Parent != null)
                {
                    // Units are a property of the topmost file node, so the walk goes past any
                    // nested file nodes to the root.
                    FileItemObject fileItemObj = GetRootFileItemNode(tessNode.Parent as FileItemNode).OriginalDataObject as FileItemObject;
                    StringCollection UnitStrColl = null;
                    PROPERTY fileProperty = PROPERTY.UNITS;
                    VALUE_TYPE tValueType = VALUE_TYPE.VALUE_TYPE_STRING;
                    if (fileItemObj.GetPropertyData(fileProperty, ref UnitStrColl, ref tValueType))
                    {
                        if (UnitStrColl != null && UnitStrColl.Count > 0)
                        m_Units = GeneralUtility.ConvertStringToDRARINIXUnits(UnitStrColl[0]);
                        fileUnit = m_Units;
                        bIsUnitsComputed = true;
                    }
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Needs m_TessItemvertices to be set. Each vertex triple is transformed as a point and the
        /// list is replaced by the new values. The box is then rebuilt by ComputeBBoxFor2Dirs from
        /// the transformed points and the transformed old box, using the Z and X directions, rather
        /// than by transforming the old box alone. Normals go through the vector overload of
        /// Transform last, and are skipped when null.
        /// </summary>
        public void TransformData(EsTransfMatrix transf)
        {
            List<float> tmpVertices = new List<float>(m_TessItemvertices.Count);
            ArrayList points = new ArrayList(m_TessItemvertices.Count / 3);
            
            for (int i = 0; i < m_TessItemvertices.Count; i += 3)
            {
                EsPoint p = new EsPoint(m_TessItemvertices[i], m_TessItemvertices[i + 1], m_TessItemvertices[i + 2]);
                EsPoint pt = transf.Transform(p);

                tmpVertices.Add((float)pt.X);
                tmpVertices.Add((float)pt.Y);
                tmpVertices.Add((float)pt.Z);

                points.Add(pt.coord);
            }

            m_TessItemvertices.Clear();
            m_TessItemvertices = null;
            m_TessItemvertices = tmpVertices;

            Box3D transfBBox = transf.Transform(this.m_BoundingBox);
            ArrayList newBBox = new ArrayList();
            newBBox.AddRange(m_TessItemvertices);
            TesselationUtility.ComputeBBoxFor2Dirs(new EsVector(0, 0, 1).coord, new EsVector(1, 0, 0).coord, points, transfBBox, ref newBBox);

            List<EsPoint> pts = new List<EsPoint>();
            for (int i = 0; i < newBBox.Count; i++)
            {
                EsPoint newPt = new EsPoint(newBBox[i] as double[]);
                pts.Add(newPt);
            }
            Box3D newBoundingBox = new Box3D(pts);
            this.m_BoundingBox = newBoundingBox;

            if(m_TessItemnormals==null)
            {
                return;
            }
            List<float> tmpNormals = new List<float>(m_TessItemnormals.Count);
            for (int i = 0; i < m_TessItemnormals.Count; i += 3)
            {
                EsVector n = new EsVector(m_TessItemnormals[i], m_TessItemnormals[i + 1], m_TessItemnormals[i + 2]);
                EsVector tn = transf.Transform(n);
                tmpNormals.Add((float)tn.i);
                tmpNormals.Add((float)tn.j);
                tmpNormals.Add((float)tn.k);
            }

            m_TessItemnormals.Clear();
            m_TessItemnormals = null;
            m_TessItemnormals = tmpNormals;
        }

        /// <summary>
        /// Climbs Parent links until a node has no parent. A parent that isn't a FileItemNode
        /// becomes null through the as cast, so null is returned.
        /// </summary>
        private FileItemNode GetRootFileItemNode(FileItemNode fileItemNode)
        {
            if (fileItemNode != null)
            {
                if (fileItemNode.Parent == null)
                {
                    return fileItemNode;
                }
                else
                {
                     return GetRootFileItemNode(fileItemNode.Parent as FileItemNode);
                }
            }
            return null;
        }
        /// <summary>
        /// Records a face over the strips from icumulativeEndIndex to Index, colored by the first
        /// strip of that range, then moves the shared end index to Index. The return value is the
        /// new face's position. After faces at 4 and 9, the second face spans 4..9, takes strip 4's
        /// color and returns 1. icumulativeEndIndex must still point at an existing strip.
        /// </summary>
        internal int SetFaceCumulativeStripCount(int Index)
        {
            DRARINIXColor faceColor = m_ShapeArray[icumulativeEndIndex].GetColor();
            ESTesselationFace tempFace = new ESTesselationFace(0, faceColor, this.icumulativeEndIndex, Index, this);
            m_FaceArray.Add(tempFace);
            icumulativeEndIndex = Index;
            return (m_FaceArray.Count - 1);
        }
        /// <summary>
        /// Works like the face version, with the same shared end index, but numbers edges after all
        /// faces. With 3 faces and no edges the first edge returns 3.
        /// </summary>
        internal int SetEdgeCumulativeStripCount(int Index)
        {
            DRARINIXColor edgeColor = m_ShapeArray[icumulativeEndIndex].GetColor();
            ESTesselationEdge tempEdge = new ESTesselationEdge(0, edgeColor, this.icumulativeEndIndex, Index, this);
            m_EdgeArray.Add(tempEdge);
            icumulativeEndIndex = Index;
            return (m_FaceArray.Count + m_EdgeArray.Count - 1);
        }
        /// <summary>
        /// Returns the live list, not a copy; null after deletion.
        /// </summary>
        public List<ESTesselationFace> GetFaceArray()
        {
            if (m_FaceArray != null)
                return m_FaceArray;
            return null;
        }

        public List<ITesselationShape> GetShapeArray()
        {
            return m_ShapeArray;
        }
        #endregion

        #region XML

        /// <summary>
        /// The base call must come first, since it creates m_esDataNode, whose esDataType attribute
        /// is set and to which the detail element is appended.
        /// </summary>
        public XmlNode CreateESDataNode(XmlDocument detailinfoDoc, int nextvalue)
        {
            base.CreateESDataNode(detailinfoDoc, nextvalue);
            m_esDataNode.Attributes["esDataType"].Value = GetEsDataType().ToString();

            XmlNode tesselationDataNode = detailinfoDoc.CreateNode(XmlNodeType.Element, "esTesselationDetail", null);
            CreateTesselationDataNode(ref tesselationDataNode, detailinfoDoc);
            m_esDataNode.AppendChild(tesselationDataNode);
            return m_esDataNode;
        }

        /// <summary>
        /// Adds an empty esTesselationFileName element; UpdateNodeNameinXMLs or
        /// SetTesselationFileName fills it in later.
        /// </summary>
        private void CreateTesselationDataNode(ref XmlNode TesselationDataNode, XmlDocument detailinfoDoc)
        {
            XmlNode fileNameNode = detailinfoDoc.CreateNode(XmlNodeType.Element, "esTesselationFileName", null);
            TesselationDataNode.AppendChild(fileNameNode);
        }
        /// <summary>
        /// Writes TessInfo&lt;EsId&gt;.jt, the same name Save gives the JT file, so the XML points
        /// at the saved file.
        /// </summary>
        protected override void UpdateNodeNameinXMLs(string sName)
        {
            if (m_esDataNode != null)
            {
                XmlNode updateNode = m_esDataNode.SelectSingleNode("esTesselationDetail/esTesselationFileName");
                if (updateNode != null)
                {
                    updateNode.InnerXml = "TessInfo" + GetEsId() + ".jt";
                }
            }
        }
        /// <summary>
        /// Does nothing until CreateESDataNode has built the node with its detail element.
        /// </summary>
        public void SetTesselationFileName(string sName)
        {
            if (m_esDataNode != null)
            {
                XmlNode updateNode = m_esDataNode.SelectSingleNode("esTesselationDetail/esTesselationFileName");
                if (updateNode != null)
                {
                    updateNode.InnerXml = sName;
                }
            }
        }

        public ESDATATYPE GetEsDataType()
        {
            return ESDATATYPE.Tesselation;
        }

        /// <summary>
        /// With conversion on, each coordinate is divided by the factor for the source unit: with a
        /// factor of 10, an XMax of 250 is stored as 25. If the units can't be resolved, the INCHES
        /// factor is used.
        /// </summary>
        public void SetBoundingBox(BoundingBox BoundingBox, bool bIsConversionRequired)
        {
           CCEUNITS fileUnit = CCEUNITS.INCHES;
           GetSourceFileUnit(ref fileUnit);

           double factor = 1;
            if (bIsConversionRequired)
            {
                factor = UnitConvert.GetUnitConversionFactor(fileUnit);
            }
            m_BoundingBox.xmax = ((BoundingBox).XMax) / factor;
            m_BoundingBox.xmin = ((BoundingBox).XMin) / factor;
            m_BoundingBox.ymax = ((BoundingBox).YMax) / factor;
            m_BoundingBox.ymin = ((BoundingBox).YMin) / factor;
            m_BoundingBox.zmax = ((BoundingBox).ZMax) / factor;
            m_BoundingBox.zmin = ((BoundingBox).ZMin) / factor;            
        }
        
        /// <summary>
        /// Copies the stored box into a new BoundingBox, so the caller gets no link to internal
        /// state.
        /// </summary>
        public BoundingBox GetBoundingBox()
        {
            BoundingBox tessDataBBox = new BoundingBox();
            tessDataBBox.XMax = m_BoundingBox.xmax;
            tessDataBBox.XMin = m_BoundingBox.xmin;

            tessDataBBox.YMax = m_BoundingBox.ymax;
            tessDataBBox.YMin = m_BoundingBox.ymin;
           
            tessDataBBox.ZMax = m_BoundingBox.zmax;
            tessDataBBox.ZMin = m_BoundingBox.zmin;
            return tessDataBBox;
        }
        /// <summary>
        /// Writes into the caller's box field by field, not by replacing it.
        /// </summary>
        internal void GetBoundingBox(ref Box3D BoundingBox)
        {
            BoundingBox.xmax = m_BoundingBox.xmax;
            BoundingBox.xmin = m_BoundingBox.xmin;
            BoundingBox.ymax = m_BoundingBox.ymax;
            BoundingBox.ymin = m_BoundingBox.ymin;
            BoundingBox.zmax = m_BoundingBox.zmax;
            BoundingBox.zmin = m_BoundingBox.zmin;
        }

        #endregion

        #region overriden APIs

        /// <summary>
        /// Deletes the tessellater data.
        /// </summary>
        public void DeleteNodeObjectData()
        {
            // GL lists for line strips are released by id first, while m_EdgeIds still holds them;
            // then strips, faces, vertex data and GL buffers go, and the base ClearData runs last.
            if (m_EdgeIds != null)
            {
                List<uint> edgeList = new List<uint>(m_EdgeIds.Keys);
                for (int i = 0; i < edgeList.Count; i++)
                {
                    GlUtility.DelGLListAndId(edgeList[i], 1);
                }
                edgeList.Clear();
                m_EdgeIds.Clear();
                m_EdgeIds = null;
            }
            //delete the tessellater data
            if (m_ShapeArray != null && m_ShapeArray.Count != 0)
            {
                // Strips are taken from the end, each removed before its data is cleared.
                for (int i = m_ShapeArray.Count - 1; i >= 0; i--)
                {
                    TesselationStrip strip = m_ShapeArray[i] as TesselationStrip;
                    m_ShapeArray.RemoveAt(i);
                    strip.ClearStripData();
                }
                m_ShapeArray.Clear();
                m_ShapeArray = null;
            }
            if (m_FaceArray != null && m_FaceArray.Count != 0)
            {
                for (int i = 0; i < m_FaceArray.Count; i++)
                {
                    m_FaceArray[i].ClearData();
                }
                m_FaceArray.Clear();
                m_FaceArray = null;
            }

            if (m_TessItemvertices != null && m_TessItemvertices.Count > 0)
            {
                m_TessItemvertices.Clear();
                m_TessItemvertices = null;
            }

            if (m_TessItemnormals != null && m_TessItemnormals.Count > 0)
            {               
                m_TessItemnormals.Clear();
                m_TessItemnormals = null;
            }

            if (GLDataObject != null)
            {
                GLDataObject.DestroyNodeBuffers();
                GLDataObject = null;
            }
            ClearData();
        }

            #endregion overridden APIs

        #region Copying and Cloning

        /// <summary>
        /// The new object gets its own ES data node, with the next id from the parent file node's
        /// EsDataObject, before CloneCommonCode runs. That node must exist first for the metadata
        /// copy and the esDataSubType attribute update in CloneCommonCode to take effect.
        /// </summary>
        public DRARINIXDataObjects CloneDataObject(FileItemNode ParentFileNode)
        {
            DRARINIXItemObjects orginalDataObject = ParentFileNode.OriginalDataObject;
            EsDataObject esData = ParentFileNode.GetEsDataObject();
            XmlDocument detailDocument = esData.GetDetailInfoXMLDocument();

            TesselationItemObject tesselationItemObject = new TesselationItemObject();

            int esId = Convert.ToInt32(esData.GetNextID());
            XmlNode newNode = (XmlNode)tesselationItemObject.CreateESDataNode(detailDocument, esId);
            esData.AddesData(newNode);
            return (INodeDataObject)this.CloneCommonCode((TesselationItemObject)tesselationItemObject) as TesselationItemObject;
        }

        /// <summary>
        /// Vertex and normal values are copied one by one into the target's lists, added after
        /// anything already there. Each strip is cloned by its type and given the target as its
        /// parent. Each cloned line strip is registered in the target's m_EdgeIds under the clone's
        /// own GL id.
        /// </summary>
        internal INodeDataObject CloneCommonCode(TesselationItemObject tesselationItemObject)
        {            
            tesselationItemObject.ISMODIFIED = this.ISMODIFIED;
            tesselationItemObject.m_bIsEdgeDataAvailable = this.IsEdgeDataAvailable;
            int i = 0;
            
            if(m_TessItemvertices!=null)
            {
                if (tesselationItemObject.m_TessItemvertices == null)
                {
                    tesselationItemObject.m_TessItemvertices = new List<float>(m_TessItemvertices.Count);
                }
                for (i = 0; i < m_TessItemvertices.Count; i++)
                {
                    tesselationItemObject.m_TessItemvertices.Add(m_TessItemvertices[i]);
                }
            }

            if(m_TessItemnormals!=null)
            {
                if (tesselationItemObject.m_TessItemnormals == null)
                {
                    tesselationItemObject.m_TessItemnormals = new List<float>(m_TessItemnormals.Count);
                }
                for (i = 0; i < m_TessItemnormals.Count; i++)
                {
                    tesselationItemObject.m_TessItemnormals.Add(m_TessItemnormals[i]);
                }
            }

            if (m_ShapeArray!=null)
            {
                for (i = 0; i < m_ShapeArray.Count; i++)
                {
                    ITesselationShape tessShape = null;
                    switch (m_ShapeArray[i].GetTesselationStripType())
                    {
                        case TESSELATIONSTRIPTYPE.FANSTRIP:
                            tessShape = ((FanStrip)m_ShapeArray[i]).Clone();
                            break;
                        case TESSELATIONSTRIPTYPE.LINESTRIP:
                            tesselationItemObject.m_bIsEdgeDataAvailable = this.IsEdgeDataAvailable;
                            tessShape = ((LineStrip)m_ShapeArray[i]).Clone();
                            tesselationItemObject.m_EdgeIds.Add((uint)((LineStrip)(tessShape)).m_LineStpGlId, tessShape);
                            break;
                        case TESSELATIONSTRIPTYPE.POLYSTRIP:
                            tessShape = ((PolyStrip)m_ShapeArray[i]).Clone();
                            break;
                        case TESSELATIONSTRIPTYPE.TRISTRIP:
                            tessShape = ((TriangularStrip)m_ShapeArray[i]).Clone();
                            break;
                    }
                    (tessShape as TesselationStrip).PARENTTESSELATEDOBJECT = tesselationItemObject;
                    tesselationItemObject.m_ShapeArray.Add(tessShape);
                }
            }

            if (m_FaceArray!=null)
            {
                for (i = 0; i < m_FaceArray.Count; i++)
                {
                    ESTesselationFace tmpCopy = m_FaceArray[i];
                    tesselationItemObject.m_FaceArray.Add(tmpCopy);
                }
            }
            tesselationItemObject.m_BoundingBox = this.m_BoundingBox;
            // Set through the property so the target's XML attribute follows the copied subtype.
            tesselationItemObject.DataSubType = this.m_ESDataSubType;

            // Metadata properties are copied only when the target already has an XML node, as
            // CloneDataObject ensures.
            if(tesselationItemObject.m_esDataNode!=null)
            {                
                 CopyMetaDataPropertiesTo(tesselationItemObject);
            }

            return tesselationItemObject;
        }
        #endregion Copying and Cloning

        internal void SetEsDataSubtype(ESDATASUBTYPE esDataSubType)
        {
            DataSubType = esDataSubType; 
        }
        
        #region Getters/Setters

        /// <summary>
        /// The setter rewrites esDataSubType only when that attribute already exists on the XML
        /// node.
        /// </summary>
        public ESDATASUBTYPE DataSubType
        {
            get
            {
                return m_ESDataSubType;
            }
            set
            {
                m_ESDataSubType = value;
                if (m_esDataNode != null && m_esDataNode.Attributes["esDataSubType"]!=null)
                {
                    m_esDataNode.Attributes["esDataSubType"].Value = GetEsDataSubTypeString();
                }
            }
        }
        /// <summary>
        /// Both accessors return the live lists, which may be null.
        /// </summary>
        public List<float> TessItemvertices
        {
            get
            {
                return m_TessItemvertices;
            }
        }
        public List<float> TessItemnormals
        {
            get
            {
                return m_TessItemnormals;
            }
        }

        public bool IsEdgeDataAvailable
        {
            get
            {
                return m_bIsEdgeDataAvailable;
            }
        }
        public Dictionary<uint, ITesselationShape> EdgeIds
        {
            get { return m_EdgeIds; }
        }              
        /// <summary>
        /// Uses the file node above the first tree node; the variant-level flag that
        /// GetDocumentOrVariantColor returns is discarded.
        /// </summary>
        public DRARINIXColor GetParentColor()
        {
            FileItemNode ownerFileNode = (FileItemNode)((DRARINIXTreeNode)this.TreeNodes[0]).Parent;
            bool isVariantLevel = false;
            return ownerFileNode.GetDocumentOrVariantColor(ref isVariantLevel);
        }

        /// <summary>
        /// Faces and Sheets both give "Faceset"; any subtype not listed gives null.
        /// </summary>
        public string GetEsDataSubTypeString()
        {
            string dataSubTypetString = null;
            switch (m_ESDataSubType)
            {
                case ESDATASUBTYPE.Faces:
                case ESDATASUBTYPE.Sheets:
                    dataSubTypetString = "Faceset";
                    break;
                case ESDATASUBTYPE.Curves:
                    dataSubTypetString = "Lineset";
                    break;
                case ESDATASUBTYPE.Points:
                    dataSubTypetString = "Pointset";
                    break;
            }
            return dataSubTypetString;
        }
        public ESDATASUBTYPE GetEsDataSubtype()
        {
            return m_ESDataSubType;
        }
        #endregion Getters/Setters

        #region Interface Implementation

        /// <summary>
        /// On the first call the caller's vertex list itself is kept, so later changes to it show
        /// here. Later calls append to it. A non-null NormalArray always replaces the stored
        /// normals.
        /// </summary>
        public void SetStripData(List<float> VerticesArray, List<float> NormalArray)
        {
            if (VerticesArray != null)
            {
                if (m_TessItemvertices == null)
                {
                    m_TessItemvertices = VerticesArray;
                }
                else
                {
                    m_TessItemvertices.AddRange(VerticesArray);
                }

            }
            if (NormalArray != null)
                m_TessItemnormals = NormalArray;
        }

        //This works only for ideal triangular strip tessellated into multiple triangles
        //GL_TRIANGLE_STRIP is unsupported for tessellation
        unsafe public void SetStripData(int noVertices, float* Vertices, int noNormal, float* Normals)
        {
            CCEUNITS fileUnit = CCEUNITS.INCHES;
            GetSourceFileUnit(ref fileUnit);

            if (Vertices != null && noVertices != 0)
            {
                m_TessItemvertices = new List<float>(noVertices);
                float unitConvertFactor = (float)UnitConvert.GetUnitConversionFactor(fileUnit);
                for (int i = 0; i < (noVertices * 3); i++)
                {
                    m_TessItemvertices.Add((Vertices)[i]/ unitConvertFactor);
                }
                
            }

            if (Normals != null && noNormal != 0)
            {
                m_TessItemnormals = new List<float>(noNormal);
                 for (int i = 0; i < (noNormal * 3); i++)
                {
                    m_TessItemnormals.Add((Normals)[i]);
                }
            }
            Vertices = null;
            Normals = null;
        }

        //This function will return a tuple of 3 float values
        public double[] GetTessVertexAtIndex(int Index)
        {
            if (m_TessItemvertices.Count > (Index * 3))
                return (new double[] { m_TessItemvertices[Index * 3], m_TessItemvertices[Index * 3 + 1], m_TessItemvertices[Index * 3 + 2] });
            return null;
        }

        //This function will return a tuple of 3 float values
        public double[] GetTessNormalAtIndex(int Index)
        {
            if (m_TessItemnormals.Count > (Index * 3))
                return (new double[] { m_TessItemnormals[Index * 3], m_TessItemnormals[Index * 3 + 1], m_TessItemnormals[Index * 3 + 2] });
            return null;
        }

        /// <summary>
        /// Hands out references to the internal lists, not copies.
        /// </summary>
        public void GetTesselatedVertexAndNormal(ref List<float> VertesData, ref List<float> NormalData)
        {
            VertesData = m_TessItemvertices;
            NormalData = m_TessItemnormals;
        }

        public void GetTesselatedVertices(ref List<float> VertexData)
        {
            VertexData = m_TessItemvertices;
        }

        /// <summary>
        /// Returns a new empty DRARINIX_TessData whatever DataTag is.
        /// </summary>
        public IPickDataObject GetEntityData(int DataTag)
        {
            return new DRARINIX_TessData();
        }

        /// <summary>
        /// Counts triples, so 9 stored floats give 3; 0 when there are no normals.
        /// </summary>
        unsafe public void GetNormalCount(int* NoNormal_out)
        {
            if (m_TessItemnormals != null)
                *NoNormal_out = m_TessItemnormals.Count / 3;
            else
                *NoNormal_out = 0;
        }

        /// <summary>
        /// Writes every stored float, so each buffer needs room for three times the count that
        /// GetVerticesCount or GetNormalCount reports.
        /// </summary>
        unsafe public void GetStripData(ref float* Vertices_out, ref float* Normals_out)
        {
            if (m_TessItemvertices != null && (Vertices_out) != null)
                for (int i = 0; i < m_TessItemvertices.Count; i++)
                {
                     (Vertices_out)[i] = m_TessItemvertices[i];
                }
            if (m_TessItemnormals != null && (Normals_out) != null)
                for (int i = 0; i < m_TessItemnormals.Count; i++)
                {
                     (Normals_out)[i] = m_TessItemnormals[i];
                }
        }

        unsafe public void GetVerticesCount(int* NoVerteices_out)
        {
            if (m_TessItemvertices != null)
                *NoVerteices_out = m_TessItemvertices.Count / 3;
            else
                *NoVerteices_out = 0;
        }

        /// <summary>
        /// Only line strips are registered by GL id, so an id from any other strip type gives null.
        /// </summary>
        internal ITessGeometry GetShapeWithGLID(int GLId, TESSELATIONSTRIPTYPE StripType)
        {
            uint listId = (uint)GLId;
            if (m_EdgeIds != null && m_EdgeIds.ContainsKey(listId))
            {
                return (ITessGeometry)m_EdgeIds[listId];
            }
            return null;
        }
        #endregion Interface Implementation

        #region Save
        /// <summary>
        /// Writes TessInfo&lt;EsId&gt;.jt into FolderPath, the name UpdateNodeNameinXMLs records,
        /// using the first tree node and the source unit name (INCHES if unresolved). ID is left
        /// unchanged.
        /// </summary>
        public bool Save(string FolderPath, ref int ID)
        {
            string sJTFilePath = System.IO.Path.Combine(FolderPath, "TessInfo" + GetEsId() + ".jt");
            CCEUNITS fileUnit = CCEUNITS.INCHES;
            GetSourceFileUnit(ref fileUnit);
            string fileUnitString=GeneralUtility.ConvertDRARINIXUnitToString(fileUnit);
            // The native save reports success with 0, as the other UIPManager calls do.
            return SaveTesselationNodeAsJTFile(this.TreeNodes[0] as ITesselationItemNode, fileUnitString, sJTFilePath) == 0;
        }
        #endregion Save

        #region Create Entity IDs

        /// <summary>
        /// Create buffers for graphical entities
        /// </summary>
        /// <param name="progress"></param>
        public void CreateNodeBuffers(DRARINIXProgress progress)
        {
            // Buffers that already exist are kept; otherwise a new GL data object builds them from
            // this object's data.
            if (GLDataObject != null && GLDataObject.IsBufferCreated)
            {
                return;
            }
            GLDataObject = new CCEGLTessDataObject();
            GLDataObject.ReCreateDataBuffers(this);
        }
        #endregion Create Entity IDs
    }

    #endregion DRARINIX_TessData
}
