using System.Collections.Generic;
using DRARINIX.EnSuiteUIUtility;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using System.Reflection;
using DRARINIX.MathUtil;

namespace DRARINIX.CoreProfileDisplayUtility
{
    /// <summary>
    /// Picking Shader base class.
    /// picking has two porpuses :
    ///   1) to highlight right entity that are picked
    ///   2) to pick polygons, edges and vertex
    /// To implement selection, we first need to make fragment(3D object) pickable. To retrieve which fragment (3D object) user has clicked by mouse, the color buffer will be used.
    /// For this, each fragment can be encoded with unique color shader, then color buffer can be used to identify which fragment has been clicked.
    /// To implement this, create new rendering path, which render all the geometries with their unique colors. 
    /// pick unit is 4 byte wide i.e Uint
    /// </summary>
    public class DRARINIXColorPickingShader : DRARINIXPickShaderBase, ICCEPickShader, ICCEShader
    {

        /// <summary>
        /// Accessible to callers; this class never reads or writes it.
        /// </summary>
        public Dictionary<ShaderProgramCategory, ICCEShader> shaderAttrib;
        readonly string m_sVertexShader = "DRARINIX.CoreProfileDisplayUtility.Shaders.ColorPickingVertexShader.glsl";
        readonly string m_sFragShader = "DRARINIX.CoreProfileDisplayUtility.Shaders.ColorPickingFragmentShader.glsl";

        /// <summary>
        /// Per-object pick parameters: X holds the base offset into the pick data and Y holds the
        /// entity count (see SetObjectData).
        /// </summary>
        private DRARINIXUniformStructBuffer<CoreProfileUtility.GLVector4> m_PickOffsetParams;

        readonly string m_sPickOffsetParams = "PickOffsetParams";
        readonly string m_sPickType = "PickType";

        /// <summary>
        /// Constructor for picking shader
        /// </summary>
        /// <param name="iShaderProgramHandle"></param>
        /// <param name="m_ModelviewMatrix"></param>
        public DRARINIXColorPickingShader(int iShaderProgramHandle, OpenTK.Matrix4 m_ModelviewMatrix) : base(iShaderProgramHandle)
        {
            ShaderName = "DRARINIXColorPickingShader";
            Assembly _assembly = Assembly.GetExecutingAssembly();
            this.AddShaderFromResources(m_sVertexShader, ShaderType.VertexShader);
            this.AddShaderFromResources(m_sFragShader, ShaderType.FragmentShader);
            this.AddShaderAttributes();
            this.AddShaderUniforms();
        }

        private void AddShaderUniforms()
        {
            this.AddShaderUniforms(m_sPickType);

        }
        /// <summary>
        /// Call this function first before actual pick is activated
        /// </summary>
        /// <param name="currIndex"></param>
        private void SetUniformValues(ICCEUniformIndex currIndex)
        {
            SetPickCategory(CoreProfileUtility.SHADERPICKCATEGORY.GEOMETRY);

            Vector4 initUniqueId = new Vector4(0.0f, 0.0f, 0.0f, 1.0f);
            CoreProfileUtility.GLVector4 pickUniqueId = new CoreProfileUtility.GLVector4(initUniqueId);

            m_UniqueId = new DRARINIXUniformStructBuffer<CoreProfileUtility.GLVector4>(m_iShaderProgramHandle, "RefPickUniqueId", pickUniqueId, ref currIndex);
        }

        public void SetPickCategory(CoreProfileUtility.SHADERPICKCATEGORY value)
        {
            ActivateProgram();
            // The category enum is sent as a float, so the shader compares it against float
            // values.
            GL.Uniform1(GetUniformLocHandle(m_sPickType), (float)value);
        }

        /// <summary>
        /// Requires CreateShaderProgram to have run first, because m_UniqueId is created there.
        /// </summary>
        public void setReferenceUniqueID(OpenTK.Vector4 uniqueId)
        {
            ActivateProgram();
            CoreProfileUtility.GLVector4 iId = new CoreProfileUtility.GLVector4(uniqueId);
            m_UniqueId.BindBuffer();
            m_UniqueId.UniformData = iId;
        }

        public override bool ActivateProgram()
        {
            bool bActivate = base.ActivateProgram();
            if (m_PickOffsetParams != null)
            {
                m_PickOffsetParams.BindBuffer();
            }
            return bActivate;
        }
        public override void BindUniformBuffers()
        {
            base.BindUniformBuffers();
            if (m_PickOffsetParams != null)
            {
                m_PickOffsetParams.BindBuffer();
            }
            if (m_MVPTransMatBufferHandle != null)
            {
                m_MVPTransMatBufferHandle.BindBuffer();
            }
        }

        public override bool CreateShaderProgram(ref ICCEUniformIndex currIndex, ref CCEUBOCollection uboCollection)
        {
            // Pick buffers are created only when the base class reports that linking succeeded.
            bool bcreated = base.CreateShaderProgram(ref currIndex, ref uboCollection);  
            if (bcreated)
            {
                CoreProfileUtility.GLVector4 mInit = new CoreProfileUtility.GLVector4(0.0f);
                m_PickOffsetParams = new DRARINIXUniformStructBuffer<CoreProfileUtility.GLVector4>(m_iShaderProgramHandle, m_sPickOffsetParams, mInit, ref currIndex);

                SetUniformValues(currIndex);

                // The shared MVP block is attached last, after SetUniformValues has already used
                // currIndex for the id buffer.
                m_MVPTransMatBufferHandle = new CCEUBOHandle<CoreProfileUtility.ShaderMatrix>(m_iShaderProgramHandle, m_sMVPTransfMatrix, ref uboCollection.m_MVPTransMatUBO);
            }
            return bcreated;
        }

        /// <summary>
        /// Must be called for each object before it is drawn, so that entity ids in the shader
        /// resolve against that object's slice of the pick data.
        /// </summary>
        public void SetObjectData(ItemObjectGLDataInfo objData)
        {
            CoreProfileUtility.GLVector4 mPickOffsetValue = new CoreProfileUtility.GLVector4(0.0f);

            mPickOffsetValue.mVector.Y = objData.iEntityCount;
            mPickOffsetValue.mVector.X = objData.iPickDataBaseOffset;

            m_PickOffsetParams.UniformData = mPickOffsetValue;

        }

        /// <summary>
        /// Creates the texture handle; UpdatePickUniqueIdTextureHandle needs this to have been
        /// called first.
        /// </summary>
        public void SetUpPickUniqueIdTextureHandle(ref ICCEBufferObject<OpenTK.Vector4> PickUniqueIdTextureBuffer)
        {
            m_PickUniqueIdTextureHandle = new DRARINIXTextureStorageHandle<Vector4>(m_iShaderProgramHandle, m_sPickUniqueIdTexture, ref PickUniqueIdTextureBuffer, TextureUsageType.PICKING);
        }

        public void UpdatePickUniqueIdTextureHandle(ref ICCEBufferObject<OpenTK.Vector4> PickUniqueIdTextureBuffer)
        {
            m_PickUniqueIdTextureHandle.ReplaceDataBuffer(ref PickUniqueIdTextureBuffer);
        }



        /// <summary>
        /// Only matrixVal is uploaded; normalMatrix_in is not used by this shader. The call needs
        /// the MVP handle created in CreateShaderProgram.
        /// </summary>
        public void UpdateMatrixBuffer(OpenTK.Matrix4 matrixVal, OpenTK.Matrix4 normalMatrix_in)
        {
            CoreProfileUtility.ShaderMatrix modelViewMatLighting = new CoreProfileUtility.ShaderMatrix(true);
            modelViewMatLighting.mMatrix = matrixVal;
            //set the modelview matrix
            m_MVPTransMatBufferHandle.UBORef.UniformData = modelViewMatLighting;
        }

        public void ClearPickBuffers()
        {
            //nothing is going to happen here!
        }

        private void AddShaderAttributes()
        {
            this.AddShaderAttributes(m_sInPosition);
            this.AddShaderAttributes(m_sInEntityIdIndex);
        }



        /// <summary>
        /// Hides the base method with the same behavior: it only activates the shader.
        /// </summary>
        public void SetUpPickMode(OpenTK.Matrix4 modelViewMatrix)
        {
            ActivateShader();
        }



        /// <summary>
        /// Clears memory
        /// </summary>
        public override void DeleteShaders()
        {
            Dispose();
            base.DeleteShaders();
        }
        /// <summary>
        /// Disposes only the MVP handle. The pick offset and unique id buffers are not released
        /// here.
        /// </summary>
        private void Dispose()
        {
            if (this.m_MVPTransMatBufferHandle != null)
            {
                this.m_MVPTransMatBufferHandle.Dispose();
            }
        }
    }
}
