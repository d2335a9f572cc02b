/*
 * Treats a curve as an ordered list of indices into the parent tessellated object's vertex array,
 * which the drawing and analysis methods fetch afresh through PARENTTESSELATEDOBJECT. Besides
 * drawing as a GL line strip, it classifies the polyline on demand. GetCurveType tries IsLinear
 * and then IsCircular, and whichever succeeds stores the curve type and fills m_edgeData, which
 * GetCurveDetails returns. GetCurveLength sums segment lengths. Area, volume and centre of gravity
 * return fixed values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ES = DRARINIX.MelveTor;
using DRARINIX.EnSuiteUIUtility;
using UI = UnifiedInterop;

namespace DRARINIX.MelveTor
{
    using EnSuiteUIUtility = global::DRARINIX.EnSuiteUIUtility;

    /// <summary>
    /// Curve represented as a tesselation line strip.
    /// </summary>
    public class LineStrip : TesselationStrip, UI.ITesselationShape, ITesselationShapeDisplay, ITesselationShapeGeomInfo, ITessGeometry
    {
        // tess geometry type
        TESSCURVETYPE m_eTessCurveType = 0;
        // edge/curve data
        EdgeData m_edgeData;
        // length of the curve
        double    m_dLength = 0;
        // Lines starps have index for glDraw lists
        public int  m_LineStpGlId = -1;  

        /// <summary>
        /// Structure to hold the info about each edges
        /// </summary>
        public struct EdgeData
        {
            /// <summary>
            /// Filled by IsLinear and by IsCircular for an open arc; a full circle does not set
            /// startPt or endPt.
            /// </summary>
            public double[]	startPt;
            public double[]	endPt;
            /// <summary>
            /// Unit direction from the first to the last vertex for a line; for a circle or arc,
            /// the unit normal of the plane through the three sample points.
            /// </summary>
            public double[] axis;
            public double[] centrePt;
            /// <summary>
            /// Radius for an arc but diameter for a full circle, so a circle of radius 2 stores 4.
            /// </summary>
            public double  dRadOrDia;
        }


        /// <summary>
        /// Class constructor
        /// </summary>
        public LineStrip() 
        { 
            // Each instance takes a fresh tag from UniqueIDGenerator for its GL list id, so a copy
            // made by Clone gets its own id rather than the source's.
            m_LineStpGlId = DRARINIX.EnSuiteUIUtility.UniqueIDGenerator.GetUniqueTag();  
        }

        /// <summary>
        /// Gets the Tessellation strip type
        /// </summary>
        public new UI.TESSELATIONSTRIPTYPE GetTesselationStripType()
        {
            return UI.TESSELATIONSTRIPTYPE.LINESTRIP;
        }

        /// <summary>
        /// Creates Display item
        /// </summary>
        public new void CreateDisplayItem(double[,] cumtrans, bool IsSelected)
        {
            List<float> normalList = null;
            List<float> pointList = null;

            // Coordinates come from the parent object, so PARENTTESSELATEDOBJECT must be set
            // before drawing; m_VertexindicesList picks this curve's points out of that shared
            // array.
            PARENTTESSELATEDOBJECT.GetTesselatedVertexAndNormal(ref pointList,ref normalList);

            DRARINIX.DisplayUtility.GlUtility.DrawLineStrip(pointList,m_VertexindicesList,new float[]{(float)m_Color.Red,(float)m_Color.Green,(float)m_Color.Blue});
        }

        /// <summary>
        /// Clone
        /// </summary>
        public LineStrip Clone()
        {
            // Only colour, the index lists and the file unit are copied; the curve type,
            // m_edgeData and length start from their defaults and are recomputed on demand.
            LineStrip clonedeLineStrip = new LineStrip();
            clonedeLineStrip.m_Color = m_Color;
            //TesselatedItem
            int f = 0;
            if (clonedeLineStrip.m_VertexindicesList == null)
            {
                clonedeLineStrip.m_VertexindicesList = new List<int>(m_VertexindicesList.Count);
            }
            //Integer item
            for (f = 0; f < m_VertexindicesList.Count; f++)
            {
                clonedeLineStrip.m_VertexindicesList.Add(m_VertexindicesList[f]);
            }

            // Cloning the Normall indices
            if (m_NormalindicesList != null)
            {
                if (clonedeLineStrip.m_NormalindicesList == null)
                {
                    clonedeLineStrip.m_NormalindicesList = new List<int>(m_NormalindicesList.Count);
                }
                //Integer item
                for (f = 0; f < m_NormalindicesList.Count; f++)
                {
                    clonedeLineStrip.m_NormalindicesList.Add(m_NormalindicesList[f]);
                }
            }
            clonedeLineStrip.SetFileUnit(GetFileUnit());
            return clonedeLineStrip;
        }
        /// <summary>
        /// For Rendering using OpenGL
        /// </summary>
        public new void CreateDisplayItem(List<float> VetexData, List<float> NormalData, double[,] cumtrans, bool IsSelected)
        {
            // This overload draws from caller-supplied vertex data and passes no colour array,
            // unlike the overload above, which uses m_Color.
            DRARINIX.DisplayUtility.GlUtility.DrawLineStrip(VetexData,m_VertexindicesList,null);
        }

        #region ITessGeomAnalysis
        /// <summary>
        /// Surface Area
        /// </summary>
        public double GetStripSurfaceArea()
        {
            return 0.0;
        }

        /// <summary>
        /// Volume subtended at Origin
        /// </summary>
        public double VolumeSubtendedAtOrigin()
        {
            return 0.0;
        }

        /// <summary>
        /// Weighted center of gravity
        /// </summary>
        public double[] WeightedCenterOfGravity(ref double volume)
        {
            // Volume is a tiny positive value rather than 0 and cg is zero, so a caller dividing
            // cg by this volume gets 0 instead of the NaN that 0/0 would give.
            volume = 1e-40;
            double[] cg = new double[] { 0, 0, 0 };
            return cg;
        }
        #endregion

        #region ITessGeometry

        /// <summary>
        /// Geometry type
        /// </summary>
        public TESSGEOMETRYTYPE GetTessGeometryType()
        {
            return TESSGEOMETRYTYPE.TESS_CURVE;
        }

        public TesselationItemObject GETPARENT 
        { 
            get
            {
                return PARENTTESSELATEDOBJECT; 
            }
        }
            

        /// <summary>
        /// gives the curve type
        /// </summary>
        public TESSCURVETYPE GetCurveType(UnifiedInterop.ITreeNode tessItemNode)
        {
            // Classification runs only while the type is still undefined; once IsLinear or
            // IsCircular succeeds, the type is cached. If both fail, the type stays undefined and
            // both tests run again on the next call.
            if( m_eTessCurveType == TESSCURVETYPE.TESSCURVE_NOTDEFINED)
            {
                // check if it's a little circle
                if( !IsLinear() )
                    IsCircular();
            }
            return m_eTessCurveType;
        }

        /// <summary>
        /// Gives the length curve
        /// </summary>
        public double GetCurveLength(UnifiedInterop.ITreeNode tessItemNode)
        {
            // The length is recomputed on every call and also kept in m_dLength. Points (0,0,0),
            // (3,4,0) and (3,4,12) give 5 + 12 = 17. At least one vertex index is needed for the
            // read of index 0.
            m_dLength = 0;
            int iCount = m_VertexindicesList.Count;
            List<float> pointList = new List<float>();
            List<float> normalList = new List<float>();

            PARENTTESSELATEDOBJECT.GetTesselatedVertexAndNormal(ref pointList, ref normalList);

            int offset = m_VertexindicesList[0] * 3;
            double[] vertex_1 = new double[]{pointList[offset], pointList[offset+1], pointList[offset+2]};
            for (int n = 1; n < iCount; n++)
            {
                offset = m_VertexindicesList[n] * 3;
                double[] vertex_2 = new double[] { pointList[offset], pointList[offset + 1], pointList[offset + 2] };
                m_dLength += MathUtil.VectorMath.VectorMagnitude(MathUtil.VectorMath.VectorSubtract(vertex_2, vertex_1));
                vertex_1 = vertex_2;
            }
            return m_dLength;
        }

        /// <summary>
        /// Gets the curve details
        /// </summary>
        public EdgeData GetCurveDetails(UnifiedInterop.ITreeNode tessItemNode)
        {
            // Running GetCurveType first makes sure m_edgeData has been filled when the curve is a
            // line, arc or circle; otherwise the default struct is returned.
            if( m_eTessCurveType == TESSCURVETYPE.TESSCURVE_NOTDEFINED)
                GetCurveType(tessItemNode);
            return m_edgeData;
        }

        public bool IsLinear()
        {
            int iCount = m_VertexindicesList.Count;
            List<float> pointList = new List<float>();
            List<float> normalList = new List<float>();

            PARENTTESSELATEDOBJECT.GetTesselatedVertexAndNormal(ref pointList, ref normalList);
            int v1Offset = m_VertexindicesList[0]*3;
            double[] vertex1 = new double[]{pointList[v1Offset], pointList[v1Offset+1], pointList[v1Offset+2]};
            // Only the first and last points define the candidate line.
            int v2Offset = m_VertexindicesList[iCount - 1] * 3;
            double[] vertex2 = new double[] { pointList[v2Offset], pointList[v2Offset + 1], pointList[v2Offset + 2] };
            double[] axis = MathUtil.VectorMath.VectorSubtract(vertex2, vertex1);
            // Coincident end points, as on a closed loop, rule out a line here and leave the curve
            // to IsCircular.
            if (MathUtil.VectorMath.VectorMagnitude(axis) <= 1e-05)
                return false;
            // normalise
            axis = MathUtil.VectorMath.VectorNormalise(axis);
            // check for every point
            for( var n = 1; n < iCount; n++)
            {
                int offset = m_VertexindicesList[n]*3;
                double[] pt = new double[] { pointList[offset], pointList[offset + 1], pointList[offset + 2] };
                double[] vect = MathUtil.VectorMath.VectorSubtract(pt, vertex1);
                // Since axis is a unit vector, the cross product's magnitude is the point's
                // distance from the line; a point 0.1 off a line along the x axis gives 0.1, far
                // above the 1e-05 limit.
                double[] cross = MathUtil.VectorMath.VectorCross(vect, axis);
                if( MathUtil.VectorMath.VectorMagnitude(cross) > 1e-05)
                    return false;
            }
            // linier
            m_eTessCurveType = TESSCURVETYPE.TESSCURVE_LINE;
            m_edgeData.startPt = vertex1;
            m_edgeData.endPt = vertex2;
            m_edgeData.axis = MathUtil.VectorMath.VectorNormalise(MathUtil.VectorMath.VectorSubtract(vertex2,vertex1));
            return true;
        }
        /// <summary>
        /// Check if the edge is a circular arc
        /// </summary>
        public bool IsCircular()
        {
            int iCount = m_VertexindicesList.Count;
            if( iCount < 3)
                return false;

            List<float> pointList = new List<float>();
            List<float> normalList = new List<float>();

            PARENTTESSELATEDOBJECT.GetTesselatedVertexAndNormal(ref pointList, ref normalList);

            int v1Offset = m_VertexindicesList[0] * 3;
            double[] v1 = new double[] { pointList[v1Offset], pointList[v1Offset + 1], pointList[v1Offset + 2] };
            double[] v2 = new double[3];
            double[] v3 = new double[3];
            double[] temp1 = null;
            double[] temp2 = null;
            int n;
            // take two non-coincidal vertices v1, v2
            for( n = iCount/3; n < iCount; n++)
            {
                int offset = m_VertexindicesList[n]*3;
                v2[0] = pointList[offset];
                v2[1] = pointList[offset+1];
                v2[2] = pointList[offset + 2];
                temp1 = MathUtil.VectorMath.VectorSubtract(v2, v1);
                if (MathUtil.VectorMath.VectorMagnitude(temp1) > 1e-05)
                    break;
            }
            for( n = 2*iCount/3; n < iCount; n++)
            {
                int offset = m_VertexindicesList[n] * 3;
                v3[0] = pointList[offset];
                v3[1] = pointList[offset + 1];
                v3[2] = pointList[offset + 2];
                temp2 = MathUtil.VectorMath.VectorSubtract(v3, v2);
                if (MathUtil.VectorMath.VectorMagnitude(temp2) > 1e-05)
                    if (MathUtil.VectorMath.VectorMagnitude(MathUtil.VectorMath.VectorSubtract(v3, v1)) > 1e-05)
                        break;
            }

            // Reaching the end without a third distinct point means no circle can be fitted.
            if( n == iCount)
                return false;

            // n1 is the normal of the plane through v1, v2 and v3. n2 and n3 lie in that plane,
            // perpendicular to chords v1v2 and v2v3, and pm1 and pm2 are the chord midpoints. The
            // two lines below are therefore the chords' perpendicular bisectors, which meet at the
            // circle's centre.
            double[] n1 = MathUtil.VectorMath.VectorNormalise(MathUtil.VectorMath.VectorCross(temp1, temp2));
            double[] n2 = MathUtil.VectorMath.VectorNormalise(MathUtil.VectorMath.VectorCross(n1, temp1));
            double[] n3 = MathUtil.VectorMath.VectorNormalise(MathUtil.VectorMath.VectorCross(n1, temp2));
            temp1 = MathUtil.VectorMath.VectorMultiply(temp1, 0.5);
            temp2 = MathUtil.VectorMath.VectorMultiply(temp2, 0.5);
            double[] pm1 = MathUtil.VectorMath.VectorAdd(v1, temp1);
            double[] pm2 = MathUtil.VectorMath.VectorAdd(v2, temp2);
            double t1 = 0.0;
            double t2 = 0.0;
            // The bisectors must intersect (result 1), and t1 is the distance along unit n2 from
            // pm1 to the centre. For (1,0,0), (0,1,0) and (-1,0,0): n1 = (0,0,1), pm1 =
            // (0.5,0.5,0), n2 = (-0.707,-0.707,0), t1 ≈ 0.707, giving centre (0,0,0) and radius 1.
            if (MathUtil.MathUtility.IntersectLineWithLine(pm1, n2, pm2, n3, ref t1, ref t2) != 1)
                return false;

            n2 = MathUtil.VectorMath.VectorMultiply(n2, t1);
            double[] centPt = MathUtil.VectorMath.VectorAdd(pm1, n2);
            double dist = MathUtil.VectorMath.VectorMagnitude(MathUtil.VectorMath.VectorSubtract(centPt, v1));
            if (dist <= 1e-05)
                return false;
            // check if every vertex is equidistant from the center
            for( var k = 0; k < iCount; k++)
            {
                int offset = m_VertexindicesList[k] * 3;
                double[] temp = new double[]{centPt[0]- pointList[offset]
                                            ,centPt[1]- pointList[offset+1]
                                            ,centPt[2]- pointList[offset+2]};
                // Every vertex, not just the three samples, must lie within 1e-05 of the radius,
                // an absolute tolerance that does not scale with the circle's size.
                double diff = Math.Abs(MathUtil.VectorMath.VectorMagnitude(temp) - dist);
                if( diff > 1e-05)
                    return false;
            }
            int slastVertexOffset = m_VertexindicesList[iCount-1] * 3;
            double[] plastVector = new double[] { pointList[slastVertexOffset], pointList[slastVertexOffset+1],pointList[slastVertexOffset+2]};
            double[] diffVector = MathUtil.VectorMath.VectorSubtract(plastVector,v1);
            // A last vertex away from the first marks an open arc; one back on the first marks a
            // full circle.
            if( MathUtil.VectorMath.VectorMagnitude(diffVector) > 1e-05)
            {
                m_eTessCurveType = TESSCURVETYPE.TESSCURVE_CIRCLEARC;
                m_edgeData.dRadOrDia = dist;
                m_edgeData.startPt = v1;
                m_edgeData.endPt = plastVector;
            }
            else
            {
                m_eTessCurveType = TESSCURVETYPE.TESSCURVE_CIRCLE;
                m_edgeData.dRadOrDia = dist*2;
            }
            m_edgeData.centrePt = centPt;
            m_edgeData.axis = n1;
            return true;
        }

        #endregion

        #region ITesselationShape Members

        /// <summary>
        /// These explicit interface members are unsafe only because of their int pointers, and each
        /// forwards unchanged to the inherited method of the same name.
        /// </summary>
        unsafe void UI.ITesselationShape.SetStripIndices(int NoVertexIndices_in, int* StripVertexIndices_in, int NoNormalIndices_in, int* StripNormalIndices_in)
        {
            SetStripIndices(NoVertexIndices_in, StripVertexIndices_in, NoNormalIndices_in, StripNormalIndices_in);
        }

        unsafe void UI.ITesselationShape.SetStripTextCoordinateIndices(int NoTextCoordinateIndices_in, int* StripTextCoordinateIndices_in)
        {
            SetStripTextCoordinateIndices(NoTextCoordinateIndices_in, StripTextCoordinateIndices_in);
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
            GetStripIndices(ref StripVerticalIndices_out, ref StripNormalIndices_out);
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
