using System;
using System.Runtime.InteropServices;

namespace UnifiedInterop
{
	// Wrapps the connected components folder .
	// (subtype= EStypespecialrelatedelements).
	[ComVisible(true)]
	[Guid("A4774316-D6B3-413d-ADCF-36872E532BF2")]
	public interface IFolderItemNode
	{
		// Sets the Folder type of the node
		void SetFolderType(
			 FOLDERTYPE FolderType_in);
		
		// Gets FolderType of the Node.
		FOLDERTYPE GetFolderType();
	}
}
