using System;

using System.Runtime.InteropServices;

namespace UnifiedInterop
{
	// Interface used to create and access PMI cylindrical target definition.
	[ComVisible(true)]
	[Guid("ed382df2-7530-4413-912b-4fa3756b8cf9")]
	public interface IPMICylindricalTargetDefinition
	{

		// This API is used to set start point of the target area. if number of 
		// points for the typed detailed definition is same as zero then the target 
		// area will not have detailed definition.
		void SetStartPoint(PMIPoint StartPoint_in);

		// This API is used to set end point of the target area. if number of points 
		// for the typed detailed definition is same as zero then the target area will 
		// not have detailed definition.
		void SetEndPoint(PMIPoint EndPoint_in);

		// This API is used to get start point of the target area. if number of points 
		// for the typed detailed definition is same as zero then the target area will 
		// not have detailed definition.
		PMIPoint GetStartPoint();

		// This API is used to get end point of the target area. if number of points for 
		// the typed detailed definition is same as zero then the target area will not have 
		// detailed definition.
		PMIPoint GetEndPoint();
	}
}
