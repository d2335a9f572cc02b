/*
 * Holds text runs, lines of text and text blocks, plus point sets and leaders, as value types
 * whose arrays sit in unmanaged blocks from Marshal.AllocHGlobal, each mirroring a UnifiedInterop
 * struct. Constructors deep-copy from interop pointers. Clone deep-copies into the same type,
 * Clone2 deep-copies into the matching UnifiedInterop type, and GetTransformed deep-copies while
 * dividing coordinates by UnitConversion and applying a matrix. Calls cascade down the nesting:
 * text data to lines to runs, and leaders to point sets. Each Release frees child blocks before
 * the parent array and then nulls its pointers.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using System.Runtime.CompilerServices;
using System.Xml.Schema;
using System.Runtime.InteropServices;
using DRARINIX.MathUtil;
using DRARINIX.EnSuiteUIUtility;
using System.Security.Cryptography;
using System.Net.NetworkInformation;

namespace DRARINIX.MelveTor
{
    /// <summary>
    /// One line of text, held as a run count plus a pointer to an unmanaged array of ESCCEPMIText
    /// runs; the block belongs to the value that allocated it until Release frees it.
    /// </summary>
    public struct ESCCEPMITextInLine
    {
        /// <summary>
        /// Run count; the constructor turns negatives into 0, and every loop over the array uses it
        /// as the bound.
        /// </summary>
        public int CCEPMIText_NoString;
        /// <summary>
        /// Unmanaged block from Marshal.AllocHGlobal; the garbage collector does not track it, so
        /// it lives until Release frees it.
        /// </summary>
        public unsafe ESCCEPMIText* CCEPMIText_StringCollection;
        /// <summary>
        /// Copies count runs from the interop array into a new block, building each run through the
        /// ESCCEPMIText constructor. For example, a count of -2 becomes 0 and no block is
        /// allocated, while a count of 3 needs the source pointer to reach three valid elements,
        /// because both the size calculation and the loop dereference it.
        /// </summary>
        public unsafe ESCCEPMITextInLine(int drarinixPMIText_NoString, UnifiedInterop.CCEPMIText* drarinixPMIText_StringCollection)
		{
            if (drarinixPMIText_NoString > 0)
                this.CCEPMIText_NoString = drarinixPMIText_NoString;
            else
                this.CCEPMIText_NoString = 0;
            if (this.CCEPMIText_NoString > 0)
			{
                // Byte size is the marshaled size of one interop source element times the count,
                // so the block is sized from the interop struct rather than from ESCCEPMIText.
                int size = Marshal.SizeOf(*drarinixPMIText_StringCollection) * this.CCEPMIText_NoString;
                this.CCEPMIText_StringCollection = (ESCCEPMIText*)Marshal.AllocHGlobal(size).ToPointer();
                for (int i = 0; i < this.CCEPMIText_NoString; i++)
                {
                    // Each run is rebuilt field by field, so the font and size clamping in the
                    // ESCCEPMIText constructor also applies to copied lines.
                    this.CCEPMIText_StringCollection[i] = new ESCCEPMIText(drarinixPMIText_StringCollection[i].DRARINIX_PMIText_Font, drarinixPMIText_StringCollection[i].DRARINIX_PMIText_Size, drarinixPMIText_StringCollection[i].DRARINIX_PMIText_IsUnderlined, drarinixPMIText_StringCollection[i].DRARINIX_PMIText_IsBold, drarinixPMIText_StringCollection[i].DRARINIX_PMIText_IsInclined, drarinixPMIText_StringCollection[i].DRARINIX_PMIText_UserDataCollection, drarinixPMIText_StringCollection[i].DRARINIX_PMIText_FontName);
				}
			}
			else
                this.CCEPMIText_StringCollection = null;
        }
        /// <summary>
        /// Frees each run's strings, then the array, then resets the fields, so a second Release on
        /// the same value finds a null pointer and a zero count. Because this is a struct, a copy
        /// taken before Release still holds the freed pointer.
        /// </summary>
        internal void Release()
        {
            unsafe
            {
                // Runs are released while their block still exists; freeing the block first would
                // leave these element accesses reading freed memory.
                for (int i = 0; i < CCEPMIText_NoString; i++)
                {
                    CCEPMIText_StringCollection[i].Release();
                }

                if (CCEPMIText_StringCollection != null)
                    Marshal.FreeHGlobal((IntPtr)CCEPMIText_StringCollection);
                // Nulling the pointer and zeroing the count together keep the loop and the free
                // above from touching the block again.
                CCEPMIText_StringCollection = null;
                CCEPMIText_NoString = 0;
            }
        }
        /// <summary>
        /// Returns a new line with its own block, whose runs come from ESCCEPMIText.GetTransformed
        /// with the matrix and unit factor handed on. Unlike Clone, only the pointer is tested, so
        /// a non-null block with a zero count still gets a zero-byte allocation.
        /// </summary>
        internal unsafe ESCCEPMITextInLine GetTransformed(double[,] MatrixValue, double UnitConversion)
        {
            ESCCEPMITextInLine transformedESPMITextLine = default(ESCCEPMITextInLine);
            transformedESPMITextLine.CCEPMIText_NoString = this.CCEPMIText_NoString;
            if (this.CCEPMIText_StringCollection != null)
            {
                // The size here comes from ESCCEPMIText, the element type of this block.
                int nStringSize = Marshal.SizeOf(*CCEPMIText_StringCollection) * CCEPMIText_NoString;
                transformedESPMITextLine.CCEPMIText_StringCollection = (ESCCEPMIText*)Marshal.AllocHGlobal(nStringSize).ToPointer();
                for (int i = 0; i < this.CCEPMIText_NoString; i++)
                {
                    // Each run writes its copy into the new block by index, so the result never
                    // shares a run block with the source.
                    transformedESPMITextLine.CCEPMIText_StringCollection[i] = this.CCEPMIText_StringCollection[i].GetTransformed(MatrixValue, UnitConversion);
                }
            }
            else
                transformedESPMITextLine.CCEPMIText_StringCollection = null;
            return transformedESPMITextLine;
        }
        /// <summary>
        /// Deep copy: a fresh block is allocated and each run is copied through ESCCEPMIText.Clone,
        /// so the copy and the original are each released separately. A zero count or a null
        /// pointer gives a copy with a null block and the same count.
        /// </summary>
        public unsafe ESCCEPMITextInLine Clone()
        {
            ESCCEPMITextInLine copyESPMITextLine = default(ESCCEPMITextInLine);
            copyESPMITextLine.CCEPMIText_NoString = this.CCEPMIText_NoString;
            // Both a positive count and a non-null block are needed before anything is allocated.
            if (copyESPMITextLine.CCEPMIText_NoString > 0 && this.CCEPMIText_StringCollection != null)
            {
                int nStringSize = Marshal.SizeOf(*CCEPMIText_StringCollection) * CCEPMIText_NoString;
                copyESPMITextLine.CCEPMIText_StringCollection = (ESCCEPMIText*)Marshal.AllocHGlobal(nStringSize).ToPointer();
                for (int i = 0; i < this.CCEPMIText_NoString; i++)
                {
                    copyESPMITextLine.CCEPMIText_StringCollection[i] = this.CCEPMIText_StringCollection[i].Clone();
                }
            }
            else
                copyESPMITextLine.CCEPMIText_StringCollection = null;
            return copyESPMITextLine;
        }
        /// <summary>
        /// Deep copy into the UnifiedInterop layout, with each run converted by
        /// ESCCEPMIText.Clone2. The block is allocated here with AllocHGlobal, and this struct's
        /// Release does not free it, since Release works only on ESCCEPMITextInLine values.
        /// </summary>
        public unsafe UnifiedInterop.CCEPMITextInLine Clone2()
        {
            UnifiedInterop.CCEPMITextInLine copyESPMITextLine = default(UnifiedInterop.CCEPMITextInLine);
            copyESPMITextLine.CCEPMIText_NoString = this.CCEPMIText_NoString;
            if (copyESPMITextLine.CCEPMIText_NoString > 0 && this.CCEPMIText_StringCollection != null)
            {
                // The byte count uses the ESCCEPMIText element size, and the block is then viewed
                // as UnifiedInterop.CCEPMIText elements.
                int nStringSize = Marshal.SizeOf(*CCEPMIText_StringCollection) * CCEPMIText_NoString;
                copyESPMITextLine.CCEPMIText_StringCollection = (UnifiedInterop.CCEPMIText*)Marshal.AllocHGlobal(nStringSize).ToPointer();
                for (int i = 0; i < this.CCEPMIText_NoString; i++)
                {
                    copyESPMITextLine.CCEPMIText_StringCollection[i] = this.CCEPMIText_StringCollection[i].Clone2();
                }
            }
            else
                copyESPMITextLine.CCEPMIText_StringCollection = null;
            return copyESPMITextLine;
        }
    }
    /// <summary>
    /// A text block: character metrics, callout settings, an unmanaged array of lines, and optional
    /// three-value location and direction arrays, all freed together by Release.
    /// </summary>
    public struct ESCCEPMITextData
    {
        /// <summary>
        /// Metrics are kept as given when positive; zero, negative or NaN input becomes 0.0,
        /// because a comparison with NaN is false.
        /// </summary>
        public double CCEPMIText_CharSize;
        public double CCEPMIText_CharHeight;
        public double CCEPMIText_LineSpacing;
        public UnifiedInterop.DRARINIX_CALLOUT_TYPE DRARINIX_PMIText_CalloutType;
        public UnifiedInterop.DRARINIX_CALLOUT_POSITION DRARINIX_PMIText_CalloutPosition;
        /// <summary>
        /// Line count, clamped to 0 or more by the constructor and used as the bound of every line
        /// loop.
        /// </summary>
        public int CCEPMIText_NoLInes;
        public unsafe ESCCEPMITextInLine* CCEPMIText_DataInLineCollection;
        /// <summary>
        /// Either null or a block of three doubles; every method here reads and writes only indices
        /// 0 to 2.
        /// </summary>
        public unsafe double* DRARINIX_PMIText_Location;
        public unsafe double* DRARINIX_PMIText_Direction;
        /// <summary>
        /// Copies the scalars with clamping, deep-copies each interop line through the
        /// ESCCEPMITextInLine constructor, and copies location and direction when their pointers
        /// are not null. For example, size 2.5, height -1 and spacing 0 become 2.5, 0.0 and 0.0; a
        /// line count of 2 copies two lines, each with its own run block.
        /// </summary>
        public unsafe ESCCEPMITextData(double drarinixPMIText_ChSize, double drarinixPMIText_chHeight, double drarinixPMIText_LineSpacing, UnifiedInterop.DRARINIX_CALLOUT_TYPE drarinix_PMITextCalloutType, UnifiedInterop.DRARINIX_CALLOUT_POSITION drarinixPMITextCallOutPosition, int drarinixPMITextNoLines, UnifiedInterop.CCEPMITextInLine* drarinixPMIText_DataLineColl, double* drarinixPMITextLocation, double* CCEPMITextDirection)
		{
            if (drarinixPMIText_ChSize > 0.0)
                this.CCEPMIText_CharSize = drarinixPMIText_ChSize;
            else
                this.CCEPMIText_CharSize = 0.0;
            if (drarinixPMIText_chHeight > 0.0)
                this.CCEPMIText_CharHeight = drarinixPMIText_chHeight;
            else
                this.CCEPMIText_CharHeight = 0.0;
            if (drarinixPMIText_LineSpacing > 0.0)
                this.CCEPMIText_LineSpacing = drarinixPMIText_LineSpacing;
            else
                this.CCEPMIText_LineSpacing = 0.0;
            this.DRARINIX_PMIText_CalloutType = drarinix_PMITextCalloutType;
            this.DRARINIX_PMIText_CalloutPosition = drarinixPMITextCallOutPosition;
            if (drarinixPMITextNoLines > 0)
                this.CCEPMIText_NoLInes = drarinixPMITextNoLines;
            else
                this.CCEPMIText_NoLInes = 0;
            if (this.CCEPMIText_NoLInes > 0)
			{
                // Sized from the marshaled interop line struct times the line count; the source
                // pointer must be valid when the count is positive, because it is dereferenced
                // here.
                int lineSize = Marshal.SizeOf(*drarinixPMIText_DataLineColl) * this.CCEPMIText_NoLInes;
                this.CCEPMIText_DataInLineCollection = (ESCCEPMITextInLine*)Marshal.AllocHGlobal(lineSize).ToPointer();

                for (int i = 0; i < this.CCEPMIText_NoLInes; i++)
                {
                    // Each line is rebuilt from the source line's own count and run pointer, so
                    // the nested run arrays are copied too.
                    this.CCEPMIText_DataInLineCollection[i] = new ESCCEPMITextInLine(drarinixPMIText_DataLineColl[i].CCEPMIText_NoString, drarinixPMIText_DataLineColl[i].CCEPMIText_StringCollection);
                }
            }
            else
                this.CCEPMIText_DataInLineCollection = null;
            if (drarinixPMITextLocation != null)
			{
                // Marshal.SizeOf of a double is 8, so this is a 24-byte block for three
                // coordinates.
                int nSize = Marshal.SizeOf(*drarinixPMITextLocation) * 3;
                this.DRARINIX_PMIText_Location = (double*)Marshal.AllocHGlobal(nSize).ToPointer();
                for (int i = 0; i < 3; i++)
                {
                    this.DRARINIX_PMIText_Location[i] = drarinixPMITextLocation[i];
                }
			}
			else
                this.DRARINIX_PMIText_Location = null;
            // Direction is copied the same way as location; a null source leaves the field null,
            // and later methods check for that.
            if (CCEPMITextDirection != null)
			{
                int nSize = Marshal.SizeOf(*CCEPMITextDirection) * 3;
                this.DRARINIX_PMIText_Direction = (double*)Marshal.AllocHGlobal(nSize).ToPointer();
                for (int i = 0; i < 3; i++)
                {
                    this.DRARINIX_PMIText_Direction[i] = CCEPMITextDirection[i];
                }
			}
			else
                this.DRARINIX_PMIText_Direction = null;

        }
        /// <summary>
        /// Zeros the scalars, releases every line (which frees its runs) before freeing the line
        /// array, then frees location and direction. Each pointer is nulled after freeing, so a
        /// second call on the same value finds nothing to free.
        /// </summary>
        internal unsafe void Release()
        {
            this.CCEPMIText_CharSize = 0.0;
            this.CCEPMIText_CharHeight = 0.0;
            this.CCEPMIText_LineSpacing = 0.0;
            // The enum fields are reset to the value 0 through the literal conversion.
            this.DRARINIX_PMIText_CalloutType = 0;
            this.DRARINIX_PMIText_CalloutPosition = 0;
            // Lines go first because they live inside the array that is freed next.
            for (int i = 0; i < this.CCEPMIText_NoLInes; i++)
            {
                this.CCEPMIText_DataInLineCollection[i].Release();
            }
            if (this.CCEPMIText_DataInLineCollection != null)
                Marshal.FreeHGlobal((IntPtr)this.CCEPMIText_DataInLineCollection);
            this.CCEPMIText_DataInLineCollection = null;
            this.CCEPMIText_NoLInes = 0;
            if (this.DRARINIX_PMIText_Location != null)
            {
                Marshal.FreeHGlobal((IntPtr)DRARINIX_PMIText_Location);
                this.DRARINIX_PMIText_Location = null;
            }
            if (this.DRARINIX_PMIText_Direction != null)
            {
                Marshal.FreeHGlobal((IntPtr)DRARINIX_PMIText_Direction);
                this.DRARINIX_PMIText_Direction = null;
            }
        }
        /// <summary>
        /// Builds a new text block. Metrics and callout fields are copied unchanged, lines go
        /// through ESCCEPMITextInLine.GetTransformed, the location is scaled and transformed as a
        /// point, and the direction is transformed as a vector and normalized. The result holds
        /// fresh blocks and needs its own Release.
        /// </summary>
        internal unsafe ESCCEPMITextData GetTransformed(double[,] MatrixValue, double UnitConversion)
        {
            ESCCEPMITextData transformedPMITextData = default(ESCCEPMITextData);
            transformedPMITextData.CCEPMIText_CharSize = this.CCEPMIText_CharSize;
            transformedPMITextData.CCEPMIText_CharHeight = this.CCEPMIText_CharHeight;
            transformedPMITextData.CCEPMIText_LineSpacing = this.CCEPMIText_LineSpacing;
            transformedPMITextData.DRARINIX_PMIText_CalloutType = this.DRARINIX_PMIText_CalloutType;
            transformedPMITextData.DRARINIX_PMIText_CalloutPosition = this.DRARINIX_PMIText_CalloutPosition;
            transformedPMITextData.CCEPMIText_NoLInes = this.CCEPMIText_NoLInes;
            // With no line array, the result's pointer stays null from default while the count is
            // still copied.
            if (this.CCEPMIText_DataInLineCollection != null)
            {
                int nSize = Marshal.SizeOf(*CCEPMIText_DataInLineCollection) * CCEPMIText_NoLInes;
                transformedPMITextData.CCEPMIText_DataInLineCollection = (ESCCEPMITextInLine*)Marshal.AllocHGlobal(nSize).ToPointer();
                for (int i = 0; i < this.CCEPMIText_NoLInes; i++)
                {
                    transformedPMITextData.CCEPMIText_DataInLineCollection[i] = this.CCEPMIText_DataInLineCollection[i].GetTransformed(MatrixValue, UnitConversion);
                }
            }
            if (this.DRARINIX_PMIText_Location != null)
            {
                int nSize = Marshal.SizeOf(*DRARINIX_PMIText_Location) * 3;
                transformedPMITextData.DRARINIX_PMIText_Location = (double*)Marshal.AllocHGlobal(nSize).ToPointer();
                // The location is divided by UnitConversion before the matrix is applied. For
                // example, (10, 20, 30) with UnitConversion 10 becomes (1, 2, 3), and that is what
                // TransformPoint receives. A UnitConversion of 0 gives infinities, or NaN for a
                // zero coordinate, since double division does not throw.
                transformedPMITextData.DRARINIX_PMIText_Location[0] = this.DRARINIX_PMIText_Location[0] / UnitConversion;
                transformedPMITextData.DRARINIX_PMIText_Location[1] = this.DRARINIX_PMIText_Location[1] / UnitConversion;
                transformedPMITextData.DRARINIX_PMIText_Location[2] = this.DRARINIX_PMIText_Location[2] / UnitConversion;
                if (transformedPMITextData.DRARINIX_PMIText_Location != null)
                {
                    // A managed copy is built because Matrix4X4.TransformPoint takes a double
                    // array, not the unmanaged pointer.
                    double[] Point = new double[3];
                    Point[0] = transformedPMITextData.DRARINIX_PMIText_Location[0];
                    Point[1] = transformedPMITextData.DRARINIX_PMIText_Location[1];
                    Point[2] = transformedPMITextData.DRARINIX_PMIText_Location[2];

                    Point = Matrix4X4.TransformPoint(MatrixValue, Point);

                    // A null result from TransformPoint leaves the scaled but untransformed
                    // coordinates in place.
                    if (Point != null)
                    {
                        transformedPMITextData.DRARINIX_PMIText_Location[0] = Point[0];
                        transformedPMITextData.DRARINIX_PMIText_Location[1] = Point[1];
                        transformedPMITextData.DRARINIX_PMIText_Location[2] = Point[2];
                    }
                    Point = null;
                }
            }
            else
                transformedPMITextData.DRARINIX_PMIText_Location = null;
            if (this.DRARINIX_PMIText_Direction != null)
            {
                int nSize = Marshal.SizeOf(*DRARINIX_PMIText_Direction) * 3;
                transformedPMITextData.DRARINIX_PMIText_Direction = (double*)Marshal.AllocHGlobal(nSize).ToPointer();
                // The direction is not divided by UnitConversion; only the matrix step and
                // Normalize change it.
                transformedPMITextData.DRARINIX_PMIText_Direction[0] = this.DRARINIX_PMIText_Direction[0];
                transformedPMITextData.DRARINIX_PMIText_Direction[1] = this.DRARINIX_PMIText_Direction[1];
                transformedPMITextData.DRARINIX_PMIText_Direction[2] = this.DRARINIX_PMIText_Direction[2];

                if (transformedPMITextData.DRARINIX_PMIText_Direction != null)
                {
                    double[] Point = new double[3];
                    Point[0] = transformedPMITextData.DRARINIX_PMIText_Direction[0];
                    Point[1] = transformedPMITextData.DRARINIX_PMIText_Direction[1];
                    Point[2] = transformedPMITextData.DRARINIX_PMIText_Direction[2];

                    // Vector3DTran is used here instead of TransformPoint, so the direction goes
                    // through a different routine from the location.
                    Point = VectorMath.Vector3DTran(MatrixValue, Point);

                    // Normalize works on the array by reference, and its result is written back
                    // with no null check, unlike the location path.
                    Vector.Normalize(ref Point);

                    transformedPMITextData.DRARINIX_PMIText_Direction[0] = Point[0];
                    transformedPMITextData.DRARINIX_PMIText_Direction[1] = Point[1];
                    transformedPMITextData.DRARINIX_PMIText_Direction[2] = Point[2];
                    Point = null;
                }
            }
            else
                transformedPMITextData.DRARINIX_PMIText_Direction = null;

            return transformedPMITextData;
        }
        /// <summary>
        /// Deep copy of the whole block: lines go through ESCCEPMITextInLine.Clone, and location
        /// and direction are copied value by value into new 24-byte blocks.
        /// </summary>
        internal unsafe ESCCEPMITextData Clone()
        {
            ESCCEPMITextData clonedPMITextData = default(ESCCEPMITextData);
            clonedPMITextData.CCEPMIText_CharSize = this.CCEPMIText_CharSize;
            clonedPMITextData.CCEPMIText_CharHeight = this.CCEPMIText_CharHeight;
            clonedPMITextData.CCEPMIText_LineSpacing = this.CCEPMIText_LineSpacing;
            clonedPMITextData.DRARINIX_PMIText_CalloutType = this.DRARINIX_PMIText_CalloutType;
            clonedPMITextData.DRARINIX_PMIText_CalloutPosition = this.DRARINIX_PMIText_CalloutPosition;
            clonedPMITextData.CCEPMIText_NoLInes = this.CCEPMIText_NoLInes;
            // A null line array leaves the clone's pointer null from default while the count is
            // still copied.
            if (this.CCEPMIText_DataInLineCollection != null)
            {
                int nSize = Marshal.SizeOf(*CCEPMIText_DataInLineCollection) * CCEPMIText_NoLInes;
                clonedPMITextData.CCEPMIText_DataInLineCollection = (ESCCEPMITextInLine*)Marshal.AllocHGlobal(nSize).ToPointer();
                for (int i = 0; i < this.CCEPMIText_NoLInes; i++)
                {
                    // Each line clone allocates its own run block, so the clone shares no
                    // unmanaged memory with the source.
                    clonedPMITextData.CCEPMIText_DataInLineCollection[i] = this.CCEPMIText_DataInLineCollection[i].Clone();
                }
            }
            if (this.DRARINIX_PMIText_Location != null)
            {
                int nSize = Marshal.SizeOf(*DRARINIX_PMIText_Location) * 3;
                clonedPMITextData.DRARINIX_PMIText_Location = (double*)Marshal.AllocHGlobal(nSize).ToPointer();
                for (int i = 0; i < 3; i++)
                {
                    clonedPMITextData.DRARINIX_PMIText_Location[i] = this.DRARINIX_PMIText_Location[i];
                }
            }
            else
                clonedPMITextData.DRARINIX_PMIText_Location = null;
            if (this.DRARINIX_PMIText_Direction != null)
            {
                int nSize = Marshal.SizeOf(*DRARINIX_PMIText_Direction) * 3;
                clonedPMITextData.DRARINIX_PMIText_Direction = (double*)Marshal.AllocHGlobal(nSize).ToPointer();
                clonedPMITextData.DRARINIX_PMIText_Direction[0] = this.DRARINIX_PMIText_Direction[0];
                clonedPMITextData.DRARINIX_PMIText_Direction[1] = this.DRARINIX_PMIText_Direction[1];
                clonedPMITextData.DRARINIX_PMIText_Direction[2] = this.DRARINIX_PMIText_Direction[2];
            }
            else
                clonedPMITextData.DRARINIX_PMIText_Direction = null;

            return clonedPMITextData;
        }
        /// <summary>
        /// Same deep copy as Clone but into UnifiedInterop.CCEPMITextData, with lines converted by
        /// ESCCEPMITextInLine.Clone2; this struct's Release does not free the resulting blocks.
        /// </summary>
        internal unsafe UnifiedInterop.CCEPMITextData Clone2()
        {
            UnifiedInterop.CCEPMITextData copyPMITextData = default(UnifiedInterop.CCEPMITextData);
            copyPMITextData.CCEPMIText_CharSize = this.CCEPMIText_CharSize;
            copyPMITextData.CCEPMIText_CharHeight = this.CCEPMIText_CharHeight;
            copyPMITextData.CCEPMIText_LineSpacing = this.CCEPMIText_LineSpacing;
            copyPMITextData.DRARINIX_PMIText_CalloutType = this.DRARINIX_PMIText_CalloutType;
            copyPMITextData.DRARINIX_PMIText_CalloutPosition = this.DRARINIX_PMIText_CalloutPosition;
            copyPMITextData.CCEPMIText_NoLInes = this.CCEPMIText_NoLInes;
            if (this.CCEPMIText_DataInLineCollection != null)
            {
                // The size comes from the ESCCEPMITextInLine element, and the block is viewed as
                // UnifiedInterop.CCEPMITextInLine.
                int nSize = Marshal.SizeOf(*CCEPMIText_DataInLineCollection) * CCEPMIText_NoLInes;
                copyPMITextData.CCEPMIText_DataInLineCollection = (UnifiedInterop.CCEPMITextInLine*)Marshal.AllocHGlobal(nSize).ToPointer();
                for (int i = 0; i < this.CCEPMIText_NoLInes; i++)
                {
                    copyPMITextData.CCEPMIText_DataInLineCollection[i] = this.CCEPMIText_DataInLineCollection[i].Clone2();
                }
            }
            if (this.DRARINIX_PMIText_Location != null)
            {
                int nSize = Marshal.SizeOf(*DRARINIX_PMIText_Location) * 3;
                copyPMITextData.DRARINIX_PMIText_Location = (double*)Marshal.AllocHGlobal(nSize).ToPointer();
                for (int i = 0; i < 3; i++)
                {
                    copyPMITextData.DRARINIX_PMIText_Location[i] = this.DRARINIX_PMIText_Location[i];
                }
            }
            else
                copyPMITextData.DRARINIX_PMIText_Location = null;
            if (this.DRARINIX_PMIText_Direction != null)
            {
                int nSize = Marshal.SizeOf(*DRARINIX_PMIText_Direction) * 3;
                copyPMITextData.DRARINIX_PMIText_Direction = (double*)Marshal.AllocHGlobal(nSize).ToPointer();
                copyPMITextData.DRARINIX_PMIText_Direction[0] = this.DRARINIX_PMIText_Direction[0];
                copyPMITextData.DRARINIX_PMIText_Direction[1] = this.DRARINIX_PMIText_Direction[1];
                copyPMITextData.DRARINIX_PMIText_Direction[2] = this.DRARINIX_PMIText_Direction[2];
            }
            else
                copyPMITextData.DRARINIX_PMIText_Direction = null;

            return copyPMITextData;
        }
    }
    /// <summary>
    /// One run of text: font index, size, three int style flags, and two ESUSERSTRING values for
    /// user data and the font name.
    /// </summary>
    public struct ESCCEPMIText
    {
        /// <summary>
        /// Font index; the constructor replaces 0 or negative values with 1.
        /// </summary>
        public int DRARINIX_PMIText_Font;
        /// <summary>
        /// Size; the constructor replaces 0, negative or NaN values with 0.3.
        /// </summary>
        public double DRARINIX_PMIText_Size;
        /// <summary>
        /// Style flags are stored as ints and copied as given, with no range check.
        /// </summary>
        public int DRARINIX_PMIText_IsUnderlined;
        public int DRARINIX_PMIText_IsBold;
        public int DRARINIX_PMIText_IsInclined;
        public ESUSERSTRING DRARINIX_PMIText_UserDataCollection;
        public ESUSERSTRING DRARINIX_PMIText_FontName;
        /// <summary>
        /// Builds a run from interop fields, creating both strings through the ESUSERSTRING
        /// constructor from the interop Length and StringData. For example, font 0 and size -2
        /// become font 1 and size 0.3, while font 4 and size 1.5 are kept.
        /// </summary>
        public unsafe ESCCEPMIText(int drarinix_PMIText_Font, double drarinix_PMIText_Size, int drarinix_PMIText_IsUnderlined, int drarinix_PMIText_IsBold, int drarinix_PMIText_IsInclined, UnifiedInterop.USERSTRING drarinix_PMIText_UserDataCollection, UnifiedInterop.USERSTRING drarinix_PMIText_FontName)
		{
            if (drarinix_PMIText_Font > 0)
                this.DRARINIX_PMIText_Font = drarinix_PMIText_Font;
            else
                this.DRARINIX_PMIText_Font = 1;
            if(drarinix_PMIText_Size > 0.0)
                this.DRARINIX_PMIText_Size = drarinix_PMIText_Size;
            else
                this.DRARINIX_PMIText_Size = 0.3;
            this.DRARINIX_PMIText_IsUnderlined = drarinix_PMIText_IsUnderlined;
            this.DRARINIX_PMIText_IsBold = drarinix_PMIText_IsBold; 
            this.DRARINIX_PMIText_IsInclined = drarinix_PMIText_IsInclined; 
            this.DRARINIX_PMIText_UserDataCollection = new ESUSERSTRING(drarinix_PMIText_UserDataCollection.Length, drarinix_PMIText_UserDataCollection.StringData); 
            this.DRARINIX_PMIText_FontName = new ESUSERSTRING(drarinix_PMIText_FontName.Length, drarinix_PMIText_FontName.StringData);
        }
        /// <summary>
        /// Zeros the scalars and releases both strings; the run has no block of its own, because it
        /// sits inside the array that the enclosing line's Release frees.
        /// </summary>
        internal void Release()
        {
            this.DRARINIX_PMIText_Font = 0;
            this.DRARINIX_PMIText_Size = 0.0;
            this.DRARINIX_PMIText_IsUnderlined = 0; 
            this.DRARINIX_PMIText_IsBold = 0;
            this.DRARINIX_PMIText_IsInclined = 0;
            this.DRARINIX_PMIText_UserDataCollection.Release();
            this.DRARINIX_PMIText_FontName.Release();
        }
        /// <summary>
        /// Copies every field unchanged and rebuilds both strings through the ESUSERSTRING
        /// constructor, producing the same values as Clone.
        /// </summary>
        internal unsafe ESCCEPMIText GetTransformed(double[,] MatrixValue, double UnitConversion)
        {
            ESCCEPMIText transformedPMIText = default(ESCCEPMIText);
            transformedPMIText.DRARINIX_PMIText_Font = this.DRARINIX_PMIText_Font;
            transformedPMIText.DRARINIX_PMIText_Size = this.DRARINIX_PMIText_Size;
            transformedPMIText.DRARINIX_PMIText_IsUnderlined = this.DRARINIX_PMIText_IsUnderlined;
            transformedPMIText.DRARINIX_PMIText_IsBold = this.DRARINIX_PMIText_IsBold;
            transformedPMIText.DRARINIX_PMIText_IsInclined = this.DRARINIX_PMIText_IsInclined;
            transformedPMIText.DRARINIX_PMIText_UserDataCollection = new ESUSERSTRING(this.DRARINIX_PMIText_UserDataCollection.Length, this.DRARINIX_PMIText_UserDataCollection.StringData);
            transformedPMIText.DRARINIX_PMIText_FontName = new ESUSERSTRING(this.DRARINIX_PMIText_FontName.Length, this.DRARINIX_PMIText_FontName.StringData);

            return transformedPMIText;
        }
        /// <summary>
        /// Copies the scalars and builds new ESUSERSTRING values from this run's Length and
        /// StringData; the line-level Clone calls this once per run.
        /// </summary>
        public unsafe ESCCEPMIText Clone()
        {
            ESCCEPMIText clonedPMIText = default(ESCCEPMIText);
            clonedPMIText.DRARINIX_PMIText_Font = this.DRARINIX_PMIText_Font;
            clonedPMIText.DRARINIX_PMIText_Size = this.DRARINIX_PMIText_Size;
            clonedPMIText.DRARINIX_PMIText_IsUnderlined = this.DRARINIX_PMIText_IsUnderlined;
            clonedPMIText.DRARINIX_PMIText_IsBold = this.DRARINIX_PMIText_IsBold;
            clonedPMIText.DRARINIX_PMIText_IsInclined = this.DRARINIX_PMIText_IsInclined;
            clonedPMIText.DRARINIX_PMIText_UserDataCollection = new ESUSERSTRING(this.DRARINIX_PMIText_UserDataCollection.Length, this.DRARINIX_PMIText_UserDataCollection.StringData);
            clonedPMIText.DRARINIX_PMIText_FontName = new ESUSERSTRING(this.DRARINIX_PMIText_FontName.Length, this.DRARINIX_PMIText_FontName.StringData);

            return clonedPMIText;
        }
        /// <summary>
        /// Converts the run to UnifiedInterop.CCEPMIText, with strings converted by
        /// ESUSERSTRING.Clone2 instead of its constructor.
        /// </summary>
        public unsafe UnifiedInterop.CCEPMIText Clone2()
        {
            UnifiedInterop.CCEPMIText copyPMIText = default(UnifiedInterop.CCEPMIText);
            copyPMIText.DRARINIX_PMIText_Font = this.DRARINIX_PMIText_Font;
            copyPMIText.DRARINIX_PMIText_Size = this.DRARINIX_PMIText_Size;
            copyPMIText.DRARINIX_PMIText_IsUnderlined = this.DRARINIX_PMIText_IsUnderlined;
            copyPMIText.DRARINIX_PMIText_IsBold = this.DRARINIX_PMIText_IsBold;
            copyPMIText.DRARINIX_PMIText_IsInclined = this.DRARINIX_PMIText_IsInclined;
            copyPMIText.DRARINIX_PMIText_UserDataCollection = this.DRARINIX_PMIText_UserDataCollection.Clone2();
            copyPMIText.DRARINIX_PMIText_FontName = this.DRARINIX_PMIText_FontName.Clone2();

            return copyPMIText;
        }
    }

    /// <summary>
    /// A flat set of doubles held in an unmanaged block with its count; GetTransformed treats it as
    /// one x, y, z point only when it holds exactly three values.
    /// </summary>
    public struct ESCCE_Point
    {
        /// <summary>
        /// Number of doubles, not of points; the constructors store it without clamping.
        /// </summary>
        public int DRARINIXNoPoints;
        public unsafe double* DRARINIXPointData;
        /// <summary>
        /// Copies NoPoints doubles from the source into a new block of 8 bytes each, so NoPoints 3
        /// allocates 24 bytes. A zero count or a null source leaves the data null but keeps the
        /// count as passed.
        /// </summary>
        public unsafe ESCCE_Point(int NoPoints, double* drarinixPoint)
        {
            this.DRARINIXNoPoints = NoPoints;
            // Both a non-zero count and a non-null source are needed before anything is allocated.
            if (this.DRARINIXNoPoints != 0 && drarinixPoint != null)
            {
                int nSize = sizeof(double) * this.DRARINIXNoPoints;
                this.DRARINIXPointData = (double*)Marshal.AllocHGlobal(nSize).ToPointer();
                for (int i = 0; i < this.DRARINIXNoPoints; i++)
                {
                    this.DRARINIXPointData[i] = drarinixPoint[i];
                }
			}
			else
                this.DRARINIXPointData = null;
        }
        /// <summary>
        /// Builds the block from an ArrayList. Each element is unboxed with a double cast, so every
        /// element must be a boxed double; a boxed int throws InvalidCastException. A null list
        /// gives count 0 and null data.
        /// </summary>
        public unsafe ESCCE_Point(ArrayList PointArray)
        {
            this.DRARINIXNoPoints = 0;
            if (PointArray != null)
            {
                this.DRARINIXNoPoints = PointArray.Count;
                int nSize = sizeof(double) * PointArray.Count;
                this.DRARINIXPointData = (double*)Marshal.AllocHGlobal(nSize).ToPointer();
                for (int i = 0; i < PointArray.Count; i++)
                {
                    this.DRARINIXPointData[i] = (double)PointArray[i];
                }
			}
			else
                this.DRARINIXPointData = null;
        }
        /// <summary>
        /// Frees the data block and nulls the pointer, leaving the count as it was; later Clone or
        /// GetTransformed calls see the null pointer and return null data.
        /// </summary>
        internal void Release()
        {
            unsafe
            {
                if (this.DRARINIXPointData != null)
                {
                    Marshal.FreeHGlobal((IntPtr)this.DRARINIXPointData);
                    this.DRARINIXPointData = null;
                }
            }
        }
        /// <summary>
        /// Divides every value by UnitConversion and then, only for a three-value set, applies
        /// Matrix4X4.TransformPoint. For example, (100, 0, 50) with UnitConversion 10 becomes (10,
        /// 0, 5) and is then transformed; a two-value set (4, 8) with factor 2 becomes (2, 4) and
        /// skips the matrix.
        /// </summary>
        internal unsafe ESCCE_Point GetTransformed(double[,] MatrixValue, double UnitConversion)
        {
            int i = 0;

            ESCCE_Point transformedPoint = default(ESCCE_Point);
            transformedPoint.DRARINIXNoPoints = this.DRARINIXNoPoints;

            if (transformedPoint.DRARINIXNoPoints != 0 && this.DRARINIXPointData != null)
            {
                int nSize = Marshal.SizeOf(*DRARINIXPointData) * this.DRARINIXNoPoints;
                transformedPoint.DRARINIXPointData = (double*)Marshal.AllocHGlobal(nSize).ToPointer();
                for (i = 0; i < transformedPoint.DRARINIXNoPoints; i++)
                {
                    transformedPoint.DRARINIXPointData[i] = DRARINIXPointData[i] / UnitConversion;
                }

                // Sets of any other length skip the matrix, so they come back only scaled.
                if (transformedPoint.DRARINIXNoPoints == 3 && transformedPoint.DRARINIXPointData != null)
                {
                    double[] Point = new double[3];
                    Point[0] = transformedPoint.DRARINIXPointData[0];
                    Point[1] = transformedPoint.DRARINIXPointData[1];
                    Point[2] = transformedPoint.DRARINIXPointData[2];

                    Point = Matrix4X4.TransformPoint(MatrixValue, Point);

                    // If TransformPoint returns null, the scaled values are kept.
                    if (Point != null)
                    {
                        transformedPoint.DRARINIXPointData[0] = Point[0];
                        transformedPoint.DRARINIXPointData[1] = Point[1];
                        transformedPoint.DRARINIXPointData[2] = Point[2];
                    }
                    Point = null;
                }
            }
            else
                transformedPoint.DRARINIXPointData = null;
            return transformedPoint;
        }
        /// <summary>
        /// Deep copy into a new block of count doubles; a zero count or null data gives a clone
        /// with null data and the same count.
        /// </summary>
        internal unsafe ESCCE_Point Clone()
        {
            ESCCE_Point clonePoint = default(ESCCE_Point);
            clonePoint.DRARINIXNoPoints = this.DRARINIXNoPoints;

            if (clonePoint.DRARINIXNoPoints != 0 && this.DRARINIXPointData != null)
            {
                clonePoint.DRARINIXPointData = (double*)Marshal.AllocHGlobal(sizeof(double) * DRARINIXNoPoints).ToPointer();
                for (int i = 0; i < clonePoint.DRARINIXNoPoints; i++)
                {
                    clonePoint.DRARINIXPointData[i] = DRARINIXPointData[i];
                }
            }
            else
                clonePoint.DRARINIXPointData = null;
            return clonePoint;
        }

        /// <summary>
        /// Same copy as Clone, but typed as UnifiedInterop.DRARINIX_Point.
        /// </summary>
        internal unsafe UnifiedInterop.DRARINIX_Point Clone2()
        {
            UnifiedInterop.DRARINIX_Point clonePoint = default(UnifiedInterop.DRARINIX_Point);
            clonePoint.DRARINIXNoPoints = this.DRARINIXNoPoints;

            if (clonePoint.DRARINIXNoPoints != 0 && this.DRARINIXPointData != null)
            {
                clonePoint.DRARINIXPointData = (double*)Marshal.AllocHGlobal(sizeof(double) * DRARINIXNoPoints).ToPointer();
                for (int i = 0; i < clonePoint.DRARINIXNoPoints; i++)
                {
                    clonePoint.DRARINIXPointData[i] = DRARINIXPointData[i];
                }
            }
            else
                clonePoint.DRARINIXPointData = null;
            return clonePoint;
        }
    }
    /// <summary>
    /// A leader: an unmanaged array of ESCCE_Point sets plus an arrow type; each set holds its own
    /// data block, referenced from inside this array's block.
    /// </summary>
    public struct ESCCELeader
    {
        /// <summary>
        /// Number of ESCCE_Point entries in the array, stored without clamping.
        /// </summary>
        public int DRARINIXLeader_NoPoints;
        public unsafe ESCCE_Point* DRARINIXLeader_PointCollection;
        public UnifiedInterop.DRARINIX_ARROW_TYPE DRARINIXLeader_ArrowType;
        /// <summary>
        /// Deep-copies the interop point sets, each through the ESCCE_Point constructor, so every
        /// set gets a fresh data block. A count of 0 or less, or a null source, leaves the array
        /// null; the arrow type is set in every case.
        /// </summary>
        public unsafe ESCCELeader(int noLeaderPoints, UnifiedInterop.DRARINIX_Point* ceePoint, UnifiedInterop.DRARINIX_ARROW_TYPE drarinixArrowType)
		{
            DRARINIXLeader_NoPoints = noLeaderPoints;
            if (this.DRARINIXLeader_NoPoints > 0 && ceePoint != null)
			{
                // Sized from the marshaled interop DRARINIX_Point times the count.
                int nSize = Marshal.SizeOf(*ceePoint) * this.DRARINIXLeader_NoPoints;
                this.DRARINIXLeader_PointCollection =  (ESCCE_Point*) Marshal.AllocHGlobal(nSize).ToPointer();
                for (int i = 0; i < this.DRARINIXLeader_NoPoints; i++)
                {
                    this.DRARINIXLeader_PointCollection[i] = new ESCCE_Point(ceePoint[i].DRARINIXNoPoints, ceePoint[i].DRARINIXPointData);
                }
			}
			else
                this.DRARINIXLeader_PointCollection = null;
            this.DRARINIXLeader_ArrowType = drarinixArrowType;
        }

        /// <summary>
        /// Releases each set's data block before freeing the array that holds them, then resets
        /// count and arrow type so a repeat call frees nothing.
        /// </summary>
        internal unsafe void Release()
        {
            // The element loop runs only when both count and array are set, so a leader built from
            // a null source with a positive count frees nothing here.
            if (DRARINIXLeader_NoPoints != 0 && DRARINIXLeader_PointCollection != null)
			{
                for (int i = 0; i < DRARINIXLeader_NoPoints; i++)
                {
                    DRARINIXLeader_PointCollection[i].Release();
                }
			}               
            if (DRARINIXLeader_PointCollection != null)
                Marshal.FreeHGlobal((IntPtr)DRARINIXLeader_PointCollection);
            DRARINIXLeader_PointCollection = null;
            DRARINIXLeader_NoPoints = 0;
            DRARINIXLeader_ArrowType = 0;
        }
        /// <summary>
        /// Produces a new leader whose sets come from ESCCE_Point.GetTransformed, so every
        /// three-value set is scaled and transformed by the matrix while other sets are only
        /// scaled; the arrow type is copied.
        /// </summary>
        internal unsafe ESCCELeader GetTransformed(double[,] MatrixValue, double UnitConversion)
        {
            ESCCELeader transformedLeader = default(ESCCELeader);
            transformedLeader.DRARINIXLeader_NoPoints = this.DRARINIXLeader_NoPoints;
            transformedLeader.DRARINIXLeader_ArrowType = this.DRARINIXLeader_ArrowType;

            if (transformedLeader.DRARINIXLeader_NoPoints != 0 && DRARINIXLeader_PointCollection != null)
            {
                int nSize = Marshal.SizeOf(*DRARINIXLeader_PointCollection) * DRARINIXLeader_NoPoints;
                transformedLeader.DRARINIXLeader_PointCollection = (ESCCE_Point*) Marshal.AllocHGlobal(nSize).ToPointer();
                for (int i = 0; i < this.DRARINIXLeader_NoPoints; i++)
                {
                    transformedLeader.DRARINIXLeader_PointCollection[i] = this.DRARINIXLeader_PointCollection[i].GetTransformed(MatrixValue, UnitConversion);
                }
            }
            else
                transformedLeader.DRARINIXLeader_PointCollection = null;
            return transformedLeader;
        }

        /// <summary>
        /// Deep copy: a new array with each set copied by ESCCE_Point.Clone, so the clone and the
        /// original each need their own Release.
        /// </summary>
        internal unsafe ESCCELeader Clone()
        {
            ESCCELeader cloneLeader = default(ESCCELeader);
            cloneLeader.DRARINIXLeader_NoPoints = this.DRARINIXLeader_NoPoints;
            cloneLeader.DRARINIXLeader_ArrowType = this.DRARINIXLeader_ArrowType;

            if (cloneLeader.DRARINIXLeader_NoPoints != 0 && DRARINIXLeader_PointCollection != null)
            {
                int nSize = Marshal.SizeOf(*DRARINIXLeader_PointCollection) * DRARINIXLeader_NoPoints;
                cloneLeader.DRARINIXLeader_PointCollection = (ESCCE_Point*)Marshal.AllocHGlobal(nSize).ToPointer();
                for (int i = 0; i < this.DRARINIXLeader_NoPoints; i++)
                {
                    cloneLeader.DRARINIXLeader_PointCollection[i] = this.DRARINIXLeader_PointCollection[i].Clone();
                }
            }
            else
                cloneLeader.DRARINIXLeader_PointCollection = null;
            return cloneLeader;
        }

        /// <summary>
        /// Converts to UnifiedInterop.DRARINIXLeader with each set produced by ESCCE_Point.Clone2;
        /// the array is sized from ESCCE_Point and then viewed as UnifiedInterop.DRARINIX_Point.
        /// </summary>
        internal unsafe UnifiedInterop.DRARINIXLeader Clone2()
        {
            UnifiedInterop.DRARINIXLeader cloneLeader = default(UnifiedInterop.DRARINIXLeader);
            cloneLeader.DRARINIXLeader_NoPoints = this.DRARINIXLeader_NoPoints;
            cloneLeader.DRARINIXLeader_ArrowType = this.DRARINIXLeader_ArrowType;

            if (cloneLeader.DRARINIXLeader_NoPoints != 0 && DRARINIXLeader_PointCollection != null)
            {
                int nSize = Marshal.SizeOf(*DRARINIXLeader_PointCollection) * DRARINIXLeader_NoPoints;
                cloneLeader.DRARINIXLeader_PointCollection = (UnifiedInterop.DRARINIX_Point*)Marshal.AllocHGlobal(nSize).ToPointer();
                for (int i = 0; i < this.DRARINIXLeader_NoPoints; i++)
                {
                    cloneLeader.DRARINIXLeader_PointCollection[i] = this.DRARINIXLeader_PointCollection[i].Clone2();
                }
            }
            else
                cloneLeader.DRARINIXLeader_PointCollection = null;
            return cloneLeader;
        }
    }
}
