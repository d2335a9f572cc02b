namespace DRARINIX.CoreProfileDisplayUtility
{
    using DRARINIX.EnSuiteUIUtility;
    using OpenTK.Graphics.OpenGL;
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// GPU-writable array of T used for picking results. It holds PICK_LIMIT entries of
    /// dataDimension elements of T, while the pinned float array holds PICK_LIMIT floats.
    /// </summary>
    public class CCESSBOArray<T> : DRARINIXBufferObjectBase<T>,ICCEBufferObject<T> where T: struct
    {
        private T[] m_TSSBOData;
        float[] pickInfo;
        private System.Runtime.InteropServices.GCHandle handle;        
        private System.IntPtr ptr;
        private readonly uint PICK_LIMIT;
        private readonly uint m_DataDimension;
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
        public T[] SSBOData
        {
            get
            {
                return m_TSSBOData;
            }
        }
        
        unsafe public CCESSBOArray(ref ICCEUniformIndex currIndex, uint maxCount,uint dataDimension)
        {
            this.m_BufferIndex = currIndex.GetNewIndex();
            this.PICK_LIMIT= maxCount;
            this.m_DataDimension = dataDimension;
            CreateGLSSBOBuffer();
        }

        /// <summary>
        /// Set up the buffer 
        /// </summary>
        unsafe private void CreateGLSSBOBuffer()
        {
            m_TSSBOData = new T[1];
            // Example: with a 4-byte T, maxCount 1000 and dataDimension 1, the store is 4000 bytes.
            System.IntPtr lDataLength = (System.IntPtr)(Marshal.SizeOf(m_TSSBOData[0]) * this.PICK_LIMIT * this.m_DataDimension);

            pickInfo = new float[this.PICK_LIMIT];
            handle = System.Runtime.InteropServices.GCHandle.Alloc(pickInfo, System.Runtime.InteropServices.GCHandleType.Pinned);
            ptr = handle.AddrOfPinnedObject();

            UniformBufferHandle = GL.GenBuffer();
            GL.BindBuffer(BufferTarget.ShaderStorageBuffer, UniformBufferHandle);
            GL.BufferData(BufferTarget.ShaderStorageBuffer, 
                            lDataLength, 
                            (IntPtr)0,
                            BufferUsageHint.DynamicCopy
                            );
            GL.BindBufferRange(BufferRangeTarget.ShaderStorageBuffer,
                                this.BufferIndex,
                                UniformBufferHandle,
                                IntPtr.Zero,
                                lDataLength);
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
        public T[] RetrieveData(uint counter)
        {
            // Reads counter*dataDimension elements from offset 0. The count must stay within the
            // maxCount allocated at creation.
            m_TSSBOData = new T[counter * this.m_DataDimension];
            System.IntPtr lDataLength = (System.IntPtr)(Marshal.SizeOf(typeof(T)) * m_TSSBOData.Length);
            // Frees the previous pin before pinning the new array, so only one handle is held at a
            // time.
            if (handle.IsAllocated)
                handle.Free();
            handle = System.Runtime.InteropServices.GCHandle.Alloc(m_TSSBOData, System.Runtime.InteropServices.GCHandleType.Pinned);
            ptr = handle.AddrOfPinnedObject();

            // Like CCESSBO, this reads the currently bound shader storage buffer and relies on
            // BindBuffer having been called.
            GL.GetBufferSubData(BufferTarget.ShaderStorageBuffer, (IntPtr)0, lDataLength, ptr);
            return m_TSSBOData;
        }

        /// <summary>
        /// Clear the buffer
        /// </summary>
        public void ClearBuffer()
        {
            // Fills the bound buffer with the single float zero repeated across the whole store.
            float[] data = new float[1];
            GL.ClearBufferData<float>(BufferTarget.ShaderStorageBuffer, PixelInternalFormat.R32f, PixelFormat.Red, OpenTK.Graphics.OpenGL.All.Float, data);
        }

        public override void Dispose()
        {
            if (GL.IsBuffer(this.UniformBufferHandle))
                GL.DeleteBuffer(this.UniformBufferHandle);
            base.Dispose();
        }
    }
}
