/*
 * Draws a square note frame whose four corners are cut off at a quarter of the side, so the
 * outline is an octagon. The method first sizes the square, either at a fixed side of 0.04 or to
 * fit the text, then orients it on the note plane, the rotated text axes or the screen. It places
 * the corners from whichever anchor point Location stands for and derives the eight outline points
 * and four chamfer midpoints from them. These points give the leader stub start or a list of
 * candidate attach points, grow the bounding box, position the text and feed the vertex list of
 * the outline.
 */
using System;
using UnifiedInterop;
using DRARINIX.MathUtil;

namespace DRARINIX.MelveTor.PMI
{
    public partial class PMINote : PMIEntityItemNode, IPMINote, ITreeNodeInterface, ITreeNodeGLInterface, IDisplayTreeNode
    {
        /// <summary>
        /// Lays out and draws one octagonal frame around the note text; TextGaps holds the
        /// horizontal padding at [0] and the vertical padding at [1], and ColorData holds four
        /// colour components; when AnchorType is left at its default, the note's own anchor type is
        /// used instead.
        /// </summary>
        private void DrawFixedSupportFrame(double[] Location_in, double MaximumStringlength, double textsize, double[] TextGaps, float[] ColorData, IPMIFrameStyle FrameStyle, PMIANCHORTYPE AnchorType = default(PMIANCHORTYPE))
        {
            // Location is the caller's array, not a copy, so any write into it below, including
            // through the corner aliases set in the anchor switch, is seen by the caller.
            double[] Location = Location_in;
            PMIAnchorPosition AnchorPosition = GetAnchorPosition();
            PMIANCHORELEMENT AnchorElement = AnchorPosition.enumAnchorElement;
            if (AnchorType == default(PMIANCHORTYPE)) AnchorType = AnchorPosition.enumAnchorType;
            PMIPlane plane = GetPMIPlane();
            double[] XDir = plane.xAxis;
            Vector.Normalize(ref XDir);
            double[] YDir = plane.yAxis;
            Vector.Normalize(ref YDir);
            double[] Point2 = new double[3];
            double[] Point3 = new double[3];
            double[] Point4 = new double[3];
            double[] Point5 = new double[3];
            double[] Point6 = new double[3];
            double[] Point7 = new double[3];
            double[] Point8 = new double[3];
            double[] Point9 = new double[3];

            IPMITextStyle textstyle = GetTextStyle();
            double linespacing = textstyle.GetLineSpacing();
            // A line spacing of zero or double.MinValue is treated as unset and replaced with
            // 0.001, so multi-line text height still includes some spacing between lines.
            if (linespacing == 0.0 || linespacing == double.MinValue)
                linespacing = 0.001;
            double XGap = TextGaps[0];
            double YGap = TextGaps[1];

            // The text box is the longest line plus padding on both sides; its height is every
            // line plus the gaps between lines plus padding above and below, e.g. two lines of
            // 0.01 with spacing 0.001 and YGap 0.002 give 0.025.
            double textwidth = MaximumStringlength + 2.0 * XGap;
            double textheight = numberofTexts * textsize + (numberofTexts - 1) * linespacing + 2.0 * YGap;
            double width = 0.0;
            PMIFRAME_DISPLAYTYPE displaytype = FrameStyle.GetDisplayType();

            PMIBOOLTYPE FrameSizeVariability = FrameStyle.IsVariableFrameSize();
            // Both the PMIFALSE and NO values mean a fixed frame size; every other value,
            // including unset ones, takes the variable branch below.
            if (FrameSizeVariability == PMIBOOLTYPE.PMIFALSE || FrameSizeVariability == PMIBOOLTYPE.NO)
            {
                width = 0.04;
                // A fixed frame is widened only in the sense that its padding grows: when the text
                // box is larger than 0.04 the side stays 0.04 and the gaps are left as given.
                double maxDimension = textwidth > textheight ? textwidth : textheight;
                if (width > maxDimension)
                {
                    // Example: text width 0.024 (string 0.02 plus XGap 0.002 on each side) gives
                    // difference 0.016, so XGap becomes 0.008 and the text starts 0.008 in from
                    // the left edge.
                    double difference = width - textwidth;
                    if (AnchorElement == PMIANCHORELEMENT.TEXT)
                    {
                        // When the anchor is on the text rather than the frame, Location moves
                        // back along XDir by the extra gap, here -(0.008 - 0.002) = -0.006, so the
                        // text keeps its position and the frame grows around it.
                        Vector.FindEndPoint(Location, -(difference * 0.5 - XGap), XDir, Location);
                    }
                    XGap = difference * 0.5;
                }
            }
            else
            {
                // A variable frame is a square whose side is the larger of text width and text
                // height, so the text box always fits inside it.
                width = textwidth > textheight ? textwidth : textheight;
            }

            // leftXGap is the vertical slack inside the square once every line's height is taken
            // out; half of it is later used as the top margin, and line spacing is not subtracted
            // here.
            double leftXGap = width - numberofTexts * textsize;
            double RotationFromX = GetOrientationAngle();
            // A non-zero orientation replaces the plane axes with rotated text axes, and a
            // flat-to-screen setting after that replaces them again with screen-parallel axes, so
            // the screen setting wins when both apply.
            if (RotationFromX != 0.0)
            {
                double[] TextVerticalDir = new double[3];
                double[] TextHorizontalDir = new double[3];
                ComputeTextHorizantalAndVerticalDirection(AnchorType, Location, width, RotationFromX, ref TextHorizontalDir, ref TextVerticalDir);
                XDir = TextHorizontalDir;
                YDir = TextVerticalDir;
            }
            if (IsFlatToScreen() == PMIBOOLTYPE.PMITRUE || IsFlatToScreen() == PMIBOOLTYPE.YES)
            {
                PMIUtilities.GetParallelToScreenDirections(Location, ref XDir, ref YDir);
            }

            // The final axes are stored before the corners are placed, so the stored directions
            // match the drawn frame.
            HorizontalDir = XDir;
            VerticalDir = YDir;
            // Corner naming used throughout: Point4 bottom-left, Point3 bottom-right, Point5
            // top-left, Point7 top-right; Point6, Point2, Point9 and Point8 are the midpoints of
            // the left, top, right and bottom sides. Each case places the point named by the
            // anchor at Location and walks to the others by whole or half sides along XDir and
            // YDir. An anchor type with no case leaves every point at the origin.
            switch (AnchorType)
            {
                // Location is the bottom-left corner, and Point4 becomes the same array as
                // Location rather than a copy.
                case PMIANCHORTYPE.BOTTOM_LEFT:
                    Point4 = Location;
                    Vector.FindEndPoint(Point4, width, YDir, Point5);
                    Vector.FindEndPoint(Point4, width, XDir, Point3);
                    Vector.FindEndPoint(Point5, width, XDir, Point7);

                    Vector.FindEndPoint(Point4, width * 0.5, YDir, Point6);
                    Vector.FindEndPoint(Point4, width * 0.5, XDir, Point8);

                    Vector.FindEndPoint(Point6, width, XDir, Point9);
                    Vector.FindEndPoint(Point5, width * 0.5, XDir, Point2);
                    break;
                // Location is the middle of the left side; the bottom-left corner is half a side
                // below it.
                case PMIANCHORTYPE.MIDDLE_LEFT:
                    Point6 = Location;
                    Vector.FindEndPoint(Point6, -(width * 0.5), YDir, Point4);
                    Vector.FindEndPoint(Point4, width, YDir, Point5);
                    Vector.FindEndPoint(Point4, width, XDir, Point3);
                    Vector.FindEndPoint(Point5, width, XDir, Point7);

                    Vector.FindEndPoint(Point4, width * 0.5, XDir, Point8);
                    Vector.FindEndPoint(Point6, width, XDir, Point9);
                    Vector.FindEndPoint(Point5, width * 0.5, XDir, Point2);
                    break;
                // An unknown anchor type is laid out as top-left, with Location as the top-left
                // corner.
                case PMIANCHORTYPE.UNKNOWN:
                case PMIANCHORTYPE.TOP_LEFT:
                    Point5 = Location;
                    Vector.FindEndPoint(Point5, -width, YDir, Point4);
                    Vector.FindEndPoint(Point4, width, XDir, Point3);
                    Vector.FindEndPoint(Point5, width, XDir, Point7);

                    Vector.FindEndPoint(Point4, width * 0.5, YDir, Point6);
                    Vector.FindEndPoint(Point4, width * 0.5, XDir, Point8);
                    Vector.FindEndPoint(Point6, width, XDir, Point9);
                    Vector.FindEndPoint(Point5, width * 0.5, XDir, Point2);
                    break;
                // Location is the top-right corner; Point9 is derived from Point6 one full side to
                // the right, which puts it on the right side.
                case PMIANCHORTYPE.TOP_RIGHT:
                    Point7 = Location;
                    Vector.FindEndPoint(Point7, -width, YDir, Point3);
                    Vector.FindEndPoint(Point7, -width, XDir, Point5);
                    Vector.FindEndPoint(Point3, -width, XDir, Point4);
                    Vector.FindEndPoint(Point4, width * 0.5, YDir, Point6);
                    Vector.FindEndPoint(Point4, width * 0.5, XDir, Point8);
                    Vector.FindEndPoint(Point6, width, XDir, Point9);
                    Vector.FindEndPoint(Point5, width * 0.5, XDir, Point2);
                    break;
                // Location is the middle of the right side, so Point9 is not recomputed.
                case PMIANCHORTYPE.MIDDLE_RIGHT:
                    Point9 = Location;
                    Vector.FindEndPoint(Point9, -(width * 0.5), YDir, Point3);
                    Vector.FindEndPoint(Point9, width * 0.5, YDir, Point7);
                    Vector.FindEndPoint(Point7, -width, XDir, Point5);
                    Vector.FindEndPoint(Point3, -width, XDir, Point4);
                    Vector.FindEndPoint(Point4, width * 0.5, YDir, Point6);
                    Vector.FindEndPoint(Point4, width * 0.5, XDir, Point8);
                    Vector.FindEndPoint(Point5, width * 0.5, XDir, Point2);
                    break;
                // Location is the bottom-right corner.
                case PMIANCHORTYPE.BOTTOM_RIGHT:
                    Point3 = Location;
                    Vector.FindEndPoint(Point3, -width, XDir, Point4);
                    Vector.FindEndPoint(Point3, width, YDir, Point7);
                    Vector.FindEndPoint(Point4, width, YDir, Point5);
                    Vector.FindEndPoint(Point4, width * 0.5, YDir, Point6);
                    Vector.FindEndPoint(Point4, width * 0.5, XDir, Point8);
                    Vector.FindEndPoint(Point6, width, XDir, Point9);
                    Vector.FindEndPoint(Point5, width * 0.5, XDir, Point2);
                    break;
                // Location is the middle of the top side, so Point2 is not recomputed.
                case PMIANCHORTYPE.TOP_CENTER:
                    Point2 = Location;
                    Vector.FindEndPoint(Point2, -(width * 0.5), XDir, Point5);
                    Vector.FindEndPoint(Point2, width * 0.5, XDir, Point7);
                    Vector.FindEndPoint(Point5, -width, YDir, Point4);
                    Vector.FindEndPoint(Point4, width, XDir, Point3);
                    Vector.FindEndPoint(Point4, width * 0.5, YDir, Point6);
                    Vector.FindEndPoint(Point4, width * 0.5, XDir, Point8);
                    Vector.FindEndPoint(Point6, width, XDir, Point9);
                    break;
                case PMIANCHORTYPE.MIDDLE_CENTER:
                    // NewLocation is the same array as Location, so the first step moves Location
                    // itself half a side down to the bottom-centre point before the bottom-left
                    // corner is taken from it.
                    double[] NewLocation = Location;
                    Vector.FindEndPoint(NewLocation, -(width * 0.5), YDir, NewLocation);
                    Vector.FindEndPoint(NewLocation, -(width * 0.5), XDir, Point4);
                    Vector.FindEndPoint(Point4, width, YDir, Point5);
                    Vector.FindEndPoint(Point4, width, XDir, Point3);
                    Vector.FindEndPoint(Point5, width, XDir, Point7);
                    Vector.FindEndPoint(Point4, width * 0.5, YDir, Point6);
                    Vector.FindEndPoint(Point4, width * 0.5, XDir, Point8);
                    Vector.FindEndPoint(Point6, width, XDir, Point9);
                    Vector.FindEndPoint(Point5, width * 0.5, XDir, Point2);
                    break;
                // Location is the middle of the bottom side, so Point8 is not recomputed.
                case PMIANCHORTYPE.BOTTOM_CENTER:
                    Point8 = Location;
                    Vector.FindEndPoint(Point8, -(width * 0.5), XDir, Point4);
                    Vector.FindEndPoint(Point4, width, YDir, Point5);
                    Vector.FindEndPoint(Point4, width, XDir, Point3);
                    Vector.FindEndPoint(Point5, width, XDir, Point7);
                    Vector.FindEndPoint(Point4, width * 0.5, YDir, Point6);
                    Vector.FindEndPoint(Point6, width, XDir, Point9);
                    Vector.FindEndPoint(Point5, width * 0.5, XDir, Point2);
                    break;
            }
            double[] Point10 = new double[3];
            double[] Point11 = new double[3];
            double[] Point12 = new double[3];
            double[] Point13 = new double[3];
            double[] Point14 = new double[3];
            double[] Point15 = new double[3];
            double[] Point16 = new double[3];
            double[] Point17 = new double[3];

            // Octagon vertices lie a quarter and three quarters along each side: Point10 and
            // Point11 on the left side going up, Point12 and Point13 on the top going right,
            // Point15 and Point14 on the right side going up, and Point17 and Point16 on the
            // bottom going right.
            Vector.FindEndPoint(Point4, width * 0.25, YDir, Point10);
            Vector.FindEndPoint(Point10, width * 0.5, YDir, Point11);
            Vector.FindEndPoint(Point5, width * 0.25, XDir, Point12);
            Vector.FindEndPoint(Point12, width * 0.5, XDir, Point13);

            Vector.FindEndPoint(Point4, width * 0.25, XDir, Point17);
            Vector.FindEndPoint(Point17, width * 0.5, XDir, Point16);

            Vector.FindEndPoint(Point3, width * 0.25, YDir, Point15);
            Vector.FindEndPoint(Point15, width * 0.5, YDir, Point14);

            double[] MidPoint31 = new double[3];
            double[] MidPoint32 = new double[3];
            double[] MidPoint33 = new double[3];
            double[] MidPoint34 = new double[3];

            double[] UnitVector31 = new double[3];
            double[] UnitVector32 = new double[3];
            double[] UnitVector33 = new double[3];
            double[] UnitVector34 = new double[3];
            double Distance31;
            double Distance32;
            double Distance33;
            double Distance34;
            // Each chamfer midpoint is found by walking half the distance from one end along the
            // unit vector toward the other end. MidPoint31 lies on the top-left cut, MidPoint32 on
            // the top-right, MidPoint33 on the bottom-right and MidPoint34 on the bottom-left.
            Vector.FindUnitVector(Point11, Point12, UnitVector31);
            Distance31 = Vector.Distance(Point11, Point12);
            Vector.FindEndPoint(Point11, Distance31 * 0.5, UnitVector31, MidPoint31);
            Vector.FindUnitVector(Point13, Point14, UnitVector32);
            Distance32 = Vector.Distance(Point13, Point14);
            Vector.FindEndPoint(Point13, Distance32 * 0.5, UnitVector32, MidPoint32);
            Vector.FindUnitVector(Point15, Point16, UnitVector33);
            Distance33 = Vector.Distance(Point15, Point16);
            Vector.FindEndPoint(Point15, Distance33 * 0.5, UnitVector33, MidPoint33);
            Vector.FindUnitVector(Point17, Point10, UnitVector34);
            Distance34 = Vector.Distance(Point17, Point10);
            Vector.FindEndPoint(Point17, Distance34 * 0.5, UnitVector34, MidPoint34);

            PMIBOOLTYPE behaviourStatus = LeaderPlacement.StandardBehaviourStatus;
            // The frame anchor numbers run clockwise from the left: 1 left middle, 2 top-left cut,
            // 3 top middle, 4 top-right cut, 5 right middle, 6 bottom-right cut, 7 bottom middle,
            // 8 bottom-left cut.
            if (LeaderPlacement.enumAttachPosition == PMILEADER_ATTACHPOSITION.SPECIFIED_ANCHOR_POINT)
            {
                switch (LeaderPlacement.FrameAnchorPointNumber)
                {
                    case 1:
                        m_bStublineStartPnt = Point6;
                        break;
                    case 2:
                        // With standard behaviour on, anchor 2 attaches at the right-side midpoint
                        // instead of the top-left cut, so only the left and right midpoints are
                        // ever used, matching the two-point list built for case 0.
                        if (behaviourStatus == PMIBOOLTYPE.PMITRUE || behaviourStatus == PMIBOOLTYPE.YES)
                            m_bStublineStartPnt = Point9;
                        else
                            m_bStublineStartPnt = MidPoint31;
                        break;
                    case 3:
                        m_bStublineStartPnt = Point2;
                        break;
                    case 4:
                        m_bStublineStartPnt = MidPoint32;
                        break;
                    case 5:
                        m_bStublineStartPnt = Point9;
                        break;
                    case 6:
                        m_bStublineStartPnt = MidPoint33;
                        break;
                    case 7:
                        m_bStublineStartPnt = Point8;
                        break;
                    case 8:
                        m_bStublineStartPnt = MidPoint34;
                        break;
                    // Number 0 selects no single point; the candidate points are appended to
                    // FrameAnchorPointsList instead, either both side midpoints under standard
                    // behaviour or all eight points in anchor-number order, and
                    // m_bStublineStartPnt is left as it was.
                    case 0:
                        if (behaviourStatus == PMIBOOLTYPE.PMITRUE || behaviourStatus == PMIBOOLTYPE.YES)
                        {
                            FrameAnchorPointsList.Add(Point6);
                            FrameAnchorPointsList.Add(Point9);
                        }
                        else
                        {
                            FrameAnchorPointsList.Add(Point6);
                            FrameAnchorPointsList.Add(MidPoint31);
                            FrameAnchorPointsList.Add(Point2);
                            FrameAnchorPointsList.Add(MidPoint32);

                            FrameAnchorPointsList.Add(Point9);
                            FrameAnchorPointsList.Add(MidPoint33);
                            FrameAnchorPointsList.Add(Point8);
                            FrameAnchorPointsList.Add(MidPoint34);
                        }
                        break;
                    // Any number outside 0 to 8 falls back to the left-side midpoint.
                    default:
                        m_bStublineStartPnt = Point6;
                        break;
                }
            }
            else
            {
                // For a named attach position, the matching point becomes the stub start, and its
                // anchor number is written back to LeaderPlacement so that later specified-anchor
                // lookups resolve to the same point.
                switch (LeaderPlacement.enumAttachPosition)
                {
                    case PMILEADER_ATTACHPOSITION.MIDDLE_LEFT:
                        m_bStublineStartPnt = Point6;
                        LeaderPlacement.FrameAnchorPointNumber = 1;
                        break;
                    case PMILEADER_ATTACHPOSITION.TOP_LEFT:
                        m_bStublineStartPnt = MidPoint31;
                        LeaderPlacement.FrameAnchorPointNumber = 2;
                        break;
                    case PMILEADER_ATTACHPOSITION.TOP_CENTER:
                        m_bStublineStartPnt = Point2;
                        LeaderPlacement.FrameAnchorPointNumber = 3;
                        break;
                    case PMILEADER_ATTACHPOSITION.TOP_RIGHT:
                        m_bStublineStartPnt = MidPoint32;
                        LeaderPlacement.FrameAnchorPointNumber = 4;
                        break;
                    case PMILEADER_ATTACHPOSITION.MIDDLE_RIGHT:
                        m_bStublineStartPnt = Point9;
                        LeaderPlacement.FrameAnchorPointNumber = 5;
                        break;
                    case PMILEADER_ATTACHPOSITION.BOTTOM_RIGHT:
                        m_bStublineStartPnt = MidPoint33;
                        LeaderPlacement.FrameAnchorPointNumber = 6;
                        break;
                    case PMILEADER_ATTACHPOSITION.BOTTOM_CENTER:
                        m_bStublineStartPnt = Point8;
                        LeaderPlacement.FrameAnchorPointNumber = 7;
                        break;
                    case PMILEADER_ATTACHPOSITION.BOTTOM_LEFT:
                        m_bStublineStartPnt = MidPoint34;
                        LeaderPlacement.FrameAnchorPointNumber = 8;
                        break;
                    // CLOSEST adds candidates in the same order as anchor number 0 and leaves both
                    // the stub start and the stored anchor number unchanged.
                    case PMILEADER_ATTACHPOSITION.CLOSEST:
                        if (behaviourStatus == PMIBOOLTYPE.PMITRUE || behaviourStatus == PMIBOOLTYPE.YES)
                        {
                            FrameAnchorPointsList.Add(Point6);
                            FrameAnchorPointsList.Add(Point9);
                        }
                        else
                        {
                            FrameAnchorPointsList.Add(Point6);
                            FrameAnchorPointsList.Add(MidPoint31);
                            FrameAnchorPointsList.Add(Point2);
                            FrameAnchorPointsList.Add(MidPoint32);
                            FrameAnchorPointsList.Add(Point9);
                            FrameAnchorPointsList.Add(MidPoint33);
                            FrameAnchorPointsList.Add(Point8);
                            FrameAnchorPointsList.Add(MidPoint34);
                        }
                        break;

                    // The closest-side positions offer only the points of one edge: the bottom
                    // middle and its two neighbouring cuts, the top middle and its two cuts, or
                    // the two side midpoints.
                    case PMILEADER_ATTACHPOSITION.BELOW_BOTTOM_LINE_CLOSEST_SIDE:
                    case PMILEADER_ATTACHPOSITION.BOTTOM_CLOSEST_SIDE:
                        FrameAnchorPointsList.Add(MidPoint34);
                        FrameAnchorPointsList.Add(Point8);
                        FrameAnchorPointsList.Add(MidPoint33);
                        break;

                    case PMILEADER_ATTACHPOSITION.TOP_CLOSEST_SIDE:
                        FrameAnchorPointsList.Add(MidPoint31);
                        FrameAnchorPointsList.Add(Point2);
                        FrameAnchorPointsList.Add(MidPoint32);
                        break;

                    case PMILEADER_ATTACHPOSITION.MIDDLE_CLOSEST_SIDE:
                        FrameAnchorPointsList.Add(Point6);
                        FrameAnchorPointsList.Add(Point9);
                        break;

                    // An attach position not handled above falls back to the left-side midpoint,
                    // anchor 1.
                    default:
                        m_bStublineStartPnt = Point6;
                        LeaderPlacement.FrameAnchorPointNumber = 1;
                        break;
                }
            }

            // Text is drawn here only when the anchor is on the frame and the display type
            // includes content.
            if (AnchorElement != PMIANCHORELEMENT.TEXT)
            {
                if (displaytype == PMIFRAME_DISPLAYTYPE.FRAME_AND_CONTENT ||
                    displaytype == PMIFRAME_DISPLAYTYPE.CONTENT_ONLY)
                {
                    // The lettering angle is added to the frame orientation; when the sum is
                    // non-zero the text axes are recomputed from Location and the string length
                    // rather than the frame side.
                    double FinalrotationFromX = textstyle.GetLetteringAngle() + RotationFromX;

                    if (FinalrotationFromX != 0.0)
                    {
                        double[] TextVerticalDir = new double[3];
                        double[] TextHorizontalDir = new double[3];
                        ComputeTextHorizantalAndVerticalDirection(AnchorType, Location, MaximumStringlength, FinalrotationFromX, ref TextHorizontalDir, ref TextVerticalDir);
                        XDir = TextHorizontalDir;
                        YDir = TextVerticalDir;
                    }
                    double[] SecondTextLocation = new double[3];

                    // The text origin starts XGap in from the top-left corner and drops by half
                    // the vertical slack plus one text size, e.g. a side of 0.04 with one line of
                    // 0.01 gives a drop of 0.015 + 0.01 = 0.025.
                    Vector.FindEndPoint(Point5, XGap, XDir, SecondTextLocation);
                    Vector.FindEndPoint(SecondTextLocation, -(leftXGap * 0.5 + textsize), YDir, SecondTextLocation);

                    // The text origin is added to the bounding box before the text is drawn, so
                    // the box covers the text's starting point as well as the frame.
                    UpdatePMIBoundingBox(SecondTextLocation[0], SecondTextLocation[1], SecondTextLocation[2]);
                    DrawText(SecondTextLocation, XDir, YDir);
                }
            }
            // All four corners and all eight outline points are added to the bounding box, whether
            // or not the frame outline is drawn.
            UpdatePMIBoundingBox(Point4[0], Point4[1], Point4[2]);
            UpdatePMIBoundingBox(Point3[0], Point3[1], Point3[2]);
            UpdatePMIBoundingBox(Point7[0], Point7[1], Point7[2]);
            UpdatePMIBoundingBox(Point5[0], Point5[1], Point5[2]);

            UpdatePMIBoundingBox(Point10[0], Point10[1], Point10[2]);
            UpdatePMIBoundingBox(Point11[0], Point11[1], Point11[2]);
            UpdatePMIBoundingBox(Point12[0], Point12[1], Point12[2]);
            UpdatePMIBoundingBox(Point13[0], Point13[1], Point13[2]);
            UpdatePMIBoundingBox(Point14[0], Point14[1], Point14[2]);
            UpdatePMIBoundingBox(Point15[0], Point15[1], Point15[2]);
            UpdatePMIBoundingBox(Point16[0], Point16[1], Point16[2]);
            UpdatePMIBoundingBox(Point17[0], Point17[1], Point17[2]);

            // The outline is drawn only for the FRAME_AND_CONTENT and FRAME_ONLY display types, so
            // CONTENT_ONLY still places the text and the bounding box but draws no frame.
            if (displaytype == PMIFRAME_DISPLAYTYPE.FRAME_AND_CONTENT ||
                displaytype == PMIFRAME_DISPLAYTYPE.FRAME_ONLY)
            {
                // The eight vertices are sent clockwise from the lower left side, Point10,
                // Point11, Point12, Point13, Point14, Point15, Point16, Point17, in the colour
                // from ColorData.
                DRARINIX.OpenGL.gl.Begin(2);
                DRARINIX.OpenGL.gl.Color4f(ColorData[0], ColorData[1], ColorData[2], ColorData[3]);
                DRARINIX.OpenGL.gl.Vertex3dv(Point10);
                DRARINIX.OpenGL.gl.Vertex3dv(Point11);
                DRARINIX.OpenGL.gl.Vertex3dv(Point12);
                DRARINIX.OpenGL.gl.Vertex3dv(Point13);
                DRARINIX.OpenGL.gl.Vertex3dv(Point14);
                DRARINIX.OpenGL.gl.Vertex3dv(Point15);
                DRARINIX.OpenGL.gl.Vertex3dv(Point16);
                DRARINIX.OpenGL.gl.Vertex3dv(Point17);
                DRARINIX.OpenGL.gl.End();
            }
        }
    }
}
