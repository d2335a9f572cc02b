/*
 * Holds a triangle strip for drawing and for area, volume and centroid queries, with its index
 * lists, colour and file unit kept in the TesselationStrip base. Each geometry method pulls
 * flattened xyz floats through GetStripData and treats every run of three consecutive vertices as
 * one triangle, so n vertices give n minus 2 triangles. With fewer than three vertices no triangle
 * is visited and the sums stay zero. Drawing passes the index lists to GlUtility, and the explicit
 * interop interface members forward unchanged to base methods.
 */
using System;
using System.Collections.Generic;

using DRARINIX.MathUtil;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.DisplayUtility;
using UnifiedInterop;



namespace DRARINIX.MelveTor
{
    public class TriangularStrip : TesselationStrip, ITesselationShape, ITesselationShapeDisplay,ITesselationShapeGeomInfo
    {
        public TriangularStrip()
        {
        }

        public UnifiedInterop.TESSELATIONSTRIPTYPE GetTesselationStripType()
        {
            // Identifies this shape to interop callers as the triangle-strip kind of tessellation.
            return TESSELATIONSTRIPTYPE.TRISTRIP;
        }
        public void CreateDisplayItem(List<float> VetexData, List<float> NormalData,
                                        double[,] cumtrans, bool IsSelected)
        {
            // Both lists start null and are filled by the base through ref, then handed with the
            // vertex and normal arrays to the strip drawer.
            List<int> VertexindicesList_in = null;
            List<int> NormalindicesList_in = null;
            GetVertexNormalIndices(ref VertexindicesList_in, ref NormalindicesList_in);

            GlUtility.DrawTriangeStrip(VetexData, NormalData, VertexindicesList_in, NormalindicesList_in);
        }

        public TriangularStrip Clone()
        {
            // Colour and file unit are carried over, and the index lists are copied element by
            // element into lists belonging to the clone.
            TriangularStrip TriangularStripClone = new TriangularStrip();

            TriangularStripClone.m_Color = this.m_Color;
            int VindicesCount = 0;
            TriangularStripClone.SetFileUnit(GetFileUnit());

            if (TriangularStripClone.m_VertexindicesList == null)
                TriangularStripClone.m_VertexindicesList = new List<Int32>(this.m_VertexindicesList.Count);

            for (VindicesCount = 0; VindicesCount < this.m_VertexindicesList.Count; VindicesCount++)
            {
                TriangularStripClone.m_VertexindicesList.Add(m_VertexindicesList[VindicesCount]);
            }

            int index = 0;
            // Normal indices are optional; when the source has none, the clone's normal list is
            // left as its constructor made it.
            if (this.m_NormalindicesList != null)
            {
                if (TriangularStripClone.m_NormalindicesList == null)
                    TriangularStripClone.m_NormalindicesList = new List<Int32>(this.m_NormalindicesList.Count);
                for (VindicesCount = 0; VindicesCount < this.m_NormalindicesList.Count; VindicesCount++)
                {
                    TriangularStripClone.m_NormalindicesList.Add(m_NormalindicesList[index]);
                    index++;
                }
            }


            return TriangularStripClone;
        }


        public double GetStripSurfaceArea()
        {
            double suraceArea = 0;
            List<float> vertexList_in = new List<float>();
            List<float> normalList_in = new List<float>();
            GetStripData(ref vertexList_in, ref normalList_in);
            // tricount is really the vertex count (three floats each), and a strip of n vertices
            // holds n minus 2 triangles; 15 floats give 5 vertices and 3 triangles.
            int tricount = vertexList_in.Count / 3;
            int trirecord = tricount - 2;
            double[] threeVectors = new double[9];
            for (int tri = 0; tri < trirecord; tri++)
            {
                // Triangle tri starts at vertex tri, so its nine floats overlap the next
                // triangle's by two vertices; for tri 1 they are floats 3 through 11.
                int triptr = tri * 3;
                for (int i = 0; i < 9; i++)
                {
                    threeVectors[i] = vertexList_in[triptr + i];
                }
                suraceArea += MathUtility.AreaOfTriangle(threeVectors);
            }
            vertexList_in.Clear();
            vertexList_in = null;
            normalList_in.Clear();
            normalList_in = null;
            return suraceArea;
        }
        public double VolumeSubtendedAtOrigin()
        {
            double volumeSubtended = 0;
            List<float> vertexList_in = new List<float>();
            List<float> normalList_in = new List<float>();
            GetStripData(ref vertexList_in, ref normalList_in);
            int tricount = vertexList_in.Count / 3;
            int trirecord = tricount - 2;
            // With normals present, each tetrahedron formed with the origin takes its sign from
            // the first vertex's normal, and normalList_in is read at the same float offsets as
            // the vertices, so it must hold one normal per vertex.
            if (normalList_in.Count > 0)
            {
                for (int tri = 0; tri < trirecord; tri++)
                {
                    int triptr = tri * 3;
                    double[] vertex1 = { vertexList_in[triptr], vertexList_in[triptr + 1], vertexList_in[triptr + 2] };
                    double[] normal1 = { normalList_in[triptr], normalList_in[triptr + 1], normalList_in[triptr + 2] };
                    double[] vertex2 = { vertexList_in[triptr + 3], vertexList_in[triptr + 4], vertexList_in[triptr + 5] };
                    double[] vertex3 = { vertexList_in[triptr + 6], vertexList_in[triptr + 7], vertexList_in[triptr + 8] };
                    double volumeOfTetrahedron = MathUtility.VolumeOfTetrahedron(vertex1, vertex2, vertex3);
                    // A negative dot product of the first vertex position with its normal makes
                    // this triangle's tetrahedron count negatively.
                    double flippingFactor = VectorMath.VectorDot(vertex1, normal1);
                    if (flippingFactor < 0.0f)
                    {
                        volumeOfTetrahedron = -volumeOfTetrahedron;
                    }
                    volumeSubtended += volumeOfTetrahedron;
                }
            }
            else
            {
                // Without normals, the sign comes from the signed volume, but strip winding
                // alternates between neighbouring triangles, so every odd triangle is negated;
                // with 4 vertices triangle 0 adds as computed and triangle 1 is flipped.
                for (int tri = 0; tri < trirecord; tri++)
                {
                    int triptr = tri * 3;
                    double[] vertex1 = { vertexList_in[triptr], vertexList_in[triptr + 1], vertexList_in[triptr + 2] };
                    double[] vertex2 = { vertexList_in[triptr + 3], vertexList_in[triptr + 4], vertexList_in[triptr + 5] };
                    double[] vertex3 = { vertexList_in[triptr + 6], vertexList_in[triptr + 7], vertexList_in[triptr + 8] };
                    double volumeOfTetrahedron = MathUtility.VolumeOfTetrahedronWithSign(vertex1, vertex2, vertex3);
                    if (tri % 2 == 1)
                        volumeOfTetrahedron = -volumeOfTetrahedron;
                    volumeSubtended += volumeOfTetrahedron;
                }
            }
            vertexList_in.Clear();
            vertexList_in = null;
            normalList_in.Clear();
            normalList_in = null;
            return volumeSubtended;
        }
        /// <summary>
        /// Returns the sum of each origin tetrahedron's centroid times its signed volume, not yet
        /// divided, and the summed signed volume through volume; the centre of gravity is COG
        /// divided by volume, which has no meaning when volume is zero.
        /// </summary>
        public double[] WeightedCenterOfGravity(ref double volume)
        {
            volume = 0;
            double[] COG = new double[3];
            double[] tricog = new double[3];
            List<float> vertexList_in = new List<float>();
            List<float> normalList_in = new List<float>();
            GetStripData(ref vertexList_in, ref normalList_in);
            int tricount = vertexList_in.Count / 3;
            int trirecord = tricount - 2;
            for (int tri = 0; tri < trirecord; tri++)
            {
                int triptr = tri * 3;
                double[] vertex1 = { vertexList_in[triptr], vertexList_in[triptr + 1], vertexList_in[triptr + 2] };
                double[] vertex2 = { vertexList_in[triptr + 3], vertexList_in[triptr + 4], vertexList_in[triptr + 5] };
                double[] vertex3 = { vertexList_in[triptr + 6], vertexList_in[triptr + 7], vertexList_in[triptr + 8] };
                // Uses the same odd-triangle negation as the normal-free volume path and never
                // consults normals.
                double volumeOfTetrahedron = MathUtility.VolumeOfTetrahedronWithSign(vertex1, vertex2, vertex3);
                if (tri % 2 == 1)
                    volumeOfTetrahedron = -volumeOfTetrahedron;
                // The origin is the fourth corner of each tetrahedron, so the centroid is the
                // three vertices summed over four; vertices with x of 4, 0 and 0 give a centroid x
                // of 1.
                tricog[0] = 0.25f * (vertex1[0] + vertex2[0] + vertex3[0]);
                tricog[1] = 0.25f * (vertex1[1] + vertex2[1] + vertex3[1]);
                tricog[2] = 0.25f * (vertex1[2] + vertex2[2] + vertex3[2]);
                COG[0] += tricog[0] * volumeOfTetrahedron;
                COG[1] += tricog[1] * volumeOfTetrahedron;
                COG[2] += tricog[2] * volumeOfTetrahedron;
                volume = volume + volumeOfTetrahedron;
            }
            vertexList_in.Clear();
            vertexList_in = null;
            normalList_in.Clear();
            normalList_in = null;
            return COG;
        }

        #region overrides for the interface
        /// <summary>
        /// Each explicit interface member takes raw pointers from interop and passes them unchanged
        /// to the same-named base method, so any reading or writing of the pointed-to data is done
        /// there.
        /// </summary>
        unsafe void ITesselationShape.SetStripIndices(int NoVertexIndices_in, int* StripVertexIndices_in,
                                                        int NoNormalIndices_in, int* StripNormalIndices_in)
        {
            SetStripIndices(NoVertexIndices_in, StripVertexIndices_in, NoNormalIndices_in, StripNormalIndices_in);
        }

        unsafe void ITesselationShape.SetStripTextCoordinateIndices(int NoTextCoordinateIndices_in, int* StripTextCoordinateIndices_in)
        {
            SetStripTextCoordinateIndices(NoTextCoordinateIndices_in, StripTextCoordinateIndices_in);
        }


        unsafe void ITesselationShape.GetVertexIndicesCount(int* NoVertexIndices_out)
        {
            GetVertexIndicesCount(NoVertexIndices_out);
        }
        unsafe void ITesselationShape.GetNormalIndicesCount(int* NoNormalIndices_out)
        {
            GetNormalIndicesCount(NoNormalIndices_out);
        }

        /// <summary>
        /// The output pointers are passed by ref so the base method can set where the caller reads
        /// the indices.
        /// </summary>
        unsafe void ITesselationShape.GetStripIndices(ref int* StripVerticalIndices_out, ref int* StripNormalIndices_out)
        {
            GetStripIndices(ref StripVerticalIndices_out, ref StripNormalIndices_out);
        }

        unsafe void ITesselationShape.GetTextCoordinateIndicesCount(int* NoTextCoordinateIndices_out)
        {
            GetTextCoordinateIndicesCount(NoTextCoordinateIndices_out);
        }

        unsafe void ITesselationShape.GetStripTextCoordinateIndices(ref int* StripTextCoordinateIndices_out)
        {
            GetStripTextCoordinateIndices(ref StripTextCoordinateIndices_out);
        }
        #endregion overrides for the interface
    }
}
