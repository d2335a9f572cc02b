/*
 * An interface with no members, visible to COM clients through ComVisible.
 */
using System.Runtime.InteropServices;

namespace UnifiedInterop
{
    [ComVisible(true)]
    public interface IPMIFolderItemNode
    {
    }
}
