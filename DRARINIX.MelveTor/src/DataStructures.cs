/*
 * Holds managed copies of interop attribute records (basic attributes, notes, coordinate systems
 * and references), laid out sequentially so they can be marshalled. Each struct is built from its
 * UnifiedInterop counterpart by a constructor that copies arrays element by element, passes nested
 * records to their own constructors and, in some structs, clamps negative scalars to zero.
 * GetTransformed and Clone each return a new struct with newly allocated arrays. Clone2 converts
 * back into the matching UnifiedInterop type. Nested records are handled by calling the method of
 * the same name on each member. Release frees the unmanaged text block owned by ESCCEBasicAttrib
 * and asks nested records to release their own resources, so a struct should be released once it
 * is no longer used.
 */
using DRARINIX.CoreProfileDisplayUtility;
using DRARINIX.MathUtil;
using System;
using System.Runtime.InteropServices;

namespace DRARINIX.MelveTor
{
    //All the ES structures
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct ESCCEBasicAttrib
    {
        public ESUSERSTRING	 UserLabel;
	    public int Validity;
	    /// <summary>
	    /// Marshalled inline as exactly three ints. When all three incoming entries are negative,
	    /// the constructor stores null here instead, so readers must allow for a null array.
	    /// </summary>
	    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public int[] zCheckStatus;


	    public int FrameValidity;
	    /// <summary>
	    /// Nine doubles marshalled inline. The constructor tests only entries 0, 3 and 6 for the
	    /// all-negative case that makes it store null.
	    /// </summary>
	    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
        public double[] FrameSize;

	    /// <summary>
	    /// Holds the number of entries in the unmanaged Prime2dText block. It is never negative
	    /// after construction, and Release and every copy method loop exactly this many times over
	    /// the block.
	    /// </summary>
	    public int NoTextData;
        /// <summary>
        /// Points to an unmanaged array owned by this struct. It is allocated with AllocHGlobal in
        /// the constructor and in each copy method, and freed only by Release. Assigning the struct
        /// copies the pointer and not the block, so only one of two assigned copies should be
        /// released.
        /// </summary>
        unsafe public ESCCEPrime2dTextData* Prime2dText;
	    public ESCCEPolylineData PolylineData;

        /// <summary>
        /// Builds the managed record from interop data. Negative Validity, FrameValidity and
        /// NoTextData become 0. The arrays are copied element by element or set to null, and the
        /// text entries and polyline data are rebuilt through their own constructors.
        /// </summary>
        unsafe public ESCCEBasicAttrib(UnifiedInterop.USERSTRING UserLabel, int Validity, int[] zCheckStatus, int FrameValidity, double[] FrameSize, int NoTextData, UnifiedInterop.DRARINIXPrime2dTextData* Prime2dText, UnifiedInterop.DRARINIXPolylineData PolylineData)
        {
            this.UserLabel = new ESUSERSTRING(UserLabel.Length, UserLabel.StringData);
            if (Validity < 0)
            {
                this.Validity = 0;
            }
            else
            {
                this.Validity = Validity;
            }
            // The first three entries are the null sentinel. For example {-1,-1,-1} stores null,
            // while {-1,0,-1} is copied in full because one entry is not negative.
            if (zCheckStatus == null || (zCheckStatus[0] < 0 && zCheckStatus[1] < 0 && zCheckStatus[2] < 0))
            {
                this.zCheckStatus = null;
            }
            else
            {
                this.zCheckStatus = new int[zCheckStatus.Length];
                for (int intLoop = 0; intLoop < zCheckStatus.Length; intLoop++)
                {
                    this.zCheckStatus[intLoop] = zCheckStatus[intLoop];
                }
            }
            if (FrameValidity < 0)
            {
                this.FrameValidity = 0;
            }
            else
            {
                this.FrameValidity = FrameValidity;
            }
            // FrameSize must be non-null and hold at least seven entries here, because indices 0,
            // 3 and 6 are read without a null test. For example, if all three are -1, the result
            // is a null FrameSize.
            if (FrameSize[0] < 0 && FrameSize[3] < 0 && FrameSize[6] < 0)
            {
                this.FrameSize = null;
            }
            else
            {
                this.FrameSize = new double[FrameSize.Length];
                for (int intLoop = 0; intLoop < FrameSize.Length; intLoop++)
                {
                    this.FrameSize[intLoop] = FrameSize[intLoop];
                }
            }
            if (NoTextData < 0)
            {
                this.NoTextData = 0;
            }
            else
            {
                this.NoTextData = NoTextData;
            }
            // Tests the clamped field, so a negative incoming count gives a null pointer and no
            // allocation.
            if (this.NoTextData <= 0)
            {
                this.Prime2dText = null;
            }
            else
            {
                // The byte size is the marshalled size of one source element times the count; for
                // example, three text entries take three element sizes. Dereferencing the source
                // pointer here requires it to be valid whenever the count is positive.
                int AllocSize = Marshal.SizeOf(*Prime2dText) * this.NoTextData;
                this.Prime2dText = (ESCCEPrime2dTextData*)Marshal.AllocHGlobal(AllocSize).ToPointer();
                for (int intLoop = 0; intLoop < NoTextData; intLoop++)
                {
                    // Each entry is rebuilt through the ESCCEPrime2dTextData constructor from the
                    // source entry's fields, instead of being copied bitwise into the new block.
                    this.Prime2dText[intLoop] = new ESCCEPrime2dTextData(Prime2dText[intLoop].UserData, Prime2dText[intLoop].TextBoxSize, Prime2dText[intLoop].TextBox, Prime2dText[intLoop].Font, Prime2dText[intLoop].Slant, Prime2dText[intLoop].Orient, Prime2dText[intLoop].Prime2dPolylineData);
                }
            }
            this.PolylineData = new ESCCEPolylineData(PolylineData.PolyDimension, PolylineData.PrimIndexLength, PolylineData.PolyTypesLength, PolylineData.PolyTypes, PolylineData.PrimeIndices, PolylineData.PolyLines);
        }

        /// <summary>
        /// Clears the struct and frees what it owns. The text entries are released before
        /// FreeHGlobal because they live inside the block being freed, and NoTextData is zeroed
        /// only afterwards, because the loop bound depends on it.
        /// </summary>
        internal unsafe void Release()
        {
            this.UserLabel.Release();
            this.Validity = 0;
            this.zCheckStatus = null;
            this.FrameValidity = 0;
            this.FrameSize = null;
            for (int intLoop = 0; intLoop < NoTextData; intLoop++)
            {
                this.Prime2dText[intLoop].Release();
            }
            Marshal.FreeHGlobal((IntPtr)this.Prime2dText);
            this.Prime2dText = null;
            this.NoTextData = 0;
            this.PolylineData.Release();
        }

        /// <summary>
        /// Returns a new struct in which the label, every text entry and the polyline data are
        /// passed through their own GetTransformed with the same matrix and unit factor. The
        /// validity flags, zCheckStatus and FrameSize are copied unchanged.
        /// </summary>
        internal unsafe ESCCEBasicAttrib GetTransformed(double[,] MatrixValue, double UnitConversion)
        {
            int Loop = 0;
            ESCCEBasicAttrib structBasicAttrib = new ESCCEBasicAttrib();
            structBasicAttrib.UserLabel = this.UserLabel.GetTransformed(MatrixValue, UnitConversion);
            structBasicAttrib.Validity = this.Validity;
            if (this.zCheckStatus != null)
            {
                structBasicAttrib.zCheckStatus = new int[this.zCheckStatus.Length];
                for (Loop = 0; Loop < this.zCheckStatus.Length; Loop++)
                {
                    structBasicAttrib.zCheckStatus[Loop] = this.zCheckStatus[Loop];
                }
            }
            else
            {
                structBasicAttrib.zCheckStatus = null;
            }
            structBasicAttrib.FrameValidity = this.FrameValidity;
            if (this.FrameSize != null)
            {
                structBasicAttrib.FrameSize = new double[this.FrameSize.Length];
                for (Loop = 0; Loop < this.FrameSize.Length; Loop++)
                {
                    structBasicAttrib.FrameSize[Loop] = this.FrameSize[Loop];
                }
            }
            else
            {
                structBasicAttrib.FrameSize = null;
            }
            structBasicAttrib.NoTextData = this.NoTextData;
            // Allocates a fresh block, so the result owns its text entries apart from this struct
            // and needs its own Release call.
            structBasicAttrib.Prime2dText = (ESCCEPrime2dTextData*)Marshal.AllocHGlobal(sizeof(UnifiedInterop.DRARINIXPrime2dTextData) * this.NoTextData).ToPointer();
            for (Loop = 0; Loop < this.NoTextData; Loop++)
            {
                // Each entry transforms itself and returns a new value, which is stored straight
                // into the new block.
                structBasicAttrib.Prime2dText[Loop] = this.Prime2dText[Loop].GetTransformed(MatrixValue, UnitConversion);
            }
            structBasicAttrib.PolylineData = this.PolylineData.GetTransformed(MatrixValue, UnitConversion);
            return structBasicAttrib;
        }

        /// <summary>
        /// Same steps as GetTransformed, but every nested member is cloned instead of transformed.
        /// The result owns a separate unmanaged text block and must be released on its own.
        /// </summary>
        internal unsafe ESCCEBasicAttrib Clone()
        {
            int Loop = 0;
            ESCCEBasicAttrib structBasicAttrib = new ESCCEBasicAttrib();
            structBasicAttrib.UserLabel = this.UserLabel.Clone();
            structBasicAttrib.Validity = this.Validity;
            if (this.zCheckStatus != null)
            {
                structBasicAttrib.zCheckStatus = new int[this.zCheckStatus.Length];
                for (Loop = 0; Loop < this.zCheckStatus.Length; Loop++)
                {
                    structBasicAttrib.zCheckStatus[Loop] = this.zCheckStatus[Loop];
                }
            }
            else
            {
                structBasicAttrib.zCheckStatus = null;
            }
            structBasicAttrib.FrameValidity = this.FrameValidity;
            if (this.FrameSize != null)
            {
                structBasicAttrib.FrameSize = new double[this.FrameSize.Length];
                for (Loop = 0; Loop < this.FrameSize.Length; Loop++)
                {
                    structBasicAttrib.FrameSize[Loop] = this.FrameSize[Loop];
                }
            }
            else
            {
                structBasicAttrib.FrameSize = null;
            }
            structBasicAttrib.NoTextData = this.NoTextData;
            structBasicAttrib.Prime2dText = (ESCCEPrime2dTextData*)Marshal.AllocHGlobal(sizeof(UnifiedInterop.DRARINIXPrime2dTextData) * this.NoTextData).ToPointer();
            for (Loop = 0; Loop < this.NoTextData; Loop++)
            {
                structBasicAttrib.Prime2dText[Loop] = this.Prime2dText[Loop].Clone();
            }
            structBasicAttrib.PolylineData = this.PolylineData.Clone();
            return structBasicAttrib;
        }

        /// <summary>
        /// Converts back to the interop layout. It copies the scalars and arrays, allocates a new
        /// AllocHGlobal block for the interop text entries, and fills it through each entry's
        /// Clone2. Release on this struct does not free that block.
        /// </summary>
        internal unsafe UnifiedInterop.DRARINIXBasicAttrib Clone2()
        {
            int Loop = 0;
            UnifiedInterop.DRARINIXBasicAttrib structBasicAttrib = new UnifiedInterop.DRARINIXBasicAttrib();
            structBasicAttrib.UserLabel = this.UserLabel.Clone2();
            structBasicAttrib.Validity = this.Validity;
            if (this.zCheckStatus != null)
            {
                structBasicAttrib.zCheckStatus = new int[this.zCheckStatus.Length];
                for (Loop = 0; Loop < this.zCheckStatus.Length; Loop++)
                {
                    structBasicAttrib.zCheckStatus[Loop] = this.zCheckStatus[Loop];
                }
            }
            else
            {
                structBasicAttrib.zCheckStatus = null;
            }
            structBasicAttrib.FrameValidity = this.FrameValidity;
            if (this.FrameSize != null)
            {
                structBasicAttrib.FrameSize = new double[this.FrameSize.Length];
                for (Loop = 0; Loop < this.FrameSize.Length; Loop++)
                {
                    structBasicAttrib.FrameSize[Loop] = this.FrameSize[Loop];
                }
            }
            else
            {
                structBasicAttrib.FrameSize = null;
            }
            structBasicAttrib.NoTextData = this.NoTextData;
            structBasicAttrib.Prime2dText = (UnifiedInterop.DRARINIXPrime2dTextData*)Marshal.AllocHGlobal(sizeof(UnifiedInterop.DRARINIXPrime2dTextData) * this.NoTextData).ToPointer();
            for (Loop = 0; Loop < this.NoTextData; Loop++)
            {
                structBasicAttrib.Prime2dText[Loop] = this.Prime2dText[Loop].Clone2();
            }
            structBasicAttrib.PolylineData = this.PolylineData.Clone2();
            return structBasicAttrib;
        }
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct ESCCEAttribNote
    {
        /// <summary>
        /// Nested basic attributes. Their text block is freed when this note's Release runs.
        /// </summary>
        public ESCCEBasicAttrib BasicAttrib;
        public ESCCEDisplayAttrib DisplayAttrib;
        public int Standard;

        public int TextBox;
        public int Url;
        public int Balloon;
        /// <summary>
        /// Clamped to zero or more by the constructor, and copied unchanged by GetTransformed.
        /// </summary>
        public double BalloonRadius;
        public int TextAngled;
        /// <summary>
        /// Clamped to zero or more by the constructor, and not rotated by GetTransformed.
        /// </summary>
        public double TextAngle;
        public ESUSERSTRING NoteText;

        /// <summary>
        /// Passes the nested records to their constructors, then clamps every negative scalar to
        /// zero. For example, BalloonRadius -2.5 becomes 0 and TextAngle -30 becomes 0, so a
        /// negative angle is not kept as given.
        /// </summary>
        unsafe public ESCCEAttribNote(UnifiedInterop.DRARINIXBasicAttrib BasicAttrib, UnifiedInterop.DRARINIXDisplayAttrib DisplayAttrib, int Standard, int TextBox, int Url, int Balloon,
                                           double BalloonRadius, int TextAngled, double TextAngle, UnifiedInterop.USERSTRING NoteText)
        {
            this.BasicAttrib = new ESCCEBasicAttrib(BasicAttrib.UserLabel, BasicAttrib.Validity, BasicAttrib.zCheckStatus, BasicAttrib.FrameValidity, BasicAttrib.FrameSize, BasicAttrib.NoTextData, BasicAttrib.Prime2dText, BasicAttrib.PolylineData);
            this.DisplayAttrib = new ESCCEDisplayAttrib(DisplayAttrib.DisplayColor, DisplayAttrib.AttachType, DisplayAttrib.ArrowInOut,
                                            DisplayAttrib.ArrowHeadType, DisplayAttrib.Elbow, DisplayAttrib.ElbowPlacement, DisplayAttrib.ArrowOutsideLen,
                                            DisplayAttrib.ArrowHeadLen, DisplayAttrib.ArrowheadL2WRatio, DisplayAttrib.TextHeight, DisplayAttrib.TextH2WRatio,
                                            DisplayAttrib.Line2TextGap, DisplayAttrib.ExtensionLineGap, DisplayAttrib.ExtensionLineLen, DisplayAttrib.ElbowLength);
            if (Standard < 0)
            {
                this.Standard = 0;
            }
            else
            {
                this.Standard = Standard;
            }
            if (TextBox < 0)
            {
                this.TextBox = 0;
            }
            else
            {
                this.TextBox = TextBox;
            }
            if (Url < 0)
            {
                this.Url = 0;
            }
            else
            {
                this.Url = Url;
            }
            if (Balloon < 0)
            {
                this.Balloon = 0;
            }
            else
            {
                this.Balloon = Balloon;
            }
            if (BalloonRadius < 0)
            {
                this.BalloonRadius = 0;
            }
            else
            {
                this.BalloonRadius = BalloonRadius;
            }
            if (TextAngled < 0)
            {
                this.TextAngled = 0;
            }
            else
            {
                this.TextAngled = TextAngled;
            }
            if (TextAngle < 0)
            {
                this.TextAngle = 0;
            }
            else
            {
                this.TextAngle = TextAngle;
            }
            this.NoteText = new ESUSERSTRING(NoteText.Length, NoteText.StringData);
        }

        /// <summary>
        /// Releases the nested basic attributes, display attributes and note text, and zeroes the
        /// scalar fields. Call it once for each owned copy.
        /// </summary>
        internal unsafe void Release()
        {
            this.BasicAttrib.Release();
            this.DisplayAttrib.Release();
            this.Standard = 0;
            this.TextBox = 0;
            this.Url = 0;
            this.Balloon = 0;
            this.BalloonRadius = 0;
            this.TextAngled = 0;
            this.TextAngle = 0;
            this.NoteText.Release();
        }

        /// <summary>
        /// Only BasicAttrib, DisplayAttrib and NoteText go through the matrix and the unit
        /// conversion. The flags, BalloonRadius and TextAngle are copied as they are, so a rotation
        /// or scale in MatrixValue leaves them unchanged.
        /// </summary>
        public unsafe ESCCEAttribNote GetTransformed(double[,] MatrixValue, double UnitConversion)
        {
            ESCCEAttribNote structAttribNote = new ESCCEAttribNote();
            structAttribNote.BasicAttrib = this.BasicAttrib.GetTransformed(MatrixValue, UnitConversion);
            structAttribNote.DisplayAttrib = this.DisplayAttrib.GetTransformed(MatrixValue, UnitConversion);
            structAttribNote.Standard = this.Standard;
            structAttribNote.TextBox = this.TextBox;
            structAttribNote.Url = this.Url;
            structAttribNote.Balloon = this.Balloon;
            structAttribNote.BalloonRadius = this.BalloonRadius;
            structAttribNote.TextAngled = this.TextAngled;
            structAttribNote.TextAngle = this.TextAngle;
            structAttribNote.NoteText = this.NoteText.GetTransformed(MatrixValue, UnitConversion);


            return structAttribNote;
        }

        /// <summary>
        /// Returns an independent copy: nested records are cloned through their own Clone, so the
        /// copy has its own unmanaged text block.
        /// </summary>
        public unsafe ESCCEAttribNote Clone()
        {
            ESCCEAttribNote structAttribNote = new ESCCEAttribNote();
            structAttribNote.BasicAttrib = this.BasicAttrib.Clone();
            structAttribNote.DisplayAttrib = this.DisplayAttrib.Clone();
            structAttribNote.Standard = this.Standard;
            structAttribNote.TextBox = this.TextBox;
            structAttribNote.Url = this.Url;
            structAttribNote.Balloon = this.Balloon;
            structAttribNote.BalloonRadius = this.BalloonRadius;
            structAttribNote.TextAngled = this.TextAngled;
            structAttribNote.TextAngle = this.TextAngle;
            structAttribNote.NoteText = this.NoteText.Clone();


            return structAttribNote;
        }

        /// <summary>
        /// Builds the interop form of the note, turning each nested record into its interop type
        /// through Clone2 and copying the scalars directly.
        /// </summary>
        public unsafe UnifiedInterop.DRARINIXAttribNote Clone2()
        {
            UnifiedInterop.DRARINIXAttribNote structAttribNote = new UnifiedInterop.DRARINIXAttribNote();
            structAttribNote.BasicAttrib = this.BasicAttrib.Clone2();
            structAttribNote.DisplayAttrib = this.DisplayAttrib.Clone2();
            structAttribNote.Standard = this.Standard;
            structAttribNote.TextBox = this.TextBox;
            structAttribNote.Url = this.Url;
            structAttribNote.Balloon = this.Balloon;
            structAttribNote.BalloonRadius = this.BalloonRadius;
            structAttribNote.TextAngled = this.TextAngled;
            structAttribNote.TextAngle = this.TextAngle;
            structAttribNote.NoteText = this.NoteText.Clone2();


            return structAttribNote;
        }
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct ESCCECoOrdinateSystem
    {
        public ESUSERSTRING UserLabel;
        /// <summary>
        /// The code treats entries 0 to 2 as an origin point, entries 3 to 5 as one direction and
        /// entries 6 to 8 as another.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
        public double[] CoordSys;

        /// <summary>
        /// Copies the label and the incoming array element by element. A null array is kept as
        /// null, and its length is not checked.
        /// </summary>
        unsafe public ESCCECoOrdinateSystem(UnifiedInterop.USERSTRING userlabel, double[] coordsys)
        {
            this.UserLabel = new ESUSERSTRING(userlabel.Length, userlabel.StringData);
            if(coordsys != null)
            {
                this.CoordSys = new double[coordsys.Length];
                for (int intLoop = 0; intLoop < coordsys.Length; intLoop++)
                {
                    this.CoordSys[intLoop] = coordsys[intLoop];
                }
            }
            else
            {
                this.CoordSys = null;
            }
        }

        /// <summary>
        /// After this call CoordSys is null, so GetTransformed, Clone and Clone2 can no longer be
        /// used, because each reads CoordSys.Length.
        /// </summary>
        internal void Release()
        {
            this.UserLabel.Release();
            this.CoordSys = null;
        }

        /// <summary>
        /// Requires CoordSys to be non-null with at least nine entries, and UnitConversion to be
        /// nonzero. The origin is divided by UnitConversion and then transformed as a point, while
        /// the two directions are transformed as vectors and renormalized.
        /// </summary>
        public unsafe ESCCECoOrdinateSystem GetTransformed(double[,] MatrixValue, double UnitConversion)
        {
            ESCCECoOrdinateSystem structCoOrdinateSys = new ESCCECoOrdinateSystem();

            structCoOrdinateSys.UserLabel = this.UserLabel.GetTransformed(MatrixValue, UnitConversion);

            // Copying the whole array first keeps any entries past index 8, which are later left
            // untouched.
            structCoOrdinateSys.CoordSys = new double[this.CoordSys.Length];
            for (int Loop = 0; Loop < this.CoordSys.Length; Loop++)
            {
                structCoOrdinateSys.CoordSys[Loop] = this.CoordSys[Loop];
            }
            double[] inNodes = new double[3], outNodes = new double[3];
            // Converts the origin into the matrix's units before transforming it. For example,
            // with UnitConversion 25.4 an origin of (254, 0, 0) becomes (10, 0, 0).
            inNodes[0] = this.CoordSys[0] / UnitConversion; inNodes[1] = this.CoordSys[1] / UnitConversion; inNodes[2] = this.CoordSys[2] / UnitConversion;
            outNodes = DRARINIX.MathUtil.Matrix4X4.TransformPoint(MatrixValue, inNodes);
            // If TransformPoint returns null, the origin is kept scaled but not transformed, and
            // the directions below are still transformed.
            if (outNodes == null)
            {
                structCoOrdinateSys.CoordSys[0] = inNodes[0]; structCoOrdinateSys.CoordSys[1] = inNodes[1]; structCoOrdinateSys.CoordSys[2] = inNodes[2];
            }
            else
            {
                structCoOrdinateSys.CoordSys[0] = outNodes[0];structCoOrdinateSys.CoordSys[1] = outNodes[1];structCoOrdinateSys.CoordSys[2] = outNodes[2];
            }
            double[] tempvector = new double[3];
            tempvector[0] = this.CoordSys[3]; tempvector[1] = this.CoordSys[4]; tempvector[2] = this.CoordSys[5];
            // Directions are not divided by UnitConversion. Each is normalized after the
            // transform, so a scale in the matrix changes only its direction; for example, (0, 2,
            // 0) under a uniform scale of 3 comes back as (0, 1, 0).
            tempvector = DRARINIX.MathUtil.VectorMath.Vector3DTran(MatrixValue, tempvector);
            MathUtil.Vector.Normalize(ref tempvector);
            structCoOrdinateSys.CoordSys[3] = tempvector[0]; structCoOrdinateSys.CoordSys[4] = tempvector[1]; structCoOrdinateSys.CoordSys[5] = tempvector[2];
            // Reuses the array returned by the previous transform as scratch space for the second
            // direction; its first three slots are overwritten before use.
            tempvector[0] = this.CoordSys[6]; tempvector[1] = this.CoordSys[7]; tempvector[2] = this.CoordSys[8];
            tempvector = DRARINIX.MathUtil.VectorMath.Vector3DTran(MatrixValue, tempvector);
            MathUtil.Vector.Normalize(ref tempvector);
            structCoOrdinateSys.CoordSys[6] = tempvector[0]; structCoOrdinateSys.CoordSys[7] = tempvector[1]; structCoOrdinateSys.CoordSys[8] = tempvector[2];
            tempvector = null;
            inNodes = null;
            outNodes = null;

            return structCoOrdinateSys;
        }

        /// <summary>
        /// Copies the label through its Clone and copies CoordSys element by element. CoordSys must
        /// be non-null.
        /// </summary>
        public unsafe ESCCECoOrdinateSystem Clone()
        {
            ESCCECoOrdinateSystem structCoOrdinateSys = new ESCCECoOrdinateSystem();

            structCoOrdinateSys.UserLabel = this.UserLabel.Clone();

            structCoOrdinateSys.CoordSys = new double[this.CoordSys.Length];
            for (int Loop = 0; Loop < this.CoordSys.Length; Loop++)
            {
                structCoOrdinateSys.CoordSys[Loop] = this.CoordSys[Loop];
            }
            return structCoOrdinateSys;
        }

        /// <summary>
        /// Produces the interop form, with the label converted through Clone2 and a new array for
        /// CoordSys. CoordSys must be non-null here as well.
        /// </summary>
        public unsafe UnifiedInterop.DRARINIXCoOrdinateSystem Clone2()
        {
            UnifiedInterop.DRARINIXCoOrdinateSystem structCoOrdinateSys = new UnifiedInterop.DRARINIXCoOrdinateSystem();

            structCoOrdinateSys.UserLabel = this.UserLabel.Clone2();

            structCoOrdinateSys.CoordSys = new double[this.CoordSys.Length];
            for (int Loop = 0; Loop < this.CoordSys.Length; Loop++)
            {
                structCoOrdinateSys.CoordSys[Loop] = this.CoordSys[Loop];
            }
            return structCoOrdinateSys;
        }
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct ESCCEAttribReference
    {
        public ESUSERSTRING UserLabel;
        public int CADType;
        public ESCCEPolylineData PolyData;

        /// <summary>
        /// Unlike the other constructors here, this one stores CADType as given without clamping
        /// negatives. The polyline data is rebuilt through the ESCCEPolylineData constructor from
        /// the interop fields.
        /// </summary>
        unsafe public ESCCEAttribReference(UnifiedInterop.USERSTRING userlabel, int cadtype, UnifiedInterop.DRARINIXPolylineData polylinedata)
        {
            this.UserLabel = new ESUSERSTRING(userlabel.Length, userlabel.StringData);
            this.CADType = cadtype;
            this.PolyData = new ESCCEPolylineData(polylinedata.PolyDimension, polylinedata.PrimIndexLength, polylinedata.PolyTypesLength, polylinedata.PolyTypes, polylinedata.PrimeIndices, polylinedata.PolyLines);
        }

        /// <summary>
        /// Releases the label and the polyline data and zeroes CADType, so the record should not be
        /// used again afterwards.
        /// </summary>
        internal void Release()
        {
            this.UserLabel.Release();
            this.CADType = 0;
            this.PolyData.Release();
        }

        /// <summary>
        /// The label and the polyline go through the matrix and the unit conversion, while CADType
        /// is copied unchanged because it is a type code, not geometry.
        /// </summary>
        public unsafe ESCCEAttribReference GetTransformed(double[,] MatrixValue, double UnitConversion)
        {
            ESCCEAttribReference refstruct = new ESCCEAttribReference();

            refstruct.UserLabel = this.UserLabel.GetTransformed(MatrixValue, UnitConversion);
            refstruct.CADType = this.CADType;
            refstruct.PolyData = this.PolyData.GetTransformed(MatrixValue, UnitConversion);

            return refstruct;
        }

        /// <summary>
        /// Returns a copy with its own label and polyline data through their Clone methods, so
        /// releasing one copy leaves the other usable.
        /// </summary>
        public unsafe ESCCEAttribReference Clone()
        {
            ESCCEAttribReference refstruct = new ESCCEAttribReference();

            refstruct.UserLabel = this.UserLabel.Clone();
            refstruct.CADType = this.CADType;
            refstruct.PolyData = this.PolyData.Clone();

            return refstruct;
        }

        /// <summary>
        /// Converts the label and the polyline into interop form through their Clone2 methods and
        /// copies CADType directly.
        /// </summary>
        public unsafe UnifiedInterop.DRARINIXAttribReference Clone2()
        {
            UnifiedInterop.DRARINIXAttribReference refstruct = new UnifiedInterop.DRARINIXAttribReference();

            refstruct.UserLabel = this.UserLabel.Clone2();
            refstruct.CADType = this.CADType;
            refstruct.PolyData = this.PolyData.Clone2();

            return refstruct;
        }
    }
}
