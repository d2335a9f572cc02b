using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DRARINIX.CADDocuments.FileAssociations
{
    /// <summary>
    /// The shell's application activation manager (COM class); creating it fails where there is no Windows shell,
    /// and LaunchAssociationApp then returns -1.
    /// </summary>
    [ComImport]
    [Guid("45BA127D-10A8-46EA-8AB7-56EA9078943C")]
    class ApplicationActivationManager : IApplicationActivationManager
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern void ActivateApplication([MarshalAs(UnmanagedType.LPWStr)] string appUserModelId, [MarshalAs(UnmanagedType.LPWStr)] string arguments,
                                               ActivateOptions options, out uint processId);
    }
}
