using System;

using System.Runtime.InteropServices;

namespace UnifiedInterop
{
	// Interface used to create and access PMI item node representing pmi element. 
	// For example, Datum, PMI dimension, Semantic PMI Ordinal, Saved PMI View, PMI 
	// Model View.
	[ComVisible(true)]
	[Guid("c95957a9-ad30-4ae1-9da0-cc885b05b482")]
	public interface IPMIEntityItemNode
	{

		// This API is used to get the name of the element.
		string GetName();

		// This API is used to get the PMI standard of the element.
		string GetPMIStandard();

		// This API is used to get the pmi element type.
		PMIENTITYTYPE GetPMIEntityType();

		// This API is used to set the pmi element type.
		void SetPMIEntityType(PMIENTITYTYPE PMIType_in);

		// This API is used to set the PMI standard of the element.
		unsafe void SetPMIStandard(sbyte* PMIStandard_in);
	}
}
