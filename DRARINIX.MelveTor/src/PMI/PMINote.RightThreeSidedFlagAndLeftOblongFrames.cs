/*
 * Draws two kinds of PMI note frame with OpenGL: a triangular flag whose tip points right, and an
 * oblong box whose left end is a half-circle. Both methods take the same path. They resolve the
 * anchor type, take unit directions from the note plane, turn them by the orientation angle or
 * replace them for flat-to-screen notes, size the frame from fixed numbers or from the text, and
 * place the corners so the anchor location lands on the requested spot. Each then picks the leader
 * stub start m_bStublineStartPnt from a numbered set of frame anchor points, or appends candidates
 * to FrameAnchorPointsList for the closest-point modes, writing the matching number back to
 * LeaderPlacement for named positions. Last, each draws the text, grows the PMI bounding box and
 * draws the frame lines.
 */
using System;
using System.Collections;
using DRARINIX.OpenGL;
using DRARINIX.DisplayUtility;
using DRARINIX.MathUtil;

namespace DRARINIX.MelveTor.PMI
{
    /// <summary>
    /// Summary description for PMINote.
    /// </summary> 
    public partial class PMINote : PMIEntityItemNode
    {
         #region "DrawFlagThreeSidedRightFrame"

        /// <summary>
        /// Builds a flag frame: a vertical left edge from BA up to B_Pnt of length heightFrame with
        /// midpoint A_Pnt, and a tip AB lying heightFrame to the right of A_Pnt, drawn as the
        /// triangle BA, B_Pnt, AB. AnchorType says which spot of the frame's square box Location_in
        /// marks. TextGaps[0] is read as the end gap, and ColorData is indexed up to [3], so it
        /// needs four entries.
        /// </summary>
        private void DrawFlagThreeSidedRightFrame(double[] Location_in, double MaximumStringlength, double textsize, double[] TextGaps, float[] ColorData, UnifiedInterop.IPMIFrameStyle FrameStyle, UnifiedInterop.PMIANCHORTYPE AnchorType = UnifiedInterop.PMIANCHORTYPE.UNKNOWN)
        {
            // Location is the caller's array, not a copy, so any corner assigned from it shares
            // storage with Location_in.
            double[] Location = Location_in;
            UnifiedInterop.PMIAnchorPosition AnchorPosition = this.GetAnchorPosition();

            UnifiedInterop.PMIANCHORELEMENT AnchorElement = AnchorPosition.enumAnchorElement;

            // An explicit AnchorType from the caller wins and only UNKNOWN falls back to the
            // note's stored anchor type; if that is UNKNOWN as well, the switch below treats it
            // like TOP_LEFT.
            if (AnchorType == UnifiedInterop.PMIANCHORTYPE.UNKNOWN)
            {
                AnchorType = AnchorPosition.enumAnchorType;
            }
           
            UnifiedInterop.PMIPlane Plane = this.GetPMIPlane();

            // Both directions are normalized so every distance passed to Vector.FindEndPoint below
            // is a true length, not scaled by the length of the plane axis.
            double[] horizontalDir = Plane.xAxis;
            Vector.Normalize(ref horizontalDir);
            double[] verticalDir = Plane.yAxis;
            Vector.Normalize(ref verticalDir);

            // The corners start at the origin. An anchor type that no switch case lists leaves BA,
            // B_Pnt and AB there, and A_Pnt then ends half a height above the origin.
            double[] BA = new double[] { 0, 0, 0 };
            double[] A_Pnt = new double[] { 0, 0, 0 };
            double[] AB = new double[] { 0, 0, 0 };
            double[] B_Pnt = new double[] { 0, 0, 0 };
            UnifiedInterop.IPMITextStyle TextStyle = this.GetTextStyle();
            double TEXT_LINE_SPACING_LEN = TextStyle.GetLineSpacing();
            // Zero and double.MinValue are both treated as no spacing set, and 0.001 is used
            // instead.
            if (TEXT_LINE_SPACING_LEN == 0 || TEXT_LINE_SPACING_LEN == double.MinValue) TEXT_LINE_SPACING_LEN = 0.001; // millimeter

            // The end gap pads the variable frame height at both ends and sets how far right of
            // the left edge the text starts.
            double TEXT_END_GAP_LENGTH = TextGaps[0];
            double TEXT_GAP_LENGTH = TextGaps[1];

            //compute height of frame
            double heightFrame = 0;

            // The display type only decides later whether text, frame lines or both are drawn; the
            // geometry, leader points and corner bounding box are computed for any value.
            UnifiedInterop.PMIFRAME_DISPLAYTYPE eDispType = FrameStyle.GetDisplayType();
            UnifiedInterop.PMIBOOLTYPE varFrame = FrameStyle.IsVariableFrameSize();
            // Only PMIFALSE or NO gives the fixed 0.02 height; every other value sizes the frame
            // from the text.
            if (varFrame == UnifiedInterop.PMIBOOLTYPE.PMIFALSE || varFrame == UnifiedInterop.PMIBOOLTYPE.NO)
            {
                heightFrame = 0.02;
            }
            else
            {
                // For example, MaximumStringlength 0.03 and end gap 0.002 give 0.03 + 0.004 =
                // 0.034. The tip lies the same distance from the left edge, so the flag is as wide
                // as it is tall.
                heightFrame = MaximumStringlength + (TEXT_END_GAP_LENGTH * 2);
            }

            // This is the vertical offset used to place the text inside the frame. Example:
            // heightFrame 0.02, numberofTexts 2, textsize 0.005 and spacing 0.001 give (0.02 - 0.01
            // - 0.001) / 2 = 0.0045.
            double sum_of_TEXT_LINE_SPACING_LENS = (double)(heightFrame - (numberofTexts * textsize) - (numberofTexts - 1) * TEXT_LINE_SPACING_LEN) / 2;


            double AngleOrientation = GetOrientationAngle();

            // A nonzero orientation replaces both directions with the rotated pair before any
            // corner is placed, so the whole frame turns with the note; the call's txtV fills
            // horizontalDir and txtH fills verticalDir.
            if (AngleOrientation != 0)
            {
                double[] txtH = new double[3];
                double[] txtV = new double[3];
                ComputeTextHorizantalAndVerticalDirection(AnchorType, Location, heightFrame, AngleOrientation, ref txtV, ref txtH);
                horizontalDir = txtV;
                verticalDir = txtH;
            }


            // This runs after the orientation step, so for a note that is flat to screen, the
            // directions GetParallelToScreenDirections sets through its ref arguments are the ones
            // the layout uses.
            if (this.IsFlatToScreen() == UnifiedInterop.PMIBOOLTYPE.YES
                || this.IsFlatToScreen() == UnifiedInterop.PMIBOOLTYPE.PMITRUE)
            {
                PMIUtilities.GetParallelToScreenDirections(Location, ref horizontalDir, ref verticalDir);
            }
            // The directions are stored before the text rotation further down, so HorizontalDir
            // and VerticalDir keep the frame's axes, not the text's.
            HorizontalDir = horizontalDir;
            VerticalDir = verticalDir;

            // Each case places BA so that Location lands on the named spot of the frame's box,
            // whose left side is BA to B_Pnt and whose right extreme is the tip AB at mid-height.
            // In every listed case AB ends heightFrame to the right of A_Pnt.
            switch (AnchorType)
            {
                case UnifiedInterop.PMIANCHORTYPE.BOTTOM_LEFT:
                    // Location is the bottom-left corner itself.
                    BA = Location;
                    Vector.FindEndPoint(BA, heightFrame, verticalDir, B_Pnt);
                    Vector.FindEndPoint(BA, heightFrame * 0.5, verticalDir, A_Pnt);
                    Vector.FindEndPoint(A_Pnt, heightFrame, horizontalDir, AB);
                    break;

                case UnifiedInterop.PMIANCHORTYPE.MIDDLE_LEFT:
                    // Location is the left-edge midpoint, so the edge runs half a height below and
                    // above it.
                    A_Pnt = Location;
                    Vector.FindEndPoint(Location, -(heightFrame / 2), verticalDir, BA);
                    Vector.FindEndPoint(BA, heightFrame, verticalDir, B_Pnt);
                    Vector.FindEndPoint(A_Pnt, heightFrame, horizontalDir, AB);
                    break;

                case UnifiedInterop.PMIANCHORTYPE.UNKNOWN:
                // Location becomes B_Pnt, the top of the left edge, and BA lies one full height
                // below it.
                case UnifiedInterop.PMIANCHORTYPE.TOP_LEFT:
                    {
                        Vector.FindEndPoint(Location, -heightFrame, verticalDir, BA);
                        Vector.FindEndPoint(BA, heightFrame * 0.5, verticalDir, A_Pnt);
                        Vector.FindEndPoint(A_Pnt, heightFrame, horizontalDir, AB);
                        B_Pnt = Location;
                        break;
                    }
                case UnifiedInterop.PMIANCHORTYPE.TOP_RIGHT:
                    // Example with height 0.02: B_Pnt is 0.02 left of Location and BA 0.02 below
                    // that, so the tip AB ends 0.01 below Location on the box's right side.
                    Vector.FindEndPoint(Location, -heightFrame, horizontalDir, B_Pnt);
                    Vector.FindEndPoint(B_Pnt, -heightFrame, verticalDir, BA);
                    Vector.FindEndPoint(BA, heightFrame * 0.5, verticalDir, A_Pnt);
                    Vector.FindEndPoint(A_Pnt, heightFrame, horizontalDir, AB);
                    break;

                case UnifiedInterop.PMIANCHORTYPE.MIDDLE_RIGHT:
                    {
                        // Location is the tip itself; the left edge lies one height back and is
                        // centred on A_Pnt.
                        AB = Location;
                        Vector.FindEndPoint(AB, -(heightFrame), horizontalDir, A_Pnt);
                        Vector.FindEndPoint(A_Pnt, heightFrame * 0.5, verticalDir, B_Pnt);
                        Vector.FindEndPoint(A_Pnt, -(heightFrame * 0.5), verticalDir, BA);
                        break;
                    }

                case UnifiedInterop.PMIANCHORTYPE.BOTTOM_RIGHT:
                    // Location is the box's bottom-right corner, so BA is one height to its left
                    // and the tip ends half a height above Location.
                    Vector.FindEndPoint(Location, -heightFrame, horizontalDir, BA);
                    Vector.FindEndPoint(BA, heightFrame, verticalDir, B_Pnt);
                    Vector.FindEndPoint(BA, heightFrame * .5, verticalDir, A_Pnt);
                    Vector.FindEndPoint(A_Pnt, heightFrame, horizontalDir, AB);
                    break;

                case UnifiedInterop.PMIANCHORTYPE.TOP_CENTER:
                    // The box is one height wide, so its top centre is half a height right of
                    // B_Pnt.
                    Vector.FindEndPoint(Location, -(heightFrame * 0.5), horizontalDir, B_Pnt);
                    Vector.FindEndPoint(B_Pnt, -heightFrame, verticalDir, BA);
                    Vector.FindEndPoint(BA, heightFrame * 0.5, verticalDir, A_Pnt);
                    Vector.FindEndPoint(A_Pnt, heightFrame, horizontalDir, AB);
                    break;

                case UnifiedInterop.PMIANCHORTYPE.MIDDLE_CENTER:
                    {
                        // Location is the box centre: A_Pnt is half a height to its left and BA
                        // half a height below A_Pnt.
                        Vector.FindEndPoint(Location, -(heightFrame * 0.5), horizontalDir, A_Pnt);
                        Vector.FindEndPoint(A_Pnt, -(heightFrame * 0.5), verticalDir, BA);
                        Vector.FindEndPoint(BA, heightFrame, verticalDir, B_Pnt);
                        Vector.FindEndPoint(A_Pnt, heightFrame, horizontalDir, AB);
                        break;
                    }
                case UnifiedInterop.PMIANCHORTYPE.BOTTOM_CENTER:
                    {
                        Vector.FindEndPoint(Location, -(heightFrame * 0.5), horizontalDir, BA);
                        Vector.FindEndPoint(BA, heightFrame, verticalDir, B_Pnt);
                        Vector.FindEndPoint(BA, heightFrame * 0.5, verticalDir, A_Pnt);
                        Vector.FindEndPoint(A_Pnt, heightFrame, horizontalDir, AB);
                        break;
                    }
                default:
                    break;
            }

            // In every listed case A_Pnt already lies half a height above BA, so this gives the
            // same point. Skipping MIDDLE_LEFT leaves the A_Pnt that was taken from Location as it
            // is.
            if (AnchorType != UnifiedInterop.PMIANCHORTYPE.MIDDLE_LEFT)
            {
                Vector.FindEndPoint(BA, heightFrame * 0.5, verticalDir, A_Pnt);
            }

            // Point 3 is the midpoint of the upper slanted side, from B_Pnt to the tip, found by
            // walking half the side's length along its unit vector.
            double[] frame_anchor_point4 = new double[3];
            double[] DC = new double[3];
            double midDis4 = Vector.Distance(B_Pnt, AB);
            Vector.FindUnitVector(B_Pnt, AB, DC);
            Vector.FindEndPoint(B_Pnt, midDis4 * 0.5, DC, frame_anchor_point4);


            // Point 5 is the midpoint of the lower slanted side, from BA to the tip, found the
            // same way.
            double[] frame_anchor_point6 = new double[3];
            double[] BC = new double[3];
            double midDis6 = Vector.Distance(BA, AB);
            Vector.FindUnitVector(BA, AB, BC);
            Vector.FindEndPoint(BA, midDis6 * 0.5, BC, frame_anchor_point6);
            if (LeaderPlacement.enumAttachPosition == UnifiedInterop.PMILEADER_ATTACHPOSITION.SPECIFIED_ANCHOR_POINT)
            {
                // Numbers map to points: 1 A_Pnt, 2 B_Pnt, 3 upper side midpoint, 4 tip AB, 5
                // lower side midpoint, 6 BA. The stub start refers to that point's array, not a
                // copy.
                switch (LeaderPlacement.FrameAnchorPointNumber)
                {
                    case 1:
                        m_bStublineStartPnt = A_Pnt;
                        break;
                    case 2:
                        m_bStublineStartPnt = B_Pnt;
                        break;
                    case 3:
                        m_bStublineStartPnt = frame_anchor_point4;
                        break;
                    case 4:
                        m_bStublineStartPnt = AB;
                        break;
                    case 5:
                        m_bStublineStartPnt = frame_anchor_point6;
                        break;
                    case 6:
                        m_bStublineStartPnt = BA;
                        break;
                    // Number 0 sets no start point. Instead it appends all six candidates in
                    // numbering order, so list index + 1 equals the point number. The list is only
                    // appended to here, and emptied as each draw begins.
                    case 0:
                        this.FrameAnchorPointsList.Add(A_Pnt);
                        this.FrameAnchorPointsList.Add(B_Pnt);
                        this.FrameAnchorPointsList.Add(frame_anchor_point4);
                        this.FrameAnchorPointsList.Add(AB);
                        this.FrameAnchorPointsList.Add(frame_anchor_point6);
                        this.FrameAnchorPointsList.Add(BA);
                        break;
                    // A number outside 0 to 6 falls back to point 1 and is written back, so the
                    // stored number matches the point used.
                    default:
                        m_bStublineStartPnt = A_Pnt;
                        LeaderPlacement.FrameAnchorPointNumber = 1;
                        break;
                }
            }
            else
            {
                // Named attach positions map onto the six points and write the matching number
                // back. TOP_CENTER and TOP_RIGHT share the upper side midpoint, and BOTTOM_CENTER
                // and BOTTOM_RIGHT the lower one, since the flag's right side is the single tip.
                switch (LeaderPlacement.enumAttachPosition)
                {
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.TOP_LEFT:
                        m_bStublineStartPnt = B_Pnt;
                        LeaderPlacement.FrameAnchorPointNumber = 2;
                        break;
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.TOP_CENTER:
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.TOP_RIGHT:
                        m_bStublineStartPnt = frame_anchor_point4;
                        LeaderPlacement.FrameAnchorPointNumber = 3;
                        break;
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.MIDDLE_RIGHT:
                        m_bStublineStartPnt = AB;
                        LeaderPlacement.FrameAnchorPointNumber = 4;
                        break;
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.BOTTOM_CENTER:
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.BOTTOM_RIGHT:
                        m_bStublineStartPnt = frame_anchor_point6;
                        LeaderPlacement.FrameAnchorPointNumber = 5;
                        break;
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.BOTTOM_LEFT:
                        m_bStublineStartPnt = BA;
                        LeaderPlacement.FrameAnchorPointNumber = 6;
                        break;
                    // CLOSEST sets neither a stub start nor a number; it offers all six points
                    // through FrameAnchorPointsList in the order of numbers 1 to 6.
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.CLOSEST:
                        this.FrameAnchorPointsList.Add(A_Pnt);
                        this.FrameAnchorPointsList.Add(B_Pnt);
                        this.FrameAnchorPointsList.Add(frame_anchor_point4);
                        this.FrameAnchorPointsList.Add(AB);
                        this.FrameAnchorPointsList.Add(frame_anchor_point6);
                        this.FrameAnchorPointsList.Add(BA);
                        break;
                    // The side variants offer only points on one part of the flag: the left
                    // midpoint and tip for the middle, BA and the lower midpoint for the bottom,
                    // B_Pnt and the upper midpoint for the top.
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.MIDDLE_CLOSEST_SIDE:
                        this.FrameAnchorPointsList.Add(A_Pnt);
                        this.FrameAnchorPointsList.Add(AB);
                        break;
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.BELOW_BOTTOM_LINE_CLOSEST_SIDE:
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.BOTTOM_CLOSEST_SIDE:
                        this.FrameAnchorPointsList.Add(BA);
                        this.FrameAnchorPointsList.Add(frame_anchor_point6);
                        this.FrameAnchorPointsList.Add(frame_anchor_point6);
                        break;
                    case UnifiedInterop.PMILEADER_ATTACHPOSITION.TOP_CLOSEST_SIDE:
                        this.FrameAnchorPointsList.Add(B_Pnt);
                        this.FrameAnchorPointsList.Add(frame_anchor_point4);
                        this.FrameAnchorPointsList.Add(frame_anchor_point4);
                        break;
                    // MIDDLE_LEFT and any other unlisted position fall back to point 1, A_Pnt,
                    // which is the left-edge midpoint.
                    default:
                        m_bStublineStartPnt = A_Pnt;
                        LeaderPlacement.FrameAnchorPointNumber = 1;
                        break;
                }
            }

            // Text is drawn only when the anchor element is not TEXT and the display type includes
            // content.
            if (AnchorElement != UnifiedInterop.PMIANCHORELEMENT.TEXT)
            {
                if (eDispType == UnifiedInterop.PMIFRAME_DISPLAYTYPE.CONTENT_ONLY || eDispType == UnifiedInterop.PMIFRAME_DISPLAYTYPE.FRAME_AND_CONTENT)
                {
                    // Lettering angle plus orientation gives the text angle. A nonzero sum
                    // replaces the directions again, but only the text origin and DrawText see
                    // this turn, because every corner is already fixed.
                    double text_angle = TextStyle.GetLetteringAngle() + AngleOrientation;

                    if (text_angle != 0)
                    {
                        double[] txtH = new double[3];
                        double[] txtV = new double[3];
                        ComputeTextHorizantalAndVerticalDirection(AnchorType, Location, MaximumStringlength, text_angle, ref txtV, ref txtH);
                        horizontalDir = txtV;
                        verticalDir = txtH;
                    }

                    double[] TxtC = new double[3];
                    // The text starts at the top of the left edge, moves the end gap right, then
                    // drops one text size plus the centring offset. For example, end gap 0.001,
                    // text size 0.005 and offset 0.0045 put it 0.001 right of and 0.0095 below
                    // B_Pnt.
                    Vector.FindEndPoint(B_Pnt, TEXT_END_GAP_LENGTH, horizontalDir, TxtC);
                    Vector.FindEndPoint(TxtC, -(textsize + sum_of_TEXT_LINE_SPACING_LENS), verticalDir, TxtC);

                    // The text origin joins the PMI bounding box before the corners do.
                    UpdatePMIBoundingBox(TxtC[0], TxtC[1], TxtC[2]);

                    DrawText(TxtC, horizontalDir, verticalDir);
                }
            }
            // The three corners bound the whole flag, since A_Pnt and both side midpoints lie on
            // its edges; they are added even when the frame lines are not drawn.
            UpdatePMIBoundingBox(BA[0], BA[1], BA[2]);
            UpdatePMIBoundingBox(B_Pnt[0], B_Pnt[1], B_Pnt[2]);
            UpdatePMIBoundingBox(AB[0], AB[1], AB[2]);

            if (eDispType == UnifiedInterop.PMIFRAME_DISPLAYTYPE.FRAME_ONLY
                || eDispType == UnifiedInterop.PMIFRAME_DISPLAYTYPE.FRAME_AND_CONTENT)
            {
                // LINE_LOOP joins the last vertex back to the first, so three vertices give all
                // three sides: left edge, upper side to the tip, and lower side back.
                gl.Begin(gl.LINE_LOOP);
                gl.Color4f(ColorData[0], ColorData[1], ColorData[2], ColorData[3]);
                gl.Vertex3dv(BA);
                gl.Vertex3dv(B_Pnt);
                gl.Vertex3dv(AB);
                gl.End();
            }

        }
        #endregion
 
        #region "DrawOblongLeftFrame"
         /// <summary>
         /// Builds an oblong frame: a straight box widthFrame wide and heightFrame tall, from B_Pnt
         /// (bottom-left) through BA (bottom-right) and AB (top-right) to A_Pnt (top-left), closed
         /// on the left by a half-circle of radius heightFrame/2 around D_Pnt, the left-edge
         /// midpoint. Parameters match the flag's, with TextGaps[1] also used as the vertical gap.
         /// </summary>
         private void DrawOblongLeftFrame(double[] Location_in, double MaximumStringlength, double textsize, double[] TextGaps, float[] ColorData, UnifiedInterop.IPMIFrameStyle FrameStyle, UnifiedInterop.PMIANCHORTYPE AnchorType = UnifiedInterop.PMIANCHORTYPE.UNKNOWN)
         {
             // Location is the caller's array, not a copy; corners assigned from it share that
             // storage.
             double[] Location = Location_in;
             UnifiedInterop.PMIAnchorPosition AnchorPosition = this.GetAnchorPosition();
             UnifiedInterop.PMIANCHORELEMENT AnchorElement = AnchorPosition.enumAnchorElement;

             if (AnchorType == UnifiedInterop.PMIANCHORTYPE.UNKNOWN)
             {
                 AnchorType = AnchorPosition.enumAnchorType;
             }

             UnifiedInterop.PMIPlane Plane = this.GetPMIPlane();

             double[] horizontalDir = Plane.xAxis;
             Vector.Normalize(ref horizontalDir);
             double[] verticalDir = Plane.yAxis;
             Vector.Normalize(ref verticalDir);

             // D_Pnt and H_Pnt are the midpoints of the left and right edges of the straight box,
             // G_Pnt and I_Pnt the midpoints of its top and bottom, and frame_anchor_point8 the
             // leftmost point of the half-circle.
             double[] BA = new double[] { 0, 0, 0 };
             double[] A_Pnt = new double[] { 0, 0, 0 };
             double[] AB = new double[] { 0, 0, 0 };
             double[] B_Pnt = new double[] { 0, 0, 0 };
             double[] D_Pnt = new double[] { 0, 0, 0 };
             double[] G_Pnt = new double[] { 0, 0, 0 };
             double[] H_Pnt = new double[] { 0, 0, 0 };
             double[] I_Pnt = new double[] { 0, 0, 0 };
             double[] frame_anchor_point8 = new double[] { 0, 0, 0 };
             UnifiedInterop.IPMITextStyle TextStyle = this.GetTextStyle();

            

             double TEXT_LINE_SPACING_LEN = TextStyle.GetLineSpacing();
             if (TEXT_LINE_SPACING_LEN == 0 || TEXT_LINE_SPACING_LEN == double.MinValue) TEXT_LINE_SPACING_LEN = 0.001; // millimeter
             // The end gap pads the width once; the other gap pads the height above and below the
             // text lines and sets how far the text drops from the top edge.
             double TEXT_END_GAP_LENGTH = TextGaps[0];
             double TEXT_GAP_LENGTH = TextGaps[1];

             //compute height of frame
             double heightFrame = 0;
             double widthFrame = 0;
             UnifiedInterop.PMIFRAME_DISPLAYTYPE eDispType = FrameStyle.GetDisplayType();
             UnifiedInterop.PMIBOOLTYPE varFrame = FrameStyle.IsVariableFrameSize();
             
             
             // A fixed frame is 0.02 wide and 0.01 tall, and the half-circle adds another 0.005 on
             // the left.
             if (varFrame == UnifiedInterop.PMIBOOLTYPE.PMIFALSE || varFrame == UnifiedInterop.PMIBOOLTYPE.NO)
             {
                 widthFrame = 0.02;
                 heightFrame = 0.01;
             }
             else
             {
                 // Example: 2 lines of size 0.005 with spacing 0.001 and gap 0.002 give height
                 // 0.01 + 0.001 + 0.004 = 0.015. A numberofTexts of 0 subtracts one spacing from
                 // the two gaps.
                 heightFrame = (numberofTexts * textsize) + ((numberofTexts - 1) * TEXT_LINE_SPACING_LEN) + (TEXT_GAP_LENGTH * 2);
                 // The width covers only the straight part; a longest string of 0.03 with end gap
                 // 0.002 gives 0.032.
                 widthFrame = MaximumStringlength + (TEXT_END_GAP_LENGTH);
             }
             
             double AngleOrientation =GetOrientationAngle();
             // This is the same turn as in the flag, but with widthFrame as the size argument;
             // txtH fills verticalDir and txtV fills horizontalDir.
             if (AngleOrientation != 0)
             {
                 double[] txtH = new double[3];
                 double[] txtV = new double[3];
                 ComputeTextHorizantalAndVerticalDirection(AnchorType, Location, widthFrame, AngleOrientation, ref txtV, ref txtH);
                 verticalDir = txtH;
                 horizontalDir = txtV;
             }

             if (this.IsFlatToScreen() == UnifiedInterop.PMIBOOLTYPE.YES
                 || this.IsFlatToScreen() == UnifiedInterop.PMIBOOLTYPE.PMITRUE)
             {
                 PMIUtilities.GetParallelToScreenDirections(Location, ref horizontalDir, ref verticalDir);
             }

             HorizontalDir = horizontalDir;
             VerticalDir = verticalDir;

             // Left-side anchors first step half a height right, so the arc's leftmost point ends
             // on the anchor's line. Right and centre anchors measure from the straight box alone,
             // so for the centre cases the whole outline reaches half a height further left than
             // right.
             switch (AnchorType)
             {
                 case UnifiedInterop.PMIANCHORTYPE.BOTTOM_LEFT:
                     B_Pnt = Location;
                     // B_Pnt is moved half a height right of the anchor, 0.005 for the fixed size,
                     // and the box then grows up and right from it.
                     Vector.FindEndPoint(B_Pnt, heightFrame * 0.5, horizontalDir, B_Pnt);
                     Vector.FindEndPoint(B_Pnt, heightFrame, verticalDir, A_Pnt);
                     Vector.FindEndPoint(B_Pnt, widthFrame, horizontalDir, BA);
                     Vector.FindEndPoint(A_Pnt, widthFrame, horizontalDir, AB);
                     break;

                 case UnifiedInterop.PMIANCHORTYPE.MIDDLE_LEFT:
                     D_Pnt = Location;
                     // D_Pnt, the arc centre, is moved half a height right of the anchor, and
                     // B_Pnt lies half a height below it.
                     Vector.FindEndPoint(D_Pnt, heightFrame * 0.5, horizontalDir, D_Pnt);
                     Vector.FindEndPoint(D_Pnt, -heightFrame * 0.5, verticalDir, B_Pnt);
                     Vector.FindEndPoint(B_Pnt, heightFrame, verticalDir, A_Pnt);
                     Vector.FindEndPoint(B_Pnt, widthFrame, horizontalDir, BA);
                     Vector.FindEndPoint(A_Pnt, widthFrame, horizontalDir, AB);
                     break;

                 case UnifiedInterop.PMIANCHORTYPE.UNKNOWN:
                 case UnifiedInterop.PMIANCHORTYPE.TOP_LEFT:
                     {
                         // A_Pnt is moved half a height right of the anchor, and the box hangs one
                         // height below it.
                         A_Pnt = Location;
                         Vector.FindEndPoint(A_Pnt, heightFrame * 0.5, horizontalDir, A_Pnt);
                         Vector.FindEndPoint(A_Pnt, -heightFrame, verticalDir, B_Pnt);
                         Vector.FindEndPoint(B_Pnt, widthFrame, horizontalDir, BA);
                         Vector.FindEndPoint(A_Pnt, widthFrame, horizontalDir, AB);

                         break;
                     }
                 case UnifiedInterop.PMIANCHORTYPE.TOP_RIGHT:
                     // Location is the top-right corner AB; the box reaches widthFrame left and
                     // heightFrame down, and the arc adds half a height beyond A_Pnt and B_Pnt.
                     AB = Location;
                     Vector.FindEndPoint(AB, -heightFrame, verticalDir, BA);
                     Vector.FindEndPoint(AB, -widthFrame, horizontalDir, A_Pnt);
                     Vector.FindEndPoint(BA, -widthFrame, horizontalDir, B_Pnt);
                     break;

                 case UnifiedInterop.PMIANCHORTYPE.MIDDLE_RIGHT:
                     // H_Pnt is Location, and the right edge is centred on it.
                     H_Pnt = Location;
                     Vector.FindEndPoint(H_Pnt, -(heightFrame * 0.5), verticalDir, BA);
                     Vector.FindEndPoint(H_Pnt, heightFrame * 0.5, verticalDir, AB);
                     Vector.FindEndPoint(AB, -widthFrame, horizontalDir, A_Pnt);
                     Vector.FindEndPoint(BA, -widthFrame, horizontalDir, B_Pnt);
                     break;

                 case UnifiedInterop.PMIANCHORTYPE.BOTTOM_RIGHT:
                     // BA is Location, the bottom-right corner.
                     BA = Location;
                     Vector.FindEndPoint(BA, -widthFrame, horizontalDir, B_Pnt);
                     Vector.FindEndPoint(BA, heightFrame, verticalDir, AB);
                     Vector.FindEndPoint(B_Pnt, heightFrame, verticalDir, A_Pnt);
                     break;

                 case UnifiedInterop.PMIANCHORTYPE.TOP_CENTER:
                     // G_Pnt is Location, the middle of the straight top edge, so A_Pnt and AB lie
                     // half a width to either side.
                     G_Pnt = Location;
                     Vector.FindEndPoint(G_Pnt, -(widthFrame * 0.5), horizontalDir, A_Pnt);
                     Vector.FindEndPoint(G_Pnt, widthFrame * 0.5, horizontalDir, AB);
                     Vector.FindEndPoint(A_Pnt, -heightFrame, verticalDir, B_Pnt);
                     Vector.FindEndPoint(B_Pnt, widthFrame, horizontalDir, BA);
                     break;

                 case UnifiedInterop.PMIANCHORTYPE.MIDDLE_CENTER:
                     {
                         // Location is the output of this step, so it moves half a height down
                         // before B_Pnt is taken half a width to its left. The text-direction call
                         // further down receives this moved Location.
                         Vector.FindEndPoint(Location, -(heightFrame * 0.5), verticalDir, Location);
                         Vector.FindEndPoint(Location, -(widthFrame * 0.5), horizontalDir, B_Pnt);
                         Vector.FindEndPoint(B_Pnt, heightFrame, verticalDir, A_Pnt);
                         Vector.FindEndPoint(B_Pnt, widthFrame, horizontalDir, BA);
                         Vector.FindEndPoint(A_Pnt, widthFrame, horizontalDir, AB);
                         break;
                     }
                 case UnifiedInterop.PMIANCHORTYPE.BOTTOM_CENTER:
                     {
                         // I_Pnt is Location, the bottom-edge midpoint of the straight box.
                         I_Pnt = Location;
                         Vector.FindEndPoint(I_Pnt, -(widthFrame * 0.5), horizontalDir, B_Pnt);
                         Vector.FindEndPoint(B_Pnt, heightFrame, verticalDir, A_Pnt);
                         Vector.FindEndPoint(B_Pnt, widthFrame, horizontalDir, BA);
                         Vector.FindEndPoint(A_Pnt, widthFrame, horizontalDir, AB);                       
                         break;
                     }
                 default:
                     break;
             }


             // Each derived midpoint is rebuilt from the corners unless the switch set it as the
             // anchor point, where the rebuilt point would coincide. D_Pnt must be settled first,
             // because H_Pnt is measured from it.
             if (AnchorType != UnifiedInterop.PMIANCHORTYPE.MIDDLE_LEFT)
             {
                 Vector.FindEndPoint(B_Pnt, heightFrame * 0.5, verticalDir, D_Pnt);
             }
             if (AnchorType != UnifiedInterop.PMIANCHORTYPE.BOTTOM_CENTER)
             {
                 Vector.FindEndPoint(B_Pnt, widthFrame * 0.5, horizontalDir, I_Pnt);
             }
             if (AnchorType != UnifiedInterop.PMIANCHORTYPE.MIDDLE_RIGHT)
             {
                 Vector.FindEndPoint(D_Pnt, widthFrame, horizontalDir, H_Pnt);
             }
             if (AnchorType != UnifiedInterop.PMIANCHORTYPE.TOP_CENTER)
             {
                 Vector.FindEndPoint(A_Pnt, widthFrame * 0.5, horizontalDir, G_Pnt);
             }
             // Point 8 lies half a height left of D_Pnt, the far end of the half-circle; with the
             // fixed size that is 0.005 left of the straight box's left edge.
             Vector.FindEndPoint(D_Pnt, -heightFrame * 0.5, horizontalDir, frame_anchor_point8);


             // A status of YES or PMITRUE narrows numbers 1, 2 and 0, and CLOSEST, to the two
             // mid-side points: point 8 and H_Pnt.
             UnifiedInterop.PMIBOOLTYPE standardbehaviour = LeaderPlacement.StandardBehaviourStatus;


             if (LeaderPlacement.enumAttachPosition == UnifiedInterop.PMILEADER_ATTACHPOSITION.SPECIFIED_ANCHOR_POINT)
             {
                 // Numbers run over the outline as 1 A_Pnt, 2 G_Pnt, 3 AB, 4 point 8, 5 H_Pnt, 6
                 // B_Pnt, 7 I_Pnt, 8 BA, and standard behaviour redirects 1 to point 8 and 2 to
                 // H_Pnt.
                 switch (LeaderPlacement.FrameAnchorPointNumber)
                 {
                     case 1:
                         if (standardbehaviour==UnifiedInterop.PMIBOOLTYPE.YES || standardbehaviour==UnifiedInterop.PMIBOOLTYPE.PMITRUE)
                             m_bStublineStartPnt = frame_anchor_point8;
                         else
                             m_bStublineStartPnt = A_Pnt;
                         break;
                     case 2:
                         if (standardbehaviour == UnifiedInterop.PMIBOOLTYPE.YES || standardbehaviour == UnifiedInterop.PMIBOOLTYPE.PMITRUE)
                             m_bStublineStartPnt = H_Pnt;
                         else
                             m_bStublineStartPnt = G_Pnt;
                         break;
                     case 3:
                         m_bStublineStartPnt = AB;
                         break;
                     case 4:
                         m_bStublineStartPnt = frame_anchor_point8;
                         break;
                     case 5:
                         m_bStublineStartPnt = H_Pnt;
                         break;
                     case 6:
                         m_bStublineStartPnt = B_Pnt;
                         break;
                     case 7:
                         m_bStublineStartPnt = I_Pnt;
                         break;
                     case 8:
                         m_bStublineStartPnt = BA;
                         break;
                     case 0:
                         // Number 0 sets no stub start and offers candidates instead. The
                         // non-standard list follows numbers 1 to 8 in order, while the standard
                         // list holds only points 4 and 5, so there list index + 1 does not equal
                         // the number.
                         if (standardbehaviour == UnifiedInterop.PMIBOOLTYPE.YES || standardbehaviour == UnifiedInterop.PMIBOOLTYPE.PMITRUE)
                         {
                             this.FrameAnchorPointsList.Add(frame_anchor_point8);
                             this.FrameAnchorPointsList.Add(H_Pnt);
                         }
                         else
                         {
                             this.FrameAnchorPointsList.Add(A_Pnt);
                             this.FrameAnchorPointsList.Add(G_Pnt);
                             this.FrameAnchorPointsList.Add(AB);
                             this.FrameAnchorPointsList.Add(frame_anchor_point8);
                             this.FrameAnchorPointsList.Add(H_Pnt);
                             this.FrameAnchorPointsList.Add(B_Pnt);
                             this.FrameAnchorPointsList.Add(I_Pnt);
                             this.FrameAnchorPointsList.Add(BA);
                         }
                         break;
                     default:
                         // An unlisted number uses B_Pnt and, unlike the flag, leaves
                         // FrameAnchorPointNumber unchanged.
                         m_bStublineStartPnt = B_Pnt;
                         break;
                 }
             }
             else
             {
                 // Named positions map one-to-one onto points 1 to 8 and write the number back;
                 // standard behaviour does not change these choices.
                 switch (LeaderPlacement.enumAttachPosition)
                 {
                     case UnifiedInterop.PMILEADER_ATTACHPOSITION.TOP_LEFT:
                         m_bStublineStartPnt = A_Pnt;
                         LeaderPlacement.FrameAnchorPointNumber = 1;
                         break;
                     case UnifiedInterop.PMILEADER_ATTACHPOSITION.TOP_CENTER:
                         m_bStublineStartPnt = G_Pnt;
                         LeaderPlacement.FrameAnchorPointNumber = 2;
                         break;
                     case UnifiedInterop.PMILEADER_ATTACHPOSITION.TOP_RIGHT:
                         m_bStublineStartPnt = AB;
                         LeaderPlacement.FrameAnchorPointNumber = 3;
                         break;
                     case UnifiedInterop.PMILEADER_ATTACHPOSITION.MIDDLE_LEFT:
                         m_bStublineStartPnt = frame_anchor_point8;
                         LeaderPlacement.FrameAnchorPointNumber = 4;
                         break;
                     case UnifiedInterop.PMILEADER_ATTACHPOSITION.MIDDLE_RIGHT:
                         m_bStublineStartPnt = H_Pnt;
                         LeaderPlacement.FrameAnchorPointNumber = 5;
                         break;
                     case UnifiedInterop.PMILEADER_ATTACHPOSITION.BOTTOM_LEFT:
                         m_bStublineStartPnt = B_Pnt;
                         LeaderPlacement.FrameAnchorPointNumber = 6;
                         break;
                     case UnifiedInterop.PMILEADER_ATTACHPOSITION.BOTTOM_CENTER:
                         m_bStublineStartPnt = I_Pnt;
                         LeaderPlacement.FrameAnchorPointNumber = 7;
                         break;
                     case UnifiedInterop.PMILEADER_ATTACHPOSITION.BOTTOM_RIGHT:
                         m_bStublineStartPnt = BA;
                         LeaderPlacement.FrameAnchorPointNumber = 8;
                         break;
                     case UnifiedInterop.PMILEADER_ATTACHPOSITION.CLOSEST:
                         // CLOSEST offers exactly the candidates that number 0 does, under the
                         // same standard-behaviour rule.
                         if (standardbehaviour == UnifiedInterop.PMIBOOLTYPE.YES || standardbehaviour == UnifiedInterop.PMIBOOLTYPE.PMITRUE)
                         {
                             this.FrameAnchorPointsList.Add(frame_anchor_point8);
                             this.FrameAnchorPointsList.Add(H_Pnt);
                         }
                         else
                         {
                             this.FrameAnchorPointsList.Add(A_Pnt);
                             this.FrameAnchorPointsList.Add(G_Pnt);
                             this.FrameAnchorPointsList.Add(AB);
                             this.FrameAnchorPointsList.Add(frame_anchor_point8);
                             this.FrameAnchorPointsList.Add(H_Pnt);
                             this.FrameAnchorPointsList.Add(B_Pnt);
                             this.FrameAnchorPointsList.Add(I_Pnt);
                             this.FrameAnchorPointsList.Add(BA);
                         }
                         break;
                     // The side variants offer the three points of the bottom edge or the top
                     // edge, or the two mid-side points.
                     case UnifiedInterop.PMILEADER_ATTACHPOSITION.BELOW_BOTTOM_LINE_CLOSEST_SIDE:
                     case UnifiedInterop.PMILEADER_ATTACHPOSITION.BOTTOM_CLOSEST_SIDE:
                         this.FrameAnchorPointsList.Add(B_Pnt);
                         this.FrameAnchorPointsList.Add(I_Pnt);
                         this.FrameAnchorPointsList.Add(BA);
                         break;
                     case UnifiedInterop.PMILEADER_ATTACHPOSITION.MIDDLE_CLOSEST_SIDE:
                         this.FrameAnchorPointsList.Add(frame_anchor_point8);
                         this.FrameAnchorPointsList.Add(H_Pnt);
                         break;
                     case UnifiedInterop.PMILEADER_ATTACHPOSITION.TOP_CLOSEST_SIDE:
                         this.FrameAnchorPointsList.Add(A_Pnt);
                         this.FrameAnchorPointsList.Add(G_Pnt);
                         this.FrameAnchorPointsList.Add(AB);
                         break;
                     default:
                         // Any other position falls back to A_Pnt as point 1.
                         m_bStublineStartPnt = A_Pnt;
                         LeaderPlacement.FrameAnchorPointNumber = 1;
                         break;
                 }
             }

             if (AnchorElement != UnifiedInterop.PMIANCHORELEMENT.TEXT)
             {
                 if (eDispType == UnifiedInterop.PMIFRAME_DISPLAYTYPE.CONTENT_ONLY || eDispType == UnifiedInterop.PMIFRAME_DISPLAYTYPE.FRAME_AND_CONTENT)
                 {
                     // As in the flag, this turn affects only the text; here the size argument is
                     // MaximumStringlength.
                     double text_angle = TextStyle.GetLetteringAngle() + AngleOrientation;

                     if (text_angle != 0)
                     {
                         double[] txtH = new double[] { 0, 0, 0 };
                         double[] txtV = new double[] { 0, 0, 0 };
                         ComputeTextHorizantalAndVerticalDirection(AnchorType, Location, MaximumStringlength, text_angle, ref txtV, ref txtH);
                         verticalDir = txtH;
                         horizontalDir = txtV;
                     }


                     double[] TxtC = new double[3];
                     // The text origin starts at A_Pnt in the separate array TxtC, by a zero move,
                     // then drops one text size plus the vertical gap. For example, 0.005 + 0.002
                     // puts it 0.007 below the top-left corner, with no horizontal inset.
                     Vector.FindEndPoint(A_Pnt, 0, horizontalDir, TxtC);
                     Vector.FindEndPoint(TxtC, -(textsize + TEXT_GAP_LENGTH), verticalDir, TxtC);

                     UpdatePMIBoundingBox(TxtC[0], TxtC[1], TxtC[2]);
                     DrawText(TxtC, horizontalDir, verticalDir);
                 }
             }

             // The four corners and point 8 are added even when the frame is not drawn; the arc
             // points join only when the frame is drawn below.
             UpdatePMIBoundingBox(B_Pnt[0], B_Pnt[1], B_Pnt[2]);
             UpdatePMIBoundingBox(BA[0], BA[1], BA[2]);
             UpdatePMIBoundingBox(AB[0], AB[1], AB[2]);
             UpdatePMIBoundingBox(A_Pnt[0], A_Pnt[1], A_Pnt[2]);
             UpdatePMIBoundingBox(frame_anchor_point8[0], frame_anchor_point8[1], frame_anchor_point8[2]);

             if (eDispType == UnifiedInterop.PMIFRAME_DISPLAYTYPE.FRAME_ONLY
                 || eDispType == UnifiedInterop.PMIFRAME_DISPLAYTYPE.FRAME_AND_CONTENT)
             {
                 // The strip runs along the bottom edge, up the right edge and back along the top
                 // edge, stopping at A_Pnt and leaving the left side open for the arc.
                 gl.Begin(gl._GL_LINE_STRIP);
                 gl.Color4f(ColorData[0], ColorData[1], ColorData[2], ColorData[3]);
                 gl.Vertex3dv(B_Pnt);
                 gl.Vertex3dv(BA);
                 gl.Vertex3dv(AB);
                 gl.Vertex3dv(A_Pnt);
                 gl.End();

                 // Arc
                 ArrayList arcPts = new ArrayList();
                 // The arc sweeps half a turn, from PI/2 to 3PI/2 in steps of PI/100, around
                 // D_Pnt. Its radius is heightFrame/2, the distance from D_Pnt to both A_Pnt and
                 // B_Pnt.
                 double startAngleArc = System.Math.PI / 2;
                 double endAngleArc = startAngleArc + System.Math.PI;
                 double deltaAngle = ((endAngleArc - startAngleArc) / 100);
                 for (double angel = startAngleArc; angel <= endAngleArc; angel = angel + deltaAngle)
                 {
                     double[] addtionalpoint = PMIUtilities.GetPointOnArc(D_Pnt, angel, heightFrame * .5, Plane);
                     // Each arc point grows the bounding box, since the arc bulges past the
                     // straight box's left corners.
                     UpdatePMIBoundingBox((double)addtionalpoint[0], (double)addtionalpoint[1], (double)addtionalpoint[2]);
                     arcPts.Add(addtionalpoint);
                 }

                 // The collected arc points go to GlUtility.DrawPMISymbolCircularity together with
                 // D_Pnt and the colour to draw the curved end.
                 DRARINIX.DisplayUtility.GlUtility.DrawPMISymbolCircularity(D_Pnt, ColorData, arcPts);
             }

         }

         #endregion
    }
}
