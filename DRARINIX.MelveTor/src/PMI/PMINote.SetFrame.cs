/*
 * Draws a PMI note's text inside a double circular frame. The code sizes the circle from the text
 * block, places it relative to the note's anchor and records its extents in the PMI bounding box.
 * It also sets the leader's start point or its candidate attach points, then draws the text and
 * two concentric rings. Line spacing, orientation, flat-to-screen state, leader placement and the
 * text count all come from the note's own state. The axes stored in HorizontalDir and VerticalDir,
 * the stub-line start point, FrameAnchorPointsList and FrameAnchorPointNumber are left changed for
 * later leader drawing.
 */
using System;
using System.Collections;
using UnifiedInterop;
using DRARINIX;
using DRARINIX.MathUtil;
using DRARINIX.DisplayUtility;
namespace DRARINIX.MelveTor.PMI
{
    public partial class PMINote : PMIEntityItemNode, IPMINote, ITreeNodeInterface, ITreeNodeGLInterface, IDisplayTreeNode
    {
        /// <summary>
        /// TextGaps[0] is the horizontal gap and TextGaps[1] the vertical gap around the text
        /// block. When AnchorType is left at UNKNOWN, the anchor type stored in the note's anchor
        /// position is used instead. The circle's diameter is held in distance throughout, and
        /// every placement step is a multiple of it along the plane axes.
        /// </summary>
        private void DrawSetFrame(double[] Location_in, double MaximumStringlength, double textsize, double[] TextGaps, float[] ColorData,
            IPMIFrameStyle FrameStyle, PMIANCHORTYPE AnchorType = PMIANCHORTYPE.UNKNOWN)
        {
            // Location is the same array as Location_in, not a copy, so any point written into it
            // is also seen by the caller.
            double[] Location = Location_in;
            double[] newPoint = new double[3];
            PMIAnchorPosition AnchorPosition = GetAnchorPosition();
            // AnchorEls decides two things further down: whether a variable-size frame shifts
            // Location, and whether this method draws the text at all.
            PMIANCHORELEMENT AnchorEls = AnchorPosition.enumAnchorElement;
            if (AnchorType == PMIANCHORTYPE.UNKNOWN)
            {
                AnchorType = AnchorPosition.enumAnchorType;
            }
            PMIPlane plane = GetPMIPlane();
            double[] xAxis = plane.xAxis;
            // Both axes are normalized so that the distances passed to FindEndPoint are measured
            // in model units rather than scaled by the plane's vector lengths.
            MathUtil.Vector.Normalize(ref xAxis);
            double[] yAxis = plane.yAxis;
            MathUtil.Vector.Normalize(ref yAxis);
            IPMITextStyle textStyle = GetTextStyle();
            double textInternalScale = textStyle.GetLineSpacing();
            // A line spacing of zero or double.MinValue is replaced by 0.001 before it enters the
            // Height sum below.
            if (textInternalScale == 0 || textInternalScale == double.MinValue)
            {
                textInternalScale = 0.001;
            }
            double hTextGap = TextGaps[0];
            double vTextGap = TextGaps[1];
            // Width is the widest string plus a gap on each side. Height stacks numberofTexts
            // lines with spacing between them, plus a vertical gap above and below. For example, 2
            // lines of size 0.005 with spacing 0.001 and a vertical gap of 0.001 give Height =
            // 0.010 + 0.001 + 0.002 = 0.013.
            double Width = MaximumStringlength + 2 * hTextGap;
            double Height = numberofTexts * textsize + (numberofTexts - 1) * textInternalScale + 2 * vTextGap;
            double distance = 0;
            PMIFRAME_DISPLAYTYPE displaytype = FrameStyle.GetDisplayType();
            PMIBOOLTYPE variableFrameSizeType = FrameStyle.IsVariableFrameSize();
            if (variableFrameSizeType == PMIBOOLTYPE.PMITRUE || variableFrameSizeType == PMIBOOLTYPE.YES)
            {
                // A variable-size frame starts from a fixed diameter of 0.02. It grows to fit
                // the text when the text's larger side exceeds 0.02.
                distance = 0.02;
                // dv is the larger side of the text box. The circle's diameter must cover it.
                double dv = Width > Height ? Width : Height;
                if (distance > dv)
                {
                    // dh is the spare width left in the 0.02 circle. For example, with a string of
                    // length 0.008 and hTextGap 0.002, Width is 0.012, so dh = 0.008.
                    double dh = distance - Width;
                    if (AnchorEls == PMIANCHORELEMENT.TEXT)
                    {
                        // Only when the anchor element is the text is Location moved along xAxis,
                        // by -(dh/2 - hTextGap). With the numbers above, that is a step of -0.002.
                        Vector.FindEndPoint(Location, -(dh * 0.5 - hTextGap), xAxis, Location);
                    }
                    // The horizontal gap becomes half the spare width (0.004 in the example). This
                    // value is used later both for the text start and for the inner ring's radius.
                    hTextGap = dh * 0.5;
                }
                else
                {
                    distance = dv;
                }
            }
            else
            {
                // For a fixed-size frame, the diameter is simply the larger side of the text box.
                distance = Width > Height ? Width : Height;
            }
            // Width0 is the diameter minus the height of the stacked text lines, without the
            // vertical gaps. For example, with distance 0.02 and one line of size 0.005, Width0 =
            // 0.015.
            double Width0 = distance - (numberofTexts * textsize + (numberofTexts - 1) * textInternalScale);
            double Orientation = this.GetOrientationAngle();
            // A non-zero orientation angle replaces both axes with the directions computed for
            // that angle. These axes then drive both the frame placement and the flat-to-screen
            // step.
            if (Orientation != 0)
            {
                double[] dirH = new double[3], dirV = new double[3];
                ComputeTextHorizantalAndVerticalDirection(AnchorType, Location, distance, Orientation, ref dirV, ref dirH);
                xAxis = dirV;
                yAxis = dirH;
            }
            // When the note is flat to the screen, the axes are overwritten again with
            // screen-parallel directions at Location. This takes precedence over the orientation
            // result.
            if (IsFlatToScreen() == PMIBOOLTYPE.YES || IsFlatToScreen() == PMIBOOLTYPE.PMITRUE)
            {
                PMIUtilities.GetParallelToScreenDirections(Location, ref xAxis, ref yAxis);
            }
            // The fields keep the axes as they stand here. A later lettering-angle change only
            // reassigns the local variables and does not reach these fields.
            HorizontalDir = xAxis;
            VerticalDir = yAxis;
            double[] H_left_top_Pnt = new double[3];
            double[] H_right_bottom_Pnt = new double[3];
            double[] H_right_top_Pnt = new double[3];
            // Each anchor case derives the circle centre newPoint and three helper points from
            // Location, stepping by distance or distance/2 along xAxis and yAxis. Any anchor type
            // not listed falls to default, which leaves all four points at (0,0,0).
            switch (AnchorType)
            {
                case PMIANCHORTYPE.BOTTOM_LEFT:
                    // Assigning Location here makes H_right_top_Pnt the same array as Location.
                    // The MIDDLE_LEFT, TOP_LEFT and MIDDLE_RIGHT cases alias one point to Location
                    // in the same way.
                    H_right_top_Pnt = Location;
                    Vector.FindEndPoint(H_right_top_Pnt, distance * 0.5, yAxis, H_left_top_Pnt);
                    Vector.FindEndPoint(H_left_top_Pnt, distance * 0.5, xAxis, newPoint);
                    Vector.FindEndPoint(H_right_top_Pnt, distance, yAxis, H_right_bottom_Pnt);
                    break;
                case PMIANCHORTYPE.MIDDLE_LEFT:
                    H_left_top_Pnt = Location;
                    Vector.FindEndPoint(H_left_top_Pnt, -(distance * 0.5), yAxis, H_right_top_Pnt);
                    Vector.FindEndPoint(H_left_top_Pnt, distance * 0.5, xAxis, newPoint);
                    Vector.FindEndPoint(H_right_top_Pnt, distance, yAxis, H_right_bottom_Pnt);
                    break;
                case PMIANCHORTYPE.UNKNOWN:
                case PMIANCHORTYPE.TOP_LEFT:
                    H_right_bottom_Pnt = Location;
                    Vector.FindEndPoint(H_right_bottom_Pnt, -(distance * 0.5), yAxis, H_left_top_Pnt);
                    Vector.FindEndPoint(H_left_top_Pnt, distance * 0.5, xAxis, newPoint);
                    Vector.FindEndPoint(H_right_bottom_Pnt, -distance, yAxis, H_right_top_Pnt);
                    break;
                case PMIANCHORTYPE.TOP_RIGHT:
                    Vector.FindEndPoint(Location, distance * 0.5, yAxis, newPoint);
                    Vector.FindEndPoint(Location, -(distance * 0.5), xAxis, H_right_top_Pnt);
                    Vector.FindEndPoint(H_right_top_Pnt, distance, yAxis, H_right_bottom_Pnt);
                    Vector.FindEndPoint(H_right_top_Pnt, distance * 0.5, yAxis, H_left_top_Pnt);
                    break;
                case PMIANCHORTYPE.MIDDLE_RIGHT:
                    newPoint = Location;
                    Vector.FindEndPoint(newPoint, -(distance * 0.5), xAxis, H_left_top_Pnt);
                    Vector.FindEndPoint(H_left_top_Pnt, distance * 0.5, yAxis, H_right_bottom_Pnt);
                    Vector.FindEndPoint(H_left_top_Pnt, -(distance * 0.5), yAxis, H_right_top_Pnt);
                    break;
                case PMIANCHORTYPE.BOTTOM_RIGHT:
                    Vector.FindEndPoint(Location, -(distance * 0.5), yAxis, newPoint);
                    Vector.FindEndPoint(Location, -(distance * 0.5), xAxis, H_right_bottom_Pnt);
                    Vector.FindEndPoint(H_right_bottom_Pnt, -(distance * 0.5), yAxis, H_left_top_Pnt);
                    Vector.FindEndPoint(H_right_bottom_Pnt, -distance, yAxis, H_right_top_Pnt);
                    break;
                // For example, with distance 0.02: the right-top point is Location - 0.02·x, the
                // left-top point is that point + 0.01·y, the centre is Location - 0.01·x + 0.01·y,
                // and the right-bottom point is the right-top point + 0.02·y.
                case PMIANCHORTYPE.TOP_CENTER:
                    Vector.FindEndPoint(Location, -distance, xAxis, H_right_top_Pnt);
                    Vector.FindEndPoint(H_right_top_Pnt, distance * 0.5, yAxis, H_left_top_Pnt);
                    Vector.FindEndPoint(H_left_top_Pnt, distance * 0.5, xAxis, newPoint);
                    Vector.FindEndPoint(H_right_top_Pnt, distance, yAxis, H_right_bottom_Pnt);
                    break;
                case PMIANCHORTYPE.MIDDLE_CENTER:
                    Vector.FindEndPoint(Location, -(distance * 0.5), xAxis, newPoint);
                    Vector.FindEndPoint(newPoint, -(distance * 0.5), xAxis, H_left_top_Pnt);
                    Vector.FindEndPoint(H_left_top_Pnt, distance * 0.5, yAxis, H_right_bottom_Pnt);
                    Vector.FindEndPoint(H_left_top_Pnt, -(distance * 0.5), yAxis, H_right_top_Pnt);
                    break;
                case PMIANCHORTYPE.BOTTOM_CENTER:
                    Vector.FindEndPoint(Location, -distance, xAxis, H_right_bottom_Pnt);
                    Vector.FindEndPoint(H_right_bottom_Pnt, -(distance * 0.5), yAxis, H_left_top_Pnt);
                    Vector.FindEndPoint(H_left_top_Pnt, distance * 0.5, xAxis, newPoint);
                    Vector.FindEndPoint(H_right_bottom_Pnt, -distance, yAxis, H_right_top_Pnt);
                    break;
                default:
                    break;

            }
            // The bounding box grows by the centre and the three helper points computed above.
            UpdatePMIBoundingBox(newPoint[0], newPoint[1], newPoint[2]);
            UpdatePMIBoundingBox(H_right_top_Pnt[0], H_right_top_Pnt[1], H_right_top_Pnt[2]);
            UpdatePMIBoundingBox(H_left_top_Pnt[0], H_left_top_Pnt[1], H_left_top_Pnt[2]);
            UpdatePMIBoundingBox(H_right_bottom_Pnt[0], H_right_bottom_Pnt[1], H_right_bottom_Pnt[2]);
            // pnt1 to pnt8 lie on the frame circle at 45° steps: π, 3π/4, π/2, π/4, 0, 7π/4, 3π/2
            // and 5π/4. Their order matches anchor point numbers 1 to 8 used below.
            double[] pnt1 = PMIUtilities.GetPointOnArc(newPoint, Math.PI, distance * 0.5, plane);
            double[] pnt2 = PMIUtilities.GetPointOnArc(newPoint, Math.PI * 0.75, distance * 0.5, plane);
            double[] pnt3 = PMIUtilities.GetPointOnArc(newPoint, Math.PI * 0.5, distance * 0.5, plane);
            double[] pnt4 = PMIUtilities.GetPointOnArc(newPoint, Math.PI * 0.25, distance * 0.5, plane);
            double[] pnt5 = PMIUtilities.GetPointOnArc(newPoint, 0.0, distance * 0.5, plane);
            double[] pnt6 = PMIUtilities.GetPointOnArc(newPoint, Math.PI * 2 - Math.PI * 0.25, distance * 0.5, plane); ;
            double[] pnt7 = PMIUtilities.GetPointOnArc(newPoint, Math.PI * 2 - Math.PI * 0.5, distance * 0.5, plane);
            double[] pnt8 = PMIUtilities.GetPointOnArc(newPoint, Math.PI * 2 - Math.PI * 0.75, distance * 0.5, plane);
            PMIBOOLTYPE LeaderStanderedBehavoiurStatas = this.LeaderPlacement.StandardBehaviourStatus;
            // With a specified anchor point, the stored FrameAnchorPointNumber picks the point.
            // Any number outside 0 to 8 falls back to pnt1.
            if (this.LeaderPlacement.enumAttachPosition == PMILEADER_ATTACHPOSITION.SPECIFIED_ANCHOR_POINT)
            {
                switch (this.LeaderPlacement.FrameAnchorPointNumber)
                {
                    case 1:
                        m_bStublineStartPnt = pnt1;
                        break;
                    case 2:
                        // Under standard leader behaviour, number 2 resolves to pnt5, the point at
                        // angle 0, instead of pnt2.
                        if (LeaderStanderedBehavoiurStatas == PMIBOOLTYPE.YES || LeaderStanderedBehavoiurStatas == PMIBOOLTYPE.PMITRUE)
                        {
                            m_bStublineStartPnt = pnt5;
                        }
                        else
                        {
                            m_bStublineStartPnt = pnt2;
                        }
                        break;
                    case 3:
                        m_bStublineStartPnt = pnt3;
                        break;
                    case 4:
                        m_bStublineStartPnt = pnt4;
                        break;
                    case 5:
                        m_bStublineStartPnt = pnt5;
                        break;
                    case 6:
                        m_bStublineStartPnt = pnt6;
                        break;
                    case 7:
                        m_bStublineStartPnt = pnt7;
                        break;
                    case 8:
                        m_bStublineStartPnt = pnt8;
                        break;
                    // Number 0 sets no single start point. It appends candidates instead: only
                    // pnt1 and pnt5 under standard behaviour, otherwise all eight. This method
                    // appends only and never clears the list.
                    case 0:
                        if (LeaderStanderedBehavoiurStatas == PMIBOOLTYPE.YES || LeaderStanderedBehavoiurStatas == PMIBOOLTYPE.PMITRUE)
                        {
                            FrameAnchorPointsList.Add(pnt1);
                            FrameAnchorPointsList.Add(pnt5);
                        }
                        else
                        {
                            FrameAnchorPointsList.Add(pnt1);
                            FrameAnchorPointsList.Add(pnt2);
                            FrameAnchorPointsList.Add(pnt3);
                            FrameAnchorPointsList.Add(pnt4);
                            FrameAnchorPointsList.Add(pnt5);
                            FrameAnchorPointsList.Add(pnt6);
                            FrameAnchorPointsList.Add(pnt7);
                            FrameAnchorPointsList.Add(pnt8);
                        }
                        break;
                    default:
                        m_bStublineStartPnt = pnt1;
                        break;
                }
            }
            else
            {
                // Each named attach position maps to one point, and its number is written back to
                // FrameAnchorPointNumber. A later call with SPECIFIED_ANCHOR_POINT then resolves
                // to the same point, except that number 2 maps to pnt5 under standard behaviour.
                switch (this.LeaderPlacement.enumAttachPosition)
                {
                    case PMILEADER_ATTACHPOSITION.MIDDLE_LEFT:
                        m_bStublineStartPnt = pnt1;
                        this.LeaderPlacement.FrameAnchorPointNumber = 1;
                        break;
                    case PMILEADER_ATTACHPOSITION.TOP_LEFT:
                        m_bStublineStartPnt = pnt2;
                        this.LeaderPlacement.FrameAnchorPointNumber = 2;
                        break;
                    case PMILEADER_ATTACHPOSITION.TOP_CENTER:
                        m_bStublineStartPnt = pnt3;
                        this.LeaderPlacement.FrameAnchorPointNumber = 3;
                        break;
                    case PMILEADER_ATTACHPOSITION.TOP_RIGHT:
                        m_bStublineStartPnt = pnt4;
                        this.LeaderPlacement.FrameAnchorPointNumber = 4;
                        break;
                    case PMILEADER_ATTACHPOSITION.MIDDLE_RIGHT:
                        m_bStublineStartPnt = pnt5;
                        this.LeaderPlacement.FrameAnchorPointNumber = 5;
                        break;
                    case PMILEADER_ATTACHPOSITION.BOTTOM_RIGHT:
                        m_bStublineStartPnt = pnt6;
                        this.LeaderPlacement.FrameAnchorPointNumber = 6;
                        break;
                    case PMILEADER_ATTACHPOSITION.BOTTOM_CENTER:
                        m_bStublineStartPnt = pnt7;
                        this.LeaderPlacement.FrameAnchorPointNumber = 7;
                        break;
                    case PMILEADER_ATTACHPOSITION.BOTTOM_LEFT:
                        m_bStublineStartPnt = pnt8;
                        this.LeaderPlacement.FrameAnchorPointNumber = 8;
                        break;
                    // The CLOSEST and closest-side positions only append candidates and leave
                    // m_bStublineStartPnt as it was. The bottom variants add the three lower
                    // points, the middle variant adds the two side points, and the top variant
                    // adds the three upper points.
                    case PMILEADER_ATTACHPOSITION.CLOSEST:
                        if (LeaderStanderedBehavoiurStatas == PMIBOOLTYPE.YES || LeaderStanderedBehavoiurStatas == PMIBOOLTYPE.PMITRUE)
                        {
                            FrameAnchorPointsList.Add(pnt1);
                            FrameAnchorPointsList.Add(pnt5);
                        }
                        else
                        {
                            FrameAnchorPointsList.Add(pnt1);
                            FrameAnchorPointsList.Add(pnt2);
                            FrameAnchorPointsList.Add(pnt3);
                            FrameAnchorPointsList.Add(pnt4);
                            FrameAnchorPointsList.Add(pnt5);
                            FrameAnchorPointsList.Add(pnt6);
                            FrameAnchorPointsList.Add(pnt7);
                            FrameAnchorPointsList.Add(pnt8);
                        }
                        break;
                    case PMILEADER_ATTACHPOSITION.BELOW_BOTTOM_LINE_CLOSEST_SIDE:
                    case PMILEADER_ATTACHPOSITION.BOTTOM_CLOSEST_SIDE:
                        FrameAnchorPointsList.Add(pnt8);
                        FrameAnchorPointsList.Add(pnt7);
                        FrameAnchorPointsList.Add(pnt6);
                        break;
                    case PMILEADER_ATTACHPOSITION.MIDDLE_CLOSEST_SIDE:
                        FrameAnchorPointsList.Add(pnt1);
                        FrameAnchorPointsList.Add(pnt5);
                        break;
                    case PMILEADER_ATTACHPOSITION.TOP_CLOSEST_SIDE:
                        FrameAnchorPointsList.Add(pnt2);
                        FrameAnchorPointsList.Add(pnt3);
                        FrameAnchorPointsList.Add(pnt4);
                        break;
                    default:
                        m_bStublineStartPnt = pnt1;
                        this.LeaderPlacement.FrameAnchorPointNumber = 1;
                        break;
                }
            }
            // Text is drawn here only when the anchor element is not the text and the display type
            // includes content.
            if (AnchorEls != PMIANCHORELEMENT.TEXT)
            {
                if (displaytype == PMIFRAME_DISPLAYTYPE.CONTENT_ONLY || displaytype == PMIFRAME_DISPLAYTYPE.FRAME_AND_CONTENT)
                {
                    // The lettering angle adds to the orientation angle. A non-zero sum recomputes
                    // the axes from MaximumStringlength rather than from the circle diameter, and
                    // those axes are used for the text only.
                    double Lettring = textStyle.GetLetteringAngle() + Orientation;
                    if (Lettring != 0)
                    {
                        double[] dirH = new double[3], dirV = new double[3];
                        ComputeTextHorizantalAndVerticalDirection(AnchorType, Location, MaximumStringlength, Lettring, ref dirV, ref dirH);
                        xAxis = dirV;
                        yAxis = dirH;
                    }
                    double[] Text_Pointer = new double[3];
                    // The text start is hTextGap along xAxis from the right-bottom point, then
                    // back along yAxis by half the vertical slack plus one text size. With Width0
                    // = 0.015 and textsize 0.005, that step is -(0.0075 + 0.005) = -0.0125.
                    Vector.FindEndPoint(H_right_bottom_Pnt, hTextGap, xAxis, Text_Pointer);
                    Vector.FindEndPoint(Text_Pointer, -(Width0 * 0.5 + textsize), yAxis, Text_Pointer);
                    UpdatePMIBoundingBox(Text_Pointer[0], Text_Pointer[1], Text_Pointer[2]);
                    DrawText(Text_Pointer, xAxis, yAxis);

                }
            }
            // The rings are drawn only for display types that include the frame. Both share the
            // centre newPoint and the plane.
            if (displaytype == PMIFRAME_DISPLAYTYPE.FRAME_ONLY || displaytype == PMIFRAME_DISPLAYTYPE.FRAME_AND_CONTENT)
            {
                ArrayList circularPoints = new ArrayList();
                double startAngle = 0;
                double endAngle = 2 * Math.PI;
                // The step is 2π/100. Because the steps accumulate in floating point, the <= test
                // yields 100 or 101 samples, depending on whether the summed angle stays at or
                // below 2π.
                double stepUnit = Math.Abs(endAngle - startAngle) / 100;
                double updateAngle = startAngle;
                while (updateAngle <= endAngle)
                {
                    double[] p = PMIUtilities.GetPointOnArc(newPoint, updateAngle, distance * 0.5, plane);
                    circularPoints.Add(p);
                    updateAngle += stepUnit;
                }
                GlUtility.DrawPMISymbolCircularity(newPoint, ColorData, circularPoints);

                ArrayList circularPoints2 = new ArrayList();
                double updateAngle2 = startAngle;
                while (updateAngle2 <= endAngle)
                {
                    // The inner ring's radius is the outer radius less three quarters of hTextGap.
                    // For example, with distance 0.02 and hTextGap 0.002, the rings have radii
                    // 0.01 and 0.0085.
                    double[] p = PMIUtilities.GetPointOnArc(newPoint, updateAngle2, distance * 0.5 - hTextGap * 0.75, plane);
                    circularPoints2.Add(p);
                    updateAngle2 += stepUnit;
                }

                GlUtility.DrawPMISymbolCircularity(newPoint, ColorData, circularPoints2);
            }
        }
    }
}
