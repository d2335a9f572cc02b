/*
 * Positions section (clipping) planes for the display and derives everything drawn or clipped from
 * them. TransformPlane is the entry point: it picks base axes for an XY, YZ, ZX or face plane,
 * rotates them by two angles, builds the normal, then fills the boundary corners, cap-plane
 * corners, plane equation and coefficients of the ClipPlane. Face planes get their extent from the
 * model: tessellated body vertices are boxed along the face directions, and the distances from the
 * plane to that box set each side's width. The corner fields m_SecPlan*, m_ClipPlaneDef and the
 * box sizes from GetboundingBoxLength are shared between calls, so the order of steps inside
 * TransformPlane matters.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using UnifiedInterop;
using DRARINIX.MelveTor;
using DRARINIX.LorlaLio;
using DraveTia;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MathUtil;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win;
using System.Drawing.Imaging;
using DRARINIX.DisplayUtility;


namespace DRARINIX.DisplayComponent
{
    public partial class OpenGlDisplayControl : DisplayControlBase
    {
        /// <summary>
        /// This event fires after click on the Update button on section view Feature and Executes saved section view.
        /// </summary>
        [Category("SavedSectionView"), Description("Fires after Selected SaectionView while section view feature is active.")]
        public event DelgatUpdateSectionViewUI SetSectionViewUIDataEvent;

        /// <summary>
        /// Rebuilds one clip plane from its type, an offset and two angles. For XY, YZ and ZX the
        /// offset replaces one coordinate of m_PointOnPlane, unless m_bIsRotation is set, when the
        /// point is left as is. Each reference direction is turned by (90 - FirstAngle) about the
        /// first axis and then by (90 - SecondAngle) about the second axis. The axes themselves are
        /// not turned, and the two turns do not commute. With both angles at 90 nothing turns; an
        /// unflipped XY plane then gets (0,1,0) x (1,0,0) = (0,0,-1) as its normal, and a flipped
        /// one gets +Z.
        /// </summary>
        public void TransformPlane(ClipPlane m_ClipInfo, double offset, double FirstAngle, double SecondAngle)
        {
            // The old outline is dropped before the geometry changes. It is rebuilt below only
            // when both m_isShowOutLine and m_recomputeOutline are set.
            ClearOutlineGlList(m_ClipInfo);
            m_ClipInfo.m_ShowSecInfor = false;

            double[] RotateAxis1 = new double[3];
            double[] VectRef1 = new double[3];
            double[] RotateAxis2 = new double[3];
            double[] VectRef2 = new double[3];

            // Half-widths of the section region: [0] along +VectRef1, [1] along -VectRef1, [2]
            // along +VectRef2, [3] along -VectRef2, as ComputeSectionPlaneBoundaryParams reads
            // them.
            double[] dIdeal = new double[4];
            EsPoint planeMidPoint = new EsPoint();

            // There is no default case, so any other plane type leaves every axis, reference and
            // width array at zero.
            switch (m_ClipInfo.m_PlaneType)
            {
                case ClipPlane.PlaneType.XY: //XY plane
                    {
                        RotateAxis1[0] = 1; RotateAxis1[1] = 0; RotateAxis1[2] = 0;
                        RotateAxis2[0] = 0; RotateAxis2[1] = 1; RotateAxis2[2] = 0;
                        VectRef1[0] = 1; VectRef1[1] = 0; VectRef1[2] = 0;
                        VectRef2[0] = 0; VectRef2[1] = 1; VectRef2[2] = 0;
                        if (!m_ClipInfo.m_bIsRotation)
                            m_ClipInfo.m_PointOnPlane[2] = offset;

                        // Each side extends 0.6 of the model box length, so a box 10 long along X
                        // gives dIdeal[0] = dIdeal[1] = 6 and a region 12 wide.
                        dIdeal[0] = dIdeal[1] = m_BoxXLen * 0.6;
                        dIdeal[2] = dIdeal[3] = m_BoxyLen * 0.6;
                    }
                    break;
                case ClipPlane.PlaneType.YZ: //YZ plane
                    {
                        // Here the first reference is Z and the second is X. Their unturned cross
                        // product (X x Z) is (0,-1,0), which is why the offset moves the Y
                        // coordinate.
                        RotateAxis1[0] = 0; RotateAxis1[1] = 0; RotateAxis1[2] = 1;
                        RotateAxis2[0] = 1; RotateAxis2[1] = 0; RotateAxis2[2] = 0;
                        VectRef1[0] = 0; VectRef1[1] = 0; VectRef1[2] = 1;
                        VectRef2[0] = 1; VectRef2[1] = 0; VectRef2[2] = 0;
                        if (!m_ClipInfo.m_bIsRotation)
                            m_ClipInfo.m_PointOnPlane[1] = offset;

                        dIdeal[0] = dIdeal[1] = m_BoxzLen * 0.6;
                        dIdeal[2] = dIdeal[3] = m_BoxXLen * 0.6;
                    }
                    break;
                case ClipPlane.PlaneType.ZX: //ZX plane
                    {
                        // The first reference is Y and the second is Z. Y x Z is (1,0,0), matching
                        // the offset on the X coordinate.
                        RotateAxis1[0] = 0; RotateAxis1[1] = 1; RotateAxis1[2] = 0;
                        RotateAxis2[0] = 0; RotateAxis2[1] = 0; RotateAxis2[2] = 1;
                        VectRef1[0] = 0; VectRef1[1] = 1; VectRef1[2] = 0;
                        VectRef2[0] = 0; VectRef2[1] = 0; VectRef2[2] = 1;
                        if (!m_ClipInfo.m_bIsRotation)
                            m_ClipInfo.m_PointOnPlane[0] = offset;

                        dIdeal[0] = dIdeal[1] = m_BoxyLen * 0.6;
                        dIdeal[2] = dIdeal[3] = m_BoxzLen * 0.6;
                    }
                    break;
                case ClipPlane.PlaneType.FACE: //Face direction
                    // The face helper fills the axes and references in place and replaces dIdeal
                    // with its own widths. The plane point becomes the recentred face point rather
                    // than an offset coordinate.
                    ExtractInfoFromSelectedFace(m_ClipInfo, offset, ref RotateAxis1, ref VectRef1, ref RotateAxis2, ref VectRef2,
                                                    ref planeMidPoint, ref dIdeal);
                    m_ClipInfo.m_PointOnPlane = planeMidPoint.coord;
                    break;
            }

            //Rotate points reference direction by given axis.
            MathUtility.RotatePointAboutAxis((90 - FirstAngle), RotateAxis1, ref VectRef1);
            MathUtility.RotatePointAboutAxis((90 - SecondAngle), RotateAxis2, ref VectRef1);
            MathUtility.RotatePointAboutAxis((90 - FirstAngle), RotateAxis1, ref VectRef2);
            MathUtility.RotatePointAboutAxis((90 - SecondAngle), RotateAxis2, ref VectRef2);

            // Swapping the cross-product order is what reverses the normal when the flip option is
            // checked.
            if (m_ClipInfo.m_bIsFlipChecked)
                m_ClipInfo.m_PlaneNormal = VectorMath.VectorCross(VectRef1, VectRef2);
            else
                m_ClipInfo.m_PlaneNormal = VectorMath.VectorCross(VectRef2, VectRef1);

            Vector.Normalize(ref m_ClipInfo.m_PlaneNormal);

            //Update the section view with apply action.
            ComputeSectionPlaneBoundaryParams(m_ClipInfo, m_ClipInfo.m_PointOnPlane, VectRef1, VectRef2, dIdeal);
            // This must follow ComputeSectionPlaneBoundaryParams, because it copies the m_SecPlan*
            // corners that call has just written.
            ComputeGLCapPlaneParams(m_ClipInfo, m_ClipInfo.m_PointOnPlane, VectRef1, VectRef2);
            // A clone is stored, so the X direction of the ClipPlane does not share the local
            // VectRef1 array.
            m_ClipInfo.m_ClipPlaneXDir.coord = (double[])VectRef1.Clone();

            // The plane equation goes into the shared m_ClipPlaneDef here. UpDateSeconPlaneInfo
            // copies it from there, so this call has to come first.
            FindClipPlaneDef(m_ClipInfo.m_PointOnPlane, m_ClipInfo);

            if (m_ClipInfo.m_isShowOutLine && m_ClipInfo.m_recomputeOutline)
                CreateOutLine(m_ClipInfo);

            UpDateSeconPlaneInfo(m_ClipInfo);

            //Nullify the variables
            RotateAxis1 = null;
            RotateAxis2 = null;
            VectRef2 = null;
            VectRef1 = null;
        }

        /// <summary>
        /// Compute the section plane in GL layer's coordinates on given normal.
        /// </summary>
        /// <param name="dPointOnPlane">center point on the plane</param>
        /// <param name="VectRef1">first reference direction</param>
        /// <param name="VectRef2">second reference direction</param>
        void ComputeGLCapPlaneParams(ClipPlane m_ClipInfo, double[] dPointOnPlane, double[] VectRef1, double[] VectRef2)
        {
            // Cap-plane corners form a square centred on the plane point, each half-side being
            // half the box diagonal. With a diagonal of 20, the origin as point, VectRef1 = X and
            // VectRef2 = Y, this gives TopLeft (-10,10,0), TopRight (10,10,0), BottomRight
            // (10,-10,0) and BottomLeft (-10,-10,0).
            double width = m_BoxDiagnol * .5;

            m_ClipInfo.m_TopLeft[0] = dPointOnPlane[0] - VectRef1[0] * width + VectRef2[0] * width;
            m_ClipInfo.m_TopLeft[1] = dPointOnPlane[1] - VectRef1[1] * width + VectRef2[1] * width;
            m_ClipInfo.m_TopLeft[2] = dPointOnPlane[2] - VectRef1[2] * width + VectRef2[2] * width;

            m_ClipInfo.m_TopRight[0] = dPointOnPlane[0] + VectRef1[0] * width + VectRef2[0] * width;
            m_ClipInfo.m_TopRight[1] = dPointOnPlane[1] + VectRef1[1] * width + VectRef2[1] * width;
            m_ClipInfo.m_TopRight[2] = dPointOnPlane[2] + VectRef1[2] * width + VectRef2[2] * width;

            m_ClipInfo.m_BottomRight[0] = dPointOnPlane[0] + VectRef1[0] * width - VectRef2[0] * width;
            m_ClipInfo.m_BottomRight[1] = dPointOnPlane[1] + VectRef1[1] * width - VectRef2[1] * width;
            m_ClipInfo.m_BottomRight[2] = dPointOnPlane[2] + VectRef1[2] * width - VectRef2[2] * width;

            m_ClipInfo.m_BottomLeft[0] = dPointOnPlane[0] - VectRef1[0] * width - VectRef2[0] * width;
            m_ClipInfo.m_BottomLeft[1] = dPointOnPlane[1] - VectRef1[1] * width - VectRef2[1] * width;
            m_ClipInfo.m_BottomLeft[2] = dPointOnPlane[2] - VectRef1[2] * width - VectRef2[2] * width;

            //section Plane Boundary Computation
            for (int i = 0; i < 3; i++)
            {
                // Values are copied element by element into the arrays of the ClipPlane. Those
                // arrays must already exist with three entries, and they keep no link to the
                // shared fields.
                m_ClipInfo.m_ClipPlanBottomLeft[i] = m_SecPlanDownleft[i];
                m_ClipInfo.m_ClipPlanBottomRight[i] = m_SecplanDownRight[i];
                m_ClipInfo.m_ClipPlanTopLeft[i] = m_SecPlanTopleft[i];
                m_ClipInfo.m_ClipPlanTopRight[i] = m_SecPlanTopRight[i];
            }
        }

        /// <summary>
        /// Compute the cross section region width and height.
        /// </summary>
        void ComputeSectionPlaneBoundaryParams(ClipPlane m_ClipInfo, double[] dPointOnPlane, double[] VectRef1, double[] VectRef2, double[] dist)
        {
            //Compute direction vectors to four edges.
            double[] DirToSecEdgeL = new double[3];
            // The two reversed references give the -VectRef1 and -VectRef2 sides. Corners are
            // TopLeft = P - dist[1]·V1 + dist[2]·V2, TopRight = P + dist[0]·V1 + dist[2]·V2,
            // DownRight = P + dist[0]·V1 - dist[3]·V2 and DownLeft = P - dist[1]·V1 - dist[3]·V2.
            DirToSecEdgeL[0] = -1 * VectRef1[0];
            DirToSecEdgeL[1] = -1 * VectRef1[1];
            DirToSecEdgeL[2] = -1 * VectRef1[2];
            double[] DirToSecEdgeRight = new double[3];
            DirToSecEdgeRight[0] = -1 * VectRef2[0];
            DirToSecEdgeRight[1] = -1 * VectRef2[1];
            DirToSecEdgeRight[2] = -1 * VectRef2[2];

            // Scratch point reused for the first step of each of the four corners.
            double[] secB = new double[3];

            // The corner fields are allocated once and then overwritten on every call.
            // ComputeGLCapPlaneParams reads them afterwards.
            if (m_SecPlanTopleft == null)
                m_SecPlanTopleft = new double[3];
            if (m_SecPlanTopRight == null)
                m_SecPlanTopRight = new double[3];
            if (m_SecplanDownRight == null)
                m_SecplanDownRight = new double[3];
            if (m_SecPlanDownleft == null)
                m_SecPlanDownleft = new double[3];

            //Compute Top Left
            Vector.FindEndPoint(dPointOnPlane, dist[1], DirToSecEdgeL, secB);
            // For an XY plane at the origin with widths 6, 6, 4, 4 this lands at (-6,4,0), and the
            // other corners follow at (6,4,0), (6,-4,0) and (-6,-4,0).
            Vector.FindEndPoint(secB, dist[2], VectRef2, m_SecPlanTopleft);

            //Compute Top Right
            Vector.FindEndPoint(dPointOnPlane, dist[0], VectRef1, secB);
            Vector.FindEndPoint(secB, dist[2], VectRef2, m_SecPlanTopRight);

            //Compute Down Right
            Vector.FindEndPoint(dPointOnPlane, dist[0], VectRef1, secB);
            Vector.FindEndPoint(secB, dist[3], DirToSecEdgeRight, m_SecplanDownRight);

            //Compute Down Left
            Vector.FindEndPoint(dPointOnPlane, dist[1], DirToSecEdgeL, secB);
            Vector.FindEndPoint(secB, dist[3], DirToSecEdgeRight, m_SecPlanDownleft);

            //Nulify the varibales
            DirToSecEdgeL = null;
            DirToSecEdgeRight = null;
            secB = null;

            // Add the MValues to clipInfor
            m_ClipInfo.m_ClipPlaneTopMiddle = MathUtility.ComputeMidPoint(new EsPoint(m_SecPlanTopleft), new EsPoint(m_SecPlanTopRight));
            // Edge midpoints are taken from the corner pairs. In the example above the top middle
            // is (0,4,0) and the left middle is (-6,0,0).
            m_ClipInfo.m_ClipPlaneBottomMiddle = MathUtility.ComputeMidPoint(new EsPoint(m_SecPlanDownleft), new EsPoint(m_SecplanDownRight));
            m_ClipInfo.m_ClipPlaneLeftMiddle = MathUtility.ComputeMidPoint(new EsPoint(m_SecPlanTopleft), new EsPoint(m_SecPlanDownleft));
            m_ClipInfo.m_ClipPlaneRightMiddle = MathUtility.ComputeMidPoint(new EsPoint(m_SecPlanTopRight), new EsPoint(m_SecplanDownRight));
        }


        /// <summary>
        /// Store the Clip Plane Definition
        /// </summary>
        /// <param name="PlaneLoc"></param>
        void FindClipPlaneDef(double[] PlaneLoc, ClipPlane m_ClipInfo)
        {
            // Builds the plane equation a·x + b·y + c·z + d = 0 from the current normal. The point
            // used for d is first moved 0.0001 display units against the normal, scaled by the
            // document's conversion factor. With normal (0,0,1), point (0,0,5) and factor 1, the
            // shifted point is (0,0,4.9999) and d = -4.9999.
            double unitConvFactor = CADDOCUMENT.GetDisplayConverFactor();
            // A single shared array, reused for whichever clip plane was transformed last.
            if (m_ClipPlaneDef == null)
                m_ClipPlaneDef = new double[4];
            //Cutting plane definition
            m_ClipPlaneDef[0] = m_ClipInfo.m_PlaneNormal[0];
            m_ClipPlaneDef[1] = m_ClipInfo.m_PlaneNormal[1];
            m_ClipPlaneDef[2] = m_ClipInfo.m_PlaneNormal[2];
            double[] normalVect = new double[3];
            Vector.FindEndPoint(PlaneLoc, (-0.0001) / unitConvFactor, m_ClipInfo.m_PlaneNormal, normalVect);
            m_ClipPlaneDef[3] = -1.0 * (m_ClipPlaneDef[0] * normalVect[0] + m_ClipPlaneDef[1] * normalVect[1] + m_ClipPlaneDef[2] * normalVect[2]);
            normalVect = null;
        }

        /// <summary>
        /// Update the Section Plane Information.
        /// </summary>
        void UpDateSeconPlaneInfo(ClipPlane m_ClipInfo)
        {
            //Compute the coefficent
            for (int i = 0; i < 4; i++)
            {
                // The coefficients are copied rather than referenced, so the next plane's
                // m_ClipPlaneDef does not overwrite them.
                m_ClipInfo.m_Coefficent[i] = m_ClipPlaneDef[i];
            }
            // Runs after the copy so the section view data sees the new coefficients.
            UpdateSectionviewData(m_ClipInfo);
        }

        //Retrieve the first and second rotation axis and first and second reference direction from selected face
        void ExtractInfoFromSelectedFace(ClipPlane m_ClipInfo, double offset, ref double[] RotateAxis1, ref double[] VectRef1, ref double[] RotateAxis2, ref double[] VectRef2,
                                            ref EsPoint planeMidPoint, ref double[] dist)
        {
            EsPoint planeCenter = new EsPoint();

            //By default initialize these arrays with face-normal vector and face-ref-direction vector
            m_ClipInfo.m_ClipFaceRefDir.CopyTo(RotateAxis1, 0);
            // Both the first rotation axis and the first reference take the face reference
            // direction. CopyTo writes into the caller's arrays, which must hold at least three
            // entries.
            m_ClipInfo.m_ClipFaceRefDir.CopyTo(VectRef1, 0);

            //Compute the second reference direction
            double[] direction = Vector.Cross(m_ClipInfo.m_ClipFaceRefDir, m_ClipInfo.m_ClipFaceNormal);
            // The second direction is refDir x faceNormal, normalized, so it lies in the face and
            // is perpendicular to the reference. If the result is not a 3-vector, the caller's
            // second arrays keep their earlier contents.
            Vector.Normalize(ref direction);

            if (direction != null && direction.Length == 3)
            {
                direction.CopyTo(RotateAxis2, 0);
                direction.CopyTo(VectRef2, 0);
            }

            //Assign the intersection point as center of clipping plane as well
            double[] mid = new double[3];
            // The region is centred on the face centre moved by the offset along the face normal.
            Vector.FindEndPoint(m_ClipInfo.m_ClipFaceCenter, offset, m_ClipInfo.m_ClipFaceNormal, mid);
            planeCenter.coord = mid;
            mid = null;

            // The incoming widths are discarded, so only ComputePlaneWidth or the fallback below
            // decides them.
            dist = null;

            // This leaves dist null if there is no document tree, no bodies, no eight-point box,
            // or a degenerate box edge.
            ComputePlaneWidth(ref dist, m_ClipInfo);

            if (dist == null)
            {
                // The fallback is 0.75 of the box diagonal on every side, so the region spans 1.5
                // diagonals each way.
                dist = new double[4];

                //assign the width of the clipping plane with respect to face area
                for (int i = 0; i < 4; i++)
                {
                    dist[i] = m_BoxDiagnol * 0.75;
                }
            }
            else
            {
                // Each pair is widened to 1.4 times its total while keeping the offset between its
                // sides. For dist[0] = 3 and dist[1] = 7 the total is 10 and the target is 14, so
                // dist[0] = 7 - (5 - 3) = 5 and dist[1] = 7 - (5 - 7) = 9, each side gaining 2.
                double distanceForX = dist[0] + dist[1];
                double distanceForY = dist[2] + dist[3];
                double requiredX = distanceForX * 1.4;
                double requiredY = distanceForY * 1.4;
                dist[0] = requiredX / 2.0 - (distanceForX / 2.0 - dist[0]);
                dist[1] = requiredX / 2.0 - (distanceForX / 2.0 - dist[1]);
                dist[2] = requiredY / 2.0 - (distanceForY / 2.0 - dist[2]);
                dist[3] = requiredY / 2.0 - (distanceForY / 2.0 - dist[3]);
            }

            //Since dist parameter is used in creation of clipping plane in plane, we need to adjust it accordingly
            //This also modifies the mid point of the plane center
            planeMidPoint = ComputeSecPlaneMidPointDist(planeCenter, RotateAxis1, RotateAxis2, ref dist);
        }

        //Retrieve the first and second rotation axis and first and second reference direction from selected face
        public void ExtractInfoFromSelectedFace(MoveCompPlane m_ClipInfo, double offset, ref double[] RotateAxis1, ref double[] VectRef1,
        ref double[] RotateAxis2, ref double[] VectRef2, ref EsPoint planeMidPoint, ref double[] dist)
        {
            // Same steps as the ClipPlane version, except that no model box is measured. The
            // widths always come from the diagonal fallback before recentring.
            EsPoint planeCenter = new EsPoint();

            //By default initialize these arrays with face-normal vector and face-ref-direction vector
            m_ClipInfo.m_ClipFaceRefDir.CopyTo(RotateAxis1, 0);
            m_ClipInfo.m_ClipFaceRefDir.CopyTo(VectRef1, 0);

            //Compute the second reference direction
            double[] direction = Vector.Cross(m_ClipInfo.m_ClipFaceRefDir, m_ClipInfo.m_ClipFaceNormal);
            Vector.Normalize(ref direction);

            if (direction != null && direction.Length == 3)
            {
                direction.CopyTo(RotateAxis2, 0);
                direction.CopyTo(VectRef2, 0);
            }

            //Assign the intersection point as center of clipping plane as well
            double[] mid = new double[3];
            Vector.FindEndPoint(m_ClipInfo.m_ClipFaceCenter, offset, m_ClipInfo.m_ClipFaceNormal, mid);
            planeCenter.coord = mid;
            mid = null;

            dist = null;

            // dist was just set to null, so this branch is taken on every call and each side gets
            // 0.75 of the box diagonal.
            if (dist == null)
            {
                dist = new double[4];

                //assign the width of the clipping plane with respect to face area
                for (int i = 0; i < 4; i++)
                {
                    dist[i] = m_BoxDiagnol * 0.75;
                }
            }
            else
            {
                double distanceForX = dist[0] + dist[1];
                double distanceForY = dist[2] + dist[3];
                double requiredX = distanceForX * 1.4;
                double requiredY = distanceForY * 1.4;
                dist[0] = requiredX / 2.0 - (distanceForX / 2.0 - dist[0]);
                dist[1] = requiredX / 2.0 - (distanceForX / 2.0 - dist[1]);
                dist[2] = requiredY / 2.0 - (distanceForY / 2.0 - dist[2]);
                dist[3] = requiredY / 2.0 - (distanceForY / 2.0 - dist[3]);
            }

            //Since dist parameter is used in creation of cloipping plane in plane, we need to adjust it accordingly
            //This also modifies the mid point of the plane center
            planeMidPoint = ComputeSecPlaneMidPointDist(planeCenter, RotateAxis1, RotateAxis2, ref dist);
        }

        /// <summary>
        /// Turns uneven side distances into a recentred point with symmetric half-widths. Four
        /// corners are built around planeCenter the same way the boundary corners are. The centre
        /// is the midpoint of TopLeft and DownRight, i.e. C + (dist[0]-dist[1])/2·V1 +
        /// (dist[2]-dist[3])/2·V2. The dist array passed in is overwritten in place with the new
        /// half-widths.
        /// </summary>
        EsPoint ComputeSecPlaneMidPointDist(EsPoint planeCenter, double[] VectRef1, double[] VectRef2, ref double[] dist)
        {
            EsPoint outPoint = new EsPoint();
            EsVector reverseVectRef1 = new EsVector(VectRef1);
            EsVector reverseVectRef2 = new EsVector(VectRef2);

            //Get reverse direction of both the direction vectors
            EsVector revVectRef1 = reverseVectRef1.GetReversedVector();
            EsVector revVectRef2 = reverseVectRef2.GetReversedVector();
            EsPoint pointTopLeft = new EsPoint();
            EsPoint pointTopRight = new EsPoint();
            EsPoint pointDnLeft = new EsPoint();
            EsPoint pointDnRight = new EsPoint();
            //set top left
            pointTopLeft = MathUtility.FindEndPoint(MathUtility.FindEndPoint(planeCenter, dist[1], revVectRef1), dist[2], reverseVectRef2);

            //set top right
            pointTopRight = MathUtility.FindEndPoint(MathUtility.FindEndPoint(planeCenter, dist[0], reverseVectRef1), dist[2], reverseVectRef2);

            //set down right
            pointDnRight = MathUtility.FindEndPoint(MathUtility.FindEndPoint(planeCenter, dist[0], reverseVectRef1), dist[3], revVectRef2);

            //set down left
            pointDnLeft = MathUtility.FindEndPoint(MathUtility.FindEndPoint(planeCenter, dist[1], revVectRef1), dist[3], revVectRef2);

            // With unit, perpendicular directions and dist = 5, 9, 4, 4, the centre moves -2 along
            // V1 and dist becomes 7, 7, 4, 4.
            EsPoint planeCenterPoint = MathUtility.ComputeMidPoint(pointTopLeft, pointDnRight);
            dist[0] = dist[1] = Vector.Distance(pointTopLeft.coord, pointTopRight.coord) / 2;
            dist[2] = dist[3] = Vector.Distance(pointTopLeft.coord, pointDnLeft.coord) / 2;

            //Nullifying the variables of EsNamagement

            reverseVectRef1 = null;
            reverseVectRef2 = null;
            revVectRef1 = null;
            revVectRef2 = null;
            pointTopLeft = null;
            pointTopRight = null;
            pointDnRight = null;
            pointDnLeft = null;

            return planeCenterPoint;
        }

        /// <summary>
        /// Measures how far the offset face plane is from the model's box along the face reference
        /// direction and along its in-face perpendicular. On any early return dist is left as the
        /// caller passed it, and the face helper treats null as "use the fallback".
        /// </summary>
        public virtual void ComputePlaneWidth(ref double[] dist, ClipPlane m_ClipInfo)
        {
            DRARINIXTree tree = (DRARINIXTree)CADDOCUMENT.GetDocumentTree();
            if (tree == null)
            {
                return;
            }

            (CADDOCUMENT as IDocument).GetDocumentType();

            // The bounding box of the first tree node is handed to ComputeBBoxFor2Dirs along with
            // the vertices.
            Box3D box = (tree.Nodes[0] as ITreeNodeInterface).GetNodeBoundingBox();

            System.Collections.ArrayList boundingBoxPoints = new System.Collections.ArrayList();
            double[] bodyVertices = null;

            List<TesselationItemNode> allBodyNodeList = new List<TesselationItemNode>();
            CollectBodies(ref allBodyNodeList);

            // Without any body, surface or sheet body nodes there is nothing to measure, so dist
            // is left untouched.
            if (allBodyNodeList.Count == 0)
            {
                return;
            }

            ArrayList vertices = new ArrayList();

            if (allBodyNodeList.Count > 0)
            {
                GetTesselationPoints(allBodyNodeList, ref vertices);
            }

            // The result should be the eight corners of a box aligned with the face normal and the
            // reference direction, built around the tessellated points.
            TesselationUtility.ComputeBBoxFor2Dirs(m_ClipInfo.m_ClipFaceNormal, m_ClipInfo.m_ClipFaceRefDir, vertices, box, ref boundingBoxPoints);

            vertices.Clear(); vertices = null;
            allBodyNodeList.Clear(); allBodyNodeList = null;

            // ComputeBoundingBoundaryDistance reads corners 0, 1, 2, 6 and 7 of this list, so any
            // other count skips the measurement.
            if (boundingBoxPoints.Count != 8)
            {
                return;
            }

            bodyVertices = ComputeBoundingBoundaryDistance(boundingBoxPoints, m_ClipInfo);
            boundingBoxPoints.Clear();
            boundingBoxPoints = null;

            // This can still be null, because ComputeBoundingBoundaryDistance returns null when a
            // box edge has zero length.
            dist = bodyVertices;

        }

        /// <summary>
        /// Collects body, surface and sheet body nodes found under the first tree node. Each node's
        /// type is read again from the node, and only those three types are kept. The return value
        /// is false only when there is no tree, and ComputePlaneWidth checks the list count
        /// instead.
        /// </summary>
        bool CollectBodies(ref List<TesselationItemNode> tessNodeList)
        {
            List<UnifiedInterop.NODETYPE> nodeTypeList = new List<UnifiedInterop.NODETYPE>(3);
            nodeTypeList.Add(NODETYPE.BODY);
            nodeTypeList.Add(NODETYPE.SURFACE);
            nodeTypeList.Add(NODETYPE.NT_SHEETBODY);

            DRARINIXTree tree = (DRARINIXTree)CADDOCUMENT.GetDocumentTree();
            if (tree == null)
            {
                return false;
            }

            FileItemNode rootNode = tree.Nodes[0] as FileItemNode;
            Dictionary<DRARINIXTreeNode, UnifiedInterop.NODETYPE> nodeAndTypeDict = new Dictionary<DRARINIXTreeNode, UnifiedInterop.NODETYPE>();
            rootNode.GetNodesOfTypes(nodeTypeList, true, ref nodeAndTypeDict);
            nodeTypeList.Clear();

            foreach (KeyValuePair<DRARINIXTreeNode, UnifiedInterop.NODETYPE> kvPair in nodeAndTypeDict)
            {
                DRARINIXTreeNode node = kvPair.Key;
                UnifiedInterop.NODETYPE type = node.GetNodeType();

                switch (type)
                {
                    case NODETYPE.BODY:
                    case NODETYPE.SURFACE:
                    case NODETYPE.NT_SHEETBODY:
                        {
                            tessNodeList.Add(node as TesselationItemNode);
                        }
                        break;
                    default:
                        break;
                }
            }

            return true;
        }

        /// <summary>
        /// Appends to the caller's list without clearing it. Each vertex is passed through the
        /// cumulative transform of the node's parent when that parent is a FileItemNode with a
        /// transform; otherwise the vertices are added unchanged.
        /// </summary>
        void GetTesselationPoints(List<TesselationItemNode> tessNodeList, ref ArrayList bodyTesselatedVertices)
        {
            for (int i = 0; i < tessNodeList.Count; i++)
            {
                TesselationItemNode tessNode = tessNodeList[i];
                ArrayList vertices = new ArrayList();

                tessNode.GetTesselatedVertices(ref vertices);

                //*******Added for transforming the body ******** 
                double[,] matCumTransform = null;

                FileItemNode parentFileNode = tessNode.Parent as FileItemNode;
                if (parentFileNode != null)
                    matCumTransform = parentFileNode.GetTransformation_Cum();

                if (matCumTransform != null)
                {
                    for (int j = 0; j < vertices.Count; j++)
                    {
                        double[] vect = (double[])vertices[j];
                        double[] transformedPt = new double[3];
                        transformedPt = Matrix4X4.TransformPoint(matCumTransform, vect);
                        bodyTesselatedVertices.Add(transformedPt);
                    }
                }
                else
                {
                    bodyTesselatedVertices.AddRange(vertices);
                }
            }
        }

        /// <summary>
        /// Takes three box edge directions from consecutive corners A→B, B→C and C→D, and their
        /// lengths. The box middle is the midpoint of A and D, reached by stepping half of |AD|
        /// from D towards A. The offset plane point is then measured against the box faces along
        /// the face reference direction (dist[1] behind, dist[0] ahead) and along normal x refDir.
        /// </summary>
        protected double[] ComputeBoundingBoundaryDistance(ArrayList boxPoints, ClipPlane m_ClipInfo)
        {
            //Check box Direction Vector     
            EsPoint ptA = new EsPoint((double[])boxPoints[0]);
            EsPoint ptB = new EsPoint((double[])boxPoints[1]);
            EsPoint ptC = new EsPoint((double[])boxPoints[2]);
            EsPoint ptD = new EsPoint((double[])boxPoints[6]);
            EsPoint ptE = new EsPoint((double[])boxPoints[7]);

            //Create 3 Vectors by 3 adjascent vertices 
            EsVector[] dir = new EsVector[3];
            dir[0] = ptB - ptA;
            dir[1] = ptC - ptB;
            dir[2] = ptD - ptC;

            // A zero-length edge cannot be normalized, so null is returned and the caller falls
            // back to diagonal-based widths.
            if (dir[0].IsZeroVector() || dir[1].IsZeroVector() || dir[2].IsZeroVector())
            {
                return null;
            }
            dir[0].Normalize();
            dir[1].Normalize();
            dir[2].Normalize();

            //Actual Box Information with the existing display orientation
            double[] len = new double[3];
            len[0] = Vector.Distance(ptA.coord, ptB.coord);
            len[1] = Vector.Distance(ptB.coord, ptC.coord);
            len[2] = Vector.Distance(ptC.coord, ptD.coord);

            //Process to find the Box Mid Point
            EsVector Direction1 = ptA - ptD; Direction1.Normalize();
            double FulLength = Vector.Distance(ptA.coord, ptD.coord);
            EsPoint Bbox_Midpt = MathUtility.FindEndPoint(ptD, FulLength / 2, Direction1);

            //Clipping plane adjustment
            double[] dist = new double[4];
            // Normal x refDir is the opposite of the second reference direction used by
            // ExtractInfoFromSelectedFace. That is why the side behind DirX fills dist[2], the
            // +VectRef2 side, and the side ahead fills dist[3].
            double[] DirX = VectorMath.VectorCross(m_ClipInfo.m_ClipFaceNormal, m_ClipInfo.m_ClipFaceRefDir);
            Vector.Normalize(ref DirX);

            // The stored offset is divided by the display conversion factor before being used as a
            // distance in model space.
            double offset = m_ClipInfo.m_dOffsetDistance / CADDOCUMENT.GetDisplayConverFactor();

            //Adjust the section plane position
            double[] PlanePosition = new double[3];
            Vector.FindEndPoint(m_ClipInfo.m_ClipFaceCenter, offset, m_ClipInfo.m_ClipFaceNormal, PlanePosition);
            EsPoint PlaneUpdatedPosition = new EsPoint(PlanePosition);

            GetDistanceToBoundingPlane(m_ClipInfo.m_ClipFaceRefDir, PlaneUpdatedPosition, dir, Bbox_Midpt, len, ref dist[1], ref dist[0]);
            GetDistanceToBoundingPlane(DirX, PlaneUpdatedPosition, dir, Bbox_Midpt, len, ref dist[2], ref dist[3]);
            //Nulify the variable
            ptA = null; ptB = null; ptC = null; ptD = null; ptE = null; dir = null; len = null; Direction1 = null;
            Bbox_Midpt = null; DirX = null; PlanePosition = null;
            return dist;
        }
        /// <summary>
        /// Finds the box edge parallel to dDirection and orients Direction to point with dDirection
        /// and VectorRef against it. It then places a face plane half that edge's length from the
        /// box middle on each side. distA is measured to the face behind the point and distB to the
        /// face ahead. On a 10-long edge centred at 0 with the point at 2, those faces are 7 and 3
        /// away. If no edge is parallel, PlaneD stays 0 and both side points are the box middle
        /// itself.
        /// </summary>
        void GetDistanceToBoundingPlane(double[] dDirection, EsPoint dRefPointOnFace, EsVector[] dir, EsPoint boxMidPoint, double[] len, ref double distA, ref double distB)
        {
            EsVector Direction = new EsVector();
            EsVector VectorRef = new EsVector();
            EsPoint PlaneSideA = new EsPoint();
            EsPoint PlaneSideB = new EsPoint();
            double PlaneD = 0.0;


            if (Vector.IsParallel(dDirection, dir[0].coord))
            {
                if (Vector.AreVectorsAntiParallel(dDirection, dir[0].coord, 1E-6))
                {
                    VectorRef = dir[0].Clone();
                    Direction = dir[0].GetReversedVector();
                }
                else
                {
                    Direction = dir[0].Clone();
                    VectorRef = dir[0].GetReversedVector();
                }
                PlaneD = len[0] / 2;
            }
            else if (Vector.IsParallel(dDirection, dir[1].coord))
            {
                if (Vector.AreVectorsAntiParallel(dDirection, dir[1].coord, 1E-6))
                {
                    VectorRef = dir[1].Clone();
                    Direction = dir[1].GetReversedVector();
                }
                else
                {
                    Direction = dir[1].Clone();
                    VectorRef = dir[1].GetReversedVector();
                }
                PlaneD = len[1] / 2;
            }
            else if (Vector.IsParallel(dDirection, dir[2].coord))
            {
                if (Vector.AreVectorsAntiParallel(dDirection, dir[2].coord, 1E-6))
                {
                    VectorRef = dir[2].Clone();
                    Direction = dir[2].GetReversedVector();
                }
                else
                {
                    Direction = dir[2].Clone();
                    VectorRef = dir[2].GetReversedVector();
                }
                PlaneD = len[2] / 2;
            }

            PlaneSideA = MathUtility.FindEndPoint(boxMidPoint, PlaneD, VectorRef);
            PlaneSideB = MathUtility.FindEndPoint(boxMidPoint, PlaneD, Direction);
            distA = MathUtility.GetMinDistBetweenPointAndPlane(dRefPointOnFace.coord, PlaneSideA.coord, Direction.coord, true);
            distB = MathUtility.GetMinDistBetweenPointAndPlane(dRefPointOnFace.coord, PlaneSideB.coord, VectorRef.coord, true);

            //Nulify the variables
            Direction = null; PlaneSideA = null; VectorRef = null; PlaneSideB = null;
        }

        /// <summary>
        /// Stores the box's X, Y and Z edge lengths and its full diagonal for TransformPlane and
        /// the face helpers. These fields need to be computed before those methods run for them to
        /// match the current box. An empty box is treated as the unit cube from 0 to 1.
        /// </summary>
        public void GetboundingBoxLength()
        {
            // Get the active Doc's/ ActiveComp's BoundingBox
            double[] point1 = new double[3];
            double[] point2 = new double[3];

            double DiagnolLen = 0.0;


            Box3D box = BoundingBox;
            if (box.IsEmpty)
            {
                box.xmin = box.ymin = box.zmin = 0.0;
                box.xmax = box.ymax = box.zmax = 1.0;
            }

            point1[0] = box.xmin; point1[1] = box.ymax; point1[2] = box.zmax;
            point2[0] = box.xmax; point2[1] = box.ymax; point2[2] = box.zmax;
            m_BoxXLen = Vector.Distance(point1, point2);
            if (m_BoxXLen > DiagnolLen)
                DiagnolLen = m_BoxXLen;

            ////Find the BoxLenY
            point1[0] = box.xmax; point1[1] = box.ymin; point1[2] = box.zmax;
            point2[0] = box.xmax; point2[1] = box.ymax; point2[2] = box.zmax;
            m_BoxyLen = Vector.Distance(point1, point2);
            if (m_BoxyLen > DiagnolLen)
                DiagnolLen = m_BoxyLen;

            ////Find the BoxLenZ
            point1[0] = box.xmax; point1[1] = box.ymax; point1[2] = box.zmin;
            point2[0] = box.xmax; point2[1] = box.ymax; point2[2] = box.zmax;
            m_BoxzLen = Vector.Distance(point1, point2);
            if (m_BoxzLen > DiagnolLen)
                DiagnolLen = m_BoxzLen;

            // A flat box has a zero length here. It is replaced by a quarter of the largest edge,
            // so a 10×4×0 box gets a Z length of 2.5. The diagonal is still taken from the actual
            // box, about 10.77.
            if (m_BoxzLen == 0)
                m_BoxzLen = DiagnolLen / 4;

            if (m_BoxXLen == 0)
                m_BoxXLen = DiagnolLen / 4;

            if (m_BoxyLen == 0)
                m_BoxyLen = DiagnolLen / 4;

            point1[0] = box.xmax; point1[1] = box.ymax; point1[2] = box.zmax;
            point2[0] = box.xmin; point2[1] = box.ymin; point2[2] = box.zmin;
            m_BoxDiagnol = Vector.Distance(point1, point2);

            //Nullify the vaiables
            point1 = null; point2 = null;
        }

        /// <summary>
        /// True only when the document is an IFormatDocument whose active feature name matches
        /// "DRARINIXSectionView", ignoring case.
        /// </summary>
        private bool IsSecViewFeatureisActive()
        {
            IFormatDocument fmtDoc = CADDOCUMENT as IFormatDocument;
            if (fmtDoc != null && (fmtDoc.ActiveFeature != null) && (string.Compare(fmtDoc.ActiveFeature.GetFeatureName(), "DRARINIXSectionView", true) == 0))
                return true;
            else
                return false;
        }
    }
}
