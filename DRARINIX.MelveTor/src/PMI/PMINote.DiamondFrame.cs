/*
 * Draws a note's frame as a diamond. It sizes a square from the text extent, or uses a fixed size,
 * and places the square's eight edge and corner points around the given location according to the
 * anchor type. The four edge midpoints are joined as the diamond. It also computes the midpoints
 * of the diamond's four sides, so the leader attach setting can pick a stub-line start among eight
 * points or queue candidates in FrameAnchorPointsList. Text is positioned from the square's
 * top-left point and drawn through DrawText, and results leave through instance state, the
 * bounding box and the GL line loop.
 */
using DRARINIX.MathUtil;
using DRARINIX.OpenGL;
using System;
using UnifiedInterop;
namespace DRARINIX.MelveTor.PMI
{
    public partial class PMINote : PMIEntityItemNode, IPMINote
    {
        /// <summary>
        /// TextGaps must hold at least two values (letter gap, then line gap) and ColorData four
        /// (RGBA). When AnchorType is left as UNKNOWN, the anchor type stored on the note is used
        /// instead; if that is UNKNOWN too, the switch below treats it as TOP_LEFT.
        /// </summary>
        void DrawDiamondFrame(double[] Location_in, double MaximumStringlength, double textsize, double[] TextGaps, float[] ColorData, IPMIFrameStyle FrameStyle, UnifiedInterop.PMIANCHORTYPE AnchorType = UnifiedInterop.PMIANCHORTYPE.UNKNOWN)
        {
            // loc is the caller's array itself, not a copy, so anchor cases that assign it to a
            // frame point make that point and Location_in the same array.
            double[] loc = Location_in;
            PMIAnchorPosition Position = GetAnchorPosition();
            UnifiedInterop.PMIANCHORELEMENT element = Position.enumAnchorElement;

            if (AnchorType == UnifiedInterop.PMIANCHORTYPE.UNKNOWN)
            {
                AnchorType = Position.enumAnchorType;
            }
            // The plane axes are normalised so that each step taken along them below covers
            // exactly the distance passed.
            PMIPlane placement = GetPMIPlane();
            double[] Unitxaxis = placement.xAxis;
            Vector.Normalize(ref Unitxaxis);
            double[] Unityaxis = placement.yAxis;
            Vector.Normalize(ref Unityaxis);

            IPMITextStyle text_Style = GetTextStyle();
            double lineSpacing = text_Style.GetLineSpacing();
            // Zero and double.MinValue are both replaced by 0.001, so the height formulas below
            // always get a positive spacing.
            if (lineSpacing == 0 || lineSpacing == double.MinValue)
            {
                lineSpacing = 0.001;
            }

            double[] TempFramePnt1 = new double[3];
            double[] TempFramePnt2 = new double[3];
            double[] TempFramePnt3 = new double[3];
            double[] TempFramePnt4 = new double[3];
            double[] TempFramePnt5 = new double[3];
            double[] TempFramePnt6 = new double[3];
            double[] TempFramePnt7 = new double[3];
            double[] TempFramePnt8 = new double[3];

            UnifiedInterop.PMIFRAME_DISPLAYTYPE FrametType = FrameStyle.GetDisplayType();
            UnifiedInterop.PMIBOOLTYPE IsVariableFrameSize = FrameStyle.IsVariableFrameSize();
            // TextGaps[0] pads horizontally (four letter gaps across the frame, two before the
            // text start) and TextGaps[1] pads vertically (one line gap above and one below the
            // text).
            double LetterGap = TextGaps[0];
            double LineGap = TextGaps[1];
            double MaximumStringlength1 = MaximumStringlength + 4 * LetterGap;
            // Stacked text height: each line's size plus the spacing between lines plus the two
            // line gaps; two lines of size 3 with spacing 1 and gap 1 give 6 + 1 + 2 = 9.
            double FrameHeight1 = numberofTexts * textsize + (numberofTexts - 1) * lineSpacing + 2 * LineGap;
            double FrameHeight = 0;
            // Both PMITRUE and YES count as true in every PMIBOOLTYPE test here. A variable-size
            // frame gets a fixed side of 0.02 whatever the text. Otherwise the side is the larger
            // of padded width and height, so the text fits the square: width 10 + 4*0.5 = 12
            // against height 9 gives 12.
            if (IsVariableFrameSize == UnifiedInterop.PMIBOOLTYPE.PMITRUE || IsVariableFrameSize == UnifiedInterop.PMIBOOLTYPE.YES)
            {
                FrameHeight = 0.02;
            }
            else
            {
                if (MaximumStringlength1 > FrameHeight1)
                    FrameHeight = MaximumStringlength1;
                else
                    FrameHeight = FrameHeight1;
            }

            // HeightPlus is the side minus the text heights, plus the line spacings. With side 12,
            // two lines of size 3 and spacing 1 it is 12 - 6 + 1 = 7. It only sets how far down
            // the text starts.
            double HeightPlus = FrameHeight - (numberofTexts * textsize) + (numberofTexts - 1) * lineSpacing;

            // A non-zero orientation rotates the frame. The helper's vert output becomes the x
            // axis and horiz the y axis, with FrameHeight passed as the extent.
            double m_dOrientationAngle = GetOrientationAngle();
            if (m_dOrientationAngle != 0)
            {
                double[] horiz = new double[3];
                double[] vert = new double[3];
                ComputeTextHorizantalAndVerticalDirection(AnchorType, loc, FrameHeight, m_dOrientationAngle, ref vert, ref horiz);
                Unitxaxis = vert;
                Unityaxis = horiz;
            }

            // Screen-flat placement runs after the orientation step and receives the current axes
            // by ref, so what it leaves in them is what the frame is built on.
            if ((IsFlatToScreen() == UnifiedInterop.PMIBOOLTYPE.YES) || (IsFlatToScreen() == UnifiedInterop.PMIBOOLTYPE.PMITRUE))
            {
                PMIUtilities.GetParallelToScreenDirections(loc, ref Unitxaxis, ref Unityaxis);
            }
            // These are stored before the lettering-angle step further down, so HorizontalDir and
            // VerticalDir keep the frame's directions even when the text is rotated differently.
            HorizontalDir = Unitxaxis;
            VerticalDir = Unityaxis;
            #region anchorpoints
            // Square points by number: 4 top-left, 5 top-centre, 2 top-right, 1 middle-left, 3
            // middle-right, 7 bottom-left, 6 bottom-centre, 8 bottom-right, each side FrameHeight
            // long. Each case treats loc as the point its anchor names and steps along the axes to
            // the others. Points 1, 3, 5, 6 (diamond corners) and 4 (text reference) must be
            // filled by every case; an anchor type with no case leaves all eight at the origin.
            switch (AnchorType)
            {
                case UnifiedInterop.PMIANCHORTYPE.BOTTOM_LEFT:
                    {
                        //base point:loc
                        TempFramePnt7 = loc;
                        // With loc at (0,0) in plane axes and side 12, this gives 4 at (0,12), 1
                        // at (0,6), 3 at (12,6), 5 at (6,12) and 6 at (6,0).
                        Vector.FindEndPoint(TempFramePnt7, FrameHeight, Unityaxis, TempFramePnt4);//top point
                        Vector.FindEndPoint(TempFramePnt7, FrameHeight * 0.5, Unityaxis, TempFramePnt1);//half top
                        Vector.FindEndPoint(TempFramePnt1, FrameHeight, Unitxaxis, TempFramePnt3);
                        Vector.FindEndPoint(TempFramePnt4, FrameHeight * 0.5, Unitxaxis, TempFramePnt5);
                        Vector.FindEndPoint(TempFramePnt7, FrameHeight * 0.5, Unitxaxis, TempFramePnt6);
                        break;
                    }
                case UnifiedInterop.PMIANCHORTYPE.MIDDLE_LEFT:
                    {
                        //base point:TempFramePnt1
                        TempFramePnt1 = loc;
                        // loc is point 1. The bottom-left is found half a side below it and the
                        // rest from there, so point 3 lies a full side along x from loc.
                        Vector.FindEndPoint(TempFramePnt1, -(FrameHeight * 0.5), Unityaxis, TempFramePnt7);
                        Vector.FindEndPoint(TempFramePnt7, FrameHeight, Unityaxis, TempFramePnt4);
                        Vector.FindEndPoint(TempFramePnt1, FrameHeight, Unitxaxis, TempFramePnt3);
                        Vector.FindEndPoint(TempFramePnt4, FrameHeight * 0.5, Unitxaxis, TempFramePnt5);
                        Vector.FindEndPoint(TempFramePnt7, FrameHeight * 0.5, Unitxaxis, TempFramePnt6);
                        Vector.FindEndPoint(TempFramePnt7, FrameHeight, Unitxaxis, TempFramePnt8);
                        Vector.FindEndPoint(TempFramePnt4, FrameHeight, Unitxaxis, TempFramePnt2);
                        break;
                    }
                // UNKNOWN reaches this case only when the note's own anchor type is also UNKNOWN.
                // It is placed as if loc were the top-left corner.
                case UnifiedInterop.PMIANCHORTYPE.UNKNOWN:
                case UnifiedInterop.PMIANCHORTYPE.TOP_LEFT:
                    {
                        TempFramePnt4 = loc;
                        // Negative distances step against the axis, here downwards along y from
                        // the top-left.
                        Vector.FindEndPoint(TempFramePnt4, -FrameHeight, Unityaxis, TempFramePnt7);
                        Vector.FindEndPoint(TempFramePnt4, -FrameHeight * 0.5, Unityaxis, TempFramePnt1);
                        Vector.FindEndPoint(TempFramePnt1, FrameHeight, Unitxaxis, TempFramePnt3);
                        Vector.FindEndPoint(TempFramePnt4, FrameHeight * 0.5, Unitxaxis, TempFramePnt5);
                        Vector.FindEndPoint(TempFramePnt7, FrameHeight * 0.5, Unitxaxis, TempFramePnt6);
                        break;
                    }
                case UnifiedInterop.PMIANCHORTYPE.TOP_RIGHT:
                    {
                        TempFramePnt2 = loc;
                        Vector.FindEndPoint(TempFramePnt2, -FrameHeight, Unityaxis, TempFramePnt8);
                        // From the top-right corner, the top-left is a full side back along x;
                        // from there the points follow as in the TOP_LEFT case.
                        Vector.FindEndPoint(TempFramePnt2, -FrameHeight, Unitxaxis, TempFramePnt4);
                        Vector.FindEndPoint(TempFramePnt8, -FrameHeight, Unitxaxis, TempFramePnt7);
                        Vector.FindEndPoint(TempFramePnt4, -FrameHeight * 0.5, Unityaxis, TempFramePnt1);
                        Vector.FindEndPoint(TempFramePnt1, FrameHeight, Unitxaxis, TempFramePnt3);
                        Vector.FindEndPoint(TempFramePnt4, FrameHeight * 0.5, Unitxaxis, TempFramePnt5);
                        Vector.FindEndPoint(TempFramePnt7, FrameHeight * 0.5, Unitxaxis, TempFramePnt6);
                        break;
                    }
                case UnifiedInterop.PMIANCHORTYPE.MIDDLE_RIGHT:
                    {
                        // loc is point 3. The right-side corners lie half a side above and below
                        // it, and point 3 is later rebuilt from point 1, landing back on loc's
                        // position.
                        Vector.FindEndPoint(loc, -FrameHeight * 0.5, Unityaxis, TempFramePnt8);
                        Vector.FindEndPoint(loc, FrameHeight * 0.5, Unityaxis, TempFramePnt2);
                        Vector.FindEndPoint(TempFramePnt2, -FrameHeight, Unitxaxis, TempFramePnt4);
                        Vector.FindEndPoint(TempFramePnt8, -FrameHeight, Unitxaxis, TempFramePnt7);
                        Vector.FindEndPoint(TempFramePnt4, -FrameHeight * 0.5, Unityaxis, TempFramePnt1);
                        Vector.FindEndPoint(TempFramePnt1, FrameHeight, Unitxaxis, TempFramePnt3);
                        Vector.FindEndPoint(TempFramePnt4, FrameHeight * 0.5, Unitxaxis, TempFramePnt5);
                        Vector.FindEndPoint(TempFramePnt7, FrameHeight * 0.5, Unitxaxis, TempFramePnt6);
                        break;
                    }
                case UnifiedInterop.PMIANCHORTYPE.BOTTOM_RIGHT:
                    {
                        // loc is the bottom-right corner. The bottom-left lies a full side back
                        // along x, and the top-left a full side above that.
                        TempFramePnt8 = loc;
                        Vector.FindEndPoint(TempFramePnt8, -FrameHeight, Unitxaxis, TempFramePnt7);
                        Vector.FindEndPoint(TempFramePnt8, FrameHeight, Unityaxis, TempFramePnt2);
                        Vector.FindEndPoint(TempFramePnt7, FrameHeight, Unityaxis, TempFramePnt4);
                        Vector.FindEndPoint(TempFramePnt4, -FrameHeight * 0.5, Unityaxis, TempFramePnt1);
                        Vector.FindEndPoint(TempFramePnt1, FrameHeight, Unitxaxis, TempFramePnt3);
                        Vector.FindEndPoint(TempFramePnt4, FrameHeight * 0.5, Unitxaxis, TempFramePnt5);
                        Vector.FindEndPoint(TempFramePnt7, FrameHeight * 0.5, Unitxaxis, TempFramePnt6);
                        break;
                    }
                case UnifiedInterop.PMIANCHORTYPE.TOP_CENTER:
                    {
                        // loc is point 5. The top-left and top-right lie half a side to either
                        // side of it along x.
                        Vector.FindEndPoint(loc, -(FrameHeight * 0.5), Unitxaxis, TempFramePnt4);
                        Vector.FindEndPoint(loc, (FrameHeight * 0.5), Unitxaxis, TempFramePnt2);
                        Vector.FindEndPoint(TempFramePnt4, -FrameHeight, Unityaxis, TempFramePnt7);
                        Vector.FindEndPoint(TempFramePnt7, FrameHeight, Unitxaxis, TempFramePnt8);
                        Vector.FindEndPoint(TempFramePnt4, -FrameHeight * 0.5, Unityaxis, TempFramePnt1);
                        Vector.FindEndPoint(TempFramePnt1, FrameHeight, Unitxaxis, TempFramePnt3);
                        Vector.FindEndPoint(TempFramePnt4, FrameHeight * 0.5, Unitxaxis, TempFramePnt5);
                        Vector.FindEndPoint(TempFramePnt7, FrameHeight * 0.5, Unitxaxis, TempFramePnt6);
                        break;
                    }

                case UnifiedInterop.PMIANCHORTYPE.MIDDLE_CENTER:
                    {
                        // Here loc is the centre of the square. A point half a side below it is
                        // moved left half a side to reach the bottom-left corner.
                        var tempbase = new double[3];
                        Vector.FindEndPoint(loc, -(FrameHeight * 0.5), Unityaxis, tempbase);
                        Vector.FindEndPoint(tempbase, -(FrameHeight * 0.5), Unitxaxis, TempFramePnt7);
                        Vector.FindEndPoint(TempFramePnt7, FrameHeight, Unityaxis, TempFramePnt4);
                        Vector.FindEndPoint(TempFramePnt7, FrameHeight, Unitxaxis, TempFramePnt8);
                        Vector.FindEndPoint(TempFramePnt4, FrameHeight, Unitxaxis, TempFramePnt2);
                        Vector.FindEndPoint(TempFramePnt4, -FrameHeight * 0.5, Unityaxis, TempFramePnt1);
                        Vector.FindEndPoint(TempFramePnt1, FrameHeight, Unitxaxis, TempFramePnt3);
                        Vector.FindEndPoint(TempFramePnt4, FrameHeight * 0.5, Unitxaxis, TempFramePnt5);
                        Vector.FindEndPoint(TempFramePnt7, FrameHeight * 0.5, Unitxaxis, TempFramePnt6);
                        break;
                    }
                case UnifiedInterop.PMIANCHORTYPE.BOTTOM_CENTER:
                    {
                        // loc is point 6. The bottom-left is half a side back along x and every
                        // other point is built from it.
                        Vector.FindEndPoint(loc, -(FrameHeight * 0.5), Unitxaxis, TempFramePnt7);
                        Vector.FindEndPoint(TempFramePnt7, FrameHeight, Unityaxis, TempFramePnt4);
                        Vector.FindEndPoint(TempFramePnt7, FrameHeight, Unitxaxis, TempFramePnt8);
                        Vector.FindEndPoint(TempFramePnt4, FrameHeight, Unitxaxis, TempFramePnt2);
                        Vector.FindEndPoint(TempFramePnt4, -FrameHeight * 0.5, Unityaxis, TempFramePnt1);
                        Vector.FindEndPoint(TempFramePnt1, FrameHeight, Unitxaxis, TempFramePnt3);
                        Vector.FindEndPoint(TempFramePnt4, FrameHeight * 0.5, Unitxaxis, TempFramePnt5);
                        Vector.FindEndPoint(TempFramePnt7, FrameHeight * 0.5, Unitxaxis, TempFramePnt6);
                        break;
                    }
                default:
                    break;
            }
            #endregion anchor points

            #region framepoints
            double[] FramePointA = new double[3];
            double[] FramePointB = new double[3];
            double[] FramePointC = new double[3];
            double[] FramePointD = new double[3];
            double[] FDir = new double[3];
            // Points A to D are midpoints of the diamond's sides: A between left and top corners,
            // B top and right, C right and bottom, D bottom and left. Each is found by stepping
            // half the side's length from its start towards its end. With side 12 and BOTTOM_LEFT
            // at the origin, corner 1 (0,6) and corner 5 (6,12) give A = (3,9).
            Vector.FindUnitVector(TempFramePnt1, TempFramePnt5, FDir);
            double FLength = Vector.Distance(TempFramePnt1, TempFramePnt5);
            Vector.FindEndPoint(TempFramePnt1, FLength * 0.5, FDir, FramePointA);

            double[] SDir = new double[3];
            // B: halfway from the top corner to the right corner.
            Vector.FindUnitVector(TempFramePnt5, TempFramePnt3, SDir);
            double SLength = Vector.Distance(TempFramePnt5, TempFramePnt3);
            Vector.FindEndPoint(TempFramePnt5, SLength * 0.5, SDir, FramePointB);

            double[] TDir = new double[3];
            // C: halfway from the right corner to the bottom corner.
            Vector.FindUnitVector(TempFramePnt3, TempFramePnt6, TDir);
            double TLength = Vector.Distance(TempFramePnt3, TempFramePnt6);
            Vector.FindEndPoint(TempFramePnt3, TLength * 0.5, TDir, FramePointC);

            double[] FODir = new double[3];
            // D: halfway from the bottom corner back to the left corner.
            Vector.FindUnitVector(TempFramePnt6, TempFramePnt1, FODir);
            double FOLength = Vector.Distance(TempFramePnt6, TempFramePnt1);
            Vector.FindEndPoint(TempFramePnt6, FOLength * 0.5, FODir, FramePointD);

            #endregion


            // Standard behaviour YES or PMITRUE narrows anchor number 2, anchor number 0 and
            // CLOSEST to the left and right corners only.
            UnifiedInterop.PMIBOOLTYPE TempStatus = this.LeaderPlacement.StandardBehaviourStatus;

            // Anchor numbers run clockwise round the diamond from its left corner: 1 left corner,
            // 2 A, 3 top corner, 4 B, 5 right corner, 6 C, 7 bottom corner, 8 D. The stub start
            // keeps a reference to the chosen point's array, not a copy.
            if (LeaderPlacement.enumAttachPosition == UnifiedInterop.PMILEADER_ATTACHPOSITION.SPECIFIED_ANCHOR_POINT)
            {
                if (LeaderPlacement.FrameAnchorPointNumber == 1)
                {
                    m_bStublineStartPnt = TempFramePnt1;
                }
                else if (LeaderPlacement.FrameAnchorPointNumber == 2)
                {
                    // With standard behaviour, number 2 is redirected from A to the right corner.
                    if (TempStatus == UnifiedInterop.PMIBOOLTYPE.YES || TempStatus == UnifiedInterop.PMIBOOLTYPE.PMITRUE)
                    {
                        m_bStublineStartPnt = TempFramePnt3;
                    }
                    else
                    {
                        m_bStublineStartPnt = FramePointA;
                    }
                }
                else if (LeaderPlacement.FrameAnchorPointNumber == 3)
                {
                    m_bStublineStartPnt = TempFramePnt5;
                }
                else if (LeaderPlacement.FrameAnchorPointNumber == 4)
                {
                    m_bStublineStartPnt = FramePointB;
                }
                else if (LeaderPlacement.FrameAnchorPointNumber == 5)
                {
                    m_bStublineStartPnt = TempFramePnt3;
                }
                else if (LeaderPlacement.FrameAnchorPointNumber == 6)
                {
                    m_bStublineStartPnt = FramePointC;
                }
                else if (LeaderPlacement.FrameAnchorPointNumber == 7)
                {
                    m_bStublineStartPnt = TempFramePnt6;
                }
                else if (LeaderPlacement.FrameAnchorPointNumber == 8)
                {
                    m_bStublineStartPnt = FramePointD;
                }
                else if (LeaderPlacement.FrameAnchorPointNumber == 0)
                {
                    // Number 0 sets no stub start. It only adds candidates to
                    // FrameAnchorPointsList, which is appended to here and emptied as each draw begins.
                    if (TempStatus == UnifiedInterop.PMIBOOLTYPE.YES || TempStatus == UnifiedInterop.PMIBOOLTYPE.PMITRUE)
                    {
                        FrameAnchorPointsList.Add(TempFramePnt1);
                        FrameAnchorPointsList.Add(TempFramePnt3);
                    }
                    else
                    {
                        FrameAnchorPointsList.Add(TempFramePnt1);
                        FrameAnchorPointsList.Add(FramePointA);
                        FrameAnchorPointsList.Add(TempFramePnt5);
                        FrameAnchorPointsList.Add(FramePointB);
                        FrameAnchorPointsList.Add(TempFramePnt3);
                        FrameAnchorPointsList.Add(FramePointC);
                        FrameAnchorPointsList.Add(TempFramePnt6);
                        FrameAnchorPointsList.Add(FramePointD);
                    }
                }
                else
                    m_bStublineStartPnt = TempFramePnt1; // if no anchor is defined
            }
            else
            {
                // A named attach position picks the point that has the matching number and writes
                // that number back into LeaderPlacement, keeping the number in step with the
                // chosen point.
                switch (LeaderPlacement.enumAttachPosition)
                {
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.MIDDLE_LEFT:
                        m_bStublineStartPnt = TempFramePnt1;
                        LeaderPlacement.FrameAnchorPointNumber = 1;
                        break;
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.TOP_LEFT:
                        m_bStublineStartPnt = FramePointA;
                        LeaderPlacement.FrameAnchorPointNumber = 2;
                        break;
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.TOP_CENTER:
                        m_bStublineStartPnt = TempFramePnt5;
                        LeaderPlacement.FrameAnchorPointNumber = 3;
                        break;
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.TOP_RIGHT:
                        m_bStublineStartPnt = FramePointB;
                        LeaderPlacement.FrameAnchorPointNumber = 4;
                        break;
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.MIDDLE_RIGHT:
                        m_bStublineStartPnt = TempFramePnt3;
                        LeaderPlacement.FrameAnchorPointNumber = 5;
                        break;
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.BOTTOM_RIGHT:
                        m_bStublineStartPnt = FramePointC;
                        LeaderPlacement.FrameAnchorPointNumber = 6;
                        break;
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.BOTTOM_CENTER:
                        m_bStublineStartPnt = TempFramePnt6;
                        LeaderPlacement.FrameAnchorPointNumber = 7;
                        break;
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.BOTTOM_LEFT:
                        m_bStublineStartPnt = FramePointD;
                        LeaderPlacement.FrameAnchorPointNumber = 8;
                        break;
                    // Closest-side positions set neither a stub start nor a number. They add the
                    // three points along one part of the diamond: the bottom adds D, bottom corner
                    // and C; the top adds A, top corner and B; the middle adds the left and right
                    // corners.
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.BELOW_BOTTOM_LINE_CLOSEST_SIDE:
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.BOTTOM_CLOSEST_SIDE:
                        FrameAnchorPointsList.Add(FramePointD);
                        FrameAnchorPointsList.Add(TempFramePnt6);
                        FrameAnchorPointsList.Add(FramePointC);
                        break;
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.TOP_CLOSEST_SIDE:
                        FrameAnchorPointsList.Add(FramePointA);
                        FrameAnchorPointsList.Add(TempFramePnt5);
                        FrameAnchorPointsList.Add(FramePointB);
                        break;
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.MIDDLE_CLOSEST_SIDE:
                        FrameAnchorPointsList.Add(TempFramePnt1);
                        FrameAnchorPointsList.Add(TempFramePnt3);
                        break;
                    // CLOSEST offers the same candidates as anchor number 0, narrowed the same way
                    // by standard behaviour.
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.CLOSEST:
                        if (TempStatus == UnifiedInterop.PMIBOOLTYPE.YES || TempStatus == UnifiedInterop.PMIBOOLTYPE.PMITRUE)
                        {
                            FrameAnchorPointsList.Add(TempFramePnt1);
                            FrameAnchorPointsList.Add(TempFramePnt3);
                        }
                        else
                        {
                            FrameAnchorPointsList.Add(TempFramePnt1);
                            FrameAnchorPointsList.Add(FramePointA);
                            FrameAnchorPointsList.Add(TempFramePnt5);
                            FrameAnchorPointsList.Add(FramePointB);
                            FrameAnchorPointsList.Add(TempFramePnt3);
                            FrameAnchorPointsList.Add(FramePointC);
                            FrameAnchorPointsList.Add(TempFramePnt6);
                            FrameAnchorPointsList.Add(FramePointD);
                        }
                        break;
                    // Any other attach position falls back to the left corner and number 1.
                    default:
                        m_bStublineStartPnt = TempFramePnt1; // if no anchor is defined
                        LeaderPlacement.FrameAnchorPointNumber = 1;
                        break;
                }
            }

            // Text is drawn only when the note is not anchored on its text element and the display
            // type includes content.
            if (element != UnifiedInterop.PMIANCHORELEMENT.TEXT)
            {
                if ((FrametType == UnifiedInterop.PMIFRAME_DISPLAYTYPE.CONTENT_ONLY) || (FrametType == UnifiedInterop.PMIFRAME_DISPLAYTYPE.FRAME_AND_CONTENT))
                {
                    // The lettering angle adds the text style's angle to the orientation. If it is
                    // non-zero, the axes are recomputed from loc with the string length as extent.
                    // This replaces the frame axes and any screen-flat result for the text only,
                    // since the frame points are already fixed.
                    double m_dLettering_angle = text_Style.GetLetteringAngle() + m_dOrientationAngle;
                    if (m_dLettering_angle != 0)
                    {
                        double[] horiz = new double[3];
                        double[] vert = new double[3];

                        ComputeTextHorizantalAndVerticalDirection(AnchorType, loc, MaximumStringlength, m_dLettering_angle, ref vert, ref horiz);
                        Unitxaxis = vert;
                        Unityaxis = horiz;
                    }
                    var loca1 = new double[3];
                    // Text origin: two letter gaps along x from top-left point 4, then down by
                    // half of HeightPlus plus one text size. With gap 0.5, HeightPlus 7 and size
                    // 3, that is 1 across and 6.5 down.
                    Vector.FindEndPoint(TempFramePnt4, LetterGap * 2, Unitxaxis, loca1);
                    Vector.FindEndPoint(loca1, -(HeightPlus * 0.5 + textsize), Unityaxis, loca1);

                    // The text origin is added to the bounding box before the text is drawn.
                    UpdatePMIBoundingBox(loca1[0], loca1[1], loca1[2]);
                    DrawText(loca1, Unitxaxis, Unityaxis);
                }
            }
            // The four diamond corners extend the bounding box whatever the display type, so the
            // box covers the frame even when it is not drawn.
            UpdatePMIBoundingBox(TempFramePnt1[0], TempFramePnt1[1], TempFramePnt1[2]);
            UpdatePMIBoundingBox(TempFramePnt5[0], TempFramePnt5[1], TempFramePnt5[2]);
            UpdatePMIBoundingBox(TempFramePnt3[0], TempFramePnt3[1], TempFramePnt3[2]);
            UpdatePMIBoundingBox(TempFramePnt6[0], TempFramePnt6[1], TempFramePnt6[2]);

            // draw the diamond
            if ((FrametType == UnifiedInterop.PMIFRAME_DISPLAYTYPE.FRAME_ONLY) || (FrametType == UnifiedInterop.PMIFRAME_DISPLAYTYPE.FRAME_AND_CONTENT))
            {
                // One closed line loop through the bottom, left, top and right corners; LINE_LOOP
                // joins the right corner back to the bottom one. The colour is set before the
                // first vertex, so all four take ColorData's RGBA.
                gl.Begin(gl.LINE_LOOP);
                gl.Color4f(ColorData[0], ColorData[1], ColorData[2], ColorData[3]);
                gl.Vertex3dv(TempFramePnt6);
                gl.Vertex3dv(TempFramePnt1);
                gl.Vertex3dv(TempFramePnt5);
                gl.Vertex3dv(TempFramePnt3);
                gl.End();
            }
        }
    }
}
