/*
 * Represents a reference coordinate system in the display tree and draws it as three coloured
 * axes, each a line with an arrowhead, through either the OpenGL core profile or legacy display
 * lists. The node wraps a RefCoordSysObject that other nodes can share through its TreeNodes list;
 * location and directions are read from that object and mapped by the parent FileItemNode's
 * cumulative transformation. On the core-profile path, ProcessDataBuffer turns them into arrow
 * points in newpts, newpts1 and newpts2, which CreateArrowVBO and CreateLineVBO pack into two
 * vertex buffers, each drawn through its own VAO. The legacy path records DrawCoOrdinateSystem
 * into a display list in Draw and replays it in ReDraw.
 */
using System;
using System.Drawing;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Web.UI;
using Infragistics.Win.UltraWinTree;
using UnifiedInterop;
using System.Windows.Forms;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.CoreProfileDisplayUtility;
using DRARINIX.OpenGL;
using DRARINIX.DisplayUtility;
using DRARINIX.MelveTor.Properties;
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace DRARINIX.MelveTor
{
	/// <summary>
	/// Class implements Element (Client-defined, also known as Reference) Coordinate System.
	/// It also implements necessary rendering
	/// </summary>
	/// \ingroup Exchange_i_Ele
	public class RefCoordSysNode : DisplayItemNode, IDisplayTreeNode, IReferenceEntity, IReferenceEntityCoordSys, ITreeNodeInterface, ITreeNodeGLInterface, ITreeNode1
	{
		#region Implementation fields

        /// <summary>
        /// Parent Coord Geometry Entity Object
        /// </summary>
		RefCoordSysObject m_OrginalCSysItemObject = null;

        /// <summary>
        /// Transformation used in place of the parent transformation while a legacy preview is drawn
        /// </summary>
        double[,] m_previewTransformation = null;

        #endregion
        #region Explicit Instance Variables for CoreProfile

        /// <summary>
        /// VAO for the three axis lines; a vaoHandle of zero means it has not been created yet,
        /// which ClearBuffers and DrawRefCsysGL4 both test before using it.
        /// </summary>
        public CoreProfileUtility.VaoDetails m_lineVaoObject = new CoreProfileUtility.VaoDetails();
        public CoreProfileUtility.VaoDetails m_ArrowVaoObject = new CoreProfileUtility.VaoDetails();
        /// <summary>
        /// Stays null until the first CreateCsysVBO. DrawCoreProfile, DrawNodePreviewCoreProfile
        /// and CreateDataBuffers treat null as "buffers and VAOs not created yet" and choose
        /// between create and update on it.
        /// </summary>
        public System.Collections.Generic.List<CoreProfileUtility.VboDetails> m_lineVboCollection = null;
        public System.Collections.Generic.List<CoreProfileUtility.VboDetails> m_arrowVboCollection = null;
        /// <summary>
        /// Five points per axis, filled by ProcessDataBuffer: indices 0 and 1 feed the line buffer
        /// and indices 2 to 4 the three-vertex arrow fan. newpts follows the normal direction,
        /// newpts1 the reference direction and newpts2 their cross product; each is null when its
        /// arrow points could not be computed.
        /// </summary>
        double [][] newpts;
        double [][] newpts1;
        double [][] newpts2;
        #endregion
        #region Clear Buffers

        /// <summary>
        /// Frees the GPU objects of this node: the first VBO of each list and each VAO with a
        /// non-zero handle. Only the first VBO is deleted because CreateVAO builds each VAO from
        /// the first entry of its list.
        /// </summary>
        private void ClearBuffers()
        {
            if (m_lineVboCollection != null)
            {
                if (m_lineVboCollection.Count > 0)
                {
                    CoreProfileUtility.DeleteBuffer(m_lineVboCollection[0]);
                }
            }
            if (m_arrowVboCollection != null)
            {
                if (m_arrowVboCollection.Count > 0)
                    CoreProfileUtility.DeleteBuffer(m_arrowVboCollection[0]);
            }
            // A zero handle means CreateVAO never ran for this VAO, for example when its VBO list
            // came back empty.
            if (m_lineVaoObject.vaoHandle != 0)
            {
                OpenTK.Graphics.OpenGL.GL.DeleteVertexArray(m_lineVaoObject.vaoHandle);
            }
            if (m_ArrowVaoObject.vaoHandle != 0)
            {
                OpenTK.Graphics.OpenGL.GL.DeleteVertexArray(m_ArrowVaoObject.vaoHandle);
            }
        }

        #endregion
        #region Draw Core Profile
        /// <summary>
        /// Always reports core-profile support, so the renderer may call DrawCoreProfile and
        /// CreateGLData for this node.
        /// </summary>
        public bool IsSupportedinCoreProfile()
        {
            return true;
        }

        /// <summary>
        /// Arrow points are recomputed on every call because GetTotalArrowPoints receives the
        /// current screen transformation and shader input, so the arrow geometry is rebuilt for the
        /// view at draw time. The first call creates the buffers and VAOs, and each later call
        /// refills the same buffers with full opacity.
        /// </summary>
        public void DrawCoreProfile(DRAWCATEGORY drawType)
        {
            if (!ConsiderForRender)
                return;
            // Assumes the parent is a FileItemNode; any other parent type makes the cast null and
            // this call throws.
            double[,] FilePartItemTransformation = (Parent as FileItemNode).GetTransformation_Cum();
            ProcessDataBuffer(FilePartItemTransformation);
            float fAlpha = 1.0f;
            if (m_lineVboCollection == null)
            {
                CreateCsysVBO(fAlpha);
            }
            else
            {
                UpdateCsysVBO(fAlpha);
            }
            DrawRefCsysGL4(drawType);
            // The node's box is a single point at the transformed origin, set by UpdateBBox, so
            // the arrows themselves do not widen the scene box.
            UpdateBoundingBox(GetNodeBoundingBox());
        }

        /// <summary>
        /// Chooses the drawing path from the profile: compatibility profile goes to the
        /// display-list preview, any other profile to the VBO preview. previewColor is not read by
        /// either path.
        /// </summary>
        public void DrawNodePreview(DRARINIX.MathUtil.EsTransfMatrix cumulativeMatrix, DISPLAYCONTROLPROFILE profileType, float[] previewColor)
        {
            if (profileType == DISPLAYCONTROLPROFILE.COMPATIBILITYPROFILE)
            {
                DrawNodePreview(cumulativeMatrix);
                return;
            }
            //Draw Preview coreprofile
            DrawNodePreviewCoreProfile(cumulativeMatrix);
        }

        /// <summary>
        /// Same steps as DrawCoreProfile, but with the supplied preview matrix in place of the
        /// parent's transformation and alpha 0.5, so the preview draws half transparent. It also
        /// writes into the same buffers, so the next regular draw refills them with the real
        /// placement.
        /// </summary>
        private void DrawNodePreviewCoreProfile(DRARINIX.MathUtil.EsTransfMatrix cumulativeMatrix)
        {
            if (!ConsiderForRender)
                return;
            ProcessDataBuffer(cumulativeMatrix.MATRIX);
            float fAlpha = 0.5f;
            if (m_lineVboCollection == null)
            {
                CreateCsysVBO(fAlpha);
            }
            else
            {
                UpdateCsysVBO(fAlpha);
            }
            DrawRefCsysGL4(DRAWCATEGORY.CC_REGULARRENDER);
            UpdateBoundingBox(GetNodeBoundingBox());
        }

        /// <summary>
        /// Lines are drawn first, then the arrow fans with back-face culling turned off so each
        /// arrowhead triangle shows from both sides whatever its winding; culling is switched on
        /// again afterwards.
        /// </summary>
        private void DrawRefCsysGL4(DRAWCATEGORY drawType)
        {
            if (m_lineVaoObject.vaoHandle > 0)
            {
                DrawVao(m_lineVaoObject, drawType);
            }
            //disable cullface while drawing arrow
            OpenTK.Graphics.OpenGL.GL.Disable(EnableCap.CullFace);
            if (m_ArrowVaoObject.vaoHandle > 0)
            {
                DrawVao(m_ArrowVaoObject, drawType);
            }
            OpenTK.Graphics.OpenGL.GL.Enable(EnableCap.CullFace);
        }

        /// <summary>
        /// One VAO of the coordinate system: in the node's pick colour for picking, else in the
        /// colours of its vertices (red when selected or highlighted).
        /// </summary>
        private void DrawVao(CoreProfileUtility.VaoDetails vaoObject, DRAWCATEGORY drawType)
        {
            // Picking is handled by DrawForPick with the node's pick colour, so none of the
            // edge-shader colour state below is touched on that path.
            if (drawType == DRAWCATEGORY.isPICK)
            {
                DrawForPick(vaoObject);
                return;
            }
            // Assumes the EDGE entry of the shader list is a DRARINIXDisplayEdgeShader; with
            // another type the as-cast yields null and the next line throws.
            DRARINIXDisplayEdgeShader edgeShader = m_shaderinput.shaderList[ShaderProgramCategory.EDGE] as DRARINIXDisplayEdgeShader;
            edgeShader.ActivateProgram();
            if (drawType == DRAWCATEGORY.SELECTED || drawType == DRAWCATEGORY.HIGHLIGHT)
            {
                // Pure red uniform for selected or highlighted nodes; for other draw types the
                // vertices keep their own axis colours.
                edgeShader.SetShaderColorUniform(1, 0, 0, 1);
            }
            CoordinateSystemSettingsOn();
            CoreProfileUtility.DrawElements(vaoObject);
            CoordinateSystemSettingsOff();
            // The colour uniform is put back to black and the program unbound, so the next item
            // drawn with the edge shader does not inherit the red.
            edgeShader.SetShaderColorUniform(0, 0, 0, 1);
            OpenTK.Graphics.OpenGL.GL.UseProgram(0);
        }

        /// <summary>
        /// Smoothing is turned on only around the DrawElements call in DrawVao and turned off again
        /// right after it.
        /// </summary>
        private void CoordinateSystemSettingsOn()
        {
            CoreProfileUtility.LineSmooth_ON();
            CoreProfileUtility.PointSmooth_ON();
        }

        private void CoordinateSystemSettingsOff()
        {
            CoreProfileUtility.LineSmooth_OFF();
            CoreProfileUtility.PointSmooth_OFF();
        }

        #region Create VBO And VAO

        /// <summary>
        /// VBOs must exist before the VAOs because CreateVAO builds each VAO from the first VBO in
        /// its list. A VAO is created only when its list is non-empty; otherwise its handle stays
        /// zero and DrawRefCsysGL4 skips it.
        /// </summary>
        private void CreateCsysVBO(float fAlpha)
        {
            CreateArrowVBO(fAlpha);
            CreateLineVBO(fAlpha);

            //Create Different VAO
            if(m_arrowVboCollection.Count > 0)
                CreateVAO(ref m_ArrowVaoObject, m_arrowVboCollection);

            if (m_lineVboCollection.Count > 0)
                CreateVAO(ref m_lineVaoObject, m_lineVboCollection);
        }

        /// <summary>
        /// Only refills the vertex data; the VAOs built on the first pass are kept and not
        /// recreated.
        /// </summary>
        private void UpdateCsysVBO(float fAlpha)
        {
            CreateArrowVBO(fAlpha);
            CreateLineVBO(fAlpha);
        }

        /// <summary>
        /// Creates the specified VAO.
        /// </summary>
        /// <param name="VaoObject">VAO Object</param>
        /// <param name="VboCollection1">VBO Collectioin.</param>
        private void CreateVAO(ref CoreProfileUtility.VaoDetails VaoObject, List<CoreProfileUtility.VboDetails> VboCollection1)
        {
            // Only the first VBO of the list is used; CreateVBOs is expected to put all vertices
            // in that one entry.
            VaoObject = CoreProfileUtility.CreateVAO(VboCollection1[0]);
        }


        /// <summary>
        /// Builds twelve vertices: for each axis the three arrowhead points (indices 2 to 4 of its
        /// point array) as a FanStrip, followed by one strip-reset vertex that separates it from
        /// the next fan. The count is 3 + 1 per axis, times 3 axes, so 12 on every call, which lets
        /// UpdateVBOs refill a buffer of the same size.
        /// </summary>
        private void CreateArrowVBO(float fAlpha)
        {
            if (m_arrowVboCollection == null)
            {
                m_arrowVboCollection = new List<CoreProfileUtility.VboDetails>();
            }

            List<CoreProfileUtility.VertexData> FinalList = new List<CoreProfileUtility.VertexData>();

            for (int i = 0; i < 3; ++i)
            {
                CoreProfileUtility.VertexData VertexObject = new CoreProfileUtility.VertexData();
                // When arrow point computation failed the three points collapse onto the origin,
                // giving a zero-area fan instead of a missing group, so the vertex layout stays
                // fixed.
                if (newpts != null)
                {
                    VertexObject.Position = new OpenTK.Vector3((Single)newpts[i + 2][0], (Single)newpts[i + 2][1], (Single)newpts[i + 2][2]);
                }
                else
                {
                    VertexObject.Position = new OpenTK.Vector3(0.0f, 0.0f, 0.0f);
                }
                VertexObject.Normal = new OpenTK.Vector3();
                VertexObject.bIsStripResetObj = false;
                VertexObject.bufferElementType = CoreProfileUtility.BufferDataType.FanStrip;
                // Blue marks the normal-direction axis in the core profile; fAlpha is 1 for
                // regular drawing and 0.5 for previews.
                OpenTK.Vector4 color = new OpenTK.Vector4(0.0f, 0.0f, 1.0f, fAlpha);
                VertexObject.Color = color;
                FinalList.Add(VertexObject);
            }
            CoreProfileUtility.VertexData VertexObject1 = new CoreProfileUtility.VertexData();
            VertexObject1.Position = new OpenTK.Vector3();
            VertexObject1.Normal = new OpenTK.Vector3();
            // Reset vertex: its position and colour are not meaningful; the flag ends the current
            // fan so the next axis starts a new primitive in the same buffer.
            VertexObject1.bIsStripResetObj = true;
            VertexObject1.bufferElementType = CoreProfileUtility.BufferDataType.FanStrip;
            FinalList.Add(VertexObject1);

            for (int i = 0; i < 3; ++i)
            {
                CoreProfileUtility.VertexData VertexObject = new CoreProfileUtility.VertexData();
                if (newpts1 != null)
                {
                    VertexObject.Position = new OpenTK.Vector3((Single)newpts1[i + 2][0], (Single)newpts1[i + 2][1], (Single)newpts1[i + 2][2]);
                }
                else
                {
                    VertexObject.Position = new OpenTK.Vector3(0.0f, 0.0f, 0.0f);
                }
                VertexObject.Normal = new OpenTK.Vector3();
                VertexObject.bIsStripResetObj = false;
                VertexObject.bufferElementType = CoreProfileUtility.BufferDataType.FanStrip;
                // Red marks the reference-direction axis.
                OpenTK.Vector4 color = new OpenTK.Vector4(1.0f, 0.0f, 0.0f, fAlpha);
                VertexObject.Color = color;
                FinalList.Add(VertexObject);
            }
            CoreProfileUtility.VertexData VertexObject2 = new CoreProfileUtility.VertexData();
            VertexObject2.Position = new OpenTK.Vector3();
            VertexObject2.Normal = new OpenTK.Vector3();
            VertexObject2.bIsStripResetObj = true;
            VertexObject2.bufferElementType = CoreProfileUtility.BufferDataType.FanStrip;
            FinalList.Add(VertexObject2);

            for (int i = 0; i < 3; ++i)
            {
                CoreProfileUtility.VertexData VertexObject = new CoreProfileUtility.VertexData();
                if (newpts2 != null)
                {
                    VertexObject.Position = new OpenTK.Vector3((Single)newpts2[i + 2][0], (Single)newpts2[i + 2][1], (Single)newpts2[i + 2][2]);
                }
                else
                {
                    VertexObject.Position = new OpenTK.Vector3(0.0f, 0.0f, 0.0f);
                }
                VertexObject.Normal = new OpenTK.Vector3();
                VertexObject.bIsStripResetObj = false;
                VertexObject.bufferElementType = CoreProfileUtility.BufferDataType.FanStrip;
                // Green marks the third axis, the cross product of the normal and reference
                // directions.
                OpenTK.Vector4 color = new OpenTK.Vector4(0.0f, 1.0f, 0.0f, fAlpha);
                VertexObject.Color = color;

                FinalList.Add(VertexObject);
            }
            CoreProfileUtility.VertexData VertexObject3 = new CoreProfileUtility.VertexData();
            VertexObject3.Position = new OpenTK.Vector3();
            VertexObject3.Normal = new OpenTK.Vector3();
            VertexObject3.bIsStripResetObj = true;
            VertexObject3.bufferElementType = CoreProfileUtility.BufferDataType.FanStrip;
            FinalList.Add(VertexObject3);

            // An empty list means the buffers have not been created yet; once filled, the same
            // buffers are refilled in place.
            if (m_arrowVboCollection.Count == 0)
            {
                CoreProfileUtility.CreateVBOs(ref FinalList, ref m_arrowVboCollection);
            }
            else
                CoreProfileUtility.UpdateVBOs(ref FinalList, ref m_arrowVboCollection);
        }

        /// <summary>
        /// Creates the line VBO.
        /// </summary>
        /// <param name="fAlpha">The alpha.</param>
        private void CreateLineVBO(float fAlpha)
        {
            // Same layout as CreateArrowVBO but with line segments: for each axis points 0 and 1
            // as an EdgeLineStrip plus one reset vertex, so 2 + 1 per axis times 3 axes gives 9
            // vertices on every call. The axis colours match the arrow buffer so each line and its
            // arrowhead share a colour.
            if (m_lineVboCollection == null)
            {
                m_lineVboCollection = new List<CoreProfileUtility.VboDetails>();
            }
            List<CoreProfileUtility.VertexData> FinalList = new List<CoreProfileUtility.VertexData>();

            for (int i = 0; i < 2; ++i)
            {
                CoreProfileUtility.VertexData VertexObject = new CoreProfileUtility.VertexData();
                if (newpts != null)
                {
                    VertexObject.Position = new OpenTK.Vector3((Single)newpts[i][0], (Single)newpts[i][1], (Single)newpts[i][2]);
                }
                else
                {
                    VertexObject.Position = new OpenTK.Vector3(0.0f, 0.0f, 0.0f); 
                }
                VertexObject.Normal = new OpenTK.Vector3();
                VertexObject.bIsStripResetObj = false;
                VertexObject.bufferElementType = CoreProfileUtility.BufferDataType.EdgeLineStrip;
                OpenTK.Vector4 color = new OpenTK.Vector4(0.0f, 0.0f, 1.0f, fAlpha);
                VertexObject.Color = color;
                FinalList.Add(VertexObject);
            }

            CoreProfileUtility.VertexData VertexObject1 = new CoreProfileUtility.VertexData();
            VertexObject1.Position = new OpenTK.Vector3();
            VertexObject1.Normal = new OpenTK.Vector3();
            VertexObject1.bIsStripResetObj = true;
            VertexObject1.bufferElementType = CoreProfileUtility.BufferDataType.EdgeLineStrip;
            FinalList.Add(VertexObject1);

            for (int i = 0; i < 2; ++i)
            {
                CoreProfileUtility.VertexData VertexObject = new CoreProfileUtility.VertexData();
                if (newpts1 != null)
                {
                    VertexObject.Position = new OpenTK.Vector3((Single)newpts1[i][0], (Single)newpts1[i][1], (Single)newpts1[i][2]);
                }
                else
                {
                    VertexObject.Position = new OpenTK.Vector3(0.0f, 0.0f, 0.0f);
                }
                VertexObject.Normal = new OpenTK.Vector3();
                VertexObject.bIsStripResetObj = false;
                VertexObject.bufferElementType = CoreProfileUtility.BufferDataType.EdgeLineStrip;
                OpenTK.Vector4 color = new OpenTK.Vector4(1.0f, 0.0f, 0.0f, fAlpha);
                VertexObject.Color = color;
                FinalList.Add(VertexObject);
            }

            CoreProfileUtility.VertexData VertexObject2 = new CoreProfileUtility.VertexData();
            VertexObject2.Position = new OpenTK.Vector3();
            VertexObject2.Normal = new OpenTK.Vector3();
            VertexObject2.bIsStripResetObj = true;
            VertexObject2.bufferElementType = CoreProfileUtility.BufferDataType.EdgeLineStrip;
            FinalList.Add(VertexObject2);

            for (int i = 0; i < 2; ++i)
            {
                CoreProfileUtility.VertexData VertexObject = new CoreProfileUtility.VertexData();
                if (newpts2 != null)
                {
                    VertexObject.Position = new OpenTK.Vector3((Single)newpts2[i][0], (Single)newpts2[i][1], (Single)newpts2[i][2]);
                }
                else
                {
                    VertexObject.Position = new OpenTK.Vector3(0.0f, 0.0f, 0.0f);
                }
                VertexObject.Normal = new OpenTK.Vector3();
                VertexObject.bIsStripResetObj = false;
                VertexObject.bufferElementType = CoreProfileUtility.BufferDataType.EdgeLineStrip;
                OpenTK.Vector4 color = new OpenTK.Vector4(0.0f, 1.0f, 0.0f, fAlpha);
                VertexObject.Color = color;

                FinalList.Add(VertexObject);
            }

            CoreProfileUtility.VertexData VertexObject3 = new CoreProfileUtility.VertexData();
            VertexObject3.Position = new OpenTK.Vector3();
            VertexObject3.Normal = new OpenTK.Vector3();
            VertexObject3.bIsStripResetObj = true;
            VertexObject3.bufferElementType = CoreProfileUtility.BufferDataType.EdgeLineStrip;
            FinalList.Add(VertexObject3);

            // First call creates the line buffers, later calls refill them; DeleteNodeData through
            // ClearBuffers is what frees them.
            if (m_lineVboCollection.Count == 0)
            {
                CoreProfileUtility.CreateVBOs(ref FinalList, ref m_lineVboCollection);
            }
            else
                CoreProfileUtility.UpdateVBOs(ref FinalList, ref m_lineVboCollection);
        }
        #endregion Create VBO And VAO
        #endregion
        #region Data Computation...

        /// <summary>
        /// Transforms the location as a point and both directions as vectors by the given matrix,
        /// normalises the directions, and takes their cross product as the third axis. Each axis is
        /// then turned into five arrow points by GetTotalArrowPoints, which also reads
        /// m_scrTransform and m_shaderinput, so InitializeValues or an earlier draw must have set
        /// them.
        /// </summary>
        private void ProcessDataBuffer(double[,] parentTransformation)
        {
            double[] move = new double[3];
            double[] direct = new double[3];
            double[] refDir = new double[3];
            move = m_OrginalCSysItemObject.GetLocation();
            direct = m_OrginalCSysItemObject.GetNormalDirection();
            refDir = m_OrginalCSysItemObject.GetReferenceDirection();

            double[] tempL = new double[3];
            // The transformation is applied only when the node has a parent and a matrix was
            // supplied; otherwise the stored values are used untransformed.
            if (Parent != null && parentTransformation != null)
            {
                tempL = MathUtil.Matrix4X4.TransformPoint(parentTransformation, move);
                
                // A null result from TransformPoint leaves the untransformed location in place
                // rather than failing.
                if( tempL != null)
                {
                    move[0] = tempL[0];
                    move[1] = tempL[1];
                    move[2] = tempL[2];
                }

                direct = MathUtil.VectorMath.Vector3DTran(parentTransformation, direct);
                refDir = MathUtil.VectorMath.Vector3DTran(parentTransformation, refDir);                
            }

            
            // The directions are normalised after the transformation so a scaling matrix does not
            // change the arrow length derived from them.
            MathUtil.Vector.Normalize(ref direct);
            MathUtil.Vector.Normalize(ref refDir);

            double[] templast = new double[3];
            // Third axis as normal × reference. Example: normal (0,0,1) and reference (1,0,0) give
            // (0,1,0); if the two directions are parallel the result is the zero vector.
            templast = MathUtil.Vector.Cross(direct, refDir);

            newpts = new double[5][];
            newpts1 = new double[5][];
            newpts2 = new double[5][];
            
            // A false return sets the array to null, which CreateArrowVBO and CreateLineVBO turn
            // into origin points for that axis.
            bool G = CoreProfileUtility.GetTotalArrowPoints(m_scrTransform, m_shaderinput, move, direct, true, 15, new float[] { 1, 0, 0, 1 }, 1.5, 6d, ref newpts);
            if (!G)
            {
                newpts = null;
            }
            OpenTK.Vector4 origincolor_uniform = new OpenTK.Vector4(0.0f, 0.0f, 1.0f, 1.0f);
            bool H = CoreProfileUtility.GetTotalArrowPoints(m_scrTransform, m_shaderinput, move, refDir, true, 15, new float[] { 1, 0, 0, 1 }, 1.5, 6d, ref newpts1);
            OpenTK.Vector4 origincolor_uniform1 = new OpenTK.Vector4(1.0f, 0.0f, 0.0f, 1.0f);
            if (!H)
            {
                newpts1 = null;
            }
            bool I = CoreProfileUtility.GetTotalArrowPoints(m_scrTransform, m_shaderinput, move, templast, true, 15, new float[] { 1, 0, 0, 1 }, 1.5, 6d, ref newpts2);
            OpenTK.Vector4 origincolor_uniform2 = new OpenTK.Vector4(0.0f, 1.0f, 0.0f, 1.0f);
            if (!I)
            {
                newpts2 = null;
            }
        }

        /// <summary>
        /// InitializeValues runs first so the shader input and screen axes exist before
        /// ProcessDataBuffer needs them. Buffers are created only when none exist yet; on later
        /// calls the points are recomputed but the buffers are left as they are until the next
        /// core-profile draw refills them. The result is always true and progress is not read.
        /// </summary>
        public bool CreateDataBuffers(DRARINIXProgress progress)
        {
            InitializeValues();
            double[,] transform_Cum = (Parent as FileItemNode).GetTransformation_Cum();
            ProcessDataBuffer(transform_Cum);
            if(m_lineVboCollection == null)
                CreateCsysVBO(1.0f);            
            return true;
        }


        /// <summary>
        /// Order matters: the buffers and VAOs must exist before AddVaosToRenderer registers them,
        /// and picking details are added last through SetInstanceGLData.
        /// </summary>
        public bool CreateGLData(DRARINIXProgress progress, Dictionary<ShaderProgramCategory, ICCEShader> shaderList,
            ICCEShader activeShader, ref CCEGLRenderData glDataTable, float[] InstanceColor)
        {
            CreateDataBuffers(progress);
            AddVaosToRenderer(progress, ref glDataTable);
            return SetInstanceGLData(progress, shaderList, activeShader, ref glDataTable, InstanceColor);
        }

        /// <summary>
        /// Only registers picking details under ENT_COORD_SYSTEM; the shader and colour arguments
        /// are not used here.
        /// </summary>
        public bool SetInstanceGLData(DRARINIXProgress progress, Dictionary<ShaderProgramCategory, ICCEShader> shaderList,
            ICCEShader activeShader, ref CCEGLRenderData glDataTable, float[] InstanceColor)
        {
            CreatePickingDetails(ENTITYTYPE.ENT_COORD_SYSTEM, ref glDataTable.mPickInstanceUniqueIdDetail);
            return true;
        }

        private void InitializeValues()
        {
             // The shader input gets a freshly built matrix and the current GL viewport. The
             // screen axes are read from the current GL transformation as well, so the initial
             // arrow sizes depend on the view at that moment.
             var controlValue = new CoreProfileUtility.ShaderMatrix(false);
             // The matrix comes from a new ShaderMatrix built with false, replacing any earlier
             // mvpMat in the shared shader input.
             m_shaderinput.mvpMat = controlValue.mMatrix;
             int[] currentViewport = new int[4];
             OpenTK.Graphics.OpenGL.GL.GetInteger(OpenTK.Graphics.OpenGL.GetPName.Viewport, currentViewport);
             m_shaderinput.viewport = new OpenTK.Vector4 (currentViewport[0], currentViewport[1], currentViewport[2], currentViewport[3]);
             double[] X = new double[3];
             double[] Y = new double[3];
             double[] Z = new double[3];
             DisplayUtility.GlUtility.GetCurrentTransformation(ref X, ref Y, ref Z);
             m_scrTransform.screenX = X;
             m_scrTransform.screenY = Y;
             m_scrTransform.screenZ = Z;
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Default constructor, allocates unique key values of this Node
        /// </summary>
        public RefCoordSysNode()
            : base()
        {
            // Both the node id and l get fresh tags from the generator, so each new node has its
            // own values for them.
            m_NodeID = (uint)UniqueIDGenerator.GetUniqueTag();
            l = (uint)UniqueIDGenerator.GetUniqueTag();
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="refCSysItemNode">copy source</param>
        public RefCoordSysNode(RefCoordSysNode refCSysItemNode)
        {
            // With a null source nothing is copied and no ids are allocated, leaving the node
            // without a data object.
            if (refCSysItemNode != null)
            {
                this.Text = refCSysItemNode.Text;
                // The copy shares the same RefCoordSysObject and registers itself in its
                // TreeNodes, so the object's data is freed only when the last sharing node calls
                // DeleteNodeData.
                this.m_OrginalCSysItemObject = refCSysItemNode.m_OrginalCSysItemObject;
                m_OrginalCSysItemObject.TreeNodes.Add(this);
                m_NodeID = (uint)UniqueIDGenerator.GetUniqueTag();
                l = (uint)UniqueIDGenerator.GetUniqueTag();
            }
        }
        #endregion

        #region DRARINIXItemObject Properties


        /// <summary>
        /// Provides access to underlying DRARINIXItemObject Instance
        /// </summary>
        public DRARINIXItemObjects OriginalDataObject
        {
            get
            {
                return m_OrginalCSysItemObject;
            }
            set
            {
                // A value that is not a RefCoordSysObject makes the as-cast store null rather than
                // throw.
                m_OrginalCSysItemObject = value as RefCoordSysObject;
            }
        }
        #endregion

        #region IReferenceEntity Members

        /// <summary>
        /// Implements IReference entity interface
        /// </summary>
        /// <param name="Location_in">Transformed location</param>
        public unsafe void SetLocation(double* Location_in)
        {
            // Writes straight through to the shared data object, so every node sharing it sees the
            // new location.
            m_OrginalCSysItemObject.SetLocation(Location_in);
        }

        /// <summary>
        /// Implements IReference entity interface
        /// </summary>
        /// <param name="Location_out">Transformed location</param>
        public unsafe void GetLocation(ref double* Location_out)
        {
            m_OrginalCSysItemObject.GetLocation(ref Location_out);
        }
        /// <summary>
        /// Returns the stored location mapped by the parent's cumulative transformation, or as
        /// stored when there is no parent; the GetTransformed direction methods below follow the
        /// same rule with vector transforms.
        /// </summary>
        public MathUtil.EsPoint GetTransformedLocation()
        {
            MathUtil.EsPoint LocationPoint = new MathUtil.EsPoint(m_OrginalCSysItemObject.GetLocation());
            if (Parent == null)
                return LocationPoint;
            MathUtil.EsTransfMatrix cumulativeTransformation = new MathUtil.EsTransfMatrix((Parent as FileItemNode).GetTransformation_Cum());
            MathUtil.EsPoint transformedLocation = cumulativeTransformation.Transform(LocationPoint);
            return transformedLocation;
        }
        public MathUtil.EsVector GetTransformedNormalDirection()
        {
            MathUtil.EsVector NormalDirection = new MathUtil.EsVector(m_OrginalCSysItemObject.GetNormalDirection());
            if (Parent == null)
                return NormalDirection;
            MathUtil.EsTransfMatrix cumulativeTransformation = new MathUtil.EsTransfMatrix((Parent as FileItemNode).GetTransformation_Cum());
            MathUtil.EsVector TransNormalDirection = cumulativeTransformation.Transform(NormalDirection);
            return TransNormalDirection;
        }
        public MathUtil.EsVector GetTransformedRefDirection()
        {

            MathUtil.EsVector ReferenceDirection = new MathUtil.EsVector(m_OrginalCSysItemObject.GetReferenceDirection());
            if (Parent == null)
                return ReferenceDirection;
            MathUtil.EsTransfMatrix cumulativeTransformation = new MathUtil.EsTransfMatrix((Parent as FileItemNode).GetTransformation_Cum());
            MathUtil.EsVector TransRefDirection = cumulativeTransformation.Transform(ReferenceDirection);
            return TransRefDirection;
        }

        /// <summary>
        /// Implements IReference entity interface
        /// </summary>
        /// <param name="NormalDirection_in">Transformed NormalDirection</param>
        public unsafe void SetNormalDirection(double* NormalDirection_in)
        {
            m_OrginalCSysItemObject.SetNormalDirection(NormalDirection_in);
        }

        /// <summary>
        /// Implements IReference entity interface
        /// </summary>
        /// <param name="NormalDirection_out">Transformed NormalDirection</param>
        public unsafe void GetNormalDirection(ref double* NormalDirection_out)
        {
            m_OrginalCSysItemObject.GetNormalDirection(ref NormalDirection_out);
        }

        /// <summary>
        /// Implements IReference entity interface
        /// </summary>
        /// <param name="ReferenceDirection_in">Transformed ReferenceDirection</param>
        public unsafe void SetReferenceDirection(double* ReferenceDirection_in)
        {
            m_OrginalCSysItemObject.SetReferenceDirection(ReferenceDirection_in);
        }

        /// <summary>
        /// Implements IReference entity interface
        /// </summary>
        /// <param name="ReferenceDirection_out">Transformed ReferenceDirection</param>
        public unsafe void GetReferenceDirection(ref double* ReferenceDirection_out)
        {
            m_OrginalCSysItemObject.GetReferenceDirection(ref ReferenceDirection_out);
        }

        /// <summary>
        /// Implements DeleteNodeData
        /// </summary>
        public void DeleteNodeData()
        {
            // GPU buffers are released first, then the node leaves the shared object's TreeNodes
            // list; the object's own data is deleted only when no node refers to it any longer.
            ClearBuffers();

            m_OrginalCSysItemObject.TreeNodes.Remove(this);

            if (m_OrginalCSysItemObject.TreeNodes.Count == 0)
            {
                m_OrginalCSysItemObject.DeleteNodeObjectData();
            }
            // After this the data object is null, so geometry, naming and drawing calls on this
            // node throw until a new OriginalDataObject is set.
            m_OrginalCSysItemObject = null;
        }
        #endregion

        #region IDisplayTreeNode Members

        /// <summary>
        /// Implements IDisplayTreeNode entity interface
        /// </summary>
        public void CreateDisplayItem()
        {
            // Rebuilds the tree appearance: icon, text, text colour and bounding box. The native
            // CAD name is used when the setting asks for it, with NODENAME as fallback when that
            // name is null or empty.
            LeftImages.Clear();
            LeftImages.Add(Resources.CSys);
            string strNodeText = string.Empty;
            if (CADSettings.m_CADSettings.TreeViewOnOff.ShowNativeCADName)
            {
                strNodeText = GetNativeCADName(this);
            }
            if (string.IsNullOrEmpty(strNodeText))
                strNodeText = m_OrginalCSysItemObject.NODENAME;
            Text = strNodeText;
            SetNodeTextColor();
            UpdateBBox();
            // Dropping the recorded list makes the next ReDraw record it again with current data.
            ClearGlList();
        }
        /// <summary>
        /// Clears GL List
        /// </summary>
        void ClearGlList()
        {
            // The list is deleted only when it exists, so calling this twice is harmless.
            if (GlUtility.IsGLList(l))
            {
                GlUtility.DeleteGLList(l);
            }

        }

        public void DisplayBBoxComputationAlone()
        {
        }

        /// <summary>
        /// The box collapses to a single point at the origin of the coordinate system, mapped by
        /// the parent's cumulative transformation when one is available. Example: location (1,2,3)
        /// with a translation of (10,0,0) gives a box with min and max both (11,2,3).
        /// </summary>
        private void UpdateBBox()
        {
            double[] Location = m_OrginalCSysItemObject.GetLocation();
            double[] transformedLocation = new double[3];
            double[,] TransformationMatrix = null;
            if (Parent != null)
            {
                TransformationMatrix = (Parent as FileItemNode).GetTransformation_Cum();
                if (TransformationMatrix != null)
                {
                    transformedLocation = MathUtil.Matrix4X4.TransformPoint(TransformationMatrix, Location);

                    if (transformedLocation != null)
                    {
                        Location[0] = transformedLocation[0];
                        Location[1] = transformedLocation[1];
                        Location[2] = transformedLocation[2];
                    }
               }

            }
            Box3D BBox = new Box3D();
            // A null location leaves the default Box3D in place.
            if (Location != null)
            {
                BBox.xmax = BBox.xmin = Location[0];
                BBox.ymax = BBox.ymin = Location[1];
                BBox.zmax = BBox.zmin = Location[2];
            }
            SetNodeBoundingBox(BBox);
            UpdateBoundingBox(BBox);
        }

        #region IDisplayItem Members

        #region Display GL

        /// <summary>
        /// Always reports success without drawing; drawing goes through ReDraw, Draw and the
        /// core-profile methods.
        /// </summary>
        public bool RenderNode(ENTITYTYPE nEntityType, float[] InstanceColor, bool bPushNodeID, bool bRenderTranspEnt)
        {
            return true;
        }

        /// <summary>
        /// Returns ENTITYTYPE
        /// </summary>
        /// <param name="nEntityID">Entity Identifier</param>
        /// <returns></returns>
        public ENTITYTYPE GetEntityType(int nEntityID)
        {
            return ENTITYTYPE.ENT_COORD_SYSTEM;
        }

        /// <summary>
        /// Returns boundingbox of the node without wireframes, if present
        /// </summary>
        /// <param name="BBoxWithoutWire">Reference variable to report the boundingbox</param>
        public void GetNodeBoundingBoxWithoutWire(ref Box3D BBoxWithoutWire)
        {
        }

        /// <summary>
        /// Development API
        /// </summary>
        public void ProcessExclude()
        {
            // Hiding also empties the node box so the excluded node no longer counts toward
            // bounds; ProcessInclude recomputes it.
            this.Visible = false;
            this.SetNodeBoundingBox(new Box3D());
        }

        /// <summary>
        /// Development API
        /// </summary>
        public void ProcessInclude()
        {
            this.Visible = true;
            UpdateBBox();
        }
        /// <summary>
        /// Gets the display node type.
        /// </summary>
        /// <returns></returns>
        public NODETYPE GetDisplayNodeType()
        {
            return NODETYPE.REFERENCEENTITY_COORDSYS;
        }
        #endregion

        #region Other Methods/Properties

        /// <summary>
        /// Records the list on first use or after CreateDisplayItem removed it, then replays it
        /// between the shared GL settings calls.
        /// </summary>
        public void ReDraw()
        {
            if (!ConsiderForRender)
                return;
            if (!(GlUtility.IsGLList(l)))
                Draw();

            GlUtility.GlSettingsON();

            GlUtility.CallList(l);

            GlUtility.GLSettingsOFF();
        }
        #endregion

        #endregion

        #endregion

        #region Rendering and drawing

        /// <summary>
        /// Draws the legacy preview at half opacity with the preview matrix instead of the parent's
        /// transformation. The finally block clears the override even when drawing throws, so later
        /// regular draws use the parent's matrix again; the line width read before drawing is
        /// restored afterwards.
        /// </summary>
        void DrawNodePreview(DRARINIX.MathUtil.EsTransfMatrix cumulativeMatrix)
        {
            if (this.ISVISIBILE == 0)
                return;

            float[] lineWidth = new float[1];
            DRARINIX.OpenGL.gl.GetFloatv(DRARINIX.OpenGL.gl._GL_LINE_WIDTH, lineWidth);

            // DrawCoOrdinateSystem reads this field in place of the parent's cumulative
            // transformation while it is non-null.
            m_previewTransformation = cumulativeMatrix.MATRIX;
            try
            {
                DrawCoOrdinateSystem(0.5f);
            }
            finally
            {
                m_previewTransformation = null;
            }

            DRARINIX.OpenGL.gl.LineWidth(lineWidth[0]);
        }
        /// <summary>
        /// Rebuilds the display list from scratch and records the name stack for GL selection: Key
        /// is pushed first and m_NodeID second, then popped in reverse order so the stack is
        /// balanced inside the list.
        /// </summary>
        public void Draw()
        {
            if (ISVISIBILE == 0)
                return;

            if (GlUtility.IsGLList(l))
                GlUtility.DeleteGLList(l);

            GlUtility.GlSettingsON();
            float[] lineWidth = new float[1];
            DRARINIX.OpenGL.gl.GetFloatv(DRARINIX.OpenGL.gl._GL_LINE_WIDTH, lineWidth);

            uint TempKey = Convert.ToUInt32(Key);

            GlUtility.CreateNewList(l);
            GlUtility.GlPushName(TempKey);
            GlUtility.GlPushName(m_NodeID);

            DrawCoOrdinateSystem();

            GlUtility.GlPopName();
            GlUtility.GlPopName();

            UpdateBoundingBox(GetNodeBoundingBox());
            // Restores the line width read before recording so the width used by the coordinate
            // drawing does not carry over to later items.
            DRARINIX.OpenGL.gl.LineWidth(lineWidth[0]);

            GlUtility.EndList();
            GlUtility.GLSettingsOFF();
        }

        /// <summary>
        /// Legacy drawing of the three axes with GlUtility.DrawCoordinate, using the same
        /// transform-then-normalise steps as ProcessDataBuffer. The three colour arrays are passed
        /// in the order red, green, blue, each with the given alpha.
        /// </summary>
        void DrawCoOrdinateSystem(float fAlpha = 1.0f)
        {
            float lineThickness = 1.5f;

            double[] move = new double[3];
            double[] direct = new double[3];
            double[] refDir = new double[3];
            move = m_OrginalCSysItemObject.GetLocation();
            direct = m_OrginalCSysItemObject.GetNormalDirection();
            refDir = m_OrginalCSysItemObject.GetReferenceDirection();
            double[,] parentTransformation = null;
            double[] transformedLocation = new double[3];

            if (Parent != null)
            {
                // A preview matrix, when set, takes precedence over the parent's cumulative
                // transformation, but only while the node has a parent.
                parentTransformation = m_previewTransformation ?? (Parent as FileItemNode).GetTransformation_Cum();
                if (parentTransformation != null)
                {
                    transformedLocation = MathUtil.Matrix4X4.TransformPoint(parentTransformation, move);

                    if (transformedLocation != null)
                    {
                        move[0] = transformedLocation[0];
                        move[1] = transformedLocation[1];
                        move[2] = transformedLocation[2];
                    }
                    direct = MathUtil.VectorMath.Vector3DTran(parentTransformation, direct);
                    refDir = MathUtil.VectorMath.Vector3DTran(parentTransformation, refDir);
                }
            }
            MathUtil.Vector.Normalize(ref direct);
            MathUtil.Vector.Normalize(ref refDir);

            DRARINIX.DisplayUtility.GlUtility.DrawCoordinate(move, direct, refDir, 15, new float[] { 1.0f, 0.0f, 0.0f, fAlpha }, new float[] { 0.0f, 1.0f, 0.0f, fAlpha }, new float[] { 0.0f, 0.0f, 1.0f, fAlpha }, lineThickness, true);

            move = null;
            direct = null;
            refDir = null;
            transformedLocation = null;
            parentTransformation = null;

        }
        #endregion

        #region Picking and Properties

        /// <summary>
        /// Provides access to the GL display list of this node
        /// </summary>
        public uint NODE_DRAW_GLLIST
        {
            // Exposes the same value that Draw records into and ReDraw replays.
            get
            {
                return l;
            }
        }

        /// <summary>
        /// Adds the picked location of this node to the picked entity table
        /// </summary>
        public void AddPickedDataToList(int First, int pickFilter, ref HybridDictionary Entiy_PointTable, MathUtil.EsPoint EntityInterSecPoint, bool IsSelectOther)
        {
            // The point stored is the transformed origin of the coordinate system, not
            // EntityInterSecPoint, so any pick on this node reports its origin.
            MathUtil.EsPoint pickedLocation = GetTransformedLocation();
            // The entry is added only when bit 32 is set in pickFilter; otherwise nothing is
            // recorded.
            if ((pickFilter & 32) == 32)
            {
                Entiy_PointTable.Add(new Pair(First, this), pickedLocation);
            }
        }

        public bool IsPickable()
        {
            // Hidden nodes, where ISVISIBILE is zero, cannot be picked.
            if (ISVISIBILE == 0)
                return false;
            return true;
        }

        public DRARINIXColor GetColor()
        {
            return m_OrginalCSysItemObject.GetColor();
        }

        public string GetName()
        {
            return m_OrginalCSysItemObject.NODENAME;
        }

        /// <summary>
        /// Stores the colour as an internal string property rather than on the data object,
        /// formatted with invariant culture so the numbers never use locale separators. Example:
        /// red 255, green 128, blue 0 gives "RGB(255,128,0)".
        /// </summary>
        public void SetColor(DRARINIXColor drarinixColor)
        {
            RefCoordSysNode node = this;
            string colorValue = string.Format("RGB({0},{1},{2})", drarinixColor.Red.ToString(System.Globalization.CultureInfo.InvariantCulture), drarinixColor.Green.ToString(System.Globalization.CultureInfo.InvariantCulture), drarinixColor.Blue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            node.AddInternalProperty(PROPERTY.COLOR, colorValue, UNITS.N_A_UNITS, VALUE_TYPE.VALUE_TYPE_STRING);
        }
        #endregion

    }
}
