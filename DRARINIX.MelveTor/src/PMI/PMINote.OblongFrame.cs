/*
 * Draws a note's oblong frame, a rectangle around the text closed by a half circle at each end,
 * and records where a leader's stub line may start. DrawOblongFrame sizes the frame from the
 * number of text lines and the gaps, picks the in-plane directions, then places the four corners
 * from the anchor point. From the corners it derives the edge midpoints and the outer tips of the
 * end caps. These points serve as the stub line start or as candidates added to
 * FrameAnchorPointsList. It then draws the text when needed, grows the PMI bounding box and, for
 * frame display types, draws the bottom edge, right cap, top edge and left cap with OpenGL.
 */
using System;
using System.Collections;
using DRARINIX.OpenGL;
using DRARINIX;
using DRARINIX.MathUtil;
using UnifiedInterop;

namespace DRARINIX.MelveTor.PMI {
    public partial class PMINote : PMIEntityItemNode, IPMINote, ITreeNodeInterface, ITreeNodeGLInterface, IDisplayTreeNode {

        /// <summary>
        /// Location_in is the frame's anchor point, TextGaps[1] is the gap between the text and the
        /// frame at top and bottom, and ColorData must hold four RGBA values. An AnchorType of
        /// UNKNOWN means the type is taken from the note's own anchor position.
        /// </summary>
        private void DrawOblongFrame(double[] Location_in, double MaximumStringlength, double textsize, double[] TextGaps, float[] ColorData, IPMIFrameStyle FrameStyle, PMIANCHORTYPE AnchorType = PMIANCHORTYPE.UNKNOWN) {

            // Array assignment copies the reference, so Location, Location_in and whichever corner
            // or midpoint the anchor case assigns from it are one array.
            double[] Location = Location_in;

            PMIAnchorPosition tmpAnchorPosition = GetAnchorPosition();
            PMIANCHORELEMENT AnchorElement = tmpAnchorPosition.enumAnchorElement;

            // If the note's anchor position also reports UNKNOWN, the switch below lays the frame
            // out as TOP_LEFT.
            if (AnchorType == PMIANCHORTYPE.UNKNOWN)
                AnchorType = tmpAnchorPosition.enumAnchorType;

            PMIPlane tmpPlane = this.GetPMIPlane();

            // Start from the PMI plane's own axes; later steps may replace them by rotated or
            // screen-parallel directions.
            double[] XDir = tmpPlane.xAxis;
            Vector.Normalize(ref XDir);

            double[] YDir = tmpPlane.yAxis;
            Vector.Normalize(ref YDir);

            double[] Top_Left = new double[3];
            double[] Top_Right = new double[3];
            double[] Bottom_Right = new double[3];
            double[] Bottom_Left = new double[3];
            double[] Mid_Left = new double[3];
            double[] Mid_Right = new double[3];
            double[] Mid_Top = new double[3];
            double[] Mid_Bottom = new double[3];
            double[] Far_Right = new double[3];
            double[] Far_Left = new double[3];

            IPMITextStyle textStyle = GetTextStyle();
            double textLineSpacing = textStyle.GetLineSpacing();

            // Zero or Double.MinValue spacing is replaced by 0.001, so multi-line text still adds
            // a small gap to the height below.
            if ((textLineSpacing == 0.0) || (textLineSpacing == Double.MinValue))
                textLineSpacing = 0.001;

            double framewidth = TextGaps[0];
            double framelength = TextGaps[1];

            double height = 0.0;
            double width = 0.0;

            PMIFRAME_DISPLAYTYPE displayType = FrameStyle.GetDisplayType();
            PMIBOOLTYPE IsVariableFrame = FrameStyle.IsVariableFrameSize();
            // A variable-size frame gets a fixed 0.02 by 0.01 size, independent of the text;
            // otherwise the frame is fitted to the text.
            if ((IsVariableFrame == PMIBOOLTYPE.YES) || (IsVariableFrame == PMIBOOLTYPE.PMITRUE)) {
                width = 0.02;
                height = 0.01;
            } else {
                // Height is the stacked text lines, the spacing between them and one gap above and
                // one below; for example 2 lines of size 3.5 with spacing 1 and gap 0.5 give 7 + 1
                // + 1 = 9. Width is the longest string length. Half the height is also the radius
                // of each end cap.
                height = (numberofTexts * textsize) + ((numberofTexts - 1) * textLineSpacing) + (2 * framelength);
                width = MaximumStringlength;
            }

            // A non-zero orientation angle replaces both directions with ones computed from the
            // anchor type, location and frame width.
            double orientationAngle = GetOrientationAngle();
            if (orientationAngle != 0) {
                double[] XDir1 = new double[3];
                double[] YDir1 = new double[3];

                ComputeTextHorizantalAndVerticalDirection(AnchorType, Location, width, orientationAngle, ref XDir1, ref YDir1);
                XDir = XDir1;
                YDir = YDir1;
            }

            // Screen-flat notes override any rotation above with directions parallel to the screen
            // at the anchor.
            if (IsFlatToScreen() == PMIBOOLTYPE.YES || IsFlatToScreen() == PMIBOOLTYPE.PMITRUE) {
                PMIUtilities.GetParallelToScreenDirections(Location, ref XDir, ref YDir);
            }

            // The final frame directions are kept in HorizontalDir and VerticalDir; the later
            // reassignment of XDir and YDir for the text binds new arrays and so leaves these
            // fields unchanged.
            HorizontalDir = XDir;
            VerticalDir = YDir;

            // Each case derives Bottom_Left, Bottom_Right, Top_Left and Top_Right from the anchor.
            // Left and right anchors first move the anchor inward along XDir by half the height,
            // the end cap radius, so the cap ends near the anchor and the straight edges start
            // past it; center anchors need no such shift. Right anchors build the rectangle with
            // negative distances along XDir.
            switch (AnchorType) {

                case PMIANCHORTYPE.BOTTOM_LEFT:
                    Bottom_Left = Location;
                    // Example: with height 9 the bottom-left corner sits 4.5 along XDir from the
                    // anchor, and the top-left corner 9 along YDir above that.
                    Vector.FindEndPoint(Bottom_Left, height * 0.50, XDir, Bottom_Left);
                    Vector.FindEndPoint(Bottom_Left, height, YDir, Top_Left);
                    Vector.FindEndPoint(Bottom_Left, width, XDir, Bottom_Right);
                    Vector.FindEndPoint(Top_Left, width, XDir, Top_Right);
                    break;

                case PMIANCHORTYPE.MIDDLE_LEFT:
                    Mid_Left = Location;

                    // The anchor is the middle of the left side, so the bottom edge lies half the
                    // height below it.
                    Vector.FindEndPoint(Mid_Left, height * 0.5, XDir, Mid_Left);
                    Vector.FindEndPoint(Mid_Left, -(height * 0.5), YDir, Bottom_Left);
                    Vector.FindEndPoint(Bottom_Left, height, YDir, Top_Left);
                    Vector.FindEndPoint(Bottom_Left, width, XDir, Bottom_Right);
                    Vector.FindEndPoint(Top_Left, width, XDir, Top_Right);

                    break;

                // UNKNOWN shares the top-left layout, with the bottom edge a full height below the
                // top.
                case PMIANCHORTYPE.UNKNOWN:
                case PMIANCHORTYPE.TOP_LEFT:
                    Top_Left = Location;

                    Vector.FindEndPoint(Top_Left, height * 0.5, XDir, Top_Left);
                    Vector.FindEndPoint(Top_Left, -height, YDir, Bottom_Left);
                    Vector.FindEndPoint(Bottom_Left, width, XDir, Bottom_Right);
                    Vector.FindEndPoint(Top_Left, width, XDir, Top_Right);

                    break;

                case PMIANCHORTYPE.TOP_RIGHT:

                    Top_Right = Location;
                    // The top-right corner is moved back along XDir by the cap radius, then the
                    // other corners are built leftward and downward from it.
                    Vector.FindEndPoint(Top_Right, -height * 0.5, XDir, Top_Right);
                    Vector.FindEndPoint(Top_Right, -height, YDir, Bottom_Right);
                    Vector.FindEndPoint(Top_Right, -width, XDir, Top_Left);
                    Vector.FindEndPoint(Bottom_Right, -width, XDir, Bottom_Left);

                    break;

                case PMIANCHORTYPE.MIDDLE_RIGHT:

                    Mid_Right = Location;

                    Vector.FindEndPoint(Mid_Right, -height * 0.5, XDir, Mid_Right);
                    // Both right corners lie half the height either side of the right midpoint.
                    Vector.FindEndPoint(Mid_Right, -(height * 0.5), YDir, Bottom_Right);
                    Vector.FindEndPoint(Mid_Right, height * 0.5, YDir, Top_Right);
                    Vector.FindEndPoint(Top_Right, -width, XDir, Top_Left);
                    Vector.FindEndPoint(Bottom_Right, -width, XDir, Bottom_Left);

                    break;

                case PMIANCHORTYPE.BOTTOM_RIGHT:

                    Bottom_Right = Location;

                    // The bottom-right corner is shifted back by the cap radius before the rest of
                    // the rectangle is built leftward and upward.
                    Vector.FindEndPoint(Bottom_Right, -height * 0.5, XDir, Bottom_Right);
                    Vector.FindEndPoint(Bottom_Right, -width, XDir, Bottom_Left);
                    Vector.FindEndPoint(Bottom_Right, height, YDir, Top_Right);
                    Vector.FindEndPoint(Bottom_Left, height, YDir, Top_Left);

                    break;

                case PMIANCHORTYPE.TOP_CENTER:
                    Mid_Top = Location;

                    // The anchor is the middle of the top edge, so the edge extends half the width
                    // each way with no cap shift.
                    Vector.FindEndPoint(Mid_Top, -(width * 0.5), XDir, Top_Left);
                    Vector.FindEndPoint(Mid_Top, (width * 0.5), XDir, Top_Right);
                    Vector.FindEndPoint(Top_Left, -height, YDir, Bottom_Left);
                    Vector.FindEndPoint(Bottom_Left, width, XDir, Bottom_Right);

                    break;

                case PMIANCHORTYPE.MIDDLE_CENTER:

                    // The anchor is the frame's center; walking half the height down and half the
                    // width left reaches Bottom_Left. No point here shares Location's array, so
                    // every midpoint is computed below.
                    Vector.FindEndPoint(Location, -(height * 0.5), YDir, Mid_Bottom);
                    Vector.FindEndPoint(Mid_Bottom, -(width * 0.5), XDir, Bottom_Left);
                    Vector.FindEndPoint(Bottom_Left, height, YDir, Top_Left);
                    Vector.FindEndPoint(Bottom_Left, width, XDir, Bottom_Right);
                    Vector.FindEndPoint(Top_Left, width, XDir, Top_Right);

                    break;

                case PMIANCHORTYPE.BOTTOM_CENTER:
                    Mid_Bottom = Location;

                    // The anchor is the middle of the bottom edge, so the rectangle grows half the
                    // width left and the full height up.
                    Vector.FindEndPoint(Mid_Bottom, -(width * 0.5), XDir, Bottom_Left);
                    Vector.FindEndPoint(Bottom_Left, height, YDir, Top_Left);
                    Vector.FindEndPoint(Bottom_Left, width, XDir, Bottom_Right);
                    Vector.FindEndPoint(Top_Left, width, XDir, Top_Right);

                    break;

            }

            // Each midpoint is derived from the corners except the one the anchor case already set
            // from Location, which holds that point. Mid_Right is built from Mid_Left, so it needs
            // Mid_Left set first.
            if (AnchorType != PMIANCHORTYPE.MIDDLE_LEFT)
                Vector.FindEndPoint(Bottom_Left, (height * 0.5), YDir, Mid_Left);

            if (AnchorType != PMIANCHORTYPE.BOTTOM_CENTER)
                Vector.FindEndPoint(Bottom_Left, (width * 0.5), XDir, Mid_Bottom);

            if (AnchorType != PMIANCHORTYPE.MIDDLE_RIGHT)
                Vector.FindEndPoint(Mid_Left, width, XDir, Mid_Right);

            if (AnchorType != PMIANCHORTYPE.TOP_CENTER)
                Vector.FindEndPoint(Top_Left, (width * 0.5), XDir, Mid_Top);

            // Far_Right and Far_Left are the outermost points of the end caps, half the height
            // beyond the side midpoints; with height 9 they lie 4.5 outside the straight edges.
            Vector.FindEndPoint(Mid_Right, (height * 0.5), XDir, Far_Right);
            Vector.FindEndPoint(Mid_Left, -height * 0.5, XDir, Far_Left);

            PMIBOOLTYPE StandardBehaviourStatus = LeaderPlacement.StandardBehaviourStatus;

            // A specified anchor point uses FrameAnchorPointNumber: 1 to 3 along the top, 4 and 5
            // at the cap tips, 6 to 8 along the bottom. Under standard behaviour, numbers 1 and 2
            // map to the left and right cap tips instead.
            if (LeaderPlacement.enumAttachPosition == PMILEADER_ATTACHPOSITION.SPECIFIED_ANCHOR_POINT) {

                switch (LeaderPlacement.FrameAnchorPointNumber) {
                    case 1:
                        if (StandardBehaviourStatus == PMIBOOLTYPE.YES || StandardBehaviourStatus == PMIBOOLTYPE.PMITRUE)
                            m_bStublineStartPnt = Far_Left;
                        else
                            m_bStublineStartPnt = Top_Left;
                        break;

                    case 2:
                        if (StandardBehaviourStatus == PMIBOOLTYPE.YES || StandardBehaviourStatus == PMIBOOLTYPE.PMITRUE)
                            m_bStublineStartPnt = Far_Right;
                        else
                            m_bStublineStartPnt = Mid_Top;
                        break;

                    case 3:
                        m_bStublineStartPnt = Top_Right;
                        break;

                    case 4:
                        m_bStublineStartPnt = Far_Left;
                        break;

                    case 5:
                        m_bStublineStartPnt = Far_Right;
                        break;

                    case 6:
                        m_bStublineStartPnt = Bottom_Left;
                        break;

                    case 7:
                        m_bStublineStartPnt = Mid_Bottom;
                        break;

                    case 8:
                        m_bStublineStartPnt = Bottom_Right;
                        break;

                    // Number 0 leaves m_bStublineStartPnt unchanged and adds candidate points to
                    // FrameAnchorPointsList. Under standard behaviour it adds only the two cap
                    // tips; otherwise it adds all eight points.
                    case 0:

                        if (StandardBehaviourStatus == PMIBOOLTYPE.YES || StandardBehaviourStatus == PMIBOOLTYPE.PMITRUE) {
                            FrameAnchorPointsList.Add(Far_Left);
                            FrameAnchorPointsList.Add(Far_Right);
                        } else {

                            FrameAnchorPointsList.Add(Top_Left);
                            FrameAnchorPointsList.Add(Mid_Top);
                            FrameAnchorPointsList.Add(Top_Right);
                            FrameAnchorPointsList.Add(Far_Left);
                            FrameAnchorPointsList.Add(Far_Right);
                            FrameAnchorPointsList.Add(Bottom_Left);
                            FrameAnchorPointsList.Add(Mid_Bottom);
                            FrameAnchorPointsList.Add(Bottom_Right);

                        }
                        break;

                    // Any other number starts the stub line at the bottom-left corner.
                    default:
                        m_bStublineStartPnt = Bottom_Left;
                        break;
                }


            } else {
                // Named attach positions set the stub start and write back the matching
                // FrameAnchorPointNumber, using the same 1 to 8 numbering as the non-standard
                // specified case.
                switch (LeaderPlacement.enumAttachPosition) {

                    case PMILEADER_ATTACHPOSITION.TOP_LEFT:
                        m_bStublineStartPnt = Top_Left;
                        LeaderPlacement.FrameAnchorPointNumber = 1;
                        break;

                    case PMILEADER_ATTACHPOSITION.TOP_CENTER:
                        m_bStublineStartPnt = Mid_Top;
                        LeaderPlacement.FrameAnchorPointNumber = 2;
                        break;

                    case PMILEADER_ATTACHPOSITION.TOP_RIGHT:
                        m_bStublineStartPnt = Top_Right;
                        LeaderPlacement.FrameAnchorPointNumber = 3;
                        break;

                    case PMILEADER_ATTACHPOSITION.MIDDLE_LEFT:
                        m_bStublineStartPnt = Far_Left;
                        LeaderPlacement.FrameAnchorPointNumber = 4;
                        break;

                    case PMILEADER_ATTACHPOSITION.MIDDLE_RIGHT:
                        m_bStublineStartPnt = Far_Right;
                        LeaderPlacement.FrameAnchorPointNumber = 5;
                        break;

                    case PMILEADER_ATTACHPOSITION.BOTTOM_LEFT:
                        m_bStublineStartPnt = Bottom_Left;
                        LeaderPlacement.FrameAnchorPointNumber = 6;
                        break;

                    case PMILEADER_ATTACHPOSITION.BOTTOM_CENTER:
                        m_bStublineStartPnt = Mid_Bottom;
                        LeaderPlacement.FrameAnchorPointNumber = 7;
                        break;

                    case PMILEADER_ATTACHPOSITION.BOTTOM_RIGHT:
                        m_bStublineStartPnt = Bottom_Right;
                        LeaderPlacement.FrameAnchorPointNumber = 8;
                        break;

                    // Closest-side positions set no stub start here; they only add that side's
                    // candidates, from left to right.
                    case PMILEADER_ATTACHPOSITION.BELOW_BOTTOM_LINE_CLOSEST_SIDE:
                    case PMILEADER_ATTACHPOSITION.BOTTOM_CLOSEST_SIDE:
                        FrameAnchorPointsList.Add(Bottom_Left);
                        FrameAnchorPointsList.Add(Mid_Bottom);
                        FrameAnchorPointsList.Add(Bottom_Right);
                        break;

                    case PMILEADER_ATTACHPOSITION.TOP_CLOSEST_SIDE:
                        FrameAnchorPointsList.Add(Top_Left);
                        FrameAnchorPointsList.Add(Mid_Top);
                        FrameAnchorPointsList.Add(Top_Right);
                        break;

                    case PMILEADER_ATTACHPOSITION.MIDDLE_CLOSEST_SIDE:
                        FrameAnchorPointsList.Add(Far_Left);
                        FrameAnchorPointsList.Add(Far_Right);
                        break;

                    // Same candidate choice as a specified anchor point of 0.
                    case PMILEADER_ATTACHPOSITION.CLOSEST:

                        if (StandardBehaviourStatus == PMIBOOLTYPE.YES || StandardBehaviourStatus == PMIBOOLTYPE.PMITRUE) {
                            FrameAnchorPointsList.Add(Far_Left);
                            FrameAnchorPointsList.Add(Far_Right);
                        } else {
                            FrameAnchorPointsList.Add(Top_Left);
                            FrameAnchorPointsList.Add(Mid_Top);
                            FrameAnchorPointsList.Add(Top_Right);
                            FrameAnchorPointsList.Add(Far_Left);
                            FrameAnchorPointsList.Add(Far_Right);
                            FrameAnchorPointsList.Add(Bottom_Left);
                            FrameAnchorPointsList.Add(Mid_Bottom);
                            FrameAnchorPointsList.Add(Bottom_Right);
                        }
                        break;

                    // Unlisted attach positions fall back to the top-left corner, number 1.
                    default:
                        m_bStublineStartPnt = Top_Left;
                        LeaderPlacement.FrameAnchorPointNumber = 1;
                        break;
                }
            }


            // Text is drawn here only when the note is not anchored on its text element and the
            // display type includes content.
            if (AnchorElement != PMIANCHORELEMENT.TEXT) {
                if (displayType == PMIFRAME_DISPLAYTYPE.CONTENT_ONLY || displayType == PMIFRAME_DISPLAYTYPE.FRAME_AND_CONTENT) {
                    // The text direction adds the lettering angle to the frame orientation; the
                    // recomputation passes the longest string length as the width.
                    double TextOrientationAngle = textStyle.GetLetteringAngle() + orientationAngle;
                    if (TextOrientationAngle != 0) {
                        double[] XDir1 = new double[3];
                        double[] YDir1 = new double[3];

                        ComputeTextHorizantalAndVerticalDirection(AnchorType, Location, MaximumStringlength, TextOrientationAngle, ref XDir1, ref YDir1);
                        XDir = XDir1;
                        YDir = YDir1;
                    }

                    double[] tmpPos = new double[3];
                    // Moving 0 along XDir copies Top_Left into tmpPos, so the next step moves the
                    // copy and leaves the frame corner in place.
                    Vector.FindEndPoint(Top_Left, 0, XDir, tmpPos);
                    // The first line is placed one text size plus the top gap below the top edge;
                    // with size 3.5 and gap 0.5 that is 4 below.
                    Vector.FindEndPoint(tmpPos, -(textsize + framelength), YDir, tmpPos);
                    UpdatePMIBoundingBox(tmpPos[0], tmpPos[1], tmpPos[2]);
                    DrawText(tmpPos, XDir, YDir);
                }
            }

            // The corners and cap tips are added to the bounding box even when the frame itself is
            // not drawn.
            UpdatePMIBoundingBox(Bottom_Left[0], Bottom_Left[1], Bottom_Left[2]);
            UpdatePMIBoundingBox(Bottom_Right[0], Bottom_Right[1], Bottom_Right[2]);
            UpdatePMIBoundingBox(Top_Right[0], Top_Right[1], Top_Right[2]);
            UpdatePMIBoundingBox(Top_Left[0], Top_Left[1], Top_Left[2]);
            UpdatePMIBoundingBox(Far_Left[0], Far_Left[1], Far_Left[2]);
            UpdatePMIBoundingBox(Far_Right[0], Far_Right[1], Far_Right[2]);

            if (displayType == PMIFRAME_DISPLAYTYPE.FRAME_AND_CONTENT || displayType == PMIFRAME_DISPLAYTYPE.FRAME_ONLY) {
                // The color is set once before the edges are drawn.
                gl.Color4f(ColorData[0], ColorData[1], ColorData[2], ColorData[3]);
                gl.Begin(gl._GL_LINE_STRIP);
                gl.Vertex3dv(Bottom_Left);
                gl.Vertex3dv(Bottom_Right);
                gl.End();

                // The right cap sweeps from -π/2 to π/2 in steps of π/100 around Mid_Right, with
                // the cap radius. The angle is accumulated in floating point, so rounding decides
                // whether the point at exactly π/2 is included.
                ArrayList ArcPointsList = new ArrayList();
                double initAngle = -Math.PI / 2;
                double endAngle = Math.PI / 2;

                double angleInc = (endAngle - initAngle) / 100;
                double angle = initAngle;


                while (angle <= endAngle) {
                    double[] pnt = PMIUtilities.GetPointOnArc(Mid_Right, angle, height * 0.50, tmpPlane);
                    // Each arc point also widens the PMI bounding box.
                    UpdatePMIBoundingBox(pnt[0], pnt[1], pnt[2]);
                    ArcPointsList.Add(pnt);
                    angle += angleInc;
                }
                

                DisplayUtility.GlUtility.DrawPMISymbolCircularity(Mid_Right, ColorData, ArcPointsList);


                // The top edge runs from right to left, continuing round the outline after the
                // right cap.
                gl.Begin(gl._GL_LINE_STRIP);
                gl.Vertex3dv(Top_Right);
                gl.Vertex3dv(Top_Left);
                gl.End();


                // π/2 to 3π/2 sweeps the left half circle around Mid_Left.
                double initAngle1 = Math.PI / 2;
                double endAngle1 = initAngle1 + Math.PI;

                double angleInc1 = (endAngle1 - initAngle1) / 100;
                double angle1 = initAngle1;

                while (angle1 <= endAngle1) {
                    double[] pnt = PMIUtilities.GetPointOnArc(Mid_Left, angle1, height * 0.50, tmpPlane);
                    UpdatePMIBoundingBox(pnt[0], pnt[1], pnt[2]);
                    ArcPointsList.Add(pnt);
                    angle1 += angleInc1;
                }

                // ArcPointsList still holds the right cap's points, so this call receives both
                // arcs' points.
                DisplayUtility.GlUtility.DrawPMISymbolCircularity(Mid_Left, ColorData, ArcPointsList);
            }


        }
    }
}
