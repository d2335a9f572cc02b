using System;

using System.Runtime.InteropServices;

namespace UnifiedInterop
{
	// Interface used to create and access PMI frame style.
	[ComVisible(true)]
	[Guid("4c9f5a0b-c5eb-4975-b8f1-cc7b27df6724")]
	public interface IPMIFrameStyle
	{

		// This API is used to set the frame type.
		void SetFrameType(PMIFRAMETYPE FrameType_in);

		// This API is used to set the polygon sides count value.
		void SetPolygonSidesCount(int PolygonSides_in);

		// This API is used to set the color.
		void SetColor(DRARINIXColor Color_in);

		// This API is used to set the line type which contributes to the type of line 
		// in which the pmi element is rendered.
		void SetLineType(PMILINETYPE Type_in);

		// This API is used to set the line thickness value which contributes to the line 
		// thickness in which the pmi element is rendered.
		unsafe void SetLineThickness(
			 sbyte* Value_in, 
			 VALUE_TYPE ValueType_in);

		// This API is used to set PMI Frame to variable size.
		void SetVariableSize(PMIBOOLTYPE IsVariableFrameSize_in);

		// This API is used to specify the horizontal, vertical and minimum text gaps.
		unsafe void SetTextGaps(double* TextGaps_in);

		// This API is used to set the PMI Frame Display type like drawing sheet, model etc
		void SetDisplayType(PMIFRAME_DISPLAYTYPE DisplayType_in);

		// This API is used to get the frame type.
		PMIFRAMETYPE GetFrameType();

		// This API is used to get the polygon sides count value.
		unsafe void GetPolygonSidesCount(int* PolygonSides_out);

		// This API is used to get the color.
		DRARINIXColor GetColor();

		// This API is used to get the line type which contributes to the type of line in which the pmi element is rendered.
		PMILINETYPE GetLineType();

		// This API is used to get the line thickness value which contributes to the line thickness in which the pmi element is rendered.
		void GetLineThickness(
			 out string Value_out, 
			 out VALUE_TYPE ValueType_out);

		// This API is used to get the PMI Frame variable size.
		PMIBOOLTYPE IsVariableFrameSize();

		// This API is used to get the horizontal, vertical and minimum text gaps.
		unsafe void GetTextGaps(ref double* TextGap_out);

		// This API is used to get the PMI Frame Display type like drawing sheet, model etc
		PMIFRAME_DISPLAYTYPE GetDisplayType();
	}
}
