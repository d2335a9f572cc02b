/*
 * Minimal contract for a typed buffer handle of structs, which can be released through Dispose.
 */
namespace DRARINIX.CoreProfileDisplayUtility
{
    public interface ICCEBufferHandle<T> where T: struct
    {
        void Dispose();
    }
}
