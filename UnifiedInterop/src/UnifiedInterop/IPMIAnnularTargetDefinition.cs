using System;

using System.Runtime.InteropServices;

namespace UnifiedInterop
{
	// Interface used to create and access PMI Annular target definition.
	[ComVisible(true)]
	[Guid("91887d8e-ab39-4dc9-8889-ee0b3aa098fc")]
	public interface IPMIAnnularTargetDefinition
	{

		// Sets the outer diameter value of the type informatin of the target area 
		// of the annular datum target.
		void SetOuterDiameter(double Diameter_in);

		// Sets the inner diameter value of the type informatin of the target area 
		// of the annular datum target.
		void SetInnerDiameter(double Diameter_in);

		// Sets whether target area is planar or not.
		void SetPlanar(PMIBOOLTYPE IsPlanar_in);

		// This API is used to get Outer diameter value of the type informatin of the 
		// target area of the annular datum target.
		double GetOuterDiameter();

		// This API is used to get Inner diameter value of the type informatin of the 
		// target area of the annular datum target.
		double GetInnerDiameter();

		// This API is used to get whether annular datum target is planar or not.
		PMIBOOLTYPE IsPlanar();
	}
}
