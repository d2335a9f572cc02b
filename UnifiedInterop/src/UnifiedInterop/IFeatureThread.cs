using System;
using System.Runtime.InteropServices;

namespace UnifiedInterop
{
	// Creates and edits thread features.
	[ComVisible(true)]
	[Guid("6C8351DA-DEB5-4DFD-89F0-CFB1FD0F5996")]
	public interface IFeatureThread
	{
		// Sets whether thread feature is a real or a technological result.
		void SetIsTechnologicalResult(
			 [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]  bool bIsTechnologicalResult);
		
		
		// Sets thread type.
		unsafe void SetThreadType(sbyte* pThreadType);
		
		// Sets thread type.
		void SetThreadType(
			 THREAD_TYPE ThreadType);
		
		// Sets the face that supports the basic thread
		// profile.
		void SetSupportFace(
			 int PathIdsCount,
			 ref ValueType PathId_in,
			 REFERENCE_ENTITY_TYPE EntityType);
		
		// Sets the VM Entity that defines the start position of the thread.
		void SetStartEntity(
			 int PathIdsCount,
			 ref ValueType PathId_in,
			 REFERENCE_ENTITY_TYPE EntityType);
		
		// Sets whether thread direction has to be
		// reversed.
		void SetReverseDirection(
			 [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]  bool bIsReverseDirection);
		
		// Sets the direction of the thread.
		unsafe void SetDirection(double* dpDirection);
		
		// Sets polarity type of the thread.
		void SetPolarity(
			 POLARITY_TYPE PolarityType);
		
		// Sets the thread bottom.
		void SetBottomType(
			 THREAD_BOTTOM_TYPE ThreadBottomType);
		
		// Sets the thread bottom limit.
		void SetBottomLimit(
			 int PathIdsCount,
			 ref ValueType PathId_in,
			 REFERENCE_ENTITY_TYPE EntityType);
		
		// Sets thread standard.
		unsafe void SetThreadStandard(sbyte* pThreadStandard);
		
		// Sets thread description.
		unsafe void SetDescription(sbyte* pDescription);
		
		// Sets thread diameter.
		unsafe void SetThreadDiameter(TOLERANCEDPARAM* pDiameter);
		
		// Sets thread support diameter.
		unsafe void SetSupportDiameter(TOLERANCEDPARAM* pDiameter);
		
		// Sets thread depth.
		unsafe void SetDepth(TOLERANCEDPARAM* pDepth);
		
		// Sets thread support height.
		unsafe void SetSupportHeight(TOLERANCEDPARAM* pSupportHeight);
		
		// Sets thread pitch.
		unsafe void SetPitch(TOLERANCEDPARAM* pPitch);
		
		// Sets whether the thread is left handed.
		void SetIsLeftHanded(
			 [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]  bool bIsLeftHanded);
		
		// Sets the thread position.
		unsafe void SetThreadPosition(double* dpPosition);
		
		// Sets option on which thread diameter to be considered.
		void SetDiameterOption(
			 DIAMETER_OPTION_TYPE DiameterOptionType);
		
		// Sets drill diameter.
		unsafe void SetDrillDiameter(TOLERANCEDPARAM* pDrillDia);
		
		// Sets Internal Minor Diameter.
		unsafe void SetInternalMinorDiameter(TOLERANCEDPARAM* pInternalMinorDia);
		
		// Sets Nominal Diameter.
		unsafe void SetNominalDiameter(TOLERANCEDPARAM* pNominalDia);
		
		// Sets Taper angle.
		unsafe void SetTaperAngle(TOLERANCEDPARAM* pTaperAngle);
		
		// Sets whether thread is physical or cosmetic.
		void SetIsPhysicalThread(
			 [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]  bool bIsPhysicalThread);
		
		// Sets offset for thread position.
		void SetOffset(
			 int PathIdsCount,
			 ref ValueType PathId_in,
			 REFERENCE_ENTITY_TYPE EntityType, 
			 double dOffset);
		
		// Sets the thread prefix designation.
		unsafe void SetThreadSize(sbyte* pThreadSize);
		
		// Sets the thread class designation.
		unsafe void SetThreadClass(sbyte* pThreadClass);
		
		// Sets the thread callout designation.
		unsafe void SetThreadCallout(sbyte* pThreadCallout);
		
		
		// Sets thread type
		void SetCosmeticThreadType(
			 COSMETIC_THREAD_TYPE ThreadType);
		
		// Sets the thread surface for cosmetic thread
		void SetThreadSurface(
			 int PathIdsCount,
			 ref ValueType PathId_in,
			 REFERENCE_ENTITY_TYPE EntityType);
		
		// Sets type of the surface
		void SetThreadSurfaceType(
			 THREAD_SURFACE_TYPE ThreadSurfaceType);
		
		// Sets height of the thread		
		unsafe void SetThreadHeight(TOLERANCEDPARAM* pThreadHeight);
		
		
		// Sets the up-to reference item of the thread
		void SetUpToRefItem(
			 int PathIdsCount,
			 ref ValueType PathId_in,
			 REFERENCE_ENTITY_TYPE EntityType
			 );

		
		// Sets thread series of the thread
		unsafe void SetThreadSeries(sbyte* pThreadSeries);

		
		// Sets Screw Size.
		unsafe void SetScrewSize(sbyte* pSetScrewSize);

		
		// Sets the thread input type
		void SetThreadInputType(
			 THREAD_INPUT_TYPE ThreadInputType);

		
		// Sets radial engage of thread
		unsafe void SetRadialEngage(sbyte* pRadialEngage);
		
		// Sets shaft diameter
		unsafe void SetShaftDiameter(TOLERANCEDPARAM* pDiameter);
		
		// Sets major diameter of thread
		unsafe void SetMajorDiameter(TOLERANCEDPARAM* pDiameter);
		
		// Sets minor diameter of the thread
		unsafe void SetMinorDiameter(TOLERANCEDPARAM* pDiameter);
		
		// Sets Angle of the cone for tapered thread
		unsafe void SetAngle(TOLERANCEDPARAM* pAngle);
		
		// Sets whether thread is internal
		void SetIsInternalThread(
			 [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]  bool bIsInternalThread);

		
		// Sets whether thread is tapered
		void SetIsTapered(
			 [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]  bool bIsTapered);
		
		
		// Sets the number of thread starts.
		void SetStartCount(int StartCount);

		
		// Sets the thread manufacturing method
		void SetManufacturingMethod(
			 THREAD_MANUFACTURING_TYPE ManufacturingType);
		
		
		// Sets the thread limit type
		void SetLimitType(
			 THREAD_LIMIT_TYPE LimitType);
		
		
		// Sets the pitch multiple
		void SetPitchMultiple(double dPitchMultiple);
		
		
		// Sets the hole size preference
		void SetHoleSizePreference(
			 THREAD_HOLE_SIZE_PREFERENCE HoleSizePreference);
		
		
		// Sets the shaft size preference
		void SetShaftSizePreference(
			 THREAD_SHAFT_SIZE_PREFERENCE ShaftSizePreference);
		
		
		// Sets Thread Length
		unsafe void SetThreadLength(TOLERANCEDPARAM* pLength);
		
		
		// Sets whether the thread start is extended		
		void SetIsExtendStart(
			 [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]  bool bIsExtendStart);
		
		
		// Sets the physical thread clearance
		void SetPhysicalThreadClearance(
			 PHYSICAL_THREAD_CLEARANCE_TYPE ClearanceType, 
			 double dClearance);
		
    }
}
