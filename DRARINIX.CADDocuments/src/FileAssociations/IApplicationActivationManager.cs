using System.Runtime.InteropServices;

namespace DRARINIX.CADDocuments.FileAssociations
{
    /// <summary>
    /// The shell's interface that starts a Windows Store application by its application user model ID
    /// (LaunchAssociationApp opens the Settings app's default-apps page through it).
    /// </summary>
    [ComImport]
    [Guid("2e941141-7f97-4756-ba1d-9decde894a3d")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    interface IApplicationActivationManager
    {
        void ActivateApplication([MarshalAs(UnmanagedType.LPWStr)] string appUserModelId, [MarshalAs(UnmanagedType.LPWStr)] string arguments,
                                 ActivateOptions options, out uint processId);
    }
}
