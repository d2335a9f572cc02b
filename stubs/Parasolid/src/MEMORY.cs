// Stand-in for the Parasolid kernel binding: the memory functions through which the kernel hands arrays to the
// caller, and MEMORY.free, with which the caller gives them back.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public static unsafe class MEMORY
    {
        public delegate void* alloc_f_t(ulong nBytes);
        public delegate void free_f_t(void* memory);

        public struct frustrum_t
        {
            public alloc_f_t alloc_fn;
            public free_f_t free_fn;
        }

        public static ERROR.code_t register_callbacks(frustrum_t frustrum)
        {
            Kernel.AllocFn = frustrum.alloc_fn;
            Kernel.FreeFn = frustrum.free_fn;
            return ERROR.code_t.no_errors;
        }

        /// <summary>Gives back an array the kernel handed out; null is let be.</summary>
        public static ERROR.code_t free(void* memory)
        {
            Kernel.Release(memory);
            return ERROR.code_t.no_errors;
        }
    }
}
