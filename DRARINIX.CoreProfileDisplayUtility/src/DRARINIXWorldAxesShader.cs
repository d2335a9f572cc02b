using OpenTK.Graphics.OpenGL;
using DRARINIX.EnSuiteUIUtility;
using OpenTK;
using DRARINIX.MathUtil;
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;
using static DRARINIX.CoreProfileDisplayUtility.CoreProfileUtility;

namespace DRARINIX.CoreProfileDisplayUtility
{
    /// <summary>
    /// Encapsulates the shader that draws the textured world axes
    /// </summary>
    public class DRARINIXWorldAxesShader : DRARINIXShaderProgram
    {

        #region Member Fields
        // Uniform buffer handles 
        protected CCEUBOHandle<ShaderMatrix> m_MVPTransMatBufferHandle;
        /// <summary>
        /// Normal matrix for lighting, taken from the shared m_NormalTransMatUBO.
        /// </summary>
        protected CCEUBOHandle<ShaderMatrix> m_NormMatBufferHandle;
        DRARINIXUniformStructBuffer<GLVector4> m_PmiColor;
        DRARINIXUniformStructBuffer<Int32> m_DrawMode;
        DRARINIXUniformStructBuffer<Int32> m_TextureSampler;
        /// <summary>
        /// Created only by LoadTexture. BindUniformBuffers dereferences it, so LoadTexture must run
        /// first.
        /// </summary>
        DRARINIXTexture2D mTextureImage2D;

        // Instance UBO property
        DRARINIXUniformStructBufferArray<ArrowProperties> m_ArrowPropArrBuff;
        /// <summary>
        /// Binding index taken once for the arrow buffer and kept by each recreated buffer.
        /// </summary>
        Int32 m_iArrowPropBufferIndex;

        // OpticalProperties UBO Array
        CCEUBOArrayHandle<OpticalProperties> m_OpticalPropArrBuff;

        CCEUBOHandle<GLVector4> m_GlobalAmbient;
        CCEUBOHandle<GLVector4> m_LightIntensity;
        String mTextureImagePath;
        /// <summary>
        /// Never assigned here, so it stays 0. Deleting texture name 0 is ignored by OpenGL.
        /// </summary>
        Int32 mTextureHandle;
        Bitmap bitmap;
        Int32 samplerUniformHandle;
        #endregion

        #region Private Fields
        // Shader resource names
        private readonly string m_sVertexShader = "DRARINIX.CoreProfileDisplayUtility.Shaders.WorldAxesVertexShader.glsl";
        private readonly string m_sFragShader = "DRARINIX.CoreProfileDisplayUtility.Shaders.WorldAxesFragmentShader.glsl";

        // Attribute name strings
        private readonly string m_sInPosition = "in_position";
        private readonly string m_sInVertexColor = "in_vertexcolor";
        private readonly string m_sTexCoord = "in_texCoord";
        private readonly string m_sDrawMode = "DrawMode";
        private readonly string m_sTextureSampler = "textureSampler";

        // Uniform name strings
        private readonly string m_sInNormal = "in_normal";
        private readonly string m_sMVPTransfMatrix = "MVPTransfPMIMatrix";
        private readonly string m_sNormTransfMatrix = "NormalTransfPMIMatrix";

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iShaderProgramHandle"></param>
        public DRARINIXWorldAxesShader(Int32 iShaderProgramHandle)
            : base(iShaderProgramHandle)
        {
            ShaderName = "DRARINIXWorldAxesShader";
            // EntryPoint
            Assembly thisInstance = Assembly.GetExecutingAssembly();
            //Vertex Shader source code
            AddShaderFromResources(m_sVertexShader, ShaderType.VertexShader);
            //Fragment shader source code
            AddShaderFromResources(m_sFragShader, ShaderType.FragmentShader);

            AddShaderAttributes();

            // The texture path depends on the executable's folder. A missing file shows up only
            // when LoadTexture runs.
            mTextureImagePath = System.IO.Path.Combine(Application.StartupPath, "Images", "Textures", "DiceTexture.png");
        }

        /// <summary>
        /// Creates and links the shaders to the program
        /// </summary>
        /// <param name="currIndex">Current texture index</param>
        /// <param name="UBOCollection">Collection of unifrom buffer objects</param>
        /// <returns></returns>
        public bool CreateShaderProgram(ref ICCEUniformIndex currIndex, ref CCEUBOCollection UBOCollection)
        {
            bool bRetVal = CreateAndLinkProgram();
            if (bRetVal)
            {
                // Activates the program
                ActivateProgram();

                // Creates a new empty matrix4 as dummy to create a buffer. This will be updated later.
                m_MVPTransMatBufferHandle = new CCEUBOHandle<ShaderMatrix>(m_iShaderProgramHandle, m_sMVPTransfMatrix, ref UBOCollection.m_MVPCSysMatUBO);
                m_NormMatBufferHandle = new CCEUBOHandle<ShaderMatrix>(m_iShaderProgramHandle, m_sNormTransfMatrix, ref UBOCollection.m_NormalTransMatUBO);

                // Structure buffer inputs
                GLVector4 defColor = new GLVector4(true);
                m_PmiColor = new DRARINIXUniformStructBuffer<GLVector4>(m_iShaderProgramHandle, "in_pmiColor", defColor, ref currIndex);
                // The draw mode defaults to 1 and is changed through SetDrawMode.
                m_DrawMode = new DRARINIXUniformStructBuffer<Int32>(m_iShaderProgramHandle, m_sDrawMode, 1, ref currIndex);
                // Three entries, one per axis arrow. The array length must match the Arrowuniform
                // array declared in the shader.
                ArrowProperties[] arrowArray = new ArrowProperties[3];
                m_iArrowPropBufferIndex = currIndex.GetNewIndex();
                m_ArrowPropArrBuff = new DRARINIXUniformStructBufferArray<ArrowProperties>(m_iShaderProgramHandle, "Arrowuniform", arrowArray, m_iArrowPropBufferIndex);

                // Sampler(2d handle) uniform handling
                samplerUniformHandle = GL.GetUniformLocation(m_iShaderProgramHandle, m_sTextureSampler);

                // Makes sure this program is current before the UBO handles below are created
                // against it.
                GL.UseProgram((int)m_iShaderProgramHandle);

                EsVector ambientLight = new EsVector(0.5, 0.5, 0.5);
                GLVector4 globalAmbientVector = new GLVector4(ambientLight);

                m_GlobalAmbient = new CCEUBOHandle<GLVector4>(m_iShaderProgramHandle, "GlobalAmbientLight", ref UBOCollection.m_GlobalAmbientUBO);

                GLVector4 lightIntensityVector = new GLVector4(true);
                m_LightIntensity = new CCEUBOHandle<GLVector4>(m_iShaderProgramHandle, "LightIntensity", ref UBOCollection.m_LightIntensityUBO);

                // OpticalProperties UBO Array
                OpticalProperties[] opticalProp = null;
                // opticalProp is filled here but is not passed to the handle below.
                CoreProfileUtility.InitializeMultipleLights(out opticalProp);
                m_OpticalPropArrBuff = new CCEUBOArrayHandle<OpticalProperties>(m_iShaderProgramHandle, "Light", ref UBOCollection.m_OpticalPropArrBuffUBO);
            }
            return bRetVal;
        }

        /// <summary>
        /// Texture that is being handled in single stage shader is created here
        /// </summary>
        public void LoadTexture()
        {
            // Loads the texture file; sets the unit and texture usage type...
             mTextureImage2D = new DRARINIXTexture2D(mTextureImagePath, TextureUnitHelper.GetTextureUnit(TextureUsageType.TEXTURE_0), TextureUsageType.TEXTURE_0);
        }

        /// <summary>
        /// Recreates the instanced properties buffer in single stage shader
        /// </summary>
        /// <param name="transfMatrixList">list of transformation matrices</param>
        /// <param name="colorList">list of colors</param>
        public void ReCreateInstancePropertiesBuffer(List<Matrix4> transfMatrixList, List<Vector4> colorList)
        {
            // Destroy earlier instance of the instance properties buffer
            if (m_ArrowPropArrBuff != null)
            {
                // The old buffer is released before it is replaced, so GL buffers do not pile up
                // on repeated calls.
                m_ArrowPropArrBuff.Dispose();
                m_ArrowPropArrBuff = null;
            }

            // There are always three slots. A list with more than three entries throws
            // IndexOutOfRangeException, and fewer entries leave the remaining slots zeroed.
            ArrowProperties[] newpropdata = new ArrowProperties[3];
            for (int i = 0; i < transfMatrixList.Count; i++)
            {
                newpropdata[i].transformationMat = transfMatrixList[i];
                // colorList must have at least as many entries as transfMatrixList.
                newpropdata[i].color = colorList[i];
            }

            m_ArrowPropArrBuff = new DRARINIXUniformStructBufferArray<ArrowProperties>(m_iShaderProgramHandle, "Arrowuniform", newpropdata, m_iArrowPropBufferIndex);
        }

        /// <summary>
        /// Sets the instance properties buffer against a single shader with no geometry
        /// </summary>
        /// <param name="transfMatrixList"></param>
        public void ReCreateInstancePropertiesBuffer(List<Matrix4> transfMatrixList)
        {
            if (m_ArrowPropArrBuff != null)
            {
                m_ArrowPropArrBuff.Dispose();
                m_ArrowPropArrBuff = null;
            }

            ArrowProperties[] newpropdata = new ArrowProperties[3];

            for (int i = 0; i < transfMatrixList.Count; i++)
            {
                newpropdata[i].transformationMat = transfMatrixList[i];
                // A colour of (-1, -1, -1, 1) is outside the normal colour range and marks arrows
                // that carry no colour of their own.
                newpropdata[i].color = new Vector4(-1, -1, -1, 1);
            }

            m_ArrowPropArrBuff = new DRARINIXUniformStructBufferArray<ArrowProperties>(m_iShaderProgramHandle, "Arrowuniform", newpropdata, m_iArrowPropBufferIndex);
        }

        /// <summary>
        /// Adds vertex shader attribute variables
        /// </summary>
        private void AddShaderAttributes()
        {
            AddShaderAttributes(m_sInPosition);
            AddShaderAttributes(m_sInVertexColor);
            AddShaderAttributes(m_sInNormal);
            AddShaderAttributes(m_sTexCoord);
        }

        /// <summary>
        /// set the PMI color to be used while drawing the model.
        /// </summary>
        /// <param name="pmiColor">Color of the PMI</param>
        public void SetColor(Vector4 pmiColor)
        {
            Vector4 vec4Color = new Vector4(pmiColor.X, pmiColor.Y, pmiColor.Z, pmiColor.W);
            GLVector4 uniformColor = new GLVector4(vec4Color);
            m_PmiColor.UniformData = uniformColor;
        }

        /// <summary>
        /// Set the draw mode on single stage shader
        /// </summary>
        /// <param name="value">Enumerated type that represents draw mode</param>
        public void SetDrawMode(DiceDrawMode value)
        {
            // The enum value is stored as an int, so the numbering of DiceDrawMode must match the
            // shader's DrawMode values.
            m_DrawMode.UniformData = (Int32)value;
        }

        /// <summary>
        /// Binds all the structure/uniform buffers
        /// </summary>
        public void BindUniformBuffers()
        {
            // Uniform Buffers
            if (m_MVPTransMatBufferHandle != null)
            {
                m_MVPTransMatBufferHandle.BindBuffer();
            }
            if (m_NormMatBufferHandle != null)
            {
                m_NormMatBufferHandle.BindBuffer();
            }
            if (m_PmiColor != null)
            {
                m_PmiColor.BindBuffer();
            }
            // Throws if LoadTexture has not run yet.
            mTextureImage2D.BindSampler(samplerUniformHandle);
            mTextureImage2D.BindTexture();

            // Structure buffers
            if (m_ArrowPropArrBuff != null)
            {
                m_ArrowPropArrBuff.BindBuffer();
            }
            if (m_DrawMode != null)
            {
                m_DrawMode.BindBuffer();
            }
            // OpticalProperties UBO Array
            if (m_OpticalPropArrBuff != null)
            {
                m_OpticalPropArrBuff.BindBuffer();
            }
            if (m_GlobalAmbient != null)
            {
                m_GlobalAmbient.BindBuffer();
            }
            if (m_LightIntensity != null)
            {
                m_LightIntensity.BindBuffer();
            }
        }

        /// <summary>
        /// Updates the matrix value - unit matrix following Transformation matrix
        /// </summary>
        /// <param name="matrixVal"></param>
        /// <param name="normalMatrix_in"></param>
        public void UpdateMatrixBuffer(Matrix4 matrixVal, Matrix4 normalMatrix_in)
        {
            ShaderMatrix uniformMatrix = new ShaderMatrix(true);
            uniformMatrix.mMatrix = matrixVal;
            // Both shared matrix UBOs are overwritten, which affects any other program that binds
            // m_MVPCSysMatUBO or m_NormalTransMatUBO.
            m_MVPTransMatBufferHandle.UBORef.UniformData = uniformMatrix;

            uniformMatrix = new ShaderMatrix(true);
            uniformMatrix.mMatrix = normalMatrix_in;
            m_NormMatBufferHandle.UBORef.UniformData = uniformMatrix;
        }

        /// <summary>
        /// Delete all the shaders
        /// </summary>
        public override void DeleteShaders()
        {
            // Buffers and the texture are released before the base deletes the program.
            Dispose();

            base.DeleteShaders();
        }

        /// <summary>
        /// Clears and deletes all the shaders in context
        /// </summary>
        private void Dispose()
        {
            if (m_MVPTransMatBufferHandle != null)
            {
                m_MVPTransMatBufferHandle.Dispose();
            }

            if (m_NormMatBufferHandle != null)
            {
                m_NormMatBufferHandle.Dispose();
            }

            if (m_PmiColor != null)
            {
                m_PmiColor.Dispose();
            }

            if (m_TextureSampler != null)
            {
                m_TextureSampler.Dispose();
            }

            GL.DeleteTextures(1, ref mTextureHandle);

            if (m_DrawMode != null)
            {
                m_DrawMode.Dispose();
            }

            if (m_ArrowPropArrBuff != null)
            {
                m_ArrowPropArrBuff.Dispose();
            }

            // OpticalProperties UBO Array
            if (m_OpticalPropArrBuff != null)
            {
                m_OpticalPropArrBuff.Dispose();
            }
            if (m_GlobalAmbient != null)
            {
                m_GlobalAmbient.Dispose();
            }
            if (m_LightIntensity != null)
            {
                m_LightIntensity.Dispose();
            }
        }
    }
}
