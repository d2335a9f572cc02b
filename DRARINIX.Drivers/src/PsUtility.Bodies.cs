/*
 * Classifies integer entity tags as edges of a given curve type, vertices, bodies of a given body
 * type or assemblies, by asking the Parasolid kernel bindings for class and body type, with most
 * predicates returning false on a zero tag, a dead tag or an exception. It also sections a body
 * with a surface and a plane-ranging routine builds oriented bounding-box offsets in six
 * directions around a box midpoint. Further helpers copy and transform bodies or geometry with a
 * 4x4 matrix, and read colour and feature-face attributes. The attribute readers depend on the
 * static fields colourAttdef and faceAttdef, which the Get...AttributeDefinition call made just
 * before each lookup is expected to fill.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DRARINIX.EnSuiteUIUtility;
using PLMComponents.Parasolid.PK_;
using System.Drawing;
using System.Web;
using DRARINIX.MathUtil;
using PLMComponents.Parasolid.PK_.Unsafe;
namespace DRARINIX.Drivers
{
    public unsafe static partial class PsUtility
    {
        /// <summary>
        /// Returns true only when EdgeGetCurveType reports the line class for the tag wrapped as an
        /// edge; if that lookup throws, SESSION.tidy runs and the answer is false rather than an
        /// exception.
        /// </summary>
        public static bool isLine(int Entity)
        {
            try
            {
                if ((int)EdgeGetCurveType(new EDGE_t(Entity)) == (int)CLASS_t.line)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                // The kernel session is tidied before falling back to false, so a failing tag does
                // not leave the exception path half handled for the next kernel call.
                SESSION.tidy();
                return false;
            }
        }

        /// <summary>
        /// Same pattern as isLine, matching the circle class instead.
        /// </summary>
        public static bool isCircularCurve(int Entity)
        {
            try
            {
                if ((int)EdgeGetCurveType(new EDGE_t(Entity)) == (int)CLASS_t.circle)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                SESSION.tidy();
                return false;
            }
        }

        /// <summary>
        /// Same pattern as isLine, matching the ellipse class instead.
        /// </summary>
        public static bool isEllipticalCurve(int Entity)
        {
            try
            {
                if ((int)EdgeGetCurveType(new EDGE_t(Entity)) == (int)CLASS_t.ellipse)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                SESSION.tidy();
                return false;
            }
        }

        /// <summary>
        /// Takes an ENTITY_t rather than an int. An edge with no attached curve is reported as not
        /// closed. Otherwise the edge counts as closed only when the kernel classifies its vertex
        /// type as a region ring or body ring.
        /// </summary>
        public static bool isClosedCurve(ENTITY_t EdgeEntity)
        {
            try
            {
                CURVE_t curveTag = new CURVE_t();
                // Only the return code matters here; curveTag itself is not used afterwards.
                if (EDGE.ask_curve(new EDGE_t(EdgeEntity.Value), &curveTag) != 0)
                    return false;

                EDGE.ask_type_t edgeClosureType = new EDGE.ask_type_t();
                if (EDGE.ask_type(new EDGE_t(EdgeEntity.Value), &edgeClosureType) == 0)
                {
                    // Any other vertex type, or a failed ask_type call, falls through to false.
                    if ((int)edgeClosureType.vertex_type == (int)vertex_type_t.region_ring || (int)edgeClosureType.vertex_type == (int)vertex_type_t.body_ring)
                    {
                        return true;
                    }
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
        /// Zero is rejected before the validity check, and only a tag that passes IsValidEnty is
        /// queried for its class. The return code of ask_class is not examined, so the decision
        /// rests on the class value alone.
        /// </summary>
        public static bool IsVertex(int vertexid)
        {
            if (vertexid == 0)
                return false;
            if (!IsValidEnty(vertexid))
                return false;
            CLASS_t entityclass;
            ENTITY.ask_class(new ENTITY_t(vertexid), &entityclass);
            if ((int)entityclass == (int)CLASS_t.vertex)
                return true;
            return false;
        }

        /// <summary>
        /// ENTITY.is screens out tags that do not name a live entity, so ask_class is only reached
        /// for existing entities. Example: a face tag passes that check but its class is face, so
        /// the result is false.
        /// </summary>
        public static bool IsBody(int entityid)
        {
            if (entityid == 0)
                return false;
            LOGICAL_t Islogical;
            ENTITY.@is(entityid, &Islogical);
            if (Islogical == LOGICAL_t.@false)
                return false;
            CLASS_t entityclass;
            ENTITY.ask_class(new ENTITY_t(entityid), &entityclass);
            if ((int)entityclass == (int)CLASS_t.body)
                return true;
            return false;
        }

        /// <summary>
        /// Existence is checked with ENTITY.is, then the body type is compared with pointbody; the
        /// tag is not checked to be a body before ask_type.
        /// </summary>
        public static bool IsPointBody(int bodyid)
        {
            if (bodyid == 0)
                return false;
            LOGICAL_t Islogical;
            ENTITY.@is(bodyid, &Islogical);
            if (Islogical == LOGICAL_t.@false)
                return false;
            BODY.type_t bodytype;
            BODY.ask_type(new BODY_t(bodyid), &bodytype);
            if ((int)bodytype == (int)BODY.type_t.pointbody)
                return true;
            return false;
        }

        /// <summary>
        /// Same checks as IsPointBody, comparing against the wire body type.
        /// </summary>
        public static bool IsWireBody(int bodyid)
        {
            if (bodyid == 0)
                return false;
            LOGICAL_t Islogical;
            ENTITY.@is(bodyid, &Islogical);
            if (Islogical == LOGICAL_t.@false)
                return false;
            BODY.type_t bodytype;
            BODY.ask_type(new BODY_t(bodyid), &bodytype);
            if ((int)bodytype == (int)BODY.type_t.wire)
                return true;
            return false;
        }

        /// <summary>
        /// Returns (BODY.type_t)0 when the class query fails or the entity is not a body. Otherwise
        /// it returns whatever BODY.ask_type wrote. Both return statements hand back the same
        /// variable.
        /// </summary>
        public static BODY.type_t BodyGetType(BODY_t Body)
        {
            CLASS_t entityclass;
            BODY.type_t BodyEntityType = (BODY.type_t)0;
            if (ENTITY.ask_class((ENTITY_t)Body, &entityclass) == 0 && entityclass == CLASS_t.body)
            {
                BODY.ask_type(Body, &BodyEntityType);
                return BodyEntityType;
            }
            return BodyEntityType;
        }

        /// <summary>
        /// The &amp;&amp; chain short-circuits, so ask_type runs only after the class query
        /// succeeded and reported a body. Any failing step yields false.
        /// </summary>
        public static bool IsSolidBody(int entityid)
        {
            CLASS_t entityclass;
            BODY.type_t Bodytype;

            if (ENTITY.ask_class((ENTITY_t)(entityid), &entityclass) == 0 &&
                entityclass == CLASS_t.body &&
                 BODY.ask_type((BODY_t)(entityid), &Bodytype) == 0 &&
                Bodytype == BODY.type_t.solid)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The return code of ask_class is ignored; only an assembly class gives true.
        /// </summary>
        public static bool IsAssembly(int Id)
        {
            CLASS_t entityclass;
            ENTITY.ask_class((ENTITY_t)Id, &entityclass);
            if (entityclass == CLASS_t.assembly)
                return true;
            return false;
        }


        /// <summary>
        /// Maps a face, edge or vertex to its owning body, and a body to itself. Any other class
        /// leaves Body at BODY_t.@null, whose Value is returned. Example: a face tag goes through
        /// FACE.ask_body and the returned int is that body's tag.
        /// </summary>
        public static int GetParentBody(int entityID)
        {
            CLASS_t entityclass;
            ENTITY.ask_class(new ENTITY_t(entityID), &entityclass);
            BODY_t Body = BODY_t.@null;

            switch (entityclass)
            {
                case CLASS_t.FACE:
                    FACE.ask_body(new FACE_t(entityID), &Body);
                    break;
                case CLASS_t.EDGE:
                    EDGE.ask_body(new EDGE_t(entityID), &Body);
                    break;
                case CLASS_t.vertex:
                    VERTEX.ask_body(new VERTEX_t(entityID), &Body);
                    break;
                case CLASS_t.body:
                    Body.Value = entityID;
                    break;
            }

            return Body.Value;
        }

        /// <summary>
        /// VertexID is written only when the body reports exactly one vertex; for zero, dead or
        /// multi-vertex bodies the caller's value is left unchanged.
        /// </summary>
        public static void GetPointBodyVertex(int PointBody, ref int VertexID)
        {
            if (PointBody == 0)
                return;
            LOGICAL_t Islogical;
            ENTITY.@is(PointBody, &Islogical);
            if (Islogical == LOGICAL_t.@false)
                return;
            try
            {
                int numOfVertex;
                VERTEX_t* vertexTags = null;
                BODY.ask_vertices(new BODY_t(PointBody), &numOfVertex, &vertexTags);
                if (numOfVertex == 1)
                    VertexID = (int)(*vertexTags);
                // The vertex array is allocated by the kernel, so it is released with MEMORY.free
                // after the single tag has been read from it.
                if (vertexTags != null)
                    MEMORY.free(vertexTags);
            }
            catch
            {
                SESSION.tidy();
                return;
            }
        }

        /// <summary>
        /// Same short-circuit chain as IsSolidBody, matching the sheet body type.
        /// </summary>
        public static bool IsSheetBody(int entityid)
        {
            CLASS_t entityclass;
            BODY.type_t Bodytype;

            if (ENTITY.ask_class((ENTITY_t)(entityid), &entityclass) == 0 &&
                entityclass == CLASS_t.body &&
                 BODY.ask_type((BODY_t)(entityid), &Bodytype) == 0 &&
                Bodytype == BODY.type_t.sheet)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Section the target body with the tool body.
        /// </summary>
        /// <param name="TrgBdy">Target Body</param>
        /// <param name="TolBdy">Tool Body</param>
        /// <param name="FrontBodies">Front section</param>
        /// <param name="BackBodies">Back section</param>
        /// <returns>True/False</returns>
        public static bool SectionBodyWithPlane(int TrgBdy, int TolBdy, ref int[] FrontBodies, ref int[] BackBodies, ref int[] SectionedFaces, bool IsBothSide, bool NeedSecFaces)
        {
            // Stays false unless both tags are positive and section_with_surf returns 0. A
            // successful section yields true even when no pieces come back, and then the ref
            // arrays keep the caller's values.
            bool bret = false;

            if (TrgBdy > 0 && TolBdy > 0)
            {
                BODY_t targetBody = new BODY_t(TrgBdy);
                // The tool tag is wrapped as a surface, so the kernel sections against that
                // surface's geometry.
                SURF_t toolBody = new SURF_t(TolBdy);
                BODY.section_o_t section_options = new BODY.section_o_t(true);
                section_options.merge_new_faces = LOGICAL_t.@true;
                section_options.merge_imprinted = LOGICAL_t.@true;
                // The fence selects which sides are returned: both front and back pieces, or only
                // the front ones.
                if (IsBothSide)
                    section_options.fence = section_fence_t.front_back_above_below;
                else
                    section_options.fence = section_fence_t.front_above;

                section_options.check_fa = section_check_fa_t.both;
                section_r_t section_results = new section_r_t();
                if (0 == BODY.section_with_surf(targetBody, toolBody, &section_options, &section_results))
                {

                    ArrayList BackFaceData = null;
                    ArrayList FrontSecData = null;
                    // In two-sided mode BackFaceData stays null, so CollectSectionedBodiesAndFaces
                    // skips faces and SectionedFaces is never assigned.
                    if (IsBothSide)
                    {
                        if (section_results.back_bodies.length > 0)
                        {
                            BackBodies = new int[section_results.back_bodies.length];
                            FrontSecData = new ArrayList();
                            CollectSectionedBodiesAndFaces(section_results.back_bodies, section_results.back_faces, ref FrontSecData, ref BackFaceData);
                            for (int i = 0; i < FrontSecData.Count; i++)
                                BackBodies[i] = ((BODY_t)FrontSecData[i]).Value;
                        }

                        if (section_results.front_bodies.length > 0)
                        {
                            FrontBodies = new int[section_results.front_bodies.length];
                            // The list that gathered back bodies is reused and must be cleared
                            // first; otherwise front body tags would start after the back ones and
                            // overrun FrontBodies. Example: 2 back and 1 front body give
                            // FrontBodies of length 1, filled from index 0.
                            if (FrontSecData == null)
                                FrontSecData = new ArrayList();
                            else
                                FrontSecData.Clear();
                            CollectSectionedBodiesAndFaces(section_results.front_bodies, section_results.front_faces, ref FrontSecData, ref BackFaceData);
                            for (int i = 0; i < FrontSecData.Count; i++)
                                FrontBodies[i] = ((BODY_t)FrontSecData[i]).Value;
                        }
                    }
                    else
                    {
                        // Entered even when only faces were produced; FrontBodies is then an empty
                        // array.
                        if (section_results.front_bodies.length > 0 || section_results.front_faces.length > 0)
                        {
                            FrontSecData = new ArrayList();
                            FrontBodies = new int[section_results.front_bodies.length];
                            // Allocating BackFaceData is what switches face collection on; leaving
                            // it null makes the collector skip faces.
                            if (NeedSecFaces)
                            {
                                BackFaceData = new ArrayList();
                                SectionedFaces = new int[section_results.front_faces.length];
                            }

                            CollectSectionedBodiesAndFaces(section_results.front_bodies, section_results.front_faces, ref FrontSecData, ref BackFaceData);
                            for (int i = 0; i < FrontSecData.Count; i++)
                                FrontBodies[i] = ((BODY_t)FrontSecData[i]).Value;

                            if (BackFaceData != null)
                            {
                                for (int i = 0; i < BackFaceData.Count; i++)
                                    SectionedFaces[i] = ((FACE_t)BackFaceData[i]).Value;
                            }
                        }
                    }

                    bret = true;
                }
            }
            return bret;
        }

        /// <summary>
        /// Appends body tags and, only when the face list is non-null, face tags to the given
        /// lists. The lists are filled in place and never replaced, and nothing is cleared, so
        /// callers must clear between uses.
        /// </summary>
        private static void CollectSectionedBodiesAndFaces(BODY.array_t bodies, FACE.array_t faces, ref ArrayList SectionedBody, ref ArrayList SectionedFaces)
        {
            for (int i = 0; i < bodies.length; i++)
                SectionedBody.Add(bodies.array[i]);
            if (SectionedFaces != null)
            {
                for (int i = 0; i < faces.length; i++)
                    SectionedFaces.Add(faces.array[i]);
            }

        }

        /// <summary>
        /// Returns false for a zero input direction. Otherwise it builds an orthonormal frame,
        /// finds the extent of the bodies along each of six axis directions from the midpoint of
        /// box, and turns those offsets into l_dBBoxPoints through MathUtility.ComputeBBoxPoints.
        /// </summary>
        public static bool ComputeBBoxFor2Dirs(double[] zdirection, double[] xdirection, System.Collections.Generic.List<int> PSBodyList, Box3D box, ref ArrayList l_dBBoxPoints)
        {
            if (Vector.IsZeroVector(zdirection) || Vector.IsZeroVector(xdirection))
                return false;

            double[] l_dUPVector = new double[3];

            Vector.Normalize(ref zdirection);
            Vector.Normalize(ref xdirection);

            // The up vector is the cross product of z and x. z is then rebuilt as x cross up, so
            // the frame is orthogonal even when the given z and x were not perpendicular; x keeps
            // its given direction.
            l_dUPVector = Vector.Cross(zdirection, xdirection);
            Vector.Normalize(ref l_dUPVector);

            zdirection = Vector.Cross(xdirection, l_dUPVector);

            // The diagonal of the input box is a distance that starting from the midpoint is used
            // to push the probe plane past the bodies in every direction.
            double l_dDiagonalLength = Vector.Distance(new double[] { box.xmax, box.ymax, box.zmax },
                                            new double[] { box.xmin, box.ymin, box.zmin });

            // Packs the frame as z at 0..2, x at 3..5 and up at 6..8, so the loop can index an
            // axis as a multiple of three.
            double[] l_dDirection = new double[9];

            for (int i = 0; i < 3; i++)
            {
                l_dDirection[i] = zdirection[i];
                l_dDirection[i + 3] = xdirection[i];
                l_dDirection[i + 6] = l_dUPVector[i];
            }

            int l_intDir = 1;

            double[] l_dMidPoint = new double[3];
            MathUtility.ComputeBBoxMidPoint(box, ref l_dMidPoint);

            ArrayList l_dBBoxFacePoints = new ArrayList();

            // Passes 0..2 probe +z, +x and +up. Passes 3..5 probe -z, -x and -up because (i*3)%9
            // wraps back to 0, 3 and 6. Once i passes 2 the sign stays -1.
            for (int i = 0; i < 6; i++)
            {
                //obtain direction
                if (i > 2)
                    l_intDir = -1;

                double[] l_dDir = new double[3];
                double[] l_dRefDir = new double[3];

                for (int j = 0; j < 3; j++)
                {
                    l_dDir[j] = l_dDirection[((i * 3) % 9) + j] * l_intDir;
                    // The reference direction is the next axis cyclically. Example: i=0 uses x,
                    // i=1 uses up, i=2 wraps to z, and i=5 wraps to z again.
                    l_dRefDir[j] = l_dDirection[(((i + 1) * 3) % 9) + j];
                }

                double[] l_dEndPoint = new double[3];

                // With an empty body list no ranging happens, and the end point stays at the
                // origin, so the stored offset is the negated midpoint.
                if (PSBodyList.Count > 0)
                {
                    double l_dMaximumDistance = 0.0;
                    l_dEndPoint = ObtainPointOnBBoxFace(l_dMidPoint, l_dDiagonalLength, l_dDir, l_dRefDir, PSBodyList, ref l_dMaximumDistance);
                }

                // Offsets are stored relative to the midpoint in the order +z, +x, +up, -z, -x,
                // -up, and ComputeBBoxPoints consumes them in that order.
                double[] l_dDistance = new double[3];
                l_dDistance[0] = l_dEndPoint[0] - l_dMidPoint[0];
                l_dDistance[1] = l_dEndPoint[1] - l_dMidPoint[1];
                l_dDistance[2] = l_dEndPoint[2] - l_dMidPoint[2];

                l_dBBoxFacePoints.Add(l_dDistance);
            }

            l_dBBoxPoints = new ArrayList(6);

            MathUtility.ComputeBBoxPoints(l_dBBoxFacePoints, l_dMidPoint, ref l_dBBoxPoints);
            return true;
        }

        /// <summary>
        /// Places a point diagonalLength along dir from midPoint, makes a plane there from refDir
        /// and dir, and ranges that plane against all bodies with tracking. It then recomputes the
        /// point at diagonalLength minus the ranged distance. Example: diagonal 10 and ranged
        /// distance 3 give a point 7 along dir. maximumDistance receives the raw ranged distance.
        /// </summary>
        public static double[] ObtainPointOnBBoxFace(double[] midPoint, double diagonalLength, double[] dir, double[] refDir, System.Collections.Generic.List<int> BodyList, ref double maximumDistance)
        {
            int NoofBodies = BodyList.Count;

            // Each int is cast to a topology tag so the bodies can be passed as one array to a
            // single ranging call.
            TOPOL_t[] bodies = new TOPOL_t[NoofBodies];
            for (int i = 0; i < NoofBodies; i++)
                bodies[i] = (TOPOL_t)BodyList[i];

            double[] endPoint = new double[3];
            Vector.FindEndPoint(midPoint, diagonalLength, dir, endPoint);

            int plane = 0;
            CreatePlane(endPoint, refDir, dir, ref plane);

            TOPOL.range_geom_array_o_t ranging = new TOPOL.range_geom_array_o_t(true);
            ranging.range_type = range_type_t.tracking;
            range_result_t range_flags = range_result_t.none;
            GEOM_t[] tracks = new GEOM_t[] { (GEOM_t)plane };
            range_2_r_t range_results;
            // The return code and range_flags are not examined, so range_results.distance is used
            // as reported.
            TOPOL.range_geom_array(NoofBodies, bodies, 1, tracks, &ranging, &range_flags, &range_results);
            maximumDistance = range_results.distance;
            Vector.FindEndPoint(midPoint, (diagonalLength - range_results.distance), dir, endPoint);

            return endPoint;
        }

         

        /// <summary>
        /// BodyType codes map as 1 solid, 2 sheet, 3 wire and 4 point; any other code matches
        /// nothing. bodyTypeCnt is added to rather than reset, so counts accumulate across calls.
        /// The returned list is null when needBodyIds is false. Entries are unboxed to int, so
        /// BodyList must hold boxed ints.
        /// </summary>
        public static ArrayList GetBodyOfGivenType(ArrayList BodyList, int BodyType, ref int bodyTypeCnt, bool needBodyIds)
        {
            ArrayList listToCreate = null;
            if (needBodyIds)
                listToCreate = new ArrayList();
            for (int i = 0; i < BodyList.Count; i++)
            {
                if (IsSolidBody((int)(BodyList[i])) && BodyType == 1)
                {
                    bodyTypeCnt += 1;
                    if (needBodyIds)
                        listToCreate.Add(BodyList[i]);
                }
                if (IsSheetBody((int)(BodyList[i])) && BodyType == 2)
                {
                    bodyTypeCnt += 1;
                    if (needBodyIds)
                        listToCreate.Add(BodyList[i]);
                }
                if (IsWireBody((int)(BodyList[i])) && BodyType == 3)
                {
                    bodyTypeCnt += 1;
                    if (needBodyIds)
                        listToCreate.Add(BodyList[i]);
                }
                if (IsPointBody((int)(BodyList[i])) && BodyType == 4)
                {
                    bodyTypeCnt += 1;
                    if (needBodyIds)
                        listToCreate.Add(BodyList[i]);
                }
            }
            return listToCreate;
        }


        /// <summary>
        /// Casts straight to a body without a class check and ignores the return code of ask_type.
        /// </summary>
        public static void GetBodyType(ENTITY_t entity, ref BODY.type_t bodytype)
        {
            BODY.type_t body_type;
            BODY.ask_type((BODY_t)entity, &body_type);
            bodytype = body_type;
        }

        /// <summary>
        /// Same query as the overload above, returning the type as its integer value.
        /// </summary>
        public static int GetBodyType(int entity)
        {
            BODY.type_t body_type;
            BODY.ask_type((BODY_t)(ENTITY_t)entity, &body_type);
            return (int)body_type;
        }

        /// <summary>
        /// Works on a copy of PSbody, leaving the source body as it is. The 4x4 matrix is copied
        /// row by row into the kernel transform structure. On success transBody receives the copy's
        /// tag, otherwise -1. The incoming transBody only seeds subEntityCopy before ENTITY.copy
        /// writes the new tag.
        /// </summary>
        public static void TransformBody(double[,] output, int PSbody, double dTransTol, ref int transBody)
        {
            ENTITY_t subEntityCopy = new ENTITY_t(transBody);

            ENTITY.copy((ENTITY_t)PSbody, &subEntityCopy);
            //Transformation Structure
            TRANSF_sf_t transformationData;
            transformationData.matrixI0J0 = (double)output[0, 0];
            transformationData.matrixI0J1 = (double)output[0, 1];
            transformationData.matrixI0J2 = (double)output[0, 2];
            transformationData.matrixI0J3 = (double)output[0, 3];

            transformationData.matrixI1J0 = (double)output[1, 0];
            transformationData.matrixI1J1 = (double)output[1, 1];
            transformationData.matrixI1J2 = (double)output[1, 2];
            transformationData.matrixI1J3 = (double)output[1, 3];

            transformationData.matrixI2J0 = (double)output[2, 0];
            transformationData.matrixI2J1 = (double)output[2, 1];
            transformationData.matrixI2J2 = (double)output[2, 2];
            transformationData.matrixI2J3 = (double)output[2, 3];

            transformationData.matrixI3J0 = (double)output[3, 0];
            transformationData.matrixI3J1 = (double)output[3, 1];
            transformationData.matrixI3J2 = (double)output[3, 2];
            transformationData.matrixI3J3 = (double)output[3, 3];

            TRANSF_t transformationTag;
            TRANSF.create(&transformationData, &transformationTag);

            // Options ask the kernel to merge faces, check face-face clashes both ways and update
            // local topology, with version 2 of the option structure.
            BODY.transform_o_t transformoptions = new BODY.transform_o_t(true);
            transformoptions.merge_face = LOGICAL_t.@true;
            transformoptions.check_fa_fa = check_fa_fa_t.both;
            transformoptions.update = local_ops_update_t.yes;
            transformoptions.o_t_version = 2;
            TOPOL.track_r_t trackdata = default(TOPOL.track_r_t);
            TOPOL.local_r_t localdata = default(TOPOL.local_r_t);

            ERROR.code_t status = BODY.transform_2(new BODY_t(subEntityCopy.Value), transformationTag, dTransTol, &transformoptions, &trackdata, &localdata);
            if (0 == status)
            {
                transBody = subEntityCopy.Value;
            }
            else
            {
                transBody = -1;
            }
        }

        /// <summary>
        /// Returns false on a null matrix, a failed copy, a failed transform creation or a failed
        /// GEOM.transform. Otherwise it stores the transformed geometry tag in transGeom and
        /// returns true only when that tag is positive.
        /// </summary>
        public static bool TransformGeometry(double[,] dTransfMat, int iPsGeom, double dTransTol, ref int transGeom)
        {
            if (dTransfMat == null)
                return false;

            ENTITY_t subEntityCopy;

            if (ENTITY.copy(new ENTITY_t(iPsGeom), &subEntityCopy) != 0)
                return false;

            TRANSF_sf_t transformationData;
            transformationData.matrixI0J0 = (double)dTransfMat[0, 0];
            transformationData.matrixI0J1 = (double)dTransfMat[0, 1];
            transformationData.matrixI0J2 = (double)dTransfMat[0, 2];
            transformationData.matrixI0J3 = (double)dTransfMat[0, 3];

            transformationData.matrixI1J0 = (double)dTransfMat[1, 0];
            transformationData.matrixI1J1 = (double)dTransfMat[1, 1];
            transformationData.matrixI1J2 = (double)dTransfMat[1, 2];
            transformationData.matrixI1J3 = (double)dTransfMat[1, 3];

            transformationData.matrixI2J0 = (double)dTransfMat[2, 0];
            transformationData.matrixI2J1 = (double)dTransfMat[2, 1];
            transformationData.matrixI2J2 = (double)dTransfMat[2, 2];
            transformationData.matrixI2J3 = (double)dTransfMat[2, 3];

            transformationData.matrixI3J0 = (double)dTransfMat[3, 0];
            transformationData.matrixI3J1 = (double)dTransfMat[3, 1];
            transformationData.matrixI3J2 = (double)dTransfMat[3, 2];
            transformationData.matrixI3J3 = (double)dTransfMat[3, 3];

            TRANSF_t transformationTag;
            if (TRANSF.create(&transformationData, &transformationTag) != 0)
                return false;

            LOGICAL_t transSuccessful;
            GEOM_t transGeometry;
            if (GEOM.transform((GEOM_t)subEntityCopy, transformationTag, dTransTol, &transGeometry, &transSuccessful) != 0)
                return false;

            transGeom = (int)transGeometry;
            return ((int)transGeometry > 0);
        }

        /// <summary>
        /// Appends this body's vertex tags to Vertices without clearing it. n_vertex is set to this
        /// call's count only, so it can be smaller than Vertices.Count.
        /// </summary>
        public static void BodyGetVertices(int temp, ref int n_vertex, ref List<int> Vertices)
        {
            VERTEX_t* T_vertices;
            int l_n_vertex;
            BODY.ask_vertices(new BODY_t(temp), &l_n_vertex, &T_vertices);
            for (int i = 0; i < l_n_vertex; i++)
            {
                Vertices.Add((int)T_vertices[i]);
            }
            n_vertex = l_n_vertex;
           
        }

        /// <summary>
        /// GetColourAttributeDefinition must run first so colourAttdef holds the definition used
        /// for the lookup. When no attribute is found, or its values are unusable, EntityColour is
        /// set to opaque RGB 192,192,0 and the result is false.
        /// </summary>
        public static unsafe bool  GetEntityColor(int bodytag, ref Color EntityColour)
        {
            GetColourAttributeDefinition();
            ATTRIB_t attribute;
            ERROR.code_t code = ENTITY.ask_first_attrib(new ENTITY_t(bodytag), colourAttdef, &attribute);
            if ((int)attribute != (int)ENTITY_t.@null)
            {
                int num_vals;
                double* default_colors;
                code = ATTRIB.ask_doubles(attribute, 0, &num_vals, &default_colors);
                // The kernel-allocated value array is freed on every path that obtained it.
                if (num_vals < 1 || code != 0 || default_colors == null)
                {
                    EntityColour = Color.FromArgb(255, 192, 192, 0);
                    MEMORY.free(default_colors);
                    return false;
                }

                int iRed = 0, iGreen = 0, iblue = 0;
                // Each component in the 0..1 range is scaled by 255 and truncated. Example: 1.0
                // gives 255 and 0.25 gives 63.
                iRed = (int)((*default_colors) * 255);
                iGreen = (int)(default_colors[1] * 255);
                iblue = (int)(default_colors[2] * 255);

                // A component below 0 or above 1 (after scaling, outside 0..255) rejects the whole
                // colour and falls back to the default.
                if (iRed < 0 || iRed > 255 || iGreen < 0 || iGreen > 255 || iblue < 0 || iblue > 255)
                {
                    EntityColour = Color.FromArgb(255, 192, 192, 0);
                    MEMORY.free(default_colors);
                    return false;
                }
                EntityColour = Color.FromArgb(255,iRed, iGreen, iblue);
                MEMORY.free(default_colors);
                return true;
            }
            EntityColour = Color.FromArgb(255, 192, 192, 0);
            return false;
        }

        /// <summary>
        /// Reads string field 0 of the first feature-face attribute on the entity and returns it
        /// decoded from UTF-8. The result is true whenever such an attribute exists, and
        /// faceAttributeValue is left untouched when none does.
        /// </summary>
        public static unsafe bool GetFeatureFaceAttribute(int bodyTag,ref string faceAttributeValue)
        {
            // faceAttdef is reset to the null tag before GetFeaturefaceAttributeDefinition runs,
            // so the lookup uses what that call sets rather than a value left from an earlier
            // call.
            faceAttdef = (ATTDEF_t)ENTITY_t.@null;
            GetFeaturefaceAttributeDefinition();
            ATTRIB_t faceAttrib;
            ERROR.code_t code = ENTITY.ask_first_attrib(new ENTITY_t(bodyTag), faceAttdef, &faceAttrib);
            if ((int)faceAttrib != (int)ENTITY_t.@null)
            {
                    byte* strings;
                    code = ATTRIB.ask_string(faceAttrib, 0, &strings);

                    // The kernel string is decoded as UTF-8 into a managed string.
                    faceAttributeValue = GeneralUtility.GetStringFromUTF8EncodedBytes((sbyte*)strings);
                    return true;
            }
            return false;
        }
    }
}
