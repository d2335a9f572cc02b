/*
 * Shows an axis entity, a location plus a direction held by a RefAxisObject that several tree
 * nodes can share, as a tree node and draws it in two ways. The legacy path compiles a GL display
 * list that calls GlUtility.DrawAxis. The core-profile path builds a two-vertex line buffer and
 * VAO and draws it with the edge shader. Both paths transform the location and direction by the
 * parent FileItemNode's cumulative matrix or by a preview matrix, normalize the direction, and
 * take the colour from the object, forced to blue when NeedCADBackGroundColor is off. Before any
 * core-profile drawing, CreateDataBuffers must run to capture view state, and setLinepropUBO must
 * supply a UBO.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using DRARINIX.MelveTor.Properties;
using DRARINIX.DisplayUtility;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MathUtil;
using DRARINIX.OpenGL;
using DRARINIX.CoreProfileDisplayUtility;
using Infragistics.Win.UltraWinTree;
using UnifiedInterop;
using System.Web.UI;
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace DRARINIX.MelveTor
{
    /// <summary>
    /// Tree node that shows one axis entity. Geometry and colour live in the shared RefAxisObject.
    /// This node owns only its GL ids, buffers and display state.
    /// </summary>
    public class RefAxisNode : DisplayItemNode, IDisplayTreeNode, IReferenceEntity, IReferenceEntityAxis, ITreeNodeInterface, ITreeNodeGLInterface, ITreeNode1
    {
        /// <summary>
        /// Data object shared with every node listed in its TreeNodes collection. The copy
        /// constructor adds a node to that list and DeleteNodeData removes it.
        /// </summary>
        private RefAxisObject m_OriginalAxisItemObject;
        /// <summary>
        /// VAO built over the first VBO. ClearBuffers deletes it only when vaoHandle is non-zero.
        /// </summary>
        private CoreProfileUtility.VaoDetails m_VaoObject;
        /// <summary>
        /// Stays null until the first core-profile draw or CreateDataBuffers. When it is empty the
        /// next draw creates the VBO and VAO; otherwise the draw updates them in place.
        /// </summary>
        private List<CoreProfileUtility.VboDetails> m_VboCollection;
        /// <summary>
        /// Holds two points after ProcessDataBuffer runs: the transformed location, then the
        /// computed line end. Both the create and update VBO paths read it.
        /// </summary>
        private List<Vector3> m_vertexList = new List<Vector3>();
        /// <summary>
        /// Transformation used in place of the parent transformation while a legacy preview is drawn
        /// </summary>
        private double[,] m_previewTransformation = null;

        /// <summary>
        /// Per-vertex position, colour and element type built from m_vertexList. It is handed by
        /// ref to CreateVBOs or UpdateVBOs.
        /// </summary>
        private List<CoreProfileUtility.VertexData> m_vertexDataList = new List<CoreProfileUtility.VertexData>();
        /// <summary>
        /// Line-property UBO supplied from outside through setLinepropUBO. DrawForDisplay writes
        /// stipple settings into it, so it must be set before any display (non-pick) core-profile
        /// draw.
        /// </summary>
        private CCEUBO<CoreProfileUtility.LineProperties> linepropUBO;

        public RefAxisNode()
        {
            // Two separate tags are drawn: m_NodeID is pushed as a pick name in Draw, and l is the
            // id of the compiled display list.
            this.m_NodeID = (uint)UniqueIDGenerator.GetUniqueTag();
            this.l = (uint)UniqueIDGenerator.GetUniqueTag();
        }

        public RefAxisNode(RefAxisNode refAxisNode)
        {
            // With null input, the new node gets no data object and no ids are generated.
            if (refAxisNode != null)
            {
                Text = refAxisNode.Text;
                // The copy shares the same data object rather than a duplicate, and it registers
                // itself in that object's TreeNodes so DeleteNodeData can tell when the last node
                // is gone.
                m_OriginalAxisItemObject = refAxisNode.m_OriginalAxisItemObject;
                m_OriginalAxisItemObject.TreeNodes.Add(this);
                this.m_NodeID = (uint)UniqueIDGenerator.GetUniqueTag();
                this.l = (uint)UniqueIDGenerator.GetUniqueTag();
            }
        }

        #region IDisplayTreeNode Methods

        public DRARINIXItemObjects OriginalDataObject
        {
            get { return m_OriginalAxisItemObject; }
            // A value that is not a RefAxisObject leaves the field null through the as-cast.
            set { m_OriginalAxisItemObject = value as RefAxisObject; }
        }

        /// <summary>
        /// Sets the node location.
        /// </summary>
        /// <param name="Location_in">The location_in.</param>
        public unsafe void SetLocation(double* Location_in)
        {
            m_OriginalAxisItemObject.SetLocation(Location_in);
        }

        /// <summary>
        /// Gets the node location.
        /// </summary>
        /// <param name="Location_out">The location_out.</param>
        public unsafe void GetLocation(ref double* Location_out)
        {
            m_OriginalAxisItemObject.GetLocation(ref Location_out);
        }

        /// <summary>
        /// Gets the transformed location.
        /// </summary>
        /// <returns>Transformed Location</returns>
        public EsPoint GetTransformedLocation()
        {
            // With no parent the raw stored location is returned. Otherwise Parent is cast to
            // FileItemNode, and the cast throws if it is some other node type.
            EsPoint Location_Orgi = new EsPoint(m_OriginalAxisItemObject.GetLocation());
            if (this.Parent == null)
                return Location_Orgi;
            return new EsTransfMatrix(((FileItemNode)this.Parent).GetTransformation_Cum()).Transform(Location_Orgi);
        }

        /// <summary>
        /// Gets the transformed normal direction.
        /// </summary>
        /// <returns>Transformed Direction</returns>
        public EsVector GetTransformedNormalDirection()
        {
            // Same parent handling as GetTransformedLocation. The result is not normalized here,
            // unlike the direction used for drawing.
            EsVector Normal_Orgi = new EsVector(m_OriginalAxisItemObject.GetDirection());
            if (this.Parent == null)
                return Normal_Orgi;
            return new EsTransfMatrix(((FileItemNode)this.Parent).GetTransformation_Cum()).Transform(Normal_Orgi);
        }

        #endregion

        #region IDispllist items Methods

        /// <summary>
        /// Sets the direction.
        /// </summary>
        /// <param name="Direction_in">The direction_in.</param>
        public unsafe void SetDirection(double* Direction_in)
        {
            m_OriginalAxisItemObject.SetDirection(Direction_in);
        }

        /// <summary>
        /// Gets the direction.
        /// </summary>
        /// <param name="Direction_out">The direction_out.</param>
        public unsafe void GetDirection(ref double* Direction_out)
        {
            m_OriginalAxisItemObject.GetDirection(ref Direction_out);
        }

        #endregion

        #region IDisplayNode Methods

        /// <summary>
        /// Deletes the node data.
        /// </summary>
        public void DeleteNodeData()
        {
            // GPU buffers are released before the data object is detached, while the VAO and VBO
            // handles are still held.
            ClearBuffers();
            m_OriginalAxisItemObject.TreeNodes.Remove(this);
            // The shared object's own data is deleted only when this was the last node referring
            // to it. After the next line the node has no data object, so later calls that read it
            // would fail.
            if (m_OriginalAxisItemObject.TreeNodes.Count == 0)
                m_OriginalAxisItemObject.DeleteNodeObjectData();
            m_OriginalAxisItemObject = null;
        }

        /// <summary>
        /// Creates the display item.
        /// </summary>
        public void CreateDisplayItem()
        {
            LeftImages.Clear();
            LeftImages.Add(Resources.Axis);
            string name = string.Empty;
            // The native CAD name is used only when the setting is on and the lookup returns a
            // non-empty string; otherwise NODENAME is shown.
            if (CADSettings.m_CADSettings.TreeViewOnOff.ShowNativeCADName)
                name = GetNativeCADName(this);

            if (String.IsNullOrEmpty(name))
                name = m_OriginalAxisItemObject.NODENAME;

            this.Text = name;
            SetNodeTextColor();
            UpdateBBox();
            // Deleting the compiled list makes the next ReDraw recompile it through Draw, so the
            // refreshed colour and location are used.
            ClearGlList();
        }

        private void ClearGlList()
        {
            if (DRARINIX.DisplayUtility.GlUtility.IsGLList(this.l))
                DRARINIX.DisplayUtility.GlUtility.DeleteGLList(this.l);
        }

        public void DisplayBBoxComputationAlone()
        {

        }

        /// <summary>
        /// Computes a zero-size box at the transformed location. For example, location (10,0,0)
        /// under a parent translation of (5,0,0) gives xmin = xmax = 15 and y and z at 0.
        /// </summary>
        private void UpdateBBox()
        {
            double[] XYZ_Transformed;
            // The returned array is overwritten below with the transformed coordinates.
            double[] SPOT = m_OriginalAxisItemObject.GetLocation();

            double[,] TransformMat = null;

            if (Parent != null)
            {
                TransformMat = ((FileItemNode)Parent).GetTransformation_Cum();
            if (TransformMat != null)
            {
                XYZ_Transformed = Matrix4X4.TransformPoint(TransformMat, SPOT);
                if (XYZ_Transformed != null)
                {
                    SPOT[0] = XYZ_Transformed[0];
                    SPOT[1] = XYZ_Transformed[1];
                    SPOT[2] = XYZ_Transformed[2];
                }
            }
        }

            Box3D currBox = new Box3D();
        // A null location leaves the box as constructed by Box3D's default constructor.
        if (SPOT != null)
        {
            currBox.xmax = currBox.xmin = SPOT[0];
            currBox.ymax = currBox.ymin = SPOT[1];
            currBox.zmax = currBox.zmin = SPOT[2];
        }
        // The node's own box is stored, then passed to UpdateBoundingBox as well.
        SetNodeBoundingBox(currBox);
        UpdateBoundingBox(currBox);
    }

    /// <summary>
    /// Renders the node.
    /// </summary>
    /// <param name="nEntityType">Type of the n entity.</param>
    /// <param name="InstanceColor">Color of the instance.</param>
    /// <param name="bPushNodeID">if set to <c>true</c> [b push node ID].</param>
    /// <param name="bRenderTranspEnt"></param>
    /// <returns>true/false</returns>
    public bool RenderNode(ENTITYTYPE nEntityType, float[] InstanceColor, bool bPushNodeID, bool bRenderTranspEnt)
    {
        // Returns true without drawing anything; drawing goes through ReDraw, Draw or
        // DrawCoreProfile.
        return true;
    }

    /// <summary>
    /// Gets the type of the entity.
    /// </summary>
    /// <param name="nEntityID">The n entity ID.</param>
    /// <returns>Entity type</returns>
    public ENTITYTYPE GetEntityType(int nEntityID)
    {
        return ENTITYTYPE.AXIS1D;
    }

    /// <summary>
    /// Gets the node boundingBox without wire.
    /// </summary>
    /// <param name="BBoxWithoutWire">The BBox withoput wire.</param>
    public void GetNodeBoundingBoxWithoutWire(ref Box3D BBoxWithoutWire)
    {
        //nothing to do
    }

    public void ProcessExclude()
    {

        // Hidden nodes report an empty box, and ProcessInclude recomputes it from the location.
        Visible = false;
        SetNodeBoundingBox(new Box3D());
    }

    public void ProcessInclude()
    {
        Visible = true;
        UpdateBBox();
    }

    #endregion

    #region IDisplayTreeNode Methods

    /// <summary>
    /// Gets the type of the display node.
    /// </summary>
    /// <returns>Display node</returns>
    public UnifiedInterop.NODETYPE GetDisplayNodeType()
    {
        return UnifiedInterop.NODETYPE.REFERENCEENTITY_AXIS;
    }

    /// <summary>
    /// Re-draws the contents.
    /// </summary>
    public void ReDraw()
    {
        // The list is compiled lazily: only when id l has no GL list yet, for example after
        // CreateDisplayItem cleared it.
        if (!ConsiderForRender)
            return;
        if (!DRARINIX.DisplayUtility.GlUtility.IsGLList(this.l))
            Draw();
        DRARINIX.DisplayUtility.GlUtility.GlSettingsON();
        DRARINIX.DisplayUtility.GlUtility.CallList(this.l);
        DRARINIX.DisplayUtility.GlUtility.GLSettingsOFF();
    }

    /// <summary>
    /// Draws the node.
    /// </summary>
    /// <param name="cumulativeMatrix">The cumulative matrix.</param>
    private void DrawNodePreview(EsTransfMatrix cumulativeMatrix)
    {
        // The current line width is saved and restored after drawing, so the preview does not
        // change the width for later drawing.
        if (ISVISIBILE == 0)
            return;
        float[] vGLSize = new float[1];
        gl.GetFloatv((int)GetPName.LineWidth, vGLSize);
        // DrawRefAxis uses this matrix instead of the parent's cumulative matrix, but only when
        // Parent is non-null. The finally block clears it even on an exception, so later regular
        // draws go back to the parent matrix.
        m_previewTransformation = cumulativeMatrix.MATRIX;
        try
        {
            // Half alpha marks the preview; Draw uses 1.0.
            DrawRefAxis(0.5f);
        }
        finally
        {
            m_previewTransformation = null;
        }
        gl.LineWidth(vGLSize[0]);
    }

    /// <summary>
    /// Draws the contents.
    /// </summary>
    public void Draw()
    {
        if (ISVISIBILE == 0)
            return;
        // Any existing list under id l is deleted first, so recompiling replaces it rather than
        // adding to it.
        if (DRARINIX.DisplayUtility.GlUtility.IsGLList(this.l))
            DRARINIX.DisplayUtility.GlUtility.DeleteGLList(this.l);
        DRARINIX.DisplayUtility.GlUtility.GlSettingsON();
        float[] vGLSize = new float[1];
        gl.GetFloatv((int)GetPName.LineWidth, vGLSize);

        // Key must parse as an unsigned integer. It is pushed first and the node id second, so a
        // pick hit carries both names; the two pops below must match these pushes.
        uint TempID = System.Convert.ToUInt32(this.Key);
        DRARINIX.DisplayUtility.GlUtility.CreateNewList(this.l);
        DRARINIX.DisplayUtility.GlUtility.GlPushName(TempID);
        DRARINIX.DisplayUtility.GlUtility.GlPushName(this.m_NodeID);
        //render whole graphics upto axis
        DrawRefAxis(1.0f);

        DRARINIX.DisplayUtility.GlUtility.GlPopName();
        DRARINIX.DisplayUtility.GlUtility.GlPopName();

        // Runs inside the list compilation; it propagates the stored node box.
        UpdateBoundingBox(this.GetNodeBoundingBox());

        gl.LineWidth(vGLSize[0]);
        DRARINIX.DisplayUtility.GlUtility.EndList();
        DRARINIX.DisplayUtility.GlUtility.GLSettingsOFF();
    }

    private void DrawRefAxis(float alpha)
    {
        // The axis is drawn with length 50 and arrow size 1.5, and alpha comes from the caller.
        float Arrowsize = 1.5f;
        float[] vColor = new float[4];
        DRARINIXColor color = GetColor();
        vColor[0] = (float)color.Red;
        vColor[1] = (float)color.Green;
        vColor[2] = (float)color.Blue;
        vColor[3] = alpha;

        // Location and direction are taken fresh on each call. The location array is overwritten
        // with the transformed point when a matrix applies.
        double[] SPOT = m_OriginalAxisItemObject.GetLocation();
        double[] DirVector = m_OriginalAxisItemObject.GetDirection();
        double[,] TransformMat = null;
        double[] XYZ_Transformed = new double[3];

        if (Parent != null)
        {
            // The preview matrix takes priority only inside this Parent check. With no parent,
            // neither matrix is applied and the raw location and direction are drawn.
            TransformMat = m_previewTransformation ?? ((FileItemNode)Parent).GetTransformation_Cum();
        if (TransformMat != null)
        {
            XYZ_Transformed = Matrix4X4.TransformPoint(TransformMat, SPOT);
            if (XYZ_Transformed != null)
            {
                SPOT[0] = XYZ_Transformed[0];
                SPOT[1] = XYZ_Transformed[1];
                SPOT[2] = XYZ_Transformed[2];
            }
            DirVector = VectorMath.Vector3DTran(TransformMat, DirVector);
        }
    }

    // The direction is normalized after the transform, so a scaling parent matrix does not change
    // the drawn axis length.
    Vector.Normalize(ref DirVector);


        // When the background-colour setting is off, red, green and blue are replaced by pure blue
        // (0,0,1), while alpha is kept.
        if (!CADSettings.m_CADSettings.NeedCADBackGroundColor)
        {
            vColor[0] = 0.0f;
            vColor[1] = 0.0f;
            vColor[2] = 1.0f;
        }

        DRARINIX.DisplayUtility.GlUtility.DrawAxis(SPOT, DirVector, 50, new float[] { vColor[0], vColor[1], vColor[2], alpha }, Arrowsize);
        SPOT = null;
        DirVector = null;
        XYZ_Transformed = null;
        TransformMat = null;
    }

        public uint NODE_DRAW_GLLIST
        {
            get { return l; }
        }

    public void AddPickedDataToList(int First, int pickFilter, ref HybridDictionary Entiy_PointTable,
        EsPoint EntityInterSecPoint, bool IsSelectOther)
    {
        // add the data to list if it's picked
        EsPoint PickedPoint = GetTransformedLocation();
        // The node is added only when the PICK_AXIS bit is set in the filter. The key pairs the
        // caller's index with this node, and the value is the transformed location.
        if ((pickFilter & (int)PICKFILTER.PICK_AXIS) == (int)PICKFILTER.PICK_AXIS)
        {
            Entiy_PointTable.Add(new Pair(First, this), PickedPoint);
        }
    }

    #endregion

    #region IPickableEntity Methods

    /// <summary>
    /// Whether the Entity can be pick
    /// <returns>Is Pickable</returns>
    /// </summary>
    public bool IsPickable()
    {
        // Invisible nodes cannot be picked.
        if (ISVISIBILE == 0)
            return false;
        return true;
    }

    #endregion


    #region IReferenceEntity Methods

    /// <summary>
    /// Gets the Color of the ReferenceEntity
    /// </summary>
    /// <returns>Color of the reference entity</returns>
    public DRARINIXColor GetColor()
    {
        return (m_OriginalAxisItemObject.GetColor());
    }

    /// <summary>
    /// Gets the Name
    /// </summary>
    /// <returns>Name of the Reference entity</returns>
    public string GetName()
    {
        return (m_OriginalAxisItemObject.NODENAME);
    }

    /// <summary>
    /// Set the input color to selected reference entity.
    /// </summary>
    /// <param name="drarinixColor">Input color</param>
    public void SetColor(DRARINIXColor drarinixColor)
    {
        // Invariant culture keeps '.' as the decimal separator, so a component of 0.5 is written
        // "0.5" in every locale. For example, 1, 0.5, 0 gives "RGB(1,0.5,0)".
        string color = String.Format("RGB({0},{1},{2})", drarinixColor.Red.ToString(System.Globalization.CultureInfo.InvariantCulture),
                       drarinixColor.Green.ToString(System.Globalization.CultureInfo.InvariantCulture),
                       drarinixColor.Blue.ToString(System.Globalization.CultureInfo.InvariantCulture));
        // The colour is stored as an internal string property; the shared object's colour, which
        // drawing reads, is not changed here.
        this.AddInternalProperty(PROPERTY.COLOR, color,
                        UNITS.N_A_UNITS,
                        VALUE_TYPE.VALUE_TYPE_STRING);

    }

    #endregion

    private void ClearBuffers()
    {
        // Only the buffer at index 0 is deleted. That is the one CreateAxisVBO produces and
        // CreateVAO wraps.
        if (m_VboCollection != null && m_VboCollection.Count > 0)
            CoreProfileUtility.DeleteBuffer(m_VboCollection[0]);
        if (m_VaoObject.vaoHandle != 0)
            GL.DeleteVertexArray(m_VaoObject.vaoHandle);
    }

    #region ICoreProfileDisplayNode Members
            public CCEUBO<CoreProfileUtility.LineProperties> LinepropUBO {
                get { return linepropUBO; }
            set { linepropUBO = value; }
        }
    
    public bool IsSupportedinCoreProfile()
        {
            return true;
        }

        /// <summary>
        /// Pick drawing uses the same VAO as display drawing; the base DrawForPick overload does
        /// the drawing.
        /// </summary>
        private void DrawForPick()
        {
            DrawForPick(m_VaoObject);
        }

        private void DrawForDisplay(DRARINIX.EnSuiteUIUtility.DRAWCATEGORY drawType, float fAlpha)
        {
            // Uses the EDGE entry from the shader list in m_shaderinput and activates it before
            // any uniform is set.
            DRARINIXDisplayEdgeShader shadr = (m_shaderinput.shaderList[EnSuiteUIUtility.ShaderProgramCategory.EDGE]
                 as DRARINIXDisplayEdgeShader);

            shadr.ActivateProgram();

            DRARINIXColor refcolor = m_OriginalAxisItemObject.GetColor();

            float[] vColor = new float[4];
            vColor[0] = (float)refcolor.Red;
            vColor[1] = (float)refcolor.Green;
            vColor[2] = (float)refcolor.Blue;
            vColor[3] = fAlpha;
            if (!CADSettings.m_CADSettings.NeedCADBackGroundColor)
            {
                vColor[0] = 0.0f;
                vColor[1] = 0.0f;
                vColor[2] = 1.0f;
            }

            Vector4 vect = new Vector4(vColor[0], vColor[1], vColor[2], vColor[3]);
            // Silhouette and uni-colour passes draw solid red at full alpha instead of the axis
            // colour.
            if (drawType == EnSuiteUIUtility.DRAWCATEGORY.DRAW_SILHOUTTE || drawType == DRARINIX.EnSuiteUIUtility.DRAWCATEGORY.DRAW_UNI_COLOR)
            {
                shadr.SetShaderColorUniform(1.0, 0.0, 0.0, 1.0);
            }
            else
            {
                shadr.SetShaderColorUniform(vect[0], vect[1], vect[2], vect[3]);
            }
            // Stippling with factor 4 and the pattern below is switched on only for this draw. The
            // values are put back after DrawElements so they do not stay in the externally
            // supplied UBO.
            CoreProfileUtility.LineProperties LineUBO = new CoreProfileUtility.LineProperties(1.5);
            LineUBO.Factor = 4;
            LineUBO.bConsiderStipple = true;
            LineUBO.Pattern = 0xFABA;
            linepropUBO.UniformData = LineUBO;

            double[] linewidth = new double[1];
            // The current GL line width is saved here and restored after the draw.
            GL.GetDouble(GetPName.LineWidth, linewidth);

            GL.LineWidth(1.5f);
            CoreProfileUtility.BlendON();
            CoreProfileUtility.LineSmooth_ON();
            CoreProfileUtility.PointSmooth_ON();


            CoreProfileUtility.DrawElements(m_VaoObject);
            CoreProfileUtility.PointSmooth_OFF();
            CoreProfileUtility.LineSmooth_OFF();
            // Blending is switched off with the depth function argument shown, after the smoothing
            // modes are turned off in reverse order of being turned on.
            CoreProfileUtility.BlendOFF(DepthFunction.Greater);

            GL.LineWidth((float)linewidth[0]);

            LineUBO.Factor = 1;
            LineUBO.bConsiderStipple = false;
            LineUBO.Pattern = 0xFFFF;
            linepropUBO.UniformData = LineUBO;
            // The shader colour is reset to opaque black and the program unbound, so the next user
            // of the edge shader does not inherit the axis colour.
            shadr.SetShaderColorUniform(0.0, 0.0, 0.0, 1.0);
            GL.UseProgram(0);
        }

        public void DrawCoreProfile(DRARINIX.EnSuiteUIUtility.DRAWCATEGORY drawType)
        {
            if (!ConsiderForRender)
                return;
            // Parent must be a FileItemNode. The line endpoints are recomputed on every call, so a
            // parent transform change shows on the next draw without rebuilding buffers.
            double[,] parentTransformation = ((FileItemNode)(Parent)).GetTransformation_Cum();
            ProcessDataBuffer(parentTransformation);
            if (m_VboCollection == null)
                m_VboCollection = new List<CoreProfileUtility.VboDetails>();
            float axisAlpha = 1.0f;
            // The VBO and VAO are created only on the first call; later calls rewrite the existing
            // VBO from the fresh endpoints.
            if (m_VboCollection.Count == 0)
            {
                CreateAxisVBO(axisAlpha);
                m_VaoObject = CoreProfileUtility.CreateVAO(m_VboCollection[0]);
            }
            else
            {
                UpdateAxisVBO(axisAlpha);
            }

            // The VAO is bound here; CoreProfileUtility.DrawElements binds it again before each
            // draw, which the preview path, binding none, relies on.
            GL.BindVertexArray(m_VaoObject.vaoHandle);
            DrawReferenceAxisGL4(drawType, 1f);

            UpdateBoundingBox(this.GetNodeBoundingBox());
        }

        private void DrawReferenceAxisGL4(DRARINIX.EnSuiteUIUtility.DRAWCATEGORY drawType, float fAlpha)
        {
            // Pick passes skip colour and stipple setup and go straight to the pick draw.
            if (drawType == DRARINIX.EnSuiteUIUtility.DRAWCATEGORY.isPICK)
            {
                DrawForPick();
                return;
            }

            DrawForDisplay(drawType, fAlpha);
        }

        public void DrawNodePreview(EsTransfMatrix cumulativeMatrix, EnSuiteUIUtility.DISPLAYCONTROLPROFILE profileType, float[] previewColor)
        {
            // Only the compatibility profile uses the display-list preview; every other profile
            // uses the core-profile buffers. previewColor is not passed on by either path.
            if (profileType == DRARINIX.EnSuiteUIUtility.DISPLAYCONTROLPROFILE.COMPATIBILITYPROFILE)
            {
                DrawNodePreview(cumulativeMatrix);
                return;
            }

            DrawNodePreviewCoreProfile(cumulativeMatrix);
        }

        private void DrawNodePreviewCoreProfile(EsTransfMatrix cumulativeMatrix)
        {
            if (!ConsiderForRender)
                return;
            // The preview matrix is applied only when Parent is non-null, as checked in
            // ProcessDataBuffer. This rewrites the same VBO used by regular drawing, and the next
            // DrawCoreProfile rebuilds it from the parent matrix.
            ProcessDataBuffer(cumulativeMatrix.MATRIX);
            if (m_VboCollection == null)
                m_VboCollection = new List<CoreProfileUtility.VboDetails>();
            float axisAlpha = 0.5f;
            if (m_VboCollection.Count == 0)
            {
                CreateAxisVBO(axisAlpha);
                m_VaoObject = CoreProfileUtility.CreateVAO(m_VboCollection[0]);
            }
            else
            {
                UpdateAxisVBO(axisAlpha);
            }

            // Draws at half alpha in the regular render category, so the preview is never treated
            // as a pick pass.
            DrawReferenceAxisGL4(DRARINIX.EnSuiteUIUtility.DRAWCATEGORY.CC_REGULARRENDER, axisAlpha);
            UpdateBoundingBox(this.GetNodeBoundingBox());
        }

        private void UpdateAxisVBO(float alpha)
        {
            // Rebuilds the vertex data from m_vertexList with the same colour rules as
            // CreateAxisVBO. The data reaches the GPU only when a VBO already exists.
            List<CoreProfileUtility.VertexData> vboData = new List<CoreProfileUtility.VertexData>();

            DRARINIXColor refcolor = m_OriginalAxisItemObject.GetColor();
            float[] vColor = new float[4];
            vColor[0] = (float)refcolor.Red;
            vColor[1] = (float)refcolor.Green;
            vColor[2] = (float)refcolor.Blue;
            vColor[3] = alpha;
            if (!CADSettings.m_CADSettings.NeedCADBackGroundColor)
            {
                vColor[0] = 0.0f;
                vColor[1] = 0.0f;
                vColor[2] = 1.0f;
            }

            Vector4 vect = new Vector4(vColor[0], vColor[1], vColor[2], vColor[3]);

            foreach (Vector3 pt in m_vertexList)
            {
                CoreProfileUtility.VertexData vbo = new CoreProfileUtility.VertexData();
                vbo.Position = pt;
                vbo.Color = vect;
                // Both points are marked as one edge line strip with no strip reset, so the two
                // vertices form a single segment.
                vbo.bufferElementType = CoreProfileUtility.BufferDataType.EdgeLineStrip;
                vbo.bIsStripResetObj = false;
                vboData.Add(vbo);
            }
            m_vertexDataList = vboData;
            if (m_VboCollection.Count > 0)
                CoreProfileUtility.UpdateVBOs(ref m_vertexDataList, ref m_VboCollection);
        }

        private void ProcessDataBuffer(double[,] parentTransformation)
        {
            // Computes the two endpoints. The start is the transformed location; the end comes
            // from ComputeLineEnd along the negated, normalized direction, with length 50, using
            // the screen transform, MVP and viewport captured by InitializeValues.
            double[] XYZ_Transformed = new double[3];
            double[] SPOT = m_OriginalAxisItemObject.GetLocation();
            double[] DirVector = m_OriginalAxisItemObject.GetDirection();

            // With no parent or a null matrix, the untransformed location and direction are used.
            if (Parent != null && parentTransformation != null)
            {
                XYZ_Transformed = Matrix4X4.TransformPoint(parentTransformation, SPOT);
                if (XYZ_Transformed != null)
                {
                    SPOT[0] = XYZ_Transformed[0];
                    SPOT[1] = XYZ_Transformed[1];
                    SPOT[2] = XYZ_Transformed[2];
                }
                DirVector = VectorMath.Vector3DTran(parentTransformation, DirVector);
            }

            Vector.Normalize(ref DirVector);
            double arrowsize = 0;
            // arrowsize is 0 at this check, so the length handed to ComputeLineEnd is 50.
            if (arrowsize <= 0.0)
                arrowsize = 50;
            Vector3 refStart = new Vector3((float)SPOT[0], (float)SPOT[1], (float)SPOT[2]);
            // The direction is negated before it is passed, so the end point is computed along the
            // opposite direction.
            Vector3 refNorm = new Vector3((float)(-DirVector[0]), (float)(-DirVector[1]), (float)(-DirVector[2]));
            Vector3 refEnd = CoreProfileUtility.ComputeLineEnd(m_scrTransform, m_shaderinput.mvpMat, m_shaderinput.viewport, refStart, refNorm, (int)Math.Abs(arrowsize));
            List<Vector3> referenceVertices = new List<Vector3>();
            referenceVertices.Add(refStart);
            referenceVertices.Add(refEnd);
            // The list is cleared and then replaced by a new two-element list, so m_vertexList
            // holds only these two points.
            if (m_vertexList.Count > 0)
                m_vertexList.Clear();
            m_vertexList = referenceVertices;
        }

        private void CreateAxisVBO(float alpha)
        {
            // Same vertex build as UpdateAxisVBO, but the GPU buffers are created only when the
            // collection is empty, so calling it again does not allocate a second VBO.
            List<CoreProfileUtility.VertexData> vboData = new List<CoreProfileUtility.VertexData>();

            DRARINIXColor refcolor = m_OriginalAxisItemObject.GetColor();
            float[] vColor = new float[4];
            vColor[0] = (float)refcolor.Red;
            vColor[1] = (float)refcolor.Green;
            vColor[2] = (float)refcolor.Blue;
            vColor[3] = alpha;
            if (!CADSettings.m_CADSettings.NeedCADBackGroundColor)
            {
                vColor[0] = 0.0f;
                vColor[1] = 0.0f;
                vColor[2] = 1.0f;
            }

            Vector4 vect = new Vector4(vColor[0], vColor[1], vColor[2], vColor[3]);
            foreach (Vector3 pt in m_vertexList)
            {
                CoreProfileUtility.VertexData vbo = new CoreProfileUtility.VertexData();
                vbo.Position = pt;
                vbo.Color = vect;
                vbo.bufferElementType = CoreProfileUtility.BufferDataType.EdgeLineStrip;
                vbo.bIsStripResetObj = false;
                vboData.Add(vbo);
            }
            m_vertexDataList = vboData;
            if (m_VboCollection.Count == 0)
                CoreProfileUtility.CreateVBOs(ref m_vertexDataList, ref m_VboCollection);
        }

        public bool CreateDataBuffers(DRARINIXProgress progress)
        {
            // View state must be captured before ProcessDataBuffer, because the line-end
            // computation reads m_shaderinput.mvpMat, the viewport and m_scrTransform.
            InitializeValues();
            double[,] parenttransformation = ((FileItemNode)(Parent)).GetTransformation_Cum();
            ProcessDataBuffer(parenttransformation);
            // A fresh empty list guarantees that CreateAxisVBO creates a new VBO here. Any earlier
            // buffers are not deleted by this method.
            m_VboCollection = new List<CoreProfileUtility.VboDetails>();

            CreateAxisVBO(1.0f);
            m_VaoObject = CoreProfileUtility.CreateVAO(m_VboCollection[0]);

            return true;
        }

        public bool CreateGLData(DRARINIXProgress progress, Dictionary<DRARINIX.EnSuiteUIUtility.ShaderProgramCategory, DRARINIX.EnSuiteUIUtility.ICCEShader> shaderList, DRARINIX.EnSuiteUIUtility.ICCEShader activeShader, ref CCEGLRenderData glDataTable, float[] InstanceColor)
        {
            // Order matters: buffers and the VAO must exist before they are added to the renderer
            // table and before picking details are registered.
            CreateDataBuffers(progress);
            AddVaosToRenderer(progress, ref glDataTable);
            return SetInstanceGLData(progress, shaderList, activeShader, ref glDataTable, InstanceColor);
        }

        public bool SetInstanceGLData(DRARINIXProgress progress, Dictionary<DRARINIX.EnSuiteUIUtility.ShaderProgramCategory, DRARINIX.EnSuiteUIUtility.ICCEShader> shaderList, DRARINIX.EnSuiteUIUtility.ICCEShader activeShader, ref CCEGLRenderData glDataTable, float[] InstanceColor)
        {
            // Only picking details are registered, with entity type AXIS1D; shaderList,
            // activeShader and InstanceColor are not used.
            CreatePickingDetails(EnSuiteUIUtility.ENTITYTYPE.AXIS1D, ref glDataTable.mPickInstanceUniqueIdDetail);
            return true;
        }

        public void setLinepropUBO(CCEUBO<CoreProfileUtility.LineProperties> lineUBO)
        {
            this.LinepropUBO = lineUBO;
        }

        #endregion
        private void InitializeValues()
        {
            // The MVP matrix stored for ComputeLineEnd comes from a ShaderMatrix constructed with
            // false.
            CoreProfileUtility.ShaderMatrix viewMatrix = new CoreProfileUtility.ShaderMatrix(false);
            m_shaderinput.mvpMat = viewMatrix.mMatrix;
            // The viewport is read from the current GL state, and this feeds the screen-space line
            // length computed in ProcessDataBuffer.
            int[] currentViewport = new int[4];
            OpenTK.Graphics.OpenGL.GL.GetInteger(OpenTK.Graphics.OpenGL.GetPName.Viewport, currentViewport);
            m_shaderinput.viewport = new Vector4(currentViewport[0], currentViewport[1], currentViewport[2], currentViewport[3]);

            double[] ScreenX = new double[3]; // Coordinates of screenX, screenY and screenZ in Model coordinate
            double[] ScreenY = new double[3];
            double[] ScreenZ = new double[3];
            // Screen X, Y and Z axes expressed in model coordinates are stored in m_scrTransform,
            // which ComputeLineEnd reads in ProcessDataBuffer.
            DRARINIX.DisplayUtility.GlUtility.GetCurrentTransformation(ref ScreenX, ref ScreenY, ref ScreenZ);
            m_scrTransform.screenX = ScreenX; m_scrTransform.screenY = ScreenY; m_scrTransform.screenZ = ScreenZ;
        }
    }
}
