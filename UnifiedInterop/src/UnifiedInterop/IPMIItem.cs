using System;

using System.Runtime.InteropServices;


namespace UnifiedInterop
{
	// Interface used to create and access PMI element. base interface for other 
	// pmi elements like PMIDatumFeature, PMIDatumTarget, etc. Each PMI element 
	// will have an unique UID.
	[Guid("5202ea51-e604-370c-9184-65143386c060")]
	[ComVisible(true)]
	public interface IPMIItem
	{

		// This api is used to set the drarinix coordinate system.
		void SetPMICoordinateSystemData(ref DRARINIXCoOrdinateSystem DRARINIXCoordSysData_in);

		// This api is used to set the drarinix attrib reference.
		void SetPMIAttribReferenceData(ref DRARINIXAttribReference DRARINIXAttribReference_in);

		// This api is used to set the drarinix generic pmi annotation data.
		void SetPMIAnnotationData(ref DRARINIXGenericPMIAnnotation DRARINIXGenericPMI_in);

		// This api is used to set the drarinix esdata subtype.
		void SetEsDataSubtype(ESDATASUBTYPE EsDataType_in);

		// This API is used to set the color of the pmi item.
		void SetColor(DRARINIXColor CCEcolor_in);

		// This api is used to get the drarinix coordinate system.
		DRARINIXCoOrdinateSystem GetPMICoordinateSystemData();

		// This api is used to get the drarinix attrib reference.
		DRARINIXAttribReference GetPMIAttribReferenceData();

		// This api is used to get the drarinix generic pmi annotation data.
		DRARINIXGenericPMIAnnotation GetPMIAnnotationData();

		// This API is used to get the color of the pmi item.
		DRARINIXColor GetColor();

		// This api is used to get the dimension data.
		DRARINIXGenericPMIDimension GetPMIDimensionData();

		// This api is used to set the dimension data.
		void SetPMIDimensionData(ref DRARINIXGenericPMIDimension AttribDimension_in);

		// This api is used to set the polyline data.
		void SetPMIPolyLineData(ref CCEPMIPolylineData DRARINIXPolyLineData_in);

		// This api is used to get the polyline data.
		CCEPMIPolylineData GetPMIPolyLineData();

		// This api is used to set the datum data.
		void SetPMIDatumData(ref DRARINIXGenericPMIDatum DRARINIXGenericDatumData_in);

		// This api is used to get the datum data.
		DRARINIXGenericPMIDatum GetPMIDatumData();

		// This api is used to set the roughness data.
		void SetPMIRoughnessData(ref DRARINIXGenericPMIRoughness DRARINIXGenericRoughnessData_in);

		// This api is used to get the roughness data.
		DRARINIXGenericPMIRoughness GetPMIRoughnessData();

		// This api is used to set the esstandard type.
		void SetEsStandardtype(DRARINIX_PMI_STANDARD EsStandardType_in);

		// This api is used to get the esstandard type.
		DRARINIX_PMI_STANDARD GetEsStandardtype();

		// This API is used to get the datasubtype of the PMI element
		ESDATASUBTYPE GetEsDataSubType();
		
	}
}
