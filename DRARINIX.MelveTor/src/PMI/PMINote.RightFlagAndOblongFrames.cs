/*
 * Builds, places and draws two kinds of rectangular note frame in the note's plane: one whose
 * right side comes to a point, and one whose right side is closed by a half circle. Both methods
 * follow the same path. They size the box from the text, turn the plane axes by the orientation
 * angle or to face the screen, and place four corners around the anchor. Then they derive the side
 * midpoints and the right-end point, choose leader attach points, draw the text, grow the bounding
 * box and emit the outline. Along the way they write HorizontalDir, VerticalDir and
 * m_bStublineStartPnt, may append to FrameAnchorPointsList, and may store a point number back into
 * LeaderPlacement.
 */
using System;
using System.Windows;
using System.Collections;
using DRARINIX.OpenGL;
using DRARINIX.MathUtil;
using UnifiedInterop;
using Infragistics.Win.UltraWinTree;


namespace DRARINIX.MelveTor.PMI
{
public partial class PMINote  : PMIEntityItemNode, IPMINote, ITreeNodeInterface, ITreeNodeGLInterface, IDisplayTreeNode
{
        /// <summary>
        /// Draws the flag right frame for the Note and computes its leader attach points.
        /// </summary>
        /// <param name="Location_in">Anchor location of the frame.</param>
        /// <param name="MaximumStringlength">Length of the longest text line.</param>   
        /// <param name="textsize">Height of a text line.</param>   
        /// <param name="TextGaps">Top and bottom gaps around the text.</param>   
        /// <param name="ColorData">Frame color.</param>   
        /// <param name="FrameStyle">Frame style of the Note.</param>   
        /// <param name="AnchorType">Anchor of the frame; taken from the anchor position when not given.</param>   
        private void DrawFlagRightFrame(double[] Location_in, double MaximumStringlength, double textsize, double[] TextGaps, float[] ColorData, IPMIFrameStyle FrameStyle, PMIANCHORTYPE AnchorType = PMIANCHORTYPE.UNKNOWN)
        {
            // Location refers to the same array as Location_in; no copy is made. Any corner or
            // midpoint that the anchor switch sets equal to Location therefore shares that array.
            double[] Location = Location_in;

            // An explicit AnchorType argument takes priority; only the default UNKNOWN falls back
            // to the stored anchor type. AnchorElement is read here but only used near the end, to
            // decide whether text is drawn.
            PMIAnchorPosition AnchorPosition = GetAnchorPosition();
            PMIANCHORELEMENT AnchorElement = AnchorPosition.enumAnchorElement;
            if (AnchorType == PMIANCHORTYPE.UNKNOWN)
                AnchorType = AnchorPosition.enumAnchorType;

            PMIPlane PMIPlane = GetPMIPlane();
            // The frame axes start as the note plane's x and y axes. They are normalized so that
            // every FindEndPoint distance below is measured in model units along them.
            double[] HorizontalDirection = PMIPlane.xAxis;
            DRARINIX.MathUtil.Vector.Normalize(ref HorizontalDirection);

            double[] VerticalDirection = PMIPlane.yAxis;
            DRARINIX.MathUtil.Vector.Normalize(ref VerticalDirection);

            // Corner convention used throughout both methods: pt1 is bottom-left, pt2 top-left,
            // pt3 bottom-right and pt4 top-right, measured along HorizontalDirection and
            // VerticalDirection. Each anchor case fills in whichever corners the anchor does not
            // fix.
            double[] pt1 = new double[3];
            double[] pt3 = new double[3];
            double[] pt2 = new double[3];
            double[] pt4 = new double[3];
            // These are the midpoints of the four sides. Most are derived from the corners after
            // the anchor switch; the exception is the one that the anchor itself sets.
            double[] LeftFrameEdge = new double[3];
            double[] TopFrameEdge = new double[3];
            double[] RightFrameEdge = new double[3];
            double[] BottomFrameEdge = new double[3];
            // This is the point of the flag: RightFrameEdge pushed topgap further right, so the
            // right end becomes a triangle of that depth.
            double[] FlagTipPoint = new double[3];

            // Line spacing and text gaps for the frame size.
            IPMITextStyle style = GetTextStyle();
            // A zero or double.MinValue spacing is replaced by 0.001 before it enters the height
            // sum. This keeps a small gap between lines of multi-line text.
            double linespacing = style.GetLineSpacing();
            if ((linespacing == 0) || (linespacing == double.MinValue))
                linespacing = 0.001;
            // TextGaps[0] has three uses: it pads the frame width, it is the depth of the flag
            // point, and half of it is the text's left inset. TextGaps[1] pads above and below the
            // text block.
            double topgap = TextGaps[0];
            double bottomgap = TextGaps[1];

            double PMIHEIGHT;
            double PMIWIDTH;

            // layout decides what is drawn. Text is drawn only for CONTENT_ONLY or
            // FRAME_AND_CONTENT, and the outline only for FRAME_AND_CONTENT or FRAME_ONLY. The
            // corners and leader points are computed for every layout.
            PMIFRAME_DISPLAYTYPE layout = FrameStyle.GetDisplayType();
            PMIBOOLTYPE getsizestatus = FrameStyle.IsVariableFrameSize();

            // With a variable frame size the box is a fixed 0.02 by 0.01, independent of the text.
            // Otherwise it is sized to fit the text block.
            if ((getsizestatus == PMIBOOLTYPE.PMITRUE) || (getsizestatus == PMIBOOLTYPE.YES))
            {
                PMIWIDTH = 0.02;
                PMIHEIGHT = 0.01;
            }
            else
            {
                // Example: 3 lines, textsize 2, linespacing 0.5, topgap 0.5, bottomgap 0.25 and a
                // longest line of 20. The width is 20 + 0.5 = 20.5 and the height is 3*2 + 2*0.5 +
                // 2*0.25 = 7.5.
                PMIWIDTH = MaximumStringlength + topgap;
                PMIHEIGHT = (((double)numberofTexts * textsize) + ((numberofTexts - 1)* linespacing) + bottomgap * 2);            
            }
            // A nonzero orientation angle replaces both axes with rotated ones, computed from the
            // anchor type, the location and the frame width. An angle of exactly zero keeps the
            // normalized plane axes.
            double Angle = GetOrientationAngle();
            if (Angle != 0)
            {
                //get the horizontal and the vertical direction of the orientation string
                double[] stringVertDir = new double[3];
                double[] stringHorzDir = new double[3];
                ComputeTextHorizantalAndVerticalDirection(AnchorType, Location, PMIWIDTH, Angle, ref stringHorzDir, ref stringVertDir);

                HorizontalDirection = stringHorzDir;
                VerticalDirection = stringVertDir;
            }
            // Screen-flat notes override the directions again with ones parallel to the screen at
            // Location. This runs after any rotation, and the helper receives the current
            // directions by ref.
            if (IsFlatToScreen() == PMIBOOLTYPE.YES || IsFlatToScreen() == PMIBOOLTYPE.PMITRUE)
            {
                PMIUtilities.GetParallelToScreenDirections(Location, ref HorizontalDirection, ref VerticalDirection);
            }
            // The final frame directions are stored on the note before the text block can swap the
            // locals for lettering-angle directions. The stored pair therefore describes the
            // frame, not the text.
            this.HorizontalDir = HorizontalDirection;
            this.VerticalDir = VerticalDirection;

            // Each anchor case pins one corner or side point to Location and walks to the others
            // by the height and width. UNKNOWN reaches here when the stored anchor type is also
            // UNKNOWN, and is handled like TOP_LEFT.
            switch (AnchorType)
            {
                case PMIANCHORTYPE.BOTTOM_LEFT:
                    {
                        pt1 = Location;
                        // Example: Location (0,0,0), axes along x and y, width 20.5 and height
                        // 7.5. This gives pt2 (0,7.5,0), pt3 (20.5,0,0) and pt4 (20.5,7.5,0).
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt1, PMIHEIGHT, VerticalDirection, pt2);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt1, PMIWIDTH, HorizontalDirection, pt3);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt2 , PMIWIDTH, HorizontalDirection, pt4);
                        break;
                    }

                    case PMIANCHORTYPE.MIDDLE_LEFT:
                    {
                        LeftFrameEdge = Location;
                        // The anchor is the middle of the left side, so the bottom-left corner
                        // sits half the height below it. LeftFrameEdge keeps this value because
                        // its later rebuild is skipped for MIDDLE_LEFT.
                        DRARINIX.MathUtil.Vector.FindEndPoint(LeftFrameEdge, -PMIHEIGHT * 0.5, VerticalDirection, pt1);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt1, PMIHEIGHT, VerticalDirection, pt2);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt1, PMIWIDTH, HorizontalDirection, pt3);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt2 , PMIWIDTH, HorizontalDirection, pt4);
                        
                        break;
                    }

                    case PMIANCHORTYPE.UNKNOWN:
                    case PMIANCHORTYPE.TOP_LEFT:
                    {
                        // The anchor is the top-left corner. The bottom-left corner is one full
                        // height below it, and both right corners are one width across.
                        pt2 = Location;
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt2 , -PMIHEIGHT, VerticalDirection, pt1);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt1 , PMIWIDTH, HorizontalDirection, pt3);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt2 , PMIWIDTH, HorizontalDirection, pt4);
                        
                        break;
                    }

                    case PMIANCHORTYPE.TOP_RIGHT:
                    {
                        pt4 = Location;
                        // For right anchors the anchor is first moved topgap to the left. The flag
                        // tip, which lies topgap right of the right side, then ends horizontally
                        // on the anchor. Example: Location x 10 and topgap 0.5 put pt4 at x 9.5
                        // and the tip back at x 10.
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt4 , -topgap, HorizontalDirection, pt4);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt4 , -PMIHEIGHT, VerticalDirection, pt3);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt4 , -PMIWIDTH, HorizontalDirection, pt2);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt3 , -PMIWIDTH, HorizontalDirection, pt1);
                        break;
                    }

                    case PMIANCHORTYPE.MIDDLE_RIGHT:
                    {
                        RightFrameEdge = Location;
                        // The anchor marks where the flag tip ends. RightFrameEdge is pulled back
                        // by topgap, and the right corners sit half the height below and above it.
                        // This RightFrameEdge survives because its rebuild is skipped for
                        // MIDDLE_RIGHT.
                        DRARINIX.MathUtil.Vector.FindEndPoint(RightFrameEdge , -topgap, HorizontalDirection, RightFrameEdge);
                        DRARINIX.MathUtil.Vector.FindEndPoint(RightFrameEdge , -PMIHEIGHT * 0.5, VerticalDirection, pt3);
                        DRARINIX.MathUtil.Vector.FindEndPoint(RightFrameEdge , PMIHEIGHT * 0.5, VerticalDirection, pt4);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt4 , -PMIWIDTH, HorizontalDirection, pt2);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt3 , -PMIWIDTH, HorizontalDirection, pt1);
                        break;
                    }

                    case PMIANCHORTYPE.BOTTOM_RIGHT:
                    {
                        pt3 = Location;
                        // This applies the same topgap pull-back as TOP_RIGHT, starting from the
                        // bottom-right corner. The left corners are found one width back and the
                        // top corners one height up.
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt3 , -topgap, HorizontalDirection, pt3);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt3 , -PMIWIDTH, HorizontalDirection, pt1);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt3 , PMIHEIGHT, VerticalDirection, pt4);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt1 , PMIHEIGHT, VerticalDirection, pt2);
                        
                        break;
                    }

                    case PMIANCHORTYPE.TOP_CENTER:
                    {
                        // The anchor is the top midpoint, and the two top corners lie half the
                        // width to either side of it. TopFrameEdge keeps this value because its
                        // rebuild is skipped for TOP_CENTER.
                        TopFrameEdge = Location;
                        DRARINIX.MathUtil.Vector.FindEndPoint(TopFrameEdge , -PMIWIDTH * 0.5, HorizontalDirection, pt2);
                        DRARINIX.MathUtil.Vector.FindEndPoint(TopFrameEdge , PMIWIDTH * 0.5, HorizontalDirection, pt4);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt2 , -PMIHEIGHT, VerticalDirection, pt1);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt1 , PMIWIDTH, HorizontalDirection, pt3);
                        break;
                    }

                    case PMIANCHORTYPE.MIDDLE_CENTER:
                    {
                        // The anchor is the frame centre. The code steps down half the height to
                        // the bottom midpoint, then half the width left to pt1, and builds the
                        // rest from there.
                        DRARINIX.MathUtil.Vector.FindEndPoint(Location , -PMIHEIGHT * 0.5, VerticalDirection, BottomFrameEdge);
                        DRARINIX.MathUtil.Vector.FindEndPoint(BottomFrameEdge , -PMIWIDTH * 0.5, HorizontalDirection, pt1);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt1 , PMIHEIGHT, VerticalDirection, pt2);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt1 , PMIWIDTH, HorizontalDirection, pt3);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt2 , PMIWIDTH, HorizontalDirection, pt4);
                        break;
                    }

                    case PMIANCHORTYPE.BOTTOM_CENTER:
                    {
                        // The anchor is the bottom midpoint. pt1 is half the width to its left,
                        // and the remaining corners follow from pt1.
                        BottomFrameEdge = Location;
                        DRARINIX.MathUtil.Vector.FindEndPoint(BottomFrameEdge , -PMIWIDTH * 0.5, HorizontalDirection, pt1);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt1 , PMIHEIGHT, VerticalDirection, pt2);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt1 , PMIWIDTH, HorizontalDirection, pt3);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt2 , PMIWIDTH, HorizontalDirection, pt4);
                        break;
                    }
            }

            // Side midpoints are rebuilt from the corners, except the one the anchor already set,
            // which keeps its value. Example: pt1 (0,0,0) and height 7.5 give LeftFrameEdge
            // (0,3.75,0).
            if (AnchorType != PMIANCHORTYPE.MIDDLE_LEFT)
                DRARINIX.MathUtil.Vector.FindEndPoint(pt1, PMIHEIGHT * 0.5, VerticalDirection, LeftFrameEdge);
            if (AnchorType != PMIANCHORTYPE.BOTTOM_CENTER)
                DRARINIX.MathUtil.Vector.FindEndPoint(pt1, PMIWIDTH * 0.5, HorizontalDirection, BottomFrameEdge);
            // RightFrameEdge is derived from LeftFrameEdge, so this line must stay after the
            // LeftFrameEdge rebuild above. Moved earlier, it would start from a left midpoint that
            // was not yet set.
            if (AnchorType != PMIANCHORTYPE.MIDDLE_RIGHT)
                DRARINIX.MathUtil.Vector.FindEndPoint(LeftFrameEdge, PMIWIDTH, HorizontalDirection, RightFrameEdge);
            if (AnchorType != PMIANCHORTYPE.TOP_CENTER)
                DRARINIX.MathUtil.Vector.FindEndPoint(pt2, PMIWIDTH * 0.5, HorizontalDirection, TopFrameEdge);

            // The tip is computed only after RightFrameEdge is final. Example: RightFrameEdge
            // (20.5,3.75,0) and topgap 0.5 give FlagTipPoint (21,3.75,0).
            DRARINIX.MathUtil.Vector.FindEndPoint(RightFrameEdge, topgap, HorizontalDirection, FlagTipPoint);

            // Handles a variable stub line length.
            PMIBOOLTYPE StandardStatus = LeaderPlacement.StandardBehaviourStatus;

            // There are two leader modes. A specified anchor point reads the stored number; any
            // other attach position maps to a point and may store its number back. Numbers 1 to 3
            // run along the top row left to right, 4 and 5 are the left midpoint and the right
            // end, and 6 to 8 run along the bottom row.
            if (LeaderPlacement.enumAttachPosition == PMILEADER_ATTACHPOSITION.SPECIFIED_ANCHOR_POINT)
            {
                // With standard behaviour (YES or PMITRUE) numbers 1 and 2 are redirected to the
                // middle points: 1 resolves to the left midpoint and 2 to the flag tip. Numbers 3
                // to 8 are unaffected by the standard flag.
                switch (LeaderPlacement.FrameAnchorPointNumber)
                {
                    case 1:
                        {
                            if (StandardStatus == PMIBOOLTYPE.YES || StandardStatus == PMIBOOLTYPE.PMITRUE)
                            {
                                m_bStublineStartPnt = LeftFrameEdge;
                            }
                            else
                            {
                                m_bStublineStartPnt = pt2;
                            }
                            break;
                        }

                    case 2:
                        {
                            if (StandardStatus == PMIBOOLTYPE.YES || StandardStatus == PMIBOOLTYPE.PMITRUE)
                            {
                                m_bStublineStartPnt = FlagTipPoint;
                            }
                            else
                            {
                                m_bStublineStartPnt = TopFrameEdge;
                            }
                            break;
                        }

                    case 3:
                        {
                            m_bStublineStartPnt = pt4;
                            break;
                        }

                    case 4:
                        {
                            m_bStublineStartPnt = LeftFrameEdge;
                            break;
                        }

                    case 5:
                        {
                            m_bStublineStartPnt = FlagTipPoint;
                            break;
                        }

                    case 6:
                        {
                            m_bStublineStartPnt = pt1;
                            break;
                        }

                    case 7:
                        {
                            m_bStublineStartPnt = BottomFrameEdge;
                            break;
                        }

                    case 8:
                        {
                            m_bStublineStartPnt = pt3;
                            break;
                        }

                    // Number 0 sets no start point and leaves m_bStublineStartPnt as it was.
                    // Instead it appends candidates to FrameAnchorPointsList in the 1-to-8 order:
                    // two under standard behaviour, eight otherwise.
                    case 0:
                        {
                            if (StandardStatus == PMIBOOLTYPE.YES || StandardStatus == PMIBOOLTYPE.PMITRUE)
                            {
                                FrameAnchorPointsList.Add(LeftFrameEdge);
                                FrameAnchorPointsList.Add(FlagTipPoint);
                            }
                            else
                            {
                                FrameAnchorPointsList.Add(pt2);
                                FrameAnchorPointsList.Add(TopFrameEdge);
                                FrameAnchorPointsList.Add(pt4);
                                FrameAnchorPointsList.Add(LeftFrameEdge);
                                FrameAnchorPointsList.Add(FlagTipPoint);
                                FrameAnchorPointsList.Add(pt1);
                                FrameAnchorPointsList.Add(BottomFrameEdge);
                                FrameAnchorPointsList.Add(pt3);
                            }
                            break;
                        }

                    // Any number outside 0 to 8 falls back to the left midpoint, and the stored
                    // number is left unchanged.
                    default:
                        {
                            m_bStublineStartPnt = LeftFrameEdge;
                            break;
                        }
                }
            }

            else
            {
                switch (LeaderPlacement.enumAttachPosition)
                {
                    // Each fixed attach position sets the start point and records its number in
                    // the same 1-to-8 scheme that the specified branch reads.
                    case PMILEADER_ATTACHPOSITION.TOP_LEFT://start point enumAttachPosition = 4
                        {
                            m_bStublineStartPnt = pt2;
                            LeaderPlacement.FrameAnchorPointNumber = 1;
                            break;
                        }

                    case PMILEADER_ATTACHPOSITION.TOP_CENTER://start point enumAttachPosition = 5
                        {
                            m_bStublineStartPnt = TopFrameEdge;
                            LeaderPlacement.FrameAnchorPointNumber = 2;
                            break;
                        }

                    case PMILEADER_ATTACHPOSITION.TOP_RIGHT://start point enumAttachPosition = 6
                        {
                            m_bStublineStartPnt = pt4;
                            LeaderPlacement.FrameAnchorPointNumber = 3;
                            break;
                        }

                    case PMILEADER_ATTACHPOSITION.MIDDLE_LEFT://start point  enumAttachPosition = 7
                        {
                            m_bStublineStartPnt = LeftFrameEdge;
                            LeaderPlacement.FrameAnchorPointNumber = 4;
                            break;
                        }

                    // Middle-right attaches at the flag tip, not at the midpoint of the right
                    // side.
                    case PMILEADER_ATTACHPOSITION.MIDDLE_RIGHT://start point enumAttachPosition = 9
                        {
                            m_bStublineStartPnt = FlagTipPoint;
                            LeaderPlacement.FrameAnchorPointNumber = 5;
                            break;
                        }

                    case PMILEADER_ATTACHPOSITION.BOTTOM_LEFT://start point enumAttachPosition = 10
                        {

                            m_bStublineStartPnt = pt1;
                            LeaderPlacement.FrameAnchorPointNumber = 6;
                            break;
                        }

                    case PMILEADER_ATTACHPOSITION.BOTTOM_CENTER://start point enumAttachPosition = 11
                        {
                            m_bStublineStartPnt = BottomFrameEdge;
                            LeaderPlacement.FrameAnchorPointNumber = 7;
                            break;
                        }

                    case PMILEADER_ATTACHPOSITION.BOTTOM_RIGHT://start point enumAttachPosition = 12
                        {

                            m_bStublineStartPnt = pt3;
                            LeaderPlacement.FrameAnchorPointNumber = 8;
                            break;
                        }

                    // The closest-side positions only append that side's candidates and set
                    // neither a start point nor a number. Bottom adds the bottom row left to
                    // right, middle adds the two middle points, and top adds the top row left to
                    // right.
                    case PMILEADER_ATTACHPOSITION.BELOW_BOTTOM_LINE_CLOSEST_SIDE:
                    case PMILEADER_ATTACHPOSITION.BOTTOM_CLOSEST_SIDE:
                        {
                            FrameAnchorPointsList.Add(pt1);
                            FrameAnchorPointsList.Add(BottomFrameEdge);
                            FrameAnchorPointsList.Add(pt3);
                            break;
                        }

                    case PMILEADER_ATTACHPOSITION.MIDDLE_CLOSEST_SIDE:
                        {
                            FrameAnchorPointsList.Add(LeftFrameEdge);
                            FrameAnchorPointsList.Add(FlagTipPoint);
                            break;
                        }

                    case PMILEADER_ATTACHPOSITION.TOP_CLOSEST_SIDE:
                        {
                            FrameAnchorPointsList.Add(pt2);
                            FrameAnchorPointsList.Add(TopFrameEdge);
                            FrameAnchorPointsList.Add(pt4);
                            break;
                        }

                    // CLOSEST appends the same candidate sets, in the same order, as number 0 does
                    // in the specified branch.
                    case PMILEADER_ATTACHPOSITION.CLOSEST:
                        if (StandardStatus == PMIBOOLTYPE.YES || StandardStatus == PMIBOOLTYPE.PMITRUE)
                        {
                            //Add all the frame anchor points except the start point
                            FrameAnchorPointsList.Add(LeftFrameEdge);
                            FrameAnchorPointsList.Add(FlagTipPoint);
                        }
                        else
                        {
                            //Add all the frame anchor points except the start point
                            FrameAnchorPointsList.Add(pt2);
                            FrameAnchorPointsList.Add(TopFrameEdge);
                            FrameAnchorPointsList.Add(pt4);
                            FrameAnchorPointsList.Add(LeftFrameEdge);
                            FrameAnchorPointsList.Add(FlagTipPoint);
                            FrameAnchorPointsList.Add(pt1);
                            FrameAnchorPointsList.Add(BottomFrameEdge);
                            FrameAnchorPointsList.Add(pt3);
                        }
                        break;

                    // Any other attach position falls back to the left midpoint, and number 4 is
                    // stored to match it.
                    default:
                        {
                            m_bStublineStartPnt = LeftFrameEdge;
                            LeaderPlacement.FrameAnchorPointNumber = 4;
                            break;
                        }
                }
            }

            // Text is drawn only when the anchor element is not TEXT and the layout includes
            // content. The frame geometry and leader points above do not depend on this check.
            if (AnchorElement != PMIANCHORELEMENT.TEXT)
            {
                if ((layout == PMIFRAME_DISPLAYTYPE.CONTENT_ONLY) || (layout == PMIFRAME_DISPLAYTYPE.FRAME_AND_CONTENT))

                {

                    // The text angle is the style's lettering angle plus the orientation angle. If
                    // the two cancel, for example 30 and -30, the text keeps the frame directions
                    // computed above, including any screen-flat override. Otherwise new directions
                    // are computed using the longest line length instead of the frame width.
                    double LetteringAngle = style.GetLetteringAngle() + Angle;

                    if (LetteringAngle != 0)
                    {
                        //get the horizontal and the vertical direction of the orientation string
                        double[] stringVertDir = new double[3];
                        double[] stringHorzDir = new double[3];
                        ComputeTextHorizantalAndVerticalDirection(AnchorType, Location, MaximumStringlength, LetteringAngle, ref stringHorzDir, ref stringVertDir);

                        HorizontalDirection = stringHorzDir;
                        VerticalDirection = stringVertDir;
                    }

                    double[] textPoint = new double[3];

                    // The text start is half the top gap in from the top-left corner and one text
                    // height plus the bottom gap below it. Example: pt2 (0,7.5,0), topgap 0.5,
                    // textsize 2 and bottomgap 0.25 give (0.25,5.25,0).
                    DRARINIX.MathUtil.Vector.FindEndPoint(pt2, topgap * 0.5, HorizontalDirection, textPoint);
                    DRARINIX.MathUtil.Vector.FindEndPoint(textPoint, -(textsize + bottomgap), VerticalDirection, textPoint);
                    // The text start counts towards the note's extent.
                    UpdatePMIBoundingBox(textPoint[0], textPoint[1], textPoint[2]);
                    // DrawText receives only the start point and the text directions. It is called
                    // after the text start has already been added to the bounding box.
                    DrawText(textPoint, HorizontalDirection, VerticalDirection);
                }
            }
            // The four corners and the tip bound the flag, and they grow the box for every layout,
            // even when no outline is drawn.
            UpdatePMIBoundingBox(pt1[0], pt1[1], pt1[2]);
            UpdatePMIBoundingBox(pt3[0], pt3[1], pt3[2]);
            UpdatePMIBoundingBox(pt4[0], pt4[1], pt4[2]);
            UpdatePMIBoundingBox(pt2[0], pt2[1], pt2[2]);
            UpdatePMIBoundingBox(FlagTipPoint[0], FlagTipPoint[1], FlagTipPoint[2]);

            if ((layout == PMIFRAME_DISPLAYTYPE.FRAME_AND_CONTENT) || (layout == PMIFRAME_DISPLAYTYPE.FRAME_ONLY))
            {
                // Mode 2 is OpenGL's line loop, so the outline closes from pt2 back to pt1. The
                // path runs along the bottom edge, in and out of the tip, along the top edge, then
                // down the left side.
                gl.Begin(2);
                // The colour is set once before the vertices and applies to the whole outline.
                // ColorData is read as four components.
                gl.Color4f(ColorData[0], ColorData[1], ColorData[2], ColorData[3]);
                gl.Vertex3dv(pt1);
                gl.Vertex3dv(pt3);
                gl.Vertex3dv(FlagTipPoint);
                gl.Vertex3dv(pt4);
                gl.Vertex3dv(pt2);
                gl.End();
            }
        }

        /// <summary>
        /// Draws the oblong right frame for the Note and computes its leader attach points.
        /// </summary>
        /// <param name="Location_in">Anchor location of the frame.</param>
        /// <param name="MaximumStringlength">Length of the longest text line.</param>
        /// <param name="textsize">Height of a text line.</param>
        /// <param name="TextGaps">Top and bottom gaps around the text.</param>
        /// <param name="ColorData">Frame color.</param>
        /// <param name="FrameStyle">Frame style of the Note.</param>
        /// <param name="AnchorType">Anchor of the frame; taken from the anchor position when not given.</param>
        private void DrawOblongRightFrame(double[] Location_in, double MaximumStringlength, double textsize, double[] TextGaps, float[] ColorData, IPMIFrameStyle FrameStyle, PMIANCHORTYPE AnchorType = PMIANCHORTYPE.UNKNOWN)
        {
            // Setup here matches the flag frame. The differences are that the right end is a half
            // circle of radius half the height, and that right anchors are pulled back by that
            // radius instead of by topgap.
            double[] Location = Location_in;

            PMIAnchorPosition AnchorPosition = GetAnchorPosition();
            PMIANCHORELEMENT AnchorElement = AnchorPosition.enumAnchorElement;
            if (AnchorType == PMIANCHORTYPE.UNKNOWN)
                AnchorType = AnchorPosition.enumAnchorType;

            PMIPlane PMIPlane = GetPMIPlane();
            double[] HorizontalDirection = PMIPlane.xAxis;
            DRARINIX.MathUtil.Vector.Normalize(ref HorizontalDirection);

            double[] VerticalDirection = PMIPlane.yAxis;
            DRARINIX.MathUtil.Vector.Normalize(ref VerticalDirection);

            double[] pt1 = new double[3];
            double[] pt3 = new double[3];
            double[] pt2 = new double[3];
            double[] pt4 = new double[3];
            double[] LeftFrameEdge = new double[3];
            double[] TopFrameEdge = new double[3];
            double[] RightFrameEdge = new double[3];
            double[] BottomFrameEdge = new double[3];
            // This is the rightmost point of the rounded end. It lies half the height beyond the
            // middle of the right side, the same distance as the arc radius.
            double[] RightArcEdge = new double[3];

            // Line spacing and text gaps for the frame size.
            IPMITextStyle style = GetTextStyle();
            // As in the flag frame, a zero or double.MinValue spacing becomes 0.001 before the
            // height is computed.
            double linespacing = style.GetLineSpacing();
            if ((linespacing == 0) || (linespacing == double.MinValue))
                linespacing = 0.001;

            double topgap = TextGaps[0];
            double bottomgap = TextGaps[1];

            double PMIHEIGHT;
            double PMIWIDTH;

            PMIFRAME_DISPLAYTYPE layout = FrameStyle.GetDisplayType();

            PMIBOOLTYPE getsizestatus = FrameStyle.IsVariableFrameSize();

            if ((getsizestatus == PMIBOOLTYPE.PMITRUE) || (getsizestatus == PMIBOOLTYPE.YES))
            {
                PMIWIDTH = 0.02;
                PMIHEIGHT = 0.01;
            }
            else
            {
                    // This uses the same height formula as the flag frame, and the width is again
                    // padded by topgap. Example: 3 lines of height 2, spacing 0.5 and bottomgap
                    // 0.25 give 7.5.
                    PMIHEIGHT = ((double)numberofTexts * textsize) + ((numberofTexts - 1) * linespacing) + bottomgap * 2;
                PMIWIDTH = MaximumStringlength + topgap;
            }
            double Angle = GetOrientationAngle();
            if (Angle != 0)
            {
                //get the horizontal and the vertical direction of the orientation string
                double[] stringVertDir = new double[3];
                double[] stringHorzDir = new double[3];
                // The rotation uses the frame width here. The text block later calls the same
                // helper with the longest line length instead.
                ComputeTextHorizantalAndVerticalDirection(AnchorType, Location, PMIWIDTH, Angle, ref stringHorzDir, ref stringVertDir);

                HorizontalDirection = stringHorzDir;
                VerticalDirection = stringVertDir;
            }
            if (IsFlatToScreen() == PMIBOOLTYPE.YES || IsFlatToScreen() == PMIBOOLTYPE.PMITRUE)
            {
                PMIUtilities.GetParallelToScreenDirections(Location, ref HorizontalDirection, ref VerticalDirection);
            }
            // The directions are stored before the lettering-angle swap below, so the stored pair
            // describes the frame.
            this.HorizontalDir = HorizontalDirection;
            this.VerticalDir = VerticalDirection;

            // Corner placement mirrors the flag frame case by case. Only TOP_RIGHT, MIDDLE_RIGHT
            // and BOTTOM_RIGHT differ, in the size of the pull-back.
            switch (AnchorType)
            {
                case PMIANCHORTYPE.BOTTOM_LEFT:
                    {
                        pt1 = Location;
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt1, PMIHEIGHT, VerticalDirection, pt2);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt1, PMIWIDTH, HorizontalDirection, pt3);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt2, PMIWIDTH, HorizontalDirection, pt4);
                        break;
                    }

                    case PMIANCHORTYPE.MIDDLE_LEFT:
                    {
                        LeftFrameEdge = Location;
                        DRARINIX.MathUtil.Vector.FindEndPoint(LeftFrameEdge, -PMIHEIGHT * 0.5, VerticalDirection, pt1);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt1, PMIHEIGHT, VerticalDirection, pt2);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt1, PMIWIDTH, HorizontalDirection, pt3);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt2, PMIWIDTH, HorizontalDirection, pt4);
                        
                        break;
                    }

                    case PMIANCHORTYPE.UNKNOWN:
                    case PMIANCHORTYPE.TOP_LEFT:
                    {
                        pt2 = Location;
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt2, -PMIHEIGHT, VerticalDirection, pt1);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt1, PMIWIDTH, HorizontalDirection, pt3);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt2, PMIWIDTH, HorizontalDirection, pt4);
                        
                        break;
                    }

                    case PMIANCHORTYPE.TOP_RIGHT:
                    {
                        pt4 = Location;
                        // Right anchors are pulled back by half the height, the arc radius, so the
                        // rounded end's far point lands on the anchor. Example: Location x 10 and
                        // height 7.5 put pt4 at x 6.25 and RightArcEdge back at x 10.
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt4, -PMIHEIGHT * 0.5, HorizontalDirection, pt4);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt4, -PMIHEIGHT, VerticalDirection, pt3);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt4, -PMIWIDTH, HorizontalDirection, pt2);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt3, -PMIWIDTH, HorizontalDirection, pt1);
                        
                        break;
                    }

                    case PMIANCHORTYPE.MIDDLE_RIGHT:
                    {
                        RightFrameEdge = Location;
                        // RightFrameEdge starts at the anchor and is pulled back by the radius.
                        // The right corners then sit half the height below and above it, and its
                        // later rebuild is skipped.
                        DRARINIX.MathUtil.Vector.FindEndPoint(RightFrameEdge, -PMIHEIGHT * 0.5, HorizontalDirection, RightFrameEdge);
                        DRARINIX.MathUtil.Vector.FindEndPoint(RightFrameEdge, -PMIHEIGHT * 0.5, VerticalDirection, pt3);
                        DRARINIX.MathUtil.Vector.FindEndPoint(RightFrameEdge, PMIHEIGHT * 0.5, VerticalDirection, pt4);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt4, -PMIWIDTH, HorizontalDirection, pt2);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt3, -PMIWIDTH, HorizontalDirection, pt1);
                        
                        break;
                    }

                    case PMIANCHORTYPE.BOTTOM_RIGHT:
                    {
                        pt3 = Location;
                        // This applies the same radius pull-back as TOP_RIGHT, starting from the
                        // bottom-right corner.
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt3, -PMIHEIGHT * 0.5, HorizontalDirection, pt3);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt3, -PMIWIDTH, HorizontalDirection, pt1);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt3, PMIHEIGHT, VerticalDirection, pt4);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt1, PMIHEIGHT, VerticalDirection, pt2);
                        break;
                    }

                    case PMIANCHORTYPE.TOP_CENTER:
                    {
                        TopFrameEdge = Location;
                        DRARINIX.MathUtil.Vector.FindEndPoint(TopFrameEdge, -PMIWIDTH * 0.5, HorizontalDirection, pt2);
                        DRARINIX.MathUtil.Vector.FindEndPoint(TopFrameEdge, PMIWIDTH * 0.5, HorizontalDirection, pt4);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt2, -PMIHEIGHT, VerticalDirection, pt1);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt1, PMIWIDTH, HorizontalDirection, pt3);
                        break;
                    }

                    case PMIANCHORTYPE.MIDDLE_CENTER:
                    {
                        DRARINIX.MathUtil.Vector.FindEndPoint(Location, -PMIHEIGHT * 0.5, VerticalDirection, BottomFrameEdge);
                        DRARINIX.MathUtil.Vector.FindEndPoint(BottomFrameEdge, -PMIWIDTH * 0.5, HorizontalDirection, pt1);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt1, PMIHEIGHT, VerticalDirection, pt2);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt1, PMIWIDTH, HorizontalDirection, pt3);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt2, PMIWIDTH, HorizontalDirection, pt4);
                        break;
                    }

                    case PMIANCHORTYPE.BOTTOM_CENTER:
                    {
                        BottomFrameEdge = Location;
                        DRARINIX.MathUtil.Vector.FindEndPoint(BottomFrameEdge, -PMIWIDTH * 0.5, HorizontalDirection, pt1);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt1, PMIHEIGHT, VerticalDirection, pt2);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt1, PMIWIDTH, HorizontalDirection, pt3);
                        DRARINIX.MathUtil.Vector.FindEndPoint(pt2, PMIWIDTH, HorizontalDirection, pt4);
                        break;
                    }
            }

            // Side midpoints follow the same rules and the same order as in the flag frame: the
            // left midpoint is rebuilt before the right midpoint that depends on it.
            if (AnchorType != PMIANCHORTYPE.MIDDLE_LEFT)
                DRARINIX.MathUtil.Vector.FindEndPoint(pt1, PMIHEIGHT * 0.5, VerticalDirection, LeftFrameEdge);
            if (AnchorType != PMIANCHORTYPE.BOTTOM_CENTER)
                DRARINIX.MathUtil.Vector.FindEndPoint(pt1, PMIWIDTH * 0.5, HorizontalDirection, BottomFrameEdge);
            if (AnchorType != PMIANCHORTYPE.MIDDLE_RIGHT)
                DRARINIX.MathUtil.Vector.FindEndPoint(LeftFrameEdge, PMIWIDTH, HorizontalDirection, RightFrameEdge);
            if (AnchorType != PMIANCHORTYPE.TOP_CENTER)
                DRARINIX.MathUtil.Vector.FindEndPoint(pt2, PMIWIDTH * 0.5, HorizontalDirection, TopFrameEdge);

            // Example: RightFrameEdge (20.5,3.75,0) and height 7.5 give RightArcEdge
            // (24.25,3.75,0).
            DRARINIX.MathUtil.Vector.FindEndPoint(RightFrameEdge, PMIHEIGHT * 0.5, HorizontalDirection, RightArcEdge);

            // Handles a variable stub line length.
            PMIBOOLTYPE StandardStatus = LeaderPlacement.StandardBehaviourStatus;
            // Leader numbering matches the flag frame, with RightArcEdge taking the place of the
            // flag tip. It is number 5, and under standard behaviour it is also the point for
            // number 2.
            if (LeaderPlacement.enumAttachPosition == PMILEADER_ATTACHPOSITION.SPECIFIED_ANCHOR_POINT)
            {
                switch (LeaderPlacement.FrameAnchorPointNumber)
                {
                    case 1:
                        {
                            if (StandardStatus == PMIBOOLTYPE.YES || StandardStatus == PMIBOOLTYPE.PMITRUE)
                            {
                                m_bStublineStartPnt = LeftFrameEdge;
                            }
                            else
                            {
                                m_bStublineStartPnt = pt2;
                            }
                            break;
                        }

                    case 2:
                        {
                            if (StandardStatus == PMIBOOLTYPE.YES || StandardStatus == PMIBOOLTYPE.PMITRUE)
                            {
                                m_bStublineStartPnt = RightArcEdge;
                            }
                            else
                            {
                                m_bStublineStartPnt = TopFrameEdge;
                            }
                            break;
                        }

                    case 3:
                        {
                            m_bStublineStartPnt = pt4;
                            break;
                        }

                    case 4:
                        {
                            m_bStublineStartPnt = LeftFrameEdge;
                            break;
                        }

                    case 5:
                        {
                            m_bStublineStartPnt = RightArcEdge;
                            break;
                        }

                    case 6:
                        {
                            m_bStublineStartPnt = pt1;
                            break;
                        }

                    case 7:
                        {
                            m_bStublineStartPnt = BottomFrameEdge;
                            break;
                        }

                    case 8:
                        {
                            m_bStublineStartPnt = pt3;
                            break;
                        }

                    case 0:
                        {
                            if (StandardStatus == PMIBOOLTYPE.YES || StandardStatus == PMIBOOLTYPE.PMITRUE)
                            {
                                FrameAnchorPointsList.Add(LeftFrameEdge);
                                FrameAnchorPointsList.Add(RightArcEdge);
                            }
                            else
                            {
                                FrameAnchorPointsList.Add(pt2);
                                FrameAnchorPointsList.Add(TopFrameEdge);
                                FrameAnchorPointsList.Add(pt4);
                                FrameAnchorPointsList.Add(LeftFrameEdge);
                                FrameAnchorPointsList.Add(RightArcEdge);
                                FrameAnchorPointsList.Add(pt1);
                                FrameAnchorPointsList.Add(BottomFrameEdge);
                                FrameAnchorPointsList.Add(pt3);
                            }
                            break;
                        }

                    // Numbers outside 0 to 8 fall back to the bottom-left corner pt1 here. In the
                    // other attach branch below, the default is the left midpoint.
                    default:
                        {
                            m_bStublineStartPnt = pt1;
                            break;
                        }
                }
            }
            else
            {

                // Fixed positions store their 1-to-8 number as in the flag frame. The closest-side
                // and CLOSEST cases only append candidates.
                switch (LeaderPlacement.enumAttachPosition)
                {
                    case PMILEADER_ATTACHPOSITION.TOP_LEFT://start point enumAttachPosition = 4
                        {
                            m_bStublineStartPnt = pt2;
                            LeaderPlacement.FrameAnchorPointNumber = 1;
                            break;
                        }

                    case PMILEADER_ATTACHPOSITION.TOP_CENTER://start point enumAttachPosition = 5
                        {
                            m_bStublineStartPnt = TopFrameEdge;
                            LeaderPlacement.FrameAnchorPointNumber = 2;
                            break;
                        }

                    case PMILEADER_ATTACHPOSITION.TOP_RIGHT://start point enumAttachPosition = 6
                        {
                            m_bStublineStartPnt = pt4;
                            LeaderPlacement.FrameAnchorPointNumber = 3;
                            break;
                        }

                    case PMILEADER_ATTACHPOSITION.MIDDLE_LEFT://start point enumAttachPosition = 7
                        {
                            m_bStublineStartPnt = LeftFrameEdge;
                            LeaderPlacement.FrameAnchorPointNumber = 4;
                            break;
                        }

                    case PMILEADER_ATTACHPOSITION.MIDDLE_RIGHT://start point enumAttachPosition = 9
                        {
                            // Middle-right attaches at the far point of the rounded end.
                            m_bStublineStartPnt = RightArcEdge;
                            LeaderPlacement.FrameAnchorPointNumber = 5;
                            break;
                        }

                    case PMILEADER_ATTACHPOSITION.BOTTOM_LEFT://start point enumAttachPosition = 10
                        {
                            m_bStublineStartPnt = pt1;
                            LeaderPlacement.FrameAnchorPointNumber = 6;

                            break;
                        }

                    case PMILEADER_ATTACHPOSITION.BOTTOM_CENTER://start point enumAttachPosition = 11
                        {
                            m_bStublineStartPnt = BottomFrameEdge;
                            LeaderPlacement.FrameAnchorPointNumber = 7;

                            break;
                        }

                    case PMILEADER_ATTACHPOSITION.BOTTOM_RIGHT://start point enumAttachPosition = 12
                        {
                            m_bStublineStartPnt = pt3;
                            LeaderPlacement.FrameAnchorPointNumber = 8;

                            break;
                        }

                    // Bottom and below-bottom positions both offer the bottom row, left to right.
                    case PMILEADER_ATTACHPOSITION.BELOW_BOTTOM_LINE_CLOSEST_SIDE:
                    case PMILEADER_ATTACHPOSITION.BOTTOM_CLOSEST_SIDE:
                        {
                            FrameAnchorPointsList.Add(pt1);
                            FrameAnchorPointsList.Add(BottomFrameEdge);
                            FrameAnchorPointsList.Add(pt3);
                            break;
                        }

                    case PMILEADER_ATTACHPOSITION.MIDDLE_CLOSEST_SIDE:
                        {
                            FrameAnchorPointsList.Add(LeftFrameEdge);
                            FrameAnchorPointsList.Add(RightArcEdge);
                            break;
                        }

                    case PMILEADER_ATTACHPOSITION.TOP_CLOSEST_SIDE:
                        {
                            FrameAnchorPointsList.Add(pt2);
                            FrameAnchorPointsList.Add(TopFrameEdge);
                            FrameAnchorPointsList.Add(pt4);
                            break;
                        }

                    case PMILEADER_ATTACHPOSITION.CLOSEST:
                        if (StandardStatus == PMIBOOLTYPE.YES || StandardStatus == PMIBOOLTYPE.PMITRUE)
                        {
                            //Add all the frame anchor points except the start point
                            FrameAnchorPointsList.Add(LeftFrameEdge);
                            FrameAnchorPointsList.Add(RightArcEdge);
                        }
                        else
                        {
                            //Add all the frame anchor points except the start point
                            FrameAnchorPointsList.Add(pt2);
                            FrameAnchorPointsList.Add(TopFrameEdge);
                            FrameAnchorPointsList.Add(pt4);
                            FrameAnchorPointsList.Add(LeftFrameEdge);
                            FrameAnchorPointsList.Add(RightArcEdge);
                            FrameAnchorPointsList.Add(pt1);
                            FrameAnchorPointsList.Add(BottomFrameEdge);
                            FrameAnchorPointsList.Add(pt3);
                        }
                        break;

                    default:
                        {
                            m_bStublineStartPnt = LeftFrameEdge;
                            LeaderPlacement.FrameAnchorPointNumber = 4;
                            break;
                        }
                }
            }

            // The same conditions as the flag frame decide whether text is drawn: the anchor
            // element must not be TEXT and the layout must include content.
            if (AnchorElement != PMIANCHORELEMENT.TEXT)
            {

                if ((layout == PMIFRAME_DISPLAYTYPE.CONTENT_ONLY) || (layout == PMIFRAME_DISPLAYTYPE.FRAME_AND_CONTENT))
                {

                    double LetteringAngle = style.GetLetteringAngle() + Angle;

                    if (LetteringAngle != 0)
                    {
                        //get the horizontal and the vertical direction of the orientation string
                        double[] stringVertDir = new double[3];
                        double[] stringHorzDir = new double[3];
                        // The lettering direction is computed from the longest line length, not
                        // from the frame width used for the frame rotation.
                        ComputeTextHorizantalAndVerticalDirection(AnchorType, Location, MaximumStringlength, LetteringAngle, ref stringHorzDir, ref stringVertDir);

                        HorizontalDirection = stringHorzDir;
                        VerticalDirection = stringVertDir;
                    }

                    double[] textPoint = new double[3];
                    // This uses the same text start rule as the flag frame: half the top gap in
                    // and one text height plus the bottom gap down from pt2.
                    DRARINIX.MathUtil.Vector.FindEndPoint(pt2, topgap * 0.5, HorizontalDirection, textPoint);
                    DRARINIX.MathUtil.Vector.FindEndPoint(textPoint, -(textsize + bottomgap), VerticalDirection, textPoint);
                    // The text start counts towards the note's extent.
                    UpdatePMIBoundingBox(textPoint[0], textPoint[1], textPoint[2]);
                    DrawText(textPoint, HorizontalDirection, VerticalDirection);
                }
            }
            // The corners and RightArcEdge grow the box for every layout. The arc nodes below
            // widen it only when the outline is drawn.
            UpdatePMIBoundingBox(pt1[0], pt1[1], pt1[2]);
            UpdatePMIBoundingBox(pt3[0], pt3[1], pt3[2]);
            UpdatePMIBoundingBox(pt4[0], pt4[1], pt4[2]);
            UpdatePMIBoundingBox(pt2[0], pt2[1], pt2[2]);
            UpdatePMIBoundingBox(RightArcEdge[0], RightArcEdge[1], RightArcEdge[2]);

            if ((layout == PMIFRAME_DISPLAYTYPE.FRAME_AND_CONTENT) || (layout == PMIFRAME_DISPLAYTYPE.FRAME_ONLY))
            {
                // Mode 3 is OpenGL's line strip. The path pt3, pt1, pt2, pt4 draws the bottom,
                // left and top edges and leaves the right side open for the arc.
                gl.Begin(3);
                gl.Color4f(ColorData[0], ColorData[1], ColorData[2], ColorData[3]);
                gl.Vertex3dv(pt3);
                gl.Vertex3dv(pt1);
                gl.Vertex3dv(pt2);
                gl.Vertex3dv(pt4);
                gl.End();

                // Collecting the nodes of the rounded right end of the frame
                ArrayList vertexList = new ArrayList();

                // Defining start and end angles for drawing of the rounded end
                double arcStartAngle = -Math.PI / 2.0;
                // The half circle spans -π/2 to π/2 in steps of π/100. The loop runs while the
                // summed angle has not passed π/2, which gives about 101 nodes.
                double arcFinishAngle = Math.PI / 2.0;

                // Dividing the full range of start and end angles by 100
                // in order to achieve a node on the curve after incrementing.
                double arcIncrementAngle = (arcFinishAngle - arcStartAngle) / 100.0;

                // Copying the start angle to arcAngle in order to maintain
                // copy of start angle.
                double arcAngle = arcStartAngle;

                // Looping to generate nodes on the arc from start to end angle.
                while (arcAngle <= arcFinishAngle)
                {
                    // Each node lies on a circle of radius half the height, centred on the middle
                    // of the right side and placed using PMIPlane.
                    double[] vertex = PMIUtilities.GetPointOnArc(RightFrameEdge, arcAngle, (PMIHEIGHT * 0.5), PMIPlane);
                    // Every arc node widens the bounding box, so the rounded end counts towards
                    // the note's extent.
                    UpdatePMIBoundingBox(vertex[0], vertex[1], vertex[2]);

                    // Nodes are kept in generation order, starting from the start angle, and
                    // passed with the colour to the drawing call below.
                    vertexList.Add(vertex);

                    // Incrementing the start angle by incrementAngle number of times
                    // until finish angle is reached.
                    arcAngle += arcIncrementAngle;
                }

                // Drawing the rounded end of the frame.
                DisplayUtility.GlUtility.DrawPMISymbolCircularity(RightFrameEdge, ColorData, vertexList);
            }

        }
    }

}
