/*
 * Draws the frame around a PMI note's text, or shows the text on its own when the note has no
 * frame style. DrawPMINoteFrame reads colour, text gaps and frame type from the frame style, and
 * font, line spacing and size from the text style. From these it derives a text height and a frame
 * width, then hands the same set of values to one shape-specific drawing method chosen by frame
 * type. For frame types that have no shape, it places the text itself and works out either the
 * leader stub-line start point or a list of candidate anchor points, storing them on the note.
 * Without a frame style it skips all of this and passes the location to DisplayPMIText.
 */
using DRARINIX.MathUtil;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using UnifiedInterop;

namespace DRARINIX.MelveTor.PMI
{
    public partial class PMINote : PMIEntityItemNode, IPMINote, ITreeNodeInterface, ITreeNodeGLInterface, IDisplayTreeNode
    {
        /// <summary>
        /// Location_in must hold at least three coordinates. AnchorType is only used on the path
        /// with no frame style. The method is unsafe because it takes the address of a local for
        /// the polygon side count and reads the text gaps through a raw double pointer.
        /// </summary>
        private unsafe void DrawPMINoteFrame(double[] Location_in, PMIANCHORTYPE AnchorType)
        {
            // A null frame style is the only condition that chooses between framed drawing and the
            // plain text fallback at the end of the method.
            var frameStyle = GetFrameStyle();
            if (frameStyle != null)
            {
                // The frame colour is turned into a four-float RGBA array whose alpha is always
                // forced to 1, so the frame is drawn opaque whatever the style holds.
                var color = frameStyle.GetColor();
                float[] color4f = new float[4];
                color4f[0] = (float)color.Red;
                color4f[1] = (float)color.Green;
                color4f[2] = (float)color.Blue;
                color4f[3] = 1.0f;
                var frameType = frameStyle.GetFrameType();
                // The frame type is stored on the note before any drawing, so it stays set even
                // when the switch below draws nothing for that type.
                this.m_FrameType = frameType;
                var displayType = frameStyle.GetDisplayType();
                var isVariable = frameStyle.IsVariableFrameSize();
                var lineType = frameStyle.GetLineType();
                int noOfPolySides = 0;
                // The side count, display type, variable-size flag and line type are read here,
                // but nothing later in this method uses them.
                frameStyle.GetPolygonSidesCount(&noOfPolySides);

                double* textGaps = null;
                // GetTextGaps writes through a pointer, so room for exactly two doubles is
                // allocated in unmanaged memory. The values are copied into a managed array before
                // the block is freed a few lines below.
                System.IntPtr intptr = Marshal.AllocHGlobal(2 * sizeof(double));
                textGaps = (double*)intptr.ToPointer();
                frameStyle.GetTextGaps(ref textGaps);
                double[] frameGaps = new double[2];
                // Each gap is kept only if it is above 1e-06. Zero, negative or near-zero gaps
                // become 0.001, so a gap of 0 yields 0.001 while 0.002 stays 0.002. Index 0 is
                // later used as the horizontal offset of the text from the anchor location.
                frameGaps[0] = textGaps[0] > 1e-06 ? textGaps[0] : 0.001;
                frameGaps[1] = textGaps[1] > 1e-06 ? textGaps[1] : 0.001;
                Marshal.FreeHGlobal(intptr);

                var tStyle = GetTextStyle();
                var font = tStyle.GetFont();
                double lineSpacing = tStyle.GetLineSpacing();
                // A line spacing of exactly zero is replaced by 0.001, so multi-line text always
                // gets some separation in the height and offset formulas below.
                if (lineSpacing == 0)
                    lineSpacing = 0.001;
                var textsize = tStyle.GetTextSize();
                double textsizevalue = textsize.TextSize;
                var enumTextUnit = textsize.enumTextUnit;
                double textHeight = 0.0;
                // Point sizes are scaled by 0.0003528, so a 10-point font gives a text height of
                // 0.003528. Any other unit is taken as a height already in model units.
                if (enumTextUnit == PMITEXTSIZE_UNIT.POINT)
                    textHeight = textsizevalue * 0.0003528;
                else
                    textHeight = textsizevalue;

                // The location is copied so the caller's array is not handed on to the drawing
                // methods.
                double[] TextLocation = new double[3];
                TextLocation[0] = Location_in[0];
                TextLocation[1] = Location_in[1];
                TextLocation[2] = Location_in[2];

                // The anchor location is always added to the note's bounding box, whatever frame
                // type is drawn.
                UpdatePMIBoundingBox(TextLocation[0], TextLocation[1], TextLocation[2]);
                // By default the frame width comes from the longest text string measured with this
                // font and height. Wrapped text replaces it with the style's wrapping width, and
                // both YES and PMITRUE count as wrapped.
                double frameWidth = GetMaximumstringlength(font, textHeight);
                var textWrap = tStyle.IsTextWrapped();
                if (textWrap == PMIBOOLTYPE.YES || textWrap == PMIBOOLTYPE.PMITRUE)
                {
                    frameWidth = tStyle.GetWrappingWidth();
                }
                // position refers to the same array as TextLocation, not a copy, so every drawing
                // method below receives that one array.
                double[] position = TextLocation;

                // Every shape case passes the same six arguments, so the shape methods alone
                // decide geometry. A frame type with no case here draws nothing, and the method
                // then returns without showing text through the fallback.
                switch (frameType)
                {
                    case PMIFRAMETYPE.RECTANGLE:
                    case PMIFRAMETYPE.RECTANGLE_SCORED:
                        {
                            DrawRectangularFrame(position, frameWidth, textHeight, frameGaps, color4f, frameStyle);
                        }
                        break;
                    case PMIFRAMETYPE.CIRCLE:
                    case PMIFRAMETYPE.CIRCLE_SCORED:
                    case PMIFRAMETYPE.SYM_PART:
                        {
                            DrawCircularFrame(position, frameWidth, textHeight, frameGaps, color4f, frameStyle);
                        }
                        break;
                    case PMIFRAMETYPE.DIAMOND:
                        {
                            DrawDiamondFrame(position, frameWidth, textHeight, frameGaps, color4f, frameStyle);
                        }
                        break;
                    case PMIFRAMETYPE.SQUARE:
                        {
                            DrawSquareFrame(position, frameWidth, textHeight, frameGaps, color4f, frameStyle);
                        }
                        break;
                    // SQUARE_CIRCLE is the only case that draws two shapes: a square first, then a
                    // circle, from the same position and sizes.
                    case PMIFRAMETYPE.SQUARE_CIRCLE:
                        {
                            DrawSquareFrame(position, frameWidth, textHeight, frameGaps, color4f, frameStyle);
                            DrawCircularFrame(position, frameWidth, textHeight, frameGaps, color4f, frameStyle);
                        }
                        break;
                    case PMIFRAMETYPE.TRIANGLE:
                        {
                            DrawTriangularFrame(position, frameWidth, textHeight, frameGaps, color4f, frameStyle);
                        }
                        break;
                    case PMIFRAMETYPE.OBLONG:
                    case PMIFRAMETYPE.INSPECTION:
                        {
                            DrawOblongFrame(position, frameWidth, textHeight, frameGaps, color4f, frameStyle);
                        }
                        break;
                    case PMIFRAMETYPE.FLAG_BOTH_SIDED:
                        {
                            DrawFlagBothSidedFrame(position, frameWidth, textHeight, frameGaps, color4f, frameStyle);
                        }
                        break;
                    case PMIFRAMETYPE.FLAG_THREE_SIDED_LEFT:
                        {
                            DrawFlagThreeSidedLeftFrame(position, frameWidth, textHeight, frameGaps, color4f, frameStyle);
                        }
                        break;
                    case PMIFRAMETYPE.FLAG_FIVE_SIDED_LEFT:
                        {
                            DrawFlagLeftFrame(position, frameWidth, textHeight, frameGaps, color4f, frameStyle);
                        }
                        break;
                    case PMIFRAMETYPE.OBLONG_LEFT:
                        {
                            DrawOblongLeftFrame(position, frameWidth, textHeight, frameGaps, color4f, frameStyle);
                        }
                        break;
                    case PMIFRAMETYPE.FLAG_FIVE_SIDED_RIGHT:
                        {
                            DrawFlagRightFrame(position, frameWidth, textHeight, frameGaps, color4f, frameStyle);
                        }
                        break;
                    case PMIFRAMETYPE.FLAG_THREE_SIDED_RIGHT:
                        {
                            DrawFlagThreeSidedRightFrame(position, frameWidth, textHeight, frameGaps, color4f, frameStyle);
                        }
                        break;
                    case PMIFRAMETYPE.OBLONG_RIGHT:
                        {
                            DrawOblongRightFrame(position, frameWidth, textHeight, frameGaps, color4f, frameStyle);
                        }
                        break;
                    case PMIFRAMETYPE.ELLIPSE:
                        {
                            DrawEllipticalFrame(position, frameWidth, textHeight, frameGaps, color4f, frameStyle);
                        }
                        break;
                    case PMIFRAMETYPE.NOTA:
                        {
                            DrawNOTAFrame(position, frameWidth, textHeight, frameGaps, color4f, frameStyle);
                        }
                        break;
                    case PMIFRAMETYPE.PARALLELOGRAM:
                        {
                            DrawParallelogramFrame(position, frameWidth, textHeight, frameGaps, color4f, frameStyle);
                        }
                        break;
                    case PMIFRAMETYPE.FIXED_SUPPORT:
                        {
                            DrawFixedSupportFrame(position, frameWidth, textHeight, frameGaps, color4f, frameStyle);
                        }
                        break;
                    case PMIFRAMETYPE.SET:
                    case PMIFRAMETYPE.SYM_SET:
                        {
                            DrawSetFrame(position, frameWidth, textHeight, frameGaps, color4f, frameStyle);
                        }
                        break;
                    case PMIFRAMETYPE.PENTAGON:
                        {
                            DrawPentagonFrame(position, frameWidth, textHeight, frameGaps, color4f, frameStyle);
                        }
                        break;
                    case PMIFRAMETYPE.HEXAGON_VERTEX:
                    case PMIFRAMETYPE.HEXAGON_SIDE:
                        {
                            DrawHexagonFrame(position, frameWidth, textHeight, frameGaps, color4f, frameStyle);
                        }
                        break;
                    case PMIFRAMETYPE.STICKING:
                        {
                            DrawStickingFrame(position, frameWidth, textHeight, frameGaps, color4f, frameStyle);
                        }
                        break;
                    // These types draw no frame shape. The text is placed here and leader
                    // attachment points are computed from a rectangle the size of the text block.
                    case PMIFRAMETYPE.NONE:
                    case PMIFRAMETYPE.UNKNOWN:
                    case PMIFRAMETYPE.UNDERLINE:
                    case PMIFRAMETYPE.POLYGON:
                        {
                            // The position is copied because posTemp below is moved in place by
                            // FindEndPoint. The unshifted copy stays as the bottom corner used for
                            // every anchor point.
                            double[] position1 = new double[3];
                            position1[0] = position[0];
                            position1[1] = position[1];
                            position1[2] = position[2];
                            // The note plane's x and y axes are normalised so the offsets below
                            // are in model distance. They are also stored as the note's horizontal
                            // and vertical directions for later use.
                            var plane = this.GetPMIPlane();
                            var horizontaldir = plane.xAxis;
                            Vector.Normalize(ref horizontaldir);
                            var verticaldir = plane.yAxis;
                            Vector.Normalize(ref verticaldir);
                            this.HorizontalDir = horizontaldir;
                            this.VerticalDir = verticaldir;
                            double[] posTemp = new double[3];
                            posTemp[0] = position1[0];
                            posTemp[1] = position1[1];
                            posTemp[2] = position1[2];
                            // The text start is moved along the horizontal axis by the first text
                            // gap. For more than one line it is also moved up by (lines − 1) ×
                            // (textHeight + lineSpacing). For example, 3 lines with height 0.0035
                            // and spacing 0.001 move it up by 2 × 0.0045 = 0.009.
                            Vector.FindEndPoint(posTemp, frameGaps[0], horizontaldir, posTemp);
                            // A single line needs no vertical shift. With zero or one text the
                            // start stays on the gap-shifted anchor row.
                            if (numberofTexts > 1)
                            {
                                Vector.FindEndPoint(posTemp, ((numberofTexts - 1) * (textHeight + lineSpacing)), verticaldir, posTemp);
                            }
                            UpdatePMIBoundingBox(posTemp[0], posTemp[1], posTemp[2]);
                            DrawText(posTemp, horizontaldir, verticaldir);

                            // Block height is lines × textHeight plus the gaps between lines. For
                            // 3 lines at 0.0035 with spacing 0.001 this gives 0.0105 + 0.002 =
                            // 0.0125. With numberofTexts at 0 the result is −lineSpacing.
                            double height = numberofTexts * textHeight + (numberofTexts - 1) * lineSpacing;
                            var leaderposition = this.LeaderPlacement.enumAttachPosition;
                            PMIBOOLTYPE behaviourstatus = this.LeaderPlacement.StandardBehaviourStatus;
                            // Corner1Copy is a fresh array, so storing it as the stub-line start
                            // does not tie that point to position or position1.
                            double[] Corner1Copy = new double[3];
                            Corner1Copy[0] = position1[0];
                            Corner1Copy[1] = position1[1];
                            Corner1Copy[2] = position1[2];

                            // The variable names do not match where the points lie. All eight are
                            // offsets from Corner1Copy: Top is height up; LeftTop and RightTop are
                            // half and full width along from Top; Right is half height up;
                            // RightBottom is full width along from Right; Bottom and LeftBottom
                            // are half and full width along the base.
                            double[] Top, LeftTop, RightTop, Right, RightBottom, Bottom, LeftBottom;
                            Top = new double[3];
                            LeftTop = new double[3];
                            RightTop = new double[3];
                            Right = new double[3];
                            RightBottom = new double[3];
                            Bottom = new double[3];
                            LeftBottom = new double[3];
                            // With height 0.0125 and width 0.04, Top is 0.0125 up. LeftTop and
                            // RightTop sit 0.02 and 0.04 to the side of Top.
                            Vector.FindEndPoint(Corner1Copy, height, verticaldir, Top);
                            Vector.FindEndPoint(Top, frameWidth * 0.5, horizontaldir, LeftTop);
                            Vector.FindEndPoint(Top, frameWidth, horizontaldir, RightTop);

                            // Right is the left-edge midpoint, 0.00625 up for the example height.
                            // RightBottom is the right-edge midpoint, a full width further along.
                            Vector.FindEndPoint(Corner1Copy, height * 0.5, verticaldir, Right);
                            Vector.FindEndPoint(Right, frameWidth, horizontaldir, RightBottom);

                            // Bottom and LeftBottom lie on the base line, at half and full width
                            // from the corner.
                            Vector.FindEndPoint(Corner1Copy, frameWidth * 0.5, horizontaldir, Bottom);
                            Vector.FindEndPoint(Corner1Copy, frameWidth, horizontaldir, LeftBottom);

                            // Fixed attach positions set both the stub-line start and
                            // FrameAnchorPointNumber, numbered 1 to 8 in the same order as the
                            // specified-anchor switch below. Closest-side positions set no single
                            // start point; they only append candidates to FrameAnchorPointsList,
                            // which this method never clears.
                            switch (leaderposition)
                            {
                                // Number 1 is the top-left point, height above the corner.
                                case PMILEADER_ATTACHPOSITION.TOP_LEFT:
                                    {
                                        this.m_bStublineStartPnt = Top;
                                        this.LeaderPlacement.FrameAnchorPointNumber = 1;
                                    }
                                    break;
                                case PMILEADER_ATTACHPOSITION.TOP_CENTER:
                                    {
                                        this.m_bStublineStartPnt = LeftTop;
                                        this.LeaderPlacement.FrameAnchorPointNumber = 2;
                                    }
                                    break;
                                case PMILEADER_ATTACHPOSITION.TOP_RIGHT:
                                    {
                                        this.m_bStublineStartPnt = RightTop;
                                        this.LeaderPlacement.FrameAnchorPointNumber = 3;
                                    }
                                    break;
                                case PMILEADER_ATTACHPOSITION.MIDDLE_LEFT:
                                    {
                                        this.m_bStublineStartPnt = Right;
                                        this.LeaderPlacement.FrameAnchorPointNumber = 4;
                                    }
                                    break;
                                case PMILEADER_ATTACHPOSITION.MIDDLE_RIGHT:
                                    {
                                        this.m_bStublineStartPnt = RightBottom;
                                        this.LeaderPlacement.FrameAnchorPointNumber = 5;
                                    }
                                    break;
                                case PMILEADER_ATTACHPOSITION.BOTTOM_LEFT:
                                    {
                                        this.m_bStublineStartPnt = Corner1Copy;
                                        this.LeaderPlacement.FrameAnchorPointNumber = 6;
                                    }
                                    break;
                                case PMILEADER_ATTACHPOSITION.BOTTOM_CENTER:
                                    {
                                        this.m_bStublineStartPnt = Bottom;
                                        this.LeaderPlacement.FrameAnchorPointNumber = 7;
                                    }
                                    break;
                                case PMILEADER_ATTACHPOSITION.BOTTOM_RIGHT:
                                    {
                                        this.m_bStublineStartPnt = LeftBottom;
                                        this.LeaderPlacement.FrameAnchorPointNumber = 8;
                                    }
                                    break;
                                // Both middle candidates are offered: the left-edge midpoint and
                                // the right-edge midpoint.
                                case PMILEADER_ATTACHPOSITION.MIDDLE_CLOSEST_SIDE:
                                    {
                                        this.FrameAnchorPointsList.Add(Right);
                                        this.FrameAnchorPointsList.Add(RightBottom);
                                    }
                                    break;
                                // Both bottom cases offer the three base points: corner, centre
                                // and far end.
                                case PMILEADER_ATTACHPOSITION.BELOW_BOTTOM_LINE_CLOSEST_SIDE:
                                case PMILEADER_ATTACHPOSITION.BOTTOM_CLOSEST_SIDE:
                                    {
                                        this.FrameAnchorPointsList.Add(Corner1Copy);
                                        this.FrameAnchorPointsList.Add(Bottom);
                                        this.FrameAnchorPointsList.Add(LeftBottom);
                                    }
                                    break;
                                // The three top points are offered in left, centre, right order.
                                case PMILEADER_ATTACHPOSITION.TOP_CLOSEST_SIDE:
                                    {
                                        this.FrameAnchorPointsList.Add(Top);
                                        this.FrameAnchorPointsList.Add(LeftTop);
                                        this.FrameAnchorPointsList.Add(RightTop);
                                    }
                                    break;
                                // Here the stored anchor number picks the point, using the same 1
                                // to 8 mapping set by the fixed cases above. This keeps a number
                                // saved earlier valid on later draws.
                                case PMILEADER_ATTACHPOSITION.SPECIFIED_ANCHOR_POINT:
                                    {
                                        switch (this.LeaderPlacement.FrameAnchorPointNumber)
                                        {
                                            case 1:
                                                {
                                                    this.m_bStublineStartPnt = Top;
                                                }
                                                break;
                                            case 2:
                                                {
                                                    this.m_bStublineStartPnt = LeftTop;
                                                }
                                                break;
                                            case 3:
                                                {
                                                    this.m_bStublineStartPnt = RightTop;
                                                }
                                                break;
                                            case 4:
                                                {
                                                    this.m_bStublineStartPnt = Right;
                                                }
                                                break;
                                            case 5:
                                                {
                                                    this.m_bStublineStartPnt = RightBottom;
                                                }
                                                break;
                                            case 6:
                                                {
                                                    this.m_bStublineStartPnt = Corner1Copy;
                                                }
                                                break;
                                            case 7:
                                                {
                                                    this.m_bStublineStartPnt = Bottom;
                                                }
                                                break;
                                            case 8:
                                                {
                                                    this.m_bStublineStartPnt = LeftBottom;
                                                }
                                                break;
                                            // Number 0 means no point was chosen, so candidates
                                            // are listed instead of setting a stub-line start.
                                            case 0:
                                                {
                                                    // With standard behaviour on, only the two base-line
                                                    // ends are offered. Otherwise all eight points are
                                                    // added in anchor-number order 1 to 8, so list index
                                                    // + 1 equals the number.
                                                    if (behaviourstatus == PMIBOOLTYPE.PMITRUE || behaviourstatus == PMIBOOLTYPE.YES)
                                                    {
                                                        this.FrameAnchorPointsList.Add(Corner1Copy);
                                                        this.FrameAnchorPointsList.Add(LeftBottom);
                                                    }
                                                    else
                                                    {
                                                        // 8 AnchorPoints
                                                        this.FrameAnchorPointsList.Add(Top);
                                                        this.FrameAnchorPointsList.Add(LeftTop);
                                                        this.FrameAnchorPointsList.Add(RightTop);
                                                        this.FrameAnchorPointsList.Add(Right);
                                                        this.FrameAnchorPointsList.Add(RightBottom);
                                                        this.FrameAnchorPointsList.Add(Corner1Copy);
                                                        this.FrameAnchorPointsList.Add(Bottom);
                                                        this.FrameAnchorPointsList.Add(LeftBottom);
                                                    }
                                                }
                                                break;
                                            // Any number outside 0 to 8 falls back to the
                                            // bottom-left corner and is rewritten to 6, so the
                                            // stored number becomes valid again.
                                            default:
                                                {
                                                    this.m_bStublineStartPnt = Corner1Copy;
                                                    this.LeaderPlacement.FrameAnchorPointNumber = 6;
                                                }
                                                break;
                                        }
                                    }
                                    break;
                                // Unlisted attach positions also fall back to the bottom-left
                                // corner, number 6.
                                default:
                                    {
                                        this.m_bStublineStartPnt = Corner1Copy;
                                        this.LeaderPlacement.FrameAnchorPointNumber = 6;
                                    }
                                    break;
                            }
                        }
                        break;
                }
                // Returning here keeps framed notes from also going through the plain text path
                // below.
                return;
            }
            // With no frame style, the location is copied and the text is shown through
            // DisplayPMIText, anchored by AnchorType on the text element. No frame, bounding-box
            // update or anchor points are produced on this path.
            double[] position2 = new double[3];
            position2[0] = Location_in[0];
            position2[1] = Location_in[1];
            position2[2] = Location_in[2];
            DisplayPMIText(GetTextStyle(), position2, AnchorType, PMIANCHORELEMENT.TEXT);
        }
    }
}
