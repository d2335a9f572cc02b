using System;

using System.Runtime.InteropServices;

namespace UnifiedInterop
{
	// Interface used to create and access PMI Circular target definition.
	[ComVisible(true)]
	[Guid("05622c01-23f9-4335-a76f-1c07da9359eb")]
	public interface IPMICircularTargetDefinition
	{

		// Sets the diameter value of the type informatin of the target area of the 
		// circular datum target.
		void SetDiameter(double Diameter_in);

		// Sets whether target area is planar or not.
		void SetPlanar(PMIBOOLTYPE IsPlanar_in);

		// This API is used to get diameter value of the type informatin of the target 
		// area of the circular datum target.
		double GetDiameter();

		// This API is used to get whether circular datum target is planar or not.
		PMIBOOLTYPE IsPlanar();
	}
}
