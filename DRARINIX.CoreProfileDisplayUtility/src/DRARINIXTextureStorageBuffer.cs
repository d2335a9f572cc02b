using DRARINIX.EnSuiteUIUtility;
using OpenTK.Graphics.OpenGL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace DRARINIX.CoreProfileDisplayUtility
{
    /// <summary>
    /// Uploads a list of T as a static buffer on the array-buffer target. The binding index comes
    /// from either the shared counter or the explicit value.
    /// </summary>
    public class DRARINIXTextureStorageBuffer<T> : DRARINIXBufferObjectBase<T>,ICCEBufferObject<T> where T : struct
    {
        private int m_BufferIndex;
        public int BufferIndex
        { get { return this.m_BufferIndex; } }

        private List<T> m_TStorageData;
        private TextureTarget m_TextureType = TextureTarget.Texture2D;
        private PixelFormat m_PixelFormat = PixelFormat.Rgba;
        public PixelFormat PixelFormat
        {
            get { return m_PixelFormat; }
            set { m_PixelFormat = value; }
        }

        private PixelType m_PixelType = PixelType.Float;
        public PixelType PixelType
        {
            get { return m_PixelType; }
            set { m_PixelType = value; }
        }
        public TextureTarget TextureType
        {
            get { return m_TextureType; }
        }

        public DRARINIXTextureStorageBuffer(List<T> dataList, ref ICCEUniformIndex currIndex)
        {
            this.UniformBufferHandle = GL.GenBuffer();
            this.m_TStorageData = dataList;
            this.m_BufferIndex = currIndex.GetNewIndex();
            SetData();
        }
        public DRARINIXTextureStorageBuffer(List<T> dataList, int index)
        {
            this.UniformBufferHandle = GL.GenBuffer();
            this.m_TStorageData = dataList;
            this.m_BufferIndex = index;
            SetData();
        }
        private void SetData()
        {
            T[] data = this.m_TStorageData.ToArray();
            int width = data.Length;
            GL.BindBuffer(BufferTarget.ArrayBuffer, UniformBufferHandle);
            // An empty list skips the upload, leaving the buffer name with no data store.
            if (width < 1)
                return;

            // Example: 10 Vector4 elements give 10*16 = 160 bytes.
            int len = Marshal.SizeOf(m_TStorageData[0]) * (width);

            GL.BindBuffer(BufferTarget.ArrayBuffer, UniformBufferHandle);
            GL.BufferData<T>(BufferTarget.ArrayBuffer, (System.IntPtr)len, data, BufferUsageHint.StaticDraw);
        }

        /// <summary>
        /// Pointer to the datapointer data. No bounds checking, so ensure the offset does not
        /// extend beyond the buffer data length
        /// </summary>
        public void SetSubData(int offset,T newSubData)
        {
            int len = Marshal.SizeOf(newSubData);

            this.m_TStorageData[offset] = newSubData;
            GL.BindBuffer(BufferTarget.ArrayBuffer, UniformBufferHandle);
            // The offset argument indexes the list by element and is scaled by the element size
            // for the GPU write. For offset 2 and a 16-byte T, the write lands at byte 32.
            GL.BufferSubData<T>(BufferTarget.ArrayBuffer, (System.IntPtr)(offset * len), (System.IntPtr)len, ref newSubData);
        }

        private T[,] ConvertTo2DArray(List<List<T>> dataList)
        {
            T[,] array2d = new T[dataList.Count, dataList[0].Count];
            for (int i = 0; i < dataList.Count; i++)
            {
                List<T> subList=dataList[i];
                for (int j = 0; j < subList.Count; j++)
                {
                    array2d[i, j] = subList[j];
                }
            }
            return array2d;
        }

        /// <summary>
        /// Setting here will trigger an update
        /// </summary>
        public List<T> StorageData
        {
            get
            {
                return this.m_TStorageData;
            }
            // Assigning a new list re-uploads everything through SetData, and only while the
            // buffer name is still valid.
            set
            {
                m_TStorageData = value;
                UpdateData();
            }
        }

        private void BindData()
        {
            SetData();
        }

        /// <summary>
        /// We could replace it with a BufferSubData call. For now, upload
        /// and bind the whole data again
        /// </summary>
        private void UpdateData()
        {
            if (!GL.IsBuffer(UniformBufferHandle))
                return;

            BindData();
        }

        public void BindBuffer()
        {
            GL.BindBuffer(BufferTarget.ArrayBuffer, this.UniformBufferHandle);
        }

        public override void Dispose()
        {
            GL.DeleteBuffer(UniformBufferHandle);
            base.Dispose();
        }
    }
}
