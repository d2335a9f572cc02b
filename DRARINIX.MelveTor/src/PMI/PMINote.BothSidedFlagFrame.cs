/*
 * Builds and draws a note frame shaped as a rectangle with a pointed tip on each short side, as
 * part of PMINote. DrawFlagBothSidedFrame sizes the rectangle from the text block or from fixed
 * values. It takes its in-plane directions from the PMI plane, the orientation angle or the
 * screen, then places the corners from the anchor point and derives the midpoints and both tips
 * from them. It then records where the leader attaches, places the text inside the frame, grows
 * the PMI bounding box and draws the outline as one line loop. Other members of the class read
 * what it leaves in HorizontalDir, VerticalDir, m_bStublineStartPnt, FrameAnchorPointsList and
 * LeaderPlacement.FrameAnchorPointNumber.
 */
using DRARINIX.MathUtil;
using DRARINIX.OpenGL;
using UnifiedInterop;

namespace DRARINIX.MelveTor.PMI
{
    /// <summary>
    ///     PMINote class contains all variables and methods specific to PMI Note entity item.
    /// </summary>
    public partial class PMINote : PMIEntityItemNode, IPMINote, ITreeNodeInterface, ITreeNodeGLInterface,
        IDisplayTreeNode
    {
        /// <summary>
        /// TextGaps must hold at least two entries: [0] is the horizontal gap, which is also how
        /// far each tip sticks out, and [1] is the vertical padding. ColorData needs four entries,
        /// used as RGBA. MaximumStringlength is the frame width unless the frame size is variable.
        /// Passing UNKNOWN for AnchorType means the note's stored anchor type is used.
        /// </summary>
        private void
            DrawFlagBothSidedFrame(double[] Location_in, double MaximumStringlength, double textsize,
                double[] TextGaps, float[] ColorData, IPMIFrameStyle FrameStyle,
                PMIANCHORTYPE AnchorType = PMIANCHORTYPE.UNKNOWN)
        {
            // Location refers to the same array as Location_in. Cases that move their anchor point
            // in place therefore also move the caller's point.
            var Location = Location_in;
            var anchorPos = GetAnchorPosition();
            var AnchorElement = anchorPos.enumAnchorElement;
            // An explicit anchor type wins. If the stored anchor type is also UNKNOWN, the switch
            // below handles it as top-left.
            if (AnchorType == PMIANCHORTYPE.UNKNOWN)
            {
                AnchorType = anchorPos.enumAnchorType;
            }

            var pMIPlane = GetPMIPlane();
            var direction = pMIPlane.xAxis;
            // The default frame axes are the PMI plane's x and y axes. They are normalised so that
            // every FindEndPoint distance below is in model units.
            Vector.Normalize(ref direction);
            var direction2 = pMIPlane.yAxis;
            Vector.Normalize(ref direction2);
            var startBottom = new double[3];
            var startTop = new double[3];
            var endBottom = new double[3];
            var topMiddle = new double[3];
            var startMiddle = new double[3];
            var endMiddle = new double[3];
            var endTop = new double[3];
            var bottomMiddle = new double[3];
            var endTip = new double[3];
            var startTip = new double[3];
            var textStyle = GetTextStyle();
            var lineSpacing = textStyle.GetLineSpacing();
            // A line spacing of zero or MinValue is treated as unset and replaced with a small
            // positive value. It only affects the height of frames holding more than one text
            // line.
            if (lineSpacing == 0.0 || lineSpacing == double.MinValue)
            {
                lineSpacing = 1E-3;
            }

            var horizontalGap = TextGaps[0];
            var verticalGap = TextGaps[1];
            var frameHeight = 0.0;
            var frameWidth = 0.0;
            var pMIFRAME_DISPLAYTYPE = FrameStyle.GetDisplayType();
            var pMIBOOLTYPE = FrameStyle.IsVariableFrameSize();
            // A variable-size frame ignores the text and uses a fixed 0.02 by 0.01 rectangle.
            if (pMIBOOLTYPE == PMIBOOLTYPE.YES ||
                pMIBOOLTYPE == PMIBOOLTYPE.PMITRUE)
            {
                frameWidth = 0.02;
                frameHeight = 0.01;
            }
            else
            {
                // The height stacks every text line, the spacing between lines and padding above
                // and below. For example, 2 lines of size 3.5 with spacing 1 and a vertical gap of
                // 0.5 give 7 + 1 + 1 = 9.
                frameHeight = numberofTexts * textsize + (numberofTexts - 1) * lineSpacing + verticalGap * 2.0;
                frameWidth = MaximumStringlength;
            }

            var orientationAngle = GetOrientationAngle();
            // A non-zero orientation swaps in rotated directions computed for this anchor type and
            // frame width.
            if (orientationAngle != 0.0)
            {
                var vertical = new double[3];
                var horizontal = new double[3];
                ComputeTextHorizantalAndVerticalDirection(AnchorType, Location, frameWidth, orientationAngle, ref horizontal,
                    ref vertical);
                direction = horizontal;
                direction2 = vertical;
            }

            var pMIBOOLTYPE2 = IsFlatToScreen();
            // This test comes after the orientation step, so a note lying flat to the screen ends
            // up with screen-parallel directions whatever its orientation angle.
            if (pMIBOOLTYPE2 == PMIBOOLTYPE.YES ||
                pMIBOOLTYPE2 == PMIBOOLTYPE.PMITRUE)
            {
                PMIUtilities.GetParallelToScreenDirections(Location, ref direction, ref direction2);
            }

            // These are saved before the text branch may reassign the locals. They therefore hold
            // the frame's directions, not the lettering directions.
            HorizontalDir = direction;
            VerticalDir = direction2;
            // startBottom, endBottom, endTop and startTop end up as the four corners, and
            // startMiddle, endMiddle, bottomMiddle and topMiddle as the start, end, bottom and top
            // midpoints. Each case fixes the point at its anchor and builds the rest from it.
            switch (AnchorType)
            {
                case PMIANCHORTYPE.BOTTOM_LEFT:
                    startBottom = Location;
                    // Left anchors move the frame forward by the horizontal gap. This is written
                    // in place, so the caller's Location moves too. The start tip, placed one gap
                    // behind the start side, then lands back on the original anchor row.
                    Vector.FindEndPoint(startBottom, horizontalGap, direction, startBottom);
                    Vector.FindEndPoint(startBottom, frameHeight, direction2, startTop);
                    Vector.FindEndPoint(startBottom, frameWidth, direction, endBottom);
                    Vector.FindEndPoint(startTop, frameWidth, direction, endTop);
                    break;
                case PMIANCHORTYPE.MIDDLE_LEFT:
                    startMiddle = Location;
                    Vector.FindEndPoint(startMiddle, horizontalGap, direction, startMiddle);
                    // Moving half the height down from the middle of the start side gives the
                    // bottom corner. The other corners are built from that corner.
                    Vector.FindEndPoint(startMiddle, (0.0 - frameHeight) * 0.5, direction2, startBottom);
                    Vector.FindEndPoint(startBottom, frameHeight, direction2, startTop);
                    Vector.FindEndPoint(startBottom, frameWidth, direction, endBottom);
                    Vector.FindEndPoint(startTop, frameWidth, direction, endTop);
                    break;
                case PMIANCHORTYPE.UNKNOWN:
                case PMIANCHORTYPE.TOP_LEFT:
                    startTop = Location;
                    Vector.FindEndPoint(startTop, horizontalGap, direction, startTop);
                    Vector.FindEndPoint(startTop, 0.0 - frameHeight, direction2, startBottom);
                    Vector.FindEndPoint(startBottom, frameWidth, direction, endBottom);
                    Vector.FindEndPoint(startTop, frameWidth, direction, endTop);
                    break;
                case PMIANCHORTYPE.TOP_RIGHT:
                    endTop = Location;
                    // Right anchors move the frame back by the gap, which keeps the end tip on the
                    // anchor side. Each corner is then built backwards along direction.
                    Vector.FindEndPoint(endTop, 0.0 - horizontalGap, direction, endTop);
                    Vector.FindEndPoint(endTop, 0.0 - frameHeight, direction2, endBottom);
                    Vector.FindEndPoint(endTop, 0.0 - frameWidth, direction, startTop);
                    Vector.FindEndPoint(endBottom, 0.0 - frameWidth, direction, startBottom);
                    break;
                case PMIANCHORTYPE.MIDDLE_RIGHT:
                    endMiddle = Location;
                    Vector.FindEndPoint(endMiddle, 0.0 - horizontalGap, direction, endMiddle);
                    Vector.FindEndPoint(endMiddle, (0.0 - frameHeight) * 0.5, direction2, endBottom);
                    Vector.FindEndPoint(endMiddle, frameHeight * 0.5, direction2, endTop);
                    Vector.FindEndPoint(endTop, 0.0 - frameWidth, direction, startTop);
                    Vector.FindEndPoint(endBottom, 0.0 - frameWidth, direction, startBottom);
                    break;
                case PMIANCHORTYPE.BOTTOM_RIGHT:
                    endBottom = Location;
                    Vector.FindEndPoint(endBottom, 0.0 - horizontalGap, direction, endBottom);
                    Vector.FindEndPoint(endBottom, 0.0 - frameWidth, direction, startBottom);
                    Vector.FindEndPoint(endBottom, frameHeight, direction2, endTop);
                    Vector.FindEndPoint(startBottom, frameHeight, direction2, startTop);
                    break;
                case PMIANCHORTYPE.TOP_CENTER:
                    topMiddle = Location;
                    // Centre anchors get no gap shift. The two tips extend equally past both
                    // sides, so the outline stays centred on the anchor.
                    Vector.FindEndPoint(topMiddle, (0.0 - frameWidth) * 0.5, direction, startTop);
                    Vector.FindEndPoint(topMiddle, frameWidth * 0.5, direction, endTop);
                    Vector.FindEndPoint(startTop, 0.0 - frameHeight, direction2, startBottom);
                    Vector.FindEndPoint(startBottom, frameWidth, direction, endBottom);
                    break;
                case PMIANCHORTYPE.MIDDLE_CENTER:
                    // center aliases Location, so this shift also moves the caller's point.
                    var center = Location;
                    Vector.FindEndPoint(center, (0.0 - frameHeight) * 0.5, direction2, center);
                    Vector.FindEndPoint(center, (0.0 - frameWidth) * 0.5, direction, startBottom);
                    Vector.FindEndPoint(startBottom, frameHeight, direction2, startTop);
                    Vector.FindEndPoint(startBottom, frameWidth, direction, endBottom);
                    Vector.FindEndPoint(startTop, frameWidth, direction, endTop);
                    break;
                case PMIANCHORTYPE.BOTTOM_CENTER:
                    // bottomMiddle shares the Location array here. The midpoint step below skips
                    // it so that it is not written again.
                    bottomMiddle = Location;
                    Vector.FindEndPoint(bottomMiddle, (0.0 - frameWidth) * 0.5, direction, startBottom);
                    Vector.FindEndPoint(startBottom, frameHeight, direction2, startTop);
                    Vector.FindEndPoint(startBottom, frameWidth, direction, endBottom);
                    Vector.FindEndPoint(startTop, frameWidth, direction, endTop);
                    break;
            }

            // Each midpoint that the anchor case already set, and that shares the caller's array,
            // is skipped. All other midpoints are derived from the corners. startMiddle must be
            // filled before endMiddle, which is measured from it.
            if (AnchorType != PMIANCHORTYPE.MIDDLE_LEFT)
            {
                Vector.FindEndPoint(startBottom, frameHeight * 0.5, direction2, startMiddle);
            }

            if (AnchorType != PMIANCHORTYPE.BOTTOM_CENTER)
            {
                Vector.FindEndPoint(startBottom, frameWidth * 0.5, direction, bottomMiddle);
            }

            if (AnchorType != PMIANCHORTYPE.MIDDLE_RIGHT)
            {
                // endMiddle is one full width along from startMiddle. For MIDDLE_RIGHT it already
                // came from the anchor.
                Vector.FindEndPoint(startMiddle, frameWidth, direction, endMiddle);
            }

            if (AnchorType != PMIANCHORTYPE.TOP_CENTER)
            {
                Vector.FindEndPoint(startTop, frameWidth * 0.5, direction, topMiddle);
            }

            // The tips sit one horizontal gap beyond each middle point. With width 20 and gap 2,
            // the outline spans 24 along direction.
            Vector.FindEndPoint(endMiddle, horizontalGap, direction, endTip);
            Vector.FindEndPoint(startMiddle, 0.0 - horizontalGap, direction, startTip);
            // The standard-behaviour flag only changes the meaning of anchor numbers 1, 2 and 0
            // and of CLOSEST. With the flag set, the leader attaches to the tips.
            var pMIBOOLTYPE3 = LeaderPlacement.StandardBehaviourStatus;
            if (LeaderPlacement.enumAttachPosition == PMILEADER_ATTACHPOSITION.SPECIFIED_ANCHOR_POINT)
            {
                // Numbers 1 to 8 name the frame points from the top-left row by row, with 4 and 5
                // as the tips. The non-standard meaning of 1 and 2 matches the numbers written
                // back in the branch below.
                switch (LeaderPlacement.FrameAnchorPointNumber)
                {
                    case 1:
                        if (pMIBOOLTYPE3 == PMIBOOLTYPE.YES ||
                            pMIBOOLTYPE3 == PMIBOOLTYPE.PMITRUE)
                        {
                            m_bStublineStartPnt = startTip;
                        }
                        else
                        {
                            m_bStublineStartPnt = startTop;
                        }

                        break;
                    case 2:
                        if (pMIBOOLTYPE3 == PMIBOOLTYPE.YES ||
                            pMIBOOLTYPE3 == PMIBOOLTYPE.PMITRUE)
                        {
                            m_bStublineStartPnt = endTip;
                        }
                        else
                        {
                            m_bStublineStartPnt = topMiddle;
                        }

                        break;
                    case 3:
                        m_bStublineStartPnt = endTop;
                        break;
                    case 4:
                        m_bStublineStartPnt = startTip;
                        break;
                    case 5:
                        m_bStublineStartPnt = endTip;
                        break;
                    case 6:
                        m_bStublineStartPnt = startBottom;
                        break;
                    case 7:
                        m_bStublineStartPnt = bottomMiddle;
                        break;
                    case 8:
                        m_bStublineStartPnt = endBottom;
                        break;
                    // Number 0 sets no stub point. It appends candidate points to
                    // FrameAnchorPointsList instead: just the tips under standard behaviour,
                    // otherwise all eight. Nothing in this method clears the list first.
                    case 0:
                        if (pMIBOOLTYPE3 == PMIBOOLTYPE.YES ||
                            pMIBOOLTYPE3 == PMIBOOLTYPE.PMITRUE)
                        {
                            FrameAnchorPointsList.Add(startTip);
                            FrameAnchorPointsList.Add(endTip);
                        }
                        else
                        {
                            FrameAnchorPointsList.Add(startTop);
                            FrameAnchorPointsList.Add(topMiddle);
                            FrameAnchorPointsList.Add(endTop);
                            FrameAnchorPointsList.Add(startTip);
                            FrameAnchorPointsList.Add(endTip);
                            FrameAnchorPointsList.Add(startBottom);
                            FrameAnchorPointsList.Add(bottomMiddle);
                            FrameAnchorPointsList.Add(endBottom);
                        }

                        break;
                    // An unrecognised number falls back to the bottom-left corner.
                    default:
                        m_bStublineStartPnt = startBottom;
                        break;
                }
            }
            else
            {
                // A named attach position picks its point and writes the matching number back.
                // That number gives the same point when the note is later drawn with
                // SPECIFIED_ANCHOR_POINT.
                switch (LeaderPlacement.enumAttachPosition)
                {
                    case PMILEADER_ATTACHPOSITION.TOP_LEFT:
                        m_bStublineStartPnt = startTop;
                        LeaderPlacement.FrameAnchorPointNumber = 1;
                        break;
                    case PMILEADER_ATTACHPOSITION.TOP_CENTER:
                        m_bStublineStartPnt = topMiddle;
                        LeaderPlacement.FrameAnchorPointNumber = 2;
                        break;
                    case PMILEADER_ATTACHPOSITION.TOP_RIGHT:
                        m_bStublineStartPnt = endTop;
                        LeaderPlacement.FrameAnchorPointNumber = 3;
                        break;
                    case PMILEADER_ATTACHPOSITION.MIDDLE_LEFT:
                        m_bStublineStartPnt = startTip;
                        LeaderPlacement.FrameAnchorPointNumber = 4;
                        break;
                    case PMILEADER_ATTACHPOSITION.MIDDLE_RIGHT:
                        m_bStublineStartPnt = endTip;
                        LeaderPlacement.FrameAnchorPointNumber = 5;
                        break;
                    case PMILEADER_ATTACHPOSITION.BOTTOM_LEFT:
                        m_bStublineStartPnt = startBottom;
                        LeaderPlacement.FrameAnchorPointNumber = 6;
                        break;
                    case PMILEADER_ATTACHPOSITION.BOTTOM_CENTER:
                        m_bStublineStartPnt = bottomMiddle;
                        LeaderPlacement.FrameAnchorPointNumber = 7;
                        break;
                    case PMILEADER_ATTACHPOSITION.BOTTOM_RIGHT:
                        m_bStublineStartPnt = endBottom;
                        LeaderPlacement.FrameAnchorPointNumber = 8;
                        break;
                    // The closest-side positions only append the candidate points of one side of
                    // the frame. They neither set the stub point nor change the stored number.
                    case PMILEADER_ATTACHPOSITION.BELOW_BOTTOM_LINE_CLOSEST_SIDE:
                    case PMILEADER_ATTACHPOSITION.BOTTOM_CLOSEST_SIDE:
                        FrameAnchorPointsList.Add(startBottom);
                        FrameAnchorPointsList.Add(bottomMiddle);
                        FrameAnchorPointsList.Add(endBottom);
                        break;
                    case PMILEADER_ATTACHPOSITION.TOP_CLOSEST_SIDE:
                        FrameAnchorPointsList.Add(startTop);
                        FrameAnchorPointsList.Add(topMiddle);
                        FrameAnchorPointsList.Add(endTop);
                        break;
                    case PMILEADER_ATTACHPOSITION.MIDDLE_CLOSEST_SIDE:
                        FrameAnchorPointsList.Add(startTip);
                        FrameAnchorPointsList.Add(endTip);
                        break;
                    // CLOSEST uses the same candidate sets as anchor number 0.
                    case PMILEADER_ATTACHPOSITION.CLOSEST:
                        if (pMIBOOLTYPE3 == PMIBOOLTYPE.YES ||
                            pMIBOOLTYPE3 == PMIBOOLTYPE.PMITRUE)
                        {
                            FrameAnchorPointsList.Add(startTip);
                            FrameAnchorPointsList.Add(endTip);
                        }
                        else
                        {
                            FrameAnchorPointsList.Add(startTop);
                            FrameAnchorPointsList.Add(topMiddle);
                            FrameAnchorPointsList.Add(endTop);
                            FrameAnchorPointsList.Add(startTip);
                            FrameAnchorPointsList.Add(endTip);
                            FrameAnchorPointsList.Add(startBottom);
                            FrameAnchorPointsList.Add(bottomMiddle);
                            FrameAnchorPointsList.Add(endBottom);
                        }

                        break;
                    // Any other attach position falls back to top-left and stores number 1.
                    default:
                        m_bStublineStartPnt = startTop;
                        LeaderPlacement.FrameAnchorPointNumber = 1;
                        break;
                }
            }

            // Text is placed here only when the anchor element is not TEXT and the display type
            // includes content.
            if (AnchorElement != PMIANCHORELEMENT.TEXT)
            {
                if (pMIFRAME_DISPLAYTYPE == PMIFRAME_DISPLAYTYPE.CONTENT_ONLY ||
                    pMIFRAME_DISPLAYTYPE == PMIFRAME_DISPLAYTYPE.FRAME_AND_CONTENT)
                {
                    // The lettering angle is added to the orientation, so the text may be rotated
                    // relative to the frame. The frame points are already fixed by this point and
                    // do not move.
                    var orientationAngle2 = textStyle.GetLetteringAngle() + orientationAngle;
                    if (orientationAngle2 != 0.0)
                    {
                        var vertical2 = new double[3];
                        var horizontal2 = new double[3];
                        // The text directions are computed from the longest string length rather
                        // than the frame width, which differs when the frame size is variable.
                        ComputeTextHorizantalAndVerticalDirection(AnchorType, Location, MaximumStringlength,
                            orientationAngle2, ref horizontal2, ref vertical2);
                        direction = horizontal2;
                        direction2 = vertical2;
                    }

                    var textLocation = new double[3];
                    // A zero distance only copies the start top corner into textLocation, so the top
                    // corner itself is left as it is.
                    Vector.FindEndPoint(startTop, 0.0, direction, textLocation);
                    // Moving down by one text size plus the vertical gap gives the first line's
                    // baseline. With the start top corner at height 10, size 3.5 and gap 0.5, the
                    // baseline is at 6 along direction2.
                    Vector.FindEndPoint(textLocation, 0.0 - (textsize + verticalGap), direction2, textLocation);
                    // The text origin is added to the bounding box before the text is drawn.
                    UpdatePMIBoundingBox(textLocation[0], textLocation[1], textLocation[2]);
                    DrawText(textLocation, direction, direction2);
                }
            }

            // Only the six outline vertices are added to the box. The midpoints lie on the
            // outline's edges, so the box already contains them.
            UpdatePMIBoundingBox(startBottom[0], startBottom[1], startBottom[2]);
            UpdatePMIBoundingBox(endBottom[0], endBottom[1], endBottom[2]);
            UpdatePMIBoundingBox(endTop[0], endTop[1], endTop[2]);
            UpdatePMIBoundingBox(startTop[0], startTop[1], startTop[2]);
            UpdatePMIBoundingBox(startTip[0], startTip[1], startTip[2]);
            UpdatePMIBoundingBox(endTip[0], endTip[1], endTip[2]);
            if (pMIFRAME_DISPLAYTYPE == PMIFRAME_DISPLAYTYPE.FRAME_AND_CONTENT ||
                pMIFRAME_DISPLAYTYPE == PMIFRAME_DISPLAYTYPE.FRAME_ONLY)
            {
                // Mode 2 is OpenGL's line loop, so the last vertex joins back to the first. The
                // vertex order traces the bottom edge, then up to the end tip and the end top
                // corner, back along the top edge, and down through the start tip.
                gl.Begin(2);
                // The frame colour is set once before the vertices, and all six outline vertices
                // use it.
                gl.Color4f(ColorData[0], ColorData[1], ColorData[2], ColorData[3]);
                gl.Vertex3dv(startBottom);
                gl.Vertex3dv(endBottom);
                gl.Vertex3dv(endTip);
                gl.Vertex3dv(endTop);
                gl.Vertex3dv(startTop);
                gl.Vertex3dv(startTip);
                gl.End();
            }
        }
    }
}
