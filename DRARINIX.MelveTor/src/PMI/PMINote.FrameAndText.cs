/*
 * Lays out and draws a PMI note's frame and text, and computes the points where a leader stub can
 * attach to that frame. DisplayPMIFrame reads the frame and text styles and sizes the frame from
 * the widest text line, which GetMaximumstringlength also uses to set the numberofTexts line
 * count. It then dispatches to one shape-specific draw method, stores the text directions in the
 * HorizontalDir and VerticalDir fields, and writes either one stub start point or a list of
 * candidate anchor points. DrawText steps line by line down the vertical direction, first through
 * the main text and then the secondary text. DisplayWrappedText recursively splits lines that
 * exceed the wrapping width.
 */
using DRARINIX;
using DRARINIX.DisplayUtility;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MathUtil;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnifiedInterop;

namespace DRARINIX.MelveTor.PMI
{
    public partial class PMINote : PMIEntityItemNode, IPMINote, ITreeNodeInterface, ITreeNodeGLInterface, IDisplayTreeNode
    {
        /// <summary>
        /// Does nothing when GetFrameStyle returns null, so neither the stub start point nor the
        /// anchor list is touched for a frameless note. Location_in must hold at least three
        /// coordinates; it is copied into FrameCentrePoint and all frame geometry is measured from
        /// that centre.
        /// </summary>
        public void DisplayPMIFrame(double[] Location_in)
        {
            IPMIFrameStyle FrameStyleAt = GetFrameStyle();
            if (FrameStyleAt != null)
            {
                unsafe
                {
                    // Only the RGB channels come from the style; alpha is forced to 1.0, so frames
                    // are always drawn opaque whatever the style colour.
                    DRARINIXColor FrameColor = FrameStyleAt.GetColor();
                    float[] ColorData = new float[4];
                    ColorData[0] = (float)FrameColor.Red;
                    ColorData[1] = (float)FrameColor.Green;
                    ColorData[2] = (float)FrameColor.Blue;
                    ColorData[3] = 1.0f;
                    PMIFRAME_DISPLAYTYPE DisplayType = FrameStyleAt.GetDisplayType();
                    PMIFRAMETYPE OrientationType = FrameStyleAt.GetFrameType();
                    // The frame type is cached in m_FrameType on every call, even when the switch
                    // below draws nothing for it.
                    m_FrameType = OrientationType;
                    PMIBOOLTYPE VariableFrameSize = FrameStyleAt.IsVariableFrameSize();
                    PMILINETYPE LineTypeAt = FrameStyleAt.GetLineType();
                    int PolygonSides = 0;
                    FrameStyleAt.GetPolygonSidesCount(&PolygonSides);
                    double* TextGagesRef = null;
                    // A two-double unmanaged block receives the horizontal and vertical text gaps
                    // from GetTextGaps; the values are copied out into a managed array before the
                    // block is freed.
                    IntPtr TextGapsPtr = Marshal.AllocHGlobal(2 * sizeof(double));
                    TextGagesRef = (double*)(TextGapsPtr.ToPointer());
                    FrameStyleAt.GetTextGaps(ref TextGagesRef);
                    double[] TextGapsValues;
                    TextGapsValues = new double[2];
                    // Gaps at or below 1e-6 are replaced by 0.001, so a zero or negative gap still
                    // leaves a small margin. For example, 0.0000005 becomes 0.001, while 0.002 is
                    // kept.
                    TextGapsValues[0] = (*TextGagesRef) > 0.000001 ? *TextGagesRef : 0.001;
                    TextGapsValues[1] = (TextGagesRef[1]) > 0.000001 ? TextGagesRef[1] : 0.001;
                    // TextGagesRef may have been replaced through the ref argument, so the block
                    // freed is the one allocated above, not the one the pointer holds now.
                    if (TextGapsPtr != IntPtr.Zero)
                    {
                        Marshal.FreeHGlobal(TextGapsPtr);
                        TextGagesRef = null;
                    }

                    IPMITextStyle pmiTextStyle = GetTextStyle();
                    string Fontname = pmiTextStyle.GetFont();
                    double linespacing = pmiTextStyle.GetLineSpacing();

                    // A zero line spacing is replaced by 0.001 so that multi-line height keeps a
                    // gap between lines.
                    if (linespacing == 0)
                        linespacing = 0.001;

                    double textsize = GetTextSize();
                    double[] FrameCentrePoint = new double[3];
                    FrameCentrePoint[0] = Location_in[0];
                    FrameCentrePoint[1] = Location_in[1];
                    FrameCentrePoint[2] = Location_in[2];
                    // The bounding box is grown by the centre, then by the first-line start and by
                    // the frame's top point below; the shape draw methods are given these points
                    // but not the box itself.
                    UpdatePMIBoundingBox(FrameCentrePoint[0], FrameCentrePoint[1], FrameCentrePoint[2]);
                    //Otherwise take default orientation
                    PMIPlane DefaultAlignment = GetPMIPlane();

                    // The note plane's x and y axes are the default text directions. A non-zero
                    // orientation angle can replace both, and the flat-to-screen step below runs
                    // last, so it overrides either.
                    double[] HorizontalDirLocal = DefaultAlignment.xAxis;
                    Vector.Normalize(ref HorizontalDirLocal);

                    double[] VerticalDirLocal = DefaultAlignment.yAxis;
                    Vector.Normalize(ref VerticalDirLocal);

                    // Besides returning the widest line, this call sets numberofTexts, which
                    // NoteHeight uses further down, so it must stay ahead of that computation.
                    double MaxLength = GetMaximumstringlength(Fontname, textsize);

                    PMIBOOLTYPE TextWrapType = pmiTextStyle.IsTextWrapped();
                    if (TextWrapType == PMIBOOLTYPE.PMITRUE || TextWrapType == PMIBOOLTYPE.YES)
                    {
                        // With wrapping on, the frame width follows the style's wrapping width
                        // rather than the measured text, even if every line is shorter.
                        MaxLength = pmiTextStyle.GetWrappingWidth();
                    }
                    // Directions are recomputed around a middle-centre anchor only for a non-zero
                    // angle; an angle of exactly 0.0 keeps the plane axes.
                    double TextDirectionAngle = GetOrientationAngle();
                    if (TextDirectionAngle != 0.0)
                    {
                        var testyaxis = new double[3];
                        var texthorizontaldirection = new double[3];
                        ComputeTextHorizantalAndVerticalDirection(PMIANCHORTYPE.MIDDLE_CENTER, FrameCentrePoint, MaxLength, TextDirectionAngle, ref texthorizontaldirection, ref testyaxis);
                        HorizontalDirLocal = texthorizontaldirection;
                        VerticalDirLocal = testyaxis;
                    }

                    if (IsFlatToScreen() == PMIBOOLTYPE.YES || IsFlatToScreen() == PMIBOOLTYPE.PMITRUE)
                    {
                        PMIUtilities.GetParallelToScreenDirections(FrameCentrePoint, ref HorizontalDirLocal, ref VerticalDirLocal);
                    }

                    double[] textfirstlinestartpoint = new double[3];
                    double[] VerticalTopPointAligned = new double[3];

                    // Each FindEndPoint call steps from its start point by a signed distance along
                    // a direction and writes the result into the last array. Here the start of the
                    // first line is set one horizontal gap back and one vertical gap down from the
                    // centre.
                    Vector.FindEndPoint(FrameCentrePoint, -TextGapsValues[0], HorizontalDirLocal, textfirstlinestartpoint);
                    Vector.FindEndPoint(textfirstlinestartpoint, -TextGapsValues[1], VerticalDirLocal, textfirstlinestartpoint);
                    //Updating boundingbox
                    UpdatePMIBoundingBox(textfirstlinestartpoint[0], textfirstlinestartpoint[1], textfirstlinestartpoint[2]);

                    // Height is the sum of the lines plus the spacings between them. For 3 lines,
                    // textsize 0.005 and spacing 0.002, that is 3*0.005 + 2*0.002 = 0.019. With no
                    // lines it comes out as -linespacing. The next two steps place
                    // VerticalTopPointAligned half this height up from the centre and one
                    // horizontal gap back; it is the top-left anchor given to most frame shapes.
                    double NoteHeight = ((numberofTexts) * textsize) + ((numberofTexts - 1) * linespacing);
                    //Updating frameanchorpints
                    Vector.FindEndPoint(FrameCentrePoint, NoteHeight * 0.5, VerticalDirLocal, VerticalTopPointAligned);
                    Vector.FindEndPoint(VerticalTopPointAligned, -TextGapsValues[0], HorizontalDirLocal, VerticalTopPointAligned);
                    UpdatePMIBoundingBox(VerticalTopPointAligned[0], VerticalTopPointAligned[1], VerticalTopPointAligned[2]);

                    // Some cases shift VerticalTopPointAligned before drawing. Because that array
                    // is reused afterwards, the shifted point also moves every leader connection
                    // point computed below.
                    switch (OrientationType)
                    {
                        case PMIFRAMETYPE.RECTANGLE:
                        case PMIFRAMETYPE.RECTANGLE_SCORED://Top Left Corner
                            {
                                DrawRectangularFrame(VerticalTopPointAligned, MaxLength, textsize, TextGapsValues, ColorData, FrameStyleAt, PMIANCHORTYPE.TOP_LEFT);
                            }
                            break;
                        case PMIFRAMETYPE.CIRCLE:
                        case PMIFRAMETYPE.CIRCLE_SCORED:
                        case PMIFRAMETYPE.SYM_PART:
                            {
                                DrawCircularFrame(VerticalTopPointAligned, MaxLength, textsize, TextGapsValues, ColorData, FrameStyleAt, PMIANCHORTYPE.TOP_LEFT);
                            }
                            break;
                        // The diamond's anchor moves one more horizontal gap back, for a total of
                        // two gaps behind the centre.
                        case PMIFRAMETYPE.DIAMOND:
                            {
                                //Updating VerticalTopPointAligned[0], VerticalTopPointAligned[1], VerticalTopPointAligned[2]
                                Vector.FindEndPoint(VerticalTopPointAligned, -TextGapsValues[0], HorizontalDirLocal, VerticalTopPointAligned);

                                DrawDiamondFrame(VerticalTopPointAligned, MaxLength, textsize, TextGapsValues, ColorData, FrameStyleAt, PMIANCHORTYPE.TOP_LEFT);
                            }
                            break;
                        case PMIFRAMETYPE.SQUARE:
                            {
                                DrawSquareFrame(VerticalTopPointAligned, MaxLength, textsize, TextGapsValues, ColorData, FrameStyleAt, PMIANCHORTYPE.TOP_LEFT);//Top Left Corner
                            }
                            break;
                        // Square and circle are both drawn from the same top-left anchor, so the
                        // two outlines overlap.
                        case PMIFRAMETYPE.SQUARE_CIRCLE:
                            {
                                DrawSquareFrame(VerticalTopPointAligned, MaxLength, textsize, TextGapsValues, ColorData, FrameStyleAt, PMIANCHORTYPE.TOP_LEFT);//Top Left Corner
                                DrawCircularFrame(VerticalTopPointAligned, MaxLength, textsize, TextGapsValues, ColorData, FrameStyleAt, PMIANCHORTYPE.TOP_LEFT);//Top Left Corner
                            }
                            break;
                        // The triangle is the only shape anchored at the first-line start, which
                        // is pushed two more gaps back (three in all) and passed with a
                        // middle-centre anchor type.
                        case PMIFRAMETYPE.TRIANGLE://Center Point
                            {
                                Vector.FindEndPoint(textfirstlinestartpoint, (-TextGapsValues[0] * 2), HorizontalDirLocal, textfirstlinestartpoint);

                                DrawTriangularFrame(textfirstlinestartpoint, MaxLength, textsize, TextGapsValues, ColorData, FrameStyleAt, PMIANCHORTYPE.MIDDLE_CENTER);
                            }
                            break;
                        case PMIFRAMETYPE.ELLIPSE:
                            {
                                DrawEllipticalFrame(VerticalTopPointAligned, MaxLength, textsize, TextGapsValues, ColorData, FrameStyleAt, PMIANCHORTYPE.TOP_LEFT);//Top Left Corner
                            }
                            break;
                        // The forward gap step cancels the earlier backward one; the anchor then
                        // moves back by half the note height. With gap 0.001 and height 0.019, the
                        // net horizontal offset from the centre is -0.001 + 0.001 - 0.0095 =
                        // -0.0095.
                        case PMIFRAMETYPE.OBLONG:
                        case PMIFRAMETYPE.INSPECTION:
                            {
                                //Updating VerticalTopPointAligned[0], VerticalTopPointAligned[1], VerticalTopPointAligned[2]
                                Vector.FindEndPoint(VerticalTopPointAligned, TextGapsValues[0], HorizontalDirLocal, VerticalTopPointAligned);
                                Vector.FindEndPoint(VerticalTopPointAligned, -NoteHeight * 0.5, HorizontalDirLocal, VerticalTopPointAligned);

                                DrawOblongFrame(VerticalTopPointAligned, MaxLength, textsize, TextGapsValues, ColorData, FrameStyleAt, PMIANCHORTYPE.TOP_LEFT);//Top Left Corner
                            }
                            break;
                        case PMIFRAMETYPE.FLAG_BOTH_SIDED:
                            {
                                DrawFlagBothSidedFrame(VerticalTopPointAligned, MaxLength, textsize, TextGapsValues, ColorData, FrameStyleAt, PMIANCHORTYPE.TOP_LEFT);//Top Left Corner
                            }
                            break;
                        case PMIFRAMETYPE.FLAG_THREE_SIDED_LEFT:
                            {
                                DrawFlagThreeSidedLeftFrame(VerticalTopPointAligned, MaxLength, textsize, TextGapsValues, ColorData, FrameStyleAt, PMIANCHORTYPE.TOP_LEFT);//Top Left Corner
                            }
                            break;
                        case PMIFRAMETYPE.FLAG_FIVE_SIDED_LEFT:
                            {
                                DrawFlagLeftFrame(VerticalTopPointAligned, MaxLength, textsize, TextGapsValues, ColorData, FrameStyleAt, PMIANCHORTYPE.TOP_LEFT);//Top Left Corner
                            }
                            break;
                        case PMIFRAMETYPE.OBLONG_LEFT:
                            {
                                //Updating VerticalTopPointAligned[0], VerticalTopPointAligned[1], VerticalTopPointAligned[2]
                                Vector.FindEndPoint(VerticalTopPointAligned, TextGapsValues[0], HorizontalDirLocal, VerticalTopPointAligned);
                                Vector.FindEndPoint(VerticalTopPointAligned, -NoteHeight * 0.5, HorizontalDirLocal, VerticalTopPointAligned);

                                DrawOblongLeftFrame(VerticalTopPointAligned, MaxLength, textsize, TextGapsValues, ColorData, FrameStyleAt, PMIANCHORTYPE.TOP_LEFT);
                            }
                            break;
                        case PMIFRAMETYPE.FLAG_FIVE_SIDED_RIGHT:
                            {
                                DrawFlagRightFrame(VerticalTopPointAligned, MaxLength, textsize, TextGapsValues, ColorData, FrameStyleAt, PMIANCHORTYPE.TOP_LEFT);//Top Left Corner
                            }
                            break;
                        case PMIFRAMETYPE.FLAG_THREE_SIDED_RIGHT:
                            {
                                DrawFlagThreeSidedRightFrame(VerticalTopPointAligned, MaxLength, textsize, TextGapsValues, ColorData, FrameStyleAt, PMIANCHORTYPE.TOP_LEFT);//Top Left Corner
                            }
                            break;
                        case PMIFRAMETYPE.OBLONG_RIGHT:
                            {
                                DrawOblongRightFrame(VerticalTopPointAligned, MaxLength, textsize, TextGapsValues, ColorData, FrameStyleAt, PMIANCHORTYPE.TOP_LEFT);
                            }
                            break;
                        // The NOTA anchor moves three more gaps back, so with gap 0.001 it sits
                        // 0.004 behind the centre horizontally.
                        case PMIFRAMETYPE.NOTA:
                            {
                                Vector.FindEndPoint(VerticalTopPointAligned, -TextGapsValues[0] * 3, HorizontalDirLocal, VerticalTopPointAligned);
                                DrawNOTAFrame(VerticalTopPointAligned, MaxLength, textsize, TextGapsValues, ColorData, FrameStyleAt, PMIANCHORTYPE.TOP_LEFT);
                            } break;
                        case PMIFRAMETYPE.PARALLELOGRAM:
                            {
                                DrawParallelogramFrame(VerticalTopPointAligned, MaxLength, textsize, TextGapsValues, ColorData, FrameStyleAt, PMIANCHORTYPE.TOP_LEFT);
                            }
                            break;
                        case PMIFRAMETYPE.FIXED_SUPPORT:
                            {
                                DrawFixedSupportFrame(VerticalTopPointAligned, MaxLength, textsize, TextGapsValues, ColorData, FrameStyleAt, PMIANCHORTYPE.TOP_LEFT);
                            }
                            break;
                        case PMIFRAMETYPE.SET:
                        case PMIFRAMETYPE.SYM_SET:
                            {
                                DrawSetFrame(VerticalTopPointAligned, MaxLength, textsize, TextGapsValues, ColorData, FrameStyleAt, PMIANCHORTYPE.TOP_LEFT);
                            }
                            break;
                        case PMIFRAMETYPE.PENTAGON:
                            {
                                DrawPentagonFrame(VerticalTopPointAligned, MaxLength, textsize, TextGapsValues, ColorData, FrameStyleAt, PMIANCHORTYPE.TOP_LEFT);
                            }
                            break;
                        case PMIFRAMETYPE.HEXAGON_VERTEX:
                        case PMIFRAMETYPE.HEXAGON_SIDE:
                            {
                                DrawHexagonFrame(VerticalTopPointAligned, MaxLength, textsize, TextGapsValues, ColorData, FrameStyleAt, PMIANCHORTYPE.TOP_LEFT);
                            }
                            break;
                        case PMIFRAMETYPE.STICKING:
                            {
                                DrawStickingFrame(VerticalTopPointAligned, MaxLength, textsize, TextGapsValues, ColorData, FrameStyleAt, PMIANCHORTYPE.TOP_LEFT);
                            }
                            break;
                        // Nothing is drawn for other frame types, but the connection points below
                        // are still computed and assigned.
                        default:
                            {
                                //Unknown or unset frame type.
                            }
                            break;
                    }
                    //Updating Frame connection points
                    PMILEADER_ATTACHPOSITION StubLeaderPosition = LeaderPlacement.enumAttachPosition;
                    // The attach position picks one stub start point or a set of candidates. The
                    // standard-behaviour flag only changes the result for CLOSEST and for a
                    // specified anchor number of 0.
                    PMIBOOLTYPE StandardBehaviourStatus = LeaderPlacement.StandardBehaviourStatus;

                    double[] TopLeftPoint = new double[3];
                    double[] TopRightPoint = new double[3];
                    double[] TopCenterPoint = new double[3];
                    double[] LeftCenterPoint = new double[3];
                    double[] BottomRightPoint = new double[3];
                    double[] BottomCenterPoint = new double[3];
                    double[] BottonLeftPoint = new double[3];
                    double[] RightCenterPoint = new double[3];
                    // The frame width spans the text plus a gap on each side. For example,
                    // MaxLength 0.04 and gap 0.001 give 0.042.
                    double Framewidth = MaxLength + (2 * TextGapsValues[0]);


                    // The final directions are stored in fields. DrawText's non-wrapped path reads
                    // VerticalDir from here rather than from its parameter.
                    HorizontalDir = HorizontalDirLocal;
                    VerticalDir = VerticalDirLocal;
                    // All eight points derive from LeftCenterPoint, at centre height. In
                    // (horizontal, vertical) terms, with height 0.019 and width 0.042:
                    // TopLeftPoint (0, 0.019), TopCenterPoint (0.021, 0.019), TopRightPoint
                    // (0.042, 0.019), RightCenterPoint (0, 0.0095), BottomRightPoint (0.042,
                    // 0.0095), BottomCenterPoint (0.021, 0), BottonLeftPoint (0.042, 0).
                    Vector.FindEndPoint(VerticalTopPointAligned, -NoteHeight * 0.5, VerticalDir, LeftCenterPoint);
                    Vector.FindEndPoint(LeftCenterPoint, NoteHeight, VerticalDir, TopLeftPoint);
                    Vector.FindEndPoint(TopLeftPoint, Framewidth * 0.5, HorizontalDir, TopCenterPoint);
                    Vector.FindEndPoint(TopLeftPoint, Framewidth, HorizontalDir, TopRightPoint);


                    Vector.FindEndPoint(LeftCenterPoint, NoteHeight * 0.5, VerticalDir, RightCenterPoint);
                    Vector.FindEndPoint(RightCenterPoint, Framewidth, HorizontalDir, BottomRightPoint);

                    Vector.FindEndPoint(LeftCenterPoint, Framewidth * 0.5, HorizontalDir, BottomCenterPoint);
                    Vector.FindEndPoint(LeftCenterPoint, Framewidth, HorizontalDir, BottonLeftPoint);

                    //Now update the stub and Anchor points
                    switch (StubLeaderPosition)
                    {
                        // Single-point positions set m_bStublineStartPnt to one of the arrays
                        // above and record its number, 1 to 8, in FrameAnchorPointNumber.
                        // SPECIFIED_ANCHOR_POINT reads the same numbering back, so a stored number
                        // selects the same point on later calls.
                        case PMILEADER_ATTACHPOSITION.TOP_LEFT:
                            {
                                m_bStublineStartPnt = TopLeftPoint;
                                LeaderPlacement.FrameAnchorPointNumber = 1; break;
                            }

                        case PMILEADER_ATTACHPOSITION.TOP_CENTER:
                            {
                                m_bStublineStartPnt = TopCenterPoint;
                                LeaderPlacement.FrameAnchorPointNumber = 2;
                                break;
                            }
                        case PMILEADER_ATTACHPOSITION.TOP_RIGHT:
                            {
                                m_bStublineStartPnt = TopRightPoint;
                                LeaderPlacement.FrameAnchorPointNumber = 3;
                                break;
                            }
                        // MIDDLE_LEFT takes RightCenterPoint, and number 4 maps to the same point
                        // in the specified-anchor switch.
                        case PMILEADER_ATTACHPOSITION.MIDDLE_LEFT:
                            {
                                m_bStublineStartPnt = RightCenterPoint;
                                LeaderPlacement.FrameAnchorPointNumber = 4;
                                break;
                            }
                        case PMILEADER_ATTACHPOSITION.MIDDLE_RIGHT:
                            {
                                m_bStublineStartPnt = BottomRightPoint;
                                LeaderPlacement.FrameAnchorPointNumber = 5;
                                break;
                            }
                        case PMILEADER_ATTACHPOSITION.BOTTOM_LEFT:
                        case PMILEADER_ATTACHPOSITION.BELOW_BOTTOM_LINE_LEFT:
                            {
                                m_bStublineStartPnt = LeftCenterPoint;
                                LeaderPlacement.FrameAnchorPointNumber = 6;
                                break;
                            }
                        case PMILEADER_ATTACHPOSITION.BOTTOM_CENTER:
                            {
                                m_bStublineStartPnt = BottomCenterPoint;
                                LeaderPlacement.FrameAnchorPointNumber = 7;
                                break;
                            }
                        case PMILEADER_ATTACHPOSITION.BOTTOM_RIGHT:
                        case PMILEADER_ATTACHPOSITION.BELOW_BOTTOM_LINE_RIGHT:
                            {
                                m_bStublineStartPnt = BottonLeftPoint;
                                LeaderPlacement.FrameAnchorPointNumber = 8;
                                break;
                            }
                        // Multi-point positions add to FrameAnchorPointsList and leave the stub
                        // start unchanged. The list is never cleared here, so repeated calls in
                        // one draw append further points.
                        case PMILEADER_ATTACHPOSITION.MIDDLE_CLOSEST_SIDE:
                            {
                                FrameAnchorPointsList.Add(RightCenterPoint);
                                FrameAnchorPointsList.Add(BottomRightPoint);
                                break;
                            }
                        case PMILEADER_ATTACHPOSITION.BELOW_BOTTOM_LINE_CLOSEST_SIDE:
                        case PMILEADER_ATTACHPOSITION.BOTTOM_CLOSEST_SIDE:
                            {
                                FrameAnchorPointsList.Add(LeftCenterPoint);
                                FrameAnchorPointsList.Add(BottomCenterPoint);
                                FrameAnchorPointsList.Add(BottonLeftPoint);
                                break;
                            }
                        case PMILEADER_ATTACHPOSITION.TOP_CLOSEST_SIDE:
                            {
                                FrameAnchorPointsList.Add(TopLeftPoint);
                                FrameAnchorPointsList.Add(TopCenterPoint);
                                FrameAnchorPointsList.Add(TopRightPoint);
                                break;
                            }
                        // When the flag is PMITRUE or YES, only two candidates are added. Any
                        // other value adds all eight points, in anchor-number order 1 to 8.
                        case PMILEADER_ATTACHPOSITION.CLOSEST:
                            {
                                switch (StandardBehaviourStatus)
                                {
                                    case PMIBOOLTYPE.PMITRUE:
                                    case PMIBOOLTYPE.YES:
                                        {
                                            FrameAnchorPointsList.Add(LeftCenterPoint);
                                            FrameAnchorPointsList.Add(BottonLeftPoint);
                                        }
                                        break;
                                    default:
                                        {
                                            FrameAnchorPointsList.Add(TopLeftPoint);
                                            FrameAnchorPointsList.Add(TopCenterPoint);
                                            FrameAnchorPointsList.Add(TopRightPoint);
                                            FrameAnchorPointsList.Add(RightCenterPoint);
                                            FrameAnchorPointsList.Add(BottomRightPoint);
                                            FrameAnchorPointsList.Add(LeftCenterPoint);
                                            FrameAnchorPointsList.Add(BottomCenterPoint);
                                            FrameAnchorPointsList.Add(BottonLeftPoint);
                                        }
                                        break;

                                }

                            }
                            break;
                        // The stub point comes from the previously stored number, and the number
                        // itself is left unchanged for 1 to 8.
                        case PMILEADER_ATTACHPOSITION.SPECIFIED_ANCHOR_POINT:
                            switch (LeaderPlacement.FrameAnchorPointNumber)
                            {
                                case 1:
                                    {
                                        m_bStublineStartPnt = TopLeftPoint;
                                    }
                                    break;
                                case 2:
                                    {
                                        m_bStublineStartPnt = TopCenterPoint;
                                    }
                                    break;
                                case 3:
                                    {
                                        m_bStublineStartPnt = TopRightPoint;
                                    }
                                    break;
                                case 4:
                                    {
                                        m_bStublineStartPnt = RightCenterPoint;
                                    }
                                    break;

                                case 5:
                                    {
                                        m_bStublineStartPnt = BottomRightPoint;
                                    }
                                    break;
                                case 6:
                                    {
                                        m_bStublineStartPnt = LeftCenterPoint;
                                    }
                                    break;
                                case 7:
                                    {
                                        m_bStublineStartPnt = BottomCenterPoint;
                                    }
                                    break;
                                case 8:
                                    {
                                        m_bStublineStartPnt = BottonLeftPoint;
                                    }
                                    break;
                                // Zero means no fixed anchor, so candidates are collected in the
                                // same way as for CLOSEST, and the stub start point is not
                                // changed.
                                case 0:
                                    {
                                        switch (StandardBehaviourStatus)
                                        {
                                            case PMIBOOLTYPE.PMITRUE:
                                            case PMIBOOLTYPE.YES:
                                                {
                                                    FrameAnchorPointsList.Add(LeftCenterPoint);
                                                    FrameAnchorPointsList.Add(BottonLeftPoint);
                                                }
                                                break;
                                            default:
                                                {
                                                    FrameAnchorPointsList.Add(TopLeftPoint);
                                                    FrameAnchorPointsList.Add(TopCenterPoint);
                                                    FrameAnchorPointsList.Add(TopRightPoint);
                                                    FrameAnchorPointsList.Add(RightCenterPoint);
                                                    FrameAnchorPointsList.Add(BottomRightPoint);
                                                    FrameAnchorPointsList.Add(LeftCenterPoint);
                                                    FrameAnchorPointsList.Add(BottomCenterPoint);
                                                    FrameAnchorPointsList.Add(BottonLeftPoint);
                                                }
                                                break;

                                        }

                                    }
                                    break;
                                // Any number outside 0 to 8 falls back to LeftCenterPoint and
                                // rewrites the stored number to 6.
                                default:
                                    {
                                        m_bStublineStartPnt = LeftCenterPoint;
                                        LeaderPlacement.FrameAnchorPointNumber = 6;
                                    }
                                    break;
                            }
                            break;
                        // The inner switch has only a default case, so every unlisted attach
                        // position gives LeftCenterPoint and number 6, whatever the flag.
                        default:
                            {
                                switch (StandardBehaviourStatus)
                                {
                                    default:
                                        {
                                            m_bStublineStartPnt = LeftCenterPoint;
                                            LeaderPlacement.FrameAnchorPointNumber = 6;
                                        }
                                        break;
                                }
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Draws the main text lines and then the secondary text lines, starting at TextLocation
        /// and stepping down VerDir by one line pitch (spacing plus text height). The passed array
        /// is updated in place, so the caller ends up holding the position of the last line drawn.
        /// </summary>
        private unsafe void DrawText(double[] TextLocation, double[] horizDir, double[] VerDir)
        {
            IPMITextStyle pmiTextStyle = GetTextStyle();
            DRARINIXColor TextColor = pmiTextStyle.GetColor();
            float[] ColorData = new float[4];
            ColorData[0] = (float)TextColor.Red;
            ColorData[1] = (float)TextColor.Green;
            ColorData[2] = (float)TextColor.Blue;
            ColorData[3] = 1.0f;

            PMITextSize FontSize = pmiTextStyle.GetTextSize();
            double CurrentFontSize = FontSize.TextSize;
            PMITEXTSIZE_UNIT enumTextUnit = FontSize.enumTextUnit;
            double TextHeight = 0;

            // Point sizes are converted to metres at 0.3528 mm per point; for example, 10 pt gives
            // 10 * 0.0003528 = 0.003528. Any other unit is used as given.
            if (enumTextUnit == PMITEXTSIZE_UNIT.POINT)
            {
                //If this is Font size then convert to meter
                TextHeight = CurrentFontSize * (0.3528 * 0.001);
            }
            else
            {
                TextHeight = CurrentFontSize;
            }


            double[] TransfomationMatrix = GetGlTransformationMatrix();
            String Fontname = pmiTextStyle.GetFont();

            // A zero spacing becomes 0.0015 here. That differs from the 0.001 fallback that
            // DisplayPMIFrame uses when sizing the frame.
            double linespacing = pmiTextStyle.GetLineSpacing();
            if (linespacing == 0)
                linespacing = 1.5 * 0.001;


            // The wrapping width stays 0 unless wrapping is on, and it is passed on only in the
            // wrapped branch.
            PMIBOOLTYPE TextWrapType = pmiTextStyle.IsTextWrapped();
            double wrappingwidth = 0;
            if (TextWrapType == PMIBOOLTYPE.PMITRUE || TextWrapType == PMIBOOLTYPE.YES)
            {
                wrappingwidth = pmiTextStyle.GetWrappingWidth();
            }



            // Main-text lines step down only between lines, so the first line is drawn at the
            // given location. For example, two main lines take one step.
            IPMIMultiLineText MainText = GetText();
            if (MainText != null)
            {
                int TextLineCnt = 0;
                MainText.GetTextLinesCount(&TextLineCnt);

                for (int i = 0; i < TextLineCnt; i++)
                {
                    string MainTextStr = MainText.GetTextLineAt(i);
                    // Only the first main line may be lifted by one pitch when it needs splitting.
                    // Later lines and the recursive remainders are never lifted.
                    if (TextWrapType == PMIBOOLTYPE.PMITRUE || TextWrapType == PMIBOOLTYPE.YES)
                    {
                        bool ToMove = false;
                        if (i == 0)
                            ToMove = true;

                        DisplayWrappedText(pmiTextStyle, ref TextLocation, MainTextStr, TextHeight, wrappingwidth, ColorData, VerDir, horizDir, ToMove);
                    }
                    else
                    {
                        // The transformation matrix is read once per DrawText call and shared by
                        // all non-wrapped lines.
                        DisplayText(TextLocation, MainTextStr, ColorData, TransfomationMatrix, horizDir, VerticalDir);
                    }

                    if ((i + 1) < TextLineCnt)
                    {
                        Vector.FindEndPoint(TextLocation, -(linespacing + TextHeight), VerDir, TextLocation);
                        UpdatePMIBoundingBox(TextLocation[0], TextLocation[1], TextLocation[2]);
                    }

                }
            }

            // Each secondary line steps down before drawing. This leaves one pitch between the
            // last main line and the first secondary line, so with two main lines and one
            // secondary line all three are evenly spaced.
            IPMIMultiLineText SecondaryText = GetSecondaryText();
            if (SecondaryText != null)
            {
                int TextLineCnt = 0;
                SecondaryText.GetTextLinesCount(&TextLineCnt);

                for (int i = 0; i < TextLineCnt; i++)
                {
                    string MainTextStr = SecondaryText.GetTextLineAt(i);

                    // Each secondary step also grows the bounding box. Secondary lines always pass
                    // false for moving the location, so they are never lifted.
                    Vector.FindEndPoint(TextLocation, -(linespacing + TextHeight), VerDir, TextLocation);
                    UpdatePMIBoundingBox(TextLocation[0], TextLocation[1], TextLocation[2]);

                    if (TextWrapType == PMIBOOLTYPE.PMITRUE || TextWrapType == PMIBOOLTYPE.YES)
                    {
                        DisplayWrappedText(pmiTextStyle, ref TextLocation, MainTextStr, TextHeight, wrappingwidth, ColorData, VerDir, horizDir, false);
                    }
                    else
                    {
                        DisplayText(TextLocation, MainTextStr, ColorData, TransfomationMatrix, horizDir, VerticalDir);
                    }
                }
            }

        }

        /// <summary>
        /// Draws one line, splitting it by character count in proportion to wrappingwidth over the
        /// measured line width, and recurses on the remainder one pitch lower. The split is made at
        /// the character count, not at word boundaries. TextLocation is passed by ref and also
        /// updated in place, so the caller sees the final position.
        /// </summary>
        private void DisplayWrappedText(IPMITextStyle TextStyle, ref double[] TextLocation, String MainTextStr, double textsize, double wrappingwidth, float[] ColorData, double[] YAxis, double[] TextDir, bool MoveTextLocation)
        {
            double[] TransfomationMatrix = GetGlTransformationMatrix();
            String Fontname = TextStyle.GetFont();

            double linespacing = TextStyle.GetLineSpacing();
            if (linespacing == 0)
                linespacing = 1.5 * 0.001;

            double OriginalTextLineWidth = 0;

            // The width is measured with the note's font handle when one is set, or with the
            // generic GL string measure otherwise.
            if (m_cDispFontHandle != null)
                OriginalTextLineWidth = (m_cDispFontHandle as DRARINIXFontHandler).GlStringLength(MainTextStr);
            else
                OriginalTextLineWidth = GlUtility.GlStringLength(MainTextStr);

            // For example, wrapping width 0.02 and line width 0.05 give a ratio of 0.4; a
            // 25-character line then gives len 10. If the measured width is 0, the ratio is
            // infinite (or NaN when the wrapping width is also 0), so the split test below fails
            // and the whole line is drawn.
            double ratio = wrappingwidth / OriginalTextLineWidth;

            int len = (int)(ratio * MainTextStr.Length);
            // A split needs the ratio below 1 and a cut strictly inside the string. A ratio so
            // small that len rounds down to 0 draws the whole line unsplit, which also ends the
            // recursion.
            bool SplitText = ratio < 1 && len > 0 && len < MainTextStr.Length;

            String Firstpartoftext;
            if (SplitText)
            {
                Firstpartoftext = MainTextStr.Substring(0, len);
                // The first piece is lifted one pitch only when the caller asks for it. The step
                // down after drawing then brings the remainder back to the original line position.
                if (MoveTextLocation)
                    Vector.FindEndPoint(TextLocation, (linespacing + textsize), YAxis, TextLocation);
            }
            else
            {
                Firstpartoftext = MainTextStr;
            }




            // The font-handle path takes the text through SetDisplayText and does not receive
            // ColorData; only the generic path is passed the colour array.
            if (m_cDispFontHandle != null)
            {
                m_cDispFontHandle.SetDisplayText(Firstpartoftext);
                GlUtility.Draw3DAnnotationNotes(TextLocation, TransfomationMatrix, TextDir, m_cDispFontHandle);
            }
            else
            {
                GlUtility.Draw3DAnnotationNotes(TextLocation, ColorData, Firstpartoftext, TransfomationMatrix, TextDir);
            }

            // Each recursion works on a strictly shorter remainder. With the 25-character example,
            // the first 10 characters are drawn here and the remaining 15 are measured and split
            // again one pitch lower.
            if (SplitText)
            {
                String SecondPartoftext;

                SecondPartoftext = MainTextStr.Substring(len);

                Vector.FindEndPoint(TextLocation, -(linespacing + textsize), YAxis, TextLocation);

                DisplayWrappedText(TextStyle, ref TextLocation, SecondPartoftext, textsize, wrappingwidth, ColorData, YAxis, TextDir, false);

            }
        }

        /// <summary>
        /// Collects every main and secondary line, stores their count in numberofTexts and returns
        /// the widest measured line. The result is 0 when there are no lines.
        /// </summary>
        private unsafe double GetMaximumstringlength(String Fontname, double textsize)
        {
            IPMIMultiLineText MainText = GetText();
            double Maxlength = 0;
            var MultilineText = new List<string>();

            if (MainText != null)
            {


                int TextLineCnt = 0;
                MainText.GetTextLinesCount(&TextLineCnt);

                for (int i = 0; i < TextLineCnt; i++)
                {
                    string MainTextStr = MainText.GetTextLineAt(i);
                    MultilineText.Add(MainTextStr);
                }

            }

            IPMIMultiLineText SecondaryText = GetSecondaryText();
            if (SecondaryText != null)
            {
                int STextLineCnt = 0;
                SecondaryText.GetTextLinesCount(&STextLineCnt);

                for (int i = 0; i < STextLineCnt; i++)
                {
                    string STextStr = SecondaryText.GetTextLineAt(i);
                    MultilineText.Add(STextStr);
                }
            }


            // This field is the line count that DisplayPMIFrame uses for NoteHeight, so it is
            // refreshed on every call, even for an empty note.
            numberofTexts = MultilineText.Count;
            if (String.IsNullOrEmpty(Fontname))
            {
                Fontname = "Courier New";
            }

            foreach (var text in MultilineText)
            {
                double TextLength = 0;


                // With a font handle, each special symbol adds one textsize to the measured width.
                // For example, width 0.03 with 2 symbols and textsize 0.005 gives 0.04. The
                // generic measure adds nothing for symbols.
                if (m_cDispFontHandle != null)
                {
                    TextLength = (m_cDispFontHandle as DRARINIXFontHandler).GlStringLength(text);
                    int specialsymbolcnt = (m_cDispFontHandle as DRARINIXFontHandler).GetSymbolCount(text);
                    if (specialsymbolcnt > 0)
                        TextLength += (specialsymbolcnt * textsize);
                }
                else
                {
                    TextLength = GlUtility.GlStringLength(text);
                }

                // The running maximum starts at 0, so only positive widths can raise it.
                Maxlength = (Maxlength > TextLength) ? Maxlength : TextLength;
            }


            return Maxlength;
        }
    }
}
