using System;
using DRARINIX;
using UnifiedInterop;
using System.Runtime.InteropServices;
namespace DRARINIX.MelveTor
{
    /// <summary>
    /// structure to hold USERSTRING pointer within unmanaged memory - member not accessible to in managed memory
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ESUSERSTRING
    {
        public ushort Length;
        public unsafe ESSymbolString* StringData;

        /// <summary>
        /// Constructor for the structure ESUSERSTRING
        /// </summary>
        /// <param name="length"></param> as ushort type
        /// <param name="symbolString"></param> as pointer to ESSymbolString type
        public unsafe ESUSERSTRING(ushort length, ESSymbolString* symbolString)
        {          
            this.Length = length;
            // The source elements are copied into a new block. The caller keeps ownership of
            // symbolString and still has to free it.
            this.StringData = (ESSymbolString*)Marshal.AllocHGlobal(sizeof(ESSymbolString) * this.Length);
            for (int index = 0; index < this.Length; index++)
                this.StringData[index] = symbolString[index];
        }
        /// <summary>
        /// Constructor for the structure ESUSERSTRING
        /// </summary>
        /// <param name="length"></param> as ushort type
        /// <param name="symbolString"></param> as pointer to UnifiedInterop.SymbolString type
        public unsafe ESUSERSTRING(ushort length, UnifiedInterop.SymbolString* symbolString)
        {          
            this.Length = length;
            this.StringData = (ESSymbolString*)Marshal.AllocHGlobal(sizeof(ESSymbolString) * this.Length);
            for (int index = 0; index < this.Length; index++)
            {
                // The interop fields are cast to ushort to fit this layout.
                this.StringData[index].Character = (ushort)symbolString[index].Character;
                this.StringData[index].CharType = (ushort)symbolString[index].CharType;
            }
        }
        /// <summary>
        /// Constructor for the structure ESUSERSTRING
        /// </summary>
        /// <param name="length"></param> as ushort type
        /// <param name="Character"></param> as ushort type
        /// <param name="CharType"></param> as ushort type
        public unsafe ESUSERSTRING(ushort length, ushort Character, ushort CharType)
        {
            this.Length = length;
            this.StringData = (ESSymbolString*)Marshal.AllocHGlobal(sizeof(ESSymbolString) * this.Length);
            for (int index = 0; index < this.Length; index++)
            {
                this.StringData[index].Character = Character;
                this.StringData[index].CharType = CharType;
            }
        }
        /// <summary>
        /// Constructor of USERSTRING
        /// </summary>
        /// <param name="UserData">ANSI character string</param>
        /// <param name="UserSymbol">
        /// With respect to the character type, if it is 0, corresponding DRARINIXSymbolChar type will be assumed;
        /// otherwise, normal DRARINIXSymbolChar will be assumed.
        /// </param>
        public unsafe ESUSERSTRING(string UserData, string UserSymbol)
        {
            // The length comes from UserSymbol, and UserData is read at the same index. A
            // non-empty UserData must therefore be at least as long as UserSymbol. When UserData
            // is null or empty, only CharType is set and Character is left as whatever
            // AllocHGlobal returned.
            this.Length = (ushort)UserSymbol.Length;
            this.StringData = (ESSymbolString*)Marshal.AllocHGlobal(sizeof(SymbolString) * this.Length);

            for (int n = 0; n < this.Length; n++)
            {
                // Only the character '0' marks a symbol (CharType 0). Any other character in
                // UserSymbol marks a normal character (CharType 1).
                if (Convert.ToUInt16(UserSymbol[n]) == Convert.ToUInt16('0'))
                {
                    this.StringData[n].CharType = 0; // DRARINIX unicode symbol character
                    if (!string.IsNullOrEmpty(UserData))
                    {                        
                        this.StringData[n].Character = Convert.ToUInt16(UserData[n]);
                    }
                }
                else
                {
                    this.StringData[n].CharType = 1; // normal character
                    if (!string.IsNullOrEmpty(UserData))
                    {
                        this.StringData[n].Character = UserData[n];
                    }
                }
            }
        }
        /// <summary>
        /// Converts the value of the current instance of USERSTRING to its equivalent string
        /// representation.
        /// </summary>
        /// <returns>
        /// null will be returned if the current instance of USERSTRING is empty.
        /// </returns>
        public unsafe string ToString()
        {
            // Starting from null rather than an empty string is why an empty instance returns
            // null.
            string value = null;

            for (int n = 0; n < this.Length; n++)
            {
                value += Convert.ToChar(this.StringData[n].Character);
            }
            return value;
        }
        /// <summary>
        /// Converts the normal characters of the current USERSTRING instance to a string, leaving out
        /// the DRARINIX symbol characters.
        /// </summary>
        /// <returns>
        /// null will be returned if the current instance holds no normal characters.
        /// </returns>
        public unsafe string ExcludeSymbolsInString()
        {
            string value = null;

            for (int n = 0; n < this.Length; n++)
            {
                if (this.StringData[n].CharType == 1)
                {
                    value += Convert.ToChar(this.StringData[n].Character);
                }
            }
            return value;
        }
        /// <summary>
        /// Convert the current USERSTRING to its equivalent string representation by using DRARINIX unicode
        /// symbol characters.
        /// </summary>
        /// <returns>
        /// null will be returned if the current USERSTRING instance is empty.
        /// </returns>
        public unsafe string ToUnicodeString()
        {
            string value = null;
            unsafe
            {
                for (int nIndex = 0; nIndex < this.Length; nIndex++)
                {
                    if (this.StringData[nIndex].CharType == 1)
                    {
                        value += Convert.ToChar(this.StringData[nIndex].Character);
                    }
                    else
                    {
                        // Every CharType other than 1 is treated as a symbol code and mapped to
                        // its Unicode character through PMIUtilities.
                        ushort symbolCharValue = PMI.PMIUtilities.DRARINIXSymbolToUnicodeCharCode((CCESYMBOL)this.StringData[nIndex].Character);
                        value += Convert.ToChar(symbolCharValue);
                    }
                }
            }
            return value;
        }
        /// <summary>
        /// Converts the type of each character in the current USERSTRING instance to its equivalent
        /// string representation.
        ///     "0" - DRARINIX unicode symbol characters
        ///     "1" - normal ANSI characters
        /// </summary>
        /// <returns>
        /// null  -  if the current USERSTRING instance is empty.
        /// </returns>
        public unsafe string ToSymbolArray()
        {
            string value = null;
            for (int n = 0; n < this.Length; n++)
            {
                value += this.StringData[n].CharType.ToString();
            }
            return value;
        }
        /// <summary>
        /// Retrieves a substring by specifying a starting point and an ending point of a given
        /// USERSTRING instance. These two endpoints are specified by two indices.
        /// </summary>
        /// <param name="StartIndex"></param> as the position of the starting character in current
        /// instance
        /// <param name="EndIndex"></param> as the position of the ending character in current
        /// instance
        /// <returns>
        /// null will be returned if the range is empty or the ending index is beyond the length
        /// of the current USERSTRING instance.
        /// </returns>
        public unsafe string GetString(int StartIndex, int EndIndex)
        {
            string value = null;
            // Only the end bound is checked. StartIndex is used as given, and a StartIndex at or
            // above EndIndex yields null.
            if (EndIndex <= this.Length)
            {
                for (int n = StartIndex; n < EndIndex; n++)
                {
                    value += Convert.ToChar(this.StringData[n].Character).ToString();
                }
            }
            return value;
        }
        /// <summary>
        /// Returns the number of DRARINIX symbols in a specified string.
        /// </summary>
        /// <returns>
        /// 0 - if the current USERSTRING is a null; otherwise, returns the number of DRARINIX symbols.
        /// </returns>
        public unsafe int GetSymbolCount()
        {
            int num = 0;
            for (int n = 0; n < this.Length; n++)
            {
                if (this.StringData[n].CharType == 0)
                    num++;
            }
            return num;
        }
        /// <summary>
        /// Get the DRARINIX symbol indicated be the index parameter in the specified string.
        /// </summary>
        /// <param name="SymbolIndex"></param> as the position of Symbol
        /// <returns>
        /// negative one to indicate a failure; otherwise, returns the DRARINIX symbol specified
        /// by the index.
        /// </returns>
        public unsafe CCESYMBOL GetSymbolByIndex(int SymbolIndex)
        {
            int symCounter = 0;
            for (int n = 0; n < this.Length; n++)
            {
                if (this.StringData[n].CharType == 0)
                {
                    symCounter++;
                    // The counter is incremented before the comparison, so SymbolIndex is 1-based.
                    // A value of 1 returns the first symbol, and 0 or a negative value always
                    // gives the failure result.
                    if (symCounter == SymbolIndex)
                        return (CCESYMBOL)this.StringData[n].Character;
                }
            }
            return unchecked((CCESYMBOL)(-1));
        }
        /// <summary>
        /// Returns the character position of the DRARINIX symbol specified in the index parameter
        /// </summary>
        /// <param name="SymbolIndex"></param> as the position of character symbol
        /// <param name="Symbol"></param> as valid DRARINIX symbol to look for
        /// <returns>
        /// negative one to indicate a failure; otherwise, returns the position of the character
        /// symbol.
        /// </returns>
        public unsafe int GetSymbolPosition(int SymbolIndex, CCESYMBOL Symbol)
        {
            int symCounter = 0;
            for (int n = 0; n < this.Length; n++)
            {
                if (this.StringData[n].CharType == 0)
                {
                    symCounter++;
                    // SymbolIndex counts only symbol characters and is 1-based. The returned
                    // position counts every character, both normal and symbol. A match needs both
                    // the ordinal and the symbol value, so a different symbol at that ordinal
                    // returns -1.
                    if (symCounter == SymbolIndex && this.StringData[n].Character == (int)Symbol)
                        return n;
                }
            }
            return -1;
        }
        /// <summary>
        /// Release the memory of SymboString belonging to USERSTRING structure
        /// </summary>
        internal unsafe void Release()
        {
            // Length is cleared first so the loops see an empty string. The null check makes a
            // second Release on the same value do nothing. Struct copies made by assignment share
            // the same StringData pointer, so release only one of them.
            this.Length = 0;
            if (this.StringData != null)
            {
                Marshal.FreeHGlobal((IntPtr)(this.StringData));
                this.StringData = null;
            }
        }
        /// <summary>
        /// Transform DRARINIX symbol characters to 3D world coordinates
        /// </summary>
        /// <param name="MatrixValue"></param> a transformation matrix to be applied
        /// <param name="UnitConversion"></param> a number to convert the length units involved
        /// <returns>
        /// A new instance of USERSTRING storing the transform results.
        /// </returns>
        internal unsafe ESUSERSTRING GetTransformed(double[,] MatrixValue, double UnitConversion)
        {
            // A new block is allocated, so the result has to be released separately from this
            // instance.
            ESUSERSTRING result = new ESUSERSTRING();
            result.Length = this.Length;
            result.StringData = (ESSymbolString*)Marshal.AllocHGlobal(sizeof(SymbolString) * this.Length);

            for (int n = 0; n < this.Length; n++)
            {
                result.StringData[n] = this.StringData[n].GetTransformed(MatrixValue, UnitConversion);
            }
            return result;
        }
        /// <summary>
        /// Creates a copy of USERSTRING instance
        /// </summary>
        /// <returns>a new instance of USERSTRING</returns>
        unsafe internal ESUSERSTRING Clone()
        {
            // This is a deep copy: the result owns its own block and needs its own Release.
            ESUSERSTRING temp = new ESUSERSTRING();
            temp.Length = this.Length;
            temp.StringData = (ESSymbolString*)Marshal.AllocHGlobal(sizeof(SymbolString) * this.Length);
            for (int n = 0; n < this.Length; n++)
            {
                temp.StringData[n] = this.StringData[n].Clone();
            }
            return temp;
        }

        /// <summary>
        /// Builds the interop USERSTRING with a new AllocHGlobal block. The receiver owns that
        /// block, and releasing this instance does not free it.
        /// </summary>
        public unsafe UnifiedInterop.USERSTRING Clone2()
        {
            UnifiedInterop.USERSTRING temp = new USERSTRING();
            temp.Length = this.Length;
            temp.StringData = (SymbolString*)Marshal.AllocHGlobal(sizeof(SymbolString) * this.Length);
            for (int index = 0; index < this.Length; index++)
            {
                temp.StringData[index] = this.StringData[index].Clone2();
            }
            return temp;
        }
    }

    /// <summary>
    /// Structure to hold PolylineData pointers within unmanaged memory - members are not accessible
    /// to in managed memory
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ESCCEPolylineData
    {
        public int PolyDimension;
        public int PrimIndexLength;
        public int PolyTypesLength;
        public unsafe short* PolyTypes;
        public unsafe short* PrimeIndices;
        public unsafe double* PolyLines;
        /// <summary>
        /// Constructor for ESCCEPolylineData
        /// </summary>
        /// <param name="PolyDimension"></param> as int type
        /// <param name="PrimIndexLength"></param> as int type
        /// <param name="PolyTypesLength"></param> as int type
        /// <param name="PolyTypes"></param> as pointer to short type
        /// <param name="PrimeIndices"></param> as pointer to short type
        /// <param name="PolyLines"></param> as pointer to double type
        public unsafe ESCCEPolylineData(int PolyDimension, int PrimIndexLength, int PolyTypesLength,
            short* PolyTypes, short* PrimeIndices, double* PolyLines)
        {
            // Negative counts are clamped to 0, so a bad count leads to no allocation instead of a
            // negative size.
            if (PolyDimension < 0)
                this.PolyDimension = 0;
            else
                this.PolyDimension = PolyDimension;
            if (PrimIndexLength < 0)
                this.PrimIndexLength = 0;
            else
                this.PrimIndexLength = PrimIndexLength;
            if (PolyTypesLength < 0)
                this.PolyTypesLength = 0;
            else
                this.PolyTypesLength = PolyTypesLength;

            // A zero count leaves the pointer null, which Release skips.
            if (this.PolyTypesLength != 0)
            {
                this.PolyTypes = (short*)Marshal.AllocHGlobal(sizeof(short) * this.PolyTypesLength);
                for (int n = 0; n < this.PolyTypesLength; n++)
                    this.PolyTypes[n] = PolyTypes[n];
            }
            else
                this.PolyTypes = null;
            if (this.PrimIndexLength != 0)
            {
                this.PrimeIndices = (short*)Marshal.AllocHGlobal(sizeof(short) * this.PrimIndexLength);
                for (int n = 0; n < this.PrimIndexLength; n++)
                    this.PrimeIndices[n] = PrimeIndices[n];
            }
            else
                this.PrimeIndices = null;
            // The point count is the last entry of PrimeIndices, so PolyLines holds
            // PrimeIndices[PrimIndexLength - 1] * PolyDimension doubles. For example, PrimeIndices
            // {0, 4, 7} with PolyDimension 3 gives 21 doubles. This block must stay after
            // PrimeIndices is copied, because the size is read from the copy.
            if ((this.PrimIndexLength * this.PolyDimension) != 0)
            {
                this.PolyLines = (double*)Marshal.AllocHGlobal(sizeof(double) * this.PrimeIndices[this.PrimIndexLength - 1] * this.PolyDimension);
                for (int n = 0; n < ((this.PrimeIndices[this.PrimIndexLength - 1]) * this.PolyDimension); n++)
                    this.PolyLines[n] = PolyLines[n];
            }
            else
                this.PolyLines = null;
        }
        /// <summary>
        /// Release the memory block within unmanaged space allocated for ESCCEPolylineData member
        /// variables.
        /// </summary>
        internal unsafe void Release()
        {
            this.PolyDimension = 0;
            this.PrimIndexLength = 0;
            this.PolyTypesLength = 0;
            // Each block is freed once and its pointer is nulled, so repeated calls free nothing
            // twice.
            if (this.PolyTypes != null)
            {
                Marshal.FreeHGlobal((IntPtr)(this.PolyTypes));
                this.PolyTypes = null;
            }
            if (this.PrimeIndices != null)
            {
                Marshal.FreeHGlobal((IntPtr)(this.PrimeIndices));
                this.PrimeIndices = null;
            }
            if (this.PolyLines != null)
            {
                Marshal.FreeHGlobal((IntPtr)(this.PolyLines));
                this.PolyLines = null;
            }
        }
        /// <summary>
        /// Creates a new instance of ESCCEPolylineData with transformed Polyline data.
        /// </summary>
        /// <param name="MatrixValue"></param> a transformation matrix
        /// <param name="UnitConversion"></param> a number used to convert length units
        /// <returns>a new instance of ESCCEPolylineData.</returns>
        unsafe internal ESCCEPolylineData GetTransformed(double[,] MatrixValue, double UnitConversion)
        {
            int n = 0;
            // The index arrays are copied unchanged. Only the coordinates are converted and
            // transformed.
            ESCCEPolylineData temp = new ESCCEPolylineData();
            temp.PolyDimension = this.PolyDimension;
            temp.PrimIndexLength = this.PrimIndexLength;
            temp.PolyTypesLength = this.PolyTypesLength;

            // A new block is allocated even when PolyTypesLength is 0.
            temp.PolyTypes = (short*)Marshal.AllocHGlobal(sizeof(short) * this.PolyTypesLength);
            n = 0;
            for (; n < this.PolyTypesLength; n++)
            {
                temp.PolyTypes[n] = this.PolyTypes[n];
            }

            temp.PrimeIndices = (short*)Marshal.AllocHGlobal(sizeof(short) * this.PrimIndexLength);
            n = 0;
            for (; n < this.PrimIndexLength; n++)
            {
                temp.PrimeIndices[n] = this.PrimeIndices[n];
            }

            if ((this.PrimIndexLength * this.PolyDimension) != 0)
            {
                temp.PolyLines = (double*)Marshal.AllocHGlobal(sizeof(double) * this.PrimeIndices[this.PrimIndexLength - 1] * this.PolyDimension);
                n = 0;
                // Each pass handles one point, so n advances by PolyDimension. Only the first
                // three coordinates of each point are read and written, so any coordinates beyond
                // z are not filled in the result.
                for (; n < ((this.PrimeIndices[this.PrimIndexLength - 1]) * this.PolyDimension); n += this.PolyDimension)
                {
                    double[] aaa = new double[3];
                    double[] bbb = new double[this.PolyDimension];
                    // Coordinates are divided by UnitConversion before the matrix is applied, so
                    // the matrix works in the converted units. For example, 254.0 with a factor of
                    // 25.4 becomes 10.0.
                    aaa[0] = PolyLines[n + 0] / UnitConversion;
                    aaa[1] = PolyLines[n + 1] / UnitConversion;
                    aaa[2] = (this.PolyDimension > 2) ? PolyLines[n + 2] / UnitConversion : 0;
                    bbb = MathUtil.Matrix4X4.TransformPoint(MatrixValue, aaa);
                    // When TransformPoint returns null, the point is kept in converted units but
                    // is not transformed.
                    if (bbb == null) {
                        temp.PolyLines[n + 0] = aaa[0];
                        temp.PolyLines[n + 1] = aaa[1];
                        if (this.PolyDimension > 2) temp.PolyLines[n + 2] = aaa[2];
                    } else {
                        temp.PolyLines[n + 0] = bbb[0] ;
                        temp.PolyLines[n + 1] = bbb[1] ;
                        if (this.PolyDimension > 2) temp.PolyLines[n + 2] = bbb[2] ;
                    }
                    aaa = null;
                    bbb = null;
                }
            }
            else
                temp.PolyLines = null;

            return temp;
        }
        /// <summary>
        /// Creates a copy of ESCCEPolylineData instance
        /// </summary>
        /// <returns>a new instance of ESCCEPolylineData</returns>
        unsafe internal ESCCEPolylineData Clone()
        {
            // This is a deep copy: the result owns new blocks and must be released on its own.
            int n = 0;
            ESCCEPolylineData temp = new ESCCEPolylineData();
            temp.PolyDimension = this.PolyDimension;
            temp.PrimIndexLength = this.PrimIndexLength;
            temp.PolyTypesLength = this.PolyTypesLength;

            temp.PolyTypes = (short*)Marshal.AllocHGlobal(sizeof(short) * this.PolyTypesLength);
            n = 0;
            for (; n < this.PolyTypesLength; n++)
            {
                temp.PolyTypes[n] = this.PolyTypes[n];
            }

            temp.PrimeIndices = (short*)Marshal.AllocHGlobal(sizeof(short) * this.PrimIndexLength);
            n = 0;
            for (; n < this.PrimIndexLength; n++)
            {
                temp.PrimeIndices[n] = this.PrimeIndices[n];
            }

            if ((this.PrimIndexLength * this.PolyDimension) != 0)
            {
                temp.PolyLines = (double*)Marshal.AllocHGlobal(sizeof(double) * this.PrimeIndices[this.PrimIndexLength - 1] * this.PolyDimension);
                n = 0;
                for (; n < ((this.PrimeIndices[this.PrimIndexLength - 1]) * this.PolyDimension); n++)
                {
                    temp.PolyLines[n] = this.PolyLines[n];
                }
            }
            else
                temp.PolyLines = null;

            return temp;
        }

        /// <summary>
        /// Builds the interop polyline with new blocks. The receiver owns them, independent of this
        /// instance.
        /// </summary>
        internal unsafe UnifiedInterop.DRARINIXPolylineData Clone2()
        {
            int n = 0;
            UnifiedInterop.DRARINIXPolylineData temp = new UnifiedInterop.DRARINIXPolylineData();
            temp.PolyDimension = this.PolyDimension;
            temp.PrimIndexLength = this.PrimIndexLength;
            temp.PolyTypesLength = this.PolyTypesLength;

            temp.PolyTypes = (short*)Marshal.AllocHGlobal(sizeof(short) * this.PolyTypesLength);
            n = 0;
            for (; n < this.PolyTypesLength; n++)
            {
                temp.PolyTypes[n] = this.PolyTypes[n];
            }

            temp.PrimeIndices = (short*)Marshal.AllocHGlobal(sizeof(short) * this.PrimIndexLength);
            n = 0;
            for (; n < this.PrimIndexLength; n++)
            {
                temp.PrimeIndices[n] = this.PrimeIndices[n];
            }

            if ((this.PrimIndexLength * this.PolyDimension) != 0)
            {
                temp.PolyLines = (double*)Marshal.AllocHGlobal(sizeof(double) * this.PrimeIndices[this.PrimIndexLength - 1] * this.PolyDimension);
                n = 0;
                for (; n < ((this.PrimeIndices[this.PrimIndexLength - 1]) * this.PolyDimension); n++)
                {
                    temp.PolyLines[n] = this.PolyLines[n];
                }
            }
            else
                temp.PolyLines = null;

            return temp;
        }
    };

    /// <summary>
    /// Display settings for an annotation. These are plain values that hold no unmanaged memory.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ESCCEDisplayAttrib
    {
        public int DisplayColor;
        public int AttachType;
        public int ArrowInOut;
        public int ArrowHeadType;
        public int Elbow;
        public int ElbowPlacement;
        public double ArrowOutsideLen;
        public double ArrowHeadLen;
        public double ArrowheadL2WRatio;
        public double TextHeight;
        public double TextH2WRatio;
        public double Line2TextGap;
        public double ExtensionLineGap;
        public double ExtensionLineLen;
        public double ElbowLength;
        /// <summary>
        /// Creates an instance of ESCCEDisplayAttrib, taking all fields of DRARINIXDisplayAttrib as
        /// constructor parameters.
        /// </summary>
        /// <param name="DisplayColor"></param>
        /// <param name="AttachType"></param>
        /// <param name="ArrowInOut"></param>
        /// <param name="ArrowHeadType"></param>
        /// <param name="Elbow"></param>
        /// <param name="ElbowPlacement"></param>
        /// <param name="ArrowOutsideLen"></param>
        /// <param name="ArrowHeadLen"></param>
        /// <param name="ArrowheadL2WRatio"></param>
        /// <param name="TextHeight"></param>
        /// <param name="TextH2WRatio"></param>
        /// <param name="Line2TextGap"></param>
        /// <param name="ExtensionLineGap"></param>
        /// <param name="ExtensionLineLen"></param>
        /// <param name="ElbowLength"></param>
        public ESCCEDisplayAttrib(int DisplayColor, int AttachType,
                    int ArrowInOut, int ArrowHeadType, int Elbow, int ElbowPlacement,
                    double ArrowOutsideLen, double ArrowHeadLen, double ArrowheadL2WRatio,
            double TextHeight, double TextH2WRatio, double Line2TextGap, double ExtensionLineGap,
            double ExtensionLineLen, double ElbowLength)
        {
            // Every negative input is clamped to 0, so all fields are non-negative after
            // construction.
            if (DisplayColor < 0)
                this.DisplayColor = 0;
            else
                this.DisplayColor = DisplayColor;
            if (AttachType < 0)
                this.AttachType = 0;
            else
                this.AttachType = AttachType;
            if (ArrowInOut < 0)
                this.ArrowInOut = 0;
            else
                this.ArrowInOut = ArrowInOut;
            if (ArrowHeadType < 0)
                this.ArrowHeadType = 0;
            else
                this.ArrowHeadType = ArrowHeadType;
            if (Elbow < 0)
                this.Elbow = 0;
            else
                this.Elbow = Elbow;
            if (ElbowPlacement < 0)
                this.ElbowPlacement = 0;
            else
                this.ElbowPlacement = ElbowPlacement;
            if (ArrowOutsideLen < 0)
                this.ArrowOutsideLen = 0;
            else
                this.ArrowOutsideLen = ArrowOutsideLen;
            if (ArrowHeadLen < 0)
                this.ArrowHeadLen = 0;
            else
                this.ArrowHeadLen = ArrowHeadLen;
            if (ArrowheadL2WRatio < 0)
                this.ArrowheadL2WRatio = 0;
            else
                this.ArrowheadL2WRatio = ArrowheadL2WRatio;
            if (TextHeight < 0)
                this.TextHeight = 0;
            else
                this.TextHeight = TextHeight;
            if (TextH2WRatio < 0)
                this.TextH2WRatio = 0;
            else
                this.TextH2WRatio = TextH2WRatio;
            if (Line2TextGap < 0)
                this.Line2TextGap = 0;
            else
                this.Line2TextGap = Line2TextGap;
            if (ExtensionLineGap < 0)
                this.ExtensionLineGap = 0;
            else
                this.ExtensionLineGap = ExtensionLineGap;
            if (ExtensionLineLen < 0)
                this.ExtensionLineLen = 0;
            else
                this.ExtensionLineLen = ExtensionLineLen;
            if (ElbowLength < 0)
                this.ElbowLength = 0;
            else
                this.ElbowLength = ElbowLength;
        }
        /// <summary>
        /// Release all fields in ESCCEDisplayAttrib.
        /// </summary>
        internal void Release()
        {
            // Release only resets values to 0, because this type owns no memory.
            this.DisplayColor = 0;
            this.AttachType = 0;
            this.ArrowInOut = 0;
            this.ArrowHeadType = 0;
            this.Elbow = 0;
            this.ElbowPlacement = 0;
            this.ArrowOutsideLen = 0;
            this.ArrowHeadLen = 0;
            this.ArrowheadL2WRatio = 0;
            this.TextHeight = 0;
            this.TextH2WRatio = 0;
            this.Line2TextGap = 0;
            this.ExtensionLineGap = 0;
            this.ExtensionLineLen = 0;
            this.ElbowLength = 0;
        }
        /// <summary>
        /// Creates a copy of ESCCEDisplayAttrib instance; the display attributes are not changed
        /// by the transformation.
        /// </summary>
        /// <param name="MatrixValue"></param> a transformation matrix
        /// <param name="UnitConversion"></param> a number used to convert length units
        /// <returns>a new instance of ESCCEDisplayAttrib</returns>
        internal ESCCEDisplayAttrib GetTransformed(double[,] MatrixValue, double UnitConversion)
        {
            // Lengths such as TextHeight and ArrowHeadLen are copied as they are. UnitConversion
            // is not applied to them.
            ESCCEDisplayAttrib result = new ESCCEDisplayAttrib();
            result.DisplayColor = this.DisplayColor;
            result.AttachType = this.AttachType;
            result.ArrowInOut = this.ArrowInOut;
            result.ArrowHeadType = this.ArrowHeadType;
            result.Elbow = this.Elbow;
            result.ElbowPlacement = this.ElbowPlacement;
            result.ArrowOutsideLen = this.ArrowOutsideLen;
            result.ArrowHeadLen = this.ArrowHeadLen;
            result.ArrowheadL2WRatio = this.ArrowheadL2WRatio;
            result.TextHeight = this.TextHeight;
            result.TextH2WRatio = this.TextH2WRatio;
            result.Line2TextGap = this.Line2TextGap;
            result.ExtensionLineGap = this.ExtensionLineGap;
            result.ExtensionLineLen = this.ExtensionLineLen;
            result.ElbowLength = this.ElbowLength;
            return result;
        }
        /// <summary>
        /// Creates a copy of ESCCEDisplayAttrib instance
        /// </summary>
        /// <returns>a new instance of ESCCEDisplayAttrib</returns>
        unsafe internal ESCCEDisplayAttrib Clone()
        {
            ESCCEDisplayAttrib temp = new ESCCEDisplayAttrib();
            temp.DisplayColor = this.DisplayColor;
            temp.AttachType = this.AttachType;
            temp.ArrowInOut = this.ArrowInOut;
            temp.ArrowHeadType = this.ArrowHeadType;
            temp.Elbow = this.Elbow;
            temp.ElbowPlacement = this.ElbowPlacement;
            temp.ArrowOutsideLen = this.ArrowOutsideLen;
            temp.ArrowHeadLen = this.ArrowHeadLen;
            temp.ArrowheadL2WRatio = this.ArrowheadL2WRatio;
            temp.TextHeight = this.TextHeight;
            temp.TextH2WRatio = this.TextH2WRatio;
            temp.Line2TextGap = this.Line2TextGap;
            temp.ExtensionLineGap = this.ExtensionLineGap;
            temp.ExtensionLineLen = this.ExtensionLineLen;
            temp.ElbowLength = this.ElbowLength;
            return temp;
        }
        /// <summary>
        /// Field-by-field copy into the interop counterpart.
        /// </summary>
        unsafe internal UnifiedInterop.DRARINIXDisplayAttrib Clone2()
        {
            DRARINIXDisplayAttrib temp = new DRARINIXDisplayAttrib();
            temp.DisplayColor = this.DisplayColor;
            temp.AttachType = this.AttachType;
            temp.ArrowInOut = this.ArrowInOut;
            temp.ArrowHeadType = this.ArrowHeadType;
            temp.Elbow = this.Elbow;
            temp.ElbowPlacement = this.ElbowPlacement;
            temp.ArrowOutsideLen = this.ArrowOutsideLen;
            temp.ArrowHeadLen = this.ArrowHeadLen;
            temp.ArrowheadL2WRatio = this.ArrowheadL2WRatio;
            temp.TextHeight = this.TextHeight;
            temp.TextH2WRatio = this.TextH2WRatio;
            temp.Line2TextGap = this.Line2TextGap;
            temp.ExtensionLineGap = this.ExtensionLineGap;
            temp.ExtensionLineLen = this.ExtensionLineLen;
            temp.ElbowLength = this.ElbowLength;

            return temp;
        }
    }

    /// <summary>
    /// A 2D text record. It owns the unmanaged memory of UserData, TextBox and Prime2dPolylineData,
    /// and Release frees all three.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ESCCEPrime2dTextData
    {
        public ESUSERSTRING UserData;
        public int TextBoxSize;
        public unsafe double* TextBox;
        public int Font;
        public double Slant;
        public int Orient;
        public ESCCEPolylineData Prime2dPolylineData;
        /// <summary>
        /// Constructor of ESCCEPrime2dTextData
        /// </summary>
        /// <param name="UserData"></param> as USERSTRING type
        /// <param name="TextBoxSize"></param> as size of TextBox as int
        /// <param name="TextBox"></param> as pointer to double type
        /// <param name="Font"></param> as int type
        /// <param name="Slant"></param> as double type
        /// <param name="Orient"></param> as int type
        /// <param name="Prime2dPolylineData"></param> as DRARINIXPolylineData type
        public unsafe ESCCEPrime2dTextData(UnifiedInterop.USERSTRING UserData, int TextBoxSize, double* TextBox,
                            int Font, double Slant, int Orient, UnifiedInterop.DRARINIXPolylineData Prime2dPolylineData)
        {
            // Deep-copies the interop string, so the caller's USERSTRING stays owned by the
            // caller.
            this.UserData = new ESUSERSTRING(UserData.Length, UserData.StringData); ;
            if (TextBoxSize < 0)
                this.TextBoxSize = 0;
            else
                this.TextBoxSize = TextBoxSize;
            // With a size of 0, no block is allocated and TextBox stays null.
            if (this.TextBoxSize != 0)
            {
                this.TextBox = (double*)Marshal.AllocHGlobal(sizeof(double) * this.TextBoxSize);
                for (int n = 0; n < this.TextBoxSize; n++)
                    this.TextBox[n] = TextBox[n];
            }
            else
                this.TextBox = null;

            if (Font < 0)
                this.Font = 0;
            else
                this.Font = Font;
            if (Slant < 0)
                this.Slant = 0;
            else
                this.Slant = Slant;
            if (Orient < 0)
                this.Orient = 0;
            else
                this.Orient = Orient;

            // The polyline is deep-copied by the ESCCEPolylineData constructor, which also clamps
            // negative counts to 0.
            this.Prime2dPolylineData = new ESCCEPolylineData(Prime2dPolylineData.PolyDimension,
                Prime2dPolylineData.PrimIndexLength, Prime2dPolylineData.PolyTypesLength,
                Prime2dPolylineData.PolyTypes, Prime2dPolylineData.PrimeIndices,
                Prime2dPolylineData.PolyLines);
        }

        /// <summary>
        /// Release the unmanaged memory allocated for the members of ESCCEPrime2dTextData.
        /// </summary>
        internal unsafe void Release()
        {
            // Frees the three owned blocks: the string, the text box and the polyline arrays.
            this.UserData.Release();

            if (this.TextBox != null)
            {
                Marshal.FreeHGlobal((IntPtr)(this.TextBox));
                this.TextBox = null;
            }

            this.Font = 0;
            this.Slant = 0;
            this.Orient = 0;

            this.Prime2dPolylineData.Release();
        }
        /// <summary>
        /// Creates a new instance of ESCCEPrime2dTextData and transforms text string and prime 2d polyline data.
        /// </summary>
        /// <param name="MatrixValue"></param> a transformation matrix
        /// <param name="UnitConversion"></param> a number used to convert length units
        /// <returns></returns>
        unsafe internal ESCCEPrime2dTextData GetTransformed(double[,] MatrixValue, double UnitConversion)
        {
            ESCCEPrime2dTextData temp = new ESCCEPrime2dTextData();
            // The string, the text box and the polyline are each transformed into new blocks, so
            // the result must be released separately.
            temp.UserData = this.UserData.GetTransformed(MatrixValue, UnitConversion);
            temp.TextBoxSize = this.TextBoxSize;
            temp.TextBox = (double*)Marshal.AllocHGlobal(sizeof(double) * this.TextBoxSize);
            // TextBox is read as packed x, y, z triples, so TextBoxSize is expected to be a
            // multiple of 3. Each triple is scaled and transformed the same way as the polyline
            // points.
            for (int n = 0; n < this.TextBoxSize; n += 3)
            {
                double[] aaa = new double[3];
                double[] bbb = new double[3];
                aaa[0] = TextBox[n + 0] / UnitConversion;
                aaa[1] = TextBox[n + 1] / UnitConversion;
                aaa[2] = TextBox[n + 2] / UnitConversion;
                bbb = MathUtil.Matrix4X4.TransformPoint(MatrixValue, aaa);
                if (bbb == null) {
                    temp.TextBox[n + 0] = aaa[0];
                    temp.TextBox[n + 1] = aaa[1];
                    temp.TextBox[n + 2] = aaa[2];
                } else {
                    temp.TextBox[n + 0] = bbb[0] ;
                    temp.TextBox[n + 1] = bbb[1] ;
                    temp.TextBox[n + 2] = bbb[2] ;
                }
                aaa = null;
                bbb = null;
            }
            temp.Font = this.Font;
            temp.Slant = this.Slant;
            temp.Orient = this.Orient;
            temp.Prime2dPolylineData = this.Prime2dPolylineData.GetTransformed(MatrixValue, UnitConversion);
            return temp;
        }
        /// <summary>
        /// Creates a copy of ESCCEPrime2dTextData instance
        /// </summary>
        /// <returns>a new instance of ESCCEPrime2dTextData</returns>
        unsafe internal ESCCEPrime2dTextData Clone()
        {
            // This is a deep copy of every owned block.
            ESCCEPrime2dTextData temp = new ESCCEPrime2dTextData();
            temp.UserData = this.UserData.Clone();
            temp.TextBoxSize = this.TextBoxSize;
            temp.TextBox = (double*)Marshal.AllocHGlobal(sizeof(double) * this.TextBoxSize);
            for (int n = 0; n < this.TextBoxSize; n++)
            {
                temp.TextBox[n] = TextBox[n];
                    
            }
            temp.Font = this.Font;
            temp.Slant = this.Slant;
            temp.Orient = this.Orient;
            temp.Prime2dPolylineData = this.Prime2dPolylineData.Clone();
            return temp;
        }


        /// <summary>
        /// Builds the interop record with newly allocated string, text box and polyline blocks. The
        /// receiver owns all of them.
        /// </summary>
        unsafe internal UnifiedInterop.DRARINIXPrime2dTextData Clone2()
        {
            DRARINIXPrime2dTextData temp = new DRARINIXPrime2dTextData();
            temp.UserData = this.UserData.Clone2();
            temp.TextBoxSize = this.TextBoxSize;
            temp.TextBox = (double*)Marshal.AllocHGlobal(sizeof(double) * this.TextBoxSize);
            for (int n = 0; n < this.TextBoxSize; n++)
            {
                temp.TextBox[n] = TextBox[n];

            }
            temp.Font = this.Font;
            temp.Slant = this.Slant;
            temp.Orient = this.Orient;
            temp.Prime2dPolylineData = this.Prime2dPolylineData.Clone2();
            return temp;
        }
    }
}
