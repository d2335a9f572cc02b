/*
 * Helpers over the Parasolid kernel that recognise and measure holes and answer smaller questions
 * about faces. Hole recognition works in two ways. One asks classify_details to treat a face set
 * as a hole: HoleFaceGetGeom copies out the components it finds, and GetHoleDetail turns the
 * sequence of component types into a string whose pattern picks which component gives diameter,
 * depth and taper. The other walks the topology: GetAdjacentHoleFaces crosses edges through
 * GetNextFace and keeps each neighbour that the axis form of isHoleFace accepts. The remaining
 * methods read blend radii, cylinder diameters, cone angles and perimeters, and collect face tags.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using PK = PLMComponents.Parasolid.PK_.Unsafe;
namespace DRARINIX.Drivers
{
    public static unsafe partial class PsUtility
    {
        /// <summary>
        /// Copies the tags into a stack buffer and hands them to the array_t overload as a single
        /// face set. The buffer lasts only for this call. That overload copies values out before
        /// returning, so nothing in HoleDetails points into the buffer. Any exception tidies the
        /// kernel session, and the method then returns false.
        /// </summary>
        public static bool HoleFaceGetGeom(ArrayList HoleFaceList, ref PK.detail_def_hole_t HoleDetails)
        {
            try
            {
                // Stack space grows with the list count, and the memory is released automatically
                // when the method returns.
                PK.FACE_t* HoleFaceArr = stackalloc PK.FACE_t[HoleFaceList.Count];
                for (int index = 0; index < HoleFaceList.Count; index++)
                {
                    // This is an unboxing cast, so each element must be a boxed int. A boxed long,
                    // for example, throws InvalidCastException and ends in the catch below.
                    HoleFaceArr[index] = (PK.FACE_t)((int)HoleFaceList[index]);
                }
                bool getHoleGeom = HoleFaceGetGeom(new PK.FACE.array_t { length = HoleFaceList.Count, array = HoleFaceArr }, ref HoleDetails);
                HoleFaceArr = null;
                return getHoleGeom;

            }
            catch
            {
                PK.SESSION.tidy();
                return false;
            }
        }

        /// <summary>
        /// Classifies one face set as a hole and copies the summary fields and every component into
        /// HoleDetails. The copied component array is allocated with AllocHGlobal and is not
        /// released here. Ownership passes to the caller, who frees it with Marshal.FreeHGlobal. On
        /// a kernel error, or when the set does not classify as a hole, the method returns false
        /// and does not allocate that array.
        /// </summary>
        public static bool HoleFaceGetGeom(PK.FACE.array_t faceset, ref PK.detail_def_hole_t HoleDetails)
        {
            try
            {


                // classify_details takes an array of face sets. Exactly one set is supplied here,
                // which matches the count of 1 passed in the call below.
                PK.FACE.array_t[] faceArr = new PK.FACE.array_t[1];
                faceArr[0] = faceset;
                // The class requested is c_hole_tip, but only a result whose first detail is
                // c_hole is accepted below.
                var classType = new PK.detail_t[] { PK.detail_t.c_hole_tip };
                // The constructor argument true fills the options with their default values.
                PK.FACE.classify_details_o_t options = new PK.FACE.classify_details_o_t(true);

                PK.FACE.classify_details_r_t results = new PK.FACE.classify_details_r_t();
                // The results struct receives memory owned by the kernel. Every return path after
                // this call releases it with classify_details_r_f, including the failure paths.
                var outcome = PK.FACE.classify_details(1, faceArr, classType, &options, &results);
                if (outcome != PK.ERROR.code_t.no_errors)
                {
                    PK.FACE.classify_details_r_f(&results);
                    return false;
                }
                // Only the first detail definition is inspected. Any other classification counts
                // as "not a hole".
                if (results.detail_defs->detail_type != PK.detail_t.c_hole)
                {
                    PK.FACE.classify_details_r_f(&results);
                    return false;
                }

                // Plain value fields are copied now, because the kernel's results are freed before
                // the method returns.
                HoleDetails.smallest_radius = (*results.detail_defs->detail.hole).smallest_radius;
                HoleDetails.total_depth = (*results.detail_defs->detail.hole).total_depth;
                HoleDetails.origin = (*results.detail_defs->detail.hole).origin;
                HoleDetails.n_components = (*results.detail_defs->detail.hole).n_components;

                // The component array is allocated on the unmanaged heap, and its pointer is stored in
                // HoleDetails.components.
                PK.hole_component_t* hole_comp = (PK.hole_component_t*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(PK.hole_component_t) * HoleDetails.n_components);
                HoleDetails.components = hole_comp;
                string strComp = "";
                for (int index = 0; index < HoleDetails.n_components; index++)
                {
                    // Each component's type, depth, data and entity tag are copied one by one into
                    // the unmanaged array. The kernel's own component array is freed right after
                    // the loop.
                    HoleDetails.components[index].hole_comp = (*results.detail_defs->detail.hole).components[index].hole_comp;
                    HoleDetails.components[index].depth = (*results.detail_defs->detail.hole).components[index].depth;
                    HoleDetails.components[index].data = (*results.detail_defs->detail.hole).components[index].data;
                    HoleDetails.components[index].entity = (*results.detail_defs->detail.hole).components[index].entity;
                    strComp += HoleDetails.components[index].hole_comp.ToString() + "\n";
                }
                // After this free, HoleDetails holds only copies and its own unmanaged array.
                PK.FACE.classify_details_r_f(&results);
                return true;
            }
            catch
            {
                // Any exception tidies the session so the kernel is left usable. The caller gets
                // false, and HoleDetails may be partly filled.
                PK.SESSION.tidy();
                return false;
            }

        }
        /// <summary>
        /// This function determine whether the given face has a hole or not
        /// </summary>
        /// <param name="face"></param>
        /// <param name="bNeedHoleFaces"></param>
        /// <param name="holeFaces"></param>
        /// <returns></returns>
        public static bool FaceHasHole(int face, bool bNeedHoleFaces, ref List<int> holeFaces)
        {

            // Collects the neighbours of the face and tests each one with the form of isHoleFace
            // that takes no axis. If bNeedHoleFaces is false, the method stops at the first hole
            // neighbour and leaves holeFaces untouched. Otherwise it appends every hole neighbour
            // to holeFaces and keeps that list's existing entries.
            List<int> adjacentFaces = new List<int>();
            FaceGetAdjacentFaces(face, ref adjacentFaces);
            // A face with no neighbours cannot border a hole.
            if (adjacentFaces.Count < 1)
                return false;
            bool bHasHole = false;
            foreach (var id in adjacentFaces)
            {
                if (isHoleFace((PK.FACE_t)id))
                {
                    if (bNeedHoleFaces == false) //if exact faces are not needed no need to check further
                    {
                        return true;
                    }
                    bHasHole = true; //we found that current face has a hole arround but we need exact hole faces
                    // A null holeFaces is allowed. The result is still true when a hole neighbour
                    // exists, but nothing is collected.
                    if (holeFaces != null)
                    {
                        holeFaces.Add(id);
                    }

                }
            }
            adjacentFaces.Clear();
            return bHasHole;
        }



        /// <summary>
        /// This function determine whether the given face contain hole geomerty or not.
        /// </summary>
        /// <param name="face"></param>
        /// <returns></returns>
        public static bool isHoleFace(PK.FACE_t face)
        {
            // A face counts as a hole face only when three things hold. Its surface is a cylinder
            // or a cone. The face is oriented against its surface, which for these surfaces means
            // the normal points toward the axis, as in a bore. Exactly one parameter direction is
            // periodic, so the face wraps all the way round.
            PK.CLASS_t surfClass = FaceGetSurfType(face);
            if (surfClass != PK.CLASS_t.cylinder && surfClass != PK.CLASS_t.cone)
                return false;

            PK.SURF_t surf;
            PK.LOGICAL_t orientation;
            var outcome = PK.FACE.ask_oriented_surf(face, &surf, &orientation);
            // A kernel error is treated as "not a hole". An orientation of true means the face
            // agrees with the surface normal, as on an outer boss, so such a face is rejected.
            if (outcome != PK.ERROR.code_t.no_errors || orientation == PK.LOGICAL_t.@true)
            {
                return false;
            }
            PK.PARAM.periodic_t u;
            PK.PARAM.periodic_t v;

            outcome = PK.FACE.is_periodic(face, &u, &v);
            if (outcome != PK.ERROR.code_t.no_errors)
            {
                return false;
            }

            // For example, a full bore has u reversible and v non_periodic, so it is accepted. A
            // half cylinder has no periodic direction, and a closed torus-like case has both
            // directions periodic, so both fall through to false.
            if (u == PK.PARAM.periodic_t.reversible && v == PK.PARAM.periodic_t.non_periodic)
                return true;
            if (v == PK.PARAM.periodic_t.reversible && u == PK.PARAM.periodic_t.non_periodic)
                return true;

            return false;

        }
        /// <summary>
        /// This form also accepts planar faces and can require alignment with an axis. Cylinders
        /// and cones pass the same orientation and periodicity test as the single-argument form.
        /// Planes must be annular or disc faces bounded by circles. Two-loop planes recurse into
        /// the faces across their edges, so planar rings are accepted only between hole faces.
        /// </summary>
        public static bool isHoleFace(PK.FACE_t face, PK.VECTOR_t axis)
        {
            PK.LOGICAL_t isParallel = PK.LOGICAL_t.@false;
            PK.CLASS_t surfClass = FaceGetSurfType(face);
            if (surfClass != PK.CLASS_t.cylinder && surfClass != PK.CLASS_t.cone && surfClass != PK.CLASS_t.plane)
                return false;

            PK.LOGICAL_t isZero = PK.LOGICAL_t.@true;
            // isZero starts as true, so a zero axis, or a failed is_zero call, skips the parallel
            // test. For example, passing (0,0,0) accepts a face of any orientation.
            PK.VECTOR.is_zero(axis, &isZero);
            if (isZero == PK.LOGICAL_t.@false)
            {
                double[] location = new double[3];
                // The first vector filled by FaceGetAxisLocationAndRefDir is compared with axis.
                // Opposite directions still count as parallel for is_parallel.
                FaceGetAxisLocationAndRefDir((int)face, location, false, null, false, null);
                PK.VECTOR_t faceaxis = new PK.VECTOR_t(location);
                var outcomeparallel = PK.VECTOR.is_parallel(axis, faceaxis, &isParallel);
                if (outcomeparallel != PK.ERROR.code_t.no_errors || isParallel == PK.LOGICAL_t.@false)
                    return false;
            }

            // A plane qualifies in two cases. It may have one ring loop made of a single circular
            // edge, such as a flat hole bottom. Or it may have two loops, one ring and one
            // ring_by_inner, each a single circle whose neighbouring face is a hole face for the
            // same axis, such as the shoulder between two bores.
            if (surfClass == PK.CLASS_t.plane)
            {
                int nLoops = 0;
                PK.LOOP_t* loops = null;
                var outcomeLoops = PK.FACE.ask_loops(face, &nLoops, &loops);
                // A plane with more than two loops, or a failed loop query, is rejected. Zero
                // loops falls to the default case.
                if (outcomeLoops != PK.ERROR.code_t.no_errors || (nLoops > 2))
                {
                    PK.MEMORY.free(loops);
                    return false;
                }
                int nEdge = 0;
                PK.EDGE_t* edges = null;
                switch (nLoops)
                {
                    case 1:
                        PK.LOOP.type_t loopType;
                        var outcomeType = PK.LOOP.ask_type(loops[0], &loopType);
                        if (outcomeType != PK.ERROR.code_t.no_errors || loopType != PK.LOOP.type_t.ring)
                        {
                            PK.MEMORY.free(loops);
                            return false;
                        }
                        var outcomeEdge = PK.LOOP.ask_edges(loops[0], &nEdge, &edges);
                        // Exactly one edge is required, so a circle split into two arcs fails
                        // here.
                        if (outcomeEdge != PK.ERROR.code_t.no_errors || nEdge != 1)
                        {
                            PK.MEMORY.free(loops);
                            PK.MEMORY.free(edges);
                            return false;
                        }
                        if (EdgeGetCurveType(edges[0]) != PK.CLASS_t.circle)
                        {
                            PK.MEMORY.free(loops);
                            PK.MEMORY.free(edges);
                            return false;
                        }
                        break;
                    case 2:
                        PK.LOOP.type_t loopType1;
                        PK.LOOP.ask_type(loops[0], &loopType1);
                        PK.LOOP.type_t loopType2;
                        PK.LOOP.ask_type(loops[1], &loopType2);
                        bool bTypeOut = false; // one is inner and another one is outer loop
                        // The order of the two loops from ask_loops is not fixed, so both pairings
                        // are accepted.
                        if ((loopType1 == PK.LOOP.type_t.ring && loopType2 == PK.LOOP.type_t.ring_by_inner) ||
                            (loopType1 == PK.LOOP.type_t.ring_by_inner && loopType2 == PK.LOOP.type_t.ring))
                        {
                            bTypeOut = true;
                        }
                        if (bTypeOut == false)
                        {
                            PK.MEMORY.free(loops);
                            return bTypeOut;
                        }
                        for (int LoopIndex = 0; LoopIndex < 2; LoopIndex++)
                        {
                            var outcomeLoopEdge = PK.LOOP.ask_edges(loops[LoopIndex], &nEdge, &edges);
                            if (outcomeLoopEdge != PK.ERROR.code_t.no_errors || nEdge != 1)
                            {
                                PK.MEMORY.free(loops);
                                PK.MEMORY.free(edges);
                                return false;
                            }

                            PK.CLASS_t edgeClass = EdgeGetCurveType(edges[0]);
                            // GetNextFace returns tag 0 when the edge does not have exactly two
                            // faces. That tag is then passed to the recursive test.
                            PK.FACE_t NextFaceID = GetNextFace(face, edges[0]);
                            // This recursion gives the rule that a shoulder plane is accepted only
                            // when the faces on both its circular edges are hole faces.
                            if (edgeClass != PK.CLASS_t.circle || !isHoleFace(NextFaceID, axis))
                            {
                                PK.MEMORY.free(loops);
                                PK.MEMORY.free(edges);
                                return false;
                            }
                        }
                        break;
                    default: return false;
                }
                PK.MEMORY.free(loops);
                PK.MEMORY.free(edges);
                return true;
            }
            else
            {
                PK.SURF_t surf;
                PK.LOGICAL_t orientation;
                // Cylinders and cones use the same orientation and periodicity test as the
                // single-argument form.
                var outcome = PK.FACE.ask_oriented_surf(face, &surf, &orientation);
                if (outcome != PK.ERROR.code_t.no_errors || orientation == PK.LOGICAL_t.@true)
                {
                    return false;
                }
                PK.PARAM.periodic_t u;
                PK.PARAM.periodic_t v;

                outcome = PK.FACE.is_periodic(face, &u, &v);
                if (outcome != PK.ERROR.code_t.no_errors)
                {
                    return false;
                }

                if (u == PK.PARAM.periodic_t.reversible && v == PK.PARAM.periodic_t.non_periodic)
                    return true;
                if (v == PK.PARAM.periodic_t.reversible && u == PK.PARAM.periodic_t.non_periodic)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// Classifies the face set as a hole and joins the component type names into a pattern, for
        /// example "open_end_c, cyl_c, closed_end_c". That pattern chooses which component supplies
        /// the values. Diameter is the component's data times 2 times ConvFactor, taper is cone
        /// data converted from radians to degrees, and depth is made positive. An unmatched pattern
        /// still returns true and leaves the outputs as the caller passed them. taper_angle is
        /// written only for the cone patterns.
        /// </summary>
        public static bool GetHoleDetail(List<int> faceSets, double ConvFactor,ref double dia, ref double depth, ref double taper_angle)
        {
            // The string starts as null because concatenating null with a string yields just that
            // string, so the first += produces "open_end_c" with no leading separator.
            string strHoleComp = null;
            try
            {
                PK.FACE.array_t[] faceArr = new PK.FACE.array_t[1];

                PK.FACE_t* HoleFaceArr = stackalloc PK.FACE_t[faceSets.Count];
                for (int index = 0; index < faceSets.Count; index++)
                {
                    HoleFaceArr[index] = (PK.FACE_t)(faceSets[index]);
                }
                faceArr[0].array = HoleFaceArr;
                faceArr[0].length = faceSets.Count;
                var classType = new PK.detail_t[] { PK.detail_t.c_hole_tip };
                PK.FACE.classify_details_o_t options = new PK.FACE.classify_details_o_t(true);
                PK.FACE.classify_details_r_t results = new PK.FACE.classify_details_r_t();

                var outcome = PK.FACE.classify_details(1, faceArr, classType, &options, &results);
                if (outcome != PK.ERROR.code_t.no_errors)
                {
                    PK.FACE.classify_details_r_f(&results);
                    return false;
                }
                if (results.detail_defs->detail_type != PK.detail_t.c_hole)
                {
                    PK.FACE.classify_details_r_f(&results);
                    return false;
                }
                // The separator is skipped after the last component. Three components give
                // "open_end_c, cyl_c, open_end_c".
                int n_hole_comps = (*results.detail_defs->detail.hole).n_components;
                for (int index = 0; index < n_hole_comps; index++)
                {
                    // Enum ToString yields the member name, which is what the case labels match.
                    // Renaming those enum members would silently stop every case from matching.
                    strHoleComp += (*results.detail_defs->detail.hole).components[index].hole_comp.ToString();
                    if (index != (n_hole_comps - 1))
                    {
                        strHoleComp += ", ";
                    }
                }
                double minRadius = 0.0, maxRadius = 0.0;
                int numFaces = 0;
                PK.FACE_t* faces = null;

                switch (strHoleComp)
                {
                    case "open_end_c, cyl_c, open_end_c": //THROW_THROUGH
                    case "open_end_c, cyl_c, closed_end_c": //THROW_BLIND
                        // Component 1 is the cylinder, and its data is used as a radius. For
                        // example, data 2.5 with ConvFactor 1 gives dia 5.0. Depth is total_depth
                        // made positive.
                        dia = (*results.detail_defs->detail.hole).components[1].data * 2.0 * ConvFactor;
                        depth = (*results.detail_defs->detail.hole).total_depth * ConvFactor;
                        depth = Math.Abs(depth);
                        break;
                    case "open_end_c, cone_in_c, closed_end_c":
                    case "open_end_c, cone_in_c, open_end_c":
                    case "open_end_c, cone_out_c, open_end_c": //TAPHOLE_THROUGH
                        // The cone's size comes from the first face on its surface. The smaller
                        // radius gives the diameter. The cone data is treated as an angle in
                        // radians, so π/36 gives a taper_angle of 5.0.
                        PK.SURF.ask_faces((PK.SURF_t)(*results.detail_defs->detail.hole).components[1].entity, &numFaces, &faces);
                        GetMinMaxRadiusofCone(*faces, ref minRadius, ref maxRadius);
                        PK.MEMORY.free(faces);
                        dia = minRadius * 2.0 * ConvFactor;
                        maxRadius = maxRadius * 2.0 * ConvFactor;
                        depth = (*results.detail_defs->detail.hole).total_depth * ConvFactor;
                        depth = Math.Abs(depth);
                        taper_angle = (*results.detail_defs->detail.hole).components[1].data * 180.0 / Math.PI;
                        break;
                    case "open_end_c, cyl_c, zero_depth_in_c, cyl_c, open_end_c":
                    case "open_end_c, cyl_c, zero_depth_in_c, cyl_c, closed_end_c":
                        // In stepped holes of the zero_depth_in_c form, component 3, the cylinder
                        // after the step, gives the diameter.
                        dia = (*results.detail_defs->detail.hole).components[3].data * 2.0 * ConvFactor;
                        depth = (*results.detail_defs->detail.hole).total_depth * ConvFactor;
                        depth = Math.Abs(depth);
                        break;
                    case "open_end_c, cyl_c, zero_depth_out_c, cyl_c, open_end_c":
                        dia = (*results.detail_defs->detail.hole).components[1].data * 2.0 * ConvFactor;// Cylindrical faces radius of this type hole is always Equal
                        depth = (*results.detail_defs->detail.hole).total_depth * ConvFactor;
                        depth = Math.Abs(depth);
                        break;
                    case "open_end_c, cone_in_c, cyl_c, open_end_c":
                    case "open_end_c, cone_in_c, cyl_c, closed_end_c":
                        // After a leading cone, component 2, the cylinder, gives the diameter.
                        dia = (*results.detail_defs->detail.hole).components[2].data * 2.0 * ConvFactor;
                        depth = (*results.detail_defs->detail.hole).total_depth * ConvFactor;
                        depth = Math.Abs(depth);
                        break;
                    case "open_end_c, cyl_c, cone_out_c, open_end_c":
                        dia = (*results.detail_defs->detail.hole).components[1].data * 2.0 * ConvFactor;
                        depth = (*results.detail_defs->detail.hole).total_depth * ConvFactor;
                        depth = Math.Abs(depth);
                        break;
                    case "open_end_c, cyl_c, cone_in_c, cyl_c, open_end_c":
                    case "open_end_c, cyl_c, cone_in_c, cyl_c, closed_end_c":
                        // Component 3 is the cylinder after the cone step, and it gives the
                        // diameter.
                        dia = (*results.detail_defs->detail.hole).components[3].data * 2.0 * ConvFactor;
                        depth = (*results.detail_defs->detail.hole).total_depth * ConvFactor;
                        depth = Math.Abs(depth);
                        break;
                    case "open_end_c, cyl_c, cone_out_c, cyl_c, open_end_c":
                        dia = (*results.detail_defs->detail.hole).components[1].data * 2.0 * ConvFactor;
                        depth = (*results.detail_defs->detail.hole).total_depth * ConvFactor;
                        depth = Math.Abs(depth);
                        break;
                    case "open_end_c, cyl_c, cone_in_c, closed_end_c": //BOTTOMED_BLIND
                        // Bottomed holes are accepted only when the closed end carries no entity,
                        // that is, when the last component's entity is null. Depth here is the
                        // cylinder component's own depth rather than total_depth. A 10-unit bore
                        // with a 1.5-unit tip cone therefore reports 10, not 11.5.
                        if ((*results.detail_defs->detail.hole).components[(int)(n_hole_comps - 1)].entity != PK.ENTITY_t.@null)
                        {
                            return false;
                        }
                        dia = (*results.detail_defs->detail.hole).components[1].data * 2.0 * ConvFactor;
                        depth = (*results.detail_defs->detail.hole).components[1].depth * ConvFactor;
                        depth = Math.Abs(depth);
                        break;
                    case "open_end_c, cone_in_c, cone_in_c, closed_end_c":
                        if ((*results.detail_defs->detail.hole).components[(int)(n_hole_comps - 1)].entity != PK.ENTITY_t.@null)
                        {
                            return false;
                        }
                        // The same closed-end rule applies. Diameter comes from the smaller radius
                        // of the first cone, and depth comes from that cone's own depth.
                        PK.SURF.ask_faces((PK.SURF_t)(*results.detail_defs->detail.hole).components[1].entity, &numFaces, &faces);
                        GetMinMaxRadiusofCone(*faces, ref minRadius, ref maxRadius);
                        PK.MEMORY.free(faces);
                        dia = minRadius * 2.0 * ConvFactor;
                        depth = (*results.detail_defs->detail.hole).components[1].depth * ConvFactor;
                        depth = Math.Abs(depth);
                        taper_angle = (*results.detail_defs->detail.hole).components[1].data * 180.0 / Math.PI;
                        break;

                    case "open_end_c, cyl_c, zero_depth_in_c, cyl_c, cone_in_c, closed_end_c":
                        if ((*results.detail_defs->detail.hole).components[(int)(n_hole_comps - 1)].entity != PK.ENTITY_t.@null)
                        {
                            return false;
                        }
                        // Component 3, the cylinder after the step, gives both the diameter and
                        // the depth. The tip cone is left out of the depth.
                        dia = (*results.detail_defs->detail.hole).components[3].data * 2.0 * ConvFactor;
                        depth = (*results.detail_defs->detail.hole).components[3].depth * ConvFactor;
                        depth = Math.Abs(depth);
                        break;
                    case "open_end_c, cone_in_c, cyl_c, cone_in_c, closed_end_c":
                        if ((*results.detail_defs->detail.hole).components[(int)(n_hole_comps - 1)].entity != PK.ENTITY_t.@null)
                        {
                            return false;
                        }
                        // Component 2, the cylinder between the two cones, gives the diameter and
                        // the depth.
                        dia = (*results.detail_defs->detail.hole).components[2].data * 2.0 * ConvFactor;
                        depth = (*results.detail_defs->detail.hole).components[2].depth * ConvFactor;
                        depth = Math.Abs(depth);
                        break;
                    case "open_end_c, cyl_c, cone_in_c, cyl_c, cone_in_c, closed_end_c":
                        if ((*results.detail_defs->detail.hole).components[(int)(n_hole_comps - 1)].entity != PK.ENTITY_t.@null)
                        {
                            return false;
                        }
                        dia = (*results.detail_defs->detail.hole).components[3].data * 2.0 * ConvFactor;
                        depth = (*results.detail_defs->detail.hole).components[3].depth * ConvFactor;
                        depth = Math.Abs(depth);
                        break;
                }
                // This releases the kernel results on the normal path once every value has been
                // read.
                PK.FACE.classify_details_r_f(&results);
                return true;
            }
            catch
            {
                // Unlike most handlers in this class, this one does not tidy the session.
                return false;
            }
        }
        /// <summary>
        /// Returns the face on the other side of edge from face. It returns tag 0 when the query
        /// fails or when the edge does not border exactly two faces, as with a laminar edge. If
        /// face is not one of the two, the first face is returned.
        /// </summary>
        public static PK.FACE_t GetNextFace(PK.FACE_t face, PK.EDGE_t edge)
        {
            int numFaces = 0;
            PK.FACE_t* faceArry = null;
            PK.FACE_t nextFace = (PK.FACE_t)0;
            var outcome = PK.EDGE.ask_faces(edge, &numFaces, &faceArry);
            if (outcome != PK.ERROR.code_t.no_errors || numFaces != 2)
            {
                return (PK.FACE_t)0;
            }
            if (faceArry[0] == face)
            {
                nextFace = faceArry[1];
            }
            else
            {
                nextFace = faceArry[0];
            }
            PK.MEMORY.free(faceArry);
            return nextFace;
        }
        /// <summary>
        /// Works depth-first outward from face across each of its edges and appends each neighbour
        /// that passes the axis form of isHoleFace. The Contains check comes before the recursion,
        /// so no face is visited twice. This also stops cycles, such as two half-cylinders that
        /// share both seam edges. The start face is added only if it is reached again from a
        /// neighbour. HoleFaces must not be null.
        /// </summary>
        public static void GetAdjacentHoleFaces(PK.FACE_t face, PK.VECTOR_t axis, ref List<int> HoleFaces)
        {
            int numEdges = 0;
            PK.EDGE_t* edgeArry = null;
            var outcome = PK.FACE.ask_edges(face, &numEdges, &edgeArry);
            if (outcome != PK.ERROR.code_t.no_errors || numEdges == 0)
            {
                return;
            }
            for (int edgeIndex = 0; edgeIndex < numEdges; edgeIndex++)
            {
                var faceId = GetNextFace(face, edgeArry[edgeIndex]);
                if (isHoleFace(faceId, axis))
                {
                    // Contains scans the whole list, so the cost grows with the square of the
                    // number of faces found.
                    if (!HoleFaces.Contains((int)faceId))
                    {
                        HoleFaces.Add((int)faceId);
                        GetAdjacentHoleFaces(faceId, axis, ref HoleFaces);
                    }
                }
            }

            // Each recursion level owns its own edge array and frees it only after all deeper
            // calls have returned.
            PK.MEMORY.free(edgeArry);

        }

        /// <summary>
        /// This function is used to get radius of offset and rounds.
        /// </summary>
        /// <param name="Faceid"></param>
        public static double FilletFaceGetRadius(int Faceid)
        {
            // Returns 0 for a tag that is not a face, or not a fillet. Otherwise it asks
            // identify_blends about that one face with radii requested. A radius is read only when
            // exactly one blend face set is found, and then it is the first entry of blend_radii.
            // Any other outcome leaves 0.0. The results are freed in every path that reaches the
            // call.
            try
            {
                if (IsFace(Faceid) == false || isFilletFace(Faceid) == false)
                {
                    return 0;
                }
                int numfaces = 1;
                PK.FACE_t[] blendfacearry = new PK.FACE_t[1] { (PK.FACE_t)Faceid };
                double radius = 0.0;
                PK.FACE.identify_blends_o_t opt = new PK.FACE.identify_blends_o_t(true);
                opt.want_radii = PK.LOGICAL_t.@true;
                PK.FACE.identify_blends_r_t results = new PK.FACE.identify_blends_r_t();
                var outcome = PK.FACE.identify_blends(numfaces, blendfacearry, PK.blend_identify_t.all, &opt, &results);
                if (outcome == PK.ERROR.code_t.no_errors && results.n_blend_facesets == 1)
                {
                    radius = *results.blend_radii;
                }
                PK.FACE.identify_blends_r_f(&results);
                return radius;
            }
            catch
            {
                PK.SESSION.tidy();
                return 0.0;
            }

        }

        /// <summary>
        /// This function is used to specify the supported type of faces for offset.
        /// </summary>
        /// <param name="FaceId"></param>
        /// <returns></returns>
        public static bool IsFaceSupportedForDirection(int FaceId)
        {
            PK.CLASS_t SurfType = FaceGetSurfType((PK.FACE_t)FaceId);

            // Only planes, cylinders, splines and cones are supported. Every other class, such as
            // a sphere or torus, returns false.
            if (SurfType == PK.CLASS_t.plane || SurfType == PK.CLASS_t.cylinder || SurfType == PK.CLASS_t.spline || SurfType == PK.CLASS_t.cone)
                return true;

            return false;
        }

        /// <summary>
        /// This function is used to specify the supported type of Esges for offset.
        /// </summary>
        /// <param name="EdgeId"></param>
        /// <returns></returns>
        public static bool IsEdgeSupportedForDirection(int EdgeId)
        {
            PK.CLASS_t CurveType = EdgeGetCurveType((PK.EDGE_t)EdgeId);

            // Only the four listed curve classes count as supported. Every other class returns
            // false.
            if (CurveType == PK.CLASS_t.line || CurveType == PK.CLASS_t.circle || CurveType == PK.CLASS_t.ellipse || CurveType == PK.CLASS_t.cone)
                return true;

            return false;
        }
        public static void GetFacePerimeter(PK.FACE_t face, ref double perimeter)
        {
            // Evaluates mass properties for one topology with default options. The output arrays
            // are sized for a single entity: 1 volume, 1 area, a 3-value centroid and a 9-value
            // moment matrix. The perimeter is read from the last output. On a kernel error,
            // perimeter is set to 0.
            PK.TOPOL.eval_mass_props_o_t options = new PK.TOPOL.eval_mass_props_o_t(true);
            double[] volume = new double[1];
            double[] area = new double[1];
            double[] centroid = new double[3];
            double[] moment = new double[9];
            double[] periodOut = new double[1];
            PK.TOPOL_t[] topol = new PK.TOPOL_t[1] { (PK.TOPOL_t)face.Value };
            var error = PK.TOPOL.eval_mass_props(1, topol, 0, &options, volume, area, centroid, moment, periodOut);
            if (error != PK.ERROR.code_t.no_errors)
            {
                perimeter = 0;
                return;
            }
            perimeter = periodOut[0];
        }

        /// <summary>
        /// Returns twice the cylinder radius in model units, with no conversion. For example,
        /// radius 4 gives 8. The result is 0 when the face is not cylindrical or the CYL.ask call
        /// fails.
        /// </summary>
        public static double GetCylindDia(PK.FACE_t face)
        {
            double dia = 0;
            if (IsCylindFace((int)face))
            {
                PK.SURF_t surf;
                PK.FACE.ask_surf(face, &surf);
                PK.CYL_sf_t cylData;
                var outcome = PK.CYL.ask((PK.CYL_t)surf, &cylData);
                if (outcome == PK.ERROR.code_t.no_errors)
                {
                    dia = cylData.radius * 2;
                }
            }
            return dia;
        }

        public static double GetConeSemiAngle(PK.FACE_t ConeFace)
        {
            try
            {
                // Returns semi_angle exactly as the kernel stores it, with no unit conversion. The
                // result is 0 when the face is not a cone, the query fails, or an exception is
                // caught.
                if (IsConeFace((int)ConeFace))
                {
                    PK.SURF_t surfTag;
                    PK.FACE.ask_surf(ConeFace, &surfTag);
                    PK.CONE_sf_t coneData = new PK.CONE_sf_t();
                    var outcome = PK.CONE.ask((PK.CONE_t)surfTag, &coneData);
                    if (outcome == PK.ERROR.code_t.no_errors)
                    {
                        return coneData.semi_angle;
                    }
                }
                return 0.0;
            }
            catch
            {
                PK.SESSION.tidy();
                return 0;
            }

        }
        /// <summary>
        /// Find the faceid of body
        /// </summary>
        /// <param name="bodyid"></param>
        /// <param name="facelist"></param>
        public static void GetFaceList(int bodyid, ref List<int> facelist)
        {
            // Appends the body's faces to facelist without clearing it, so repeated calls
            // accumulate entries. A null list returns at once. If the kernel query fails, nothing
            // is appended.
            if (facelist == null)
                return;

            int numFaces;
            PK.FACE_t* faces;

            var outcome = PK.BODY.ask_faces((PK.BODY_t)bodyid, &numFaces, &faces);
            if (outcome == PK.ERROR.code_t.no_errors)
            {
                for (int index = 0; index < numFaces; index++)
                {
                    facelist.Add((faces)[index].Value);
                }
            }
            PK.MEMORY.free(faces);
        }

        /// <summary>
        /// This function finds the faces present at a entity .It can be surface or face
        /// </summary>
        /// <param name="Entity"></param>
        /// <param name="faceIds"></param>
        public static void FindFaceTags(int Entity, ref List<int> faceIds)
        {
            // Exits early unless the tag is a live kernel entity. A face adds itself. A shell or
            // surface adds each of its child faces. Every other class adds nothing. Results are
            // appended to faceIds, so repeated calls can add the same face more than once.
            PK.ENTITY_t entity = (PK.ENTITY_t)Entity;
            PK.LOGICAL_t isEntity = PK.LOGICAL_t.@false;
            PK.ENTITY.@is(Entity, &isEntity);
            if (isEntity == PK.LOGICAL_t.@false)
                return;
            PK.CLASS_t entityclass = PK.CLASS_t.entity;
            PK.ENTITY.ask_class(entity, &entityclass);

            if (IsFace(Entity)) //If face is selected then add current face id
            {
                faceIds.Add(Entity);
            }
            else if (entityclass == PK.CLASS_t.shell || entityclass == PK.CLASS_t.surface) // if shell or surface is selected then add child face ids
            {
                int numFaceOfSurf = 0;
                PK.FACE_t* sfaces = null;
                // Shells and surfaces both take this path, each asked by its own face query. Their
                // child faces are appended to the existing list.
                if (entityclass == PK.CLASS_t.shell)
                    PK.SHELL.ask_faces((PK.SHELL_t)entity, &numFaceOfSurf, &sfaces);
                else
                    PK.SURF.ask_faces((PK.SURF_t)entity, &numFaceOfSurf, &sfaces);
                // A shell or surface with no faces leaves the list unchanged.
                if (numFaceOfSurf > 0)
                {
                    for (int index = 0; index < numFaceOfSurf; index++)
                    {
                        faceIds.Add((int)sfaces[index]);

                    }
                }
            }
        }

        /// <summary>
        /// This function checks if the current face is child of entity
        /// </summary>
        /// <param name="Enty"></param>
        /// <param name="TestFace"></param>
        /// <returns></returns>
        private static bool isParentFace(PK.ENTITY_t Enty, PK.FACE_t TestFace)
        {
            // Collects the faces that meet a vertex or an edge and reports whether TestFace is
            // among them. For any other class numFaces stays 0, so the result is false. The face
            // array is freed on both the found path and the not-found path.
            try
            {
                int numFaces = 0;
                PK.FACE_t* faces = null;
                PK.CLASS_t entityclass;
                PK.ENTITY.ask_class(Enty, &entityclass);
                if (entityclass == PK.CLASS_t.vertex)
                {
                    PK.VERTEX.ask_faces((PK.VERTEX_t)Enty, &numFaces, &faces);
                }
                else if (entityclass == PK.CLASS_t.EDGE)
                {
                    PK.EDGE.ask_faces((PK.EDGE_t)Enty, &numFaces, &faces);
                }
                for (int index = 0; index < numFaces; index++)
                {
                    if (faces[index] == TestFace)
                    {
                        PK.MEMORY.free(faces);
                        return true;
                    }
                }
                PK.MEMORY.free(faces);
                return false;
            }
            catch
            {
                PK.SESSION.tidy();
                return false;
            }
        }

    }
}
