/*
 * Works out text directions for a rotated PMI note, and lays out and draws a circular frame around
 * the note's text in the note's plane. DrawCircularFrame sizes the circle from the text block or a
 * fixed value. It takes the frame directions from the plane axes, or from
 * ComputeTextHorizantalAndVerticalDirection when the orientation angle is nonzero. It then places
 * the circle center and a surrounding square by anchor type, draws the text, grows the bounding
 * box, chooses leader attach points and draws the circle, in that order. It reads and writes state
 * shared across the partial class: numberofTexts, HorizontalDir, VerticalDir, m_bStublineStartPnt,
 * FrameAnchorPointsList, LeaderPlacement and m_FrameType.
 */
using DRARINIX.DisplayUtility;
using DRARINIX.MathUtil;
using System;
using System.Collections;
using UnifiedInterop;

namespace DRARINIX.MelveTor.PMI
{
    public partial class PMINote : PMIEntityItemNode, IPMINote
    {
        /// <summary>
        /// Fills TextHorzDir and TextVertDir with unit vectors for text turned by Angle, using
        /// helper points around Location_in in the note plane. In each case the horizontal vector
        /// joins a point at Angle+π to the location, or the location to a point at Angle. The
        /// vertical vector joins a point at Angle+1.5π to the location, or the location to a point
        /// at Angle+π/2. Callers pass allocated length-3 arrays and read them afterward. An anchor
        /// type matched by no case leaves them as passed.
        /// </summary>
        private void ComputeTextHorizantalAndVerticalDirection(PMIANCHORTYPE AnchorType,
                                                                double[] Location_in,
                                                                double Framelength,
                                                                double Angle,
                                                                ref double[] TextHorzDir,
                                                                ref double[] TextVertDir)
        {
            double[] bottomPnt = new double[3];
            double[] leftPnt = new double[3];
            double[] rightPnt = new double[3];
            double[] topPnt = new double[3];

            // Angle is measured in this plane, fetched once and shared by every helper point
            // below.
            PMIPlane PlaneInfo = GetPMIPlane();

            switch (AnchorType)
            {
                // The location acts as the center. For example, Angle = π/6 gives a horizontal
                // toward π/6 and a vertical toward 2π/3.
                case PMIANCHORTYPE.BOTTOM_LEFT:

                    {
                        double[] center = Location_in;

                        bottomPnt = PMIUtilities.GetPointOnArc(center, Angle, Framelength, PlaneInfo);
                        leftPnt = PMIUtilities.GetPointOnArc(center, Angle + (Math.PI * 0.5), Framelength, PlaneInfo);

                        Vector.FindUnitVector(center, leftPnt, TextVertDir);
                        Vector.FindUnitVector(center, bottomPnt, TextHorzDir);
                        break;
                    }

                // The location is the right end. Pointing from the Angle+π point back to it gives
                // horizontal toward Angle, and pointing from the Angle+1.5π point back to it gives
                // vertical toward Angle+π/2.
                case PMIANCHORTYPE.BOTTOM_CENTER:


                    {
                        rightPnt = Location_in;
                        leftPnt = PMIUtilities.GetPointOnArc(rightPnt, (Angle + Math.PI), Framelength, PlaneInfo);
                        topPnt = PMIUtilities.GetPointOnArc(rightPnt, (Angle + (Math.PI * 1.5)), Framelength, PlaneInfo);

                        Vector.FindUnitVector(topPnt, rightPnt, TextVertDir);
                        Vector.FindUnitVector(leftPnt, rightPnt, TextHorzDir);
                        break;
                    }

                // An UNKNOWN that still reaches here, for example when the stored anchor type is
                // itself UNKNOWN, is handled as TOP_LEFT.
                case PMIANCHORTYPE.UNKNOWN:
                case PMIANCHORTYPE.TOP_LEFT:
                    {
                        leftPnt = Location_in;
                        rightPnt = PMIUtilities.GetPointOnArc(leftPnt, (Angle), Framelength, PlaneInfo);
                        bottomPnt = PMIUtilities.GetPointOnArc(leftPnt, Angle + (Math.PI * 1.5), Framelength, PlaneInfo);

                        Vector.FindUnitVector(bottomPnt, leftPnt, TextVertDir);
                        Vector.FindUnitVector(leftPnt, rightPnt, TextHorzDir);

                        break;
                    }

                // Horizontal comes from the Angle+π point toward the location, and vertical from
                // the location toward the Angle+π/2 point.
                case PMIANCHORTYPE.TOP_CENTER:
                    {
                        topPnt = Location_in;
                        rightPnt = PMIUtilities.GetPointOnArc(topPnt, (Angle + (0.5 * Math.PI)), Framelength, PlaneInfo);
                        leftPnt = PMIUtilities.GetPointOnArc(topPnt, Angle + (Math.PI), Framelength, PlaneInfo);

                        Vector.FindUnitVector(leftPnt, topPnt, TextHorzDir);
                        Vector.FindUnitVector(topPnt, rightPnt, TextVertDir);
                        break;
                    }
                case PMIANCHORTYPE.MIDDLE_RIGHT:
                case PMIANCHORTYPE.MIDDLE_OF_SPECIFIED_LINE_RIGHT:
                    {
                        double[] leftMiddlePnt = Location_in;
                        // Half the frame length only sets how far the helper point lies. The unit
                        // vector keeps just its direction.
                        double[] bottomMiddlePnt = PMIUtilities.GetPointOnArc(leftMiddlePnt, Angle, Framelength * 0.5, PlaneInfo);
                        double[] topMiddlePnt = PMIUtilities.GetPointOnArc(leftMiddlePnt, Angle + (0.5 * Math.PI), Framelength * 0.5, PlaneInfo);

                        Vector.FindUnitVector(leftMiddlePnt, bottomMiddlePnt, TextHorzDir);
                        Vector.FindUnitVector(leftMiddlePnt, topMiddlePnt, TextVertDir);
                        break;
                    }
                // The two helper distances differ (half and whole frame length), but each feeds a
                // unit vector, so only the angles Angle and Angle+1.5π count.
                case PMIANCHORTYPE.BOTTOM_RIGHT:
                    {
                        double[] bottomMiddlePnt = Location_in;
                        leftPnt = PMIUtilities.GetPointOnArc(bottomMiddlePnt, Angle, Framelength * 0.5, PlaneInfo);
                        topPnt = PMIUtilities.GetPointOnArc(bottomMiddlePnt, Angle + (1.5 * Math.PI), Framelength, PlaneInfo);

                        Vector.FindUnitVector(bottomMiddlePnt, leftPnt, TextHorzDir);
                        Vector.FindUnitVector(topPnt, bottomMiddlePnt, TextVertDir);

                        break;
                    }
                // Horizontal points toward Angle and vertical toward Angle+π/2, each from the
                // location.
                case PMIANCHORTYPE.TOP_RIGHT:
                    {
                        double[] topMiddlePnt = Location_in;
                        bottomPnt = PMIUtilities.GetPointOnArc(topMiddlePnt, Angle, Framelength * 0.5, PlaneInfo);
                        leftPnt = PMIUtilities.GetPointOnArc(topMiddlePnt, (Angle + (Math.PI * 0.5)), Framelength, PlaneInfo);

                        Vector.FindUnitVector(topMiddlePnt, bottomPnt, TextHorzDir);
                        Vector.FindUnitVector(topMiddlePnt, leftPnt, TextVertDir);
                        break;
                    }
                // All three left-middle variants share one layout. Horizontal points toward Angle
                // and vertical toward Angle+π/2.
                case PMIANCHORTYPE.MIDDLE_LEFT:
                case PMIANCHORTYPE.MIDDLE_OF_FIRST_LINE_LEFT:
                case PMIANCHORTYPE.MIDDLE_OF_SPECIFIED_LINE_LEFT:
                    {
                        double[] rightCornerPnt = Location_in;
                        double[] bottomMiddlePnt = PMIUtilities.GetPointOnArc(rightCornerPnt, Angle, Framelength, PlaneInfo);
                        double[] leftMiddlePnt = PMIUtilities.GetPointOnArc(rightCornerPnt, Angle + (Math.PI * 0.5), Framelength * 0.5, PlaneInfo);

                        Vector.FindUnitVector(rightCornerPnt, bottomMiddlePnt, TextHorzDir);
                        Vector.FindUnitVector(rightCornerPnt, leftMiddlePnt, TextVertDir);
                        break;
                    }
                case PMIANCHORTYPE.MIDDLE_OF_SPECIFIED_LINE_CENTER:
                case PMIANCHORTYPE.MIDDLE_CENTER:
                    {
                        double[] centerPnt = Location_in;
                        topPnt = PMIUtilities.GetPointOnArc(centerPnt, Angle + (Math.PI * 0.5), Framelength * 0.5, PlaneInfo);

                        // The Angle+π helper point is built inline. Pointing from it back to the
                        // center gives horizontal toward Angle.
                        Vector.FindUnitVector(PMIUtilities.GetPointOnArc(centerPnt, (Angle + Math.PI), Framelength, PlaneInfo), centerPnt, TextHorzDir);
                        Vector.FindUnitVector(centerPnt, topPnt, TextVertDir);
                        break;
                    }
            }
        }



        /// <summary>
        /// Sizes and draws one circular frame, optionally with its text, and records leader attach
        /// data. TextGaps needs at least two entries, the X gap then the Y gap. The default
        /// AnchorType of UNKNOWN means "use the note's own anchor type".
        /// </summary>
        private void DrawCircularFrame(double[] Location_in,
                                        double MaximumStringlength,
                                        double textsize,
                                        double[] TextGaps,
                                        float[] ColorData,
                                        IPMIFrameStyle FrameStyle,
                                        PMIANCHORTYPE AnchorType = PMIANCHORTYPE.UNKNOWN)
        {
            // center shares the caller's Location_in array. Local points assigned from it below
            // refer to that same array.
            double[] center = Location_in;
            double[] radiusPoint = new double[3];
            PMIAnchorPosition TextAnchorPosition = GetAnchorPosition();
            PMIANCHORELEMENT AnchorElement = TextAnchorPosition.enumAnchorElement;
            // Only an UNKNOWN argument is replaced. An explicit anchor type from the caller wins
            // over the stored one.
            if (AnchorType == PMIANCHORTYPE.UNKNOWN)
                AnchorType = TextAnchorPosition.enumAnchorType;

            // The axes are normalized so that each FindEndPoint step of framelength below covers
            // that distance in model units.
            PMIPlane frameplane = GetPMIPlane();
            double[] horizontalVector = frameplane.xAxis;
            Vector.Normalize(ref horizontalVector);
            double[] verticalVector = frameplane.yAxis;
            Vector.Normalize(ref verticalVector);
            IPMITextStyle TxtStyle = GetTextStyle();
            double LineSpacing = TxtStyle.GetLineSpacing();
            // Zero or double.MinValue spacing becomes 0.001. With double.MinValue, the
            // (numberofTexts − 1) × LineSpacing term below would otherwise run to a huge negative
            // value.
            if (LineSpacing == 0.0 || LineSpacing == double.MinValue)
                LineSpacing = 0.001;
            PMIFRAME_DISPLAYTYPE FrameDisplayType = FrameStyle.GetDisplayType();
            // A YES or PMITRUE result selects the constant 0.020 diameter below. Any other value
            // sizes the circle from the text box.
            PMIBOOLTYPE FixedFrameSize = FrameStyle.IsVariableFrameSize();
            double XGap = TextGaps[0];
            double YGap = TextGaps[1];
            // Example: text width 10 with XGap 1 gives a box width of 12.
            double TextboxWidth = MaximumStringlength + (2 * XGap);
            // Example: 3 lines of size 2, spacing 0.5 and YGap 1 give 6 + 1 + 2 = 9. With zero
            // lines this term turns negative, leaving the width to decide the size.
            double TextboxHeight = (numberofTexts * textsize) + ((numberofTexts - 1) * LineSpacing) + (2 * YGap);

            // framelength is the circle's diameter. Later steps use half of it as the radius.
            double framelength = 0.0;
            if (FixedFrameSize == PMIBOOLTYPE.YES || FixedFrameSize == PMIBOOLTYPE.PMITRUE)
                framelength = 0.020;
            else
                framelength = (TextboxWidth > TextboxHeight) ? TextboxWidth : TextboxHeight;

            // Example: a diameter of 12 and a text block of 6 + 1 = 7 leave a padding of 5, split
            // evenly above and below the text.
            double framevertpad = framelength - ((numberofTexts * textsize) + ((numberofTexts - 1) * LineSpacing));

            double[] TopRightPoint = new double[3];
            double[] BottomRightPoint = new double[3];
            double[] BottomLeftPoint = new double[3];
            double[] TopLeftPoint = new double[3];
            // A nonzero orientation turns the frame directions by that angle. Zero keeps the
            // normalized plane axes.
            double rotateGavAngle = GetOrientationAngle();
            if (rotateGavAngle != 0)
            {
                double[] TextHorzDir = new double[3];
                double[] TextVertDir = new double[3];
                // The frame diameter is passed as the helper distance, which affects only how far
                // the helper points lie, not the unit directions.
                ComputeTextHorizantalAndVerticalDirection(AnchorType, Location_in,
                                                            framelength,
                                                            rotateGavAngle,
                                                            ref TextHorzDir,
                                                            ref TextVertDir);
                horizontalVector = TextHorzDir;
                verticalVector = TextVertDir;
            }

            // This runs after the rotation, so it receives the rotated directions, if any, through
            // the ref arguments.
            if (IsFlatToScreen() == PMIBOOLTYPE.YES || IsFlatToScreen() == PMIBOOLTYPE.PMITRUE)
            {
                PMIUtilities.GetParallelToScreenDirections(Location_in, ref horizontalVector, ref verticalVector);
            }

            // These are stored before the lettering angle is applied below. They hold the frame
            // directions, not the text directions.
            this.HorizontalDir = horizontalVector;
            this.VerticalDir = verticalVector;

            // Each case steps from the location by half or whole diameters to reach radiusPoint
            // (the circle center) and the square's points. TopLeftPoint ends at the square's
            // top-left corner, and BottomRightPoint at the middle of its left side. The location
            // sits at the top-left corner for TOP_LEFT and UNKNOWN, bottom-left for BOTTOM_LEFT,
            // left middle for the left-middle variants, and center for the right-middle variants.
            // It sits at the bottom middle for TOP_RIGHT, top middle for BOTTOM_RIGHT,
            // bottom-right for TOP_CENTER, top-right for BOTTOM_CENTER, and right middle for the
            // center variants.
            switch (AnchorType)
            {
                // Steps are +½L along v, then +½L along h to the center, with TopLeftPoint a full
                // L along v.
                case PMIANCHORTYPE.BOTTOM_LEFT:
                    {
                        TopRightPoint = center;
                        Vector.FindEndPoint(TopRightPoint, (framelength * 0.5), verticalVector, BottomRightPoint);
                        Vector.FindEndPoint(BottomRightPoint, (framelength * 0.5), horizontalVector, radiusPoint);
                        Vector.FindEndPoint(TopRightPoint, (framelength), verticalVector, TopLeftPoint);
                        break;
                    }
                // The location is the left-side middle, so the center lies half a diameter along
                // h.
                case PMIANCHORTYPE.MIDDLE_LEFT:
                case PMIANCHORTYPE.MIDDLE_OF_FIRST_LINE_LEFT:
                case PMIANCHORTYPE.MIDDLE_OF_SPECIFIED_LINE_LEFT:
                    {
                        BottomRightPoint = center;
                        Vector.FindEndPoint(BottomRightPoint, -(framelength * 0.5), verticalVector, TopRightPoint);
                        Vector.FindEndPoint(BottomRightPoint, (framelength * 0.5), horizontalVector, radiusPoint);
                        Vector.FindEndPoint(TopRightPoint, (framelength), verticalVector, TopLeftPoint);
                        break;
                    }
                case PMIANCHORTYPE.UNKNOWN:
                // Steps are −½L along v, then +½L along h, so the center is half a diameter right
                // of and below the location.
                case PMIANCHORTYPE.TOP_LEFT:
                    {
                        TopLeftPoint = center;
                        Vector.FindEndPoint(TopLeftPoint, -(framelength * 0.5), verticalVector, BottomRightPoint);
                        Vector.FindEndPoint(BottomRightPoint, (framelength * 0.5), horizontalVector, radiusPoint);
                        Vector.FindEndPoint(TopLeftPoint, -(framelength), verticalVector, TopRightPoint);
                        break;
                    }
                case PMIANCHORTYPE.TOP_RIGHT:
                    {
                        // The center is half a diameter along v from the location. The corners are
                        // reached via TopRightPoint, half a diameter back along h.
                        Vector.FindEndPoint(center, framelength * 0.5, verticalVector, radiusPoint);
                        Vector.FindEndPoint(center, -(framelength * 0.5), horizontalVector, TopRightPoint);
                        Vector.FindEndPoint(TopRightPoint, framelength, verticalVector, TopLeftPoint);
                        Vector.FindEndPoint(TopRightPoint, (framelength * 0.5), verticalVector, BottomRightPoint);
                        break;
                    }
                case PMIANCHORTYPE.MIDDLE_RIGHT:
                case PMIANCHORTYPE.MIDDLE_OF_SPECIFIED_LINE_RIGHT:
                    {
                        // The location is itself the center. The other points are stepped off it.
                        radiusPoint = center;
                        Vector.FindEndPoint(radiusPoint, -(framelength * 0.5), horizontalVector, BottomRightPoint);
                        Vector.FindEndPoint(BottomRightPoint, (framelength * 0.5), verticalVector, TopLeftPoint);
                        Vector.FindEndPoint(BottomRightPoint, -(framelength * 0.5), verticalVector, TopRightPoint);
                        break;
                    }
                case PMIANCHORTYPE.BOTTOM_RIGHT:
                    {
                        // The center is half a diameter against v, and TopLeftPoint half a
                        // diameter against h.
                        Vector.FindEndPoint(center, -(framelength * 0.5), verticalVector, radiusPoint);
                        Vector.FindEndPoint(center, -(framelength * 0.5), horizontalVector, TopLeftPoint);
                        Vector.FindEndPoint(TopLeftPoint, -(framelength * 0.5), verticalVector, BottomRightPoint);
                        Vector.FindEndPoint(TopLeftPoint, -(framelength), verticalVector, TopRightPoint);
                        break;
                    }
                case PMIANCHORTYPE.TOP_CENTER:
                    {
                        // A full diameter back along h, then half along v and half forward along
                        // h, reaches the center.
                        Vector.FindEndPoint(center, -(framelength), horizontalVector, TopRightPoint);
                        Vector.FindEndPoint(TopRightPoint, (framelength * 0.5), verticalVector, BottomRightPoint);
                        Vector.FindEndPoint(BottomRightPoint, (framelength * 0.5), horizontalVector, radiusPoint);
                        Vector.FindEndPoint(TopRightPoint, (framelength), verticalVector, TopLeftPoint);
                        break;
                    }
                case PMIANCHORTYPE.MIDDLE_CENTER:
                case PMIANCHORTYPE.MIDDLE_OF_SPECIFIED_LINE_CENTER:
                    {
                        // BottomLeftPoint is set to the location here and is used later by the
                        // CIRCLE_SCORED line. The center is half a diameter back along h.
                        BottomLeftPoint = center;
                        Vector.FindEndPoint(BottomLeftPoint, -(framelength * 0.5), horizontalVector, radiusPoint);
                        Vector.FindEndPoint(radiusPoint, -(framelength * 0.5), horizontalVector, BottomRightPoint);
                        Vector.FindEndPoint(BottomRightPoint, (framelength * 0.5), verticalVector, TopLeftPoint);
                        Vector.FindEndPoint(BottomRightPoint, -(framelength * 0.5), verticalVector, TopRightPoint);
                        break;
                    }
                case PMIANCHORTYPE.BOTTOM_CENTER:
                    {
                        // A full diameter back along h gives TopLeftPoint. Half down along v and
                        // half forward along h reaches the center.
                        Vector.FindEndPoint(center, -(framelength), horizontalVector, TopLeftPoint);
                        Vector.FindEndPoint(TopLeftPoint, -(framelength * 0.5), verticalVector, BottomRightPoint);
                        Vector.FindEndPoint(BottomRightPoint, (framelength * 0.5), horizontalVector, radiusPoint);
                        Vector.FindEndPoint(TopLeftPoint, -(framelength), verticalVector, TopRightPoint);
                        break;
                    }
            }

            // Text is drawn only when the note is not anchored by its text element and the display
            // type includes content.
            if (AnchorElement != PMIANCHORELEMENT.TEXT)
            {
                if ((FrameDisplayType == PMIFRAME_DISPLAYTYPE.FRAME_AND_CONTENT) || (FrameDisplayType == PMIFRAME_DISPLAYTYPE.CONTENT_ONLY))
                {
                    double textrotateAngle = TxtStyle.GetLetteringAngle();
                    // The text turns by its lettering angle plus the frame orientation. Only a
                    // nonzero sum recomputes the directions, which then replace even the
                    // flat-to-screen ones.
                    textrotateAngle += rotateGavAngle;
                    if (textrotateAngle != 0)
                    {
                        double[] TextHorzDir = new double[3];
                        double[] TextVertDir = new double[3];
                        // MaximumStringlength serves as the helper distance here. It only sets how
                        // far the helper points lie, not the directions.
                        ComputeTextHorizantalAndVerticalDirection(AnchorType, Location_in,
                                                                    MaximumStringlength,
                                                                    textrotateAngle,
                                                                    ref TextHorzDir,
                                                                    ref TextVertDir);
                        horizontalVector = TextHorzDir;
                        verticalVector = TextVertDir;
                    }
                    double[] textLowerLeftPoint = new double[3];
                    // Example for TOP_LEFT: with XGap 1, padding 5 and text size 2, the point is 1
                    // along h and 2.5 + 2 = 4.5 against v from the top-left corner. That is the
                    // lower-left of the first line inside the centered block.
                    Vector.FindEndPoint(TopLeftPoint, XGap, horizontalVector, textLowerLeftPoint);
                    Vector.FindEndPoint(textLowerLeftPoint, -(framevertpad * 0.5 + textsize), verticalVector, textLowerLeftPoint);
                    // The text start point is added to the box before the text is drawn,
                    // independent of the frame points below.
                    UpdatePMIBoundingBox(textLowerLeftPoint[0], textLowerLeftPoint[1], textLowerLeftPoint[2]);
                    DrawText(textLowerLeftPoint, horizontalVector, verticalVector);
                }
            }

            // These points bound the layout square, not every point on the circle. TopLeftPoint
            // and TopRightPoint are its two corners beside BottomRightPoint; their mirrors through
            // the center are the two corners across the circle.
            UpdatePMIBoundingBox(radiusPoint[0], radiusPoint[1], radiusPoint[2]);
            UpdatePMIBoundingBox(TopRightPoint[0], TopRightPoint[1], TopRightPoint[2]);
            UpdatePMIBoundingBox(BottomRightPoint[0], BottomRightPoint[1], BottomRightPoint[2]);
            UpdatePMIBoundingBox(TopLeftPoint[0], TopLeftPoint[1], TopLeftPoint[2]);
            // Worked mirror 2c − p for TOP_LEFT with location (0,0), h = (1,0), v = (0,1), L = 12:
            // center (6,−6), TopRightPoint (0,−12), mirror (12,0).
            UpdatePMIBoundingBox(2 * radiusPoint[0] - TopRightPoint[0], 2 * radiusPoint[1] - TopRightPoint[1], 2 * radiusPoint[2] - TopRightPoint[2]);
            UpdatePMIBoundingBox(2 * radiusPoint[0] - TopLeftPoint[0], 2 * radiusPoint[1] - TopLeftPoint[1], 2 * radiusPoint[2] - TopLeftPoint[2]);

            // Eight points at eighth turns around the center, radius ½L. The angles are fixed in
            // the frame plane, so they do not follow the orientation or flat-to-screen directions.
            double[] leftPnt = PMIUtilities.GetPointOnArc(radiusPoint, Math.PI, (framelength * 0.5), frameplane);
            double[] topLeft = PMIUtilities.GetPointOnArc(radiusPoint, (0.75 * Math.PI), (framelength * 0.5), frameplane);
            double[] topPnt = PMIUtilities.GetPointOnArc(radiusPoint, (0.5 * Math.PI), (framelength * 0.5), frameplane);
            double[] topRight = PMIUtilities.GetPointOnArc(radiusPoint, (0.25 * Math.PI), (framelength * 0.5), frameplane);
            double[] rightPnt = PMIUtilities.GetPointOnArc(radiusPoint, 0, (framelength * 0.5), frameplane);
            double[] bottomRight = PMIUtilities.GetPointOnArc(radiusPoint, (1.75 * Math.PI), (framelength * 0.5), frameplane);
            double[] bottomPnt = PMIUtilities.GetPointOnArc(radiusPoint, (1.5 * Math.PI), (framelength * 0.5), frameplane);
            double[] bottomLeft = PMIUtilities.GetPointOnArc(radiusPoint, (1.25 * Math.PI), (framelength * 0.5), frameplane);

            PMIBOOLTYPE StandardBehaviourStatus = LeaderPlacement.StandardBehaviourStatus;
            PMILEADER_ATTACHPOSITION attachpos = LeaderPlacement.enumAttachPosition;
            // A specified anchor point is picked by number. Other attach positions are picked by
            // name and write their number back.
            if (attachpos == PMILEADER_ATTACHPOSITION.SPECIFIED_ANCHOR_POINT)
            {
                // Numbers 1 to 8 run left, top-left, top, top-right, right, bottom-right, bottom,
                // bottom-left. 0 collects candidates, and any other value falls back to left.
                switch (LeaderPlacement.FrameAnchorPointNumber)
                {
                    case 1:
                        {
                            m_bStublineStartPnt = leftPnt;
                            break;
                        }
                    case 2:
                        {
                            // In standard behaviour only left and right are offered (see case 0),
                            // so number 2 means the right point.
                            if (StandardBehaviourStatus == PMIBOOLTYPE.YES || StandardBehaviourStatus == PMIBOOLTYPE.PMITRUE)
                                m_bStublineStartPnt = rightPnt;
                            else
                                m_bStublineStartPnt = topLeft;
                            break;
                        }
                    case 3:
                        {
                            m_bStublineStartPnt = topPnt;
                            break;
                        }
                    case 4:
                        {
                            m_bStublineStartPnt = topRight;
                            break;
                        }
                    case 5:
                        {
                            m_bStublineStartPnt = rightPnt;
                            break;
                        }
                    case 6:
                        {
                            m_bStublineStartPnt = bottomRight;
                            break;
                        }
                    case 7:
                        {
                            m_bStublineStartPnt = bottomPnt;
                            break;
                        }
                    case 8:
                        {
                            m_bStublineStartPnt = bottomLeft;
                            break;
                        }
                    case 0:
                        {
                            // The points are appended, not replaced. The list is not cleared here,
                            // so repeated calls in one draw add to what is already in it.
                            if (StandardBehaviourStatus == PMIBOOLTYPE.YES || StandardBehaviourStatus == PMIBOOLTYPE.PMITRUE)
                            {
                                FrameAnchorPointsList.Add(leftPnt);
                                FrameAnchorPointsList.Add(rightPnt);
                            }
                            else
                            {
                                FrameAnchorPointsList.Add(leftPnt);
                                FrameAnchorPointsList.Add(topLeft);
                                FrameAnchorPointsList.Add(topPnt);
                                FrameAnchorPointsList.Add(topRight);
                                FrameAnchorPointsList.Add(rightPnt);
                                FrameAnchorPointsList.Add(bottomRight);
                                FrameAnchorPointsList.Add(bottomPnt);
                                FrameAnchorPointsList.Add(bottomLeft);
                            }
                            break;
                        }
                    // Out-of-range numbers use the left point, like 1.
                    default:
                        {
                            m_bStublineStartPnt = leftPnt;
                            break;
                        }
                }
            }
            else
            {
                // Each named position sets the stub start and stores its number 1 to 8 in
                // LeaderPlacement, the numbering the SPECIFIED_ANCHOR_POINT branch reads.
                switch (attachpos)
                {
                    case PMILEADER_ATTACHPOSITION.MIDDLE_LEFT:
                        {
                            m_bStublineStartPnt = leftPnt;
                            LeaderPlacement.FrameAnchorPointNumber = 1;
                            break;
                        }
                    case PMILEADER_ATTACHPOSITION.TOP_LEFT:
                        {
                            m_bStublineStartPnt = topLeft;
                            LeaderPlacement.FrameAnchorPointNumber = 2;
                            break;
                        }
                    case PMILEADER_ATTACHPOSITION.TOP_CENTER:
                        {
                            m_bStublineStartPnt = topPnt;
                            LeaderPlacement.FrameAnchorPointNumber = 3;
                            break;
                        }
                    case PMILEADER_ATTACHPOSITION.TOP_RIGHT:
                        {
                            m_bStublineStartPnt = topRight;
                            LeaderPlacement.FrameAnchorPointNumber = 4;
                            break;
                        }
                    case PMILEADER_ATTACHPOSITION.MIDDLE_RIGHT:
                        {
                            m_bStublineStartPnt = rightPnt;
                            LeaderPlacement.FrameAnchorPointNumber = 5;
                            break;
                        }
                    case PMILEADER_ATTACHPOSITION.BOTTOM_RIGHT:
                        {
                            m_bStublineStartPnt = bottomRight;
                            LeaderPlacement.FrameAnchorPointNumber = 6;
                            break;
                        }
                    case PMILEADER_ATTACHPOSITION.BOTTOM_CENTER:
                        {
                            m_bStublineStartPnt = bottomPnt;
                            LeaderPlacement.FrameAnchorPointNumber = 7;
                            break;
                        }
                    case PMILEADER_ATTACHPOSITION.BOTTOM_LEFT:
                        {
                            m_bStublineStartPnt = bottomLeft;
                            LeaderPlacement.FrameAnchorPointNumber = 8;
                            break;
                        }
                    // CLOSEST only adds candidates, like case 0. m_bStublineStartPnt keeps
                    // whatever value it held before this call.
                    case PMILEADER_ATTACHPOSITION.CLOSEST:
                        {
                            if (StandardBehaviourStatus == PMIBOOLTYPE.YES || StandardBehaviourStatus == PMIBOOLTYPE.PMITRUE)
                            {
                                FrameAnchorPointsList.Add(leftPnt);
                                FrameAnchorPointsList.Add(rightPnt);
                            }
                            else
                            {
                                FrameAnchorPointsList.Add(leftPnt);
                                FrameAnchorPointsList.Add(topLeft);
                                FrameAnchorPointsList.Add(topPnt);
                                FrameAnchorPointsList.Add(topRight);
                                FrameAnchorPointsList.Add(rightPnt);
                                FrameAnchorPointsList.Add(bottomRight);
                                FrameAnchorPointsList.Add(bottomPnt);
                                FrameAnchorPointsList.Add(bottomLeft);
                            }
                            break;
                        }


                    // The bottom-side choices offer bottom-left, bottom and bottom-right as
                    // candidates, without setting a stub start.
                    case PMILEADER_ATTACHPOSITION.BELOW_BOTTOM_LINE_CLOSEST_SIDE:
                    case PMILEADER_ATTACHPOSITION.BOTTOM_CLOSEST_SIDE:
                        {
                            FrameAnchorPointsList.Add(bottomLeft);
                            FrameAnchorPointsList.Add(bottomPnt);
                            FrameAnchorPointsList.Add(bottomRight);
                            break;
                        }
                    case PMILEADER_ATTACHPOSITION.TOP_CLOSEST_SIDE:
                        {
                            FrameAnchorPointsList.Add(topLeft);
                            FrameAnchorPointsList.Add(topPnt);
                            FrameAnchorPointsList.Add(topRight);
                            break;
                        }
                    case PMILEADER_ATTACHPOSITION.MIDDLE_CLOSEST_SIDE:
                        {
                            FrameAnchorPointsList.Add(leftPnt);
                            FrameAnchorPointsList.Add(rightPnt);
                            break;
                        }
                    // UNKNOWN and any unlisted position use the left point, recorded as number 1.
                    case PMILEADER_ATTACHPOSITION.UNKNOWN:
                    default:
                        {
                            m_bStublineStartPnt = leftPnt;
                            LeaderPlacement.FrameAnchorPointNumber = 1;
                            break;
                        }
                }
            }

            // The circle and its score line are drawn only when the display type includes the
            // frame. Bounding box and attach points above are set either way.
            if ((FrameDisplayType == PMIFRAME_DISPLAYTYPE.FRAME_AND_CONTENT) || (FrameDisplayType == PMIFRAME_DISPLAYTYPE.FRAME_ONLY))
            {
                if (m_FrameType == PMIFRAMETYPE.CIRCLE_SCORED)
                {
                    // For MIDDLE_CENTER, BottomLeftPoint already holds the location, which is one
                    // diameter along h from BottomRightPoint. Other anchors compute that point
                    // here.
                    if (AnchorType != PMIANCHORTYPE.MIDDLE_CENTER)
                        Vector.FindEndPoint(BottomRightPoint, framelength, horizontalVector, BottomLeftPoint);

                    // The line runs from the left-side middle across the center to the opposite
                    // side: the horizontal diameter.
                    GlUtility.DrawLine(BottomRightPoint, BottomLeftPoint);
                }

                int noOfpoints = 100;
                ArrayList arcPntList = new ArrayList();
                double initAngle = 0.0;
                double totArc;
                totArc = 2 * Math.PI;
                // Example: 2π/100 ≈ 0.0628 radians per step.
                double stepAngle = (totArc - initAngle) / ((double)noOfpoints);
                double testAngle = initAngle;
                // The angle is summed step by step, so rounding decides whether the last step
                // lands at or under 2π. The list holds 101 points, the last repeating the first,
                // or 100.
                while (testAngle <= (2 * Math.PI))
                {
                    double[] iniangPnt = PMIUtilities.GetPointOnArc(
                         radiusPoint,
                         testAngle,
                         (0.5 * framelength),
                         frameplane
                         );

                    arcPntList.Add(iniangPnt);
                    testAngle = testAngle + stepAngle;
                }
                // The circle is drawn around radiusPoint from the sampled points in the given
                // color.
                GlUtility.DrawPMISymbolCircularity(radiusPoint, ColorData, arcPntList);

            }
        }
    }
}
