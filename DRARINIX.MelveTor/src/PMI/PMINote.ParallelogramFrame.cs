/*
 * Computes and draws a slanted, parallelogram-shaped frame around a note's text.
 * DrawParallelogramFrame sizes the frame either from text metrics or from a fixed size, then
 * orients it on the note plane, optionally rotated or turned to face the screen. It places eight
 * outline points relative to the anchor position. Those points then feed the leader: either one
 * becomes m_bStublineStartPnt, or several are appended to FrameAnchorPointsList as candidates.
 * Last, it draws the text from the top-left corner, widens the bounding box and emits the outline,
 * writing HorizontalDir, VerticalDir and sometimes LeaderPlacement.FrameAnchorPointNumber along
 * the way.
 */
using System;
using DRARINIX.MathUtil;
using UnifiedInterop;

namespace DRARINIX.MelveTor.PMI
{
    public partial class PMINote : PMIEntityItemNode, IPMINote
    {
        /// <summary>
        /// Displays the parallelogram frame notes
        /// </summary>
        /// <param name="Location_in">location of frame</param>
        /// <param name="MaximumStringlength">length of the maximum string</param>
        /// <param name="textsize">size of the text</param>
        /// <param name="TextGaps">text gap</param>
        /// <param name="ColorData">color data</param>
        /// <param name="FrameStyle">frame style interface</param>
        /// <param name="AnchorType">anchor type; when unset the anchor type of the note is used</param>
        private void DrawParallelogramFrame(double[] Location_in, double MaximumStringlength, double textsize, double[] TextGaps, float[] ColorData, UnifiedInterop.IPMIFrameStyle FrameStyle, UnifiedInterop.PMIANCHORTYPE AnchorType = UnifiedInterop.PMIANCHORTYPE.UNKNOWN)
        {

            #region DeclareLocalVariables
            // Position refers to the same array as Location_in; no copy is made.
            double[] Position = Location_in;
            PMIAnchorPosition anchorposition = GetAnchorPosition();
            UnifiedInterop.PMIANCHORELEMENT enumAnchorElement = anchorposition.enumAnchorElement;
            // An explicit anchor type from the caller wins. UNKNOWN means the note's own anchor
            // type is used, and if that is UNKNOWN too, the switch below treats it as TOP_LEFT.
            if (AnchorType == UnifiedInterop.PMIANCHORTYPE.UNKNOWN)
            {
                AnchorType = anchorposition.enumAnchorType;
            }
            PMIPlane plane = GetPMIPlane();

            // Both plane axes are normalized so that each distance passed to FindEndPoint below
            // acts as a length along that axis.
            double[] HorizontalDirection = plane.xAxis;
            Vector.Normalize(ref HorizontalDirection);
            double[] VerticalDirection = plane.yAxis;
            Vector.Normalize(ref VerticalDirection);
            // After the switch these eight arrays hold the outline points: empty is bottom-left,
            // leaderpoint middle-left, thirdframePoint top-left, sixthframePoint top-center,
            // secondframePoint top-right, fifthframePoint middle-right, fourthframePoint
            // bottom-right and stublinePoint bottom-center. This is the same order as anchor
            // numbers 1 to 8 used further down.
            double[] empty = new double[3];
            double[] thirdframePoint = new double[3];
            double[] sixthframePoint = new double[3];
            double[] fourthframePoint = new double[3];
            double[] leaderpoint = new double[3];
            double[] stublinePoint = new double[3];
            double[] fifthframePoint = new double[3];
            double[] secondframePoint = new double[3];
            UnifiedInterop.IPMITextStyle TStyle = this.GetTextStyle();
            // A line spacing of zero or double.MinValue is treated as unset and replaced by 0.001,
            // so the variable-size height formula always gets a positive spacing.
            double linespace = TStyle.GetLineSpacing();
            if (linespace == 0 || linespace == double.MinValue)
                linespace = 0.001;
            double gapX = TextGaps[0];
            double gapY = TextGaps[1];
            double frameHeight = 0;
            double frameWidth = 0;
            UnifiedInterop.PMIFRAME_DISPLAYTYPE DisplayType = FrameStyle.GetDisplayType();
            UnifiedInterop.PMIBOOLTYPE IsVariableFrameSize = FrameStyle.IsVariableFrameSize();
            // When the frame size is not variable, the text metrics are ignored and the frame is a
            // fixed 0.02 by 0.01 regardless of content.
            if (IsVariableFrameSize == UnifiedInterop.PMIBOOLTYPE.NO ||
                  IsVariableFrameSize == UnifiedInterop.PMIBOOLTYPE.PMIFALSE)
            {
                frameWidth = (double)0.02;
                frameHeight = (double)0.01;
            }
            else
            {
                // For example, one line of text size 3 with gapY 0.5 gives 1*3 + 0*linespace + 1 =
                // 4. A longest string of 8 with gapX 1 gives a width of 8 + 2 = 10.
                frameHeight = numberofTexts * textsize + (numberofTexts - 1) * linespace + gapY * 2;
                frameWidth = MaximumStringlength + gapX * 2;
            }

            double OriAngle = GetOrientationAngle();

            // A nonzero orientation angle replaces both directions with rotated ones. The helper's
            // outputs are taken crosswise: the array passed first by ref becomes
            // HorizontalDirection and the second becomes VerticalDirection.
            if (OriAngle != 0)
            {
                double[] tempHorizontalDir = new double[3];
                double[] tempVerticalDir = new double[3];
                ComputeTextHorizantalAndVerticalDirection(AnchorType, Position, frameWidth, OriAngle, ref tempVerticalDir, ref tempHorizontalDir);
                HorizontalDirection = tempVerticalDir;
                VerticalDirection = tempHorizontalDir;
            }
            // Flat-to-screen runs after the rotation, so when it is set,
            // GetParallelToScreenDirections gets the last say over both directions.
            if (IsFlatToScreen() == UnifiedInterop.PMIBOOLTYPE.YES || IsFlatToScreen() == UnifiedInterop.PMIBOOLTYPE.PMITRUE)
            {
                PMIUtilities.GetParallelToScreenDirections(Position, ref HorizontalDirection, ref VerticalDirection);
            }
            // The frame directions are stored here, before the lettering angle further down can
            // change the local copies, so these fields keep the frame's axes rather than the
            // text's.
            this.HorizontalDir = HorizontalDirection;
            this.VerticalDir = VerticalDirection;
            #endregion

            #region switchCase
            // Each case pins one outline point at Position and derives the rest from it. In every
            // case the top edge sits gapX further along HorizontalDirection than the bottom edge,
            // which is what gives the slant. An anchor type with no case leaves all eight points
            // as zero vectors.
            switch (AnchorType)
            {
                // Position is the bottom-left corner. With width 10, height 4, gapX 1 and Position
                // at the origin, this gives top-left (1,4), bottom-right (10,0), top-right (11,4),
                // middle-left (0.5,2), bottom-center (5,0), middle-right (10.5,2) and top-center
                // (6,4).
                case UnifiedInterop.PMIANCHORTYPE.BOTTOM_LEFT:
                    empty = Position;
                    Vector.FindEndPoint(empty, frameHeight, VerticalDirection, thirdframePoint);
                    Vector.FindEndPoint(thirdframePoint, gapX, HorizontalDirection, thirdframePoint);
                    Vector.FindEndPoint(empty, frameWidth, HorizontalDirection, fourthframePoint);
                    Vector.FindEndPoint(thirdframePoint, frameWidth, HorizontalDirection, secondframePoint);
                    Vector.FindEndPoint(empty, frameHeight * 0.5, VerticalDirection, leaderpoint);
                    Vector.FindEndPoint(leaderpoint, gapX * 0.5, HorizontalDirection, leaderpoint);
                    Vector.FindEndPoint(empty, frameWidth * 0.5, HorizontalDirection, stublinePoint);
                    Vector.FindEndPoint(leaderpoint, frameWidth, HorizontalDirection, fifthframePoint);
                    Vector.FindEndPoint(thirdframePoint, frameWidth * 0.5, HorizontalDirection, sixthframePoint);
                    break;
                // Position is taken at the bottom corner's horizontal offset at mid height.
                // Bottom-left is half a height below it, and the middle-left point is then nudged
                // gapX/2 onto the slanted side.
                case UnifiedInterop.PMIANCHORTYPE.MIDDLE_LEFT:
                    leaderpoint = Position;
                    Vector.FindEndPoint(leaderpoint, -frameHeight * 0.5, VerticalDirection, empty);
                    Vector.FindEndPoint(leaderpoint, gapX * 0.5, HorizontalDirection, leaderpoint);
                    Vector.FindEndPoint(empty, frameHeight, VerticalDirection, thirdframePoint);
                    Vector.FindEndPoint(thirdframePoint, gapX, HorizontalDirection, thirdframePoint);
                    Vector.FindEndPoint(empty, frameWidth, HorizontalDirection, fourthframePoint);
                    Vector.FindEndPoint(thirdframePoint, frameWidth, HorizontalDirection, secondframePoint);
                    Vector.FindEndPoint(empty, frameWidth * 0.5, HorizontalDirection, stublinePoint);
                    Vector.FindEndPoint(leaderpoint, frameWidth, HorizontalDirection, fifthframePoint);
                    Vector.FindEndPoint(thirdframePoint, frameWidth * 0.5, HorizontalDirection, sixthframePoint);
                    break;
                // UNKNOWN shares the TOP_LEFT layout. Position is the top-left corner, and the
                // bottom-left corner is found by stepping straight down before the top-left corner
                // is shifted by gapX.
                case UnifiedInterop.PMIANCHORTYPE.UNKNOWN:
                case UnifiedInterop.PMIANCHORTYPE.TOP_LEFT:
                    thirdframePoint = Position;
                    Vector.FindEndPoint(thirdframePoint, -frameHeight, VerticalDirection, empty);
                    Vector.FindEndPoint(empty, frameWidth, HorizontalDirection, fourthframePoint);
                    // This shift must come after empty and fourthframePoint are derived from the
                    // unshifted point; otherwise the bottom edge would move with it and lose the
                    // slant.
                    Vector.FindEndPoint(thirdframePoint, gapX, HorizontalDirection, thirdframePoint);
                    Vector.FindEndPoint(thirdframePoint, frameWidth, HorizontalDirection, secondframePoint);
                    Vector.FindEndPoint(empty, frameHeight * 0.5, VerticalDirection, leaderpoint);
                    Vector.FindEndPoint(leaderpoint, gapX * 0.5, HorizontalDirection, leaderpoint);
                    Vector.FindEndPoint(empty, frameWidth * 0.5, HorizontalDirection, stublinePoint);
                    Vector.FindEndPoint(leaderpoint, frameWidth, HorizontalDirection, fifthframePoint);
                    Vector.FindEndPoint(thirdframePoint, frameWidth * 0.5, HorizontalDirection, sixthframePoint);
                    break;
                // Position is the top-right corner. Bottom-right lies a full height down and gapX
                // back, and the two left corners are one frame width back from their right-hand
                // partners.
                case UnifiedInterop.PMIANCHORTYPE.TOP_RIGHT:
                    secondframePoint = Position;
                    Vector.FindEndPoint(secondframePoint, -frameHeight, VerticalDirection, fourthframePoint);
                    Vector.FindEndPoint(fourthframePoint, -gapX, HorizontalDirection, fourthframePoint);
                    Vector.FindEndPoint(secondframePoint, -frameWidth, HorizontalDirection, thirdframePoint);
                    Vector.FindEndPoint(fourthframePoint, -frameWidth, HorizontalDirection, empty);
                    Vector.FindEndPoint(empty, frameHeight * 0.5, VerticalDirection, leaderpoint);
                    Vector.FindEndPoint(leaderpoint, gapX * 0.5, HorizontalDirection, leaderpoint);
                    Vector.FindEndPoint(empty, frameWidth * 0.5, HorizontalDirection, stublinePoint);
                    Vector.FindEndPoint(leaderpoint, frameWidth, HorizontalDirection, fifthframePoint);
                    Vector.FindEndPoint(thirdframePoint, frameWidth * 0.5, HorizontalDirection, sixthframePoint);
                    break;
                // Position is treated as sitting at the top-right corner's horizontal offset, at
                // mid height.
                case UnifiedInterop.PMIANCHORTYPE.MIDDLE_RIGHT:
                    fifthframePoint = Position;
                    Vector.FindEndPoint(fifthframePoint, -frameHeight * 0.5, VerticalDirection, fourthframePoint);
                    Vector.FindEndPoint(fourthframePoint, -gapX, HorizontalDirection, fourthframePoint);
                    // secondframePoint and fourthframePoint are both derived from the unshifted
                    // Position before fifthframePoint is moved gapX/2 back onto the slanted right
                    // side; reordering these steps would shift both corners.
                    Vector.FindEndPoint(fifthframePoint, frameHeight * 0.5, VerticalDirection, secondframePoint);
                    Vector.FindEndPoint(secondframePoint, -frameWidth, HorizontalDirection, thirdframePoint);
                    Vector.FindEndPoint(fourthframePoint, -frameWidth, HorizontalDirection, empty);
                    Vector.FindEndPoint(fifthframePoint, -gapX * 0.5, HorizontalDirection, fifthframePoint);
                    Vector.FindEndPoint(fifthframePoint, -frameWidth, HorizontalDirection, leaderpoint);
                    Vector.FindEndPoint(empty, frameWidth * 0.5, HorizontalDirection, stublinePoint);
                    Vector.FindEndPoint(thirdframePoint, frameWidth * 0.5, HorizontalDirection, sixthframePoint);
                    break;
                // Position is the bottom-right corner for the vertical step only. Top-right is
                // placed directly above Position before fourthframePoint is moved gapX back, so
                // the bottom-right corner ends up gapX behind Position.
                case UnifiedInterop.PMIANCHORTYPE.BOTTOM_RIGHT:
                    fourthframePoint = Position;
                    Vector.FindEndPoint(fourthframePoint, frameHeight, VerticalDirection, secondframePoint);
                    Vector.FindEndPoint(secondframePoint, -frameWidth, HorizontalDirection, thirdframePoint);
                    Vector.FindEndPoint(fourthframePoint, -gapX, HorizontalDirection, fourthframePoint);
                    Vector.FindEndPoint(fourthframePoint, -frameWidth, HorizontalDirection, empty);
                    Vector.FindEndPoint(empty, frameHeight * 0.5, VerticalDirection, leaderpoint);
                    Vector.FindEndPoint(leaderpoint, gapX * 0.5, HorizontalDirection, leaderpoint);
                    Vector.FindEndPoint(empty, frameWidth * 0.5, HorizontalDirection, stublinePoint);
                    Vector.FindEndPoint(leaderpoint, frameWidth, HorizontalDirection, fifthframePoint);
                    Vector.FindEndPoint(thirdframePoint, frameWidth * 0.5, HorizontalDirection, sixthframePoint);
                    break;
                // The top-center point is first moved gapX forward from Position, and both top
                // corners are spread half a width either side of it. Bottom-left is then a full
                // height down and gapX back from top-left.
                case UnifiedInterop.PMIANCHORTYPE.TOP_CENTER:
                    sixthframePoint = Position;
                    Vector.FindEndPoint(sixthframePoint, gapX, HorizontalDirection, sixthframePoint);
                    Vector.FindEndPoint(sixthframePoint, -frameWidth * 0.5, HorizontalDirection, thirdframePoint);
                    Vector.FindEndPoint(sixthframePoint, frameWidth * 0.5, HorizontalDirection, secondframePoint);
                    Vector.FindEndPoint(thirdframePoint, -frameHeight, VerticalDirection, empty);
                    Vector.FindEndPoint(empty, -gapX, HorizontalDirection, empty);
                    Vector.FindEndPoint(empty, frameWidth, HorizontalDirection, fourthframePoint);
                    Vector.FindEndPoint(empty, frameHeight * 0.5, VerticalDirection, leaderpoint);
                    Vector.FindEndPoint(leaderpoint, gapX * 0.5, HorizontalDirection, leaderpoint);
                    Vector.FindEndPoint(empty, frameWidth * 0.5, HorizontalDirection, stublinePoint);
                    Vector.FindEndPoint(leaderpoint, frameWidth, HorizontalDirection, fifthframePoint);
                    break;
                // The center is reached by moving Position gapX/2 forward and half a height down.
                // Bottom-left is half a width back from there, and every other point is derived
                // from bottom-left as in BOTTOM_LEFT.
                case UnifiedInterop.PMIANCHORTYPE.MIDDLE_CENTER:
                    double[] centerpoint = Position;
                    Vector.FindEndPoint(centerpoint, gapX * 0.5, HorizontalDirection, centerpoint);
                    Vector.FindEndPoint(centerpoint, -frameHeight * 0.5, VerticalDirection, centerpoint);
                    Vector.FindEndPoint(centerpoint, -frameWidth * 0.5, HorizontalDirection, empty);
                    Vector.FindEndPoint(empty, frameHeight, VerticalDirection, thirdframePoint);
                    Vector.FindEndPoint(thirdframePoint, gapX, HorizontalDirection, thirdframePoint);
                    Vector.FindEndPoint(empty, frameWidth, HorizontalDirection, fourthframePoint);
                    Vector.FindEndPoint(thirdframePoint, frameWidth, HorizontalDirection, secondframePoint);
                    Vector.FindEndPoint(empty, frameHeight * 0.5, VerticalDirection, leaderpoint);
                    Vector.FindEndPoint(empty, frameWidth * 0.5, HorizontalDirection, stublinePoint);
                    Vector.FindEndPoint(leaderpoint, gapX * 0.5, HorizontalDirection, leaderpoint);
                    Vector.FindEndPoint(leaderpoint, frameWidth, HorizontalDirection, fifthframePoint);
                    Vector.FindEndPoint(thirdframePoint, frameWidth * 0.5, HorizontalDirection, sixthframePoint);
                    break;
                // Position is the bottom-center point. Bottom-left is half a width back, and the
                // remaining points follow the BOTTOM_LEFT pattern from there.
                case UnifiedInterop.PMIANCHORTYPE.BOTTOM_CENTER:
                    stublinePoint = Position;
                    Vector.FindEndPoint(stublinePoint, -frameWidth * 0.5, HorizontalDirection, empty);
                    Vector.FindEndPoint(empty, frameHeight, VerticalDirection, thirdframePoint);
                    Vector.FindEndPoint(thirdframePoint, gapX, HorizontalDirection, thirdframePoint);
                    Vector.FindEndPoint(empty, frameWidth, HorizontalDirection, fourthframePoint);
                    Vector.FindEndPoint(thirdframePoint, frameWidth, HorizontalDirection, secondframePoint);
                    Vector.FindEndPoint(empty, frameHeight * 0.5, VerticalDirection, leaderpoint);
                    Vector.FindEndPoint(leaderpoint, gapX * 0.5, HorizontalDirection, leaderpoint);
                    Vector.FindEndPoint(leaderpoint, frameWidth, HorizontalDirection, fifthframePoint);
                    Vector.FindEndPoint(thirdframePoint, frameWidth * 0.5, HorizontalDirection, sixthframePoint);
                    break;
            }
            #endregion

            #region LeaderAttachPoint
            UnifiedInterop.PMIBOOLTYPE StandardBehaviour = LeaderPlacement.StandardBehaviourStatus;
            // Both YES and PMITRUE count as standard behaviour. This changes the meaning of anchor
            // numbers 1 and 2, and which candidates are offered for closest-point attachment.
            bool IsStandardBehaviour = StandardBehaviour == UnifiedInterop.PMIBOOLTYPE.YES ||
                StandardBehaviour == UnifiedInterop.PMIBOOLTYPE.PMITRUE;
            // With a specified anchor point, FrameAnchorPointNumber picks the outline point
            // directly, numbered 1 to 8 in the order noted on the point arrays.
            if (LeaderPlacement.enumAttachPosition == UnifiedInterop.PMILEADER_ATTACHPOSITION.SPECIFIED_ANCHOR_POINT)
            {
                switch (LeaderPlacement.FrameAnchorPointNumber)
                {
                    // Under standard behaviour, number 1 means the middle-left point rather than
                    // bottom-left.
                    case 1:
                        m_bStublineStartPnt = IsStandardBehaviour ? leaderpoint : empty;
                        break;
                    // Under standard behaviour, number 2 means the middle-right point rather than
                    // middle-left.
                    case 2:
                        m_bStublineStartPnt = IsStandardBehaviour ? fifthframePoint : leaderpoint;
                        break;
                    case 3:
                        m_bStublineStartPnt = thirdframePoint;
                        break;
                    case 4:
                        m_bStublineStartPnt = sixthframePoint;
                        break;
                    case 5:
                        m_bStublineStartPnt = secondframePoint;
                        break;
                    case 6:
                        m_bStublineStartPnt = fifthframePoint;
                        break;
                    case 7:
                        m_bStublineStartPnt = fourthframePoint;
                        break;
                    case 8:
                        m_bStublineStartPnt = stublinePoint;
                        break;
                    // Number 0 sets no start point here. Instead it appends candidates: only the
                    // two mid-side points under standard behaviour, otherwise all eight in
                    // numbering order. Add appends, and this method does not clear the list.
                    case 0:
                        if (IsStandardBehaviour)
                        {
                            FrameAnchorPointsList.Add(leaderpoint);
                            FrameAnchorPointsList.Add(fifthframePoint);
                        }
                        else
                        {
                            FrameAnchorPointsList.Add(empty);
                            FrameAnchorPointsList.Add(leaderpoint);
                            FrameAnchorPointsList.Add(thirdframePoint);
                            FrameAnchorPointsList.Add(sixthframePoint);
                            FrameAnchorPointsList.Add(secondframePoint);
                            FrameAnchorPointsList.Add(fifthframePoint);
                            FrameAnchorPointsList.Add(fourthframePoint);
                            FrameAnchorPointsList.Add(stublinePoint);
                        }
                        break;
                    // Any number outside 0 to 8 falls back to the middle-left point.
                    default:
                        m_bStublineStartPnt = leaderpoint;
                        break;
                }
            }
            else
            {
                // For named positions, the chosen point becomes the stub line start, and the
                // matching number 1 to 8 is written back into
                // LeaderPlacement.FrameAnchorPointNumber.
                switch (LeaderPlacement.enumAttachPosition)
                {
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.BOTTOM_LEFT:
                        m_bStublineStartPnt = empty;
                        LeaderPlacement.FrameAnchorPointNumber = 1;
                        break;
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.MIDDLE_LEFT:
                        m_bStublineStartPnt = leaderpoint;
                        LeaderPlacement.FrameAnchorPointNumber = 2;
                        break;
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.TOP_LEFT:
                        m_bStublineStartPnt = thirdframePoint;
                        LeaderPlacement.FrameAnchorPointNumber = 3;
                        break;
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.TOP_CENTER:
                        m_bStublineStartPnt = sixthframePoint;
                        LeaderPlacement.FrameAnchorPointNumber = 4;
                        break;
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.TOP_RIGHT:
                        m_bStublineStartPnt = secondframePoint;
                        LeaderPlacement.FrameAnchorPointNumber = 5;
                        break;
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.MIDDLE_RIGHT:
                        m_bStublineStartPnt = fifthframePoint;
                        LeaderPlacement.FrameAnchorPointNumber = 6;
                        break;
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.BOTTOM_RIGHT:
                        m_bStublineStartPnt = fourthframePoint;
                        LeaderPlacement.FrameAnchorPointNumber = 7;
                        break;
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.BOTTOM_CENTER:
                        m_bStublineStartPnt = stublinePoint;
                        LeaderPlacement.FrameAnchorPointNumber = 8;
                        break;
                    // CLOSEST appends the same candidates as number 0 above and leaves
                    // m_bStublineStartPnt unchanged here.
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.CLOSEST:
                        if (IsStandardBehaviour)
                        {
                            FrameAnchorPointsList.Add(leaderpoint);
                            FrameAnchorPointsList.Add(fifthframePoint);
                        }
                        else
                        {
                            FrameAnchorPointsList.Add(empty);
                            FrameAnchorPointsList.Add(leaderpoint);
                            FrameAnchorPointsList.Add(thirdframePoint);
                            FrameAnchorPointsList.Add(sixthframePoint);
                            FrameAnchorPointsList.Add(secondframePoint);
                            FrameAnchorPointsList.Add(fifthframePoint);
                            FrameAnchorPointsList.Add(fourthframePoint);
                            FrameAnchorPointsList.Add(stublinePoint);
                        }
                        break;
                    // Both bottom-side options offer the three bottom-edge points: left, center
                    // and right.
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.BELOW_BOTTOM_LINE_CLOSEST_SIDE:
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.BOTTOM_CLOSEST_SIDE:
                        FrameAnchorPointsList.Add(empty);
                        FrameAnchorPointsList.Add(stublinePoint);
                        FrameAnchorPointsList.Add(fourthframePoint);
                        break;
                    // Offers the three top-edge points: left, center and right.
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.TOP_CLOSEST_SIDE:
                        FrameAnchorPointsList.Add(thirdframePoint);
                        FrameAnchorPointsList.Add(sixthframePoint);
                        FrameAnchorPointsList.Add(secondframePoint);
                        break;
                    // Offers the two mid-side points, left and right.
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.MIDDLE_CLOSEST_SIDE:
                        FrameAnchorPointsList.Add(leaderpoint);
                        FrameAnchorPointsList.Add(fifthframePoint);
                        break;
                    // Any other attach position falls back to middle-left and records anchor
                    // number 2.
                    default:
                        m_bStublineStartPnt = leaderpoint;
                        LeaderPlacement.FrameAnchorPointNumber = 2;
                        break;
                }
            }
            #endregion

            // Text is drawn here only when the anchor element is not TEXT; the bounding box and
            // outline below are handled either way.
            if (enumAnchorElement != UnifiedInterop.PMIANCHORELEMENT.TEXT)
            {
                #region DrawText
                // Content is drawn for CONTENT_ONLY and FRAME_AND_CONTENT; FRAME_ONLY skips this
                // block.
                if (DisplayType == UnifiedInterop.PMIFRAME_DISPLAYTYPE.CONTENT_ONLY ||
                DisplayType == UnifiedInterop.PMIFRAME_DISPLAYTYPE.FRAME_AND_CONTENT)
                {
                    double LetteringAngle = TStyle.GetLetteringAngle();
                    // The orientation angle is added to the style's lettering angle, so the text
                    // turns with the frame plus its own slant.
                    if (OriAngle != 0)
                        LetteringAngle += OriAngle;
                    double[] textpoint = new double[3];
                    if (LetteringAngle != 0)
                    {
                        double[] tempHorizontalDir = new double[3];
                        double[] tempVerticalDir = new double[3];
                        // This rotation sizes by MaximumStringlength rather than frameWidth, and
                        // it only changes the local directions; the fields set earlier keep the
                        // frame's axes.
                        ComputeTextHorizantalAndVerticalDirection(AnchorType, Position, MaximumStringlength, LetteringAngle, ref tempVerticalDir, ref tempHorizontalDir);
                        HorizontalDirection = tempVerticalDir;
                        VerticalDirection = tempHorizontalDir;
                    }

                    // Moving by zero copies the top-left corner into the separate textpoint array,
                    // so the in-place step that follows leaves thirdframePoint untouched.
                    Vector.FindEndPoint(thirdframePoint, 0, HorizontalDirection, textpoint);
                    // With the earlier numbers, top-left (1,4), text size 3 and gapY 0.5 give a
                    // text point at (1,0.5), one text height plus the vertical gap below the top
                    // edge.
                    Vector.FindEndPoint(textpoint, -(textsize + gapY), VerticalDirection, textpoint);
                    // The text origin is added to the bounding box before drawing, alongside the
                    // frame corners added below.
                    UpdatePMIBoundingBox(textpoint[0], textpoint[1], textpoint[2]);

                    DrawText(textpoint, HorizontalDirection, VerticalDirection);
                }
                #endregion
            }
            // The four corners widen the bounding box whatever the display type, so a hidden
            // outline still counts toward the note's extent.
            UpdatePMIBoundingBox(empty[0], empty[1], empty[2]);
            UpdatePMIBoundingBox(fourthframePoint[0], fourthframePoint[1], fourthframePoint[2]);
            UpdatePMIBoundingBox(secondframePoint[0], secondframePoint[1], secondframePoint[2]);
            UpdatePMIBoundingBox(thirdframePoint[0], thirdframePoint[1], thirdframePoint[2]);
            // The outline is emitted for FRAME_ONLY and FRAME_AND_CONTENT.
            if (DisplayType == UnifiedInterop.PMIFRAME_DISPLAYTYPE.FRAME_ONLY ||
                DisplayType == UnifiedInterop.PMIFRAME_DISPLAYTYPE.FRAME_AND_CONTENT)
            {
                DRARINIX.OpenGL.gl.Begin((UInt32)2);

                // ColorData must hold at least four floats, passed to Color4f as red, green, blue
                // and alpha.
                DRARINIX.OpenGL.gl.Color4f(ColorData[0], ColorData[1], ColorData[2], ColorData[3]);
                // The vertices go around the outline in order: bottom-left, bottom-right,
                // top-right, top-left.
                DRARINIX.OpenGL.gl.Vertex3dv(empty);
                DRARINIX.OpenGL.gl.Vertex3dv(fourthframePoint);
                DRARINIX.OpenGL.gl.Vertex3dv(secondframePoint);
                DRARINIX.OpenGL.gl.Vertex3dv(thirdframePoint);

                DRARINIX.OpenGL.gl.End();
            }
        }
    }
}
