/*
 * Lays out and draws the pentagon-shaped frame of a PMI note, works out where its leader line
 * attaches, and draws the note's leaders and sub-leaders. DrawPentagonFrame builds a square of
 * side FinalLength in the note plane from the anchor point and cuts a five-sided outline from it.
 * It places the text inside when the anchor element is not the text, and writes the chosen
 * stub-line start point or candidate points into shared members: m_bStublineStartPnt,
 * FrameAnchorPointsList, HorizontalDir and VerticalDir. The attach rule it reads comes from the
 * LeaderPlacement field, which GetLeaderPlacementDetails assigns. DrawPMINoteLeaders walks each
 * leader, and DrawPMILeader recurses through sub-leaders via DrawSubLeaders.
 */
using DRARINIX.MathUtil;
using DRARINIX.OpenGL;
using System;
using UnifiedInterop;


namespace DRARINIX.MelveTor.PMI
{
    public partial class PMINote : PMIEntityItemNode,UnifiedInterop.IPMINote
    {
        /// <summary>
        /// this method is to Draw Frame Around the PMI Note Entity.
        /// </summary>
        void DrawPentagonFrame(double[] Location_in, double MaximumStringlength, double textsize,
                                        double[] TextGaps, float[] ColorData, IPMIFrameStyle FrameStyle, PMIANCHORTYPE AnchorType = default(PMIANCHORTYPE))
        {

            // ptA refers to the same array as Location_in. Each case below that assigns ptA to a
            // point variable makes that variable the caller's array, and the other points are
            // derived from it.
            double[] ptA = Location_in;
            // An explicit AnchorType argument wins; only the default value is replaced by the
            // note's own anchor type. That type can itself be the default, and it then falls into
            // the TOP_LEFT case.
            var AnchorPositionData = GetAnchorPosition();
            var AnchorElement = AnchorPositionData.enumAnchorElement;
            if (AnchorType == default(PMIANCHORTYPE))
            {
                AnchorType = (PMIANCHORTYPE)AnchorPositionData.enumAnchorType;
            }
            // Both plane axes are normalized before they serve as the frame's in-plane directions.
            var PMIPlaneData = this.GetPMIPlane();
            double[] HorizontalDirection = PMIPlaneData.xAxis;
            Vector.Normalize(ref HorizontalDirection);
            double[] VerticalDirection = PMIPlaneData.yAxis;
            Vector.Normalize(ref VerticalDirection);


            // The frame is built on a square of side FinalLength. TopPnt is the middle of the top
            // edge and RulerPnt the middle of the bottom edge. The two jog points lie on the left
            // and right sides at 0.6 of the height above the bottom edge.
            double[] BottomLeftPnt = new double[3];
            double[] BottomRightPnt = new double[3];
            double[] TopLeftPnt = new double[3];
            double[] TopRightPnt = new double[3];

            double[] TopLeftjogpnt = new double[3];
            double[] TopPnt = new double[3];
            double[] TopRightjogpnt = new double[3];
            double[] RulerPnt = new double[3];

            // TextGaps must hold at least two values: index 0 is the gap at each side of the text,
            // and index 1 the gap above and below it.
            double Horizontalgap = TextGaps[0];
            double Verticalgap = TextGaps[1];

            var TextStyleData = this.GetTextStyle();
            double lineSpacing = TextStyleData.GetLineSpacing();
            // A line spacing of zero or double.MinValue is replaced by 1.0e-3 before it enters the
            // height sum below.
            if (lineSpacing == 0 || lineSpacing == double.MinValue)
                lineSpacing = 1.0e-3;
            double horizontalContentLength = MaximumStringlength + (2 * Horizontalgap);
            // numberofTexts lines of height textsize, with one spacing between each pair and a gap
            // at top and bottom. For example, 2 lines of 0.005 with spacing 0.001 and a vertical
            // gap of 0.002 give 0.01 + 0.001 + 0.004 = 0.015.
            double verticalContentLength = (numberofTexts * textsize) + ((numberofTexts - 1) * (lineSpacing)) + (2 * Verticalgap);
            double FinalLength = 0.0;


            // The display type decides below whether text, outline or both are drawn.
            PMIFRAME_DISPLAYTYPE FrameDisplay = FrameStyle.GetDisplayType();
            PMIBOOLTYPE IncreaseFrameSize = FrameStyle.IsVariableFrameSize();

            // When the frame size is not variable, the side is fixed at 0.02 whatever the content
            // size.
            if (IncreaseFrameSize == PMIBOOLTYPE.PMIFALSE || IncreaseFrameSize == PMIBOOLTYPE.NO)
            {
                FinalLength = 2 * (1.0E-2);//in metres
            }
            else
            {
                // Otherwise the frame stays square and takes the larger content size. With a
                // horizontal size of 0.034 and a vertical size of 0.015, FinalLength becomes
                // 0.034.
                if (horizontalContentLength > verticalContentLength)
                {
                    FinalLength = horizontalContentLength;
                }
                else
                {
                    FinalLength = verticalContentLength;
                }
            }

            var TextAngle = GetOrientationAngle();

            // A non-zero orientation angle replaces the plane axes with directions computed for
            // this anchor, point and side length. The first output array becomes
            // HorizontalDirection and the second becomes VerticalDirection.
            if (TextAngle != 0.0)
            {
                double[] TextHorizontalDirection = new double[3];
                double[] TextVerticalDirection = new double[3];

                ComputeTextHorizantalAndVerticalDirection(AnchorType, Location_in, FinalLength, TextAngle, ref TextVerticalDirection, ref TextHorizontalDirection);
                HorizontalDirection = TextVerticalDirection;
                VerticalDirection = TextHorizontalDirection;
            }
            var IsFlat2screenData = IsFlatToScreen();
            // Flat-to-screen notes get directions parallel to the screen at the location, and
            // these override any rotation applied above.
            if (IsFlat2screenData == PMIBOOLTYPE.PMITRUE || IsFlat2screenData == PMIBOOLTYPE.YES)
            {
                PMIUtilities.GetParallelToScreenDirections(Location_in, ref HorizontalDirection, ref VerticalDirection);
            }
            // The directions are stored in HorizontalDir and VerticalDir before the
            // lettering-angle rotation further down, so these fields describe the frame rather
            // than the text.
            HorizontalDir = HorizontalDirection;
            VerticalDir = VerticalDirection;
            // Each anchor type names which frame point ptA is. That point is taken as given, and
            // the rest are stepped off from it with fractions of FinalLength; negative distances
            // move against an axis.
            switch (AnchorType)
            {
                case PMIANCHORTYPE.BOTTOM_LEFT:
                    {
                        BottomLeftPnt = ptA;
                        Vector.FindEndPoint(BottomLeftPnt, FinalLength, VerticalDirection, TopLeftPnt);
                        Vector.FindEndPoint(BottomLeftPnt, FinalLength, HorizontalDirection, BottomRightPnt);
                        Vector.FindEndPoint(TopLeftPnt, FinalLength, HorizontalDirection, TopRightPnt);

                        Vector.FindEndPoint(BottomLeftPnt, FinalLength * 0.6, VerticalDirection, TopLeftjogpnt);
                        Vector.FindEndPoint(BottomLeftPnt, FinalLength * 0.5, HorizontalDirection, RulerPnt);
                        Vector.FindEndPoint(TopLeftjogpnt, FinalLength, HorizontalDirection, TopRightjogpnt);
                        Vector.FindEndPoint(TopLeftPnt, FinalLength * 0.5, HorizontalDirection, TopPnt);
                        break;
                    }
                // ptA is the left jog point, so the bottom-left corner lies 0.6 of the side below
                // it, and the square is completed from that corner.
                case PMIANCHORTYPE.MIDDLE_LEFT:
                    {
                        TopLeftjogpnt = ptA;
                        Vector.FindEndPoint(TopLeftjogpnt, -(FinalLength * 0.6), VerticalDirection, BottomLeftPnt);
                        Vector.FindEndPoint(BottomLeftPnt, FinalLength, VerticalDirection, TopLeftPnt);
                        Vector.FindEndPoint(BottomLeftPnt, FinalLength, HorizontalDirection, BottomRightPnt);
                        Vector.FindEndPoint(TopLeftPnt, FinalLength, HorizontalDirection, TopRightPnt);

                        Vector.FindEndPoint(BottomLeftPnt, FinalLength * 0.5, HorizontalDirection, RulerPnt);
                        Vector.FindEndPoint(TopLeftjogpnt, FinalLength, HorizontalDirection, TopRightjogpnt);
                        Vector.FindEndPoint(TopLeftPnt, FinalLength * 0.5, HorizontalDirection, TopPnt);
                        break;
                    }
                // The default value shares the TOP_LEFT layout, in which ptA is the top-left
                // corner.
                case default(PMIANCHORTYPE):
                case PMIANCHORTYPE.TOP_LEFT:
                    {
                        TopLeftPnt = ptA;
                        Vector.FindEndPoint(TopLeftPnt, -FinalLength, VerticalDirection, BottomLeftPnt);
                        Vector.FindEndPoint(BottomLeftPnt, FinalLength, HorizontalDirection, BottomRightPnt);
                        Vector.FindEndPoint(TopLeftPnt, FinalLength, HorizontalDirection, TopRightPnt);

                        Vector.FindEndPoint(BottomLeftPnt, FinalLength * 0.6, VerticalDirection, TopLeftjogpnt);
                        Vector.FindEndPoint(BottomLeftPnt, FinalLength * 0.5, HorizontalDirection, RulerPnt);
                        Vector.FindEndPoint(TopLeftjogpnt, FinalLength, HorizontalDirection, TopRightjogpnt);
                        Vector.FindEndPoint(TopLeftPnt, FinalLength * 0.5, HorizontalDirection, TopPnt);
                        break;
                    }
                // From the top-right corner the square is built leftward and downward with
                // negative distances. The jog points and midpoints are then taken from the derived
                // bottom-left corner, as in the other cases.
                case PMIANCHORTYPE.TOP_RIGHT:
                    {
                        TopRightPnt = ptA;
                        Vector.FindEndPoint(TopRightPnt, -FinalLength, VerticalDirection, BottomRightPnt);
                        Vector.FindEndPoint(TopRightPnt, -FinalLength, HorizontalDirection, TopLeftPnt);
                        Vector.FindEndPoint(BottomRightPnt, -FinalLength, HorizontalDirection, BottomLeftPnt);

                        Vector.FindEndPoint(BottomLeftPnt, FinalLength * 0.6, VerticalDirection, TopLeftjogpnt);
                        Vector.FindEndPoint(BottomLeftPnt, FinalLength * 0.5, HorizontalDirection, RulerPnt);
                        Vector.FindEndPoint(TopLeftjogpnt, FinalLength, HorizontalDirection, TopRightjogpnt);
                        Vector.FindEndPoint(TopLeftPnt, FinalLength * 0.5, HorizontalDirection, TopPnt);
                        break;
                    }
                // ptA is the right jog point itself, so TopRightjogpnt needs no derivation. The
                // top-right corner lies 0.4 of the side above it, which together with the 0.6
                // below gives the full height.
                case PMIANCHORTYPE.MIDDLE_RIGHT:
                    {
                        TopRightjogpnt = ptA;
                        Vector.FindEndPoint(TopRightjogpnt, -(FinalLength * 0.6), VerticalDirection, BottomRightPnt);
                        Vector.FindEndPoint(TopRightjogpnt, FinalLength * 0.4, VerticalDirection, TopRightPnt);
                        Vector.FindEndPoint(TopRightPnt, -FinalLength, HorizontalDirection, TopLeftPnt);
                        Vector.FindEndPoint(BottomRightPnt, -FinalLength, HorizontalDirection, BottomLeftPnt);

                        Vector.FindEndPoint(BottomLeftPnt, FinalLength * 0.6, VerticalDirection, TopLeftjogpnt);
                        Vector.FindEndPoint(BottomLeftPnt, FinalLength * 0.5, HorizontalDirection, RulerPnt);

                        Vector.FindEndPoint(TopLeftPnt, FinalLength * 0.5, HorizontalDirection, TopPnt);
                        break;
                    }
                case PMIANCHORTYPE.BOTTOM_RIGHT:
                    {
                        BottomRightPnt = ptA;
                        Vector.FindEndPoint(BottomRightPnt, -FinalLength, HorizontalDirection, BottomLeftPnt);
                        Vector.FindEndPoint(BottomRightPnt, FinalLength, VerticalDirection, TopRightPnt);
                        Vector.FindEndPoint(BottomLeftPnt, FinalLength, VerticalDirection, TopLeftPnt);

                        Vector.FindEndPoint(BottomLeftPnt, FinalLength * 0.6, VerticalDirection, TopLeftjogpnt);
                        Vector.FindEndPoint(BottomLeftPnt, FinalLength * 0.5, HorizontalDirection, RulerPnt);
                        Vector.FindEndPoint(TopLeftjogpnt, FinalLength, HorizontalDirection, TopRightjogpnt);
                        Vector.FindEndPoint(TopLeftPnt, FinalLength * 0.5, HorizontalDirection, TopPnt);
                        break;
                    }
                // ptA is the apex at the middle of the top edge. RulerPnt still comes from the
                // bottom-left corner at half the side.
                case PMIANCHORTYPE.TOP_CENTER:
                    {
                        TopPnt = ptA;
                        Vector.FindEndPoint(TopPnt, -(FinalLength * 0.5), HorizontalDirection, TopLeftPnt);
                        Vector.FindEndPoint(TopPnt, FinalLength * 0.5, HorizontalDirection, TopRightPnt);
                        Vector.FindEndPoint(TopLeftPnt, -FinalLength, VerticalDirection, BottomLeftPnt);
                        Vector.FindEndPoint(BottomLeftPnt, FinalLength, HorizontalDirection, BottomRightPnt);

                        Vector.FindEndPoint(BottomLeftPnt, FinalLength * 0.6, VerticalDirection, TopLeftjogpnt);
                        Vector.FindEndPoint(BottomLeftPnt, FinalLength * 0.5, HorizontalDirection, RulerPnt);
                        Vector.FindEndPoint(TopLeftjogpnt, FinalLength, HorizontalDirection, TopRightjogpnt);
                        break;
                    }
                case PMIANCHORTYPE.MIDDLE_CENTER:
                    {
                        // ptA sits midway along the line joining the two jog points, 0.6 of the
                        // side above RulerPnt. RulerPnt is therefore found first, and the
                        // bottom-left corner lies half a side to its left.
                        Vector.FindEndPoint(ptA, -(FinalLength * 0.6), VerticalDirection, RulerPnt);
                        Vector.FindEndPoint(RulerPnt, -(FinalLength * 0.5), HorizontalDirection, BottomLeftPnt);
                        Vector.FindEndPoint(BottomLeftPnt, FinalLength, VerticalDirection, TopLeftPnt);
                        Vector.FindEndPoint(BottomLeftPnt, FinalLength, HorizontalDirection, BottomRightPnt);
                        Vector.FindEndPoint(TopLeftPnt, FinalLength, HorizontalDirection, TopRightPnt);

                        Vector.FindEndPoint(BottomLeftPnt, FinalLength * 0.6, VerticalDirection, TopLeftjogpnt);
                        Vector.FindEndPoint(TopLeftjogpnt, FinalLength, HorizontalDirection, TopRightjogpnt);
                        Vector.FindEndPoint(TopLeftPnt, FinalLength * 0.5, HorizontalDirection, TopPnt);
                        break;
                    }
                case PMIANCHORTYPE.BOTTOM_CENTER:
                    {
                        // ptA is the middle of the bottom edge, and the square is built outward
                        // from it.
                        RulerPnt = ptA;
                        Vector.FindEndPoint(RulerPnt, -(FinalLength * 0.5), HorizontalDirection, BottomLeftPnt);
                        Vector.FindEndPoint(BottomLeftPnt, FinalLength, VerticalDirection, TopLeftPnt);
                        Vector.FindEndPoint(BottomLeftPnt, FinalLength, HorizontalDirection, BottomRightPnt);
                        Vector.FindEndPoint(TopLeftPnt, FinalLength, HorizontalDirection, TopRightPnt);

                        Vector.FindEndPoint(BottomLeftPnt, FinalLength * 0.6, VerticalDirection, TopLeftjogpnt);
                        Vector.FindEndPoint(TopLeftjogpnt, FinalLength, HorizontalDirection, TopRightjogpnt);
                        Vector.FindEndPoint(TopLeftPnt, FinalLength * 0.5, HorizontalDirection, TopPnt);
                        break;
                    }
            }
            double[] Pnt1 = new double[3];
            double[] Pnt2 = new double[3];
            // Pnt1 and Pnt2 are the pentagon's two bottom vertices, at 0.2 and 0.8 of the side
            // along the bottom edge. With FinalLength 0.02 they lie 0.004 and 0.016 from the
            // bottom-left corner, leaving a bottom edge of 0.012 centred on RulerPnt.
            Vector.FindEndPoint(BottomLeftPnt, FinalLength * 0.2, HorizontalDirection, Pnt1);
            Vector.FindEndPoint(Pnt1, FinalLength * 0.6, HorizontalDirection, Pnt2);
            double[] Pnt3 = new double[3];
            double[] Dir = new double[3];


            // To calculate Pnt3
            double distance = Vector.Distance(TopLeftjogpnt, TopPnt);
            // Pnt3 is the midpoint of the upper-left edge, reached by going half the edge length
            // from the left jog point toward the apex.
            Vector.FindUnitVector(TopLeftjogpnt, TopPnt, Dir);
            Vector.FindEndPoint(TopLeftjogpnt, distance * 0.5, Dir, Pnt3);

            double[] P5 = new double[3];
            double[] Dir2 = new double[3];
            double distance2 = Vector.Distance(TopRightjogpnt, TopPnt);
            // P5 is the midpoint of the upper-right edge, measured from the right jog point toward
            // the apex.
            Vector.FindUnitVector(TopRightjogpnt, TopPnt, Dir2);
            Vector.FindEndPoint(TopRightjogpnt, distance2 * 0.5, Dir2, P5);

            double[] P6 = new double[3];
            double[] Dir3 = new double[3];
            double distance3 = Vector.Distance(TopRightjogpnt, Pnt2);
            // P6 is the midpoint of the lower-right edge, measured from the right jog point toward
            // Pnt2.
            Vector.FindUnitVector(TopRightjogpnt, Pnt2, Dir3);
            Vector.FindEndPoint(TopRightjogpnt, distance3 * 0.5, Dir3, P6);

            double[] P7 = new double[3];
            double[] Dir4 = new double[3];
            double distance4 = Vector.Distance(TopLeftjogpnt, Pnt1);
            // P7 is the midpoint of the lower-left edge, measured from the left jog point toward
            // Pnt1.
            Vector.FindUnitVector(TopLeftjogpnt, Pnt1, Dir4);
            Vector.FindEndPoint(TopLeftjogpnt, distance4 * 0.5, Dir4, P7);

            //Assign Leader Start Point at appropriate Frame Anchor point ones.
            PMIBOOLTYPE StandardBehaviourStatus = LeaderPlacement.StandardBehaviourStatus;
            PMILEADER_ATTACHPOSITION PMILeaderPoint2Jpoint = LeaderPlacement.enumAttachPosition;
            // A specified anchor uses FrameAnchorPointNumber. Numbers 1 to 8 run around the
            // outline as: left jog point, upper-left midpoint, apex, upper-right midpoint, right
            // jog point, lower-right midpoint, bottom middle and lower-left midpoint. Any other
            // number apart from 0 falls back to point 1.
            if (PMILeaderPoint2Jpoint == PMILEADER_ATTACHPOSITION.SPECIFIED_ANCHOR_POINT)
            {
                switch (LeaderPlacement.FrameAnchorPointNumber)
                {
                    case 1:
                        m_bStublineStartPnt = TopLeftjogpnt;
                        break;
                    case 2:
                        // Under standard behaviour, point 2 maps to the right jog point instead of
                        // the upper-left midpoint, so only the two jog points can be reached.
                        if (StandardBehaviourStatus == PMIBOOLTYPE.PMITRUE ||
                            StandardBehaviourStatus == PMIBOOLTYPE.YES)
                            m_bStublineStartPnt = TopRightjogpnt;
                        else
                            m_bStublineStartPnt = Pnt3;
                        break;
                    case 3:
                        m_bStublineStartPnt = TopPnt;
                        break;
                    case 4:
                        m_bStublineStartPnt = P5;
                        break;
                    case 5:
                        m_bStublineStartPnt = TopRightjogpnt;
                        break;
                    case 6:
                        m_bStublineStartPnt = P6;
                        break;
                    case 7:
                        m_bStublineStartPnt = RulerPnt;
                        break;
                    case 8:
                        m_bStublineStartPnt = P7;
                        break;
                    // Number 0 sets no start point. It appends candidates to FrameAnchorPointsList
                    // instead: just the two jog points under standard behaviour, or all eight
                    // points in numbering order otherwise.
                    case 0:
                        if (StandardBehaviourStatus == PMIBOOLTYPE.PMITRUE ||
                            StandardBehaviourStatus == PMIBOOLTYPE.YES)
                        {
                            FrameAnchorPointsList.Add(TopLeftjogpnt);
                            FrameAnchorPointsList.Add(TopRightjogpnt);
                        }
                        else
                        {
                            FrameAnchorPointsList.Add(TopLeftjogpnt);
                            FrameAnchorPointsList.Add(Pnt3);
                            FrameAnchorPointsList.Add(TopPnt);
                            FrameAnchorPointsList.Add(P5);
                            FrameAnchorPointsList.Add(TopRightjogpnt);
                            FrameAnchorPointsList.Add(P6);
                            FrameAnchorPointsList.Add(RulerPnt);
                            FrameAnchorPointsList.Add(P7);
                        }
                        break;
                    default:
                        m_bStublineStartPnt = TopLeftjogpnt;
                        break;
                }
            }
            else
            {
                // A named attach position picks its point and writes the matching number back into
                // FrameAnchorPointNumber. These numbers agree with the specified-anchor mapping
                // above, except for point 2 under standard behaviour.
                switch (PMILeaderPoint2Jpoint)
                {
                    case PMILEADER_ATTACHPOSITION.MIDDLE_LEFT:
                        m_bStublineStartPnt = TopLeftjogpnt;
                        LeaderPlacement.FrameAnchorPointNumber = 1;
                        break;
                    case PMILEADER_ATTACHPOSITION.TOP_LEFT:
                        m_bStublineStartPnt = Pnt3;
                        LeaderPlacement.FrameAnchorPointNumber = 2;
                        break;
                    case PMILEADER_ATTACHPOSITION.TOP_CENTER:
                        m_bStublineStartPnt = TopPnt;
                        LeaderPlacement.FrameAnchorPointNumber = 3;
                        break;
                    case PMILEADER_ATTACHPOSITION.TOP_RIGHT:
                        m_bStublineStartPnt = P5;
                        LeaderPlacement.FrameAnchorPointNumber = 4;
                        break;
                    case PMILEADER_ATTACHPOSITION.MIDDLE_RIGHT:
                        m_bStublineStartPnt = TopRightjogpnt;
                        LeaderPlacement.FrameAnchorPointNumber = 5;
                        break;
                    case PMILEADER_ATTACHPOSITION.BOTTOM_RIGHT:
                        m_bStublineStartPnt = P6;
                        LeaderPlacement.FrameAnchorPointNumber = 6;
                        break;
                    case PMILEADER_ATTACHPOSITION.BOTTOM_CENTER:
                        m_bStublineStartPnt = RulerPnt;
                        LeaderPlacement.FrameAnchorPointNumber = 7;
                        break;
                    case PMILEADER_ATTACHPOSITION.BOTTOM_LEFT:
                        m_bStublineStartPnt = P7;
                        LeaderPlacement.FrameAnchorPointNumber = 8;
                        break;
                    // The closest-side positions set no start point and append one side's
                    // candidates instead: bottom gives P7, RulerPnt and P6; middle gives the two
                    // jog points; top gives Pnt3, TopPnt and P5. Nothing in this method clears
                    // FrameAnchorPointsList before appending.
                    case PMILEADER_ATTACHPOSITION.BOTTOM_CLOSEST_SIDE:
                        FrameAnchorPointsList.Add(P7);
                        FrameAnchorPointsList.Add(RulerPnt);
                        FrameAnchorPointsList.Add(P6);
                        break;
                    case PMILEADER_ATTACHPOSITION.MIDDLE_CLOSEST_SIDE:
                        FrameAnchorPointsList.Add(TopLeftjogpnt);
                        FrameAnchorPointsList.Add(TopRightjogpnt);
                        break;
                    case PMILEADER_ATTACHPOSITION.TOP_CLOSEST_SIDE:
                        FrameAnchorPointsList.Add(Pnt3);
                        FrameAnchorPointsList.Add(TopPnt);
                        FrameAnchorPointsList.Add(P5);
                        break;
                    // CLOSEST appends the same candidates as specified anchor number 0.
                    case PMILEADER_ATTACHPOSITION.CLOSEST:
                        if (StandardBehaviourStatus == PMIBOOLTYPE.PMITRUE ||
                            StandardBehaviourStatus == PMIBOOLTYPE.YES)
                        {
                            FrameAnchorPointsList.Add(TopLeftjogpnt);
                            FrameAnchorPointsList.Add(TopRightjogpnt);
                        }
                        else
                        {
                            FrameAnchorPointsList.Add(TopLeftjogpnt);
                            FrameAnchorPointsList.Add(Pnt3);
                            FrameAnchorPointsList.Add(TopPnt);
                            FrameAnchorPointsList.Add(P5);
                            FrameAnchorPointsList.Add(TopRightjogpnt);
                            FrameAnchorPointsList.Add(P6);
                            FrameAnchorPointsList.Add(RulerPnt);
                            FrameAnchorPointsList.Add(P7);
                        }
                        break;
                    // Unlisted positions fall back to the left jog point and number 1.
                    default:
                        m_bStublineStartPnt = TopLeftjogpnt;
                        LeaderPlacement.FrameAnchorPointNumber = 1;
                        break;
                }
            }

            // Text is placed here only when the anchor element is not the text and the display
            // type includes content.
            if (AnchorElement != PMIANCHORELEMENT.TEXT)
            {
                if (FrameDisplay == PMIFRAME_DISPLAYTYPE.FRAME_AND_CONTENT || FrameDisplay == PMIFRAME_DISPLAYTYPE.CONTENT_ONLY)
                {
                    var TextangleData = TextStyleData.GetLetteringAngle();
                    // The text rotation adds the style's lettering angle to the orientation angle.
                    // When the sum is non-zero, the directions are recomputed with the text length
                    // instead of FinalLength. This affects only the text, since HorizontalDir and
                    // VerticalDir were stored earlier.
                    double TotaltextAngle = TextangleData + TextAngle;
                    if (TotaltextAngle != 0.0)
                    {

                        double[] TextHorizontalDirection = new double[3];
                        double[] TextVerticalDirection = new double[3];

                        ComputeTextHorizantalAndVerticalDirection(AnchorType, Location_in, MaximumStringlength, TotaltextAngle,ref TextVerticalDirection, ref TextHorizontalDirection);
                        HorizontalDirection = TextVerticalDirection;
                        VerticalDirection = TextHorizontalDirection;
                    }
                    double[] TextPointt = new double[3];
                    // The text starts one horizontal gap inside the left jog point and half a text
                    // height below it. With a gap of 0.002 and a text size of 0.005, that is 0.002
                    // along and 0.0025 down.
                    Vector.FindEndPoint(TopLeftjogpnt, Horizontalgap, HorizontalDirection, TextPointt);
                    Vector.FindEndPoint(TextPointt, -(0.5 * textsize), VerticalDirection, TextPointt);

                    // Only the text's start point is added to the bounding box.
                    UpdatePMIBoundingBox(TextPointt[0], TextPointt[1], TextPointt[2]);

                    DrawText(TextPointt, HorizontalDirection, VerticalDirection);
                }
            }
            // The four square corners go into the bounding box. Every pentagon vertex lies on this
            // square's edges, so the box covers the whole outline.
            UpdatePMIBoundingBox(BottomLeftPnt[0], BottomLeftPnt[1], BottomLeftPnt[2]);
            UpdatePMIBoundingBox(BottomRightPnt[0], BottomRightPnt[1], BottomRightPnt[2]);
            UpdatePMIBoundingBox(TopRightPnt[0], TopRightPnt[1], TopRightPnt[2]);
            UpdatePMIBoundingBox(TopLeftPnt[0], TopLeftPnt[1], TopLeftPnt[2]);

            //To check whether the frame should be drawn
            if (FrameDisplay == PMIFRAME_DISPLAYTYPE.FRAME_ONLY ||
                FrameDisplay == PMIFRAME_DISPLAYTYPE.FRAME_AND_CONTENT)
            {
                // The outline is a closed loop of five vertices: left jog point, apex, right jog
                // point, then Pnt2 and Pnt1. GL_LINE_LOOP adds the closing edge back to the left
                // jog point. ColorData needs four entries, used as red, green, blue and alpha.
                gl.Begin(gl.LINE_LOOP);
                gl.Color4f(ColorData[0], ColorData[1], ColorData[2], ColorData[3]);
                gl.Vertex3dv(TopLeftjogpnt);
                gl.Vertex3dv(TopPnt);
                gl.Vertex3dv(TopRightjogpnt);
                gl.Vertex3dv(Pnt2);
                gl.Vertex3dv(Pnt1);
                gl.End();
            }
        }
        /// <summary>
        /// Reads the frame style's line thickness as a string with its value type, and converts the
        /// pair to a number through GetLineThicknessValue.
        /// </summary>
        double GetFrameThickness(IPMIFrameStyle FrameStyle)
        {
            string thickness = string.Empty;
            VALUE_TYPE cnt;
            FrameStyle.GetLineThickness(out thickness, out cnt);
            return GetLineThicknessValue(thickness, cnt);
        }
        /// <summary>
        /// Reads each leader's placement into the LeaderPlacement field. Each pass overwrites the
        /// previous one, so the field ends up holding the last leader's placement; with no leaders
        /// it is left as it was.
        /// </summary>
        void GetLeaderPlacementDetails()
        {
            int nLeaders = 0;
            unsafe
            {
                // The count comes back through a pointer to the local variable, which is why this
                // block is unsafe.
                GetLeadersCount(&nLeaders);
            }
            for (int iLeaderIndex = 0; iLeaderIndex < nLeaders; iLeaderIndex++)
            {
                var Leader = GetLeaderAt(iLeaderIndex);
                LeaderPlacement = Leader.GetPlacement();

            }
        }


        /// <summary>
        /// This method is to Draw the Leaders
        /// </summary>
        void DrawPMINoteLeaders()
        {
            int numberOfLeaders = 0;
            unsafe
            {
                GetLeadersCount(&numberOfLeaders);
            }

            // Draws every top-level leader in turn; sub-leaders are reached through
            // DrawPMILeader's recursion, not through this loop.
            for (int i = 0; i < numberOfLeaders; i++)
            {
                IPMILeader Leader = GetLeaderAt(i);
                // JogPointsList is emptied before each top-level leader but not between a leader
                // and its sub-leaders, so they share the list while they are drawn.
                if (JogPointsList.Count > 0)
                {
                    JogPointsList.Clear();
                }

                // Top-level leaders pass false for the sub-leader flag and 0 as the jog point
                // index.
                DrawPMILeader(Leader, false, 0);
            }
        }

        /// <summary>
        /// this method is to draw the PMI Note Leader
        /// </summary>
        void DrawPMILeader(IPMILeader Leader, bool bIssubLeader, int JogPntindex)
        {

            var ApplicationZoneSymbolType = Leader.GetApplicationZoneSymbolType();
            DRARINIXColor clrLeader = Leader.GetColor();
            // The leader colour is copied into a four-float RGBA array with alpha fixed at 1; this
            // array is what DrawLeaderLineSegments receives.
            float[] LeaderColorData = new float[4];
            LeaderColorData[0] = (float)clrLeader.Red;
            LeaderColorData[1] = (float)clrLeader.Green;
            LeaderColorData[2] = (float)clrLeader.Blue;
            LeaderColorData[3] = 1.0f;

            var TaperType = Leader.GetTaperSymbolType();
            var LineType = Leader.GetLineType();
            var LineType2 = Leader.GetType();

            string LeaderLineThickness = string.Empty;
            VALUE_TYPE LeaderThicknessCoordinate;
            Leader.GetLineThickness(out LeaderLineThickness, out LeaderThicknessCoordinate);
            // The thickness string and its value type are converted the same way as in
            // GetFrameThickness.
            double LeaderLineThicknessValue = GetLineThicknessValue(LeaderLineThickness, LeaderThicknessCoordinate);


            var LeaderPlacement = Leader.GetPlacement();

            // The leader's own segments are drawn before its sub-leaders, and its terminator
            // entity is read last, after all sub-leaders have recursed.
            DrawLeaderLineSegments(Leader, LeaderLineThicknessValue, LeaderColorData, bIssubLeader, JogPntindex);
            DrawSubLeaders(Leader);
            DrawPMITerminatorEntity(Leader);
        }


        /// <summary>
        /// Draws each sub-leader by calling DrawPMILeader again with the sub-leader flag set, so
        /// nested sub-leaders are walked depth first.
        /// </summary>
        void DrawSubLeaders(IPMILeader Leader)
        {
            int nCount = 0;
            unsafe
            {
                Leader.GetSubLeadersCount(&nCount);
            }
            for (int i = 0; i < nCount; i++)
            {
                int Arrayindex = 0;
                // GetSubLeaderAt also returns an array index through Arrayindex, and that index is
                // passed on as the sub-leader's jog point index.
                var SubLeader = Leader.GetSubLeaderAt(i, ref Arrayindex);
                DrawPMILeader(SubLeader, true, Arrayindex);
            }
        }

        /// <summary>
        /// Reads the terminator entity reference of the leader.
        /// </summary>
        void DrawPMITerminatorEntity(IPMILeader Leader)
        {
            // A null terminator entity is skipped; otherwise the parent id, reference id, instance
            // path count and instance path are read.
            IEntityReferencePath TerminatorEntity = Leader.GetTerminatorEntity();
            if (TerminatorEntity != null)
            {
                var ParentId = TerminatorEntity.GetParentId();
                var ReferenceId = TerminatorEntity.GetReferenceId();
                var InstancePathIdCount = TerminatorEntity.GetInstancePathIdsCount();
                unsafe
                {
                    uint* InstancePathIds;
                    // The instance path comes back as a pointer to unmanaged memory, which this
                    // method frees with Marshal.FreeHGlobal right after the call.
                    TerminatorEntity.GetInstancePath(out InstancePathIds);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)InstancePathIds);
                }
            }


        }

    }
}
