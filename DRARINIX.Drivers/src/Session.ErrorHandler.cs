using System.Diagnostics;
using PLMComponents.Parasolid.PK_.Unsafe;

namespace DRARINIX.Drivers
{
    public partial class Session
    {
        /// <summary>
        /// Called by the kernel when a function fails: the failure is traced, and its code handed back so the
        /// function returns it to its caller.
        /// </summary>
        private unsafe ERROR.code_t PKErrorHandler(ERROR.sf_t* error)
        {
            Trace.WriteLine("Parasolid: " + error->code);
            return error->code;
        }
    }
}
