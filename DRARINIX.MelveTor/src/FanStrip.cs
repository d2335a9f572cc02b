/*
 * Models a triangle fan whose first vertex is shared by every triangle: vertices 0, 1 and 2 form
 * the first triangle, and each further vertex closes a new one with the vertex before it. Drawing
 * hands the caller's vertex and normal arrays, plus this strip's index lists, to GlUtility. Each
 * analysis method pulls fresh coordinates through the base class's GetStripData and walks the fan.
 * Volume and centre of gravity pair each triangle with the origin to form a tetrahedron. The
 * explicit ITesselationShape members pass raw index pointers straight to the base TesselationStrip
 * methods of the same name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ES = DRARINIX.MelveTor;
using DRARINIX.MelveTor;
using DRARINIX.EnSuiteUIUtility;
using UI = UnifiedInterop;

namespace DRARINIX.MelveTor
{
    /// <summary>
    /// Class to handle FanStrip entities
    /// </summary>
    public class FanStrip: TesselationStrip, UI.ITesselationShape, ITesselationShapeDisplay, ITesselationShapeGeomInfo
    {
        #region Constructor

        /// <summary>
        /// Fanstrip constructor
        /// </summary>
        public FanStrip()
        {

        }
        #endregion

        /// <summary>
        /// Gets the Tessellation strip type
        /// </summary>
        public new UI.TESSELATIONSTRIPTYPE GetTesselationStripType()
        {
            // Declared with new, so it hides the base method instead of overriding it; a call made
            // through a TesselationStrip-typed reference runs the base version, not this one.
            return UI.TESSELATIONSTRIPTYPE.FANSTRIP;
        }
        
        /// <summary>
        /// Creates Display item
        /// </summary>
        public new void CreateDisplayItem(List<float> VetexData, List<float> NormalData,double[,] cumtrans, bool IsSelected)
        {
            List<int> verticesIndexList = null;
            List<int> NormalIndexList = null;
            // Both lists start null and are assigned by the base class through the ref parameters;
            // they hold positions into VetexData and NormalData, which pass through unchanged to
            // the drawing call.
            GetVertexNormalIndices(ref verticesIndexList,ref NormalIndexList);
            DRARINIX.DisplayUtility.GlUtility.DrawFanStrip(VetexData,NormalData,verticesIndexList,NormalIndexList);
        }

        /// <summary>
        /// Clone
        /// </summary>
        public FanStrip Clone()
        {
            FanStrip clonedFanstrip = new FanStrip();
            clonedFanstrip.m_Color = m_Color;
            //TesselatedItem
            int f = 0;
            // Only the clone's lists are null-checked; the source's vertex index list is read
            // directly, so a strip with no vertex indices cannot be cloned, while normal indices
            // below are optional.
            if (clonedFanstrip.m_VertexindicesList == null)
            {
                clonedFanstrip.m_VertexindicesList = new List<int>(m_VertexindicesList.Count);
            }
            //Integer item
            for (f = 0; f < m_VertexindicesList.Count; f++)
            {
                // Copying element by element gives the clone its own list, so later edits to one
                // strip's indices leave the other unchanged.
                clonedFanstrip.m_VertexindicesList.Add(m_VertexindicesList[f]);
            }

            // Cloning the Normall indices
            if (m_NormalindicesList != null)
            {
                // When the source has no normal indices, the clone's normal list is left as the
                // constructor produced it.
                if (clonedFanstrip.m_NormalindicesList == null)
                {
                    clonedFanstrip.m_NormalindicesList = new List<int>(m_NormalindicesList.Count);
                }
                //Integer item
                for (f = 0; f < m_NormalindicesList.Count; f++)
                {
                    clonedFanstrip.m_NormalindicesList.Add(m_NormalindicesList[f]);
                }
            }
            // Colour, the two index lists and the file unit are what this method carries over from
            // the source.
            clonedFanstrip.SetFileUnit(GetFileUnit());
            return clonedFanstrip;
        }

        #region ITessGeomAnalysis
        /// <summary>
        /// Calculates Surface area of the FanSrip
        /// </summary>
        public double GetStripSurfaceArea()
        {
            double dSurfaceArea = 0.0;
            List<float> vertexList = new List<float>();
            List<float> normalList = new List<float>();
            GetStripData(ref vertexList, ref normalList);
            // Edges are taken relative to vertex 0, the fan hub. With four vertices the loop runs
            // for v = 2 and 3, pairing edge 0→1 with 0→2 and then 0→2 with 0→3, i.e. triangles
            // (0,1,2) and (0,2,3). At least two vertices (six floats) must exist for these reads;
            // with exactly two the loop does nothing and the area is 0.
            double[] Pt1 = new double[3] { vertexList[3] - vertexList[0],
                                             vertexList[4] - vertexList[1],
                                             vertexList[5] - vertexList[2] };

            int iNoVertices = vertexList.Count/3;
            for( int v = 2; v < iNoVertices; v++ )
            {
                int index = v*3;
                double[] Pt2 = new double[3] { vertexList[index] - vertexList[0],
                                                vertexList[index+1] - vertexList[1],
                                                vertexList[index+2] - vertexList[2] };

                dSurfaceArea += MathUtil.MathUtility.AreaOfTriangle(Pt1, Pt2);
                Pt1 = Pt2;
            }
            vertexList.Clear();
            vertexList = null;
            normalList.Clear();
            normalList = null;
            return dSurfaceArea;
        }

        /// <summary>
        /// Calculates the Volume Subtended at the Origin
        /// </summary>
        public double VolumeSubtendedAtOrigin()
        {
            double dVolume = 0.0;
            //Get the Vertex and Normal list
            List<float> vertexList = new List<float>();
            List<float> normalList = new List<float>();
            GetStripData(ref vertexList, ref normalList);
            // A fan of n vertices has n - 2 triangles. Each pass reads vertices v+1 and v+2 (index
            // = 3v + 3), so five vertices give three passes: (0,1,2), (0,2,3) and (0,3,4). Vertex
            // 0 must exist for the read below; the loop is skipped when there are fewer than three
            // vertices.
            int iLoopCount = vertexList.Count/3 - 2;
            double[] Pt1 = new double[3] { vertexList[0], vertexList[1], vertexList[2] };
            // With normals, an unsigned tetrahedron volume is used and its sign is set by whether
            // vertex 0 points along the first normal. That test depends only on vertex 0 and the
            // first normal, so every triangle in the fan gets the same sign.
            if (normalList.Count > 0)
            {
                double[] Normal = new double[3] { normalList[0], normalList[1], normalList[2] };
                for (int v = 0; v < iLoopCount; v++)
                {
                    int index = v * 3+3;
                    double[] Pt2 = new double[3] { vertexList[index    ], vertexList[index + 1], vertexList[index + 2] };
                    double[] Pt3 = new double[3] { vertexList[index + 3], vertexList[index + 4], vertexList[index + 5] };
                    //Calculates the volume using the Three points
                    double vol = MathUtil.MathUtility.VolumeOfTetrahedron(Pt1, Pt2, Pt3);
                    if (MathUtil.VectorMath.VectorDot(Pt1, Normal) < 0)
                    {
                        vol = -vol;
                    }
                    dVolume += vol;
                }
            }
            else
            {
                // Without normals the sign comes from VolumeOfTetrahedronWithSign and can differ
                // from one triangle to the next.
                for (int v = 0; v < iLoopCount; v++)
                {
                    int index = v * 3 + 3;
                    double[] Pt2 = new double[3] { vertexList[index    ], vertexList[index + 1], vertexList[index + 2] };
                    double[] Pt3 = new double[3] { vertexList[index + 3], vertexList[index + 4], vertexList[index + 5] };
                    //Calculates the volume using the Three points
                    double vol = MathUtil.MathUtility.VolumeOfTetrahedronWithSign(Pt1, Pt2, Pt3);
                    dVolume += vol;
                }
            }

            //Free the memory space
            vertexList.Clear();
            vertexList = null;
            normalList.Clear();
            normalList = null;
            return dVolume;
        }

        /// <summary>
        /// Calculates the weighted center of gravity
        /// </summary>
        public double[] WeightedCenterOfGravity(ref double volume)
        {
            // The ref volume is reset, not added to, so a caller summing several strips must keep
            // its own running total.
            volume = 0;
            double[] cg = new double[] { 0, 0, 0 };
            double[] temp = new double[] { 0, 0, 0 };
            //Get the Vertex and Normal list
            List<float> vertexList = new List<float>();
            List<float> normalList = new List<float>();
            GetStripData(ref vertexList, ref normalList);
            //Get the number of small triangles that makes this fan strip
            int numtriangle = vertexList.Count/3 - 2;
            //The reference point
            double[] Pt1 = new double[3] { vertexList[0], vertexList[1], vertexList[2] };
            for (int v = 0; v < numtriangle; v++)
            {
                int index = v * 3+3;
                double[] Pt2 = new double[3] { vertexList[index], vertexList[index + 1], vertexList[index + 2] };
                double[] Pt3 = new double[3] { vertexList[index + 3], vertexList[index + 4], vertexList[index + 5] };
                //For every set of 3 points, get the volume
                double vol = MathUtil.MathUtility.VolumeOfTetrahedronWithSign(Pt1, Pt2, Pt3);
                //Weightage of the center of the tetrahedron
                temp[0] = 0.25 * (Pt1[0] + Pt2[0] + Pt3[0]);
                temp[1] = 0.25 * (Pt1[1] + Pt2[1] + Pt3[1]);
                temp[2] = 0.25 * (Pt1[2] + Pt2[2] + Pt3[2]);
                cg[0] += temp[0] * vol;
                cg[1] += temp[1] * vol;
                cg[2] += temp[2] * vol;
                volume += vol;
            }

            //Free the memory space
            vertexList.Clear();
            vertexList = null;
            normalList.Clear();
            normalList = null;
            // cg holds the volume-weighted sum of tetrahedron centroids, not yet divided; dividing
            // it by the returned volume gives the centre of gravity.
            return cg;
        }
        #endregion


        #region ITesselationShape Members

        /// <summary>
        /// These explicit interface members are unsafe only because the interface passes int
        /// pointers; each forwards its arguments unchanged to the inherited method of the same
        /// name.
        /// </summary>
        unsafe void UI.ITesselationShape.SetStripIndices(int NoVertexIndices_in, int* StripVertexIndices_in, int NoNormalIndices_in, int* StripNormalIndices_in)
        {
            SetStripIndices(NoVertexIndices_in,StripVertexIndices_in,NoNormalIndices_in,StripNormalIndices_in);
        }

        unsafe void UI.ITesselationShape.SetStripTextCoordinateIndices(int NoTextCoordinateIndices_in, int* StripTextCoordinateIndices_in)
        {
            SetStripTextCoordinateIndices(NoTextCoordinateIndices_in,StripTextCoordinateIndices_in);
        }

        unsafe void UI.ITesselationShape.GetVertexIndicesCount(int* NoVertexIndices_out)
        {
            GetVertexIndicesCount(NoVertexIndices_out);
        }

        unsafe void UI.ITesselationShape.GetNormalIndicesCount(int* NoNormalIndices_out)
        {
            GetNormalIndicesCount(NoNormalIndices_out);
        }

        unsafe void UI.ITesselationShape.GetStripIndices(ref int* StripVerticalIndices_out, ref int* StripNormalIndices_out)
        {
            GetStripIndices(ref StripVerticalIndices_out,ref StripNormalIndices_out);
        }

        unsafe void UI.ITesselationShape.GetTextCoordinateIndicesCount(int* NoTextCoordinateIndices_out)
        {
            GetTextCoordinateIndicesCount(NoTextCoordinateIndices_out);
        }

        unsafe void UI.ITesselationShape.GetStripTextCoordinateIndices(ref int* StripTextCoordinateIndices_out)
        {
            GetStripTextCoordinateIndices(ref StripTextCoordinateIndices_out);
        }

        #endregion
    }
}
