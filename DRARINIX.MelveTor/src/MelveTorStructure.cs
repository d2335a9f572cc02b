/*
 * Managed mirrors of native annotation records (tails, generic PMI annotations, extension lines
 * and arrow details) that keep their point, text-line, leader and tail arrays in unmanaged memory
 * from Marshal.AllocHGlobal. Constructors copy data out of the native DRARINIX-prefixed forms into
 * new buffers. Clone makes an independent deep copy. GetTransformed builds a deep copy whose
 * geometry is passed through a matrix and a unit divisor. Clone2 converts back to the native form.
 * Results get new arrays, not shared with the source, and each struct frees what it owns in
 * Release, children before the array that holds them.
 */
using System.Runtime.InteropServices;
using UnifiedInterop;
using DRARINIX.MathUtil;


namespace DRARINIX.MelveTor
{
    /// <summary>
    /// A tail: a type, a direction and an owned unmanaged array of points. Copying the struct by
    /// assignment copies only the pointer, so two copies then share one buffer, and Release on
    /// either leaves the other pointing at freed memory. Use Clone when an independent copy is
    /// needed.
    /// </summary>
    public struct ESCCETail
    {
        public DRARINIX_TAIL_TYPE DRARINIXTail_Type;
        public DRARINIX_TAIL_DIRECTION DRARINIXTail_Direction;
        /// <summary>
        /// The number of entries in DRARINIXTail_PointCollection. Release, Clone, GetTransformed
        /// and Clone2 all loop this many times, so it must match the allocated array.
        /// </summary>
        public int DRARINIXTail_NoPoints;
        /// <summary>
        /// An unmanaged array of DRARINIXTail_NoPoints points that this struct owns. It is null
        /// when the count is zero or no source was given.
        /// </summary>
        public unsafe ESCCE_Point* DRARINIXTail_PointCollection;

        /// <summary>
        /// Deep-copies a native tail. The caller keeps ownership of PointCollection, and this
        /// struct gets its own newly allocated array built from it.
        /// </summary>
        public unsafe ESCCETail(DRARINIX_TAIL_TYPE TailType, DRARINIX_TAIL_DIRECTION TailDirection, int NoPoints, DRARINIX_Point *PointCollection)
            : this()
        {
            this.DRARINIXTail_Type = TailType;
            this.DRARINIXTail_Direction = TailDirection;
            this.DRARINIXTail_NoPoints = NoPoints;

            // A zero count or a null source leaves the collection null with no allocation, though
            // the count is still stored as given.
            if (this.DRARINIXTail_NoPoints != 0 && (int)PointCollection != 0)
            {
                // The element size comes from the source DRARINIX_Point type, not from
                // ESCCE_Point. The buffer therefore holds NoPoints ESCCE_Point entries only when
                // both types marshal to the same size.
                int iBuf = Marshal.SizeOf(*PointCollection);

                // The buffer comes from the unmanaged heap, so the garbage collector never frees
                // it. Release frees it with FreeHGlobal before clearing the pointer.
                DRARINIXTail_PointCollection = (ESCCE_Point*)Marshal.AllocHGlobal(iBuf * this.DRARINIXTail_NoPoints).ToPointer();

                for (int i = 0; i < this.DRARINIXTail_NoPoints; i++)
                {
                    // Each element goes through the ESCCE_Point constructor instead of a raw byte
                    // copy, so the point's own data is rebuilt from the source's count and data
                    // fields.
                    this.DRARINIXTail_PointCollection[i] = new ESCCE_Point(PointCollection[i].DRARINIXNoPoints, PointCollection[i].DRARINIXPointData);
                }

            }
            else
            {
                this.DRARINIXTail_PointCollection = null;
            }
        }

        /// <summary>
        /// Frees everything the tail owns and leaves it with a zero type, direction and count and a
        /// null pointer, so the struct reads as empty afterwards.
        /// </summary>
        internal unsafe void Release()
        {
            this.DRARINIXTail_Type = 0;
            this.DRARINIXTail_Direction = 0;
            // Points are released before the array is freed because each point's own buffers can
            // only be reached through this array.
            for (int iCount = 0; iCount < this.DRARINIXTail_NoPoints; iCount++)
            {
                this.DRARINIXTail_PointCollection[iCount].Release();
            }
            // FreeHGlobal does nothing for a zero pointer, so a second Release on the same struct
            // finds a zero count, skips the loop and frees nothing.
            Marshal.FreeHGlobal(new System.IntPtr(this.DRARINIXTail_PointCollection));
            this.DRARINIXTail_PointCollection = null;
            this.DRARINIXTail_NoPoints = 0;
        }

        /// <summary>
        /// Returns a new tail with type and direction unchanged and every point replaced by that
        /// point's GetTransformed result. The original is left as it was, and the caller must
        /// Release the result separately.
        /// </summary>
        internal unsafe ESCCETail GetTransformed(double[,] MatrixValue, double UnitConversion)
        {
            ESCCETail objTransformedTail = new ESCCETail();
            objTransformedTail.DRARINIXTail_Type = this.DRARINIXTail_Type;
            objTransformedTail.DRARINIXTail_Direction = this.DRARINIXTail_Direction;
            objTransformedTail.DRARINIXTail_NoPoints = this.DRARINIXTail_NoPoints;

            // With no points, or a null source array, the result gets a null collection while
            // keeping the source count.
            if (objTransformedTail.DRARINIXTail_NoPoints != 0 && (int)this.DRARINIXTail_PointCollection != 0)
            {
                int iBuf = Marshal.SizeOf(*this.DRARINIXTail_PointCollection);

                objTransformedTail.DRARINIXTail_PointCollection = (ESCCE_Point*)Marshal.AllocHGlobal(iBuf * this.DRARINIXTail_NoPoints).ToPointer();

                for (int i = 0; i < this.DRARINIXTail_NoPoints; i++)
                {
                    // Each point is transformed by ESCCE_Point.GetTransformed, so how MatrixValue
                    // and UnitConversion act on coordinates is decided there.
                    objTransformedTail.DRARINIXTail_PointCollection[i] = this.DRARINIXTail_PointCollection[i].GetTransformed(MatrixValue, UnitConversion);
                }
            }
            else
            {
                objTransformedTail.DRARINIXTail_PointCollection = null;
            }

            return objTransformedTail;
        }
        /// <summary>
        /// Deep copy. The new tail gets its own unmanaged array, and each point is copied with the
        /// point's own Clone, so releasing either tail leaves the other usable.
        /// </summary>
        internal unsafe ESCCETail Clone()
        {
            ESCCETail lclcopy = new ESCCETail();
            lclcopy.DRARINIXTail_Type = this.DRARINIXTail_Type;
            lclcopy.DRARINIXTail_Direction = this.DRARINIXTail_Direction;
            lclcopy.DRARINIXTail_NoPoints = this.DRARINIXTail_NoPoints;

            if (lclcopy.DRARINIXTail_NoPoints != 0 && (int)this.DRARINIXTail_PointCollection != 0)
            {
                int iBuf = Marshal.SizeOf(*this.DRARINIXTail_PointCollection);

                lclcopy.DRARINIXTail_PointCollection = (ESCCE_Point*)Marshal.AllocHGlobal(iBuf * this.DRARINIXTail_NoPoints).ToPointer();
                for (int i = 0; i < this.DRARINIXTail_NoPoints; i++)
                {
                    // Element-wise Clone rather than assignment, so nested point buffers are
                    // duplicated too and not merely pointed at.
                    lclcopy.DRARINIXTail_PointCollection[i] = this.DRARINIXTail_PointCollection[i].Clone();
                }

            }
            else
            {
                lclcopy.DRARINIXTail_PointCollection = null;
            }

            return lclcopy;
        }

        /// <summary>
        /// Converts the tail back to the native DRARINIXTail form. A new unmanaged point array is
        /// allocated for that form as well.
        /// </summary>
        internal unsafe DRARINIXTail Clone2()
        {
            DRARINIXTail lclcopy = new DRARINIXTail();
            lclcopy.DRARINIXTail_Type = this.DRARINIXTail_Type;
            lclcopy.DRARINIXTail_Direction = this.DRARINIXTail_Direction;
            lclcopy.DRARINIXTail_NoPoints = this.DRARINIXTail_NoPoints;

            if (lclcopy.DRARINIXTail_NoPoints != 0 && (int)this.DRARINIXTail_PointCollection != 0)
            {
                // The size is taken from the ESCCE_Point type but used to allocate DRARINIX_Point
                // elements, which again relies on the two types having equal marshalled size.
                int iBuf = Marshal.SizeOf(*this.DRARINIXTail_PointCollection);

                lclcopy.DRARINIXTail_PointCollection = (DRARINIX_Point*)Marshal.AllocHGlobal(iBuf * this.DRARINIXTail_NoPoints).ToPointer();
                for (int i = 0; i < this.DRARINIXTail_NoPoints; i++)
                {
                    // Each ESCCE_Point converts itself to a DRARINIX_Point through its own Clone2,
                    // so the native array holds new points rather than this tail's.
                    lclcopy.DRARINIXTail_PointCollection[i] = this.DRARINIXTail_PointCollection[i].Clone2();
                }

            }
            else
            {
                lclcopy.DRARINIXTail_PointCollection = null;
            }

            return lclcopy;
        }
    }
    /// <summary>
    /// A generic PMI annotation with owned unmanaged arrays of text lines, leaders and tails, plus
    /// a managed 16-element view plane. Constructor, Clone, GetTransformed and Clone2 all fill the
    /// view plane with the identity when none is given.
    /// </summary>
    public struct ESCCEGenericPMIAnnotation
    {
        public ESDATASUBTYPE CCEPMI_PMIType;
        /// <summary>
        /// End feature(face) for fcs based pmi and id of edge if PMI is for edge
        /// </summary>
        public ESDATASUBTYPE CCEPMI_Associated_EntityType;
        /// <summary>
        /// End feature(face) for fcs based pmi and id of edge if PMI is for edge
        /// </summary>
        public int CCEPMI_Associated_EntityID;
        /// <summary>
        /// The number of entries in CCEPMI_TextLineCollection. Release loops over it before freeing
        /// the array.
        /// </summary>
        public int CCEPMI_NoTextLineCollection;
        /// <summary>
        /// An unmanaged array of text-line records owned by this annotation, allocated with
        /// AllocHGlobal and freed in Release.
        /// </summary>
        public unsafe ESCCEPMITextData* CCEPMI_TextLineCollection;
        /// <summary>
        /// Wheter PMI is normal or not to view, hide the place holder plane
        /// </summary>
        public int CCEPMI_IsViewNormal;
        /// <summary>
        /// When the struct is marshalled, this managed array is laid out inline as 16 doubles. Code
        /// here treats it as a 4x4 matrix whose diagonal sits at indices 0, 5, 10 and 15.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public double[] CCEPMI_ViewPlane;


        /* PMI location details in 3D model space*/
        public DRARINIX_LEADERTAIL_POSIOTION CCEPMI_LeaderPosition;
        /// <summary>
        /// The count for CCEPMI_Leader. Paired arrays must keep each count equal to the length of
        /// its allocated array.
        /// </summary>
        public int CCEPMI_NoLeader;
        public unsafe ESCCELeader* CCEPMI_Leader;
        /// <summary>
        /// The count for CCEPMI_Tail, under the same pairing rule as the leader and text-line
        /// counts.
        /// </summary>
        public int CCEPMI_NoTail;
        public unsafe ESCCETail* CCEPMI_Tail;


        /// <summary>
        /// Builds the managed annotation from native parts, deep-copying text lines, leaders and
        /// tails into new unmanaged arrays and copying the view plane into a new managed array. The
        /// caller's pointers stay owned by the caller.
        /// </summary>
        public unsafe ESCCEGenericPMIAnnotation(ESDATASUBTYPE drarinixGenericPMI_PMIType, ESDATASUBTYPE drarinixGenericPMI_Associated_EntityType,
                                                int drarinixGenericPMI_Associated_EntityID, int drarinixGenericPMI_NoTextLineCollection,
                                                CCEPMITextData* drarinixGenPMI_TextLineCol, double[] drarinixGenericPMI_ViewPlane, int drarinixGenericPMI_IsViewNormal
                                                , DRARINIX_LEADERTAIL_POSIOTION leaderPosition, int noLeader, DRARINIXLeader* leaderDetail // PMI location details in 3D model space 
             , int noTail, DRARINIXTail* tailDetail)
            : this()
        {
            this.CCEPMI_PMIType = drarinixGenericPMI_PMIType;
            this.CCEPMI_Associated_EntityType = drarinixGenericPMI_Associated_EntityType;
            this.CCEPMI_Associated_EntityID = drarinixGenericPMI_Associated_EntityID;
            this.CCEPMI_NoTextLineCollection = drarinixGenericPMI_NoTextLineCollection;
            // The check is for a count above zero, so a zero or negative count, or a null pointer,
            // leaves the text collection null.
            if (this.CCEPMI_NoTextLineCollection > 0 && (int)drarinixGenPMI_TextLineCol != 0)
            {
                // The element size is measured on the source CCEPMITextData type and used for
                // ESCCEPMITextData entries, so both must marshal to the same size.
                int iBuf = Marshal.SizeOf(*drarinixGenPMI_TextLineCol);

                CCEPMI_TextLineCollection = (ESCCEPMITextData*)Marshal.AllocHGlobal(iBuf * this.CCEPMI_NoTextLineCollection).ToPointer();
                for (int i = 0; i < this.CCEPMI_NoTextLineCollection; i++)
                {
                    // Every field of the native text record is passed to the ESCCEPMITextData
                    // constructor. That constructor then copies the line data behind
                    // CCEPMIText_DataInLineCollection.
                    CCEPMI_TextLineCollection[i] = new ESCCEPMITextData(drarinixGenPMI_TextLineCol[i].CCEPMIText_CharSize, drarinixGenPMI_TextLineCol[i].CCEPMIText_CharHeight,
                                                                      drarinixGenPMI_TextLineCol[i].CCEPMIText_LineSpacing, drarinixGenPMI_TextLineCol[i].DRARINIX_PMIText_CalloutType,
                                                                      drarinixGenPMI_TextLineCol[i].DRARINIX_PMIText_CalloutPosition, drarinixGenPMI_TextLineCol[i].CCEPMIText_NoLInes,
                                                                      drarinixGenPMI_TextLineCol[i].CCEPMIText_DataInLineCollection,drarinixGenPMI_TextLineCol[i].DRARINIX_PMIText_Location,drarinixGenPMI_TextLineCol[i].DRARINIX_PMIText_Direction);
                }
            }
            else
            {
                this.CCEPMI_TextLineCollection = null;
            }
            this.CCEPMI_IsViewNormal = drarinixGenericPMI_IsViewNormal;

            // The view plane is copied element by element at the caller's length, so later changes
            // to the caller's array do not reach this annotation.
            if (drarinixGenericPMI_ViewPlane != null)
            {
                this.CCEPMI_ViewPlane = new double[drarinixGenericPMI_ViewPlane.Length];

                for (int i = 0; i < drarinixGenericPMI_ViewPlane.Length; i++)
                {
                    this.CCEPMI_ViewPlane[i] = drarinixGenericPMI_ViewPlane[i];
                }
            }
            else
            {
                // With no view plane given, a 4x4 identity is used: all zeros, then 1 at indices
                // 0, 5, 10 and 15 (the diagonal). Later transforms then start from no rotation and
                // no offset.
                this.CCEPMI_ViewPlane = new double[16];

                for (int i = 0; i < this.CCEPMI_ViewPlane.Length; i++)
                {
                    this.CCEPMI_ViewPlane[i] = 0;
                }

                this.CCEPMI_ViewPlane[0] = 1;
                this.CCEPMI_ViewPlane[5] = 1;
                this.CCEPMI_ViewPlane[10] = 1;
                this.CCEPMI_ViewPlane[15] = 1;
            }

            this.CCEPMI_LeaderPosition = leaderPosition;
            this.CCEPMI_NoLeader = noLeader;
            // As with text lines, only a positive count together with a non-null source allocates.
            // Otherwise the leader array stays null.
            if (this.CCEPMI_NoLeader > 0 && (int)leaderDetail != 0)
            {
                // The size comes from the native DRARINIXLeader type and is used to hold
                // ESCCELeader entries.
                int iBuf = Marshal.SizeOf(*leaderDetail);

                this.CCEPMI_Leader = (ESCCELeader*)Marshal.AllocHGlobal(iBuf * this.CCEPMI_NoLeader).ToPointer();
                for (int i = 0; i < this.CCEPMI_NoLeader; i++)
                {
                    // Each leader is rebuilt from its native point count, point array and arrow
                    // type, so the leader constructor makes its own copy of the points.
                    CCEPMI_Leader[i] = new ESCCELeader(leaderDetail[i].DRARINIXLeader_NoPoints, leaderDetail[i].DRARINIXLeader_PointCollection, leaderDetail[i].DRARINIXLeader_ArrowType);
                }

            }
            else
            {
                this.CCEPMI_Leader = null;
            }

            this.CCEPMI_NoTail = noTail;
            // Tails follow the same rule: a positive count and a non-null pointer, or else null.
            if (this.CCEPMI_NoTail > 0 && (int)tailDetail != 0)
            {
                int iBuf = Marshal.SizeOf(*tailDetail);

                this.CCEPMI_Tail = (ESCCETail*)Marshal.AllocHGlobal(iBuf * this.CCEPMI_NoTail).ToPointer();
                for (int i = 0; i < this.CCEPMI_NoTail; i++)
                {
                    // The ESCCETail constructor is called for each element. That deep-copies each
                    // tail's points, so the whole tree below this annotation is newly allocated.
                    CCEPMI_Tail[i] = new ESCCETail(tailDetail[i].DRARINIXTail_Type,tailDetail[i].DRARINIXTail_Direction,tailDetail[i].DRARINIXTail_NoPoints,tailDetail[i].DRARINIXTail_PointCollection);
                }

            }
            else
            {
                this.CCEPMI_Tail = null;
            }
        }
        /// <summary>
        /// The text lines, leaders and tails are released here, and the text, leader and tail
        /// arrays are freed and their counts cleared.
        /// </summary>
        internal unsafe void Release()
        {
            CCEPMI_PMIType = ESDATASUBTYPE.Not_Defined;
            CCEPMI_Associated_EntityType = ESDATASUBTYPE.Not_Defined;
            CCEPMI_Associated_EntityID = 0;

            for (int iCount = 0; iCount < CCEPMI_NoTextLineCollection; iCount++)
            {
                CCEPMI_TextLineCollection[iCount].Release();
            }
            // The text array is freed only after each line has released its own data, which would
            // otherwise be unreachable.
            Marshal.FreeHGlobal(new System.IntPtr(CCEPMI_TextLineCollection));
            CCEPMI_TextLineCollection = null;
            CCEPMI_NoTextLineCollection = 0;

            // The leader loop is guarded by count and pointer. The array is freed either way, and
            // freeing a null pointer does nothing.
            if (CCEPMI_NoLeader > 0 && (int)CCEPMI_Leader != 0)
            {
                for (int iCount = 0; iCount < CCEPMI_NoLeader; iCount++)
                {
                    CCEPMI_Leader[iCount].Release();
                }
            }
            Marshal.FreeHGlobal(new System.IntPtr(CCEPMI_Leader));
            CCEPMI_Leader = null;
            CCEPMI_NoLeader = 0;

            if (CCEPMI_NoTail > 0 && (int)CCEPMI_Tail != 0)
            {
                for (int iCount = 0; iCount < CCEPMI_NoTail; iCount++)
                {
                    CCEPMI_Tail[iCount].Release();
                }
            }
            Marshal.FreeHGlobal(new System.IntPtr(CCEPMI_Tail));
            CCEPMI_Tail = null;
            CCEPMI_NoTail = 0;

            // The view plane is dropped and the count fields are zeroed. A later Clone or
            // GetTransformed on this released annotation then produces an identity view plane and
            // empty arrays.
            CCEPMI_ViewPlane = null;
            CCEPMI_IsViewNormal = 0;
        }
        /// <summary>
        /// Returns a transformed deep copy. The view plane is combined with MatrixValue, while text
        /// lines, leaders and tails are passed an identity matrix, so only UnitConversion reaches
        /// them. The result owns new arrays and needs its own Release.
        /// </summary>
        public unsafe ESCCEGenericPMIAnnotation GetTransformed(double[,] MatrixValue, double UnitConversion)
        {
            int i = 0;

            ESCCEGenericPMIAnnotation objTransformedPMI = new ESCCEGenericPMIAnnotation();
            objTransformedPMI.CCEPMI_PMIType = this.CCEPMI_PMIType;
            objTransformedPMI.CCEPMI_Associated_EntityType = this.CCEPMI_Associated_EntityType;
            objTransformedPMI.CCEPMI_Associated_EntityID = this.CCEPMI_Associated_EntityID;
            objTransformedPMI.CCEPMI_IsViewNormal = this.CCEPMI_IsViewNormal;

            if (this.CCEPMI_ViewPlane != null)
            {
                objTransformedPMI.CCEPMI_ViewPlane = new double[this.CCEPMI_ViewPlane.Length];

                for (i = 0; i < this.CCEPMI_ViewPlane.Length; i++)
                {
                    objTransformedPMI.CCEPMI_ViewPlane[i] = this.CCEPMI_ViewPlane[i];
                }

                // Indices 3, 7 and 11 are the last entries of the first three rows of the 4x4 view
                // plane, and they are scaled by the unit divisor. For example, with UnitConversion
                // 25.4, an entry of 254 becomes 10. A divisor of zero gives infinity or NaN, since
                // double division does not throw.
                objTransformedPMI.CCEPMI_ViewPlane[3] = objTransformedPMI.CCEPMI_ViewPlane[3] / UnitConversion;
                objTransformedPMI.CCEPMI_ViewPlane[7] = objTransformedPMI.CCEPMI_ViewPlane[7] / UnitConversion;
                objTransformedPMI.CCEPMI_ViewPlane[11] = objTransformedPMI.CCEPMI_ViewPlane[11] / UnitConversion;
            }
            else
            {
                // A missing view plane becomes the identity before the transform, so the result is
                // then built from the identity and MatrixValue alone.
                objTransformedPMI.CCEPMI_ViewPlane = new double[16];

                for (int x = 0; x < objTransformedPMI.CCEPMI_ViewPlane.Length; x++)
                {
                    objTransformedPMI.CCEPMI_ViewPlane[x] = 0;
                }

                objTransformedPMI.CCEPMI_ViewPlane[0] = 1;
                objTransformedPMI.CCEPMI_ViewPlane[5] = 1;
                objTransformedPMI.CCEPMI_ViewPlane[10] = 1;
                objTransformedPMI.CCEPMI_ViewPlane[15] = 1;
            }

            double[,] TransformationMatrix = new double[4, 4];
            // The scaled view plane is expanded into a 4x4 matrix, multiplied with MatrixValue by
            // Matrix4X4.Product, and written back into the copy's 16 values. This order applies
            // the unit scaling before the matrix product.
            Matrix4X4.CreateTransformationMatrix(objTransformedPMI.CCEPMI_ViewPlane, ref TransformationMatrix);
            Matrix4X4.Product(MatrixValue, TransformationMatrix, ref TransformationMatrix);
            Matrix4X4.GetTransformationMatrixValue(TransformationMatrix, ref objTransformedPMI.CCEPMI_ViewPlane);

            //For PMI Text Collection: Since Text are always view dependent we nees to set MatrixValue to Identity Matrix
            double[,] TextMatrixValue = new double[4, 4];
            // Builds a 4x4 identity, with 1 where row equals column. Text, leader and tail
            // geometry is then transformed with no rotation or offset from MatrixValue, and only
            // UnitConversion applies.
            for (int j = 0; j < 4; j++)
            {
                for (int k = 0; k < 4; k++)
                {
                    TextMatrixValue[j, k] = (j == k) ? 1 : 0;
                }
            }

            objTransformedPMI.CCEPMI_NoTextLineCollection = this.CCEPMI_NoTextLineCollection;

            if (objTransformedPMI.CCEPMI_NoTextLineCollection != 0 && (int)this.CCEPMI_TextLineCollection != 0)
            {

                int iBuf = Marshal.SizeOf(*this.CCEPMI_TextLineCollection);

                objTransformedPMI.CCEPMI_TextLineCollection = (ESCCEPMITextData*)Marshal.AllocHGlobal(iBuf * this.CCEPMI_NoTextLineCollection).ToPointer();
                for (i = 0; i < this.CCEPMI_NoTextLineCollection; i++)
                {
                    // Each text line gets the identity matrix and the same UnitConversion as the
                    // view plane.
                    objTransformedPMI.CCEPMI_TextLineCollection[i] = this.CCEPMI_TextLineCollection[i].GetTransformed(TextMatrixValue, UnitConversion);
                }
            }
            else
            {
                objTransformedPMI.CCEPMI_TextLineCollection = null;
            }


            objTransformedPMI.CCEPMI_LeaderPosition = this.CCEPMI_LeaderPosition;
            objTransformedPMI.CCEPMI_NoLeader = this.CCEPMI_NoLeader;

            if (objTransformedPMI.CCEPMI_NoLeader != 0 && (int)this.CCEPMI_Leader != 0)
            {
                int iBuf = Marshal.SizeOf(*this.CCEPMI_Leader);

                objTransformedPMI.CCEPMI_Leader = (ESCCELeader*)Marshal.AllocHGlobal(iBuf * objTransformedPMI.CCEPMI_NoLeader).ToPointer();

                for (int j = 0; j < objTransformedPMI.CCEPMI_NoLeader; j++)
                {
                    // Leaders also receive TextMatrixValue, not MatrixValue, so their geometry
                    // follows the same rule as the text.
                    objTransformedPMI.CCEPMI_Leader[j] = this.CCEPMI_Leader[j].GetTransformed(TextMatrixValue, UnitConversion);
                }
            }
            else
            {
                objTransformedPMI.CCEPMI_Leader = null;
            }

            objTransformedPMI.CCEPMI_NoTail = this.CCEPMI_NoTail;

            if (objTransformedPMI.CCEPMI_NoTail != 0 && (int)this.CCEPMI_Tail != 0)
            {
                int iBuf = Marshal.SizeOf(*this.CCEPMI_Tail);

                objTransformedPMI.CCEPMI_Tail = (ESCCETail*)Marshal.AllocHGlobal(iBuf * objTransformedPMI.CCEPMI_NoTail).ToPointer();

                for (int j = 0; j < objTransformedPMI.CCEPMI_NoTail; j++)
                {
                    // Tails are transformed with the identity matrix too. Through
                    // ESCCETail.GetTransformed, each tail point ends up in
                    // ESCCE_Point.GetTransformed with that identity.
                    objTransformedPMI.CCEPMI_Tail[j] = this.CCEPMI_Tail[j].GetTransformed(TextMatrixValue, UnitConversion);
                }
            }
            else
            {
                objTransformedPMI.CCEPMI_Tail = null;
            }

            return objTransformedPMI;
        }
        /// <summary>
        /// Deep copy: text lines, leaders and tails each copied by their own Clone into new arrays,
        /// and the view plane copied into a new managed array. Releasing the copy does not affect
        /// this annotation.
        /// </summary>
        public unsafe ESCCEGenericPMIAnnotation Clone()
        {
            ESCCEGenericPMIAnnotation lclcopy = new ESCCEGenericPMIAnnotation();
            lclcopy.CCEPMI_PMIType = this.CCEPMI_PMIType;
            lclcopy.CCEPMI_Associated_EntityType = this.CCEPMI_Associated_EntityType;
            lclcopy.CCEPMI_Associated_EntityID = this.CCEPMI_Associated_EntityID;
            lclcopy.CCEPMI_NoTextLineCollection = this.CCEPMI_NoTextLineCollection;

            if (lclcopy.CCEPMI_NoTextLineCollection != 0 && (int)this.CCEPMI_TextLineCollection != 0)
            {

                int iBuf = Marshal.SizeOf(*this.CCEPMI_TextLineCollection);

                lclcopy.CCEPMI_TextLineCollection = (ESCCEPMITextData*)Marshal.AllocHGlobal(iBuf * this.CCEPMI_NoTextLineCollection).ToPointer();
                for (int i = 0; i < this.CCEPMI_NoTextLineCollection; i++)
                {
                    lclcopy.CCEPMI_TextLineCollection[i] = this.CCEPMI_TextLineCollection[i].Clone();
                }
            }
            else
            {
                lclcopy.CCEPMI_TextLineCollection = null;
            }


            lclcopy.CCEPMI_IsViewNormal = this.CCEPMI_IsViewNormal;

            // The copy keeps the source view plane's length and values. A null view plane becomes
            // the 16-element identity and is not copied as null.
            if (this.CCEPMI_ViewPlane != null)
            {
                lclcopy.CCEPMI_ViewPlane = new double[this.CCEPMI_ViewPlane.Length];

                for (int i = 0; i < this.CCEPMI_ViewPlane.Length; i++)
                {
                    lclcopy.CCEPMI_ViewPlane[i] = this.CCEPMI_ViewPlane[i];
                }
            }
            else
            {
                // The same identity default as the constructor: zeros with 1 at indices 0, 5, 10
                // and 15.
                lclcopy.CCEPMI_ViewPlane = new double[16];

                for (int i = 0; i < lclcopy.CCEPMI_ViewPlane.Length; i++)
                {
                    lclcopy.CCEPMI_ViewPlane[i] = 0;
                }

                lclcopy.CCEPMI_ViewPlane[0] = 1;
                lclcopy.CCEPMI_ViewPlane[5] = 1;
                lclcopy.CCEPMI_ViewPlane[10] = 1;
                lclcopy.CCEPMI_ViewPlane[15] = 1;
            }

            lclcopy.CCEPMI_LeaderPosition = this.CCEPMI_LeaderPosition;
            lclcopy.CCEPMI_NoLeader = this.CCEPMI_NoLeader;

            if (lclcopy.CCEPMI_NoLeader != 0 && (int)this.CCEPMI_Leader != 0)
            {
                int iBuf = Marshal.SizeOf(*this.CCEPMI_Leader);

                lclcopy.CCEPMI_Leader = (ESCCELeader*)Marshal.AllocHGlobal(iBuf * lclcopy.CCEPMI_NoLeader).ToPointer();

                for (int j = 0; j < lclcopy.CCEPMI_NoLeader; j++)
                {
                    lclcopy.CCEPMI_Leader[j] = this.CCEPMI_Leader[j].Clone();
                }
            }
            else
            {
                lclcopy.CCEPMI_Leader = null;
            }

            lclcopy.CCEPMI_NoTail = this.CCEPMI_NoTail;

            if (lclcopy.CCEPMI_NoTail != 0 && (int)this.CCEPMI_Tail != 0)
            {
                int iBuf = Marshal.SizeOf(*this.CCEPMI_Tail);

                lclcopy.CCEPMI_Tail = (ESCCETail*)Marshal.AllocHGlobal(iBuf * lclcopy.CCEPMI_NoTail).ToPointer();

                for (int j = 0; j < lclcopy.CCEPMI_NoTail; j++)
                {
                    lclcopy.CCEPMI_Tail[j] = this.CCEPMI_Tail[j].Clone();
                }
            }
            else
            {
                lclcopy.CCEPMI_Tail = null;
            }

            return lclcopy;
        }

        /// <summary>
        /// Converts the annotation to its native DRARINIXGenericPMIAnnotation form with freshly
        /// allocated arrays. A missing view plane becomes the identity here as well.
        /// </summary>
        public unsafe DRARINIXGenericPMIAnnotation Clone2()
        {
            DRARINIXGenericPMIAnnotation lclcopy = new DRARINIXGenericPMIAnnotation();
            lclcopy.CCEPMI_PMIType = this.CCEPMI_PMIType;
            lclcopy.CCEPMI_Associated_EntityType = this.CCEPMI_Associated_EntityType;
            lclcopy.CCEPMI_Associated_EntityID = this.CCEPMI_Associated_EntityID;
            lclcopy.CCEPMI_NoTextLineCollection = this.CCEPMI_NoTextLineCollection;

            if (lclcopy.CCEPMI_NoTextLineCollection != 0 && (int)this.CCEPMI_TextLineCollection != 0)
            {

                int iBuf = Marshal.SizeOf(*this.CCEPMI_TextLineCollection);

                lclcopy.CCEPMI_TextLineCollection = (CCEPMITextData*)Marshal.AllocHGlobal(iBuf * this.CCEPMI_NoTextLineCollection).ToPointer();
                for (int i = 0; i < this.CCEPMI_NoTextLineCollection; i++)
                {
                    // Each text line produces its native form through its own Clone2, so nested
                    // line data is duplicated, not shared.
                    lclcopy.CCEPMI_TextLineCollection[i] = this.CCEPMI_TextLineCollection[i].Clone2();
                }
            }
            else
            {
                lclcopy.CCEPMI_TextLineCollection = null;
            }


            lclcopy.CCEPMI_IsViewNormal = this.CCEPMI_IsViewNormal;

            if (this.CCEPMI_ViewPlane != null)
            {
                lclcopy.CCEPMI_ViewPlane = new double[this.CCEPMI_ViewPlane.Length];

                for (int i = 0; i < this.CCEPMI_ViewPlane.Length; i++)
                {
                    lclcopy.CCEPMI_ViewPlane[i] = this.CCEPMI_ViewPlane[i];
                }
            }
            else
            {
                lclcopy.CCEPMI_ViewPlane = new double[16];

                for (int i = 0; i < lclcopy.CCEPMI_ViewPlane.Length; i++)
                {
                    lclcopy.CCEPMI_ViewPlane[i] = 0;
                }

                lclcopy.CCEPMI_ViewPlane[0] = 1;
                lclcopy.CCEPMI_ViewPlane[5] = 1;
                lclcopy.CCEPMI_ViewPlane[10] = 1;
                lclcopy.CCEPMI_ViewPlane[15] = 1;
            }

            lclcopy.CCEPMI_LeaderPosition = this.CCEPMI_LeaderPosition;
            lclcopy.CCEPMI_NoLeader = this.CCEPMI_NoLeader;

            if (lclcopy.CCEPMI_NoLeader != 0 && (int)this.CCEPMI_Leader != 0)
            {
                int iBuf = Marshal.SizeOf(*this.CCEPMI_Leader);

                // The native leader array is sized from the ESCCELeader element and used for
                // DRARINIXLeader entries, which assumes equal marshalled sizes.
                lclcopy.CCEPMI_Leader = (DRARINIXLeader*)Marshal.AllocHGlobal(iBuf * lclcopy.CCEPMI_NoLeader).ToPointer();

                for (int j = 0; j < lclcopy.CCEPMI_NoLeader; j++)
                {
                    lclcopy.CCEPMI_Leader[j] = this.CCEPMI_Leader[j].Clone2();
                }
            }
            else
            {
                lclcopy.CCEPMI_Leader = null;
            }

            lclcopy.CCEPMI_NoTail = this.CCEPMI_NoTail;

            if (lclcopy.CCEPMI_NoTail != 0 && (int)this.CCEPMI_Tail != 0)
            {
                int iBuf = Marshal.SizeOf(*this.CCEPMI_Tail);

                // The tail array is handled the same way: sized from ESCCETail and holding
                // DRARINIXTail entries filled by ESCCETail.Clone2.
                lclcopy.CCEPMI_Tail = (DRARINIXTail*)Marshal.AllocHGlobal(iBuf * lclcopy.CCEPMI_NoTail).ToPointer();

                for (int j = 0; j < lclcopy.CCEPMI_NoTail; j++)
                {
                    lclcopy.CCEPMI_Tail[j] = this.CCEPMI_Tail[j].Clone2();
                }
            }
            else
            {
                lclcopy.CCEPMI_Tail = null;
            }

            return lclcopy;
        }

    }
    /// <summary>
    /// An extension line with three integer flags, an owned unmanaged point array, and the type and
    /// ID of an associated entity. It follows the same ownership rules as the other structs:
    /// assignment shares the pointer, while Clone and GetTransformed allocate.
    /// </summary>
    public struct ESCCEExtensionLine
    {
        public int IsVisible;
        public int IsBlank;
        public int IsOverrun;
        public int NoExtLinePoint;
        /// <summary>
        /// An unmanaged array of NoExtLinePoint points owned by this line, or null when there are
        /// none.
        /// </summary>
        public unsafe ESCCE_Point* ExtLinePoints;

        public ESDATASUBTYPE AssocEntityType;
        public int AssocEntityID;

        /// <summary>
        /// Deep-copies the native points into a new array. Flags and the associated entity are
        /// stored as given, and the caller's point array stays the caller's.
        /// </summary>
        public unsafe ESCCEExtensionLine(int isVisible, int isBlank, int isOverrun, int noExtLinePt, DRARINIX_Point* drarinixPoint
                                         , ESDATASUBTYPE assEntityType, int assID)
            : this()
        {
            this.IsVisible = isVisible;
            this.IsBlank = isBlank;
            this.IsOverrun = isOverrun;
            this.NoExtLinePoint = noExtLinePt;
            // Only a positive count with a non-null source allocates. Otherwise the pointer stays
            // null while the count keeps the value passed in.
            if (this.NoExtLinePoint > 0 && (int)drarinixPoint != 0)
            {
                int iBuf = Marshal.SizeOf(*drarinixPoint);
                this.ExtLinePoints = (ESCCE_Point*)Marshal.AllocHGlobal(iBuf * this.NoExtLinePoint).ToPointer();
                for (int i = 0; i < this.NoExtLinePoint; i++)
                {
                    this.ExtLinePoints[i] = new ESCCE_Point(drarinixPoint[i].DRARINIXNoPoints, drarinixPoint[i].DRARINIXPointData);
                }
            }
            else
            {
                this.ExtLinePoints = null;
            }
            this.AssocEntityType = assEntityType;
            this.AssocEntityID = assID;
        }

        /// <summary>
        /// Releases each point, frees the array and zeroes every field, leaving an empty line that
        /// can be released again without effect.
        /// </summary>
        internal unsafe void Release()
        {
            IsVisible = 0;
            IsBlank = 0;
            IsOverrun = 0;
            if (NoExtLinePoint > 0 && (int)ExtLinePoints != 0)
            {
                for (int i = 0; i < NoExtLinePoint; i++)
                {
                    ExtLinePoints[i].Release();
                }
            }
            // This runs even when the guard above skipped the loop. A null pointer is fine here,
            // because FreeHGlobal ignores it.
            Marshal.FreeHGlobal(new System.IntPtr(ExtLinePoints));
            ExtLinePoints = null;
            NoExtLinePoint = 0;
            AssocEntityType = 0;
            AssocEntityID = 0;
        }

        /// <summary>
        /// Returns a copy with flags and the associated entity unchanged and each point transformed
        /// by ESCCE_Point.GetTransformed with the given matrix and divisor. Unlike the annotation's
        /// text, these points receive MatrixValue itself.
        /// </summary>
        internal unsafe ESCCEExtensionLine GetTransformed(double[,] MatrixValue, double UnitConversion)
        {
            ESCCEExtensionLine objTransformedExtLine = new ESCCEExtensionLine();

            int i = 0;

            objTransformedExtLine.IsVisible = this.IsVisible;
            objTransformedExtLine.IsBlank = this.IsBlank;
            objTransformedExtLine.IsOverrun = this.IsOverrun;
            objTransformedExtLine.NoExtLinePoint = this.NoExtLinePoint;

            if (objTransformedExtLine.NoExtLinePoint > 0 && (int)this.ExtLinePoints != 0)
            {
                int iBuf = Marshal.SizeOf(*this.ExtLinePoints);

                objTransformedExtLine.ExtLinePoints = (ESCCE_Point*)Marshal.AllocHGlobal(iBuf * NoExtLinePoint).ToPointer();

                for (i = 0; i < this.NoExtLinePoint; i++)
                {
                    // Each transformed point owns new data, so the result and the source can be
                    // released independently.
                    objTransformedExtLine.ExtLinePoints[i] = this.ExtLinePoints[i].GetTransformed(MatrixValue, UnitConversion);
                }
            }
            else
            {
                objTransformedExtLine.ExtLinePoints = null;
            }

            objTransformedExtLine.AssocEntityType = this.AssocEntityType;
            objTransformedExtLine.AssocEntityID = this.AssocEntityID;

            return objTransformedExtLine;
        }

        /// <summary>
        /// Deep copy through each point's Clone, so the two lines share no unmanaged memory.
        /// </summary>
        internal unsafe ESCCEExtensionLine Clone()
        {
            int i = 0;

            ESCCEExtensionLine lclcopy = new ESCCEExtensionLine();
            lclcopy.IsVisible = this.IsVisible;
            lclcopy.IsBlank = this.IsBlank;
            lclcopy.IsOverrun = this.IsOverrun;
            lclcopy.NoExtLinePoint = this.NoExtLinePoint;

            if (lclcopy.NoExtLinePoint > 0 && (int)this.ExtLinePoints != 0)
            {
                int iBuf = Marshal.SizeOf(*this.ExtLinePoints);

                lclcopy.ExtLinePoints = (ESCCE_Point*)Marshal.AllocHGlobal(iBuf * NoExtLinePoint).ToPointer();

                for (i = 0; i < this.NoExtLinePoint; i++)
                {
                    lclcopy.ExtLinePoints[i] = this.ExtLinePoints[i].Clone();
                }
            }
            else
            {
                lclcopy.ExtLinePoints = null;
            }

            lclcopy.AssocEntityType = this.AssocEntityType;
            lclcopy.AssocEntityID = this.AssocEntityID;

            return lclcopy;
        }

        /// <summary>
        /// Converts the line to its native DRARINIXExtensionLine form with a newly allocated point
        /// array.
        /// </summary>
        internal unsafe DRARINIXExtensionLine Clone2()
        {
            int i = 0;

            DRARINIXExtensionLine lclcopy = new DRARINIXExtensionLine();
            lclcopy.IsVisible = this.IsVisible;
            lclcopy.IsBlank = this.IsBlank;
            lclcopy.IsOverrun = this.IsOverrun;
            lclcopy.NoExtLinePoint = this.NoExtLinePoint;

            if (lclcopy.NoExtLinePoint > 0 && (int)this.ExtLinePoints != 0)
            {
                int iBuf = Marshal.SizeOf(*this.ExtLinePoints);

                lclcopy.ExtLinePoints = (DRARINIX_Point*)Marshal.AllocHGlobal(iBuf * NoExtLinePoint).ToPointer();

                for (i = 0; i < this.NoExtLinePoint; i++)
                {
                    // Each point converts itself with Clone2 into the new native array, which is
                    // sized from ESCCE_Point but holds DRARINIX_Point entries.
                    lclcopy.ExtLinePoints[i] = this.ExtLinePoints[i].Clone2();
                }
            }
            else
            {
                lclcopy.ExtLinePoints = null;
            }

            lclcopy.AssocEntityType = this.AssocEntityType;
            lclcopy.AssocEntityID = this.AssocEntityID;

            return lclcopy;
        }
    }
    /// <summary>
    /// An arrow's type, direction flag, location point, two angles and size. The location is an
    /// embedded point value, not a pointer, but it may still own data that Release frees.
    /// </summary>
    public struct ESCCEArrowDetails
    {
        public DRARINIX_ARROW_TYPE ArrowType;
        public DRARINIX_ARROW_DIRECTIONFLAG DirectionFlag;
        /// <summary>
        /// Embedded by value. Copying the struct copies this point's fields as they are, so any
        /// buffer it holds is shared until Clone is used.
        /// </summary>
        public ESCCE_Point location;
        public double Angle;
        public double IncludedAngle;
        public double Height;
        public double Width;

        /// <summary>
        /// Every field is assigned here, which a struct constructor without this() needs. The
        /// location is rebuilt through the ESCCE_Point constructor from the native point's count
        /// and data.
        /// </summary>
        public unsafe ESCCEArrowDetails(DRARINIX_ARROW_TYPE arrowType, DRARINIX_ARROW_DIRECTIONFLAG directionFlag, DRARINIX_Point location, double angle, double includedangle,
                                                double height, double width)
        {
            this.ArrowType = arrowType;
            this.DirectionFlag = directionFlag;
            this.location = new ESCCE_Point(location.DRARINIXNoPoints, location.DRARINIXPointData);
            this.Angle = angle;
            this.IncludedAngle = includedangle;
            this.Height = height;
            this.Width = width;

        }

        /// <summary>
        /// Releases the location's data and zeroes every other field.
        /// </summary>
        internal void Release()
        {
            this.ArrowType = 0;
            this.DirectionFlag = 0;
            // The location is released here because the arrow owns it and nothing else frees it.
            this.location.Release();
            this.Angle = 0;
            this.IncludedAngle = 0;
            this.Height = 0;
            this.Width = 0;
        }

        /// <summary>
        /// Transforms only the location and the linear sizes. Angles are copied unchanged, because
        /// dividing by a unit factor does not change them.
        /// </summary>
        internal ESCCEArrowDetails GetTransformed(double[,] MatrixValue, double UnitConversion)
        {
            ESCCEArrowDetails objTransformedDRARINIXArrowDetails = new ESCCEArrowDetails();
            objTransformedDRARINIXArrowDetails.ArrowType = this.ArrowType;
            objTransformedDRARINIXArrowDetails.DirectionFlag = this.DirectionFlag;
            objTransformedDRARINIXArrowDetails.location = this.location.GetTransformed(MatrixValue, UnitConversion);
            objTransformedDRARINIXArrowDetails.Angle = this.Angle;
            objTransformedDRARINIXArrowDetails.IncludedAngle = this.IncludedAngle;
            // The size is converted by the same divisor as coordinates. For example, with
            // UnitConversion 2, a height of 5 becomes 2.5 and a width of 3 becomes 1.5.
            objTransformedDRARINIXArrowDetails.Height = this.Height / UnitConversion;
            objTransformedDRARINIXArrowDetails.Width = this.Width / UnitConversion;

            return objTransformedDRARINIXArrowDetails;
        }
        /// <summary>
        /// Copies every field and duplicates the location through its own Clone, so releasing the
        /// copy leaves this arrow's location intact.
        /// </summary>
        internal ESCCEArrowDetails Clone()
        {
            ESCCEArrowDetails lcl = new ESCCEArrowDetails();
            lcl.ArrowType = this.ArrowType;
            lcl.DirectionFlag = this.DirectionFlag;
            // Cloning the location instead of assigning it prevents the two arrows from sharing
            // point data.
            lcl.location = this.location.Clone();
            lcl.Angle = this.Angle;
            lcl.IncludedAngle = this.IncludedAngle;
            lcl.Height = this.Height;
            lcl.Width = this.Width;

            return lcl;
        }
        /// <summary>
        /// Converts the arrow to its native DRARINIXArrowDetails form, and the location is
        /// converted through the point's own Clone2.
        /// </summary>
        internal DRARINIXArrowDetails Clone2()
        {
            DRARINIXArrowDetails lcl = new DRARINIXArrowDetails();
            lcl.ArrowType = this.ArrowType;
            lcl.DirectionFlag = this.DirectionFlag;
            // Height and Width pass through unchanged. Only the location changes type, into a
            // native DRARINIX_Point with its own data.
            lcl.location = this.location.Clone2();
            lcl.Angle = this.Angle;
            lcl.IncludedAngle = this.IncludedAngle;
            lcl.Height = this.Height;
            lcl.Width = this.Width;

            return lcl;
        }
    }

}
