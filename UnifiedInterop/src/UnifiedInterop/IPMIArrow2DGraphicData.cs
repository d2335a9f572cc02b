using System;
using System.Linq;

using System.Runtime.InteropServices;

namespace UnifiedInterop
{
	// Interface used to create and access PMI Arrow 2D Graphic Data.
	[ComVisible(true)]
	[Guid("caabb9f8-f2cd-4f6f-89df-6cdf57724dc8")]
	public interface IPMIArrow2DGraphicData
	{

		// Sets the arrow type.
		void SetArrowType(PMIARROWTYPE Type_in);

		// This API is used to specify the position from which arrow originates. 
		// the arrow pointer is this position that actually points to a specific geometry.
		unsafe void SetArrowPosition(float* Position_in);

		// This API is used to specify the direction of the arrow. arrow direction 
		// starts from the arrow origin towards the arrow pointer.
		unsafe void SetArrowDirection(float* Direction_in);

		// This API is used to specify the arrow size. rendering system determines 
		// the exact length of the arrow defined using arrow size.
		void SetArrowSize(float Size_in);

		// This API is used to specify the included angle between the arrow pointer 
		// and the arrow parallelogram origins.
		void SetSemiIncludedAngle(float Angle_in);

		// This API is used to get the arrow type.
		PMIARROWTYPE GetArrowType();

		// This API is used to get the arrow position.
		unsafe void GetArrowPosition(ref float* Position_out);

		// This API is used to get the arrow direction.
		unsafe void GetArrowDirection(ref float* Direction_out);

		// This API is used to get the arrow size.
		float GetArrowSize();

		// This API is used to get the semi included angle.
		float GetSemiIncludedAngle();
		
	}
}
