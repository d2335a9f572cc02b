/*
 * Wraps a one-uint OpenGL atomic counter buffer: the constructor allocates it and attaches it to
 * an indexed atomic counter binding point taken from the shared index source, ClearCounterBuffer
 * zeroes it, and GetAtomicCount reads it back into a pinned array. Clear and read both act on
 * whatever buffer is bound to the generic atomic counter target, so this counter must be bound
 * there, by the constructor or by BindBuffer, before they are called. Dispose deletes the GL
 * buffer and unpins the array.
 */
using DRARINIX.EnSuiteUIUtility;
using System;
using OpenTK.Graphics.OpenGL;
using OpenTK;
using System.Runtime.InteropServices;

namespace DRARINIX.CoreProfileDisplayUtility
{
    public class DRARINIXAtomicCounter : DRARINIXBufferObjectBase<UInt32>, ICCEBufferObject<UInt32>
    {
        private readonly int m_BufferIndex;
        UInt32[] hitCount;
        IntPtr hitCountPtr;
        /// <summary>
        /// Pinned for the object's lifetime so hitCountPtr stays a valid destination for
        /// GetBufferSubData; it is released in Dispose.
        /// </summary>
        GCHandle handle;
        
        public DRARINIXAtomicCounter(ref ICCEUniformIndex currIndex)
        {
            m_BufferIndex = currIndex.GetNewIndex();
            UniformBufferHandle = GL.GenBuffer();
            GL.BindBuffer(BufferTarget.AtomicCounterBuffer, UniformBufferHandle);
            GL.BufferData(BufferTarget.AtomicCounterBuffer, new IntPtr(sizeof(uint)), IntPtr.Zero, BufferUsageHint.DynamicCopy);
            GL.BindBufferRange(BufferRangeTarget.AtomicCounterBuffer, m_BufferIndex, UniformBufferHandle, IntPtr.Zero, new IntPtr(sizeof(uint)));
            
            // Pin it in memory
            hitCount = new UInt32[1];
            handle = GCHandle.Alloc(hitCount, GCHandleType.Pinned);
            hitCountPtr = handle.AddrOfPinnedObject();
        }

        public int BufferIndex
        {
            get
            {
                return m_BufferIndex;
            }
        }

        public void BindBuffer()
        {
            GL.BindBuffer(BufferTarget.UniformBuffer, UniformBufferHandle);
            // BindBufferRange also sets the generic atomic counter target, so afterwards
            // ClearCounterBuffer and GetAtomicCount act on this buffer.
            GL.BindBufferRange(BufferRangeTarget.AtomicCounterBuffer, m_BufferIndex, UniformBufferHandle, IntPtr.Zero, new IntPtr(sizeof(uint)));
        }

        public void ClearCounterBuffer()
        {
           UInt32[] counters = { 0 };
            GL.ClearBufferData(BufferTarget.AtomicCounterBuffer, PixelInternalFormat.R32ui, PixelFormat.Red, (All)PixelType.UnsignedInt, counters);
        }

        public UInt32 GetAtomicCount()
        {
             GL.GetBufferSubData(BufferTarget.AtomicCounterBuffer,
                IntPtr.Zero, new IntPtr(sizeof(uint) ),
                hitCountPtr);
            return hitCount[0];
        }

        public override void Dispose()
        {
            if (GL.IsBuffer(UniformBufferHandle))
                GL.DeleteBuffer(UniformBufferHandle);
            if (handle.IsAllocated)
                handle.Free();
            base.Dispose();
        }
    }
}
