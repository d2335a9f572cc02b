using System;

using System.Runtime.InteropServices;

namespace UnifiedInterop
{
	// Interface used to create and access PMI Datum Target.
	[ComVisible(true)]
	[Guid("95adfecc-b0f3-431a-831c-f88cc79621cb")]
	public interface IPMIDatumTarget
	{

		// This API is used to set the pmi plane.
		void SetPMIPlane(PMIPlane PMIPlane_in);

		// This API is used to set the base point.
		void SetBasePoint(PMIPoint BasePoint_in);

		// This API is used to set the anchor position. anchor position is the position 
		// at which datum target either attached to a gd&t frame or just intended to 
		// provide geometric relationship.
		void SetAnchorPosition(PMIAnchorPosition AnchorPosition_in);

		// This API is used to set whether the type of target (point, line, rectangle, 
		// circular, annular, cylindrical, spherical or segmented) and its associative 
		// dimensions are displayed in datum target itself.
		void SetTargetSizeTextDisplayType(PMIDATUM_TARGETSIZE_TEXTDISPLAY TargetDisplayType_in);

		// This API is used to set the rotation angle. rotation angle describes angle of 
		// the datum text compared to the normal that passes through the associated 
		// surface part.
		void SetOrientationAngle(double OrientationAngle_in);

		// This API is used to set the datum target type text.
		unsafe void SetSizeText(sbyte* SizeText_in);

		// This API is used to associate entity to a pmi element. to show PMI attached 
		// to a part, associate atleast one part almost all type of pmi will have 
		// associated entities unless specified explicitly.
		IEntityReferencePath AddAssociatedEntity();

		// This API is used to specify whether the target area within the datum target 
		// symbol is displayed or not.
		void SetTargetAreaDisplayed(PMIBOOLTYPE IsTargetAreaDisplayed_in);

		// This API is used to specify whether the symbol attached at the center of the 
		// datum target is displayed or not.
		void SetTargetSymbolVisibility(PMIBOOLTYPE IsTargetSymbolDisplayed_in);

		// This API is used to specify the target definition type like circular, annular, 
		// cylindrical, etc.,
		IPMITargetDefinition CreateTargetTypeDefinition(
			 PMIDATUM_TARGETTYPE TargetType_in);

		// This API is used to specify whether datum target is movable or not.
		void SetMovable(PMIBOOLTYPE IsMovable_in);

		// This API is used to create the text style.
		IPMITextStyle CreateTextStyle();

		// This API is used to add leader object. a leader object can either be attached to 
		// the target dialog or can be in detached position.
		IPMILeader AddLeader();

		// This API is used to add datum reference text object on to the datum target dialog.
		unsafe void AddDatumReferenceText(sbyte* ReferenceText_in);

		// This API is used to get the pmi plane.
		PMIPlane GetPMIPlane();

		// This API is used to get the base point.
		PMIPoint GetBasePoint();

		// This API is used to get the anchor position.
		PMIAnchorPosition GetAnchorPosition();

		// This API is used to get the datum target definition.
		IPMITargetDefinition GetTargetDefinition();

		// This API is used to get whether the type of target (point, line, rectangle, 
		// circular, annular, cylindrical, spherical or segmented) and its associative 
		// dimensions are displayed in datum target itself.
		PMIDATUM_TARGETSIZE_TEXTDISPLAY GetTargetSizeTextDisplayType();

		// This API is used to get the datum target type text.
		string GetSizeText();

		// This API is used to get the rotation angle.
		double GetOrientationAngle();

		// This API is used to get whether the target area within the datum target 
		// symbol is displayed or not.
		PMIBOOLTYPE IsTargetAreaDisplayed();

		// This API is used to get whether the symbol attached at the center of the datum 
		// target is displayed or not.
		PMIBOOLTYPE IsTargetSymbolDisplayed();

		// This API is used to get whether datum target is movable or not.
		PMIBOOLTYPE IsMovable();

		// This API is used to get the text style.
		IPMITextStyle GetTextStyle();

		// This API is used to get the leader count.
		unsafe void GetLeadersCount(int* LeadersCount_out);

		// This API is used to get leader.
		IPMILeader GetLeaderAt(
			 int Index_in);

		// This API is used to get the associated entity count.
		unsafe void GetAssociatedEntitiesCount(int* AssociatedEntitiesCount_out);

		// This API is used to get the associated entity.
		IEntityReferencePath GetAssociatedEntityAt(
			 int Index_in);

		// This API is used to get the datum reference text count.
		unsafe void GetDatumReferenceTextsCount(int* DatumReferenceTextsCount_out);

		// This API is used to get the datum reference text.
		string GetDatumReferenceTextsAt(
			 int Index_in);
	}
}
