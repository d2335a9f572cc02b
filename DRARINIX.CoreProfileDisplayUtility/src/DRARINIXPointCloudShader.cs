using OpenTK.Graphics.OpenGL;
using DRARINIX.EnSuiteUIUtility;
using OpenTK;
using DRARINIX.MathUtil;
using System;
using System.Drawing;
using System.Reflection;
using static DRARINIX.CoreProfileDisplayUtility.CoreProfileUtility;

namespace DRARINIX.CoreProfileDisplayUtility
{
    /// <summary>
    /// Encapsulates the Point Mesh One stage shader that draws points without any geometry change
    /// </summary>
    public class DRARINIXPointCloudShader : DRARINIXShaderProgram
    {

        #region Member Fields
        // Uniform buffer handles 
        CCEUBOHandle<ShaderMatrix> m_MVPTransMatBufferHandle;
        /// <summary>
        /// Holds the RGBA point colour. It starts as opaque-less blue (Z = 1, others 0) until
        /// SetColor or SetRenderMode replaces it.
        /// </summary>
        DRARINIXUniformStructBuffer<GLVector4> m_PointColor;

        #endregion

        #region Private Fields
        // Shader resource names
        private readonly string m_sVertexShader = "DRARINIX.CoreProfileDisplayUtility.Shaders.PointCloudVertexShader.glsl";
        private readonly string m_sFragShader = "DRARINIX.CoreProfileDisplayUtility.Shaders.PointCloudFragmentShader.glsl";

        // Attribute name strings
        private readonly string m_sInPosition = "in_position";

        // Uniform name strings
        private readonly string m_sInPointColor = "in_PointColor";
        private readonly string m_sMVPTransfMatrix = "MVPTransfMatrix";

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iShaderProgramHandle"></param>
        public DRARINIXPointCloudShader(Int32 iShaderProgramHandle)
            : base(iShaderProgramHandle)
        {
            // ShaderName identifies this program; the base class uses it, so keep it unique among
            // the shader classes.
            ShaderName = "DRARINIXPointCloudShader";
            // EntryPoint
            Assembly thisInstance = Assembly.GetExecutingAssembly();
            //Vertex Shader source code
            AddShaderFromResources(m_sVertexShader, ShaderType.VertexShader);
            //Fragment shader source code
            AddShaderFromResources(m_sFragShader, ShaderType.FragmentShader);

            // Attributes are registered before linking, which happens later in
            // CreateShaderProgram.
            AddShaderAttributes();
        }

        /// <summary>
        /// Creates and kinks the shaders to the program
        /// </summary>
        /// <param name="currIndex"></param>
        /// <param name="UBOCollection"></param>
        /// <returns></returns>
        public bool CreateShaderProgram(ref ICCEUniformIndex currIndex, ref CCEUBOCollection UBOCollection)
        {
            // Buffers are created only when compile and link succeed. On false every handle stays
            // null, and the null checks in BindUniformBuffers and Dispose rely on that.
            bool bRetVal = CreateAndLinkProgram();
            if (bRetVal)
            {
                // Activates the program
                base.ActivateProgram();

                // Creates a new empty matrix4 as dummy to create a buffer. This will be updated later.
                m_MVPTransMatBufferHandle = new CCEUBOHandle<ShaderMatrix>(m_iShaderProgramHandle, m_sMVPTransfMatrix, ref UBOCollection.m_MVPTransMatUBO);

                // Structure buffer inputs
                GLVector4 defColor = new GLVector4(0.0f);
                // Default colour is (0, 0, 1, 0): blue with alpha 0 until a colour is set.
                defColor.mVector.Z = 1.0f;
                // The struct buffer takes its binding slot from currIndex, which is passed by ref
                // so the next shader gets the following slot.
                m_PointColor = new DRARINIXUniformStructBuffer<GLVector4>(m_iShaderProgramHandle, m_sInPointColor, defColor, ref currIndex);
            }
            // Callers must check this result; on false nothing else in this class has been set up.
            return bRetVal;
        }

        /// <summary>
        /// Activates the shader program 
        /// </summary>
        /// <returns>true on success</returns>
        public override bool ActivateProgram()
        {
            //Translate faces, and color the faces. 
            bool bIsResult = base.ActivateProgram();
            // The colour buffer is rebound on every activation, so a colour set through SetColor
            // reaches the program at the next ActivateProgram.
            BindUniformBuffers();
            return bIsResult;
        }

        /// <summary>
        /// Adds vertex shader attribute variables
        /// </summary>
        private void AddShaderAttributes()
        {
            AddShaderAttributes(m_sInPosition);
        }

        /// <summary>
        /// set the PMI color to be used while drawing the model.
        /// </summary>
        /// <param name="pmiColor">Color of the PMI</param>
        public void SetColor(Color pmiColor)
        {
            // Byte channels 0..255 become GL floats 0..1, for example R = 255 gives 1.0 and G =
            // 128 gives about 0.502.
            Vector4 vec4Color = new Vector4(pmiColor.R / 255.0f, pmiColor.G / 255.0f, pmiColor.B / 255.0f, pmiColor.A / 255.0f);
            GLVector4 uniformColor = new GLVector4(vec4Color);
            // This throws if CreateShaderProgram has not succeeded, because m_PointColor is still
            // null then.
            m_PointColor.UniformData = uniformColor;
        }

        /// <summary>
        /// Sets the render mode of the points
        /// </summary>
        /// <param name="mode">Draw mode type</param>
        public void SetRenderMode(DRAWCATEGORY mode)
        {
            // Deselected points draw red, selected points black, and every other category blue.
            switch (mode)
            {
                case DRAWCATEGORY.DESELECTED:
                    SetColor(Color.Red);//Set Red color
                    break;
                case DRAWCATEGORY.SELECTED:
                    SetColor(Color.Black);//set black color during selection
                    break;
                default:
                    SetColor(Color.Blue);//set blue as default color
                    break;
            }
        }

        /// <summary>
        /// Binds the structure buffers
        /// </summary>
        private void BindUniformBuffers()
        {
            if (m_PointColor != null)
            {
                m_PointColor.BindBuffer();
            }
        }

        public override void DeleteShaders()
        {
            // Buffers are released before the base deletes the program.
            Dispose();
            base.DeleteShaders();
        }

        public void Dispose()
        {
            if (m_MVPTransMatBufferHandle != null)
            {
                m_MVPTransMatBufferHandle.Dispose();
            }

            if (m_PointColor != null)
            {
                m_PointColor.Dispose();
            }
        }
    }
}
