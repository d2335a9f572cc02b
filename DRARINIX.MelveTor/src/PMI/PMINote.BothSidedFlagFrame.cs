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
        /// Computes the corners, edge midpoints and the two side points of a flag frame pointed on
        /// both sides, then places the text, sets the leader start or candidate attach points,
        /// grows the bounding box and draws the outline. AnchorType defaults to the anchor stored
        /// on the note when the caller passes PMI_ANCHORTYPE_UNUSED.
        /// </summary>
        private void
            DrawFlagBothSidedFrame(double[] Location_in, double MaximumStringlength, double textsize,
                double[] TextGaps, float[] ColorData, IPMIFrameStyle FrameStyle,
                PMIANCHORTYPE AnchorType = PMIANCHORTYPE.UNKNOWN)
        {
            // Location aliases the caller's array, and several anchor cases pass it to
            // FindEndPoint as both input and output, so Location_in is shifted in place by the
            // text gap.
            var Location = Location_in;
            var anchorPos = GetAnchorPosition();
            var AnchorElement = anchorPos.enumAnchorElement;
            if (AnchorType == PMIANCHORTYPE.UNKNOWN)
            {
                AnchorType = anchorPos.enumAnchorType;
            }

            var pMIPlane = GetPMIPlane();
            var direction = pMIPlane.xAxis;
            Vector.Normalize(ref direction);
            var direction2 = pMIPlane.yAxis;
            Vector.Normalize(ref direction2);
            var array = new double[3];
            var array2 = new double[3];
            var array3 = new double[3];
            var array4 = new double[3];
            var array5 = new double[3];
            var array6 = new double[3];
            var array7 = new double[3];
            var array8 = new double[3];
            var array9 = new double[3];
            var array10 = new double[3];
            var textStyle = GetTextStyle();
            var num = textStyle.GetLineSpacing();
            // A zero or double.MinValue line spacing is replaced by 1E-3 so the height formula
            // below still separates stacked lines.
            if (num == 0.0 || num == double.MinValue)
            {
                num = 1E-3;
            }

            var num2 = TextGaps[0];
            var num3 = TextGaps[1];
            var num4 = 0.0;
            var num5 = 0.0;
            var pMIFRAME_DISPLAYTYPE = FrameStyle.GetDisplayType();
            var pMIBOOLTYPE = FrameStyle.IsVariableFrameSize();
            // Variable-size frames use a fixed 0.02 by 0.01 box instead of one sized from the
            // text.
            if (pMIBOOLTYPE == PMIBOOLTYPE.YES ||
                pMIBOOLTYPE == PMIBOOLTYPE.PMITRUE)
            {
                num5 = 0.02;
                num4 = 0.01;
            }
            else
            {
                // Height is the text lines plus the gaps between them plus the vertical gap above
                // and below, e.g. 2 lines of size 5 with spacing 1 and gap 0.5 give 2*5 + 1*1 +
                // 0.5*2 = 12.
                num4 = numberofTexts * textsize + (numberofTexts - 1) * num + num3 * 2.0;
                num5 = MaximumStringlength;
            }

            var orientationAngle = GetOrientationAngle();
            // A non-zero orientation replaces the plane axes with rotated text directions; the
            // screen-parallel case below can still override them.
            if (orientationAngle != 0.0)
            {
                var vertical = new double[3];
                var horizontal = new double[3];
                ComputeTextHorizantalAndVerticalDirection(AnchorType, Location, num5, orientationAngle, ref horizontal,
                    ref vertical);
                direction = horizontal;
                direction2 = vertical;
            }

            var pMIBOOLTYPE2 = IsFlatToScreen();
            if (pMIBOOLTYPE2 == PMIBOOLTYPE.YES ||
                pMIBOOLTYPE2 == PMIBOOLTYPE.PMITRUE)
            {
                PMIUtilities.GetParallelToScreenDirections(Location, ref direction, ref direction2);
            }

            // Stored directions are final here, after rotation and screen alignment, but before
            // the lettering angle applied to the text further down.
            HorizontalDir = direction;
            VerticalDir = direction2;
            // array, array3, array7 and array2 end up as the four corners: start bottom, end
            // bottom, end top and start top. array5, array6, array8 and array4 are the start, end,
            // bottom and top midpoints. Each case fixes the corner at its anchor and builds the
            // rest from it.
            switch (AnchorType)
            {
                case PMIANCHORTYPE.BOTTOM_LEFT:
                    array = Location;
                    // Left anchors move the frame along the horizontal direction by the horizontal
                    // gap, so the frame clears the anchor point.
                    Vector.FindEndPoint(array, num2, direction, array);
                    Vector.FindEndPoint(array, num4, direction2, array2);
                    Vector.FindEndPoint(array, num5, direction, array3);
                    Vector.FindEndPoint(array2, num5, direction, array7);
                    break;
                case PMIANCHORTYPE.MIDDLE_LEFT:
                    array5 = Location;
                    Vector.FindEndPoint(array5, num2, direction, array5);
                    Vector.FindEndPoint(array5, (0.0 - num4) * 0.5, direction2, array);
                    Vector.FindEndPoint(array, num4, direction2, array2);
                    Vector.FindEndPoint(array, num5, direction, array3);
                    Vector.FindEndPoint(array2, num5, direction, array7);
                    break;
                // UNUSED is handled as LEFTTOP, which only happens when the note's own anchor type
                // is also UNUSED.
                case PMIANCHORTYPE.UNKNOWN:
                case PMIANCHORTYPE.TOP_LEFT:
                    array2 = Location;
                    Vector.FindEndPoint(array2, num2, direction, array2);
                    Vector.FindEndPoint(array2, 0.0 - num4, direction2, array);
                    Vector.FindEndPoint(array, num5, direction, array3);
                    Vector.FindEndPoint(array2, num5, direction, array7);
                    break;
                case PMIANCHORTYPE.TOP_RIGHT:
                    array7 = Location;
                    // Right anchors move back against the horizontal direction so the frame ends
                    // the gap before the anchor.
                    Vector.FindEndPoint(array7, 0.0 - num2, direction, array7);
                    Vector.FindEndPoint(array7, 0.0 - num4, direction2, array3);
                    Vector.FindEndPoint(array7, 0.0 - num5, direction, array2);
                    Vector.FindEndPoint(array3, 0.0 - num5, direction, array);
                    break;
                case PMIANCHORTYPE.MIDDLE_RIGHT:
                    array6 = Location;
                    Vector.FindEndPoint(array6, 0.0 - num2, direction, array6);
                    Vector.FindEndPoint(array6, (0.0 - num4) * 0.5, direction2, array3);
                    Vector.FindEndPoint(array6, num4 * 0.5, direction2, array7);
                    Vector.FindEndPoint(array7, 0.0 - num5, direction, array2);
                    Vector.FindEndPoint(array3, 0.0 - num5, direction, array);
                    break;
                case PMIANCHORTYPE.BOTTOM_RIGHT:
                    array3 = Location;
                    Vector.FindEndPoint(array3, 0.0 - num2, direction, array3);
                    Vector.FindEndPoint(array3, 0.0 - num5, direction, array);
                    Vector.FindEndPoint(array3, num4, direction2, array7);
                    Vector.FindEndPoint(array, num4, direction2, array2);
                    break;
                case PMIANCHORTYPE.TOP_CENTER:
                    array4 = Location;
                    Vector.FindEndPoint(array4, (0.0 - num5) * 0.5, direction, array2);
                    Vector.FindEndPoint(array4, num5 * 0.5, direction, array7);
                    Vector.FindEndPoint(array2, 0.0 - num4, direction2, array);
                    Vector.FindEndPoint(array, num5, direction, array3);
                    break;
                case PMIANCHORTYPE.MIDDLE_CENTER:
                    // array11 aliases Location, so this shift also moves the caller's point.
                    var array11 = Location;
                    Vector.FindEndPoint(array11, (0.0 - num4) * 0.5, direction2, array11);
                    Vector.FindEndPoint(array11, (0.0 - num5) * 0.5, direction, array);
                    Vector.FindEndPoint(array, num4, direction2, array2);
                    Vector.FindEndPoint(array, num5, direction, array3);
                    Vector.FindEndPoint(array2, num5, direction, array7);
                    break;
                case PMIANCHORTYPE.BOTTOM_CENTER:
                    array8 = Location;
                    Vector.FindEndPoint(array8, (0.0 - num5) * 0.5, direction, array);
                    Vector.FindEndPoint(array, num4, direction2, array2);
                    Vector.FindEndPoint(array, num5, direction, array3);
                    Vector.FindEndPoint(array2, num5, direction, array7);
                    break;
            }

            // Each midpoint is recomputed only when its anchor case did not already set it, so the
            // anchor point stays exactly where the case placed it.
            if (AnchorType != PMIANCHORTYPE.MIDDLE_LEFT)
            {
                Vector.FindEndPoint(array, num4 * 0.5, direction2, array5);
            }

            if (AnchorType != PMIANCHORTYPE.BOTTOM_CENTER)
            {
                Vector.FindEndPoint(array, num5 * 0.5, direction, array8);
            }

            if (AnchorType != PMIANCHORTYPE.MIDDLE_RIGHT)
            {
                Vector.FindEndPoint(array5, num5, direction, array6);
            }

            if (AnchorType != PMIANCHORTYPE.TOP_CENTER)
            {
                Vector.FindEndPoint(array2, num5 * 0.5, direction, array4);
            }

            // The side points sit one horizontal gap beyond the end and start midpoints; they are
            // the tips of the two flags.
            Vector.FindEndPoint(array6, num2, direction, array9);
            Vector.FindEndPoint(array5, 0.0 - num2, direction, array10);
            var pMIBOOLTYPE3 = LeaderPlacement.StandardBehaviourStatus;
            // When the leader attaches to the frame, the stored point number 1 to 8 picks the stub
            // start. For 0 every allowed candidate is added instead, and any other number falls
            // back to the bottom start corner.
            if (LeaderPlacement.enumAttachPosition == PMILEADER_ATTACHPOSITION.SPECIFIED_ANCHOR_POINT)
            {
                switch (LeaderPlacement.FrameAnchorPointNumber)
                {
                    case 1:
                        // With aligned text only the side points are used, so points 1 and 2 map
                        // to the flag tips instead of the top corner or top midpoint.
                        if (pMIBOOLTYPE3 == PMIBOOLTYPE.YES ||
                            pMIBOOLTYPE3 == PMIBOOLTYPE.PMITRUE)
                        {
                            m_bStublineStartPnt = array10;
                        }
                        else
                        {
                            m_bStublineStartPnt = array2;
                        }

                        break;
                    case 2:
                        if (pMIBOOLTYPE3 == PMIBOOLTYPE.YES ||
                            pMIBOOLTYPE3 == PMIBOOLTYPE.PMITRUE)
                        {
                            m_bStublineStartPnt = array9;
                        }
                        else
                        {
                            m_bStublineStartPnt = array4;
                        }

                        break;
                    case 3:
                        m_bStublineStartPnt = array7;
                        break;
                    case 4:
                        m_bStublineStartPnt = array10;
                        break;
                    case 5:
                        m_bStublineStartPnt = array9;
                        break;
                    case 6:
                        m_bStublineStartPnt = array;
                        break;
                    case 7:
                        m_bStublineStartPnt = array8;
                        break;
                    case 8:
                        m_bStublineStartPnt = array3;
                        break;
                    // With aligned text only the two flag tips are candidates; otherwise all eight
                    // points go in, in the same order as numbers 1 to 8.
                    case 0:
                        if (pMIBOOLTYPE3 == PMIBOOLTYPE.YES ||
                            pMIBOOLTYPE3 == PMIBOOLTYPE.PMITRUE)
                        {
                            FrameAnchorPointsList.Add(array10);
                            FrameAnchorPointsList.Add(array9);
                        }
                        else
                        {
                            FrameAnchorPointsList.Add(array2);
                            FrameAnchorPointsList.Add(array4);
                            FrameAnchorPointsList.Add(array7);
                            FrameAnchorPointsList.Add(array10);
                            FrameAnchorPointsList.Add(array9);
                            FrameAnchorPointsList.Add(array);
                            FrameAnchorPointsList.Add(array8);
                            FrameAnchorPointsList.Add(array3);
                        }

                        break;
                    default:
                        m_bStublineStartPnt = array;
                        break;
                }
            }
            else
            {
                // Any other attach position is converted to a point number, stored back on
                // LeaderPlacement so later passes take the frame branch.
                switch (LeaderPlacement.enumAttachPosition)
                {
                    case PMILEADER_ATTACHPOSITION.TOP_LEFT:
                        m_bStublineStartPnt = array2;
                        LeaderPlacement.FrameAnchorPointNumber = 1;
                        break;
                    case PMILEADER_ATTACHPOSITION.TOP_CENTER:
                        m_bStublineStartPnt = array4;
                        LeaderPlacement.FrameAnchorPointNumber = 2;
                        break;
                    case PMILEADER_ATTACHPOSITION.TOP_RIGHT:
                        m_bStublineStartPnt = array7;
                        LeaderPlacement.FrameAnchorPointNumber = 3;
                        break;
                    case PMILEADER_ATTACHPOSITION.MIDDLE_LEFT:
                        m_bStublineStartPnt = array10;
                        LeaderPlacement.FrameAnchorPointNumber = 4;
                        break;
                    case PMILEADER_ATTACHPOSITION.MIDDLE_RIGHT:
                        m_bStublineStartPnt = array9;
                        LeaderPlacement.FrameAnchorPointNumber = 5;
                        break;
                    case PMILEADER_ATTACHPOSITION.BOTTOM_LEFT:
                        m_bStublineStartPnt = array;
                        LeaderPlacement.FrameAnchorPointNumber = 6;
                        break;
                    case PMILEADER_ATTACHPOSITION.BOTTOM_CENTER:
                        m_bStublineStartPnt = array8;
                        LeaderPlacement.FrameAnchorPointNumber = 7;
                        break;
                    case PMILEADER_ATTACHPOSITION.BOTTOM_RIGHT:
                        m_bStublineStartPnt = array3;
                        LeaderPlacement.FrameAnchorPointNumber = 8;
                        break;
                    // These multi-choice positions add candidates to FrameAnchorPointsList and
                    // leave m_bStublineStartPnt unchanged.
                    case PMILEADER_ATTACHPOSITION.BELOW_BOTTOM_LINE_CLOSEST_SIDE:
                    case PMILEADER_ATTACHPOSITION.BOTTOM_CLOSEST_SIDE:
                        FrameAnchorPointsList.Add(array);
                        FrameAnchorPointsList.Add(array8);
                        FrameAnchorPointsList.Add(array3);
                        break;
                    case PMILEADER_ATTACHPOSITION.TOP_CLOSEST_SIDE:
                        FrameAnchorPointsList.Add(array2);
                        FrameAnchorPointsList.Add(array4);
                        FrameAnchorPointsList.Add(array7);
                        break;
                    case PMILEADER_ATTACHPOSITION.MIDDLE_CLOSEST_SIDE:
                        FrameAnchorPointsList.Add(array10);
                        FrameAnchorPointsList.Add(array9);
                        break;
                    case PMILEADER_ATTACHPOSITION.CLOSEST:
                        if (pMIBOOLTYPE3 == PMIBOOLTYPE.YES ||
                            pMIBOOLTYPE3 == PMIBOOLTYPE.PMITRUE)
                        {
                            FrameAnchorPointsList.Add(array10);
                            FrameAnchorPointsList.Add(array9);
                        }
                        else
                        {
                            FrameAnchorPointsList.Add(array2);
                            FrameAnchorPointsList.Add(array4);
                            FrameAnchorPointsList.Add(array7);
                            FrameAnchorPointsList.Add(array10);
                            FrameAnchorPointsList.Add(array9);
                            FrameAnchorPointsList.Add(array);
                            FrameAnchorPointsList.Add(array8);
                            FrameAnchorPointsList.Add(array3);
                        }

                        break;
                    // Unknown attach positions act like LEFT and store point number 1.
                    default:
                        m_bStublineStartPnt = array2;
                        LeaderPlacement.FrameAnchorPointNumber = 1;
                        break;
                }
            }

            // Text is drawn here only for line or box-and-one-line frames, and not when the note
            // is anchored to its leader.
            if (AnchorElement != PMIANCHORELEMENT.TEXT)
            {
                if (pMIFRAME_DISPLAYTYPE == PMIFRAME_DISPLAYTYPE.CONTENT_ONLY ||
                    pMIFRAME_DISPLAYTYPE == PMIFRAME_DISPLAYTYPE.FRAME_AND_CONTENT)
                {
                    // The lettering angle adds to the orientation, so a rotated text can tilt away
                    // from the frame edges computed above.
                    var orientationAngle2 = textStyle.GetLetteringAngle() + orientationAngle;
                    if (orientationAngle2 != 0.0)
                    {
                        var vertical2 = new double[3];
                        var horizontal2 = new double[3];
                        ComputeTextHorizantalAndVerticalDirection(AnchorType, Location, MaximumStringlength,
                            orientationAngle2, ref horizontal2, ref vertical2);
                        direction = horizontal2;
                        direction2 = vertical2;
                    }

                    var array12 = new double[3];
                    // A zero distance only copies the start top corner into array12, so the top
                    // corner itself is left as it is.
                    Vector.FindEndPoint(array2, 0.0, direction, array12);
                    // The baseline is one text height plus the vertical gap below the top edge.
                    Vector.FindEndPoint(array12, 0.0 - (textsize + num3), direction2, array12);
                    UpdatePMIBoundingBox(array12[0], array12[1], array12[2]);
                    DrawText(array12, direction, direction2);
                }
            }

            // Both flag tips are added to the box as well as the four corners because they stick
            // out past the frame sides.
            UpdatePMIBoundingBox(array[0], array[1], array[2]);
            UpdatePMIBoundingBox(array3[0], array3[1], array3[2]);
            UpdatePMIBoundingBox(array7[0], array7[1], array7[2]);
            UpdatePMIBoundingBox(array2[0], array2[1], array2[2]);
            UpdatePMIBoundingBox(array10[0], array10[1], array10[2]);
            UpdatePMIBoundingBox(array9[0], array9[1], array9[2]);
            // Only box-style frames draw the outline; line frames draw text only.
            if (pMIFRAME_DISPLAYTYPE == PMIFRAME_DISPLAYTYPE.FRAME_AND_CONTENT ||
                pMIFRAME_DISPLAYTYPE == PMIFRAME_DISPLAYTYPE.FRAME_ONLY)
            {
                // The hexagon goes start bottom, end bottom, end tip, end top, start top, start
                // tip; mode 2 closes it back to the start so the start tip joins the first corner.
                gl.Begin(2);
                gl.Color4f(ColorData[0], ColorData[1], ColorData[2], ColorData[3]);
                gl.Vertex3dv(array);
                gl.Vertex3dv(array3);
                gl.Vertex3dv(array9);
                gl.Vertex3dv(array7);
                gl.Vertex3dv(array2);
                gl.Vertex3dv(array10);
                gl.End();
            }
        }
    }
}
