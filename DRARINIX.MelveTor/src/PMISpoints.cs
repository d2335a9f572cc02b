/*
 * Holds a datum annotation and a dimension text format as managed values that mirror native
 * interop structures. ESCCEGenericPMIDatum copies a native datum into memory it owns: a generic
 * annotation part, an array of lower-tolerance text lines and an array of leader positions, with
 * each array allocated by AllocHGlobal. GetTransformed, Clone and Clone2 each build a new value
 * with freshly allocated arrays, so every copy owns its own blocks and has to be released
 * separately. ESCCEDimensionTextFormat is a plain four-field value with the same member set, but
 * it holds no unmanaged memory.
 */
using System.Runtime.InteropServices;
using DRARINIX.MelveTor;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.LorlaLio;
using DRARINIX.CoreProfileDisplayUtility;
using DRARINIX.DisplayUtility;
using Infragistics.Win.UltraWinTree;
using DRARINIX.MathUtil;
namespace DRARINIX.MelveTor
{
    /// <summary>
    /// Each count travels with its pointer: CCEPMI_NoTextLineCollection_Lower is the length of
    /// CCEPMI_TextLineCollection_Lower, and DatumGeneric.CCEPMI_NoLeader is the length of
    /// DRARINIX_LeaderPosition.
    /// </summary>
    public struct ESCCEGenericPMIDatum
    {
        public ESCCEGenericPMIAnnotation DatumGeneric;
        public int CCEPMI_NoTextLineCollection_Lower;			/*!<   No of PMI text lines in Lower Tolerance Segment */
        public unsafe ESCCEPMITextData* CCEPMI_TextLineCollection_Lower;			/*!<   Lower Tolerance PMI Text lines */
        /// <summary>
        /// Holds one 4-byte entry per leader in an AllocHGlobal block owned by this value, or null
        /// when there are no leaders.
        /// </summary>
        public unsafe UnifiedInterop.DRARINIX_CALLOUT_POSITION* DRARINIX_LeaderPosition;

        /// <summary>
        /// The caller's pointers are only read, and all copied data goes into new blocks, so the
        /// caller keeps ownership of its own arrays.
        /// </summary>
        public unsafe ESCCEGenericPMIDatum(UnifiedInterop.DRARINIXGenericPMIAnnotation datumGeneric, int NoLowerText, UnifiedInterop.CCEPMITextData* drarinixPMITextLower, UnifiedInterop.DRARINIX_CALLOUT_POSITION* drarinix_LeaderType)
        {
            int n = 0;
            this.DatumGeneric = new ESCCEGenericPMIAnnotation(datumGeneric.CCEPMI_PMIType, datumGeneric.CCEPMI_Associated_EntityType, datumGeneric.CCEPMI_Associated_EntityID, datumGeneric.CCEPMI_NoTextLineCollection, datumGeneric.CCEPMI_TextLineCollection, datumGeneric.CCEPMI_ViewPlane, datumGeneric.CCEPMI_IsViewNormal, datumGeneric.CCEPMI_LeaderPosition, datumGeneric.CCEPMI_NoLeader, datumGeneric.CCEPMI_Leader, datumGeneric.CCEPMI_NoTail, datumGeneric.CCEPMI_Tail);
            this.CCEPMI_NoTextLineCollection_Lower = NoLowerText;

            // A zero or negative count, or a null source, leaves no array and forces the count to
            // 0, so Release and the copy methods loop over nothing.
            if (this.CCEPMI_NoTextLineCollection_Lower > 0 && drarinixPMITextLower != null)
            {

                // The block size is the marshalled size of one source element times the count, for
                // example 3 lines of a 40-byte element give 120 bytes.
                int s = (Marshal.SizeOf((*drarinixPMITextLower))) * this.CCEPMI_NoTextLineCollection_Lower;
                this.CCEPMI_TextLineCollection_Lower = (ESCCEPMITextData*)Marshal.AllocHGlobal(s).ToPointer();
                n = 0;
                for (; n < CCEPMI_NoTextLineCollection_Lower; n++)
                {
                    // Each line is rebuilt through the ESCCEPMITextData constructor, and the
                    // callout type field is cast to the interop enum along the way.
                    CCEPMI_TextLineCollection_Lower[n] = new ESCCEPMITextData(drarinixPMITextLower[n].CCEPMIText_CharSize, drarinixPMITextLower[n].CCEPMIText_CharHeight, drarinixPMITextLower[n].CCEPMIText_LineSpacing,
                    (UnifiedInterop.DRARINIX_CALLOUT_TYPE)drarinixPMITextLower[n].DRARINIX_PMIText_CalloutType, drarinixPMITextLower[n].DRARINIX_PMIText_CalloutPosition,
                    drarinixPMITextLower[n].CCEPMIText_NoLInes, drarinixPMITextLower[n].CCEPMIText_DataInLineCollection, drarinixPMITextLower[n].DRARINIX_PMIText_Location,
                    drarinixPMITextLower[n].DRARINIX_PMIText_Direction);
                }
            }
            else
            {
                CCEPMI_TextLineCollection_Lower = null;
                this.CCEPMI_NoTextLineCollection_Lower = 0;
            }
            // The leader count is read from the DatumGeneric that was just built, so DatumGeneric
            // has to be assigned before this step.
            if (DatumGeneric.CCEPMI_NoLeader > 0 && drarinix_LeaderType != null)
            {
                // Four bytes per leader, so 3 leaders give a 12-byte block.
                int k = 4 * this.DatumGeneric.CCEPMI_NoLeader;
                this.DRARINIX_LeaderPosition = (UnifiedInterop.DRARINIX_CALLOUT_POSITION*)Marshal.AllocHGlobal(k).ToPointer();
                for (n = 0; n < this.DatumGeneric.CCEPMI_NoLeader; n++)
                {
                    // The source is read as an int array, and each value is cast to the position
                    // enum.
                    this.DRARINIX_LeaderPosition[n] = (UnifiedInterop.DRARINIX_CALLOUT_POSITION)(((int*)drarinix_LeaderType)[(n)]);
                }
            }
            else
            {
                this.DRARINIX_LeaderPosition = null;
            }
        }

        /// <summary>
        /// Releases each lower text line and then forgets the pointers. The two AllocHGlobal blocks
        /// themselves are passed to FreeHGlobal here. The leader count lives in DatumGeneric
        /// and is handled by its own Release.
        /// </summary>
        internal unsafe void Release()
        {
            DatumGeneric.Release();
            for (int i = 0; i < this.CCEPMI_NoTextLineCollection_Lower; i++)
            {
                // Each line's own allocations are released before the block that holds the lines
                // is freed.
                CCEPMI_TextLineCollection_Lower[i].Release();
            }
            // When the array pointer is null, FreeHGlobal receives IntPtr.Zero and does nothing.
            Marshal.FreeHGlobal(new System.IntPtr(CCEPMI_TextLineCollection_Lower));
            (CCEPMI_TextLineCollection_Lower) = null;
            this.CCEPMI_NoTextLineCollection_Lower = 0;
            Marshal.FreeHGlobal(new System.IntPtr(this.DRARINIX_LeaderPosition));
            this.DRARINIX_LeaderPosition = null;

        }

        /// <summary>
        /// The generic part and the lower text lines get the caller's matrix and UnitConversion.
        /// The leader positions are copied as they are.
        /// </summary>
        public unsafe ESCCEGenericPMIDatum GetTransformed(double[,] MatrixValue, double UnitConversion)
        {
            ESCCEGenericPMIDatum csc;

            // The result starts from a default value, so any field not set below stays zero or
            // null.
            csc = new ESCCEGenericPMIDatum();
            csc.DatumGeneric = DatumGeneric.GetTransformed(MatrixValue, UnitConversion);
            csc.CCEPMI_NoTextLineCollection_Lower = CCEPMI_NoTextLineCollection_Lower;

            if (csc.CCEPMI_NoTextLineCollection_Lower > 0 && CCEPMI_TextLineCollection_Lower != null)
            {

                int s = (Marshal.SizeOf((*CCEPMI_TextLineCollection_Lower))) * csc.CCEPMI_NoTextLineCollection_Lower;
                csc.CCEPMI_TextLineCollection_Lower = (ESCCEPMITextData*)Marshal.AllocHGlobal(s).ToPointer();
                for (int i = 0; i < CCEPMI_NoTextLineCollection_Lower; i++)
                {
                    // Each line is transformed by its own GetTransformed, and the result is
                    // written into the new block, so this value's lines are left unchanged.
                    csc.CCEPMI_TextLineCollection_Lower[i] = CCEPMI_TextLineCollection_Lower[i].GetTransformed(MatrixValue, UnitConversion);
                }
            }
            else
            {
                csc.CCEPMI_TextLineCollection_Lower = null;
            }
            // The leader positions are copied as raw ints into a block that belongs to the result.
            if (DatumGeneric.CCEPMI_NoLeader > 0 && DRARINIX_LeaderPosition != null)
            {
                int k = 4 * DatumGeneric.CCEPMI_NoLeader;
                csc.DRARINIX_LeaderPosition = (UnifiedInterop.DRARINIX_CALLOUT_POSITION*)Marshal.AllocHGlobal(k).ToPointer();
                for (int i = 0; i < this.DatumGeneric.CCEPMI_NoLeader; i++)
                {
                    ((int*)csc.DRARINIX_LeaderPosition)[i] = ((int*)DRARINIX_LeaderPosition)[i];
                }
            }
            else
            {
                csc.DRARINIX_LeaderPosition = null;
            }
            return csc;
        }

        /// <summary>
        /// The lines and leaders get new blocks, and the generic part goes through its own Clone,
        /// so the clone must be released on its own.
        /// </summary>
        public unsafe ESCCEGenericPMIDatum Clone()
        {
            ESCCEGenericPMIDatum obj;
            obj = new ESCCEGenericPMIDatum();
            obj.DatumGeneric = this.DatumGeneric.Clone();
            obj.CCEPMI_NoTextLineCollection_Lower = this.CCEPMI_NoTextLineCollection_Lower;

            if (obj.CCEPMI_NoTextLineCollection_Lower > 0 && this.CCEPMI_TextLineCollection_Lower != null)
            {

                int s = (Marshal.SizeOf((*this.CCEPMI_TextLineCollection_Lower))) * obj.CCEPMI_NoTextLineCollection_Lower;
                obj.CCEPMI_TextLineCollection_Lower = (ESCCEPMITextData*)Marshal.AllocHGlobal(s).ToPointer();
                for (int i = 0; i < CCEPMI_NoTextLineCollection_Lower; i++)
                {
                    obj.CCEPMI_TextLineCollection_Lower[i] = CCEPMI_TextLineCollection_Lower[i].Clone();
                }
            }
            else
            {
                obj.CCEPMI_TextLineCollection_Lower = null;
            }
            obj.DRARINIX_LeaderPosition = this.DRARINIX_LeaderPosition;
            if (DatumGeneric.CCEPMI_NoLeader > 0 && DRARINIX_LeaderPosition != null)
            {
                int k = 4 * DatumGeneric.CCEPMI_NoLeader;
                obj.DRARINIX_LeaderPosition = (UnifiedInterop.DRARINIX_CALLOUT_POSITION*)Marshal.AllocHGlobal(k).ToPointer();
                for (int i = 0; i < this.DatumGeneric.CCEPMI_NoLeader; i++)
                {
                    ((int*)obj.DRARINIX_LeaderPosition)[i] = ((int*)DRARINIX_LeaderPosition)[i];
                }
            }
            else
            {
                obj.DRARINIX_LeaderPosition = null;
            }
            return obj;
        }
        /// <summary>
        /// Builds the interop-side struct instead: the generic part and each line go through their
        /// Clone2, and new blocks are allocated for the lines and leaders held by the result.
        /// </summary>
        public unsafe UnifiedInterop.DRARINIXGenericPMIDatum Clone2()
        {
            UnifiedInterop.DRARINIXGenericPMIDatum obj;
            obj = new UnifiedInterop.DRARINIXGenericPMIDatum();
            obj.DatumGeneric = this.DatumGeneric.Clone2();
            obj.CCEPMI_NoTextLineCollection_Lower = this.CCEPMI_NoTextLineCollection_Lower;

            if (obj.CCEPMI_NoTextLineCollection_Lower > 0 && this.CCEPMI_TextLineCollection_Lower != null)
            {

                int s = (Marshal.SizeOf((*this.CCEPMI_TextLineCollection_Lower))) * obj.CCEPMI_NoTextLineCollection_Lower;
                obj.CCEPMI_TextLineCollection_Lower = (UnifiedInterop.CCEPMITextData*)Marshal.AllocHGlobal(s).ToPointer();
                for (int i = 0; i < CCEPMI_NoTextLineCollection_Lower; i++)
                {
                    obj.CCEPMI_TextLineCollection_Lower[i] = CCEPMI_TextLineCollection_Lower[i].Clone2();
                }
            }
            else
            {
                obj.CCEPMI_TextLineCollection_Lower = null;
            }
            obj.DRARINIX_LeaderPosition = this.DRARINIX_LeaderPosition;
            if (DatumGeneric.CCEPMI_NoLeader > 0 && DRARINIX_LeaderPosition != null)
            {
                int k = 4 * DatumGeneric.CCEPMI_NoLeader;
                obj.DRARINIX_LeaderPosition = (UnifiedInterop.DRARINIX_CALLOUT_POSITION*)Marshal.AllocHGlobal(k).ToPointer();
                for (int i = 0; i < this.DatumGeneric.CCEPMI_NoLeader; i++)
                {
                    ((int*)obj.DRARINIX_LeaderPosition)[i] = ((int*)DRARINIX_LeaderPosition)[i];
                }
            }
            else
            {
                obj.DRARINIX_LeaderPosition = null;
            }
            return obj;
        }
    }
    /// <summary>
    /// A by-value set of dimension display settings; nothing here allocates memory, so Release only
    /// zeroes the four fields.
    /// </summary>
    public struct ESCCEDimensionTextFormat
    {
        public UnifiedInterop.DIMTEXT_DISP_UNIT DimDisplayUnit;			/*!<   Dimension display unit*/
        public int IsDecimal;			/*!<   Dimension precision is decimal ? */
        public double PrecisionValue;			/*!<   Dimension precision if decimal*/
        public int AngleDisplayFactor;			/*!<   Dimension angle display factor */
        public ESCCEDimensionTextFormat(UnifiedInterop.DIMTEXT_DISP_UNIT DispUnit, int Isdecimal, double pValue, int adFactor)
        {
            this.DimDisplayUnit = DispUnit;
            this.IsDecimal = Isdecimal;
            this.PrecisionValue = pValue;
            this.AngleDisplayFactor = adFactor;
        }
        internal void Release()
        {
            this.DimDisplayUnit = 0;
            this.IsDecimal = 0;
            this.PrecisionValue = 0;
            this.AngleDisplayFactor = 0;
        }
        /// <summary>
        /// The matrix and the unit conversion are not read, so the result is a field-for-field
        /// copy, the same as Clone.
        /// </summary>
        public ESCCEDimensionTextFormat GetTransformed(double[,] MatrixValue, double UnitConversion)
        {
            ESCCEDimensionTextFormat dimTxtFormat = new ESCCEDimensionTextFormat();
            dimTxtFormat.DimDisplayUnit = this.DimDisplayUnit;
            dimTxtFormat.IsDecimal = this.IsDecimal;
            dimTxtFormat.PrecisionValue = this.PrecisionValue;
            dimTxtFormat.AngleDisplayFactor = this.AngleDisplayFactor;
            return dimTxtFormat;
        }
        public ESCCEDimensionTextFormat Clone()
        {
            ESCCEDimensionTextFormat tempDTF = new ESCCEDimensionTextFormat();
            tempDTF.DimDisplayUnit = this.DimDisplayUnit;
            tempDTF.IsDecimal = this.IsDecimal;
            tempDTF.PrecisionValue = this.PrecisionValue;
            tempDTF.AngleDisplayFactor = this.AngleDisplayFactor;
            return tempDTF;
        }
        /// <summary>
        /// Produces the interop counterpart with the same four values.
        /// </summary>
        public UnifiedInterop.DRARINIXDimensionTextFormat Clone2()
        {
            UnifiedInterop.DRARINIXDimensionTextFormat tempDTF = new UnifiedInterop.DRARINIXDimensionTextFormat();
            tempDTF.DimDisplayUnit = this.DimDisplayUnit;
            tempDTF.IsDecimal = this.IsDecimal;
            tempDTF.PrecisionValue = this.PrecisionValue;
            tempDTF.AngleDisplayFactor = this.AngleDisplayFactor;
            return tempDTF;
        }
    }
}
