/*
 * Draws a hexagonal frame around a PMI note's text and chooses where the note's leader stub line
 * leaves that frame. DrawHexagonFrame builds a square of side hexagonsize along the note's plane
 * axes, the rotated text axes or screen-parallel axes, and places the square's corners and edge
 * midpoints around the anchor point Location_in. From these points it derives the six hexagon
 * vertices and the midpoints of the four slanted edges. It then either sets m_bStublineStartPnt
 * from a numbered anchor point or appends candidate points to FrameAnchorPointsList. Finally it
 * places and draws the text, grows the PMI bounding box and draws the outline as an OpenGL line
 * loop.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using DRARINIX.MathUtil;
using DRARINIX.OpenGL;
using UnifiedInterop;

namespace DRARINIX.MelveTor.PMI
{
    public partial class PMINote : PMIEntityItemNode, IPMINote, ITreeNodeInterface,ITreeNodeGLInterface, IDisplayTreeNode
    {
        /// <summary>
        /// TextGaps[0] and TextGaps[1] are the horizontal and vertical padding around the text, and
        /// ColorData is read as four RGBA floats. Besides drawing, the method writes HorizontalDir,
        /// VerticalDir and m_bStublineStartPnt, and may write
        /// LeaderPlacement.FrameAnchorPointNumber and append to FrameAnchorPointsList. It issues gl
        /// calls, so it needs a current OpenGL context.
        /// </summary>
        private void DrawHexagonFrame(double[] Location_in, double MaximumStringlength, double textsize, double[] TextGaps, float[] ColorData, IPMIFrameStyle FrameStyle, PMIANCHORTYPE AnchorType = PMIANCHORTYPE.UNKNOWN)
        {
            // vertex is the same array as Location_in, not a copy. The anchor cases that assign an
            // fp point from vertex make that point share the caller's array, and
            // m_bStublineStartPnt can end up referencing it as well.
            var vertex = Location_in;
            PMIAnchorPosition anchorposition = GetAnchorPosition();
            PMIANCHORELEMENT anchorelement = anchorposition.enumAnchorElement;
            // An explicit AnchorType argument takes precedence over the note's stored anchor type.
            // UNKNOWN means "use the stored one".
            if (AnchorType==PMIANCHORTYPE.UNKNOWN)
            {
                AnchorType = anchorposition.enumAnchorType;
            }
            PMIPlane pmiplane = GetPMIPlane();
            // The plane axes are normalized so that every distance passed to FindEndPoint below is
            // a true model length.
            double[] OriginalHorizontalDir = pmiplane.xAxis;
            Vector.Normalize(ref OriginalHorizontalDir);
            double[] OriginalVerticalDir = pmiplane.yAxis;
            Vector.Normalize(ref OriginalVerticalDir);
            // Layout within the square: fp2 is bottom-left, fp1 bottom-right, fp3 top-left, fp4
            // top-right, fp5 left-middle, fp6 bottom-middle, fp7 right-middle and fp8 top-middle.
            // The arrays start as zeros so FindEndPoint can write into them.
            double[] fp1 = new double[3], fp2 = new double[3], fp3 = new double[3], fp4 = new double[3], fp5 = new double[3], fp6 = new double[3], fp7 = new double[3], fp8 = new double[3];
            double HorizontalOffset = TextGaps[0];
            double VerticalOffset = TextGaps[1];

            //get the current text style based on the current dimension style
            IPMITextStyle paramtextstyle = GetTextStyle();
            //get line spacing
            double linespacing = paramtextstyle.GetLineSpacing();
            // A spacing of 0 or double.MinValue is treated as unset and replaced by 0.001, so
            // multi-line text never stacks with zero spacing.
            if (linespacing == 0.0 || linespacing == double.MinValue)
            {
                linespacing = 0.001;
            }
            // Text block size plus padding on both sides. Example: a string length of 0.03 with
            // horizontal gap 0.002 gives 0.034. Two lines of size 0.005 with spacing 0.002 and
            // vertical gap 0.002 give 0.010 + 0.002 + 0.004 = 0.016.
            double TextHorizontalArea = MaximumStringlength + 2 * HorizontalOffset;
            double TextVerticalArea = numberofTexts * textsize + (numberofTexts - 1) * linespacing + 2 * VerticalOffset;
            double hexagonsize = 0;
            var FrameSyle = FrameStyle.GetDisplayType();
            var VariableFrameSize = FrameStyle.IsVariableFrameSize();
            // Both false encodings select a fixed square side of 0.020, whatever the text length
            // or line count.
            if (VariableFrameSize == PMIBOOLTYPE.PMIFALSE || VariableFrameSize == PMIBOOLTYPE.NO)
            {
                hexagonsize = 0.020;
            }
            else
            {
                // A variable frame takes the larger of the two text extents, so the square holds
                // the text in both directions. With the example figures the side is max(0.034,
                // 0.016) = 0.034.
                hexagonsize = TextHorizontalArea > TextVerticalArea ? TextHorizontalArea : TextVerticalArea;
            }

            // Vertical space left over once the text lines are placed, later split evenly above
            // and below the text. With side 0.034 and a 0.012 block this is 0.022. With the fixed
            // 0.020 side and a taller block it goes negative.
            double TextgapVertical = hexagonsize - (numberofTexts * textsize + (numberofTexts - 1) * linespacing);
            double LetteringAngle_Degree = GetOrientationAngle();
            // A nonzero orientation angle replaces the plane axes with rotated directions. The
            // second ref argument comes back as the horizontal direction and the first as the
            // vertical one.
            if (LetteringAngle_Degree != 0.0)
            {
                double[] Orientationdir_1 = new double[3];
                double[] Orientationdir_2 = new double[3];
                ComputeTextHorizantalAndVerticalDirection(AnchorType, vertex, hexagonsize, LetteringAngle_Degree, ref Orientationdir_2, ref Orientationdir_1);
                OriginalHorizontalDir = Orientationdir_2;
                OriginalVerticalDir = Orientationdir_1;
            }

            // This runs after the rotation, so it receives the possibly rotated directions and may
            // replace them with screen-parallel ones.
            if (IsFlatToScreen() == PMIBOOLTYPE.PMITRUE || IsFlatToScreen() == PMIBOOLTYPE.YES)
            {
                PMIUtilities.GetParallelToScreenDirections(vertex, ref OriginalHorizontalDir, ref OriginalVerticalDir);
            }

            // The final frame axes are stored on the instance. The later lettering-angle rotation
            // changes only the local variables, so these fields keep the frame's axes.
            HorizontalDir = OriginalHorizontalDir;
            VerticalDir = OriginalVerticalDir;

            // Each case puts the anchor at a different point of the square and builds the other
            // points from it with signed distances along the two axes. An anchor type not listed
            // here leaves all eight points at the origin.
            switch (AnchorType)
            {
                case PMIANCHORTYPE.BOTTOM_LEFT:

                    #region hexagon coordinates
                    fp2 = vertex;
                    // Example with side s = 0.02, fp2 at the origin and the axes as x and y: fp3
                    // (0,0.02), fp1 (0.02,0), fp4 (0.02,0.02), fp5 (0,0.01), fp6 (0.01,0), fp7
                    // (0.02,0.01) and fp8 (0.01,0.02).
                    Vector.FindEndPoint(fp2, hexagonsize, OriginalVerticalDir, fp3);
                    Vector.FindEndPoint(fp2, hexagonsize, OriginalHorizontalDir, fp1);
                    Vector.FindEndPoint(fp3, hexagonsize, OriginalHorizontalDir, fp4);
                    Vector.FindEndPoint(fp2, 0.5 * hexagonsize, OriginalVerticalDir, fp5);
                    Vector.FindEndPoint(fp2, 0.5 * hexagonsize, OriginalHorizontalDir, fp6);
                    Vector.FindEndPoint(fp5, hexagonsize, OriginalHorizontalDir, fp7);
                    Vector.FindEndPoint(fp3, 0.5 * hexagonsize, OriginalHorizontalDir, fp8);
                    #endregion
                    break;


                case PMIANCHORTYPE.MIDDLE_LEFT:
                    #region hexagon coordinates

                    // The anchor is the left midpoint, so the bottom-left corner lies half a side
                    // below it and everything else follows from fp2.
                    fp5 = vertex;
                    Vector.FindEndPoint(fp5, -0.5 * hexagonsize, OriginalVerticalDir, fp2);
                    Vector.FindEndPoint(fp2, hexagonsize, OriginalVerticalDir, fp3);
                    Vector.FindEndPoint(fp2, hexagonsize, OriginalHorizontalDir, fp1);
                    Vector.FindEndPoint(fp3, hexagonsize, OriginalHorizontalDir, fp4);
                    Vector.FindEndPoint(fp2, 0.5 * hexagonsize, OriginalHorizontalDir, fp6);
                    Vector.FindEndPoint(fp5, hexagonsize, OriginalHorizontalDir, fp7);
                    Vector.FindEndPoint(fp3, 0.5 * hexagonsize, OriginalHorizontalDir, fp8);
                    #endregion
                    break;

                // UNKNOWN reaches this case only when the stored anchor type is also unknown, so
                // top-left is the fallback placement.
                case PMIANCHORTYPE.UNKNOWN:
                case PMIANCHORTYPE.TOP_LEFT:
                    #region hexagon coordinates

                    fp3 = vertex;
                    // Stepping down from the top-left anchor by one side gives the bottom-left
                    // corner. The remaining points are built the same way as in the bottom-left
                    // case.
                    Vector.FindEndPoint(fp3, -1 * hexagonsize, OriginalVerticalDir, fp2);
                    Vector.FindEndPoint(fp2, hexagonsize, OriginalHorizontalDir, fp1);
                    Vector.FindEndPoint(fp3, hexagonsize, OriginalHorizontalDir, fp4);
                    Vector.FindEndPoint(fp2, 0.5 * hexagonsize, OriginalVerticalDir, fp5);
                    Vector.FindEndPoint(fp2, 0.5 * hexagonsize, OriginalHorizontalDir, fp6);
                    Vector.FindEndPoint(fp5, hexagonsize, OriginalHorizontalDir, fp7);
                    Vector.FindEndPoint(fp3, 0.5 * hexagonsize, OriginalHorizontalDir, fp8);
                    #endregion
                    break;

                case PMIANCHORTYPE.TOP_RIGHT:
                    #region hexagon coordinates

                    // From the top-right anchor the points are built leftward and downward with
                    // negative distances.
                    fp4 = vertex;
                    Vector.FindEndPoint(fp4, -1 * hexagonsize, OriginalVerticalDir, fp1);
                    Vector.FindEndPoint(fp4, -1 * hexagonsize, OriginalHorizontalDir, fp3);
                    Vector.FindEndPoint(fp1, -1 * hexagonsize, OriginalHorizontalDir, fp2);
                    Vector.FindEndPoint(fp2, 0.5 * hexagonsize, OriginalVerticalDir, fp5);
                    Vector.FindEndPoint(fp2, 0.5 * hexagonsize, OriginalHorizontalDir, fp6);
                    Vector.FindEndPoint(fp5, hexagonsize, OriginalHorizontalDir, fp7);
                    Vector.FindEndPoint(fp3, 0.5 * hexagonsize, OriginalHorizontalDir, fp8);
                    #endregion
                    break;

                case PMIANCHORTYPE.MIDDLE_RIGHT:
                    #region hexagon coordinates

                    // fp7 is the anchor itself, so unlike the other cases it is not recomputed.
                    // The corners lie half a side above and below it.
                    fp7 = vertex;
                    Vector.FindEndPoint(fp7, -1 * 0.5 * hexagonsize, OriginalVerticalDir, fp1);
                    Vector.FindEndPoint(fp7, 0.5 * hexagonsize, OriginalVerticalDir, fp4);
                    Vector.FindEndPoint(fp4, -1 * hexagonsize, OriginalHorizontalDir, fp3);
                    Vector.FindEndPoint(fp1, -1 * hexagonsize, OriginalHorizontalDir, fp2);
                    Vector.FindEndPoint(fp2, 0.5 * hexagonsize, OriginalVerticalDir, fp5);
                    Vector.FindEndPoint(fp2, 0.5 * hexagonsize, OriginalHorizontalDir, fp6);
                    Vector.FindEndPoint(fp3, 0.5 * hexagonsize, OriginalHorizontalDir, fp8);
                    #endregion
                    break;

                case PMIANCHORTYPE.BOTTOM_RIGHT:
                    #region hexagon coordinates

                    fp1 = vertex;
                    Vector.FindEndPoint(fp1, -1 * hexagonsize, OriginalHorizontalDir, fp2);
                    Vector.FindEndPoint(fp1, hexagonsize, OriginalVerticalDir, fp4);
                    Vector.FindEndPoint(fp2, hexagonsize, OriginalVerticalDir, fp3);
                    Vector.FindEndPoint(fp2, 0.5 * hexagonsize, OriginalVerticalDir, fp5);
                    Vector.FindEndPoint(fp2, 0.5 * hexagonsize, OriginalHorizontalDir, fp6);
                    Vector.FindEndPoint(fp5, hexagonsize, OriginalHorizontalDir, fp7);
                    Vector.FindEndPoint(fp3, 0.5 * hexagonsize, OriginalHorizontalDir, fp8);
                    #endregion
                    break;

                case PMIANCHORTYPE.TOP_CENTER:
                    #region hexagon coordinates

                    // fp8 is the anchor, so the top corners lie half a side to either side of it
                    // and fp8 is not recomputed.
                    fp8 = vertex;
                    Vector.FindEndPoint(fp8, -1 * 0.5 * hexagonsize, OriginalHorizontalDir, fp3);
                    Vector.FindEndPoint(fp8, 0.5 * hexagonsize, OriginalHorizontalDir, fp4);
                    Vector.FindEndPoint(fp3, -1 * hexagonsize, OriginalVerticalDir, fp2);
                    Vector.FindEndPoint(fp2, hexagonsize, OriginalHorizontalDir, fp1);
                    Vector.FindEndPoint(fp2, 0.5 * hexagonsize, OriginalVerticalDir, fp5);
                    Vector.FindEndPoint(fp2, 0.5 * hexagonsize, OriginalHorizontalDir, fp6);
                    Vector.FindEndPoint(fp5, hexagonsize, OriginalHorizontalDir, fp7);
                    #endregion
                    break;

                case PMIANCHORTYPE.MIDDLE_CENTER:

                    #region hexagon coordinates

                    // Here no point takes the anchor; the anchor is the square's centre. Example
                    // with s = 0.02 and the anchor at (0.01,0.01): fp6 is (0.01,0) and fp2 is
                    // (0,0), which reproduces the bottom-left layout.
                    Vector.FindEndPoint(vertex, 0.5 * -1 * hexagonsize, OriginalVerticalDir, fp6);
                    Vector.FindEndPoint(fp6, 0.5 * -1 * hexagonsize, OriginalHorizontalDir, fp2);
                    Vector.FindEndPoint(fp2, 1 * hexagonsize, OriginalVerticalDir, fp3);
                    Vector.FindEndPoint(fp2, 1 * hexagonsize, OriginalHorizontalDir, fp1);
                    Vector.FindEndPoint(fp3, 1 * hexagonsize, OriginalHorizontalDir, fp4);
                    Vector.FindEndPoint(fp2, 0.5 * hexagonsize, OriginalVerticalDir, fp5);
                    Vector.FindEndPoint(fp5, 1 * hexagonsize, OriginalHorizontalDir, fp7);
                    Vector.FindEndPoint(fp3, 0.5 * hexagonsize, OriginalHorizontalDir, fp8);
                    #endregion
                    break;

                case PMIANCHORTYPE.BOTTOM_CENTER:
                    #region hexagon coordinates

                    // fp6 is the anchor at the bottom midpoint, so the bottom-left corner lies
                    // half a side to its left.
                    fp6 = vertex;
                    Vector.FindEndPoint(fp6, 0.5 * -1 * hexagonsize, OriginalHorizontalDir, fp2);
                    Vector.FindEndPoint(fp2, 1 * hexagonsize, OriginalVerticalDir, fp3);
                    Vector.FindEndPoint(fp2, 1 * hexagonsize, OriginalHorizontalDir, fp1);
                    Vector.FindEndPoint(fp3, 1 * hexagonsize, OriginalHorizontalDir, fp4);
                    Vector.FindEndPoint(fp2, 0.5 * hexagonsize, OriginalVerticalDir, fp5);
                    Vector.FindEndPoint(fp5, 1 * hexagonsize, OriginalHorizontalDir, fp7);
                    Vector.FindEndPoint(fp3, 0.5 * hexagonsize, OriginalHorizontalDir, fp8);
                    #endregion
                    break;

            }

            #region hexagon frame corners
            // fpSL and fpSR sit a quarter and three quarters along the top edge, and fpBL and fpBR
            // sit at the same places on the bottom edge. Together with fp5 and fp7 they are the
            // hexagon's six vertices. With s = 0.02 from the origin: fpSL (0.005,0.02), fpSR
            // (0.015,0.02), fpBL (0.005,0) and fpBR (0.015,0).
            double[] fpSL = new double[3];
            double[] fpSR = new double[3];
            double[] fpBL = new double[3];
            double[] fpBR = new double[3];
            Vector.FindEndPoint(fp3, 0.25 * hexagonsize, OriginalHorizontalDir, fpSL);
            Vector.FindEndPoint(fpSL, 0.5 * hexagonsize, OriginalHorizontalDir, fpSR);
            Vector.FindEndPoint(fp2, 0.25 * hexagonsize, OriginalHorizontalDir, fpBL);
            Vector.FindEndPoint(fpBL, 0.5 * hexagonsize, OriginalHorizontalDir, fpBR);
            double[] fpSL1 = new double[3];
            double[] OrigDir = new double[3];
            // The midpoint of the upper-left slanted edge is found by going half the edge length
            // along the unit vector from fp5 to fpSL. Example: (0,0.01) to (0.005,0.02) gives
            // (0.0025,0.015).
            double OrderHex = Vector.Distance(fp5, fpSL);
            Vector.FindUnitVector(fp5, fpSL, OrigDir);
            Vector.FindEndPoint(fp5, OrderHex * 0.5, OrigDir, fpSL1);
            double[] fpSL2 = new double[3];
            double[] OrigDir1 = new double[3];
            // Same construction for the upper-right edge, from fp7 toward fpSR.
            double OrderHex2 = Vector.Distance(fp7, fpSR);
            Vector.FindUnitVector(fp7, fpSR, OrigDir1);
            Vector.FindEndPoint(fp7, OrderHex2 * 0.5, OrigDir1, fpSL2);
            double[] fpSL3 = new double[3];
            double[] OrigDir2 = new double[3];
            // Same construction for the lower-right edge, from fp7 toward fpBR.
            double OrderHex3 = Vector.Distance(fp7, fpBR);
            Vector.FindUnitVector(fp7, fpBR, OrigDir2);
            Vector.FindEndPoint(fp7, OrderHex3 * 0.5, OrigDir2, fpSL3);
            double[] fpSL4 = new double[3];
            double[] OrigDir3 = new double[3];
            // Same construction for the lower-left edge, from fp5 toward fpBL.
            double OrderHex4 = Vector.Distance(fp5, fpBL);
            Vector.FindUnitVector(fp5, fpBL, OrigDir3);
            Vector.FindEndPoint(fp5, OrderHex4 * 0.5, OrigDir3, fpSL4);

            // Anchor point numbers run around the hexagon: 1 fp5 (left vertex), 2 fpSL1, 3 fp8
            // (top middle), 4 fpSL2, 5 fp7 (right vertex), 6 fpSL3, 7 fp6 (bottom middle) and 8
            // fpSL4.
            PMILEADER_ATTACHPOSITION attachposition = LeaderPlacement.enumAttachPosition;
            PMIBOOLTYPE FollowTheStandard = LeaderPlacement.StandardBehaviourStatus;
            // With a specified anchor point, the stored number picks the stub start directly.
            // Number 0 instead offers candidates. Any number outside 0 to 8 falls back to point 1.
            if (attachposition == PMILEADER_ATTACHPOSITION.SPECIFIED_ANCHOR_POINT)
            {
                switch (LeaderPlacement.FrameAnchorPointNumber)
                {
                    case 1:
                        m_bStublineStartPnt = fp5;
                        break;
                    case 2:
                        // With standard behaviour set, number 2 resolves to the right vertex fp7
                        // rather than the upper-left edge midpoint.
                        if (FollowTheStandard == PMIBOOLTYPE.PMITRUE || FollowTheStandard == PMIBOOLTYPE.YES)
                        {
                            m_bStublineStartPnt = fp7;
                        }
                        else
                        {
                            m_bStublineStartPnt = fpSL1;
                        }
                        break;
                    case 3:
                        m_bStublineStartPnt = fp8;
                        break;
                    case 4:
                        m_bStublineStartPnt = fpSL2;
                        break;
                    case 5:
                        m_bStublineStartPnt = fp7;
                        break;
                    case 6:
                        m_bStublineStartPnt = fpSL3;
                        break;
                    case 7:
                        m_bStublineStartPnt = fp6;
                        break;
                    case 8:
                        m_bStublineStartPnt = fpSL4;
                        break;
                    case 0:
                        // Number 0 sets no stub start and only appends candidates: the two side
                        // vertices under standard behaviour, otherwise all eight points in
                        // numbering order. The list is not cleared here, so it accumulates across
                        // calls.
                        if (FollowTheStandard == PMIBOOLTYPE.PMITRUE || FollowTheStandard == PMIBOOLTYPE.YES)
                        {
                            FrameAnchorPointsList.Add(fp5);
                            FrameAnchorPointsList.Add(fp7);
                        }
                        else
                        {
                            FrameAnchorPointsList.Add(fp5);
                            FrameAnchorPointsList.Add(fpSL1);
                            FrameAnchorPointsList.Add(fp8);
                            FrameAnchorPointsList.Add(fpSL2);
                            FrameAnchorPointsList.Add(fp7);
                            FrameAnchorPointsList.Add(fpSL3);
                            FrameAnchorPointsList.Add(fp6);
                            FrameAnchorPointsList.Add(fpSL4);
                        }

                        break;
                    default:
                        m_bStublineStartPnt = fp5;
                        break;
                }
            }
            else
            {
                // A named attach position picks its point and writes the matching number back into
                // LeaderPlacement, so the stored number always agrees with the chosen point. For
                // example, BOTTOM_LEFT gives fpSL4 and number 8.
                switch (attachposition)
                {
                    #region hexagon frame
                    case PMILEADER_ATTACHPOSITION.MIDDLE_LEFT:
                        m_bStublineStartPnt = fp5;
                        LeaderPlacement.FrameAnchorPointNumber = 1;
                        break;

                    case PMILEADER_ATTACHPOSITION.TOP_LEFT:
                        m_bStublineStartPnt = fpSL1;
                        LeaderPlacement.FrameAnchorPointNumber = 2;
                        break;

                    case PMILEADER_ATTACHPOSITION.TOP_CENTER:
                        m_bStublineStartPnt = fp8;
                        LeaderPlacement.FrameAnchorPointNumber = 3;
                        break;

                    case PMILEADER_ATTACHPOSITION.TOP_RIGHT:
                        m_bStublineStartPnt = fpSL2;
                        LeaderPlacement.FrameAnchorPointNumber = 4;
                        break;

                    case PMILEADER_ATTACHPOSITION.MIDDLE_RIGHT:
                        m_bStublineStartPnt = fp7;
                        LeaderPlacement.FrameAnchorPointNumber = 5;
                        break;

                    case PMILEADER_ATTACHPOSITION.BOTTOM_LEFT:
                        m_bStublineStartPnt = fpSL4;
                        LeaderPlacement.FrameAnchorPointNumber = 8;
                        break;

                    case PMILEADER_ATTACHPOSITION.BOTTOM_CENTER:
                        m_bStublineStartPnt = fp6;
                        LeaderPlacement.FrameAnchorPointNumber = 7;
                        break;

                    case PMILEADER_ATTACHPOSITION.BOTTOM_RIGHT:
                        m_bStublineStartPnt = fpSL3;
                        LeaderPlacement.FrameAnchorPointNumber = 6;
                        break;
                    #endregion

                    #region from the smart toolbar to pick more than 1 anchor point
                    // The closest-side modes only append candidate points. m_bStublineStartPnt and
                    // the stored number are left unchanged.
                    case PMILEADER_ATTACHPOSITION.BOTTOM_CLOSEST_SIDE:
                        FrameAnchorPointsList.Add(fpSL4);
                        FrameAnchorPointsList.Add(fp6);
                        FrameAnchorPointsList.Add(fpSL3);
                        break;
                    case PMILEADER_ATTACHPOSITION.MIDDLE_CLOSEST_SIDE:
                        FrameAnchorPointsList.Add(fp5);
                        FrameAnchorPointsList.Add(fp7);
                        break;
                    case PMILEADER_ATTACHPOSITION.TOP_CLOSEST_SIDE:
                        FrameAnchorPointsList.Add(fpSL1);
                        FrameAnchorPointsList.Add(fp8);
                        FrameAnchorPointsList.Add(fpSL2);
                        break;
                    case PMILEADER_ATTACHPOSITION.CLOSEST:
                        // CLOSEST gives the same candidates as a specified anchor number 0: both
                        // side vertices under standard behaviour, otherwise all eight points.
                        if (FollowTheStandard == PMIBOOLTYPE.PMITRUE || FollowTheStandard == PMIBOOLTYPE.YES)
                        {
                            FrameAnchorPointsList.Add(fp5);
                            FrameAnchorPointsList.Add(fp7);
                        }
                        else
                        {
                            FrameAnchorPointsList.Add(fp5);
                            FrameAnchorPointsList.Add(fpSL1);
                            FrameAnchorPointsList.Add(fp8);
                            FrameAnchorPointsList.Add(fpSL2);
                            FrameAnchorPointsList.Add(fp7);
                            FrameAnchorPointsList.Add(fpSL3);
                            FrameAnchorPointsList.Add(fp6);
                            FrameAnchorPointsList.Add(fpSL4);
                        }
                        break;
                    // Any other attach position falls back to the left vertex and number 1.
                    default:
                        m_bStublineStartPnt = fp5;
                        LeaderPlacement.FrameAnchorPointNumber = 1;
                        break;
                        #endregion
                }
            }
            #endregion

            #region hexagon text and display
            // Text is drawn only when the anchor is not on the text element and the display type
            // includes content.
            if (anchorelement != PMIANCHORELEMENT.TEXT)
            {
                if (FrameSyle == PMIFRAME_DISPLAYTYPE.CONTENT_ONLY || FrameSyle == PMIFRAME_DISPLAYTYPE.FRAME_AND_CONTENT)
                {
                    // The text style's lettering angle is added to the orientation angle. If the
                    // sum is nonzero, the text directions are recomputed, with MaximumStringlength
                    // as the size argument. This affects only the text; the frame points are
                    // already fixed.
                    double LetteringAngle_frame = paramtextstyle.GetLetteringAngle() + LetteringAngle_Degree;
                    if (LetteringAngle_frame != 0.0)
                    {
                        double[] LetteringAngles_1 = new double[3];
                        double[] LetteringAngles_2 = new double[3];
                        ComputeTextHorizantalAndVerticalDirection(AnchorType, vertex, MaximumStringlength, LetteringAngle_frame, ref LetteringAngles_2, ref LetteringAngles_1);
                        OriginalHorizontalDir = LetteringAngles_2;
                        OriginalVerticalDir = LetteringAngles_1;
                    }
                    double[] TextNewStartPnt = new double[3];
                    // The start point is HorizontalOffset in from the top-left corner, then half
                    // the leftover vertical gap plus one text height down. Example: with side
                    // 0.034 and a 0.012 block, the gap is 0.022 and the point lies 0.011 + 0.005 =
                    // 0.016 below the top edge.
                    Vector.FindEndPoint(fp3, HorizontalOffset, OriginalHorizontalDir, TextNewStartPnt);
                    Vector.FindEndPoint(TextNewStartPnt, -1 * (TextgapVertical * 0.5 + textsize), OriginalVerticalDir, TextNewStartPnt);

                    //add the text bounding box
                    UpdatePMIBoundingBox(TextNewStartPnt[0], TextNewStartPnt[1], TextNewStartPnt[2]);

                    // DrawText receives the possibly rotated local axes, not the stored frame
                    // axes.
                    DrawText(TextNewStartPnt, OriginalHorizontalDir, OriginalVerticalDir);

                }


            }
            #endregion

            // All hexagon vertices lie on the square's edges, so the square's four corners are
            // enough to bound the frame.
            UpdatePMIBoundingBox(fp2[0], fp2[1], fp2[2]);
            UpdatePMIBoundingBox(fp1[0], fp1[1], fp1[2]);
            UpdatePMIBoundingBox(fp4[0], fp4[1], fp4[2]);
            UpdatePMIBoundingBox(fp3[0], fp3[1], fp3[2]);

            // The outline is drawn only for the frame-only and frame-and-content display types.
            if (FrameSyle == PMIFRAME_DISPLAYTYPE.FRAME_ONLY || FrameSyle == PMIFRAME_DISPLAYTYPE.FRAME_AND_CONTENT)
            {
                #region neworientation
                //lines of the hexagon
                gl.Begin((int)gl.LINE_LOOP);
                // The colour is set inside Begin/End before the first vertex, so it applies to
                // every vertex of the loop.
                gl.Color4f(ColorData[0], ColorData[1], ColorData[2], ColorData[3]);
                // Vertices go around the hexagon: left, top-left, top-right, right, bottom-right,
                // bottom-left. LINE_LOOP closes the shape back to fp5.
                gl.Vertex3dv(fp5);
                gl.Vertex3dv(fpSL);
                gl.Vertex3dv(fpSR);
                gl.Vertex3dv(fp7);
                gl.Vertex3dv(fpBR);
                gl.Vertex3dv(fpBL);
                gl.End();
                #endregion

            }
        }
    }
}
