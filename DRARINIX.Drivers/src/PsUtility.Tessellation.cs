/*
 * Turns solid-model bodies into things to draw or pick: kernel render calls whose output goes
 * through Frustrum into GL display lists, immediate-mode GL points, and flat float tables for
 * core-profile buffers, plus ray and point picking and plane sections built from the same facets.
 * Methods that render set static state first (m_pProgress, Frustrum's face counters, tess_type,
 * edge colour, core-profile mode) and restore it in a finally block, so two such calls must not
 * run at the same time. Arrays returned by ask_facets, ask_polyline and ask_faces are released
 * with MEMORY.free once read. Facet arrays are read as 18 doubles a facet: three corner positions,
 * then three corner normals.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI;
using DRARINIX.CoreProfileDisplayUtility;
using DRARINIX.DisplayUtility;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.LorlaLio;
using DRARINIX.MathUtil;
using DRARINIX.OpenGL;
using OpenTK;
using PLMComponents.Parasolid.PK_.Unsafe;

namespace DRARINIX.Drivers
{
    /// <summary>
    /// Tessellation of bodies for display: display lists through the kernel's graphical output (see Frustrum),
    /// and vertex, edge and facet tables for the core-profile buffers.
    /// </summary>
    public static partial class PsUtility
    {
        #region Display lists
        /// <summary>
        /// Compiles one display list per face of the body through the graphical output; Frustrum hands each list
        /// id with its face to m_GlPsTag and reports the faces to the progress dialog.
        /// </summary>
        public unsafe static bool CreateFaceDisplayList(int body, double sphereRadius, DRARINIXProgressDialog progress)
        {
            // Non-body tags fail before any shared state is touched, so nothing needs restoring.
            if (!IsBody(body))
            {
                return false;
            }
            List<int> faces = new List<int>();
            GetFaceList(body, ref faces);
            m_pProgress = progress;
            // The face counters are filled before render_facet because they are read while it
            // runs; total_faces is the body's face count and current_face counts up from zero.
            Frustrum.total_faces = faces.Count;
            Frustrum.current_face = 0;
            try
            {
                // One body tag with a count of 1; only a no_errors result counts as success, and
                // any other kernel code returns false.
                return TOPOL.render_facet(1, new TOPOL_t[] { new TOPOL_t(body) }) == ERROR.code_t.no_errors;
            }
            finally
            {
                // Reset even when rendering throws, so a later call neither reports into this
                // dialog nor continues this call's face count.
                m_pProgress = null;
                Frustrum.total_faces = 0;
                Frustrum.current_face = 0;
            }
        }

        /// <summary>
        /// Draws the edges of the body through the graphical output; with m_GlPSEdgeTag subscribed, each edge goes
        /// into a display list of its own.
        /// </summary>
        public static bool TessellateAllBodyEdges(int body, double sphereRadius)
        {
            if (!IsBody(body))
            {
                return false;
            }
            // Returns only whether the kernel call succeeded; no edge list is kept here.
            return TOPOL.render_line(1, new TOPOL_t[] { new TOPOL_t(body) }) == ERROR.code_t.no_errors;
        }

        /// <summary>
        /// Draws the vertices of the body as points; the vertex tags go into the list, made when it is null.
        /// </summary>
        public static bool TessellateAllBodyVertices(int body, ref List<int> vertexTags)
        {
            if (!IsBody(body))
            {
                return false;
            }
            int count = 0;
            List<int> vertices = new List<int>();
            BodyGetVertices(body, ref count, ref vertices);
            // A caller's list is kept and appended to, so tags from earlier calls stay in it.
            if (vertexTags == null)
            {
                vertexTags = new List<int>(vertices.Count);
            }
            foreach (int vertex in vertices)
            {
                // Contains keeps each tag once when the list is reused across bodies; it is a
                // linear scan, so cost grows with the list. Every vertex is still drawn, whether
                // listed before or not.
                if (!vertexTags.Contains(vertex))
                {
                    vertexTags.Add(vertex);
                }
                TessellateVertex(vertex);
            }
            // False for a body whose vertex list comes back empty, even though nothing failed.
            return vertices.Count > 0;
        }

        /// <summary>
        /// Draws one GL point at the vertex position and does nothing for a tag that is not a
        /// vertex. It makes its own Begin/End pair, so it must not be called between another Begin
        /// and End.
        /// </summary>
        public static void TessellateVertex(int vertex)
        {
            if (!IsVertex(vertex))
            {
                return;
            }
            double[] position = GetVertexPosition(vertex);
            gl.Begin(gl._GL_POINTS);
            gl.Vertex3d(position[0], position[1], position[2]);
            gl.End();
        }

        /// <summary>
        /// Draws the edges of each body (a Pair of body tag and placement matrix) in its placement: the true edges
        /// when edges go over shading, every curve otherwise; in the colour given, or the mode's own.
        /// </summary>
        public static bool CreateEdgeDisplayList(List<Pair> bodies, ShadeMode shadeMode, double sphereRadius, float[] color = null)
        {
            bool drawn = false;
            // The current tessellation type is saved here and restored in finally, so the override
            // below lasts only for this call.
            int tessType = Frustrum.tess_type;
            // Shaded-with-edges mode asks for the true edges; every other mode, wireframe
            // included, asks for all curves.
            Frustrum.tess_type = shadeMode == ShadeMode.ShadedWithEdges ? (int)Edge_Type_To_Show.Shaded_with_Edge : (int)Edge_Type_To_Show.All_Curves;
            if (color != null)
            {
                // Set once for all bodies; the finally block then sets a fresh three-float colour
                // rather than the one in force before.
                Frustrum.SetEdgeHighLightColor(color);
            }
            try
            {
                foreach (Pair pair in bodies)
                {
                    // Convert.ToInt32 throws when First cannot be converted, and the exception
                    // leaves through finally with tess_type and colour restored.
                    int body = Convert.ToInt32(pair.First);
                    if (!IsBody(body))
                    {
                        continue;
                    }
                    // Without a double[,] in Second the body is drawn in its own coordinates and
                    // no matrix is pushed.
                    double[,] placement = pair.Second as double[,];
                    if (placement != null)
                    {
                        // Push and multiply so the placement applies to this body only; the
                        // matching pop below restores the matrix for the next body.
                        gl.PushMatrix();
                        gl.MultMatrixd(ToColumnMajor(placement));
                    }
                    List<int> edges = new List<int>();
                    GetEdgeList(body, ref edges);
                    // A body with no edges is not rendered; drawn becomes true as soon as any one
                    // body renders without error, and a later failure does not clear it.
                    if (edges.Count > 0 && TOPOL.render_line(1, new TOPOL_t[] { new TOPOL_t(body) }) == ERROR.code_t.no_errors)
                    {
                        drawn = true;
                    }
                    if (placement != null)
                    {
                        gl.PopMatrix();
                    }
                }
            }
            finally
            {
                Frustrum.tess_type = tessType;
                if (color != null)
                {
                    Frustrum.SetEdgeHighLightColor(new float[3]);
                }
            }
            return drawn;
        }

        /// <summary>
        /// Flattens a row-indexed 4x4 matrix into the column-major order glMultMatrixd reads:
        /// element [row, column] goes to column*4+row. A translation kept in the last column,
        /// [0,3], [1,3], [2,3], lands at indices 12, 13 and 14.
        /// </summary>
        private static double[] ToColumnMajor(double[,] matrix)
        {
            double[] values = new double[16];
            for (int row = 0; row < 4; row++)
            {
                for (int column = 0; column < 4; column++)
                {
                    values[column * 4 + row] = matrix[row, column];
                }
            }
            return values;
        }
        #endregion

        #region Core-profile tables
        /// <summary>
        /// The vertices of the silhouette edges of each body (a Pair of body tag and placement matrix), placed, for
        /// the core-profile buffers: in wireframe every edge, otherwise the edges between a face turned to the
        /// viewer and one turned away, and the edges with a face on one side only.
        /// </summary>
        public unsafe static bool CreateSilhouetteEdgeDisplayBuffers(List<Pair> bodies, ShadeMode shadeMode, double tolerance, float[] color, Matrix4 modelView, ref List<CoreProfileUtility.VertexData> vertexData)
        {
            // A caller's list is appended to, not cleared.
            if (vertexData == null)
            {
                vertexData = new List<CoreProfileUtility.VertexData>();
            }
            // The document's mode is saved and core-profile mode forced, since the loop reads what
            // render_line leaves in Frustrum.vertices; finally restores the saved mode.
            bool coreProfile = Frustrum.IsDocumentCoreProfileMode;
            Frustrum.SetDocumentCoreProfileMode(true);
            try
            {
                foreach (Pair pair in bodies)
                {
                    int body = Convert.ToInt32(pair.First);
                    if (!IsBody(body))
                    {
                        continue;
                    }
                    double[,] placement = pair.Second as double[,];
                    // The third column of the model-view matrix: with OpenTK's row-vector
                    // convention, a world direction dotted with it gives that direction's
                    // view-space z, positive when it points toward the viewer.
                    double[] toViewer = new double[] { modelView.M13, modelView.M23, modelView.M33 };
                    List<int> edges = new List<int>();
                    GetEdgeList(body, ref edges);
                    List<TOPOL_t> silhouette = new List<TOPOL_t>();
                    foreach (int edge in edges)
                    {
                        // In wireframe the face test is skipped and every edge is kept.
                        if (shadeMode == ShadeMode.WireFrame || IsSilhouetteEdge(edge, placement, toViewer))
                        {
                            silhouette.Add(new TOPOL_t(edge));
                        }
                    }
                    // Bodies with no silhouette edges make no render call.
                    if (silhouette.Count == 0)
                    {
                        continue;
                    }
                    // Cleared before so only this body's lines are read, and after so nothing is
                    // left in the shared list.
                    Frustrum.vertices.Clear();
                    TOPOL.render_line(silhouette.Count, silhouette.ToArray());
                    foreach (CoreProfileUtility.VertexData vertex in Frustrum.vertices)
                    {
                        CoreProfileUtility.VertexData placed = vertex;
                        // Positions come back in body coordinates and are placed here one by one
                        // with the body's matrix, since no GL matrix is pushed in this path.
                        double[] position = VectorMath.Point3DTran(placement, new double[] { vertex.Position.X, vertex.Position.Y, vertex.Position.Z });
                        placed.Position = new Vector3((float)position[0], (float)position[1], (float)position[2]);
                        // A given colour replaces each vertex's colour with alpha 1; without one,
                        // the colour Frustrum produced is kept.
                        if (color != null)
                        {
                            placed.Color = new Vector4(color[0], color[1], color[2], 1.0f);
                        }
                        vertexData.Add(placed);
                    }
                    Frustrum.vertices.Clear();
                }
            }
            finally
            {
                Frustrum.SetDocumentCoreProfileMode(coreProfile);
            }
            // Counts entries the caller passed in too, so a non-empty list yields true even when
            // no body added anything.
            return vertexData.Count > 0;
        }

        /// <summary>
        /// An edge counts when it has fewer than two faces, or two faces whose placed normals lie
        /// on opposite sides of the view direction. With normals (0,0,1) and (0,0,-1) and toViewer
        /// (0,0,1) the dots are 1 and -1, so it counts; a kernel error, a failed normal lookup or
        /// more than two faces gives false.
        /// </summary>
        private unsafe static bool IsSilhouetteEdge(int edge, double[,] placement, double[] toViewer)
        {
            int nFaces = 0;
            FACE_t* faces = null;
            if (EDGE.ask_faces(new EDGE_t(edge), &nFaces, &faces) != ERROR.code_t.no_errors)
            {
                return false;
            }
            // Zero or one face means a wire edge or an open boundary, which always counts.
            bool silhouette = nFaces < 2;
            if (nFaces == 2)
            {
                double[] first = new double[3], second = new double[3];
                if (FaceGetNormal((int)faces[0], first) && FaceGetNormal((int)faces[1], second))
                {
                    // Normals are moved by the same placement as the points, so the test uses the
                    // body's placed orientation.
                    first = VectorMath.Vector3DTran(placement, first);
                    second = VectorMath.Vector3DTran(placement, second);
                    // A dot of exactly zero counts as turned away.
                    silhouette = (VectorMath.VectorDot(first, toViewer) > 0) != (VectorMath.VectorDot(second, toViewer) > 0);
                }
            }
            MEMORY.free(faces);
            return silhouette;
        }

        /// <summary>
        /// The points along each edge of the body, as x, y, z floats, keyed by edge tag.
        /// </summary>
        public unsafe static bool TesselateBodyEdges(int body, int displayQuality, ref Dictionary<int, List<float>> edgePointsMap)
        {
            List<int> edges = new List<int>();
            // GetEdgeList is treated as failed on any non-zero return.
            if (!IsBody(body) || GetEdgeList(body, ref edges) != 0)
            {
                return false;
            }
            // Created with room for one list per edge; a caller's map is reused and its other keys
            // stay.
            if (edgePointsMap == null)
            {
                edgePointsMap = new Dictionary<int, List<float>>(edges.Count);
            }
            foreach (int edge in edges)
            {
                int nPoints = 0;
                VECTOR_t* points = null;
                // Edges with a kernel error or fewer than two polyline points get no key in the
                // map.
                if (EDGE.ask_polyline(new EDGE_t(edge), &nPoints, &points) != ERROR.code_t.no_errors || nPoints < 2)
                {
                    continue;
                }
                // Flattened as x, y, z per point, so point i starts at index 3*i; coordinates are
                // narrowed from double to float.
                List<float> values = new List<float>(nPoints * 3);
                for (int i = 0; i < nPoints; i++)
                {
                    values.Add((float)points[i].x);
                    values.Add((float)points[i].y);
                    values.Add((float)points[i].z);
                }
                MEMORY.free(points);
                // The indexer overwrites any list already stored for this edge.
                edgePointsMap[edge] = values;
            }
            // True even when no edge produced points; false only for a non-body or a failed edge
            // list.
            return true;
        }

        /// <summary>
        /// The facets of the faces of the body as tables: positions (scaled) and normals, one entry a facet corner;
        /// for each face one strip of triangles (three corners each) under a new key, in nodesMap and normalsMap,
        /// and the face's keys in faceToNodesMap. 0 when done, 1 when the tag is not a body.
        /// </summary>
        public unsafe static int TesselateTopologyCoreProfile(double sphereRadius, int displayQuality, int body, ref List<float> vertices, ref List<float> normals, ref Dictionary<int, List<int>> nodesMap, ref Dictionary<int, List<int>> normalsMap, ref Dictionary<int, List<int>> faceToNodesMap, double scale, bool needMesh)
        {
            List<int> faces = new List<int>();
            if (!IsBody(body))
            {
                // Only this case returns 1; faces that fail to facet are skipped and the result is
                // still 0.
                return 1;
            }
            GetFaceList(body, ref faces);
            // Null tables are created; non-null ones are appended to, so several bodies can share
            // one set of tables.
            if (vertices == null) vertices = new List<float>();
            if (normals == null) normals = new List<float>();
            if (nodesMap == null) nodesMap = new Dictionary<int, List<int>>();
            if (normalsMap == null) normalsMap = new Dictionary<int, List<int>>();
            if (faceToNodesMap == null) faceToNodesMap = new Dictionary<int, List<int>>();
            foreach (int face in faces)
            {
                int nFacets = 0;
                double* facets = null;
                // Faces with a kernel error or no facets get no key and no entry in
                // faceToNodesMap.
                if (FACE.ask_facets(new FACE_t(face), &nFacets, &facets) != ERROR.code_t.no_errors || nFacets == 0)
                {
                    continue;
                }
                List<int> corners = new List<int>(nFacets * 3);
                for (int t = 0; t < nFacets; t++)
                {
                    // 18 doubles a facet: corner positions at 0 to 8, corner normals at 9 to 17,
                    // three doubles a corner.
                    double* facet = facets + 18 * t;
                    for (int c = 0; c < 3; c++)
                    {
                        // The index of the corner about to be added: with 30 floats already in
                        // vertices it is 10. vertices and normals grow together, so one index
                        // serves both, which holds only if a caller's two lists start at equal
                        // lengths.
                        corners.Add(vertices.Count / 3);
                        for (int k = 0; k < 3; k++)
                        {
                            // Only positions are scaled; normals are directions and keep their
                            // length.
                            vertices.Add((float)(facet[3 * c + k] * scale));
                            normals.Add((float)facet[9 + 3 * c + k]);
                        }
                    }
                }
                MEMORY.free(facets);
                // Keys run on from the map's count, so a map holding keys 0..n-1 gives this face n
                // and no key repeats; a map holding other keys could be overwritten.
                int key = nodesMap.Count;
                nodesMap[key] = corners;
                // A copy, so changing one map's list does not change the other's.
                normalsMap[key] = new List<int>(corners);
                // Each face maps to its one key; a face seen again replaces its entry.
                faceToNodesMap[face] = new List<int> { key };
            }
            return 0;
        }

        /// <summary>
        /// Points spread over the faces of the bodies, closer together the denser the cloud: the facet corners,
        /// and at finer densities points between them.
        /// </summary>
        public unsafe static void GetTopologyTessiliatedPoint(int[] bodies, DRARINIXCloudPntDensity density, ref ArrayList points)
        {
            // steps is how many parts each facet side is cut into; a facet yields
            // (steps+1)(steps+2)/2 points before de-duplication: 3 for coarse, 10 for medium, 15
            // for dense, 6 for any other value.
            int steps;
            switch (density)
            {
                case DRARINIXCloudPntDensity.CLOUD_COARSE:
                    steps = 1;
                    break;
                case DRARINIXCloudPntDensity.CLOUD_MEDIUN:
                    steps = 3;
                    break;
                case DRARINIXCloudPntDensity.CLOUD_DENSE:
                    steps = 4;
                    break;
                default:
                    steps = 2;
                    break;
            }
            if (points == null)
            {
                points = new ArrayList();
            }
            // Points are matched by exact round-trip text, so corners shared by neighbouring
            // facets are added once, while points differing in the last bit are both kept; points
            // already in a caller's list are not checked.
            HashSet<string> seen = new HashSet<string>();
            foreach (int body in bodies)
            {
                List<int> faces = new List<int>();
                if (!IsBody(body))
                {
                    continue;
                }
                GetFaceList(body, ref faces);
                foreach (int face in faces)
                {
                    int nFacets = 0;
                    double* facets = null;
                    if (FACE.ask_facets(new FACE_t(face), &nFacets, &facets) != ERROR.code_t.no_errors)
                    {
                        continue;
                    }
                    for (int t = 0; t < nFacets; t++)
                    {
                        double* f = facets + 18 * t;
                        for (int i = 0; i <= steps; i++)
                        {
                            for (int j = 0; i + j <= steps; j++)
                            {
                                // Barycentric weights over the three corners, each a multiple of
                                // 1/steps and summing to 1. With steps 2, i = 1 and j = 0 give a =
                                // 0.5, b = 0, c = 0.5: the midpoint of the first and third
                                // corners; i = j = 0 gives the third corner itself.
                                double a = (double)i / steps, b = (double)j / steps, c = 1.0 - a - b;
                                double[] p = new double[3];
                                for (int k = 0; k < 3; k++)
                                {
                                    p[k] = a * f[k] + b * f[3 + k] + c * f[6 + k];
                                }
                                if (seen.Add(p[0].ToString("R") + "," + p[1].ToString("R") + "," + p[2].ToString("R")))
                                {
                                    points.Add(p);
                                }
                            }
                        }
                    }
                    MEMORY.free(facets);
                }
            }
        }
        #endregion

        #region Picking and sections
        /// <summary>
        /// Where the pick ray meets the entity: the nearest facet it passes through on a face or body, the point of
        /// an edge nearest the ray, the position of a vertex. ProjectedPoint is left as it is when none is found.
        /// </summary>
        public unsafe static void PickPositionOnEntity(PickingRay PickRay, int Entity, ref double[] ProjectedPoint)
        {
            double[] origin = new double[] { PickRay.ptX, PickRay.ptY, PickRay.ptZ };
            double[] direction = new double[] { PickRay.dirX, PickRay.dirY, PickRay.dirZ };
            // Made unit length, so along in RayMeetsTriangle is a true distance, and DistanceToRay
            // and NearestOnSegmentToRay, which assume a unit direction, give correct results.
            Vector.Normalize(ref direction);
            ENTITYTYPE type = GetTopolType(Entity);
            if (type == ENTITYTYPE.VERTEX)
            {
                // A vertex needs no ray test; its position is returned whatever the ray.
                ProjectedPoint = GetVertexPosition(Entity);
                return;
            }
            double[] best = null;
            // For edges this holds the distance from the ray's line, for faces the distance along
            // the ray.
            double bestDistance = double.MaxValue;
            if (type == ENTITYTYPE.EDGE)
            {
                int nPoints = 0;
                VECTOR_t* points = null;
                if (EDGE.ask_polyline(new EDGE_t(Entity), &nPoints, &points) != ERROR.code_t.no_errors)
                {
                    return;
                }
                // Each pair of neighbouring polyline points is one segment; a one-point polyline
                // gives none and ProjectedPoint stays as it was.
                for (int i = 0; i + 1 < nPoints; i++)
                {
                    double[] a = { points[i].x, points[i].y, points[i].z };
                    double[] b = { points[i + 1].x, points[i + 1].y, points[i + 1].z };
                    double[] p = NearestOnSegmentToRay(a, b, origin, direction);
                    double d = DistanceToRay(p, origin, direction);
                    // The segment point nearest the ray's line wins, so the pick lands where the
                    // ray passes closest to the edge, in front of the origin or behind it.
                    if (d < bestDistance)
                    {
                        bestDistance = d;
                        best = p;
                    }
                }
                MEMORY.free(points);
            }
            else if (type == ENTITYTYPE.FACE || type == ENTITYTYPE.MODELBODY)
            {
                List<int> faces = new List<int>();
                if (type == ENTITYTYPE.FACE)
                {
                    faces.Add(Entity);
                }
                else
                {
                    // A body is tested over all its faces, and the nearest hit on any face wins.
                    GetFaceList(Entity, ref faces);
                }
                foreach (int face in faces)
                {
                    int nFacets = 0;
                    double* facets = null;
                    if (FACE.ask_facets(new FACE_t(face), &nFacets, &facets) != ERROR.code_t.no_errors)
                    {
                        continue;
                    }
                    for (int t = 0; t < nFacets; t++)
                    {
                        double* f = facets + 18 * t;
                        double along;
                        // Only hits in front of the origin count and the smallest distance wins,
                        // so the front surface is picked over ones behind it.
                        if (RayMeetsTriangle(origin, direction, f, out along) && along < bestDistance)
                        {
                            bestDistance = along;
                            best = new double[] { origin[0] + along * direction[0], origin[1] + along * direction[1], origin[2] + along * direction[2] };
                        }
                    }
                    MEMORY.free(facets);
                }
            }
            // Other entity types and all misses leave ProjectedPoint unchanged.
            if (best != null)
            {
                ProjectedPoint = best;
            }
        }

        /// <summary>
        /// The point of the entity nearest the given point; false when there is none.
        /// </summary>
        public unsafe static bool PickPositionOnEntity(double[] Point, int Entity, ref double[] ProjectedPoint)
        {
            if (!IsValidEnty(Entity))
            {
                return false;
            }
            TOPOL.range_array_vector_o_t options = new TOPOL.range_array_vector_o_t(true);
            range_result_t result = range_result_t.none;
            range_1_r_t range;
            // Any kernel error, or a result other than found, returns false and leaves
            // ProjectedPoint as it was.
            if (TOPOL.range_array_vector(1, new TOPOL_t[] { new TOPOL_t(Entity) }, new VECTOR_t(Point), &options, &result, &range) != ERROR.code_t.no_errors || result != range_result_t.found)
            {
                return false;
            }
            ProjectedPoint = new double[] { range.end.x, range.end.y, range.end.z };
            return true;
        }

        /// <summary>
        /// Möller-Trumbore: whether the ray passes through the facet (three corners), and how far along it.
        /// </summary>
        private unsafe static bool RayMeetsTriangle(double[] origin, double[] direction, double* corners, out double along)
        {
            along = 0;
            double[] a = { corners[0], corners[1], corners[2] };
            double[] e1 = { corners[3] - a[0], corners[4] - a[1], corners[5] - a[2] };
            double[] e2 = { corners[6] - a[0], corners[7] - a[1], corners[8] - a[2] };
            double[] p = Vector.Cross(direction, e2);
            double det = VectorMath.VectorDot(e1, p);
            // A determinant near zero means the ray runs parallel to the facet's plane. Its sign
            // is not checked, so facets facing either way can be hit.
            if (Math.Abs(det) < 1e-12)
            {
                return false;
            }
            double[] s = { origin[0] - a[0], origin[1] - a[1], origin[2] - a[2] };
            double u = VectorMath.VectorDot(s, p) / det;
            // u and v are the barycentric coordinates of the crossing; below 0, above 1, or with u
            // + v above 1 it lies outside the facet. Hits on a side or corner count.
            if (u < 0 || u > 1)
            {
                return false;
            }
            double[] q = Vector.Cross(s, e1);
            double v = VectorMath.VectorDot(direction, q) / det;
            if (v < 0 || u + v > 1)
            {
                return false;
            }
            // Distance along the ray; a negative value means behind the origin and is rejected.
            along = VectorMath.VectorDot(e2, q) / det;
            return along >= 0;
        }

        /// <summary>
        /// Distance from p to the infinite line of the ray, by Pythagoras: for p (3,4,0), origin at
        /// zero and direction (1,0,0), along is 3, |d|² is 25, and the result is sqrt(25 - 9) = 4.
        /// The direction must be unit length.
        /// </summary>
        private static double DistanceToRay(double[] p, double[] origin, double[] direction)
        {
            double[] d = { p[0] - origin[0], p[1] - origin[1], p[2] - origin[2] };
            double along = VectorMath.VectorDot(d, direction);
            // Max with zero stops rounding from handing Sqrt a tiny negative value, which would
            // give NaN.
            return Math.Sqrt(Math.Max(0.0, VectorMath.VectorDot(d, d) - along * along));
        }

        /// <summary>
        /// The point of the segment nearest to the line of the ray.
        /// </summary>
        private static double[] NearestOnSegmentToRay(double[] a, double[] b, double[] origin, double[] direction)
        {
            // Closest points of two lines: the segment's line a + t*u and the ray's line, whose
            // unit direction has a dot product with itself of 1.
            double[] u = { b[0] - a[0], b[1] - a[1], b[2] - a[2] };
            double[] w = { a[0] - origin[0], a[1] - origin[1], a[2] - origin[2] };
            double uu = VectorMath.VectorDot(u, u), ud = VectorMath.VectorDot(u, direction);
            double denominator = uu - ud * ud;
            // denominator is |u|² - (u·d)², near zero when the segment is parallel to the ray or
            // has no length; then t = 0 and a is returned. For a = (0,-1,1), b = (0,1,1), origin
            // at zero, direction (1,0,0): uu = 4, ud = 0, w·u = -2, so t = 0.5 and the point is
            // (0,0,1).
            double t = denominator < 1e-12 ? 0.0 : (ud * VectorMath.VectorDot(w, direction) - VectorMath.VectorDot(w, u)) / denominator;
            // Clamped so the point stays on the segment, at an end when the lines' closest point
            // lies beyond it.
            t = Math.Max(0.0, Math.Min(1.0, t));
            return new double[] { a[0] + t * u[0], a[1] + t * u[1], a[2] + t * u[2] };
        }

        /// <summary>
        /// Cuts the faces of the bodies with the plane: the cut lines become the edges of a new wire body, whose
        /// edges go into sectionEdges (the caller deletes them when done); the vertices of the bodies that lie on
        /// the plane go into onPlane.
        /// </summary>
        public unsafe static void GetSectionBodyEdgesAndVertices(int plane, ref ArrayList sectionEdges, ArrayList bodies, ref ArrayList onPlane)
        {
            double[] location = new double[3], normal = new double[3];
            PLANE_sf_t planeData;
            // A plane tag that cannot be read adds nothing to either list.
            if (PLANE.ask(new PLANE_t(plane), &planeData) != ERROR.code_t.no_errors)
            {
                return;
            }
            SetVector(location, planeData.location);
            SetVector(normal, planeData.axis);
            // With a unit normal the dot product below is the signed distance from the plane.
            Vector.Normalize(ref normal);
            double tolerance = 1e-9;
            List<double[]> cuts = new List<double[]>();
            foreach (object item in bodies)
            {
                int body = Convert.ToInt32(item);
                if (!IsBody(body))
                {
                    continue;
                }
                int vertexCount = 0;
                List<int> vertices = new List<int>();
                BodyGetVertices(body, ref vertexCount, ref vertices);
                foreach (int vertex in vertices)
                {
                    double[] p = GetVertexPosition(vertex);
                    // onPlane is not created here, so it must be non-null; Contains keeps each
                    // vertex once across bodies.
                    if (Math.Abs(VectorMath.VectorDot(Vector.Subtract(p, location), normal)) <= tolerance && !onPlane.Contains(vertex))
                    {
                        onPlane.Add(vertex);
                    }
                }
                List<int> faces = new List<int>();
                GetFaceList(body, ref faces);
                foreach (int face in faces)
                {
                    int nFacets = 0;
                    double* facets = null;
                    if (FACE.ask_facets(new FACE_t(face), &nFacets, &facets) != ERROR.code_t.no_errors)
                    {
                        continue;
                    }
                    for (int t = 0; t < nFacets; t++)
                    {
                        // Cuts come from facets, not the exact surfaces, so the section follows
                        // the tessellation.
                        double[] cut = CutFacet(facets + 18 * t, location, normal);
                        if (cut != null)
                        {
                            cuts.Add(cut);
                        }
                    }
                    MEMORY.free(facets);
                }
            }
            // No facet crossed: no lines and no wire body are made.
            if (cuts.Count == 0)
            {
                return;
            }
            CURVE_t[] curves = new CURVE_t[cuts.Count];
            INTERVAL_t[] intervals = new INTERVAL_t[cuts.Count];
            for (int i = 0; i < cuts.Count; i++)
            {
                double[] a = { cuts[i][0], cuts[i][1], cuts[i][2] };
                double[] b = { cuts[i][3], cuts[i][4], cuts[i][5] };
                // Each cut becomes a line from a in the unit direction toward b, bounded by the
                // interval 0 to its length; CutFacet never returns equal points, so the length is
                // above zero and the direction can be normalised.
                double length = Vector.Distance(a, b);
                double[] direction = Vector.Subtract(b, a);
                Vector.Normalize(ref direction);
                int line = 0;
                if (!CreateLine(a, direction, ref line))
                {
                    return;
                }
                curves[i] = new CURVE_t(line);
                intervals[i] = new INTERVAL_t { low = 0.0, high = length };
            }
            CURVE.make_wire_body_o_t options = new CURVE.make_wire_body_o_t(true);
            // Disjoint pieces are allowed so cuts from separate loops and separate bodies can go
            // into one wire body.
            options.allow_disjoint = LOGICAL_t.@true;
            BODY_t wire;
            int nEdges = 0;
            EDGE_t* edges = null;
            int* index = null;
            if (CURVE.make_wire_body_2(cuts.Count, curves, intervals, &options, &wire, &nEdges, &edges, &index) == ERROR.code_t.no_errors)
            {
                for (int i = 0; i < nEdges; i++)
                {
                    // sectionEdges must be non-null, as it is not created here; when the wire body
                    // fails nothing is added.
                    sectionEdges.Add(edges[i].Value);
                }
                MEMORY.free(edges);
                MEMORY.free(index);
            }
            // The construction lines are deleted whether or not the wire body was made.
            foreach (CURVE_t curve in curves)
            {
                DeleteEntity(curve.Value);
            }
        }

        /// <summary>
        /// The two points where the plane cuts the facet (three corners), or null when it does not.
        /// </summary>
        private unsafe static double[] CutFacet(double* corners, double[] location, double[] normal)
        {
            // Signed distance of each corner from the plane, positive on the normal's side.
            double[] side = new double[3];
            for (int c = 0; c < 3; c++)
            {
                side[c] = (corners[3 * c] - location[0]) * normal[0] + (corners[3 * c + 1] - location[1]) * normal[1] + (corners[3 * c + 2] - location[2]) * normal[2];
            }
            List<double> cut = new List<double>(6);
            // Each facet side c to d is tested in turn, stopping once two points are found.
            for (int c = 0; c < 3 && cut.Count < 6; c++)
            {
                int d = (c + 1) % 3;
                // A side is cut where its ends have strictly opposite signs, or where c lies on
                // the plane and d does not. A facet touching the plane only at a corner, or along
                // one of its sides, therefore yields a single point and returns null.
                if ((side[c] < 0 && side[d] > 0) || (side[c] > 0 && side[d] < 0) || (side[c] == 0 && side[d] != 0))
                {
                    // Linear interpolation: with side[c] = 1 and side[d] = -3, t = 1/4, a quarter
                    // of the way from c to d; with side[c] = 0, t = 0 gives corner c itself.
                    double t = side[c] / (side[c] - side[d]);
                    for (int k = 0; k < 3; k++)
                    {
                        cut.Add(corners[3 * c + k] + t * (corners[3 * d + k] - corners[3 * c + k]));
                    }
                }
            }
            // Fewer than two points, or two identical ones, give null, so no zero-length cut
            // reaches the caller.
            if (cut.Count < 6 || (cut[0] == cut[3] && cut[1] == cut[4] && cut[2] == cut[5]))
            {
                return null;
            }
            return cut.ToArray();
        }
        #endregion
    }
}
