/*
 * Draws one leader of a PMI note and grows the note's bounding box to cover it. The leader's
 * start, terminator and jog points are mapped into model space by the parent file's cumulative
 * transform, multiplied by the plane matrix when the terminator is a 2D view-plane point, and then
 * shifted along the PMI plane normal by zShift. A frame anchor and a stub start are then chosen
 * according to the attach position, with the stub end computed by the GetLeaderStartPoint
 * overloads. The polyline is drawn either as one line strip or, when it has interruptions, as
 * separate pieces with gaps, and then the application zone symbol and the terminator are drawn.
 * The methods share state through fields: the three-argument overload writes m_bStublineStartPnt
 * and the caller reads it afterwards, FrameAnchorPointsList must already hold the frame anchors,
 * and a sub-leader call reads JogPointsList[JogPntindex], so an earlier call must have appended
 * that jog point.
 */
using System;
using System.Collections.Generic;
using UnifiedInterop;
using DRARINIX.DisplayUtility;
using DRARINIX.MathUtil;
using DRARINIX.OpenGL;

namespace DRARINIX.MelveTor.PMI
{
    /// <summary>
    /// PMI Note
    /// </summary>
    public partial class PMINote : PMIEntityItemNode, UnifiedInterop.IPMINote
    {
        #region DrawingFunctions

        /// <summary>
        /// To Draw LeaderLiendSegments.
        /// </summary>
        unsafe private void DrawLeaderLineSegments(UnifiedInterop.IPMILeader Leader, double thickness, float[] LeaderColor, bool bIssubLeader, int JogPntindex)
        {
            // Draws one leader and records every point it places in the PMI bounding box.
            // bIssubLeader makes the polyline start at JogPointsList[JogPntindex] and leaves out
            // the stub. The method is unsafe because the jog count is returned through a pointer.
            UnifiedInterop.IPMILeaderLineSegments LeaderLineSegments = Leader.GetLineSegments();

            UnifiedInterop.PMIPoint StartPoint = LeaderLineSegments.GetStartPoint();
            UnifiedInterop.PMIPoint EndPoint = LeaderLineSegments.GetTerminatorPoint();

            // The cumulative transform of the parent file node. Parent is cast directly, so this
            // method assumes the note sits under a FileItemNode.
            double[,] TransformMatrix = ((FileItemNode)Parent).GetTransformation_Cum();

            double[,] Matrix = new double[4, 4];
            // The matrix is chosen from the terminator's point type only, and then the same matrix
            // maps the start point and every jog point.
            if (EndPoint.PointType == PMIPOINTTYPE.VIEW_PLANE_2D)
            {
                double[,] PlaneMatrix = new double[4, 4];
                GetPlaneMatrix(ref PlaneMatrix);
                // Matrix = TransformMatrix * PlaneMatrix, which takes plane-local 2D coordinates
                // into the parent's space.
                Matrix4X4.Product(TransformMatrix, PlaneMatrix, ref Matrix);
            }
            else
            {
                // Arrays are reference types, so this shares TransformMatrix and drops the 4x4
                // array allocated above.
                Matrix = TransformMatrix;
            }

            EsTransfMatrix CurrentTransformMatrix = new EsTransfMatrix(Matrix);

            
            // The plane's axes give the normal used for the zShift offset. The normalized xAxis
            // and yAxis are also used directly by the closest-side attach cases further down.
            PMIPlane ParentPlane = GetPMIPlane();

            //Normal vector of PMIPlane, cross of x & y axes
            double[] xAxis = ParentPlane.xAxis;
            // Both axes are normalized before the cross product so that the normal's length
            // depends only on the angle between them.
            Vector.Normalize(ref xAxis);

            double[] yAxis = ParentPlane.yAxis;
            Vector.Normalize(ref yAxis);

            double[] NormalVector = Vector.Cross(xAxis, yAxis);

            // A non-zero zShift lifts every mapped point off the plane by that amount along
            // NormalVector. A zShift of 0 leaves the points unchanged.
            double zShift = ParentPlane.zShift;

            // Despite the name, this holds the leader's start point from GetStartPoint, and its
            // transformed value goes into bLeaderStartPnt. Most later branches replace or
            // overwrite bLeaderStartPnt, so here it mainly adds to the bounding box.
            double[] LeaderEndPnt = StartPoint.Coordinates;
            // Stays at the origin if the start point has no coordinates.
            double[] bLeaderStartPnt = new double[3];

            if (LeaderEndPnt != null)
            {
                if (StartPoint.PointType == PMIPOINTTYPE.VIEW_PLANE_2D)
                {
                    // 2D view-plane points are flattened to z = 0 before the transform so that
                    // only the plane matrix places them in depth.
                    LeaderEndPnt[2] = 0;
                }
                bLeaderStartPnt = CurrentTransformMatrix.TransformPoint(LeaderEndPnt);

                if(zShift != 0)
                {
                    // Source and destination are the same array, so the point is moved in place by
                    // zShift along the normal.
                    Vector.FindEndPoint(bLeaderStartPnt, zShift, NormalVector, bLeaderStartPnt);
                }
                UpdatePMIBoundingBox(bLeaderStartPnt[0], bLeaderStartPnt[1], bLeaderStartPnt[2]);
            }

            //End Point

            double[] LeaderStartPnt = EndPoint.Coordinates;

            // Holds the transformed terminator point, where the arrow or dot is drawn. It is also
            // the reference point for every closest-anchor search below.
            double[] bLeaderEndPnt = new double[3];

            if (LeaderStartPnt != null)
            {
                if (EndPoint.PointType == PMIPOINTTYPE.VIEW_PLANE_2D)
                {
                    // Flattened to z = 0 for the same reason as the start point.
                    LeaderStartPnt[2] = 0;
                }
                bLeaderEndPnt = CurrentTransformMatrix.TransformPoint(LeaderStartPnt);

                if (zShift != 0)
                {
                    Vector.FindEndPoint(bLeaderEndPnt, zShift, NormalVector, bLeaderEndPnt);
                }

                UpdatePMIBoundingBox(bLeaderEndPnt[0], bLeaderEndPnt[1], bLeaderEndPnt[2]);
            }

            // Stored in the note's LeaderPlacement field. The CLOSEST case and the three-argument
            // overload write the chosen anchor number into the placement, and the four-argument
            // overload reads it back.
            LeaderPlacement = Leader.GetPlacement();

            int LeaderAnchorPointNumber = LeaderPlacement.FrameAnchorPointNumber;

            PMILEADER_ATTACHPOSITION LeaderAttachPosition = LeaderPlacement.enumAttachPosition;
            // Anchor number 0 with no stub lines stored to choose from takes the nearest anchor, as
            // CLOSEST does.
            if (LeaderAttachPosition == PMILEADER_ATTACHPOSITION.SPECIFIED_ANCHOR_POINT && LeaderAnchorPointNumber == 0
                && ((PMILeaderLineSegments)LeaderLineSegments).GetStubLinesCount() == 0)
                LeaderAttachPosition = PMILEADER_ATTACHPOSITION.CLOSEST;

            List<double[]> newpoints = new List<double[]>();

            // Stub length taken from the line segments. double.MinValue is treated as "no stub"
            // and turned into 0 in the specified-anchor path.
            double LeaderStublineLength = LeaderLineSegments.GetStubLine();

            // Stays at the origin when no anchor is chosen, for example in the closest-side cases
            // with an empty anchor list.
            double[] bLeaderStubStartPnt = new double[] { 0, 0, 0 };
            
            // Because of the reassignment above, a specified anchor number 0 reaching this branch
            // always has at least one stored stub line.
            if (LeaderAttachPosition == PMILEADER_ATTACHPOSITION.SPECIFIED_ANCHOR_POINT)
            {
                // Anchor 0 means the anchor is chosen from the stored stub lines: the overload
                // picks the one nearest the terminator and leaves its anchor point in
                // m_bStublineStartPnt.
                if (LeaderAnchorPointNumber == 0)
                {
                    int count = ((PMILeaderLineSegments)LeaderLineSegments).GetStubLinesCount();
                    // Always true here, because anchor 0 with zero stub lines was already turned
                    // into CLOSEST.
                    if (count > 0)
                    {
                        bLeaderStartPnt = GetLeaderStartPoint(LeaderLineSegments, bLeaderEndPnt, LeaderPlacement);
                        // Must be read after GetLeaderStartPoint, which sets this field as a side
                        // effect.
                        bLeaderStubStartPnt = m_bStublineStartPnt;

                        UpdatePMIBoundingBox(bLeaderStubStartPnt[0], bLeaderStubStartPnt[1], bLeaderStubStartPnt[2]);
                        UpdatePMIBoundingBox(bLeaderStartPnt[0], bLeaderStartPnt[1], bLeaderStartPnt[2]);
                    }
                }
                else
                {
                    if (LeaderStublineLength == double.MinValue)
                    {
                        LeaderStublineLength = 0;
                    }

                    //noting tha Frame anchor count starts from 1 onwards
                    if (FrameAnchorPointsList.Count >= LeaderAnchorPointNumber)
                    {
                        // LeaderAnchorPointNumber starts from 1, therefore reduced before making into zero index
                        m_bStublineStartPnt = FrameAnchorPointsList[(LeaderAnchorPointNumber - 1)];
                    }

                    // If the anchor number is larger than the anchor count, m_bStublineStartPnt
                    // keeps the value it had from an earlier call.
                    bLeaderStartPnt = GetLeaderStartPoint(m_bStublineStartPnt, LeaderStublineLength, bLeaderEndPnt, LeaderPlacement);
                    bLeaderStubStartPnt = m_bStublineStartPnt;

                    UpdatePMIBoundingBox(bLeaderStubStartPnt[0], bLeaderStubStartPnt[1], bLeaderStubStartPnt[2]);
                    UpdatePMIBoundingBox(bLeaderStartPnt[0], bLeaderStartPnt[1], bLeaderStartPnt[2]);
                }

                // A sub-leader begins at a jog point, so the stub start is added only for a main
                // leader.
                if (!bIssubLeader)
                {
                    newpoints.Add(bLeaderStubStartPnt);
                }
            }
            else
            {
                switch (LeaderAttachPosition)
                {
                    // Picks the frame anchor nearest the terminator and stores its 1-based number
                    // in the placement, which GetLeaderStartPoint then reads to choose the stub
                    // direction. Example: anchor distances 5, 3 and 4 give anchor number 2.
                    // Because the test is strictly less-than, a tie keeps the earlier anchor.
                    case PMILEADER_ATTACHPOSITION.CLOSEST:
                    {
                        double dist = 0;

                        for (int i = 0; i < FrameAnchorPointsList.Count; i++)
                        {
                            double[] tapos = FrameAnchorPointsList[i];
                            double dist1 = Vector.Distance(tapos, bLeaderEndPnt);

                            if (i == 0)
                            {
                                dist = dist1;
                                bLeaderStubStartPnt = tapos;
                                LeaderPlacement.FrameAnchorPointNumber = i + 1;
                            }
                            if (dist1 < dist)
                            {
                                dist = dist1;
                                bLeaderStubStartPnt = tapos;
                                LeaderPlacement.FrameAnchorPointNumber = i + 1;
                            }
                        }
                        // If FrameAnchorPointsList is empty, the stub start stays at the origin
                        // and the placement keeps its stored anchor number.
                        bLeaderStartPnt = GetLeaderStartPoint(bLeaderStubStartPnt, LeaderStublineLength, bLeaderEndPnt, LeaderPlacement);

                        UpdatePMIBoundingBox(bLeaderStubStartPnt[0], bLeaderStubStartPnt[1], bLeaderStubStartPnt[2]);
                        UpdatePMIBoundingBox(bLeaderStartPnt[0], bLeaderStartPnt[1], bLeaderStartPnt[2]);
                        break;
                    }
                    // These attach positions place the stub themselves along the plane's own axes.
                    // They do not call GetLeaderStartPoint or update FrameAnchorPointNumber, and
                    // they write the result into bLeaderStartPnt in place.
                    case PMILEADER_ATTACHPOSITION.BELOW_BOTTOM_LINE_CLOSEST_SIDE:
                    case PMILEADER_ATTACHPOSITION.MIDDLE_CLOSEST_SIDE:
                    case PMILEADER_ATTACHPOSITION.BOTTOM_CLOSEST_SIDE:
                    case PMILEADER_ATTACHPOSITION.TOP_CLOSEST_SIDE:
                    {
                        double dist = 0;

                        for (int i = 0; i < FrameAnchorPointsList.Count; i++)
                        {
                            double[] tapos = FrameAnchorPointsList[i];
                            double dist1 = Vector.Distance(tapos, bLeaderEndPnt);

                            // The first anchor starts the search with its stub pointing in the
                            // negative x direction. A later anchor replaces it only if it is
                            // strictly closer.
                            if (i == 0)
                            {
                                dist = dist1;
                                bLeaderStubStartPnt = tapos;
                                Vector.FindEndPoint(tapos, -LeaderStublineLength, xAxis, bLeaderStartPnt);
                            }
                            if (dist1 < dist)
                            {
                                dist = dist1;
                                bLeaderStubStartPnt = tapos;

                                // When the closest anchor so far is the last one in the list, the
                                // stub points in the positive x direction. Any other closer anchor
                                // gets a stub along y.
                                if (i + 1 == FrameAnchorPointsList.Count)
                                {
                                    Vector.FindEndPoint(tapos, LeaderStublineLength, xAxis, bLeaderStartPnt);
                                }
                                else
                                {
                                    // MiddleLeft flips the stub length before it is used along the
                                    // y axis; the flip is for this anchor only.
                                    double yStubLength = LeaderStublineLength;
                                    if (LeaderAttachPosition == PMILEADER_ATTACHPOSITION.BELOW_BOTTOM_LINE_CLOSEST_SIDE)
                                    {
                                        yStubLength = -LeaderStublineLength;
                                    }

                                    Vector.FindEndPoint(tapos, yStubLength, yAxis, bLeaderStartPnt);
                                }
                            }
                        }

                        // With an empty anchor list, neither point is moved, and the transformed
                        // start point is kept as the leader start.
                        UpdatePMIBoundingBox(bLeaderStubStartPnt[0], bLeaderStubStartPnt[1], bLeaderStubStartPnt[2]);
                        UpdatePMIBoundingBox(bLeaderStartPnt[0], bLeaderStartPnt[1], bLeaderStartPnt[2]);
                        break;
                    }
                    // Any other attach position uses whatever m_bStublineStartPnt already holds,
                    // as left by an earlier call.
                    default:
                    {
                        bLeaderStartPnt = GetLeaderStartPoint(m_bStublineStartPnt, LeaderStublineLength, bLeaderEndPnt, LeaderPlacement);
                        bLeaderStubStartPnt = m_bStublineStartPnt;

                        UpdatePMIBoundingBox(bLeaderStubStartPnt[0], bLeaderStubStartPnt[1], bLeaderStubStartPnt[2]);
                        UpdatePMIBoundingBox(bLeaderStartPnt[0], bLeaderStartPnt[1], bLeaderStartPnt[2]);
                        break;
                    }
                }
                if (!bIssubLeader)
                {
                    newpoints.Add(bLeaderStubStartPnt);

                }
            }

            // Read here, but not used by the drawing steps below.
            PMILeaderExtensionLine LeaderExtlinelength = LeaderLineSegments.GetLeaderExtensionLine();

            if (bIssubLeader)
            {
                // Replaces the computed leader start, so a sub-leader's line begins at a jog point
                // that an earlier call appended to JogPointsList.
                bLeaderStartPnt = JogPointsList[JogPntindex];
            }

            // temppnts holds the same points as newpoints minus the stub start: leader start,
            // jogs, then terminator. Interruption segment indices count from this list.
            List<double[]> temppnts = new List<double[]>();
            temppnts.Add(bLeaderStartPnt);
            newpoints.Add(bLeaderStartPnt);

            //Drawing the JOG Points

            int jogCount = 0;
            // The count is written through a pointer to the local variable, which is why this
            // method is unsafe.
            LeaderLineSegments.GetJogPointsCount(&jogCount);

            for (int i = 0; i < jogCount; i++)
            {
                // Each jog is mapped like the start and end points: flattened to z = 0 if it is a
                // 2D view-plane point, transformed, then shifted by zShift.
                PMIPoint jogpoint = ((PMILeaderLineSegments)LeaderLineSegments).GetJogPointsAt(i);

                PMIPOINTTYPE jogpointType = jogpoint.PointType;
                double[] jogCoordinates = jogpoint.Coordinates;

                if (jogpointType == PMIPOINTTYPE.VIEW_PLANE_2D)
                {
                    jogCoordinates[2] = 0;
                }

                double[] transformPoint = CurrentTransformMatrix.TransformPoint(jogCoordinates);

                if (zShift != 0)
                {
                    Vector.FindEndPoint(transformPoint, zShift, NormalVector, transformPoint);
                }

                UpdatePMIBoundingBox(transformPoint[0], transformPoint[1], transformPoint[2]);


                // Appended to the shared JogPointsList so that sub-leaders can start from these
                // jogs by index. The list grows with every call.
                JogPointsList.Add(transformPoint);
                temppnts.Add(transformPoint);
                newpoints.Add(transformPoint);
            }

            //Drawing the leader EndPoint

            newpoints.Add(bLeaderEndPnt);
            // Terminator last. The point before it in newpoints sets the terminator's direction.
            temppnts.Add(bLeaderEndPnt);


            int interruptions = LeaderLineSegments.GetInterruptionsCount();

            // With interruptions, each polyline segment is drawn as separate pieces that leave
            // gaps. Otherwise the whole polyline is one line strip.
            if (interruptions > 0)
            {
                // index holds pairs of segment numbers and ratio holds pairs of fractions. Entry
                // 2k is where gap k starts and entry 2k+1 is where it ends, each measured along
                // its own segment from that segment's first point.
                int[] index = ((PMILeaderLineSegments)LeaderLineSegments).GetLineSegmentIndices();
                double[] ratio = ((PMILeaderLineSegments)LeaderLineSegments).GetInterruptionsRatios();

                // For N points there are N-1 segments. Segment i runs from temppnts[i] to
                // temppnts[i+1], and each segment's list is read as consecutive pairs of points to
                // draw.
                int pointCount = temppnts.Count - 1;

                Dictionary<int, List<double[]>> lineSeg = new Dictionary<int, List<double[]>>();

                for (int i = 0; i < pointCount; i++)
                {
                    var start = temppnts[i];
                    var end = temppnts[i + 1];

                    List<double[]> singleSeg = new List<double[]>();
                    singleSeg.Add(start);
                    singleSeg.Add(end);
                    lineSeg.Add(i, singleSeg);
                }

                gl.Color4f(LeaderColor[0], LeaderColor[1], LeaderColor[2], LeaderColor[3]);
                // In this path the stub is drawn as its own line, because the stub start is not in
                // temppnts.
                if (!bIssubLeader)
                {
                    GlUtility.DrawLine(bLeaderStubStartPnt, bLeaderStartPnt);
                }

                for (int i = 0; i < interruptions * 2; i = i + 2)
                {
                    int idx1 = index[i];
                    int idx2 = index[i + 1];

                    // A gap inside one segment turns [start, end] into [start, p1, p2, end], which
                    // is drawn as start-p1 and p2-end. Example: a segment of length 10 with ratios
                    // 0.3 and 0.6 leaves a gap from 3 to 6.
                    if (idx1 == idx2)
                    {
                        var index_1 = temppnts[idx1];
                        var index_2 = temppnts[idx1 + 1];

                        double[] dir = new double[3];
                        var dist = Vector.Distance(index_1, index_2);
                        Vector.FindUnitVector(index_1, index_2, dir);
                        Vector.Normalize(ref dir);

                        var pnt1 = new double[3];
                        var pnt2 = new double[3];

                        // Each gap point is the segment start moved by length * ratio along the
                        // segment's unit direction.
                        Vector.FindEndPoint(index_1, dist * ratio[i], dir, pnt1);
                        Vector.FindEndPoint(index_1, dist * ratio[i + 1], dir, pnt2);

                        List<double[]> currSgt = new List<double[]>();

                        foreach (var seg in lineSeg)
                        {
                            if (seg.Key == idx1)
                            {
                                currSgt = seg.Value;
                            }
                        }
                        // List.Remove matches arrays by reference, so this finds the end point
                        // because the list holds the same array that temppnts holds. The end point
                        // is removed and then added back after the gap points to keep the order.
                        currSgt.Remove(index_2);
                        currSgt.Add(pnt1);
                        currSgt.Add(pnt2);
                        currSgt.Add(index_2);

                        // The same list object is removed and added back under the same key.
                        lineSeg.Remove(idx1);
                        lineSeg.Add(idx1, currSgt);
                    }
                    else
                    {
                        // A gap across segments cuts segment idx1 at p1 and starts segment idx2 at
                        // p2. Every segment strictly between them is dropped.
                        var index_1 = temppnts[idx1];
                        var index_2 = temppnts[idx1 + 1];

                        double[] dir1 = new double[3];
                        var dist1 = Vector.Distance(index_1, index_2);
                        Vector.FindUnitVector(index_1, index_2, dir1);
                        Vector.Normalize(ref dir1);

                        var index_3 = temppnts[idx2];
                        var index_4 = temppnts[idx2 + 1];

                        double[] dir2 = new double[3];
                        var dist2 = Vector.Distance(index_3, index_4);
                        Vector.FindUnitVector(index_3, index_4, dir2);
                        Vector.Normalize(ref dir2);

                        var pnt1 = new double[3];
                        var pnt2 = new double[3];

                        // p1 lies on segment idx1 at ratio[i], and p2 lies on segment idx2 at
                        // ratio[i+1].
                        Vector.FindEndPoint(index_1, dist1 * ratio[i], dir1, pnt1);
                        Vector.FindEndPoint(index_3, dist2 * ratio[i + 1], dir2, pnt2);

                        List<double[]> currSgt = new List<double[]>();

                        foreach (var seg in lineSeg)
                        {
                            if (seg.Key == idx1)
                            {
                                currSgt = seg.Value;
                            }
                        }
                        // Segment idx1 becomes [start, p1]. Its end point is matched by reference
                        // as above.
                        currSgt.Remove(index_2);
                        currSgt.Add(pnt1);

                        lineSeg.Remove(idx1);
                        lineSeg.Add(idx1, currSgt);

                        List<double[]> currSgt1 = new List<double[]>();

                        foreach (var seg in lineSeg)
                        {
                            if (seg.Key == idx2)
                            {
                                currSgt1 = seg.Value;
                            }
                        }
                        // The start point is removed, and the reverse, add, reverse steps put p2
                        // at the front, so [start, end] becomes [p2, end].
                        currSgt1.Remove(index_3);
                        currSgt1.Reverse();
                        currSgt1.Add(pnt2);
                        currSgt1.Reverse();

                        lineSeg.Remove(idx2);
                        lineSeg.Add(idx2, currSgt1);

                        // Example: idx1 = 0 and idx2 = 3 removes segments 1 and 2, so the gap
                        // spans them completely.
                        if ((idx2 - idx1) > 1)
                        {
                            for (int j = idx1 + 1; j < idx2; j++)
                            {
                                lineSeg.Remove(j);
                            }
                        }
                    }
                }

                List<double[]> segment = new List<double[]>();
                foreach (var item in lineSeg)
                {
                    segment = item.Value;

                    // Points are drawn in pairs. An odd last point has no partner and is not
                    // drawn.
                    for (int k = 0; k < segment.Count; k = k + 2)
                    {
                        if ((k + 1) < segment.Count)
                        {
                            GlUtility.DrawLine(segment[k], segment[k + 1]);
                        }
                    }
                }
            }
            else
            {
                // Line strip through the stub start (main leaders only), leader start, jogs and
                // terminator. Setting the colour between Begin and End is allowed in OpenGL.
                gl.Begin(gl._GL_LINE_STRIP);
                gl.Color4f(LeaderColor[0], LeaderColor[1], LeaderColor[2], LeaderColor[3]);
                for (int i = 0; i < newpoints.Count; i++)
                {
                    gl.Vertex3dv(newpoints[i]);
                }
                gl.End();
            }


            // The zone symbol is given the leader start and stub start. The terminator's direction
            // comes from newpoints[Count - 2], the last jog or else the leader start. newpoints
            // always holds at least the leader start and the terminator, so that index exists.
            DrawApplicationZonesymbol(Leader, bLeaderStartPnt, bLeaderStubStartPnt, LeaderColor);

            //Drawing The Termination Point e.g. arrow,dot

            PMIUtilities.DrawPMITermiantorStyle(Leader, newpoints[newpoints.Count - 2], bLeaderEndPnt, ParentPlane);
        }

        /// <summary>
        /// Get Start Point of PMI Leader.
        /// </summary>
        /// <param name="LeaderStubStartPnt">The Leader stubline start Point</param>
        /// <param name="StubLineLength">stub line length</param>
        /// <param name="LeaderEndPnt">The Leader End Point</param>
        /// <param name="LeaderPlacement">PMI LeaderPlacement</param>
        /// <returns>Returns Start Point of PMI Leader</returns>
        private double[] GetLeaderStartPoint(double[] LeaderStubStartPnt, double StubLineLength, double[] LeaderEndPnt, PMILeaderPlacement LeaderPlacement)
        {
            // Returns the stub's far end, which is where the leader line begins. It offsets the
            // stub start by StubLineLength along the note's HorizontalDir or VerticalDir, positive
            // or negative. The axis and sign come from the standard-behaviour flag, the platform
            // name, the frame type and the anchor number, in that order of priority. Example:
            // standard behaviour with anchor 2 and length 5 gives stub start + 5 * HorizontalDir.
            double[] HorizontalAxis = HorizontalDir;
            double[] VerticalAxis = VerticalDir;

            double[] dirNormal = Vector.Cross(HorizontalAxis, VerticalAxis);
            Vector.Normalize(ref dirNormal);

            // Platform name of the root file node, compared in lower case to pick the
            // platform-specific anchor table below.
            string Application = ((FileItemNode)Parent.RootNode).GetValue(UnifiedInterop.PROPERTY.PLATFORM);

            // A new zero array. Every branch below writes it through FindEndPoint.
            double[] StartPnt = new double[3];

            //anchor point number on which the leader will be attached
            int AnchorNuber = LeaderPlacement.FrameAnchorPointNumber;

            // The standard-behaviour table applies only to anchors 1 and 2. Any other anchor
            // number falls through to the platform and frame-type tables.
            PMIBOOLTYPE behaviourType = LeaderPlacement.StandardBehaviourStatus;

            //Applications following the standard behaviour
            if (((behaviourType == PMIBOOLTYPE.PMITRUE) || (behaviourType == PMIBOOLTYPE.YES)) && (AnchorNuber == 1 || AnchorNuber == 2))
            {
                //StubLine on left
                if (AnchorNuber == 1)
                {
                    // In standard behaviour, anchor 1 puts the stub to the left and anchor 2 to
                    // the right. Any other anchor number is placed as without standard behaviour.
                    Vector.FindEndPoint(LeaderStubStartPnt, -StubLineLength, HorizontalAxis, StartPnt);
                }
                else if (AnchorNuber == 2)//StubLine on right
                {
                    // The positive horizontal offset puts the stub to the right of its anchor.
                    Vector.FindEndPoint(LeaderStubStartPnt, StubLineLength, HorizontalAxis, StartPnt);
                }
            }
            else if (Application.ToLower() == "solid edge")
            {
                // For this platform, anchors 1 and 10 use the negative horizontal axis, 2 to 4 the
                // positive vertical, 5 to 7 the positive horizontal, and 8 and 9 the negative
                // vertical. Any other number falls back to the negative horizontal.
                if ((AnchorNuber == 1) || (AnchorNuber == 10))
                {
                    Vector.FindEndPoint(LeaderStubStartPnt, -StubLineLength, HorizontalAxis, StartPnt);
                }
                else if ((AnchorNuber == 2) || (AnchorNuber == 3) || (AnchorNuber == 4))
                {
                    Vector.FindEndPoint(LeaderStubStartPnt, StubLineLength, VerticalAxis, StartPnt);
                }
                else if ((AnchorNuber == 5) || (AnchorNuber == 6) || (AnchorNuber == 7))
                {
                    Vector.FindEndPoint(LeaderStubStartPnt, StubLineLength, HorizontalAxis, StartPnt);
                }
                else if ((AnchorNuber == 8) || (AnchorNuber == 9))
                {
                    Vector.FindEndPoint(LeaderStubStartPnt, -StubLineLength, VerticalAxis, StartPnt);
                }
                else
                {
                    Vector.FindEndPoint(LeaderStubStartPnt, -StubLineLength, HorizontalAxis, StartPnt);
                }
            }
            else //Other than standard behaviour applications which do not follow it e.g CATIA
            {
                // Without standard behaviour or the platform match, the anchor table is chosen by
                // the note's frame type stored in m_FrameType.
                switch (m_FrameType)
                {
                    case PMIFRAMETYPE.PMIFRAMETYPE_Box:
                    case PMIFRAMETYPE.CIRCLE:
                    case PMIFRAMETYPE.PMIFRAMETYPE_CircleAndHalfCircle:
                    case PMIFRAMETYPE.PMIFRAMETYPE_Cylinder:
                    case PMIFRAMETYPE.DIAMOND:
                    case PMIFRAMETYPE.ELLIPSE:
                    case PMIFRAMETYPE.PMIFRAMETYPE_HalfCircleAndCircle:
                    case PMIFRAMETYPE.PMIFRAMETYPE_Octagon:
                    case PMIFRAMETYPE.OBLONG:
                    case PMIFRAMETYPE.POLYGON:
                    case PMIFRAMETYPE.PMIFRAMETYPE_Star:
                    case PMIFRAMETYPE.PMIFRAMETYPE_Trapezoid:
                    {
                        // Anchors 1, 4 and 6 use the negative horizontal axis, 2 the positive
                        // vertical, 7 the negative vertical, and 3, 5 and 8 the positive
                        // horizontal. This is the same table as the default case.
                        if ((AnchorNuber == 1) || (AnchorNuber == 4) || (AnchorNuber == 6))
                        {
                            Vector.FindEndPoint(LeaderStubStartPnt, -StubLineLength, HorizontalAxis, StartPnt);
                        }
                        else if (AnchorNuber == 2)
                        {
                            Vector.FindEndPoint(LeaderStubStartPnt, StubLineLength, VerticalAxis, StartPnt);
                        }
                        else if (AnchorNuber == 7)
                        {
                            Vector.FindEndPoint(LeaderStubStartPnt, -StubLineLength, VerticalAxis, StartPnt);
                        }
                        else if (AnchorNuber == 3 || AnchorNuber == 5 || AnchorNuber == 8)
                        {
                            Vector.FindEndPoint(LeaderStubStartPnt, StubLineLength, HorizontalAxis, StartPnt);
                        }
                        else
                        {
                            Vector.FindEndPoint(LeaderStubStartPnt, -StubLineLength, HorizontalAxis, StartPnt);
                        }
                        break;
                    }
                    // This group also accepts anchor 0. Anchors 2, 4, 6 and 8 get diagonal stubs
                    // made from one horizontal and one vertical offset.
                    case PMIFRAMETYPE.PMIFRAMETYPE_Hole:
                    case PMIFRAMETYPE.NONE:
                    case PMIFRAMETYPE.PARALLELOGRAM:
                    case PMIFRAMETYPE.PMIFRAMETYPE_Pyramid:
                    case PMIFRAMETYPE.RECTANGLE:
                    case PMIFRAMETYPE.PMIFRAMETYPE_RoundedBox:
                    case PMIFRAMETYPE.PMIFRAMETYPE_RoundedParallelogram:
                    case PMIFRAMETYPE.PMIFRAMETYPE_RoundedRectangle:
                    case PMIFRAMETYPE.PMIFRAMETYPE_Slanted:
                    case PMIFRAMETYPE.PMIFRAMETYPE_SlantedCircle:
                    case PMIFRAMETYPE.PMIFRAMETYPE_SlantedCircleAndHalfCircle:
                    case PMIFRAMETYPE.PMIFRAMETYPE_TriangularHole:
                    {
                        if (AnchorNuber == 1 || AnchorNuber == 0)
                        {
                            Vector.FindEndPoint(LeaderStubStartPnt, -StubLineLength, HorizontalAxis, StartPnt);
                        }
                        else if (AnchorNuber == 2)
                        {
                            // At 45 degrees, sine and cosine are both about 0.7071, so each axis
                            // gets the same offset and the diagonal keeps length StubLineLength.
                            // Example: length 10 gives about 7.071 along each axis.
                            double deltY = StubLineLength * Math.Sin(45 * (Math.PI / 180));
                            double deltX = StubLineLength * Math.Cos(45 * (Math.PI / 180));

                            // Moves horizontally first and then moves the result vertically,
                            // writing both times into StartPnt.
                            Vector.FindEndPoint(LeaderStubStartPnt, -deltY, HorizontalAxis, StartPnt);
                            Vector.FindEndPoint(StartPnt, deltX, VerticalAxis, StartPnt);
                        }
                        else if (AnchorNuber == 8)
                        {
                            // Same diagonal as anchor 2, but with the vertical offset negated.
                            double deltY = StubLineLength * Math.Sin(45 * (Math.PI / 180));
                            double deltX = StubLineLength * Math.Cos(45 * (Math.PI / 180));

                            Vector.FindEndPoint(LeaderStubStartPnt, -deltY, HorizontalAxis, StartPnt);
                            Vector.FindEndPoint(StartPnt, -deltX, VerticalAxis, StartPnt);
                        }
                        else if (AnchorNuber == 5)
                        {
                            Vector.FindEndPoint(LeaderStubStartPnt, StubLineLength, HorizontalAxis, StartPnt);
                        }
                        else if (AnchorNuber == 4)
                        {
                            // Anchors 4 and 6 use a positive horizontal offset, with a positive or
                            // negative vertical offset respectively.
                            double deltY = StubLineLength * Math.Sin(45 * (Math.PI / 180));
                            double deltX = StubLineLength * Math.Cos(45 * (Math.PI / 180));

                            Vector.FindEndPoint(LeaderStubStartPnt, deltY, HorizontalAxis, StartPnt);
                            Vector.FindEndPoint(StartPnt, deltX, VerticalAxis, StartPnt);
                        }
                        else if (AnchorNuber == 6)
                        {
                            double deltY = StubLineLength * Math.Sin(45 * (Math.PI / 180));
                            double deltX = StubLineLength * Math.Cos(45 * (Math.PI / 180));

                            Vector.FindEndPoint(LeaderStubStartPnt, deltY, HorizontalAxis, StartPnt);
                            Vector.FindEndPoint(StartPnt, -deltX, VerticalAxis, StartPnt);
                        }
                        else if (AnchorNuber == 3)
                        {
                            Vector.FindEndPoint(LeaderStubStartPnt, StubLineLength, VerticalAxis, StartPnt);
                        }
                        else if (AnchorNuber == 7)
                        {
                            Vector.FindEndPoint(LeaderStubStartPnt, -StubLineLength, VerticalAxis, StartPnt);
                        }
                        else
                        {
                            Vector.FindEndPoint(LeaderStubStartPnt, -StubLineLength, HorizontalAxis, StartPnt);
                        }
                        break;
                    }
                    // Like the group above, but with only two diagonal anchors, 2 and 4, and
                    // anchor 6 taking the negative vertical axis.
                    case PMIFRAMETYPE.PENTAGON:
                    {
                        if (AnchorNuber == 1 || AnchorNuber == 0)
                        {
                            Vector.FindEndPoint(LeaderStubStartPnt, -StubLineLength, HorizontalAxis, StartPnt);
                        }
                        else if (AnchorNuber == 2)
                        {
                            double deltY = StubLineLength * Math.Sin(45 * (Math.PI / 180));
                            double deltX = StubLineLength * Math.Cos(45 * (Math.PI / 180));

                            Vector.FindEndPoint(LeaderStubStartPnt, -deltY, HorizontalAxis, StartPnt);
                            Vector.FindEndPoint(StartPnt, deltX, VerticalAxis, StartPnt);
                        }
                        else if (AnchorNuber == 5)
                        {
                            Vector.FindEndPoint(LeaderStubStartPnt, StubLineLength, HorizontalAxis, StartPnt);
                        }
                        else if (AnchorNuber == 4)
                        {
                            double deltY = StubLineLength * Math.Sin(45 * (Math.PI / 180));
                            double deltX = StubLineLength * Math.Cos(45 * (Math.PI / 180));

                            Vector.FindEndPoint(LeaderStubStartPnt, deltY, HorizontalAxis, StartPnt);
                            Vector.FindEndPoint(StartPnt, deltX, VerticalAxis, StartPnt);
                        }
                        else if (AnchorNuber == 3)
                        {
                            Vector.FindEndPoint(LeaderStubStartPnt, StubLineLength, VerticalAxis, StartPnt);
                        }
                        else if (AnchorNuber == 6)
                        {
                            Vector.FindEndPoint(LeaderStubStartPnt, -StubLineLength, VerticalAxis, StartPnt);
                        }
                        else
                        {
                            Vector.FindEndPoint(LeaderStubStartPnt, -StubLineLength, HorizontalAxis, StartPnt);
                        }
                        break;
                    }
                    // Anchors 1 to 3 use the negative horizontal axis, 4 the positive vertical, 8
                    // the negative vertical, and 5 to 7 the positive horizontal.
                    case PMIFRAMETYPE.PMIFRAMETYPE_Sphere:
                    {
                        //StubLine on left
                        if (AnchorNuber == 1 || AnchorNuber == 2 || AnchorNuber == 3)
                        {
                            Vector.FindEndPoint(LeaderStubStartPnt, -StubLineLength, HorizontalAxis, StartPnt);
                        }
                        //StubLine on bottom
                        else if (AnchorNuber == 4)
                        {
                            Vector.FindEndPoint(LeaderStubStartPnt, StubLineLength, VerticalAxis, StartPnt);
                        }
                        //StubLine on top
                        else if (AnchorNuber == 8)
                        {
                            Vector.FindEndPoint(LeaderStubStartPnt, -StubLineLength, VerticalAxis, StartPnt);
                        }
                        //StubLine on right
                        else if (AnchorNuber == 5 || AnchorNuber == 6 || AnchorNuber == 7)
                        {
                            Vector.FindEndPoint(LeaderStubStartPnt, StubLineLength, HorizontalAxis, StartPnt);
                        }
                        else
                        {
                            Vector.FindEndPoint(LeaderStubStartPnt, -StubLineLength, HorizontalAxis, StartPnt);
                        }
                        break;
                    }
                    // Anchors 1, 3 and 6 use the negative horizontal axis, 2, 5 and 8 the positive
                    // horizontal, 4 the positive vertical, and 7 the negative vertical.
                    case PMIFRAMETYPE.HEXAGON_VERTEX:
                    {
                        if (AnchorNuber == 1 || AnchorNuber == 3 || AnchorNuber == 6)
                        {
                            Vector.FindEndPoint(LeaderStubStartPnt, -StubLineLength, HorizontalAxis, StartPnt);
                        }
                        else if (AnchorNuber == 2 || AnchorNuber == 5 || AnchorNuber == 8)
                        {
                            Vector.FindEndPoint(LeaderStubStartPnt, StubLineLength, HorizontalAxis, StartPnt);
                        }
                        else if (AnchorNuber == 4)
                        {
                            Vector.FindEndPoint(LeaderStubStartPnt, StubLineLength, VerticalAxis, StartPnt);
                        }
                        else if (AnchorNuber == 7)
                        {
                            Vector.FindEndPoint(LeaderStubStartPnt, -StubLineLength, VerticalAxis, StartPnt);
                        }
                        else
                        {
                            Vector.FindEndPoint(LeaderStubStartPnt, -StubLineLength, HorizontalAxis, StartPnt);
                        }
                        break;
                    }
                    // Frame types not listed above use the same table as the box-like group.
                    default:
                    {
                        if (AnchorNuber == 1 || AnchorNuber == 4 || AnchorNuber == 6)
                        {
                            Vector.FindEndPoint(LeaderStubStartPnt, -StubLineLength, HorizontalAxis, StartPnt);
                        }
                        else if (AnchorNuber == 2)
                        {
                            Vector.FindEndPoint(LeaderStubStartPnt, StubLineLength, VerticalAxis, StartPnt);
                        }
                        else if (AnchorNuber == 7)
                        {
                            Vector.FindEndPoint(LeaderStubStartPnt, -StubLineLength, VerticalAxis, StartPnt);
                        }
                        else if (AnchorNuber == 3 || AnchorNuber == 5 || AnchorNuber == 8)
                        {
                            Vector.FindEndPoint(LeaderStubStartPnt, StubLineLength, HorizontalAxis, StartPnt);
                        }
                        else
                        {
                            Vector.FindEndPoint(LeaderStubStartPnt, -StubLineLength, HorizontalAxis, StartPnt);
                        }
                        break;
                    }
                }
            }
            // Any anchor number not matched by a table ends with the stub pointing in the negative
            // horizontal direction.
            return StartPnt;
        }

        /// <summary>
        /// Chooses the stored stub line whose anchor lies nearest the terminator point
        /// LeaderEndPnt. It leaves that anchor point in m_bStublineStartPnt for the caller and
        /// returns the leader start at the stub's far end.
        /// </summary>
        unsafe private double[] GetLeaderStartPoint(IPMILeaderLineSegments LeaderLineSegments, double[] LeaderEndPnt, UnifiedInterop.PMILeaderPlacement LeaderPlacement)
        {
            double[] bLeaderStartPnt = new double[3];

            PMIBOOLTYPE behaviourType = LeaderPlacement.StandardBehaviourStatus;

            // In standard behaviour, the loop walks every frame anchor and asks for a stub line by
            // the anchor's position. The selected index returned alongside is not used.
            if ((behaviourType == PMIBOOLTYPE.PMITRUE) || (behaviourType == PMIBOOLTYPE.YES))
            {
                double StubLineLength = 0;
                double dist = 0;

                for (int i = 0; i < FrameAnchorPointsList.Count; i++)
                {
                    int Selectedinx = 0;

                    // The stub length is read through a pointer to the local index, which is why
                    // this overload is unsafe.
                    double stublineLen = LeaderLineSegments.GetStubLineAt(i, &Selectedinx);

                    // double.MinValue means no stub length, so it is treated as 0.
                    if (stublineLen == double.MinValue)
                    {
                        stublineLen = 0;
                    }

                    double[] tapos = FrameAnchorPointsList[i];

                    double dist1 = Vector.Distance(tapos, LeaderEndPnt);

                    // The first anchor's length is negated, which sends its stub along the
                    // negative horizontal direction. A later, strictly closer anchor keeps the
                    // positive length.
                    if (i == 0)
                    {
                        dist = dist1;
                        m_bStublineStartPnt = tapos;
                        StubLineLength = -stublineLen;
                    }
                    if (dist1 < dist)
                    {
                        dist = dist1;
                        m_bStublineStartPnt = tapos;
                        StubLineLength = stublineLen;
                    }
                }
                // The standard-behaviour path offsets along HorizontalDir directly, without using
                // the four-argument overload's tables.
                Vector.FindEndPoint(m_bStublineStartPnt, StubLineLength, HorizontalDir, bLeaderStartPnt);
            }
            else
            {
                // Otherwise the loop walks the stored stub lines. Each one names a 1-based anchor
                // through Selectedinx.
                int stubLineCount = ((PMILeaderLineSegments)LeaderLineSegments).GetStubLinesCount();

                double StubLineLength = 0;
                double dist = 0;

                for (int i = 0; i < stubLineCount; i++)
                {
                    int Selectedinx = 0;
                    double stublineLen = LeaderLineSegments.GetStubLineAt(i, &Selectedinx);

                    if (stublineLen == double.MinValue)
                    {
                        stublineLen = 0;
                    }

                    // Selectedinx is 1-based, hence the minus one.
                    double[] tapos = FrameAnchorPointsList[Selectedinx - 1];

                    double dist1 = Vector.Distance(tapos, LeaderEndPnt);

                    if (i == 0)
                    {
                        dist = dist1;
                        m_bStublineStartPnt = tapos;
                        StubLineLength = stublineLen;
                        // The chosen anchor number is written into the placement so that the
                        // four-argument overload picks its stub direction from that anchor.
                        LeaderPlacement.FrameAnchorPointNumber = Selectedinx;
                    }
                    if (dist1 < dist)
                    {
                        dist = dist1;
                        m_bStublineStartPnt = tapos;
                        StubLineLength = stublineLen;
                        LeaderPlacement.FrameAnchorPointNumber = Selectedinx;
                    }
                }
                // Places the stub from the closest anchor, using the frame-type and platform
                // tables.
                bLeaderStartPnt = GetLeaderStartPoint(m_bStublineStartPnt, StubLineLength, LeaderEndPnt, LeaderPlacement);
            }

            return bLeaderStartPnt;
        }
        #endregion
    }
}
