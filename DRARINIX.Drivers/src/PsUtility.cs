/*
 * Static helpers wrap Parasolid PK calls so callers can pass plain int tags instead of typed
 * kernel handles. The partition helpers create, select, test and delete partitions, and move
 * bodies between them. Partition marks record the state of the current partition and roll it back.
 * Edge and face helpers query entity classes, curves, surfaces, loops and neighbouring faces. They
 * copy kernel-allocated tag arrays into managed lists and release those arrays with MEMORY.free.
 * On a kernel error the methods throw a bare Exception, return false, -1 or a null tag, or catch
 * the exception, call SESSION.tidy and return a default.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PLMComponents.Parasolid;
using PLMComponents.Parasolid.PK_.Unsafe;
using DRARINIX.MathUtil;
using System.Windows.Forms;
using DRARINIX.LorlaLio;
using System.Web;

namespace DRARINIX.Drivers
{
    public static partial class PsUtility
    {
        #region Global Variables

        /// <summary>
        /// Being static, one dialog reference is shared by every caller in the process; internal
        /// visibility lets other classes in the assembly set or read it.
        /// </summary>
        internal static DRARINIXProgressDialog m_pProgress;

        #endregion

        #region Partitions
        /// <summary>
        /// Checks if the passed partitionID is valid
        /// </summary>
        /// <param name="Partition">PartitionID</param>
        /// <returns>true if its valid, false otherwise</returns>
        unsafe public static bool IsValidPartition(int Partition)
        {
            // Tag zero is the kernel's null tag, so it is rejected before any kernel call is made.
            if (Partition == 0)
            {
                return false;
            }
            // The error code of PARTITION.is is not checked, so the false starting value makes a
            // failed call read as "not a partition".
            LOGICAL_t lIsPart = LOGICAL_t.@false;
            PARTITION.@is(Partition, &lIsPart);
            if (lIsPart == LOGICAL_t.@false)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Despite the name, this creates a new empty partition on every call and hands back its
        /// tag; SetPartition is the call that selects a partition by tag.
        /// </summary>
        unsafe public static void GetPartition(ref int partitionID)
        {
            PARTITION_t psPartition;
            // Failure throws an Exception with no message, so the kernel's error code is not
            // passed on to the caller.
            if (PARTITION.create_empty(&psPartition) != ERROR.code_t.no_errors)
            {
                throw new Exception();
            }
            partitionID = (int)psPartition;
        }
        public static void SetPartition(int partitionID)
        {
            // Setting the current partition decides which partition later kernel operations, such
            // as CreatePMark here, work against.
            if (PARTITION.set_current((PARTITION_t)partitionID) != ERROR.code_t.no_errors)
            {
                throw new Exception();
            }
        }
        unsafe public static void DeletePartition(int partitionID)
        {
            // Constructing the options with true fills in the kernel defaults. delete_non_empty is
            // then switched on so a partition that still holds bodies is removed together with
            // them rather than refused.
            PARTITION.delete_o_t psDelOptns = new PARTITION.delete_o_t(true);
            psDelOptns.delete_non_empty = LOGICAL_t.@true;
            if (PARTITION.delete((PARTITION_t)partitionID, &psDelOptns) != ERROR.code_t.no_errors)
            {
                throw new Exception();
            }
        }
        public static void ChangePartition(int oldPartition, int newPartition)
        {
            // The first argument is cast to BODY_t, so callers must pass a body tag here even
            // though the parameter is named oldPartition; that body is moved into newPartition.
            if (BODY.change_partition((BODY_t)oldPartition, (PARTITION_t)newPartition) != ERROR.code_t.no_errors)
            {
                throw new Exception();
            }
        }

        /// <summary>
        /// Gets the Current Partition
        /// </summary>
        unsafe public static void GetSesCurntPartition(ref int CurntPartion)
        {
            PARTITION_t psCurPartition;
            // The returned error code is ignored, so the ref value is only meaningful when the
            // session query succeeds.
            SESSION.ask_curr_partition(&psCurPartition);
            CurntPartion = psCurPartition.Value;
        }

        /// <summary>
        /// Moves each listed body in turn. Zero tags are skipped, so {12, 0, 15} moves bodies 12
        /// and 15. Any failed move throws from ChangePartition and leaves the bodies before it
        /// already moved.
        /// </summary>
        public static void MoveBodyToPartition(int iPartition, int[] ia_SectionedBody)
        {
            if (ia_SectionedBody != null)
            {
                // For this one-dimensional array GetLength(0) equals Length.
                for (int i = 0; i < ia_SectionedBody.GetLength(0); i++)
                {
                    if (ia_SectionedBody[i] == 0)
                        continue;
                    ChangePartition(ia_SectionedBody[i], iPartition);
                }
            }
        }
        #endregion

        #region Partition Marks
        /// <summary>
        /// The mark is taken in whatever partition is current for the session. On failure false is
        /// returned and NewPMark keeps its old value.
        /// </summary>
        unsafe public static bool CreatePMark(ref int NewPMark)
        {
            int curntPart = 0;
            GetSesCurntPartition(ref curntPart);
            PMARK_t psPMark;
            if (PARTITION.make_pmark(new PARTITION_t(curntPart), &psPMark) != ERROR.code_t.no_errors)
            {
                return false;
            }
            NewPMark = psPMark.Value;
            return true;
        }
        unsafe public static bool DeletePMark(int PMark)
        {
            // PMARK.delete takes a count and an array pointer, so the address of this single local
            // serves as a one-element array.
            PMARK_t psPMark = new PMARK_t(PMark);
            int nIsAffected = 0;
            PMARK_t* pzPMarkAffected;

            // Deletion counts as failed both on a kernel error and when the kernel reports that
            // other pmarks were affected by removing this one.
            if (PMARK.delete(1, &psPMark, &nIsAffected,
            &pzPMarkAffected) != ERROR.code_t.no_errors
                  || nIsAffected > 0)
            {
                // The array of affected pmarks is allocated by the kernel and released here before
                // returning false.
                MEMORY.free(pzPMarkAffected);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Rolls the partition back or forward to the state recorded at pMark; returns false on any
        /// kernel error.
        /// </summary>
        unsafe public static bool GotoPmark(int pMark)
        {
            int nFaceModified, nEdgeModified, nVertexModified;

            // Null output arrays ask the kernel for counts only. The counts of modified faces,
            // edges and vertices are then discarded.
            if (PMARK.@goto(new PMARK_t(pMark), &nFaceModified, null,
            &nEdgeModified, null, &nVertexModified, null) != ERROR.code_t.no_errors)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region Edges
        /// <summary>
        /// Sets the session precision used by the kernel, despite sitting in the edge region; a
        /// rejected value throws a bare Exception.
        /// </summary>
        public static void SetTolerance(double Tolerance)
        {
            if (SESSION.set_precision(Tolerance) != ERROR.code_t.no_errors)
            {
                throw new Exception();
            }
        }
        /// <summary>
        /// Returns the class of the edge's curve. CLASS_t.CURVE is both the starting value and the
        /// fallback, so it also stands for "could not be determined" when the query fails or
        /// throws.
        /// </summary>
        unsafe public static CLASS_t EdgeGetCurveType(EDGE_t Edge)
        {
            try
            {
                INTERVAL_t oRange;
                CLASS_t iClass = CLASS_t.CURVE;
                LOGICAL_t bOrientation = LOGICAL_t.@true;
                // Stack buffer for the two vectors the geometry query writes; it is released when
                // the method returns.
                VECTOR_t* zCrvFrcs = stackalloc VECTOR_t[2];
                LOGICAL_t bIsUnBounded = LOGICAL_t.@false;
                CURVE_t psCurve = CURVE_t.@null;

                EDGE.ask_geometry(Edge, bIsUnBounded, &psCurve,
                  &iClass, zCrvFrcs, &oRange, &bOrientation);

                return iClass;
            }
            catch
            {
                SESSION.tidy();
            }
            return CLASS_t.CURVE;
        }
        /// <summary>
        /// Tries EDGE.ask_curve first. If that fails or yields the null curve, it falls back to
        /// EDGE.ask_geometry. A final error returns CURVE_t.null, which is also returned after an
        /// exception.
        /// </summary>
        unsafe public static CURVE_t EdgeGetCurve(EDGE_t Edge)
        {
            try
            {
                CURVE_t curve = CURVE_t.@null;
                ERROR.code_t err = ERROR.code_t.no_errors;

                err = EDGE.ask_curve(Edge, &curve);
                // The handles are compared as ints because the result and the null constant are
                // compared by their tag values.
                if (err != ERROR.code_t.no_errors || (int)CURVE_t.@null == (int)curve)
                {
                    CLASS_t cls = CLASS_t.CURVE;
                    INTERVAL_t parm_range;
                    LOGICAL_t sense = LOGICAL_t.@true;
                    VECTOR_t* crv_frcs = stackalloc VECTOR_t[2];
                    LOGICAL_t unbounded = LOGICAL_t.@false;

                    // This call overwrites err, so when the fallback runs, the outcome depends
                    // only on this second query.
                    err = EDGE.ask_geometry(Edge, unbounded, &curve,
                      &cls, crv_frcs,
                      &parm_range, &sense);
                }
                if (err != ERROR.code_t.no_errors)
                {
                    return CURVE_t.@null;
                }
                return curve;
            }
            catch
            {
                SESSION.tidy();
            }
            return CURVE_t.@null;
        }
        unsafe public static bool IsEdge(int Enty)
        {
            CLASS_t iClass = CLASS_t.CURVE;

            // A tag that fails the entity check is rejected before its class is asked for.
            if ((LOGICAL_t)IsValidEnty(Enty) == LOGICAL_t.@false)
            {
                return false;
            }
            // The error code is not checked. Because iClass starts as CURVE, a failed class query
            // reads as "not an edge".
            ENTITY.ask_class(new ENTITY_t(Enty), &iClass);
            if (iClass == CLASS_t.EDGE)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Interval is a parameter on the edge's underlying curve, not a length along the edge. The
        /// point is written into IntrPoint by CurveGetPointAtParam, and any exception is swallowed
        /// after tidying the session.
        /// </summary>
        unsafe public static void EdgeGetPointAtParam(ENTITY_t EdgeEntity, double Interval, ref double[] IntrPoint)
        {
            try
            {
                int sizeInterVec = 2 * sizeof(VECTOR_t);
                CURVE_t psCurve = EdgeGetCurve((EDGE_t)EdgeEntity);

                CurveGetPointAtParam(psCurve, Interval, ref IntrPoint);
            }
            catch
            {
                SESSION.tidy();
            }
        }

        /// <summary>
        /// Adapts the double[] overload to an EsPoint. A fresh three-element array is created per
        /// call, so the point never shares its coordinate array with another call.
        /// </summary>
        public static bool EdgeGetStartPoint(ENTITY_t Entity, ref EsPoint EdgeStatPnt)
        {
            double[] dIntPt = new double[3];
            bool bIsSuc;
            bIsSuc = PsUtility.EdgeGetStartPoint(Entity, ref dIntPt);
            EdgeStatPnt.coord = dIntPt;
            dIntPt = null;
            return bIsSuc;
        }
        /// <summary>
        /// Mirror of EdgeGetStartPoint for the end of the edge, with the same array handling.
        /// </summary>
        public static bool EdgeGetEndPoint(ENTITY_t Entity, ref EsPoint EdgeEndPnt)
        {
            double[] dIntPt = new double[3];
            bool bIsSuc;
            bIsSuc = PsUtility.EdgeGetEndPoint(Entity, ref dIntPt);
            EdgeEndPnt.coord = dIntPt;
            dIntPt = null;
            return bIsSuc;
        }
        /// <summary>
        /// Gets the edge start and end points
        /// </summary>
        unsafe public static void EdgeGetEnds(int Enty, ref EsPoint StartPoint, ref EsPoint EndPoint)
        {
            // The bool results of the two point lookups are not examined, so the caller gets no
            // signal if either end could not be found.
            try
            {
                double[] oStrPt = new double[3];
                double[] oEndPt = new double[3];
                EdgeGetStartPoint((ENTITY_t)Enty, ref oStrPt);
                EdgeGetEndPoint((ENTITY_t)Enty, ref oEndPt);
                StartPoint.coord = oStrPt;
                EndPoint.coord = oEndPt;
                oStrPt = null;
                oEndPt = null;
            }
            catch
            {
                SESSION.tidy();
            }
        }
        /// <summary>
        /// Accepts a body tag or a face tag and appends that entity's edges to edgelist without
        /// clearing it first. Any other class adds nothing. A null list skips all work and returns
        /// 0.
        /// </summary>
        unsafe public static int GetEdgeList(int BodyorFaceid, ref List<Int32> edgelist)
        {
            ERROR.code_t err = ERROR.code_t.no_errors;
            if (edgelist != null)
            {
                int nodes = 0;
                EDGE_t* ent_list = null;
                CLASS_t cls;

                // The entity's class decides which kernel query to run; the body and face branches
                // differ only in that query.
                ENTITY.ask_class(new ENTITY_t(BodyorFaceid), &cls);

                if (cls == CLASS_t.body)
                {
                    err = BODY.ask_edges((BODY_t)BodyorFaceid, &nodes, &ent_list);
                    if (err == ERROR.code_t.no_errors)
                    {
                        for (int i = 0; i < nodes; i++)
                        {
                            edgelist.Add(ent_list[i].Value);
                        }
                    }
                }
                else if (cls == CLASS_t.FACE)
                {
                    err = FACE.ask_edges((FACE_t)BodyorFaceid, &nodes, &ent_list);
                    if (err == ERROR.code_t.no_errors)
                    {
                        for (int i = 0; i < nodes; i++)
                        {
                            edgelist.Add(ent_list[i].Value);
                        }
                    }
                }
                // err is overwritten here, so the returned 0 or -1 reflects the result of freeing
                // the kernel array, not of the edge query.
                err = MEMORY.free(ent_list);
            }
            if (err != ERROR.code_t.no_errors)
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Writes the edge's two vertex tags into the memory Vertices points to, so the caller must
        /// supply room for two VERTEX_t values.
        /// </summary>
        unsafe public static void EdgeGetEnds(ENTITY_t Entity, ref VERTEX_t* Vertices)
        {
            // The early return happens only when both the entity check and the edge check come
            // back false.
            if (IsValidEnty((Int32)Entity) == false && IsEdge((Int32)Entity) == false)
            {
                return;
            }

            EDGE.ask_vertices((EDGE_t)Entity, Vertices);
        }
        #endregion

        #region Surfaces
        /// <summary>
        /// Tests whether CreatePlane accepts the given data by building the plane inside a session
        /// mark. Rolling back to the mark removes the new surface, so nothing persists and only
        /// success or failure is reported.
        /// </summary>
        unsafe public static bool IsValidPlaneData(double[] Location, double[] Normal, double[] RefDirection)
        {

            MARK_t psMark;
            MARK.create(&psMark);

            int surfaceId = 0;
            bool isSuccess = CreatePlane(Location, RefDirection, Normal, ref surfaceId);
            // The rollback must come before the mark is deleted; deleting first would leave the
            // trial plane in the session.
            MARK.@goto(psMark);
            MARK.delete(psMark);

            if (isSuccess == true)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// edgeList must hold boxed ints, or the cast throws InvalidCastException. For each edge,
        /// the curve and the edge's parameter interval on it are collected, so the wire uses only
        /// the portion of each curve that the edge spans.
        /// </summary>
        unsafe public static bool CreateWireBodyFromEdges(System.Collections.ArrayList edgeList, ref int wireBody)
        {
            CURVE_t[] crvFrcs = new CURVE_t[edgeList.Count];
            INTERVAL_t[] iterals = new INTERVAL_t[edgeList.Count];
            for (int i = 0; i < edgeList.Count; i++)
            {
                int edge = (int)edgeList[i];
                CURVE_t crv = (CURVE_t)0;
                // Errors from ask_curve and find_interval are not checked; a failing edge
                // contributes a zero curve tag or a default interval to the arrays.
                EDGE.ask_curve((EDGE_t)edge, &crv);
                crvFrcs[i] = crv;
                INTERVAL_t range = new INTERVAL_t();
                EDGE.find_interval((EDGE_t)edge, &range);
                iterals[i] = range;

            }
            BODY_t psBody = (BODY_t)0;
            // allow_disjoint lets pieces that do not connect end to end still form one wire body,
            // and turning check off skips the kernel's validity checks on the result.
            CURVE.make_wire_body_o_t psOption = new CURVE.make_wire_body_o_t(true);
            psOption.allow_disjoint.Value = (byte)LOGICAL_t.@true;
            psOption.check.Value = (byte)LOGICAL_t.@false;

            int nIsCenBody = 0;
            EDGE_t* psCenline = null;
            int* piInitFaceindx = null;
            ERROR.code_t err = CURVE.make_wire_body_2(edgeList.Count, crvFrcs, iterals,
               &psOption, &psBody, &nIsCenBody, &psCenline, &piInitFaceindx);

            psCenline = null;
            piInitFaceindx = null;
            crvFrcs = null;
            iterals = null;
            if (err != ERROR.code_t.no_errors)
            {
                return false;
            }
            // A zero body tag counts as failure even without a kernel error, and wireBody is
            // assigned only on success.
            if ((int)psBody != 0)
            {
                wireBody = (int)psBody;
            }
            else
            {
                return false;
            }
            return true;
        }
        #endregion

        #region Faces
        /// <summary>
        /// Follows face to surface to class. CLASS_t.CURVE is returned when either query fails or
        /// an exception is caught, so callers test the result against specific surface classes.
        /// </summary>
        unsafe public static CLASS_t FaceGetSurfType(FACE_t Face)
        {
            try
            {
                SURF_t Surface;
                if (FACE.ask_surf(Face, &Surface) != ERROR.code_t.no_errors)
                {
                    return CLASS_t.CURVE;
                }
                CLASS_t cls = CLASS_t.plane;
                if (ENTITY.ask_class((ENTITY_t)Surface, &cls) != ERROR.code_t.no_errors)
                {
                    return CLASS_t.CURVE;
                }
                return cls;
            }
            catch
            {
                SESSION.tidy();
            }
            return CLASS_t.CURVE;
        }
        /// <summary>
        /// Tests the class of the tag itself, so a plane surface tag gives true while a face lying
        /// on a plane gives false; IsPlanarFace handles faces.
        /// </summary>
        unsafe public static bool isPlane(int Entity)
        {
            try
            {
                CLASS_t cls = CLASS_t.CURVE;

                ENTITY.ask_class((ENTITY_t)Entity, &cls);


                if (cls == CLASS_t.plane)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                SESSION.tidy();
                return false;
            }
        }

        /// <summary>
        /// Non-face tags return false. For a face, the class of its attached surface decides the
        /// result.
        /// </summary>
        unsafe public static bool IsPlanarFace(int pairId)
        {
            ENTITY_t tgtDatumFacet = (ENTITY_t)pairId;
            if (PsUtility.IsFace((int)tgtDatumFacet))
            {
                SURF_t surface = SURF_t.@null;
                FACE.ask_surf((FACE_t)tgtDatumFacet, &surface);
                CLASS_t cls = CLASS_t.CURVE;
                ENTITY.ask_class((ENTITY_t)surface, &cls);
                if (cls == CLASS_t.plane)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Invalid tags are rejected before the class query. Only entities whose class is exactly
        /// FACE qualify.
        /// </summary>
        unsafe public static bool IsFace(int entityid)
        {
            if (!IsValidEnty(entityid))
            {
                return false;
            }
            CLASS_t cl;
            ENTITY.ask_class(new ENTITY_t(entityid), &cl);
            if (cl == CLASS_t.FACE)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Zero tags and tags the kernel does not recognise as entities are rejected first; the
        /// face test and surface class then decide. IsConeFace and IsTorusFace follow the same
        /// steps with a different class.
        /// </summary>
        unsafe public static bool IsCylindFace(int entityid)
        {
            if (entityid == 0)
            {
                return false;
            }
            LOGICAL_t blEnty;
            ENTITY.@is(entityid, &blEnty);
            if (blEnty == LOGICAL_t.@false)
            {
                return false;
            }
            if (IsFace(entityid) && FaceGetSurfType((FACE_t)entityid) == CLASS_t.cylinder)
            {
                return true;
            }
            return false;
        }
        unsafe public static bool IsConeFace(int entityid)
        {
            if (entityid == 0)
            {
                return false;
            }
            LOGICAL_t blEnty;
            ENTITY.@is(entityid, &blEnty);
            if (blEnty == LOGICAL_t.@false)
            {
                return false;
            }
            if (IsFace(entityid) && FaceGetSurfType((FACE_t)entityid) == CLASS_t.cone)
            {
                return true;
            }
            return false;
        }
        unsafe public static bool IsTorusFace(int entityid)
        {
            if (entityid == 0)
            {
                return false;
            }
            LOGICAL_t blEnty;
            ENTITY.@is(entityid, &blEnty);
            if (blEnty == LOGICAL_t.@false)
            {
                return false;
            }
            if (IsFace(entityid) && FaceGetSurfType((FACE_t)entityid) == CLASS_t.TORUS)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Copies one face into a new sheet body. On a kernel error ShetBody keeps its incoming
        /// value; it is set to 0 only when an exception is caught.
        /// </summary>
        unsafe public static void FaceMakeSheetBody(FACE_t Face, ref BODY_t ShetBody)
        {
            try
            {
                BODY_t newBody;

                if (FACE.make_sheet_body(1, &Face, &newBody) == ERROR.code_t.no_errors)
                {
                    ShetBody = newBody;
                }

            }
            catch
            {
                SESSION.tidy();
                ShetBody = (BODY_t)0;
            }
        }
        /// <summary>
        /// ListofSheets is replaced with a new list only when the body has faces; otherwise the
        /// caller's list is left as it was. Each face gives one entry, and a face that fails leaves
        /// 0, so three faces with the second failing give {s1, 0, s3}.
        /// </summary>
        public static void GetSheetsFromSolid(int psBody, ref List<Int32> ListofSheets)
        {
            List<Int32> faceList = new List<int>();
            GetFaceList(psBody, ref faceList);
            if (faceList.Count > 0)
            {
                ListofSheets = new List<int>(faceList.Count);
                foreach (int FaceId in faceList)
                {
                    BODY_t shetBody = (BODY_t)0;
                    FaceMakeSheetBody((FACE_t)FaceId, ref shetBody);
                    ListofSheets.Add((int)shetBody);
                }
            }
        }

        /// <summary>
        /// Returns the face's edge tags as boxed ints. It returns null on a kernel error or
        /// exception, and an empty list for a face with no edges.
        /// </summary>
        unsafe public static ArrayList FaceGetEdgesList(ENTITY_t FaceId)
        {
            try
            {
                int noOfEdges = 0;
                EDGE_t* edgeIds = null;

                ArrayList edgeList = new ArrayList();
                if (FACE.ask_edges((FACE_t)FaceId, &noOfEdges, &edgeIds) == ERROR.code_t.no_errors)
                {
                    for (int i = 0; i < noOfEdges; i++)
                    {
                        edgeList.Add(edgeIds[i].Value);
                    }

                    MEMORY.free(edgeIds);
                }
                else
                {
                    return null;
                }

                return edgeList;
            }
            catch
            {
                SESSION.tidy();
                return null;
            }
        }
        /// <summary>
        /// Appends only the edges of loops typed outer, so edges of holes are left out. The list is
        /// not cleared first, and false is returned only when the loops themselves cannot be read.
        /// </summary>
        unsafe public static bool FaceGetBoundaryEdges(int face, ref List<int> edgeList)
        {
            ERROR.code_t err = ERROR.code_t.no_errors;
            int n_loops = 0;
            LOOP_t* loops = null;
            err = FACE.ask_loops((FACE_t)face, &n_loops, &loops);
            if (err != ERROR.code_t.no_errors)
            {
                if (loops != (LOOP_t*)IntPtr.Zero)
                {
                    MEMORY.free(loops);
                    loops = null;
                }
                return false;
            }
            for (int i = 0; i < n_loops; i++)
            {
                LOOP.type_t type;
                err = LOOP.ask_type(loops[i], &type);
                if (err == ERROR.code_t.no_errors && type == LOOP.type_t.outer)
                {
                    EDGE_t* edges = null;
                    int n_edges = 0;
                    // Each loop's edge array is kernel-allocated, so it is freed right after its
                    // tags are copied, before the next loop is read.
                    LOOP.ask_edges(loops[i], &n_edges, &edges);
                    if (err == ERROR.code_t.no_errors)
                    {
                        for (int j = 0; j < n_edges; j++)
                        {
                            edgeList.Add((int)edges[j]);
                        }
                        if (edges != (EDGE_t*)IntPtr.Zero)
                        {
                            MEMORY.free(edges);
                            edges = null;
                        }
                    }
                }
            }
            if (loops != (LOOP_t*)IntPtr.Zero)
            {
                MEMORY.free(loops);
                loops = null;
            }
            return true;
        }
        /// <summary>
        /// Collects every face that shares an edge with face. The face itself and tags already in
        /// adjFaces, including entries present on entry, are skipped, so each neighbour appears
        /// once.
        /// </summary>
        unsafe public static void FaceGetAdjacentFaces(int face, ref List<int> adjFaces)
        {
            ArrayList edgesList = FaceGetEdgesList((ENTITY_t)face);
            if (edgesList == null || edgesList.Count < 1)
            {
                return;
            }
            foreach (int edge in edgesList)
            {
                int n_faces = 0;
                FACE_t* faces;
                EDGE.ask_faces((EDGE_t)edge, &n_faces, &faces);
                for (int i = 0; i < n_faces; i++)
                {
                    if ((int)faces[i] != face && !adjFaces.Contains((int)faces[i]))
                    {
                        adjFaces.Add((int)faces[i]);
                    }
                }
                faces = null;
            }
        }
        /// <summary>
        /// Returns true as soon as one loop is typed inner or likely_inner; a face whose loops are
        /// all outer returns false.
        /// </summary>
        unsafe public static bool FaceHasInnerLoop(int face)
        {
            int n_loops = 0;
            LOOP_t* loops = null;
            FACE.ask_loops((FACE_t)face, &n_loops, &loops);
            for (int i = 0; i < n_loops; i++)
            {
                LOOP.type_t type;
                LOOP.ask_type(loops[i], &type);
                if (type == LOOP.type_t.inner || type == LOOP.type_t.likely_inner)
                {
                    return true;
                }
            }
            if (loops != (LOOP_t*)IntPtr.Zero)
            {
                MEMORY.free(loops);
                loops = null;
            }

            return false;
        }
        /// <summary>
        /// Gathers the faces that meet the parent face along the edges of its inner loops, such as
        /// the walls of a hole through a plate. The return value says whether any inner loop
        /// exists, even when no new face was added.
        /// </summary>
        unsafe public static bool FaceGetInnerLoopFaces(int parentFace, ref List<int> lateralFaces)
        {
            int n_loops = 0;
            LOOP_t* loops = null;
            FACE.ask_loops((FACE_t)parentFace, &n_loops, &loops);
            bool hasInnerLoop = false;
            for (int i = 0; i < n_loops; i++)
            {
                LOOP.type_t type;
                LOOP.ask_type(loops[i], &type);
                if (type == LOOP.type_t.inner || type == LOOP.type_t.likely_inner)
                {
                    int n_edges = 0;
                    EDGE_t* edges;
                    LOOP.ask_edges(loops[i], &n_edges, &edges);
                    for (int j = 0; j < n_edges; j++)
                    {
                        FACE_t* faces = null;
                        int n_faces = 0;
                        EDGE.ask_faces(edges[j], &n_faces, &faces);
                        for (int k = 0; k < n_faces; k++)
                        {
                            int face = (int)faces[k];
                            if (face != parentFace && !lateralFaces.Contains(face))
                            {
                                lateralFaces.Add(face);
                            }
                        }
                        if (faces != (FACE_t*)IntPtr.Zero)
                        {
                            MEMORY.free(faces);
                            faces = null;
                        }
                    }
                    if (edges != (EDGE_t*)IntPtr.Zero)
                    {
                        MEMORY.free(edges);
                        edges = null;
                    }

                    // The flag is set rather than returning early, so every inner loop of the face
                    // is processed.
                    hasInnerLoop = true;
                }
            }
            if (loops != (LOOP_t*)IntPtr.Zero)
            {
                MEMORY.free(loops);
                loops = null;
            }
            return hasInnerLoop;
        }

        /// <summary>
        /// Asks the kernel to identify analytic blends among this single face. The face counts as a
        /// fillet when at least one blend face set is reported; exceptions give false after tidying
        /// the session.
        /// </summary>
        public static bool isFilletFace(int Faceid)
        {
            try
            {
                if (!IsFace(Faceid))
                {
                    return false;
                }
                bool blBlend = false;
                int iFaceCnt = 1;
                unsafe
                {
                    FACE_t[] iFace = new FACE_t[] { (FACE_t)Faceid };
                    FACE.identify_blends_o_t psOptions = new FACE.identify_blends_o_t(true);

                    FACE.identify_blends_r_t psResults;
                    if (FACE.identify_blends(iFaceCnt, iFace, blend_identify_t.BLEND_ANALYTICAL, &psOptions, &psResults) == ERROR.code_t.no_errors)
                    {
                        if (psResults.n_blend_facesets > 0)
                        {
                            blBlend = true;
                        }
                    }
                    // The results structure is released through the kernel's own free function
                    // before the outcome is returned.
                    FACE.identify_blends_r_f(&psResults);
                    return blBlend;
                }
            }
            catch
            {
                SESSION.tidy();
                return false;
            }
        }
        #endregion
    }
}
