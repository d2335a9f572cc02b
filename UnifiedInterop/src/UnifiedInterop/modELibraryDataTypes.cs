/*
 * Declares the enums and structs that carry PMI and drafting annotation data, such as notes,
 * dimensions, tolerances, leaders, tails, roughness symbols and polylines, across an interop
 * boundary. None of the enums names a base type, so each one travels as a 4-byte int. Every struct
 * uses sequential layout, so its fields sit in native memory in the order they are declared.
 * Bigger records embed smaller ones by value. For example, a PMI dimension holds dimension info,
 * which holds text, tolerance, line and extension-line records. Variable-length data is held as
 * raw pointers, each paired with a count field. Fixed-length arrays are marshalled inline. There
 * are no methods, so there is no shared state and no call order.
 */
using System;
using System.Runtime.InteropServices;

namespace UnifiedInterop
{
	/// <summary>
	/// Enum values are passed as integers across the interop boundary. Existing numbers must not
	/// change.
	/// </summary>
	[ComVisible(true)]
	public enum CAD_MODULE
	{
		GENERIC = 0,
		PIPING = 1,
		HVAC = 2,
		MULTIDISCIPLINE = 3,
		ELECTRICAL = 4,
		HANGER = 5,
		EQUIPMENT = 6
	};
	/// <summary>
	/// This enum, like the two after it, has no ComVisible attribute, so its COM visibility follows
	/// the assembly-level setting rather than being set explicitly here.
	/// </summary>
	public enum ALIGNMENTMETHODE_TYPE
	{
		/// <summary>
		/// UNKNOWN is 0, so a zero-initialised field of this type reads as UNKNOWN instead of as a
		/// real alignment method.
		/// </summary>
		UNKNOWN = 0,
		ALIGN_TO_SEED = 1,
		TANGENT_TO_CURVE = 2
	};
	public enum ANCHOR_TYPE
	{
		/// <summary>
		/// Zero again maps to UNKNOWN, so a default-constructed value never claims an anchor
		/// position.
		/// </summary>
		UNKNOWN = 0,
		EXTREME = 1,
		MIDDLE = 2,
		TOP = 3,
		BOTTOM = 4
	};
	public enum BOUNDARY_TYPE
	{
		UNKNOWN = 0,
		/// <summary>
		/// NONE (1) is separate from UNKNOWN (0). A boundary that is known to be absent and one
		/// that was never set can be told apart.
		/// </summary>
		NONE = 1,
		FACE = 2,
		CURVE = 3,
		EXCLUDE = 4
	};

	/// <summary>
	/// Sequential layout fixes the field order in memory. All maximums come before all minimums, so
	/// the fields must not be reordered into min/max pairs.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi), ComVisible(true)]
	public struct BoundingBox
	{
		public Double	XMax;
		public Double	YMax;
		public Double	ZMax;
		public Double	XMin;
		public Double	YMin;
		public Double	ZMin;
	};

	/// <summary>
	/// The two enum fields take 4 bytes each. The embedded point follows them, then four doubles,
	/// so under natural alignment the doubles start on an 8-byte boundary.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi), ComVisible(true)]
	public struct DRARINIXArrowDetails
	{
		public DRARINIX_ARROW_TYPE			ArrowType;
		public DRARINIX_ARROW_DIRECTIONFLAG	DirectionFlag;
		public DRARINIX_Point				location;
		public Double							Angle;
		public Double							IncludedAngle;
		public Double							Height;
		public Double							Width;
	};

	/// <summary>
	/// BasicAttrib and DisplayAttrib are embedded by value, so their full layouts, including the
	/// ByValArrays and raw pointer in BasicAttrib, sit inline at the start of every note.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi), ComVisible(true)]
	public struct DRARINIXAttribNote
	{
		public DRARINIXBasicAttrib					BasicAttrib;
		public DRARINIXDisplayAttrib					DisplayAttrib;
		public Int32							Standard;
		public Int32							TextBox;
		public Int32							Url;
		public Int32							Balloon;
		public Double							BalloonRadius;
		public Int32							TextAngled;
		public Double							TextAngle;
		/// <summary>
		/// NoteText is the last field. Adding fields before it shifts its offset, and the native
		/// side must change to match.
		/// </summary>
		public USERSTRING						NoteText;
	};

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi), ComVisible(true)]
	public struct DRARINIXAttribReference
	{
		public USERSTRING				UserLabel;
		public Int32 					CADType;
		public DRARINIXPolylineData			PolyData;
	};

	/// <summary>
	/// Because of its ByValArray fields, this struct holds managed arrays, so the marshaller copies
	/// it field by field rather than pinning it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi), ComVisible(true)]
	public struct DRARINIXBasicAttrib
	{
		public USERSTRING				UserLabel;
		public Int32 					Validity;
		/// <summary>
		/// zCheckStatus is marshalled inline as exactly 3 Int32s. The managed array must hold 3
		/// elements when marshalled.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
		public Int32 [] zCheckStatus;
		public Int32 					FrameValidity;
		/// <summary>
		/// FrameSize is marshalled inline as exactly 9 doubles.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
		public Double [] FrameSize;
		/// <summary>
		/// NoTextData gives the element count of the native array that Prime2dText points to.
		/// </summary>
		public Int32 					NoTextData;
		/// <summary>
		/// This is a raw pointer into native memory and is not marshalled. Whoever allocated it
		/// must keep it alive and free it.
		/// </summary>
		public unsafe DRARINIXPrime2dTextData*	Prime2dText;
		/// <summary>
		/// The polyline record is embedded by value and carries its own counts and pointers,
		/// separate from the text pointer above.
		/// </summary>
		public DRARINIXPolylineData			PolylineData;
	};

	/// <summary>
	/// The values run without gaps from 0 to 19. A new kind must take 20 or higher to keep the
	/// existing numbers stable.
	/// </summary>
	[ComVisible(true)]
	public enum CCECADTYPE
	{
		COORDINATE_SYSTEM = 0,
		DIMENSIONS = 1,
		REFERENCE_AXIS=2,
		REFERENCE_CURVE=3,
		REFERENCE_PLANE=4,
		REFERENCE_POINT=5,
		REFERENCE_POINT_SERIES=6,
		DATUM_FEATURE_SYMBOLS=7,
		DATUM_TARGETS=8,
		FEATURE_CONTROL_FRAMES=9,
		LOCATORS=10,
		LINE_WELDS=11,
		MEASUREMENT_POINTS=12,
		NOTES=13,
		ATTRIBUTE_NOTE=14,
		BUNDLE_NOTE=15,
		COORDINATE_NOTE=16,
		SURFACE_FINISHES=17,
		SPOT_WELDS=18,
		MULTI_CAD = 19
	};

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi), ComVisible(true)]
	public struct DRARINIXCoOrdinateSystem
	{
		public USERSTRING						UserLabel;
		/// <summary>
		/// CoordSys is marshalled inline as 9 doubles.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
		public Double [] CoordSys;
	};

	/// <summary>
	/// Three doubles give 24 bytes with no pointers or counts, so a copy of this struct carries its
	/// whole content.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi), ComVisible(true)]
	public struct DRARINIXColor
	{
		public Double Red;
		public Double Green;
		public Double Blue;
	};

	/// <summary>
	/// Two extension lines and a funnel are embedded by value. Each extension line keeps its own
	/// point count and pointer.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi), ComVisible(true)]
	public struct DRARINIXDimensionExtensionLineInfo
	{
		public Double					drarinixDimExtLineThickness;
		public Double					drarinixDimExtLineSlant;
		public DRARINIXExtensionLine			drarinixDimFirstExtLine;
		public DRARINIXExtensionLine			drarinixDimSecondExtLine;
		public DRARINIXExtensionFunnel		drarinixDimeExtFunnel;
	};

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi), ComVisible(true)]
	public struct DRARINIXDimensionFrame
	{
		public Int32 					HasDimFrame;
		public DRARINIX_CALLOUT_TYPE			DimFrameType;
		public DRARINIX_DIMENSION_TEXTFRAME_DET  DimTextFrameDet;
		public DRARINIX_DIMENSION_TEXTGROUP_DET  DimTextGroupDet;
	};

	/// <summary>
	/// The main and dual text reuse one text type, and the main and dual tolerance reuse one
	/// tolerance type. Each nested record has its own native arrays, so one dimension can reference
	/// several separately allocated buffers.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi), ComVisible(true)]
	public struct DRARINIXDimensionInfo
	{
		public DRARINIXDimensionTextInfo 			drarinixDimMainText;
		public DRARINIX_DIMENSION_DUAL_TEXTPOSITION  drarinixDimensionTextDualPos;
		public DRARINIXDimensionTextInfo 			drarinixDimDualText;
		public DRARINIXDimensionTolerenceInfo    	drarinixDimMainTol;
		public DRARINIXDimensionTolerenceInfo    	drarinixDimDualTol;
		public DRARINIXDimensionLineInfo     		drarinixDimLineDetail;
		public DRARINIXDimensionExtensionLineInfo    drarinixDimExtensionLineDetail;
	};

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi), ComVisible(true)]
	public struct DRARINIXDimensionLineInfo
	{
		/// <summary>
		/// NoDimensionPoint gives the number of points in the array at DimEndPoints.
		/// </summary>
		public Int32 					NoDimensionPoint;
		/// <summary>
		/// The pointer follows its count, so the count field must be set from the same allocation
		/// the pointer refers to.
		/// </summary>
		public unsafe DRARINIX_Point*		DimEndPoints;
		public DRARINIX_Point				DimCenterPoint;
		public DRARINIX_DIMENSION_ANGLESECTOR DimSectorType;
		public DRARINIXDimensionLineRepresentation DimLineRepresentation;
		public Int32 					IsPrefixSufixKnown;
		/// <summary>
		/// Each side arrow embeds its own location point, so the two arrows do not share position
		/// data.
		/// </summary>
		public DRARINIXArrowDetails			DimLinePreFixSideArrow;	
		public DRARINIXArrowDetails			DimLineSufFixSideArrow;	
	};

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi), ComVisible(true)]
	public struct DRARINIXDimensionLineRepresentation
	{
		public Int32 							HasDimensionLineRepresentation;
		public Double							DimLineLeaderAngle;
		public DRARINIX_DIMENSION_LINE_STYLE 		DRARINIXDimLineStyle;
		public DRARINIX_ARROW_TYPE					DRARINIXDimLineArrowType;
	};

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi), ComVisible(true)]
	public struct DRARINIXDimensionTextFormat
	{
		public Int32 			IsDecimal;
		public Double		 	PrecisionValue;
		public Int32			AngleDisplayFactor;
		public DIMTEXT_DISP_UNIT DimDisplayUnit;
	};

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi), ComVisible(true)]
	public struct DRARINIXDimensionTextInfo
	{
		/// <summary>
		/// NoText gives the element count of the array at DimTextCollection.
		/// </summary>
		public Int32 					NoText;
		/// <summary>
		/// Text nests three levels deep: each CCEPMITextData points to CCEPMITextInLine lines, and
		/// each line points to CCEPMIText runs. For example, NoText 2, with 3 lines each and 2 runs
		/// per line, spans 2 + 6 + 12 = 20 native records.
		/// </summary>
		public unsafe CCEPMITextData*  	DimTextCollection;
		public DRARINIXDimensionFrame		DimFrameDet;
		public Int32                    DimTextPositionFlag;
		public DRARINIXDimensionTextFormat 			drarinixDimTextFormat;
	};

	/// <summary>
	/// The ByValArray makes this struct non-blittable, so it cannot be read through a pointer. Any
	/// struct that embeds it, such as DRARINIXDimensionInfo, inherits that limit.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi), ComVisible(true)]
	public struct DRARINIXDimensionTolerenceInfo
	{
		public Int32 				HasTolerence;
		/// <summary>
		/// TolerenceValue is marshalled inline as exactly 2 doubles.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public Double [] TolerenceValue;
		/// <summary>
		/// NoTolTextLine gives the element count of the array at TolTextLineCollection.
		/// </summary>
		public Int32 				NoTolTextLine;
		/// <summary>
		/// Tolerance text lines use the same CCEPMITextData record as dimension text, so the same
		/// three-level nesting applies.
		/// </summary>
		public unsafe CCEPMITextData* TolTextLineCollection;
		public DRARINIX_TOLERENCE_TYPE	DimTolType;
	};

	/// <summary>
	/// Six Int32 fields take 24 bytes, which is already a multiple of 8, so the nine doubles follow
	/// with no padding. The struct is 96 bytes in total.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi), ComVisible(true)]
	public struct DRARINIXDisplayAttrib
	{
		public Int32 					DisplayColor;
		public Int32 					AttachType;
		public Int32 					ArrowInOut;
		public Int32 					ArrowHeadType;
		public Int32 					Elbow;
		public Int32 					ElbowPlacement;
		public Double					ArrowOutsideLen;
		public Double					ArrowHeadLen;
		public Double					ArrowheadL2WRatio;
		public Double					TextHeight;
		public Double					TextH2WRatio;
		public Double					Line2TextGap;
		public Double					ExtensionLineGap;
		public Double					ExtensionLineLen;
		public Double					ElbowLength;
	};

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi), ComVisible(true)]
	public struct DRARINIXExtensionFunnel
	{
		/// <summary>
		/// Under natural alignment, the leading Int32 is followed by 4 bytes of padding, so the
		/// doubles sit at offsets 8, 16 and 24. The mode and side ints sit at 32 and 36, which
		/// gives 40 bytes.
		/// </summary>
		public Int32 					HasFunnel;
		public Double					drarinixExtFunnelHeight;
		public Double					drarinixExtFunnelAngle;
		public Double					drarinixExtFunnelWidth;
		public Int32 					drarinixExtFunnelMode;
		public DRARINIX_DIMENSION_FUNNEL_SIDE drarinixDimExtFunnelSide;
	};

	/// <summary>
	/// The four Int32 fields take 16 bytes, so ExtLinePoints starts at offset 16 in both 32-bit and
	/// 64-bit processes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi), ComVisible(true)]
	public struct DRARINIXExtensionLine
	{
		public Int32 						IsVisible;
		public Int32 						IsBlank;
		public Int32 						IsOverrun;
		/// <summary>
		/// NoExtLinePoint gives the number of points at ExtLinePoints.
		/// </summary>
		public Int32 						NoExtLinePoint;
		public unsafe DRARINIX_Point* 			ExtLinePoints;
		public ESDATASUBTYPE 					AssocEntityType;
		public Int32 						AssocEntityID;
	};

	/// <summary>
	/// This is the shared annotation record. Besides its text, it holds two further
	/// count-and-pointer pairs, leaders and tails, each with its own native array.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi), ComVisible(true)]
	public struct DRARINIXGenericPMIAnnotation
	{
		public ESDATASUBTYPE CCEPMI_PMIType;
		public ESDATASUBTYPE CCEPMI_Associated_EntityType;
		public Int32 		CCEPMI_Associated_EntityID;
		/// <summary>
		/// Every pointer in this struct is paired with the count field just before it: text lines,
		/// leaders and tails. Each count must match the allocated length of its array.
		/// </summary>
		public Int32 		CCEPMI_NoTextLineCollection;
		public unsafe CCEPMITextData* 	CCEPMI_TextLineCollection;
		public Int32 		CCEPMI_IsViewNormal;
		/// <summary>
		/// The view plane is marshalled inline as 16 doubles, enough for a 4x4 matrix.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
		public Double [] CCEPMI_ViewPlane;
		/// <summary>
		/// The leader position enum comes before the leader and tail arrays, and the same ordering
		/// is repeated at the end of the roughness struct.
		/// </summary>
		public DRARINIX_LEADERTAIL_POSIOTION CCEPMI_LeaderPosition;
		public Int32 		CCEPMI_NoLeader;
		public unsafe DRARINIXLeader*		CCEPMI_Leader;
		public Int32 		CCEPMI_NoTail;
		public unsafe DRARINIXTail* 		CCEPMI_Tail;
	};

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi), ComVisible(true)]
	public struct DRARINIXGenericPMIDatum
	{
		/// <summary>
		/// The embedded annotation comes first, so the datum layout begins with the same bytes as
		/// DRARINIXGenericPMIAnnotation.
		/// </summary>
		public DRARINIXGenericPMIAnnotation		DatumGeneric;
		/// <summary>
		/// This second count-and-pointer pair is apart from the text collection inside
		/// DatumGeneric, so a datum can carry two separate text arrays.
		/// </summary>
		public Int32						CCEPMI_NoTextLineCollection_Lower;
		public unsafe CCEPMITextData* 		CCEPMI_TextLineCollection_Lower;
		/// <summary>
		/// This is a pointer to a single enum slot with no count. Reading it requires the native
		/// side to supply a valid address or a null one.
		/// </summary>
		public unsafe DRARINIX_CALLOUT_POSITION*	DRARINIX_LeaderPosition;
	};

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi), ComVisible(true)]
	public struct DRARINIXGenericPMIDimension
	{
		public Int32 							DimensionID;
		public ESDATASUBTYPE						CCEPMIType;
		public DRARINIX_DIMENSION_TYPE				DimensionType;
		public Int32 							IsViewNormal;
		/// <summary>
		/// DimensionPlane is marshalled inline as 16 doubles.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
		public Double [] DimensionPlane;
		/// <summary>
		/// DimensionInfo comes last and brings in all of its nested text, tolerance and line
		/// pointers, so this struct reaches many native buffers.
		/// </summary>
		public DRARINIXDimensionInfo					DimensionInfo;
	};

	/// <summary>
	/// The first three fields repeat, by name and order, the opening fields of
	/// DRARINIXGenericPMIAnnotation, but that record is not embedded, so the two layouts differ
	/// after CCEPMI_Associated_EntityID.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi), ComVisible(true)]
	public struct DRARINIXGenericPMIRoughness
	{
		public ESDATASUBTYPE 				CCEPMI_PMIType;
		public ESDATASUBTYPE 				CCEPMI_Associated_EntityType;
		public Int32 						CCEPMI_Associated_EntityID;
		public Int32 						CCEPMI_IsRoughnessInverted;
		public Int32 						CCEPMI_IsViewNormal;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
		public Double [] CCEPMI_ViewPlane;
		public DRARINIX_CALLOUT_POSITION			CCEPMI_Roughness_AnchorPosition;
		/// <summary>
		/// The anchor point and direction are bare pointers to doubles with no length field, so the
		/// native side defines how many values each holds.
		/// </summary>
		public unsafe Double*           CCEPMI_Roughness_AnchorPoint;
		public unsafe Double*           CCEPMI_Roughness_Direction;
		public DRARINIX_ROUGHNESS_SYMBOL			CCEPMI_Roughness_Symbol;
		/// <summary>
		/// Nine CCEPMITextInLine fields are embedded by value. Each one holds its own run count and
		/// pointer, so every text slot refers to its own native run array.
		/// </summary>
		public CCEPMITextInLine				CCEPMI_Roughness_Text_MaxLimit;
		public CCEPMITextInLine				CCEPMI_Roughness_Text_MinLimit;
		public CCEPMITextInLine				CCEPMI_Roughness_Text_MachiningAllowance;
		public CCEPMITextInLine				CCEPMI_Roughness_Text_Treatment;
		public DRARINIX_ROUGHNESS_SURFACELAY_SYMBOL	CCEPMI_Roughness_SurfaceLaySymbol;
		public CCEPMITextInLine				CCEPMI_Roughness_SurfaceLay_TextUserDefined;
		public CCEPMITextInLine				CCEPMI_Roughness_Text_Other;
		public CCEPMITextInLine				CCEPMI_Roughness_Text_FirstCutoff;
		public CCEPMITextInLine				CCEPMI_Roughness_Text_SecondCutoff;
		public CCEPMITextInLine				CCEPMI_Roughness_Text_Roughness;
		public DRARINIX_LEADERTAIL_POSIOTION		CCEPMI_LeaderPosition;
		public Int32 						CCEPMI_NoLeader;
		public unsafe DRARINIXLeader*			CCEPMI_Leader;
		public Int32 						CCEPMI_NoTail;
		public unsafe DRARINIXTail* 				CCEPMI_Tail;
	};

	/// <summary>
	/// In a 32-bit process the fields sit at offsets 0, 4 and 8, giving 12 bytes. In a 64-bit
	/// process the pointer moves to 8 and the arrow type to 16, and the struct pads to 24 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi), ComVisible(true)]
	public struct DRARINIXLeader
	{
		/// <summary>
		/// DRARINIXLeader_NoPoints gives the number of points at DRARINIXLeader_PointCollection.
		/// </summary>
		public Int32 			DRARINIXLeader_NoPoints;
		public unsafe DRARINIX_Point* DRARINIXLeader_PointCollection;
		public DRARINIX_ARROW_TYPE	DRARINIXLeader_ArrowType;
	};

	/// <summary>
	/// The values run without gaps from 0 to 3, and the type is passed as an int.
	/// </summary>
	[ComVisible(true)]
	public enum CCEPARENTTYPEVALUE
	{
		DRARINIX_TYPE = 0,
		DRARINIX_GDT_TYPE = 1,
		DRARINIX_WELD_TYPE = 2,
		DRARINIX_ESNOTE_TYPE = 3
	};

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi), ComVisible(true)]
	public struct CCEPMIPolyLine
	{
		public Int32 			PolylinePointsCount;
		/// <summary>
		/// PolyLinePointIndices holds PolylinePointsCount indices into the shared point array of
		/// the owning CCEPMIPolylineData.
		/// </summary>
		public unsafe Int32* 	PolyLinePointIndices;
		/// <summary>
		/// The type values come from CCEPOLYLINETYPES, which is a plain numbered list rather than
		/// bit flags, so each polyline has exactly one type.
		/// </summary>
		public CCEPOLYLINETYPES	PolylineType;
	};

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi), ComVisible(true)]
	public struct CCEPMIPolylineData
	{
		/// <summary>
		/// PolyDimension is the number of coordinates per point. PolyLinePoints therefore holds
		/// NoOfPolyLinePoints * PolyDimension doubles, for example 4 points in 3D gives 12 doubles.
		/// </summary>
		public Int32 				PolyDimension;
		public Int32 				NoOfPolyLinePoints;
		public unsafe Double* 		PolyLinePoints;
		/// <summary>
		/// NoofPolylines gives the element count at IndividualPolyLinedata.
		/// </summary>
		public Int32 				NoofPolylines;
		public unsafe CCEPMIPolyLine* IndividualPolyLinedata;
	};

	/// <summary>
	/// The three style fields are separate Int32 values, so underline, bold and inclined are set
	/// independently rather than packed into one mask.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi), ComVisible(true)]
	public struct CCEPMIText
	{
		public Int32 	DRARINIX_PMIText_Font;
		public Double	DRARINIX_PMIText_Size;
		public Int32	DRARINIX_PMIText_IsUnderlined;
		public Int32	DRARINIX_PMIText_IsBold;
		public Int32	DRARINIX_PMIText_IsInclined;
		/// <summary>
		/// Both strings are embedded USERSTRING values, placed after the numeric fields, so their
		/// layout decides where this record ends.
		/// </summary>
		public USERSTRING	DRARINIX_PMIText_UserDataCollection;
		public USERSTRING	DRARINIX_PMIText_FontName;
	};

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi), ComVisible(true)]
	public struct CCEPMITextData
	{
		public Double CCEPMIText_CharSize;
		public Double CCEPMIText_CharHeight;
		public Double CCEPMIText_LineSpacing;
		/// <summary>
		/// The callout type and position are embedded enums, 4 bytes each, sitting between the
		/// doubles and the line count.
		/// </summary>
		public DRARINIX_CALLOUT_TYPE DRARINIX_PMIText_CalloutType;
		public DRARINIX_CALLOUT_POSITION DRARINIX_PMIText_CalloutPosition;
		/// <summary>
		/// CCEPMIText_NoLInes gives the number of lines at CCEPMIText_DataInLineCollection.
		/// Location and direction are unsized double pointers.
		/// </summary>
		public Int32 CCEPMIText_NoLInes;
		public unsafe CCEPMITextInLine* CCEPMIText_DataInLineCollection;
		public unsafe Double* DRARINIX_PMIText_Location;
		public unsafe Double* DRARINIX_PMIText_Direction;
	};

	/// <summary>
	/// This record is only a count and a pointer, one level of the text nesting used by
	/// CCEPMITextData.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi), ComVisible(true)]
	public struct CCEPMITextInLine
	{
		/// <summary>
		/// CCEPMIText_NoString gives the number of text runs in one line at
		/// CCEPMIText_StringCollection.
		/// </summary>
		public Int32 CCEPMIText_NoString;
		public unsafe CCEPMIText* CCEPMIText_StringCollection;
	};

	/// <summary>
	/// The values run without gaps from 0 to 9 and are not flags, so values cannot be combined with
	/// OR.
	/// </summary>
	[ComVisible(true)]
	public enum CCEPOLYLINETYPES
	{
		GeneralLine = 0,
		GeneralArrow = 1,
		GeneralCircle = 2,
		GeneralArc = 3,
		ExtendedLine1 = 4,
		ExtendedLine2 = 5,
		ExtendedArc = 6,
		ExtendedCircle = 7,
		TextLine = 8,
		TextString = 9
	};

	/// <summary>
	/// The keys run without gaps from 0 to 7. A new key must take 8 or higher to keep stored keys
	/// valid.
	/// </summary>
	[ComVisible(true)]
	public enum CCEPROPERTYKEY
	{
		PMI_PROP_ANCHOR_POINT = 0,
		PMI_PROP_NOTE_HAS_URL = 1,
		PMI_PROP_NORMAL_DIR = 2,
		PMI_PROP_APPROACH_DIR = 3,
		PMI_PROP_CLAMPING_DIR = 4,
		PMI_PROP_MEAS_DIR = 5,
		PMI_PROP_COORD_DIR = 6,
		PMI_PROP_MEAS_LEVEL = 7
	};

	/// <summary>
	/// Three Int32 fields take 12 bytes. The first pointer starts at 12 in a 32-bit process, or at
	/// 16 after 4 bytes of padding in a 64-bit one, which gives totals of 24 and 40 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi), ComVisible(true)]
	public struct DRARINIXPolylineData
	{
		public Int32 PolyDimension;
		/// <summary>
		/// PrimIndexLength and PolyTypesLength give the element counts of PrimeIndices and
		/// PolyTypes. PolyLines has no count field of its own.
		/// </summary>
		public Int32 PrimIndexLength;
		public Int32 PolyTypesLength;
		/// <summary>
		/// PolyTypes and PrimeIndices are 16-bit, so each element takes 2 bytes in native memory.
		/// </summary>
		public unsafe Int16* PolyTypes;
		public unsafe Int16* PrimeIndices;
		/// <summary>
		/// PolyLines has no count of its own, so its length must be worked out from the other
		/// fields by agreement with the native side.
		/// </summary>
		public unsafe Double* PolyLines;
	};

	/// <summary>
	/// The text box comes as a sized array of doubles, and the glyph outline as an embedded
	/// polyline record, so each text entry can own two native buffers.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi), ComVisible(true)]
	public struct DRARINIXPrime2dTextData
	{
		public USERSTRING 		UserData;
		/// <summary>
		/// TextBoxSize gives the number of doubles at TextBox.
		/// </summary>
		public Int32 			TextBoxSize;
		public unsafe Double* 	TextBox;
		public Int32 			Font;
		public Double 			Slant;
		public Int32 			Orient;
		/// <summary>
		/// The embedded polyline adds three more pointers per text entry, on top of TextBox.
		/// </summary>
		public DRARINIXPolylineData  Prime2dPolylineData;
	};

	/// <summary>
	/// The values run without gaps from 0 to 28. A new symbol goes after 28 so that stored codes
	/// keep their meaning.
	/// </summary>
	[ComVisible(true)]
	public enum CCESYMBOL
	{
		Straightness = 0,
		Flatness = 1,
		Circularity = 2,
		Cylindricity = 3,
		ProfileOfLine = 4,
		ProfileOfSurface = 5,
		Angularity = 6,
		Perpendicularity = 7,
		Parallelism = 8,
		Position = 9,
		Concentricity = 10,
		Symmetry = 11,
		CicularRunout = 12,
		TotalRunout = 13,
		Diameter = 14,
		SphericalDiameter = 15,
		MaximumMaterialCondition = 16,
		LeastMaterialCondition = 17,
		RegardLessOfFeatureSize = 18,
		ProjectedTolerenceZone = 19,
		VerticalSeperator = 20,
		Degree = 21,
		Squareness = 22,
		LessthanOrEqual = 23,
		GreaterthanOrEqual = 24,
		Plus = 25,
		Minus = 26,
		PlusOrMinus = 27,
		StraightnessNew = 28
	};
	/// <summary>
	/// The values run without gaps from 0 to 14 and name a single type, not a combination.
	/// </summary>
	[ComVisible(true)]
	public enum CCETYPEVALUE
	{
		DRARINIX_NOTE_TYPE = 0,
		DRARINIX_DIM_TYPE = 1,
		DRARINIX_FCF_TYPE = 2,
		DRARINIX_DFS_TYPE = 3,
		DRARINIX_DTARGET_TYPE = 4,
		DRARINIX_DATUM_LOC_TYPE = 5,
		DRARINIX_LINE_WELD_TYPE = 6,
		DRARINIX_SPOT_WELD_TYPE = 7,
		DRARINIX_SURF_FINISH_TYPE = 8,
		DRARINIX_MEAS_PT_TYPE = 9,
		DRARINIX_CSYSTEM_TYPE = 10,
		DRARINIX_REF_AXIS_TYPE = 11,
		DRARINIX_REF_PLANE_TYPE = 12,
		DRARINIX_REF_PT_TYPE = 13,
		DRARINIX_REF_GEOM_TYPE = 14
	};
	/// <summary>
	/// Type and direction come first, each 4 bytes, so the count sits at offset 8 and the point
	/// pointer follows it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi), ComVisible(true)]
	public struct DRARINIXTail
	{
		public DRARINIX_TAIL_TYPE		DRARINIXTail_Type;
		public DRARINIX_TAIL_DIRECTION	DRARINIXTail_Direction;
		/// <summary>
		/// DRARINIXTail_NoPoints gives the number of points at DRARINIXTail_PointCollection.
		/// </summary>
		public	Int32				DRARINIXTail_NoPoints;
		public unsafe DRARINIX_Point*	DRARINIXTail_PointCollection;
	};
	/// <summary>
	/// NONE is 0, so a zero-initialised arrow detail has no direction. AUTO, INSIDE and OUTSIDE are
	/// 1 to 3.
	/// </summary>
	[ComVisible(true)]
	public enum DRARINIX_ARROW_DIRECTIONFLAG
	{
		DRARINIX_ARROE_DIRECTION_NONE            = 0,
		DRARINIX_ARROW_DIRECTION_AUTO     	    = 1,
		DRARINIX_ARROW_DIRECTION_INSIDE    	    = 2,
		DRARINIX_ARROW_DIRECTION_OUTSIDE    		= 3
	};

	/// <summary>
	/// NONE is 0, so a zero-initialised leader, tail or arrow field means no arrowhead.
	/// </summary>
	[ComVisible(true)]
	public enum DRARINIX_ARROW_TYPE
	{
		DRARINIX_ARROW_NONE                      = 0,
		DRARINIX_VEE_ARROW                       = 1,
		DRARINIX_INVERTEDVEE_ARROW               = 2,
		DRARINIX_SOLID_ARROW                     = 3,
		DRARINIX_HOLLOW_ARROW                    = 4,
		DRARINIX_SOLID_TRIANGLE_ARROW            = 5,
		DRARINIX_HOLLOW_TRIANGLE_ARROW           = 6,
		DRARINIX_ARROW_DOT                       = 7,
		DRARINIX_ARROW_CROSS                     = 8
	};

	/// <summary>
	/// NONE is 0. AUTOMATIC (10) and TEXT_BOTTOMLEFT (11) come after the nine fixed placements.
	/// </summary>
	[ComVisible(true)]
	public enum DRARINIX_CALLOUT_POSITION
	{
		DRARINIX_CALLOUTPOSITION_NONE            = 0,
		DRARINIX_CALLOUTPOSITION_TOPLEFT         = 1,
		DRARINIX_CALLOUTPOSITION_TOPRIGHT        = 2,
		DRARINIX_CALLOUTPOSITION_BOTTOMLEFT      = 3,
		DRARINIX_CALLOUTPOSITION_BOTTOMRIGHT     = 4,
		DRARINIX_CALLOUTPOSITION_TOPMIDDLE       = 5,
		DRARINIX_CALLOUTPOSITION_BOTTOMMIDDLE    = 6,
		DRARINIX_CALLOUTPOSITION_LEFTMIDDLE      = 7,
		DRARINIX_CALLOUTPOSITION_RIGHTMIDDLE     = 8,
		DRARINIX_CALLOUTPOSITION_MIDDLEMIDDLE    = 9,
		DRARINIX_CALLOUTPOSITION_AUTOMATIC       = 10,
		DRARINIX_CALLOUTPOSITION_TEXT_BOTTOMLEFT = 11
	};

	/// <summary>
	/// The values run without gaps from 0 to 26. They are used for both text callouts and dimension
	/// frames, so renumbering affects both.
	/// </summary>
	[ComVisible(true)]
	public enum DRARINIX_CALLOUT_TYPE
	{
		DRARINIX_CALLOUT_NONE                = 0,
		DRARINIX_CALLOUT_RECTANGLE           = 1,
		DRARINIX_CALLOUT_RECTANGLE_DIVIDED   = 2,
		DRARINIX_CALLOUT_SQUARE              = 3,
		DRARINIX_CALLOUT_SQUARE_DIVIDED      = 4,
		DRARINIX_CALLOUT_CIRCLE              = 5,
		DRARINIX_CALLOUT_CIRCLE_DIVIDED      = 6,
		DRARINIX_CALLOUT_CIRCLE_QUADRANT     = 7,
		DRARINIX_CALLOUT_TRIANGLE_UP         = 8,
		DRARINIX_CALLOUT_TRIANGLE_DOWN       = 9,
		DRARINIX_CALLOUT_HEXAGON             = 10,
		DRARINIX_CALLOUT_HEXAGON_DIVIDED     = 11,
		DRARINIX_CALLOUT_DIAMOND             = 12,
		DRARINIX_CALLOUT_FLAG_RIGHT          = 13,
		DRARINIX_CALLOUT_FLAG_LEFT           = 14,
		DRARINIX_CALLOUT_FLAG_BOTH           = 15,
		DRARINIX_CALLOUT_OBLONG              = 16,
		DRARINIX_CALLOUT_OBLONG_LEFT         = 17,
		DRARINIX_CALLOUT_OBLONG_RIGHT        = 18,
		DRARINIX_CALLOUT_ELLIPSE             = 19,
		DRARINIX_CALLOUT_SET                 = 20,
		DRARINIX_CALLOUT_SYMMETRICAL_PART    = 21,
		DRARINIX_CALLOUT_SYMMETRICAL_SET     = 22,
		DRARINIX_CALLOUT_PARALLELOGRAM       = 23,
		DRARINIX_CALLOUT_STICKING            = 24,
		DRARINIX_CALLOUT_FIXED_SUPPORT       = 25,
		DRARINIX_CALLOUT_NOTA				= 26
	};

	[ComVisible(true)]
	public enum DRARINIX_DIMENSION_ANGLESECTOR
	{
		/// <summary>
		/// Only two members are defined, so any other sector value coming from native code has no
		/// name.
		/// </summary>
		DRARINIX_ANGLE_DIMENSION_NONE = 0,
		DRARINIX_DIMENSION_FIRST = 1
	};

	/// <summary>
	/// NONE (0) and UNSET (1) are separate values, so a zero field does not mean the position is
	/// unset.
	/// </summary>
	[ComVisible(true)]
	public enum DRARINIX_DIMENSION_DUAL_TEXTPOSITION
	{
		DRARINIX_DIMENSION_DUAL_NONE             = 0,
		DRARINIX_DIMENSION_DUAL_UNSET            = 1,
		DRARINIX_DIMENSION_DUAL_BELOW            = 2,
		DRARINIX_DIMENSION_DUAL_FRACTIONAL       = 3,
		DRARINIX_DIMENSION_DUAL_SIDE_BY_SIDE     = 4
	};

	/// <summary>
	/// NONE is 0. Values 1 to 3 select the side or sides of a funnel.
	/// </summary>
	[ComVisible(true)]
	public enum DRARINIX_DIMENSION_FUNNEL_SIDE
	{
		DRARINIX_DIMENSION_FUNNEL_NONE           = 0,
		DRARINIX_DIMENSION_FUNNEL_BOTHSIDE       = 1,
		DRARINIX_DIMENSION_FUNNEL_RIGHTTOP       = 2,
		DRARINIX_DIMENSION_FUNNEL_LEFTBOTTOM     = 3
	};

	/// <summary>
	/// NONE is 0, so a dimension line representation with zeroed fields has no line style.
	/// </summary>
	[ComVisible(true)]
	public enum DRARINIX_DIMENSION_LINE_STYLE
	{
		DRARINIX_DIMENSION_LINE_NONE				= 0,
		DRARINIX_DIMENSION_LINE_REGULAR			= 1,
		DRARINIX_DIMENAION_LINE_TWOPARTS			= 2,
		DRARINIX_DIMENAION_LINE_LEADERONEPART 	= 3,
		DRARINIX_DIMENAION_LINE_LEADERTWOPARTS 	= 4
	};

	/// <summary>
	/// The frame detail values step upward from 0 to 3, each covering more of the dimension text.
	/// </summary>
	[ComVisible(true)]
	public enum DRARINIX_DIMENSION_TEXTFRAME_DET
	{
		DRARINIX_DIM_TEXTFRAME_NONE				= 0,
		DRARINIX_DIM_TEXTFRAME_VALUE				= 1,
		DRARINIX_DIM_TEXTFRAME_VALUETOLERENCE	= 2,
		DRARINIX_DIM_TEXTFRAME_VALUETOLERENCETEXT= 3
	};

	/// <summary>
	/// MAIN_DUAL (3) equals MAIN (1) plus DUAL (2) only by number. The enum is not marked as flags,
	/// and GLOBAL (4) follows it.
	/// </summary>
	[ComVisible(true)]
	public enum DRARINIX_DIMENSION_TEXTGROUP_DET
	{
		DRARINIX_DIM_TEXTGROUP_NONE				= 0,
		DRARINIX_DIM_TEXTGROUP_MAIN				= 1,
		DRARINIX_DIM_TEXTGROUP_DUAL				= 2,
		DRARINIX_DIM_TEXTGROUP_MAIN_DUAL			= 3,
		DRARINIX_DIM_TEXTGROUP_GLOBAL			= 4
	};

	/// <summary>
	/// NONE is 0, and the four directions take 1 to 4.
	/// </summary>
	[ComVisible(true)]
	public enum DRARINIX_DIMENSION_TEXTPOSITION
	{
		DRARINIX_DIM_TEXT_NONE					= 0,
		DRARINIX_DIM_TEXT_UP						= 1,
		DRARINIX_DIM_TEXT_DOWN					= 2,
		DRARINIX_DIM_TEXT_RIGHT					= 3,
		DRARINIX_DIM_TEXT_LEFT					= 4
	};
};
