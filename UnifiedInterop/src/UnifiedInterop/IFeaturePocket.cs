using System;
using System.Runtime.InteropServices;

namespace UnifiedInterop
{
	// Creates and edits pocket features.
	[Guid("4166B699-248B-4B1B-996E-EEC11B2D5EC2")]
	[ComVisible(true)]
	public interface IFeaturePocket
	{
		
		// Sets the pocket profile

		void SetProfile(
			 int PathIdsCount,
			 ref ValueType PathId_in,
			 REFERENCE_ENTITY_TYPE EntityType);		

		
		// Sets the type of the first position.

		void SetFirstLimitType(
			 END_CONDITION_TYPE FirstLimitType);		

		
		// Sets reference for the first position.

		void SetFirstLimitReference(
			 int PathIdsCount,
			 ref ValueType PathId_in,
			 REFERENCE_ENTITY_TYPE EntityType);		

		
		// Sets the depth of the first pocket

		unsafe void SetFirstLimitDepth(TOLERANCEDPARAM* pFirstLimitDepth);		

		
		// Sets the offset of the first pocket

		unsafe void SetFirstLimitOffset(TOLERANCEDPARAM* pFirstLimitOffset);		

		
		// Sets whether the profile is a thick profile.

		void SetThickProfile(
			 [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]  bool bThickProfile);		

		
		// Sets whether the pocket must be in the reverse side of the profile

		void SetReverseSide(
			 [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]  bool bReverseSide);		

		
		// Sets whether the pocket along the profile plane

		void SetMirroredExtent(
			 [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]  bool bMirroredExtent);		

		
		// Sets whether the direction is reversed or not

		void SetReverseDirection(
			 [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]  bool bReverseDirection);		

		
		// Sets the type of the second position.

		void SetSecondLimitType(
			 END_CONDITION_TYPE SecondLimitType);		

		
		// Sets the reference entity for second limit

		void SetSecondLimitReference(
			 int PathIdsCount,
			 ref ValueType PathId_in,
			 REFERENCE_ENTITY_TYPE EntityType);		

		
		// Sets the depth of the second pocket

		unsafe void SetSecondLimitDepth(TOLERANCEDPARAM* pSecondLimitDepth);		

		
		// Sets the offset of the second pocket

		unsafe void SetSecondLimitOffset(TOLERANCEDPARAM* pSecondLimitOffset);		

		
		// Sets the direction of the pocket

		unsafe void SetDirection(double* dpDirection);		

		
		// Sets the reference of the direction

		void SetDirectionReference(
			 int PathIdsCount,
			 ref ValueType PathId_in,
			 REFERENCE_ENTITY_TYPE EntityType);		

		
		// Sets whether thick pocket needs to be neutral to the profile or not

		void SetNeutralFiber(
			 [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]  bool bNeutralFiber);		

		
		// Sets the first side thickness of the thick pocket

		unsafe void SetThickness1(TOLERANCEDPARAM* pThickness1);		

		
		// Sets the second side thickness of the thick pocket

		unsafe void SetThickness2(TOLERANCEDPARAM* pThickness2);		

		
		// Sets whether the profile ends are to be merged or not

		void SetMergeEnds(
			 [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]  bool bMergeEnds);		

		
		// Sets type of the pocket

		void SetPocketType(
			 POCKET_TYPE PocketType);		

		
		// Sets the position of the pocket

		unsafe void SetPocketPosition(double* dpPosition);		

		
		// Sets placement entities for the pocket

		void SetPlacementEntities(
			 int PathIdsCount,
			 ref ValueType PathId_in,
			 REFERENCE_ENTITY_TYPE EntityType);		

		
		// Sets the length of the rectangular pocket

		unsafe void SetRectPocketLength(TOLERANCEDPARAM* pLength);		

		
		// Sets the width of the rectangular pocket

		unsafe void SetRectPocketWidth(TOLERANCEDPARAM* pWidth);		

		
		// Sets the diameter of the cylindrical pocket

		unsafe void SetCylPocketDiameter(TOLERANCEDPARAM* pDiameter);		

		
		// Sets the Depth of the simple pocket

		unsafe void SetPocketDepth(TOLERANCEDPARAM* pDepth);		

		
		// Sets the corner radius of the pocket

		unsafe void SetCornerRadius(TOLERANCEDPARAM* pCornerRadius);		

		
		// Sets the floor radius of rectangular pocket

		unsafe void SetFloorRadius(TOLERANCEDPARAM* pFloorRadius);		

		
		// Sets taper angle of the rectangular pocket

		unsafe void SetTaperAngle(TOLERANCEDPARAM* pTaperAngle);		

		
		// Sets the horizontal center line direction of the pocket

		unsafe void SetHorizontalCenterLineDirection(double* dpHzDirection);		

	}
}
