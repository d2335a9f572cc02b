/*
 * Holds one surface-roughness annotation in a form that can be passed to native code. It carries a
 * view plane, an anchor point, a direction, ten text blocks, leaders and tails, and keeps the
 * points, directions, leaders and tails in unmanaged memory from Marshal.AllocHGlobal. The
 * constructor, Clone, GetTransformed and Clone2 each allocate new buffers for their result and
 * copy element by element, so the pointer blocks of each result belong to that result alone.
 * Release frees those blocks after releasing the nested texts, leaders and tails, then resets the
 * fields. Because the struct is copied by value, plain assignment shares the pointers, so only one
 * of such copies should be released.
 */
using System;
using System.Linq.Expressions;
using System.Web.UI;
using System.Windows.Forms;
using UnifiedInterop;
using System.Runtime.InteropServices;
using Infragistics.Win.UltraWinTree;
using DRARINIX.MathUtil;

namespace DRARINIX.MelveTor
{
    /// <summary>
    /// No StructLayout attribute is given, so the C# default for structs, sequential layout,
    /// decides the field order in native memory; moving or inserting fields changes that layout.
    /// </summary>
    public struct ESCCEGenericPMIRoughness
    {
        /// <summary>
        /// Taken from the constructor's EntityType argument and reset to ESDATASUBTYPE.Not_Defined
        /// by Release.
        /// </summary>
        public ESDATASUBTYPE CCEPMI_PMIType;
        public ESDATASUBTYPE CCEPMI_Associated_EntityType;
        /// <summary>
        /// Copied unchanged by the constructor, every copy method and GetTransformed; Release sets
        /// it to 0.
        /// </summary>
        public int CCEPMI_Associated_EntityID;
        public int CCEPMI_IsRoughnessInverted;

        //---------------------------VIEW-------------------------
        public int CCEPMI_IsViewNormal;
        /// <summary>
        /// ByValArray with SizeConst 16 makes the marshaller place 16 doubles inline. When no plane
        /// is supplied, the code fills a 16-element identity: 1.0 at indexes 0, 5, 10 and 15 and
        /// zero elsewhere. A supplied array is copied at its own length.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public double[] CCEPMI_ViewPlane;

        //---------------------Roughness Geometry-----------------
        public DRARINIX_CALLOUT_POSITION CCEPMI_Roughness_AnchorPosition;
        /// <summary>
        /// Points to three doubles (x, y, z) in unmanaged memory owned by this value. It is null
        /// when no anchor was given, and Release frees it.
        /// </summary>
        public unsafe double* CCEPMI_Roughness_AnchorPoint;
        /// <summary>
        /// Same three-double unmanaged layout as the anchor. GetTransformed normalizes it but does
        /// not divide it by the unit factor.
        /// </summary>
        public unsafe double* CCEPMI_Roughness_Direction;

        public DRARINIX_ROUGHNESS_SYMBOL CCEPMI_Roughness_Symbol;

        /// <summary>
        /// The ten inline text blocks start here. Every method handles them one by one, in this
        /// same order, through the blocks' own constructor, Clone, Clone2, GetTransformed or
        /// Release.
        /// </summary>
        public ESCCEPMITextInLine CCEPMI_Roughness_Text_MaxLimit;
        public ESCCEPMITextInLine CCEPMI_Roughness_Text_MinLimit;
        public ESCCEPMITextInLine CCEPMI_Roughness_Text_MachiningAllowance;
        public ESCCEPMITextInLine CCEPMI_Roughness_Text_Treatment;
        public DRARINIX_ROUGHNESS_SURFACELAY_SYMBOL CCEPMI_Roughness_SurfaceLaySymbol;
        public ESCCEPMITextInLine CCEPMI_Roughness_SurfaceLay_TextUserDefined;
        public ESCCEPMITextInLine CCEPMI_Roughness_Text_Other;
        public ESCCEPMITextInLine CCEPMI_Roughness_Text_FirstCutoff;
        public ESCCEPMITextInLine CCEPMI_Roughness_Text_SecondCutoff;
        public ESCCEPMITextInLine CCEPMI_Roughness_Text_Roughness;

        public DRARINIX_LEADERTAIL_POSIOTION CCEPMI_LeaderPosition; // NONE, AUTO, LEFT, RIGHT, TOP, BOTTOM
        /// <summary>
        /// Number of entries at CCEPMI_Leader. It is stored as given even when no array is
        /// allocated, so code that reads leaders must check the pointer and not only the count.
        /// </summary>
        public int CCEPMI_NoLeader;
        /// <summary>
        /// Unmanaged array of CCEPMI_NoLeader ESCCELeader values. Each element has its own Release,
        /// which runs before the array block is freed.
        /// </summary>
        public unsafe ESCCELeader* CCEPMI_Leader;

        /// <summary>
        /// Number of entries at CCEPMI_Tail; like the leader count, it can be nonzero while the
        /// pointer is null.
        /// </summary>
        public int CCEPMI_NoTail;
        /// <summary>
        /// Unmanaged array of CCEPMI_NoTail ESCCETail values, released element by element before
        /// the block is freed.
        /// </summary>
        public unsafe ESCCETail* CCEPMI_Tail;

        /// <summary>
        /// Copies every input into storage owned by the new value: the view plane goes into a new
        /// managed array, and the anchor, direction, leaders and tails go into fresh AllocHGlobal
        /// blocks. Each text block is rebuilt from its count and string collection. The caller's
        /// pointers are only read, and this value does not take ownership of them.
        /// </summary>
        public unsafe ESCCEGenericPMIRoughness(      // Geometry of callout
                                        ESDATASUBTYPE EntityType,
                                        ESDATASUBTYPE AssEntityType,
                                        int EntityID,
                                        int IsInvertered,
                                        int IsViewnormal,
                                        double[] ViewPlane,

                                        DRARINIX_CALLOUT_POSITION AnchorPosition,
                                        double* AnchorPoint,
                                        double* RoughnessDirection,
                                        DRARINIX_ROUGHNESS_SYMBOL RoughnessSymbol,

                                        CCEPMITextInLine MaxLimit,
                                        CCEPMITextInLine MinLimit,
                                        CCEPMITextInLine MachiningAllowance,
                                        CCEPMITextInLine Treatment,
                                        DRARINIX_ROUGHNESS_SURFACELAY_SYMBOL SurfaceLaySymbol,
                                        CCEPMITextInLine SurfaceLayText,
                                        CCEPMITextInLine RoughnessOther,
                                        CCEPMITextInLine FirstCutoff,
                                        CCEPMITextInLine SecondCutoff,
                                        CCEPMITextInLine Roughness,

                                        DRARINIX_LEADERTAIL_POSIOTION LeaderPosition, // NONE, AUTO, LEFT, RIGHT, TOP, BOTTOM
                                        int NoLeader,
                                        DRARINIXLeader* LeaderCollection,

                                        int NoTail,
                                        DRARINIXTail* TailCollection )
        {
            CCEPMI_PMIType = EntityType;
            CCEPMI_Associated_EntityType = AssEntityType;
            CCEPMI_Associated_EntityID = EntityID;
            CCEPMI_IsRoughnessInverted = IsInvertered;
            CCEPMI_IsViewNormal = IsViewnormal;
            // A null plane gives the 16-value identity. A non-null plane is copied at whatever
            // length it has, even if that is not 16.
            if (ViewPlane != null)
            {
                CCEPMI_ViewPlane = new double[ViewPlane.Length];
                for (int i = 0; i < ViewPlane.Length; i++)
                {
                    CCEPMI_ViewPlane[i] = ViewPlane[i];
                }
            }
            else
            {
                CCEPMI_ViewPlane = new double[16];
                for (int i = 0; i < CCEPMI_ViewPlane.Length; i++)
                {
                    CCEPMI_ViewPlane[i] = (float)0.0;
                }

                CCEPMI_ViewPlane[0] = (float)1.0;
                CCEPMI_ViewPlane[5] = (float)1.0;
                CCEPMI_ViewPlane[10] = (float)1.0;
                CCEPMI_ViewPlane[15] = (float)1.0;
            }


            CCEPMI_Roughness_AnchorPosition = AnchorPosition;
            if (AnchorPoint != null)
            {
                // Marshal.SizeOf on the dereferenced double gives 8, so dim is 3 × 8 = 24 bytes.
                // Exactly three doubles are read from AnchorPoint, so the caller must supply at
                // least three.
                int dim = Marshal.SizeOf(*AnchorPoint) * 3;
                // AllocHGlobal does not zero the memory, but the loop below writes all three slots
                // before the block is used.
                CCEPMI_Roughness_AnchorPoint = (double*)Marshal.AllocHGlobal((Int32)dim).ToPointer();
                for (int i = 0; i < 3; i++)
                {
                    CCEPMI_Roughness_AnchorPoint[i] = AnchorPoint[i];
                }
            }
            else
                CCEPMI_Roughness_AnchorPoint = null;


            // Same pattern as the anchor: three doubles, 24 bytes, copied index by index; a null
            // source leaves the field null.
            if (RoughnessDirection != null)
            {
                int dim = Marshal.SizeOf(*RoughnessDirection) * 3;
                CCEPMI_Roughness_Direction = (double*)Marshal.AllocHGlobal((Int32)dim).ToPointer();
                for (int i = 0; i < 3; i++)
                {
                    CCEPMI_Roughness_Direction[i] = RoughnessDirection[i];
                }
            }
            else
                CCEPMI_Roughness_Direction = null;

            CCEPMI_Roughness_Symbol = RoughnessSymbol;

            // Each text field is built as a new ESCCEPMITextInLine from the argument's string
            // count and collection, not assigned from the argument.
            CCEPMI_Roughness_Text_MaxLimit = new ESCCEPMITextInLine(MaxLimit.CCEPMIText_NoString, MaxLimit.CCEPMIText_StringCollection);
            CCEPMI_Roughness_Text_MinLimit = new ESCCEPMITextInLine(MinLimit.CCEPMIText_NoString, MinLimit.CCEPMIText_StringCollection);
            CCEPMI_Roughness_Text_MachiningAllowance = new ESCCEPMITextInLine(MachiningAllowance.CCEPMIText_NoString, MachiningAllowance.CCEPMIText_StringCollection);
            CCEPMI_Roughness_Text_Treatment = new ESCCEPMITextInLine(Treatment.CCEPMIText_NoString, Treatment.CCEPMIText_StringCollection);
            CCEPMI_Roughness_SurfaceLaySymbol = SurfaceLaySymbol;
            CCEPMI_Roughness_SurfaceLay_TextUserDefined = new ESCCEPMITextInLine(SurfaceLayText.CCEPMIText_NoString, SurfaceLayText.CCEPMIText_StringCollection);
            CCEPMI_Roughness_Text_Other = new ESCCEPMITextInLine(RoughnessOther.CCEPMIText_NoString, RoughnessOther.CCEPMIText_StringCollection);
            CCEPMI_Roughness_Text_FirstCutoff = new ESCCEPMITextInLine(FirstCutoff.CCEPMIText_NoString, FirstCutoff.CCEPMIText_StringCollection);
            CCEPMI_Roughness_Text_SecondCutoff = new ESCCEPMITextInLine(SecondCutoff.CCEPMIText_NoString, SecondCutoff.CCEPMIText_StringCollection);
            CCEPMI_Roughness_Text_Roughness = new ESCCEPMITextInLine(Roughness.CCEPMIText_NoString, Roughness.CCEPMIText_StringCollection);

            CCEPMI_LeaderPosition = LeaderPosition;
            // The count is stored before the checks. A positive NoLeader with a null
            // LeaderCollection therefore leaves a nonzero count and a null pointer.
            CCEPMI_NoLeader = NoLeader;
            // A count of zero or below, or a null source, gives a null array and no allocation.
            if (CCEPMI_NoLeader > 0 && LeaderCollection != null)
            {
                // The byte count is the marshalled size of one source DRARINIXLeader times
                // NoLeader. For example, if one element marshals to 40 bytes, 3 leaders ask for
                // 120 bytes.
                int dim = Marshal.SizeOf(*LeaderCollection) * CCEPMI_NoLeader;
                CCEPMI_Leader = (ESCCELeader*)Marshal.AllocHGlobal((Int32)dim).ToPointer();
                for (int i = 0; i < CCEPMI_NoLeader; i++)
                {
                    // Each slot is built from the source leader's point count, point collection
                    // and arrow type. Uninitialized memory is overwritten whole by this
                    // assignment.
                    CCEPMI_Leader[i] = new ESCCELeader(LeaderCollection[i].DRARINIXLeader_NoPoints, LeaderCollection[i].DRARINIXLeader_PointCollection, LeaderCollection[i].DRARINIXLeader_ArrowType);
                }

            }
            else
                CCEPMI_Leader = null;

            CCEPMI_NoTail = NoTail;
            // Same rule as the leaders: the tail count is kept, and the array is allocated only
            // for a positive count with a non-null source.
            if (CCEPMI_NoTail > 0 && TailCollection != null)
            {
                int dim = Marshal.SizeOf(*TailCollection) * CCEPMI_NoTail;
                CCEPMI_Tail = (ESCCETail*)Marshal.AllocHGlobal((Int32)dim).ToPointer();
                for (int i = 0; i < CCEPMI_NoTail; i++)
                {
                    // Each tail is built from the source tail's type, direction, point count and
                    // point collection, in the order the ESCCETail constructor takes them.
                    CCEPMI_Tail[i] = new ESCCETail(TailCollection[i].DRARINIXTail_Type, TailCollection[i].DRARINIXTail_Direction, TailCollection[i].DRARINIXTail_NoPoints, TailCollection[i].DRARINIXTail_PointCollection);
                }
            }
            else
            {
                CCEPMI_Tail = null;
            }
        }

        /// <summary>
        /// Frees the unmanaged memory this value owns and resets the fields to neutral values.
        /// Because this is a struct, call it on the stored variable itself: a call on a copy frees
        /// the shared blocks but leaves the original's pointers non-null. Afterwards the pointer
        /// fields are null and the counts are zero, so a second call on the same variable frees
        /// none of these blocks again.
        /// </summary>
        internal unsafe void Release()
        {
            int i = 0;
            CCEPMI_PMIType = ESDATASUBTYPE.Not_Defined;
            CCEPMI_Associated_EntityType = ESDATASUBTYPE.Not_Defined;

            CCEPMI_Associated_EntityID = 0;
            CCEPMI_IsRoughnessInverted = 0;

            //---------------------------VIEW-------------------------
            CCEPMI_IsViewNormal = 0;
            // The view plane is a managed array, so dropping the reference is enough; no
            // FreeHGlobal is needed.
            CCEPMI_ViewPlane = null;

            //---------------------Roughness Geometry-----------------
            CCEPMI_Roughness_AnchorPosition = DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_LEFTMIDDLE;
            // Each pointer is freed only when non-null and then nulled, which keeps the address
            // from being freed twice through this variable.
            if (CCEPMI_Roughness_AnchorPoint != null)
            {
                Marshal.FreeHGlobal((IntPtr)CCEPMI_Roughness_AnchorPoint);
                CCEPMI_Roughness_AnchorPoint = null;
            }
            if (CCEPMI_Roughness_Direction != null)
            {
                Marshal.FreeHGlobal((IntPtr)CCEPMI_Roughness_Direction);
                CCEPMI_Roughness_Direction = null;
            }
            
            CCEPMI_Roughness_Symbol = DRARINIX_ROUGHNESS_SYMBOL.DRARINIX_ROUGHNESS_NONE;

            // The text blocks are released without any check, so each must be valid to release,
            // including a default-initialized one.
            CCEPMI_Roughness_Text_MaxLimit.Release();
            CCEPMI_Roughness_Text_MinLimit.Release();
            CCEPMI_Roughness_Text_MachiningAllowance.Release();
            CCEPMI_Roughness_Text_Treatment.Release();
            CCEPMI_Roughness_SurfaceLaySymbol = DRARINIX_ROUGHNESS_SURFACELAY_SYMBOL.DRARINIX_ROUGHNESS_SURFACELAY_NONE;
            CCEPMI_Roughness_SurfaceLay_TextUserDefined.Release();
            CCEPMI_Roughness_Text_Other.Release();
            CCEPMI_Roughness_Text_FirstCutoff.Release();
            CCEPMI_Roughness_Text_SecondCutoff.Release();
            CCEPMI_Roughness_Text_Roughness.Release();

            CCEPMI_LeaderPosition = DRARINIX_LEADERTAIL_POSIOTION.CCELEADERTAIL_NONE;
            // The elements are released before FreeHGlobal because they live in the block being
            // freed. CCEPMI_NoLeader gives the element count, so it must still match the
            // allocation at this point.
            if (CCEPMI_Leader != null)
            {
                for (i = 0; i < CCEPMI_NoLeader; i++)
                    CCEPMI_Leader[i].Release();
                Marshal.FreeHGlobal((IntPtr)CCEPMI_Leader);
            }

            // Pointer and count are cleared outside the null check, so a count left without an
            // array is also reset.
            CCEPMI_Leader = null;
            CCEPMI_NoLeader = 0;

            // Same order as the leaders: release each tail, then free the array block.
            if (CCEPMI_Tail != null)
            {
                for (i = 0; i < CCEPMI_NoTail; i++)
                    CCEPMI_Tail[i].Release();
                Marshal.FreeHGlobal((IntPtr)CCEPMI_Tail);
            }

            CCEPMI_Tail = null;
            CCEPMI_NoTail = 0;
        }
        /// <summary>
        /// Builds a new value with new buffers and leaves this value unchanged. MatrixValue is
        /// applied only to the view plane, through the plane's matrix form. The anchor, direction,
        /// texts, leaders and tails go through TransMatrix, the identity built below, after any
        /// length division by UnitConversion. A UnitConversion of zero is not rejected; double
        /// division then gives infinity or NaN, not an exception.
        /// </summary>
        public unsafe ESCCEGenericPMIRoughness GetTransformed(double[,] MatrixValue, double UnitConversion)
        {
            int i = 0;
            ESCCEGenericPMIRoughness Temp = new ESCCEGenericPMIRoughness();
            Temp.CCEPMI_PMIType = CCEPMI_PMIType;
            Temp.CCEPMI_Associated_EntityType = CCEPMI_Associated_EntityType;
            Temp.CCEPMI_Associated_EntityID = CCEPMI_Associated_EntityID;
            Temp.CCEPMI_IsRoughnessInverted = CCEPMI_IsRoughnessInverted;
            Temp.CCEPMI_IsViewNormal = CCEPMI_IsViewNormal;

            if (CCEPMI_ViewPlane != null)
            {
                Temp.CCEPMI_ViewPlane = new double[CCEPMI_ViewPlane.Length];
                for (i = 0; i < CCEPMI_ViewPlane.Length; i++)
                {
                    Temp.CCEPMI_ViewPlane[i] = CCEPMI_ViewPlane[i];
                }
                // Elements 3, 7 and 11 are divided by the unit factor and the rest are copied
                // unchanged. For example, 50.8 at index 3 with UnitConversion 25.4 becomes 2.0.
                // Read four values per row, these are the last entries of the first three rows.
                Temp.CCEPMI_ViewPlane[3] /= UnitConversion;
                Temp.CCEPMI_ViewPlane[7] /= UnitConversion;
                Temp.CCEPMI_ViewPlane[11] /= UnitConversion;
            }
            else
            {
                // A null plane becomes the identity before the product, so the matrix step below
                // always has 16 values to work with; this identity is not scaled.
                Temp.CCEPMI_ViewPlane = new double[16];
                for (int ViewIndex = 0; ViewIndex < Temp.CCEPMI_ViewPlane.Length; ViewIndex++)
                {
                    Temp.CCEPMI_ViewPlane[ViewIndex] = (float)0.0;
                }

                Temp.CCEPMI_ViewPlane[0] = (float)1.0;
                Temp.CCEPMI_ViewPlane[5] = (float)1.0;
                Temp.CCEPMI_ViewPlane[10] = (float)1.0;
                Temp.CCEPMI_ViewPlane[15] = (float)1.0;
            }
            double[,] Matrix1 = new double[4, 4];
            // The plane is turned into a 4×4 matrix, multiplied with MatrixValue as the left
            // operand, and written back into Temp's plane. Swapping the operands would change the
            // result, because matrix products do not commute.
            Matrix4X4.CreateTransformationMatrix(Temp.CCEPMI_ViewPlane, ref Matrix1);
            double[,] NewMatrix1 = new double[4, 4];
            Matrix4X4.Product(MatrixValue, Matrix1, ref NewMatrix1);
            Matrix4X4.GetTransformationMatrixValue(NewMatrix1, ref Temp.CCEPMI_ViewPlane);


            // TransMatrix is the 4×4 identity, with 1 where j equals k and 0 elsewhere. It is the
            // matrix given to every anchor, direction, text, leader and tail transform below.
            double[,] TransMatrix = new double[4, 4];
            for (int j = 0; j < 4; j++)
            {
                for (int k = 0; k < 4; k++)
                    TransMatrix[j, k] = (float)(j == k ? 1 : 0);
            }

            Temp.CCEPMI_Roughness_AnchorPosition = this.CCEPMI_Roughness_AnchorPosition;
            if (CCEPMI_Roughness_AnchorPoint != null)
            {
                // The anchor is divided by UnitConversion before it is transformed. For example,
                // (254, 0, 50.8) with 25.4 becomes (10, 0, 2), and the identity transform leaves
                // it there.
                int dim = Marshal.SizeOf(*CCEPMI_Roughness_AnchorPoint) * 3;
                Temp.CCEPMI_Roughness_AnchorPoint = (double*)Marshal.AllocHGlobal(dim).ToPointer();

                (*Temp.CCEPMI_Roughness_AnchorPoint) = (*CCEPMI_Roughness_AnchorPoint) / UnitConversion;
                Temp.CCEPMI_Roughness_AnchorPoint[1] = CCEPMI_Roughness_AnchorPoint[1] / UnitConversion;
                Temp.CCEPMI_Roughness_AnchorPoint[2] = CCEPMI_Roughness_AnchorPoint[2] / UnitConversion;
                if (Temp.CCEPMI_Roughness_AnchorPoint != null)
                {
                    double[] TempPoint = new double[3];
                    TempPoint[0] = (*Temp.CCEPMI_Roughness_AnchorPoint);
                    TempPoint[1] = (Temp.CCEPMI_Roughness_AnchorPoint)[1];
                    TempPoint[2] = (Temp.CCEPMI_Roughness_AnchorPoint)[2];
                    // If TransformPoint returns null, the divided coordinates written above stay
                    // as they are.
                    TempPoint = Matrix4X4.TransformPoint(TransMatrix, TempPoint);
                    if (TempPoint != null)
                    {
                        (*Temp.CCEPMI_Roughness_AnchorPoint) = TempPoint[0];
                        (Temp.CCEPMI_Roughness_AnchorPoint)[1] = TempPoint[1];
                        (Temp.CCEPMI_Roughness_AnchorPoint)[2] = TempPoint[2];
                    }
                    TempPoint = null;
                }
            }
            else
                Temp.CCEPMI_Roughness_AnchorPoint = null;

            if (CCEPMI_Roughness_Direction != null)
            {
                // The direction is copied without unit division. After Vector3DTran the result
                // goes through Vector.Normalize and is written back, and no null check is made on
                // the returned array.
                int dim = Marshal.SizeOf(*CCEPMI_Roughness_Direction) * 3;
                Temp.CCEPMI_Roughness_Direction = (double*)Marshal.AllocHGlobal(dim).ToPointer();
                (*Temp.CCEPMI_Roughness_Direction) = (*CCEPMI_Roughness_Direction);
                Temp.CCEPMI_Roughness_Direction[1] = CCEPMI_Roughness_Direction[1];
                Temp.CCEPMI_Roughness_Direction[2] = CCEPMI_Roughness_Direction[2];
                if (Temp.CCEPMI_Roughness_Direction != null)
                {
                    double[] TempPoint = new double[3];
                    TempPoint[0] = (*Temp.CCEPMI_Roughness_Direction);
                    TempPoint[1] = (Temp.CCEPMI_Roughness_Direction)[1];
                    TempPoint[2] = (Temp.CCEPMI_Roughness_Direction)[2];
                    TempPoint = VectorMath.Vector3DTran(TransMatrix, TempPoint);
                    Vector.Normalize(ref TempPoint);
                    (*Temp.CCEPMI_Roughness_Direction) = TempPoint[0];
                    (Temp.CCEPMI_Roughness_Direction)[1] = TempPoint[1];
                    (Temp.CCEPMI_Roughness_Direction)[2] = TempPoint[2];
                    TempPoint = null;
                }
            }
            else
                Temp.CCEPMI_Roughness_Direction = null;



            Temp.CCEPMI_Roughness_Symbol = CCEPMI_Roughness_Symbol;
            // Each text block gets its own transformed copy with the same identity matrix and unit
            // factor.
            Temp.CCEPMI_Roughness_Text_MaxLimit = CCEPMI_Roughness_Text_MaxLimit.GetTransformed(TransMatrix, UnitConversion);
            Temp.CCEPMI_Roughness_Text_MinLimit = this.CCEPMI_Roughness_Text_MinLimit.GetTransformed(TransMatrix, UnitConversion);
            Temp.CCEPMI_Roughness_Text_MachiningAllowance = this.CCEPMI_Roughness_Text_MachiningAllowance.GetTransformed(TransMatrix, UnitConversion);
            Temp.CCEPMI_Roughness_Text_Treatment = this.CCEPMI_Roughness_Text_Treatment.GetTransformed(TransMatrix, UnitConversion);
            Temp.CCEPMI_Roughness_SurfaceLaySymbol = this.CCEPMI_Roughness_SurfaceLaySymbol;
            Temp.CCEPMI_Roughness_SurfaceLay_TextUserDefined = this.CCEPMI_Roughness_SurfaceLay_TextUserDefined.GetTransformed(TransMatrix, UnitConversion);
            Temp.CCEPMI_Roughness_Text_Other = this.CCEPMI_Roughness_Text_Other.GetTransformed(TransMatrix, UnitConversion);
            Temp.CCEPMI_Roughness_Text_FirstCutoff = this.CCEPMI_Roughness_Text_FirstCutoff.GetTransformed(TransMatrix, UnitConversion);
            Temp.CCEPMI_Roughness_Text_SecondCutoff = this.CCEPMI_Roughness_Text_SecondCutoff.GetTransformed(TransMatrix, UnitConversion);
            Temp.CCEPMI_Roughness_Text_Roughness = this.CCEPMI_Roughness_Text_Roughness.GetTransformed(TransMatrix, UnitConversion);

            Temp.CCEPMI_LeaderPosition = this.CCEPMI_LeaderPosition;
            Temp.CCEPMI_NoLeader = this.CCEPMI_NoLeader;
            // The count is copied first. A nonzero count with a null source array yields a null
            // array in the result while the count stays nonzero.
            if (Temp.CCEPMI_NoLeader != 0 && CCEPMI_Leader != null)
            {
                int dim = Marshal.SizeOf(*CCEPMI_Leader) * Temp.CCEPMI_NoLeader;
                Temp.CCEPMI_Leader = (ESCCELeader*)Marshal.AllocHGlobal(dim).ToPointer();
                for (int idxLeader = 0; idxLeader < Temp.CCEPMI_NoLeader; idxLeader++)
                {
                    // Each leader's GetTransformed result is stored straight into the new block,
                    // so the result owns what that call returns.
                    Temp.CCEPMI_Leader[idxLeader] = CCEPMI_Leader[idxLeader].GetTransformed(TransMatrix, UnitConversion);
                }
            }
            else
            {
                Temp.CCEPMI_Leader = null;
            }

            Temp.CCEPMI_NoTail = this.CCEPMI_NoTail;
            // Tails follow the leader pattern: count copied, array allocated only when the count
            // is nonzero and the source exists.
            if (Temp.CCEPMI_NoTail != 0 && CCEPMI_Tail != null)
            {
                int dim = Marshal.SizeOf(*CCEPMI_Tail) * Temp.CCEPMI_NoTail;
                Temp.CCEPMI_Tail = (ESCCETail *)Marshal.AllocHGlobal(dim).ToPointer();
                for (int idxTail = 0; idxTail < Temp.CCEPMI_NoTail; idxTail++)
                {
                    Temp.CCEPMI_Tail[idxTail] = CCEPMI_Tail[idxTail].GetTransformed(TransMatrix, UnitConversion);
                }
            }
            else
            {
                Temp.CCEPMI_Tail = null;
            }

            return Temp;
        }
        /// <summary>
        /// Makes a copy whose anchor, direction, leader array and tail array are new allocations,
        /// and whose texts, leaders and tails come from their own Clone. A null view plane becomes
        /// the 16-value identity in the copy, so the copy can differ from the source there.
        /// </summary>
        public unsafe ESCCEGenericPMIRoughness Clone()
        {
			int i = 0;
			ESCCEGenericPMIRoughness TempItem = new ESCCEGenericPMIRoughness();
			TempItem.CCEPMI_PMIType = CCEPMI_PMIType;
			TempItem.CCEPMI_Associated_EntityType = CCEPMI_Associated_EntityType;
			TempItem.CCEPMI_Associated_EntityID = CCEPMI_Associated_EntityID;
			TempItem.CCEPMI_IsRoughnessInverted = CCEPMI_IsRoughnessInverted;

			//---------------------------VIEW-------------------------
			TempItem.CCEPMI_IsViewNormal = CCEPMI_IsViewNormal;
			// A supplied plane is copied at its own length, which keeps a plane that is not 16
			// long at that length.
			if (CCEPMI_ViewPlane != null)
			{
				TempItem.CCEPMI_ViewPlane = new double[CCEPMI_ViewPlane.Length];
				for (i = 0; i < CCEPMI_ViewPlane.Length; i++)
				{
					TempItem.CCEPMI_ViewPlane[i] = CCEPMI_ViewPlane[i];
				}
			}
			else
			{
				TempItem.CCEPMI_ViewPlane = new double[16];
				for (int ViewIndex = 0; ViewIndex < TempItem.CCEPMI_ViewPlane.Length; ViewIndex++)
				{
					TempItem.CCEPMI_ViewPlane[ViewIndex] = (float)0.0;
				}

				TempItem.CCEPMI_ViewPlane[0] = (float)1.0;
				TempItem.CCEPMI_ViewPlane[5] = (float)1.0;
				TempItem.CCEPMI_ViewPlane[10] = (float)1.0;
				TempItem.CCEPMI_ViewPlane[15] = (float)1.0;
			}

			//---------------------Roughness Geometry-----------------
			TempItem.CCEPMI_Roughness_AnchorPosition = CCEPMI_Roughness_AnchorPosition;

			// Three doubles are copied into a new 24-byte block, so the copy and the source can be
			// released separately.
			if (CCEPMI_Roughness_AnchorPoint != null)
			{
				int dim = Marshal.SizeOf(*CCEPMI_Roughness_AnchorPoint) * 3;
				TempItem.CCEPMI_Roughness_AnchorPoint = (double*)Marshal.AllocHGlobal((Int32)dim).ToPointer();
				for (i = 0; i < 3; i++)
				{
					TempItem.CCEPMI_Roughness_AnchorPoint[i] = CCEPMI_Roughness_AnchorPoint[i];
				}
			}
			else
				TempItem.CCEPMI_Roughness_AnchorPoint = null;

			// Copied index by index into a new block, with the same three-double layout as the
			// anchor.
			if (CCEPMI_Roughness_Direction != null)
			{
				int dim = Marshal.SizeOf(*CCEPMI_Roughness_Direction) * 3;
				TempItem.CCEPMI_Roughness_Direction = (double*)Marshal.AllocHGlobal((Int32)dim).ToPointer();
				(*TempItem.CCEPMI_Roughness_Direction) = (*CCEPMI_Roughness_Direction);
				TempItem.CCEPMI_Roughness_Direction[1] = CCEPMI_Roughness_Direction[1];
				TempItem.CCEPMI_Roughness_Direction[2] = CCEPMI_Roughness_Direction[2];
			}
			else
				TempItem.CCEPMI_Roughness_Direction = null;

			TempItem.CCEPMI_Roughness_Symbol = CCEPMI_Roughness_Symbol;

			TempItem.CCEPMI_Roughness_Text_MaxLimit = CCEPMI_Roughness_Text_MaxLimit.Clone();
			TempItem.CCEPMI_Roughness_Text_MinLimit = CCEPMI_Roughness_Text_MinLimit.Clone();
			TempItem.CCEPMI_Roughness_Text_MachiningAllowance = CCEPMI_Roughness_Text_MachiningAllowance.Clone();
			TempItem.CCEPMI_Roughness_Text_Treatment = CCEPMI_Roughness_Text_Treatment.Clone();
			TempItem.CCEPMI_Roughness_SurfaceLaySymbol = CCEPMI_Roughness_SurfaceLaySymbol;
			TempItem.CCEPMI_Roughness_SurfaceLay_TextUserDefined = CCEPMI_Roughness_SurfaceLay_TextUserDefined.Clone();
			TempItem.CCEPMI_Roughness_Text_Other = CCEPMI_Roughness_Text_Other.Clone();
			TempItem.CCEPMI_Roughness_Text_FirstCutoff = CCEPMI_Roughness_Text_FirstCutoff.Clone();
			TempItem.CCEPMI_Roughness_Text_SecondCutoff = CCEPMI_Roughness_Text_SecondCutoff.Clone();
			TempItem.CCEPMI_Roughness_Text_Roughness = CCEPMI_Roughness_Text_Roughness.Clone();

			TempItem.CCEPMI_LeaderPosition = CCEPMI_LeaderPosition;
			TempItem.CCEPMI_NoLeader = CCEPMI_NoLeader;
			// The count is copied even when the source array is null, which matches the
			// constructor's handling.
			if (TempItem.CCEPMI_NoLeader != 0 && CCEPMI_Leader != null)
			{
				int dim = Marshal.SizeOf(*CCEPMI_Leader) * TempItem.CCEPMI_NoLeader;
				TempItem.CCEPMI_Leader = (ESCCELeader*)Marshal.AllocHGlobal((Int32)dim).ToPointer();
				for (int i2 = 0; i2 < TempItem.CCEPMI_NoLeader; i2++)
				{
					// Each leader is copied through its own Clone into the new block, not by raw
					// memory copy.
					TempItem.CCEPMI_Leader[i2] = CCEPMI_Leader[i2].Clone();
				}
			}
			else
			{
					TempItem.CCEPMI_Leader = null;
			}

			TempItem.CCEPMI_NoTail = CCEPMI_NoTail;
			if (TempItem.CCEPMI_NoTail != 0 && CCEPMI_Tail != null)
			{
				int dim = Marshal.SizeOf(*CCEPMI_Tail) * TempItem.CCEPMI_NoTail;
				TempItem.CCEPMI_Tail = (ESCCETail*)Marshal.AllocHGlobal((Int32)dim).ToPointer();

				for (int i3 = 0; i3 < TempItem.CCEPMI_NoTail; i3++)
				{
					// Tails are copied through their own Clone, after the block was sized from one
					// source ESCCETail times the count.
					TempItem.CCEPMI_Tail[i3] = CCEPMI_Tail[i3].Clone();
				}
			}
			else
			{
				TempItem.CCEPMI_Tail = null;
			}
            return TempItem;
        }
        /// <summary>
        /// Converts this struct into the DRARINIXGenericPMIRoughness form with newly allocated
        /// native storage. The view plane, anchor and direction are copied; the texts, leaders and
        /// tails go through their own Clone2.
        /// </summary>
        public unsafe DRARINIXGenericPMIRoughness Clone2()
        {
            int i = 0;
            DRARINIXGenericPMIRoughness TempItem = new DRARINIXGenericPMIRoughness();
            TempItem.CCEPMI_PMIType = CCEPMI_PMIType;
            TempItem.CCEPMI_Associated_EntityType = CCEPMI_Associated_EntityType;
            TempItem.CCEPMI_Associated_EntityID = CCEPMI_Associated_EntityID;
            TempItem.CCEPMI_IsRoughnessInverted = CCEPMI_IsRoughnessInverted;

            //---------------------------VIEW-------------------------
            TempItem.CCEPMI_IsViewNormal = CCEPMI_IsViewNormal;
            // Same view-plane rule as Clone: a copy at the source length, or the 16-value identity
            // when the source is null.
            if (CCEPMI_ViewPlane != null)
            {
                TempItem.CCEPMI_ViewPlane = new double[CCEPMI_ViewPlane.Length];
                for (i = 0; i < CCEPMI_ViewPlane.Length; i++)
                {
                    TempItem.CCEPMI_ViewPlane[i] = CCEPMI_ViewPlane[i];
                }
            }
            else
            {
                TempItem.CCEPMI_ViewPlane = new double[16];
                for (int ViewIndex = 0; ViewIndex < TempItem.CCEPMI_ViewPlane.Length; ViewIndex++)
                {
                    TempItem.CCEPMI_ViewPlane[ViewIndex] = (float)0.0;
                }

                TempItem.CCEPMI_ViewPlane[0] = (float)1.0;
                TempItem.CCEPMI_ViewPlane[5] = (float)1.0;
                TempItem.CCEPMI_ViewPlane[10] = (float)1.0;
                TempItem.CCEPMI_ViewPlane[15] = (float)1.0;
            }

            //---------------------Roughness Geometry-----------------
            TempItem.CCEPMI_Roughness_AnchorPosition = CCEPMI_Roughness_AnchorPosition;

            // The anchor and direction get new unmanaged blocks here as in Clone, so the DRARINIX
            // value does not share them with this struct.
            if (CCEPMI_Roughness_AnchorPoint != null)
            {
                int dim = Marshal.SizeOf(*CCEPMI_Roughness_AnchorPoint) * 3;
                TempItem.CCEPMI_Roughness_AnchorPoint = (double*)Marshal.AllocHGlobal((Int32)dim).ToPointer();
                for (i = 0; i < 3; i++)
                {
                    TempItem.CCEPMI_Roughness_AnchorPoint[i] = CCEPMI_Roughness_AnchorPoint[i];
                }
            }
            else
                TempItem.CCEPMI_Roughness_AnchorPoint = null;

            if (CCEPMI_Roughness_Direction != null)
            {
                int dim = Marshal.SizeOf(*CCEPMI_Roughness_Direction) * 3;
                TempItem.CCEPMI_Roughness_Direction = (double*)Marshal.AllocHGlobal((Int32)dim).ToPointer();
                (*TempItem.CCEPMI_Roughness_Direction) = (*CCEPMI_Roughness_Direction);
                TempItem.CCEPMI_Roughness_Direction[1] = CCEPMI_Roughness_Direction[1];
                TempItem.CCEPMI_Roughness_Direction[2] = CCEPMI_Roughness_Direction[2];
            }
            else
                TempItem.CCEPMI_Roughness_Direction = null;

            TempItem.CCEPMI_Roughness_Symbol = CCEPMI_Roughness_Symbol;

            // Each text is converted to its DRARINIX form through Clone2.
            TempItem.CCEPMI_Roughness_Text_MaxLimit = CCEPMI_Roughness_Text_MaxLimit.Clone2();
            TempItem.CCEPMI_Roughness_Text_MinLimit = CCEPMI_Roughness_Text_MinLimit.Clone2();
            TempItem.CCEPMI_Roughness_Text_MachiningAllowance = CCEPMI_Roughness_Text_MachiningAllowance.Clone2();
            TempItem.CCEPMI_Roughness_Text_Treatment = CCEPMI_Roughness_Text_Treatment.Clone2();
            TempItem.CCEPMI_Roughness_SurfaceLaySymbol = CCEPMI_Roughness_SurfaceLaySymbol;
            TempItem.CCEPMI_Roughness_SurfaceLay_TextUserDefined = CCEPMI_Roughness_SurfaceLay_TextUserDefined.Clone2();
            TempItem.CCEPMI_Roughness_Text_Other = CCEPMI_Roughness_Text_Other.Clone2();
            TempItem.CCEPMI_Roughness_Text_FirstCutoff = CCEPMI_Roughness_Text_FirstCutoff.Clone2();
            TempItem.CCEPMI_Roughness_Text_SecondCutoff = CCEPMI_Roughness_Text_SecondCutoff.Clone2();
            TempItem.CCEPMI_Roughness_Text_Roughness = CCEPMI_Roughness_Text_Roughness.Clone2();

            TempItem.CCEPMI_LeaderPosition = CCEPMI_LeaderPosition;
            TempItem.CCEPMI_NoLeader = CCEPMI_NoLeader;
            // Leaders are converted only when the count is nonzero and the source array exists;
            // otherwise the result's leader pointer is null while the count is still copied.
            if (TempItem.CCEPMI_NoLeader != 0 && CCEPMI_Leader != null)
            {
                // The byte size is taken from the source element times the count. Elements are
                // written through the DRARINIXLeader pointer.
                int dim = Marshal.SizeOf(*CCEPMI_Leader) * TempItem.CCEPMI_NoLeader;
                TempItem.CCEPMI_Leader = (DRARINIXLeader*)Marshal.AllocHGlobal((Int32)dim).ToPointer();
                for (int i2 = 0; i2 < TempItem.CCEPMI_NoLeader; i2++)
                {
                    TempItem.CCEPMI_Leader[i2] = CCEPMI_Leader[i2].Clone2();
                }
            }
            else
            {
                TempItem.CCEPMI_Leader = null;
            }

            TempItem.CCEPMI_NoTail = CCEPMI_NoTail;
            if (TempItem.CCEPMI_NoTail != 0 && CCEPMI_Tail != null)
            {
                int dim = Marshal.SizeOf(*CCEPMI_Tail) * TempItem.CCEPMI_NoTail;
                // As with the leaders, the byte size comes from one source ESCCETail times the
                // count, and the block is filled with the DRARINIXTail values returned by each
                // tail's Clone2.
                TempItem.CCEPMI_Tail = (DRARINIXTail*)Marshal.AllocHGlobal((Int32)dim).ToPointer();

                for (int i3 = 0; i3 < TempItem.CCEPMI_NoTail; i3++)
                {
                    TempItem.CCEPMI_Tail[i3] = CCEPMI_Tail[i3].Clone2();
                }
            }
            else
            {
                TempItem.CCEPMI_Tail = null;
            }

            // This method frees nothing: this struct keeps its own buffers, and the returned value
            // holds separate new ones.
            return TempItem;
        }
    }
}
