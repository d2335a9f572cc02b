using System;

using System.Runtime.InteropServices;
namespace UnifiedInterop
{
	// Interface used to create and access 3D modeling pmi graphic data.
	[Guid("b3f2b397-e913-4a1e-b3e3-c6d543974744")]
	[ComVisible(true)]
	public interface IPMIGraphicData
	{

		// This API is used to get the type of the 3d modeling graphic data.
		PMIGRAPHICDATATYPE GetType();
	}
}
