/*
 * Shows a reference point in the model tree and viewport. The point's data lives in a
 * ReferencePointObject that several nodes can share, and that object is deleted when its last node
 * is removed. Positions are read from the object and moved by the parent file node's cumulative
 * transformation before they feed the bounding box, picking and drawing. Compatibility-profile
 * drawing compiles a display list in NODE_DRAW_GLLIST, which Draw builds and ReDraw replays.
 * Core-profile drawing keeps one VBO and VAO, created by CreateDataBuffers or the first
 * DrawCoreProfile and updated on later draws. Both paths skip a point whose sheet differs from the
 * parent drawing's current sheet.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.Globalization;
using System.Web.UI;
using Infragistics.Win.UltraWinTree;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using OpenTK.Graphics;
using DRARINIX.OpenGL;

using DRARINIX;
using DRARINIX.DisplayUtility;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MathUtil;
using UnifiedInterop;
using DRARINIX.CoreProfileDisplayUtility;
using static DRARINIX.CoreProfileDisplayUtility.CoreProfileUtility;

namespace DRARINIX.MelveTor
{
    public unsafe partial class ReferencePointNode : DisplayItemNode, IDisplayTreeNode, IReferenceEntity, IReferenceEntityPoint, ITreeNodeInterface, ITreeNodeGLInterface, ITreeNode1
    {
        #region Data Members
        /// <summary>
        /// The shared data object. The copy constructor reuses it and adds itself to its TreeNodes;
        /// DeleteNodeData removes it again.
        /// </summary>
        ReferencePointObject m_OrginalPointNodeObj = null;		
        /// <summary>
        /// Built from m_VboCollection[0]. A vaoHandle of 0 means no VAO exists.
        /// </summary>
        public VaoDetails m_VaoObject;
        /// <summary>
        /// Null until the core-profile path creates it. Only entry 0 is used, both to build the VAO
        /// and when deleting buffers.
        /// </summary>
        public List<VboDetails> m_VboCollection;
        /// <summary>
        /// Holds the single transformed vertex produced by ProcessDataBuffer and read by both VBO
        /// builders.
        /// </summary>
        List<Vector3> m_vertexList = new List<Vector3>();
        /// <summary>
        /// Transformation used in place of the parent transformation while a legacy preview is drawn
        /// </summary>
        double[,] m_previewTransformation = null;
        List<VertexData> m_vertexDataList = new List<VertexData>();
        #endregion

        /// <summary>
        /// Takes separate unique tags for the node ID and the display list ID.
        /// </summary>
        public ReferencePointNode()
        {
            m_NodeID = (uint)UniqueIDGenerator.GetUniqueTag();
            NODE_DRAW_GLLIST = (uint)UniqueIDGenerator.GetUniqueTag();
        }

        /// <summary>
        /// Shares the source's data object instead of copying it, but takes fresh IDs. A null
        /// source leaves this node with no data object and no new IDs.
        /// </summary>
        public ReferencePointNode(ReferencePointNode refPointNode)
        {
            if (refPointNode != null)
            {
                this.Text = refPointNode.Text;

                this.m_OrginalPointNodeObj = refPointNode.m_OrginalPointNodeObj;
                this.m_OrginalPointNodeObj.TreeNodes.Add(this);

                this.m_NodeID = (uint)UniqueIDGenerator.GetUniqueTag();
                this.NODE_DRAW_GLLIST = (uint)UniqueIDGenerator.GetUniqueTag();

            }
        }

        public DRARINIXItemObjects OriginalDataObject
        {
            set { m_OrginalPointNodeObj = value as ReferencePointObject; }
            get { return m_OrginalPointNodeObj; }
        }

        /// <summary>
        /// Delegates to the shared object, so every node sharing it sees the change.
        /// </summary>
        public unsafe void SetLocation(double* Location_in)
        {
            m_OrginalPointNodeObj.SetLocation(Location_in);
        }

        public unsafe void GetLocation(ref double* Location_out)
        {
            m_OrginalPointNodeObj.GetLocation(ref Location_out);
        }

        public string GetSheetName()
        {
            return this.m_OrginalPointNodeObj.GetSheetName();
        }

        /// <summary>
        /// When the node has no parent, returns the stored location as is. Otherwise the parent
        /// must be a FileItemNode, or the cast throws.
        /// </summary>
        public EsPoint GetTransformedLocation()
        {
            EsPoint pt = new EsPoint(m_OrginalPointNodeObj.GetLocation());
            if(this.Parent == null)
            {
                return pt;
            }
            return new EsTransfMatrix(((FileItemNode)this.Parent).GetTransformation_Cum()).Transform(pt);
        }

        /// <summary>
        /// The last node to remove itself triggers DeleteNodeObjectData on the shared object. After
        /// that this node has no data object, so it must not be drawn or queried.
        /// </summary>
        public void DeleteNodeData()
        {
            m_OrginalPointNodeObj.TreeNodes.Remove(this);
            if(m_OrginalPointNodeObj.TreeNodes.Count ==0)
            {
                m_OrginalPointNodeObj.DeleteNodeObjectData();
            }
            m_OrginalPointNodeObj = null;
        }

        /// <summary>
        /// Labels the node with its native CAD name when that setting is on and the name is
        /// non-empty, and with the object's node name otherwise. It then refreshes the bounding box
        /// and deletes the display list, so the next ReDraw rebuilds it.
        /// </summary>
        public void CreateDisplayItem()
        {
            LeftImages.Clear();            
            LeftImages.Add(global::DRARINIX.MelveTor.Properties.Resources.Point);            
            string sCADName = string.Empty;
            if (CADSettings.m_CADSettings.TreeViewOnOff.ShowNativeCADName)
            {
                sCADName = GetNativeCADName(this);
            }            
            if (string.IsNullOrEmpty(sCADName))
            {
                sCADName = m_OrginalPointNodeObj.NODENAME;
            }
            this.Text = sCADName;
            SetNodeTextColor();
            UpdateBBox();
            ClearGlList();
        }
        void ClearGlList()
        {
            if (GlUtility.IsGLList(NODE_DRAW_GLLIST))
            {
                GlUtility.DeleteGLList(NODE_DRAW_GLLIST);
            }
        }

        public void DisplayBBoxComputationAlone()
        {
        }

        /// <summary>
        /// Collapses the bounding box to the single transformed point, with min equal to max on
        /// each axis. For example, a location of (1, 2, 3) with no parent gives xmin = xmax = 1. If
        /// TransformPoint returns null, the untransformed coordinates are kept.
        /// </summary>
        void UpdateBBox()
        {
            double[] Coord = m_OrginalPointNodeObj.GetLocation();
            double[] TranCoord = new double[3];
            double[,] TranMatrix = null;
            if (this.Parent != null)
            {
                TranMatrix = ((FileItemNode)this.Parent).GetTransformation_Cum();
                if (TranMatrix != null)
                {
                    TranCoord = Matrix4X4.TransformPoint(TranMatrix, Coord);
                    if (TranCoord != null)
                    {
                        Coord[0] = TranCoord[0];
                        Coord[1] = TranCoord[1];
                        Coord[2] = TranCoord[2];
                    }
                }
            }
            
            Box3D BBox = new Box3D();
            if (Coord != null)
            {
                BBox.xmax = BBox.xmin = Coord[0];
                BBox.ymax = BBox.ymin = Coord[1];
                BBox.zmax = BBox.zmin = Coord[2];
            }
            SetNodeBoundingBox(BBox);
            UpdateBoundingBox(BBox);
        }

        public bool RenderNode(ENTITYTYPE nEntityType, float[] InstanceColor, bool bPushNodeID, bool bRenderTranspEnt)
        {
            return true;
        }

        public ENTITYTYPE GetEntityType(int nEntityID)
        {
            return ENTITYTYPE.REFERENCE;
        }

        public void GetNodeBoundingBoxWithoutWire(ref Box3D BBoxWithoutWire)
        {
        }

        /// <summary>
        /// Hides the node and empties its bounding box; ProcessInclude recomputes it.
        /// </summary>
        public void ProcessExclude()
        {
            Visible = false;
            Box3D emptyBBox = new Box3D();
            SetNodeBoundingBox(emptyBBox);
        }

        public void ProcessInclude()
        {
            Visible = true;
            UpdateBBox();
        }
        #region Rendring
        public NODETYPE GetDisplayNodeType() { return NODETYPE.REFERENCEENTITY_POINT; }

        /// <summary>
        /// Builds the display list through Draw when it is missing, then replays it with 3-pixel
        /// points. If Draw skipped the point because it is on another sheet, no list exists and
        /// Draw is tried again on every call.
        /// </summary>
        public void ReDraw()
        {
            if (!ConsiderForRender)
            {
                return;
            }
            if (!GlUtility.IsGLList(NODE_DRAW_GLLIST))
            {
                Draw();
            }
            GlUtility.GlSettingsON();
            GlUtility.BlendON(516);
            gl.PointSize((float)3);
            GlUtility.CallList(NODE_DRAW_GLLIST);
            GlUtility.GLSettingsOFF();
        }

        /// <summary>
        /// Legacy preview. It sets m_previewTransformation so that DrawRefPoint uses the given
        /// matrix instead of the parent's, then draws at alpha 0.5 straight away rather than into
        /// the display list. The finally block clears the matrix even if drawing throws, so later
        /// normal draws do not pick it up.
        /// </summary>
        private void DrawNodePreview(EsTransfMatrix cumulativeMatrix)
        {
            if (ISVISIBILE == 0)
            {
                return;
            }
            float[] OldLWith = new float[1];

            gl.GetFloatv(gl._GL_LINE_WIDTH, OldLWith);
            m_previewTransformation = cumulativeMatrix.MATRIX;
            try
            {
                DrawRefPoint(0.5f);
            }
            finally
            {
                m_previewTransformation = null;
            }
            gl.LineWidth(OldLWith[0]);
        }

        /// <summary>
        /// Recompiles NODE_DRAW_GLLIST from scratch. The point is recorded inside two pick names,
        /// the tree key and then the node ID, and these must be popped in reverse order. The sheet
        /// check only runs when the parent drawing has more than one child.
        /// </summary>
        public void Draw()
        {
            if (ISVISIBILE == 0)
            {
                return;
            }

            bool bProceed = true;
            DrawingItemNode node = this.Parent as DrawingItemNode;
            if (node!=null && node.GetChildCount() > 1)
            {
                string strthisSheetName = this.GetSheetName();
                //Sheet name is 1 based index
                string strParentsCurSheetName = node.GetSheetName(node.GetCurrentSheetIndex() + 1);

                // The comparison is case-insensitive through lowercasing. For example, a current
                // index of 0 asks for sheet 1, and "Sheet1" then matches "SHEET1".
                if (string.Compare(strthisSheetName.ToLower(), strParentsCurSheetName.ToLower()) != 0)
                {
                    bProceed = false;
                }
            }

            if (bProceed)
            {
                if (GlUtility.IsGLList(NODE_DRAW_GLLIST))
                {
                    GlUtility.DeleteGLList(NODE_DRAW_GLLIST);
                }

                GlUtility.GlSettingsON();
                float[] OldLWith = new float[1];
                gl.GetFloatv(gl._GL_LINE_WIDTH, OldLWith);

                // The tree key must parse as an unsigned integer, or Convert throws.
                var nodekey = Convert.ToUInt32(this.Key);
                GlUtility.CreateNewList(NODE_DRAW_GLLIST);
                GlUtility.GlPushName(nodekey);
                GlUtility.GlPushName(m_NodeID);
                DrawRefPoint(1f);
                GlUtility.GlPopName();
                GlUtility.GlPopName();

                //Update Node Bounding Box	
                UpdateBoundingBox(GetNodeBoundingBox());
                gl.LineWidth(OldLWith[0]);
                GlUtility.EndList();

                GlUtility.GLSettingsOFF();
            }
            else
            {
                if (GlUtility.IsGLList(NODE_DRAW_GLLIST))
                {
                    GlUtility.DeleteGLList(NODE_DRAW_GLLIST);
                }
            }

        }


        /// <summary>
        /// Takes the color from an overridden COLOR property when the root is an assembly and the
        /// override exists, and from the data object otherwise. Only RGB comes from either source;
        /// alpha is always falpha.
        /// </summary>
        void DrawRefPoint(float falpha)
        {
            float[] color = new float[4];
            bool bIsOverriten = false;
            string szoverriden_val = string.Empty;
            if (((FileItemNode)RootNode).IsAssembly)
            {
                bIsOverriten = GetOverridenPropertyValue(OVERRIDE_PROPERTY.COLOR, ref szoverriden_val);
            }
            if (bIsOverriten)
            {
                double[] value = XMLUtil.GetDoublesForColorString(szoverriden_val);
                color[0] = (float)value[0];
                color[1] = (float)value[1];
                color[2] = (float)value[2];
            }
            else
            {
                DRARINIXColor defColor = GetColor();
                color[0] = (float)defColor.Red;
                color[1] = (float)defColor.Green;
                color[2] = (float)defColor.Blue;
            }
            color[3] = falpha;
            double[] Coord = m_OrginalPointNodeObj.GetLocation();
            double[,] TranMatrix = null;
            double[] TranCoord = new double[3];
            if (this.Parent != null)
            {
                // The preview matrix, when DrawNodePreview has set one, takes precedence over the
                // parent's cumulative transformation. No transformation is applied at all when the
                // node has no parent.
                TranMatrix = m_previewTransformation ?? ((FileItemNode)this.Parent).GetTransformation_Cum();
                if (TranMatrix != null)
                {
                    TranCoord = Matrix4X4.TransformPoint(TranMatrix, Coord);
                    if (TranCoord != null)
                    {
                        Coord[0] = TranCoord[0];
                        Coord[1] = TranCoord[1];
                        Coord[2] = TranCoord[2];
                    }
                }
            }
            GlUtility.RenderPoint(Coord, color);

        }

	/// <summary>
	/// The display list ID, assigned from the unique tag generator in the constructors.
	/// </summary>
	public uint NODE_DRAW_GLLIST
        {
            get;
            private set;
        }

        /// <summary>
        /// Adds a (First, this) pair mapped to the transformed location only when bit 0 of
        /// pickFilter is set. For example, a filter of 3 adds the pair and a filter of 2 does not.
        /// </summary>
        public void AddPickedDataToList(int First, int pickFilter,ref HybridDictionary Entiy_PointTable, EsPoint EntityInterSecPoint, bool IsSelectOther)
        {
            EsPoint point = GetTransformedLocation();
            if ((pickFilter & 1) == 1)
            {
                Pair Entity_PairHighlight ;
                Entity_PairHighlight = new Pair(First, this);
                Entiy_PointTable.Add(Entity_PairHighlight, point);
            }

        }

        /// <summary>
        /// A point whose visibility flag is 0 is never pickable.
        /// </summary>
        public bool IsPickable()
        {
            if (ISVISIBILE == 0)
            {                                
                return false;
            }
            return true;
        }

        #endregion
        #region IReferenceEntity
        public DRARINIXColor GetColor() { return  m_OrginalPointNodeObj.GetColor(); }

        public string GetName()
        {
            return this.m_OrginalPointNodeObj.NODENAME;
        }

        /// <summary>
        /// Formats the color with the invariant culture so the decimal separator does not vary by
        /// locale. For example, (1, 0.5, 0) becomes "RGB(1,0.5,0)".
        /// </summary>
        public void SetColor(DRARINIXColor drarinixColor)
        {
            string newColor = string.Format("RGB({0},{1},{2})", drarinixColor.Red.ToString(CultureInfo.InvariantCulture), drarinixColor.Green.ToString(CultureInfo.InvariantCulture),
                                      drarinixColor.Blue.ToString(CultureInfo.InvariantCulture));
        
            AddInternalProperty(PROPERTY.COLOR, newColor, UNITS.N_A_UNITS, VALUE_TYPE.VALUE_TYPE_STRING);
        }
        #endregion

        #region CoreProfile Rendering


        


        /// <summary>
        /// Deletes only the first VBO, and the VAO only when its handle is non-zero.
        /// </summary>
        void ClearBuffers()
        {
            if (m_VboCollection !=null && m_VboCollection.Count > 0)
            {
                CoreProfileUtility.DeleteBuffer(m_VboCollection[0]);                                
            }
            if (m_VaoObject.vaoHandle != 0)
            {
                OpenTK.Graphics.OpenGL.GL.DeleteVertexArray(m_VaoObject.vaoHandle);
            }
        }
        


        public bool IsSupportedinCoreProfile()
        {
            return true;
        }
        /// <summary>
        /// Core-profile draw. It rebuilds the single vertex from the current location on every
        /// call, creates the VBO and VAO on first use and otherwise updates the VBO, then binds the
        /// VAO and draws for drawType. It applies the same sheet filter as Draw and also casts
        /// Parent to FileItemNode.
        /// </summary>
        public void DrawCoreProfile(DRAWCATEGORY drawType)
        {
            if (!ConsiderForRender)
            {
                return;
            }
            bool bProceed = true;
            DrawingItemNode node = this.Parent as DrawingItemNode;
            if (node != null && node.GetChildCount() > 1)
            {
                string strthisSheetName = this.GetSheetName();
                //Sheet name is 1 based index
                string strParentsCurSheetName = node.GetSheetName(node.GetCurrentSheetIndex() + 1);

                if (string.Compare(strthisSheetName.ToLower(), strParentsCurSheetName.ToLower()) != 0)
                {
                    bProceed = false;
                }
            }

            if (bProceed)
            {
                double[,] parentTransform = ((FileItemNode)this.Parent).GetTransformation_Cum();
                ProcessDataBuffer(parentTransform);

                if (m_VboCollection == null)
                {
                    m_VboCollection = new List<VboDetails>();
                }
                float falpha = 1.0f;
                if (m_VboCollection.Count == 0)
                {
                    CreatePointVBO(falpha);
                    m_VaoObject = CoreProfileUtility.CreateVAO(m_VboCollection[0]);
                }
                else
                {
                    UpdatePointVBO(falpha);
                }

                OpenTK.Graphics.OpenGL.GL.BindVertexArray(m_VaoObject.vaoHandle);
                DrawRefPointGL4(drawType);
                UpdateBoundingBox(GetNodeBoundingBox());
            }
        }

        /// <summary>
        /// The compatibility profile uses the display-list preview; every other profile uses the
        /// VBO path.
        /// </summary>
        public void DrawNodePreview(EsTransfMatrix cumulativeMatrix, DISPLAYCONTROLPROFILE profileType, float[] previewColor)
        {
            if (profileType == DISPLAYCONTROLPROFILE.COMPATIBILITYPROFILE)
            {
                DrawNodePreview(cumulativeMatrix);
                return;
            }
            DrawNodePreviewCoreProfile(cumulativeMatrix);
        }

        /// <summary>
        /// Needs m_VboCollection to exist already, because CreateDataBuffers or DrawCoreProfile
        /// creates it. It writes the preview position into the same VBO, and the next
        /// DrawCoreProfile restores the parent-transformed position. PREVIEW falls through to the
        /// normal display branch in DrawRefPointGL4.
        /// </summary>
        private void DrawNodePreviewCoreProfile(EsTransfMatrix cumulativeMatrix)
        {
            if (!ConsiderForRender)
            {
                return;
            }
            ProcessDataBuffer(cumulativeMatrix.MATRIX);
            float falpha = 0.50f;

            if (m_VboCollection.Count == 0)
            {
                CreatePointVBO(falpha);
                m_VaoObject = CoreProfileUtility.CreateVAO(m_VboCollection[0]);
            }
            else
            {
                UpdatePointVBO(falpha);
            }
            DrawRefPointGL4(DRAWCATEGORY.PREVIEW);
            UpdateBoundingBox(GetNodeBoundingBox());
        }

        private void DrawForPick()
        {
            DrawForPick(m_VaoObject);
        }

        /// <summary>
        /// The point in red, over what lies in front of it.
        /// </summary>
        private void DrawForSelectHighlight()
        {
            DrawPoint(new float[] { 1, 0, 0, 1 });
        }

        /// <summary>
        /// The point in the colours of its vertex, as UpdatePointVBO set them.
        /// </summary>
        private void DrawForDisplay()
        {
            DrawPoint(null);
        }

        /// <summary>
        /// A null color keeps the per-vertex colors; a non-null color overrides them through the
        /// shader uniform. Afterwards the uniform is reset to opaque black and the program is
        /// unbound, so later users of the shared edge shader start from that state.
        /// </summary>
        private void DrawPoint(float[] color)
        {
            DRARINIXDisplayEdgeShader pointShader = m_shaderinput.shaderList[ShaderProgramCategory.EDGE] as DRARINIXDisplayEdgeShader;
            pointShader.ActivateProgram();
            if (color != null)
            {
                pointShader.SetShaderColorUniform(color[0], color[1], color[2], color[3]);
            }
            OpenTK.Graphics.OpenGL.GL.PointSize(3);
            CoreProfileUtility.BlendON();
            CoreProfileUtility.PointSmooth_ON();
            CoreProfileUtility.DrawElements(m_VaoObject);
            CoreProfileUtility.PointSmooth_OFF();
            CoreProfileUtility.BlendOFF(OpenTK.Graphics.OpenGL.DepthFunction.Lequal);
            OpenTK.Graphics.OpenGL.GL.PointSize(1);
            pointShader.SetShaderColorUniform(0, 0, 0, 1);
            OpenTK.Graphics.OpenGL.GL.UseProgram(0);
        }

        /// <summary>
        /// Pick draws use the VAO pick path, selected and highlighted points are red, and every
        /// other category uses the vertex colors.
        /// </summary>
        private void DrawRefPointGL4(DRAWCATEGORY drawType)
        {
            if (drawType == DRAWCATEGORY.isPICK)
            {
                DrawForPick();
                return;
            }
            if (drawType == DRAWCATEGORY.SELECTED || drawType == DRAWCATEGORY.HIGHLIGHT)
            {
                DrawForSelectHighlight();
                return;
            }
            DrawForDisplay();            
        }

        /// <summary>
        /// Builds vertices the same way as CreatePointVBO but updates the existing buffers. When
        /// NeedCADBackGroundColor is off, RGB is forced to pure blue and falpha is kept.
        /// </summary>
        private void UpdatePointVBO(float falpha)
        {
            List<VertexData> vertexBuffer = new List<VertexData>();
            DRARINIXColor defcolor = m_OrginalPointNodeObj.GetColor();
            float[] color = new float[4];
            color[0] = (float)defcolor.Red;
            color[1] = (float)defcolor.Green;
            color[2] = (float)defcolor.Blue;
            color[3] = falpha;
            if (!CADSettings.m_CADSettings.NeedCADBackGroundColor)
            {
                color[0] = 0f;
                color[1] = 0f;
                color[2] = 1.0f;
            }
            Vector4 vecColor = new Vector4(color[0], color[1], color[2], color[3]);

            foreach (Vector3 point in m_vertexList)
            {
                VertexData vertPoint = new VertexData();
                vertPoint.Position = point;
                vertPoint.Color = vecColor;
                vertPoint.bufferElementType = BufferDataType.Point;
                vertPoint.bIsStripResetObj = false;
                vertexBuffer.Add(vertPoint);
            }
            CoreProfileUtility.UpdateVBOs(ref vertexBuffer, ref m_VboCollection);
        }

        /// <summary>
        /// Builds one point-type vertex per entry in m_vertexList, currently just one. The color
        /// follows the same blue override rule as UpdatePointVBO.
        /// </summary>
        void CreatePointVBO(float falpha)
        {
            List<VertexData> vertexBuffer = new List<VertexData>();
            DRARINIXColor defcolor = m_OrginalPointNodeObj.GetColor();
            float[] color = new float[4];
            color[0] = (float)defcolor.Red;
            color[1] = (float)defcolor.Green;
            color[2] = (float)defcolor.Blue;
            color[3] = falpha;
            if (!CADSettings.m_CADSettings.NeedCADBackGroundColor)
            {
                color[0] = 0f;
                color[1] = 0f;
                color[2] = 1.0f;
            }
            Vector4 vecColor = new Vector4(color[0],color[1], color[2], color[3]);

            foreach(Vector3 point in m_vertexList)
            {
                VertexData vertPoint = new VertexData();
                vertPoint.Position = point;
                vertPoint.Color = vecColor;
                vertPoint.bufferElementType = BufferDataType.Point;
                vertPoint.bIsStripResetObj = false;
                vertexBuffer.Add(vertPoint);
            }
            CoreProfileUtility.CreateVBOs(ref vertexBuffer, ref m_VboCollection);
        }

        /// <summary>
        /// Replaces m_vertexList with a one-vertex list converted to float. The point is left
        /// untransformed when the matrix is null, the node has no parent, or TransformPoint returns
        /// null.
        /// </summary>
        void ProcessDataBuffer(double[,] parentTransformation)
        {
            double[] tranCoord = new double[3];
            double[] Coord = m_OrginalPointNodeObj.GetLocation();
            if (this.Parent != null && parentTransformation != null)
            {                
                tranCoord = Matrix4X4.TransformPoint(parentTransformation, Coord);
                if (tranCoord != null)
                {
                    Coord[0] = tranCoord[0];
                    Coord[1] = tranCoord[1];
                    Coord[2] = tranCoord[2];
                }
            }

            List<Vector3> vertexList = new List<Vector3>();
            Vector3 objPoint1 = new Vector3((float)Coord[0], (float)Coord[1], (float)Coord[2]);
            vertexList.Add(objPoint1);
            if (m_vertexList.Count > 0)
            {
                m_vertexList.Clear();
            }
            m_vertexList = vertexList;
        }

        #region Bufferremap

        /// <summary>
        /// Replaces m_VboCollection with a new empty list, so the Count check always passes and a
        /// fresh VBO and VAO are created on every call. The parent must be a FileItemNode.
        /// </summary>
        public bool CreateDataBuffers(DRARINIXProgress progress)
        {
            InitializeValues();
            double[,] parentTransform = ((FileItemNode)this.Parent).GetTransformation_Cum();
            ProcessDataBuffer(parentTransform);
            m_VboCollection = new List<VboDetails>();

            if (m_VboCollection.Count == 0)
            {
                CreatePointVBO(1f);
                m_VaoObject = CoreProfileUtility.CreateVAO(m_VboCollection[0]);
            }
            return true;
        }



        /// <summary>
        /// Builds the buffers, hands the VAOs to the renderer, then registers the picking details,
        /// in that order.
        /// </summary>
        public bool CreateGLData(DRARINIXProgress progress,
            Dictionary<ShaderProgramCategory, ICCEShader> shaderList,
            ICCEShader activeShader, ref CCEGLRenderData glDataTable,
            float[] InstanceColor)
        {
            CreateDataBuffers(progress);

            AddVaosToRenderer(progress, ref glDataTable);

            return SetInstanceGLData(progress, shaderList, activeShader, ref glDataTable, InstanceColor);
        }
        public bool SetInstanceGLData(DRARINIXProgress progress,
            Dictionary<ShaderProgramCategory, ICCEShader> shaderList,
            ICCEShader activeShader, ref CCEGLRenderData glDataTable,
            float[] InstanceColor)
        {            
            // Registers this node's pick IDs under the POINT entity type.
            CreatePickingDetails(ENTITYTYPE.POINT, ref glDataTable.mPickInstanceUniqueIdDetail);
            return true;
        }
        #endregion

        /// <summary>
        /// Resets the MVP matrix and sets a fixed viewport size. It then copies the current GL
        /// screen axes into m_scrTransform.
        /// </summary>
        void InitializeValues()
        {
            ShaderMatrix mShaderMatrix = new ShaderMatrix(false);
            m_shaderinput.mvpMat = mShaderMatrix.mMatrix;
            m_shaderinput.viewport = new Vector4(0, 0, 1417, 693);
            double[] X = new double[3];
            double[] Y = new double[3];
            double[] Z = new double[3];
            GlUtility.GetCurrentTransformation(ref X, ref Y, ref Z);
            m_scrTransform.screenX = X;
            m_scrTransform.screenY = Y;
            m_scrTransform.screenZ = Z;
        }





        #endregion
    }
}
