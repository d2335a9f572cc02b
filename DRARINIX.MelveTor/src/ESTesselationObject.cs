/*
 * Classifies a face of a tessellated model as a plane, sphere, cylinder, cone or torus, recovers
 * that surface's parameters from the face's triangle strips, and also holds a lighter record for a
 * tessellated edge. A face is a range of strip indices in a TesselationItemNode. The first
 * classification call gathers the vertex and normal indices of those strips.
 * FindTesselationFaceType then runs the shape tests in a fixed order, and the first one that
 * succeeds fixes the type. The type is cached in the face and the winning test's parameters are
 * kept in its FaceData, so GetFaceType, GetFaceData and GetFaceTypeAndDetails classify only once
 * per instance, reading coordinates from the parent TesselationItemObject by index.
 */
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.DisplayUtility;
using DRARINIX.MathUtil;
using System;
using System.Collections.Generic;
using System.Reflection.Emit;
using System.Windows.Forms;
using UnifiedInterop;

namespace DRARINIX.MelveTor
{
    /// <summary>
    /// Because this is a struct, a copy keeps its own cached type and FaceData but shares the index
    /// lists with the original, so read results from the same instance that was classified.
    /// </summary>
    public struct ESTesselationFace : ITessGeometry
    {
        /// <summary>
        /// Cached classification. TESSFACE_NONE means not yet classified, and any other value,
        /// UNKNOWN included, stops classification from running again.
        /// </summary>
        TESSFACETYPE m_eFaceType;
        /// <summary>
        /// Vertex and normal indices gathered from the face's strips. The shape tests pair entry i
        /// of this list with entry i of the normal list, so the two lists are expected to line up.
        /// </summary>
        List<int> m_VtxIndices;
        List<int> m_NrmlIndices;
        /// <summary>
        /// Parameters of the detected surface. For a plane, axis is the unit normal. For a sphere,
        /// centrePt and radius are set. A cylinder adds axis and its extent along the axis. A cone
        /// sets apex, axis, semi-angle in radians and its height range from the apex. A torus sets
        /// centre, axis, minor radius in the first double, major radius in the second, and its
        /// axial extent.
        /// </summary>
        public struct FaceData
        {
            public double[] axis;
            public double[] centrePt;
            public double[] apex;
            public double dRadOrDiaOrTorusMinRad;
            public double dSemiConeAngleOrTorusMajorRad;
            public double[] vMinMax;
        };
        FaceData m_faceData;
        public UnifiedInterop.DRARINIXColor FaceColor;
        /// <summary>
        /// Strip range in the parent node: start inclusive, end exclusive, as the loops in
        /// CollectVertexAndNormalIndices and GetSurfaceArea use it.
        /// </summary>
        public int StripStartIndex;
        public int StripEndIndex;
        bool IsSelected;
        /// <summary>
        /// Supplies vertex and normal coordinates for the collected indices. Every shape test reads
        /// through it.
        /// </summary>
        TesselationItemObject m_ParentObj;
        /// <summary>
        /// Starts unclassified with empty index lists and empty FaceData. Nothing is read from the
        /// parent until a classification call.
        /// </summary>
        public ESTesselationFace(uint faceId, UnifiedInterop.DRARINIXColor faceColor, int StartIndex, int EndIndex, TesselationItemObject TessItemObj)
        {
            StripEndIndex = EndIndex;
            StripStartIndex = StartIndex;
            FaceColor.Red = faceColor.Red;
            FaceColor.Blue = faceColor.Blue;
            FaceColor.Green = faceColor.Green;
            IsSelected = false;
            m_eFaceType = TESSFACETYPE.TESSFACE_NONE;
            m_ParentObj = TessItemObj;
            m_VtxIndices = new List<int>();
            m_NrmlIndices = new List<int>();

            m_faceData.axis = null;
            m_faceData.centrePt = null;
            m_faceData.apex = null;
            m_faceData.dRadOrDiaOrTorusMinRad = 0.0;
            m_faceData.dSemiConeAngleOrTorusMajorRad = 0.0;
            m_faceData.vMinMax = null;
        }
        /// <summary>
        /// Empties the index lists and drops them and the parent. Copies of this struct share the
        /// same lists, so they are emptied too. Afterwards the classification methods and
        /// ArbitraryRefDir, which read these fields, cannot be used on this instance.
        /// </summary>
        public void ClearData()
        {
            m_VtxIndices.Clear();
            m_VtxIndices = null;
            m_NrmlIndices.Clear();
            m_NrmlIndices = null;
            m_ParentObj = null;
        }
        public void SetFaceColor(UnifiedInterop.DRARINIXColor color)
        {
            FaceColor.Red = color.Red;
            FaceColor.Blue = color.Blue;
            FaceColor.Green = color.Green;
        }
        public UnifiedInterop.DRARINIXColor GetFaceColor()
        {
            return FaceColor;
        }
        public void GetFaceIndicies(ref int StartIndex, ref int EndIndex)
        {
            StartIndex = StripStartIndex;
            EndIndex = StripEndIndex;
        }
        /// <summary>
        /// Carries over only the colour and strip range. The cached type, FaceData, index lists,
        /// parent and selection state are not part of the result.
        /// </summary>
        public TesselationFace Clone2()
        {
            return new TesselationFace()
            {
                FaceColor = this.FaceColor,
                StripStartIndex = this.StripStartIndex,
                StripEndIndex = this.StripEndIndex
            };
        }
        public TESSGEOMETRYTYPE GetTessGeometryType()
        {
            return TESSGEOMETRYTYPE.TESS_FACE;
        }
        public TesselationItemObject GETPARENT
        {
            get { return this.m_ParentObj; }
        }
        public bool ISSELECTED
        {
            get { return this.IsSelected; }
            set { this.IsSelected = value; }
        }
        /// <summary>
        /// Appends rather than replaces, so a second call would duplicate every index. Each caller
        /// runs it only while both lists are still empty. Each shape in the range is cast to
        /// TesselationStrip, and a strip that returns null for either list adds nothing to that
        /// list.
        /// </summary>
        void CollectVertexAndNormalIndices(UnifiedInterop.ITreeNode tesselationNode)
        {
            TesselationItemNode TessItemNode = tesselationNode as TesselationItemNode;
            TesselationStrip tesselationstrip;
            List<int> vtxIndices;
            List<int> nrmlIndices;
            for (int iIndex = StripStartIndex; iIndex < StripEndIndex; iIndex++)
            {
                ITesselationShape tesShape = TessItemNode.GetShapeAtIndex(iIndex);
                tesselationstrip = tesShape as TesselationStrip;
                vtxIndices = null;
                nrmlIndices = null;
                tesselationstrip.GetVertexNormalIndices(ref vtxIndices, ref nrmlIndices);
                if (vtxIndices != null)
                {
                    m_VtxIndices.AddRange(vtxIndices);
                }
                if (nrmlIndices != null)
                {
                    m_NrmlIndices.AddRange(nrmlIndices);
                }
                vtxIndices = null;
                nrmlIndices = null;
            }
        }

        /// <summary>
        /// Uses the first normal as the face normal and measures each vertex's distance from the
        /// plane through the first vertex as the absolute dot product of its offset with that
        /// normal. For example, with normal (0,0,1) and the first vertex at the origin, a vertex at
        /// (1,2,0.00002) lies 2e-05 off the plane, above the 1e-05 tolerance, so the face is not
        /// planar.
        /// </summary>
        public bool IsPlanar(UnifiedInterop.ITreeNode tesselationNode)
        {

            if (m_VtxIndices.Count == 0 && m_NrmlIndices.Count == 0)
            {
                CollectVertexAndNormalIndices(tesselationNode);
            }

            // Strips that supplied vertices but no normals fall back to a normal computed from the
            // vertices themselves.
            if (m_NrmlIndices.Count == 0 && m_VtxIndices.Count > 0)
            {
                return IsPlanarByVertices(tesselationNode);
            }

            double[] faceRefNormal = m_ParentObj.GetTessNormalAtIndex(m_NrmlIndices[0]);
            faceRefNormal = VectorMath.VectorNormalise(faceRefNormal);
            int vCount = m_VtxIndices.Count;

            double[] nthVertex;
            double[] refVertex = m_ParentObj.GetTessVertexAtIndex(m_VtxIndices[0]);

            for (int i = 1; i < vCount; i++)
            {
                nthVertex = m_ParentObj.GetTessVertexAtIndex(m_VtxIndices[i]);
                Double dDotRslt = Math.Abs(VectorMath.VectorDot(VectorMath.VectorSubtract(nthVertex, refVertex), faceRefNormal));
                if (dDotRslt > 1e-05)
                {
                    return false;
                }
            }

            // Only a planar result writes FaceData here, so axis holds the plane's unit normal.
            m_faceData.axis = faceRefNormal;
            return true;
        }

        /// <summary>
        /// Takes the first vertex as the origin and the unit direction to the second vertex as one
        /// in-plane direction. It then searches from the third vertex onward for a direction whose
        /// cross product with that one is longer than 1e-08, meaning the two are not collinear.
        /// That cross product, normalised, is the plane normal.
        /// </summary>
        public bool IsPlanarByVertices(UnifiedInterop.ITreeNode tesselationNode)
        {
            if (m_VtxIndices.Count == 0 && m_NrmlIndices.Count == 0)
            {
                CollectVertexAndNormalIndices(tesselationNode);
            }

            double[] vThird = m_ParentObj.GetTessVertexAtIndex(m_VtxIndices[0]);
            double[] vFirst = VectorMath.VectorSubtract(m_ParentObj.GetTessVertexAtIndex(m_VtxIndices[1]), vThird);
            vFirst = VectorMath.VectorNormalise(vFirst);
            double[] vPlane = null;
            int vCount = m_VtxIndices.Count;

            for (int i = 2; i < vCount; i++)
            {
                double[] vTemp = VectorMath.VectorSubtract(m_ParentObj.GetTessVertexAtIndex(m_VtxIndices[i]), vThird);
                vTemp = VectorMath.VectorNormalise(vTemp);

                // Cross product of vFirst and vTemp will give the vector perpendicular, to the plane of this Tessellation Face! 
                vPlane = VectorMath.VectorCross(vFirst, vTemp);
                // Stops at the first non-collinear vertex, because collinear vertices give a
                // near-zero cross product and no usable normal.
                if (VectorMath.VectorMagnitude(vPlane) > 1e-08)
                {
                    break;
                }
            }

            vPlane = VectorMath.VectorNormalise(vPlane);

            // Applies the same 1e-05 distance test as IsPlanar, but against the computed normal.
            for (int i = 1; i < vCount; i++)
            {
                double[] vTemp = VectorMath.VectorSubtract(m_ParentObj.GetTessVertexAtIndex(m_VtxIndices[i]), vThird);
                Double adDotRslt = Math.Abs(VectorMath.VectorDot(vTemp, vPlane));
                if (adDotRslt > 1e-05)
                {
                    return false;
                }
            }

            m_faceData.axis = vPlane;
            return true;
        }

        /// <summary>
        /// On a sphere every normal line passes through the centre. The centre is therefore where
        /// the first vertex's normal line meets another vertex's normal line, and the radius is the
        /// distance along the first normal. For example, vertex (2,0,0) with normal (1,0,0) and
        /// vertex (0,2,0) with normal (0,1,0) meet at parameter -2 on the first line, giving centre
        /// (0,0,0) and radius 2.
        /// </summary>
        public bool IsSpherical(UnifiedInterop.ITreeNode tesselationNode)
        {
            if (m_VtxIndices.Count == 0 && m_NrmlIndices.Count == 0)
            {
                CollectVertexAndNormalIndices(tesselationNode);
            }

            // The test is built on normals, so both lists must be non-empty.
            if (m_VtxIndices.Count == 0 || m_NrmlIndices.Count == 0)
            {
                return false;
            }

            double[] refVertex = m_ParentObj.GetTessVertexAtIndex(m_VtxIndices[0]);
            double[] nthVertexNormal = m_ParentObj.GetTessNormalAtIndex(m_NrmlIndices[0]);
            nthVertexNormal = VectorMath.VectorNormalise(nthVertexNormal);

            double LineParmOut = 0.0;
            Int32 intersectExists = 0;

            int vCount = m_NrmlIndices.Count;
            // Candidates start at the middle of the list rather than next to the first vertex. The
            // loop ends at the first nonzero result of IntersectLineWithLine, and only a result of
            // 1 is accepted below.
            for (int i = vCount / 2; (i < vCount) && (intersectExists == 0); i++)
            {

                double[] vThenVertex = m_ParentObj.GetTessVertexAtIndex(m_VtxIndices[i]);
                double[] vThenVertexNormal = m_ParentObj.GetTessNormalAtIndex(m_NrmlIndices[i]);
                vThenVertexNormal = VectorMath.VectorNormalise(vThenVertexNormal);

                double parm2 = 0.0;
                intersectExists = MathUtility.IntersectLineWithLine(refVertex,
                    nthVertexNormal,
                    vThenVertex,
                    vThenVertexNormal,
                    ref LineParmOut,
                    ref parm2);
            }

            if (intersectExists != 1)
            {
                return false;
            }

            double[] vIntersect = new double[3];

            for (int i = 0; i < 3; i++)
            {
                // LineParmOut is the parameter along the first vertex's unit normal, so its
                // absolute value is the radius.
                vIntersect[i] = refVertex[i] + LineParmOut * nthVertexNormal[i];
            }
            double dRadius = Math.Abs(LineParmOut);
            vCount = m_VtxIndices.Count;
            // Every other vertex must lie within 1e-05 of that radius from the centre.
            for (int i = 1; i < vCount; i++)
            {
                if (Math.Abs(VectorMath.VectorMagnitude(VectorMath.VectorSubtract(m_ParentObj.GetTessVertexAtIndex(m_VtxIndices[i]), vIntersect)) - dRadius) > 1e-05)
                {
                    return false;
                }
            }

            m_faceData.centrePt = vIntersect;
            m_faceData.dRadOrDiaOrTorusMinRad = dRadius;
            return true;

        }

        /// <summary>
        /// Two normals of a cylinder are both perpendicular to its axis, so their cross product
        /// gives the axis direction. For example, vertex (3,0,0) with normal (1,0,0) and vertex
        /// (0,3,5) with normal (0,1,0) give axis (0,0,1). The second vertex projects to (0,3,0),
        /// and the normal lines meet at (0,0,0), giving radius 3 and an axial extent reaching 5.
        /// </summary>
        public bool IsCylindrical(UnifiedInterop.ITreeNode tesselationNode)
        {

            if (m_VtxIndices.Count == 0 && m_NrmlIndices.Count == 0)
            {
                CollectVertexAndNormalIndices(tesselationNode);
            }

            if (m_VtxIndices.Count == 0 || m_NrmlIndices.Count == 0)
            {
                return false;
            }

            double[] refVertex = m_ParentObj.GetTessVertexAtIndex(m_VtxIndices[0]);
            double[] refVertexNormal = m_ParentObj.GetTessNormalAtIndex(m_NrmlIndices[0]);
            refVertexNormal = VectorMath.VectorNormalise(refVertexNormal);
            double[] nthVertex = null;
            double[] nthVertexNormal = null;
            double[] vAxis = null;

            int vCount = m_NrmlIndices.Count;
            // The asin of the cross-product length folds the angle between the normals into
            // 0..pi/2. Both parallel and opposite normals are therefore skipped, since they give
            // no axis and their normal lines never meet.
            for (int i = vCount / 2; i < vCount; i++)
            {
                nthVertex = m_ParentObj.GetTessVertexAtIndex(m_VtxIndices[i]);
                nthVertexNormal = m_ParentObj.GetTessNormalAtIndex(m_NrmlIndices[i]);
                nthVertexNormal = VectorMath.VectorNormalise(nthVertexNormal);

                vAxis = VectorMath.VectorCross(refVertexNormal, nthVertexNormal);

                double dthetaCross = Math.Asin(VectorMath.VectorMagnitude(vAxis));

                if (dthetaCross > 1e-08)
                {
                    break;
                }
                vAxis = null;

            }

            // No usable pair was found, so no axis exists, as happens for a planar face.
            if (vAxis == null)
            {
                return false;
            }
            vAxis = VectorMath.VectorNormalise(vAxis);

            // vPlane is perpendicular to the axis, so refVertexNormal and vPlane span the
            // cross-section plane through the first vertex.
            double[] vPlane = VectorMath.VectorCross(vAxis, refVertexNormal);
            double dOutA, dOutB;
            dOutA = 0;
            dOutB = 0;
            // Moves the second vertex into that cross-section so that its normal line and the
            // first one lie in one plane and can intersect. The projected point is written into
            // nthVertex's array.
            MathUtility.ProjectPointOnPlane(refVertex, refVertexNormal, vPlane, nthVertex, ref dOutA, ref dOutB);

            for (int i = 0; i < 3; i++)
            {
                nthVertex[i] = refVertex[i] + refVertexNormal[i] * dOutA + vPlane[i] * dOutB;
            }

            double LineParmOut1 = 0.0, LineParmOut2 = 0.0;
            if (MathUtility.IntersectLineWithLine(refVertex,
                refVertexNormal,
                nthVertex,
                nthVertexNormal,
                ref LineParmOut1,
                ref LineParmOut2) != 1)
            {
                return false;
            }

            double[] vIntersect = new double[3];

            for (int i = 0; i < 3; i++)
            {
                vIntersect[i] = refVertex[i] + LineParmOut1 * refVertexNormal[i];
            }
            // The intersection lies on the axis, and the radius is the distance to it along the
            // first unit normal.
            double dRadius = Math.Abs(LineParmOut1);

            double[] vRadialMinMax = new double[2];
            vRadialMinMax[0] = Double.MaxValue;
            vRadialMinMax[1] = Double.MinValue;
            vCount = m_VtxIndices.Count;
            for (int i = 0; i < vCount; i++)
            {
                double[] nextVertex = m_ParentObj.GetTessVertexAtIndex(m_VtxIndices[i]);
                nextVertex = VectorMath.VectorSubtract(nextVertex, vIntersect);
                // A vertex's distance from the axis is the length of the cross product of its
                // offset with the unit axis. Each vertex must match the radius within 1e-05.
                if (Math.Abs(VectorMath.VectorMagnitude(VectorMath.VectorCross(nextVertex, vAxis)) - dRadius) > 1e-05)
                {
                    return false;
                }
                // The projection onto the axis records the face's extent along it relative to the
                // centre, which is stored as vMinMax.
                double dotProd = VectorMath.VectorDot(nextVertex, vAxis);
                if (dotProd < vRadialMinMax[0])
                {
                    vRadialMinMax[0] = dotProd;
                }
                if (dotProd > vRadialMinMax[1])
                {
                    vRadialMinMax[1] = dotProd;
                }
            }

            m_faceData.centrePt = vIntersect;
            m_faceData.axis = vAxis;
            m_faceData.dRadOrDiaOrTorusMinRad = dRadius;
            m_faceData.vMinMax = vRadialMinMax;
            return true;
        }

        /// <summary>
        /// All unit normals of a cone make the same angle with its axis. Differences between
        /// normals are therefore perpendicular to the axis, and the cross product of two such
        /// differences gives the axis direction. Three pairwise non-parallel normals are used: the
        /// first vertex's, one found from a third of the way in, and one found from two thirds of
        /// the way in.
        /// </summary>
        public bool IsConical(UnifiedInterop.ITreeNode tesselationNode)
        {
            if (m_VtxIndices.Count == 0 && m_NrmlIndices.Count == 0)
            {
                CollectVertexAndNormalIndices(tesselationNode);
            }

            if (m_VtxIndices.Count == 0 || m_NrmlIndices.Count == 0)
            {
                return false;
            }


            double[] refVertex = m_ParentObj.GetTessVertexAtIndex(m_VtxIndices[0]);
            double[] refVertexNormal = m_ParentObj.GetTessNormalAtIndex(m_NrmlIndices[0]);
            refVertexNormal = VectorMath.VectorNormalise(refVertexNormal);
            int vCount = m_NrmlIndices.Count;

            double[] nthVertex = null;
            double[] nthVertexNormal = null;
            double[] nextVertex;
            double[] nextVertexNormal;

            double[] vDiff1;
            double[] vDiff2;
            double[] axis;
            double ldiff;
            double[] vPlane1;
            double LineParmOut1;

            for (int i = vCount / 3; i < vCount; i++)
            {
                nthVertex = m_ParentObj.GetTessVertexAtIndex(m_VtxIndices[i]);
                nthVertexNormal = m_ParentObj.GetTessNormalAtIndex(m_NrmlIndices[i]);
                nthVertexNormal = VectorMath.VectorNormalise(nthVertexNormal);
                double dthetaCross = Math.Asin(VectorMath.VectorMagnitude(VectorMath.VectorCross(refVertexNormal, nthVertexNormal)));

                if (dthetaCross > 1e-08)
                {
                    break;
                }
            }

            nextVertexNormal = null;
            for (int i = vCount * 2 / 3; i < vCount; i++)
            {
                nextVertexNormal = m_ParentObj.GetTessNormalAtIndex(m_NrmlIndices[i]);
                nextVertexNormal = VectorMath.VectorNormalise(nextVertexNormal);

                if ((Math.Asin(VectorMath.VectorMagnitude(VectorMath.VectorCross(refVertexNormal, nextVertexNormal))) > 1e-08)
                    && (Math.Asin(VectorMath.VectorMagnitude(VectorMath.VectorCross(nthVertexNormal, nextVertexNormal))) > 1e-08))
                {
                    break;
                }

            }

            vDiff1 = VectorMath.VectorSubtract(refVertexNormal, nthVertexNormal);
            vDiff2 = VectorMath.VectorSubtract(nextVertexNormal, nthVertexNormal);
            axis = VectorMath.VectorCross(vDiff1, vDiff2);

            axis = VectorMath.VectorNormalise(axis);
            double dot = VectorMath.VectorDot(refVertexNormal, axis);
            // theta is the angle between the first normal and the axis. Its distance from a right
            // angle, theta_diff, is the cone's semi-angle; for example, a normal at 60 degrees to
            // the axis gives a 30-degree semi-angle.
            double theta = Math.Acos(VectorMath.VectorDot(refVertexNormal, axis));
            double theta_diff = Math.Abs(Math.PI / 2.0 - theta);

            // A normal at right angles to the axis describes a cylinder-like surface, which this
            // test rejects.
            if (theta_diff <= 1e-08)
                return false;

            // vPlane1 is normal to the plane that contains the axis direction and the first normal
            // and passes through the first vertex. Intersecting the second vertex's normal line
            // with that plane gives the point where that normal meets the axis.
            vPlane1 = VectorMath.VectorCross(axis, refVertexNormal);
            LineParmOut1 = 0.0;
            if (MathUtility.IntersectLineWithPlane(nthVertex,
                nthVertexNormal,
                refVertex,
                vPlane1,
                ref LineParmOut1) != 1)
            {
                return false;
            }

            // Flips the axis as needed so that it points from the apex towards the surface. The
            // distance check below compares the height times tan(semi-angle) with a non-negative
            // radial distance, so a negative height would fail.
            if ((theta > (Math.PI / 2)) == (LineParmOut1 > 0.0))
            {
                for (int i = 0; i < 3; i++)
                {
                    axis[i] *= -1;
                }
            }

            double[] tiltedApex = new double[3];

            for (int i = 0; i < 3; i++)
            {
                tiltedApex[i] = nthVertex[i] + LineParmOut1 * nthVertexNormal[i];
            }

            double[] truApex = new double[3];

            // The normal is perpendicular to the generator line through the apex, so the foot
            // point's distance from the apex equals the normal length divided by sin(semi-angle).
            // With a 30-degree semi-angle and a normal length of 2, the apex lies 4 units back
            // along the axis.
            ldiff = Math.Abs(LineParmOut1) / Math.Sin(theta_diff);

            for (int i = 0; i < 3; i++)
            {

                truApex[i] = tiltedApex[i] - ldiff * axis[i];
            }

            double[] minMax = new double[2];
            minMax[0] = Double.MaxValue;
            minMax[1] = Double.MinValue;
            // On the cone, distance from the axis equals height times tan(semi-angle). The allowed
            // gap is scaled by 1/cos(semi-angle) so that the 1e-05 tolerance applies to the
            // distance normal to the surface. At 45 degrees, c1 is 1 and c2 is about 1.414e-05.
            double c1 = Math.Tan(theta_diff);
            double c2 = 1e-05 / Math.Cos(theta_diff);
            vCount = m_VtxIndices.Count;
            for (int i = 0; i < vCount; i++)
            {
                nextVertex = m_ParentObj.GetTessVertexAtIndex(m_VtxIndices[i]);

                vDiff1 = VectorMath.VectorSubtract(nextVertex, truApex);
                double hh = VectorMath.VectorDot(vDiff1, axis);
                double t1 = hh * c1;
                double t2 = VectorMath.VectorMagnitude(VectorMath.VectorCross(vDiff1, axis));
                if (Math.Abs(t1 - t2) > c2)
                {
                    return false;
                }
                // Heights from the apex give the face's extent along the axis, which is stored in
                // vMinMax.
                if (hh < minMax[0])
                {
                    minMax[0] = hh;
                }
                if (hh > minMax[1])
                {
                    minMax[1] = hh;
                }
            }

            m_faceData.apex = truApex;
            m_faceData.axis = axis;


            m_faceData.dSemiConeAngleOrTorusMajorRad = theta_diff;
            m_faceData.vMinMax = minMax;
            return true;
        }

        /// <summary>
        /// Moving each point of a torus inward along its unit normal by the minor radius lands it
        /// on the centre circle, so any four moved points must be coplanar. Requiring the triple
        /// product of three offsets from the moved first point to be zero gives a cubic in the
        /// minor radius. Each positive root is then checked by fitting a circle to moved points.
        /// </summary>
        public bool IsToroidal(UnifiedInterop.ITreeNode tesselationNode)
        {
            if (m_VtxIndices.Count == 0 && m_NrmlIndices.Count == 0)
            {
                CollectVertexAndNormalIndices(tesselationNode);
            }

            if (m_VtxIndices.Count == 0 || m_NrmlIndices.Count == 0)
            {
                return false;
            }

            double[] reference = m_ParentObj.GetTessVertexAtIndex(m_VtxIndices[0]);
            double[] vNrmlRef = m_ParentObj.GetTessNormalAtIndex(m_NrmlIndices[0]);
            vNrmlRef = VectorMath.VectorNormalise(vNrmlRef);

            int vCount = m_VtxIndices.Count;

            double[] vDiffRef1 = null, vDiffRef2 = null;
            double[] vPoint1 = null, vNrmlPoint1 = null;

            double dMagDiff1 = 0.0;
            // Point 1, searched from a quarter of the way in, must be more than 1e-05 from the
            // first point.
            for (int i = vCount / 4; i < vCount; i++)
            {
                vPoint1 = m_ParentObj.GetTessVertexAtIndex(m_VtxIndices[i]);
                vNrmlPoint1 = m_ParentObj.GetTessNormalAtIndex(m_NrmlIndices[i]);

                vDiffRef1 = VectorMath.VectorSubtract(vPoint1, reference);

                dMagDiff1 = VectorMath.VectorMagnitude(vDiffRef1);

                if (dMagDiff1 > 1e-05)
                {
                    vNrmlPoint1 = VectorMath.VectorNormalise(vNrmlPoint1);
                    break;
                }

            }

            double[] vDiffRef2AxisRad = null;
            double[] vPoint2 = null, vNrmlPoint2 = null;
            double dMagDiff2 = 0.0;
            // Point 2, searched from halfway in, must lie more than 1e-05 off the line through the
            // first point and point 1. Dividing the cross-product length by the first offset's
            // length gives that distance, and the unit cross product is the normal of the plane
            // through the three points.
            for (int i = (vCount * 2 / 4); i < vCount; i++)
            {
                vPoint2 = m_ParentObj.GetTessVertexAtIndex(m_VtxIndices[i]);
                vNrmlPoint2 = m_ParentObj.GetTessNormalAtIndex(m_NrmlIndices[i]);

                vDiffRef2 = VectorMath.VectorSubtract(vPoint2, reference);
                vDiffRef2AxisRad = VectorMath.VectorCross(vDiffRef2, vDiffRef1);
                dMagDiff2 = (VectorMath.VectorMagnitude(vDiffRef2AxisRad) / dMagDiff1);

                if (dMagDiff2 > 1e-05)
                {
                    vNrmlPoint2 = VectorMath.VectorNormalise(vNrmlPoint2);
                    vDiffRef2AxisRad = VectorMath.VectorNormalise(vDiffRef2AxisRad);
                    break;
                }
            }

            double[] vDiffRef3 = null;
            double[] vPoint3 = null, vNrmlPoint3 = null;
            // Point 3, searched from three quarters in, must lie more than 1e-05 off that plane,
            // so the four points span space.
            for (int i = (vCount * 3 / 4); i < vCount; i++)
            {
                vPoint3 = m_ParentObj.GetTessVertexAtIndex(m_VtxIndices[i]);
                vNrmlPoint3 = m_ParentObj.GetTessNormalAtIndex(m_NrmlIndices[i]);
                vDiffRef3 = VectorMath.VectorSubtract(vPoint3, reference);
                if (Math.Abs(VectorMath.VectorDot(vDiffRef3, vDiffRef2AxisRad)) > 1e-05)
                {
                    vNrmlPoint3 = VectorMath.VectorNormalise(vNrmlPoint3);
                    break;
                }
            }

            double[] vNrmlDiff1 = VectorMath.VectorSubtract(vNrmlPoint1, vNrmlRef);
            double[] vNrmlDiff2 = VectorMath.VectorSubtract(vNrmlPoint2, vNrmlRef);
            double[] vNrmlDiff3 = VectorMath.VectorSubtract(vNrmlPoint3, vNrmlRef);
            double[] vCross1 = VectorMath.VectorCross(vDiffRef1, vDiffRef2);
            double[] vCross2 = VectorMath.VectorCross(vNrmlDiff1, vDiffRef2);
            double[] vCross3 = VectorMath.VectorCross(vDiffRef1, vNrmlDiff2);
            double[] vCross4 = VectorMath.VectorCross(vNrmlDiff1, vNrmlDiff2);

            // a1 to a4 are the coefficients of r^0 to r^3 in the triple product of (D1 - rN1), (D2
            // - rN2) and (D3 - rN3). Here Di are the point offsets from the first point and Ni the
            // matching normal differences. They are passed to the solver highest degree first.
            double a1 = VectorMath.VectorDot(vDiffRef3, vCross1);
            double a2 = -1.0 * (VectorMath.VectorDot(vNrmlDiff3, vCross1) + VectorMath.VectorDot(vDiffRef3, vCross2) + VectorMath.VectorDot(vDiffRef3, vCross3));
            double a3 = VectorMath.VectorDot(vNrmlDiff3, vCross2) + VectorMath.VectorDot(vNrmlDiff3, vCross3) + VectorMath.VectorDot(vDiffRef3, vCross4);
            double a4 = -1.0 * VectorMath.VectorDot(vNrmlDiff3, vCross4);

            double[] vDeltaRad = new double[3];
            TesselationUtility.SolveCubicUsingCubicFormula(a4, a3, a2, a1, ref vDeltaRad);

            for (int j = 0; j < 3; j++)
            {
                double LineParmOut1 = vDeltaRad[j];

                // Only positive roots are tried. Points move against their normals, so the normals
                // must point away from the centre circle for the true minor radius to come out
                // positive.
                if (LineParmOut1 > 0.0)
                {

                    double[] newPt1 = VectorMath.VectorAdd(reference, VectorMath.VectorMultiply(vNrmlRef, (-LineParmOut1)));
                    double[] newPt2 = VectorMath.VectorAdd(vPoint1, VectorMath.VectorMultiply(vNrmlPoint1, (-LineParmOut1)));
                    double[] newPt3 = VectorMath.VectorAdd(vPoint2, VectorMath.VectorMultiply(vNrmlPoint2, (-LineParmOut1)));
                    double[] newPt4 = VectorMath.VectorAdd(vPoint3, VectorMath.VectorMultiply(vNrmlPoint3, (-LineParmOut1)));

                    double[] vCentre = null;
                    double[] vNormal = null;
                    double dRadius = Double.MinValue;

                    // Two moved points can coincide, for example points on the same tube
                    // cross-section. The fourth moved point then replaces the duplicate so that
                    // three distinct points define the circle.
                    if (VectorMath.VectorMagnitude(VectorMath.VectorSubtract(newPt2, newPt1)) <= 1e-05)
                    {
                        newPt2[0] = newPt4[0];
                        newPt2[1] = newPt4[1];
                        newPt2[2] = newPt4[2];
                    }
                    if (VectorMath.VectorMagnitude(VectorMath.VectorSubtract(newPt3, newPt1)) <= 1e-05)
                    {
                        newPt3[0] = newPt4[0];
                        newPt3[1] = newPt4[1];
                        newPt3[2] = newPt4[2];
                    }
                    if (VectorMath.VectorMagnitude(VectorMath.VectorSubtract(newPt3, newPt2)) <= 1e-05)
                    {
                        newPt3[0] = newPt4[0];
                        newPt3[1] = newPt4[1];
                        newPt3[2] = newPt4[2];
                    }

                    if (TesselationUtility.CreateCircleUsing3Points(newPt1, newPt2, newPt3, ref vCentre, ref vNormal, ref dRadius))
                    {
                        bool allPtsOnCircle = true;
                        double[] vRadialMinMax = new double[2];
                        vRadialMinMax[0] = Double.MaxValue;
                        vRadialMinMax[1] = Double.MinValue;
                        int vertCnt = m_VtxIndices.Count;
                        double[] vVertex, vVertexNormal;
                        for (int i = 0; i < vertCnt; i++)
                        {
                            vVertex = m_ParentObj.GetTessVertexAtIndex(m_VtxIndices[i]);
                            vVertexNormal = m_ParentObj.GetTessNormalAtIndex(m_NrmlIndices[i]);
                            vVertexNormal = VectorMath.VectorNormalise(vVertexNormal);

                            // Every vertex, moved by the same root, must lie on the circle for
                            // that root to be accepted; otherwise the next root is tried.
                            double[] newPt = VectorMath.VectorAdd(vVertex, VectorMath.VectorMultiply(vVertexNormal, (-LineParmOut1)));

                            if (!TesselationUtility.CheckIfPointLiesOnCircle(vCentre, vNormal, dRadius, newPt))
                            {
                                allPtsOnCircle = false;
                                break;
                            }
                            // Height of the original vertex along the circle's normal from its
                            // centre, giving the face's extent along the torus axis.
                            double dDotProd = VectorMath.VectorDot(VectorMath.VectorSubtract(vVertex, vCentre), vNormal);
                            if (dDotProd < vRadialMinMax[0])
                            {
                                vRadialMinMax[0] = dDotProd;
                            }
                            if (dDotProd > vRadialMinMax[1])
                            {
                                vRadialMinMax[1] = dDotProd;
                            }
                        }
                        if (allPtsOnCircle)
                        {
                            m_faceData.centrePt = vCentre;
                            m_faceData.axis = vNormal;
                            // The minor radius is the cubic root, and the major radius is the
                            // fitted circle's radius.
                            m_faceData.dRadOrDiaOrTorusMinRad = vDeltaRad[j];
                            m_faceData.dSemiConeAngleOrTorusMajorRad = dRadius;
                            m_faceData.vMinMax = vRadialMinMax;
                            return true;
                        }
                        else
                        {
                            continue;
                        }
                    }

                    continue;
                }
            }

            return false;
        }

        /// <summary>
        /// Tests run in a fixed order and the first success wins. Each test writes FaceData only
        /// when it returns true, so the stored data belongs to the returned type. For UNKNOWN,
        /// FaceData stays as the constructor set it.
        /// </summary>
        TESSFACETYPE FindTesselationFaceType(UnifiedInterop.ITreeNode tesselationNode)
        {
            if (IsPlanar(tesselationNode))
            {
                return TESSFACETYPE.TESSFACE_PLANE;
            }
            if (IsSpherical(tesselationNode))
            {
                return TESSFACETYPE.TESSFACE_SPHERE;
            }
            if (IsCylindrical(tesselationNode))
            {
                return TESSFACETYPE.TESSFACE_CYLINDER;
            }
            if (IsConical(tesselationNode))
            {
                return TESSFACETYPE.TESSFACE_CONE;
            }
            if (IsToroidal(tesselationNode))
            {
                return TESSFACETYPE.TESSFACE_TORUS;
            }

            return TESSFACETYPE.TESSFACE_UNKNOWN;
        }
        /// <summary>
        /// Classifies on the first call only. Later calls return the cached type and ignore the
        /// node argument.
        /// </summary>
        public TESSFACETYPE GetFaceType(UnifiedInterop.ITreeNode tesselationNode)
        {
            if (m_eFaceType == TESSFACETYPE.TESSFACE_NONE)
            {
                m_eFaceType = FindTesselationFaceType(tesselationNode);
            }
            return m_eFaceType;
        }

        /// <summary>
        /// Triggers classification if needed, so the returned FaceData is filled for the detected
        /// type.
        /// </summary>
        public FaceData GetFaceData(UnifiedInterop.ITreeNode tesselationNode)
        {
            if (m_eFaceType == TESSFACETYPE.TESSFACE_NONE)
            {
                m_eFaceType = FindTesselationFaceType(tesselationNode);
            }
            return m_faceData;
        }

        public TESSFACETYPE GetFaceTypeAndDetails(UnifiedInterop.ITreeNode tesselationNode, ref FaceData facedata)
        {
            if (m_eFaceType == TESSFACETYPE.TESSFACE_NONE)
            {
                m_eFaceType = FindTesselationFaceType(tesselationNode);
            }

            facedata = m_faceData;
            return m_eFaceType;
        }

        /// <summary>
        /// Sums each strip's own area over the face's strip range. Each shape there is cast to
        /// ITesselationShapeGeomInfo to get its area.
        /// </summary>
        public double GetSurfaceArea(UnifiedInterop.ITreeNode tesselationNode)
        {
            double dSurfArea = 0.0;
            TesselationItemNode TessItemNode = tesselationNode as TesselationItemNode;

            for (int iIndex = StripStartIndex; iIndex < StripEndIndex; iIndex++)
            {
                ITesselationShape tesShape = TessItemNode.GetShapeAtIndex(iIndex);
                dSurfArea += (tesShape as ITesselationShapeGeomInfo).GetStripSurfaceArea();
            }
            return dSurfArea;

        }

        public double GetPerimeter(UnifiedInterop.ITreeNode tesselationNode)
        {
            double dPerimeter = 0.0;

            return dPerimeter;
        }
        /// <summary>
        /// Writes a copy of the unit direction from the first vertex that does not coincide with
        /// vertex 0 towards vertex 0; coincidence is judged by the unit vector being zero within
        /// 1e-06. It reads the collected index list, so it only works after a classification call
        /// has filled it. With fewer than two indices, or all vertices coincident, refDir is left
        /// as passed.
        /// </summary>
        public void ArbitraryRefDir(ref double[] refDir)
        {
            if (m_VtxIndices.Count > 1)
            {
                EsPoint refPt = new EsPoint(m_ParentObj.GetTessVertexAtIndex(m_VtxIndices[0]));
                EsUnitVector uv = null;
                EsPoint chkPt = null;
                for (int i = 1, iMax = m_VtxIndices.Count; i < iMax; i++)
                {
                    chkPt = new EsPoint(m_ParentObj.GetTessVertexAtIndex(m_VtxIndices[i]));
                    uv = (refPt - chkPt).GetUnitVector();
                    if (!uv.IsZeroVector(1e-06))
                    {
                        refDir = (double[])uv.coord.Clone();
                        break;
                    }
                    uv = null;
                    chkPt = null;
                }
            }
        }
    }

    /// <summary>
    /// Edge counterpart of the face record, holding an id, colour and strip range in the parent
    /// node. Its type starts as TESSCURVE_NOTDEFINED and its index lists start empty.
    /// </summary>
    public struct ESTesselationEdge : ITessGeometry
    {
        TESSCURVETYPE m_eEdgeType;
        List<int> m_VtxIndices;
        List<int> m_NrmlIndices;
        public UInt32 EdgeId;
        public UnifiedInterop.DRARINIXColor EdgeColor;
        public int StripStartIndex;
        public int StripEndIndex;
        TesselationItemObject m_ParentObj;
        public ESTesselationEdge(uint edgeId, UnifiedInterop.DRARINIXColor edgeColor, int StartIndex, int EndIndex, TesselationItemObject TessItemObj)
        {
            StripEndIndex = EndIndex;
            StripStartIndex = StartIndex;
            EdgeColor.Red = edgeColor.Red;
            EdgeColor.Blue = edgeColor.Blue;
            EdgeColor.Green = edgeColor.Green;
            EdgeId = edgeId;
            m_eEdgeType = TESSCURVETYPE.TESSCURVE_NOTDEFINED;
            m_ParentObj = TessItemObj;
            m_VtxIndices = new List<int>();
            m_NrmlIndices = new List<int>();
        }
        /// <summary>
        /// Empties and drops the index lists and the parent, as the face version does; copies of
        /// the struct share these lists.
        /// </summary>
        public void ClearData()
        {
            m_VtxIndices.Clear();
            m_VtxIndices = null;
            m_NrmlIndices.Clear();
            m_NrmlIndices = null;
            m_ParentObj = null;
        }
        public void SetEdgeColor(UnifiedInterop.DRARINIXColor color)
        {
            EdgeColor.Red = color.Red;
            EdgeColor.Blue = color.Blue;
            EdgeColor.Green = color.Green;
        }
        public UnifiedInterop.DRARINIXColor GetEdgeColor()
        {
            return EdgeColor;
        }


        public void GetEdgeIndicies(ref int StartIndex, ref int EndIndex)
        {
            StartIndex = StripStartIndex;
            EndIndex = StripEndIndex;
        }

        /// <summary>
        /// Copies only the id, colour and strip range into a TesselationEdge.
        /// </summary>
        public TesselationEdge Clone2()
        {
            return new TesselationEdge()
            {
                EdgeID = this.EdgeId,
                EdgeColor = this.EdgeColor,
                StripStartIndex = this.StripStartIndex,
                StripEndIndex = this.StripEndIndex
            };
        }

        public TESSGEOMETRYTYPE GetTessGeometryType()
        {
            return TESSGEOMETRYTYPE.TESS_CURVE;
        }

        public TesselationItemObject GETPARENT
        {
            get { return this.m_ParentObj; }
        }
    }
}
