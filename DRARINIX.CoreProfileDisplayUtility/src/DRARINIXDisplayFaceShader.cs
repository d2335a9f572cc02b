using OpenTK.Graphics.OpenGL;
using DRARINIX.EnSuiteUIUtility;
using OpenTK;
using DRARINIX.MathUtil;
using System;
using System.Reflection;
using static DRARINIX.CoreProfileDisplayUtility.CoreProfileUtility;

namespace DRARINIX.CoreProfileDisplayUtility
{
    /// <summary>
    /// Encapsulates shader for use in face display that enables rendering reference and constructed entities
    /// </summary>
    public class DRARINIXDisplayFaceShader : DRARINIXShaderProgram
    {

        #region Member Fields
        // Uniform buffer handles
        private CCEUBOHandle<ShaderMatrix> m_MVPTransMatBufferHandle;

        #endregion

        #region Private Fields
        // Attribute name strings
        private readonly string m_sInPosition = "in_position";
        // Uniform name strings
        private readonly string m_sMVPTransfMatrix = "MVPTransfMatrix";

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iShaderProgramHandle">identifier to provide access to shader program created</param>
        public DRARINIXDisplayFaceShader(Int32 iShaderProgramHandle)
            : base(iShaderProgramHandle)
        {
            ShaderName = "DRARINIXDisplayFaceShader";
            // EntryPoint
            Assembly thisInstance = Assembly.GetExecutingAssembly();
            // Vertex Shader source code
            AddShaderFromResources("DRARINIX.CoreProfileDisplayUtility.Shaders.DisplayVertexShader.glsl", ShaderType.VertexShader);
            // Fragment shader source code
            AddShaderFromResources("DRARINIX.CoreProfileDisplayUtility.Shaders.DisplayFragmentShader.glsl", ShaderType.FragmentShader);

            AddShaderAttributes();
            // Uniform names are registered before linking so GetUniformLocHandle can resolve them
            // afterwards.
            AddShaderUniforms();
        }

        void AddShaderUniforms()
        {
            AddShaderUniforms("is_ReferenceEntities");
        }

        void SetUniformValues()
        {
            ActivateProgram();
            // Starts with reference-entity rendering off (0.0).
            GL.Uniform1(GetUniformLocHandle("is_ReferenceEntities"), 0.0f);
        }

        //Set is ReferenceEntities to uniform location
        public void setIsReferenceEntities(float value)
        {
            // Activation is needed first because glUniform writes to the current program. As a
            // side effect this leaves the face program current.
            ActivateProgram();
            GL.Uniform1(GetUniformLocHandle("is_ReferenceEntities"), value);
        }
        /// <summary>
        /// Creates and links the shaders to the program
        /// </summary>
        /// <param name="UBOCollection">Collection of unifrom buffer objects</param>
        /// <returns></returns>
        public bool CreateShaderProgram(ref CCEUBOCollection UBOCollection)
        {
            bool bRetVal = CreateAndLinkProgram();
            if (bRetVal)
            {
                // Activates the program
                ActivateProgram();

                // Creates a new empty matrix4 as dummy to create a buffer. This will be updated later.
                m_MVPTransMatBufferHandle = new CCEUBOHandle<ShaderMatrix>(m_iShaderProgramHandle, m_sMVPTransfMatrix, ref UBOCollection.m_MVPTransMatUBO);
                // Runs after the UBO is created. The program is activated again inside it.
                SetUniformValues();
            }
            return bRetVal;
        }

        /// <summary>
        /// Adds vertex shader attribute variables
        /// </summary>
        private void AddShaderAttributes()
        {
            AddShaderAttributes(m_sInPosition);
        }

        /// <summary>
        /// Binds all the structure/uniform buffers
        /// </summary>
        public void BindUniformBuffers()
        {
            if (m_MVPTransMatBufferHandle != null)
            {
                m_MVPTransMatBufferHandle.BindBuffer();
            }
        }

        /// <summary>
        /// Updates the matrix value - unit matrix following Transformation matrix
        /// </summary>
        /// <param name="matrixVal">value to be affected on uniform matrix</param>
        public void UpdateMatrixBuffer(Matrix4 matrixVal)
        {
            //update m_MVPTransMatBuffer
            ShaderMatrix uniformMatrix = new ShaderMatrix(true);
            uniformMatrix.mMatrix = matrixVal;
            // Throws if CreateShaderProgram has not succeeded. The write lands in the shared
            // m_MVPTransMatUBO.
            m_MVPTransMatBufferHandle.UBORef.UniformData = uniformMatrix;
        }

        /// <summary>
        /// Delete all the shaders
        /// </summary>
        public override void DeleteShaders()
        {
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
        }
    }
}
