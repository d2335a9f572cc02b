using System;

using System.Runtime.InteropServices;

namespace UnifiedInterop
{
	// Interface used to create and access PMI Non-Semantic PMI entity.
	[ComVisible(true)]
	[Guid("028836a5-6ac1-4cd6-b838-6f005b4b9393")]
	public interface IPMIGenericNonSemanticEntity
	{

		// This API is used to set pmi type.
		void SetPMIType(PMITYPE PMIType_in);

		// This API is used to set the pmi plane of the non semantic entity.
		void SetPMIPlane(PMIPlane PMIPlane_in);

		// This API is used to set whether the non semantic pmi element is facing 
		// the front (screen), un-flipped or not .
		void SetIsFlatToScreen(PMIBOOLTYPE Screen_in);

		// This API is used to add the text data container.
		unsafe IPMITextData AddTextData(sbyte* Text_in);

		// This API is used to add the non text data container with the corresponding 
		// PMINONTEXTDATATYPE.
		IPMINonTextData AddNonTextData(
			 PMINONTEXTDATATYPE Type_in);

		// This API is used to get pmi type.
		PMITYPE GetPMIType();

		// This API is used to get the pmi plane.
		PMIPlane GetPMIPlane();

		// This API is used to get whether the non semantic pmi element is facing the 
		// front (screen), un-flipped or not .
		PMIBOOLTYPE GetIsFlatToScreen();

		// This API is used to get the text data count.
		int GetTextDataCount();

		// This API is used to get the text data present in the non semantic entity.
		IPMITextData GetTextDataAt(
			 int Index_in);

		// This API is used to get the non text data count.
		int GetNonTextDataCount();

		// This API is used to get the non text data present in the non semantic entity.
		IPMINonTextData GetNonTextDataAt(
			 int Index_in);
	}
}
