/*
 * Builds the GL program used for PMI drawing from the two embedded GLSL resources and registers
 * the in_position and in_vertexcolor attributes when it is constructed. CreateShaderProgram must
 * be called next. It links the program and, on success, creates a matrix handle on the
 * collection's m_MVPCSysMatUBO and a colour uniform struct buffer that takes the next uniform
 * index from currIndex. SetColor and UpdateMatrixBuffer change those buffers' data,
 * BindUniformBuffers binds them before drawing, and DeleteShaders releases them ahead of the base
 * program.
 */
using System.Drawing;
using System.Reflection;
using DRARINIX.EnSuiteUIUtility;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using static DRARINIX.CoreProfileDisplayUtility.CoreProfileUtility;

namespace DRARINIX.CoreProfileDisplayUtility
{
    public class CCEPMIShader: DRARINIXShaderProgram
    {
        #region UBO Property 
        protected CCEUBOHandle<ShaderMatrix> m_MVPTransMatBufferHandle = null;
        #endregion

        private DRARINIXUniformStructBuffer<CoreProfileUtility.GLVector4> m_PmiColor;
        private readonly string m_sVertexShader = "DRARINIX.CoreProfileDisplayUtility.Shaders.PMIVertexShader.glsl";
        private readonly string m_sFragShader = "DRARINIX.CoreProfileDisplayUtility.Shaders.PMIFragmentShader.glsl";
        private readonly string m_sInPosition = "in_position";
        private readonly string m_sInPmiColor = "in_pmiColor";
        private readonly string m_sInVertexColor = "in_vertexcolor";
        private readonly string m_sMVPTransfMatrix = "MVPTransfPMIMatrix";

        public CCEPMIShader(int iShaderProgramHandle): base(iShaderProgramHandle)
        {
            ShaderName = "CCEPMIShader";
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            AddShaderFromResources(m_sVertexShader, ShaderType.VertexShader);
            AddShaderFromResources(m_sFragShader, ShaderType.FragmentShader);
            AddShaderAttributes();
        }

        public bool CreateShaderProgram(ref ICCEUniformIndex currIndex, ref CCEUBOCollection UBOCollection)
        {
            // Handles are only created when linking succeeds. On false both fields stay null,
            // which BindUniformBuffers and Dispose tolerate but SetColor and UpdateMatrixBuffer do
            // not.
            bool bRet = CreateAndLinkProgram();
            if (bRet == true)
            {
                ActivateProgram();

                m_MVPTransMatBufferHandle = new CCEUBOHandle<ShaderMatrix>(m_iShaderProgramHandle,
                    m_sMVPTransfMatrix, ref UBOCollection.m_MVPCSysMatUBO);
                GLVector4 init = new GLVector4(true);

                // The colour buffer starts from a default GLVector4 and is overwritten by each
                // SetColor call.
                m_PmiColor = new DRARINIXUniformStructBuffer<GLVector4>(m_iShaderProgramHandle, 
                    m_sInPmiColor,init,ref currIndex);
            }

            return bRet;
        }
        private void AddShaderAttributes()
        {
            AddShaderAttributes(m_sInPosition);
            AddShaderAttributes(m_sInVertexColor);
        }

        public void SetColor(Color pmiColor)
        {
            // Each channel is scaled from 0..255 to a 0..1 float, e.g. R 255 becomes 1.0 and R 128
            // about 0.502. Alpha is scaled the same way.
            Vector4 colorBuff = new Vector4((float)pmiColor.R / 255, (float)pmiColor.G / 255, (float)pmiColor.B / 255, (float)pmiColor.A / 255);
            GLVector4 colVec4 = new GLVector4(colorBuff);
            m_PmiColor.UniformData = colVec4;
        }

        public void BindUniformBuffers()
        {
            if (m_MVPTransMatBufferHandle != null)
            {
                m_MVPTransMatBufferHandle.BindBuffer();
            }

            if(m_PmiColor != null)
            {
                m_PmiColor.BindBuffer();
            }
        }


        /// <summary>
        /// Requires a prior successful CreateShaderProgram, since the matrix handle is dereferenced
        /// without a check.
        /// </summary>
        public void UpdateMatrixBuffer(Matrix4 matrixVal)
        {
            ShaderMatrix MVPMatrix = new ShaderMatrix(true);
            MVPMatrix.mMatrix = matrixVal;
            m_MVPTransMatBufferHandle.UBORef.UniformData = MVPMatrix;
        }

        public override void DeleteShaders()
        {
            // Buffer handles are released before the base deletes the shader objects, and the null
            // checks let this run even after a failed link.
            Dispose();
            base.DeleteShaders();
        }

        private void Dispose()
        {
            if (m_MVPTransMatBufferHandle != null)
            {
                m_MVPTransMatBufferHandle.Dispose();
            }

            if(m_PmiColor != null)
            {
                m_PmiColor.Dispose();
            }
        }
    }
}
