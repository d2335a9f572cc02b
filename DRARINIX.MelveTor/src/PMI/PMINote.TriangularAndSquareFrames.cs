/*
 * Sizes, places and draws an outline frame around a PMI note's text, either a triangle or a
 * square, in the note's plane. Each method reads the anchor position, plane axes, text style and
 * frame style from the note, sizes the frame from the longest text line, the line count and the
 * gaps, then places the frame points relative to Location according to the anchor type. Each then
 * picks where the leader stub line starts: either one point written to m_bStublineStartPnt, with
 * its number kept in LeaderPlacement.FrameAnchorPointNumber, or a set of candidate points appended
 * to FrameAnchorPointsList. Last, it draws the text when the display type includes content, grows
 * the bounding box with the frame corners, and draws the outline as an OpenGL line loop when the
 * display type includes the frame. HorizontalDir and VerticalDir are overwritten with the frame
 * axes on every call, before any point is placed.
 */
using System;
using UnifiedInterop;
using DRARINIX.OpenGL;
using DRARINIX.MathUtil;
using DRARINIX.DisplayUtility;
namespace DRARINIX.MelveTor.PMI
{
    public partial class PMINote : PMIEntityItemNode, IPMINote
    {
        /// <summary>
        /// Draws a triangular frame in which Point3 and Point2 are the left and right ends of the
        /// base, Point1 is the apex over the middle of the base, and LinePoint1 and LinePoint2 are
        /// the top-left and top-right corners of the rectangle that encloses the triangle. Location
        /// is the frame point named by AnchorType. TextGaps is read at indexes 0 and 1 (horizontal
        /// gap, then vertical gap) and ColorData at indexes 0 to 3 as red, green, blue and alpha,
        /// so shorter arrays throw.
        /// </summary>
        void DrawTriangularFrame(double[] Location_in, double MaximumStringlength, double textsize, double[] TextGaps, float[] ColorData, IPMIFrameStyle FrameStyle, PMIANCHORTYPE AnchorType = PMIANCHORTYPE.UNKNOWN)
        {
            double[] Location = Location_in;

            PMIAnchorPosition noteAnchorPoint = GetAnchorPosition();
            PMIANCHORELEMENT enumAnchorElement = noteAnchorPoint.enumAnchorElement;
            // An explicit AnchorType argument takes precedence; only UNKNOWN falls back to the
            // anchor type stored on the note, so the frame can be laid out for an anchor other
            // than the note's own.
            if (AnchorType == PMIANCHORTYPE.UNKNOWN)
            {
                AnchorType = noteAnchorPoint.enumAnchorType;
            }

            PMIPlane noteplane = GetPMIPlane();
            double[] PlaneXDir = noteplane.xAxis;
            // Both axes are normalised so that each distance handed to FindEndPoint below is a
            // length along the axis, not a multiple of whatever length the stored plane axis has.
            Vector.Normalize(ref PlaneXDir);
            double[] PlaneYDirection = noteplane.yAxis;
            Vector.Normalize(ref PlaneYDirection);
            double[] Point1 = new double[3];
            double[] Point2 = new double[3];
            double[] Point3 = new double[3];
            double[] LinePoint1 = new double[3];
            double[] LinePoint2 = new double[3];
            double[] AttachPoint = new double[3];

            //Initialize
            PMIFRAME_DISPLAYTYPE enumDisplaytype = FrameStyle.GetDisplayType();
            PMIBOOLTYPE boolVarframe = FrameStyle.IsVariableFrameSize();
            IPMITextStyle textstyle = GetTextStyle();
            double linespacing = textstyle.GetLineSpacing();
            // A line spacing of 0 or double.MinValue is treated as unset and replaced by 0.001,
            // because the spacing goes into both the frame height and the text offset further
            // down.
            if (linespacing == 0 || linespacing == double.MinValue)
            {
                linespacing = 0.001;
            }
            double HorizontalGap = TextGaps[0];
            double VerticalGap = TextGaps[1];
            double VariableFrameWidth = 0;
            double VariableFrameHeight = 0;
            // YES and PMITRUE both count as true here and in every other PMIBOOLTYPE test in this
            // file. A variable-size frame gets a fixed base of 0.03 and height of 0.025 whatever
            // the text is.
            if (boolVarframe == PMIBOOLTYPE.YES || boolVarframe == PMIBOOLTYPE.PMITRUE)
            {
                VariableFrameWidth = 0.03;
                VariableFrameHeight = 0.025;
            }
            else
            {
                // For a fixed-size frame the base is the larger of the padded text width (longest
                // line plus six horizontal gaps) and the height of the text block (all lines, the
                // spacing between them and two vertical gaps). Example: length 0.06 with gap 0.005
                // gives 0.09; two lines of size 0.01, spacing 0.002 and vertical gap 0.005 give
                // 0.032; the base is then 0.09.
                VariableFrameWidth = MaximumStringlength + (HorizontalGap * 6);
                double Heightofthestring = (numberofTexts * textsize) + ((numberofTexts - 1) * linespacing) + (VerticalGap * 2);
                VariableFrameWidth = VariableFrameWidth > Heightofthestring ? VariableFrameWidth : Heightofthestring;
                // The height is that of an equilateral triangle with this base, sqrt(w² − (w/2)²)
                // = w·√3/2; for w = 0.09 that is about 0.0779.
                double tempTriValue1 = VariableFrameWidth * 0.5;
                VariableFrameHeight = Math.Sqrt((VariableFrameWidth * VariableFrameWidth) - (tempTriValue1 * tempTriValue1));
            }


            /* Rotation Angle for the Text */
            double OrientationAngle = GetOrientationAngle();
            // A nonzero orientation angle replaces both axes with the rotated directions returned
            // by ComputeTextHorizantalAndVerticalDirection, which is given the base width; the
            // first returned direction becomes the X axis and the second the Y axis.
            if (OrientationAngle != 0)
            {
                double[] ModifiedTextHorzdir = new double[3];
                double[] ModifiedTextVertdir = new double[3];
                ComputeTextHorizantalAndVerticalDirection(AnchorType, Location, VariableFrameWidth, OrientationAngle, ref ModifiedTextVertdir, ref ModifiedTextHorzdir);

                PlaneXDir = ModifiedTextVertdir;
                PlaneYDirection = ModifiedTextHorzdir;
            }


            /* For Screen Plane Notes */
            PMIBOOLTYPE bPlaneToScreen = IsFlatToScreen();
            // For a note that lies flat to the screen, the current axes are passed by ref to
            // PMIUtilities.GetParallelToScreenDirections at Location so they can be replaced by
            // screen-aligned directions; this runs after the rotation above.
            if (bPlaneToScreen == PMIBOOLTYPE.YES || bPlaneToScreen == PMIBOOLTYPE.PMITRUE)
            {
                PMIUtilities.GetParallelToScreenDirections(Location, ref PlaneXDir, ref PlaneYDirection);
            }

            // The frame axes are stored on the note here. The text-only rotation applied later in
            // this method does not change these two fields.
            HorizontalDir = PlaneXDir;
            VerticalDir = PlaneYDirection;

            // Each case fixes one frame point at Location and reaches the others by stepping along
            // the axes, so the result always has base w and height h. Example for BOTTOM_LEFT:
            // Point3 is Location, LinePoint1 is h up, Point2 is w to the right, LinePoint2 is w to
            // the right of LinePoint1, and the apex Point1 is w/2 to the right of LinePoint1. An
            // anchor type not listed leaves every point at the origin.
            switch (AnchorType)
            {
                case PMIANCHORTYPE.BOTTOM_LEFT:
                    {
                        Point3 = Location;
                        Vector.FindEndPoint(Point3, VariableFrameHeight, PlaneYDirection, LinePoint1);
                        Vector.FindEndPoint(Point3, VariableFrameWidth, PlaneXDir, Point2);
                        Vector.FindEndPoint(LinePoint1, VariableFrameWidth, PlaneXDir, LinePoint2);
                        Vector.FindEndPoint(LinePoint1, VariableFrameWidth * 0.5, PlaneXDir, Point1);
                    }
                    break;
                case PMIANCHORTYPE.MIDDLE_LEFT:
                    {
                        // Location is the middle of the rectangle's left edge, so the base-left
                        // corner lies h/2 below it and everything else is built from that corner
                        // as in BOTTOM_LEFT.
                        Vector.FindEndPoint(Location, -(VariableFrameHeight * 0.5), PlaneYDirection, Point3);
                        Vector.FindEndPoint(Point3, VariableFrameHeight, PlaneYDirection, LinePoint1);
                        Vector.FindEndPoint(Point3, VariableFrameWidth, PlaneXDir, Point2);
                        Vector.FindEndPoint(LinePoint1, VariableFrameWidth, PlaneXDir, LinePoint2);
                        Vector.FindEndPoint(LinePoint1, VariableFrameWidth * 0.5, PlaneXDir, Point1);
                    }
                    break;
                // UNKNOWN still reaches this switch when the note's stored anchor type is also
                // UNKNOWN, and it is laid out like TOP_LEFT, with Location as the rectangle's
                // top-left corner and the base h below it.
                case PMIANCHORTYPE.UNKNOWN:
                case PMIANCHORTYPE.TOP_LEFT:
                    {
                        LinePoint1 = Location;
                        Vector.FindEndPoint(LinePoint1, -VariableFrameHeight, PlaneYDirection, Point3);
                        Vector.FindEndPoint(Point3, VariableFrameWidth, PlaneXDir, Point2);
                        Vector.FindEndPoint(LinePoint1, VariableFrameWidth, PlaneXDir, LinePoint2);
                        Vector.FindEndPoint(LinePoint1, VariableFrameWidth * 0.5, PlaneXDir, Point1);
                    }
                    break;
                case PMIANCHORTYPE.TOP_RIGHT:
                    {
                        // Right-hand anchors step leftwards with negative distances: Location is
                        // the top-right corner, the base-right corner is h below it, and both
                        // left-hand points are w to the left.
                        LinePoint2 = Location;
                        Vector.FindEndPoint(LinePoint2, -VariableFrameHeight, PlaneYDirection, Point2);
                        Vector.FindEndPoint(LinePoint2, -VariableFrameWidth, PlaneXDir, LinePoint1);
                        Vector.FindEndPoint(Point2, -VariableFrameWidth, PlaneXDir, Point3);
                        Vector.FindEndPoint(LinePoint1, VariableFrameWidth * 0.5, PlaneXDir, Point1);
                    }
                    break;
                case PMIANCHORTYPE.MIDDLE_RIGHT:
                    {
                        // Location is the middle of the right edge, so the base-right corner is
                        // h/2 below it and the top-right corner h/2 above it.
                        Vector.FindEndPoint(Location, -(VariableFrameHeight * 0.5), PlaneYDirection, Point2);
                        Vector.FindEndPoint(Location, VariableFrameHeight * 0.5, PlaneYDirection, LinePoint2);
                        Vector.FindEndPoint(LinePoint2, -VariableFrameWidth, PlaneXDir, LinePoint1);
                        Vector.FindEndPoint(Point2, -VariableFrameWidth, PlaneXDir, Point3);
                        Vector.FindEndPoint(LinePoint1, VariableFrameWidth * 0.5, PlaneXDir, Point1);
                    }
                    break;
                case PMIANCHORTYPE.BOTTOM_RIGHT:
                    {
                        // Location is the base-right corner; the base-left corner is w to the left
                        // and both top corners are h above them.
                        Point2 = Location;
                        Vector.FindEndPoint(Point2, -VariableFrameWidth, PlaneXDir, Point3);
                        Vector.FindEndPoint(Point2, VariableFrameHeight, PlaneYDirection, LinePoint2);
                        Vector.FindEndPoint(Point3, VariableFrameHeight, PlaneYDirection, LinePoint1);
                        Vector.FindEndPoint(LinePoint1, VariableFrameWidth * 0.5, PlaneXDir, Point1);
                    }
                    break;
                case PMIANCHORTYPE.TOP_CENTER:
                    {
                        Vector.FindEndPoint(Location, -(VariableFrameWidth * 0.5), PlaneXDir, LinePoint1);
                        Vector.FindEndPoint(Location, VariableFrameWidth * 0.5, PlaneXDir, LinePoint2);
                        // Location is the apex itself; the top corners of the rectangle lie w/2
                        // either side of it and the base is h below the top-left corner.
                        double[] ApexPoint = Location;
                        Vector.FindEndPoint(LinePoint1, -VariableFrameHeight, PlaneYDirection, Point3);
                        Vector.FindEndPoint(Point3, VariableFrameWidth, PlaneXDir, Point2);
                        Point1 = ApexPoint;
                    }
                    break;
                case PMIANCHORTYPE.MIDDLE_CENTER:
                    {
                        // Location is the centre of the enclosing rectangle: a point h/2 below it
                        // and then w/2 to the left of that is the base-left corner, from which the
                        // rest follow as in BOTTOM_LEFT.
                        double[] CenterPoint = Location;
                        Vector.FindEndPoint(CenterPoint, -(VariableFrameHeight * 0.5), PlaneYDirection, CenterPoint);
                        Vector.FindEndPoint(CenterPoint, -(VariableFrameWidth * 0.5), PlaneXDir, Point3);
                        Vector.FindEndPoint(Point3, VariableFrameHeight, PlaneYDirection, LinePoint1);
                        Vector.FindEndPoint(Point3, VariableFrameWidth, PlaneXDir, Point2);
                        Vector.FindEndPoint(LinePoint1, VariableFrameWidth, PlaneXDir, LinePoint2);
                        Vector.FindEndPoint(LinePoint1, VariableFrameWidth * 0.5, PlaneXDir, Point1);
                    }
                    break;
                case PMIANCHORTYPE.BOTTOM_CENTER:
                    {
                        // Location is the midpoint of the base and is kept as AttachPoint, which
                        // is why the step after the switch skips this anchor type.
                        AttachPoint = Location;
                        Vector.FindEndPoint(AttachPoint, -(VariableFrameWidth * 0.5), PlaneXDir, Point3);
                        Vector.FindEndPoint(Point3, VariableFrameHeight, PlaneYDirection, LinePoint1);
                        Vector.FindEndPoint(Point3, VariableFrameWidth, PlaneXDir, Point2);
                        Vector.FindEndPoint(LinePoint1, VariableFrameWidth, PlaneXDir, LinePoint2);
                        Vector.FindEndPoint(LinePoint1, VariableFrameWidth * 0.5, PlaneXDir, Point1);
                    }
                    break;
            }
            /* StubLine Changes*/
            if (AnchorType != PMIANCHORTYPE.BOTTOM_CENTER)
            {
                // For every other anchor type AttachPoint is the midpoint of the base, w/2 along
                // the X axis from the base-left corner.
                Vector.FindEndPoint(Point3, VariableFrameWidth * 0.5, PlaneXDir, AttachPoint);
            }
                double[] aAB = new double[3];
                double[] bABDir = new double[3];

                // aAB is the midpoint of the left side, found by going half the side's length from
                // Point3 along the unit direction towards the apex.
                Vector.FindUnitVector(Point3, Point1, bABDir);
                double abLength = Vector.Distance(Point3, Point1);
                Vector.FindEndPoint(Point3, abLength * .5, bABDir, aAB);

                double[] bBC = new double[3];
                double[] bBCDir = new double[3];
                // bBC is the midpoint of the right side, from the apex halfway towards the
                // base-right corner.
                Vector.FindUnitVector(Point1, Point2, bBCDir);
                double bcLength = Vector.Distance(Point1, Point2);
                Vector.FindEndPoint(Point1, bcLength * .5, bBCDir, bBC);

                // The leader settings decide which frame point the stub line starts from; only the
                // points computed above can be chosen.
                PMILEADER_ATTACHPOSITION AttachPosition = LeaderPlacement.enumAttachPosition;
                PMIBOOLTYPE bStandardLeader = LeaderPlacement.StandardBehaviourStatus;


                // With SPECIFIED_ANCHOR_POINT the stored number picks the point: 1 base-left
                // corner, 2 left-side midpoint, 3 apex, 4 right-side midpoint, 5 base-right
                // corner, 6 base midpoint; any other nonzero number falls back to the base-left
                // corner.
                if (AttachPosition == PMILEADER_ATTACHPOSITION.SPECIFIED_ANCHOR_POINT)
                {
                    switch (LeaderPlacement.FrameAnchorPointNumber)
                    {
                        case 1:
                            m_bStublineStartPnt = Point3;
                            break;
                        case 2:
                            // Under standard leader behaviour number 2 means the base-right corner
                            // instead, matching the second entry of the two-point candidate list
                            // built for number 0.
                            if ((bStandardLeader == PMIBOOLTYPE.YES || bStandardLeader == PMIBOOLTYPE.PMITRUE))
                            {
                                m_bStublineStartPnt = Point2;
                            }
                            else
                            {
                                m_bStublineStartPnt = aAB;
                            }
                            break;
                        case 3:
                            m_bStublineStartPnt = Point1;
                            break;
                        case 4:
                            m_bStublineStartPnt = bBC;
                            break;
                        case 5:
                            m_bStublineStartPnt = Point2;
                            break;
                        case 6:
                            m_bStublineStartPnt = AttachPoint;
                            break;
                        case 0:
                            // Number 0 sets no single point and leaves m_bStublineStartPnt as it
                            // was; it appends candidates instead, the two base corners under
                            // standard behaviour, otherwise all six points in numbering order. The
                            // list is only appended to in this method, never cleared.
                            if (bStandardLeader == PMIBOOLTYPE.YES || bStandardLeader == PMIBOOLTYPE.PMITRUE)
                            {
                                FrameAnchorPointsList.Add(Point3);
                                FrameAnchorPointsList.Add(Point2);
                            }
                            else
                            {
                                FrameAnchorPointsList.Add(Point3);
                                FrameAnchorPointsList.Add(aAB);
                                FrameAnchorPointsList.Add(Point1);
                                FrameAnchorPointsList.Add(bBC);
                                FrameAnchorPointsList.Add(Point2);
                                FrameAnchorPointsList.Add(AttachPoint);
                            }
                            break;
                        default:
                            m_bStublineStartPnt = Point3;
                            break;
                    }

                }
                else
                {
                    // Each named attach position picks one point and writes its number back to
                    // LeaderPlacement.FrameAnchorPointNumber, using the same numbering as above,
                    // so a later call with SPECIFIED_ANCHOR_POINT resolves to the same point. The
                    // triangle has no top-left or top-right corner, so TOP_LEFT and MIDDLE_LEFT
                    // share the left-side midpoint and TOP_RIGHT and MIDDLE_RIGHT share the
                    // right-side midpoint.
                    switch (AttachPosition)
                    {
                        case PMILEADER_ATTACHPOSITION.BOTTOM_LEFT:
                            {
                                m_bStublineStartPnt = Point3;
                                {
                                    LeaderPlacement.FrameAnchorPointNumber = 1;
                                }
                            }
                            break;
                        case PMILEADER_ATTACHPOSITION.TOP_LEFT:
                        case PMILEADER_ATTACHPOSITION.MIDDLE_LEFT:
                            {
                                m_bStublineStartPnt = aAB;
                                {
                                    LeaderPlacement.FrameAnchorPointNumber = 2;
                                }
                            }
                            break;
                        case PMILEADER_ATTACHPOSITION.TOP_CENTER:
                            {
                                m_bStublineStartPnt = Point1;
                                {
                                    LeaderPlacement.FrameAnchorPointNumber = 3;
                                }
                            }
                            break;
                        case PMILEADER_ATTACHPOSITION.TOP_RIGHT:
                        case PMILEADER_ATTACHPOSITION.MIDDLE_RIGHT:
                            {
                                m_bStublineStartPnt = bBC;
                                {
                                    LeaderPlacement.FrameAnchorPointNumber = 4;
                                }
                            }
                            break;
                        case PMILEADER_ATTACHPOSITION.BOTTOM_RIGHT:
                            {
                                m_bStublineStartPnt = Point2;
                                {
                                    LeaderPlacement.FrameAnchorPointNumber = 5;
                                }
                            }
                            break;
                        case PMILEADER_ATTACHPOSITION.BOTTOM_CENTER:
                            {
                                m_bStublineStartPnt = AttachPoint;
                                {
                                    LeaderPlacement.FrameAnchorPointNumber = 6;
                                }
                            }
                            break;
                        // The closest-side positions only append candidates and change neither the
                        // stored number nor the stub start: the two base corners with the base
                        // midpoint for the bottom, the two side midpoints for the middle, and the
                        // side midpoints with the apex for the top.
                        case PMILEADER_ATTACHPOSITION.BELOW_BOTTOM_LINE_CLOSEST_SIDE:
                        case PMILEADER_ATTACHPOSITION.BOTTOM_CLOSEST_SIDE:
                            {
                                FrameAnchorPointsList.Add(Point3);
                                FrameAnchorPointsList.Add(AttachPoint);
                                FrameAnchorPointsList.Add(Point2);
                            }
                            break;
                        case PMILEADER_ATTACHPOSITION.MIDDLE_CLOSEST_SIDE:
                            {
                                FrameAnchorPointsList.Add(aAB);
                                FrameAnchorPointsList.Add(bBC);
                            }
                            break;
                        case PMILEADER_ATTACHPOSITION.TOP_CLOSEST_SIDE:
                            {
                                FrameAnchorPointsList.Add(aAB);
                                FrameAnchorPointsList.Add(Point1);
                                FrameAnchorPointsList.Add(bBC);
                            }
                            break;
                        case PMILEADER_ATTACHPOSITION.CLOSEST:
                            {
                                // CLOSEST appends exactly the same candidates, in the same order,
                                // as number 0 does above.
                                if (bStandardLeader == PMIBOOLTYPE.YES || bStandardLeader == PMIBOOLTYPE.PMITRUE)
                                {
                                    FrameAnchorPointsList.Add(Point3);
                                    FrameAnchorPointsList.Add(Point2);
                                }
                                else
                                {
                                    FrameAnchorPointsList.Add(Point3);
                                    FrameAnchorPointsList.Add(aAB);
                                    FrameAnchorPointsList.Add(Point1);
                                    FrameAnchorPointsList.Add(bBC);
                                    FrameAnchorPointsList.Add(Point2);
                                    FrameAnchorPointsList.Add(AttachPoint);
                                }
                            }
                            break;
                        default:
                            {
                                /* Initial */
                                m_bStublineStartPnt = Point3;
                                // Any other attach position resets to number 1, the base-left
                                // corner.
                                LeaderPlacement.FrameAnchorPointNumber = 1;
                            }
                            break;
                    }
                }

            // The text is drawn here only when the anchor element is not TEXT and the display type
            // includes content; in every case the frame points are still added to the bounding box
            // below.
            if (enumAnchorElement != PMIANCHORELEMENT.TEXT)
            {
                /*Variable plane note*/
                if (enumDisplaytype == PMIFRAME_DISPLAYTYPE.FRAME_AND_CONTENT || enumDisplaytype == PMIFRAME_DISPLAYTYPE.CONTENT_ONLY)
                {
                    //Calculate text location  to draw text. 
                    double LetteringAngle = textstyle.GetLetteringAngle();
                    // The text direction adds the style's lettering angle to the orientation angle
                    // and is recomputed with MaximumStringlength rather than the base width, so
                    // the text axes can differ from the frame axes; HorizontalDir and VerticalDir
                    // keep the frame axes.
                    double Angle = OrientationAngle + LetteringAngle;


                    /* Rotation Angle for the Text */
                    if (Angle != 0)
                    {
                        double[] ModifiedTextHorzdir = new double[3];
                        double[] ModifiedTextVertdir = new double[3];
                        ComputeTextHorizantalAndVerticalDirection(AnchorType, Location, MaximumStringlength, Angle,
                            ref ModifiedTextVertdir, ref ModifiedTextHorzdir);

                        PlaneXDir = ModifiedTextVertdir;
                        PlaneYDirection = ModifiedTextHorzdir;
                    }

                    double[] TextLocation = new double[3];
                    // The text origin is three horizontal gaps along the text X axis from the
                    // base-left corner, then (n−1)·(textsize + linespacing) + VerticalGap along
                    // the text Y axis. Example: two lines, size 0.01, spacing 0.002, gap 0.005
                    // give a rise of 0.017.
                    Vector.FindEndPoint(Point3, HorizontalGap * 3, PlaneXDir, TextLocation);
                    Vector.FindEndPoint(TextLocation, (numberofTexts - 1) * (textsize + linespacing) + VerticalGap, PlaneYDirection, TextLocation);
                    // The text origin goes into the bounding box before the text is drawn.
                    UpdatePMIBoundingBox(TextLocation[0], TextLocation[1], TextLocation[2]);
                    DrawText(TextLocation, PlaneXDir, PlaneYDirection);
                }
            }
            // The bounding box grows with all five frame points, the rectangle's top corners
            // included, whether or not the outline is drawn.
            UpdatePMIBoundingBox(Point3[0], Point3[1], Point3[2]);
            UpdatePMIBoundingBox(Point2[0], Point2[1], Point2[2]);
            UpdatePMIBoundingBox(LinePoint2[0], LinePoint2[1], LinePoint2[2]);
            UpdatePMIBoundingBox(LinePoint1[0], LinePoint1[1], LinePoint1[2]);
            UpdatePMIBoundingBox(Point1[0], Point1[1], Point1[2]);
            // The outline is drawn only for the display types that include the frame. LINE_LOOP
            // joins the last vertex back to the first, so three vertices give all three sides; the
            // colour is set inside Begin/End before the first vertex, which OpenGL allows.
            if (enumDisplaytype == PMIFRAME_DISPLAYTYPE.FRAME_AND_CONTENT || enumDisplaytype == PMIFRAME_DISPLAYTYPE.FRAME_ONLY)
            {
                {
                    gl.Begin(gl.LINE_LOOP);
                    gl.Color4f(ColorData[0], ColorData[1], ColorData[2], ColorData[3]);
                    gl.Vertex3dv(Point3);
                    gl.Vertex3dv(Point2);
                    gl.Vertex3dv(Point1);
                    gl.End();
                }
            }
        }
        /// <summary>
        /// Draws a square frame in which Point1 is bottom-left, Point3 bottom-right, Point2
        /// top-right and Point4 top-left, while LinePoint1, LinePoint3, LinePoint2 and aB are the
        /// midpoints of the left, right, top and bottom edges. The parameters are read as in
        /// DrawTriangularFrame, and every side has length VariableFrameHeight.
        /// </summary>
        void DrawSquareFrame(double[] Location_in, double MaximumStringlength, double textsize, double[] TextGaps, float[] ColorData, IPMIFrameStyle FrameStyle, PMIANCHORTYPE AnchorType = PMIANCHORTYPE.UNKNOWN)
        {
            double[] Location = Location_in;

            PMIAnchorPosition noteAnchorPoint = GetAnchorPosition();
            PMIANCHORELEMENT enumAnchorElement = noteAnchorPoint.enumAnchorElement;
            // As in the triangle, only an UNKNOWN argument defers to the note's stored anchor
            // type.
            if (AnchorType == PMIANCHORTYPE.UNKNOWN)
            {
                AnchorType = noteAnchorPoint.enumAnchorType;
            }

            PMIPlane noteplane = GetPMIPlane();
            double[] PlaneXDir = noteplane.xAxis;
            // Normalised so the step lengths below are measured along the axes.
            Vector.Normalize(ref PlaneXDir);
            double[] PlaneYDirection = noteplane.yAxis;
            Vector.Normalize(ref PlaneYDirection);


            PMIFRAME_DISPLAYTYPE enumDisplaytype = FrameStyle.GetDisplayType();
            double[] Point1 = new double[3];
            double[] Point2 = new double[3];
            double[] Point3 = new double[3];
            double[] Point4 = new double[3];
            double[] LinePoint1 = new double[3];
            double[] LinePoint2 = new double[3];
            double[] LinePoint3 = new double[3];
            double[] aB = new double[3];

            IPMITextStyle textstyle = GetTextStyle();
            double linespacing = textstyle.GetLineSpacing();
            // An unset line spacing (0 or double.MinValue) becomes 0.001, as in the triangle.
            if (linespacing == 0 || linespacing == double.MinValue)
            {
                linespacing = 0.001;
            }
            PMIBOOLTYPE boolVarframe = FrameStyle.IsVariableFrameSize();

            double horizontalgap = TextGaps[0];
            double verticalGap = TextGaps[1];
            // The width is the longest line plus one horizontal gap on each side; the text height
            // counts the lines, the spacing between them and two vertical gaps.
            double VariableFrameWidth = MaximumStringlength + (2 * horizontalgap);
            double Heightofthestring = (numberofTexts * textsize) + ((numberofTexts - 1) * linespacing) + (verticalGap * 2);
            double VariableFrameHeight = 0;

            // A variable-size frame has a fixed side of 0.020. Otherwise the side is the larger of
            // width and text height, so the frame is always square and grows to the bigger
            // dimension. Example: length 0.04 with gap 0.005 gives width 0.05; a text height of
            // 0.032 then gives a side of 0.05.
            if (boolVarframe == PMIBOOLTYPE.YES || boolVarframe == PMIBOOLTYPE.PMITRUE)
            {
                VariableFrameHeight = 0.020;
            }
            else
            {
                VariableFrameHeight = VariableFrameWidth > Heightofthestring ? VariableFrameWidth : Heightofthestring;
            }
            // textgap is the vertical room left once the line heights are taken off the side, and
            // it is used to place the text vertically; line spacing is not subtracted. Example:
            // side 0.05 with two lines of 0.01 leaves 0.03.
            double textgap = VariableFrameHeight - (numberofTexts * textsize);

            /* Rotation Angle for the Text */
            double OrientationAngle = GetOrientationAngle();
            if (OrientationAngle != 0)
            {
                double[] ModifiedTextHorzdir = new double[3];
                double[] ModifiedTextVertdir = new double[3];

                // The rotation is computed with the side length, where the triangle passes its
                // base width.
                ComputeTextHorizantalAndVerticalDirection(AnchorType, Location, VariableFrameHeight, OrientationAngle,
                    ref ModifiedTextVertdir, ref ModifiedTextHorzdir);

                PlaneXDir = ModifiedTextVertdir;
                PlaneYDirection = ModifiedTextHorzdir;
            }

            /* For Screen Plane Notes */
            PMIBOOLTYPE bPlaneToScreen = IsFlatToScreen();
            if (bPlaneToScreen == PMIBOOLTYPE.YES || bPlaneToScreen == PMIBOOLTYPE.PMITRUE)
            {
                // A note flat to the screen passes its axes by ref to the screen-direction helper,
                // after any orientation rotation.
                PMIUtilities.GetParallelToScreenDirections(Location, ref PlaneXDir, ref PlaneYDirection);
            }

            // The frame axes are stored on the note before placement; the later text rotation
            // leaves these two fields unchanged.
            HorizontalDir = PlaneXDir;
            VerticalDir = PlaneYDirection;
            // Each case pins one of the nine points at Location and reaches the others by steps of
            // h or h/2 along the axes. Example for BOTTOM_LEFT: Point1 is Location, Point4 is h
            // up, Point3 is h right, Point2 is h right of Point4, and the four edge midpoints lie
            // h/2 along each edge. An anchor type not listed leaves every point at the origin.
            switch (AnchorType)
            {
                case PMIANCHORTYPE.BOTTOM_LEFT:
                    {
                        Point1 = Location;
                        Vector.FindEndPoint(Point1, VariableFrameHeight, PlaneYDirection, Point4);
                        Vector.FindEndPoint(Point1, VariableFrameHeight, PlaneXDir, Point3);
                        Vector.FindEndPoint(Point4, VariableFrameHeight, PlaneXDir, Point2);
                        Vector.FindEndPoint(Point1, VariableFrameHeight * 0.5, PlaneYDirection, LinePoint1);
                        Vector.FindEndPoint(Point1, VariableFrameHeight * 0.5, PlaneXDir, aB);
                        Vector.FindEndPoint(LinePoint1, VariableFrameHeight, PlaneXDir, LinePoint3);
                        Vector.FindEndPoint(Point4, VariableFrameHeight * 0.5, PlaneXDir, LinePoint2);
                    }
                    break;
                case PMIANCHORTYPE.MIDDLE_LEFT:
                    {
                        // Location is the middle of the left edge, so Point1 is h/2 below it.
                        LinePoint1 = Location;
                        Vector.FindEndPoint(LinePoint1, -(VariableFrameHeight * 0.5), PlaneYDirection, Point1);
                        Vector.FindEndPoint(Point1, VariableFrameHeight, PlaneYDirection, Point4);
                        Vector.FindEndPoint(Point1, VariableFrameHeight, PlaneXDir, Point3);
                        Vector.FindEndPoint(Point4, VariableFrameHeight, PlaneXDir, Point2);
                        Vector.FindEndPoint(Point1, VariableFrameHeight * 0.5, PlaneXDir, aB);
                        Vector.FindEndPoint(LinePoint1, VariableFrameHeight, PlaneXDir, LinePoint3);
                        Vector.FindEndPoint(Point4, VariableFrameHeight * 0.5, PlaneXDir, LinePoint2);
                    }
                    break;
                // UNKNOWN is laid out like TOP_LEFT, with Location as Point4 and Point1 h below
                // it.
                case PMIANCHORTYPE.UNKNOWN:
                case PMIANCHORTYPE.TOP_LEFT:
                    {
                        Point4 = Location;
                        Vector.FindEndPoint(Point4, -VariableFrameHeight, PlaneYDirection, Point1);
                        Vector.FindEndPoint(Point1, VariableFrameHeight, PlaneXDir, Point3);
                        Vector.FindEndPoint(Point4, VariableFrameHeight, PlaneXDir, Point2);
                        Vector.FindEndPoint(Point1, VariableFrameHeight * 0.5, PlaneYDirection, LinePoint1);
                        Vector.FindEndPoint(Point1, VariableFrameHeight * 0.5, PlaneXDir, aB);
                        Vector.FindEndPoint(LinePoint1, VariableFrameHeight, PlaneXDir, LinePoint3);
                        Vector.FindEndPoint(Point4, VariableFrameHeight * 0.5, PlaneXDir, LinePoint2);

                    }
                    break;
                case PMIANCHORTYPE.TOP_RIGHT:
                    {
                        // Location is the top-right corner; the other corners are reached with
                        // negative steps down and to the left.
                        Point2 = Location;
                        Vector.FindEndPoint(Point2, -VariableFrameHeight, PlaneYDirection, Point3);
                        Vector.FindEndPoint(Point2, -VariableFrameHeight, PlaneXDir, Point4);
                        Vector.FindEndPoint(Point3, -VariableFrameHeight, PlaneXDir, Point1);
                        Vector.FindEndPoint(Point1, VariableFrameHeight * 0.5, PlaneYDirection, LinePoint1);
                        Vector.FindEndPoint(Point1, VariableFrameHeight * 0.5, PlaneXDir, aB);
                        Vector.FindEndPoint(LinePoint1, VariableFrameHeight, PlaneXDir, LinePoint3);
                        Vector.FindEndPoint(Point4, VariableFrameHeight * 0.5, PlaneXDir, LinePoint2);
                    }
                    break;
                case PMIANCHORTYPE.MIDDLE_RIGHT:
                    {
                        // Location is the middle of the right edge and is used directly as
                        // LinePoint3; the right-hand corners lie h/2 below and above it.
                        LinePoint3 = Location;
                        Vector.FindEndPoint(LinePoint3, -(VariableFrameHeight * 0.5), PlaneYDirection, Point3);
                        Vector.FindEndPoint(LinePoint3, VariableFrameHeight * 0.5, PlaneYDirection, Point2);
                        Vector.FindEndPoint(Point2, -VariableFrameHeight, PlaneXDir, Point4);
                        Vector.FindEndPoint(Point3, -VariableFrameHeight, PlaneXDir, Point1);
                        Vector.FindEndPoint(Point1, VariableFrameHeight * 0.5, PlaneYDirection, LinePoint1);
                        Vector.FindEndPoint(Point1, VariableFrameHeight * 0.5, PlaneXDir, aB);
                        Vector.FindEndPoint(Point4, VariableFrameHeight * 0.5, PlaneXDir, LinePoint2);
                    }
                    break;
                case PMIANCHORTYPE.BOTTOM_RIGHT:
                    {
                        // Location is the bottom-right corner; Point1 is h to the left and both
                        // top corners are h above.
                        Point3 = Location;
                        Vector.FindEndPoint(Point3, -VariableFrameHeight, PlaneXDir, Point1);
                        Vector.FindEndPoint(Point3, VariableFrameHeight, PlaneYDirection, Point2);
                        Vector.FindEndPoint(Point1, VariableFrameHeight, PlaneYDirection, Point4);
                        Vector.FindEndPoint(Point1, VariableFrameHeight * 0.5, PlaneYDirection, LinePoint1);
                        Vector.FindEndPoint(Point1, VariableFrameHeight * 0.5, PlaneXDir, aB);
                        Vector.FindEndPoint(LinePoint1, VariableFrameHeight, PlaneXDir, LinePoint3);
                        Vector.FindEndPoint(Point4, VariableFrameHeight * 0.5, PlaneXDir, LinePoint2);
                    }
                    break;
                case PMIANCHORTYPE.TOP_CENTER:
                    {
                        // Location is the middle of the top edge and is used directly as
                        // LinePoint2; the top corners lie h/2 either side of it.
                        LinePoint2 = Location;
                        Vector.FindEndPoint(LinePoint2, -(VariableFrameHeight * 0.5), PlaneXDir, Point4);
                        Vector.FindEndPoint(LinePoint2, VariableFrameHeight * 0.5, PlaneXDir, Point2);
                        Vector.FindEndPoint(Point4, -VariableFrameHeight, PlaneYDirection, Point1);
                        Vector.FindEndPoint(Point1, VariableFrameHeight, PlaneXDir, Point3);
                        Vector.FindEndPoint(Point1, VariableFrameHeight * 0.5, PlaneYDirection, LinePoint1);
                        Vector.FindEndPoint(Point1, VariableFrameHeight * 0.5, PlaneXDir, aB);
                        Vector.FindEndPoint(LinePoint1, VariableFrameHeight, PlaneXDir, LinePoint3);
                    }
                    break;
                case PMIANCHORTYPE.MIDDLE_CENTER:
                    {
                        // Location is the centre: h/2 down is the bottom-edge midpoint aB, and h/2
                        // to the left of that is Point1.
                        Vector.FindEndPoint(Location, -(VariableFrameHeight * 0.5), PlaneYDirection, aB);
                        Vector.FindEndPoint(aB, -(VariableFrameHeight * 0.5), PlaneXDir, Point1);
                        Vector.FindEndPoint(Point1, VariableFrameHeight, PlaneYDirection, Point4);
                        Vector.FindEndPoint(Point1, VariableFrameHeight, PlaneXDir, Point3);
                        Vector.FindEndPoint(Point4, VariableFrameHeight, PlaneXDir, Point2);
                        Vector.FindEndPoint(Point1, VariableFrameHeight * 0.5, PlaneYDirection, LinePoint1);
                        Vector.FindEndPoint(LinePoint1, VariableFrameHeight, PlaneXDir, LinePoint3);
                        Vector.FindEndPoint(Point4, VariableFrameHeight * 0.5, PlaneXDir, LinePoint2);
                    }
                    break;
                case PMIANCHORTYPE.BOTTOM_CENTER:
                    {
                        // Location is the middle of the bottom edge and is used directly as aB.
                        aB = Location;
                        Vector.FindEndPoint(aB, -(VariableFrameHeight * 0.5), PlaneXDir, Point1);
                        Vector.FindEndPoint(Point1, VariableFrameHeight, PlaneYDirection, Point4);
                        Vector.FindEndPoint(Point1, VariableFrameHeight, PlaneXDir, Point3);
                        Vector.FindEndPoint(Point4, VariableFrameHeight, PlaneXDir, Point2);
                        Vector.FindEndPoint(Point1, VariableFrameHeight * 0.5, PlaneYDirection, LinePoint1);
                        Vector.FindEndPoint(LinePoint1, VariableFrameHeight, PlaneXDir, LinePoint3);
                        Vector.FindEndPoint(Point4, VariableFrameHeight * 0.5, PlaneXDir, LinePoint2);
                    }
                    break;
            }
            // The stub start is chosen with the same scheme as for the triangle, but over eight
            // numbered points.
            PMILEADER_ATTACHPOSITION AttachPosition = LeaderPlacement.enumAttachPosition;
            PMIBOOLTYPE bStandardLeader = LeaderPlacement.StandardBehaviourStatus;

            // With SPECIFIED_ANCHOR_POINT the numbers mean 1 top-left, 2 top midpoint, 3
            // top-right, 4 left midpoint, 5 right midpoint, 6 bottom-left, 7 bottom midpoint, 8
            // bottom-right; any other nonzero number falls back to bottom-left.
            if (AttachPosition == PMILEADER_ATTACHPOSITION.SPECIFIED_ANCHOR_POINT)
            {
                switch (LeaderPlacement.FrameAnchorPointNumber)
                {
                    case 1:
                        {
                            // Under standard behaviour numbers 1 and 2 are remapped to the bottom
                            // corners Point1 and Point3, the two entries of the standard candidate
                            // list built for number 0.
                            if (bStandardLeader == PMIBOOLTYPE.YES || bStandardLeader == PMIBOOLTYPE.PMITRUE)
                            {
                                m_bStublineStartPnt = Point1;
                            }
                            else
                            {
                                m_bStublineStartPnt = Point4;
                            }
                        }
                        break;
                    case 2:
                        {
                            if (bStandardLeader == PMIBOOLTYPE.YES || bStandardLeader == PMIBOOLTYPE.PMITRUE)
                            {
                                m_bStublineStartPnt = Point3;
                            }
                            else
                            {
                                m_bStublineStartPnt = LinePoint2;
                            }
                        }
                        break;
                    case 3:
                        m_bStublineStartPnt = Point2;
                        break;
                    case 4:
                        m_bStublineStartPnt = LinePoint1;
                        break;
                    case 5:
                        m_bStublineStartPnt = LinePoint3;
                        break;
                    case 6:
                        m_bStublineStartPnt = Point1;
                        break;
                    case 7:
                        m_bStublineStartPnt = aB;
                        break;
                    case 8:
                        m_bStublineStartPnt = Point3;
                        break;
                    case 0:
                        {
                            // Number 0 leaves m_bStublineStartPnt as it was and appends
                            // candidates: the two bottom corners under standard behaviour,
                            // otherwise all eight points in numbering order.
                            if (bStandardLeader == PMIBOOLTYPE.YES || bStandardLeader == PMIBOOLTYPE.PMITRUE)
                            {
                                FrameAnchorPointsList.Add(Point1);
                                FrameAnchorPointsList.Add(Point3);
                            }
                            else
                            {
                                FrameAnchorPointsList.Add(Point4);
                                FrameAnchorPointsList.Add(LinePoint2);
                                FrameAnchorPointsList.Add(Point2);
                                FrameAnchorPointsList.Add(LinePoint1);
                                FrameAnchorPointsList.Add(LinePoint3);
                                FrameAnchorPointsList.Add(Point1);
                                FrameAnchorPointsList.Add(aB);
                                FrameAnchorPointsList.Add(Point3);

                            }
                        }
                        break;
                    default:
                        {
                            m_bStublineStartPnt = Point1;
                        }
                        break;
                }

            }
            else
            {
                // Each named position picks one point and stores its number, 1 to 8, so a later
                // SPECIFIED_ANCHOR_POINT call resolves to the same point.
                switch (AttachPosition)
                {
                    case PMILEADER_ATTACHPOSITION.TOP_LEFT:
                        {
                            m_bStublineStartPnt = Point4;
                            LeaderPlacement.FrameAnchorPointNumber = 1;
                        }
                        break;
                    case PMILEADER_ATTACHPOSITION.TOP_CENTER:
                        {
                            m_bStublineStartPnt = LinePoint2;
                            LeaderPlacement.FrameAnchorPointNumber = 2;
                        }
                        break;
                    case PMILEADER_ATTACHPOSITION.TOP_RIGHT:
                        {
                            m_bStublineStartPnt = Point2;
                            LeaderPlacement.FrameAnchorPointNumber = 3;
                        }
                        break;
                    case PMILEADER_ATTACHPOSITION.MIDDLE_LEFT:
                        {
                            m_bStublineStartPnt = LinePoint1;
                            LeaderPlacement.FrameAnchorPointNumber = 4;
                        }
                        break;
                    case PMILEADER_ATTACHPOSITION.MIDDLE_RIGHT:
                        {
                            m_bStublineStartPnt = LinePoint3;
                            LeaderPlacement.FrameAnchorPointNumber = 5;
                        }
                        break;
                    case PMILEADER_ATTACHPOSITION.BOTTOM_LEFT:
                        {
                            m_bStublineStartPnt = Point1;
                            LeaderPlacement.FrameAnchorPointNumber = 6;
                        }
                        break;
                    case PMILEADER_ATTACHPOSITION.BOTTOM_CENTER:
                        {
                            m_bStublineStartPnt = aB;
                            LeaderPlacement.FrameAnchorPointNumber = 7;
                        }
                        break;
                    case PMILEADER_ATTACHPOSITION.BOTTOM_RIGHT:
                        {
                            m_bStublineStartPnt = Point3;
                            LeaderPlacement.FrameAnchorPointNumber = 8;
                        }
                        break;
                    // The closest-side positions only append candidates: the bottom corners with
                    // the bottom midpoint, the left and right midpoints, or the top corners with
                    // the top midpoint; neither the number nor the stub start changes.
                    case PMILEADER_ATTACHPOSITION.BELOW_BOTTOM_LINE_CLOSEST_SIDE:
                    case PMILEADER_ATTACHPOSITION.BOTTOM_CLOSEST_SIDE:
                        {
                            FrameAnchorPointsList.Add(Point1);
                            FrameAnchorPointsList.Add(aB);
                            FrameAnchorPointsList.Add(Point3);
                        }
                        break;
                    case PMILEADER_ATTACHPOSITION.MIDDLE_CLOSEST_SIDE:
                        {
                            FrameAnchorPointsList.Add(LinePoint1);
                            FrameAnchorPointsList.Add(LinePoint3);
                        }
                        break;
                    case PMILEADER_ATTACHPOSITION.TOP_CLOSEST_SIDE:
                        {
                            FrameAnchorPointsList.Add(Point4);
                            FrameAnchorPointsList.Add(LinePoint2);
                            FrameAnchorPointsList.Add(Point2);
                        }
                        break;
                    case PMILEADER_ATTACHPOSITION.CLOSEST:
                        {
                            // CLOSEST appends the same candidates, in the same order, as number 0.
                            if (bStandardLeader == PMIBOOLTYPE.YES || bStandardLeader == PMIBOOLTYPE.PMITRUE)
                            {
                                FrameAnchorPointsList.Add(Point1);
                                FrameAnchorPointsList.Add(Point3);
                            }
                            else
                            {
                                FrameAnchorPointsList.Add(Point4);
                                FrameAnchorPointsList.Add(LinePoint2);
                                FrameAnchorPointsList.Add(Point2);
                                FrameAnchorPointsList.Add(LinePoint1);
                                FrameAnchorPointsList.Add(LinePoint3);
                                FrameAnchorPointsList.Add(Point1);
                                FrameAnchorPointsList.Add(aB);
                                FrameAnchorPointsList.Add(Point3);
                            }
                        }
                        break;
                    default:
                        {
                            /* Initial */
                            m_bStublineStartPnt = Point4;
                            // Any other position resets to number 1, which for the square is the
                            // top-left corner, not the bottom-left corner used by the triangle's
                            // default.
                            LeaderPlacement.FrameAnchorPointNumber = 1;
                        }
                        break;
                }

            }
            // As for the triangle, the text is drawn only when the anchor element is not TEXT and
            // the display type includes content.
            if (enumAnchorElement != PMIANCHORELEMENT.TEXT)
            {
                if (enumDisplaytype == PMIFRAME_DISPLAYTYPE.FRAME_AND_CONTENT || enumDisplaytype == PMIFRAME_DISPLAYTYPE.CONTENT_ONLY)
                {
                    //Calculate text location  to draw text. 
                    double LetteringAngle = textstyle.GetLetteringAngle();
                    // The text axes are recomputed from orientation plus lettering angle with
                    // MaximumStringlength, separately from the frame axes.
                    double Angle = OrientationAngle + LetteringAngle;

                    /* Rotation Angle for the Text */
                    if (Angle != 0)
                    {
                        double[] ModifiedTextHorzdir = new double[3];
                        double[] ModifiedTextVertdir = new double[3];

                        ComputeTextHorizantalAndVerticalDirection(AnchorType, Location, MaximumStringlength, Angle,
                            ref ModifiedTextVertdir,
                            ref ModifiedTextHorzdir);

                        PlaneXDir = ModifiedTextVertdir;
                        PlaneYDirection = ModifiedTextHorzdir;

                    }
                    double[] TextLocation = new double[3];
                    // The text origin is one horizontal gap along the text X axis from the
                    // top-left corner, then down by half the spare height plus one text size.
                    // Example: side 0.05, two lines of 0.01, textgap 0.03, so the origin is 0.025
                    // below the top edge.
                    Vector.FindEndPoint(Point4, horizontalgap, PlaneXDir, TextLocation);
                    Vector.FindEndPoint(TextLocation, -(textgap * 0.5 + textsize), PlaneYDirection, TextLocation);
                    UpdatePMIBoundingBox(TextLocation[0], TextLocation[1], TextLocation[2]);
                    DrawText(TextLocation, PlaneXDir, PlaneYDirection);
                }
            }
            // Only the four corners go into the bounding box, since every midpoint lies on an edge
            // between them.
            UpdatePMIBoundingBox(Point1[0], Point1[1], Point1[2]);
            UpdatePMIBoundingBox(Point3[0], Point3[1], Point3[2]);
            UpdatePMIBoundingBox(Point2[0], Point2[1], Point2[2]);
            UpdatePMIBoundingBox(Point4[0], Point4[1], Point4[2]);
            // Vertices run bottom-left, bottom-right, top-right, top-left, and LINE_LOOP closes
            // the fourth side back to bottom-left.
            if (enumDisplaytype == PMIFRAME_DISPLAYTYPE.FRAME_ONLY || enumDisplaytype == PMIFRAME_DISPLAYTYPE.FRAME_AND_CONTENT)
            {
                gl.Begin(gl.LINE_LOOP);
                gl.Color4f(ColorData[0], ColorData[1], ColorData[2], ColorData[3]);
                gl.Vertex3dv(Point1);
                gl.Vertex3dv(Point3);
                gl.Vertex3dv(Point2);
                gl.Vertex3dv(Point4);
                gl.End();
            }
        }
    }
}
