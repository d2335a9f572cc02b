/*
 * Base for typed GL buffer wrappers: it holds the buffer handle, which only subclasses may assign,
 * and a virtual Dispose that does nothing here so overrides can chain to it.
 */
namespace DRARINIX.CoreProfileDisplayUtility
{
    public class DRARINIXBufferObjectBase<T> where T : struct
    {
        int m_UniformBufferHandle;
  
        public int UniformBufferHandle
        {
            get
            {
                return this.m_UniformBufferHandle;
            }
            protected set
            {
                this.m_UniformBufferHandle = value;
            }
        }

        public void UpdateHandle(ICCEBufferHandle<T> uboHandle)
        {

        }

        public void ReleaseHandle(ICCEBufferHandle<T> uboHandle)
        {

        }

        public virtual void Dispose()
        {
        }
    }
}
