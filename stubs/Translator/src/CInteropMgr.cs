// Stand-in for the native translator engine (the C++/CLI interop manager behind every translator DLL). The engine it
// stands for reads and writes many CAD formats; this stand-in reads and writes one plain mesh format, ASCII STL,
// whatever translator DLL is named: Open builds the model tree from an STL file through the tree's own
// IDataExchange, ITreeNode, IFileItemNode and ITesselation* calls, and ExportTo and ExportESTreeToFile write STL,
// the latter by walking the tree (tessellation nodes, and the facets of kernel bodies under entity nodes). A part
// file of the kernel (the PARASOLID type, which the application opens through Open too) is read into the running
// kernel session, one entity node per body.
// Return codes: 0 done; -1 the input cannot be read as STL; -2 the output cannot be written; -1000 nothing to
// translate.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using DRARINIX.EnSuiteUIUtility;
using PLMComponents.Parasolid.PK_.Unsafe;
using UnifiedInterop;

namespace DraveTia
{
    public class CInteropMgr
    {
        public enum ApplicationProductInfo
        {
            ApplicationName,
            Version,
            BuildDate
        }

        private const int TRANSLATION_OK = 0;
        private const int TRANSLATION_BAD_INPUT = -1;
        private const int TRANSLATION_BAD_OUTPUT = -2;
        private const int TRANSLATION_NO_ENTITIES = -1000;

        private readonly CLogFile m_LogFile = new CLogFile();
        private Es_FileUnit m_FileUnit = Es_FileUnit.Es_FileUnit_MILLIMETER;

        /// <summary>The product's name, version and build date, which the STL translator does not need.</summary>
        public CInteropMgr(string[] productInfo)
        {
        }

        /// <summary>An STL file is read whole, in quick view as in a full view: nothing to keep.</summary>
        public void SetQuickViewAndModelNumberInfo(bool quickView, int modelNumber)
        {
        }

        /// <summary>The key strings for translators that need them; reading STL needs none.</summary>
        public void SetAttributes(string key1, string key2)
        {
        }

        /// <summary>STL carries no length unit: the application has to set it.</summary>
        public Es_UnitImpl IsFileUnitRequired(string translatorDll)
        {
            return Es_UnitImpl.Es_UnitImpl__SET;
        }

        public void SetFileUnit(Es_FileUnit unit)
        {
            m_FileUnit = unit;
        }

        /// <summary>An STL file is one model: its name (the first solid's, or the file's) is the one
        /// configuration.</summary>
        public int GetConfigurationDetails(string file, string translatorDll, ref int count, ref string[] names)
        {
            List<StlMesh> solids = StlMesh.Read(file);
            if (solids == null)
                return TRANSLATION_BAD_INPUT;
            string name = solids.Count > 0 && solids[0].Name.Length > 0 ? solids[0].Name : Path.GetFileNameWithoutExtension(file);
            names = new[] { name };
            count = names.Length;
            return TRANSLATION_OK;
        }

        /// <summary>The configuration names are handed over whole: nothing is kept to free.</summary>
        public void FreeConfigurationDetails(string translatorDll)
        {
        }

        public CLogFile GetLogFileObject()
        {
            return m_LogFile;
        }

        public bool InitLogFile(string path)
        {
            return m_LogFile.Init(path);
        }

        public void UnintLogFile()
        {
            m_LogFile.Close();
        }

        /// <summary>Nothing is kept between translations.</summary>
        public void ClearData()
        {
        }

        /// <summary>Reads the STL file into the tree: a file node (the one given, or a new one), and under it one
        /// tessellated face set per solid, with its triangles as one strip of triangles.</summary>
        public unsafe int Open(string file, int modelNumber, string translatorDll, ICCEProgressDialog progress, IDataExchange dataExchange, ref IFileItemNode rootNode)
        {
            if (progress != null)
                progress.CustomizeVerboseMessage("Reading " + Path.GetFileName(file));
            List<StlMesh> solids = StlMesh.Read(file);
            List<int> bodies = solids == null ? ReceiveBodies(file) : null;
            if (solids == null && bodies == null)
            {
                m_LogFile.SetText("Cannot read '" + file + "' as ASCII STL or as a part file", TEXT_ALIGNMENT.ALIGN_LEFT, true);
                return TRANSLATION_BAD_INPUT;
            }
            if (solids != null ? solids.All(s => s.Triangles.Count == 0) : bodies.Count == 0)
                return TRANSLATION_NO_ENTITIES;

            bool variantProcessed = false, documentProcessed = false, processed = false;
            if (rootNode == null)
            {
                fixed (byte* name = Utf8(Path.GetFileName(file)), variant = Utf8(""))
                    rootNode = dataExchange.CreateNewFileNode(null, (sbyte*)name, (sbyte*)variant, ref variantProcessed, ref documentProcessed) as IFileItemNode;
                if (rootNode == null)
                    return TRANSLATION_BAD_INPUT;
                ITreeNode root = (ITreeNode)rootNode;
                rootNode.SetIsAssembly(0);
                AddProperty(root, PROPERTY.NAME, Path.GetFileName(file));
                AddProperty(root, PROPERTY.LOCATION, Path.GetFullPath(file));
                AddProperty(root, PROPERTY.SIZE, new FileInfo(file).Length.ToString());
                AddProperty(root, PROPERTY.UNITS, UnitName(m_FileUnit));
                fixed (byte* unit = Utf8(UnitName(m_FileUnit)))
                    rootNode.SetUnit((sbyte*)unit);
            }

            if (bodies != null)
                return AddBodies(bodies, dataExchange, rootNode, progress);

            int total = solids.Sum(s => s.Triangles.Count), done = 0;
            for (int s = 0; s < solids.Count; s++)
            {
                StlMesh solid = solids[s];
                if (solid.Triangles.Count == 0)
                    continue;
                string name = solid.Name.Length > 0 ? solid.Name : Path.GetFileNameWithoutExtension(file) + (solids.Count > 1 ? "_" + (s + 1) : "");
                ITreeNode node;
                fixed (byte* bytes = Utf8(name))
                    node = dataExchange.CreateNewNode((ITreeNode)rootNode, NODETYPE.TESSELATION_FACESET, (sbyte*)bytes, ref processed);
                ITesselationItemNode tess = node as ITesselationItemNode;
                if (tess == null || processed)
                    continue;
                AddProperty(node, PROPERTY.NAME, name);
                tess.SetEsDataSubtype(ESDATASUBTYPE.Faces);
                SetTriangles(tess, solid);
                done += solid.Triangles.Count;
                if (progress != null)
                    progress.CustomizeStatusMessage("Reading " + name, done, total);
            }
            m_LogFile.SetText("Read " + total + " facets from '" + file + "'", TEXT_ALIGNMENT.ALIGN_LEFT, false);
            return TRANSLATION_OK;
        }

        /// <summary>The bodies of a part file, read into the current partition of the kernel session; null when the
        /// file is not one.</summary>
        private static unsafe List<int> ReceiveBodies(string file)
        {
            PART.receive_o_t options = new PART.receive_o_t(true);
            int n = 0;
            PART_t* parts = null;
            ERROR.code_t err;
            fixed (byte* key = Utf8(file))
                err = PART.receive(key, &options, &n, &parts);
            if (err != ERROR.code_t.no_errors)
                return null;
            List<int> bodies = new List<int>();
            for (int i = 0; i < n; i++)
            {
                CLASS_t cls;
                if (ENTITY.ask_class(parts[i], &cls) == ERROR.code_t.no_errors && cls == CLASS_t.body)
                    bodies.Add(parts[i].Value);
            }
            MEMORY.free(parts);
            return bodies;
        }

        /// <summary>An entity node for each body, holding its tag, under the file node.</summary>
        private unsafe int AddBodies(List<int> bodies, IDataExchange dataExchange, IFileItemNode rootNode, ICCEProgressDialog progress)
        {
            bool processed = false;
            for (int i = 0; i < bodies.Count; i++)
            {
                BODY.type_t type;
                BODY.ask_type(new BODY_t(bodies[i]), &type);
                ITreeNode node;
                fixed (byte* name = Utf8("Body" + (i + 1)))
                    node = dataExchange.CreateNewNode((ITreeNode)rootNode, NODETYPE.ENTITYNODE, (sbyte*)name, ref processed);
                IEntityItemNode entity = node as IEntityItemNode;
                if (entity == null || processed)
                    continue;
                entity.SetEsDataSubtype(type == BODY.type_t.solid ? ESDATASUBTYPE.Solids : type == BODY.type_t.sheet ? ESDATASUBTYPE.Sheets
                    : type == BODY.type_t.wire ? ESDATASUBTYPE.Curves : type == BODY.type_t.pointbody ? ESDATASUBTYPE.Points : ESDATASUBTYPE.Solids);
                entity.AddEntity((uint)bodies[i]);
                if (progress != null)
                    progress.CustomizeStatusMessage("Reading bodies", i + 1, bodies.Count);
            }
            m_LogFile.SetText("Read " + bodies.Count + " bodies", TEXT_ALIGNMENT.ALIGN_LEFT, false);
            return TRANSLATION_OK;
        }

        private static unsafe void SetTriangles(ITesselationItemNode tess, StlMesh solid)
        {
            int n = solid.Triangles.Count * 3;
            float[] vertices = new float[n * 3], normals = new float[n * 3];
            // The facets go into one triangle strip, joined by degenerate triangles; each facet
            // starts at an even place so that it keeps its winding.
            List<int> strip = new List<int>(n * 2);
            BoundingBox box = new BoundingBox { XMin = double.MaxValue, YMin = double.MaxValue, ZMin = double.MaxValue, XMax = double.MinValue, YMax = double.MinValue, ZMax = double.MinValue };
            double area = 0, volume = 0;
            for (int t = 0; t < solid.Triangles.Count; t++)
            {
                float[] tri = solid.Triangles[t];
                float[] normal = tri[0] == 0 && tri[1] == 0 && tri[2] == 0 ? StlMesh.Normal(tri, 3) : tri;
                for (int v = 0; v < 3; v++)
                {
                    int at = (3 * t + v) * 3;
                    for (int k = 0; k < 3; k++)
                    {
                        vertices[at + k] = tri[3 + 3 * v + k];
                        normals[at + k] = normal[k];
                    }
                    box.XMin = Math.Min(box.XMin, vertices[at]); box.XMax = Math.Max(box.XMax, vertices[at]);
                    box.YMin = Math.Min(box.YMin, vertices[at + 1]); box.YMax = Math.Max(box.YMax, vertices[at + 1]);
                    box.ZMin = Math.Min(box.ZMin, vertices[at + 2]); box.ZMax = Math.Max(box.ZMax, vertices[at + 2]);
                }
                if (t > 0)
                {
                    strip.Add(strip[strip.Count - 1]);
                    strip.Add(3 * t);
                    if (strip.Count % 2 == 1)
                        strip.Add(3 * t);
                }
                strip.Add(3 * t); strip.Add(3 * t + 1); strip.Add(3 * t + 2);
                double ax = tri[6] - tri[3], ay = tri[7] - tri[4], az = tri[8] - tri[5];
                double bx = tri[9] - tri[3], by = tri[10] - tri[4], bz = tri[11] - tri[5];
                double cx = ay * bz - az * by, cy = az * bx - ax * bz, cz = ax * by - ay * bx;
                area += Math.Sqrt(cx * cx + cy * cy + cz * cz) / 2;
                volume += (tri[3] * cx + tri[4] * cy + tri[5] * cz) / 6;
            }
            fixed (float* v = vertices, nr = normals)
                tess.SetStripData(n, v, n, nr);
            ITesselationShape shape = tess.CreateNewShapeNode(TESSELATIONSTRIPTYPE.TRISTRIP);
            DRARINIXColor grey = new DRARINIXColor { Red = 0.75, Green = 0.75, Blue = 0.75 };
            if (shape != null)
            {
                int[] indices = strip.ToArray();
                fixed (int* i = indices)
                    shape.SetStripIndices(indices.Length, i, indices.Length, i);
                shape.SetColor(grey);
            }
            tess.SetColor(grey);
            tess.SetBoundingBox(box);
            tess.SetSurfaceArea(area);
            tess.SetVolume(Math.Abs(volume));
            tess.SetIsClosedMesh(Closed(solid) ? CLOSEDMESH.YES : CLOSEDMESH.NO);
            ITesselationFaceSet faceSet = tess as ITesselationFaceSet;
            if (faceSet != null)
                faceSet.SetFaceCumulativeStripCount(1);
        }

        /// <summary>A mesh is closed when every edge is shared by exactly two triangles.</summary>
        private static bool Closed(StlMesh solid)
        {
            Dictionary<string, int> edges = new Dictionary<string, int>();
            foreach (float[] t in solid.Triangles)
                for (int v = 0; v < 3; v++)
                {
                    string a = Corner(t, v), b = Corner(t, (v + 1) % 3);
                    string key = string.CompareOrdinal(a, b) < 0 ? a + "|" + b : b + "|" + a;
                    int count;
                    edges.TryGetValue(key, out count);
                    edges[key] = count + 1;
                }
            return edges.Count > 0 && edges.Values.All(c => c == 2);
        }

        private static string Corner(float[] t, int v)
        {
            return t[3 + 3 * v] + "," + t[4 + 3 * v] + "," + t[5 + 3 * v];
        }

        /// <summary>Translates a file straight to another: the STL input written out again as STL.</summary>
        public int ExportTo(string inputFile, string exportDll, ICCEProgressDialog progress, ref string outputFile, int outputType)
        {
            List<StlMesh> solids = StlMesh.Read(inputFile);
            if (solids == null)
                return TRANSLATION_BAD_INPUT;
            if (solids.All(s => s.Triangles.Count == 0))
                return TRANSLATION_NO_ENTITIES;
            if (progress != null)
                progress.CustomizeStatusMessage("Writing " + Path.GetFileName(outputFile), 0, 0);
            return Write(outputFile, solids);
        }

        /// <summary>Writes the tree below the root as STL: a solid for each tessellated node and for each kernel
        /// body of an entity node.</summary>
        public int ExportESTreeToFile(ITreeNode rootNode, string exportDll, IDataExchange dataExchange, int format, int version, ICCEProgressDialog progress, ref string outputFile, int outputType)
        {
            List<StlMesh> solids = new List<StlMesh>();
            Collect(rootNode, solids, progress);
            if (solids.Count == 0)
                return TRANSLATION_NO_ENTITIES;
            return Write(outputFile, solids);
        }

        private static int Write(string outputFile, List<StlMesh> solids)
        {
            try
            {
                StlMesh.Write(outputFile, solids);
                return TRANSLATION_OK;
            }
            catch (Exception)
            {
                return TRANSLATION_BAD_OUTPUT;
            }
        }

        private static unsafe void Collect(ITreeNode node, List<StlMesh> solids, ICCEProgressDialog progress)
        {
            if (node == null)
                return;
            ITesselationItemNode tess = node as ITesselationItemNode;
            if (tess != null)
            {
                StlMesh solid = FromTessellation(tess);
                if (solid.Triangles.Count > 0)
                {
                    solid.Name = Name(node) ?? "solid" + (solids.Count + 1);
                    solids.Add(solid);
                }
            }
            IEntityItemNode entity = node as IEntityItemNode;
            if (entity != null)
            {
                int tag = 0;
                entity.GetOriginalPSTag(&tag);
                StlMesh solid = FromBody(tag);
                if (solid.Triangles.Count > 0)
                {
                    solid.Name = entity.GetName();
                    solids.Add(solid);
                }
            }
            int count = node.GetChildCount();
            for (int i = 0; i < count; i++)
            {
                if (progress != null)
                    progress.CustomizeStatusMessage("Writing", i + 1, count);
                Collect(node.GetChild(i), solids, progress);
            }
        }

        /// <summary>The name the node was given (its "Name" property), kept as the solid's name so that the node has
        /// it again when the file is read back.</summary>
        private static string Name(ITreeNode node)
        {
            for (int i = 0; i < node.GetGeneralPropertiesCount(); i++)
            {
                string name, value;
                UNITS unit;
                VALUE_TYPE type;
                node.GetGeneralPropertyAt(i, out name, out value, out unit, out type);
                if (name == "Name" && value.Length > 0)
                    return value;
            }
            return null;
        }

        /// <summary>The triangles of a tessellated node: each strip of triangles lists three vertex and three
        /// normal indices a triangle.</summary>
        private static unsafe StlMesh FromTessellation(ITesselationItemNode tess)
        {
            StlMesh solid = new StlMesh();
            int nVertices = 0, nNormals = 0;
            tess.GetVerticesCount(&nVertices);
            tess.GetNormalCount(&nNormals);
            float[] vertices = new float[nVertices * 3 + 1], normals = new float[nNormals * 3 + 1];
            fixed (float* pv = vertices, pn = normals)
            {
                float* v = pv, n = pn;
                tess.GetStripData(ref v, ref n);
            }
            for (int s = 0; s < tess.GetShapeCount(); s++)
            {
                ITesselationShape shape = tess.GetShapeAtIndex(s);
                if (shape == null || shape.GetTesselationStripType() != TESSELATIONSTRIPTYPE.TRISTRIP)
                    continue;
                int nIndices = 0, nNormalIndices = 0;
                shape.GetVertexIndicesCount(&nIndices);
                shape.GetNormalIndicesCount(&nNormalIndices);
                int[] indices = new int[nIndices + 1], normalIndices = new int[nNormalIndices + 1];
                fixed (int* pi = indices, pni = normalIndices)
                {
                    int* i = pi, ni = pni;
                    shape.GetStripIndices(ref i, ref ni);
                }
                // A triangle strip: every three neighbours make a facet, every second one turned
                // back to keep the winding; the degenerate ones that join the strips are skipped.
                for (int t = 0; t + 2 < nIndices; t++)
                {
                    int[] corner = t % 2 == 0 ? new[] { indices[t], indices[t + 1], indices[t + 2] } : new[] { indices[t + 1], indices[t], indices[t + 2] };
                    if (corner[0] == corner[1] || corner[1] == corner[2] || corner[0] == corner[2])
                        continue;
                    float[] tri = new float[12];
                    for (int c = 0; c < 3; c++)
                        for (int k = 0; k < 3; k++)
                            tri[3 + 3 * c + k] = vertices[corner[c] * 3 + k];
                    float[] normal = t < nNormalIndices && normalIndices[t] < nNormals ? new[] { normals[normalIndices[t] * 3], normals[normalIndices[t] * 3 + 1], normals[normalIndices[t] * 3 + 2] } : StlMesh.Normal(tri, 3);
                    Array.Copy(normal, tri, 3);
                    solid.Triangles.Add(tri);
                }
            }
            return solid;
        }

        /// <summary>The facets of the faces of a kernel body.</summary>
        private static unsafe StlMesh FromBody(int body)
        {
            StlMesh solid = new StlMesh();
            int nFaces = 0;
            FACE_t* faces = null;
            if (body == 0 || BODY.ask_faces(new BODY_t(body), &nFaces, &faces) != ERROR.code_t.no_errors)
                return solid;
            for (int f = 0; f < nFaces; f++)
            {
                int nFacets = 0;
                double* facets = null;
                if (FACE.ask_facets(faces[f], &nFacets, &facets) != ERROR.code_t.no_errors)
                    continue;
                for (int t = 0; t < nFacets; t++)
                {
                    double* d = facets + 18 * t;
                    float[] tri = new float[12];
                    for (int k = 0; k < 9; k++)
                        tri[3 + k] = (float)d[k];
                    float[] normal = StlMesh.Normal(tri, 3);
                    Array.Copy(normal, tri, 3);
                    solid.Triangles.Add(tri);
                }
                MEMORY.free(facets);
            }
            MEMORY.free(faces);
            return solid;
        }

        private static unsafe void AddProperty(ITreeNode node, PROPERTY property, string value)
        {
            fixed (byte* bytes = Utf8(value))
                node.AddInternalProperty(property, (sbyte*)bytes, UNITS.N_A_UNITS, VALUE_TYPE.VALUE_TYPE_STRING);
        }

        private static string UnitName(Es_FileUnit unit)
        {
            switch (unit)
            {
                case Es_FileUnit.Es_FileUnit_INCH: return "Inch";
                case Es_FileUnit.Es_FileUnit_CENTIMETER: return "Centimeter";
                case Es_FileUnit.Es_FileUnit_METER: return "Meter";
                default: return "Millimeter";
            }
        }

        private static byte[] Utf8(string text)
        {
            return Encoding.UTF8.GetBytes((text ?? "") + "\0");
        }
    }
}
