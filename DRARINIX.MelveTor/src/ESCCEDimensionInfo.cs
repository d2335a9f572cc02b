/*
 * Holds dimension annotation data (text, frame, tolerance and line geometry) as structs that own
 * unmanaged arrays allocated with Marshal.AllocHGlobal. Each struct is built from a UnifiedInterop
 * counterpart by its constructor, deep-copied by Clone, copied through geometry transforms by
 * GetTransformed and turned back into the UnifiedInterop layout by Clone2. Release frees each
 * struct's arrays and zeroes its fields. An Int32 flag or count gates most fields: only a flag of
 * 1 or a positive count with a non-null pointer fills the dependent data. ESCCEDimensionTextInfo
 * and ESCCEDimensionLineInfo call the frame and line-representation structs for their nested
 * parts.
 */
using System;
using System.Runtime.InteropServices;

namespace DRARINIX.MelveTor
{
    /// <summary>
    /// Container class for Dimension FRame Details 
    /// </summary>
    public struct ESCCEDimensionFrame
    {
        /// <summary>
        /// 0-Frame not exists;;1-Frame exists
        /// </summary>
        public Int32 HasDimFrame;
        /// <summary>
        /// Frame type
        /// </summary>
        public UnifiedInterop.DRARINIX_CALLOUT_TYPE DimFrameType;
        /// <summary>
        /// details
        /// </summary>
        public UnifiedInterop.DRARINIX_DIMENSION_TEXTFRAME_DET DimTextFrameDet;
        /// <summary>
        /// details
        /// </summary>
        public UnifiedInterop.DRARINIX_DIMENSION_TEXTGROUP_DET DimTextGroupDet;
        /// <summary>
        /// Initialise the variables
        /// </summary>
        /// <param name="hasDimFrame"></param>
        /// <param name="dimFrameTyp"></param>
        /// <param name="dimTextFrameDet"></param>
        /// <param name="dimTextGroupDet"></param>
        public ESCCEDimensionFrame(Int32 hasDimFrame, UnifiedInterop.DRARINIX_CALLOUT_TYPE dimFrameTyp,
                      UnifiedInterop.DRARINIX_DIMENSION_TEXTFRAME_DET dimTextFrameDet, UnifiedInterop.DRARINIX_DIMENSION_TEXTGROUP_DET dimTextGroupDet)
        {
            // HasDimFrame is stored exactly as given, but only the value 1 counts as present. With
            // 0 or any other value, such as 2 or -1, the frame type and both detail fields are set
            // to 0 and the caller's values for them are dropped.
            HasDimFrame = hasDimFrame;
            if (HasDimFrame == 1)
            {
                DimFrameType = dimFrameTyp;
                DimTextFrameDet = dimTextFrameDet;
                DimTextGroupDet = dimTextGroupDet;
            }
            else
            {
                DimFrameType = 0;
                DimTextFrameDet = 0;
                DimTextGroupDet = 0;
            }
        }
        /// <summary>
        /// release the values
        /// </summary>
        internal void Release()
        {
            // These fields hold no unmanaged memory, so releasing only zeroes them; afterwards the
            // struct reads as having no frame.
            HasDimFrame = 0;
            DimFrameType = 0;
            DimTextFrameDet = 0;
            DimTextGroupDet = 0;
        }
        /// <summary>
        /// Builds a new value under the same HasDimFrame == 1 gate as the constructor and copies
        /// the three detail fields as they are. The result therefore holds the same field values as
        /// Clone. ESCCEDimensionTextInfo.GetTransformed passes its matrix and unit factor down to
        /// this call.
        /// </summary>
        internal ESCCEDimensionFrame GetTransformed(double[,] MatrixValue, double UnitConversion)
        {
            ESCCEDimensionFrame Local = new ESCCEDimensionFrame();
            Local.HasDimFrame = HasDimFrame;
            if (Local.HasDimFrame == 1)
            {
                Local.DimFrameType = DimFrameType;
                Local.DimTextFrameDet = DimTextFrameDet;
                Local.DimTextGroupDet = DimTextGroupDet;
            }
            else
            {
                Local.DimFrameType = 0;
                Local.DimTextFrameDet = 0;
                Local.DimTextGroupDet = 0;
            }
            return Local;
        }
        /// <summary>
        /// Plain value copy with the constructor's gate. A source whose flag is 0 but whose other
        /// fields are non-zero yields a copy with those fields at 0.
        /// </summary>
        internal ESCCEDimensionFrame Clone()
        {
            ESCCEDimensionFrame Local = new ESCCEDimensionFrame();
            Local.HasDimFrame = HasDimFrame;
            if (Local.HasDimFrame == 1)
            {
                Local.DimFrameType = DimFrameType;
                Local.DimTextFrameDet = DimTextFrameDet;
                Local.DimTextGroupDet = DimTextGroupDet;
            }
            else
            {
                Local.DimFrameType = 0;
                Local.DimTextFrameDet = 0;
                Local.DimTextGroupDet = 0;
            }
            return Local;
        }
        /// <summary>
        /// Converts to the UnifiedInterop.DRARINIXDimensionFrame layout with the same gate, so the
        /// flag value passes through unchanged and the detail fields pass only when it is 1.
        /// </summary>
        internal UnifiedInterop.DRARINIXDimensionFrame Clone2()
        {
            UnifiedInterop.DRARINIXDimensionFrame Local = new UnifiedInterop.DRARINIXDimensionFrame();
            Local.HasDimFrame = HasDimFrame;
            if (Local.HasDimFrame == 1)
            {
                Local.DimFrameType = DimFrameType;
                Local.DimTextFrameDet = DimTextFrameDet;
                Local.DimTextGroupDet = DimTextGroupDet;
            }
            else
            {
                Local.DimFrameType = 0;
                Local.DimTextFrameDet = 0;
                Local.DimTextGroupDet = 0;
            }
            return Local;
        }
    }

    /// <summary>
    /// Owns an unmanaged block of NoText ESCCEPMITextData entries at DimTextCollection. Assigning
    /// this struct copies the pointer, not the block, so each block must be passed to Release
    /// through only one copy. The copy methods each allocate a fresh block.
    /// </summary>
    public struct ESCCEDimensionTextInfo
    {
        /// <summary>
        /// no of Dimtext
        /// </summary>
        public Int32 NoText;
        /// <summary>
        /// collection variable of actual value
        /// </summary>
        public unsafe ESCCEPMITextData* DimTextCollection;
        /// <summary>
        /// frames
        /// </summary>
        public ESCCEDimensionFrame DimFrameDet;
        /// <summary>
        /// position determination
        /// </summary>
        public Int32 DimTextPositionFlag;
        /// <summary>
        /// format of actual value
        /// </summary>
        public ESCCEDimensionTextFormat drarinixDimTextFormat;
        /// <summary>
        /// initialise the values
        /// </summary>
        /// <param name="noText"></param>
        /// <param name="textCollection"></param>
        /// <param name="dimFrameDet"></param>
        /// <param name="dimPositionFlag"></param>
        /// <param name="DimTextFormat"></param>
        public unsafe ESCCEDimensionTextInfo(Int32 noText, UnifiedInterop.CCEPMITextData* textCollection,
                                            UnifiedInterop.DRARINIXDimensionFrame dimFrameDet, Int32 dimPositionFlag, UnifiedInterop.DRARINIXDimensionTextFormat DimTextFormat)
        {
            // NoText is kept even when textCollection is null, so a positive count can sit beside
            // a null DimTextCollection. For that reason Release and every copy method test both
            // the count and the pointer before using the array.
            NoText = noText;
            // if no of text available and textcollection is not null,the set the values as per the input
            if (NoText > 0 && textCollection != null)
            {
                // The && above guarantees that textCollection is non-null before it is
                // dereferenced for its size. The byte count is one element's marshalled size times
                // NoText; for example, a 40-byte element and a NoText of 3 give 120 bytes.
                int TextSize = Marshal.SizeOf(*textCollection) * NoText;
                // AllocHGlobal memory is unmanaged and is not collected by the runtime. It stays
                // alive until Release passes this pointer to FreeHGlobal.
                DimTextCollection = (ESCCEPMITextData*)Marshal.AllocHGlobal(TextSize).ToPointer();
                for (int i = 0; i < NoText; i++)
                {
                    // Each entry is rebuilt through the ESCCEPMITextData constructor from the
                    // interop fields one by one, including the per-line data collection, rather
                    // than copied as raw bytes.
                    DimTextCollection[i] = new ESCCEPMITextData(textCollection[i].CCEPMIText_CharSize, textCollection[i].CCEPMIText_CharHeight,
                                                                textCollection[i].CCEPMIText_LineSpacing, textCollection[i].DRARINIX_PMIText_CalloutType,
                                                                textCollection[i].DRARINIX_PMIText_CalloutPosition, textCollection[i].CCEPMIText_NoLInes,
                                                                textCollection[i].CCEPMIText_DataInLineCollection, textCollection[i].DRARINIX_PMIText_Location,
                                                                textCollection[i].DRARINIX_PMIText_Direction);
                }
            }
            else
                DimTextCollection = null;
            // The frame is rebuilt through its own constructor, so the HasDimFrame == 1 gate also
            // applies to data coming in here.
            DimFrameDet = new ESCCEDimensionFrame(dimFrameDet.HasDimFrame, dimFrameDet.DimFrameType, dimFrameDet.DimTextFrameDet, dimFrameDet.DimTextGroupDet);
            DimTextPositionFlag = dimPositionFlag;
            // Only the display unit, decimal flag, precision and angle factor are carried into the
            // new ESCCEDimensionTextFormat.
            drarinixDimTextFormat = new ESCCEDimensionTextFormat(DimTextFormat.DimDisplayUnit, DimTextFormat.IsDecimal, DimTextFormat.PrecisionValue, DimTextFormat.AngleDisplayFactor);
        }
        /// <summary>
        /// Frees the text block, then clears the count and lets the frame and the format reset
        /// themselves through their own Release methods. NoText and the pointer are both cleared,
        /// so a second call frees nothing. A copy of this struct made earlier still holds the old
        /// pointer.
        /// </summary>
        internal unsafe void Release()
        {

            if (NoText > 0 && DimTextCollection != null)
            {
                Marshal.FreeHGlobal((IntPtr)(DimTextCollection));
                // Nulling the pointer right after freeing it stops later Release or copy calls
                // from reading or freeing the same block again.
                DimTextCollection = null;

            }
            NoText = 0;
            DimFrameDet.Release();
            DimTextPositionFlag = 0;
            drarinixDimTextFormat.Release();
        }
        /// <summary>
        /// Returns a new instance with its own unmanaged block. Each text entry is passed through
        /// ESCCEPMITextData.GetTransformed with the matrix and unit factor, and so are the frame
        /// and the format. The source is left as it was, and the result must be released separately
        /// from it.
        /// </summary>
        internal unsafe ESCCEDimensionTextInfo GetTransformed(double[,] MatrixValue, double UnitConversion)
        {
            ESCCEDimensionTextInfo Local = new ESCCEDimensionTextInfo();
            Local.NoText = NoText;
            if (Local.NoText > 0 && DimTextCollection != null)
            {
                // The size comes from the first existing entry; the null check above makes sure
                // this entry is readable.
                int TextSize = Marshal.SizeOf(*DimTextCollection) * Local.NoText;
                Local.DimTextCollection = (ESCCEPMITextData*)Marshal.AllocHGlobal(TextSize).ToPointer();
                for (int i = 0; i < Local.NoText; i++)
                {
                    Local.DimTextCollection[i] = DimTextCollection[i].GetTransformed(MatrixValue, UnitConversion);
                }
            }
            else
                Local.DimTextCollection = null;
            Local.DimFrameDet = DimFrameDet.GetTransformed(MatrixValue, UnitConversion);
            // The position flag is copied as it is; only the nested parts are passed through the
            // transform.
            Local.DimTextPositionFlag = DimTextPositionFlag;
            Local.drarinixDimTextFormat = drarinixDimTextFormat.GetTransformed(MatrixValue, UnitConversion);
            return Local;
        }
        /// <summary>
        /// Deep copy: a new block is allocated and each entry is copied with
        /// ESCCEPMITextData.Clone, so releasing the clone leaves the original's block in place.
        /// With NoText at 0 or a null source array, the clone gets a null pointer but keeps the
        /// count.
        /// </summary>
        internal unsafe ESCCEDimensionTextInfo Clone()
        {
            ESCCEDimensionTextInfo Local = new ESCCEDimensionTextInfo();
            Local.NoText = NoText;
            if (Local.NoText > 0 && DimTextCollection != null)
            {
                int TextSize = Marshal.SizeOf(*DimTextCollection) * Local.NoText;
                Local.DimTextCollection = (ESCCEPMITextData*)Marshal.AllocHGlobal(TextSize).ToPointer();
                for (int i = 0; i < Local.NoText; i++)
                {
                    Local.DimTextCollection[i] = DimTextCollection[i].Clone();
                }
            }
            else
                Local.DimTextCollection = null;
            Local.DimFrameDet = DimFrameDet.Clone();
            Local.DimTextPositionFlag = DimTextPositionFlag;
            Local.drarinixDimTextFormat = drarinixDimTextFormat.Clone();
            return Local;
        }
        /// <summary>
        /// Converts to UnifiedInterop.DRARINIXDimensionTextInfo and allocates a new block of
        /// CCEPMITextData entries, each filled by its own Clone2. This struct's Release never
        /// reaches that block, so the holder of the returned value is responsible for it.
        /// </summary>
        internal unsafe UnifiedInterop.DRARINIXDimensionTextInfo Clone2()
        {
            UnifiedInterop.DRARINIXDimensionTextInfo Local = new UnifiedInterop.DRARINIXDimensionTextInfo();
            Local.NoText = NoText;
            if (Local.NoText > 0 && DimTextCollection != null)
            {
                int TextSize = Marshal.SizeOf(*DimTextCollection) * Local.NoText;
                Local.DimTextCollection = (UnifiedInterop.CCEPMITextData*)Marshal.AllocHGlobal(TextSize).ToPointer();
                for (int i = 0; i < Local.NoText; i++)
                {
                    Local.DimTextCollection[i] = DimTextCollection[i].Clone2();
                }
            }
            else
                Local.DimTextCollection = null;
            Local.DimFrameDet = DimFrameDet.Clone2();
            Local.DimTextPositionFlag = DimTextPositionFlag;
            Local.drarinixDimTextFormat = drarinixDimTextFormat.Clone2();
            return Local;
        }
    }

    /// <summary>
    /// Tolerance data has meaning only when HasTolerence is 1. The value array, the text-line
    /// count, the text-line pointer and the type are all filled only on that path.
    /// </summary>
    public struct ESCCEDimensionTolerenceInfo
    {
        /// <summary>
        /// 0-no tol exists; 1-tolerence exists
        /// </summary>
        public Int32 HasTolerence;
        /// <summary>
        /// tol value
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public double[] TolerenceValue;
        /// <summary>
        /// lines of tol
        /// </summary>
        public Int32 NoTolTextLine;
        /// <summary>
        /// Unmanaged block of NoTolTextLine ESCCEPMITextData entries, allocated with AllocHGlobal
        /// by the constructor and the copy methods and freed by Release. It is null when there are
        /// no lines.
        /// </summary>
        public unsafe ESCCEPMITextData* TolTextLineCollection;
        /// <summary>
        /// tol type,use the if cond for display
        /// </summary>
        public UnifiedInterop.DRARINIX_TOLERENCE_TYPE DimTolType;
        /// <summary>
        /// initialise the values
        /// </summary>
        /// <param name="hasTol"></param>
        /// <param name="tolValue"></param>
        /// <param name="noTolLine"></param>
        /// <param name="tolTextCollection"></param>
        /// <param name="dimTolType"></param>
        public unsafe ESCCEDimensionTolerenceInfo(Int32 hasTol, double[] tolValue, Int32 noTolLine,
                                            UnifiedInterop.CCEPMITextData* tolTextCollection,
                                            UnifiedInterop.DRARINIX_TOLERENCE_TYPE dimTolType)
        {
            int j = 0;
            HasTolerence = hasTol;
            // When the flag is 1, tolValue must be non-null, because its Length is read directly.
            // Every element is copied, so the array length follows the caller's array rather than
            // the two entries reserved by the MarshalAs layout.
            if (HasTolerence == 1)
            {
                TolerenceValue = new double[tolValue.Length];
                for (j = 0; j < tolValue.Length; j++)
                {
                    TolerenceValue[j] = tolValue[j];
                }
                // The count is stored before the pointer check, so a positive count with a null
                // tolTextCollection leaves TolTextLineCollection null while NoTolTextLine stays
                // positive.
                NoTolTextLine = noTolLine;
                if (NoTolTextLine > 0 && tolTextCollection != null)
                {
                    // The block size is the marshalled size of one line times the count; for
                    // example, 2 lines of 40 bytes each give 80 bytes.
                    int tolTextSize = Marshal.SizeOf(*tolTextCollection) * NoTolTextLine;
                    TolTextLineCollection = (ESCCEPMITextData*)Marshal.AllocHGlobal(tolTextSize).ToPointer();
                    for (j = 0; j < NoTolTextLine; j++)
                    {
                        TolTextLineCollection[j] = new ESCCEPMITextData(tolTextCollection[j].CCEPMIText_CharSize, tolTextCollection[j].CCEPMIText_CharHeight,
                                                                tolTextCollection[j].CCEPMIText_LineSpacing, tolTextCollection[j].DRARINIX_PMIText_CalloutType,
                                                                tolTextCollection[j].DRARINIX_PMIText_CalloutPosition, tolTextCollection[j].CCEPMIText_NoLInes,
                                                                tolTextCollection[j].CCEPMIText_DataInLineCollection, tolTextCollection[j].DRARINIX_PMIText_Location,
                                                                tolTextCollection[j].DRARINIX_PMIText_Direction);
                    }
                }
                else
                    TolTextLineCollection = null;
                DimTolType = dimTolType;
            }
            else
            {
                // Any flag other than 1 clears every tolerance field and drops whatever the caller
                // passed in.
                TolerenceValue = null;
                NoTolTextLine = 0;
                TolTextLineCollection = null;
                DimTolType = 0;
            }
        }
        /// <summary>
        /// Drops the managed value array and frees the text-line block only when both the count and
        /// the pointer are set. Both are cleared afterwards, so a repeat call frees nothing more.
        /// </summary>
        internal unsafe void Release()
        {
            HasTolerence = 0;
            TolerenceValue = null;
            if (NoTolTextLine > 0 && TolTextLineCollection != null)
            {
                Marshal.FreeHGlobal((IntPtr)(TolTextLineCollection));
                TolTextLineCollection = null;
            }
            NoTolTextLine = 0;
            DimTolType = 0;
        }
        /// <summary>
        /// Copies the value array element by element and passes each text line through
        /// ESCCEPMITextData.GetTransformed. Sector-free fields such as DimTolType are copied
        /// unchanged. When HasTolerence is not 1, the returned copy carries only the flag, and its
        /// other fields keep the defaults from new.
        /// </summary>
        internal unsafe ESCCEDimensionTolerenceInfo GetTransformed(double[,] MatrixValue, double UnitConversion)
        {
            int j = 0;
            ESCCEDimensionTolerenceInfo Local = new ESCCEDimensionTolerenceInfo();
            Local.HasTolerence = HasTolerence;
            if (HasTolerence == 1)
            {
                // TolerenceValue must be non-null whenever HasTolerence is 1. This holds for
                // instances built by the constructor with a non-null tolValue.
                Local.TolerenceValue = new double[TolerenceValue.Length];
                for (j = 0; j < TolerenceValue.Length; j++)
                {
                    Local.TolerenceValue[j] = TolerenceValue[j];
                }
                Local.NoTolTextLine = NoTolTextLine;
                {
                    if (Local.NoTolTextLine > 0 && TolTextLineCollection != null)
                    {
                        // The null check above makes sure the first line exists before it is
                        // dereferenced for its size.
                        int tolTextSize = Marshal.SizeOf(*TolTextLineCollection) * Local.NoTolTextLine;
                        Local.TolTextLineCollection = (ESCCEPMITextData*)Marshal.AllocHGlobal(tolTextSize).ToPointer();
                        for (j = 0; j < Local.NoTolTextLine; j++)
                        {
                            Local.TolTextLineCollection[j] = TolTextLineCollection[j].GetTransformed(MatrixValue, UnitConversion);
                        }
                    }
                    else
                        Local.TolTextLineCollection = null;
                    Local.DimTolType = DimTolType;
                }
            }
            else
            {
                TolerenceValue = null;
                NoTolTextLine = 0;
                TolTextLineCollection = null;
                DimTolType = 0;
            }
            return Local;
        }
        /// <summary>
        /// Deep copy with its own value array and its own unmanaged text-line block, filled by
        /// ESCCEPMITextData.Clone. The two instances can then be released independently.
        /// </summary>
        internal unsafe ESCCEDimensionTolerenceInfo Clone()
        {
            int j = 0;
            ESCCEDimensionTolerenceInfo Local = new ESCCEDimensionTolerenceInfo();
            Local.HasTolerence = HasTolerence;
            if (HasTolerence == 1)
            {
                Local.TolerenceValue = new double[TolerenceValue.Length];
                for (j = 0; j < TolerenceValue.Length; j++)
                {
                    Local.TolerenceValue[j] = TolerenceValue[j];
                }
                Local.NoTolTextLine = NoTolTextLine;
                if (Local.NoTolTextLine > 0 && TolTextLineCollection != null)
                {
                    int tolTextSize = Marshal.SizeOf(*TolTextLineCollection) * Local.NoTolTextLine;
                    Local.TolTextLineCollection = (ESCCEPMITextData*)Marshal.AllocHGlobal(tolTextSize).ToPointer();
                    for (j = 0; j < Local.NoTolTextLine; j++)
                    {
                        Local.TolTextLineCollection[j] = TolTextLineCollection[j].Clone();
                    }
                }
                else
                    Local.TolTextLineCollection = null;
                Local.DimTolType = DimTolType;
            }
            else
            {
                TolerenceValue = null;
                NoTolTextLine = 0;
                TolTextLineCollection = null;
                DimTolType = 0;
            }
            return Local;
        }
        /// <summary>
        /// Converts to UnifiedInterop.DRARINIXDimensionTolerenceInfo and allocates a CCEPMITextData
        /// block filled by each line's Clone2. The holder of the result is responsible for that
        /// block.
        /// </summary>
        internal unsafe UnifiedInterop.DRARINIXDimensionTolerenceInfo Clone2()
        {
            int j = 0;
            UnifiedInterop.DRARINIXDimensionTolerenceInfo Local = new UnifiedInterop.DRARINIXDimensionTolerenceInfo();
            Local.HasTolerence = HasTolerence;
            if (HasTolerence == 1)
            {
                Local.TolerenceValue = new double[TolerenceValue.Length];
                for (j = 0; j < TolerenceValue.Length; j++)
                {
                    Local.TolerenceValue[j] = TolerenceValue[j];
                }
                Local.NoTolTextLine = NoTolTextLine;
                if (Local.NoTolTextLine > 0 && TolTextLineCollection != null)
                {
                    int tolTextSize = Marshal.SizeOf(*TolTextLineCollection) * Local.NoTolTextLine;
                    Local.TolTextLineCollection = (UnifiedInterop.CCEPMITextData*)Marshal.AllocHGlobal(tolTextSize).ToPointer();
                    for (j = 0; j < Local.NoTolTextLine; j++)
                    {
                        Local.TolTextLineCollection[j] = TolTextLineCollection[j].Clone2();
                    }
                }
                else
                    Local.TolTextLineCollection = null;
                Local.DimTolType = DimTolType;
            }
            else
            {
                TolerenceValue = null;
                NoTolTextLine = 0;
                TolTextLineCollection = null;
                DimTolType = 0;
            }
            return Local;
        }
    }

    /// <summary>
    /// Leader settings gated by HasDimensionLineRepresentation: only the value 1 keeps the angle,
    /// style and arrow type. Nothing here is allocated.
    /// </summary>
    public struct ESCCEDimensionLineRepresentation
    {
        /// <summary>
        /// whether leader line representation is known
        /// </summary>
        public Int32 HasDimensionLineRepresentation;
        /// <summary>
        /// leader line angle
        /// </summary>
        public double DimLineLeaderAngle;
        /// <summary>
        /// leader line style
        /// </summary>
        public UnifiedInterop.DRARINIX_DIMENSION_LINE_STYLE DRARINIXDimLineStyle;
        /// <summary>
        /// Arrow type for the dimension line. The constructor sets it to DRARINIX_ARROW_NONE when
        /// the flag is not 1, and Release sets it to 0.
        /// </summary>
        public UnifiedInterop.DRARINIX_ARROW_TYPE DRARINIXDimLineArrowType;
        public ESCCEDimensionLineRepresentation(Int32 hasLineRep, double leaderAngle, 
                       UnifiedInterop.DRARINIX_DIMENSION_LINE_STYLE dimLineStyle,UnifiedInterop.DRARINIX_ARROW_TYPE ArrowType)
        {
            HasDimensionLineRepresentation = hasLineRep;
            // When the flag is not 1, the style and arrow are set to their NONE members and the
            // angle to 0, instead of keeping the caller's values.
            if (HasDimensionLineRepresentation == 1)
            {
                DimLineLeaderAngle = leaderAngle;
                DRARINIXDimLineStyle = dimLineStyle;
                DRARINIXDimLineArrowType = ArrowType;
            }
            else
            {
                DimLineLeaderAngle = 0;
                DRARINIXDimLineStyle = UnifiedInterop.DRARINIX_DIMENSION_LINE_STYLE.DRARINIX_DIMENSION_LINE_NONE;
                DRARINIXDimLineArrowType = UnifiedInterop.DRARINIX_ARROW_TYPE.DRARINIX_ARROW_NONE; 
            }
        }
        /// <summary>
        /// With no unmanaged memory to free, releasing only zeroes all four fields.
        /// </summary>
        internal void Release()
        {
            HasDimensionLineRepresentation = 0;
            DimLineLeaderAngle = 0;
            DRARINIXDimLineStyle = 0;
            DRARINIXDimLineArrowType = 0;
        }
        /// <summary>
        /// Builds the copy field by field when the flag is 1; otherwise the returned value keeps
        /// the zeroed defaults from new apart from the flag.
        /// </summary>
        internal ESCCEDimensionLineRepresentation GetTransformed(double[,] MatrixValue, double UnitConversion)
        {
            ESCCEDimensionLineRepresentation Local = new ESCCEDimensionLineRepresentation();
            Local.HasDimensionLineRepresentation = HasDimensionLineRepresentation;
            if (HasDimensionLineRepresentation == 1)
            {
                Local.DimLineLeaderAngle = DimLineLeaderAngle;
                Local.DRARINIXDimLineStyle = DRARINIXDimLineStyle;
                Local.DRARINIXDimLineArrowType = DRARINIXDimLineArrowType;
            }
            else
            {
                DimLineLeaderAngle = 0;
                DRARINIXDimLineStyle = 0;
                DRARINIXDimLineArrowType = UnifiedInterop.DRARINIX_ARROW_TYPE.DRARINIX_ARROW_NONE;
            }
            return Local;
        }
        /// <summary>
        /// Value copy under the same flag gate; with the flag at 1, the angle, style and arrow type
        /// are copied exactly.
        /// </summary>
        internal ESCCEDimensionLineRepresentation Clone()
        {
            ESCCEDimensionLineRepresentation Local = new ESCCEDimensionLineRepresentation();
            Local.HasDimensionLineRepresentation = HasDimensionLineRepresentation;
            if (HasDimensionLineRepresentation == 1)
            {
                Local.DimLineLeaderAngle = DimLineLeaderAngle;
                Local.DRARINIXDimLineStyle = DRARINIXDimLineStyle;
                Local.DRARINIXDimLineArrowType = DRARINIXDimLineArrowType;
            }
            else
            {
                DimLineLeaderAngle = 0;
                DRARINIXDimLineStyle = 0;
                DRARINIXDimLineArrowType = UnifiedInterop.DRARINIX_ARROW_TYPE.DRARINIX_ARROW_NONE;
            }
            return Local;
        }
        /// <summary>
        /// Converts to the UnifiedInterop.DRARINIXDimensionLineRepresentation layout under the same
        /// flag gate, for handing back to the interop side.
        /// </summary>
        internal UnifiedInterop.DRARINIXDimensionLineRepresentation Clone2()
        {
            UnifiedInterop.DRARINIXDimensionLineRepresentation Local = new UnifiedInterop.DRARINIXDimensionLineRepresentation();
            Local.HasDimensionLineRepresentation = HasDimensionLineRepresentation;
            if (HasDimensionLineRepresentation == 1)
            {
                Local.DimLineLeaderAngle = DimLineLeaderAngle;
                Local.DRARINIXDimLineStyle = DRARINIXDimLineStyle;
                Local.DRARINIXDimLineArrowType = DRARINIXDimLineArrowType;
            }
            else
            {
                DimLineLeaderAngle = 0;
                DRARINIXDimLineStyle = 0;
                DRARINIXDimLineArrowType = UnifiedInterop.DRARINIX_ARROW_TYPE.DRARINIX_ARROW_NONE;
            }
            return Local;
        }
    }

    /// <summary>
    /// Owns an unmanaged block of NoDimensionPoint ESCCE_Point values at DimEndPoints. The center
    /// point and both arrows are held inline, and each nested part resets or frees itself through
    /// its own Release.
    /// </summary>
    public struct ESCCEDimensionLineInfo
    {
        /// <summary>
        /// no of line points
        /// </summary>
        public Int32 NoDimensionPoint;
        /// <summary>
        /// end points
        /// </summary>
        public unsafe ESCCE_Point* DimEndPoints;
        /// <summary>
        /// center
        /// </summary>
        public ESCCE_Point DimCenterPoint;
        /// <summary>
        /// Angle-sector kind; GetTransformed, Clone and Clone2 all copy it unchanged.
        /// </summary>
        public UnifiedInterop.DRARINIX_DIMENSION_ANGLESECTOR DimSectorType;
        /// <summary>
        /// dimensionline rep details
        /// </summary>
        public ESCCEDimensionLineRepresentation DimLineRepresentation;
        /// <summary>
        /// is suf fix known
        /// </summary>
        public Int32 IsPrefixSufixKnown;
        /// <summary>
        /// prefix details
        /// </summary>
        public ESCCEArrowDetails DimLinePreFixSideArrow;
        /// <summary>
        ///suffix details 
        /// </summary>
        public ESCCEArrowDetails DimLineSufFixSideArrow;
        /// <summary>
        /// initialise the values
        /// </summary>
        /// <param name="noDimPoint"></param>
        /// <param name="EndPoints"></param>
        /// <param name="centerPoint"></param>
        /// <param name="sectorType"></param>
        /// <param name="lineRep"></param>
        /// <param name="isPreSufKnown"></param>
        /// <param name="prefixArrow"></param>
        /// <param name="suffixArrow"></param>
        public unsafe ESCCEDimensionLineInfo(Int32 noDimPoint, UnifiedInterop.DRARINIX_Point* EndPoints, 
                                            UnifiedInterop.DRARINIX_Point centerPoint, UnifiedInterop.DRARINIX_DIMENSION_ANGLESECTOR sectorType, 
                                            UnifiedInterop.DRARINIXDimensionLineRepresentation lineRep, Int32 isPreSufKnown,
                                            UnifiedInterop.DRARINIXArrowDetails prefixArrow, UnifiedInterop.DRARINIXArrowDetails suffixArrow)
        {
            NoDimensionPoint = noDimPoint;
            if (NoDimensionPoint > 0 && EndPoints != null)
            {
                // The byte count is the marshalled size of one point times the count; for example,
                // 2 end points of 24 bytes each give 48 bytes.
                int pointSize = Marshal.SizeOf(*EndPoints) * NoDimensionPoint;
                DimEndPoints = (ESCCE_Point*)Marshal.AllocHGlobal(pointSize).ToPointer();
                for (int i = 0; i < NoDimensionPoint; i++)
                {
                    // Each point is rebuilt through the ESCCE_Point constructor from its point
                    // count and point data.
                    DimEndPoints[i] = new ESCCE_Point(EndPoints[i].DRARINIXNoPoints,EndPoints[i].DRARINIXPointData);
                }
            }
            else
                DimEndPoints = null;
            // The center point is a single inline field, not part of the allocated block, and is
            // converted in the same way.
            DimCenterPoint = new ESCCE_Point(centerPoint.DRARINIXNoPoints, centerPoint.DRARINIXPointData);
            DimSectorType = sectorType;
            // The line representation is rebuilt through its constructor, so its flag gate applies
            // here. The arrows below are rebuilt from all seven of their fields.
            DimLineRepresentation = new ESCCEDimensionLineRepresentation(lineRep.HasDimensionLineRepresentation, lineRep.DimLineLeaderAngle, lineRep.DRARINIXDimLineStyle, lineRep.DRARINIXDimLineArrowType);
            IsPrefixSufixKnown = isPreSufKnown;
            DimLinePreFixSideArrow = new ESCCEArrowDetails(prefixArrow.ArrowType, prefixArrow.DirectionFlag, prefixArrow.location, prefixArrow.Angle, prefixArrow.IncludedAngle, prefixArrow.Height, prefixArrow.Width);
            DimLineSufFixSideArrow = new ESCCEArrowDetails(suffixArrow.ArrowType, suffixArrow.DirectionFlag, suffixArrow.location, suffixArrow.Angle, suffixArrow.IncludedAngle, suffixArrow.Height, suffixArrow.Width);
        }
        /// <summary>
        /// Each end point releases its own data before the array is freed and cleared. This loop
        /// expects DimEndPoints to be non-null whenever NoDimensionPoint is positive.
        /// </summary>
        internal unsafe void Release()
        {
            int i = 0;
            for (i = 0; i < NoDimensionPoint; i++)
            {
                DimEndPoints[i].Release();
            }
            if (DimEndPoints != null)
                Marshal.FreeHGlobal((IntPtr)(DimEndPoints));
            DimEndPoints = null;
            NoDimensionPoint = 0;
            DimCenterPoint.Release();
            DimSectorType = 0;
            DimLineRepresentation.Release();
            IsPrefixSufixKnown = 0;
            DimLinePreFixSideArrow.Release();
            DimLineSufFixSideArrow.Release();
        }
        /// <summary>
        /// Passes the geometry through each part's GetTransformed: every end point, the center
        /// point, the line representation and both arrows receive the same matrix and unit factor.
        /// The sector type and the prefix/suffix flag are copied unchanged, and the result gets its
        /// own end-point block.
        /// </summary>
        internal unsafe ESCCEDimensionLineInfo GetTransformed(double[,] MatrixValue, double UnitConversion)
        {
            ESCCEDimensionLineInfo Local=new ESCCEDimensionLineInfo();
            Local.NoDimensionPoint = NoDimensionPoint;
            if (Local.NoDimensionPoint > 0 && DimEndPoints != null)
            {
                // The null check above makes sure the first end point is readable before its size
                // is taken.
                int pointSize = Marshal.SizeOf(*DimEndPoints) * Local.NoDimensionPoint;
                Local.DimEndPoints = (ESCCE_Point*)Marshal.AllocHGlobal(pointSize).ToPointer();
                for (int i = 0; i < Local.NoDimensionPoint; i++)
                {
                    Local.DimEndPoints[i] = DimEndPoints[i].GetTransformed(MatrixValue, UnitConversion);
                }
            }
            else
                Local.DimEndPoints = null;
            Local.DimCenterPoint = DimCenterPoint.GetTransformed(MatrixValue, UnitConversion);
            Local.DimSectorType = DimSectorType;
            Local.DimLineRepresentation = DimLineRepresentation.GetTransformed(MatrixValue, UnitConversion);
            Local.IsPrefixSufixKnown = IsPrefixSufixKnown;
            Local.DimLinePreFixSideArrow = DimLinePreFixSideArrow.GetTransformed(MatrixValue, UnitConversion);
            Local.DimLineSufFixSideArrow = DimLineSufFixSideArrow.GetTransformed(MatrixValue, UnitConversion);
            return Local;
        }
        /// <summary>
        /// Deep copy: the end points are cloned into a new block, so Release on either instance
        /// leaves the other's points intact.
        /// </summary>
        internal unsafe ESCCEDimensionLineInfo Clone()
        {
            ESCCEDimensionLineInfo Local=new ESCCEDimensionLineInfo();
            Local.NoDimensionPoint = NoDimensionPoint;
            if (Local.NoDimensionPoint > 0 && DimEndPoints != null)
            {
                int pointSize = Marshal.SizeOf(*DimEndPoints) * Local.NoDimensionPoint;
                Local.DimEndPoints = (ESCCE_Point*)Marshal.AllocHGlobal(pointSize).ToPointer();
                for (int i = 0; i < Local.NoDimensionPoint; i++)
                {
                    Local.DimEndPoints[i] = DimEndPoints[i].Clone();
                }
            }
            else
                Local.DimEndPoints = null;
            Local.DimCenterPoint = DimCenterPoint.Clone();
            Local.DimSectorType = DimSectorType;
            Local.DimLineRepresentation = DimLineRepresentation.Clone();
            Local.IsPrefixSufixKnown = IsPrefixSufixKnown;
            Local.DimLinePreFixSideArrow = DimLinePreFixSideArrow.Clone();
            Local.DimLineSufFixSideArrow = DimLineSufFixSideArrow.Clone();
            return Local;
        }
        /// <summary>
        /// Converts to UnifiedInterop.DRARINIXDimensionLineInfo and allocates a new DRARINIX_Point
        /// block filled through each point's Clone2. ESCCEDimensionLineInfo.Release does not free
        /// this block, so the holder of the result is responsible for it.
        /// </summary>
        internal unsafe UnifiedInterop.DRARINIXDimensionLineInfo Clone2()
        {
            UnifiedInterop.DRARINIXDimensionLineInfo Local=new UnifiedInterop.DRARINIXDimensionLineInfo();
            Local.NoDimensionPoint = NoDimensionPoint;
            if (Local.NoDimensionPoint > 0 && DimEndPoints != null)
            {
                int pointSize = Marshal.SizeOf(*DimEndPoints) * Local.NoDimensionPoint;
                Local.DimEndPoints = (UnifiedInterop.DRARINIX_Point*)Marshal.AllocHGlobal(pointSize).ToPointer();
                for (int i = 0; i < Local.NoDimensionPoint; i++)
                {
                    Local.DimEndPoints[i] = DimEndPoints[i].Clone2();
                }
            }
            else
                Local.DimEndPoints = null;
            Local.DimCenterPoint = DimCenterPoint.Clone2();
            Local.DimSectorType = DimSectorType;
            Local.DimLineRepresentation = DimLineRepresentation.Clone2();
            Local.IsPrefixSufixKnown = IsPrefixSufixKnown;
            Local.DimLinePreFixSideArrow = DimLinePreFixSideArrow.Clone2();
            Local.DimLineSufFixSideArrow = DimLineSufFixSideArrow.Clone2();
            return Local;
        }
    }
}
