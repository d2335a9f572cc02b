/*
 * Holds managed copies of PMI dimension and polyline records exchanged with the UnifiedInterop
 * layer, each struct mirroring a DRARINIX or CCE counterpart. Constructors deep-copy from the
 * interop types, Clone copies within the ESCCE types, Clone2 copies back out to the interop types,
 * and GetTransformed makes a copy whose lengths are divided by UnitConversion and, for the plane
 * and polyline points, passed through a matrix. Composite structs hand each of these calls down to
 * their members, so ESCCEGenericPMIDimension drives ESCCEDimensionInfo, which drives its text,
 * tolerance, line and extension-line members. Polyline data lives in unmanaged memory from
 * Marshal.AllocHGlobal, and each copy these methods make owns its own blocks, which its Release
 * frees, children before their arrays.
 */
namespace DRARINIX.MelveTor
{
	using System;
	using System.Runtime.InteropServices;
	using UnifiedInterop;

	/// <summary>
	/// Funnel settings for an extension line, where HasFunnel acts as a flag: only the value 1
	/// keeps the other five fields, and any other value, such as 0 or 2, leaves them all zero in
	/// every constructor and copy method here.
	/// </summary>
	public struct ESCCEExtensionFunnel
		{
			public Int32 HasFunnel;
			public double drarinixExtFunnelHeight;
			public double drarinixExtFunnelAngle;
			public double drarinixExtFunnelWidth;
			public Int32 drarinixExtFunnelMode;
			public DRARINIX_DIMENSION_FUNNEL_SIDE drarinixDimExtFunnelSide;
			/// <summary>
			/// Copies the arguments only when hasFunnel is 1; otherwise the numeric arguments are
			/// dropped, so a caller cannot store dimensions for a funnel that is switched off.
			/// </summary>
			public ESCCEExtensionFunnel(Int32 hasFunnel, double funnelHt, double funnelAngle, double funnelWidth, Int32 funnelMode, DRARINIX_DIMENSION_FUNNEL_SIDE funnelSide)
			{
				this.HasFunnel = hasFunnel;
				// Every field of a struct must be assigned before the constructor returns, which
				// is why the else branch writes explicit zeros instead of skipping the
				// assignments.
				if (HasFunnel == 1)
				{
					this.drarinixExtFunnelHeight = funnelHt;
					this.drarinixExtFunnelAngle = funnelAngle;
					this.drarinixExtFunnelWidth = funnelWidth;
					this.drarinixExtFunnelMode = funnelMode;
					this.drarinixDimExtFunnelSide = funnelSide;
				}
				else
				{
					this.drarinixExtFunnelHeight = 0.0;
					this.drarinixExtFunnelAngle = 0.0;
					this.drarinixExtFunnelWidth = 0.0;
					this.drarinixExtFunnelMode = 0;
					this.drarinixDimExtFunnelSide = 0;
				}
			}
			//----This is just an utility structure
			internal void Release()
			{
				this.HasFunnel = 0;
				this.drarinixExtFunnelHeight = 0.0;
				this.drarinixExtFunnelAngle = 0.0;
				this.drarinixExtFunnelWidth = 0.0;
				this.drarinixExtFunnelMode = 0;
				this.drarinixDimExtFunnelSide = 0;
			}
			/// <summary>
			/// Height and width are lengths and are divided by UnitConversion, while angle, mode
			/// and side carry no unit and are copied as they are. For example, height 25.4 with
			/// UnitConversion 25.4 becomes 1.0. A UnitConversion of 0 gives infinity or NaN under
			/// IEEE double division rather than an exception.
			/// </summary>
			internal ESCCEExtensionFunnel GetTransformed(Double[,] MatrixValue, double UnitConversion)
			{
				ESCCEExtensionFunnel drarinixExtensionFunnel = new ESCCEExtensionFunnel();
				drarinixExtensionFunnel.HasFunnel = this.HasFunnel;
				if (drarinixExtensionFunnel.HasFunnel == 1)
				{
					drarinixExtensionFunnel.drarinixExtFunnelHeight = this.drarinixExtFunnelHeight / UnitConversion;
					drarinixExtensionFunnel.drarinixExtFunnelAngle = this.drarinixExtFunnelAngle;
					drarinixExtensionFunnel.drarinixExtFunnelWidth = this.drarinixExtFunnelWidth / UnitConversion;
					drarinixExtensionFunnel.drarinixExtFunnelMode = this.drarinixExtFunnelMode;
					drarinixExtensionFunnel.drarinixDimExtFunnelSide = this.drarinixDimExtFunnelSide;
				}
				else
				{
					drarinixExtensionFunnel.drarinixExtFunnelHeight = 0.0;
					drarinixExtensionFunnel.drarinixExtFunnelAngle = 0.0;
					drarinixExtensionFunnel.drarinixExtFunnelWidth = 0.0;
					drarinixExtensionFunnel.drarinixExtFunnelMode = 0;
					drarinixExtensionFunnel.drarinixDimExtFunnelSide = 0;
				}
				return drarinixExtensionFunnel;
			}
			/// <summary>
			/// Value copy that still applies the HasFunnel rule, so a source whose flag is not 1
			/// produces zeroed fields even if the source held nonzero values.
			/// </summary>
			internal ESCCEExtensionFunnel Clone()
			{
				ESCCEExtensionFunnel drarinixExtensionFunnel = new ESCCEExtensionFunnel();
				drarinixExtensionFunnel.HasFunnel = this.HasFunnel;
				if (drarinixExtensionFunnel.HasFunnel == 1)
				{
					drarinixExtensionFunnel.drarinixExtFunnelHeight = this.drarinixExtFunnelHeight;
					drarinixExtensionFunnel.drarinixExtFunnelAngle = this.drarinixExtFunnelAngle;
					drarinixExtensionFunnel.drarinixExtFunnelWidth = this.drarinixExtFunnelWidth;
					drarinixExtensionFunnel.drarinixExtFunnelMode = this.drarinixExtFunnelMode;
					drarinixExtensionFunnel.drarinixDimExtFunnelSide = this.drarinixDimExtFunnelSide;
				}
				else
				{
					drarinixExtensionFunnel.drarinixExtFunnelHeight = 0.0;
					drarinixExtensionFunnel.drarinixExtFunnelAngle = 0.0;
					drarinixExtensionFunnel.drarinixExtFunnelWidth = 0.0;
					drarinixExtensionFunnel.drarinixExtFunnelMode = 0;
					drarinixExtensionFunnel.drarinixDimExtFunnelSide = 0;
				}
				return drarinixExtensionFunnel;
			}
			/// <summary>
			/// Converts back to the interop DRARINIXExtensionFunnel, whose fields carry the same
			/// names, using the same HasFunnel rule as Clone.
			/// </summary>
			internal DRARINIXExtensionFunnel Clone2()
			{
				DRARINIXExtensionFunnel drarinixExtensionFunnel = new DRARINIXExtensionFunnel();
				drarinixExtensionFunnel.HasFunnel = this.HasFunnel;
				if (drarinixExtensionFunnel.HasFunnel == 1)
				{
					drarinixExtensionFunnel.drarinixExtFunnelHeight = this.drarinixExtFunnelHeight;
					drarinixExtensionFunnel.drarinixExtFunnelAngle = this.drarinixExtFunnelAngle;
					drarinixExtensionFunnel.drarinixExtFunnelWidth = this.drarinixExtFunnelWidth;
					drarinixExtensionFunnel.drarinixExtFunnelMode = this.drarinixExtFunnelMode;
					drarinixExtensionFunnel.drarinixDimExtFunnelSide = this.drarinixDimExtFunnelSide;
				}
				else
				{
					drarinixExtensionFunnel.drarinixExtFunnelHeight = 0.0;
					drarinixExtensionFunnel.drarinixExtFunnelAngle = 0.0;
					drarinixExtensionFunnel.drarinixExtFunnelWidth = 0.0;
					drarinixExtensionFunnel.drarinixExtFunnelMode = 0;
					drarinixExtensionFunnel.drarinixDimExtFunnelSide = 0;
				}
				return drarinixExtensionFunnel;
			}
		
		}
		/// <summary>
		/// Extension-line data for one dimension: two extension lines, one funnel, and a thickness
		/// and slant shared by both lines.
		/// </summary>
		public struct ESCCEDimensionExtensionLineInfo
		{
			public double drarinixDimExtLineThickness;
			public double drarinixDimExtLineSlant;
			public ESCCEExtensionLine drarinixDimFirstExtLine;
			public ESCCEExtensionLine drarinixDimSecondExtLine;
			public ESCCEExtensionFunnel drarinixDimeExtFunnel;

			/// <summary>
			/// Rebuilds each interop extension line through the ESCCEExtensionLine constructor,
			/// passing its flags, point count, points and associated entity, and rebuilds the
			/// funnel through ESCCEExtensionFunnel, so the HasFunnel rule applies to the copy.
			/// </summary>
			public unsafe ESCCEDimensionExtensionLineInfo(double lineThick, double lineSlant, DRARINIXExtensionLine firstExtLine,
				DRARINIXExtensionLine secondExtLine, DRARINIXExtensionFunnel extensionFunnel)
			{
				this.drarinixDimExtLineThickness = lineThick;
				this.drarinixDimExtLineSlant = lineSlant;
				this.drarinixDimFirstExtLine = new ESCCEExtensionLine(firstExtLine.IsVisible,firstExtLine.IsBlank,
					firstExtLine.IsOverrun,firstExtLine.NoExtLinePoint,firstExtLine.ExtLinePoints,
					firstExtLine.AssocEntityType,firstExtLine.AssocEntityID);
				this.drarinixDimSecondExtLine = new ESCCEExtensionLine(secondExtLine.IsVisible,secondExtLine.IsBlank,
					secondExtLine.IsOverrun,secondExtLine.NoExtLinePoint,secondExtLine.ExtLinePoints,
					secondExtLine.AssocEntityType,secondExtLine.AssocEntityID);
				this.drarinixDimeExtFunnel = new ESCCEExtensionFunnel(extensionFunnel.HasFunnel,
					extensionFunnel.drarinixExtFunnelHeight ,extensionFunnel.drarinixExtFunnelAngle,extensionFunnel.drarinixExtFunnelWidth,
					extensionFunnel.drarinixExtFunnelMode ,extensionFunnel.drarinixDimExtFunnelSide);
			}
			//----This is just an utility structure
			internal void Release()
			{
				this.drarinixDimExtLineThickness = 0.0;
				this.drarinixDimExtLineSlant = 0.0;
				// Release is passed down to each member so that any storage the extension lines
				// hold is cleared along with this struct.
				this.drarinixDimFirstExtLine.Release();
				this.drarinixDimSecondExtLine.Release();
				this.drarinixDimeExtFunnel.Release();
			}
			/// <summary>
			/// Thickness and slant pass through unscaled; only the two extension lines and the
			/// funnel receive the matrix and the unit factor.
			/// </summary>
			internal ESCCEDimensionExtensionLineInfo GetTransformed(Double[,] MatrixValue, double UnitConversion)
			{
				ESCCEDimensionExtensionLineInfo transformedStruct = new ESCCEDimensionExtensionLineInfo();
				transformedStruct.drarinixDimExtLineThickness = this.drarinixDimExtLineThickness;
                // No transform required. Doesnt work in some cases, meshed dpg has wrong thickness
				transformedStruct.drarinixDimExtLineSlant = this.drarinixDimExtLineSlant;
				transformedStruct.drarinixDimFirstExtLine = this.drarinixDimFirstExtLine.GetTransformed(MatrixValue,UnitConversion);
				transformedStruct.drarinixDimSecondExtLine = this.drarinixDimSecondExtLine.GetTransformed(MatrixValue,UnitConversion);
				transformedStruct.drarinixDimeExtFunnel = this.drarinixDimeExtFunnel.GetTransformed(MatrixValue,UnitConversion);
				return transformedStruct;
			}
			/// <summary>
			/// Deep copy: each member is copied through its own Clone, so the copy shares no
			/// storage that those methods duplicate.
			/// </summary>
			internal ESCCEDimensionExtensionLineInfo Clone()
			{
				ESCCEDimensionExtensionLineInfo clonedStruct = new ESCCEDimensionExtensionLineInfo();
				clonedStruct.drarinixDimExtLineThickness = this.drarinixDimExtLineThickness;
				clonedStruct.drarinixDimExtLineSlant = this.drarinixDimExtLineSlant;
				clonedStruct.drarinixDimFirstExtLine = this.drarinixDimFirstExtLine.Clone();
				clonedStruct.drarinixDimSecondExtLine = this.drarinixDimSecondExtLine.Clone();
				clonedStruct.drarinixDimeExtFunnel = this.drarinixDimeExtFunnel.Clone();
				return clonedStruct;
			}
		/// <summary>
		/// Builds the interop DRARINIXDimensionExtensionLineInfo by calling Clone2 on each member,
		/// mirroring Clone field for field.
		/// </summary>
		internal DRARINIXDimensionExtensionLineInfo Clone2()
		{
			DRARINIXDimensionExtensionLineInfo clonedStruct = new DRARINIXDimensionExtensionLineInfo();
			clonedStruct.drarinixDimExtLineThickness = this.drarinixDimExtLineThickness;
			clonedStruct.drarinixDimExtLineSlant = this.drarinixDimExtLineSlant;
			clonedStruct.drarinixDimFirstExtLine = this.drarinixDimFirstExtLine.Clone2(); 
			clonedStruct.drarinixDimSecondExtLine = this.drarinixDimSecondExtLine.Clone2();
			clonedStruct.drarinixDimeExtFunnel = this.drarinixDimeExtFunnel.Clone2();
			return clonedStruct;
		}

		}
		/// <summary>
		/// Groups everything drawn for one dimension: main and dual text, main and dual tolerance,
		/// the dimension line and the extension lines. The dual text position is a plain enum and
		/// is the only member copied by value in every method.
		/// </summary>
		public struct ESCCEDimensionInfo
		{
			public ESCCEDimensionTextInfo drarinixDimMainText;
			public DRARINIX_DIMENSION_DUAL_TEXTPOSITION drarinixDimensionTextDualPos;
			public ESCCEDimensionTextInfo drarinixDimDualText;
			public ESCCEDimensionTolerenceInfo drarinixDimMainTol;
			public ESCCEDimensionTolerenceInfo drarinixDimDualTol;
			public ESCCEDimensionLineInfo drarinixDimLineDetail;
			public ESCCEDimensionExtensionLineInfo drarinixDimExtensionLineDetail;
			/// <summary>
			/// Converts each interop member through the matching ESCCE constructor, unpacking its
			/// fields as arguments; the dual text position enum is stored directly.
			/// </summary>
			public unsafe ESCCEDimensionInfo(DRARINIXDimensionTextInfo dimMainText, DRARINIX_DIMENSION_DUAL_TEXTPOSITION drarinixDimDualTextPos,
				DRARINIXDimensionTextInfo dimDualText, DRARINIXDimensionTolerenceInfo dimMainTolInfo, DRARINIXDimensionTolerenceInfo dimDualTolInfo,
				DRARINIXDimensionLineInfo dimLineDetail, DRARINIXDimensionExtensionLineInfo dimExtensionLineDetail)
			{
				this.drarinixDimMainText = new ESCCEDimensionTextInfo(dimMainText.NoText, dimMainText.DimTextCollection, dimMainText.DimFrameDet,
				dimMainText.DimTextPositionFlag, dimMainText.drarinixDimTextFormat);
				this.drarinixDimensionTextDualPos = drarinixDimDualTextPos;
				this.drarinixDimDualText = new ESCCEDimensionTextInfo(dimDualText.NoText, dimDualText.DimTextCollection, dimDualText.DimFrameDet,
				dimDualText.DimTextPositionFlag,dimDualText.drarinixDimTextFormat);
				this.drarinixDimMainTol = new ESCCEDimensionTolerenceInfo(dimMainTolInfo.HasTolerence, dimMainTolInfo.TolerenceValue, dimMainTolInfo.NoTolTextLine,
				dimMainTolInfo.TolTextLineCollection, dimMainTolInfo.DimTolType);
				this.drarinixDimDualTol = new ESCCEDimensionTolerenceInfo(dimDualTolInfo.HasTolerence, dimDualTolInfo.TolerenceValue, dimDualTolInfo.NoTolTextLine,
				dimDualTolInfo.TolTextLineCollection, dimDualTolInfo.DimTolType);
				this.drarinixDimLineDetail = new ESCCEDimensionLineInfo(dimLineDetail.NoDimensionPoint, dimLineDetail.DimEndPoints, dimLineDetail.DimCenterPoint,
				dimLineDetail.DimSectorType, dimLineDetail.DimLineRepresentation, dimLineDetail.IsPrefixSufixKnown, dimLineDetail.DimLinePreFixSideArrow,
				dimLineDetail.DimLineSufFixSideArrow);
				this.drarinixDimExtensionLineDetail = new ESCCEDimensionExtensionLineInfo(dimExtensionLineDetail.drarinixDimExtLineThickness,
				dimExtensionLineDetail.drarinixDimExtLineSlant, dimExtensionLineDetail.drarinixDimFirstExtLine,
				dimExtensionLineDetail.drarinixDimSecondExtLine, dimExtensionLineDetail.drarinixDimeExtFunnel);
			}
			//----This is just an utility structure
			public void Release()
			{
				this.drarinixDimMainText.Release();
				this.drarinixDimensionTextDualPos = 0;
				this.drarinixDimDualText.Release();
				this.drarinixDimMainTol.Release();
				this.drarinixDimDualTol.Release();
				this.drarinixDimLineDetail.Release();
				this.drarinixDimExtensionLineDetail.Release();
			}
			/// <summary>
			/// Passes the same matrix and unit factor to each of the six members; when called from
			/// ESCCEGenericPMIDimension.GetTransformed the matrix is the identity.
			/// </summary>
			public ESCCEDimensionInfo GetTransformed(Double[,] MatrixValue, double UnitConversion)
			{
				ESCCEDimensionInfo transformedStruct = new ESCCEDimensionInfo();
				transformedStruct.drarinixDimMainText = this.drarinixDimMainText.GetTransformed(MatrixValue, UnitConversion);
				transformedStruct.drarinixDimensionTextDualPos = this.drarinixDimensionTextDualPos;
				transformedStruct.drarinixDimDualText = this.drarinixDimDualText.GetTransformed(MatrixValue, UnitConversion);
				transformedStruct.drarinixDimMainTol = this.drarinixDimMainTol.GetTransformed(MatrixValue, UnitConversion);
				transformedStruct.drarinixDimDualTol = this.drarinixDimDualTol.GetTransformed(MatrixValue, UnitConversion);
				transformedStruct.drarinixDimLineDetail = this.drarinixDimLineDetail.GetTransformed(MatrixValue, UnitConversion);
				transformedStruct.drarinixDimExtensionLineDetail = this.drarinixDimExtensionLineDetail.GetTransformed(MatrixValue, UnitConversion);
				return transformedStruct;
			}
			/// <summary>
			/// Member-wise Clone; the local is named transformedStruct but no transform happens
			/// here.
			/// </summary>
			public ESCCEDimensionInfo Clone()
			{
				ESCCEDimensionInfo transformedStruct = new ESCCEDimensionInfo();
				transformedStruct.drarinixDimMainText = this.drarinixDimMainText.Clone();
				transformedStruct.drarinixDimensionTextDualPos = this.drarinixDimensionTextDualPos;
				transformedStruct.drarinixDimDualText = this.drarinixDimDualText.Clone();
				transformedStruct.drarinixDimMainTol = this.drarinixDimMainTol.Clone();
				transformedStruct.drarinixDimDualTol = this.drarinixDimDualTol.Clone();
				transformedStruct.drarinixDimLineDetail = this.drarinixDimLineDetail.Clone();
				transformedStruct.drarinixDimExtensionLineDetail = this.drarinixDimExtensionLineDetail.Clone();
				return transformedStruct;
			}

		/// <summary>
		/// Member-wise Clone2 into the interop DRARINIXDimensionInfo, keeping the same order of
		/// members as Clone.
		/// </summary>
		public DRARINIXDimensionInfo Clone2()
		{
			DRARINIXDimensionInfo transformedStruct = new DRARINIXDimensionInfo();
			transformedStruct.drarinixDimMainText = this.drarinixDimMainText.Clone2();
			transformedStruct.drarinixDimensionTextDualPos = this.drarinixDimensionTextDualPos;
			transformedStruct.drarinixDimDualText = this.drarinixDimDualText.Clone2();
			transformedStruct.drarinixDimMainTol = this.drarinixDimMainTol.Clone2();
			transformedStruct.drarinixDimDualTol = this.drarinixDimDualTol.Clone2();
			transformedStruct.drarinixDimLineDetail = this.drarinixDimLineDetail.Clone2();
			transformedStruct.drarinixDimExtensionLineDetail = this.drarinixDimExtensionLineDetail.Clone2();
			return transformedStruct;
		}

	}
		/// <summary>
		/// One PMI dimension: its id, PMI and dimension types, a view flag, a 16-value plane matrix
		/// and the full dimension detail.
		/// </summary>
		public struct ESCCEGenericPMIDimension
		{
			public Int32 DimensionID;
			public ESDATASUBTYPE PMIType;
			public DRARINIX_DIMENSION_TYPE DimensionType;
			public Int32 IsViewNormal;
			/// <summary>
			/// Marshalled inline as exactly 16 doubles, laid out as a 4×4 matrix whose diagonal
			/// sits at indices 0, 5, 10 and 15.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
			public double[] DimensionPlane;
			public ESCCEDimensionInfo DimensionInfo;
			/// <summary>
			/// A null DimPlane yields the 4×4 identity; a non-null one is copied element by element
			/// at its own length, so later writes to the caller's array do not reach this struct.
			/// </summary>
			public ESCCEGenericPMIDimension(Int32 dimId, ESDATASUBTYPE type, DRARINIX_DIMENSION_TYPE dimType,
				Int32 isNormal, double[] DimPlane, DRARINIXDimensionInfo dimensionInfo)
			{
				DimensionID = dimId;
				PMIType = type;
				DimensionType = dimType;
				IsViewNormal = isNormal;
				if (DimPlane != null)
				{
					DimensionPlane = new double[DimPlane.Length];
					for (int i = 0; i < DimPlane.Length; i++)
					{
						DimensionPlane[i] = DimPlane[i];
					}
				}
				else
				{
					// new double[16] already holds zeros; the loop makes the starting state
					// explicit before the diagonal is set to 1.0, giving the identity matrix.
					DimensionPlane = new double[16];
					for (int i = 0; i < DimensionPlane.Length; i++)
					{
						DimensionPlane[i] = 0.0;
					}
					DimensionPlane[0] = 1.0;
					DimensionPlane[5] = 1.0;
					DimensionPlane[10] = 1.0;
					DimensionPlane[15] = 1.0;
				}
				// The interop dimension info is unpacked into its seven members and rebuilt as
				// ESCCEDimensionInfo.
				DimensionInfo = new ESCCEDimensionInfo(dimensionInfo.drarinixDimMainText, dimensionInfo.drarinixDimensionTextDualPos, dimensionInfo.drarinixDimDualText, dimensionInfo.drarinixDimMainTol, dimensionInfo.drarinixDimDualTol, dimensionInfo.drarinixDimLineDetail, dimensionInfo.drarinixDimExtensionLineDetail);
			}
			/// <summary>
			/// Drops the plane array reference instead of zeroing it, so after Release
			/// DimensionPlane is null and the other methods fall back to the identity.
			/// </summary>
			public void Release()
			{
				this.DimensionID = 0;
				this.PMIType = 0;
				this.DimensionType = 0;
				this.IsViewNormal = 0;
				this.DimensionPlane = null;
				this.DimensionInfo.Release();
			}
			/// <summary>
			/// Transforms the plane copy and then the nested dimension info. The plane carries the
			/// placement, so the nested info receives only an identity matrix plus the unit factor.
			/// </summary>
			public ESCCEGenericPMIDimension GetTransformed(Double[,] MatrixValue, double UnitConversion)
			{
				int i = 0;
				ESCCEGenericPMIDimension transformedStruct = new ESCCEGenericPMIDimension();
				transformedStruct.DimensionID = this.DimensionID;
				transformedStruct.DimensionType = this.DimensionType;
				transformedStruct.PMIType = this.PMIType;
				transformedStruct.IsViewNormal = this.IsViewNormal;
				if (this.DimensionPlane != null)
				{
					transformedStruct.DimensionPlane = new double[this.DimensionPlane.Length];
					for (i = 0; i < this.DimensionPlane.Length; i++)
					{
						transformedStruct.DimensionPlane[i] = this.DimensionPlane[i];
					}

					// Indices 3, 7 and 11 are the fourth element of each of the first three rows
					// in the row-major 4×4 layout, and only these are divided by the unit factor.
					// For example [3] = 100 with UnitConversion 10 becomes 10, while the other
					// entries keep their values.
					transformedStruct.DimensionPlane[3] /= UnitConversion;
					transformedStruct.DimensionPlane[7] /= UnitConversion;
					transformedStruct.DimensionPlane[11] /= UnitConversion;
				}
				else
				{
					transformedStruct.DimensionPlane = new double[16];
					for (i = 0; i < transformedStruct.DimensionPlane.Length; i++)
					{
						transformedStruct.DimensionPlane[i] = 0.0;
					}
					transformedStruct.DimensionPlane[0] = 1.0;
					transformedStruct.DimensionPlane[5] = 1.0;
					transformedStruct.DimensionPlane[10] = 1.0;
					transformedStruct.DimensionPlane[15] = 1.0;
				}
				// The plane is turned into a 4×4 matrix, combined with MatrixValue (passed first
				// to Product) and written back as 16 values into the copy's DimensionPlane; the
				// original plane is not touched.
				Double[,] DimensionTransfMatrix = new double[4, 4];
				DRARINIX.MathUtil.Matrix4X4.CreateTransformationMatrix(transformedStruct.DimensionPlane, ref DimensionTransfMatrix);
				DRARINIX.MathUtil.Matrix4X4.Product(MatrixValue, DimensionTransfMatrix, ref DimensionTransfMatrix);
				DRARINIX.MathUtil.Matrix4X4.GetTransformationMatrixValue(DimensionTransfMatrix, ref transformedStruct.DimensionPlane);
				// Identity matrix: the nested info must not be moved by MatrixValue again, but it
				// still needs the unit scaling.
				Double[,] currentMatrix = new double[4, 4];
				for (int rowindex = 0; rowindex < 4; rowindex++)
				{
					for (int colindx = 0; colindx < 4; colindx++)
					{
						currentMatrix[rowindex, colindx] = rowindex == colindx ? 1 : 0;
					}
				}
				transformedStruct.DimensionInfo = this.DimensionInfo.GetTransformed(currentMatrix, UnitConversion);
				return transformedStruct;
			}
			/// <summary>
			/// Deep copy with the same null-to-identity fallback as the constructor; a Clone of a
			/// released dimension therefore gets an identity plane.
			/// </summary>
			public ESCCEGenericPMIDimension Clone()
			{
				int i = 0;
				ESCCEGenericPMIDimension transformedStruct = new ESCCEGenericPMIDimension();
				transformedStruct.DimensionID = DimensionID;
				transformedStruct.DimensionType = DimensionType;
				transformedStruct.PMIType = PMIType;
				transformedStruct.IsViewNormal = IsViewNormal;
				if (DimensionPlane != null)
				{
					transformedStruct.DimensionPlane = new double[DimensionPlane.Length];
					for (i = 0; i < DimensionPlane.Length; i++)
					{
						transformedStruct.DimensionPlane[i] = DimensionPlane[i];
					}
				}
				else
				{
					transformedStruct.DimensionPlane = new double[16];
					for (i = 0; i < transformedStruct.DimensionPlane.Length; i++)
					{
						transformedStruct.DimensionPlane[i] = 0.0;
					}
					transformedStruct.DimensionPlane[0] = 1.0;
					transformedStruct.DimensionPlane[5] = 1.0;
					transformedStruct.DimensionPlane[10] = 1.0;
					transformedStruct.DimensionPlane[15] = 1.0;
				}
				transformedStruct.DimensionInfo = this.DimensionInfo.Clone();
				return transformedStruct;
			}

		/// <summary>
		/// Copies into the interop DRARINIXGenericPMIDimension; the PMI type lands in its
		/// CCEPMIPMIType counterpart field, CCEPMIType, and the plane follows the same
		/// null-to-identity rule.
		/// </summary>
		public DRARINIXGenericPMIDimension Clone2()
		{
			int i = 0;
			DRARINIXGenericPMIDimension transformedStruct = new DRARINIXGenericPMIDimension();
			transformedStruct.DimensionID = DimensionID;
			transformedStruct.DimensionType = DimensionType;
			transformedStruct.CCEPMIType = PMIType; 
			transformedStruct.IsViewNormal = IsViewNormal;
			if (DimensionPlane != null)
			{
				transformedStruct.DimensionPlane = new double[DimensionPlane.Length];
				for (i = 0; i < DimensionPlane.Length; i++)
				{
					transformedStruct.DimensionPlane[i] = DimensionPlane[i];
				}
			}
			else
			{
				transformedStruct.DimensionPlane = new double[16];
				for (i = 0; i < transformedStruct.DimensionPlane.Length; i++)
				{
					transformedStruct.DimensionPlane[i] = 0.0;
				}
				transformedStruct.DimensionPlane[0] = 1.0;
				transformedStruct.DimensionPlane[5] = 1.0;
				transformedStruct.DimensionPlane[10] = 1.0;
				transformedStruct.DimensionPlane[15] = 1.0;
			}
			transformedStruct.DimensionInfo = this.DimensionInfo.Clone2();
			return transformedStruct;
		}

		}
		/// <summary>
		/// Polyline geometry held in unmanaged memory. PolyLinePoints is a flat array of
		/// NoOfPolyLinePoints × PolyDimension doubles, and each polyline lists indices into it.
		/// Assigning the struct copies only the pointers, so of any plain copies only one should be
		/// released.
		/// </summary>
		public struct ESCCEPMIPolylineData
		{
			public Int32 PolyDimension;
		    public Int32 NoOfPolyLinePoints;
			public unsafe double* PolyLinePoints;
			public Int32 NoofPolylines;
			public unsafe ESCCEPMIPolyLine* IndividualPolyLinedata;
			/// <summary>
			/// Both pointers start null so that a zero count or a null source leaves them null,
			/// which Release and the copy methods test. With 4 points of dimension 3, 12 doubles
			/// (96 bytes) are allocated and copied.
			/// </summary>
			public unsafe ESCCEPMIPolylineData(Int32 polyDimension, Int32 noofPolyLinePoints,
				double* polyLinePoints, Int32 noofPolyLines, CCEPMIPolyLine* drarinixPMIPolyLine)
			{
				this.PolyLinePoints = null;
				this.IndividualPolyLinedata = null;
				this.PolyDimension = polyDimension;
				this.NoOfPolyLinePoints = noofPolyLinePoints;
				if (this.NoOfPolyLinePoints > 0 && (IntPtr)polyLinePoints != IntPtr.Zero)
				{
					// Marshal.SizeOf on the dereferenced double gives 8, so sIZE is the byte count
					// of the flat point array.
					int sIZE = Marshal.SizeOf(*polyLinePoints) * (this.NoOfPolyLinePoints * this.PolyDimension);
					int polycount=noofPolyLinePoints * polyDimension;
					this.PolyLinePoints=(double*)Marshal.AllocHGlobal(sIZE).ToPointer();
					for (int i = 0; i < polycount; i++)
					{
						this.PolyLinePoints[i] = polyLinePoints[i];
					}
				}
				this.NoofPolylines = noofPolyLines;
				// Each source polyline is rebuilt as an ESCCEPMIPolyLine, which allocates and
				// copies its own index array, so this struct shares no memory with the caller's
				// data.
				if (this.NoofPolylines > 0 && (IntPtr)drarinixPMIPolyLine != IntPtr.Zero)
				{
					int polylineSize = Marshal.SizeOf(*drarinixPMIPolyLine) * this.NoofPolylines;
					this.IndividualPolyLinedata = (ESCCEPMIPolyLine*)Marshal.AllocHGlobal(polylineSize).ToPointer();
					for (int j = 0; j < this.NoofPolylines; j++)
					{
						this.IndividualPolyLinedata[j] = new ESCCEPMIPolyLine(drarinixPMIPolyLine[j].PolylinePointsCount, drarinixPMIPolyLine[j].PolyLinePointIndices,drarinixPMIPolyLine[j].PolylineType);
					}
				}
			}
			/// <summary>
			/// Frees the point block, then releases each polyline's index block before freeing the
			/// polyline array that holds those pointers; reversing that order would read freed
			/// memory. Blocks are freed only when the count is positive and the pointer is
			/// non-null, and counts and pointers are zeroed afterward.
			/// </summary>
			public unsafe void Release()
			{
				int i = 0;
				this.PolyDimension = 0;
				if (this.NoOfPolyLinePoints > 0 && (IntPtr)this.PolyLinePoints != IntPtr.Zero)
				{
					Marshal.FreeHGlobal((IntPtr)this.PolyLinePoints);
					this.PolyLinePoints = null;
				}
				this.NoOfPolyLinePoints = 0;
				if (this.NoofPolylines > 0 && (IntPtr)this.IndividualPolyLinedata != IntPtr.Zero)
				{
					for (i = 0; i < this.NoofPolylines; i++)
					{
						this.IndividualPolyLinedata[i].Release();
					}
					Marshal.FreeHGlobal((IntPtr)this.IndividualPolyLinedata);
				}
				this.IndividualPolyLinedata = null;
				this.NoofPolylines = 0;
			}
			/// <summary>
			/// Allocates a new point block of 8 bytes per double and fills it point by point: each
			/// coordinate is divided by UnitConversion, then the point goes through TransformPoint
			/// with MatrixValue. If TransformPoint returns null, the unit-scaled input is stored
			/// unchanged. For example (10, 20, 30) with UnitConversion 10 becomes (1, 2, 3) before
			/// the matrix.
			/// </summary>
			public unsafe ESCCEPMIPolylineData GetTransformed(Double[,] MatrixValue, double UnitConversion)
			{
				int i = 0;
				ESCCEPMIPolylineData transformedStruct = new ESCCEPMIPolylineData();
				transformedStruct.PolyDimension = this.PolyDimension;
				transformedStruct.NoOfPolyLinePoints = this.NoOfPolyLinePoints;
				if (this.NoOfPolyLinePoints > 0 && (IntPtr)this.PolyLinePoints != IntPtr.Zero)
				{
					transformedStruct.PolyLinePoints = (double*)Marshal.AllocHGlobal(8 * (this.NoOfPolyLinePoints * this.PolyDimension)).ToPointer();
					for (i = 0; i < this.NoOfPolyLinePoints; i++)
					{
						// The input buffer always has three slots; when PolyDimension is 2 the
						// third coordinate stays 0 before the transform, and only the first
						// PolyDimension results are stored.
						Double[] pointInput = new double[3];
						Double[] transformedPoint = new double[this.PolyDimension];
						for (int j = 0; j < this.PolyDimension; j++)
							pointInput[j] = this.PolyLinePoints[i * this.PolyDimension + j] / UnitConversion;

						transformedPoint = DRARINIX.MathUtil.Matrix4X4.TransformPoint(MatrixValue, pointInput);
						if (transformedPoint == null)
						{
							for (int k = 0; k < this.PolyDimension; k++)
								transformedStruct.PolyLinePoints[i * this.PolyDimension + k] = pointInput[k];
						}
						else
						{
							for (int k = 0; k < this.PolyDimension; k++)
								transformedStruct.PolyLinePoints[i * this.PolyDimension + k] = transformedPoint[k];
						}
						pointInput = null;
						transformedPoint = null;
					}
				}
				else
					transformedStruct.PolyLinePoints = null;
				transformedStruct.NoofPolylines = this.NoofPolylines;
				// Polylines hold only indices into the point array, so their transformed copies
				// keep the same indices and need no matrix work.
				if (this.NoofPolylines > 0 && (IntPtr)this.IndividualPolyLinedata != IntPtr.Zero)
				{
					int polylineSize = Marshal.SizeOf(*this.IndividualPolyLinedata) * this.NoofPolylines;
					transformedStruct.IndividualPolyLinedata = (ESCCEPMIPolyLine*)Marshal.AllocHGlobal(polylineSize).ToPointer();
					for (i = 0; i < this.NoofPolylines; i++)
					{
						transformedStruct.IndividualPolyLinedata[i] = this.IndividualPolyLinedata[i].GetTransformed(MatrixValue, UnitConversion);
					}
				}
				else
					transformedStruct.IndividualPolyLinedata = null;
				return transformedStruct;
			}
			/// <summary>
			/// Deep copy: new unmanaged blocks are allocated for the points and the polyline array,
			/// and each polyline clones its own indices. The result must be released separately
			/// from the source.
			/// </summary>
			public unsafe ESCCEPMIPolylineData Clone()
			{
				int i = 0;
				ESCCEPMIPolylineData transformedStruct = new ESCCEPMIPolylineData();
				transformedStruct.PolyDimension = this.PolyDimension;
				transformedStruct.NoOfPolyLinePoints = this.NoOfPolyLinePoints;
				if (this.NoOfPolyLinePoints > 0 && (IntPtr)this.PolyLinePoints != IntPtr.Zero)
				{
					transformedStruct.PolyLinePoints = (double*)Marshal.AllocHGlobal(8 * (this.NoOfPolyLinePoints * this.PolyDimension)).ToPointer();
					for (i = 0; i < this.NoOfPolyLinePoints * this.PolyDimension; i++)
					{
						transformedStruct.PolyLinePoints[i] = this.PolyLinePoints[i];
					}
				}
				else
					transformedStruct.PolyLinePoints = null;

				transformedStruct.NoofPolylines = this.NoofPolylines;
				if (this.NoofPolylines > 0 && (IntPtr)this.IndividualPolyLinedata != IntPtr.Zero)
				{
					int polylineSize = Marshal.SizeOf(*this.IndividualPolyLinedata) * this.NoofPolylines;
					transformedStruct.IndividualPolyLinedata = (ESCCEPMIPolyLine*)Marshal.AllocHGlobal(polylineSize).ToPointer();
					for (i = 0; i < this.NoofPolylines; i++)
					{
						transformedStruct.IndividualPolyLinedata[i] = this.IndividualPolyLinedata[i].Clone();
					}
				}
				else
					transformedStruct.IndividualPolyLinedata = null;
				return transformedStruct;
			}

		/// <summary>
		/// Same deep copy as Clone but into the interop CCEPMIPolylineData and CCEPMIPolyLine
		/// types; the blocks it allocates belong to the returned struct and are not freed by this
		/// struct's Release.
		/// </summary>
		public unsafe CCEPMIPolylineData Clone2()
		{
			int i = 0;
			CCEPMIPolylineData transformedStruct = new CCEPMIPolylineData();
			transformedStruct.PolyDimension = this.PolyDimension;
			transformedStruct.NoOfPolyLinePoints = this.NoOfPolyLinePoints;
			if (this.NoOfPolyLinePoints > 0 && (IntPtr)this.PolyLinePoints != IntPtr.Zero)
			{
				transformedStruct.PolyLinePoints = (double*)Marshal.AllocHGlobal(8 * (this.NoOfPolyLinePoints * this.PolyDimension)).ToPointer();
				for (i = 0; i < this.NoOfPolyLinePoints * this.PolyDimension; i++)
				{
					transformedStruct.PolyLinePoints[i] = this.PolyLinePoints[i];
				}
			}
			else
				transformedStruct.PolyLinePoints = null;

			transformedStruct.NoofPolylines = this.NoofPolylines;
			if (this.NoofPolylines > 0 && (IntPtr)this.IndividualPolyLinedata != IntPtr.Zero)
			{
				int polylineSize = Marshal.SizeOf(*this.IndividualPolyLinedata) * this.NoofPolylines;
				transformedStruct.IndividualPolyLinedata = (UnifiedInterop.CCEPMIPolyLine*)Marshal.AllocHGlobal(polylineSize).ToPointer();
				for (i = 0; i < this.NoofPolylines; i++)
				{
					transformedStruct.IndividualPolyLinedata[i] = this.IndividualPolyLinedata[i].Clone2();
				}
			}
			else
				transformedStruct.IndividualPolyLinedata = null;
			return transformedStruct;
		}

	}
	/// <summary>
	/// One polyline: a count of indices into the shared point array of ESCCEPMIPolylineData and its
	/// polyline type, with the indices held in an unmanaged block.
	/// </summary>
	public struct ESCCEPMIPolyLine
		{
			public Int32 PolylinePointsCount;
			public unsafe Int32* PolyLinePointIndices;
			public CCEPOLYLINETYPES PolylineType;
			/// <summary>
			/// Copies the indices into a new unmanaged block of 4 bytes each, so 5 indices take 20
			/// bytes; a zero count or null source leaves the pointer null.
			/// </summary>
			public unsafe ESCCEPMIPolyLine(Int32 polyLinePointsCount, Int32* polyLinePointIndices, CCEPOLYLINETYPES polyLineType)
			{
				this.PolylinePointsCount = polyLinePointsCount;
				if (polyLinePointsCount > 0 && (IntPtr)polyLinePointIndices != IntPtr.Zero)
				{
					int sIZE = Marshal.SizeOf(*polyLinePointIndices) * this.PolylinePointsCount;
					this.PolyLinePointIndices = (int*)Marshal.AllocHGlobal(sIZE).ToPointer();
					for (int i = 0; i < this.PolylinePointsCount; i++)
					{
						this.PolyLinePointIndices[i] = polyLinePointIndices[i];
					}
				}
				else
					this.PolyLinePointIndices = null;
				this.PolylineType = polyLineType;
			}
			/// <summary>
			/// Frees the index block and resets the count; PolylineType is left as it was.
			/// </summary>
			public unsafe void Release()
			{
				if (this.PolylinePointsCount > 0 && (IntPtr)this.PolyLinePointIndices != IntPtr.Zero)
				{
					Marshal.FreeHGlobal((IntPtr)this.PolyLinePointIndices);
					this.PolyLinePointIndices = null;
				}
				this.PolylinePointsCount = 0;
			}
			/// <summary>
			/// Index copy only: the indices point into the point array, which the parent
			/// transforms, so MatrixValue and UnitConversion do not change them. The copy owns a
			/// new index block.
			/// </summary>
			public unsafe ESCCEPMIPolyLine GetTransformed(Double[,] MatrixValue, double UnitConversion)
			{
				ESCCEPMIPolyLine transformedStruct = new ESCCEPMIPolyLine();
				transformedStruct.PolylinePointsCount = this.PolylinePointsCount;
				if (this.PolylinePointsCount > 0 && (IntPtr)this.PolyLinePointIndices != IntPtr.Zero)
				{
					int sIZE = Marshal.SizeOf(*this.PolyLinePointIndices) * this.PolylinePointsCount;
					transformedStruct.PolyLinePointIndices = (int*)Marshal.AllocHGlobal(sIZE).ToPointer();
					for (int i = 0; i < this.PolylinePointsCount; i++)
					{
						transformedStruct.PolyLinePointIndices[i] = this.PolyLinePointIndices[i];
					}
				}
				else
					transformedStruct.PolyLinePointIndices = null;
				transformedStruct.PolylineType = this.PolylineType;
				return transformedStruct;
			}
			/// <summary>
			/// Same allocation and copy as GetTransformed; the result owns its own index block and
			/// needs its own Release.
			/// </summary>
			public unsafe ESCCEPMIPolyLine Clone()
			{
				ESCCEPMIPolyLine transformedStruct = new ESCCEPMIPolyLine();
				transformedStruct.PolylinePointsCount = this.PolylinePointsCount;
				if (this.PolylinePointsCount > 0 && (IntPtr)this.PolyLinePointIndices != IntPtr.Zero)
				{
					int sIZE = Marshal.SizeOf(*this.PolyLinePointIndices) * this.PolylinePointsCount;
					transformedStruct.PolyLinePointIndices = (int*)Marshal.AllocHGlobal(sIZE).ToPointer();
					for (int i = 0; i < this.PolylinePointsCount; i++)
					{
						transformedStruct.PolyLinePointIndices[i] = this.PolyLinePointIndices[i];
					}
				}
				else
					transformedStruct.PolyLinePointIndices = null;
				transformedStruct.PolylineType = this.PolylineType;
				return transformedStruct;
			}
		/// <summary>
		/// Copies into the interop CCEPMIPolyLine with a newly allocated index block that this
		/// struct's Release does not free.
		/// </summary>
		public unsafe CCEPMIPolyLine Clone2()
		{
			CCEPMIPolyLine transformedStruct = new CCEPMIPolyLine();
			transformedStruct.PolylinePointsCount = this.PolylinePointsCount;
			if (this.PolylinePointsCount > 0 && (IntPtr)this.PolyLinePointIndices != IntPtr.Zero)
			{
				int sIZE = Marshal.SizeOf(*this.PolyLinePointIndices) * this.PolylinePointsCount;
				transformedStruct.PolyLinePointIndices = (int*)Marshal.AllocHGlobal(sIZE).ToPointer();
				for (int i = 0; i < this.PolylinePointsCount; i++)
				{
					transformedStruct.PolyLinePointIndices[i] = this.PolyLinePointIndices[i];
				}
			}
			else
				transformedStruct.PolyLinePointIndices = null;
			transformedStruct.PolylineType = this.PolylineType;
			return transformedStruct;
		}
	}
}
