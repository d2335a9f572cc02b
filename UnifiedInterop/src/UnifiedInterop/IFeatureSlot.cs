using System;
using System.Runtime.InteropServices;

namespace UnifiedInterop
{
	// Creates and edit slot features.
	[Guid("EFF398C4-C5C3-41C6-900F-5564496A1F2A")]
	[ComVisible(true)]
	public interface IFeatureSlot
	{		
		
		// Define the profile of the slot.
		void SetProfile(
			 int PathIdsCount,
			 ref ValueType PathId_in,
			 REFERENCE_ENTITY_TYPE EntityType);		
		
		// Sets the center curve of the path.
		void SetCenterCurve(
			 int PathIdsCount,
			 ref ValueType PathId_in,
			 REFERENCE_ENTITY_TYPE EntityType);		
		
		// Sets the type to which the profile is constrained.
		void SetCenterProfileType(
			 PROFILE_CONTROL_TYPE ProfileControlType);		
		
		// In case of translate, sets the pulling direction.
		unsafe void SetPullingDirection(double* dpPullingDirection);		
		
		// Sets the reference surface entity of the profile
		void SetReferenceSurface(
			 int PathIdsCount,
			 ref ValueType PathId_in,
			 REFERENCE_ENTITY_TYPE EntityType);		
		
		// Sets whether the profile must be moved to the path.
		// The profile is moved to the referenced face such that the profile plane becomes tangent
		// to the start point of the path at the reference face.
		void SetMoveProfileToPath(
			 [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]  bool bMoveProfileToPath);		
		
		// Sets whether end faces of the slot will be extened to meet
		// each other and create a closed base body or not.
		void SetMergeSlotEnds(
			 [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]  bool bMergeSlotEnds);		
		
		// Sets whether the feature should create thick sheet
		// or not.
		void SetThickProfile(
			 [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]  bool bThickProfile);		

		
		// Sets whether neutral to the profile is true or false
		void SetNeutralFiber(
			 [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]  bool bNeutralFiber);		
		
		// Sets the first thickness side for thick profile creation
		unsafe void SetThickness1(TOLERANCEDPARAM* pThickness1);		
		// Sets the second thickness side for thick profile creation
		unsafe void SetThickness2(TOLERANCEDPARAM* pThickness2);		
		// Sets whether the start and end face of slot needs to be created
		// while creating thick slot
		void SetMergeEnds(
			 [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]  bool bMergeEnds);		
		
		// Sets the slot type
		void SetSlotType(
			 SLOT_TYPE SlotType);		
		
		// Sets the slot depth direction
		unsafe void SetDepthDirection(double* dpDepthDirection);		
		
		// Sets the slot horizontal direction
		unsafe void SetHorizontalReferenceDirection(double* dpHorizDirection);		
		
		// Sets the slot position
		unsafe void SetSlotPosition(double* dpPosition);		
		
		// Sets the placement entity
		void SetPlacementEntities(
			 int PathIdsCount,
			 ref ValueType PathId_in,
			 REFERENCE_ENTITY_TYPE EntityType);		
		
		// Sets the out direction entity for the slot.
		void SetHorizontalReferceEntities(
			 int PathIdsCount,
			 ref ValueType PathId_in,
			 REFERENCE_ENTITY_TYPE EntityType);		
		
		// Sets the vertical direction entity for the slot.
		void SetVerticalReferenceEntities(
			 int PathIdsCount,
			 ref ValueType PathId_in,
			 REFERENCE_ENTITY_TYPE EntityType);		
		
		// Sets the start through face the slot.
		void SetStartThruFaceEntities(
			 int PathIdsCount,
			 ref ValueType PathId_in,
			 REFERENCE_ENTITY_TYPE EntityType);		
		
		// Sets the end through face the slot.
		void SetEndThruFaceEntities(
			 int PathIdsCount,
			 ref ValueType PathId_in,
			 REFERENCE_ENTITY_TYPE EntityType);		
		
		// Sets the Slot Length
		unsafe void SetSlotLength(TOLERANCEDPARAM* pLength);		
		
		// Sets the boolean whether slot is created through all the body.
		void SetSlotThru(
			 [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]  bool bThru);		
		
		// Sets the Slot width
		unsafe void SetSlotWidth(TOLERANCEDPARAM* pWidth);		
		
		// Sets the T - slot Top width
		unsafe void SetTSlotTopWidth(TOLERANCEDPARAM* pTopWidth);		
		
		// Sets the T - slot bottom width
		unsafe void SetTSlotBottomWidth(TOLERANCEDPARAM* pBottomWidth);		
		
		// Sets the Slot diameter
		unsafe void SetSlotDiameter(TOLERANCEDPARAM* pDiameter);		
		
		// Sets the Slot depth
		unsafe void SetSlotDepth(TOLERANCEDPARAM* pDepth);		
		
		// Sets the T - slot top depth
		unsafe void SetTSlotTopDepth(TOLERANCEDPARAM* pTopDepth);		
		
		// Sets the T - slot bottom depth
		unsafe void SetTSlotBottomDepth(TOLERANCEDPARAM* pBottomDepth);		
		
		// Sets the Floor Radius
		unsafe void SetFloorRadius(TOLERANCEDPARAM* pFloorRadius);		
		
		// Sets the Dove Tail angle
		unsafe void SetDoveTailAngle(TOLERANCEDPARAM* pTaperAngle);		
    }
}
