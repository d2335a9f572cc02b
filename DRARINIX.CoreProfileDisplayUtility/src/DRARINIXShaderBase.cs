/*
 * Declares the binding-point roles for texture-style buffers and the common base for the model and
 * picking shaders. After linking, CreateShaderProgram activates the program. It creates handles
 * for the MVP matrix, clip plane and data type blocks on UBOs from the passed collection, plus an
 * instance-offset uniform struct buffer that takes the next uniform index. The instance-property
 * texture is attached separately by SetUpInstancePropertiesTextureHandle and later swapped by
 * UpdateInstancePropertiesTextureHandle. Subclasses call the base CreateShaderProgram first and
 * chain BindUniformBuffers and Dispose back to it.
 */
using DRARINIX.EnSuiteUIUtility;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;

namespace DRARINIX.CoreProfileDisplayUtility
{
    /// <summary>
    /// Values count up from 0, so PICKING is 1, TEXTURE_0 is 2 and TEXTURE_6 is 8, matching the
    /// binding points noted on each entry.
    /// </summary>
    public enum TextureUsageType
    {
        // bind to binding point 0
        INSTANCEPROP = 0,

        // bind to binding point 1
        PICKING,

        // bind to binding points 2 to 8
        TEXTURE_0,
        TEXTURE_1,
        TEXTURE_2,
        TEXTURE_3,
        TEXTURE_4,
        TEXTURE_5,
        TEXTURE_6
    };

    public class DRARINIXShaderBase : DRARINIXShaderProgram, ICCEModelShaderBase
    {
        private readonly string m_sMVPTransfMatrix = "MVPTransfMatrix";
        private CCEUBOHandle<CoreProfileUtility.ShaderMatrix> m_MVPTransMatBufferHandle = null;

        private readonly string m_sClipPlaneStr = "ClipPlane";
        private CCEUBOHandle<CoreProfileUtility.ClipPlaneInfo> m_ClipPlaneInfo = null;

        // new texture buffer for instance properties
        private readonly string m_sInstancePropTexture = "InstancePropTexture";
        private DRARINIXTextureStorageHandle<Vector4> m_InstancePropTextureHandle = null;
        private readonly string m_sInstancePropArrayOffset = "InstanceBufferOffset";

        private DRARINIXUniformStructBuffer<CoreProfileUtility.InstanceBufferOffset> m_InstanceOffsetUniform = null;

        private readonly string m_sDataType = "DataType";
        private CCEUBOHandle<int> m_DataType = null;

        public DRARINIXShaderBase(int iShaderProgramHandle) : base(iShaderProgramHandle)
        {
   
        }


        public virtual bool CreateShaderProgram(ref ICCEUniformIndex currIndex, ref CCEUBOCollection UBOCollection)
        {
            // On a failed link every handle stays null, which BindUniformBuffers, Dispose and the
            // matrix setter tolerate.
            bool bRet = CreateAndLinkProgram();
            if (bRet == true)
            {
                // ActivateProgram is virtual, so a subclass override runs here. Any buffer binding
                // it does finds its own handles still null and skips them.
                ActivateProgram();

                m_MVPTransMatBufferHandle = new CCEUBOHandle<CoreProfileUtility.ShaderMatrix>(
                    m_iShaderProgramHandle, m_sMVPTransfMatrix, ref UBOCollection.m_MVPTransMatUBO);

                CoreProfileUtility.InstanceBufferOffset instancerData = new CoreProfileUtility.InstanceBufferOffset(true);
                // Starts from a default InstanceBufferOffset, which SetInstanceArrayOffsetUniform
                // later replaces.
                m_InstanceOffsetUniform = new DRARINIXUniformStructBuffer<CoreProfileUtility.InstanceBufferOffset>(m_iShaderProgramHandle,
                     m_sInstancePropArrayOffset, instancerData,ref currIndex);

                // create the UBO block
                m_ClipPlaneInfo = new CCEUBOHandle<CoreProfileUtility.ClipPlaneInfo>(m_iShaderProgramHandle,
                    m_sClipPlaneStr,ref UBOCollection.m_ClipPlaneUBO);

                m_DataType = new CCEUBOHandle<int>(m_iShaderProgramHandle, 
                    m_sDataType, ref UBOCollection.m_DataTypeUBO);
            }

            return bRet;
        }

        /// <summary>
        /// Must be called before UpdateInstancePropertiesTextureHandle, which dereferences the
        /// handle created here. The texture uses the INSTANCEPROP role, binding point 0.
        /// </summary>
        public void SetUpInstancePropertiesTextureHandle(ref ICCEBufferObject<Vector4> instanceTextureBuffer)
        {
            m_InstancePropTextureHandle =
                new DRARINIXTextureStorageHandle<Vector4>(m_iShaderProgramHandle, m_sInstancePropTexture,
                    ref instanceTextureBuffer, TextureUsageType.INSTANCEPROP);
        }

        public void UpdateInstancePropertiesTextureHandle(ref ICCEBufferObject<Vector4> instanceTextureBuffer)
        {
            // Keeps the same texture handle and only swaps the buffer behind it.
            m_InstancePropTextureHandle.ReplaceDataBuffer(ref instanceTextureBuffer);
        }

        /// <summary>
        /// Requires a successful CreateShaderProgram. For example, an offset of 40 is stored as
        /// mIndexcnt = 40 in the uniform struct.
        /// </summary>
        public void SetInstanceArrayOffsetUniform(int iOffset)
        {
            CoreProfileUtility.InstanceBufferOffset instancedata = new CoreProfileUtility.InstanceBufferOffset
            {
                mIndexcnt = iOffset
            };
             m_InstanceOffsetUniform.UniformData = instancedata;
        }
        #region ICCEShaderProgram Overrides 

        public override bool ActivateProgram()
        {
            return base.ActivateProgram();
        }

        public override void DeleteShaders()
        {
            // Dispose is virtual, so the most derived override releases its handles before the
            // base deletes the shader program.
            Dispose();
            base.DeleteShaders();
        }

        public virtual void Dispose()
        {
            if(m_MVPTransMatBufferHandle != null)
            {
                m_MVPTransMatBufferHandle.Dispose();
            }

            if(m_ClipPlaneInfo != null)
            {
                m_ClipPlaneInfo.Dispose();
            }

            if(m_InstanceOffsetUniform != null)
            {
                m_InstanceOffsetUniform.Dispose();
            }

            if(m_InstancePropTextureHandle != null)
            {
                m_InstancePropTextureHandle.Dispose();
            }

            if(m_DataType != null)
            {
                m_DataType.Dispose();
            }
        }
        #endregion ICCEShaderProgram Overrides

        #region ICCEShaderBase Overrides
        /// <summary>
        /// Write-only. Values set before a successful CreateShaderProgram are dropped because the
        /// handle is still null.
        /// </summary>
        public DRARINIX.MathUtil.EsTransfMatrix MVPTransfMatrix
        {
            set
            {
                UpdateMatrixBuffer(m_MVPTransMatBufferHandle, value);
            }
        }

        /// <summary>
        /// Protected so subclasses can push other matrices through their own handles; a null handle
        /// returns without doing anything.
        /// </summary>
        protected void UpdateMatrixBuffer(CCEUBOHandle<CoreProfileUtility.ShaderMatrix> matBuff, DRARINIX.MathUtil.EsTransfMatrix matrix)
        {
            if (matBuff == null)
            {
                return;
            }

            // The EsTransfMatrix is converted to an OpenTK Matrix4 and wrapped in a ShaderMatrix
            // before being stored as the UBO's data.
            Matrix4 matrixVal = CoreProfileUtility.ToMatrix4(matrix);
            CoreProfileUtility.ShaderMatrix MVPMatrix = new CoreProfileUtility.ShaderMatrix();
              MVPMatrix.mMatrix = matrixVal;
               matBuff.UBORef.UniformData = MVPMatrix;
        }
        /// <summary>
        /// Binds in a fixed order and skips anything not yet created, including the instance
        /// texture when SetUpInstancePropertiesTextureHandle was never called.
        /// </summary>
        public virtual void BindUniformBuffers()
        {
            if (m_MVPTransMatBufferHandle != null)
            {
                m_MVPTransMatBufferHandle.BindBuffer();
            }

            if (m_ClipPlaneInfo != null)
            {
                m_ClipPlaneInfo.BindBuffer();
            }

            if (m_InstanceOffsetUniform != null)
            {
                m_InstanceOffsetUniform.BindBuffer();
            }

            if (m_InstancePropTextureHandle != null)
            {
                m_InstancePropTextureHandle.BindBuffer();
            }

            if(m_DataType != null)
            {
                m_DataType.BindBuffer();
            }

        }
        #endregion ICCEShaderBase Overrides
    }
}
