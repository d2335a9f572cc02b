using System;

using System.Runtime.InteropServices;

namespace UnifiedInterop
{
	// Interface used to create and access PMI Arc 2D Graphic Data.
	[ComVisible(true)]
	[Guid("d8d7b36f-3e06-4789-8aa4-29190b84dcdb")]
	public interface IPMIArc2DGraphicData
	{

		// Sets the arc line type.
		void SetArcType(PMIPOLYLINEARC2DTYPE Type_in);

		// This API is used to specify the origin or the polar center of the arc. 
		// the arc center is either the ellipse center or other arc center.
		unsafe void SetCenter(double* Center_in);

		// This API is used to specify the radii of the arc. the radii stores the 
		// radius or the major and minor radius of an ellipse. There can only be 
		// two radii at a time.
		unsafe void SetRadii(int NoRadii_in, double* Radii_in);

		// This API is used to specify the start angle of the arc.
		void SetStartAngle(double Angle_in);

		// This API is used to specify the end angle of the arc.
		void SetEndAngle(double Angle_in);

		// This API is used to get the arc line type.
		PMIPOLYLINEARC2DTYPE GetArcType();

		// This API is used to get the origin or the polar center of the arc. 
		// the arc center is either the ellipse center or other arc center.
		unsafe void GetCenter(ref double* Center_out);

		// This API is used to get the count of the radii stored for the arc graphic data.
		int GetRadiisCount();

		// This API is used to get the radii values of the arc. a valid arc graphic data 
		// should have atleast one radius value.
		unsafe void GetRadii(ref double* Radii_out);

		// This API is used to get the start angle of the arc.
		double GetStartAngle();

		// This API is used to get the end angle of the arc.
		double GetEndAngle();
		
	}
}
