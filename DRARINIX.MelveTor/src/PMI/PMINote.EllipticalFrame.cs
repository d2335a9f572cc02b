/*
 * Lays out and draws an elliptical frame around a PMI note's text, all in DrawEllipticalFrame. The
 * method first works out the frame size, either fixed or from the text, and the in-plane
 * directions. It then places four reference points around the anchor Location, adds them to the
 * PMI bounding box, and samples eight attachment points on the ellipse. These attachment points
 * give the leader stub start or a list of candidates. Text is drawn inside the frame next, and the
 * ellipse outline last, so the frame is rendered over the content.
 */
using System;
using System.Collections;

using UnifiedInterop;
using DRARINIX.MathUtil;

namespace DRARINIX.MelveTor.PMI
{
    public partial class PMINote : PMIEntityItemNode, UnifiedInterop.IPMINote
    {
        /// <summary>
        /// Location_in is the anchor position in model space and TextGaps holds at least two
        /// margins, read as [0] and [1]. The method does not return anything. Its results land on
        /// instance state: HorizontalDir/VerticalDir, m_bStublineStartPnt, FrameAnchorPointsList,
        /// LeaderPlacement.FrameAnchorPointNumber and the PMI bounding box. An explicit AnchorType
        /// overrides the one stored in the note's anchor position; UNKNOWN means "use the stored
        /// one".
        /// </summary>
        private void DrawEllipticalFrame(double[] Location_in, double MaximumStringlength
            , double textsize, double[] TextGaps, float[] ColorData, IPMIFrameStyle FrameStyle
            , PMIANCHORTYPE AnchorType = PMIANCHORTYPE.UNKNOWN)
        {

            // Location aliases the caller's array rather than copying it. Some switch cases below
            // alias it again (EndPoint2, CentreOfFrame, FrameStartPoint or EndPoint), so those
            // points share storage with the caller's input.
            double[] Location = Location_in;
            double[] EndPoint = new double[3];
            PMIAnchorPosition AnchorPosition = GetAnchorPosition();
            PMIANCHORELEMENT AnchorPart = AnchorPosition.enumAnchorElement;
            if (AnchorType == PMIANCHORTYPE.UNKNOWN)
            {
                AnchorType = AnchorPosition.enumAnchorType;
            }
            // The plane axes are normalized so that every FindEndPoint distance below is measured
            // in model units along the plane.
            PMIPlane PlaneData = GetPMIPlane();
            double[] XDir = PlaneData.xAxis;
            Vector.Normalize(ref XDir);
            double[] YDir = PlaneData.yAxis;
            Vector.Normalize(ref YDir);
            IPMITextStyle TextStyle = GetTextStyle();
            double LineSpacing = TextStyle.GetLineSpacing();
            // A zero or double.MinValue spacing is replaced by 1e-3, so the multi-line height
            // formula always adds a small positive gap per line break.
            if (LineSpacing == 0.0 || LineSpacing == double.MinValue)
            {
                LineSpacing = 1e-3;
            }
            PMIFRAME_DISPLAYTYPE FrameDisplayType = FrameStyle.GetDisplayType();
            PMIBOOLTYPE IsFrameSizeIsVarriable = FrameStyle.IsVariableFrameSize();
            double LeftMargin = TextGaps[0];
            double RightMargin = TextGaps[1];
            double FrameWidth = 0.0;
            double FrameHeight = 0.0;
            // A variable-size frame uses a fixed 0.02 x 0.01 box regardless of the text. Otherwise
            // the box wraps the text with two margins per side. For example, with 2 lines,
            // textsize 3, LineSpacing 1, margins 0.5 and MaximumStringlength 20, the width is 20+2
            // = 22 and the height is 2*3+1*1+2 = 9.
            if (IsFrameSizeIsVarriable == PMIBOOLTYPE.PMITRUE || IsFrameSizeIsVarriable == PMIBOOLTYPE.YES)
            {
                FrameWidth = 0.02;
                FrameHeight = 0.01;
            }
            else
            {
                FrameWidth = MaximumStringlength + 4 * LeftMargin;
                FrameHeight = numberofTexts * textsize + (numberofTexts - 1) * LineSpacing + 4 * RightMargin;
            }
            double[] CentreOfFrame = new double[3];
            double[] FrameStartPoint = new double[3];
            double[] EndPoint2 = new double[3];
            double OrientationAngle = GetOrientationAngle();
            // A non-zero orientation rotates the frame axes. The frame width is passed so the
            // helper can compute directions relative to the anchor type.
            if (OrientationAngle != 0.0)
            {
                double[] NewVDir = new double[3];
                double[] NewHDir = new double[3];
                ComputeTextHorizantalAndVerticalDirection(AnchorType, Location, FrameWidth, OrientationAngle,
                    ref NewHDir, ref NewVDir);
                XDir = NewHDir;
                YDir = NewVDir;
            }
            // This runs after the orientation step, so a flat-to-screen note ends with
            // screen-parallel axes even if it also has an orientation angle.
            if (IsFlatToScreen() == PMIBOOLTYPE.YES || IsFlatToScreen() == PMIBOOLTYPE.PMITRUE)
            {
                PMIUtilities.GetParallelToScreenDirections(Location, ref XDir, ref YDir);
            }
            // The final frame axes are stored on the instance before any lettering-angle rotation,
            // so other members see the frame directions, not the text directions.
            HorizontalDir = XDir;
            VerticalDir = YDir;
            // Each case places four points from Location using half or full width and height along
            // XDir/YDir. EndPoint is the point later handed to every GetPointOnEllipse call and to
            // the outline draw. FrameStartPoint is the corner from which the text is offset.
            switch (AnchorType)
            {
                // Bottom-left anchor: CentreOfFrame sits half a height above Location, and
                // EndPoint is half a width further along XDir. With W = 22 and H = 9, EndPoint =
                // Location + 4.5*Y + 11*X and FrameStartPoint = Location + 9*Y.
                case PMIANCHORTYPE.BOTTOM_LEFT:
                    EndPoint2 = Location;
                    Vector.FindEndPoint(EndPoint2, FrameHeight * 0.5, YDir, CentreOfFrame);
                    Vector.FindEndPoint(CentreOfFrame, FrameWidth * 0.5, XDir, EndPoint);
                    Vector.FindEndPoint(EndPoint2, FrameHeight, YDir, FrameStartPoint);
                    break;
                case PMIANCHORTYPE.MIDDLE_LEFT:
                    CentreOfFrame = Location;
                    Vector.FindEndPoint(CentreOfFrame, -(FrameHeight * 0.5), YDir, EndPoint2);
                    Vector.FindEndPoint(CentreOfFrame, FrameWidth * 0.5, XDir, EndPoint);
                    Vector.FindEndPoint(EndPoint2, FrameHeight, YDir, FrameStartPoint);
                    break;
                // UNKNOWN shares the top-left layout, so an anchor type that was never resolved
                // still produces a frame hanging down from Location.
                case PMIANCHORTYPE.UNKNOWN:
                case PMIANCHORTYPE.TOP_LEFT:
                    FrameStartPoint = Location;
                    Vector.FindEndPoint(FrameStartPoint, -(FrameHeight * 0.5), YDir, CentreOfFrame);
                    Vector.FindEndPoint(CentreOfFrame, FrameWidth * 0.5, XDir, EndPoint);
                    Vector.FindEndPoint(FrameStartPoint, -(FrameHeight), YDir, EndPoint2);
                    break;
                case PMIANCHORTYPE.TOP_RIGHT:
                    Vector.FindEndPoint(Location, FrameHeight * 0.5, YDir, EndPoint);
                    Vector.FindEndPoint(Location, -(FrameWidth * 0.5), XDir, EndPoint2);
                    Vector.FindEndPoint(EndPoint2, FrameHeight, YDir, FrameStartPoint);
                    Vector.FindEndPoint(EndPoint2, FrameHeight * 0.5, YDir, CentreOfFrame);
                    break;
                case PMIANCHORTYPE.MIDDLE_RIGHT:
                    EndPoint = Location;
                    Vector.FindEndPoint(EndPoint, -(FrameWidth * 0.5), XDir, CentreOfFrame);
                    Vector.FindEndPoint(CentreOfFrame, FrameHeight * 0.5, YDir, FrameStartPoint);
                    Vector.FindEndPoint(CentreOfFrame, -(FrameHeight * 0.5), YDir, EndPoint2);
                    break;
                case PMIANCHORTYPE.BOTTOM_RIGHT:
                    Vector.FindEndPoint(Location, -(FrameHeight * 0.5), YDir, EndPoint);
                    Vector.FindEndPoint(Location, -(FrameWidth * 0.5), XDir, FrameStartPoint);
                    Vector.FindEndPoint(FrameStartPoint, -(FrameHeight * 0.5), YDir, CentreOfFrame);
                    Vector.FindEndPoint(FrameStartPoint, -FrameHeight, YDir, EndPoint2);
                    break;
                case PMIANCHORTYPE.TOP_CENTER:
                    Vector.FindEndPoint(Location, -FrameWidth, XDir, EndPoint2);
                    Vector.FindEndPoint(EndPoint2, FrameHeight * 0.5, YDir, CentreOfFrame);
                    Vector.FindEndPoint(CentreOfFrame, FrameWidth * 0.5, XDir, EndPoint);
                    Vector.FindEndPoint(EndPoint2, FrameHeight, YDir, FrameStartPoint);
                    break;
                // In this case EndPoint is stepped half a width back from Location along XDir, and
                // CentreOfFrame another half width from EndPoint. The vertical points are then
                // taken from CentreOfFrame.
                case PMIANCHORTYPE.MIDDLE_CENTER:
                    Vector.FindEndPoint(Location, -(FrameWidth * 0.5), XDir, EndPoint);
                    Vector.FindEndPoint(EndPoint, -(FrameWidth * 0.5), XDir, CentreOfFrame);
                    Vector.FindEndPoint(CentreOfFrame, FrameHeight * 0.5, YDir, FrameStartPoint);
                    Vector.FindEndPoint(CentreOfFrame, -(FrameHeight * 0.5), YDir, EndPoint2);
                    break;
                case PMIANCHORTYPE.BOTTOM_CENTER:
                    Vector.FindEndPoint(Location, -FrameWidth, XDir, FrameStartPoint);
                    Vector.FindEndPoint(FrameStartPoint, -(FrameHeight * 0.5), YDir, CentreOfFrame);
                    Vector.FindEndPoint(CentreOfFrame, FrameWidth * 0.5, XDir, EndPoint);
                    Vector.FindEndPoint(FrameStartPoint, -FrameHeight, YDir, EndPoint2);
                    break;
            }
            // Only these four reference points are added to the bounding box here. The text start
            // point is added later, if the text is drawn.
            UpdatePMIBoundingBox(EndPoint[0], EndPoint[1], EndPoint[2]);
            UpdatePMIBoundingBox(FrameStartPoint[0], FrameStartPoint[1], FrameStartPoint[2]);
            UpdatePMIBoundingBox(CentreOfFrame[0], CentreOfFrame[1], CentreOfFrame[2]);
            UpdatePMIBoundingBox(EndPoint2[0], EndPoint2[1], EndPoint2[2]);
            // The eight points are sampled at angles π, 3π/4, π/2, π/4, 0, 7π/4, 3π/2 and 5π/4,
            // with semi-axes W/2 and H/2 in the note's plane. DP1 through DP8 therefore follow the
            // order used by the attach-position mapping below: middle-left, top-left, top-centre,
            // top-right, middle-right, bottom-right, bottom-centre, bottom-left.
            double[] DP1 = PMIUtilities.GetPointOnEllipse(EndPoint, Math.PI, FrameWidth * 0.5, FrameHeight * 0.5, PlaneData);
            double[] DP2 = PMIUtilities.GetPointOnEllipse(EndPoint, 3 * Math.PI * 0.25, FrameWidth * 0.5,
                FrameHeight * 0.5, PlaneData);
            double[] DP3 = PMIUtilities.GetPointOnEllipse(EndPoint, Math.PI * 0.5, FrameWidth * 0.5,
                FrameHeight * 0.5, PlaneData);
            double[] DP4 = PMIUtilities.GetPointOnEllipse(EndPoint, Math.PI * 0.25, FrameWidth * 0.5,
                FrameHeight * 0.5, PlaneData);
            double[] DP5 = PMIUtilities.GetPointOnEllipse(EndPoint, 0, FrameWidth * 0.5,
                FrameHeight * 0.5, PlaneData);
            double[] DP6 = PMIUtilities.GetPointOnEllipse(EndPoint, 2 * Math.PI - (Math.PI * 0.25),
                FrameWidth * 0.5, FrameHeight * 0.5, PlaneData);
            double[] DP7 = PMIUtilities.GetPointOnEllipse(EndPoint, 2 * Math.PI - (Math.PI * 0.5),
                FrameWidth * 0.5, FrameHeight * 0.5, PlaneData);
            double[] DP8 = PMIUtilities.GetPointOnEllipse(EndPoint, 2 * Math.PI - (3 * Math.PI * 0.25),
                FrameWidth * 0.5, FrameHeight * 0.5, PlaneData);
            PMILEADER_ATTACHPOSITION AttachPosition = LeaderPlacement.enumAttachPosition;
            PMIBOOLTYPE StandardBehaviourStatus = LeaderPlacement.StandardBehaviourStatus;
            // With an explicitly specified anchor point, the stored FrameAnchorPointNumber selects
            // the stub start directly. The values 1–8 map to DP1–DP8, 0 fills the candidate list,
            // and any other value falls back to DP1.
            if (AttachPosition == PMILEADER_ATTACHPOSITION.SPECIFIED_ANCHOR_POINT)
            {
                switch (LeaderPlacement.FrameAnchorPointNumber)
                {
                    case 1:
                        m_bStublineStartPnt = DP1;
                        break;
                    case 2:
                        // Under standard behaviour only DP1 and DP5 are candidates (see case 0).
                        // Number 2 therefore means the second of those, DP5, rather than the
                        // top-left point DP2.
                        if (StandardBehaviourStatus == PMIBOOLTYPE.YES ||
                            StandardBehaviourStatus == PMIBOOLTYPE.PMITRUE)
                        {
                            m_bStublineStartPnt = DP5;
                        }
                        else
                        {
                            m_bStublineStartPnt = DP2;
                        }
                        break;
                    case 3:
                        m_bStublineStartPnt = DP3;
                        break;
                    case 4:
                        m_bStublineStartPnt = DP4;
                        break;
                    case 5:
                        m_bStublineStartPnt = DP5;
                        break;
                    case 6:
                        m_bStublineStartPnt = DP6;
                        break;
                    case 7:
                        m_bStublineStartPnt = DP7;
                        break;
                    case 8:
                        m_bStublineStartPnt = DP8;
                        break;
                    // Number 0 does not choose a point. It appends candidates to
                    // FrameAnchorPointsList and leaves m_bStublineStartPnt as it was, so the
                    // choice must be made elsewhere from the list. The list is only appended to
                    // here, never cleared.
                    case 0:
                        if (StandardBehaviourStatus == PMIBOOLTYPE.YES ||
                            StandardBehaviourStatus == PMIBOOLTYPE.PMITRUE)
                        {
                            FrameAnchorPointsList.Add(DP1);
                            FrameAnchorPointsList.Add(DP5);
                        }
                        else
                        {
                            FrameAnchorPointsList.Add(DP1);
                            FrameAnchorPointsList.Add(DP2);
                            FrameAnchorPointsList.Add(DP3);
                            FrameAnchorPointsList.Add(DP4);
                            FrameAnchorPointsList.Add(DP5);
                            FrameAnchorPointsList.Add(DP6);
                            FrameAnchorPointsList.Add(DP7);
                            FrameAnchorPointsList.Add(DP8);
                        }
                        break;
                    default:
                        m_bStublineStartPnt = DP1;
                        break;
                }
            }
            else
            {
                // A named attach position sets the stub start and writes the matching 1–8 number
                // back into LeaderPlacement. This keeps the number consistent with the point
                // actually chosen, for later reads of FrameAnchorPointNumber.
                switch (AttachPosition)
                {
                    case PMILEADER_ATTACHPOSITION.MIDDLE_LEFT:
                        m_bStublineStartPnt = DP1;
                        LeaderPlacement.FrameAnchorPointNumber = 1;
                        break;
                    case PMILEADER_ATTACHPOSITION.TOP_LEFT:
                        m_bStublineStartPnt = DP2;
                        LeaderPlacement.FrameAnchorPointNumber = 2;
                        break;
                    case PMILEADER_ATTACHPOSITION.TOP_CENTER:
                        m_bStublineStartPnt = DP3;
                        LeaderPlacement.FrameAnchorPointNumber = 3;
                        break;
                    case PMILEADER_ATTACHPOSITION.TOP_RIGHT:
                        m_bStublineStartPnt = DP4;
                        LeaderPlacement.FrameAnchorPointNumber = 4;
                        break;
                    case PMILEADER_ATTACHPOSITION.MIDDLE_RIGHT:
                        m_bStublineStartPnt = DP5;
                        LeaderPlacement.FrameAnchorPointNumber = 5;
                        break;
                    case PMILEADER_ATTACHPOSITION.BOTTOM_RIGHT:
                        m_bStublineStartPnt = DP6;
                        LeaderPlacement.FrameAnchorPointNumber = 6;
                        break;
                    case PMILEADER_ATTACHPOSITION.BOTTOM_CENTER:
                        m_bStublineStartPnt = DP7;
                        LeaderPlacement.FrameAnchorPointNumber = 7;
                        break;
                    case PMILEADER_ATTACHPOSITION.BOTTOM_LEFT:
                        m_bStublineStartPnt = DP8;
                        LeaderPlacement.FrameAnchorPointNumber = 8;
                        break;
                    // CLOSEST behaves like number 0 above: it offers two points under standard
                    // behaviour, otherwise all eight, and it does not set the stub start or the
                    // number.
                    case PMILEADER_ATTACHPOSITION.CLOSEST:
                        if (StandardBehaviourStatus == PMIBOOLTYPE.YES ||
                            StandardBehaviourStatus == PMIBOOLTYPE.PMITRUE)
                        {
                            FrameAnchorPointsList.Add(DP1);
                            FrameAnchorPointsList.Add(DP5);
                        }
                        else
                        {
                            FrameAnchorPointsList.Add(DP1);
                            FrameAnchorPointsList.Add(DP2);
                            FrameAnchorPointsList.Add(DP3);
                            FrameAnchorPointsList.Add(DP4);
                            FrameAnchorPointsList.Add(DP5);
                            FrameAnchorPointsList.Add(DP6);
                            FrameAnchorPointsList.Add(DP7);
                            FrameAnchorPointsList.Add(DP8);
                        }
                        break;
                    // The closest-side variants offer only the points on one band of the ellipse,
                    // such as bottom (DP8, DP7, DP6), middle (DP1, DP5) or top (DP2, DP3, DP4).
                    // Like CLOSEST, they leave the stub start and the number untouched.
                    case PMILEADER_ATTACHPOSITION.BELOW_BOTTOM_LINE_CLOSEST_SIDE:
                    case PMILEADER_ATTACHPOSITION.BOTTOM_CLOSEST_SIDE:
                        FrameAnchorPointsList.Add(DP8);
                        FrameAnchorPointsList.Add(DP7);
                        FrameAnchorPointsList.Add(DP6);
                        break;
                    case PMILEADER_ATTACHPOSITION.MIDDLE_CLOSEST_SIDE:
                        FrameAnchorPointsList.Add(DP1);
                        FrameAnchorPointsList.Add(DP5);
                        break;
                    case PMILEADER_ATTACHPOSITION.TOP_CLOSEST_SIDE:
                        FrameAnchorPointsList.Add(DP2);
                        FrameAnchorPointsList.Add(DP3);
                        FrameAnchorPointsList.Add(DP4);
                        break;
                    // Any other attach position falls back to middle-left (DP1, number 1).
                    default:
                        m_bStublineStartPnt = DP1;
                        LeaderPlacement.FrameAnchorPointNumber = 1;
                        break;
                }
            }
            // Text is drawn inside the frame only when the anchor is not on the text element
            // itself and the display type includes content.
            if (AnchorPart != PMIANCHORELEMENT.TEXT)
            {
                if (FrameDisplayType == PMIFRAME_DISPLAYTYPE.CONTENT_ONLY ||
                    FrameDisplayType == PMIFRAME_DISPLAYTYPE.FRAME_AND_CONTENT)
                {
                    // The lettering angle is combined with the orientation angle, and the text
                    // axes are recomputed from MaximumStringlength instead of the frame width.
                    // This rotates only XDir/YDir for the text; HorizontalDir/VerticalDir keep the
                    // frame axes.
                    double LetteringAngle = TextStyle.GetLetteringAngle() + OrientationAngle;
                    if (LetteringAngle != 0.0)
                    {
                        double[] NewHDir = new double[3];
                        double[] NewVDir = new double[3];
                        ComputeTextHorizantalAndVerticalDirection(AnchorType, Location, MaximumStringlength, LetteringAngle,
                            ref NewHDir, ref NewVDir);
                        XDir = NewHDir;
                        YDir = NewVDir;
                    }
                    double[] InnerFrameStartPoint = new double[3];
                    // The text baseline start is 2*LeftMargin in from FrameStartPoint and
                    // (2*RightMargin + textsize) down from it, so the first line's top sits one
                    // margin pair below the corner. With margins 0.5 and textsize 3, the offset is
                    // 1 across and 4 down. The 4*LeftMargin in the frame width leaves 2*LeftMargin
                    // on each side.
                    Vector.FindEndPoint(FrameStartPoint, (double)(LeftMargin * 2), XDir, InnerFrameStartPoint);
                    Vector.FindEndPoint(InnerFrameStartPoint, -((RightMargin * 2) + textsize), YDir, InnerFrameStartPoint);
                    UpdatePMIBoundingBox(InnerFrameStartPoint[0], InnerFrameStartPoint[1], InnerFrameStartPoint[2]);
                    DrawText(InnerFrameStartPoint, XDir, YDir);
                }
            }
            // The outline is drawn for FRAME_ONLY and FRAME_AND_CONTENT, so CONTENT_ONLY shows
            // text without an ellipse.
            if (FrameDisplayType == PMIFRAME_DISPLAYTYPE.FRAME_AND_CONTENT ||
            FrameDisplayType == PMIFRAME_DISPLAYTYPE.FRAME_ONLY)
            {
                // ellipse coordinates
                ArrayList EllipseCoords = new ArrayList();

                double startAngle = 0f;
                // Because startAngle is 0, stopAngle is 2π and the step is 2π/100.
                double stopAngle = (2 * Math.PI) - startAngle;
                double angle = (stopAngle - startAngle) / 100;

                double currentAngle = startAngle;
                // The loop yields about 101 points, from 0 to near 2π, so the polyline closes back
                // on its start. Floating-point accumulation of the step decides whether the final
                // 2π sample itself is included.
                while (currentAngle <= (2 * Math.PI))
                {
                    double[] list = PMIUtilities.GetPointOnEllipse(EndPoint, currentAngle, FrameWidth * 0.5, FrameHeight * 0.5, PlaneData);
                    EllipseCoords.Add(list);
                    currentAngle += angle;
                }
                // The sampled points, EndPoint and the colour go to the shared circular-symbol
                // drawing routine, which renders the ellipse as a polyline from EllipseCoords.
                DRARINIX.DisplayUtility.GlUtility.DrawPMISymbolCircularity(EndPoint,ColorData, EllipseCoords);
            }
        }
    }
}
