namespace DRARINIX.CoreProfileDisplayUtility
{
    using DRARINIX.EnSuiteUIUtility;
    using OpenTK.Graphics.OpenGL;
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// A single struct mirrored in a shader storage buffer, bound to a binding index taken from
    /// currIndex.
    /// </summary>
    public class CCESSBO<T> : DRARINIXBufferObjectBase<T>, ICCEBufferObject<T> where T : struct
    {
        private T m_TSSBOData;
        private int m_CurrentBufferSize;
        private int m_UniformHandle;
        private readonly int m_BufferIndex;

        public int BufferIndex
        { get { return this.m_BufferIndex; } }

        public int UniformHandle
        {
            get { return m_UniformHandle; }
            set { m_UniformHandle = value; }
        }

        /// <summary>
        /// Retreiving data off the SSBO's buffer object
        /// </summary>
        public T SSBOData
        {
            get
            {
                RetrieveData();
                return m_TSSBOData;
            }
        }

        public CCESSBO(T uniformData, ref ICCEUniformIndex currIndex) 
        {
            this.m_BufferIndex = currIndex.GetNewIndex();
            //make a copy
            m_TSSBOData = uniformData;
            CreateGLSSBOBuffer();
        }

        /// <summary>
        /// Set up the buffer 
        /// </summary>
        unsafe private void CreateGLSSBOBuffer()
        {
            UniformBufferHandle = GL.GenBuffer();
            GL.BindBuffer(BufferTarget.ShaderStorageBuffer, UniformBufferHandle);
            // The store is sized to one T and allocated without data, so the contents are
            // undefined until the GPU writes them.
            GL.BufferData(BufferTarget.ShaderStorageBuffer,
                            (IntPtr)Marshal.SizeOf(m_TSSBOData),
                            (IntPtr)0,
                            BufferUsageHint.DynamicDraw);
            // Binds the whole buffer to the binding point obtained in the constructor.
            GL.BindBufferRange(BufferRangeTarget.ShaderStorageBuffer,
                                this.BufferIndex,
                                UniformBufferHandle,
                                IntPtr.Zero,
                                (System.IntPtr)Marshal.SizeOf(m_TSSBOData));            
        }

        /// <summary>
        /// Binds the buffer for an operation. Except if you use it elsewhere,you won't need to use this to bind
        /// </summary>
        public void BindBuffer()
        {
            GL.BindBuffer(BufferTarget.ShaderStorageBuffer, this.UniformBufferHandle);
        }

        /// <summary>
        /// Get a copy of the shader storage buffer object from the OpenGL's side. Not the best way to go about it, but for table updates, it's the way
        /// to go
        /// </summary>
        private void RetrieveData()
        {
            // Boxing first gives a pinned heap copy that GL can write into. The result is then
            // unboxed back into the field.
            m_TSSBOData = new T();
            object boxedData = m_TSSBOData;
            GCHandle pinnedHeadPointerSSBO = GCHandle.Alloc(boxedData, GCHandleType.Pinned);
            IntPtr pointerSSBO = pinnedHeadPointerSSBO.AddrOfPinnedObject();
            // Reads from whatever buffer is bound to the shader storage target, so BindBuffer must
            // be called first or another buffer is read.
            GL.GetBufferSubData(
                BufferTarget.ShaderStorageBuffer,
                IntPtr.Zero, (IntPtr)Marshal.SizeOf(m_TSSBOData),pointerSSBO);
            pinnedHeadPointerSSBO.Free();
            m_TSSBOData = (T)boxedData;
        }

        public override void Dispose()
        {
            if(GL.IsBuffer(this.UniformBufferHandle))
                GL.DeleteBuffer(this.UniformBufferHandle);
            base.Dispose();
        }
    }
}
