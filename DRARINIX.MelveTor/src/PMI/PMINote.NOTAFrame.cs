/*
 * Builds and draws the boxed frame for a PMI note in its annotation plane. The one method sizes a
 * rectangle from the text extent, or uses a fixed size when the frame style asks for variable
 * sizing. It places the rectangle around the supplied location according to the anchor type. It
 * then derives the edge midpoints pt1–pt4 and the midpoints NewPt1–NewPt4 of the sides joining
 * them. These points feed, in order, the leader stub start point or candidate list stored on the
 * object, the text origin passed to DrawText, and the bounding box; the frame is drawn last as a
 * closed GL line loop through pt1–pt4, a diamond inscribed in the rectangle.
 */
using DRARINIX.MathUtil;
using DRARINIX.OpenGL;
using System;
using UnifiedInterop;

namespace DRARINIX.MelveTor.PMI
{
    public partial class PMINote : PMIEntityItemNode, IPMINote, ITreeNodeInterface, ITreeNodeGLInterface, IDisplayTreeNode
    {
        /// <summary>
        /// Point naming used throughout: pt5 is the top-left corner, pt6 bottom-left, pt7
        /// bottom-right and pt8 top-right. pt1, pt2, pt3 and pt4 are the midpoints of the left,
        /// top, right and bottom edges. Location becomes whichever of these points AnchorType
        /// names. TextGaps must hold at least two entries and ColorData four. Besides drawing, the
        /// method writes HorizontalDir, VerticalDir, m_bStublineStartPnt and FrameAnchorPointsList,
        /// and may write LeaderPlacement.FrameAnchorPointNumber.
        /// </summary>
        private void DrawNOTAFrame(double[] Location_in, double MaximumStringlength, double textsize, double[] TextGaps,
           float[] ColorData, IPMIFrameStyle FrameStyle, PMIANCHORTYPE AnchorType = PMIANCHORTYPE.UNKNOWN)
        {
            // Location refers to the same array as Location_in, so any point written into Location
            // below, as in the TEXT shift and the MIDDLE_CENTER case, lands in the caller's array
            // too.
            double[] Location = Location_in;
            PMIAnchorPosition cAnchorPos = this.GetAnchorPosition();
            PMIANCHORELEMENT enumAnchorElem = cAnchorPos.enumAnchorElement;
            // An explicit anchor type from the caller wins. Only UNKNOWN falls back to the anchor
            // stored on the note, and that may itself be UNKNOWN, which then takes the TOP_LEFT
            // layout below.
            if (AnchorType == PMIANCHORTYPE.UNKNOWN)
            {
                AnchorType = cAnchorPos.enumAnchorType;
            }

            PMIPlane pPlane = GetPMIPlane();
            double[] HorizantalDirection = pPlane.xAxis;
            // The axes are normalized so each distance passed to FindEndPoint is a true length
            // along that axis.
            Vector.Normalize(ref HorizantalDirection);

            double[] VerticalDirection = pPlane.yAxis;
            Vector.Normalize(ref VerticalDirection);

            // Each point starts as a zero vector. An anchor type with no case in the switch below
            // leaves them all at the origin, so the frame collapses to one point.
            double[] pt1 = new double[3];
            double[] pt2 = new double[3];
            double[] pt3 = new double[3];
            double[] pt4 = new double[3];
            double[] pt5 = new double[3];
            double[] pt6 = new double[3];
            double[] pt7 = new double[3];
            double[] pt8 = new double[3];

            IPMITextStyle cTextStyle = this.GetTextStyle();

            // Zero or double.MinValue from the text style is replaced by 0.001, so a frame with
            // several lines always gets a positive gap between them.
            double lSpaceBetWidth = cTextStyle.GetLineSpacing();
            if ((lSpaceBetWidth == 0) || (lSpaceBetWidth == double.MinValue))
            {
                lSpaceBetWidth = 0.001;
            }
            // TextGaps[0] is the horizontal padding unit: it scales the width and the text's
            // sideways offset. TextGaps[1] is the vertical one: it scales the height and the
            // text's downward offset.
            double TextMarginTop = TextGaps[0];
            double TextMarginRight = TextGaps[1];

            double ltempHeight = 0;
            double ltempStringlength = 0;

            PMIFRAME_DISPLAYTYPE cDisplayType = FrameStyle.GetDisplayType();

            //Anchor Frame
            PMIBOOLTYPE enumVariableFrameSize = FrameStyle.IsVariableFrameSize();

            // With variable frame size the frame is a fixed 0.03 by 0.01 and does not grow with
            // the text. Only when the padded text is narrower than 0.03 is the padding widened.
            // Example: MaximumStringlength 0.025 with TextMarginTop 0.001 gives 0.033, which is
            // not below 0.03, so the margins stay as they are.
            if ((enumVariableFrameSize == PMIBOOLTYPE.PMITRUE) || (enumVariableFrameSize == PMIBOOLTYPE.YES))
            {
                ltempStringlength = 0.03;
                ltempHeight = 0.01;

                double Frmaelength = MaximumStringlength + TextMarginTop * 8;
                if (ltempStringlength > Frmaelength)
                {
                    // Example: ltemp = 0.03 - 0.01 = 0.02; a POINT anchor is shifted by -(0.01 -
                    // 0.003) = -0.007 along the horizontal, and the margin becomes 0.0025.
                    double ltemp = ltempStringlength - MaximumStringlength;
                    if (enumAnchorElem == PMIANCHORELEMENT.TEXT)
                    {
                        Vector.FindEndPoint(Location, -(ltemp * 0.5 - TextMarginTop * 3), HorizantalDirection, Location);
                    }
                    // The leftover width is spread over eight padding units. The text offset of
                    // four units applied later then equals half the leftover, which centers the
                    // text in the 0.03 frame.
                    TextMarginTop = ltemp * 0.125;
                }
            }
            else
            {
                // Width is the longest line plus four padding units on each side. Height stacks
                // every line and the gaps between them, plus three vertical padding units above
                // and three below. For example, two lines of size 0.005 with spacing 0.001 and
                // TextGaps[1] 0.0005 give 0.01 + 0.001 + 0.003 = 0.014.
                ltempStringlength = MaximumStringlength + TextMarginTop * 8;
                ltempHeight = numberofTexts * textsize + ((numberofTexts - 1) * lSpaceBetWidth) + (TextMarginRight * 6);
            }

            // A nonzero orientation replaces the plane axes with directions computed from the
            // anchor type, location, frame width and angle.
            double orientationangle = GetOrientationAngle();
            if (orientationangle != 0)
            {
                double[] newTextVerticalDir = new double[3];
                double[] newTextHorizantalDir = new double[3];
                ComputeTextHorizantalAndVerticalDirection(AnchorType, Location, ltempStringlength, orientationangle,
                    ref newTextHorizantalDir, ref newTextVerticalDir);

                HorizantalDirection = newTextHorizantalDir;
                VerticalDirection = newTextVerticalDir;
            }

            // This runs after the orientation step and receives those directions by ref. For notes
            // kept flat to the screen, the screen-parallel directions are what the frame is built
            // on.
            if ((IsFlatToScreen() == PMIBOOLTYPE.YES) || (IsFlatToScreen() == PMIBOOLTYPE.PMITRUE))
            {
                PMIUtilities.GetParallelToScreenDirections(Location, ref HorizantalDirection, ref VerticalDirection);
            }

            //global these two direction for text travel
            HorizontalDir = HorizantalDirection;
            // These fields take the frame directions. The lettering-angle rotation further down
            // changes only the local copies used for the text, not these fields.
            VerticalDir = VerticalDirection;
            // Each case pins the named point to Location and derives the rest with the same
            // offsets, so every case gives the same rectangle, only shifted. Example for
            // BOTTOM_LEFT at the origin with x/y axes, width 0.03 and height 0.01: pt6 (0,0), pt5
            // (0,0.01), pt7 (0.03,0), pt8 (0.03,0.01), pt1 (0,0.005), pt2 (0.015,0.01), pt3
            // (0.03,0.005), pt4 (0.015,0).
            switch (AnchorType)
            {
                case PMIANCHORTYPE.BOTTOM_LEFT:
                    {
                        pt6 = Location;
                        Vector.FindEndPoint(pt6, ltempHeight, VerticalDirection, pt5);
                        Vector.FindEndPoint(pt6, ltempStringlength, HorizantalDirection, pt7);

                        Vector.FindEndPoint(pt5, ltempStringlength, HorizantalDirection, pt8);

                        Vector.FindEndPoint(pt6, ltempHeight * 0.5, VerticalDirection, pt1);
                        Vector.FindEndPoint(pt6, ltempStringlength * 0.5, HorizantalDirection, pt4);

                        Vector.FindEndPoint(pt1, ltempStringlength, HorizantalDirection, pt3);

                        Vector.FindEndPoint(pt5, ltempStringlength * 0.5, HorizantalDirection, pt2);
                    }
                    break;
                case PMIANCHORTYPE.MIDDLE_LEFT:
                    {
                        pt1 = Location;
                        Vector.FindEndPoint(pt1, -(ltempHeight * 0.5), VerticalDirection, pt6);
                        Vector.FindEndPoint(pt6, ltempHeight, VerticalDirection, pt5);
                        Vector.FindEndPoint(pt6, ltempStringlength, HorizantalDirection, pt7);

                        Vector.FindEndPoint(pt5, ltempStringlength, HorizantalDirection, pt8);

                        Vector.FindEndPoint(pt6, ltempStringlength * 0.5, HorizantalDirection, pt4);

                        Vector.FindEndPoint(pt1, ltempStringlength, HorizantalDirection, pt3);

                        Vector.FindEndPoint(pt5, ltempStringlength * 0.5, HorizantalDirection, pt2);
                    }
                    break;
                // UNKNOWN shares the TOP_LEFT layout, so an anchor still unknown after the
                // fallback above yields a frame extending below and to the right of Location.
                case PMIANCHORTYPE.UNKNOWN:
                case PMIANCHORTYPE.TOP_LEFT:
                    {
                        pt5 = Location;

                        Vector.FindEndPoint(pt5, -ltempHeight, VerticalDirection, pt6);
                        Vector.FindEndPoint(pt6, ltempStringlength, HorizantalDirection, pt7);

                        Vector.FindEndPoint(pt5, ltempStringlength, HorizantalDirection, pt8);

                        Vector.FindEndPoint(pt6, ltempHeight * 0.5, VerticalDirection, pt1);

                        Vector.FindEndPoint(pt6, ltempStringlength * 0.5, HorizantalDirection, pt4);
                        Vector.FindEndPoint(pt1, ltempStringlength, HorizantalDirection, pt3);

                        Vector.FindEndPoint(pt5, ltempStringlength * 0.5, HorizantalDirection, pt2);
                    }
                    break;
                case PMIANCHORTYPE.TOP_RIGHT:
                    {
                        pt8 = Location;
                        Vector.FindEndPoint(pt8, -ltempHeight, VerticalDirection, pt7);
                        Vector.FindEndPoint(pt8, -ltempStringlength, HorizantalDirection, pt5);
                        Vector.FindEndPoint(pt7, -ltempStringlength, HorizantalDirection, pt6);

                        Vector.FindEndPoint(pt6, ltempHeight * 0.5, VerticalDirection, pt1);
                        Vector.FindEndPoint(pt6, ltempStringlength * 0.5, HorizantalDirection, pt4);

                        Vector.FindEndPoint(pt1, ltempStringlength, HorizantalDirection, pt3);
                        Vector.FindEndPoint(pt5, ltempStringlength * 0.5, HorizantalDirection, pt2);
                    }
                    break;
                case PMIANCHORTYPE.MIDDLE_RIGHT:
                    {
                        // pt3 is the anchor here and is not recomputed. The right-hand corners are
                        // found by going half the height down and up from it, and the left-hand
                        // corners by going the full width back from those.
                        pt3 = Location;
                        Vector.FindEndPoint(pt3, -(ltempHeight * 0.5), VerticalDirection, pt7);
                        Vector.FindEndPoint(pt3, ltempHeight * 0.5, VerticalDirection, pt8);
                        Vector.FindEndPoint(pt8, -ltempStringlength, HorizantalDirection, pt5);
                        Vector.FindEndPoint(pt7, -ltempStringlength, HorizantalDirection, pt6);

                        Vector.FindEndPoint(pt6, ltempHeight * 0.5, VerticalDirection, pt1);
                        Vector.FindEndPoint(pt6, ltempStringlength * 0.5, HorizantalDirection, pt4);

                        Vector.FindEndPoint(pt5, ltempStringlength * 0.5, HorizantalDirection, pt2);
                    }
                    break;
                case PMIANCHORTYPE.BOTTOM_RIGHT:
                    {
                        pt7 = Location;
                        Vector.FindEndPoint(pt7, -ltempStringlength, HorizantalDirection, pt6);
                        Vector.FindEndPoint(pt7, ltempHeight, VerticalDirection, pt8);
                        Vector.FindEndPoint(pt6, ltempHeight, VerticalDirection, pt5);

                        Vector.FindEndPoint(pt6, ltempHeight * 0.5, VerticalDirection, pt1);
                        Vector.FindEndPoint(pt6, ltempStringlength * 0.5, HorizantalDirection, pt4);

                        Vector.FindEndPoint(pt1, ltempStringlength, HorizantalDirection, pt3);
                        Vector.FindEndPoint(pt5, ltempStringlength * 0.5, HorizantalDirection, pt2);
                    }
                    break;
                case PMIANCHORTYPE.TOP_CENTER:
                    {
                        pt2 = Location;
                        Vector.FindEndPoint(pt2, -(ltempStringlength * 0.5), HorizantalDirection, pt5);
                        Vector.FindEndPoint(pt2, ltempStringlength * 0.5, HorizantalDirection, pt8);

                        Vector.FindEndPoint(pt5, -ltempHeight, VerticalDirection, pt6);
                        Vector.FindEndPoint(pt6, ltempStringlength, HorizantalDirection, pt7);

                        Vector.FindEndPoint(pt6, ltempHeight * 0.5, VerticalDirection, pt1);
                        Vector.FindEndPoint(pt6, ltempStringlength * 0.5, HorizantalDirection, pt4);

                        Vector.FindEndPoint(pt1, ltempStringlength, HorizantalDirection, pt3);
                    }
                    break;
                case PMIANCHORTYPE.MIDDLE_CENTER:
                    {
                        double[] CenterPt = Location;
                        // The center is first moved half the height down onto the bottom edge,
                        // then half the width left to reach pt6. CenterPt is the same array as
                        // Location, so this step writes the shifted point into Location itself.
                        Vector.FindEndPoint(CenterPt, -(ltempHeight * 0.5), VerticalDirection, CenterPt);
                        Vector.FindEndPoint(CenterPt, -(ltempStringlength * 0.5), HorizantalDirection, pt6);

                        Vector.FindEndPoint(pt6, ltempHeight, VerticalDirection, pt5);
                        Vector.FindEndPoint(pt6, ltempStringlength, HorizantalDirection, pt7);

                        Vector.FindEndPoint(pt5, ltempStringlength, HorizantalDirection, pt8);

                        Vector.FindEndPoint(pt6, ltempHeight * 0.5, VerticalDirection, pt1);
                        Vector.FindEndPoint(pt6, ltempStringlength * 0.5, HorizantalDirection, pt4);
                        Vector.FindEndPoint(pt1, ltempStringlength, HorizantalDirection, pt3);

                        Vector.FindEndPoint(pt5, ltempStringlength * 0.5, HorizantalDirection, pt2);
                    }
                    break;
                case PMIANCHORTYPE.BOTTOM_CENTER:
                    {
                        pt4 = Location;
                        Vector.FindEndPoint(pt4, -(ltempStringlength * 0.5), HorizantalDirection, pt6);

                        Vector.FindEndPoint(pt6, ltempHeight, VerticalDirection, pt5);
                        Vector.FindEndPoint(pt6, ltempStringlength, HorizantalDirection, pt7);
                        Vector.FindEndPoint(pt5, ltempStringlength, HorizantalDirection, pt8);
                        Vector.FindEndPoint(pt6, ltempHeight * 0.5, VerticalDirection, pt1);

                        Vector.FindEndPoint(pt1, ltempStringlength, HorizantalDirection, pt3);
                        Vector.FindEndPoint(pt5, ltempStringlength * 0.5, HorizantalDirection, pt2);
                    }
                    break;
            }

            // NewPt1 to NewPt4 are the midpoints of the diamond's sides pt1–pt2, pt2–pt3, pt3–pt4
            // and pt4–pt1, giving four more attach points between the edge midpoints. Each is
            // reached by a half-distance step along the unit vector between the two points. In the
            // BOTTOM_LEFT example above, NewPt1 is (0.0075, 0.0075).
            double[] NewPt1 = new double[3];
            double[] NewPt2 = new double[3];
            double[] NewPt3 = new double[3];
            double[] NewPt4 = new double[3];
            double[] textDir = new double[3];
            Vector.FindUnitVector(pt1, pt2, textDir);
            double Dis1 = Vector.Distance(pt1, pt2);
            Vector.FindEndPoint(pt1, Dis1 * 0.5, textDir, NewPt1);
            double[] textDir2 = new double[3];
            Vector.FindUnitVector(pt2, pt3, textDir2);
            double Dis2 = Vector.Distance(pt2, pt3);
            Vector.FindEndPoint(pt2, Dis2 * 0.5, textDir2, NewPt2);

            double[] textDir3 = new double[3];
            Vector.FindUnitVector(pt3, pt4, textDir3);
            double Dis3 = Vector.Distance(pt3, pt4);
            Vector.FindEndPoint(pt3, Dis3 * 0.5, textDir3, NewPt3);

            double[] textDir4 = new double[3];
            Vector.FindUnitVector(pt4, pt1, textDir4);
            double Dis4 = Vector.Distance(pt4, pt1);
            Vector.FindEndPoint(pt4, Dis4 * 0.5, textDir4, NewPt4);

            double[] TextStartpoint = new double[3];

            //----Anchor Frame end------

            PMIBOOLTYPE enumStubLeaderStatus = LeaderPlacement.StandardBehaviourStatus;
            // Attach points are numbered 1 to 8 in the order pt1, NewPt1, pt2, NewPt2, pt3,
            // NewPt3, pt4, NewPt4. That order runs from the left midpoint over the top to the
            // right side and back under the bottom.
            if (LeaderPlacement.enumAttachPosition == PMILEADER_ATTACHPOSITION.SPECIFIED_ANCHOR_POINT)
            {
                switch (LeaderPlacement.FrameAnchorPointNumber)
                {
                    case 1:
                        m_bStublineStartPnt = pt1;
                        break;
                    case 2:
                        // With the standard stub behaviour, point 2 resolves to the right midpoint
                        // pt3 rather than NewPt1. This matches number 0, which in that mode offers
                        // only pt1 and pt3.
                        if ((enumStubLeaderStatus == PMIBOOLTYPE.YES) || (enumStubLeaderStatus == PMIBOOLTYPE.PMITRUE))
                            m_bStublineStartPnt = pt3;
                        else
                            m_bStublineStartPnt = NewPt1;
                        break;
                    case 3:
                        m_bStublineStartPnt = pt2;
                        break;
                    case 4:
                        m_bStublineStartPnt = NewPt2;
                        break;
                    case 5:
                        m_bStublineStartPnt = pt3;
                        break;
                    case 6:
                        m_bStublineStartPnt = NewPt3;
                        break;
                    case 7:
                        m_bStublineStartPnt = pt4;
                        break;
                    case 8:
                        m_bStublineStartPnt = NewPt4;
                        break;
                    // Number 0 picks no point. It appends candidates to FrameAnchorPointsList and
                    // leaves m_bStublineStartPnt as it was. This method appends to the list but
                    // never clears it.
                    case 0:
                        {
                            if ((enumStubLeaderStatus == PMIBOOLTYPE.YES) || (enumStubLeaderStatus == PMIBOOLTYPE.PMITRUE))
                            {
                                FrameAnchorPointsList.Add(pt1);
                                FrameAnchorPointsList.Add(pt3);
                            }
                            else
                            {
                                FrameAnchorPointsList.Add(pt1);
                                FrameAnchorPointsList.Add(NewPt1);
                                FrameAnchorPointsList.Add(pt2);
                                FrameAnchorPointsList.Add(NewPt2);
                                FrameAnchorPointsList.Add(pt3);
                                FrameAnchorPointsList.Add(NewPt3);
                                FrameAnchorPointsList.Add(pt4);
                                FrameAnchorPointsList.Add(NewPt4);
                            }
                        }
                        break;
                    // Any number outside 0 to 8 falls back to the left midpoint pt1.
                    default:
                        m_bStublineStartPnt = pt1;
                        break;
                }
            }
            else
            {
                // Each named attach position resolves to the same point as its number in the
                // scheme above, and that number is written back to
                // LeaderPlacement.FrameAnchorPointNumber. Unlike number 2, TOP_LEFT gives NewPt1
                // regardless of stub behaviour.
                switch (LeaderPlacement.enumAttachPosition)
                {
                    case PMILEADER_ATTACHPOSITION.MIDDLE_LEFT:
                        m_bStublineStartPnt = pt1;
                        LeaderPlacement.FrameAnchorPointNumber = 1;
                        break;
                    case PMILEADER_ATTACHPOSITION.TOP_LEFT:
                        m_bStublineStartPnt = NewPt1;
                        LeaderPlacement.FrameAnchorPointNumber = 2;
                        break;
                    case PMILEADER_ATTACHPOSITION.TOP_CENTER:
                        m_bStublineStartPnt = pt2;
                        LeaderPlacement.FrameAnchorPointNumber = 3;
                        break;
                    case PMILEADER_ATTACHPOSITION.TOP_RIGHT:
                        m_bStublineStartPnt = NewPt2;
                        LeaderPlacement.FrameAnchorPointNumber = 4;
                        break;
                    case PMILEADER_ATTACHPOSITION.MIDDLE_RIGHT:
                        m_bStublineStartPnt = pt3;
                        LeaderPlacement.FrameAnchorPointNumber = 5;
                        break;
                    case PMILEADER_ATTACHPOSITION.BOTTOM_RIGHT:
                        m_bStublineStartPnt = NewPt3;
                        LeaderPlacement.FrameAnchorPointNumber = 6;
                        break;
                    case PMILEADER_ATTACHPOSITION.BOTTOM_CENTER:
                        m_bStublineStartPnt = pt4;
                        LeaderPlacement.FrameAnchorPointNumber = 7;
                        break;
                    case PMILEADER_ATTACHPOSITION.BOTTOM_LEFT:
                        m_bStublineStartPnt = NewPt4;
                        LeaderPlacement.FrameAnchorPointNumber = 8;
                        break;
                    // CLOSEST fills the candidate list exactly as number 0 does.
                    case PMILEADER_ATTACHPOSITION.CLOSEST:
                        {
                            if ((enumStubLeaderStatus == PMIBOOLTYPE.YES) || (enumStubLeaderStatus == PMIBOOLTYPE.PMITRUE))
                            {
                                FrameAnchorPointsList.Add(pt1);
                                FrameAnchorPointsList.Add(pt3);
                            }
                            else
                            {
                                FrameAnchorPointsList.Add(pt1);
                                FrameAnchorPointsList.Add(NewPt1);
                                FrameAnchorPointsList.Add(pt2);
                                FrameAnchorPointsList.Add(NewPt2);
                                FrameAnchorPointsList.Add(pt3);
                                FrameAnchorPointsList.Add(NewPt3);
                                FrameAnchorPointsList.Add(pt4);
                                FrameAnchorPointsList.Add(NewPt4);
                            }
                        }
                        break;
                    // The side-limited variants offer only the points on that part of the diamond:
                    // bottom gives NewPt3, pt4 and NewPt4; top gives NewPt1, pt2 and NewPt2;
                    // middle gives pt1 and pt3. Like CLOSEST, they set neither m_bStublineStartPnt
                    // nor the anchor number.
                    case PMILEADER_ATTACHPOSITION.BELOW_BOTTOM_LINE_CLOSEST_SIDE:
                    case PMILEADER_ATTACHPOSITION.BOTTOM_CLOSEST_SIDE:
                        {
                            FrameAnchorPointsList.Add(NewPt3);
                            FrameAnchorPointsList.Add(pt4);
                            FrameAnchorPointsList.Add(NewPt4);
                        }
                        break;
                    case PMILEADER_ATTACHPOSITION.TOP_CLOSEST_SIDE:
                        {
                            FrameAnchorPointsList.Add(NewPt1);
                            FrameAnchorPointsList.Add(pt2);
                            FrameAnchorPointsList.Add(NewPt2);
                        }
                        break;
                    case PMILEADER_ATTACHPOSITION.MIDDLE_CLOSEST_SIDE:
                        {
                            FrameAnchorPointsList.Add(pt1);
                            FrameAnchorPointsList.Add(pt3);
                        }
                        break;
                    // Any other attach position is treated as MIDDLE_LEFT.
                    default:
                        m_bStublineStartPnt = pt1;
                        LeaderPlacement.FrameAnchorPointNumber = 1;
                        break;
                }
            }

            // Text is drawn only when the anchor element is not TEXT and the display type includes
            // content.
            if (enumAnchorElem != PMIANCHORELEMENT.TEXT)
            {

                if ((cDisplayType == PMIFRAME_DISPLAYTYPE.FRAME_AND_CONTENT) || (cDisplayType == PMIFRAME_DISPLAYTYPE.CONTENT_ONLY))
                {
                    // The lettering angle adds to the orientation angle. When the sum is nonzero,
                    // new directions are computed from the text length instead of the frame width.
                    // They replace, for the text only, the directions set earlier, including any
                    // flat-to-screen ones.
                    double letorienAngle = cTextStyle.GetLetteringAngle() + orientationangle;
                    if (letorienAngle != 0)
                    {
                        double[] newTextVerticalDir1 = new double[3];
                        double[] newTextHorizantalDir1 = new double[3];
                        ComputeTextHorizantalAndVerticalDirection(AnchorType, Location, MaximumStringlength, letorienAngle, ref newTextHorizantalDir1,
                           ref newTextVerticalDir1);

                        HorizantalDirection = newTextHorizantalDir1;
                        VerticalDirection = newTextVerticalDir1;
                    }

                    TextStartpoint = new double[3];
                    // From the top-left corner pt5, the start moves four horizontal padding units
                    // in, which is half the extra width. It then moves down by one text size plus
                    // three vertical padding units, half the extra padding height, so the first
                    // line sits below the top padding.
                    Vector.FindEndPoint(pt5, TextMarginTop * 4, HorizantalDirection, TextStartpoint);
                    Vector.FindEndPoint(TextStartpoint, -(textsize + TextMarginRight * 3), VerticalDirection, TextStartpoint);

                    // Only the text start point is added to the bounding box here, not the full
                    // extent of the text.
                    UpdatePMIBoundingBox(TextStartpoint[0], TextStartpoint[1], TextStartpoint[2]);

                    DrawText(TextStartpoint, HorizantalDirection, VerticalDirection);
                }

            }

            // The four diamond vertices lie on the rectangle's edges, so they cover its full width
            // and height; the corners pt5 to pt8 are never added.
            UpdatePMIBoundingBox(pt1[0], pt1[1], pt1[2]);
            UpdatePMIBoundingBox(pt2[0], pt2[1], pt2[2]);
            UpdatePMIBoundingBox(pt3[0], pt3[1], pt3[2]);
            UpdatePMIBoundingBox(pt4[0], pt4[1], pt4[2]);

            //Draw Frame 
            if ((cDisplayType == PMIFRAME_DISPLAYTYPE.FRAME_AND_CONTENT) || (cDisplayType == PMIFRAME_DISPLAYTYPE.FRAME_ONLY))
            {
                // The line loop closes pt4 back to pt1, giving the four-sided outline. The outline
                // is skipped for CONTENT_ONLY, while the bounding box above is updated either way.
                // ColorData is read as RGBA.
                gl.Begin(gl.LINE_LOOP);
                gl.Color4f(ColorData[0], ColorData[1], ColorData[2], ColorData[3]);
                gl.Vertex3dv(pt1);
                gl.Vertex3dv(pt2);
                gl.Vertex3dv(pt3);
                gl.Vertex3dv(pt4);
                gl.End();
            }
        }
    }
}
