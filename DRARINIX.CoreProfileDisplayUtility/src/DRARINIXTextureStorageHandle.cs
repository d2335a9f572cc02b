/*
 * Exposes a buffer object to a shader as a buffer texture. The constructor points a named sampler
 * uniform at a texture unit, creates a texture on that unit, attaches the buffer's storage read as
 * single 32-bit floats, and then registers with the buffer. ReplaceDataBuffer reattaches a
 * different buffer to the same texture, and Dispose deletes the texture and hands back the
 * registration.
 */
using System;
using OpenTK.Graphics.OpenGL;

namespace DRARINIX.CoreProfileDisplayUtility
{
    public class DRARINIXTextureStorageHandle<T> : ICCEBufferHandle<T> where T : struct
    {
        private int mTextureHandle;
        /// <summary>
        /// Holds the sampler's uniform location from GetUniformLocation; it is -1 when the name is
        /// not an active uniform, and GL ignores Uniform1 at -1.
        /// </summary>
        private int m_UniformBlockIndex;

        public int TextureUnitLocation
        {
            get { return mTextureUnitLocation; }
        }

        public int UniformBlockIndex
        {
            get { return m_UniformBlockIndex; }
            private set { m_UniformBlockIndex = value; }
        }

        private ICCEBufferObject<T> mUBORef;
        private TextureUsageType UsageType;
        private TextureUnit m_TextureUnit;
        private int mTextureUnitLocation;

        public ICCEBufferObject<T> UBORef
        {
            get { return mUBORef; }
            set { mUBORef = value; }
        }

        public TextureUnit TextureUnit
        {
            get { return m_TextureUnit; }
            set { m_TextureUnit = value; }
        }

        public DRARINIXTextureStorageHandle(Int32 pipelineProgHandle, string sSamplerTag, ref ICCEBufferObject<T> buffObject, TextureUsageType TexUnitUsage)
        {
            //Bind the Sampler to an Input Storage Block
            //1. Get the Block Index of the Sampler Unit
            string sSamplerBlockName = sSamplerTag;
            int orbitLineShaderHandle = pipelineProgHandle;
            UsageType = TexUnitUsage;
            TextureUnit = TextureUnitHelper.GetTextureUnit(TexUnitUsage);
            mTextureUnitLocation = TextureUnitHelper.GetTextureUnitLoc(TexUnitUsage);
            UniformBlockIndex = GL.GetUniformLocation(pipelineProgHandle, sSamplerBlockName);

            //2. Wait until the shader is bound to set stuffs
            GL.UseProgram(orbitLineShaderHandle);
            // Uniform1 acts on the current program, so UseProgram must come first; that program
            // stays current after the constructor returns.
            GL.Uniform1(UniformBlockIndex, TextureUnitLocation);
            mTextureHandle = GL.GenTexture();
            GL.ActiveTexture(TextureUnit);
            GL.BindTexture(TextureTarget.TextureBuffer, mTextureHandle);
            // R32f reads the buffer as one float per texel, so a 64-byte buffer gives 16 texels.
            GL.TexBuffer(TextureBufferTarget.TextureBuffer, SizedInternalFormat.R32f, buffObject.UniformBufferHandle);
            mUBORef = buffObject;
            mUBORef.UpdateHandle(this);
        }

        public void ReplaceDataBuffer(ref ICCEBufferObject<T> buffObject)
        {
            // Recreates the texture if Dispose deleted it, so the handle can take a buffer again;
            // the sampler uniform is not set again here.
            if (GL.IsTexture(mTextureHandle) == false)
            {
                mTextureHandle = GL.GenTexture();
            }
            
            GL.ActiveTexture(TextureUnit);
            GL.BindTexture(TextureTarget.TextureBuffer, mTextureHandle);
            GL.TexBuffer(TextureBufferTarget.TextureBuffer, SizedInternalFormat.R32f, buffObject.UniformBufferHandle);
            mUBORef = buffObject;
            mUBORef.UpdateHandle(this);
        }

        public void Dispose()
        {
            // Delete the texture if present.
            if (GL.IsTexture(mTextureHandle) == true)
            {
                GL.DeleteTexture(mTextureHandle);
            }
          
            if (UBORef != null)
            {
                // Only the texture is deleted here; the data buffer stays alive.
                UBORef.ReleaseHandle(this);
            }
        }

        public void BindBuffer()
        {
            if (UBORef != null)
            {
                UBORef.BindBuffer();
            }
        }
    }
}
