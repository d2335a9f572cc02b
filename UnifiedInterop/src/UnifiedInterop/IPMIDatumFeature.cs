using System;

using System.Runtime.InteropServices;

namespace UnifiedInterop
{
	// Interface used to create and access PMI Datum Feature.
	[ComVisible(true)]
	[Guid("839c2a78-e0f2-489c-b4c3-1860c96e0738")]
	public interface IPMIDatumFeature
	{

		// This API is used to set the pmi plane of the datum feature.
		void SetPMIPlane(PMIPlane PMIPlane_in);

		// This API is used to set the base point of the datum feature.
		void SetBasePoint(PMIPoint BasePoint_in);

		// This API is used to set the anchor position. anchor position is the position 
		// at which datum feature either attached to a gd&t frame or just intended to provide 
		// geometric relationship.
		void SetAnchorPosition(PMIAnchorPosition AnchorPosition_in);

		// This API is used to set the rotation angle. rotation angle describes angle of the 
		// datum text compared to the normal that passes through the associated surface part.
		void SetOrientationAngle(double OrientationAngle_in);

		// This API is used to set the label value of the datum feature.
		unsafe void SetLabel(sbyte* Label_in);

		// This API is used to set the datum label is displayed with dashes.
		void SetDatumLabelDisplayedWithDashes(PMIBOOLTYPE IsDashOption_in);

		// This API is used to create the upper text object.
		IPMIMultiLineText CreateUpperText();

		// This API is used to create the lower text object.
		IPMIMultiLineText CreateLowerText();

		// This API is used to create the left text object.
		IPMIMultiLineText CreateLeftText();

		// This API is used to create the right text object.
		IPMIMultiLineText CreateRightText();

		// This API is used to create the text style.
		IPMITextStyle CreateTextStyle();

		// This API is used to create the frame style. when there is no frame, data set 
		// is not required to set the frame style.
		IPMIFrameStyle CreateFrameStyle();

		// This API is used to specify whether the datum feature needs to be inverted.
		void SetInvert(PMIBOOLTYPE IsInverted_in);

		// This API is used to associate entity to a pmi element. to show PMI attached to 
		// a part, associate atleast one part almost all type of pmi will have associated 
		// entities unless specified explicitly.
		IEntityReferencePath AddAssociatedEntity();

		// This API is used to add leader object. a frame can have zero or multiple leader objects.
		IPMILeader AddLeader();

		// This API is used to specify the placement entity of the datum feature.
		IEntityReferencePath CreatePlacementEntity();

		// This API is used to get the pmi plane.
		PMIPlane GetPMIPlane();

		// This API is used to get the base point.
		PMIPoint GetBasePoint();

		// This API is used to get the anchor position.
		PMIAnchorPosition GetAnchorPosition();

		// This API is used to get the rotation angle.
		double GetOrientationAngle();

		// This API is used to get the datum label.
		string GetLabel();

		// This API is used to get whether the datum label is dashed or not.
		PMIBOOLTYPE IsDatumLabelDisplayedWithDashes();

		// This API is used to get the upper text.
		IPMIMultiLineText GetUpperText();

		// This API is used to get the lower text.
		IPMIMultiLineText GetLowerText();

		// This API is used to get the left text.
		IPMIMultiLineText GetLeftText();

		// This API is used to get the right text.
		IPMIMultiLineText GetRightText();

		// This API is used to get the text style.
		IPMITextStyle GetTextStyle();

		// This API is used to get the frame style.
		IPMIFrameStyle GetFrameStyle();

		// This API is used to get whether the datum feature needs to be inverted.
		PMIBOOLTYPE IsInverted();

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

		// This API is used to get the placement entity of the datum feature.
		IEntityReferencePath GetPlacementEntity();
	}
}
