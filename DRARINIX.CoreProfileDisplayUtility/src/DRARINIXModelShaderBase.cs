/*
 * Extends the common shader base with a normal transform matrix block for lit models. The handle
 * is created only when linking succeeds and the collection provides m_NormalTransMatUBO. Binding
 * and disposal check it for null and otherwise just pass through to the base.
 */
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.CoreProfileDisplayUtility
{
    public class DRARINIXModelShaderBase : DRARINIXShaderBase
    {
        private readonly string m_sNormalTransfMatrix = "NormalTransfMatrix";
        private CCEUBOHandle<CoreProfileUtility.ShaderMatrix> m_NormalTransfMatrixBufferHandle = null;

        public DRARINIXModelShaderBase(int iShaderProgramHandle) : base(iShaderProgramHandle)
        {
        }

        public override bool CreateShaderProgram(ref ICCEUniformIndex currIndex, ref CCEUBOCollection uboCollection)
        {
            bool bRet = base.CreateShaderProgram(ref currIndex, ref uboCollection);
            // A null m_NormalTransMatUBO leaves the handle null, so shaders created with such a
            // collection run without a normal matrix block.
            if (bRet == true && uboCollection.m_NormalTransMatUBO != null)
            {
                m_NormalTransfMatrixBufferHandle = new CCEUBOHandle<CoreProfileUtility.ShaderMatrix>(m_iShaderProgramHandle,
                    m_sNormalTransfMatrix, ref uboCollection.m_NormalTransMatUBO);
            }

            return bRet;
        }

        public override void BindUniformBuffers()
        {
            base.BindUniformBuffers();
            if (m_NormalTransfMatrixBufferHandle != null)
            {
                m_NormalTransfMatrixBufferHandle.BindBuffer();
            }
        }

        /// <summary>
        /// The subclass handle is released before the base handles.
        /// </summary>
        public override void Dispose()
        {
            if (m_NormalTransfMatrixBufferHandle != null)
            {
                m_NormalTransfMatrixBufferHandle.Dispose();
            }
            base.Dispose();
        }
    }
}
