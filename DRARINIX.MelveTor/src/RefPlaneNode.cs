/*
 * Represents a reference plane in the display tree. Its location, normal, reference direction,
 * color and name all come from a RefPlaneObject that several nodes can share. The plane is drawn
 * as a rectangular outline in one of two ways. The legacy path records DrawRefPlane into a GL
 * display list in Draw and replays it in ReDraw. The core-profile path computes eight line
 * vertices in ProcessDataBuffer, uploads them through CreatePlaneVBO or UpdatePlaneVBO, and draws
 * them with the edge shader in a style picked by the draw category. Both paths move the stored
 * geometry by the parent FileItemNode's cumulative transformation, or by the caller's matrix
 * during a move preview.
 */
namespace DRARINIX.MelveTor {
    using OpenTK;
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using DRARINIX.CoreProfileDisplayUtility;
    using DRARINIX.DisplayUtility;
    using DRARINIX.EnSuiteUIUtility;
    using DRARINIX.MelveTor.Properties;
    using System.Drawing;
    using System.Web.UI;
    using Infragistics.Shared;
    using DRARINIX.OpenGL;
    using DRARINIX.MelveTor;
    using DRARINIX.MathUtil;
    using OpenTK.Graphics.OpenGL;
    using UnifiedInterop;
    using DRAWCATEGORY = EnSuiteUIUtility.DRAWCATEGORY;

    public partial class RefPlaneNode : DisplayItemNode, IDisplayTreeNode, IReferenceEntity, IReferenceEntityPlane, ITreeNodeInterface, ITreeNodeGLInterface, ITreeNode1 {
        #region Initialize Private Members
        /// <summary>
        /// Shared data object behind this node. Every geometry, color and name accessor below
        /// dereferences it, so it must be assigned before those calls and stays shared with other
        /// nodes listed in its TreeNodes.
        /// </summary>
        private RefPlaneObject m_OrginalPlaneItemObject;
        /// <summary>
        /// Eight corner points that ProcessDataBuffer writes as four start/end pairs.
        /// UpdatePlaneVBO empties this list after uploading, so every update must be preceded by a
        /// fresh ProcessDataBuffer call.
        /// </summary>
        private List<Vector3> m_vertexList = new List<Vector3>();
        /// <summary>
        /// Transformation used in place of the parent transformation while a legacy preview is drawn
        /// </summary>
        private double[,] m_previewTransformation = null;
        #endregion

        #region Public Members
        /// <summary>
        /// VAO built over the first VBO in m_VboCollection. ClearBuffers reads a vaoHandle of 0 as
        /// meaning no array was ever created.
        /// </summary>
        public CoreProfileUtility.VaoDetails m_VaoObject;
        /// <summary>
        /// Stays null or empty until the first core-profile draw or CreateDataBuffers. Whether it
        /// is empty decides between creating a new VBO and updating the existing one.
        /// </summary>
        public List<CoreProfileUtility.VboDetails> m_VboCollection;
        #endregion

        #region Public Constructor
        /// <summary>
        /// Default Constructor
        /// </summary>
        public RefPlaneNode() {
            // Each node gets its own unique tags for m_NodeID and l, even when several nodes share
            // one plane object.
            m_NodeID = (uint)UniqueIDGenerator.GetUniqueTag();
            l = (uint)UniqueIDGenerator.GetUniqueTag();
        }
        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="refPlaneNode"></param>
        public RefPlaneNode(RefPlaneNode refPlaneNode) {
            // A null argument skips everything, leaving Text, the plane object, m_NodeID and l at
            // their defaults.
            if (refPlaneNode != null) {
                Text = refPlaneNode.Text;
                // The source's plane object is shared, not duplicated. This node is added to its
                // TreeNodes so DeleteNodeData can tell when the last user goes away.
                m_OrginalPlaneItemObject = refPlaneNode.m_OrginalPlaneItemObject;
                m_OrginalPlaneItemObject.TreeNodes.Add(this);
                m_NodeID = (uint)UniqueIDGenerator.GetUniqueTag();
                l = (uint)UniqueIDGenerator.GetUniqueTag();
            }
        }
        #endregion

        #region IDisplayTreeNode member implementation
        public DRARINIXItemObjects OriginalDataObject {
            get { return m_OrginalPlaneItemObject; }
            // The as cast turns any value that isn't a RefPlaneObject into null, which leaves the
            // node without plane data.
            set { m_OrginalPlaneItemObject = value as RefPlaneObject; }
        }
        #endregion

        #region IReferenceEntityPlane member implementation
        /// <summary>
        /// Sets the location of the reference plane.
        /// </summary>
        /// <param name="Location_in">Array of size 3 doubles</param>
        public unsafe void SetLocation(double* Location_in) {
            m_OrginalPlaneItemObject.SetLocation(Location_in);
        }

        /// <summary>
        /// Returns the location of the reference plane in UPM file.
        /// </summary>
        /// <param name="Location_out">Array of size 3 doubles</param>
        public unsafe void GetLocation(ref double* Location_out) {
            m_OrginalPlaneItemObject.GetLocation(ref Location_out);
        }

        /// <summary>
        /// Computes transformed location of the ref-plane
        /// </summary>
        /// <returns>Transformed location</returns>
        public EsPoint GetTransformedLocation() {
            // With no parent the stored location is returned unchanged. Otherwise the parent is
            // cast to FileItemNode, so any other parent type makes the cast throw.
            EsPoint location = new EsPoint(m_OrginalPlaneItemObject.GetLocation());
            if (Parent == null) {
                return location;
            }
            FileItemNode tempParentObj = (FileItemNode)Parent;

            EsTransfMatrix transformMatrix = new EsTransfMatrix(tempParentObj.GetTransformation_Cum());

            return transformMatrix.Transform(location);
        }

        /// <summary>
        /// Same pattern as GetTransformedLocation, applied to the normal through EsTransfMatrix's
        /// EsVector overload.
        /// </summary>
        public EsVector GetTransformedNormalDirection() {
            EsVector normalDirection = new EsVector(m_OrginalPlaneItemObject.GetNormalDirection());
            if (Parent == null) {
                return normalDirection;
            }
            FileItemNode tempParentObj = (FileItemNode)Parent;

            EsTransfMatrix transformMatrix = new EsTransfMatrix(tempParentObj.GetTransformation_Cum());

            return transformMatrix.Transform(normalDirection);
        }

        /// <summary>
        /// Same pattern as GetTransformedNormalDirection, applied to the reference direction.
        /// </summary>
        public EsVector GetTransformedRefDirection() {
            EsVector refDirection = new EsVector(m_OrginalPlaneItemObject.GetReferenceDirection());
            if (Parent == null) {
                return refDirection;
            }
            FileItemNode tempParentObj = (FileItemNode)Parent;

            EsTransfMatrix transformMatrix = new EsTransfMatrix(tempParentObj.GetTransformation_Cum());

            return transformMatrix.Transform(refDirection);
        }

        /// <summary>
        /// Sets the normal direction of the reference plane normal direction.
        /// </summary>
        /// <param name="NormalDirection_in">Array of size 3 doubles</param>
        public unsafe void SetNormalDirection(double* NormalDirection_in) {
            m_OrginalPlaneItemObject.SetNormalDirection(NormalDirection_in);
        }

        /// <summary>
        /// Returns the normal direction of the reference plane in UPM file.
        /// </summary>
        /// <param name="NormalDirection_out">Array of size 3 doubles</param>
        public unsafe void GetNormalDirection(ref double* NormalDirection_out) {
            m_OrginalPlaneItemObject.GetNormalDirection(ref NormalDirection_out);
        }

        /// <summary>
        /// Sets the reference direction of the reference plane.
        /// </summary>
        /// <param name="ReferenceDirection_in">Array of size 3 doubles</param>
        public unsafe void SetReferenceDirection(double* ReferenceDirection_in) {
            m_OrginalPlaneItemObject.SetReferenceDirection(ReferenceDirection_in);
        }

        /// <summary>
        /// Returns the reference direction of the reference plane in UPM file.
        /// </summary>
        /// <param name="ReferenceDirection_out">Array of size 3 doubles</param>
        public unsafe void GetReferenceDirection(ref double* ReferenceDirection_out) {
            m_OrginalPlaneItemObject.GetReferenceDirection(ref ReferenceDirection_out);
        }
        #endregion

        #region IReferenceEntity member implementation
        /// <summary>
        /// Releases this node's GPU buffers first, then unregisters it from the shared object. The
        /// object's own data is deleted only when no tree node is left: with two copies, the first
        /// delete leaves it intact and the second removes it. The field is then nulled, so any
        /// later call that reads it throws.
        /// </summary>
        public void DeleteNodeData() {
            ClearBuffers();
            m_OrginalPlaneItemObject.TreeNodes.Remove(this);

            if (m_OrginalPlaneItemObject.TreeNodes.Count == 0) {
                m_OrginalPlaneItemObject.DeleteNodeObjectData();
            }

            m_OrginalPlaneItemObject = null;
        }
        #endregion

        #region IDisplayTreeNode Member Implementation
        /// <summary>
        /// Rebuilds icon, label, text color and bounding box. The label uses the native CAD name
        /// when the tree-view setting asks for it, and falls back to NODENAME when that name is
        /// null or empty.
        /// </summary>
        public void CreateDisplayItem() {
            LeftImages.Clear();
            LeftImages.Add(Resources.Plane);
            string sText = string.Empty;
            if (CADSettings.m_CADSettings.TreeViewOnOff.ShowNativeCADName) {
                sText = GetNativeCADName(this);
            }
            if (string.IsNullOrEmpty(sText)) {
                sText = m_OrginalPlaneItemObject.NODENAME;
            }
            this.Text = sText;
            SetNodeTextColor();
            UpdateBBox();
            // Clearing the list last means the next ReDraw records it again with the updated
            // state.
            ClearGlList();
        }

        private void ClearGlList() {
            // Deletes l only when GlUtility reports it as an existing list, so repeated calls do
            // nothing.
            if (GlUtility.IsGLList(l)) {
                GlUtility.DeleteGLList(l);
            }
        }

        public void DisplayBBoxComputationAlone() {
        }

        private void UpdateBBox() {
            // The box collapses to a single point at the transformed plane location. If
            // TransformPoint returns null, the untransformed location is kept.
            double[] location = m_OrginalPlaneItemObject.GetLocation();
            double[] tLocation = new double[3];
            double[,] parentTransformation = null;
            if (Parent != null) {
                parentTransformation = ((FileItemNode)Parent).GetTransformation_Cum();
                if (parentTransformation != null) {
                    tLocation = Matrix4X4.TransformPoint(parentTransformation, location);
                    if (tLocation != null) {
                        location[0] = tLocation[0];
                        location[1] = tLocation[1];
                        location[2] = tLocation[2];
                    }
                }
            }
            Box3D box3dbuf = new Box3D();
            // If location is null the box keeps the default Box3D values.
            if (location != null) {
                box3dbuf.xmax = box3dbuf.xmin = location[0];
                box3dbuf.ymax = box3dbuf.ymin = location[1];
                box3dbuf.zmax = box3dbuf.zmin = location[2];
            }
            // The same box is stored on the node and also passed to UpdateBoundingBox.
            SetNodeBoundingBox(box3dbuf);
            UpdateBoundingBox(box3dbuf);
        }

        /// <summary>
        /// Returns true without drawing anything. Drawing for this node happens through Draw,
        /// ReDraw and DrawCoreProfile.
        /// </summary>
        public bool RenderNode(ENTITYTYPE nEntityType, float[] InstanceColor, bool bPushNodeID, bool bRenderTranspEnt) {
            return true;
        }

        public ENTITYTYPE GetEntityType(int nEntityID) {
            return ENTITYTYPE.REFPLANE;
        }

        public void GetNodeBoundingBoxWithoutWire(ref Box3D BBoxWithoutWire) {
        }

        /// <summary>
        /// Hides the node and replaces its box with a default one. ProcessInclude reverses both by
        /// recomputing the box from the plane location.
        /// </summary>
        public void ProcessExclude() {
            Visible = false;
            SetNodeBoundingBox(new Box3D());
        }

        public void ProcessInclude() {
            Visible = true;
            UpdateBBox();
        }

        public NODETYPE GetDisplayNodeType() {
            return NODETYPE.REFERENCEENTITY_PLANE;
        }

        ///<summary>
        /// Node Draw by from the already created GLList.
        /// </summary>
        public void ReDraw() {
            // Records the list lazily, on first use or after CreateDisplayItem cleared it, then
            // replays it between the global GL settings calls.
            if (!ConsiderForRender) {
                return;
            }
            if (GlUtility.IsGLList(l) == false) {
                Draw();
            }

            GlUtility.GlSettingsON();
            GlUtility.CallList(l);
            GlUtility.GLSettingsOFF();
        }

        ///<summary>
        /// To draw the preview of the node coming from the move.
        ///</summary>
        ///<param name="cumulativeMatrix">The transformed matrix.</param>
        private void DrawNodePreview(EsTransfMatrix cumulativeMatrix) {
            // The preview draws at alpha 0.5 so that it reads as a ghost of the moved plane. The
            // cumulativeMatrix argument replaces the parent's own transform inside DrawRefPlane.
            if (0 == ISVISIBILE) {
                return;
            }

            //Get original LineWidth
            float[] lineWidth = new float[1];
            // The current line width is read first and restored after drawing, because
            // DrawRefPlane draws with a width of 1.5.
            OpenGL.gl.GetFloatv(gl._GL_LINE_WIDTH, lineWidth);

            float fLinewidth = 1.5f;
            // The finally block resets the preview matrix even if drawing throws, so later normal
            // draws fall back to the parent transformation instead of the preview pose.
            m_previewTransformation = cumulativeMatrix.MATRIX;
            try {
                this.DrawRefPlane(0.5f, fLinewidth);
            }
            finally {
                m_previewTransformation = null;
            }

            //Restore to original LineWidth
            OpenGL.gl.LineWidth(lineWidth[0]);

        }

        ///<summary>
        ///Draws the reference plane in the tessellated form.
        ///</summary>
        private void DrawRefPlane(float falpha, float Linewidth) {
            // Starts from the node color and the caller's alpha: 1.0 when Draw records the list,
            // 0.5 for a move preview.
            float[] InstanceColor = new float[4];

            DRARINIXColor drarinixColor = GetColor();

            InstanceColor[0] = (float)drarinixColor.Red;
            InstanceColor[1] = (float)drarinixColor.Green;
            InstanceColor[2] = (float)drarinixColor.Blue;
            InstanceColor[3] = falpha;

            // The location array is overwritten element by element with the transformed point. The
            // two directions are replaced by the arrays Vector3DTran returns.
            double[] location = m_OrginalPlaneItemObject.GetLocation();
            double[] normalDirection = m_OrginalPlaneItemObject.GetNormalDirection();
            double[] refDirection = m_OrginalPlaneItemObject.GetReferenceDirection();

            double[,] parentTransformation = null;
            double[] tLocation = new double[3];
            if (Parent != null) {
                // A set preview matrix takes priority. A plane with no parent, or whose parent
                // gives a null transformation, is drawn at its stored pose.
                parentTransformation = m_previewTransformation ?? ((FileItemNode)Parent).GetTransformation_Cum();
                if (parentTransformation != null) {
                    tLocation = Matrix4X4.TransformPoint(parentTransformation, location);
                    if (tLocation != null) {
                        location[0] = tLocation[0];
                        location[1] = tLocation[1];
                        location[2] = tLocation[2];
                    }
                    normalDirection = VectorMath.Vector3DTran(parentTransformation, normalDirection);
                    refDirection = VectorMath.Vector3DTran(parentTransformation, refDirection);
                }
            }

            // Normalized after transformation, because a transform that scales yields directions
            // that are not unit length.
            Vector.Normalize(ref normalDirection);
            Vector.Normalize(ref refDirection);
            // When the CAD background color setting is off, the stored RGB is replaced by pure
            // blue (0,0,1) and the alpha is kept.
            if (false == CADSettings.m_CADSettings.NeedCADBackGroundColor) {
                InstanceColor[0] = 0;
                InstanceColor[1] = 0;
                InstanceColor[2] = 1;
            }
            // The plane is always drawn with size 25.0, whatever the plane object holds.
            GlUtility.DrawPlane(location, normalDirection, refDirection, 25.0, InstanceColor, Linewidth, false, new float[] { 1, 1, 1, 1 });
            location = null;
            normalDirection = null;
            refDirection = null;
        }

        /// <summary>
        /// Draws the reference plane using the GL methods.
        /// </summary>
        public void Draw() {
            if (0 == ISVISIBILE) {
                return;
            }
            // Any previous list is deleted before a new one is recorded under l.
            if (GlUtility.IsGLList(l)) {
                GlUtility.DeleteGLList(l);
            }
            GlUtility.GlSettingsON();

            //Get original LineWidth
            float[] lineWidth = new float[1];
            OpenGL.gl.GetFloatv(gl._GL_LINE_WIDTH, lineWidth);

            // Key is converted to an unsigned integer and pushed as the outer pick name, with
            // m_NodeID nested inside it, so a pick hit on the plane reports both values.
            uint currNodeID = System.Convert.ToUInt32(Key);

            GlUtility.CreateNewList(l);

            float fLinewidth = 1.5f;

            GlUtility.GlPushName(currNodeID);
            GlUtility.GlPushName(m_NodeID);
            this.DrawRefPlane(1.0f, fLinewidth);
            GlUtility.GlPopName();
            GlUtility.GlPopName();
            // The node's current bounding box is passed to UpdateBoundingBox while the list is
            // being recorded.
            UpdateBoundingBox(GetNodeBoundingBox());

            //Restore to original LineWidth
            OpenGL.gl.LineWidth(lineWidth[0]);

            GlUtility.EndList();
            GlUtility.GLSettingsOFF();
        }

        /// <summary>
        /// Gets the GLLIST id of this node. 
        /// Implementation of IDisplayTreeNode Interface.
        /// </summary>
        public uint NODE_DRAW_GLLIST {
            get { return l; }
        }
        /// <summary>
        /// Adds the current node Info to the list of Picked Entities.
        /// Implementation of IDisplayTreeNode Interface.
        /// </summary>
        public void AddPickedDataToList(int First, int pickFilter, ref HybridDictionary Entiy_PointTable, EsPoint EntityInterSecPoint, bool IsSelectOther) {

            // The pick point is always the transformed plane location, not EntityInterSecPoint.
            // The entry is added only when the PICK_PLANE bit is set in pickFilter.
            EsPoint refPlanePick = this.GetTransformedLocation();                           

          if ((pickFilter & (int)PICKFILTER.PICK_PLANE) == (int)PICKFILTER.PICK_PLANE) {              
              Entiy_PointTable.Add(new Pair(First, this), refPlanePick);
          }
        }

        ///<summary>
        /// If the subtree is visible or not.
        ///</summary>
        public bool IsPickable() {
            // Pickability depends only on ISVISIBILE. ConsiderForRender is not consulted here.
            if (0 == ISVISIBILE) {
                return false;
            }
            return true;
        }

        ///<summary>
        /// To return the color of the node.
        ///</summary>
        ///<returns>Color with RGB values.</returns>
        public DRARINIXColor GetColor() {
            return m_OrginalPlaneItemObject.GetColor();
        }

        ///<summary>
        /// To get the name of the node.
        ///</summary>
        ///<returns>Name of the node.</returns>
        public string GetName() {
            return m_OrginalPlaneItemObject.NODENAME;
        }

        ///<summary>
        /// To set color of the node.
        ///</summary>
        ///<param name="drarinixColor"></param>
        public void SetColor(DRARINIXColor drarinixColor) {
            // Formats the color with the invariant culture so the text does not depend on locale:
            // red 1, green 0.5, blue 0 becomes RGB(1,0.5,0). This only records an internal
            // property; GetColor and all drawing still read the plane object's color.
            string strColorProp = String.Format("RGB({0},{1},{2})", drarinixColor.Red.ToString(System.Globalization.CultureInfo.InvariantCulture), drarinixColor.Green.ToString(System.Globalization.CultureInfo.InvariantCulture), drarinixColor.Blue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            AddInternalProperty(PROPERTY.COLOR, strColorProp, UNITS.N_A_UNITS, VALUE_TYPE.VALUE_TYPE_STRING);

        }

        public bool IsSupportedinCoreProfile() {
            return true;
        }

        #region To draw with CoreProfileUtility

        private void ClearBuffers() {
            // Each delete is guarded, so a node never drawn in core profile (null collection,
            // vaoHandle 0) skips both calls. Of the collection, only its first VBO is deleted.
            if (m_VboCollection != null && m_VboCollection.Count > 0)
                CoreProfileUtility.DeleteBuffer(m_VboCollection[0]);
            if (m_VaoObject.vaoHandle != 0)
                OpenTK.Graphics.OpenGL.GL.DeleteVertexArray(m_VaoObject.vaoHandle);
        }

        private void DrawForPick() {
            DrawForPick(m_VaoObject);
        }

        private void DrawForHighlight() {
            // Highlight draws in red (1,0,0,1) with blending and line and point smoothing.
            // Afterwards it resets the shared edge shader's color uniform to black and unbinds the
            // program.
            DRARINIXDisplayEdgeShader solidStipplePointShader = m_shaderinput.shaderList[ShaderProgramCategory.EDGE] as DRARINIXDisplayEdgeShader;
            solidStipplePointShader.ActivateProgram();
            solidStipplePointShader.SetShaderColorUniform(1, 0, 0, 1);
            double[] lineWidth = new double[1];
            // Saves the current line width and restores it after drawing at 1.5.
            OpenTK.Graphics.OpenGL.GL.GetDouble(OpenTK.Graphics.OpenGL.GetPName.LineWidth, lineWidth);
            OpenTK.Graphics.OpenGL.GL.LineWidth(1.5f);

            CoreProfileUtility.BlendON();
            CoreProfileUtility.LineSmooth_ON();
            CoreProfileUtility.PointSmooth_ON();

            CoreProfileUtility.DrawElements(m_VaoObject);
            UpdateBoundingBox(GetNodeBoundingBox());

            CoreProfileUtility.PointSmooth_OFF();
            CoreProfileUtility.LineSmooth_OFF();
            CoreProfileUtility.BlendOFF(OpenTK.Graphics.OpenGL.DepthFunction.Greater);

            OpenTK.Graphics.OpenGL.GL.LineWidth((float)lineWidth[0]);
            solidStipplePointShader.SetShaderColorUniform(0, 0, 0, 1);
            OpenTK.Graphics.OpenGL.GL.UseProgram(0);
        }

        private void DrawForSelect() {
            // Selection uses the same red as highlight but without blending or point smoothing. It
            // resets the line width to 1 rather than restoring a saved value.
            DRARINIXDisplayEdgeShader selectionShader = m_shaderinput.shaderList[ShaderProgramCategory.EDGE] as DRARINIXDisplayEdgeShader;
            selectionShader.ActivateProgram();
            selectionShader.SetShaderColorUniform(1, 0, 0, 1);

            OpenTK.Graphics.OpenGL.GL.LineWidth(1.5f);

            CoreProfileUtility.LineSmooth_ON();

            CoreProfileUtility.DrawElements(m_VaoObject);

            CoreProfileUtility.LineSmooth_OFF();

            OpenTK.Graphics.OpenGL.GL.LineWidth(1);
            selectionShader.SetShaderColorUniform(0, 0, 0, 1);
            OpenTK.Graphics.OpenGL.GL.UseProgram(0);
        }

        private void DrawForDisplay(float falpha) {
            // Same blue fallback as DrawRefPlane, written as conditionals: with
            // NeedCADBackGroundColor off, the uniform becomes (0,0,1,falpha).
            var drarinixColor = m_OrginalPlaneItemObject.GetColor();

            double[] InstanceColor = new double[4];
            InstanceColor[0] = CADSettings.m_CADSettings.NeedCADBackGroundColor ? drarinixColor.Red : 0.0f;
            InstanceColor[1] = CADSettings.m_CADSettings.NeedCADBackGroundColor ? drarinixColor.Green : 0.0f;
            InstanceColor[2] = CADSettings.m_CADSettings.NeedCADBackGroundColor ? drarinixColor.Blue : 1.0f;
            InstanceColor[3] = falpha;

            DRARINIXDisplayEdgeShader solidStipplePointShader = m_shaderinput.shaderList[ShaderProgramCategory.EDGE] as DRARINIXDisplayEdgeShader;
            solidStipplePointShader.ActivateProgram();
            solidStipplePointShader.SetShaderColorUniform(InstanceColor[0], InstanceColor[1], InstanceColor[2], InstanceColor[3]);
            double[] lineWidth = new double[1];
            OpenTK.Graphics.OpenGL.GL.GetDouble(OpenTK.Graphics.OpenGL.GetPName.LineWidth, lineWidth);
            OpenTK.Graphics.OpenGL.GL.LineWidth(1.5f);

            CoreProfileUtility.BlendON();
            CoreProfileUtility.LineSmooth_ON();
            CoreProfileUtility.PointSmooth_ON();

            CoreProfileUtility.DrawElements(m_VaoObject);
            // The bounding box is re-announced on every display draw, as in the highlight path.
            UpdateBoundingBox(GetNodeBoundingBox());

            CoreProfileUtility.PointSmooth_OFF();
            CoreProfileUtility.LineSmooth_OFF();
            CoreProfileUtility.BlendOFF(OpenTK.Graphics.OpenGL.DepthFunction.Greater);

            OpenTK.Graphics.OpenGL.GL.LineWidth((float)lineWidth[0]);
            solidStipplePointShader.SetShaderColorUniform(0, 0, 0, 1);
            OpenTK.Graphics.OpenGL.GL.UseProgram(0);
        }

        /// <summary>
        /// Recomputes the geometry on every call, because the outline corners come from
        /// ComputeLineEnd calls that take the current shader matrix and viewport. The parent is
        /// assumed to be a FileItemNode.
        /// </summary>
        public void DrawCoreProfile(DRAWCATEGORY drawType) {
            if (!ConsiderForRender) {
                return;
            }

            double[,] cumTransform = ((FileItemNode)Parent).GetTransformation_Cum();
            ProcessDataBuffer(cumTransform);
            float falpha = 1f;

            if (m_VboCollection == null) {
                m_VboCollection = new List<CoreProfileUtility.VboDetails>();
            }

            // The first call creates the VBO and a VAO over it. Later calls overwrite that VBO's
            // contents with the vertices ProcessDataBuffer just wrote.
            if (m_VboCollection.Count == 0) {
                CreatePlaneVBO(falpha);
                m_VaoObject = CoreProfileUtility.CreateVAO(m_VboCollection[0]);
            } else {
                UpdatePlaneVBO(falpha);
            }

            // The VAO is bound before dispatch so the draw style's DrawElements call uses this
            // node's vertex layout.
            OpenTK.Graphics.OpenGL.GL.BindVertexArray(m_VaoObject.vaoHandle);

            DrawReferencePlaneGL4(drawType, falpha);
        }

        /// <summary>
        /// The compatibility profile takes the display-list preview. Every other profile takes the
        /// core-profile preview.
        /// </summary>
        public void DrawNodePreview(EsTransfMatrix cumulativeMatrix, DISPLAYCONTROLPROFILE profileType, float[] previewColor) {
            if (profileType == DISPLAYCONTROLPROFILE.COMPATIBILITYPROFILE) {
                DrawNodePreview(cumulativeMatrix);
            } else {
                DrawNodePreviewCoreProfile(cumulativeMatrix);
            }
        }

        /// <summary>
        /// To draw the preview of node
        /// </summary>
        /// <param name="cumulativeMatrix"></param>
        private void DrawNodePreviewCoreProfile(EsTransfMatrix cumulativeMatrix) {
            if (!ConsiderForRender) {
                return;
            }

            // The caller's matrix replaces the parent transform outright, and alpha 0.5 marks the
            // result as a preview. The buffer is overwritten here, so the next DrawCoreProfile
            // rebuilds it from the parent pose.
            ProcessDataBuffer(cumulativeMatrix.MATRIX);

            float falpha = 0.5f;

            if (m_VboCollection == null) {
                m_VboCollection = new List<CoreProfileUtility.VboDetails>();
            }

            if (m_VboCollection.Count == 0) {
                CreatePlaneVBO(falpha);
                m_VaoObject = CoreProfileUtility.CreateVAO(m_VboCollection[0]);
            } else {
                UpdatePlaneVBO(falpha);
            }

            DrawReferencePlaneGL4(DRAWCATEGORY.PREVIEW, falpha);
            UpdateBoundingBox(GetNodeBoundingBox());

        }

        /// <summary>
        /// Pick, highlight and selection each have their own style. Every other category, including
        /// PREVIEW, goes to DrawForDisplay with the given alpha.
        /// </summary>
        private void DrawReferencePlaneGL4(DRAWCATEGORY drawType, float falpha) {
            switch (drawType) {
                case DRAWCATEGORY.isPICK:
                    DrawForPick();
                    break;

                case DRAWCATEGORY.HIGHLIGHT:
                    DrawForHighlight();
                    break;

                case DRAWCATEGORY.SELECTED:
                    DrawForSelect();
                    break;

                default:
                    DrawForDisplay(falpha);
                    break;
            }
        }

        ///<summary>
        /// Updates the vertex buffer of the reference plane.
        /// falpha to draw with the transparancy.
        ///</summary>
        private void UpdatePlaneVBO(float falpha) {
            // Builds one vertex per point in m_vertexList, all with the same color, then empties
            // m_vertexList. CreatePlaneVBO builds identical data but leaves the list in place.
            List<CoreProfileUtility.VertexData> pPlaneData = new List<CoreProfileUtility.VertexData>();
            var drarinixColor = m_OrginalPlaneItemObject.GetColor();

            float[] InstanceColor = new float[4];
            InstanceColor[0] = (float)drarinixColor.Red;
            InstanceColor[1] = (float)drarinixColor.Green;
            InstanceColor[2] = (float)drarinixColor.Blue;
            InstanceColor[3] = falpha;
            // With the background-color setting off, RGB becomes (0,0,1) while alpha stays,
            // matching the legacy path.
            if (false == CADSettings.m_CADSettings.NeedCADBackGroundColor) {
                InstanceColor[0] = 0;
                InstanceColor[1] = 0;
                InstanceColor[2] = 1;
            }

            OpenTK.Vector4 color = new OpenTK.Vector4(InstanceColor[0], InstanceColor[1], InstanceColor[2], InstanceColor[3]);
            foreach (OpenTK.Vector3 point3d in m_vertexList) {
                CoreProfileUtility.VertexData buf = new CoreProfileUtility.VertexData();
                buf.Position = point3d;
                buf.Color = color;
                // Every vertex is tagged as an edge line strip with no strip reset.
                buf.bufferElementType = CoreProfileUtility.BufferDataType.EdgeLineStrip;
                buf.bIsStripResetObj = false;
                pPlaneData.Add(buf);
            }

            m_vertexList.Clear();
            CoreProfileUtility.UpdateVBOs(ref pPlaneData, ref m_VboCollection);
        }

        private void CreatePlaneVBO(float falpha) {
            List<CoreProfileUtility.VertexData> pPlaneData = new List<CoreProfileUtility.VertexData>();

            var drarinixColor = m_OrginalPlaneItemObject.GetColor();

            float[] InstanceColor = new float[4];
            InstanceColor[0] = (float)drarinixColor.Red;
            InstanceColor[1] = (float)drarinixColor.Green;
            InstanceColor[2] = (float)drarinixColor.Blue;
            InstanceColor[3] = falpha;
            if (false == CADSettings.m_CADSettings.NeedCADBackGroundColor) {
                InstanceColor[0] = 0;
                InstanceColor[1] = 0;
                InstanceColor[2] = 1;
            }

            OpenTK.Vector4 color = new OpenTK.Vector4(InstanceColor[0], InstanceColor[1], InstanceColor[2], InstanceColor[3]);
            foreach (OpenTK.Vector3 point3d in m_vertexList) {
                CoreProfileUtility.VertexData buf = new CoreProfileUtility.VertexData();
                buf.Position = point3d;
                buf.Color = color;
                buf.bufferElementType = CoreProfileUtility.BufferDataType.EdgeLineStrip;
                buf.bIsStripResetObj = false;
                pPlaneData.Add(buf);
            }
            // Fills m_VboCollection, from which the callers take the first entry to build the VAO.
            CoreProfileUtility.CreateVBOs(ref pPlaneData, ref m_VboCollection);
        }

        /// <summary>
        /// Builds the outline corners. temp1 and temp2 lie 25 from the location along plus and
        /// minus the reference direction. temp3/temp4 and temp5/temp6 lie 25 from those along plus
        /// and minus the cross product of normal and reference direction.
        /// </summary>
        private void ProcessDataBuffer(double[,] parentTransformation) {
            double[] tLocation = new double[3];
            double[] location = m_OrginalPlaneItemObject.GetLocation();
            double[] normalDirection = m_OrginalPlaneItemObject.GetNormalDirection();
            double[] refDirection = m_OrginalPlaneItemObject.GetReferenceDirection();
            // The transform is applied only when both Parent and the matrix are non-null.
            // Otherwise the stored pose is used.
            if (Parent != null && parentTransformation != null) {
                tLocation = Matrix4X4.TransformPoint(parentTransformation, location);
                if (tLocation != null) {
                    location[0] = tLocation[0];
                    location[1] = tLocation[1];
                    location[2] = tLocation[2];
                }
                normalDirection = VectorMath.Vector3DTran(parentTransformation, normalDirection);
                refDirection = VectorMath.Vector3DTran(parentTransformation, refDirection);
            }
            Vector.Normalize(ref normalDirection);
            Vector.Normalize(ref refDirection);
            double[] thirdAxis = new double[3];
            // fLength starts at 0, so the check below always sets it to 25 for every
            // ComputeLineEnd call.
            double fLength = 0;

            thirdAxis = Vector.Cross(normalDirection, refDirection);
            if (fLength <= 0) {
                fLength = 25;
            }
            Vector3 startPoint = new Vector3((float)location[0], (float)location[1], (float)location[2]);
            Vector3 dirPoint = new Vector3((float)refDirection[0], (float)refDirection[1], (float)refDirection[2]);
            Vector3 temp1 = CoreProfileUtility.ComputeLineEnd(ScrTransform, m_shaderinput.mvpMat, m_shaderinput.viewport, startPoint, dirPoint, (int)Math.Abs(fLength));
            // Negating refDirection in place gives the opposite side. With location (0,0,0) and
            // reference (1,0,0), temp1 lies along +x and temp2 along -x.
            for (int ii = 0; ii < 3; ++ii) {
                refDirection[ii] *= -1;
            }
            dirPoint = new Vector3((float)refDirection[0], (float)refDirection[1], (float)refDirection[2]);

            Vector3 temp2 = CoreProfileUtility.ComputeLineEnd(m_scrTransform, m_shaderinput.mvpMat, m_shaderinput.viewport, startPoint, dirPoint, (int)Math.Abs(fLength));

            Vector3 tempDir = new Vector3((float)thirdAxis[0], (float)thirdAxis[1], (float)thirdAxis[2]);
            Vector3 temp3 = CoreProfileUtility.ComputeLineEnd(ScrTransform, m_shaderinput.mvpMat, m_shaderinput.viewport, temp1, tempDir, (int)Math.Abs(fLength));

            Vector3 temp4 = CoreProfileUtility.ComputeLineEnd(ScrTransform, m_shaderinput.mvpMat, m_shaderinput.viewport, temp2, tempDir, (int)Math.Abs(fLength));
            // thirdAxis is negated the same way, giving temp5 and temp6 on the other side of temp1
            // and temp2 from temp3 and temp4.
            for (int ii = 0; ii < 3; ++ii) {
                thirdAxis[ii] *= -1;
            }

            tempDir = new Vector3((float)thirdAxis[0], (float)thirdAxis[1], (float)thirdAxis[2]);
            Vector3 temp5 = CoreProfileUtility.ComputeLineEnd(ScrTransform, m_shaderinput.mvpMat, m_shaderinput.viewport, temp1, tempDir, (int)Math.Abs(fLength));
            Vector3 temp6 = CoreProfileUtility.ComputeLineEnd(ScrTransform, m_shaderinput.mvpMat, m_shaderinput.viewport, temp2, tempDir, (int)Math.Abs(fLength));

            // The pairs (temp3,temp4), (temp4,temp6), (temp6,temp5) and (temp5,temp3) trace the
            // four edges of the rectangle in order.
            List<Vector3> localBuffer = new List<Vector3>();

            localBuffer.Add(temp3);
            localBuffer.Add(temp4);
            localBuffer.Add(temp4);
            localBuffer.Add(temp6);
            localBuffer.Add(temp6);
            localBuffer.Add(temp5);
            localBuffer.Add(temp5);
            localBuffer.Add(temp3);

            // The old list is replaced wholesale by localBuffer rather than appended to.
            if (m_vertexList.Count > 0) {
                m_vertexList.Clear();
            }
            m_vertexList = localBuffer;
        }

        /// <summary>
        /// InitializeValues must run first so ProcessDataBuffer uses the current shader matrix,
        /// viewport and screen axes.
        /// </summary>
        public bool CreateDataBuffers(DRARINIXProgress progress) {
            InitializeValues();

            double[,] cumTransform = ((FileItemNode)Parent).GetTransformation_Cum();
            ProcessDataBuffer(cumTransform);

            // The collection is replaced with an empty list on every call, so the count check
            // always passes and a new VBO and VAO are created.
            m_VboCollection = new List<CoreProfileUtility.VboDetails>();

            if (m_VboCollection.Count == 0) {
                CreatePlaneVBO(1.0f);
                m_VaoObject = CoreProfileUtility.CreateVAO(m_VboCollection[0]);
            }

            return true;
        }

        /// <summary>
        /// Buffers must exist before AddVaosToRenderer registers them. The overall result comes
        /// from SetInstanceGLData, since CreateDataBuffers always returns true.
        /// </summary>
        public bool CreateGLData(DRARINIXProgress progress, Dictionary<ShaderProgramCategory, ICCEShader> shaderList, ICCEShader activeShader, ref CCEGLRenderData glDataTable, float[] InstanceColor) {
            CreateDataBuffers(progress);
            AddVaosToRenderer(progress, ref glDataTable);
            return SetInstanceGLData(progress, shaderList, activeShader, ref glDataTable, InstanceColor);
        }

        public bool SetInstanceGLData(DRARINIXProgress progress, Dictionary<ShaderProgramCategory, ICCEShader> shaderList, ICCEShader activeShader, ref CCEGLRenderData glDataTable, float[] InstanceColor) {
            // Registers picking details for the REFPLANE entity type in the render data table and
            // returns true.
            CreatePickingDetails(ENTITYTYPE.REFPLANE, ref glDataTable.mPickInstanceUniqueIdDetail);
            return true;
        }

        /// <summary>
        /// Captures the current shader matrix, GL viewport and screen axes from GlUtility into
        /// m_shaderinput and m_scrTransform. ProcessDataBuffer reads these when it calls
        /// ComputeLineEnd.
        /// </summary>
        private void InitializeValues() {
            CoreProfileUtility.ShaderMatrix matrix = new CoreProfileUtility.ShaderMatrix(false);
            m_shaderinput.mvpMat = matrix.mMatrix;
            int[] currentViewport = new int[4];
            OpenTK.Graphics.OpenGL.GL.GetInteger(OpenTK.Graphics.OpenGL.GetPName.Viewport, currentViewport);
            m_shaderinput.viewport = new OpenTK.Vector4(currentViewport[0], currentViewport[1], currentViewport[2], currentViewport[3]);

            double[] tempscreenX = new double[3];
            double[] tempscreenY = new double[3];
            double[] tempscreenZ = new double[3];
            GlUtility.GetCurrentTransformation(ref tempscreenX, ref tempscreenY, ref tempscreenZ);
            m_scrTransform.screenX = tempscreenX;
            m_scrTransform.screenY = tempscreenY;
            m_scrTransform.screenZ = tempscreenZ;
        }
        #endregion

        #endregion
    }
}
