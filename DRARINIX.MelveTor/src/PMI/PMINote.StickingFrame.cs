/*
 * Lays out a rectangular frame in the note's plane from the text size and gaps, and places it so
 * the given location falls on one of nine grid points chosen by the anchor type. It may draw the
 * note text, then draws a line, a circle, a small ellipse and two strokes in the given colour. It
 * finishes by setting the leader stub start point, or by appending candidate attach points to
 * FrameAnchorPointsList. It reads the numberofTexts and LeaderPlacement members, and writes
 * HorizontalDir, VerticalDir, m_bStublineStartPnt, the PMI bounding box and, for named attach
 * positions, LeaderPlacement.FrameAnchorPointNumber. The axes are settled first, then the frame
 * points, then the text, then the drawing colour and symbol, and last the leader attach points.
 */
using DRARINIX;
using DRARINIX.DisplayUtility;
using System;
using System.Collections;
using UnifiedInterop;
using DRARINIX.OpenGL;
using DRARINIX.MathUtil;

namespace DRARINIX.MelveTor.PMI
{
    public partial class PMINote : PMIEntityItemNode, IPMINote
    {
        /// <summary>
        /// TextGaps[0] is horizontal padding and TextGaps[1] vertical padding, and ColorData must
        /// hold four components. An AnchorType of 0 means the anchor type is taken from the note's
        /// anchor position.
        /// </summary>
        private void DrawStickingFrame(double[] Location_in, double MaximumStringlength, double textsize, double[] TextGaps, float[] ColorData, IPMIFrameStyle FrameStyle, PMIANCHORTYPE AnchorType = 0)
        {
            // This is the caller's array itself, not a copy. Anchor cases that assign it to a
            // named point make that point, and any stub start later set from it, share the
            // caller's array.
            double[] p3Location = Location_in;

            PMIAnchorPosition AnchorPosition = GetAnchorPosition();
            PMIANCHORELEMENT m_AnchorElement = AnchorPosition.enumAnchorElement;

            if (AnchorType == 0)
                AnchorType = AnchorPosition.enumAnchorType;

            PMIPlane PlaneData = GetPMIPlane();

            double[] xAxis = PlaneData.xAxis;
            Vector.Normalize(ref xAxis);
            double[] yAxis = PlaneData.yAxis;
            Vector.Normalize(ref yAxis);

            IPMITextStyle pTextStyle = GetTextStyle();
            double LineSpacing = pTextStyle.GetLineSpacing();
            // A spacing of 0, or the double.MinValue placeholder, is replaced by 1E-3, so
            // multi-line height still gets a small gap between lines.
            if (LineSpacing == 0 || LineSpacing == double.MinValue)
                LineSpacing = 1E-3;

            double hGap = TextGaps[0];
            double vGap = TextGaps[1];
            double FrameWidth = MaximumStringlength + 2 * hGap;
            // Example: MaximumStringlength 10, hGap 1, vGap 1, two lines of textsize 3 and spacing
            // 1 give width 10+2 = 12 and height 2*3 + 1*1 + 2 = 9.
            double FrameHeight = numberofTexts * textsize + (numberofTexts - 1) * LineSpacing + 2 * vGap;

            double FrameBlockSize = 0;
            PMIFRAME_DISPLAYTYPE FrameDisplayType = FrameStyle.GetDisplayType();
            PMIBOOLTYPE unVariableFrameStatus = FrameStyle.IsVariableFrameSize();

            // Both YES and PMITRUE count as true here. A variable frame gets a fixed block of 0.02
            // whatever the text measures.
            if (unVariableFrameStatus == PMIBOOLTYPE.PMITRUE ||
                unVariableFrameStatus == PMIBOOLTYPE.YES)
            {
                FrameBlockSize = 0.02;
            }
            else
            {
                // Otherwise the block is the larger of width and height, so 12 in the example
                // above.
                FrameBlockSize = FrameWidth > FrameHeight ? FrameWidth : FrameHeight;
            }

            // Frame extents h = 2.1*s and v = 1.12*s for block size s, giving 25.2 and 13.44 when
            // s = 12.
            double horzframeLength = 2.1 * FrameBlockSize;
            double verframeLength = 1.12 * FrameBlockSize;

            double[] p3Center = new double[3];
            double[] p3MidTopText = new double[3];
            double[] p3TopMiddle = new double[3];
            double[] p3BottomLeft = new double[3];
            double[] p3BottomMiddle = new double[3];
            double[] p3BottomRight = new double[3];

            double OrientationAngle = GetOrientationAngle();
            // A non-zero orientation replaces both axes with directions computed for the frame
            // length. The first output goes to xAxis and the second to yAxis.
            if (OrientationAngle != 0.0)
            {
                double[] HorzDir = new double[3];
                double[] VertDir = new double[3];
                ComputeTextHorizantalAndVerticalDirection(AnchorType, p3Location, horzframeLength, OrientationAngle,
                    ref VertDir, ref HorzDir);
                xAxis = VertDir;  //horizontal direction
                yAxis = HorzDir;  //Vertical direction
            }

            // This check comes after the orientation step, so screen-parallel directions override
            // any rotated axes.
            if (IsFlatToScreen() == PMIBOOLTYPE.YES ||
                IsFlatToScreen() == PMIBOOLTYPE.PMITRUE)
            {
                PMIUtilities.GetParallelToScreenDirections(p3Location, ref xAxis, ref yAxis);
            }

            // The stored directions are the frame axes. They are captured before the lettering
            // branch below may replace the local axes for the text.
            HorizontalDir = xAxis;
            VerticalDir = yAxis;

            // In (xAxis, yAxis) terms, every case builds the same six points: p3MidTopText (0,0),
            // p3Center (0,v/2), p3TopMiddle (0,v), p3BottomRight (h,0), p3BottomLeft (h,v/2),
            // p3BottomMiddle (h,v). Each case only chooses where the location sits. For example,
            // BOTTOM_LEFT puts it at (0,0), MIDDLE_CENTER at (h,v/2) and BOTTOM_CENTER at (h,v). A
            // value matching no case leaves all six points as the zero arrays created above.
            switch (AnchorType)
            {
                case PMIANCHORTYPE.BOTTOM_LEFT:
                    p3MidTopText = p3Location;
                    Vector.FindEndPoint(p3MidTopText, verframeLength * 0.5, yAxis, p3Center);
                    Vector.FindEndPoint(p3MidTopText, verframeLength, yAxis, p3TopMiddle);
                    Vector.FindEndPoint(p3MidTopText, horzframeLength, xAxis, p3BottomRight);
                    Vector.FindEndPoint(p3TopMiddle, horzframeLength, xAxis, p3BottomMiddle);
                    Vector.FindEndPoint(p3Center, horzframeLength, xAxis, p3BottomLeft);
                    break;
                case PMIANCHORTYPE.MIDDLE_LEFT:
                    p3Center = p3Location;
                    Vector.FindEndPoint(p3Center, -(verframeLength * 0.5), yAxis, p3MidTopText);
                    Vector.FindEndPoint(p3Center, horzframeLength, xAxis, p3BottomLeft);
                    Vector.FindEndPoint(p3MidTopText, verframeLength, yAxis, p3TopMiddle);
                    Vector.FindEndPoint(p3MidTopText, horzframeLength, xAxis, p3BottomRight);
                    Vector.FindEndPoint(p3TopMiddle, horzframeLength, xAxis, p3BottomMiddle);
                    break;
                // UNKNOWN shares TOP_LEFT, so the location becomes (0,v).
                case PMIANCHORTYPE.UNKNOWN:
                case PMIANCHORTYPE.TOP_LEFT:
                    p3TopMiddle = p3Location;
                    Vector.FindEndPoint(p3TopMiddle, -(verframeLength * 0.5), yAxis, p3Center);
                    Vector.FindEndPoint(p3Center, horzframeLength, xAxis, p3BottomLeft);
                    Vector.FindEndPoint(p3TopMiddle, -verframeLength, yAxis, p3MidTopText);
                    Vector.FindEndPoint(p3MidTopText, horzframeLength, xAxis, p3BottomRight);
                    Vector.FindEndPoint(p3TopMiddle, horzframeLength, xAxis, p3BottomMiddle);
                    break;
                // The three RIGHT cases put the location halfway along xAxis, at (h/2,0),
                // (h/2,v/2) and (h/2,v), rather than on a frame edge.
                case PMIANCHORTYPE.TOP_RIGHT:
                    Vector.FindEndPoint(p3Location, -(horzframeLength * 0.5), xAxis, p3MidTopText);
                    Vector.FindEndPoint(p3MidTopText, verframeLength * 0.5, yAxis, p3Center);
                    Vector.FindEndPoint(p3MidTopText, verframeLength, yAxis, p3TopMiddle);
                    Vector.FindEndPoint(p3MidTopText, horzframeLength, xAxis, p3BottomRight);
                    Vector.FindEndPoint(p3TopMiddle, horzframeLength, xAxis, p3BottomMiddle);
                    Vector.FindEndPoint(p3Center, horzframeLength, xAxis, p3BottomLeft);
                    break;
                case PMIANCHORTYPE.MIDDLE_RIGHT:
                    Vector.FindEndPoint(p3Location, -(horzframeLength * 0.5), xAxis, p3Center);
                    Vector.FindEndPoint(p3Center, verframeLength * 0.5, yAxis, p3TopMiddle);
                    Vector.FindEndPoint(p3Center, -(verframeLength * 0.5), yAxis, p3MidTopText);
                    Vector.FindEndPoint(p3MidTopText, horzframeLength, xAxis, p3BottomRight);
                    Vector.FindEndPoint(p3TopMiddle, horzframeLength, xAxis, p3BottomMiddle);
                    Vector.FindEndPoint(p3Center, horzframeLength, xAxis, p3BottomLeft);
                    break;
                case PMIANCHORTYPE.BOTTOM_RIGHT:
                    Vector.FindEndPoint(p3Location, -(horzframeLength * 0.5), xAxis, p3TopMiddle);
                    Vector.FindEndPoint(p3TopMiddle, -(verframeLength * 0.5), yAxis, p3Center);
                    Vector.FindEndPoint(p3TopMiddle, -verframeLength, yAxis, p3MidTopText);
                    Vector.FindEndPoint(p3MidTopText, horzframeLength, xAxis, p3BottomRight);
                    Vector.FindEndPoint(p3TopMiddle, horzframeLength, xAxis, p3BottomMiddle);
                    Vector.FindEndPoint(p3Center, horzframeLength, xAxis, p3BottomLeft);
                    break;
                // The three CENTER cases put the location at x = h, at (h,0), (h,v/2) and (h,v)
                // respectively.
                case PMIANCHORTYPE.TOP_CENTER:
                    p3BottomRight = p3Location;
                    Vector.FindEndPoint(p3BottomRight, -horzframeLength, xAxis, p3MidTopText);
                    Vector.FindEndPoint(p3MidTopText, verframeLength * 0.5, yAxis, p3Center);
                    Vector.FindEndPoint(p3MidTopText, verframeLength, yAxis, p3TopMiddle);
                    Vector.FindEndPoint(p3TopMiddle, horzframeLength, xAxis, p3BottomMiddle);
                    Vector.FindEndPoint(p3Center, horzframeLength, xAxis, p3BottomLeft);
                    break;
                case PMIANCHORTYPE.MIDDLE_CENTER:
                    p3BottomLeft = p3Location;
                    Vector.FindEndPoint(p3BottomLeft, -horzframeLength, xAxis, p3Center);
                    Vector.FindEndPoint(p3Center, verframeLength * 0.5, yAxis, p3TopMiddle);
                    Vector.FindEndPoint(p3Center, -(verframeLength * 0.5), yAxis, p3MidTopText);
                    Vector.FindEndPoint(p3MidTopText, horzframeLength, xAxis, p3BottomRight);
                    Vector.FindEndPoint(p3TopMiddle, horzframeLength, xAxis, p3BottomMiddle);
                    break;
                case PMIANCHORTYPE.BOTTOM_CENTER:
                    p3BottomMiddle = p3Location;
                    Vector.FindEndPoint(p3BottomMiddle, -horzframeLength, xAxis, p3TopMiddle);
                    Vector.FindEndPoint(p3TopMiddle, -(verframeLength * 0.5), yAxis, p3Center);
                    Vector.FindEndPoint(p3TopMiddle, -verframeLength, yAxis, p3MidTopText);
                    Vector.FindEndPoint(p3MidTopText, horzframeLength, xAxis, p3BottomRight);
                    Vector.FindEndPoint(p3Center, horzframeLength, xAxis, p3BottomLeft);
                    break;
            }

            // With block size s, p3NumberBase1 sits at (0, s/2), p3NumberBase2 at (1.1s, s/2) and
            // p3DatumPoint at (1.6s, s/2). Note that s/2 is a little below p3Center's v/2 = 0.56s.
            double[] p3NumberBase1 = new double[3];
            double[] p3NumberBase2 = new double[3];
            double[] p3DatumPoint = new double[3];

            //Next Start of Symbol Block
            Vector.FindEndPoint(p3MidTopText, FrameBlockSize * 0.5, yAxis, p3NumberBase1);
            Vector.FindEndPoint(p3NumberBase1, FrameBlockSize * 1.1, xAxis, p3NumberBase2);
            // A circle of radius s/2 around (1.6s, s/2) spans x from 1.1s to 2.1s, so it meets the
            // line's end at p3NumberBase2 and reaches x = h.
            Vector.FindEndPoint(p3NumberBase2, FrameBlockSize * 0.5, xAxis, p3DatumPoint);

            double TotalTextHeight;
            double[] LetteringPointsArray;

            // Text is drawn here only when the note is not anchored on its text and the display
            // type includes content.
            if (m_AnchorElement != PMIANCHORELEMENT.TEXT)
            {
                if (FrameDisplayType == PMIFRAME_DISPLAYTYPE.CONTENT_ONLY ||
                    FrameDisplayType == PMIFRAME_DISPLAYTYPE.FRAME_AND_CONTENT)
                {
                    double letteringAngle = pTextStyle.GetLetteringAngle();
                    double TotalLabellingAngle = letteringAngle + OrientationAngle;
                    // This rotation uses the string length rather than the frame length. The
                    // replaced axes persist, so the ellipse, stroke and arrow points below are
                    // built on the text axes whenever this branch runs.
                    if (TotalLabellingAngle != 0.0)
                    {
                        double[] HorzDir = new double[3];
                        double[] VertDir = new double[3];
                        ComputeTextHorizantalAndVerticalDirection(AnchorType, p3Location,
                            MaximumStringlength, TotalLabellingAngle, ref VertDir, ref HorzDir);
                        xAxis = VertDir;
                        yAxis = HorzDir;
                    }

                    LetteringPointsArray = new double[3];
                    // The text start is hGap past p3NumberBase2, then raised by half the text
                    // block height and lowered by one text size, which puts it at the top line's
                    // base. Example: two lines of size 3 with spacing 1 give a height of 7, so the
                    // start is at y = s/2 + 3.5 - 3.
                    Vector.FindEndPoint(p3NumberBase2, hGap, xAxis, LetteringPointsArray);

                    TotalTextHeight = numberofTexts * textsize + (numberofTexts - 1) * LineSpacing;

                    Vector.FindEndPoint(LetteringPointsArray, TotalTextHeight * 0.5, yAxis, LetteringPointsArray);
                    Vector.FindEndPoint(LetteringPointsArray, -textsize, yAxis, LetteringPointsArray);

                    UpdatePMIBoundingBox(LetteringPointsArray[0], LetteringPointsArray[1], LetteringPointsArray[2]);
     
                    DrawText(LetteringPointsArray, xAxis, yAxis);
                }
            }

            // Only points on the x = 0 edge, plus the text start when text is drawn, are added to
            // the bounding box.
            UpdatePMIBoundingBox(p3MidTopText[0], p3MidTopText[1], p3MidTopText[2]);
            UpdatePMIBoundingBox(p3Center[0], p3Center[1], p3Center[2]);
            UpdatePMIBoundingBox(p3TopMiddle[0], p3TopMiddle[1], p3TopMiddle[2]);

            // The colour is set after DrawText, so it applies to the line and symbol calls that
            // follow.
            gl.Color4f(ColorData[0], ColorData[1], ColorData[2], ColorData[3]);

            GlUtility.DrawLine(p3NumberBase1, p3NumberBase2);
            
            ArrayList p3CircularArray = new ArrayList();

            double startAngle = 0;
            // Steps of 2π/100 from 0 while the angle is at most 2π give about 101 points. Whether
            // the final 2π point is included depends on how the summed steps round.
            double angleDifference = (2 * Math.PI - startAngle) / 100;

            // Generate points on the circle.
            for (double arcAngle = startAngle; arcAngle <= 2 * Math.PI; arcAngle += angleDifference)
            {
                // Arc points are generated in PlaneData, not along the xAxis/yAxis chosen above.
                double[] p3PointOnCircle = PMIUtilities.GetPointOnArc(p3DatumPoint, arcAngle, FrameBlockSize * 0.5, PlaneData);
                p3CircularArray.Add(p3PointOnCircle);
            }

            GlUtility.DrawPMISymbolCircularity(p3DatumPoint, ColorData, p3CircularArray); // Orientation Outer Ellipse.

            //Draw Small Ellipse
            double shortAxis = 0.11 * FrameBlockSize;
            // Example: s = 12 gives a short axis of 1.32 and a long axis of 1.848.
            double longAxis = 1.4 * shortAxis;

            double[] p3EllipseCenter = new double[3];
            // The ellipse centre is at (longAxis, s/2 + shortAxis), that is (0.154s, 0.61s).
            Vector.FindEndPoint(p3NumberBase1, longAxis, xAxis, p3EllipseCenter);
            Vector.FindEndPoint(p3EllipseCenter, shortAxis, yAxis, p3EllipseCenter);

            
            ArrayList p3SmallEllipse = new ArrayList();
               
            for (double i = startAngle; i <= 2 * Math.PI; i += angleDifference)
            {
                // Get points on the small ellipse
                double[] p3EllipsePoints = PMIUtilities.GetPointOnEllipse(p3EllipseCenter, i, longAxis, shortAxis, PlaneData);
                p3SmallEllipse.Add(p3EllipsePoints);
            }

            GlUtility.DrawPMISymbolCircularity(p3EllipseCenter, ColorData, p3SmallEllipse); // Orientation Inner Ellipse.

            double[] p3Anchor1 = new double[3];
            double[] p3Anchor2 = new double[3];
            double[] p3Anchor3 = new double[3];

            Vector.FindEndPoint(p3EllipseCenter, longAxis, xAxis, p3Anchor1);
            // p3Anchor1 is the ellipse's far end along xAxis. The stroke rises to a point at angle
            // π/3 and radius 0.52s on PlaneData, then runs 0.27s along xAxis.
            p3Anchor2 = PMIUtilities.GetPointOnArc(p3Anchor1, Math.PI / 3, 0.52 * FrameBlockSize, PlaneData);
            Vector.FindEndPoint(p3Anchor2, 0.27 * FrameBlockSize, xAxis, p3Anchor3);

            // Lines inside Ellipse
            GlUtility.DrawLine(p3Anchor1, p3Anchor2);
            GlUtility.DrawLine(p3Anchor2, p3Anchor3);

            double[] p3TopRightArrow = new double[3];
            // p3TopRightArrow is (h, s/2), level with p3NumberBase1. p3MidTopArrow is (h/2, v),
            // and p3LeftTopArrow is (h/2, 0).
            Vector.FindEndPoint(p3NumberBase1, horzframeLength, xAxis, p3TopRightArrow);

            double[] p3MidTopArrow = new double[3];
            Vector.FindEndPoint(p3TopMiddle, horzframeLength * 0.5, xAxis, p3MidTopArrow);

            double[] p3LeftTopArrow = new double[3];
            Vector.FindEndPoint(p3MidTopText, horzframeLength * 0.5, xAxis, p3LeftTopArrow);

            PMIBOOLTYPE attachStoodState = LeaderPlacement.StandardBehaviourStatus;

            // Attach points are numbered 1 (0,s/2), 2 (h,s/2), 3 (0,v), 4 (h/2,v), 5 (h,v), 6
            // (0,0), 7 (h/2,0) and 8 (h,0). That makes a middle row of two, then three points at y
            // = v, then three at y = 0.
            if (LeaderPlacement.enumAttachPosition == PMILEADER_ATTACHPOSITION.SPECIFIED_ANCHOR_POINT)
            {
                // Numbers 1–8 set the stub start directly. Any other non-zero number leaves
                // m_bStublineStartPnt as it was.
                switch ((LeaderPlacement.FrameAnchorPointNumber))
                {
                    case 1:
                        m_bStublineStartPnt = p3NumberBase1;
                        break;
                    case 2:
                        m_bStublineStartPnt = p3TopRightArrow;
                        break;
                    case 3:
                        m_bStublineStartPnt = p3TopMiddle;
                        break;
                    case 4:
                        m_bStublineStartPnt = p3MidTopArrow;
                        break;
                    case 5:
                        m_bStublineStartPnt = p3BottomMiddle;
                        break;
                    case 6:
                        m_bStublineStartPnt = p3MidTopText;
                        break;
                    case 7:
                        m_bStublineStartPnt = p3LeftTopArrow;
                        break;
                    case 8:
                        m_bStublineStartPnt = p3BottomRight;
                        break;
                    // Number 0 sets no stub start and only appends candidates.
                    case 0:
                        // Standard behaviour limits the candidates to the two middle points.
                        // Otherwise all eight are added, in number order.
                        if (attachStoodState == PMIBOOLTYPE.YES ||
                            attachStoodState == PMIBOOLTYPE.PMITRUE)
                        {
                            FrameAnchorPointsList.Add(p3NumberBase1);
                            FrameAnchorPointsList.Add(p3TopRightArrow);
                        }
                        else
                        {
                            FrameAnchorPointsList.Add(p3NumberBase1);
                            FrameAnchorPointsList.Add(p3TopRightArrow);
                            FrameAnchorPointsList.Add(p3TopMiddle);
                            FrameAnchorPointsList.Add(p3MidTopArrow);
                            FrameAnchorPointsList.Add(p3BottomMiddle);
                            FrameAnchorPointsList.Add(p3MidTopText);
                            FrameAnchorPointsList.Add(p3LeftTopArrow);
                            FrameAnchorPointsList.Add(p3BottomRight);
                        }
                        break;
                }
            }
            else
            {
            // Each named position sets the stub start and writes its number back. A later call
            // with SPECIFIED_ANCHOR_POINT then selects the same point through the switch above.
            switch (LeaderPlacement.enumAttachPosition)
            {
                case PMILEADER_ATTACHPOSITION.MIDDLE_LEFT:
                    m_bStublineStartPnt = p3NumberBase1;
                    LeaderPlacement.FrameAnchorPointNumber = 1;
                    break;
                case PMILEADER_ATTACHPOSITION.MIDDLE_RIGHT:
                    m_bStublineStartPnt = p3TopRightArrow;
                    LeaderPlacement.FrameAnchorPointNumber = 2;
                    break;
                case PMILEADER_ATTACHPOSITION.TOP_LEFT:
                    m_bStublineStartPnt = p3TopMiddle;
                    LeaderPlacement.FrameAnchorPointNumber = 3;
                    break;
                case PMILEADER_ATTACHPOSITION.TOP_CENTER:
                    m_bStublineStartPnt = p3MidTopArrow;
                    LeaderPlacement.FrameAnchorPointNumber = 4;
                    break;
                case PMILEADER_ATTACHPOSITION.TOP_RIGHT:
                    m_bStublineStartPnt = p3BottomMiddle;
                    LeaderPlacement.FrameAnchorPointNumber = 5;
                    break;
                case PMILEADER_ATTACHPOSITION.BOTTOM_LEFT:
                    m_bStublineStartPnt = p3MidTopText;
                    LeaderPlacement.FrameAnchorPointNumber = 6;
                    break;
                case PMILEADER_ATTACHPOSITION.BOTTOM_CENTER:
                    m_bStublineStartPnt = p3LeftTopArrow;
                    LeaderPlacement.FrameAnchorPointNumber = 7;
                    break;
                case PMILEADER_ATTACHPOSITION.BOTTOM_RIGHT:
                    m_bStublineStartPnt = p3BottomRight;
                    LeaderPlacement.FrameAnchorPointNumber = 8;
                    break;
                // Auto positions only append candidates and leave the stub start unchanged.
                // Nothing here clears FrameAnchorPointsList, so repeated calls in one draw keep adding to it.
                case PMILEADER_ATTACHPOSITION.BELOW_BOTTOM_LINE_CLOSEST_SIDE:
                case PMILEADER_ATTACHPOSITION.BOTTOM_CLOSEST_SIDE:
                    FrameAnchorPointsList.Add(p3MidTopText);
                    FrameAnchorPointsList.Add(p3LeftTopArrow);
                    FrameAnchorPointsList.Add(p3BottomRight);
                    break;
                // The top row adds points 3–5, the bottom cases above add 6–8, and the middle case
                // below adds 1 and 2.
                case PMILEADER_ATTACHPOSITION.TOP_CLOSEST_SIDE:
                    FrameAnchorPointsList.Add(p3TopMiddle);
                    FrameAnchorPointsList.Add(p3MidTopArrow);
                    FrameAnchorPointsList.Add(p3BottomMiddle);
                    break;
                case PMILEADER_ATTACHPOSITION.MIDDLE_CLOSEST_SIDE:
                    FrameAnchorPointsList.Add(p3NumberBase1);
                    FrameAnchorPointsList.Add(p3TopRightArrow);
                    break;
                // CLOSEST appends the same candidates as number 0 in the specified-point branch.
                case PMILEADER_ATTACHPOSITION.CLOSEST:
                    if (attachStoodState == PMIBOOLTYPE.YES ||
                        attachStoodState == PMIBOOLTYPE.PMITRUE)
                    {
                        FrameAnchorPointsList.Add(p3NumberBase1);
                        FrameAnchorPointsList.Add(p3TopRightArrow);
                    }
                    else
                    {
                        FrameAnchorPointsList.Add(p3NumberBase1);
                        FrameAnchorPointsList.Add(p3TopRightArrow);
                        FrameAnchorPointsList.Add(p3TopMiddle);
                        FrameAnchorPointsList.Add(p3MidTopArrow);
                        FrameAnchorPointsList.Add(p3BottomMiddle);
                        FrameAnchorPointsList.Add(p3MidTopText);
                        FrameAnchorPointsList.Add(p3LeftTopArrow);
                        FrameAnchorPointsList.Add(p3BottomRight);
                    }
                        break;
                }
            }
        }
    }
}
