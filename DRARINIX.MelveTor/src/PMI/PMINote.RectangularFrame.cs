/*
 * Builds a rectangular note frame in the note's plane, chooses where a leader attaches to it, and
 * draws it with OpenGL immediate-mode calls. The frame size comes from the text metrics, or from a
 * small fixed size for variable frames, and the plane axes are adjusted for orientation and
 * screen-flat display. Every corner, edge midpoint and text-line stub point is then derived from
 * one input location according to the anchor type. The leader start goes into m_bStublineStartPnt,
 * or candidate points are appended to FrameAnchorPointsList, and each corner also widens the PMI
 * bounding box.
 */
using System;
using DRARINIX.MathUtil;
using UnifiedInterop;
using DRARINIX.DisplayUtility;
using DRARINIX.OpenGL;
using static DRARINIX.DisplayUtility.GlUtility;

namespace DRARINIX.MelveTor.PMI
{
    public partial class PMINote : PMIEntityItemNode, IPMINote
    {
        #region 绘制小框
        /// <summary>
        /// TextGaps must hold at least two values: index 0 is the horizontal padding and index 1
        /// the vertical padding. ColorData must hold four floats, passed as RGBA to gl.Color4f.
        /// With the default UNKNOWN anchor type, the note's own anchor type is used instead.
        /// </summary>
        private void DrawRectangularFrame(double[] Location_in, double MaximumStringlength, double textsize, double[] TextGaps, float[] ColorData, IPMIFrameStyle FrameStyle, PMIANCHORTYPE AnchorType = PMIANCHORTYPE.UNKNOWN)
        {
            // location is the caller's array, not a copy. Each anchor case assigns it directly to
            // one of the frame points, so that point shares storage with Location_in.
            double[] location = Location_in;
            // The anchor element is read here but only used near the end, where it decides whether
            // the note text is drawn inside this frame.
            var anchoPosition = GetAnchorPosition();
            var anchorElement = anchoPosition.enumAnchorElement;
            if (AnchorType == PMIANCHORTYPE.UNKNOWN)
            {
                AnchorType = anchoPosition.enumAnchorType;
            }
            var _TextStyle = GetTextStyle();
            double lineSpace = _TextStyle.GetLineSpacing();
            // A line spacing of zero, or the Double.MinValue value, is replaced by 0.001 before it
            // goes into the fixed-size height formula.
            if (lineSpace == 0.0 || lineSpace == Double.MinValue)
            {
                lineSpace = 0.001;
            }
            PMIFRAME_DISPLAYTYPE displayType = FrameStyle.GetDisplayType();
            // Either YES or PMITRUE counts as true for this flag. The same two-value test is used
            // for every PMIBOOLTYPE check below.
            PMIBOOLTYPE VariableFlag = FrameStyle.IsVariableFrameSize();
            var Plane = GetPMIPlane();
            double[] _EX = Plane.xAxis;
            // The axes are normalized because Vector.FindEndPoint steps a distance along a
            // direction. With unit axes, width_W and height_H come out as true lengths in model
            // units.
            Vector.Normalize(ref _EX);
            double[] _EY = Plane.yAxis;
            Vector.Normalize(ref _EY);
            // Point meanings, from the BOTTOM_LEFT case: leftEDF is the bottom-left corner,
            // cornerTAB the top-left, cornerHAB the bottom-right, cornerHAB_t the top-right,
            // stubTAB the left-edge midpoint, temp the right-edge midpoint, stubTAB_t the top-edge
            // midpoint and rightEDF the bottom-edge midpoint. Any point a case does not compute
            // stays at the origin.
            double[] stubTAB = { 0, 0, 0 };
            double[] stubTAB_t = { 0, 0, 0 };
            double[] cornerTAB = { 0, 0, 0 };
            double[] cornerHAB = { 0, 0, 0 };
            double[] cornerHAB_t = { 0, 0, 0 };
            double[] temp = { 0, 0, 0 };
            double[] leftEDF = { 0, 0, 0 };
            double[] rightEDF = { 0, 0, 0 };
            // leftStubPnt and rightStubPnt lie on the left and right edges at the height of the
            // middle of the first text line.
            double[] leftStubPnt = { 0, 0, 0 };
            double[] rightStubPnt = { 0, 0, 0 };
            double controlLength = TextGaps[0];
            double controlHeight = TextGaps[1];
            double height_H = 0;
            double width_W = 0;
            // A variable-size frame ignores the text and gets a fixed 0.02 by 0.01 box.
            if (VariableFlag == PMIBOOLTYPE.YES || VariableFlag == PMIBOOLTYPE.PMITRUE)
            {
                height_H = 0.01;
                width_W = 0.02;
            }
            else
            {
                // The height holds every text line, the gaps between lines, and the vertical
                // padding above and below. For example, 2 lines of size 3.5 with line spacing 1
                // and padding 0.5 give 7 + 1 + 1 = 9. numberofTexts is a field read here, so it
                // must be set before this call.
                height_H = numberofTexts * textsize + (numberofTexts - 1) * lineSpace + controlHeight * 2;//length of  height
                // The width is the longest string plus horizontal padding on both sides. For
                // example, a 20-unit string with padding 1 gives a width of 22.
                width_W = MaximumStringlength + controlLength * 2;//length of  length
            }
            double orientAngle = GetOrientationAngle();
            // A non-zero orientation replaces both plane axes with the directions that
            // ComputeTextHorizantalAndVerticalDirection writes into the two arrays. The frame
            // width is passed so the method can account for the anchor side.
            if (orientAngle != 0)
            {
                double[] horizontal = new double[3];
                double[] vertical = new double[3];
                this.ComputeTextHorizantalAndVerticalDirection(AnchorType, location, width_W, orientAngle, ref vertical, ref horizontal);
                _EX = vertical;
                _EY = horizontal;
            }
            // This runs after the orientation step and receives the current axes by ref. When the
            // note is flat to screen, the directions it produces take over from the
            // orientation-adjusted ones.
            if ((IsFlatToScreen() == PMIBOOLTYPE.YES || IsFlatToScreen() == PMIBOOLTYPE.PMITRUE))
            {
                PMIUtilities.GetParallelToScreenDirections(location, ref _EX, ref _EY);
            }
            // These fields keep the frame axes. The text-rotation step further down changes only
            // the local _EX and _EY, not these stored values.
            HorizontalDir = _EX;
            VerticalDir = _EY;
            // Each case starts from the point the anchor type names and walks to every other point
            // along ±_EX and ±_EY. The case only changes which point equals location.
            switch (AnchorType)
            {
                // location is the bottom-left corner. Top-left is reached by going up H, and the
                // right-side points by going across W.
                case PMIANCHORTYPE.BOTTOM_LEFT:
                    leftEDF = location;
                    Vector.FindEndPoint(leftEDF, height_H, _EY, cornerTAB);
                    Vector.FindEndPoint(leftEDF, width_W, _EX, cornerHAB);
                    Vector.FindEndPoint(cornerTAB, width_W, _EX, cornerHAB_t);
                    Vector.FindEndPoint(leftEDF, height_H * 0.5, _EY, stubTAB);
                    Vector.FindEndPoint(leftEDF, width_W * 0.5, _EX, rightEDF);
                    Vector.FindEndPoint(stubTAB, width_W, _EX, temp);
                    Vector.FindEndPoint(cornerTAB, width_W * 0.5, _EX, stubTAB_t);
                    break;
                case PMIANCHORTYPE.MIDDLE_LEFT:
                    stubTAB = location;
                    Vector.FindEndPoint(stubTAB, -(height_H * 0.5), _EY, leftEDF);
                    Vector.FindEndPoint(leftEDF, height_H, _EY, cornerTAB);
                    Vector.FindEndPoint(leftEDF, width_W, _EX, cornerHAB);
                    Vector.FindEndPoint(cornerTAB, width_W, _EX, cornerHAB_t);
                    Vector.FindEndPoint(leftEDF, width_W * 0.5, _EX, rightEDF);
                    Vector.FindEndPoint(stubTAB, width_W, _EX, temp);
                    Vector.FindEndPoint(cornerTAB, width_W * 0.5, _EX, stubTAB_t);
                    break;
                // UNKNOWN can still reach this switch if the note's own anchor type is also
                // UNKNOWN. It is then treated as a top-left anchor, so location becomes the
                // top-left corner and the bottom-left corner is found by going down H.
                case PMIANCHORTYPE.UNKNOWN:
                case PMIANCHORTYPE.TOP_LEFT:
                    cornerTAB = location;
                    Vector.FindEndPoint(cornerTAB, -height_H, _EY, leftEDF);
                    Vector.FindEndPoint(leftEDF, width_W, _EX, cornerHAB);
                    Vector.FindEndPoint(cornerTAB, width_W, _EX, cornerHAB_t);
                    Vector.FindEndPoint(leftEDF, height_H * 0.5, _EY, stubTAB);
                    Vector.FindEndPoint(leftEDF, width_W * 0.5, _EX, rightEDF);
                    Vector.FindEndPoint(stubTAB, width_W, _EX, temp);
                    Vector.FindEndPoint(cornerTAB, width_W * 0.5, _EX, stubTAB_t);
                    break;
                // location is the left stub point. Going up by the padding plus half a text size
                // reaches the top-left corner. For example, with padding 0.5 and text size 3.5,
                // the corner is 2.25 above location.
                case PMIANCHORTYPE.MIDDLE_OF_FIRST_LINE_LEFT:
                    leftStubPnt = location;
                    Vector.FindEndPoint(leftStubPnt, controlHeight + textsize * 0.5, _EY, cornerTAB);
                    Vector.FindEndPoint(cornerTAB, -height_H, _EY, leftEDF);
                    Vector.FindEndPoint(leftEDF, width_W, _EX, cornerHAB);
                    Vector.FindEndPoint(cornerTAB, width_W, _EX, cornerHAB_t);
                    Vector.FindEndPoint(leftEDF, height_H * 0.5, _EY, stubTAB);
                    Vector.FindEndPoint(leftEDF, width_W * 0.5, _EX, rightEDF);
                    Vector.FindEndPoint(stubTAB, width_W, _EX, temp);
                    Vector.FindEndPoint(cornerTAB, width_W * 0.5, _EX, stubTAB_t);
                    break;
                // Right-anchored cases start at a right-side point and step back by -W along _EX
                // to reach the left corners.
                case PMIANCHORTYPE.TOP_RIGHT:
                    cornerHAB_t = location;
                    Vector.FindEndPoint(cornerHAB_t, -height_H, _EY, cornerHAB);
                    Vector.FindEndPoint(cornerHAB_t, -width_W, _EX, cornerTAB);
                    Vector.FindEndPoint(cornerHAB, -width_W, _EX, leftEDF);
                    Vector.FindEndPoint(leftEDF, height_H * 0.5, _EY, stubTAB);
                    Vector.FindEndPoint(leftEDF, width_W * 0.5, _EX, rightEDF);
                    Vector.FindEndPoint(stubTAB, width_W, _EX, temp);
                    Vector.FindEndPoint(cornerTAB, width_W * 0.5, _EX, stubTAB_t);
                    break;
                // The same offset as the first-line-left case, applied on the right edge, reaches
                // the top-right corner.
                case PMIANCHORTYPE.MIDDLE_OF_SPECIFIED_LINE_RIGHT:
                    rightStubPnt = location;
                    Vector.FindEndPoint(rightStubPnt, controlHeight + textsize * 0.5, _EY, cornerHAB_t);
                    Vector.FindEndPoint(cornerHAB_t, -height_H, _EY, cornerHAB);
                    Vector.FindEndPoint(cornerHAB_t, -width_W, _EX, cornerTAB);
                    Vector.FindEndPoint(cornerHAB, -width_W, _EX, leftEDF);
                    Vector.FindEndPoint(leftEDF, height_H * 0.5, _EY, stubTAB);
                    Vector.FindEndPoint(leftEDF, width_W * 0.5, _EX, rightEDF);
                    Vector.FindEndPoint(stubTAB, width_W, _EX, temp);
                    Vector.FindEndPoint(cornerTAB, width_W * 0.5, _EX, stubTAB_t);
                    break;
                // location is the right-edge midpoint and is used directly as temp. Both right
                // corners are half a height away from it.
                case PMIANCHORTYPE.MIDDLE_RIGHT:
                    temp = location;
                    Vector.FindEndPoint(temp, -(height_H * 0.5), _EY, cornerHAB);
                    Vector.FindEndPoint(temp, height_H * 0.5, _EY, cornerHAB_t);
                    Vector.FindEndPoint(cornerHAB_t, -width_W, _EX, cornerTAB);
                    Vector.FindEndPoint(cornerHAB, -width_W, _EX, leftEDF);
                    Vector.FindEndPoint(leftEDF, height_H * 0.5, _EY, stubTAB);
                    Vector.FindEndPoint(leftEDF, width_W * 0.5, _EX, rightEDF);
                    Vector.FindEndPoint(cornerTAB, width_W * 0.5, _EX, stubTAB_t);
                    break;
                // location is the bottom-right corner. Every other point comes from it and from
                // bottom-left, found by going back W.
                case PMIANCHORTYPE.BOTTOM_RIGHT:
                    cornerHAB = location;
                    Vector.FindEndPoint(cornerHAB, -width_W, _EX, leftEDF);
                    Vector.FindEndPoint(cornerHAB, height_H, _EY, cornerHAB_t);
                    Vector.FindEndPoint(leftEDF, height_H, _EY, cornerTAB);
                    Vector.FindEndPoint(leftEDF, height_H * 0.5, _EY, stubTAB);
                    Vector.FindEndPoint(leftEDF, width_W * 0.5, _EX, rightEDF);
                    Vector.FindEndPoint(stubTAB, width_W, _EX, temp);
                    Vector.FindEndPoint(cornerTAB, width_W * 0.5, _EX, stubTAB_t);
                    break;
                // location is the top-edge midpoint. The two top corners are half a width to
                // either side of it.
                case PMIANCHORTYPE.TOP_CENTER:
                    stubTAB_t = location;
                    Vector.FindEndPoint(stubTAB_t, -(width_W * 0.5), _EX, cornerTAB);
                    Vector.FindEndPoint(stubTAB_t, width_W * 0.5, _EX, cornerHAB_t);
                    Vector.FindEndPoint(cornerTAB, -height_H, _EY, leftEDF);
                    Vector.FindEndPoint(leftEDF, width_W, _EX, cornerHAB);
                    Vector.FindEndPoint(leftEDF, height_H * 0.5, _EY, stubTAB);
                    Vector.FindEndPoint(leftEDF, width_W * 0.5, _EX, rightEDF);
                    Vector.FindEndPoint(stubTAB, width_W, _EX, temp);
                    break;
                // center is the same array as location. Writing the half-height shift into center
                // therefore moves the caller's array to the bottom-edge midpoint. Every point
                // below, and the later use of location, works from that moved point.
                case PMIANCHORTYPE.MIDDLE_CENTER:
                    double[] center = location;
                    Vector.FindEndPoint(center, -(height_H * 0.5), _EY, center);
                    Vector.FindEndPoint(center, -(width_W * 0.5), _EX, leftEDF);
                    Vector.FindEndPoint(leftEDF, height_H, _EY, cornerTAB);
                    Vector.FindEndPoint(leftEDF, width_W, _EX, cornerHAB);
                    Vector.FindEndPoint(cornerTAB, width_W, _EX, cornerHAB_t);
                    Vector.FindEndPoint(leftEDF, height_H * 0.5, _EY, stubTAB);
                    Vector.FindEndPoint(leftEDF, width_W * 0.5, _EX, rightEDF);
                    Vector.FindEndPoint(stubTAB, width_W, _EX, temp);
                    Vector.FindEndPoint(cornerTAB, width_W * 0.5, _EX, stubTAB_t);
                    break;
                // location is the bottom-edge midpoint, so the bottom-left corner is half a width
                // to its left.
                case PMIANCHORTYPE.BOTTOM_CENTER:
                    rightEDF = location;
                    Vector.FindEndPoint(rightEDF, -(width_W * 0.5), _EX, leftEDF);
                    Vector.FindEndPoint(leftEDF, height_H, _EY, cornerTAB);
                    Vector.FindEndPoint(leftEDF, width_W, _EX, cornerHAB);
                    Vector.FindEndPoint(cornerTAB, width_W, _EX, cornerHAB_t);
                    Vector.FindEndPoint(leftEDF, height_H * 0.5, _EY, stubTAB);
                    Vector.FindEndPoint(stubTAB, width_W, _EX, temp);
                    Vector.FindEndPoint(cornerTAB, width_W * 0.5, _EX, stubTAB_t);
                    break;
                // Any other anchor type computes no points, so every frame point stays at the
                // origin.
                default:
                    break;

            }
            // The stub points are derived afterwards from the top corners, except when the anchor
            // itself supplied one of them. They sit below the top edge by the padding plus half a
            // text size.
            if (AnchorType != PMIANCHORTYPE.MIDDLE_OF_FIRST_LINE_LEFT)
            {
                Vector.FindEndPoint(cornerTAB, -(controlHeight + textsize * 0.5), _EY, leftStubPnt);
            }
            if (AnchorType != PMIANCHORTYPE.MIDDLE_OF_SPECIFIED_LINE_RIGHT)
            {
                Vector.FindEndPoint(cornerHAB_t, -(controlHeight + textsize * 0.5), _EY, rightStubPnt);
            }
            // Do this only if the leader placement is attached to the border of the frame
            PMILEADER_ATTACHPOSITION attachPosition = LeaderPlacement.enumAttachPosition;
            PMIBOOLTYPE standardBehaviourFlag = LeaderPlacement.StandardBehaviourStatus;
            // The source platform name, lower-cased, decides how anchor point numbers map to frame
            // points. The literal compared below uses its own numbering, and every other value
            // uses the default numbering.
            var SourceProgramName = (Parent.RootNode as FileItemNode).GetValue(PROPERTY.PLATFORM);
            // With a specified anchor point, the number in LeaderPlacement selects the point.
            // Otherwise the attach position selects it and writes the matching number back.
            if (attachPosition == PMILEADER_ATTACHPOSITION.SPECIFIED_ANCHOR_POINT)
            {
                switch (LeaderPlacement.FrameAnchorPointNumber)
                {
                    // Default numbering runs clockwise from top-left: 1 top-left, 2 top-middle, 3
                    // top-right, 4 right-middle, 5 right... wait: 4 left-middle, 5 right-middle, 6
                    // bottom-left, 7 bottom-middle, 8 bottom-right. Standard behaviour changes 1
                    // to bottom-left and 2 to bottom-right. The compared platform instead uses 1
                    // for the left stub, 2 to 4 for the top row, 5 for the right stub, 6 for
                    // right-middle, 7 for bottom-right and 8 for bottom-middle.
                    case 1:
                        if (SourceProgramName.ToLower() != "solid edge")
                        {
                            if (standardBehaviourFlag == PMIBOOLTYPE.YES || standardBehaviourFlag == PMIBOOLTYPE.PMITRUE)
                            {
                                m_bStublineStartPnt = leftEDF;
                            }
                            else
                            {
                                m_bStublineStartPnt = cornerTAB;
                            }
                        }
                        else
                        {
                            m_bStublineStartPnt = leftStubPnt;
                        }
                        break;
                    case 2:
                        if (SourceProgramName.ToLower() != "solid edge")
                        {
                            if (standardBehaviourFlag == PMIBOOLTYPE.YES || standardBehaviourFlag == PMIBOOLTYPE.PMITRUE)
                            {
                                m_bStublineStartPnt = cornerHAB;
                            }
                            else
                            {
                                m_bStublineStartPnt = stubTAB_t;
                            }
                        }
                        else
                        {
                            m_bStublineStartPnt = cornerTAB;
                        }
                        break;
                    case 3:
                        if (SourceProgramName.ToLower() != "solid edge")
                        {
                            m_bStublineStartPnt = cornerHAB_t;
                        }
                        else
                        {
                            m_bStublineStartPnt = stubTAB_t;
                        }
                        break;
                    case 4:
                        if (SourceProgramName.ToLower() != "solid edge")
                        {
                            m_bStublineStartPnt = stubTAB;
                        }
                        else
                        {
                            m_bStublineStartPnt = cornerHAB_t;
                        }
                        break;
                    case 5:
                        if (SourceProgramName.ToLower() != "solid edge")
                        {
                            m_bStublineStartPnt = temp;
                        }
                        else
                        {
                            m_bStublineStartPnt = rightStubPnt;
                        }
                        break;
                    case 6:
                        if (SourceProgramName.ToLower() != "solid edge")
                        {
                            m_bStublineStartPnt = leftEDF;
                        }
                        else
                        {
                            m_bStublineStartPnt = temp;
                        }
                        break;
                    case 7:
                        if (SourceProgramName.ToLower() != "solid edge")
                        {
                            m_bStublineStartPnt = rightEDF;
                        }
                        else
                        {
                            m_bStublineStartPnt = cornerHAB;
                        }
                        break;
                    case 8:
                        if (SourceProgramName.ToLower() != "solid edge")
                        {
                            m_bStublineStartPnt = cornerHAB;
                        }
                        else
                        {
                            m_bStublineStartPnt = rightEDF;
                        }
                        break;
                    // Numbers 9 and 10 use the same point on every platform: bottom-left and
                    // left-middle.
                    case 9:
                        m_bStublineStartPnt = leftEDF;
                        break;
                    case 10:
                        m_bStublineStartPnt = stubTAB;
                        break;
                    // Number 0 picks no single point. It appends candidates instead: the two
                    // bottom corners under standard behaviour, otherwise all eight corners and
                    // edge midpoints. This method only appends and never clears the list.
                    case 0:
                        if (standardBehaviourFlag == PMIBOOLTYPE.YES || standardBehaviourFlag == PMIBOOLTYPE.PMITRUE)
                        {
                            FrameAnchorPointsList.Add(leftEDF);
                            FrameAnchorPointsList.Add(cornerHAB);
                        }
                        else
                        {
                            FrameAnchorPointsList.Add(cornerTAB);
                            FrameAnchorPointsList.Add(stubTAB_t);
                            FrameAnchorPointsList.Add(cornerHAB_t);
                            FrameAnchorPointsList.Add(stubTAB);
                            FrameAnchorPointsList.Add(temp);
                            FrameAnchorPointsList.Add(leftEDF);
                            FrameAnchorPointsList.Add(rightEDF);
                            FrameAnchorPointsList.Add(cornerHAB);
                        }
                        break;
                    // An unlisted number falls back to the bottom-left corner.
                    default:
                        m_bStublineStartPnt = leftEDF;
                        break;
                }
            }
            else
            {
                // Each named position sets the start point and writes back the number that the
                // specified-anchor switch above maps to the same point, under the current
                // platform's numbering.
                switch (attachPosition)
                {
                    case PMILEADER_ATTACHPOSITION.TOP_LEFT:
                        m_bStublineStartPnt = cornerTAB;
                        if (SourceProgramName.ToLower() != "solid edge")
                        {
                            LeaderPlacement.FrameAnchorPointNumber = 1;
                        }
                        else
                        {
                            LeaderPlacement.FrameAnchorPointNumber = 2;
                        }
                        break;
                    case PMILEADER_ATTACHPOSITION.TOP_CENTER:
                        m_bStublineStartPnt = stubTAB_t;
                        if (SourceProgramName.ToLower() != "solid edge")
                        {
                            LeaderPlacement.FrameAnchorPointNumber = 2;
                        }
                        else
                        {
                            LeaderPlacement.FrameAnchorPointNumber = 3;
                        }
                        break;
                    case PMILEADER_ATTACHPOSITION.TOP_RIGHT:
                        m_bStublineStartPnt = cornerHAB_t;
                        if (SourceProgramName.ToLower() != "solid edge")
                        {
                            LeaderPlacement.FrameAnchorPointNumber = 3;
                        }
                        else
                        {
                            LeaderPlacement.FrameAnchorPointNumber = 4;
                        }
                        break;
                    // The two stub positions write back 1 and 5 on every platform. Under the
                    // default numbering those numbers select top-left and right-middle when read
                    // back.
                    case PMILEADER_ATTACHPOSITION.MIDDLE_OF_TOP_LINE_LEFT:
                        m_bStublineStartPnt = leftStubPnt;
                        LeaderPlacement.FrameAnchorPointNumber = 1;
                        break;
                    case PMILEADER_ATTACHPOSITION.MIDDLE_LEFT:
                        m_bStublineStartPnt = stubTAB;
                        if (SourceProgramName.ToLower() != "solid edge")
                        {
                            LeaderPlacement.FrameAnchorPointNumber = 4;
                        }
                        else
                        {
                            LeaderPlacement.FrameAnchorPointNumber = 10;
                        }
                        break;
                    case PMILEADER_ATTACHPOSITION.MIDDLE_OF_TOP_LINE_RIGHT:
                        m_bStublineStartPnt = rightStubPnt;
                        LeaderPlacement.FrameAnchorPointNumber = 5;
                        break;
                    case PMILEADER_ATTACHPOSITION.MIDDLE_RIGHT:
                        m_bStublineStartPnt = temp;
                        if (SourceProgramName.ToLower() != "solid edge")
                        {
                            LeaderPlacement.FrameAnchorPointNumber = 5;
                        }
                        else
                        {
                            LeaderPlacement.FrameAnchorPointNumber = 6;
                        }
                        break;
                    case PMILEADER_ATTACHPOSITION.BOTTOM_LEFT:
                        m_bStublineStartPnt = leftEDF;
                        if (SourceProgramName.ToLower() != "solid edge")
                        {
                            LeaderPlacement.FrameAnchorPointNumber = 6;
                        }
                        else
                        {
                            LeaderPlacement.FrameAnchorPointNumber = 9;
                        }
                        break;
                    case PMILEADER_ATTACHPOSITION.BOTTOM_CENTER:
                        m_bStublineStartPnt = rightEDF;
                        if (SourceProgramName.ToLower() != "solid edge")
                        {
                            LeaderPlacement.FrameAnchorPointNumber = 7;
                        }
                        else
                        {
                            LeaderPlacement.FrameAnchorPointNumber = 8;
                        }
                        break;
                    case PMILEADER_ATTACHPOSITION.BOTTOM_RIGHT:
                        m_bStublineStartPnt = cornerHAB;
                        if (SourceProgramName.ToLower() != "solid edge")
                        {
                            LeaderPlacement.FrameAnchorPointNumber = 8;
                        }
                        else
                        {
                            LeaderPlacement.FrameAnchorPointNumber = 7;
                        }
                        break;
                    // Closest-type positions only append candidate points and leave
                    // m_bStublineStartPnt unchanged. The candidate sets match those for number 0,
                    // and then the bottom, middle and top rows.
                    case PMILEADER_ATTACHPOSITION.CLOSEST:
                        if (standardBehaviourFlag == PMIBOOLTYPE.YES || standardBehaviourFlag == PMIBOOLTYPE.PMITRUE)
                        {
                            FrameAnchorPointsList.Add(leftEDF);
                            FrameAnchorPointsList.Add(cornerHAB);
                        }
                        else
                        {
                            FrameAnchorPointsList.Add(cornerTAB);
                            FrameAnchorPointsList.Add(stubTAB_t);
                            FrameAnchorPointsList.Add(cornerHAB_t);
                            FrameAnchorPointsList.Add(stubTAB);
                            FrameAnchorPointsList.Add(temp);
                            FrameAnchorPointsList.Add(leftEDF);
                            FrameAnchorPointsList.Add(rightEDF);
                            FrameAnchorPointsList.Add(cornerHAB);
                        }
                        break;
                    case PMILEADER_ATTACHPOSITION.BELOW_BOTTOM_LINE_CLOSEST_SIDE:
                    case PMILEADER_ATTACHPOSITION.BOTTOM_CLOSEST_SIDE:
                        FrameAnchorPointsList.Add(leftEDF);
                        FrameAnchorPointsList.Add(rightEDF);
                        FrameAnchorPointsList.Add(cornerHAB);
                        break;
                    case PMILEADER_ATTACHPOSITION.MIDDLE_CLOSEST_SIDE:
                        FrameAnchorPointsList.Add(stubTAB);
                        FrameAnchorPointsList.Add(temp);
                        break;
                    case PMILEADER_ATTACHPOSITION.TOP_CLOSEST_SIDE:
                        FrameAnchorPointsList.Add(cornerTAB);
                        FrameAnchorPointsList.Add(stubTAB_t);
                        FrameAnchorPointsList.Add(cornerHAB_t);
                        break;
                    // Unlisted positions use the left-edge midpoint. The number written back is 4
                    // for the default platform and 1 for the compared one.
                    default:
                        m_bStublineStartPnt = stubTAB;
                        if (SourceProgramName.ToLower() != "solid edge")
                        {
                            LeaderPlacement.FrameAnchorPointNumber = 4;
                        }
                        else
                        {
                            LeaderPlacement.FrameAnchorPointNumber = 1;
                        }
                        break;
                }
            }

            // Do this only if the text is drawn around the frame
            if (anchorElement != PMIANCHORELEMENT.TEXT)
            {
                if (displayType == PMIFRAME_DISPLAYTYPE.FRAME_AND_CONTENT || displayType == PMIFRAME_DISPLAYTYPE.CONTENT_ONLY)
                {
                    double dbangleLettering = _TextStyle.GetLetteringAngle();
                    double rotationAngle = orientAngle + dbangleLettering;
                    // Lettering angle and orientation are added together, and the axes are
                    // recomputed from the maximum string length rather than the frame width. Only
                    // the text uses these new axes.
                    if (rotationAngle != 0)
                    {
                        double[] horizontal = new double[3];
                        double[] vertical = new double[3];
                        this.ComputeTextHorizantalAndVerticalDirection(AnchorType, location, MaximumStringlength, rotationAngle, ref horizontal, ref vertical);
                        _EX = horizontal;
                        _EY = vertical;
                    }
                    double[] txtLoc = new double[3];
                    // The text origin is inset from the top-left corner by the horizontal padding
                    // and dropped by one text size plus the vertical padding. For example, padding
                    // 1 and 0.5 with text size 3.5 gives 1 across and 4 down.
                    Vector.FindEndPoint(cornerTAB, controlLength, _EX, txtLoc);
                    Vector.FindEndPoint(txtLoc, -(textsize + controlHeight), _EY, txtLoc);
                    UpdatePMIBoundingBox(txtLoc[0], txtLoc[1], txtLoc[2]);
                    DrawText(txtLoc, _EX, _EY);
                }
            }
            // All four corners widen the bounding box, even when the display type hides the frame.
            UpdatePMIBoundingBox(leftEDF[0], leftEDF[1], leftEDF[2]);
            UpdatePMIBoundingBox(cornerHAB[0], cornerHAB[1], cornerHAB[2]);
            UpdatePMIBoundingBox(cornerHAB_t[0], cornerHAB_t[1], cornerHAB_t[2]);
            UpdatePMIBoundingBox(cornerTAB[0], cornerTAB[1], cornerTAB[2]);
            // A scored rectangle gets a line between the left and right edge midpoints. This line
            // is drawn for every display type.
            if (m_FrameType == PMIFRAMETYPE.RECTANGLE_SCORED)
            {
                DrawLine(stubTAB, temp);
            }
            // The outline is drawn as a closed loop: bottom-left, bottom-right, top-right,
            // top-left.
            if (displayType == PMIFRAME_DISPLAYTYPE.FRAME_ONLY || displayType == PMIFRAME_DISPLAYTYPE.FRAME_AND_CONTENT)
            {
                gl.Begin(gl.LINE_LOOP);
                // The colour is set inside Begin/End, which legacy OpenGL allows, so it applies to
                // every vertex in the loop.
                gl.Color4f(ColorData[0], ColorData[1], ColorData[2], ColorData[3]);
                gl.Vertex3dv(leftEDF);
                gl.Vertex3dv(cornerHAB);
                gl.Vertex3dv(cornerHAB_t);
                gl.Vertex3dv(cornerTAB);
                gl.End();
            }
        }
        #endregion
    }
}
