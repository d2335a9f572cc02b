/*
 * Both methods lay out and draw a note's frame in the note's plane. Each one sizes the frame from
 * the text extents, or uses a fixed size when the frame is variable, and resolves right and up
 * directions from the plane axes, the orientation angle and screen-flat mode. It then places the
 * corners around Location_in according to the anchor type and picks the leader attachment: either
 * one point stored in m_bStublineStartPnt or candidates appended to FrameAnchorPointsList, with
 * the number sometimes written back into LeaderPlacement. Text is drawn near the upper-left corner
 * when the display type shows content, key points go to UpdatePMIBoundingBox, and the outline is
 * emitted as one OpenGL line loop. DrawFlagLeftFrame outlines a rectangle with a pointed left end,
 * while DrawFlagThreeSidedLeftFrame builds a square around the text but outlines only a triangle.
 */
using System;

using DRARINIX;
using DRARINIX.OpenGL;
using DRARINIX.MathUtil;
using UnifiedInterop;
using DRARINIX.DisplayUtility;
using DRARINIX.EnSuiteUIUtility;


namespace DRARINIX.MelveTor.PMI
{
    public partial class PMINote : PMIEntityItemNode, UnifiedInterop.IPMINote, ITreeNodeInterface, ITreeNodeGLInterface, IDisplayTreeNode
    {
        /// <summary>
        /// Draws the Note frame with a left flag.
        /// </summary>
        private void DrawFlagLeftFrame(double[] Location_in, double MaximumStringlength, double textsize, double[] TextGaps, float[] ColorData, UnifiedInterop.IPMIFrameStyle FrameStyle, UnifiedInterop.PMIANCHORTYPE AnchorType = PMIANCHORTYPE.UNKNOWN)
        {
            // dBaseLocation is the frame's anchor point; what it marks (a corner, an edge midpoint
            // or the center) depends on AnchorType in the switch below.
            double[] dBaseLocation = Location_in;
            UnifiedInterop.PMIAnchorPosition pmiPos= this.GetAnchorPosition(); 
            UnifiedInterop.PMIANCHORELEMENT Element = pmiPos.enumAnchorElement;
            // An explicit AnchorType argument wins; only the UNKNOWN default falls back to the
            // type stored in the note's anchor position, and if that is UNKNOWN too the switch
            // lays the frame out as top-left anchored.
            if (AnchorType == UnifiedInterop.PMIANCHORTYPE.UNKNOWN)
            {
                AnchorType = pmiPos.enumAnchorType;
            }
            PMIPlane AttachPlane = this.GetPMIPlane();
            // The plane's unit x and y axes are the starting right and up directions; the
            // orientation angle and screen-flat mode may replace them below.
            double[] bRightVec = AttachPlane.xAxis; Vector.Normalize(ref bRightVec);
            double[] bUpVec = AttachPlane.yAxis; Vector.Normalize(ref bUpVec);
            double[] dLeftBase = new double[3];
            double[] dRightBase = new double[3];
            double[] dUpperLeft = new double[3];
            double[] dUpperRight = new double[3];
            double[] dCenterLeft = new double[3];
            double[] dUpperCenter = new double[3];
            double[] dCenterRight = new double[3];
            double[] dLowerCenter = new double[3];
            double[] bStubEnd = new double[3];
            UnifiedInterop.IPMITextStyle TextStyle = this.GetTextStyle();
            double dLineSpacing = TextStyle.GetLineSpacing();
            // A zero or double.MinValue spacing becomes 0.001 before it enters the height sum;
            // with double.MinValue and two or more lines the height would otherwise be hugely
            // negative.
            if (dLineSpacing == 0.0 || dLineSpacing == double.MinValue)
            {
                dLineSpacing = 0.001;
            }
            // TextGaps[0] pads the text horizontally and also sets how far the flag tip sticks
            // out; TextGaps[1] pads above and below the text block.
            double dLeftTextGap = TextGaps[0];
            double dMiddleTextGap = TextGaps[1];
            double dBoardHeight = 0.0;
            double dBoardWidth = 0.0;
            UnifiedInterop.PMIFRAME_DISPLAYTYPE FrameDisplayType = FrameStyle.GetDisplayType();
            UnifiedInterop.PMIBOOLTYPE VariableFrameSize = FrameStyle.IsVariableFrameSize();
            // A variable-size frame takes a fixed 0.02 by 0.01 box and ignores the text extents
            // entirely.
            if ((VariableFrameSize == UnifiedInterop.PMIBOOLTYPE.PMITRUE) || (VariableFrameSize == UnifiedInterop.PMIBOOLTYPE.YES))
            {
                dBoardWidth = 0.02;
                dBoardHeight = 0.01;
            }
            else
            {
                // Height covers all lines, the spacing between them and one middle gap above and
                // below. Example: numberofTexts 2, textsize 3, spacing 1, middle gap 0.5 gives 2*3
                // + 1*1 + 2*0.5 = 8; with MaximumStringlength 20 and left gap 1 the width is 21.
                dBoardHeight = (numberofTexts * textsize) + ((numberofTexts - 1) * dLineSpacing) + (dMiddleTextGap * 2.0);
                dBoardWidth = MaximumStringlength + dLeftTextGap;
            }
            
            double TextAngle = this.GetOrientationAngle();
            // A nonzero orientation angle replaces both directions with those computed for the
            // rotated text; the value returned in VerticalSideInText becomes the right direction
            // and ParallelSideInText the up direction.
            if (TextAngle != 0)
            {
                Double[] ParallelSideInText = new double[3];
                Double[] VerticalSideInText = new double[3];
                this.ComputeTextHorizantalAndVerticalDirection(AnchorType, dBaseLocation, dBoardWidth, TextAngle, ref VerticalSideInText, ref ParallelSideInText);
                bRightVec = VerticalSideInText;
                bUpVec = ParallelSideInText;
            }
            // Screen-flat mode runs after the rotation and overwrites both directions, so it takes
            // precedence over the orientation angle.
            if (IsFlatToScreen() == UnifiedInterop.PMIBOOLTYPE.PMITRUE || IsFlatToScreen() == UnifiedInterop.PMIBOOLTYPE.YES)
            {
                PMIUtilities.GetParallelToScreenDirections(dBaseLocation, ref bRightVec, ref bUpVec);
            }
            // These are the final frame axes; they are stored before the lettering-angle change
            // further down, so they never reflect the text's own rotation.
            this.HorizontalDir = bRightVec;
            this.VerticalDir = bUpVec;

            // Each case pins its named point at dBaseLocation and derives the four corners from
            // it. Left-anchored cases first shift the anchor right by the left gap, so the flag
            // tip built later lands back on the anchor's up line; right and center anchors put the
            // box edge there and let the tip stick out one gap beyond it.
            switch (AnchorType)
            {
                case UnifiedInterop.PMIANCHORTYPE.BOTTOM_LEFT:
                    dLeftBase = dBaseLocation;
                    // Example with height 8, width 21, gap 1 and the anchor at the origin: the
                    // lower-left corner moves to (1,0), upper-left is (1,8), lower-right (22,0),
                    // upper-right (22,8), and the tip later lands at (0,4).
                    Vector.FindEndPoint(dLeftBase, dLeftTextGap, bRightVec, dLeftBase);
                    Vector.FindEndPoint(dLeftBase, dBoardHeight, bUpVec, dUpperLeft);
                    Vector.FindEndPoint(dLeftBase, dBoardWidth, bRightVec, dRightBase);
                    Vector.FindEndPoint(dUpperLeft, dBoardWidth, bRightVec, dUpperRight);
                    break;
                case UnifiedInterop.PMIANCHORTYPE.MIDDLE_LEFT:
                    dCenterLeft = dBaseLocation;
                    Vector.FindEndPoint(dCenterLeft, dLeftTextGap, bRightVec, dCenterLeft);
                    Vector.FindEndPoint(dCenterLeft, -(dBoardHeight * 0.5), bUpVec, dLeftBase);
                    Vector.FindEndPoint(dLeftBase, dBoardHeight, bUpVec, dUpperLeft);
                    Vector.FindEndPoint(dLeftBase, dBoardWidth, bRightVec, dRightBase);
                    Vector.FindEndPoint(dUpperLeft, dBoardWidth, bRightVec, dUpperRight);
                    break;

                // UNKNOWN shares the top-left layout, with the box hanging below the anchor.
                case UnifiedInterop.PMIANCHORTYPE.UNKNOWN:
                case UnifiedInterop.PMIANCHORTYPE.TOP_LEFT:
                    dUpperLeft = dBaseLocation;
                    Vector.FindEndPoint(dUpperLeft, dLeftTextGap, bRightVec, dUpperLeft);
                    Vector.FindEndPoint(dUpperLeft, -dBoardHeight, bUpVec, dLeftBase);
                    Vector.FindEndPoint(dLeftBase, dBoardWidth, bRightVec, dRightBase);
                    Vector.FindEndPoint(dUpperLeft, dBoardWidth, bRightVec, dUpperRight);
                    break;
                // Right anchors get no gap shift: the anchor is a right-hand corner and the box
                // extends leftward by the full width.
                case UnifiedInterop.PMIANCHORTYPE.TOP_RIGHT:
                    dUpperRight = dBaseLocation;
                    Vector.FindEndPoint(dUpperRight, -dBoardHeight, bUpVec, dRightBase);
                    Vector.FindEndPoint(dUpperRight, -dBoardWidth, bRightVec, dUpperLeft);
                    Vector.FindEndPoint(dRightBase, -dBoardWidth, bRightVec, dLeftBase);
                    break;
                case UnifiedInterop.PMIANCHORTYPE.MIDDLE_RIGHT:
                    dCenterRight = dBaseLocation;
                    Vector.FindEndPoint(dCenterRight, -(dBoardHeight * 0.5), bUpVec, dRightBase);
                    Vector.FindEndPoint(dCenterRight, (dBoardHeight * 0.5), bUpVec, dUpperRight);
                    Vector.FindEndPoint(dUpperRight, -dBoardWidth, bRightVec, dUpperLeft);
                    Vector.FindEndPoint(dRightBase, -dBoardWidth, bRightVec, dLeftBase);
                    break;
                case UnifiedInterop.PMIANCHORTYPE.BOTTOM_RIGHT:
                    dRightBase = dBaseLocation;
                    Vector.FindEndPoint(dRightBase, -dBoardWidth, bRightVec, dLeftBase);
                    Vector.FindEndPoint(dRightBase, dBoardHeight, bUpVec, dUpperRight);
                    Vector.FindEndPoint(dLeftBase, dBoardHeight, bUpVec, dUpperLeft);
                    break;
                case UnifiedInterop.PMIANCHORTYPE.TOP_CENTER:
                    dUpperCenter = dBaseLocation;
                    Vector.FindEndPoint(dUpperCenter, -(dBoardWidth * 0.5), bRightVec, dUpperLeft);
                    Vector.FindEndPoint(dUpperCenter, (dBoardWidth * 0.5), bRightVec, dUpperRight);
                    Vector.FindEndPoint(dUpperLeft, -dBoardHeight, bUpVec, dLeftBase);
                    Vector.FindEndPoint(dLeftBase, dBoardWidth, bRightVec, dRightBase);
                    break;
                case UnifiedInterop.PMIANCHORTYPE.MIDDLE_CENTER:
                    // The anchor is the box center: step down half the height to the bottom
                    // midpoint, then left half the width to the lower-left corner.
                    Vector.FindEndPoint(dBaseLocation, -(dBoardHeight * 0.5), bUpVec, dLowerCenter);
                    Vector.FindEndPoint(dLowerCenter, -(dBoardWidth * 0.5), bRightVec, dLeftBase);
                    Vector.FindEndPoint(dLeftBase, dBoardHeight, bUpVec, dUpperLeft);
                    Vector.FindEndPoint(dLeftBase, dBoardWidth, bRightVec, dRightBase);
                    Vector.FindEndPoint(dUpperLeft, dBoardWidth, bRightVec, dUpperRight);
                    break;
                case UnifiedInterop.PMIANCHORTYPE.BOTTOM_CENTER:
                    dLowerCenter = dBaseLocation;
                    Vector.FindEndPoint(dLowerCenter, -(dBoardWidth * 0.5), bRightVec, dLeftBase);
                    Vector.FindEndPoint(dLeftBase, dBoardHeight, bUpVec, dUpperLeft);
                    Vector.FindEndPoint(dLeftBase, dBoardWidth, bRightVec, dRightBase);
                    Vector.FindEndPoint(dUpperLeft, dBoardWidth, bRightVec, dUpperRight);
                    break;

            }
            // These steps fill in the edge midpoints the switch did not set, and each guard skips
            // only the one its anchor case already holds. dCenterLeft must exist before
            // dCenterRight is derived from it, so the order matters. For MIDDLE_CENTER,
            // dLowerCenter is recomputed here to the same point.
            if (AnchorType != UnifiedInterop.PMIANCHORTYPE.MIDDLE_LEFT)
            {
                Vector.FindEndPoint(dLeftBase, (dBoardHeight * 0.5), bUpVec, dCenterLeft);
            }
            if (AnchorType != UnifiedInterop.PMIANCHORTYPE.BOTTOM_CENTER)
            {
                Vector.FindEndPoint(dLeftBase, (dBoardWidth * 0.5), bRightVec, dLowerCenter);
            }
            if (AnchorType != UnifiedInterop.PMIANCHORTYPE.MIDDLE_RIGHT)
            {
                Vector.FindEndPoint(dCenterLeft, dBoardWidth, bRightVec, dCenterRight);
            }
            if (AnchorType != UnifiedInterop.PMIANCHORTYPE.TOP_CENTER)
            {
                Vector.FindEndPoint(dUpperLeft, (dBoardWidth * 0.5), bRightVec, dUpperCenter);
            }
            // The flag tip lies one left gap outside the middle of the left edge. It is the fifth
            // outline vertex and also the middle-left attachment point.
            Vector.FindEndPoint(dCenterLeft, -dLeftTextGap, bRightVec, bStubEnd);
            // Under standard behaviour, anchor numbers 1 and 2 move to the flag tip and the
            // right-edge middle, and the automatic choice narrows to those two points.
            UnifiedInterop.PMIBOOLTYPE bStandardBehaviourApply = LeaderPlacement.StandardBehaviourStatus;


            // A specified anchor point uses the stored FrameAnchorPointNumber: 1 to 8 run
            // upper-left, upper-center, upper-right, flag tip, center-right, lower-left,
            // lower-center, lower-right. Any other nonzero number falls back to lower-left.
            if (LeaderPlacement.enumAttachPosition == UnifiedInterop.PMILEADER_ATTACHPOSITION.SPECIFIED_ANCHOR_POINT)
            {
                switch (LeaderPlacement.FrameAnchorPointNumber)
                {
                    case 1:
                        if (bStandardBehaviourApply == UnifiedInterop.PMIBOOLTYPE.PMITRUE || bStandardBehaviourApply == UnifiedInterop.PMIBOOLTYPE.YES)
                        {
                            m_bStublineStartPnt = bStubEnd;
                        }
                        else
                        {
                            m_bStublineStartPnt = dUpperLeft;
                        }
                        break;
                    case 2:
                        if (bStandardBehaviourApply == UnifiedInterop.PMIBOOLTYPE.PMITRUE || bStandardBehaviourApply == UnifiedInterop.PMIBOOLTYPE.YES)
                        {
                            m_bStublineStartPnt = dCenterRight;
                        }
                        else
                        {
                            m_bStublineStartPnt = dUpperCenter;
                        }
                        break;
                    case 3:
                        m_bStublineStartPnt = dUpperRight;
                        break;
                    case 4:
                        m_bStublineStartPnt = bStubEnd;
                        break;
                    case 5:
                        m_bStublineStartPnt = dCenterRight;
                        break;
                    case 6:
                        m_bStublineStartPnt = dLeftBase;
                        break;
                    case 7:
                        m_bStublineStartPnt = dLowerCenter;
                        break;
                    case 8:
                        m_bStublineStartPnt = dRightBase;
                        break;
                    // Number 0 picks no single point: it appends candidates to
                    // FrameAnchorPointsList and leaves m_bStublineStartPnt as it was.
                    case 0:
                        if (bStandardBehaviourApply == UnifiedInterop.PMIBOOLTYPE.PMITRUE || bStandardBehaviourApply == UnifiedInterop.PMIBOOLTYPE.YES)
                        {
                            FrameAnchorPointsList.Add(bStubEnd);
                            FrameAnchorPointsList.Add(dCenterRight);
                        }
                        else
                        {
                            FrameAnchorPointsList.Add(dUpperLeft);
                            FrameAnchorPointsList.Add(dUpperCenter);
                            FrameAnchorPointsList.Add(dUpperRight);
                            FrameAnchorPointsList.Add(bStubEnd);
                            FrameAnchorPointsList.Add(dCenterRight);
                            FrameAnchorPointsList.Add(dLeftBase);
                            FrameAnchorPointsList.Add(dLowerCenter);
                            FrameAnchorPointsList.Add(dRightBase);
                        }
                            break;
                    default:
                        m_bStublineStartPnt = dLeftBase;
                        break;
                }
            }
            else
            {
                // Named positions set the start point and write a number back into LeaderPlacement
                // using the non-standard numbering above. Under standard behaviour, a later
                // specified-anchor lookup of 1 or 2 therefore yields a different point than the
                // one chosen here.
                switch (LeaderPlacement.enumAttachPosition)
                {
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.TOP_LEFT:
                        m_bStublineStartPnt = dUpperLeft;
                        LeaderPlacement.FrameAnchorPointNumber = 1;
                        break;
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.TOP_CENTER:
                        m_bStublineStartPnt = dUpperCenter;
                        LeaderPlacement.FrameAnchorPointNumber = 2;
                        break;
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.TOP_RIGHT:
                        m_bStublineStartPnt = dUpperRight;
                        LeaderPlacement.FrameAnchorPointNumber = 3;
                        break;
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.MIDDLE_LEFT:
                        m_bStublineStartPnt = bStubEnd;
                        LeaderPlacement.FrameAnchorPointNumber = 4;
                        break;
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.MIDDLE_RIGHT:
                        m_bStublineStartPnt = dCenterRight;
                        LeaderPlacement.FrameAnchorPointNumber = 5;
                        break;
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.BOTTOM_LEFT:
                        m_bStublineStartPnt = dLeftBase;
                        LeaderPlacement.FrameAnchorPointNumber = 6;
                        break;
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.BOTTOM_CENTER:
                        m_bStublineStartPnt = dLowerCenter;
                        LeaderPlacement.FrameAnchorPointNumber = 7;
                        break;
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.BOTTOM_RIGHT:
                        m_bStublineStartPnt = dRightBase;
                        LeaderPlacement.FrameAnchorPointNumber = 8;
                        break;
                    // Closest-side positions only append that side's candidates;
                    // BELOW_BOTTOM_LINE_CLOSEST_SIDE shares the bottom-side list.
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.BELOW_BOTTOM_LINE_CLOSEST_SIDE:
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.BOTTOM_CLOSEST_SIDE:
                        FrameAnchorPointsList.Add(dLeftBase);
                        FrameAnchorPointsList.Add(dLowerCenter);
                        FrameAnchorPointsList.Add(dRightBase);
                        break;
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.MIDDLE_CLOSEST_SIDE:
                        FrameAnchorPointsList.Add(bStubEnd);
                        FrameAnchorPointsList.Add(dCenterRight);
                        break;
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.TOP_CLOSEST_SIDE:
                        FrameAnchorPointsList.Add(dUpperLeft);
                        FrameAnchorPointsList.Add(dUpperCenter);
                        FrameAnchorPointsList.Add(dUpperRight);
                        break;
                    // CLOSEST builds the same candidate lists as anchor number 0.
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.CLOSEST:
                        if (bStandardBehaviourApply == UnifiedInterop.PMIBOOLTYPE.PMITRUE || bStandardBehaviourApply == UnifiedInterop.PMIBOOLTYPE.YES)
                        {
                            FrameAnchorPointsList.Add(bStubEnd);
                            FrameAnchorPointsList.Add(dCenterRight);
                        }
                        else
                        {
                            FrameAnchorPointsList.Add(dUpperLeft);
                            FrameAnchorPointsList.Add(dUpperCenter);
                            FrameAnchorPointsList.Add(dUpperRight);
                            FrameAnchorPointsList.Add(bStubEnd);
                            FrameAnchorPointsList.Add(dCenterRight);
                            FrameAnchorPointsList.Add(dLeftBase);
                            FrameAnchorPointsList.Add(dLowerCenter);
                            FrameAnchorPointsList.Add(dRightBase);
                        }
                        break;
                    // Any other position falls back to the upper-left corner and records it as
                    // number 1.
                    default:
                        m_bStublineStartPnt = dUpperLeft;
                        LeaderPlacement.FrameAnchorPointNumber = 1;
                        break;
                }
            }
            
            //Draw the text
            if (Element != UnifiedInterop.PMIANCHORELEMENT.TEXT)
            {
                // Text is drawn only when the display type includes content and the anchor element
                // checked just above is not TEXT; the bounding-box updates and outline below run
                // either way.
                if (FrameDisplayType == UnifiedInterop.PMIFRAME_DISPLAYTYPE.CONTENT_ONLY || FrameDisplayType == UnifiedInterop.PMIFRAME_DISPLAYTYPE.FRAME_AND_CONTENT)
                {
                    // The lettering angle adds to the orientation angle. A nonzero sum replaces
                    // the local directions for the text only: the frame points are already
                    // computed, and HorizontalDir and VerticalDir keep the frame axes.
                    double TextLetAngle = TextStyle.GetLetteringAngle(); TextLetAngle = TextLetAngle + TextAngle;
                    double[] dTextStartPnt;
                    if (TextLetAngle != 0)
                    {
                        double[] HorzTextLet = new double[3];
                        double[] VertTextLet = new double[3];
                        this.ComputeTextHorizantalAndVerticalDirection(AnchorType, dBaseLocation, MaximumStringlength, TextLetAngle, ref VertTextLet, ref HorzTextLet);
                        bRightVec = VertTextLet;
                        bUpVec = HorzTextLet;
                    }
                    dTextStartPnt = new double[3];
                    // A zero offset puts dUpperLeft's position into a fresh array, so the in-place
                    // offset on the next line cannot move the frame corner itself.
                    Vector.FindEndPoint(dUpperLeft, 0.0, bRightVec, dTextStartPnt);
                    // Dropping one text size plus the middle gap below the top edge places the
                    // first line inside the padding; with textsize 3 and gap 0.5 the start is 3.5
                    // below the upper-left corner.
                    Vector.FindEndPoint(dTextStartPnt, -(textsize + dMiddleTextGap), bUpVec, dTextStartPnt);
                    UpdatePMIBoundingBox(dTextStartPnt[0], dTextStartPnt[1], dTextStartPnt[2]);
                    DrawText(dTextStartPnt, bRightVec, bUpVec);
                }
            }

            // The bounding box takes the four corners and the flag tip whether or not the outline
            // is drawn, so it covers the pointed end as well.
            UpdatePMIBoundingBox(dLeftBase[0], dLeftBase[1], dLeftBase[2]);
            UpdatePMIBoundingBox(dRightBase[0], dRightBase[1], dRightBase[2]);
            UpdatePMIBoundingBox(dUpperRight[0], dUpperRight[1], dUpperRight[2]);
            UpdatePMIBoundingBox(dUpperLeft[0], dUpperLeft[1], dUpperLeft[2]);
            UpdatePMIBoundingBox(bStubEnd[0], bStubEnd[1], bStubEnd[2]);

            // The closed loop runs along the bottom, up the right side, along the top and down
            // through the flag tip, so the left side becomes two edges meeting at the tip.
            // ColorData[0..3] is the RGBA colour.
            if (FrameDisplayType == UnifiedInterop.PMIFRAME_DISPLAYTYPE.FRAME_AND_CONTENT || FrameDisplayType == UnifiedInterop.PMIFRAME_DISPLAYTYPE.FRAME_ONLY)
            {
                gl.Begin(gl.LINE_LOOP);
                gl.Color4f(ColorData[0], ColorData[1], ColorData[2], ColorData[3]);
                gl.Vertex3dv(dLeftBase);
                gl.Vertex3dv(dRightBase);
                gl.Vertex3dv(dUpperRight);
                gl.Vertex3dv(dUpperLeft);
                gl.Vertex3dv(bStubEnd);
                gl.End();
            }
        }
        /// <summary>
        /// Draws the Note frame as a three-sided left flag.
        /// </summary>
        private void DrawFlagThreeSidedLeftFrame(double[] Location_in, double MaximumStringlength, double textsize, double[] TextGaps, float[] ColorData, UnifiedInterop.IPMIFrameStyle FrameStyle, UnifiedInterop.PMIANCHORTYPE AnchorType = PMIANCHORTYPE.UNKNOWN)
        {
            // Anchor resolution, direction setup and spacing handling match DrawFlagLeftFrame.
            double[] dBaseLocation = Location_in;
            UnifiedInterop.PMIAnchorPosition PmiPos = this.GetAnchorPosition();
            UnifiedInterop.PMIANCHORELEMENT Element = PmiPos.enumAnchorElement;
            if (AnchorType == UnifiedInterop.PMIANCHORTYPE.UNKNOWN)
            {
                AnchorType = PmiPos.enumAnchorType;
            }
            PMIPlane AttachPlane = this.GetPMIPlane();
            double[] bRightVec = AttachPlane.xAxis; Vector.Normalize(ref bRightVec);
            double[] bUpVec = AttachPlane.yAxis; Vector.Normalize(ref bUpVec);
            double[] dLowerLeft = new double[3];
            double[] dLowerRight = new double[3];
            double[] dUpperLeft = new double[3];
            double[] dUpperRight = new double[3];
            double[] dFlagPoint = new double[3];
            double[] dCenterRight = new double[3];
            UnifiedInterop.IPMITextStyle TextStyle = this.GetTextStyle();
            double dLineSpacing = TextStyle.GetLineSpacing();
            if (dLineSpacing == 0.0 || dLineSpacing == double.MinValue)
            {
                dLineSpacing = 0.001;
            }
            double dLeftTextGap = TextGaps[0];
            double dMiddleTextGap = TextGaps[1];
            double dBoardHeight = 0.0;
            double dBoardWidth = 0.0;
            UnifiedInterop.PMIFRAME_DISPLAYTYPE FrameDisplayType = FrameStyle.GetDisplayType();
            UnifiedInterop.PMIBOOLTYPE VariableFrameSize = FrameStyle.IsVariableFrameSize();
            // As in the left flag, a variable-size frame takes the fixed 0.02 width; the 0.01
            // height is set but not used for corners here, since every offset below uses
            // dBoardWidth.
            if ((VariableFrameSize == UnifiedInterop.PMIBOOLTYPE.PMITRUE) || (VariableFrameSize == UnifiedInterop.PMIBOOLTYPE.YES))
            {
                dBoardWidth = 0.02;
                dBoardHeight = 0.01;
            }
            else
            {
                // The frame is a square: the width is the text length plus the left gap on both
                // sides, raised to the text-block height if that is larger. Example: string 20,
                // gap 1 and height 8 give a width of 22 and a 22 by 22 square.
                dBoardWidth = MaximumStringlength + (dLeftTextGap * 2.0);
                dBoardHeight = (numberofTexts * textsize) + ((numberofTexts - 1) * dLineSpacing) + dMiddleTextGap * 2.0;
                dBoardWidth = dBoardWidth > dBoardHeight ? dBoardWidth : dBoardHeight;
            }
            // The vertical padding centers the text block in the square. For the example it is (22
            // - (2*3 + 1)) * 0.5 = 7.5. It uses dBoardWidth, so in variable-size mode it comes
            // from the fixed 0.02.
            double dVertTextfactGap = (dBoardWidth - ((numberofTexts * textsize) + ((numberofTexts - 1) * dLineSpacing))) * 0.5;
            double TextAngle = this.GetOrientationAngle();
            if (TextAngle != 0)
            {
                Double[] ParallelSideInText = new double[3];
                Double[] VerticalSideInText = new double[3];
                this.ComputeTextHorizantalAndVerticalDirection(AnchorType, dBaseLocation, dBoardWidth, TextAngle, ref VerticalSideInText, ref ParallelSideInText);
                bRightVec = VerticalSideInText;
                bUpVec = ParallelSideInText;
            }
            if (IsFlatToScreen() == UnifiedInterop.PMIBOOLTYPE.PMITRUE || IsFlatToScreen() == UnifiedInterop.PMIBOOLTYPE.YES)
            {
                PMIUtilities.GetParallelToScreenDirections(dBaseLocation, ref bRightVec, ref bUpVec);
            }
            this.HorizontalDir = bRightVec;
            this.VerticalDir = bUpVec;

            // Each case pins its named point at dBaseLocation and derives the lower corners, the
            // upper-right corner and the flag point. The flag point is always the midpoint of the
            // square's left side, half a width above the lower-left corner.
            switch (AnchorType)
            {
                case UnifiedInterop.PMIANCHORTYPE.BOTTOM_LEFT:
                    dLowerLeft = dBaseLocation;
                    Vector.FindEndPoint(dLowerLeft, (dBoardWidth * 0.5), bUpVec, dFlagPoint);
                    Vector.FindEndPoint(dLowerLeft, dBoardWidth, bRightVec, dLowerRight);
                    Vector.FindEndPoint(dLowerRight, dBoardWidth, bUpVec, dUpperRight);
                    break;
                case UnifiedInterop.PMIANCHORTYPE.MIDDLE_LEFT:
                    dFlagPoint = dBaseLocation;
                    Vector.FindEndPoint(dFlagPoint, -(dBoardWidth * 0.5), bUpVec, dLowerLeft);
                    Vector.FindEndPoint(dLowerLeft, dBoardWidth, bRightVec, dLowerRight);
                    Vector.FindEndPoint(dLowerRight, dBoardWidth, bUpVec, dUpperRight);
                    break;
                case UnifiedInterop.PMIANCHORTYPE.UNKNOWN:
                case UnifiedInterop.PMIANCHORTYPE.TOP_LEFT:
                    dUpperLeft = dBaseLocation;
                    Vector.FindEndPoint(dUpperLeft, -(dBoardWidth), bUpVec, dLowerLeft);
                    Vector.FindEndPoint(dLowerLeft, (dBoardWidth * 0.5), bUpVec, dFlagPoint);
                    Vector.FindEndPoint(dLowerLeft, dBoardWidth, bRightVec, dLowerRight);
                    Vector.FindEndPoint(dLowerRight, dBoardWidth, bUpVec, dUpperRight);
                    break;
                case UnifiedInterop.PMIANCHORTYPE.TOP_RIGHT:
                    dUpperRight = dBaseLocation;
                    Vector.FindEndPoint(dUpperRight, -dBoardWidth, bUpVec, dLowerRight);
                    Vector.FindEndPoint(dLowerRight, -dBoardWidth, bRightVec, dLowerLeft);
                    Vector.FindEndPoint(dLowerLeft, (dBoardWidth * 0.5), bUpVec, dFlagPoint);
                    break;
                case UnifiedInterop.PMIANCHORTYPE.MIDDLE_RIGHT:
                    dCenterRight = dBaseLocation;
                    // For MIDDLE_RIGHT, the flag point sits one full width left of the right-edge
                    // midpoint.
                    Vector.FindEndPoint(dCenterRight, -(dBoardWidth), bRightVec, dFlagPoint);
                    Vector.FindEndPoint(dCenterRight, (dBoardWidth * 0.5), bUpVec, dUpperRight);
                    Vector.FindEndPoint(dCenterRight, -(dBoardWidth * 0.5), bUpVec, dLowerRight);
                    Vector.FindEndPoint(dLowerRight, -dBoardWidth, bRightVec, dLowerLeft);
                    break;
                case UnifiedInterop.PMIANCHORTYPE.BOTTOM_RIGHT:
                    dLowerRight = dBaseLocation;
                    Vector.FindEndPoint(dLowerRight, -dBoardWidth, bRightVec, dLowerLeft);
                    Vector.FindEndPoint(dLowerRight, dBoardWidth, bUpVec, dUpperRight);
                    Vector.FindEndPoint(dLowerLeft, (dBoardWidth * 0.5), bUpVec, dFlagPoint);
                    break;
                case UnifiedInterop.PMIANCHORTYPE.TOP_CENTER:
                    // TOP_CENTER uses the anchor only to locate the upper-right corner; dUpperLeft
                    // is filled in after the switch.
                    Vector.FindEndPoint(dBaseLocation, (dBoardWidth * 0.5), bRightVec, dUpperRight);
                    Vector.FindEndPoint(dUpperRight, -(dBoardWidth), bUpVec, dLowerRight);
                    Vector.FindEndPoint(dLowerRight, -(dBoardWidth), bRightVec, dLowerLeft);
                    Vector.FindEndPoint(dLowerLeft, (dBoardWidth * 0.5), bUpVec, dFlagPoint);
                    break;
                case UnifiedInterop.PMIANCHORTYPE.MIDDLE_CENTER:
                    // For MIDDLE_CENTER, the flag point and the right-edge middle lie half a width
                    // to either side of the center.
                    Vector.FindEndPoint(dBaseLocation, -(dBoardWidth * 0.5), bRightVec, dFlagPoint);
                    Vector.FindEndPoint(dBaseLocation, (dBoardWidth * 0.5), bRightVec, dCenterRight);
                    Vector.FindEndPoint(dCenterRight, -(dBoardWidth * 0.5), bUpVec, dLowerRight);
                    Vector.FindEndPoint(dCenterRight, (dBoardWidth * 0.5), bUpVec, dUpperRight);
                    Vector.FindEndPoint(dLowerRight, -dBoardWidth, bRightVec, dLowerLeft);
                    break;
                case UnifiedInterop.PMIANCHORTYPE.BOTTOM_CENTER:
                    Vector.FindEndPoint(dBaseLocation, -(dBoardWidth * 0.5), bRightVec, dLowerLeft);
                    Vector.FindEndPoint(dBaseLocation, (dBoardWidth * 0.5), bRightVec, dLowerRight);
                    Vector.FindEndPoint(dLowerRight, dBoardWidth, bUpVec, dUpperRight);
                    Vector.FindEndPoint(dLowerLeft, (dBoardWidth * 0.5), bUpVec, dFlagPoint);
                    break;
            }
            // dCenterRight and dUpperLeft are filled in for cases that did not set them. The
            // upper-left corner is not a triangle vertex; it only locates the text and the
            // bounding box.
            if(AnchorType != UnifiedInterop.PMIANCHORTYPE.MIDDLE_RIGHT)
            {
                Vector.FindEndPoint(dFlagPoint, dBoardWidth, bRightVec, dCenterRight);
            }
            if(AnchorType != UnifiedInterop.PMIANCHORTYPE.TOP_LEFT)
            {
            Vector.FindEndPoint(dLowerLeft, dBoardWidth, bUpVec, dUpperLeft);
            }
            double[] dUpperMidPnt = new double[3];
            double[] across = new double[3];
            // The midpoints of the two slanted edges are found by walking half of each edge's
            // length along its unit direction. Example: with the flag point at (0,11) and
            // upper-right at (22,22), the length is about 24.6 and the midpoint is (11,16.5).
            Vector.FindUnitVector(dFlagPoint,dUpperRight, across);
            double len1 = Vector.Distance(dFlagPoint,dUpperRight);
            Vector.FindEndPoint(dFlagPoint, len1 * 0.5, across, dUpperMidPnt);
            double[] dLowerMidPnt = new double[3];
            double[] dup = new double[3];
            Vector.FindUnitVector(dFlagPoint,  dLowerRight, dup);
            double len2 = Vector.Distance(dFlagPoint,dLowerRight);
            Vector.FindEndPoint(dFlagPoint, len2 * 0.5, dup, dLowerMidPnt);

            // Numbers 1 to 6 walk around the triangle: flag point, upper slant midpoint,
            // upper-right, right-edge middle, lower-right, lower slant midpoint. Number 0 appends
            // all six candidates, and other numbers fall back to the flag point; standard
            // behaviour plays no part here.
            if (LeaderPlacement.enumAttachPosition == UnifiedInterop.PMILEADER_ATTACHPOSITION.SPECIFIED_ANCHOR_POINT)
            {
                switch (LeaderPlacement.FrameAnchorPointNumber)
                {
                    case 1:
                        m_bStublineStartPnt = dFlagPoint;
                        break;
                    case 2:
                        m_bStublineStartPnt = dUpperMidPnt;
                        break;
                    case 3:
                        m_bStublineStartPnt = dUpperRight;
                        break;
                    case 4:
                        m_bStublineStartPnt = dCenterRight;
                        break;
                    case 5:
                        m_bStublineStartPnt = dLowerRight;
                        break;
                    case 6:
                        m_bStublineStartPnt = dLowerMidPnt;
                        break;
                    case 0:
                        FrameAnchorPointsList.Add(dFlagPoint);
                        FrameAnchorPointsList.Add(dUpperMidPnt);
                        FrameAnchorPointsList.Add(dUpperRight);
                        FrameAnchorPointsList.Add(dCenterRight);
                        FrameAnchorPointsList.Add(dLowerRight);
                        FrameAnchorPointsList.Add(dLowerMidPnt);
                        break;
                    default:
                        m_bStublineStartPnt = dFlagPoint;
                        break;
                }
            }
            else
            {
                // Named positions map onto the triangle points, with the left-side names taking
                // the flag point or the slant midpoints. Closest-side and CLOSEST positions have
                // no case here, so they reach the default flag point and append nothing to
                // FrameAnchorPointsList.
                switch (LeaderPlacement.enumAttachPosition)
                {
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.MIDDLE_LEFT:
                        m_bStublineStartPnt = dFlagPoint;
                        LeaderPlacement.FrameAnchorPointNumber = 1;
                        break;
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.TOP_LEFT:
                        m_bStublineStartPnt = dUpperMidPnt;
                        LeaderPlacement.FrameAnchorPointNumber = 2;
                        break;
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.TOP_RIGHT:
                        m_bStublineStartPnt = dUpperRight;
                        LeaderPlacement.FrameAnchorPointNumber = 3;
                        break;
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.MIDDLE_RIGHT:
                        m_bStublineStartPnt = dCenterRight;
                        LeaderPlacement.FrameAnchorPointNumber = 4;
                        break;
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.BOTTOM_RIGHT:
                        m_bStublineStartPnt = dLowerRight;
                        LeaderPlacement.FrameAnchorPointNumber = 5;
                        break;
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.BOTTOM_LEFT:
                        m_bStublineStartPnt = dLowerMidPnt;
                        LeaderPlacement.FrameAnchorPointNumber = 6;
                        break;
                    default:
                        m_bStublineStartPnt = dFlagPoint;
                        LeaderPlacement.FrameAnchorPointNumber = 1;
                        break;
                }
            }
            //Draw the text
            if (Element != UnifiedInterop.PMIANCHORELEMENT.TEXT)
            {
                if (FrameDisplayType == UnifiedInterop.PMIFRAME_DISPLAYTYPE.CONTENT_ONLY || FrameDisplayType == UnifiedInterop.PMIFRAME_DISPLAYTYPE.FRAME_AND_CONTENT)
                {
                    double TextLetAngle = TextStyle.GetLetteringAngle(); TextLetAngle = TextLetAngle + TextAngle;
                    double[] dTextStartPnt;
                    if (TextLetAngle != 0)
                    {
                        double[] HorzTextLet = new double[3];
                        double[] VertTextLet = new double[3];
                        this.ComputeTextHorizantalAndVerticalDirection(AnchorType, dBaseLocation, MaximumStringlength, TextLetAngle, ref VertTextLet, ref HorzTextLet);
                        bRightVec = VertTextLet;
                        bUpVec = HorzTextLet;
                    }
                    dTextStartPnt = new double[3];
                    // Text starts one left gap in from the upper-left corner and drops by the text
                    // size plus the centering padding. In the example that is 1 to the right and 3
                    // + 7.5 = 10.5 down.
                    Vector.FindEndPoint(dUpperLeft, dLeftTextGap, bRightVec, dTextStartPnt);
                    Vector.FindEndPoint(dTextStartPnt, -(textsize + dVertTextfactGap), bUpVec, dTextStartPnt);
                    UpdatePMIBoundingBox(dTextStartPnt[0], dTextStartPnt[1], dTextStartPnt[2]);
                    DrawText(dTextStartPnt, bRightVec, bUpVec);
                }
            }
            // These three points span the square's full width and height rather than just the
            // triangle.
            UpdatePMIBoundingBox(dLowerLeft[0], dLowerLeft[1], dLowerLeft[2]);
            UpdatePMIBoundingBox(dUpperLeft[0], dUpperLeft[1], dUpperLeft[2]);
            UpdatePMIBoundingBox(dCenterRight[0], dCenterRight[1], dCenterRight[2]);

            if (FrameDisplayType == UnifiedInterop.PMIFRAME_DISPLAYTYPE.FRAME_AND_CONTENT || FrameDisplayType == UnifiedInterop.PMIFRAME_DISPLAYTYPE.FRAME_ONLY)
            {
                
                // The outline is only the triangle from the flag point to the two right-hand
                // corners; the square's left corners are never drawn.
                gl.Begin(gl.LINE_LOOP);
                gl.Color4f(ColorData[0], ColorData[1], ColorData[2], ColorData[3]);
                gl.Vertex3dv(dFlagPoint);
                gl.Vertex3dv(dUpperRight);
                gl.Vertex3dv(dLowerRight);
                gl.End();
            }
        }
        

        
    }
}
