using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MathUtil;
using PLMComponents.Parasolid.PK_;
using PLMComponents.Parasolid.PK_.Unsafe;

namespace DRARINIX.Drivers
{
    /// <summary>
    /// Session, part file, attribute and geometry queries over the kernel.
    /// </summary>
    public static partial class PsUtility
    {
        #region Attribute definitions
        private const string COLOUR_ATTRIBUTE = "SDL/TYSA_COLOUR";
        private const string FEATURE_FACE_ATTRIBUTE = "__ESFACEID";

        private static ATTDEF_t colourAttdef;
        private static ATTDEF_t faceAttdef;
        private static ATTDEF_t m_TransparencyAttribDef;
        #endregion

        #region Session and part files
        /// <summary>
        /// A session is valid while the kernel can name its current partition.
        /// </summary>
        public unsafe static bool IsParasolidSessionValid()
        {
            PARTITION_t partition;
            return SESSION.ask_curr_partition(&partition) == ERROR.code_t.no_errors;
        }

        /// <summary>
        /// Reads the bodies of a part file into the current partition and maps the ES id each body carries
        /// (attribute __ESID, written by SetAttributeDef) to its tag; a body without one is keyed by its place in
        /// the file, from 1. Null when the file cannot be read.
        /// </summary>
        public static SortedList ReadParasolidFile(string fileName)
        {
            List<int> parts = new List<int>();
            if (Receive(fileName, parts) != ERROR.code_t.no_errors)
            {
                return null;
            }
            SortedList bodyIds = new SortedList();
            List<int> bodies = new List<int>();
            foreach (int part in parts)
            {
                CollectBodies(part, bodies);
            }
            for (int i = 0; i < bodies.Count; i++)
            {
                int attdef;
                int esId = GetESAttributeValueWithGiveName(bodies[i], "__ESID", out attdef);
                int key = esId > 0 ? esId : i + 1;
                if (!bodyIds.ContainsKey(key))
                {
                    bodyIds.Add(key, bodies[i]);
                }
            }
            return bodyIds;
        }

        /// <summary>
        /// Writes the bodies (int tags) to a part file; a name ending in .x_b or .xmt_bin is written in the binary
        /// format, any other in text.
        /// </summary>
        public static bool SavePSFile(ArrayList bodyIds, string fileName)
        {
            List<int> parts = new List<int>();
            foreach (object id in bodyIds)
            {
                int tag = Convert.ToInt32(id);
                if (IsValidEnty(tag) && !parts.Contains(tag))
                {
                    parts.Add(tag);
                }
            }
            return parts.Count > 0 && Transmit(parts, fileName) == ERROR.code_t.no_errors;
        }

        /// <summary>
        /// Writes every part of the session to a part file. The kernel writes one schema, so the version asked for
        /// does not change the file.
        /// </summary>
        public unsafe static bool SaveAsPSTypeFile(string version, string fileName)
        {
            int nParts = 0;
            PART_t* parts = null;
            if (SESSION.ask_parts(&nParts, &parts) != ERROR.code_t.no_errors || nParts == 0)
            {
                return false;
            }
            List<int> tags = new List<int>(nParts);
            for (int i = 0; i < nParts; i++)
            {
                tags.Add(parts[i].Value);
            }
            MEMORY.free(parts);
            return Transmit(tags, fileName) == ERROR.code_t.no_errors;
        }

        /// <summary>
        /// True when the part file holds an assembly or more than one part. The file is read into a partition of
        /// its own, which is deleted again, so the session is left as it was.
        /// </summary>
        public static bool IsPartOrAssembly(string fileName)
        {
            int current = 0;
            int partition = 0;
            GetSesCurntPartition(ref current);
            try
            {
                GetPartition(ref partition);
                SetPartition(partition);
                List<int> parts = new List<int>();
                if (Receive(fileName, parts) != ERROR.code_t.no_errors)
                {
                    return false;
                }
                return parts.Count > 1 || (parts.Count == 1 && IsAssembly(parts[0]));
            }
            catch
            {
                return false;
            }
            finally
            {
                if (current != 0 && partition != 0)
                {
                    SetPartition(current);
                    DeletePartition(partition);
                }
            }
        }

        private static void CollectBodies(int part, List<int> bodies)
        {
            if (IsBody(part))
            {
                bodies.Add(part);
            }
            else if (IsAssembly(part))
            {
                ArrayList members = GetAssemblyParts(part);
                foreach (int member in members)
                {
                    CollectBodies(member, bodies);
                }
            }
        }

        private unsafe static ArrayList GetAssemblyParts(int assembly)
        {
            ArrayList members = new ArrayList();
            int nParts = 0;
            PART_t* parts = null;
            if (ASSEMBLY.ask_parts((ASSEMBLY_t)assembly, &nParts, &parts) == ERROR.code_t.no_errors)
            {
                for (int i = 0; i < nParts; i++)
                {
                    members.Add(parts[i].Value);
                }
                MEMORY.free(parts);
            }
            return members;
        }

        private unsafe static ERROR.code_t Receive(string fileName, List<int> parts)
        {
            PART.receive_o_t options = new PART.receive_o_t(true);
            options.transmit_format = TransmitFormat(fileName);
            int nParts = 0;
            PART_t* received = null;
            ERROR.code_t err;
            fixed (byte* key = StringToByteArray(fileName))
            {
                err = PART.receive(key, &options, &nParts, &received);
            }
            for (int i = 0; i < nParts; i++)
            {
                parts.Add(received[i].Value);
            }
            MEMORY.free(received);
            return err;
        }

        private unsafe static ERROR.code_t Transmit(List<int> parts, string fileName)
        {
            PART.transmit_o_t options = new PART.transmit_o_t(true);
            options.transmit_format = TransmitFormat(fileName);
            PART_t[] tags = new PART_t[parts.Count];
            for (int i = 0; i < parts.Count; i++)
            {
                tags[i] = parts[i];
            }
            fixed (PART_t* p = tags)
            fixed (byte* key = StringToByteArray(fileName))
            {
                return PART.transmit(tags.Length, p, key, &options);
            }
        }

        private static int TransmitFormat(string fileName)
        {
            string name = fileName.ToLower();
            if (name.EndsWith(".x_b") || name.EndsWith(".xmt_bin"))
            {
                return Software.PK_SESSION_frustrum_format_binary_c;
            }
            return Software.PK_SESSION_frustrum_format_text_c;
        }

        /// <summary>
        /// The zero-terminated UTF-8 bytes of a name or path, as the kernel takes them.
        /// </summary>
        private static byte[] StringToByteArray(string text)
        {
            return Encoding.UTF8.GetBytes((text ?? string.Empty) + "\0");
        }
        #endregion

        #region Attributes
        /// <summary>
        /// The definition of the name; made when asked to and the session has none.
        /// </summary>
        private unsafe static ATTDEF_t FindAttributeDefinition(string name, bool create)
        {
            ATTDEF_t attdef = ATTDEF_t.@null;
            fixed (byte* definition = StringToByteArray(name))
            {
                ATTDEF.find(definition, &attdef);
                if ((int)attdef == 0 && create)
                {
                    ATTDEF.create(definition, &attdef);
                }
            }
            return attdef;
        }

        public static void GetColourAttributeDefinition()
        {
            if ((int)colourAttdef != 0 && IsValidEnty((int)colourAttdef))
            {
                return;
            }
            colourAttdef = FindAttributeDefinition(COLOUR_ATTRIBUTE, false);
        }

        public static ATTDEF_t GetColourAttributeDefinition2()
        {
            GetColourAttributeDefinition();
            return colourAttdef;
        }

        public static void GetFeaturefaceAttributeDefinition()
        {
            faceAttdef = FindAttributeDefinition(FEATURE_FACE_ATTRIBUTE, false);
        }

        /// <summary>
        /// Deletes the attributes of the definition from the entity; false when it had none.
        /// </summary>
        public unsafe static bool DeleteAttributeFromEntity(int entityTag, int attdef)
        {
            int nDeleted = 0;
            return ENTITY.delete_attribs(new ENTITY_t(entityTag), (ATTDEF_t)new ENTITY_t(attdef), &nDeleted) == ERROR.code_t.no_errors && nDeleted > 0;
        }

        /// <summary>
        /// The integer value of the named attribute on the entity, or -1 when the entity has none. The definition
        /// of the name comes back in attdef, made when the session has none yet.
        /// </summary>
        public unsafe static int GetESAttributeValueWithGiveName(int entityTag, string attributeName, out int attdef)
        {
            ATTDEF_t definition = FindAttributeDefinition(attributeName, true);
            attdef = (int)definition;
            ATTRIB_t attrib = ATTRIB_t.@null;
            if ((int)definition == 0 || ENTITY.ask_first_attrib(new ENTITY_t(entityTag), definition, &attrib) != ERROR.code_t.no_errors || (int)attrib == 0)
            {
                return -1;
            }
            int nValues = 0;
            double* values = null;
            int value = -1;
            if (ATTRIB.ask_doubles(attrib, 0, &nValues, &values) == ERROR.code_t.no_errors && nValues > 0)
            {
                value = (int)values[0];
            }
            MEMORY.free(values);
            return value;
        }

        /// <summary>
        /// Gives the entity the integer value in an attribute of the definition, replacing the value it had.
        /// </summary>
        public unsafe static bool SetAttributeDef(int attdef, int entityTag, int value)
        {
            ATTRIB_t attrib = ATTRIB_t.@null;
            ATTDEF_t definition = (ATTDEF_t)new ENTITY_t(attdef);
            if (ENTITY.ask_first_attrib(new ENTITY_t(entityTag), definition, &attrib) != ERROR.code_t.no_errors)
            {
                return false;
            }
            if ((int)attrib == 0 && ATTRIB.create_empty(new ENTITY_t(entityTag), definition, &attrib) != ERROR.code_t.no_errors)
            {
                return false;
            }
            return ATTRIB.set_doubles(attrib, 0, 1, new double[] { value }) == ERROR.code_t.no_errors;
        }
        #endregion

        #region Geometry
        /// <summary>
        /// Makes a plane through the location with the normal; the reference direction must be at right angles
        /// to it.
        /// </summary>
        public unsafe static bool CreatePlane(double[] Location, double[] RefDirection, double[] Normal, ref int plane)
        {
            PLANE_sf_t data = new PLANE_sf_t();
            data.location = new VECTOR_t(Location);
            data.axis = new VECTOR_t(Normal);
            data.ref_direction = new VECTOR_t(RefDirection);
            PLANE_t planeTag;
            if (PLANE.create(&data, &planeTag) != ERROR.code_t.no_errors)
            {
                return false;
            }
            plane = planeTag.Value;
            return true;
        }

        /// <summary>
        /// Deletes a body, a piece of geometry, or a part of a body, with all it owns.
        /// </summary>
        public unsafe static bool DeleteEntity(int entityTag)
        {
            if (!IsValidEnty(entityTag))
            {
                return false;
            }
            ENTITY_t entity = new ENTITY_t(entityTag);
            return ENTITY.delete(1, &entity) == ERROR.code_t.no_errors;
        }

        unsafe public static void CurveGetPointAtParam(CURVE_t curve, double param, ref double[] point)
        {
            VECTOR_t position;
            if (CURVE.eval(curve, param, &position) == ERROR.code_t.no_errors)
            {
                point = new double[] { position.x, position.y, position.z };
            }
        }

        public static bool EdgeGetStartPoint(ENTITY_t edge, ref double[] point)
        {
            return EdgeGetEndPoint(edge, 0, ref point);
        }

        public static bool EdgeGetEndPoint(ENTITY_t edge, ref double[] point)
        {
            return EdgeGetEndPoint(edge, 1, ref point);
        }

        /// <summary>
        /// The start (0) or end (1) of the edge: its vertex, or for a ring edge the point where the curve starts.
        /// </summary>
        private unsafe static bool EdgeGetEndPoint(ENTITY_t edge, int end, ref double[] point)
        {
            CURVE_t curve;
            CLASS_t cls;
            VECTOR_t* ends = stackalloc VECTOR_t[2];
            INTERVAL_t interval;
            LOGICAL_t sense;
            if (EDGE.ask_geometry((EDGE_t)edge, LOGICAL_t.@true, &curve, &cls, ends, &interval, &sense) != ERROR.code_t.no_errors)
            {
                return false;
            }
            point = new double[] { ends[end].x, ends[end].y, ends[end].z };
            return true;
        }

        public unsafe static double[] GetVertexPosition(int vertex)
        {
            VECTOR_t position = new VECTOR_t();
            VERTEX.ask_point(new VERTEX_t(vertex), &position);
            return new double[] { position.x, position.y, position.z };
        }

        /// <summary>
        /// A point on the face: the middle of its first facet.
        /// </summary>
        public unsafe static bool FaceGetPoint(int face, double[] position)
        {
            int nFacets = 0;
            double* facets = null;
            if (FACE.ask_facets(new FACE_t(face), &nFacets, &facets) != ERROR.code_t.no_errors || nFacets == 0)
            {
                return false;
            }
            for (int i = 0; i < 3; i++)
            {
                position[i] = (facets[i] + facets[3 + i] + facets[6 + i]) / 3.0;
            }
            MEMORY.free(facets);
            return true;
        }

        /// <summary>
        /// The outward normal of a planar face: the plane normal, reversed when the face runs against its surface.
        /// </summary>
        public unsafe static bool FaceGetNormal(int face, double[] normal)
        {
            SURF_t surf;
            LOGICAL_t orientation;
            if (FACE.ask_oriented_surf(new FACE_t(face), &surf, &orientation) != ERROR.code_t.no_errors)
            {
                return false;
            }
            PLANE_sf_t plane;
            if (PLANE.ask((PLANE_t)surf, &plane) != ERROR.code_t.no_errors)
            {
                return false;
            }
            double sign = (orientation == LOGICAL_t.@true) ? 1.0 : -1.0;
            double[] axis = { plane.axis.x * sign, plane.axis.y * sign, plane.axis.z * sign };
            Vector.Normalize(ref axis);
            Array.Copy(axis, normal, 3);
            return true;
        }

        /// <summary>
        /// The axis of a face's surface (the normal of a plane, the axis of a cylinder or cone), and when asked its
        /// location and reference direction.
        /// </summary>
        public unsafe static bool FaceGetAxisLocationAndRefDir(int face, double[] Axis, bool NeedLocation = false, double[] Location = null, bool NeedRefDirection = false, double[] RefDirection = null)
        {
            SURF_t surf;
            if (FACE.ask_surf(new FACE_t(face), &surf) != ERROR.code_t.no_errors)
            {
                return false;
            }
            VECTOR_t location, axis, refDirection;
            switch (FaceGetSurfType(new FACE_t(face)))
            {
                case CLASS_t.plane:
                    PLANE_sf_t plane;
                    if (PLANE.ask((PLANE_t)surf, &plane) != ERROR.code_t.no_errors)
                        return false;
                    location = plane.location; axis = plane.axis; refDirection = plane.ref_direction;
                    break;
                case CLASS_t.cylinder:
                    CYL_sf_t cyl;
                    if (CYL.ask((CYL_t)surf, &cyl) != ERROR.code_t.no_errors)
                        return false;
                    location = cyl.location; axis = cyl.axis; refDirection = cyl.ref_direction;
                    break;
                case CLASS_t.cone:
                    CONE_sf_t cone;
                    if (CONE.ask((CONE_t)surf, &cone) != ERROR.code_t.no_errors)
                        return false;
                    location = cone.location; axis = cone.axis; refDirection = cone.ref_direction;
                    break;
                default:
                    return false;
            }
            SetVector(Axis, axis);
            if (NeedLocation && Location != null)
                SetVector(Location, location);
            if (NeedRefDirection && RefDirection != null)
                SetVector(RefDirection, refDirection);
            return true;
        }

        /// <summary>
        /// The axis of an edge's curve: the direction of a line, the axis of a circle or ellipse.
        /// </summary>
        public unsafe static bool CurveGetAxis(int edge, double[] Axis)
        {
            CURVE_t curve = EdgeGetCurve(new EDGE_t(edge));
            VECTOR_t location, axis, refDirection;
            if ((int)curve == 0 || CURVE.ask_basis(curve, &location, &axis, &refDirection) != ERROR.code_t.no_errors)
            {
                return false;
            }
            SetVector(Axis, axis);
            return true;
        }

        private static void SetVector(double[] target, VECTOR_t vector)
        {
            target[0] = vector.x;
            target[1] = vector.y;
            target[2] = vector.z;
        }

        /// <summary>
        /// A unit vector at right angles to the first, and to the second too when they are not parallel.
        /// </summary>
        public unsafe static bool GetPerpenVector(double[] Vect1, double[] Vect2, ref double[] PerPVect)
        {
            VECTOR_t perpendicular;
            if (VECTOR.perpendicular(new VECTOR_t(Vect1), new VECTOR_t(Vect2), &perpendicular) != ERROR.code_t.no_errors)
            {
                return false;
            }
            PerPVect = new double[] { perpendicular.x, perpendicular.y, perpendicular.z };
            return true;
        }

        /// <summary>
        /// The points of the arc about the centre, in the plane of the normal, from the start point round to the
        /// end point: of the two ways round, the one whose middle lies towards the direction (the shorter when no
        /// direction is given). Empty when the points do not make an arc.
        /// </summary>
        public static ArrayList ArcComputePolyLine(double[] Centre, double[] StartPoint, double[] EndPoint, double[] Normal, double[] Direction)
        {
            const int SEGMENTS = 24;
            ArrayList points = new ArrayList();
            double[] n = new double[] { Normal[0], Normal[1], Normal[2] };
            Vector.Normalize(ref n);
            double[] x = new double[] { StartPoint[0] - Centre[0], StartPoint[1] - Centre[1], StartPoint[2] - Centre[2] };
            double[] e = new double[] { EndPoint[0] - Centre[0], EndPoint[1] - Centre[1], EndPoint[2] - Centre[2] };
            double radius = Math.Sqrt(x[0] * x[0] + x[1] * x[1] + x[2] * x[2]);
            double endRadius = Math.Sqrt(e[0] * e[0] + e[1] * e[1] + e[2] * e[2]);
            if (radius == 0 || endRadius == 0 || Vector.IsZeroVector(n))
            {
                return points;
            }
            double[] ux = new double[] { x[0] / radius, x[1] / radius, x[2] / radius };
            double[] uy = Vector.Cross(n, ux);
            double angle = Math.Atan2(VectorMath.VectorDot(e, uy), VectorMath.VectorDot(e, ux));
            if (angle <= 0)
            {
                angle += 2 * Math.PI;
            }
            double other = angle - 2 * Math.PI;
            double sweep = Math.Abs(angle) <= Math.Abs(other) ? angle : other;
            if (Direction != null && !Vector.IsZeroVector(Direction))
            {
                double toward = Math.Cos(angle / 2) * VectorMath.VectorDot(ux, Direction) + Math.Sin(angle / 2) * VectorMath.VectorDot(uy, Direction);
                sweep = toward >= 0 ? angle : other;
            }
            for (int i = 0; i <= SEGMENTS; i++)
            {
                double a = sweep * i / SEGMENTS;
                double r = radius + (endRadius - radius) * i / SEGMENTS;
                points.Add(new double[] {
                    Centre[0] + r * (Math.Cos(a) * ux[0] + Math.Sin(a) * uy[0]),
                    Centre[1] + r * (Math.Cos(a) * ux[1] + Math.Sin(a) * uy[1]),
                    Centre[2] + r * (Math.Cos(a) * ux[2] + Math.Sin(a) * uy[2]) });
            }
            return points;
        }

        public unsafe static Box3D GetEntityBoundingBox(TOPOL_t topol)
        {
            Box3D box = new Box3D();
            double* corners = stackalloc double[6];
            if (TOPOL.find_box(topol, corners) == ERROR.code_t.no_errors)
            {
                box.xmin = corners[0];
                box.ymin = corners[1];
                box.zmin = corners[2];
                box.xmax = corners[3];
                box.ymax = corners[4];
                box.zmax = corners[5];
            }
            return box;
        }

        /// <summary>
        /// The radius of the sphere round the body's box.
        /// </summary>
        public static double FindSphereRadius(int body)
        {
            return Box3D.GetSphereRadius(GetEntityBoundingBox(new TOPOL_t(body)));
        }

        /// <summary>
        /// Face, edge, vertex or body; anything else is unknown.
        /// </summary>
        public unsafe static ENTITYTYPE GetTopolType(int entityTag)
        {
            if (!IsValidEnty(entityTag))
            {
                return ENTITYTYPE.ET_UNKNOWN;
            }
            CLASS_t cls;
            ENTITY.ask_class(new ENTITY_t(entityTag), &cls);
            switch (cls)
            {
                case CLASS_t.FACE:
                    return ENTITYTYPE.FACE;
                case CLASS_t.EDGE:
                    return ENTITYTYPE.EDGE;
                case CLASS_t.vertex:
                    return ENTITYTYPE.VERTEX;
                case CLASS_t.body:
                    return ENTITYTYPE.MODELBODY;
                default:
                    return ENTITYTYPE.ET_UNKNOWN;
            }
        }

        /// <summary>
        /// As GetTopolType, with bodies told apart by type (a sheet, a wire, a point, a solid) and regions named.
        /// </summary>
        public unsafe static ENTITYTYPE GetEntityType(int entityTag)
        {
            ENTITYTYPE type = GetTopolType(entityTag);
            if (type == ENTITYTYPE.MODELBODY)
            {
                switch (BodyGetType(new BODY_t(entityTag)))
                {
                    case BODY.type_t.sheet:
                        return ENTITYTYPE.CV_TRIMSHEET;
                    case BODY.type_t.wire:
                        return ENTITYTYPE.CV_CURVE;
                    case BODY.type_t.pointbody:
                        return ENTITYTYPE.POINT;
                }
            }
            else if (type == ENTITYTYPE.ET_UNKNOWN && IsValidEnty(entityTag))
            {
                CLASS_t cls;
                ENTITY.ask_class(new ENTITY_t(entityTag), &cls);
                if (cls == CLASS_t.region)
                {
                    return ENTITYTYPE.ENTITYTYPE_REGION;
                }
            }
            return type;
        }

        /// <summary>
        /// The least and greatest distance of the face from the axis of its cone.
        /// </summary>
        private unsafe static void GetMinMaxRadiusofCone(FACE_t face, ref double minRadius, ref double maxRadius)
        {
            double[] axis = new double[3];
            double[] location = new double[3];
            if (!FaceGetAxisLocationAndRefDir((int)face, axis, true, location))
            {
                return;
            }
            Vector.Normalize(ref axis);
            int nFacets = 0;
            double* facets = null;
            if (FACE.ask_facets(face, &nFacets, &facets) != ERROR.code_t.no_errors || nFacets == 0)
            {
                return;
            }
            double min = double.MaxValue, max = 0.0;
            for (int i = 0; i < nFacets * 3; i++)
            {
                double* p = facets + (i / 3) * 18 + (i % 3) * 3;
                double[] d = { p[0] - location[0], p[1] - location[1], p[2] - location[2] };
                double along = VectorMath.VectorDot(d, axis);
                double r = Math.Sqrt(Math.Max(0.0, VectorMath.VectorDot(d, d) - along * along));
                min = Math.Min(min, r);
                max = Math.Max(max, r);
            }
            MEMORY.free(facets);
            minRadius = min;
            maxRadius = max;
        }

        /// <summary>
        /// A line through the location along the direction.
        /// </summary>
        private unsafe static bool CreateLine(double[] location, double[] direction, ref int line)
        {
            CURVE_t curve;
            if (LINE.create(new VECTOR_t(location), new VECTOR_t(direction), &curve) != ERROR.code_t.no_errors)
            {
                return false;
            }
            line = curve.Value;
            return true;
        }
        #endregion

        #region Sections and wall thickness
        /// <summary>
        /// Sections each body with the plane: the pieces in front of it go into extractedBodies, the faces the cut
        /// made into sectionedLoops, one array per body (left null where the section fails).
        /// </summary>
        private static void CollectSectionedBodies(ArrayList bodies, int plane, ref int[][] extractedBodies, ref int[][] sectionedLoops, bool needSectionFaces)
        {
            for (int i = 0; i < bodies.Count && i < extractedBodies.Length; i++)
            {
                int[] front = null, back = null, faces = null;
                if (SectionBodyWithPlane(Convert.ToInt32(bodies[i]), plane, ref front, ref back, ref faces, false, needSectionFaces))
                {
                    extractedBodies[i] = front;
                    sectionedLoops[i] = faces;
                }
            }
        }

        /// <summary>
        /// The length of the lines along which the plane cuts the faces of the sheet.
        /// </summary>
        private unsafe static double GetSectionedSheetPerimeter(int sheet, int plane)
        {
            PLANE_sf_t planeData;
            if (PLANE.ask(new PLANE_t(plane), &planeData) != ERROR.code_t.no_errors)
            {
                return 0.0;
            }
            double[] location = new double[3], normal = new double[3];
            SetVector(location, planeData.location);
            SetVector(normal, planeData.axis);
            Vector.Normalize(ref normal);
            double perimeter = 0.0;
            List<int> faces = new List<int>();
            GetFaceList(sheet, ref faces);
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
                    double[] cut = CutFacet(facets + 18 * t, location, normal);
                    if (cut != null)
                    {
                        perimeter += Vector.Distance(new double[] { cut[0], cut[1], cut[2] }, new double[] { cut[3], cut[4], cut[5] });
                    }
                }
                MEMORY.free(facets);
            }
            return perimeter;
        }

        /// <summary>
        /// Whether the face has a face of its body facing it across the material, closer than the diagonal; its
        /// distance is kept in faceThicknessList.
        /// </summary>
        private static bool IsParallelNormalAvailable(int face, double dBBoxDiagLen, ref Dictionary<int, double> faceThicknessList)
        {
            double[] position = new double[3];
            if (!FaceGetPoint(face, position))
            {
                return false;
            }
            double thickness = 0.0;
            double[] faceDirection = new double[3], planeDirection = new double[3];
            GetWallThickness(face, position, dBBoxDiagLen, ref thickness, ref faceDirection, ref planeDirection);
            if (thickness <= 0.0)
            {
                return false;
            }
            faceThicknessList[face] = thickness;
            return true;
        }

        /// <summary>
        /// The thickness of the wall at a point of a planar face: how far inwards, against the face normal, the
        /// nearest face of the body turned the other way lies (within the diagonal); 0 when there is none.
        /// faceDirection and planeDirection get the normals of the two faces.
        /// </summary>
        private unsafe static void GetWallThickness(int face, double[] position, double dBBoxDiagLen, ref double thickness, ref double[] faceDirection, ref double[] planeDirection)
        {
            thickness = 0.0;
            if (!FaceGetNormal(face, faceDirection))
            {
                return;
            }
            double[] inwards = new double[] { -faceDirection[0], -faceDirection[1], -faceDirection[2] };
            List<int> faces = new List<int>();
            GetFaceList(GetParentBody(face), ref faces);
            double nearest = double.MaxValue;
            foreach (int other in faces)
            {
                double[] otherNormal = new double[3];
                if (other == face || !FaceGetNormal(other, otherNormal) || VectorMath.VectorDot(otherNormal, faceDirection) > -0.99)
                {
                    continue;
                }
                int nFacets = 0;
                double* facets = null;
                if (FACE.ask_facets(new FACE_t(other), &nFacets, &facets) != ERROR.code_t.no_errors)
                {
                    continue;
                }
                for (int t = 0; t < nFacets; t++)
                {
                    double along;
                    if (RayMeetsTriangle(position, inwards, facets + 18 * t, out along) && along > 0.0 && along < nearest && along <= dBBoxDiagLen)
                    {
                        nearest = along;
                        planeDirection = otherNormal;
                    }
                }
                MEMORY.free(facets);
            }
            if (nearest < double.MaxValue)
            {
                thickness = nearest;
            }
        }
        #endregion
    }
}
