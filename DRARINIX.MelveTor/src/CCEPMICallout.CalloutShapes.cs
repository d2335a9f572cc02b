/*
 * Draws a PMI callout's outline symbol and computes points on its frame, using the frame corners
 * (LeftTop, LeftBottom, RightTop, RightBottom), the extents m_HorizontalDistance and
 * m_VerticalDistance, and the in-plane unit vectors HorizontalDirection and VerticalDirection with
 * their opposites. DrawCalloutSymbol picks a shape from m_DRARINIXCalloutType and derives a centre
 * and size from the frame. It then either draws straight lines through GlUtility itself or hands
 * the centre and size to a shape helper, which builds the remaining points with
 * MathUtil.Vector.FindEndPoint. GetCallOutPoint and GetCalloutCenterPoint convert between a
 * DRARINIX_CALLOUT_POSITION anchor and the frame centre. GetCallOutIntersectingPoint clips a
 * leader segment against the same circle, ellipse or rectangle outline that the drawing uses.
 * These methods read the corners, extents and direction vectors from the struct, so that state
 * must be set before they run.
 */
using System;
using System.Collections;
using DRARINIX;
using DRARINIX.LorlaLio;
using DRARINIX.DisplayUtility;
using DRARINIX.MelveTor;
using UnifiedInterop;

namespace DRARINIX.MelveTor
{
    public partial struct CCEPMICallout
    {
        /// <summary>
        /// This Function will draw the callout symbol on the basis of the CalloutType.
        /// </summary>
        /// <returns></returns>
        public bool DrawCalloutSymbol()
        {
            // The helpers take colour as a four-element float array: red, green and blue come from
            // CalloutColor, and alpha is fixed at 1.0, so the symbol is always drawn opaque.
            float[] ColorData = new float[4];   // temporarily change the color value to float type
            ColorData[0] = (float)CalloutColor.Red; ColorData[1] = (float)CalloutColor.Green; ColorData[2] = (float)CalloutColor.Blue; ColorData[3] = 1.0f;
            // Each branch derives its geometry from the frame fields. A type with no case reaches
            // default, draws nothing and makes the method return false.
            switch (m_DRARINIXCalloutType)
            {
                // These six types share one centre and radius computation. The actual type is
                // passed on, so DrawCicularCallout decides how each variant is drawn.
                case DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_CIRCLE:
                case DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_CIRCLE_DIVIDED:
                case DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_CIRCLE_QUADRANT:
                case DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_DIAMOND:
                case DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_SET:
                case DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_SYMMETRICAL_PART:
                    {
                        // The radius comes from the larger extent, so the shape spans the frame's
                        // longer side. Example: h = 30 and v = 12 give RadiusValue = 30, and the
                        // radius passed on is 15.
                        double RadiusValue = 0.0f;
                        RadiusValue = m_HorizontalDistance;
                        if (m_HorizontalDistance < m_VerticalDistance)
                            RadiusValue = m_VerticalDistance;
                        double[] CircleCenterPoint = new double[3];
                        // The centre is LeftTop moved v/2 along VerticalDirection and then h/2
                        // along HorizontalDirection. The second call passes the same array as both
                        // input and output. Example: h = 30 and v = 12 put the centre 6 units
                        // along VerticalDirection and 15 units along HorizontalDirection from
                        // LeftTop.
                        MathUtil.Vector.FindEndPoint(LeftTop, m_VerticalDistance/2, VerticalDirection, CircleCenterPoint);
                        MathUtil.Vector.FindEndPoint(CircleCenterPoint, m_HorizontalDistance/2, HorizontalDirection, CircleCenterPoint);
                        DrawCicularCallout(CircleCenterPoint,(RadiusValue/2),ColorData,m_DRARINIXCalloutType);
                        CircleCenterPoint = null;
                        break;
                    }
                case DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_ELLIPSE:
                    {
                        // By default the semi-axes are h/2 horizontally and 2v/3 vertically; when
                        // the frame is taller than it is wide, the two extents swap roles.
                        // Example: h = 30 and v = 12 give 15 and 8, and after the 0.9 scaling
                        // below the horizontal semi-axis becomes 13.5.
                        double HorizontalAxisValue = m_HorizontalDistance/2;
                        double VerticalAxisValue = (2 * m_VerticalDistance)/3;
                        if (m_HorizontalDistance < m_VerticalDistance)
                        {
                            HorizontalAxisValue = m_VerticalDistance/2;
                            VerticalAxisValue = (2 * m_HorizontalDistance)/3;
                        }
                        // Only the horizontal semi-axis is scaled. GetCallOutIntersectingPoint
                        // repeats these exact formulas so that leaders meet the drawn ellipse, so
                        // a change here must be made there too.
                        HorizontalAxisValue *= 0.9;

                        // The ellipse centre is found the same way as the circle centre: half of
                        // each extent from LeftTop.
                        double[] EllipseCenterPoint = new double[3];
                        MathUtil.Vector.FindEndPoint(LeftTop, m_VerticalDistance/2, VerticalDirection, EllipseCenterPoint);
                        MathUtil.Vector.FindEndPoint(EllipseCenterPoint, m_HorizontalDistance/2, HorizontalDirection, EllipseCenterPoint);
                        DrawEllipticalCallout(EllipseCenterPoint, HorizontalAxisValue, VerticalAxisValue, ColorData);
                        EllipseCenterPoint = null;
                        break;
                    }
                // The flag and oblong types pass the type through to DrawFlagedCallout and compute
                // nothing here. The method returns true for them after that call.
                case DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_FLAG_RIGHT:
                case DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_FLAG_LEFT:
                case DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_FLAG_BOTH:
                case DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_OBLONG:
                case DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_OBLONG_LEFT:
                case DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_OBLONG_RIGHT:
                    DrawFlagedCallout(ColorData, m_DRARINIXCalloutType);
                    break;
                case DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_HEXAGON:
                case DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_HEXAGON_DIVIDED:
                case DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_NOTA:
                    {
                        // The larger extent is halved when passed on. DrawHexagonalCallout uses
                        // that value as the distance from the centre to the left and right
                        // vertices, so h = 30 and v = 12 give a hexagon 30 units wide.
                        double HexagonalSide = m_HorizontalDistance;
                        if (m_HorizontalDistance < m_VerticalDistance)
                            HexagonalSide = m_VerticalDistance;
                        double[] HexagonalCenterPoint = new double[3];
                        MathUtil.Vector.FindEndPoint(LeftTop, m_VerticalDistance/2, VerticalDirection, HexagonalCenterPoint);
                        MathUtil.Vector.FindEndPoint(HexagonalCenterPoint, m_HorizontalDistance/2, HorizontalDirection, HexagonalCenterPoint);
                        DrawHexagonalCallout(HexagonalCenterPoint, (HexagonalSide/2), ColorData,m_DRARINIXCalloutType);
                        HexagonalCenterPoint = null;
                        break;
                    }
                case DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_PARALLELOGRAM:
                    {
                        double[] StartingPoint = new double[3];
                        double[] EndPoint = new double[3];
                        double[] StartingFarPoint = new double[3]; double[] EndFarPoint = new double[3];

                        // ReverseDirection is HorizontalDirection negated component by component.
                        // It is used to offset the bottom edge of the parallelogram against the
                        // horizontal direction.
                        double[] ReverseDirection = new double[3];
                        ReverseDirection[0] = (HorizontalDirection[0] * -1);
                        ReverseDirection[1] = (HorizontalDirection[1] * -1);
                        ReverseDirection[2] = (HorizontalDirection[2] * -1);

                        // The bottom-left corner is pushed GL3DSpacing back along ReverseDirection
                        // and the top-left corner GL3DSpacing forward, which slants the left edge.
                        // Each far point is then h further along HorizontalDirection, so the top
                        // and bottom edges both have length h.
                        MathUtil.Vector.FindEndPoint(LeftBottom, GlUtility.GL3DSpacing, ReverseDirection, StartingPoint);
                        MathUtil.Vector.FindEndPoint(LeftTop, GlUtility.GL3DSpacing, HorizontalDirection, EndPoint);
                        MathUtil.Vector.FindEndPoint(StartingPoint, m_HorizontalDistance, HorizontalDirection, StartingFarPoint);
                        MathUtil.Vector.FindEndPoint(EndPoint, m_HorizontalDistance, HorizontalDirection, EndFarPoint);
                        // The four lines run top-left, bottom-left, bottom-right, top-right and
                        // back, which closes the slanted outline.
                        GlUtility.DrawLine(EndPoint, StartingPoint);
                        GlUtility.DrawLine(StartingPoint, StartingFarPoint);
                        GlUtility.DrawLine(StartingFarPoint, EndFarPoint);
                        GlUtility.DrawLine(EndFarPoint, EndPoint);

                        StartingPoint = null; EndPoint = null; StartingFarPoint = null; EndFarPoint = null; ReverseDirection = null;
                        break;
                    }
                // The plain rectangle is the frame itself, so its four corners are joined directly
                // with no derived points.
                case DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_RECTANGLE:
                    GlUtility.DrawLine(LeftTop, LeftBottom);
                    GlUtility.DrawLine(LeftBottom, RightBottom);
                    GlUtility.DrawLine(RightBottom, RightTop);
                    GlUtility.DrawLine(RightTop, LeftTop);
                    break;
                case DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_RECTANGLE_DIVIDED:
                    {
                        double[] TopCenterPoint = new double[3];
                        double[] BottomCenterPoint = new double[3];
                        // The divider starts on the left edge at v/2 along VerticalDirection from
                        // LeftTop and ends h further along HorizontalDirection, which gives a
                        // horizontal line across the middle of the frame.
                        MathUtil.Vector.FindEndPoint(LeftTop, m_VerticalDistance/2, VerticalDirection, TopCenterPoint);
                        MathUtil.Vector.FindEndPoint(TopCenterPoint, m_HorizontalDistance, HorizontalDirection, BottomCenterPoint);
                        GlUtility.DrawLine(LeftTop, LeftBottom);
                        GlUtility.DrawLine(LeftBottom, RightBottom);
                        GlUtility.DrawLine(RightBottom, RightTop);
                        GlUtility.DrawLine(RightTop, LeftTop);
                        GlUtility.DrawLine(TopCenterPoint, BottomCenterPoint);
                        TopCenterPoint = null; BottomCenterPoint = null;
                        break;
                    }
                // Two concentric circles share the usual centre, and both are drawn with the
                // CIRCLE type rather than this type.
                case DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_SYMMETRICAL_SET:
                    {
                        double RadiusValue = 0.0f;
                        RadiusValue = m_HorizontalDistance;
                        if (m_HorizontalDistance < m_VerticalDistance)
                            RadiusValue = m_VerticalDistance;
                        double[] CircleCenterPoint = new double[3];
                        MathUtil.Vector.FindEndPoint(LeftTop, m_VerticalDistance/2, VerticalDirection, CircleCenterPoint);
                        MathUtil.Vector.FindEndPoint(CircleCenterPoint, m_HorizontalDistance/2, HorizontalDirection, CircleCenterPoint);
                        DrawCicularCallout(CircleCenterPoint,RadiusValue/2,ColorData,DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_CIRCLE);
                        // The inner circle is smaller by GL3DSpacing, which gives a double ring.
                        // Example: an outer radius of 15 and a GL3DSpacing of 1 give an inner
                        // radius of 14.
                        DrawCicularCallout(CircleCenterPoint, (RadiusValue/2) - GlUtility.GL3DSpacing, ColorData, DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_CIRCLE);
                        CircleCenterPoint = null;
                        break;
                    }
                case DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_TRIANGLE_DOWN:
                    {
                        double[] TriangleBase = new double[3];
                        // The apex, stored in TriangleBase, lies h/2 along the bottom edge and
                        // then 1.5v further along VerticalDirection. The top edge is the
                        // triangle's base, and the apex ends up 2.5v from that base.
                        MathUtil.Vector.FindEndPoint(LeftBottom, m_HorizontalDistance / 2, HorizontalDirection, TriangleBase);
                        MathUtil.Vector.FindEndPoint(TriangleBase, 1.5 * m_VerticalDistance, VerticalDirection, TriangleBase);
                        GlUtility.DrawLine(LeftTop, RightTop);
                        GlUtility.DrawLine(RightTop, TriangleBase);
                        GlUtility.DrawLine(TriangleBase, LeftTop);
                        break;
                    }
                case DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_TRIANGLE_UP:
                    {
                        double[] InvTriangleBase = new double[3];
                        // This mirrors the downward triangle. The apex is h/2 along the top edge
                        // and then 1.5v along VerticalOppositeDir, and the frame's bottom edge is
                        // the base.
                        MathUtil.Vector.FindEndPoint(LeftTop, m_HorizontalDistance / 2, HorizontalDirection, InvTriangleBase);
                        MathUtil.Vector.FindEndPoint(InvTriangleBase, 1.5 * m_VerticalDistance, VerticalOppositeDir, InvTriangleBase);
                        GlUtility.DrawLine(LeftBottom, RightBottom);
                        GlUtility.DrawLine(RightBottom, InvTriangleBase);
                        GlUtility.DrawLine(InvTriangleBase, LeftBottom);
                        InvTriangleBase = null;
                        break;
                    }
                case DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_SQUARE:
                case DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_SQUARE_DIVIDED:
                    {
                        // Unlike the hexagon, the square receives the full larger extent, because
                        // DrawSquareCallout treats its size argument as the whole side length.
                        double SqrSide = m_HorizontalDistance;
                        if (m_HorizontalDistance < m_VerticalDistance)
                            SqrSide = m_VerticalDistance;
                        double[] SquareCenterPoint = new double[3];
                        MathUtil.Vector.FindEndPoint(LeftTop, m_VerticalDistance / 2, VerticalDirection, SquareCenterPoint);
                        MathUtil.Vector.FindEndPoint(SquareCenterPoint, m_HorizontalDistance / 2, HorizontalDirection, SquareCenterPoint);
                        DrawSquareCallout(SquareCenterPoint, SqrSide, ColorData, m_DRARINIXCalloutType);
                        SquareCenterPoint = null;
                        break;
                    }
                // DrawStickingCallout computes its own centre and radius from the frame.
                case DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_STICKING:
                    DrawStickingCallout(ColorData);
                    break;
                // The shape matches the symmetrical set (outer size from half the larger extent,
                // inner size GL3DSpacing smaller), but both outlines are requested with the
                // DIAMOND type.
                case DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_FIXED_SUPPORT:
                    {
                        double RadiusValue = 0.0f;
                        RadiusValue = m_HorizontalDistance;
                        if (m_HorizontalDistance < m_VerticalDistance)
                            RadiusValue = m_VerticalDistance;
                        double[] CircleCenterPoint = new double[3];
                        MathUtil.Vector.FindEndPoint(LeftTop, m_VerticalDistance/2, VerticalDirection, CircleCenterPoint);
                        MathUtil.Vector.FindEndPoint(CircleCenterPoint, m_HorizontalDistance/2, HorizontalDirection, CircleCenterPoint);
                        DrawCicularCallout(CircleCenterPoint, (RadiusValue / 2), ColorData, DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_DIAMOND);
                        DrawCicularCallout(CircleCenterPoint, (RadiusValue / 2) - GlUtility.GL3DSpacing, ColorData, DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_DIAMOND);
                        CircleCenterPoint = null;
                        break;
                    }
                // ColorData is cleared on both exits, so no path keeps the array after the call.
                default:
                    ColorData = null;
                    return false;
            }
            ColorData = null;
            return true;
        }

        /// <summary>
        /// Funtion to Draw the Sticking Callout
        /// </summary>
        /// <param name="ColorData"></param>
        private void DrawStickingCallout(float[] ColorData)
        {
            // Draws the symmetrical circle and adds a stem and a small mark to its side opposite
            // HorizontalDirection. All offsets come from the larger extent R and from
            // GlUtility.GL3DTextHeight.
            double RadiusValue = m_HorizontalDistance;
            if (m_HorizontalDistance < m_VerticalDistance)
                RadiusValue = m_VerticalDistance;
            double[] CircleCenterPoint = new double[3];
            MathUtil.Vector.FindEndPoint(LeftTop, m_VerticalDistance / 2, VerticalDirection, CircleCenterPoint);
            MathUtil.Vector.FindEndPoint(CircleCenterPoint, m_HorizontalDistance / 2, HorizontalDirection, CircleCenterPoint);
            DrawCicularCallout(CircleCenterPoint, RadiusValue / 2, ColorData, DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_CIRCLE);
            // ReverseDirection points away from HorizontalDirection, which is the side where the
            // stem is drawn.
            double[] ReverseDirection = new double[3];
            ReverseDirection[0] = (HorizontalDirection[0] * -1);
            ReverseDirection[1] = (HorizontalDirection[1] * -1);
            ReverseDirection[2] = (HorizontalDirection[2] * -1);

            double[] EX_EndPoint = new double[3], EX_StartPoint = new double[3], OutsideEllipseCenter = new double[3];
            // The small ellipse's semi-axes are one text height horizontally and half a text
            // height vertically. This keeps the mark at text scale whatever the frame size.
            double LittleEllipseHorAxis = GlUtility.GL3DTextHeight;
            double LittleEllipseVertAxis = GlUtility.GL3DTextHeight / 2;
            // The stem starts 0.5R from the centre (on the circle, whose radius is R/2) and
            // extends a further 0.75R outward. Example: R = 20 puts the stem between 10 and 25
            // units from the centre.
            MathUtil.Vector.FindEndPoint(CircleCenterPoint, 0.5 * RadiusValue, ReverseDirection, EX_EndPoint);
            MathUtil.Vector.FindEndPoint(EX_EndPoint, RadiusValue * 0.75, ReverseDirection, EX_StartPoint);
            // The small ellipse's centre sits half a text height along VerticalOppositeDir from
            // the stem's outer end, so its lowest point touches the stem's end.
            MathUtil.Vector.FindEndPoint(EX_StartPoint, LittleEllipseVertAxis, VerticalOppositeDir, OutsideEllipseCenter);
            double[] SmallEllipseFirst = new double[3], SmallElepseSec = new double[3], SmallEllipseThird = new double[3];
            // SmallEllipseFirst is one text height along HorizontalDirection from the small
            // ellipse's centre, which is exactly that ellipse's right extreme. Example: with a
            // text height of 2, SmallElepseSec ends 4 units along HorizontalDirection and 4 along
            // VerticalOppositeDir from the centre, and SmallEllipseThird 2 units further along
            // HorizontalDirection.
            MathUtil.Vector.FindEndPoint(OutsideEllipseCenter, LittleEllipseHorAxis, HorizontalDirection, SmallEllipseFirst);
            MathUtil.Vector.FindEndPoint(SmallEllipseFirst, LittleEllipseHorAxis, HorizontalDirection, SmallElepseSec);
            MathUtil.Vector.FindEndPoint(SmallElepseSec, LittleEllipseHorAxis * 2, VerticalOppositeDir, SmallElepseSec);
            MathUtil.Vector.FindEndPoint(SmallElepseSec, LittleEllipseHorAxis, HorizontalDirection, SmallEllipseThird);
            // The stem is drawn first, then the small ellipse, then a two-segment line from the
            // ellipse's right extreme.
            GlUtility.DrawLine(EX_EndPoint, EX_StartPoint);
            DrawEllipticalCallout(OutsideEllipseCenter, LittleEllipseHorAxis, LittleEllipseVertAxis, ColorData);
            GlUtility.DrawLine(SmallEllipseFirst, SmallElepseSec);
            GlUtility.DrawLine(SmallElepseSec, SmallEllipseThird);
            EX_EndPoint = null; EX_StartPoint = null; ReverseDirection = null; CircleCenterPoint = null; SmallEllipseFirst = null; SmallElepseSec = null; SmallEllipseThird = null;
        }

        /// <summary>
        /// This function will draw the elliptical callout.
        /// </summary>
        /// <param name="EllipseCenterPoint"></param>
        /// <param name="MajorRadius"></param>
        /// <param name="MinorRadius"></param>
        /// <param name="ColorData"></param>
        private void DrawEllipticalCallout(double[] EllipseCenterPoint, double MajorRadius, double MinorRadius,float[] ColorData)
        {
            // A null centre draws nothing and raises no error.
            if (EllipseCenterPoint != null)
            {
                int LoopVal;
                double Angle = 0.0f;
                double[] CalculatedPoint = new double[3];
                ArrayList PointList = new ArrayList();
                // The loop runs from 0 to 360 inclusive, producing 361 points. The last point
                // repeats the first, so the polyline closes.
                for (LoopVal = 0; LoopVal <= 360; LoopVal++)
                {
                    // This is the degree-to-radian factor, so LoopVal times Angle is the parameter
                    // angle in radians.
                    Angle = Math.PI / 180;;
                    // Each point gets a fresh array because ArrayList stores references. Reusing
                    // one array would make every entry alias the last computed point.
                    CalculatedPoint = new double[3];
                    // The point is the centre plus MajorRadius·cos θ along HorizontalDirection
                    // plus MinorRadius·sin θ along VerticalDirection. The ellipse therefore lies
                    // in the frame's plane, with its first axis along HorizontalDirection.
                    CalculatedPoint[0] = EllipseCenterPoint[0] + (MajorRadius * Math.Cos(LoopVal * Angle)) * HorizontalDirection[0] + (MinorRadius * Math.Sin(LoopVal * Angle)) * VerticalDirection[0];
                    CalculatedPoint[1] = EllipseCenterPoint[1] + (MajorRadius * Math.Cos(LoopVal * Angle)) * HorizontalDirection[1] + (MinorRadius * Math.Sin(LoopVal * Angle)) * VerticalDirection[1];
                    CalculatedPoint[2] = EllipseCenterPoint[2] + (MajorRadius * Math.Cos(LoopVal * Angle)) * HorizontalDirection[2] + (MinorRadius * Math.Sin(LoopVal * Angle)) * VerticalDirection[2];
                    PointList.Add(CalculatedPoint);
                    CalculatedPoint = null;
                }
                // The collected outline is handed to GlUtility.DrawPMISymbolCircularity together
                // with the centre and colour.
                GlUtility.DrawPMISymbolCircularity(EllipseCenterPoint, ColorData, PointList);
            }
        }

        /// <summary>
        /// This Function will draw the hexagonal PMI Calout
        /// </summary>
        /// <param name="HexagonalCenterPoint"></param>
        /// <param name="HexagonalSide"></param>
        /// <param name="ColorData"></param>
        /// <param name="drariNix_CALLOUT_TYPE"></param>
        private void DrawHexagonalCallout(double[] HexagonalCenterPoint, double HexagonalSide,float[] ColorData, DRARINIX_CALLOUT_TYPE drariNix_CALLOUT_TYPE)
        {
            double[] ReverseDirection = new double[3];
            double[] LeftCenterPoint = new double[3] ,RightPoint = new double[3], MiddlePointRear = new double[3],MiddleLeftFirst= new double[3];
            double[] MiddleLeftSecond = new double[3], MiddleRightFirst = new double[3], MiddleRightSecond = new double[3],TopPoint= new double[3];

            ReverseDirection[0] = (HorizontalDirection[0] * -1);
            ReverseDirection[1] = (HorizontalDirection[1] * -1);
            ReverseDirection[2] = (HorizontalDirection[2] * -1);

            // With s = HexagonalSide, the vertices sit at (±s, ±s/2) and (0, ±s) in
            // (HorizontalDirection, VerticalDirection) terms. This gives vertical left and right
            // edges and pointed vertices along the vertical axis. Example: s = 15 gives (±15,
            // ±7.5) and (0, ±15).
            MathUtil.Vector.FindEndPoint(HexagonalCenterPoint, HexagonalSide, HorizontalDirection, RightPoint);
            MathUtil.Vector.FindEndPoint(HexagonalCenterPoint, HexagonalSide, ReverseDirection, LeftCenterPoint);
            
            // MiddleLeftFirst and MiddleRightFirst are the ends of the left edge, s/2 either side
            // of LeftCenterPoint. MiddleLeftSecond and MiddleRightSecond are the ends of the right
            // edge.
            MathUtil.Vector.FindEndPoint(LeftCenterPoint, HexagonalSide/2, VerticalOppositeDir, MiddleLeftFirst);
            MathUtil.Vector.FindEndPoint(LeftCenterPoint, HexagonalSide/2, VerticalDirection, MiddleRightFirst);
            MathUtil.Vector.FindEndPoint(HexagonalCenterPoint, HexagonalSide, VerticalOppositeDir, MiddlePointRear);

            MathUtil.Vector.FindEndPoint(RightPoint, HexagonalSide / 2, VerticalOppositeDir, MiddleLeftSecond);
            MathUtil.Vector.FindEndPoint(RightPoint, HexagonalSide / 2, VerticalDirection, MiddleRightSecond);
            MathUtil.Vector.FindEndPoint(HexagonalCenterPoint, HexagonalSide, VerticalDirection, TopPoint);

            // The six lines go around the vertices in order and end where they began, which closes
            // the outline. ColorData is not used in this method.
            GlUtility.DrawLine(MiddleLeftFirst, MiddleRightFirst);
            GlUtility.DrawLine(MiddleRightFirst, TopPoint);
            GlUtility.DrawLine(TopPoint, MiddleRightSecond);
            GlUtility.DrawLine(MiddleRightSecond, MiddleLeftSecond);
            GlUtility.DrawLine(MiddleLeftSecond, MiddlePointRear);
            GlUtility.DrawLine(MiddlePointRear, MiddleLeftFirst);

            // For the divided variant, an extra line joins the left and right midpoints through
            // the centre.
            if(drariNix_CALLOUT_TYPE == DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_HEXAGON_DIVIDED)
                GlUtility.DrawLine(LeftCenterPoint, RightPoint);
            ReverseDirection = null; LeftCenterPoint = null; RightPoint = null; MiddlePointRear = null; MiddleLeftFirst = null; MiddleLeftSecond = null; MiddleRightFirst = null; MiddleRightSecond = null; TopPoint = null;
        }

        /// <summary>
        /// Function to Draw the square callout
        /// </summary>
        /// <param name="SquareCenterPoint"></param>
        /// <param name="SquareSide"></param>
        /// <param name="ColorData"></param>
        /// <param name="calloutType"></param>
        private void DrawSquareCallout(double[] SquareCenterPoint, double SquareSide, float[] ColorData,DRARINIX_CALLOUT_TYPE calloutType)
        {
            double[] LeftPoint = new double[3],TopPoint = new double[3],BottomPoint = new double[3];
            double[] LeftBackPoint = new double[3],TopLeftPoint = new double[3],AuxilaryPoint = new double[3];

            double[] ReverseDirection = new double[3];
            ReverseDirection[0] = (HorizontalDirection[0] * -1);
            ReverseDirection[1] = (HorizontalDirection[1] * -1);
            ReverseDirection[2] = (HorizontalDirection[2] * -1);
            // LeftPoint is the corner half a side along VerticalDirection and half a side against
            // HorizontalDirection from the centre. The next three corners are each found by
            // walking one full side from the previous corner.
            MathUtil.Vector.FindEndPoint(SquareCenterPoint, SquareSide / 2, VerticalDirection, LeftPoint);
            MathUtil.Vector.FindEndPoint(LeftPoint, SquareSide/2, ReverseDirection, LeftPoint);
            // Example: a side of 12 around the origin puts the corners at (−6, 6), (6, 6), (6, −6)
            // and (−6, −6) in (HorizontalDirection, VerticalDirection) terms.
            MathUtil.Vector.FindEndPoint(LeftPoint, SquareSide, HorizontalDirection, TopPoint);
            MathUtil.Vector.FindEndPoint(TopPoint, SquareSide, VerticalOppositeDir, BottomPoint);
            MathUtil.Vector.FindEndPoint(BottomPoint, SquareSide, ReverseDirection, LeftBackPoint);
            // Only SQUARE and SQUARE_DIVIDED draw anything here. Any other type leaves the square
            // undrawn.
            switch (calloutType)
            {
                case DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_SQUARE:
                    GlUtility.DrawLine(LeftBackPoint, LeftPoint);
                    GlUtility.DrawLine(LeftPoint, TopPoint);
                    GlUtility.DrawLine(TopPoint, BottomPoint);
                    GlUtility.DrawLine(BottomPoint, LeftBackPoint);
                    break;
                case DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_SQUARE_DIVIDED:
                    {
                        // The divider runs from half a side against HorizontalDirection to half a
                        // side along it, through the centre.
                        MathUtil.Vector.FindEndPoint(SquareCenterPoint, SquareSide / 2, ReverseDirection, TopLeftPoint);
                        MathUtil.Vector.FindEndPoint(SquareCenterPoint, SquareSide / 2, HorizontalDirection, AuxilaryPoint);
                        GlUtility.DrawLine(LeftBackPoint, LeftPoint);
                        GlUtility.DrawLine(LeftPoint, TopPoint);
                        GlUtility.DrawLine(TopPoint, BottomPoint);
                        GlUtility.DrawLine(BottomPoint, LeftBackPoint);
                        GlUtility.DrawLine(TopLeftPoint, AuxilaryPoint);
                        TopLeftPoint = null; AuxilaryPoint = null;
                        break;
                    }
            }
            LeftPoint = null; TopPoint = null; BottomPoint = null; LeftBackPoint = null; TopLeftPoint = null; AuxilaryPoint = null;
            ReverseDirection = null;
        }

        /// <summary>
        /// This Function will calculate the CalloutCenterPoint
        /// </summary>
        /// <param name="calloutPos">It has a CalloutPosition value like Left of Left Leader or Above Left Leader etc.,</param>
        /// <returns></returns>
        internal double[] GetCallOutPoint(DRARINIX_CALLOUT_POSITION calloutPos)
        {
            double[] CalloutPoint = new double[3];
            double[] MiddlePoint = new double[3];
            // Returns the anchor point on the frame for a given position, measured from LeftTop.
            // The frame is treated as VertValue tall and HorValue wide.
            double VertValue = m_VerticalDistance;
            double HorValue = m_HorizontalDistance;
            // For rounded and diameter callouts, both extents are raised to the larger one, so
            // anchors sit on a square box around the round symbol. Example: h = 20 and v = 8 make
            // both 20.
            if (m_esDataSubType == ESDATASUBTYPE.PMIRRoundedCallout || m_esDataSubType == ESDATASUBTYPE.PMIDiameterCallout)
            {
                if (HorValue > VertValue)
                    VertValue = HorValue;
                else
                    HorValue = VertValue;
            }
            // MiddlePoint is the midpoint of the left edge, and every position is reached from it.
            MathUtil.Vector.FindEndPoint(LeftTop, VertValue / 2, VerticalDirection, MiddlePoint);
            // A position with no case returns the zero-filled array that CalloutPoint was created
            // with.
            switch (calloutPos)
            {
                // Moving back half the height toward the top brings the point to the top edge; the
                // TOP cases then step 0, ½ or 1 width along HorizontalDirection.
                case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_TOPLEFT:
                    MathUtil.Vector.FindEndPoint(MiddlePoint, VertValue / 2, VerticalOppositeDir, CalloutPoint);
                    break;
                case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_TOPMIDDLE:
                    MathUtil.Vector.FindEndPoint(MiddlePoint, VertValue / 2, VerticalOppositeDir, CalloutPoint);
                    MathUtil.Vector.FindEndPoint(CalloutPoint, HorValue / 2, HorizontalDirection, CalloutPoint);
                    break;
                case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_TOPRIGHT:
                    MathUtil.Vector.FindEndPoint(MiddlePoint, VertValue / 2, VerticalOppositeDir, CalloutPoint);
                    MathUtil.Vector.FindEndPoint(CalloutPoint, HorValue, HorizontalDirection, CalloutPoint);
                    break;
                // The left-middle anchor is MiddlePoint itself, copied component by component so
                // the returned array is separate from MiddlePoint.
                case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_LEFTMIDDLE:
                    CalloutPoint[0] = MiddlePoint[0];
                    CalloutPoint[1] = MiddlePoint[1];
                    CalloutPoint[2] = MiddlePoint[2];
                    break;
                case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_MIDDLEMIDDLE:
                    MathUtil.Vector.FindEndPoint(MiddlePoint, HorValue / 2, HorizontalDirection, CalloutPoint);
                    break;
                case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_RIGHTMIDDLE:
                    MathUtil.Vector.FindEndPoint(MiddlePoint, HorValue, HorizontalDirection, CalloutPoint);
                    break;
                // The bottom anchors move half the height along VerticalDirection. Example: a
                // rounded callout with h = 20 and v = 8 puts BOTTOMRIGHT 20 units along
                // VerticalDirection and 20 along HorizontalDirection from LeftTop.
                case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_BOTTOMLEFT:
                    MathUtil.Vector.FindEndPoint(MiddlePoint, VertValue /2, VerticalDirection, CalloutPoint);
                    break;
                case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_BOTTOMMIDDLE:
                    MathUtil.Vector.FindEndPoint(MiddlePoint, VertValue / 2, VerticalDirection, CalloutPoint);
                    MathUtil.Vector.FindEndPoint(CalloutPoint, HorValue / 2, HorizontalDirection, CalloutPoint);
                    break;
                case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_BOTTOMRIGHT:
                    MathUtil.Vector.FindEndPoint(MiddlePoint, VertValue / 2, VerticalDirection, CalloutPoint);
                    MathUtil.Vector.FindEndPoint(CalloutPoint, HorValue, HorizontalDirection, CalloutPoint);
                    break;
            }
            return CalloutPoint;
        }

        /// <summary>
        /// This function will calculate the Intersecting Point.
        /// </summary>
        /// <param name="StartingPoint"></param>
        /// <param name="EndPoint"></param>
        /// <returns></returns>
        internal double[] GetCallOutIntersectingPoint(double[] StartingPoint, double[] EndPoint)
        {
            double[] ResultPoint = null;
            // If either point is null, the method returns null.
            if (StartingPoint != null && EndPoint != null)
            {
                ResultPoint = new double[3];
                // ResultPoint starts as a copy of EndPoint. That copy is the answer for types with
                // no branch below, and it remains the answer if the intersection call leaves the
                // ref unchanged.
                ResultPoint[0] = EndPoint[0]; ResultPoint[1] = EndPoint[1]; ResultPoint[2] = EndPoint[2];
                double[] Axis = new double[3];
                // Elements 2, 6 and 10 of PlaneDetails form the axis given to the circle and
                // ellipse curves.
                Axis[0] = PlaneDetails[2]; Axis[1] = PlaneDetails[6]; Axis[2] = PlaneDetails[10];
                double[] CalloutDirection = new double[3];
                // The leader line is placed at StartingPoint, with its direction taken from the
                // unit vector between the two points.
                MathUtil.Vector.FindUnitVector(EndPoint, StartingPoint, CalloutDirection);
                double qLength = MathUtil.Vector.Distance(StartingPoint, EndPoint);
                MathUtil.EsLine EnsuiteLine = new MathUtil.EsLine();
                EnsuiteLine.basis_set.axis.coord = CalloutDirection; EnsuiteLine.basis_set.location.coord = StartingPoint;
                double[] IntervalValue = null;
                // Only circle, circle-divided, ellipse, square, rectangle and rectangle-divided
                // build a curve. Every other type keeps the EndPoint copy.
                switch (m_DRARINIXCalloutType)
                {
                    case DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_CIRCLE:
                    case DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_CIRCLE_DIVIDED:
                        // The circle's parameter interval is one full turn. Its radius and centre
                        // use the same larger-extent rule as the drawing code.
                        IntervalValue = new double[1];   // for circle interval value is 2*PI
                        IntervalValue[0] = Math.PI * 2;
                        double RadiusValue = m_HorizontalDistance/2;
                        if (m_VerticalDistance > m_HorizontalDistance)
                            RadiusValue = m_VerticalDistance/2;
                        double[] CircleCenterPoint = new double[3];
                        MathUtil.Vector.FindEndPoint(LeftTop, m_VerticalDistance/2, VerticalDirection, CircleCenterPoint);
                        MathUtil.Vector.FindEndPoint(CircleCenterPoint, m_HorizontalDistance/2, HorizontalDirection, CircleCenterPoint);
                        ArrayList Curvelist = new ArrayList(1);
                        MathUtil.EsCircle EnsuiteCircle = new MathUtil.EsCircle();
                        EnsuiteCircle.basis_set.axis.coord = Axis;
                        EnsuiteCircle.basis_set.ref_direction.coord = HorizontalDirection;
                        EnsuiteCircle.radius = RadiusValue;
                        EnsuiteCircle.basis_set.location.coord = CircleCenterPoint;
                        Curvelist.Add(EnsuiteCircle);
                        // LineGetIntersectPointOnCurve receives one interval value per curve in
                        // the list, and here the list holds a single circle.
                        MathUtil.MathUtility.LineGetIntersectPointOnCurve(EnsuiteLine, Curvelist, IntervalValue, ref ResultPoint);
                        EnsuiteCircle = null; Curvelist.Clear();
                        break;
                    case DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_ELLIPSE:
                        {
                            IntervalValue = new double[1];   // for circle interval value is 2*PI
                            IntervalValue[0] = Math.PI * 2;
                            // These semi-axes repeat the ellipse drawing formulas, including the
                            // 0.9 factor, so that the intersection lies on the drawn outline. R1
                            // is the horizontal semi-axis and R2 the vertical one.
                            double HorizontalRadiusValue = m_HorizontalDistance/2;
                            double VerticalRadiusValue = (2*m_VerticalDistance)/3;
                            if (m_HorizontalDistance < m_VerticalDistance)
                            {
                                HorizontalRadiusValue = m_VerticalDistance/2;
                                VerticalRadiusValue = (2*m_HorizontalDistance)/3;
                            }
                            HorizontalRadiusValue *= 0.9;
                            double[] EllipseCenter = new double[3];
                            MathUtil.Vector.FindEndPoint(LeftTop, m_VerticalDistance/2, VerticalDirection, EllipseCenter);
                            MathUtil.Vector.FindEndPoint(EllipseCenter, m_HorizontalDistance/2, HorizontalDirection, EllipseCenter);
                            ArrayList curvelist = new ArrayList(1);
                            MathUtil.EsEllipse CurveEllipse = new MathUtil.EsEllipse();
                            CurveEllipse.basis_set.axis.coord = Axis;
                            CurveEllipse.basis_set.ref_direction.coord = HorizontalDirection;
                            CurveEllipse.R1 = HorizontalRadiusValue; CurveEllipse.R2 = VerticalRadiusValue;
                            CurveEllipse.basis_set.location.coord = EllipseCenter;
                            curvelist.Add(CurveEllipse);
                            MathUtil.MathUtility.LineGetIntersectPointOnCurve(EnsuiteLine, curvelist, IntervalValue, ref ResultPoint);
                            CurveEllipse = null; curvelist.Clear();
                            break;
                        }
                    // These three types are clipped against the four frame edges, each edge given
                    // as a line from one corner toward the next.
                    case DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_SQUARE:
                    case DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_RECTANGLE:
                    case DRARINIX_CALLOUT_TYPE.DRARINIX_CALLOUT_RECTANGLE_DIVIDED:
                        {
                            // MarginVals holds each edge's length, so index i bounds LineList[i].
                            // Example: a 30 by 12 frame gives {30, 12, 30, 12}.
                            double[] MarginVals = new double[4];
                            MathUtil.EsLine LineInfo;
                            ArrayList LineList = new ArrayList(4);
                            LineInfo = new MathUtil.EsLine();
                            // The edge directions run HorizontalDirection, VerticalDirection,
                            // HorizontalOppositeDir and VerticalOppositeDir. Together they trace
                            // the frame clockwise from LeftTop, and each edge's length is measured
                            // along the matching direction.
                            LineInfo.basis_set.location.coord = LeftTop;
                            LineInfo.basis_set.axis.coord = HorizontalDirection;
                            LineList.Add(LineInfo);
                            MarginVals[0] = MathUtil.Vector.Distance(LeftTop, RightTop);

                            LineInfo = new MathUtil.EsLine();
                            LineInfo.basis_set.location.coord = RightTop;
                            LineInfo.basis_set.axis.coord = VerticalDirection;
                            LineList.Add(LineInfo);
                            MarginVals[1] = MathUtil.Vector.Distance(RightTop, RightBottom);

                            LineInfo = new MathUtil.EsLine();
                            LineInfo.basis_set.location.coord = RightBottom;
                            LineInfo.basis_set.axis.coord = HorizontalOppositeDir;
                            LineList.Add(LineInfo);
                            MarginVals[2] = MathUtil.Vector.Distance(RightBottom, LeftBottom);

                            LineInfo = new MathUtil.EsLine();
                            LineInfo.basis_set.location.coord = LeftBottom;
                            LineInfo.basis_set.axis.coord = VerticalOppositeDir;
                            LineList.Add(LineInfo);
                            MarginVals[3] = MathUtil.Vector.Distance(LeftBottom, LeftTop);

                            // The call checks the leader against all four bounded edges and passes
                            // the intersection back through ResultPoint.
                            MathUtil.MathUtility.LineGetIntersectPointOnCurve(EnsuiteLine, LineList, MarginVals, ref ResultPoint);
                            LineInfo = null; LineList.Clear();
                            break;
                        }
                    // The default case copies EndPoint again, which ResultPoint already holds.
                    default:
                        ResultPoint[0] = EndPoint[0]; ResultPoint[1] = EndPoint[1]; ResultPoint[2] = EndPoint[2];
                        break;
                }
                EnsuiteLine = null; Axis = null;
            }
            return ResultPoint;
        }

        /// <summary>
        /// Inverts the position anchoring: from m_dCalloutLocation it steps half an extent back
        /// toward the middle along each axis the position names. It always uses the raw
        /// m_HorizontalDistance and m_VerticalDistance, without the rounded-callout equalising that
        /// GetCallOutPoint applies.
        /// </summary>
        private double[] GetCalloutCenterPoint()
        {
            double[] ResultantValue = new double[3];
            // ResultantValue is first filled from m_dCalloutLocation through CopyPoint, so a
            // position with no case returns the location unchanged.
            CopyPoint(m_dCalloutLocation, ref ResultantValue);
            // A TOP position moves along VerticalDirection and a BOTTOM position along
            // VerticalOppositeDir. A LEFT position moves along HorizontalDirection and a RIGHT
            // position along HorizontalOppositeDir, each by half the matching extent.
            switch (m_DRARINIXCalloutPosition)
            {              
                // Example: h = 20 and v = 8 move a top-left location 4 units along
                // VerticalDirection and 10 along HorizontalDirection to reach the centre.
                case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_TOPLEFT:
                    MathUtil.Vector.FindEndPoint(m_dCalloutLocation, m_VerticalDistance / 2, VerticalDirection, ResultantValue);
                    MathUtil.Vector.FindEndPoint(ResultantValue, m_HorizontalDistance / 2, HorizontalDirection, ResultantValue);
                    break;
                case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_LEFTMIDDLE:
                    MathUtil.Vector.FindEndPoint(m_dCalloutLocation, m_HorizontalDistance / 2, HorizontalDirection, ResultantValue);
                    break;
                case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_BOTTOMLEFT:
                    MathUtil.Vector.FindEndPoint(m_dCalloutLocation, m_VerticalDistance / 2, VerticalOppositeDir, ResultantValue);
                    MathUtil.Vector.FindEndPoint(ResultantValue, m_HorizontalDistance / 2, HorizontalDirection, ResultantValue);
                    break;
                case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_TOPMIDDLE:
                    MathUtil.Vector.FindEndPoint(m_dCalloutLocation, m_VerticalDistance / 2, VerticalDirection, ResultantValue);
                    break;

                // A middle-middle location is already the centre, so it is copied again unchanged.
                case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_MIDDLEMIDDLE:
                    CopyPoint(m_dCalloutLocation, ref ResultantValue);
                    break;
                case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_BOTTOMMIDDLE:
                    MathUtil.Vector.FindEndPoint(m_dCalloutLocation, m_VerticalDistance / 2, VerticalOppositeDir, ResultantValue);
                    break;


                // The right-side positions reverse the horizontal step. Example: a top-right
                // location with h = 20 moves 10 units along HorizontalOppositeDir after its 4-unit
                // vertical step.
                case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_TOPRIGHT:
                    MathUtil.Vector.FindEndPoint(m_dCalloutLocation, m_VerticalDistance / 2, VerticalDirection, ResultantValue);
                    MathUtil.Vector.FindEndPoint(ResultantValue, m_HorizontalDistance / 2, HorizontalOppositeDir, ResultantValue);
                    break;
                case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_RIGHTMIDDLE:
                    MathUtil.Vector.FindEndPoint(m_dCalloutLocation, m_HorizontalDistance / 2, HorizontalOppositeDir, ResultantValue);
                    break;
                case DRARINIX_CALLOUT_POSITION.DRARINIX_CALLOUTPOSITION_BOTTOMRIGHT:
                    MathUtil.Vector.FindEndPoint(m_dCalloutLocation, m_VerticalDistance / 2, VerticalOppositeDir, ResultantValue);
                    MathUtil.Vector.FindEndPoint(ResultantValue, m_HorizontalDistance / 2, HorizontalOppositeDir, ResultantValue);
                    break;
            }
            return ResultantValue;
        }
    }
}
