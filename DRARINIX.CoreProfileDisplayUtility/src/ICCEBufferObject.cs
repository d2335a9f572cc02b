/*
 * Contract for a GL buffer of structs that tracks the handles attached to it, binds itself, and
 * exposes its GL handle and index.
 */
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.CoreProfileDisplayUtility
{
    public interface ICCEBufferObject<T> where T: struct
    {
        void UpdateHandle(ICCEBufferHandle<T> uboHandle);
        void ReleaseHandle(ICCEBufferHandle<T> uboHandle);
        void Dispose();
        void BindBuffer();
        int UniformBufferHandle { get; }
        int BufferIndex { get; }
    }

}
