/*
 * Presents a point cloud data object as a tree node that loads points from a text file, draws them
 * and reports them for picking. The data object is shared: the copy constructor attaches the new
 * node to the same object's TreeNodes list, and DeleteNodeData frees the object's points only when
 * the last node detaches. ReadPointCloudFile fills the object point by point, and
 * CreateDisplayItem then sets the icon, the name and the bounding box. CreateGLData builds the
 * object's buffers before registering this node's instance and pick ids with the renderer, while
 * RenderNode draws each point on its own under its unique id name.
 */
using DRARINIX.LorlaLio;
using DRARINIX.MelveTor.Properties;
using DRARINIX.CoreProfileDisplayUtility;
using DRARINIX.DisplayUtility;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MathUtil;
using DRARINIX.OpenGL;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Web.UI;

namespace DRARINIX.MelveTor
{
    public class PointcloudItemNode : DRARINIXTreeNode, UnifiedInterop.ITreeNode, ITreeNodeInterface, ITreeNodeGLInterface, UnifiedInterop.IPointCloudItemNode, UnifiedInterop.ITreeNode1
    {
        #region Private Data Member
        /// <summary>
        /// a PointcloudItemObject instance
        /// </summary>
        private PointcloudItemObject m_OrginalPointcloudObj;
        #endregion
        #region Constructor        
        /// <summary>
        /// Default constructor
        /// </summary>
        public PointcloudItemNode()
        {
            // A node built this way has no data object until OriginalDataObject is assigned, and
            // most members below read it without a null check.
            m_OrginalPointcloudObj = null;
        }

        /// <summary>
        /// Constructor that clones the node based on the given PointcloudItemNode node.
        /// </summary>
        /// <param name="pointcoudItemNode"></param>
        public PointcloudItemNode(PointcloudItemNode pointcoudItemNode)
        {
            // With a null source, the node is left without a data object.
            if (pointcoudItemNode != null)
            {
                this.ISVISIBILE = pointcoudItemNode.ISVISIBILE;
                // The data object is shared, not copied; registering in its TreeNodes list is what
                // lets DeleteNodeData tell when the last node is gone.
                m_OrginalPointcloudObj = pointcoudItemNode.m_OrginalPointcloudObj;
                m_OrginalPointcloudObj.TreeNodes.Add(this);
            }
        }
        #endregion

        /// <summary>
        /// Get the point cloud data
        /// </summary>
        /// <returns></returns>
        public List<Point_Coordinate> GetPointCloudData()
        {
            // Returns the object's own list, so changes the caller makes show up in the object.
            return m_OrginalPointcloudObj.GetPointCloudData();
        }

        /// <summary>
        /// Creates the Display Item
        /// </summary>
        public void CreateDisplayItem()
        {
            // sets the node image
            SetPointCloudNodeImage();

            // sets the node name
            Text = m_OrginalPointcloudObj.NODENAME;

            // update the bounding box
            EnSuiteUIUtility.Box3D bbox = GetNodeBoundingBox();
            UpdateBoundingBox(bbox);
        }

        /// <summary>
        /// Set the Node Image
        /// </summary>
        private void SetPointCloudNodeImage()
        {
            // Without an image list there is nothing to set; otherwise the list is emptied so that
            // the point cloud icon becomes the only left image.
            if (LeftImages != null)
            {
                LeftImages.Clear();
            }
            else
            {
                return;
            }
            LeftImages.Add(Resources.PointCloud);
        }

        /// <summary>
        /// Indicate Node type.
        /// </summary>
        /// <returns></returns>
        public UnifiedInterop.NODETYPE GetNodeType()
        {
            return m_OrginalPointcloudObj.GetNodeType();
        }

        /// <summary>
        /// TreeNode InterFace - Get/Set Orginal DataObject referencing to the TreeNode
        /// </summary>
        public DRARINIXItemObjects OriginalDataObject
        {
            get
            {
                return m_OrginalPointcloudObj;
            }
            set
            {
                // A value of any other type is stored as null, because the as cast fails.
                m_OrginalPointcloudObj = value as PointcloudItemObject;
            }
        }

        /// <summary>
        /// Currently not used
        /// </summary>
        public void DisplayBBoxComputationAlone()
        {
        }

        /// <summary>
        /// Delete Node Data
        /// </summary>
        public void DeleteNodeData()
        {
            // This node detaches first; the points are freed only when no other node still refers
            // to the same object.
            OriginalDataObject.TreeNodes.Remove(this);

            if (OriginalDataObject.TreeNodes.Count == 0)
            {
                (OriginalDataObject as PointcloudItemObject).DeleteNodeObjectData();
            }
            // Setting the property clears the field, so any later call on this node that uses the
            // object fails.
            OriginalDataObject = null;
        }

        /// <summary>
        /// Gets Point Cloud Count
        /// </summary>
        /// <param name="Count"></param>
        public void GetPointCloudCount(ref uint Count)
        {
            m_OrginalPointcloudObj.GetPointCloudCount(ref Count);
        }

        /// <summary>
        /// Gets Point Cloud data 
        /// </summary>
        /// <param name="Index"></param>
        /// <param name="PointX"></param>
        /// <param name="PointY"></param>
        /// <param name="PointZ"></param>
        public short GetPointCloudData(uint Index, ref double PointX, ref double PointY, ref double PointZ)
        {
            Point_Coordinate prnt = new Point_Coordinate();
            // Index is cast to int and used as a list position, so it must be below the point
            // count.
            m_OrginalPointcloudObj.GetPointCloudData((int)Index, ref prnt);
            PointX = prnt.x;
            PointY = prnt.y;
            PointZ = prnt.z;
            return -1;
        }

        /// <summary>
        /// Currently, Not using
        /// </summary>
        /// <param name="color"></param>
        public void SetColor(UnifiedInterop.DRARINIXColor color)
        {
        }

        /// <summary>
        /// Get Color
        /// </summary>
        /// <returns></returns>
        public UnifiedInterop.DRARINIXColor GetColor()
        {
            // Returns a default colour value; SetColor stores nothing.
            return new UnifiedInterop.DRARINIXColor();
        }

        /// <summary>
        /// Get Bounding Box
        /// </summary>
        /// <returns></returns>
        public UnifiedInterop.BoundingBox GetBoundingBox()
        {
            UnifiedInterop.BoundingBox bBox = new UnifiedInterop.BoundingBox();
            // Fills the value through the ref overload.
            GetBoundingBox(ref bBox);
            return bBox;
        }
        /// <summary>
        /// Read the point cloud file content into the data structure
        /// </summary>
        /// <param name="PointCloudFileName"></param>
        public void ReadPointCloudFile(string PointCloudFileName, double convFact, DRARINIXProgress progress)
        {
            // A null or empty name loads nothing.
            if (PointCloudFileName == null)
            {
                return;
            }

            if (PointCloudFileName.Length == 0)
            {
                return;
            }
            int prevPerc = -1;
            // The whole file is read at once, and read errors such as a missing file are not
            // caught here.
            string pntCloudContent = File.ReadAllText(PointCloudFileName);
            // Commas, spaces, colons and line breaks all separate numbers, so lines in x,y,z, x y
            // z and x:y:z form all parse; adjacent separators give empty tokens, which are skipped
            // below.
            char[] sep = { ',', ' ', ':', '\r', '\n' };
            double[] Point = new double[3];
            Point_Coordinate pnt = new Point_Coordinate();
            int i = 0;
            string[] lines = pntCloudContent.Split(sep);
            // Every three numbers make a point regardless of line breaks: with convFact 10, the
            // text 1,2,3 CR LF 4 5 6 splits into 1, 2, 3, empty, 4, 5, 6 and yields (0.1, 0.2,
            // 0.3) and (0.4, 0.5, 0.6).
            for (int index = 0; index < lines.Length; index++)
            {
                if (lines[index] != "")
                {
                    try
                    {
                        // A token that fails to parse is skipped without advancing i, so the next
                        // number fills the same slot; a convFact of 0 gives infinities rather than
                        // an exception.
                        Point[i] = Convert.ToDouble(lines[index], CultureInfo.InvariantCulture) / convFact;
                        i++;
                        // Leftover numbers at the end that do not complete a triple are dropped.
                        if (i == 3)
                        {
                            pnt.x = Point[0];
                            pnt.y = Point[1];
                            pnt.z = Point[2];
                            // Each stored point also gets a new unique id in the object.
                            m_OrginalPointcloudObj.SetPointCloudData(pnt);
                            // The bounding box grows with the converted values.
                            UpdateBoundingBox(Point);
                            i = 0;
                        }
                    }
                    catch
                    {
                        continue;
                    }
                }

                if (progress != null)
                {
                    // Progress is the share of tokens processed, empty ones included; with 200
                    // tokens, index 1 gives (2*100)/200 = 1 percent.
                    int curProgressPerc = ((index + 1) * 100) / lines.Length;
                    // The message goes out only when the whole-number percentage changes, so it is
                    // sent at most 101 times.
                    if (prevPerc != curProgressPerc)
                    {
                        progress.CustomizeStatusMessage("Creating Display", curProgressPerc, 100);
                    }
                    prevPerc = curProgressPerc;
                }
            }
        }

        /// <summary>
        /// Adds one picked point keyed by a Pair of its unique id and this node. When GL buffers
        /// exist, First is a position in VertexList that yields the point's unique id; otherwise
        /// First is taken as the unique id itself. An id that the object does not know adds
        /// nothing.
        /// </summary>
        public void AddPickedDataToList(int First, int pickFilter,ref HybridDictionary Entiy_PointTable, EsPoint EntityInterSecPoint, bool IsSelectOther)
        {
            // If the Pick is not a group List
            DRARINIX_CLDPointData pointData = null;
            if (m_OrginalPointcloudObj.GLDataObject != null)
            {
                int pointIndex = m_OrginalPointcloudObj.GLDataObject.VertexList[First];
                pointData = (m_OrginalPointcloudObj.GetEntityData(pointIndex)) as DRARINIX_CLDPointData;
                if (pointData != null)
                {
                    EsPoint Ptx = new EsPoint(pointData.Pnt.x, pointData.Pnt.y, pointData.Pnt.z);
                    Entiy_PointTable.Add((new Pair(pointIndex, this)), Ptx);
                }
            }
            else
            {
                pointData = (m_OrginalPointcloudObj.GetEntityData(First)) as DRARINIX_CLDPointData;
                if (pointData != null)
                {
                    EsPoint Ptx = new EsPoint(pointData.Pnt.x, pointData.Pnt.y, pointData.Pnt.z);
                    Entiy_PointTable.Add((new Pair(First, this)), Ptx);
                }
            }
        }

        /// <summary>
        /// Returns true for a hidden node and for the point pass, and false for any other entity
        /// type. Node and point names are pushed on the GL name stack for selection and popped in
        /// matching order.
        /// </summary>
        public bool RenderNode(ENTITYTYPE nEntityType, float[] InstanceColor, bool bPushNodeID, bool bRenderTranspEnt)
        {
            if (ISVISIBILE == 0)
            {
                return true;
            }

            bool bResult = true;
            // Convert.ToUInt32 throws if Key does not hold a valid unsigned 32-bit number.
            UInt32 nNodeId = Convert.ToUInt32(Key);

            if (bPushNodeID)
            {
                gl.PushName(nNodeId);
            }

            // Only the point pass draws the cloud. Any other entity type returns false.
            if (nEntityType == ENTITYTYPE.POINT)
            {
                // SetPointCloudData fills the id list and the point list together, so position
                // iLoop in one matches position iLoop in the other.
                List<int> point_uniqueIds = (OriginalDataObject as PointcloudItemObject).POINT_UNIQUE_IDS;
                gl.PointSize(2.0f);
                gl.Color3f(0, 0, 1);
                Point_Coordinate pnt = new Point_Coordinate();
                for (int iLoop = 0; iLoop < point_uniqueIds.Count; iLoop++)
                {
                    (OriginalDataObject as PointcloudItemObject).GetPointCloudData(iLoop, ref pnt);
                    // Each point is drawn in its own Begin/End pair under its own name, so a
                    // selection hit identifies a single point.
                    gl.PushName((UInt32)(point_uniqueIds[iLoop]));
                    {
                        gl.Begin(gl._GL_POINTS);
                        gl.Vertex3d(pnt.x, pnt.y, pnt.z);
                        gl.End();
                    }
                    gl.PopName();
                }
                bResult = true;
            }
            else
            {
                bResult = false;
            }

            if (bPushNodeID)
            {
                gl.PopName();
            }

            return bResult;
        }

        /// <summary>
        /// Every entity of this node is reported as a point, whatever id is passed.
        /// </summary>
        public ENTITYTYPE GetEntityType(int nEntityID)
        {
            return ENTITYTYPE.POINT;
        }

        public void GetNodeBoundingBoxWithoutWire(ref Box3D BBoxWithoutWire)
        {
            //nothing, since it should not come here.
        }

        public void ProcessExclude() { }

        public void ProcessInclude() { }

        /// <summary>
        /// Returns false when there is no data object, when no GL object exists after building, or
        /// when that GL object holds no vertex array objects.
        /// </summary>
        public bool CreateDataBuffers(DRARINIXProgress progress)
        {
            if (m_OrginalPointcloudObj == null)
            {
                return false;
            }
            List<DRARINIX.CoreProfileDisplayUtility.CoreProfileUtility.VaoDetails> VAOHANDLE = (OriginalDataObject.GLDataObject != null) ? OriginalDataObject.GLDataObject.VAOHANDLE : null;

            // Does nothing when the object's buffers already exist, so repeated calls reuse them.
            m_OrginalPointcloudObj.CreateNodeBuffers(progress);

            if (OriginalDataObject.GLDataObject == null)
            {
                return false;
            }
            VAOHANDLE = OriginalDataObject.GLDataObject.VAOHANDLE;

            //Check if the data is created.
            if (VAOHANDLE == null || VAOHANDLE.Count == 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// The order matters: buffers come first, then their vertex array objects go to the
        /// renderer, then this node's instance data and pick ids; a failed buffer step registers
        /// nothing.
        /// </summary>
        public bool CreateGLData(DRARINIXProgress progress, Dictionary<ShaderProgramCategory, ICCEShader> shaderList, ICCEShader activeShader, ref CCEGLRenderData glDataTable, float[] InstanceColor)
        {
            // The instance data is added only when the buffer step succeeds.
            if (!CreateDataBuffers(progress))
            {
                return false;
            }

            //Assigns the Vao to renderer
            AddVaosToRenderer(progress, ref glDataTable);

            return SetInstanceGLData(progress, shaderList, activeShader, ref glDataTable, InstanceColor);
        }
        /// <summary>
        /// Registers one instance of the shared GL object for this node, keyed by the object's
        /// GLOBJECTID, and then adds the pick ids. It needs GLDataObject to exist, which
        /// CreateDataBuffers provides when it runs first.
        /// </summary>
        public bool SetInstanceGLData(DRARINIXProgress progress, Dictionary<ShaderProgramCategory, ICCEShader> shaderList, ICCEShader activeShader, ref CCEGLRenderData glDataTable, float[] InstanceColor)
        {
            if (m_OrginalPointcloudObj == null)
            {
                return false;
            }

            ItemObjectInstanceData instanceData = new ItemObjectInstanceData();
            // ConsiderForRender decides whether the renderer draws this instance.
            instanceData.bRenderState = ConsiderForRender;
            instanceData.iNodeId = Convert.ToUInt32(this.Key);
          
            CoreProfileUtility.ShaderMatrix sm = new CoreProfileUtility.ShaderMatrix(true);
            instanceData.mTransformationMatrix = sm;

            //Adds the instance data to renderer
            glDataTable.AddItemObjectInstanceData(m_OrginalPointcloudObj.GLDataObject.GLOBJECTID, instanceData);

            //Adds the Id's to the renderer ColorUniqueIds Dictionary
            CreateColorUniqueIdsCollection(ref glDataTable.mPickInstanceUniqueIdDetail);

            return true;
        }
      
        /// <summary>
        /// This function Add the unique Ids to the common dictionary.
        /// </summary>
        /// <param name="entityId"></param>
        /// <param name="uniqueId"></param>
        /// <param name="nodeId"></param>
        private void AddIdToPickLists(int entityId, uint uniqueId, int nodeId,ref Dictionary<uint, PickEntityDetail> instanceUniqueIdDetail)
        {
            // The pick details carry the entity id, this node's id and the GL object id, and are
            // typed as point cloud entities.
            PickEntityDetail PickDetails = new PickEntityDetail(entityId, nodeId, m_OrginalPointcloudObj.GLDataObject.GLOBJECTID, ENTITYTYPE.ENT_POINT_CLOUD);

            // Dictionary.Add throws ArgumentException when the unique id is already in the table,
            // so registering the same node twice into one table fails.
            instanceUniqueIdDetail.Add(uniqueId, PickDetails);
        }
        /// <summary>
        /// This function Create the color unique Ids from the model.
        /// </summary>
        private void CreateColorUniqueIdsCollection(ref Dictionary<uint, PickEntityDetail> instanceUniqueIdDetail)
        {
            int nodeId = Convert.ToInt32(Key);
            // Each entry maps an entity id to its pick buffer index, and that index is used as the
            // unique pick id.
            Dictionary<int, int>.Enumerator enumerator = m_OrginalPointcloudObj.GLDataObject.EntityIdPickBufferIndex.GetEnumerator();
            while (enumerator.MoveNext())
            {
                AddIdToPickLists(enumerator.Current.Key, (uint)enumerator.Current.Value,nodeId, ref instanceUniqueIdDetail);
            }
        }
        /// <summary>
        /// These explicit interface members forward to the inherited methods of the same name.
        /// </summary>
        unsafe void UnifiedInterop.ITreeNode.AddMetaProperty(sbyte* Property_in, sbyte* Value_in, UnifiedInterop.UNITS ValueUnits_in, UnifiedInterop.VALUE_TYPE ValueType)
        {
            AddMetaProperty(Property_in, Value_in, ValueUnits_in, ValueType);
        }
        unsafe void UnifiedInterop.ITreeNode.AddInternalProperty(UnifiedInterop.PROPERTY Property_in, sbyte* Value_in, UnifiedInterop.UNITS ValueUnits_in, UnifiedInterop.VALUE_TYPE ValueType)
        {
            AddInternalProperty(Property_in, Value_in, ValueUnits_in, ValueType);
        }
        unsafe void UnifiedInterop.ITreeNode.SetSourceID(sbyte* SourceID_in)
        {
            SetSourceID(SourceID_in);
        }
    }
}
