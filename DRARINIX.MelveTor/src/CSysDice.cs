/*
 * Builds and draws a pickable orientation cube split into 26 regions (six inset face squares,
 * twelve edge strips and eight corner caps), along with three coloured axis arrows and axis text.
 * The constructor writes every region's vertices into m_SortedVertices and its triangle indices
 * into indicesVboData, and stores a FaceAxisDetails normal and up direction per DiceEntity. It
 * then uploads the vertex, index, pick and outline buffers and creates the VAOs. SetMatrices
 * supplies the combined matrix that DrawCSys, DrawHighlightedFace and DrawForPick all use, and it
 * loads the per-instance arrow matrices and colours. SetCSysSize rescales the unit-cube positions
 * into the existing GPU buffers, and Dispose deletes the buffers, VAOs and arrow.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DRARINIX.CoreProfileDisplayUtility;
using DRARINIX.EnSuiteUIUtility;
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace DRARINIX.MelveTor
{
    /// <summary>
    /// Vertex bookkeeping such as m_SortedVertices, m_EntityIndexDetails, m_DataVbo and the
    /// pick-buffer helpers comes from CCEGLDataObject; this class fills them in a fixed order, and
    /// the resulting vertex and index layout depends on that order.
    /// </summary>
    public class CSysDice : CCEGLDataObject, IDisposable, IGlobalCSys
    {

        /// <summary>
        /// Shader for Triangle Mesh
        /// </summary>
        private DRARINIXWorldAxesShader m_DiceShader;

        /// <summary>
        /// Shader for Line Mesh
        /// </summary>
        private DRARINIXColorLineShader m_ColorLineShader;

        /// <summary>
        /// Scale applied to every unit-cube coordinate (range ±0.5) when position buffers are
        /// built. It starts at 1, so the first upload uses the raw coordinates; after SetCSysSize
        /// it holds dSize * 2000.
        /// </summary>
        private float size = 1f;
        private Matrix4 m_mvpMat = Matrix4.Identity;

        private List<Matrix4> mvpmatList = new List<Matrix4>();
        /// <summary>
        /// Two triangles (0,1,2) and (1,3,2) covering one quad whose four vertices are listed as
        /// two pairs. The values are local and are offset by the vertex count at the moment each
        /// mesh is added.
        /// </summary>
        private int[] indices = { 0, 1, 2, 1, 3, 2 };
        /// <summary>
        /// First quad over local vertices 0-3 with the same pattern as indices, then a second quad
        /// over 4-7 listed as 6,7,4 and 7,5,4.
        /// </summary>
        private int[] twoFaceIndices = { 0, 1, 2, 1, 3, 2, 6, 7, 4, 7, 5, 4 };
        /// <summary>
        /// Three quads: 0-3 and 4-7 as in twoFaceIndices, plus a third over 8-11 listed as 10,9,8
        /// and 11,10,8.
        /// </summary>
        private int[] threeFacesIndices = { 0, 1, 2, 1, 3, 2, 6, 7, 4, 7, 5, 4, 10, 9, 8, 11, 10, 8 };
        /// <summary>
        /// A single line strip that traces all twelve cube edges through EdgePositions. 0-1-2-3-0
        /// walks the z=+0.5 square, 0-4 drops to the back, 4-5-6-7-4 walks the z=-0.5 square, and
        /// then 5-3, 2-6 and 7-1 add the three remaining depth edges by retracing 4-5, 3-2 and 6-7.
        /// </summary>
        private int[] EdgeIndices = { 0, 1, 2, 3, 0, 4, 5, 6, 7, 4, 5, 3, 2, 6, 7, 1 };
        /// <summary>
        /// Eight cube corners at ±0.5, three doubles each: corners 0-3 lie on z=+0.5 and corners
        /// 4-7 on z=-0.5.
        /// </summary>
        private double[] EdgePositions = { 0.5, 0.5, 0.5, 0.5, -0.5, 0.5, -0.5, -0.5, 0.5, -0.5, 0.5, 0.5, 0.5, 0.5, -0.5, -0.5, 0.5, -0.5, -0.5, -0.5, -0.5, 0.5, -0.5, -0.5 }; //vertex/face
        /// <summary>
        /// Each face array holds four vertices of a square inset to ±0.3 on its face plane, which
        /// leaves the 0.3-0.5 border for the edge and corner meshes. The vertex order matches the
        /// four texture-coordinate pairs of the same face.
        /// </summary>
        private double[] rightPositions = { 0.5, 0.3, 0.3, 0.5, -0.3, 0.3, 0.5, 0.3, -0.3, 0.5, -0.3, -0.3 };//vertex
        private double[] LeftPositions = { -0.5, 0.3, -0.3, -0.5, -0.3, -0.3, -0.5, 0.3, 0.3, -0.5, -0.3, 0.3 };//vertex
        private double[] BackPositions = { 0.3, 0.3, -0.5, 0.3, -0.3, -0.5, -0.3, 0.3, -0.5, -0.3, -0.3, -0.5 };//vertex
        private double[] FrontPositions = { -0.3, 0.3, 0.5, -0.3, -0.3, 0.5, 0.3, 0.3, 0.5, 0.3, -0.3, 0.5 };//vertex
        private double[] TopPositions = { -0.3, 0.5, -0.3, -0.3, 0.5, 0.3, 0.3, 0.5, -0.3, 0.3, 0.5, 0.3 };//vertex
        private double[] BottomPositions = { -0.3, -0.5, 0.3, -0.3, -0.5, -0.3, 0.3, -0.5, 0.3, 0.3, -0.5, -0.3 };//vertex
        /// <summary>
        /// Each edge array holds 24 values, which is eight vertices. The first four lie on one cube
        /// face plane and the last four on the adjacent plane, so together they cover the 0.2-wide
        /// band on both sides of one cube edge. For example, EdgeCorners1 starts at z=0.5 with x
        /// from 0.3 to 0.5 and ends at x=0.5 with z from 0.3 to 0.5.
        /// </summary>
        private double[] EdgeCorners1 = { 0.3, 0.3, 0.5, 0.3, -0.3, 0.5, 0.5, 0.3, 0.5, 0.5, -0.3, 0.5, 0.5, 0.3, 0.3, 0.5, -0.3, 0.3, 0.5, 0.3, 0.5, 0.5, -0.3, 0.5 };//vertex
        private double[] EdgeCorner2 = { -0.5, 0.3, 0.3, -0.5, -0.3, 0.3, -0.5, 0.3, 0.5, -0.5, -0.3, 0.5, -0.3, 0.3, 0.5, -0.3, -0.3, 0.5, -0.5, 0.3, 0.5, -0.5, -0.3, 0.5 };//vertex
        private double[] EdgeCorner3 = { 0.5, 0.3, -0.3, 0.5, -0.3, -0.3, 0.5, 0.3, -0.5, 0.5, -0.3, -0.5, 0.3, 0.3, -0.5, 0.3, -0.3, -0.5, 0.5, 0.3, -0.5, 0.5, -0.3, -0.5 };//vertex
        private double[] EdgeCorner4 = { -0.3, 0.3, -0.5, -0.3, -0.3, -0.5, -0.5, 0.3, -0.5, -0.5, -0.3, -0.5, -0.5, 0.3, -0.3, -0.5, -0.3, -0.3, -0.5, 0.3, -0.5, -0.5, -0.3, -0.5 };//vertex
        private double[] EdgeCorner5 = { 0.3, 0.5, 0.3, -0.3, 0.5, 0.3, 0.3, 0.5, 0.5, -0.3, 0.5, 0.5, 0.3, 0.3, 0.5, -0.3, 0.3, 0.5, 0.3, 0.5, 0.5, -0.3, 0.5, 0.5 };//vertex
        private double[] EdgeCorner6 = { 0.3, -0.3, 0.5, -0.3, -0.3, 0.5, 0.3, -0.5, 0.5, -0.3, -0.5, 0.5, 0.3, -0.5, 0.3, -0.3, -0.5, 0.3, 0.3, -0.5, 0.5, -0.3, -0.5, 0.5 };//vertex
        private double[] EdgeCorner7 = { 0.3, 0.3, -0.5, -0.3, 0.3, -0.5, 0.3, 0.5, -0.5, -0.3, 0.5, -0.5, 0.3, 0.5, -0.3, -0.3, 0.5, -0.3, 0.3, 0.5, -0.5, -0.3, 0.5, -0.5 };//vertex
        private double[] EdgeCorner8 = { 0.3, -0.5, -0.3, -0.3, -0.5, -0.3, 0.3, -0.5, -0.5, -0.3, -0.5, -0.5, 0.3, -0.3, -0.5, -0.3, -0.3, -0.5, 0.3, -0.5, -0.5, -0.3, -0.5, -0.5 };//vertex
        private double[] EdgeCorner9 = { 0.5, 0.3, 0.3, 0.5, 0.3, -0.3, 0.5, 0.5, 0.3, 0.5, 0.5, -0.3, 0.3, 0.5, 0.3, 0.3, 0.5, -0.3, 0.5, 0.5, 0.3, 0.5, 0.5, -0.3 };//vertex
        private double[] EdgeCorner10 = { -0.3, 0.5, 0.3, -0.3, 0.5, -0.3, -0.5, 0.5, 0.3, -0.5, 0.5, -0.3, -0.5, 0.3, 0.3, -0.5, 0.3, -0.3, -0.5, 0.5, 0.3, -0.5, 0.5, -0.3 };//vertex
        private double[] EdgeCorner11 = { 0.3, -0.5, 0.3, 0.3, -0.5, -0.3, 0.5, -0.5, 0.3, 0.5, -0.5, -0.3, 0.5, -0.3, 0.3, 0.5, -0.3, -0.3, 0.5, -0.5, 0.3, 0.5, -0.5, -0.3 };//vertex
        private double[] EdgeCorner12 = { -0.5, -0.3, 0.3, -0.5, -0.3, -0.3, -0.5, -0.5, 0.3, -0.5, -0.5, -0.3, -0.3, -0.5, 0.3, -0.3, -0.5, -0.3, -0.5, -0.5, 0.3, -0.5, -0.5, -0.3 };//vertex
        /// <summary>
        /// Each corner array holds 36 values, which is twelve vertices forming three 0.2 by 0.2
        /// quads, one on each plane meeting at the corner. VertexCorners1 has quads on z=0.5, then
        /// x=0.5, then y=0.5.
        /// </summary>
        private double[] VertexCorners1 = { 0.3, 0.5, 0.5, 0.3, 0.3, 0.5, 0.5, 0.5, 0.5, 0.5, 0.3, 0.5, 0.5, 0.5, 0.3, 0.5, 0.3, 0.3, 0.5, 0.5, 0.5, 0.5, 0.3, 0.5, 0.3, 0.5, 0.3, 0.5, 0.5, 0.3, 0.5, 0.5, 0.5, 0.3, 0.5, 0.5 };//vertex
        private double[] VertexCorners2 = { 0.5, 0.5, -0.3, 0.5, 0.3, -0.3, 0.5, 0.5, -0.5, 0.5, 0.3, -0.5, 0.3, 0.5, -0.5, 0.3, 0.3, -0.5, 0.5, 0.5, -0.5, 0.5, 0.3, -0.5, 0.3, 0.5, -0.3, 0.3, 0.5, -0.5, 0.5, 0.5, -0.5, 0.5, 0.5, -0.3 };//vertex
        private double[] VertexCorners3 = { -0.3, 0.5, -0.5, -0.3, 0.3, -0.5, -0.5, 0.5, -0.5, -0.5, 0.3, -0.5, -0.5, 0.5, -0.3, -0.5, 0.3, -0.3, -0.5, 0.5, -0.5, -0.5, 0.3, -0.5, -0.3, 0.5, -0.3, -0.5, 0.5, -0.3, -0.5, 0.5, -0.5, -0.3, 0.5, -0.5 };//vertex
        private double[] VertexCorners4 = { -0.5, 0.5, 0.3, -0.5, 0.3, 0.3, -0.5, 0.5, 0.5, -0.5, 0.3, 0.5, -0.3, 0.5, 0.5, -0.3, 0.3, 0.5, -0.5, 0.5, 0.5, -0.5, 0.3, 0.5, -0.3, 0.5, 0.3, -0.3, 0.5, 0.5, -0.5, 0.5, 0.5, -0.5, 0.5, 0.3 };//vertex
        private double[] VertexCorners5 = { 0.5, -0.5, 0.3, 0.5, -0.3, 0.3, 0.5, -0.5, 0.5, 0.5, -0.3, 0.5, 0.3, -0.5, 0.5, 0.3, -0.3, 0.5, 0.5, -0.5, 0.5, 0.5, -0.3, 0.5, 0.3, -0.5, 0.3, 0.3, -0.5, 0.5, 0.5, -0.5, 0.5, 0.5, -0.5, 0.3 };//vertex
        private double[] VertexCorners6 = { 0.3, -0.5, -0.5, 0.3, -0.3, -0.5, 0.5, -0.5, -0.5, 0.5, -0.3, -0.5, 0.5, -0.5, -0.3, 0.5, -0.3, -0.3, 0.5, -0.5, -0.5, 0.5, -0.3, -0.5, 0.3, -0.5, -0.3, 0.5, -0.5, -0.3, 0.5, -0.5, -0.5, 0.3, -0.5, -0.5 };//vertex
        private double[] VertexCorners7 = { -0.5, -0.5, -0.3, -0.5, -0.3, -0.3, -0.5, -0.5, -0.5, -0.5, -0.3, -0.5, -0.3, -0.5, -0.5, -0.3, -0.3, -0.5, -0.5, -0.5, -0.5, -0.5, -0.3, -0.5, -0.3, -0.5, -0.3, -0.3, -0.5, -0.5, -0.5, -0.5, -0.5, -0.5, -0.5, -0.3 };//vertex
        private double[] VertexCorners8 = { -0.3, -0.5, 0.5, -0.3, -0.3, 0.5, -0.5, -0.5, 0.5, -0.5, -0.3, 0.5, -0.5, -0.5, 0.3, -0.5, -0.3, 0.3, -0.5, -0.5, 0.5, -0.5, -0.3, 0.5, -0.3, -0.5, 0.3, -0.5, -0.5, 0.3, -0.5, -0.5, 0.5, -0.3, -0.5, 0.5 };//vertex
        /// <summary>
        /// The six faces share one horizontal texture strip, each taking a sixth of its width over
        /// the full height. Front covers 0 to 1/6, back 1/6 to 2/6, top 2/6 to 3/6, bottom 3/6 to
        /// 4/6, left 4/6 to 5/6 and right 5/6 to 1.
        /// </summary>
        private double[] FrontFaceTexCoords = { 0.0, 0.0, 0.0, 1.0, 0.16666666666666666, 0.0, 0.16666666666666666, 1.0 };
        private double[] BackFaceTexCoords = { 0.16666666666666666, 0.0, 0.16666666666666666, 1.0, 0.3333333333333333, 0.0, 0.3333333333333333, 1.0 };
        private double[] BottomFaceTexCoords = { 0.5, 0.0, 0.5, 1.0, 0.6666666666666666, 0.0, 0.6666666666666666, 1.0 };
        private double[] TopFaceTexCoords = { 0.3333333333333333, 0.0, 0.3333333333333333, 1.0, 0.5, 0.0, 0.5, 1.0 };
        private double[] RightFaceTexCoords = { 0.8333333333333334, 0.0, 0.8333333333333334, 1.0, 1.0, 0.0, 1.0, 1.0 };
        private double[] LeftFaceTexCoords = { 0.6666666666666666, 0.0, 0.6666666666666666, 1.0, 0.8333333333333334, 0.0, 0.8333333333333334, 1.0 };

        /// <summary>
        /// Cube Color
        /// </summary>
        private Vector4 cubeColor = new Vector4(0.9f, 0.9f, 0.9f, 1.0f);
        /// <summary>
        /// Edge Color
        /// </summary>

        private Vector4 EdgeColor = new Vector4(0.9f, 0.9f, 0.9f, 1);

        /// <summary>
        /// ViewCube Vertex Color
        /// </summary>
        private Vector4 VertexColor = new Vector4(0.5f, 0.8f, 1f, 1);

        /// <summary>
        /// The X, Y and Z colours are passed in this order to CCECSysText and used as the three
        /// arrow instance colours in SetMatrices.
        /// </summary>
        private Vector4 XAxisColor = new Vector4(0.85f, 0.2f, 0.2f, 1);   //Red color
        private Vector4 YAxisColor = new Vector4(0.2f, 0.7f, 0.2f, 1); //Green color
        private Vector4 ZAxisColor = new Vector4(0.2f, 0.2f, 0.85f, 1);   //Blue color

        /// <summary>
        /// Line Color
        /// </summary>
        private Vector4 LineColor = new Vector4(0.5f, 0.8f, 1f, 1);

        /// <summary>
        /// Data List for VBO
        /// </summary>
        private CoreProfileUtility.DataBufferHandles m_LineDataVbo = new CoreProfileUtility.DataBufferHandles();

        /// <summary>
        /// Indices Data for VBO
        /// </summary>
        private CoreProfileUtility.IndexBufferHandle m_TriangleIndexHandle = new CoreProfileUtility.IndexBufferHandle();

        /// <summary>
        /// Indices Data for Line VBO
        /// </summary>
        private CoreProfileUtility.IndexBufferHandle m_lineIndexHandle = new CoreProfileUtility.IndexBufferHandle();

        /// <summary>
        /// VAO details
        /// </summary>
        private CoreProfileUtility.VaoDetails m_CubeTriangleVao = new CoreProfileUtility.VaoDetails(); //triangles
        /// <summary>
        /// Outline geometry, drawn as a line strip over the EdgeIndices order.
        /// </summary>
        private CoreProfileUtility.VaoDetails m_LineVao = new CoreProfileUtility.VaoDetails(); //line

        /// <summary>
        /// Normal and vertical directions per dice entity
        /// </summary>
        public Dictionary<DiceEntity, FaceAxisDetails> mWorldAxesNormalDetails = new Dictionary<DiceEntity, FaceAxisDetails>();

        /// <summary>
        /// Vbo Data List
        /// </summary>
        private List<Vector3> positionVboData;
        /// <summary>
        /// Holds the triangle indices only until GenerateVBOs uploads them; the list is then
        /// cleared.
        /// </summary>
        private List<int> indicesVboData; //triangles
        /// <summary>
        /// Created in GetLineMesh rather than in the constructor, so updateBuffers depends on
        /// CreateMeshData having run first.
        /// </summary>
        private List<Vector3> LinePositionVboData; //line
        private List<Vector4> LineColorVBOData;


        /// <summary>
        /// Holds one ESTesselationFace per region in build order: 0-5 are the faces (right, left,
        /// top, bottom, front, back), 6-17 the edges and 18-25 the corners. Each records the first
        /// and last position of its indices in the triangle index buffer.
        /// </summary>
        private List<ESTesselationFace> m_FaceArray;

        /// <summary>
        /// Set in SetMatrices to the front rotation followed by the caller's MVP matrix; all three
        /// draw paths upload it.
        /// </summary>
        private Matrix4 m_RotationMatrix = new Matrix4();
        /// <summary>
        /// Fixed at construction and applied ahead of the MVP matrix on every SetMatrices call.
        /// </summary>
        private Matrix4 m_frontRotateMatrix = new Matrix4();

        private Matrix4 m_NormalMatrix;
        private DRARINIXArrow3D Arrow;
        private CCECSysText CSysText;
        /// <summary>
        /// pmiShader must be a DRARINIXWorldAxesShader. The "as" cast otherwise leaves m_DiceShader
        /// null, and CreateBuffers then calls LoadTexture on it. The dictionaries must exist before
        /// CreateBuffers fills them, which is why they are created first.
        /// </summary>
        public CSysDice(ICCEShader pmiShader, ICCEShader CsysLineShader, Matrix4 FrontRotateMat)
        {
            m_DiceShader = pmiShader as DRARINIXWorldAxesShader;
            m_ColorLineShader = CsysLineShader as DRARINIXColorLineShader;
            m_RotationMatrix = Matrix4.Identity;
            m_NormalMatrix = Matrix4.Identity;
            positionVboData = new List<Vector3>();
            m_FaceArray = new List<ESTesselationFace>();
            indicesVboData = new List<int>();
            m_SortedVertices = new Dictionary<int, CoreProfileUtility.VertexData>();
            m_EntityIdPickBufferIndex = new Dictionary<int, int>();
            // The capacity of 26 matches the six faces, twelve edges and eight corners that the
            // Get*Mesh methods register.
            m_FaceOriginalIds = new Dictionary<int, int>(26);
            m_frontRotateMatrix = FrontRotateMat;
            Arrow = new DRARINIXArrow3D(m_DiceShader);
            CSysText = new CCECSysText(m_DiceShader, XAxisColor, YAxisColor, ZAxisColor);
            // Arrow and CSysText take m_DiceShader, so they are built after the shader fields are
            // set; CreateBuffers then generates the arrow's buffers.
            SetUpProperties();
            CreateBuffers();
        }
        /// <summary>
        /// Sets only the arrow's own colour; the per-axis colours reach the shader's instance
        /// buffer in SetMatrices.
        /// </summary>
        private void SetUpProperties()
        {
            Arrow.ArrowColor = Color.Red;
        }
        /// <summary>
        /// Delegates to ClearBuffers, which deletes the GL buffers and VAOs and disposes the arrow.
        /// </summary>
        public void Dispose()
        {
            ClearBuffers();
        }
        /// <summary>
        /// Scales the cube, the arrows and the text label position from one input. For dSize
        /// 0.0004, size becomes 0.8 (cube half-extent 0.4), ArrowRadius 0.03, ArrowHeight 0.64 and
        /// LocationValue 0.0006 / 0.0004 = 1.5.
        /// </summary>
        public void SetCSysSize(double dSize)
        {
            if (this.size != (float)dSize)
            {
                this.size = (float)(dSize * 2000);
                // Must follow the size assignment, because updateBuffers multiplies every position
                // by the current size.
                updateBuffers();
                Arrow.ArrowRadius = dSize * 100 * 0.75;
                Arrow.ArrowHeight = dSize * 1000 * 1.6;
                CSysText.LocationValue = (dSize * 1.5) /.0004;
                // The text data is rebuilt after LocationValue changes so the labels move with the
                // resized arrows.
                CSysText.SetupTextData(true);
            }
        }
        /// <summary>
        /// Call this before the draw methods each time the view changes. The arrow instance buffer
        /// is only filled here, and the cube is drawn with the matrix it stores.
        /// </summary>
        public void SetMatrices(Matrix4 mvpMatrix, Matrix4 normalMatrix, Vector4 viewPort)
        {
            // OpenTK matrices act on row vectors, so in this product the front rotation is applied
            // before the MVP transform.
            m_RotationMatrix = m_frontRotateMatrix * mvpMatrix;
            m_NormalMatrix = normalMatrix;
            List<Matrix4> arrowMatrixList = new List<Matrix4>();
            List<Vector4> arrowColorList = new List<Vector4>();
            // Moves the arrow origin to -0.46 * size on each axis, 0.04 * size inside the cube's
            // (-,-,-) corner at -0.5 * size. With size 0.8 the origin is at -0.368 against a
            // corner at -0.4.
            Matrix4 trasMat = Matrix4.CreateTranslation(-0.46f * size, -0.46f * size, -0.46f * size) * mvpMatrix;
            // A +90° turn about Y maps +Z onto +X, and the -90° turn about X on the next line maps
            // +Z onto +Y. The third instance uses trasMat unrotated for the Z axis.
            Matrix4 XAxisMat = Matrix4.CreateRotationY((float)Math.PI / 2) * trasMat;
            Matrix4 YAxisMat = Matrix4.CreateRotationX((float)-Math.PI / 2) * trasMat;
            arrowMatrixList.Add(XAxisMat);
            arrowMatrixList.Add(YAxisMat);
            arrowMatrixList.Add(trasMat);

            arrowColorList.Add(XAxisColor);
            arrowColorList.Add(YAxisColor);
            arrowColorList.Add(ZAxisColor);

            // Both lists must stay parallel: instance k uses matrix k with colour k, in X, Y, Z
            // order.
            m_DiceShader.ReCreateInstancePropertiesBuffer(arrowMatrixList, arrowColorList);
            // The text gets the same translated matrix as the Z arrow, so the labels share the
            // arrows' origin.
            CSysText.SetModelViewMatrix(trasMat);
            CSysText.SetViewPort(viewPort);
            CSysText.SetNormalMatrix(normalMatrix);
        }
        /// <summary>
        /// Index follows the build order of m_FaceArray, so 0-5 are faces, 6-17 edges and 18-25
        /// corners. The List indexer throws ArgumentOutOfRangeException outside that range, and for
        /// any index once ClearBuffers has emptied the list.
        /// </summary>
        public UnifiedInterop.TesselationFace GetTesselatedFaceAt(int Index)
        {
            if (m_FaceArray != null)
            {
                return m_FaceArray[Index].Clone2();
            }
            else
            {
                return new UnifiedInterop.TesselationFace();
            }
        }
        /// <summary>
        /// Returns the stored list itself, so changes a caller makes also affect
        /// GetTesselatedFaceAt.
        /// </summary>
        public List<ESTesselationFace> GetFaceArray()
        {
            if (m_FaceArray != null)
            {
                return m_FaceArray;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Draws in a fixed order: the instanced arrows in axes mode, then the region triangles in
        /// faces mode, then the outline in cube mode, then the text and sphere. If the shader fails
        /// to activate, none of these, including the text, is drawn.
        /// </summary>
        public void DrawCSys()
        {
            if (((DRARINIXShaderProgram)m_DiceShader).ActivateShader() == false)
            {
                return;
            }
            // Uploads the matrices stored by SetMatrices; before the first SetMatrices call these
            // are identity.
            m_DiceShader.UpdateMatrixBuffer(m_RotationMatrix, m_NormalMatrix);
            m_DiceShader.SetDrawMode(DiceDrawMode.DrawAxes);
            Arrow.DrawArrow();
            m_DiceShader.SetDrawMode(DiceDrawMode.DrawFaces);
            m_DiceShader.BindUniformBuffers();
            CoreProfileUtility.DrawElements(m_CubeTriangleVao, PrimitiveType.Triangles);

            m_DiceShader.SetDrawMode(DiceDrawMode.DrawCube);
            // The line VAO's 16 indices trace all twelve edges in one strip.
            CoreProfileUtility.DrawElements(m_LineVao, PrimitiveType.LineStrip);
            CSysText.DrawTextAndSphere();
            mvpmatList.Clear();
        }

        /// <summary>
        /// Redraws one region in highlight mode with the same matrices as DrawCSys. The int value
        /// of pickedFace is the key under which each Get*Mesh stored its index range in
        /// m_EntityIndexDetails, so only the 26 built DiceEntity values have a range to draw.
        /// </summary>
        public void DrawHighlightedFace(DiceEntity pickedFace)
        {
            if (((DRARINIXShaderProgram)m_DiceShader).ActivateShader() == false)
            {
                return;
            }
            m_DiceShader.UpdateMatrixBuffer(m_RotationMatrix, m_NormalMatrix);
            m_DiceShader.SetDrawMode(DiceDrawMode.DrawHighlightedFace);
            m_DiceShader.BindUniformBuffers();
            DrawEntity((int)pickedFace);
        }

        /// <summary>
        /// Draws the cube faces for picking: each vertex carries its DiceEntity, which the picking
        /// shader writes out as the colour that its GetPickedEntities reads back.
        /// </summary>
        public void DrawForPick(ICCEPickShader pickShader)
        {
            // Returns without drawing for a shader of another type or one that fails to activate.
            // The matrices are the same as in DrawCSys, so picked pixels line up with the visible
            // cube. Only the region triangles are drawn, so the arrows, outline and text cannot be
            // picked.
            DRARINIXWorldAxesPickingShader pickingShader = pickShader as DRARINIXWorldAxesPickingShader;
            if (pickingShader == null || pickingShader.ActivateProgram() == false)
            {
                return;
            }
            pickingShader.UpdateMatrixBuffer(m_RotationMatrix, m_NormalMatrix);
            pickingShader.BindUniformBuffers();
            CoreProfileUtility.DrawElements(m_CubeTriangleVao, PrimitiveType.Triangles);
        }

        /// <summary>
        /// Refills the CPU position lists at the current size and writes them into the existing
        /// buffer handles. No buffers or VAOs are created, and colours, normals and indices stay as
        /// uploaded. The lists are cleared first because getPositionVBOData appends to them.
        /// </summary>
        private void updateBuffers()
        {
            positionVboData.Clear();

            LinePositionVboData.Clear();
            getPositionVBOData();
            CoreProfileUtility.UpdateBuffer(positionVboData, m_DataVbo.m_iPositionVboHandle);

            CoreProfileUtility.UpdateBuffer(LinePositionVboData, m_LineDataVbo.m_iPositionVboHandle);
        }
        /// <summary>
        /// CreateMeshData must run first to fill the CPU data. GenerateVBOs uploads that data and
        /// clears the index lists, and GenerateVao needs the handles GenerateVBOs produced.
        /// </summary>
        private void CreateBuffers()
        {
            CreateMeshData();
            GenerateVBOs();
            GenerateVao();
            m_DiceShader.LoadTexture();
            Arrow.GenerateArrowBuffers();
        }

        /// <summary>
        /// Will Get the Position VBO List Data
        /// </summary>
        private void getPositionVBOData()
        {

            // Reads m_SortedVertices by key 0 to Count-1. The Get*Mesh methods keep those keys
            // contiguous by using the current Count as each new key. Positions are stored
            // unscaled, so multiplying here lets a resize start from the unit cube each time.
            for (int i = 0; i < m_SortedVertices.Count; i++)
            {
                Vector3 tempVertex = new Vector3(m_SortedVertices[i].Position);
                tempVertex *= size;
                positionVboData.Add(tempVertex);
            }
            // Walks EdgePositions three doubles at a time, giving one outline vertex per cube
            // corner.
            for (int i = 0; i < EdgePositions.Count(); i += 3)
            {
                Vector3 tempVertex = new Vector3((float)EdgePositions[i], (float)EdgePositions[i + 1], (float)EdgePositions[i + 2]);
                tempVertex *= size;
                LinePositionVboData.Add(tempVertex);
            }
        }
        /// <summary>
        /// Entities without their own entry use the entry stored under DiceEntity.CSYS. This class
        /// does not add that key itself, so the public dictionary must hold it, or the indexer
        /// throws KeyNotFoundException.
        /// </summary>
        public FaceAxisDetails getNormalForAFace(DiceEntity face)
        {
            if (mWorldAxesNormalDetails.ContainsKey(face))
            {
                return mWorldAxesNormalDetails[face];
            }
            return mWorldAxesNormalDetails[DiceEntity.CSYS];
        }

        /// <summary>
        /// Faces, then edges, then corners: this order fixes the vertex bases, the index ranges and
        /// the m_FaceArray positions described above. GetLineMesh creates the line lists before
        /// getPositionVBOData appends to them.
        /// </summary>
        private void CreateMeshData()
        {
            CreateFaceMeshData();
            CreateEdgeMeshData();
            CreateVertexMeshData();
            GetLineMesh(EdgePositions);
            getPositionVBOData();
        }
        /// <summary>
        /// Adds one LineColor entry per position so the colour buffer lines up with the positions.
        /// It also appends EdgeIndices to m_LineStripIndicesList, which GenerateVBOs uploads and
        /// then empties.
        /// </summary>
        private void GetLineMesh(double[] positions)
        {
            LinePositionVboData = new List<Vector3>();
            LineColorVBOData = new List<Vector4>();
            for (int i = 0; i < positions.Count(); i += 3)
            {
                Vector3 tempVertex = new Vector3((float)positions[i] * size, (float)positions[i + 1] * size, (float)positions[i + 2] * size);
                LinePositionVboData.Add(tempVertex);
                LineColorVBOData.Add(LineColor);
            }
            m_LineStripIndicesList.AddRange(EdgeIndices);
        }

        /// <summary>
        /// Uploads the vertex data from m_SortedVertices, then the triangle and line index buffers,
        /// then the pick buffer built from the same vertices.
        /// </summary>
        public void GenerateVBOs()
        {

            CreateDataVBO(m_SortedVertices);
            m_TriangleIndexHandle.m_iIndexHandle = CoreProfileUtility.GenerateIndexBuffer(indicesVboData);
            m_TriangleIndexHandle.bufferElementType = CoreProfileUtility.BufferDataType.Triangles;
            // The count is taken before the list is cleared; it is what DrawElements later uses.
            // After all 26 regions it is 36 + 144 + 144 = 324.
            m_TriangleIndexHandle.m_iIndicesCount = indicesVboData.Count;
            indicesVboData.Clear();
            CreateLineDataVBO();
            m_lineIndexHandle.m_iIndexHandle = CoreProfileUtility.GenerateIndexBuffer(m_LineStripIndicesList);
            m_lineIndexHandle.bufferElementType = CoreProfileUtility.BufferDataType.EdgeLineStrip;
            // 16 indices for the outline strip, again recorded before the list is emptied.
            m_lineIndexHandle.m_iIndicesCount = m_LineStripIndicesList.Count;
            m_LineStripIndicesList.Clear();
            CreatePickVBO(m_SortedVertices, false);

        }
        /// <summary>
        /// Each VAO pairs one data-handle set with its index handle. m_LineDataVbo is read here, so
        /// CreateLineDataVBO must already have replaced it.
        /// </summary>
        private void GenerateVao()
        {
            CoreProfileUtility.VboDetails CubeTriangleVAO = new CoreProfileUtility.VboDetails();
            CubeTriangleVAO.m_DataHandles = m_DataVbo;
            CubeTriangleVAO.m_IndexDetails = m_TriangleIndexHandle;
            CubeTriangleVAO.m_iIndicesCount = m_TriangleIndexHandle.m_iIndicesCount;
            m_CubeTriangleVao = CoreProfileUtility.CreateVAO(CubeTriangleVAO);
            VAOHANDLE.Add(m_CubeTriangleVao);
            CoreProfileUtility.VboDetails m_LineVAO = new CoreProfileUtility.VboDetails();
            m_LineVAO.m_DataHandles = m_LineDataVbo;
            m_LineVAO.m_IndexDetails = m_lineIndexHandle;
            m_LineVAO.m_iIndicesCount = m_lineIndexHandle.m_iIndicesCount;
            m_LineVao = CoreProfileUtility.CreateVAO(m_LineVAO);

        }
        /// <summary>
        /// Clear Buffer Data
        /// </summary>
        public void ClearBuffers()
        {
            // The ?. guards skip lists that were never created. GL buffers and VAOs are deleted by
            // their stored handles, and the arrow is disposed last.
            positionVboData?.Clear();
            CoreProfileUtility.DeleteBuffer(m_DataVbo);
            GL.DeleteVertexArray(m_CubeTriangleVao.vaoHandle);
            LinePositionVboData?.Clear();
            LineColorVBOData?.Clear();
            indicesVboData?.Clear();

            mvpmatList?.Clear();
            m_FaceArray?.Clear();
            mWorldAxesNormalDetails?.Clear();
            CoreProfileUtility.DeleteBuffer(m_LineDataVbo);
            GL.DeleteVertexArray(m_LineVao.vaoHandle);
            Arrow?.Dispose();
        }

        /// <summary>
        /// Replaces m_LineDataVbo with new position and colour buffers built from the parallel line
        /// lists. updateBuffers later writes into this position handle.
        /// </summary>
        protected void CreateLineDataVBO()
        {
            m_LineDataVbo = new CoreProfileUtility.DataBufferHandles();
            m_LineDataVbo.m_iPositionVboHandle = CoreProfileUtility.GenerateBuffer(LinePositionVboData);
            m_LineDataVbo.m_iColorBufferID = CoreProfileUtility.GenerateColorBuffer(LineColorVBOData);
        }
        /// <summary>
        /// goes for every of the six faces, creates a tesselated face
        /// </summary>
        private void CreateFaceMeshData()
        {
            // The order right, left, top, bottom, front, back gives vertex bases 0, 4, 8, 12, 16
            // and 20 and index starts 0, 6, 12, 18, 24 and 30. Dictionary.Add throws on a repeated
            // key, so this can run only once per instance.
            GetFaceMesh(rightPositions, new Vector3(1, 0, 0), RightFaceTexCoords, DiceEntity.RIGHT);
            FaceAxisDetails RightAxis = new FaceAxisDetails();
            RightAxis.NormalDir = new Vector3(1, 0, 0);
            RightAxis.VerticalDir = new Vector3(0, 1, 0);
            mWorldAxesNormalDetails.Add(DiceEntity.RIGHT, RightAxis);

            GetFaceMesh(LeftPositions, new Vector3(-1, 0, 0), LeftFaceTexCoords, DiceEntity.LEFT);
            FaceAxisDetails LeftAxis = new FaceAxisDetails();
            LeftAxis.NormalDir = new Vector3(-1, 0, 0);
            LeftAxis.VerticalDir = new Vector3(0, 1, 0);
            mWorldAxesNormalDetails.Add(DiceEntity.LEFT, LeftAxis);

            GetFaceMesh(TopPositions, new Vector3(0, 1, 0), TopFaceTexCoords, DiceEntity.TOP);
            FaceAxisDetails TopAxis = new FaceAxisDetails();
            TopAxis.NormalDir = new Vector3(0, 1, 0);
            // The up direction is the screen-up axis when this face is viewed head-on: -Z for the
            // top face and +Z for the bottom, while the four side faces use +Y.
            TopAxis.VerticalDir = new Vector3(0, 0, -1);
            mWorldAxesNormalDetails.Add(DiceEntity.TOP, TopAxis);


            GetFaceMesh(BottomPositions, new Vector3(0, -1, 0), BottomFaceTexCoords, DiceEntity.BOTTOM);
            FaceAxisDetails BottomAxis = new FaceAxisDetails();
            BottomAxis.NormalDir = new Vector3(0, -1, 0);
            BottomAxis.VerticalDir = new Vector3(0, 0, 1);
            mWorldAxesNormalDetails.Add(DiceEntity.BOTTOM, BottomAxis);


            GetFaceMesh(FrontPositions, new Vector3(0, 0, 1), FrontFaceTexCoords, DiceEntity.FRONT);
            FaceAxisDetails FrontAxis = new FaceAxisDetails();
            FrontAxis.NormalDir = new Vector3(0, 0, 1);
            FrontAxis.VerticalDir = new Vector3(0, 1, 0);
            mWorldAxesNormalDetails.Add(DiceEntity.FRONT, FrontAxis);


            GetFaceMesh(BackPositions, new Vector3(0, 0, -1), BackFaceTexCoords, DiceEntity.BACK);
            FaceAxisDetails BackAxis = new FaceAxisDetails();
            BackAxis.NormalDir = new Vector3(0, 0, -1);
            BackAxis.VerticalDir = new Vector3(0, 1, 0);
            mWorldAxesNormalDetails.Add(DiceEntity.BACK, BackAxis);
        }

        /// <summary>
        ///goes for every of the all twelve edges, creates a tesselated edge
        /// </summary>
        private void CreateEdgeMeshData()
        {
            // Each call passes the normals of its two quads in the order its array lists them.
            // NormalDir is the unnormalised sum of those two normals, for example (1,0,1) with
            // length √2. The first edge's vertices start at 24 and its indices at 36.
            GetEdgeCornerMesh(EdgeCorners1, new Vector3(0, 0, 1), new Vector3(1, 0, 0), DiceEntity.RIGHT_FRONT);
            FaceAxisDetails RightFrontAxis = new FaceAxisDetails();
            RightFrontAxis.NormalDir = new Vector3(1, 0, 1);
            RightFrontAxis.VerticalDir = new Vector3(0, 1, 0);
            mWorldAxesNormalDetails.Add(DiceEntity.RIGHT_FRONT, RightFrontAxis);


            GetEdgeCornerMesh(EdgeCorner2, new Vector3(-1, 0, 0), new Vector3(0, 0, 1), DiceEntity.LEFT_FRONT);
            FaceAxisDetails LeftFrontAxis = new FaceAxisDetails();
            LeftFrontAxis.NormalDir = new Vector3(-1, 0, 1);
            LeftFrontAxis.VerticalDir = new Vector3(0, 1, 0);
            mWorldAxesNormalDetails.Add(DiceEntity.LEFT_FRONT, LeftFrontAxis);

            GetEdgeCornerMesh(EdgeCorner3, new Vector3(1, 0, 0), new Vector3(0, 0, -1), DiceEntity.RIGHT_BACK);
            FaceAxisDetails RightBackAxis = new FaceAxisDetails();
            RightBackAxis.NormalDir = new Vector3(1, 0, -1);
            RightBackAxis.VerticalDir = new Vector3(0, 1, 0);
            mWorldAxesNormalDetails.Add(DiceEntity.RIGHT_BACK, RightBackAxis);

            GetEdgeCornerMesh(EdgeCorner4, new Vector3(0, 0, -1), new Vector3(-1, 0, 0), DiceEntity.LEFT_BACK);
            FaceAxisDetails LeftBackAxis = new FaceAxisDetails();
            LeftBackAxis.NormalDir = new Vector3(-1, 0, -1);
            LeftBackAxis.VerticalDir = new Vector3(0, 1, 0);
            mWorldAxesNormalDetails.Add(DiceEntity.LEFT_BACK, LeftBackAxis);


            // Edges that run along X use +X as their up direction, and edges that run along Z use
            // +Z, so each edge's up direction lies along the edge.
            GetEdgeCornerMesh(EdgeCorner5, new Vector3(0, 1, 0), new Vector3(0, 0, 1), DiceEntity.RIGHT_TOP);
            FaceAxisDetails RightTopAxis = new FaceAxisDetails();
            RightTopAxis.NormalDir = new Vector3(0, 1, 1);
            RightTopAxis.VerticalDir = new Vector3(1, 0, 0);
            mWorldAxesNormalDetails.Add(DiceEntity.RIGHT_TOP, RightTopAxis);

            GetEdgeCornerMesh(EdgeCorner6, new Vector3(0, 0, 1), new Vector3(0, -1, 0), DiceEntity.RIGHT_BOTTOM);
            FaceAxisDetails RightBottomAxis = new FaceAxisDetails();
            RightBottomAxis.NormalDir = new Vector3(0, -1, 1);
            RightBottomAxis.VerticalDir = new Vector3(1, 0, 0);
            mWorldAxesNormalDetails.Add(DiceEntity.RIGHT_BOTTOM, RightBottomAxis);

            GetEdgeCornerMesh(EdgeCorner7, new Vector3(0, 0, -1), new Vector3(0, 1, 0), DiceEntity.LEFT_TOP);
            FaceAxisDetails LeftTopAxis = new FaceAxisDetails();
            LeftTopAxis.NormalDir = new Vector3(0, 1, -1);
            LeftTopAxis.VerticalDir = new Vector3(1, 0, 0);
            mWorldAxesNormalDetails.Add(DiceEntity.LEFT_TOP, LeftTopAxis);

            GetEdgeCornerMesh(EdgeCorner8, new Vector3(0, -1, 0), new Vector3(0, 0, -1), DiceEntity.LEFT_BOTTOM);
            FaceAxisDetails LeftBottomAxis = new FaceAxisDetails();
            LeftBottomAxis.NormalDir = new Vector3(0, -1, -1);
            LeftBottomAxis.VerticalDir = new Vector3(1, 0, 0);
            mWorldAxesNormalDetails.Add(DiceEntity.LEFT_BOTTOM, LeftBottomAxis);


            GetEdgeCornerMesh(EdgeCorner9, new Vector3(1, 0, 0), new Vector3(0, 1, 0), DiceEntity.BACK_TOP);
            FaceAxisDetails BackTopAxis = new FaceAxisDetails();
            BackTopAxis.NormalDir = new Vector3(1, 1, 0);
            BackTopAxis.VerticalDir = new Vector3(0, 0, 1);
            mWorldAxesNormalDetails.Add(DiceEntity.BACK_TOP, BackTopAxis);

            GetEdgeCornerMesh(EdgeCorner10, new Vector3(0, 1, 0), new Vector3(-1, 0, 0), DiceEntity.FRONT_TOP);
            FaceAxisDetails FrontTopAxis = new FaceAxisDetails();
            FrontTopAxis.NormalDir = new Vector3(-1, 1, 0);
            FrontTopAxis.VerticalDir = new Vector3(0, 0, 1);
            mWorldAxesNormalDetails.Add(DiceEntity.FRONT_TOP, FrontTopAxis);

            GetEdgeCornerMesh(EdgeCorner11, new Vector3(0, -1, 0), new Vector3(1, 0, 0), DiceEntity.BACK_BOTTOM);
            FaceAxisDetails BackBottomAxis = new FaceAxisDetails();
            BackBottomAxis.NormalDir = new Vector3(1, -1, 0);
            BackBottomAxis.VerticalDir = new Vector3(0, 0, 1);
            mWorldAxesNormalDetails.Add(DiceEntity.BACK_BOTTOM, BackBottomAxis);

            GetEdgeCornerMesh(EdgeCorner12, new Vector3(-1, 0, 0), new Vector3(0, -1, 0), DiceEntity.FRONT_BOTTOM);
            FaceAxisDetails FrontBottomAxis = new FaceAxisDetails();
            FrontBottomAxis.NormalDir = new Vector3(-1, -1, 0);
            FrontBottomAxis.VerticalDir = new Vector3(0, 0, 1);
            mWorldAxesNormalDetails.Add(DiceEntity.FRONT_BOTTOM, FrontBottomAxis);
        }


        /// <summary>
        /// goes for every of the all eight vertices, creates a tesselated vertex
        /// </summary>
        private void CreateVertexMeshData()
        {
            // Corner vertices start at 24 + 12 × 8 = 120 and corner indices at 36 + 144 = 180.
            // NormalDir sums three face normals, and VerticalDir is kept perpendicular to it.
            // (0,1,0) minus its projection on (1,1,1) is (-1/3, 2/3, -1/3), which scaled by 3
            // gives (-1,2,-1).
            GetVertexCornerMesh(VertexCorners1, new Vector3(0, 0, 1), new Vector3(1, 0, 0), new Vector3(0, 1, 0), DiceEntity.RIGHT_FRONT_TOP);
            FaceAxisDetails RightFrontTopAxis = new FaceAxisDetails();
            RightFrontTopAxis.NormalDir = new Vector3(1, 1, 1);
            RightFrontTopAxis.VerticalDir = new Vector3(-1, 2, -1);
            mWorldAxesNormalDetails.Add(DiceEntity.RIGHT_FRONT_TOP, RightFrontTopAxis);



            GetVertexCornerMesh(VertexCorners2, new Vector3(1, 0, 0), new Vector3(0, 0, -1), new Vector3(0, 1, 0), DiceEntity.RIGHT_BACK_TOP);
            FaceAxisDetails RightBackTopAxis = new FaceAxisDetails();
            RightBackTopAxis.NormalDir = new Vector3(1, 1, -1);
            RightBackTopAxis.VerticalDir = new Vector3(-1, 2, 1);
            mWorldAxesNormalDetails.Add(DiceEntity.RIGHT_BACK_TOP, RightBackTopAxis);

            GetVertexCornerMesh(VertexCorners3, new Vector3(0, 0, -1), new Vector3(-1, 0, 0), new Vector3(0, 1, 0), DiceEntity.LEFT_BACK_TOP);
            FaceAxisDetails LeftBackTopAxis = new FaceAxisDetails();
            LeftBackTopAxis.NormalDir = new Vector3(-1, 1, -1);
            LeftBackTopAxis.VerticalDir = new Vector3(1, 2, 1);
            mWorldAxesNormalDetails.Add(DiceEntity.LEFT_BACK_TOP, LeftBackTopAxis);


            GetVertexCornerMesh(VertexCorners4, new Vector3(-1, 0, 0), new Vector3(0, 0, 1), new Vector3(0, 1, 0), DiceEntity.LEFT_FRONT_TOP);
            FaceAxisDetails LeftFrontTopAxis = new FaceAxisDetails();
            LeftFrontTopAxis.NormalDir = new Vector3(-1, 1, 1);
            LeftFrontTopAxis.VerticalDir = new Vector3(1, 2, -1);
            mWorldAxesNormalDetails.Add(DiceEntity.LEFT_FRONT_TOP, LeftFrontTopAxis);


            GetVertexCornerMesh(VertexCorners5, new Vector3(1, 0, 0), new Vector3(0, 0, 1), new Vector3(0, -1, 0), DiceEntity.RIGHT_FRONT_BOTTOM);
            FaceAxisDetails RightFrontBottomAxis = new FaceAxisDetails();
            RightFrontBottomAxis.NormalDir = new Vector3(1, -1, 1);
            // The bottom corners use -2 in Y for the up direction. It is still perpendicular to
            // the normal: (-1,-2,-1)·(1,-1,1) = 0.
            RightFrontBottomAxis.VerticalDir = new Vector3(-1, -2, -1);
            mWorldAxesNormalDetails.Add(DiceEntity.RIGHT_FRONT_BOTTOM, RightFrontBottomAxis);

            GetVertexCornerMesh(VertexCorners6, new Vector3(0, 0, -1), new Vector3(1, 0, 0), new Vector3(0, -1, 0), DiceEntity.RIGHT_BACK_BOTTOM);
            FaceAxisDetails RightBackBottomAxis = new FaceAxisDetails();
            RightBackBottomAxis.NormalDir = new Vector3(1, -1, -1);
            RightBackBottomAxis.VerticalDir = new Vector3(-1, -2, 1);
            mWorldAxesNormalDetails.Add(DiceEntity.RIGHT_BACK_BOTTOM, RightBackBottomAxis);

            GetVertexCornerMesh(VertexCorners7, new Vector3(-1, 0, 0), new Vector3(0, 0, -1), new Vector3(0, -1, 0), DiceEntity.LEFT_BACK_BOTTOM);
            FaceAxisDetails LeftBackBottomAxis = new FaceAxisDetails();
            LeftBackBottomAxis.NormalDir = new Vector3(-1, -1, -1);
            LeftBackBottomAxis.VerticalDir = new Vector3(1, -2, 1);
            mWorldAxesNormalDetails.Add(DiceEntity.LEFT_BACK_BOTTOM, LeftBackBottomAxis);

            GetVertexCornerMesh(VertexCorners8, new Vector3(0, 0, 1), new Vector3(-1, 0, 0), new Vector3(0, -1, 0), DiceEntity.LEFT_FRONT_BOTTOM);
            FaceAxisDetails LeftFrontBottomAxis = new FaceAxisDetails();
            LeftFrontBottomAxis.NormalDir = new Vector3(-1, -1, 1);
            LeftFrontBottomAxis.VerticalDir = new Vector3(1, -2, -1);
            mWorldAxesNormalDetails.Add(DiceEntity.LEFT_FRONT_BOTTOM, LeftFrontBottomAxis);
        }

        /// <summary>
        /// Generates INdexedMesh for Face
        /// triangles drawn with Triangle strips based on given indices rules, ADDED data to VBO STREAM
        /// </summary>
        /// <param name="positions"></param>
        /// <param name="faceNormal"></param>
        /// <param name="textureCoordinates"></param>
        /// <param name="FaceIndex"></param>
        private void GetFaceMesh(double[] positions, Vector3 faceNormal, double[] textureCoordinates, DiceEntity FaceIndex)
        {
            // StripStartIndex is the number of indices written so far, so each region owns a
            // contiguous slice of the triangle index buffer. indexCount is the vertex base for its
            // local indices. The new EntityId maps to the DiceEntity value in both id
            // dictionaries.
            ESTesselationFace m_TesselatedFace = new ESTesselationFace();
            m_TesselatedFace.StripStartIndex = indicesVboData.Count;
            int pickindex = (int)FaceIndex;
            int indexCount = m_SortedVertices.Count();
            Vector4 tempPointColor = cubeColor;
            int EntityId = UniqueIDGenerator.GetUniqueTag();
            m_FaceOriginalIds.Add(EntityId, pickindex);
            m_EntityIdPickBufferIndex.Add(EntityId, pickindex);
            CoreProfileUtility.BufferIndexDetail IndDetails = new CoreProfileUtility.BufferIndexDetail();
            // Four vertices for a 12-value face array. A non-null textureCoordinates must hold two
            // values per vertex; when it is null, TextureCoord keeps its default.
            for (int i = 0; i < positions.Count() / 3; i++)
            {
                CoreProfileUtility.VertexData tempVertex = new CoreProfileUtility.VertexData();
                tempVertex.EntityId = EntityId;
                tempVertex.pickBufferIndex = pickindex; //index stored m_EntityIndexDetails dict, param: positionbufferindex
                tempVertex.Position = new Vector3((float)positions[i * 3 + 0], (float)positions[i * 3 + 1], (float)positions[i * 3 + 2]);
                tempVertex.Normal = faceNormal;
                tempVertex.Color = tempPointColor;
                if (textureCoordinates != null)
                {
                    tempVertex.TextureCoord = new Vector2((float)textureCoordinates[i * 2 + 0], (float)textureCoordinates[i * 2 + 1]);
                }
                tempVertex.pickBufferIndex = pickindex;
                tempVertex.bufferElementType = CoreProfileUtility.BufferDataType.Triangles;
                int count = m_SortedVertices.Count;
                // Using the current Count as the key keeps the keys 0 to n-1, which
                // getPositionVBOData relies on.
                m_SortedVertices.Add(count, tempVertex);
            }
            // Records this region's start offset and its 6 indices; the range is stored under
            // pickindex in m_EntityIndexDetails.
            CoreProfileUtility.IndexParams varIndexParam = new CoreProfileUtility.IndexParams(m_TesselatedFace.StripStartIndex,m_TesselatedFace.StripStartIndex,indices.Count());
            AddToIndexDetailList(ref IndDetails, CoreProfileUtility.BufferDataType.Triangles, varIndexParam);
            
            // For the left face, added second with base 4, this writes 4,5,6,5,7,6.
            foreach (int index in indices)
            {
                indicesVboData.Add(index + indexCount);
            }
            // The end index is inclusive: the right face spans indices 0 to 5.
            m_TesselatedFace.StripEndIndex = indicesVboData.Count - 1;
            m_EntityIndexDetails.Add(pickindex, IndDetails);
            m_FaceArray.Add(m_TesselatedFace);
        }

        /// <summary>
        /// Generates INdexedMesh for Edge
        /// triangles drawn with Triangle strips based on given indices rules, ADDED data to VBO STREAM
        /// </summary>
        /// <param name="positions"></param>
        /// <param name="faceNormal1"></param>
        /// <param name="faceNormal2"></param>
        /// <param name="FaceIndex"></param>
        private void GetEdgeCornerMesh(double[] positions, Vector3 faceNormal1, Vector3 faceNormal2, DiceEntity FaceIndex)
        {
            // Same bookkeeping as GetFaceMesh but with eight vertices and two quads. Twelve edges
            // add 96 vertices and 144 indices in all.
            ESTesselationFace m_TesselatedFace = new ESTesselationFace();
            m_TesselatedFace.StripStartIndex = indicesVboData.Count;
            int pickindex = (int)FaceIndex;
            int indexCount = m_SortedVertices.Count();
            int EntityId = UniqueIDGenerator.GetUniqueTag();
            m_FaceOriginalIds.Add(EntityId, pickindex);
            m_EntityIdPickBufferIndex.Add(EntityId, pickindex);
            CoreProfileUtility.BufferIndexDetail IndDetails = new CoreProfileUtility.BufferIndexDetail();
            Vector4 tempPointColor = EdgeColor;
            for (int i = 0; i < positions.Count(); i += 3)
            {

                CoreProfileUtility.VertexData tempVertex = new CoreProfileUtility.VertexData();

                tempVertex.EntityId = EntityId;
                tempVertex.pickBufferIndex = pickindex;
                tempVertex.Position = new Vector3((float)positions[i], (float)positions[i + 1], (float)positions[i + 2]);
                // A coordinate far outside the 0 to 1 atlas range used by the face squares.
                tempVertex.TextureCoord = new Vector2(-9999, -9999);
                tempVertex.Color = tempPointColor;
                tempVertex.pickBufferIndex = pickindex;
                tempVertex.bufferElementType = CoreProfileUtility.BufferDataType.Triangles;
                // i is an offset into the double array, so for 24 values i < 12 selects the first
                // four vertices (the first quad) for faceNormal1.
                if (i < positions.Count() / 2)
                {
                    tempVertex.Normal = faceNormal1;
                }
                else
                {
                    tempVertex.Normal = faceNormal2;
                }
                int count = m_SortedVertices.Count;
                m_SortedVertices.Add(count, tempVertex);
            }

            CoreProfileUtility.IndexParams varIndexParam = new CoreProfileUtility.IndexParams(m_TesselatedFace.StripStartIndex,m_TesselatedFace.StripStartIndex,twoFaceIndices.Count());
            AddToIndexDetailList(ref IndDetails, CoreProfileUtility.BufferDataType.Triangles, varIndexParam);
            // For the first edge, with base 24, this writes 24,25,26,25,27,26,30,31,28,31,29,28.
            foreach (int index in twoFaceIndices)
            {
                indicesVboData.Add(index + indexCount);
            }
            // The first edge spans indices 36 to 47 of the triangle buffer.
            m_TesselatedFace.StripEndIndex = indicesVboData.Count - 1;
            m_EntityIndexDetails.Add(pickindex, IndDetails);
            m_FaceArray.Add(m_TesselatedFace);
        }


        /// <summary>
        /// Generates INdexedMesh for Vertex
        /// triangles drawn with Triangle strips based on given indices rules, ADDED data to VBO STREAM
        /// </summary>
        /// <param name="positions"></param>
        /// <param name="faceNormal1"></param>
        /// <param name="faceNormal2"></param>
        /// <param name="faceNormal3"></param>
        /// <param name="FaceIndex"></param>
        private void GetVertexCornerMesh(double[] positions, Vector3 faceNormal1, Vector3 faceNormal2, Vector3 faceNormal3, DiceEntity FaceIndex)
        {
            // Same bookkeeping with twelve vertices and three quads; eight corners bring the total
            // to 216 vertices.
            ESTesselationFace m_TesselatedFace = new ESTesselationFace();
            m_TesselatedFace.StripStartIndex = indicesVboData.Count;
            int pickindex = (int)FaceIndex;
            int indexCount = m_SortedVertices.Count();
            int EntityId = UniqueIDGenerator.GetUniqueTag();
            m_FaceOriginalIds.Add(EntityId, pickindex);
            m_EntityIdPickBufferIndex.Add(EntityId, pickindex);
            CoreProfileUtility.BufferIndexDetail IndDetails = new CoreProfileUtility.BufferIndexDetail();
            Vector4 tempPointColor = VertexColor;
            for (int i = 0; i < positions.Count(); i += 3)
            {
                CoreProfileUtility.VertexData tempVertex = new CoreProfileUtility.VertexData();

                tempVertex.EntityId = EntityId;
                tempVertex.pickBufferIndex = pickindex;
                tempVertex.Position = new Vector3((float)positions[i], (float)positions[i + 1], (float)positions[i + 2]);
                tempVertex.TextureCoord = new Vector2(-9999, -9999);
                tempVertex.Color = tempPointColor;
                tempVertex.pickBufferIndex = pickindex;
                tempVertex.bufferElementType = CoreProfileUtility.BufferDataType.Triangles;
                // With 36 values, i below 12, below 24 and the rest select vertices 0-3, 4-7 and
                // 8-11, so each quad gets its own normal.
                if (i < positions.Count() / 3)
                {
                    tempVertex.Normal = faceNormal1;
                }
                else if (i < positions.Count() * 2 / 3)
                {
                    tempVertex.Normal = faceNormal2;
                }
                else
                {
                    tempVertex.Normal = faceNormal3;
                }
                int count = m_SortedVertices.Count;
                m_SortedVertices.Add(count, tempVertex);
            }

            // 18 indices per corner. The first corner, with vertex base 120, spans indices 180 to
            // 197.
            CoreProfileUtility.IndexParams varIndexParam = new CoreProfileUtility.IndexParams(m_TesselatedFace.StripStartIndex,m_TesselatedFace.StripStartIndex,threeFacesIndices.Count());
            AddToIndexDetailList(ref IndDetails, CoreProfileUtility.BufferDataType.Triangles, varIndexParam);
            foreach (int index in threeFacesIndices)
            {
                indicesVboData.Add(index + indexCount);
            }
            m_TesselatedFace.StripEndIndex = indicesVboData.Count - 1;
            m_EntityIndexDetails.Add(pickindex, IndDetails);
            m_FaceArray.Add(m_TesselatedFace);
        }
    }
}
