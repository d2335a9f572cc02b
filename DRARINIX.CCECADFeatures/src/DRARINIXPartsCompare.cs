using System;
using System.Collections.Generic;

using DRARINIX.CADDocuments;
using DRARINIX.CybeLor;
using DRARINIX.DisplayComponent;
using DRARINIX.Drivers;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MelveTor;
using PLMComponents.Parasolid.PK_.Unsafe;
using UnifiedInterop;

namespace DRARINIX.CCECADFeatures
{
    /// <summary>
    /// The geometric compare of two models, shown in the model compare document: points spread over each
    /// model's facets (closer together the denser the chosen point density) are measured against the other
    /// model's facets, or its points for a point cloud. A facet or point within the tolerance of the other
    /// model is shown in the colour of its model, one beyond it in the colour of a difference (red where the
    /// first model has material the second lacks, blue for the reverse). With the compare method
    /// <see cref="DifferencesOnly"/> only the differences are shown.
    /// </summary>
    public class DRARINIXPartsCompare : FeatureBase
    {
        /// <summary>Compare method: both models, matching parts included.</summary>
        public const int AllGeometry = 0;

        /// <summary>Compare method: only what differs.</summary>
        public const int DifferencesOnly = 1;

        private static readonly float[] FirstColor = { 0.75f, 0.75f, 0.75f };
        private static readonly float[] SecondColor = { 0.55f, 0.75f, 0.55f };
        private static readonly float[] FirstOnlyColor = { 0.9f, 0.1f, 0.1f };
        private static readonly float[] SecondOnlyColor = { 0.1f, 0.3f, 0.9f };

        private readonly CADDocumentBase m_FirstDocument;
        private readonly CADDocumentBase m_SecondDocument;
        private readonly int m_CompareOption;
        private readonly DRARINIXCloudPntDensity m_PointDensity;
        private readonly List<CompareResultNode> m_ResultNodes = new List<CompareResultNode>();

        public DRARINIXPartsCompare(CADDocumentBase firstDocument, CADDocumentBase secondDocument, int compareOption, int pointDensityOption)
        {
            m_FirstDocument = firstDocument;
            m_SecondDocument = secondDocument;
            m_CompareOption = compareOption;
            m_PointDensity = (DRARINIXCloudPntDensity)pointDensityOption;
        }

        public override string GetFeatureName()
        {
            return "DRARINIXPartsCompare";
        }

        public override bool HasUI()
        {
            return false;
        }

        /// <summary>
        /// Compares the two models and shows the result in the compare document's view, fitted.
        /// </summary>
        public override void Initialize()
        {
            ModelCompareDocument compareDocument = Document as ModelCompareDocument;
            OpenGlDisplayControl display = compareDocument.GetDisplayControl();

            List<double[]> firstFacets = new List<double[]>(), secondFacets = new List<double[]>();
            List<double[]> firstPoints = new List<double[]>(), secondPoints = new List<double[]>();
            CollectGeometry(m_FirstDocument.GetTree().Nodes[0] as DRARINIXTreeNode, firstFacets, firstPoints);
            CollectGeometry(m_SecondDocument.GetTree().Nodes[0] as DRARINIXTreeNode, secondFacets, secondPoints);
            double tolerance = Tolerance(firstFacets, firstPoints, secondFacets, secondPoints);

            string firstName = compareDocument.GetDocumentName(m_FirstDocument.GetTree().Nodes[0] as FileItemNode);
            string secondName = compareDocument.GetDocumentName(m_SecondDocument.GetTree().Nodes[0] as FileItemNode);
            m_ResultNodes.Add(CreateResult(firstName, display, firstFacets, firstPoints, secondFacets, secondPoints, tolerance, FirstColor, FirstOnlyColor));
            m_ResultNodes.Add(CreateResult(secondName, display, secondFacets, secondPoints, firstFacets, firstPoints, tolerance, SecondColor, SecondOnlyColor));
            // The compare view fits itself to its first display node: the first result spans both models.
            m_ResultNodes[0].SetNodeBoundingBox(Box3D.Add(m_ResultNodes[0].GetNodeBoundingBox(), m_ResultNodes[1].GetNodeBoundingBox()));

            // The core profile view draws its display nodes after the model's render pass, which needs the
            // view's renderer: the compare renderer of the first model.
            CoreProfileGLControl coreProfileDisplay = display as CoreProfileGLControl;
            if (coreProfileDisplay != null)
                coreProfileDisplay.CreateGLOperationsObject(m_FirstDocument.GetTree().Nodes[0] as FileItemNode, m_FirstDocument.CADDOCUMENTSUBTYPE);
            foreach (CompareResultNode node in m_ResultNodes)
                display.m_DisplayNodes.Add(node);
            display.NEED_DRAW_DISPLAY_NODES = true;
            display.Fit();
            display.RefreshDisplay();
        }

        /// <summary>
        /// Takes the result out of the view.
        /// </summary>
        public override void End()
        {
            ModelCompareDocument compareDocument = Document as ModelCompareDocument;
            if (compareDocument != null && compareDocument.GetDisplayControl() != null)
            {
                OpenGlDisplayControl display = compareDocument.GetDisplayControl();
                display.MakeRenderingContextCurrent();
                foreach (CompareResultNode node in m_ResultNodes)
                {
                    display.m_DisplayNodes.Remove(node);
                    node.DeleteGLData();
                }
            }
            m_ResultNodes.Clear();
            base.End();
        }

        /// <summary>
        /// The display node of one model: each facet (point) coloured by whether all its sample points lie
        /// within the tolerance of the other model; its text says how many differ.
        /// </summary>
        private CompareResultNode CreateResult(string name, OpenGlDisplayControl display, List<double[]> facets, List<double[]> points,
            List<double[]> otherFacets, List<double[]> otherPoints, double tolerance, float[] sameColor, float[] differentColor)
        {
            List<double[]> shownFacets = new List<double[]>(), shownPoints = new List<double[]>();
            List<float[]> facetColors = new List<float[]>(), pointColors = new List<float[]>();
            int differentFacets = 0, differentPoints = 0;
            foreach (double[] facet in facets)
            {
                bool different = false;
                foreach (double[] sample in Samples(facet))
                {
                    if (Distance(sample, otherFacets, otherPoints, tolerance) > tolerance)
                    {
                        different = true;
                        break;
                    }
                }
                if (different)
                    differentFacets++;
                if (different || m_CompareOption != DifferencesOnly)
                {
                    shownFacets.Add(facet);
                    facetColors.Add(different ? differentColor : sameColor);
                }
            }
            foreach (double[] point in points)
            {
                bool different = Distance(point, otherFacets, otherPoints, tolerance) > tolerance;
                if (different)
                    differentPoints++;
                if (different || m_CompareOption != DifferencesOnly)
                {
                    shownPoints.Add(point);
                    pointColors.Add(different ? differentColor : sameColor);
                }
            }
            string text = name + ": " + differentFacets + " of " + facets.Count + " facets and " + differentPoints + " of " + points.Count + " points differ";
            return new CompareResultNode(text, display, shownFacets, facetColors, shownPoints, pointColors);
        }

        #region Geometry of a model

        /// <summary>
        /// The facets (9 coordinates each) and points (3 each) of the visible, included items below the node,
        /// placed by their file's transformation: tessellated face sets, kernel bodies and point clouds.
        /// </summary>
        private static void CollectGeometry(DRARINIXTreeNode node, List<double[]> facets, List<double[]> points)
        {
            if (node == null || !node.ConsiderForRender)
                return;
            FileItemNode fileNode = node as FileItemNode;
            if (fileNode != null && fileNode.ExcludedState)
                return;

            double[,] transformation = FileTransformation(node);
            ITesselationItemNode tessellation = node as ITesselationItemNode;
            if (tessellation != null)
                AddTessellation(tessellation, transformation, facets);
            EntityItemNode entity = node as EntityItemNode;
            if (entity != null)
                AddBody(entity.GetOriginalBody(), transformation, facets);
            PointcloudItemNode cloud = node as PointcloudItemNode;
            if (cloud != null)
            {
                foreach (Point_Coordinate point in cloud.GetPointCloudData())
                    points.Add(Transform(transformation, new double[] { point.x, point.y, point.z }));
            }

            for (int i = 0; i < node.Nodes.Count; i++)
                CollectGeometry(node.Nodes[i] as DRARINIXTreeNode, facets, points);
        }

        private static double[,] FileTransformation(DRARINIXTreeNode node)
        {
            for (Infragistics.Win.UltraWinTree.UltraTreeNode parent = node; parent != null; parent = parent.Parent)
            {
                FileItemNode fileNode = parent as FileItemNode;
                if (fileNode != null)
                    return fileNode.GetTransformation_Cum();
            }
            return null;
        }

        /// <summary>
        /// The triangles of a tessellated node: each triangle strip's indices give one triangle for every three
        /// in a row; the degenerate ones that join strips are left out.
        /// </summary>
        private static unsafe void AddTessellation(ITesselationItemNode tessellation, double[,] transformation, List<double[]> facets)
        {
            int nVertices = 0, nNormals = 0;
            tessellation.GetVerticesCount(&nVertices);
            tessellation.GetNormalCount(&nNormals);
            float[] vertices = new float[nVertices * 3 + 1], normals = new float[nNormals * 3 + 1];
            fixed (float* pv = vertices, pn = normals)
            {
                float* v = pv, n = pn;
                tessellation.GetStripData(ref v, ref n);
            }
            for (int s = 0; s < tessellation.GetShapeCount(); s++)
            {
                ITesselationShape shape = tessellation.GetShapeAtIndex(s);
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
                for (int t = 0; t + 2 < nIndices; t++)
                {
                    if (indices[t] == indices[t + 1] || indices[t + 1] == indices[t + 2] || indices[t] == indices[t + 2])
                        continue;
                    double[] facet = new double[9];
                    for (int c = 0; c < 3; c++)
                    {
                        double[] corner = Transform(transformation, new double[] { vertices[indices[t + c] * 3], vertices[indices[t + c] * 3 + 1], vertices[indices[t + c] * 3 + 2] });
                        Array.Copy(corner, 0, facet, 3 * c, 3);
                    }
                    facets.Add(facet);
                }
            }
        }

        /// <summary>
        /// The facets of the faces of a kernel body.
        /// </summary>
        private static unsafe void AddBody(int body, double[,] transformation, List<double[]> facets)
        {
            if (!PsUtility.IsBody(body))
                return;
            List<int> faces = new List<int>();
            PsUtility.GetFaceList(body, ref faces);
            foreach (int face in faces)
            {
                int nFacets = 0;
                double* data = null;
                if (FACE.ask_facets(new FACE_t(face), &nFacets, &data) != ERROR.code_t.no_errors)
                    continue;
                for (int t = 0; t < nFacets; t++)
                {
                    double* f = data + 18 * t;
                    double[] facet = new double[9];
                    for (int c = 0; c < 3; c++)
                    {
                        double[] corner = Transform(transformation, new double[] { f[3 * c], f[3 * c + 1], f[3 * c + 2] });
                        Array.Copy(corner, 0, facet, 3 * c, 3);
                    }
                    facets.Add(facet);
                }
                MEMORY.free(data);
            }
        }

        private static double[] Transform(double[,] m, double[] p)
        {
            if (m == null)
                return p;
            double[] r = new double[3];
            for (int i = 0; i < 3; i++)
                r[i] = m[i, 0] * p[0] + m[i, 1] * p[1] + m[i, 2] * p[2] + m[i, 3];
            return r;
        }

        #endregion

        #region Measuring

        /// <summary>
        /// A thousandth of the larger model's diagonal: what lies closer to the other model counts as on it.
        /// </summary>
        private static double Tolerance(params List<double[]>[] models)
        {
            double diagonal = 0;
            for (int m = 0; m < models.Length; m += 2)
            {
                double[] min = { double.MaxValue, double.MaxValue, double.MaxValue }, max = { double.MinValue, double.MinValue, double.MinValue };
                foreach (List<double[]> list in new[] { models[m], models[m + 1] })
                    foreach (double[] item in list)
                        for (int k = 0; k < item.Length; k++)
                        {
                            min[k % 3] = Math.Min(min[k % 3], item[k]);
                            max[k % 3] = Math.Max(max[k % 3], item[k]);
                        }
                if (min[0] <= max[0])
                    diagonal = Math.Max(diagonal, Math.Sqrt(Square(max[0] - min[0]) + Square(max[1] - min[1]) + Square(max[2] - min[2])));
            }
            return diagonal > 0 ? diagonal * 1.0e-3 : 1.0e-6;
        }

        /// <summary>
        /// Points spread over a facet in barycentric steps: the corners at the coarse density, more in
        /// between at the finer ones (as a model is sampled into a point cloud).
        /// </summary>
        private IEnumerable<double[]> Samples(double[] facet)
        {
            int steps;
            switch (m_PointDensity)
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
            for (int i = 0; i <= steps; i++)
                for (int j = 0; i + j <= steps; j++)
                {
                    double a = (double)i / steps, b = (double)j / steps, c = 1.0 - a - b;
                    yield return new double[] { a * facet[0] + b * facet[3] + c * facet[6], a * facet[1] + b * facet[4] + c * facet[7], a * facet[2] + b * facet[5] + c * facet[8] };
                }
        }

        /// <summary>
        /// The distance from a point to the nearest facet of a model, or to its nearest point when it has no
        /// facets; stops early at the first facet within the tolerance.
        /// </summary>
        private static double Distance(double[] p, List<double[]> facets, List<double[]> points, double tolerance)
        {
            double best = double.MaxValue;
            foreach (double[] facet in facets)
            {
                best = Math.Min(best, FacetDistance(p, facet));
                if (best <= tolerance)
                    return best;
            }
            if (facets.Count == 0)
            {
                foreach (double[] q in points)
                {
                    best = Math.Min(best, Math.Sqrt(Square(p[0] - q[0]) + Square(p[1] - q[1]) + Square(p[2] - q[2])));
                    if (best <= tolerance)
                        return best;
                }
            }
            return best;
        }

        /// <summary>
        /// The distance from a point to the nearest point of a triangle (its face, an edge or a corner).
        /// </summary>
        private static double FacetDistance(double[] p, double[] t)
        {
            double[] a = { t[0], t[1], t[2] }, b = { t[3], t[4], t[5] }, c = { t[6], t[7], t[8] };
            double[] ab = Sub(b, a), ac = Sub(c, a), ap = Sub(p, a);
            double d1 = Dot(ab, ap), d2 = Dot(ac, ap);
            double[] q;
            if (d1 <= 0 && d2 <= 0)
                q = a;
            else
            {
                double[] bp = Sub(p, b);
                double d3 = Dot(ab, bp), d4 = Dot(ac, bp);
                double[] cp = Sub(p, c);
                double d5 = Dot(ab, cp), d6 = Dot(ac, cp);
                double vc = d1 * d4 - d3 * d2, vb = d5 * d2 - d1 * d6, va = d3 * d6 - d5 * d4;
                if (d3 >= 0 && d4 <= d3)
                    q = b;
                else if (d6 >= 0 && d5 <= d6)
                    q = c;
                else if (vc <= 0 && d1 >= 0 && d3 <= 0)
                    q = Along(a, ab, d1 / (d1 - d3));
                else if (vb <= 0 && d2 >= 0 && d6 <= 0)
                    q = Along(a, ac, d2 / (d2 - d6));
                else if (va <= 0 && d4 - d3 >= 0 && d5 - d6 >= 0)
                    q = Along(b, Sub(c, b), (d4 - d3) / ((d4 - d3) + (d5 - d6)));
                else
                {
                    double sum = va + vb + vc;
                    q = sum == 0 ? a : Along(Along(a, ab, vb / sum), ac, vc / sum);
                }
            }
            return Math.Sqrt(Square(p[0] - q[0]) + Square(p[1] - q[1]) + Square(p[2] - q[2]));
        }

        /// <summary>
        /// The unit normal of a facet (0, 0, 1 for a degenerate one).
        /// </summary>
        internal static double[] Normal(double[] t)
        {
            double[] u = { t[3] - t[0], t[4] - t[1], t[5] - t[2] }, v = { t[6] - t[0], t[7] - t[1], t[8] - t[2] };
            double[] n = { u[1] * v[2] - u[2] * v[1], u[2] * v[0] - u[0] * v[2], u[0] * v[1] - u[1] * v[0] };
            double length = Math.Sqrt(Dot(n, n));
            return length > 0 ? new[] { n[0] / length, n[1] / length, n[2] / length } : new double[] { 0, 0, 1 };
        }

        private static double[] Sub(double[] a, double[] b)
        {
            return new[] { a[0] - b[0], a[1] - b[1], a[2] - b[2] };
        }

        private static double Dot(double[] a, double[] b)
        {
            return a[0] * b[0] + a[1] * b[1] + a[2] * b[2];
        }

        private static double[] Along(double[] a, double[] d, double s)
        {
            return new[] { a[0] + s * d[0], a[1] + s * d[1], a[2] + s * d[2] };
        }

        private static double Square(double x)
        {
            return x * x;
        }

        #endregion
    }
}
