/*
 * Builds GDI+ GraphicsPath outlines for markup shapes (lines with arrowheads, plain or rounded
 * rectangles, ellipses and clouds) from two drag points, and hands back square edit handles
 * through ref Rectangle arrays. The box-shaped builders normalise sPoint and ePoint with
 * DocumentUtilities.GetDragWindowSize or FindTextStartPoint, hit-test the callout point cPoint
 * against the shape, and add a callout only when cPoint lies outside. That callout is a spike or
 * notch merged into the outline, a chain of shrinking circles, or a separate ArrowPath ending in a
 * head at cPoint. Callout placement uses angles around the shape's centre from
 * GetAnglefromCenterPoint and GetQuadrant, snapped to one of the 360 per-degree samples from
 * GetEllipseSurfacePoints, while GetArrowHeadPoints supplies fixed-size heads scaled by
 * aspectRatio. The Get...InnerRectangle methods size a centred text area inside each kind of
 * shape.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using DRARINIX.MathUtil;
using static DRARINIX.Documents.MarkUpBase;
using DRARINIX.EnSuiteUIUtility;

#nullable enable

namespace DRARINIX.Documents
{
    /// <summary>
    /// Provides GraphicsPath objects for markup drawing shapes.
    /// </summary>
    public class ImageUtility
    {
        /// <summary>
        /// Builds a segment from sPoint to ePoint with no, one or two arrowheads. Each handled
        /// ARROWTYPE replaces EditRectangles with two handles, one centred on each end. When a head
        /// cannot be built, because GetArrowHeadPoints returns null as it does for coinciding ends,
        /// the bare segment is drawn instead.
        /// </summary>
        public static GraphicsPath GetLineGraphicsPath(Point sPoint, Point ePoint, ref Rectangle[] EditRectangles, ARROWTYPE arrowStyle, float aspectRatio)
        {
            GraphicsPath graphicsPath = new GraphicsPath();
            switch (arrowStyle)
            {
                case ARROWTYPE.None:
                    {
                        graphicsPath.StartFigure();
                        graphicsPath.AddLine(sPoint, ePoint);
                        graphicsPath.CloseFigure();

                        // Handles are squares 8*aspectRatio wide, centred on the points; with
                        // aspectRatio 1 and sPoint (10,20) the first handle is (6,16,8,8).
                        EditRectangles = new[]
                        {
                            GetEditRectangle(sPoint, 4, aspectRatio),
                            GetEditRectangle(ePoint, 4, aspectRatio),
                        };

                        break;
                    }
                case ARROWTYPE.SingleHead:
                    {
                        graphicsPath.StartFigure();

                        Point basePoint;
                        // The head's tip sits on ePoint and basePoint receives the centre of its
                        // back edge, so the shaft stops at basePoint instead of running through
                        // the filled triangle.
                        PointF[]? arrowHeadPoints = GetArrowHeadPoints(sPoint, ePoint, out basePoint, aspectRatio);
                        if (arrowHeadPoints != null)
                        {
                            graphicsPath.AddPolygon(arrowHeadPoints);

                            graphicsPath.AddLine(sPoint, basePoint);
                        }
                        else
                        {
                            graphicsPath.AddLine(sPoint, ePoint);
                        }

                        graphicsPath.CloseFigure();

                        EditRectangles = new[]
                        {
                            GetEditRectangle(sPoint, 4, aspectRatio),
                            GetEditRectangle(ePoint, 4, aspectRatio),
                        };

                        break;
                    }
                case ARROWTYPE.DoubleHead:
                    {
                        graphicsPath.StartFigure();

                        Point basePoint2, basePoint1;
                        // The first call puts a head on sPoint, with its base in basePoint2. The
                        // second puts a head on ePoint, with its base in basePoint1. The shaft
                        // then joins the two bases.
                        PointF[]? arrowHeadPoints1 = GetArrowHeadPoints(ePoint, sPoint, out basePoint2, aspectRatio);
                        PointF[]? arrowHeadPoints2 = GetArrowHeadPoints(sPoint, ePoint, out basePoint1, aspectRatio);
                        // Both heads must exist; if either is null the whole arrow falls back to a
                        // bare segment with no heads at all.
                        if (arrowHeadPoints1 != null && arrowHeadPoints2 != null)
                        {
                            graphicsPath.AddPolygon(arrowHeadPoints1);
                            graphicsPath.AddPolygon(arrowHeadPoints2);

                            graphicsPath.AddLine(basePoint2, basePoint1);
                        }
                        else
                        {
                            graphicsPath.AddLine(sPoint, ePoint);
                        }

                        graphicsPath.CloseFigure();

                        EditRectangles = new[]
                        {
                            GetEditRectangle(sPoint, 4, aspectRatio),
                            GetEditRectangle(ePoint, 4, aspectRatio),
                        };

                        break;
                    }
            }

            return graphicsPath;
        }

        /// <summary>
        /// Public entry for rectangles and rounded rectangles. It passes every argument through to
        /// GetRectanglePath unchanged, so cPoint, editRectangles and ArrowPath come back exactly as
        /// that method leaves them.
        /// </summary>
        public static GraphicsPath GetRectangleGraphicsPath(Point sPoint, Point ePoint, ref Point cPoint, ref Rectangle[] editRectangles, CALLOUT callout, ref GraphicsPath ArrowPath, float aspectRatio, bool isRoundedRect)
        {
            GraphicsPath graphicsPath = GetRectanglePath(sPoint, ePoint, ref cPoint, ref editRectangles, callout, ref ArrowPath, aspectRatio, isRoundedRect);

            return graphicsPath;
        }

        /// <summary>
        /// Builds an ellipse in the box spanned by sPoint and ePoint, optionally with a callout to
        /// cPoint. With a callout, an empty cPoint is given a default position and written back.
        /// EditRectangles then gains a fifth handle on cPoint unless cPoint falls inside the
        /// ellipse.
        /// </summary>
        public static GraphicsPath GetEllipseGraphicsPath(Point sPoint, Point ePoint, ref Point cPoint, ref Rectangle[] EditRectangles,
            CALLOUT Callout, ref GraphicsPath ArrowPath, float aspectRatio)
        {
            GraphicsPath graphicsPath = new GraphicsPath();
            // ArrowPath is replaced before any branch runs, so a NONE callout, a leader, or a
            // callout point inside the shape all hand back an empty arrow path.
            ArrowPath = new GraphicsPath();
            switch (Callout)
            {
                case CALLOUT.NONE:
                    {
                        graphicsPath.StartFigure();
                        // Width and height come straight from ePoint minus sPoint, with no
                        // minimum, unlike the callout branch, which draws in the normalised window
                        // of at least 10 by 10.
                        graphicsPath.AddEllipse(sPoint.X, sPoint.Y, ePoint.X - sPoint.X, ePoint.Y - sPoint.Y);
                        graphicsPath.CloseFigure();
                        EditRectangles = GetEditRectangle(new Rectangle(sPoint.X, sPoint.Y,
                            ePoint.X - sPoint.X, ePoint.Y - sPoint.Y), 4, aspectRatio);
                        break;
                    }
                case CALLOUT.WITH_LEADER:
                case CALLOUT.WITH_ARROW:

                    {
                        // find the window size, and center around sPoint, ePoint
                        DragWindowInfo info = DocumentUtilities.GetDragWindowSize(ePoint, sPoint);
                        // The 10 by 10 minimum is written into info itself, so the radii, the
                        // centre, the hit-test ellipse and the drawn ellipse below all use the
                        // clamped size.
                        if (info.WindowSize.Width < 10) info.WindowSize.Width = 10;
                        if (info.WindowSize.Height < 10) info.WindowSize.Height = 10;
                        // These are integer halves: a 25-wide window gives xRadius 12 and xCenter
                        // TopLeft.X + 12.
                        int xRadius = info.WindowSize.Width / 2;
                        int yRadius = info.WindowSize.Height / 2;
                        int xCenter = info.TopLeft.X + xRadius;
                        int yCenter = info.TopLeft.Y + yRadius;
                        Point centerPoint = new Point(xCenter, yCenter);
                        PointF[] ellipsePoints = new PointF[360];
                        // A zero rotation makes sinVal 0 and cosVal 1, so the rotated-ellipse
                        // formula in the arrow branch reduces to x = xCenter + xRadius·cos and y =
                        // yCenter + yRadius·sin.
                        double ellipseRotationAngle = 0;

                        double sinVal = Math.Sin(ellipseRotationAngle);
                        double cosVal = Math.Cos(ellipseRotationAngle);

                        // Corner handles of the raw drag box, in the order top-left, bottom-right,
                        // top-right, bottom-left, later copied into the five-handle array.
                        Rectangle[] rectEditRects = GetEditRectangle(new Rectangle(sPoint.X, sPoint.Y,
                            ePoint.X - sPoint.X, ePoint.Y - sPoint.Y), 4, aspectRatio);

                        bool bSet = false;

                        graphicsPath = new GraphicsPath();

                        GraphicsPath visiblePath = new GraphicsPath();
                        // visiblePath is only a hit-test shape: the normalised window's ellipse
                        // decides whether cPoint counts as inside.
                        visiblePath.AddEllipse(new Rectangle(info.TopLeft, info.WindowSize));
                        // An empty cPoint, meaning (0,0), is placed below the shape: a quarter of
                        // the width in from the left edge and a quarter of the width below the
                        // bottom. For TopLeft (100,50) and size 80 by 40 this gives (120,110),
                        // which is written back through ref.
                        if (cPoint.IsEmpty)
                        {
                            cPoint = new Point(info.TopLeft.X + info.WindowSize.Width / 4,
                                info.TopLeft.Y + info.WindowSize.Height + info.WindowSize.Width / 4);
                        }

                        // With cPoint inside the ellipse no callout is drawn. The plain ellipse
                        // and its four corner handles are returned at once, and ArrowPath stays
                        // empty.
                        if (visiblePath.IsVisible(cPoint.X, cPoint.Y))
                        {
                            if (Callout == CALLOUT.WITH_ARROW)
                            {
                                ArrowPath.Reset();
                            }
                            bSet = true;
                            graphicsPath.StartFigure();
                            graphicsPath.AddEllipse(sPoint.X, sPoint.Y, ePoint.X - sPoint.X, ePoint.Y - sPoint.Y);
                            graphicsPath.CloseFigure();
                            EditRectangles = GetEditRectangle(new Rectangle(sPoint.X, sPoint.Y,
                                ePoint.X - sPoint.X, ePoint.Y - sPoint.Y), 4, aspectRatio);
                            return graphicsPath;
                        }
                        else
                        {
                            // The samples are evenly spaced in the ellipse's parameter, not in
                            // angle around the centre, so on a wide ellipse sample 45 is not at 45
                            // degrees. Measuring each sample's actual angle lets the code pick the
                            // sample that really lies in cPoint's direction.
                            PointF[] ellipseSurfacePoints = GetEllipseSurfacePoints(sPoint, ePoint);
                            double[] dmdEllipsePoints = new double[360];
                            for (int idx = 0; idx < 360; idx++)
                            {
                                dmdEllipsePoints[idx] = GetAnglefromCenterPoint(new Rectangle(info.TopLeft, info.WindowSize),
                                    new PointF(ellipseSurfacePoints[idx].X, ellipseSurfacePoints[idx].Y));
                            }
                            // cPoint's angle in radians, measured counterclockwise on screen from
                            // the +X direction and lying between 0 and 2π.
                            double angle = GetAnglefromCenterPoint(new Rectangle(info.TopLeft, info.WindowSize), cPoint);

                            switch (Callout)
                            {
                                case CALLOUT.WITH_LEADER:
                                    {
                                        // Snaps the radian angle to a sample index. Below one
                                        // degree it becomes 1; otherwise the loop finds the first
                                        // interval dmd[idx-1] ≤ angle < dmd[idx] and the angle
                                        // becomes idx. From here on, angle is an index into
                                        // ellipseSurfacePoints, not radians.
                                        if (angle < (Math.PI / 180)) angle = 1;
                                        else if (angle > (Math.PI * 2)) angle = 359;
                                        else
                                        {
                                            double previousValue = dmdEllipsePoints[0];
                                            for (int idx = 1; idx < 360; idx++)
                                            {
                                                double ellipsePoint = dmdEllipsePoints[idx];
                                                if (angle >= previousValue && angle < ellipsePoint)
                                                {
                                                    angle = idx;
                                                    break;
                                                }
                                                previousValue = ellipsePoint;
                                            }
                                        }

                                        // hither and yon record how far the window around angle
                                        // spills past index 0 or past index 359; -1 means there is
                                        // no spill on that side.
                                        double hither = -1, yon = -1;

                                        // Every sample strictly between angle-6 and angle+6 is
                                        // replaced by cPoint, so up to 11 points collapse that arc
                                        // of the ellipse into a spike reaching out to cPoint. bSet
                                        // is still false here, because the inside case has already
                                        // returned.
                                        for (int idx = 0; idx < 360; idx++)
                                        {
                                            double val = angle - 6, val1 = angle + 6;

                                            if (idx > val)
                                            {
                                                if (idx < val1)
                                                {
                                                    if (!bSet)
                                                    {
                                                        // For angle 3, val is -3, so hither becomes 357 and
                                                        // indices 357 to 359 are replaced below. For angle
                                                        // 357, val1 is 363, so yon becomes 3 and indices 0
                                                        // to 2 are replaced.
                                                        if (val < 0) hither = 360 + val;
                                                        else if (val1 > 360) yon = val1 - 360;

                                                        ellipseSurfacePoints[idx] = cPoint;
                                                    }
                                                }
                                            }

                                        }
                                        // Applies the wrap-around part of the spike at the far end
                                        // of the array; the else-if means at most one side is
                                        // filled.
                                        if (hither != -1)
                                        {
                                            int n = (int)Math.Ceiling(hither);
                                            for (int idx = n; idx < 360; idx++)
                                            {
                                                ellipseSurfacePoints[idx] = cPoint;
                                            }
                                        }
                                        else if (yon != -1)
                                        {
                                            int n = (int)Math.Ceiling(yon);
                                            for (int idx = 0; idx < n; idx++)
                                            {
                                                ellipseSurfacePoints[idx] = cPoint;
                                            }
                                        }

                                        graphicsPath.StartFigure();
                                        // The modified sample ring becomes one closed polygon, so
                                        // the ellipse and its leader are drawn as a single
                                        // outline.
                                        graphicsPath.AddPolygon(ellipseSurfacePoints);

                                        break;
                                    }
                                case CALLOUT.WITH_ARROW:
                                    {
                                        // Same snapping as the leader case, but the bounds are the
                                        // angles of the first and last usable samples instead of
                                        // fixed radian limits.
                                        if (angle < dmdEllipsePoints[1]) angle = 1;
                                        else if (angle > dmdEllipsePoints[359]) angle = 359;
                                        else
                                        {
                                            double previousValue = dmdEllipsePoints[0];
                                            for (int idx = 1; idx < 360; idx++)
                                            {
                                                double ellipsePoint = dmdEllipsePoints[idx];
                                                if (angle >= previousValue && angle < ellipsePoint)
                                                {
                                                    angle = Math.Ceiling((double)idx);
                                                    break;
                                                }
                                                previousValue = ellipsePoint;
                                            }
                                        }

                                        PointF pAngle1 = new PointF();

                                        // Recomputes only the point at the snapped index, using
                                        // the same formula as GetEllipseSurfacePoints. That point,
                                        // pAngle1, is the arrow's tail on the ellipse, and the
                                        // loop stops once it is found.
                                        for (int idx = 0; idx < 360; idx++)
                                        {
                                            double rotation = -idx * (Math.PI / 180);
                                            double sinValR = Math.Sin(rotation);
                                            double cosValR = Math.Cos(rotation);

                                            double x = xCenter + ((xRadius * cosValR) * cosVal - (yRadius * sinValR) * sinVal);
                                            double y = yCenter + ((xRadius * cosValR) * sinVal + (yRadius * sinValR) * cosVal);
                                            if (idx == angle)
                                            {
                                                pAngle1 = new PointF((float)x, (float)y);

                                                // The drawn ellipse here is the normalised window of
                                                // at least 10 by 10, not the raw sPoint/ePoint box
                                                // used when there is no callout.
                                                Rectangle ellipseRect = new Rectangle(info.TopLeft.X, info.TopLeft.Y, info.WindowSize.Width, info.WindowSize.Height);
                                                graphicsPath.StartFigure();
                                                graphicsPath.AddEllipse(ellipseRect);
                                                graphicsPath.CloseFigure();

                                                ArrowPath.StartFigure();

                                                Point basePoint;
                                                // The head from sPoint to ePoint is only used as a
                                                // test. When it is null, for example when sPoint
                                                // equals ePoint, the arrow is a bare line to cPoint;
                                                // otherwise a head with its tip on cPoint is added
                                                // and the shaft stops at its base.
                                                PointF[]? arrowHeadPoints = GetArrowHeadPoints(sPoint, ePoint, out basePoint, aspectRatio);
                                                if (arrowHeadPoints != null)
                                                {
                                                    Point arrowBasePoint;
                                                    // The head and the shaft are separate figures, so
                                                    // the filled triangle and the shaft line are not
                                                    // merged into one polygon.
                                                    ArrowPath.AddPolygon(GetArrowHeadPoints(pAngle1, cPoint, out arrowBasePoint, aspectRatio));
                                                    ArrowPath.CloseFigure();

                                                    ArrowPath.StartFigure();
                                                    ArrowPath.AddLine(pAngle1, arrowBasePoint);
                                                }
                                                else
                                                {
                                                    ArrowPath.AddLine(pAngle1, cPoint);
                                                }
                                                ArrowPath.CloseFigure();

                                                break;
                                            }
                                        }
                                        break;
                                    }
                            }
                            // Handle layout for an outside callout: the four corner handles,
                            // followed by one on cPoint at index 4.
                            Rectangle cRect = GetEditRectangle(cPoint, 4, aspectRatio);
                            EditRectangles = new[]
                            {
                                rectEditRects[0],
                                rectEditRects[1],
                                rectEditRects[2],
                                rectEditRects[3],
                                cRect
                            };
                        }
                        break;
                    }
            }
            return graphicsPath;
        }

        /// <summary>
        /// Draws a cloud as a ring of eleven separate Bezier bumps inside the normalised drag
        /// window, optionally with a callout toward cPoint. The hit test for cPoint and the
        /// callout's anchor both use an ellipse in the same window, not the bumps themselves.
        /// ArrowPath is replaced at entry, and for callouts an empty cPoint is defaulted and
        /// written back.
        /// </summary>
        public static GraphicsPath GetCloudGraphicsPath(Point sPoint, Point ePoint, ref Point cPoint, ref Rectangle[] EditRectangles,
            CALLOUT Callout, ref GraphicsPath ArrowPath, float aspectRatio)
        {
            GraphicsPath graphicsPath = new GraphicsPath();
            ArrowPath = new GraphicsPath();

            // width and height are clamped to at least 10 for the bumps and the hit-test ellipse,
            // while info.WindowSize itself stays unclamped.
            DragWindowInfo info = DocumentUtilities.GetDragWindowSize(ePoint, sPoint);
            int width = info.WindowSize.Width;
            if (width < 10) width = 10;
            int height = info.WindowSize.Height;
            if (height < 10) height = 10;
            // The bumps are laid out from the top-left of the two drag points, whichever way the
            // box was dragged.
            Point textSPoint = FindTextStartPoint(sPoint, ePoint);

            Rectangle[] rectEditRects = GetEditRectangle(new Rectangle(sPoint.X, sPoint.Y,
                      ePoint.X - sPoint.X, ePoint.Y - sPoint.Y), 4, aspectRatio);

            Rectangle origRect = new Rectangle(info.TopLeft.X, info.TopLeft.Y,
                          width, height);
            GraphicsPath visiblePath = new GraphicsPath();
            visiblePath.AddEllipse(origRect);

            // Each Bezier gets its own figure, so no connecting lines are drawn between bumps;
            // each bump starts near where the previous one ends.
            ArrayList arBez = GetBezierCurves(width, height, textSPoint);
            for (int idx = 0; idx < arBez.Count; idx++)
            {
                PointF[] bez = (PointF[])arBez[idx];
                PointF bP1 = bez[0];
                PointF bP2 = bez[1];
                PointF bP3 = bez[2];
                PointF bP4 = bez[3];
                graphicsPath.StartFigure();
                graphicsPath.AddBezier(bP1, bP2, bP3, bP4);
            }

            switch (Callout)
            {
                // Without a callout, only the four corner handles are returned.
                case CALLOUT.NONE:
                    {
                        // set the inner borders
                        EditRectangles = new[]
                        {
                            rectEditRects[0],
                            rectEditRects[1],
                            rectEditRects[2],
                            rectEditRects[3],
                        };
                        break;
                    }
                case CALLOUT.WITH_LEADER:
                case CALLOUT.WITH_ARROW:
                    {
                        // find the window size, and center around sPoint, ePoint

                        Point lt = new Point(info.TopLeft.X, info.TopLeft.Y);
                        Point left = new Point(info.TopLeft.X + width / 2, info.TopLeft.Y);
                        Point rt = new Point(info.TopLeft.X + width, info.TopLeft.Y);
                        Point rtop = new Point(info.TopLeft.X + width, info.TopLeft.Y + height / 2);
                        Point rb = new Point(info.TopLeft.X + width, info.TopLeft.Y + height);
                        Point right = new Point(info.TopLeft.X + width / 2, info.TopLeft.Y + height);
                        Point lb = new Point(info.TopLeft.X, info.TopLeft.Y + height);
                        Point lbt = new Point(info.TopLeft.X, info.TopLeft.Y + height / 2);
                        Point[] pts = new[] { lt, left, rt, rtop, rb, right, lb, lbt };
                        // Same default callout position as for the ellipse: a quarter of the width
                        // in from the left and a quarter of the width below the bottom.
                        if (cPoint.IsEmpty)
                        {
                            cPoint = new Point(info.TopLeft.X + info.WindowSize.Width / 4,
                                info.TopLeft.Y + info.WindowSize.Height + info.WindowSize.Width / 4);
                        }

                        // A cPoint inside the window's ellipse means no callout: the bare cloud
                        // and the four corner handles are returned, and ArrowPath stays empty.
                        if (visiblePath.IsVisible(cPoint.X, cPoint.Y))
                        {
                            if (Callout == CALLOUT.WITH_ARROW)
                            {
                                ArrowPath.Reset();
                            }
                            EditRectangles = rectEditRects;
                            return graphicsPath;
                        }

                        // Radii and centre use integer halves of the unclamped WindowSize.
                        // GetEllipseSurfacePoints computes them the same way after clamping, so
                        // the two agree whenever the window is at least 10 by 10.
                        int xRadius = info.WindowSize.Width / 2;
                        int yRadius = info.WindowSize.Height / 2;
                        int xCenter = info.TopLeft.X + xRadius;
                        int yCenter = info.TopLeft.Y + yRadius;

                        double ellipseRotationAngle = 0;
                        double sinVal = Math.Sin(ellipseRotationAngle);
                        double cosVal = Math.Cos(ellipseRotationAngle);

                        Point centerPoint = new Point(xCenter, yCenter);
                        Point actualArrowPoint = cPoint;

                        // cPoint's angle in radians, snapped below to a one-degree sample index.
                        double angle = GetAnglefromCenterPoint(new Rectangle(info.TopLeft, info.WindowSize), actualArrowPoint);

                        PointF[] ellipsePoints = GetEllipseSurfacePoints(sPoint, ePoint);
                        double[] dmdEllipsePoints = new double[360];
                        for (int idx = 0; idx < 360; idx++)
                        {
                            dmdEllipsePoints[idx] = GetAnglefromCenterPoint(new Rectangle(info.TopLeft, info.WindowSize),
                                new PointF(ellipsePoints[idx].X, ellipsePoints[idx].Y));
                        }

                        // Snaps the angle to a sample index as in GetEllipseGraphicsPath: clamped
                        // to 1 or 359 outside the sampled range, otherwise the index of the first
                        // sample whose measured angle exceeds it.
                        if (angle < dmdEllipsePoints[1]) angle = 1;
                        else if (angle > dmdEllipsePoints[359]) angle = 359;
                        else
                        {
                            double previousValue = dmdEllipsePoints[0];
                            for (int idx = 1; idx < 360; idx++)
                            {
                                double ellipsePoint = dmdEllipsePoints[idx];
                                if (angle >= previousValue && angle < ellipsePoint)
                                {
                                    angle = Math.Ceiling((double)idx);
                                    break;
                                }
                                previousValue = ellipsePoint;
                            }
                        }
                        PointF pAngle1 = new PointF();
                        // Only the ellipse point at the snapped index is computed; pAngle1 is the
                        // anchor of the leader bubbles or the tail of the arrow.
                        for (int idx = 0; idx < 360; idx++)
                        {
                            double rotation = -idx * (Math.PI / 180);
                            double sinValR = Math.Sin(rotation);
                            double cosValR = Math.Cos(rotation);

                            double x = xCenter + ((xRadius * cosValR) * cosVal - (yRadius * sinValR) * sinVal);
                            double y = yCenter + ((xRadius * cosValR) * sinVal + (yRadius * sinValR) * cosVal);
                            if (idx == angle)
                            {
                                pAngle1 = new PointF((float)x, (float)y);
                                break;
                            }
                        }

                        switch (Callout)
                        {
                            case CALLOUT.WITH_LEADER:
                                {
                                    // The thought-bubble leader: three circles on the line between
                                    // pAngle1 and cPoint, shrinking toward cPoint.
                                    double[] anchorPoint = new double[] { pAngle1.X, pAngle1.Y, 0 };
                                    double[] endPoint = new double[] { actualArrowPoint.X, actualArrowPoint.Y, 0 };
                                    double[] unitPoint = new double[3];
                                    // unitPoint and dist give the direction and length of that
                                    // line. segment1 and lastCirclePoint are placed 0.35 and 0.7
                                    // of dist from endPoint (cPoint) along unitPoint.
                                    Vector.FindUnitVector(endPoint, anchorPoint, unitPoint);
                                    double dist = Vector.Distance(anchorPoint, endPoint);
                                    double[] lastCirclePoint = new double[3], segment1 = new double[3];
                                    Vector.FindEndPoint(endPoint, dist / 10 * 3.5, unitPoint, segment1);
                                    Vector.FindEndPoint(endPoint, dist / 10 * 7, unitPoint, lastCirclePoint);

                                    Point lastLineEndPoint = new Point((int)lastCirclePoint[0], (int)lastCirclePoint[1]);
                                    Point segment2 = new Point((int)segment1[0], (int)segment1[1]);
                                    float diameter1 = 0.21666667f * width;
                                    float diameter2 = 0.185f * height;
                                    diameter1 = 0.16666667f * width;
                                    diameter2 = 0.15f * height;
                                    // The largest bubble is centred on lastCirclePoint: one sixth
                                    // of the width by 0.15 of the height, so 20 by 15 for a 120 by
                                    // 100 cloud.
                                    RectangleF circleRect1 = new RectangleF(
                                        lastLineEndPoint.X - diameter1 / 2,
                                        lastLineEndPoint.Y - (diameter2) / 2,
                                        diameter1, diameter2);
                                    graphicsPath.StartFigure();
                                    graphicsPath.AddEllipse(circleRect1);

                                    // The middle bubble is centred on segment1: 14 by 10 for the
                                    // same 120 by 100 cloud.
                                    diameter1 = 0.11666667f * width;
                                    diameter2 = 0.1f * height;
                                    RectangleF circleRect2 = new RectangleF(
                                        segment2.X - diameter1 / 2,
                                        segment2.Y - (diameter2) / 2,
                                        diameter1, diameter2);
                                    graphicsPath.StartFigure();
                                    graphicsPath.AddEllipse(circleRect2);

                                    // The smallest bubble is centred on cPoint itself: 8 by 7 for
                                    // a 120 by 100 cloud.
                                    diameter1 = 0.06666667f * width;
                                    diameter2 = 0.07f * height;
                                    RectangleF circleRect = new RectangleF(
                                        cPoint.X - diameter1 / 2,
                                        cPoint.Y - (diameter2) / 2,
                                        diameter1, diameter2);
                                    graphicsPath.StartFigure();
                                    graphicsPath.AddEllipse(circleRect);

                                    break;
                                }
                            case CALLOUT.WITH_ARROW:
                                {
                                    // Arrow from pAngle1 on the ellipse to cPoint, built as in the
                                    // ellipse callout: it gets a head at cPoint only when sPoint
                                    // and ePoint can themselves carry a head.
                                    ArrowPath.StartFigure();
                                    Point basePoint;
                                    PointF[]? arrowHeadPoints = GetArrowHeadPoints(sPoint, ePoint, out basePoint, aspectRatio);
                                    if (arrowHeadPoints != null)
                                    {
                                        Point arrowBasePoint;
                                        ArrowPath.AddPolygon(GetArrowHeadPoints(pAngle1, actualArrowPoint, out arrowBasePoint, aspectRatio));
                                        ArrowPath.CloseFigure();

                                        ArrowPath.StartFigure();
                                        ArrowPath.AddLine(pAngle1, arrowBasePoint);
                                    }
                                    else
                                    {
                                        ArrowPath.AddLine(pAngle1, actualArrowPoint);
                                    }

                                    ArrowPath.CloseFigure();
                                    break;
                                }
                        }
                        // Four corner handles, followed by the cPoint handle at index 4.
                        Rectangle cRect = GetEditRectangle(cPoint, 4, aspectRatio);
                        EditRectangles = new[]
                        {
                            rectEditRects[0],
                            rectEditRects[1],
                            rectEditRects[2],
                            rectEditRects[3],
                            cRect
                        };
                        break;
                    }
            }
            return graphicsPath;
        }

        /// <summary>
        /// Text area inside a plain rectangle: 90% of the width and 85% of the height, centred on
        /// the rectangle's integer centre. A 100 by 60 rectangle at (0,0) gives (5, 4.5, 90, 51).
        /// </summary>
        public static RectangleF GetRectangleInnerRectangle(Rectangle rectangle)
        {
            Point center = new Point(rectangle.X + rectangle.Width / 2, rectangle.Y + rectangle.Height / 2);
            double innerRectWidth = 0.9 * rectangle.Width;
            double innerRectHeight = 0.85 * rectangle.Height;
            PointF innerRectLeftTop = new PointF((float)(center.X - (innerRectWidth / 2)), (float)(center.Y - (innerRectHeight / 2)));
            return new RectangleF(innerRectLeftTop, new SizeF((float)innerRectWidth, (float)innerRectHeight));
        }

        /// <summary>
        /// Text area inside a rounded rectangle. Each dimension shrinks by ptsForCallout, which is
        /// the corner radius GetRectanglePath uses, rounded down. For 100 by 60, smallSide is 30
        /// and ptsForCallout is 15, so the inner area is 85 by 45 at (7.5, 7.5).
        /// </summary>
        public static RectangleF GetRoundedRectangleInnerRectangle(Rectangle rectangle)
        {
            int smallSide = rectangle.Width / 2;
            if (rectangle.Width > rectangle.Height)
                smallSide = rectangle.Height / 2;

            // smallSide / 2 uses integer division before the float conversion, so an odd smallSide
            // such as 31 yields 15, not 15.5.
            float ptsForCallout = smallSide / 2;
            Point center = new Point(rectangle.X + rectangle.Width / 2, rectangle.Y + rectangle.Height / 2);
            double innerRectWidth = rectangle.Width - ptsForCallout;
            double innerRectHeight = rectangle.Height - ptsForCallout;
            PointF innerRectLeftTop = new PointF((float)(center.X - (innerRectWidth / 2)), (float)(center.Y - (innerRectHeight / 2)));
            return new RectangleF(innerRectLeftTop, new SizeF((float)innerRectWidth, (float)innerRectHeight));
        }

        /// <summary>
        /// Text area inside an ellipse: 66% of each dimension, centred. A 100 by 60 ellipse at
        /// (0,0) gives (17, 10.2, 66, 39.6).
        /// </summary>
        public static RectangleF GetEllipseInnerRectangle(Rectangle ellipseRect)
        {
            Point center = new Point(ellipseRect.X + ellipseRect.Width / 2, ellipseRect.Y + ellipseRect.Height / 2);
            double innerRectWidth = 0.66 * ellipseRect.Width;
            double innerRectHeight = 0.66 * ellipseRect.Height;
            PointF innerRectLeftTop = new PointF((float)(center.X - (innerRectWidth / 2)), (float)(center.Y - (innerRectHeight / 2)));
            return new RectangleF(innerRectLeftTop, new SizeF((float)innerRectWidth, (float)innerRectHeight));
        }

        /// <summary>
        /// Clouds reuse the ellipse text area, matching the ellipse the cloud uses to hit-test its
        /// callout point.
        /// </summary>
        public static RectangleF GetCloudInnerRectangle(Rectangle ellipseRect)
        {
            return GetEllipseInnerRectangle(ellipseRect);
        }

        /// <summary>
        /// One square handle centred on point, with half-width round(userdefineWidth*aspectRatio)
        /// and full width round(2*userdefineWidth*aspectRatio). Every caller here passes 4, so
        /// aspectRatio 1.5 gives a 12-pixel square from (X-6, Y-6). Convert.ToInt32 rounds ties to
        /// the even integer.
        /// </summary>
        public static Rectangle GetEditRectangle(Point point, int userdefineWidth, float aspectRatio)
        {
            int x = Convert.ToInt32((userdefineWidth * aspectRatio));
            int width = Convert.ToInt32((userdefineWidth * 2 * aspectRatio));
            return new Rectangle(point.X - x, point.Y - x, width, width);
        }

        /// <summary>
        /// Four handles centred on the rectangle's corners, returned as top-left, bottom-right,
        /// top-right, bottom-left, and callers read them by these indices. When the rectangle is
        /// built from sPoint and ePoint, its width or height may be negative, but the handles still
        /// land on the same four corner points.
        /// </summary>
        public static Rectangle[] GetEditRectangle(Rectangle rectangle, int userdefineWidth, float aspectRatio)
        {
            int x = Convert.ToInt32((userdefineWidth * aspectRatio));
            int width = Convert.ToInt32((userdefineWidth * 2 * aspectRatio));
            Rectangle rTopLeft = new Rectangle(rectangle.X - x, rectangle.Y - x, width, width);
            Rectangle rBottomRight = new Rectangle(rectangle.X + rectangle.Width - x, rectangle.Bottom - x, width, width);
            Rectangle rTopRight = new Rectangle(rectangle.X + rectangle.Width - x, rectangle.Y - x, width, width);
            Rectangle rBottomLeft = new Rectangle(rectangle.X - x, rectangle.Bottom - x, width, width);

            return new Rectangle[] { rTopLeft, rBottomRight, rTopRight, rBottomLeft };
        }

        /// <summary>
        /// Builds a rectangle or rounded rectangle from the drag points, with an optional callout.
        /// visiblePath holds the closed outline and doubles as the hit test for cPoint. A leader
        /// redraws the whole outline with a notch out to cPoint on the side facing it. An arrow
        /// keeps the outline and adds an ArrowPath from a quarter-point of that side to cPoint.
        /// ArrowPath is replaced at entry.
        /// </summary>
        private static GraphicsPath GetRectanglePath(Point sPoint, Point ePoint, ref Point cPoint, ref Rectangle[] EditRectangles,
            CALLOUT Callout, ref GraphicsPath ArrowPath, float aspectRatio, bool isRoundedRect)
        {
            GraphicsPath graphicsPath = new GraphicsPath();
            ArrowPath = new GraphicsPath();

            // width and height are clamped to at least 10 for the outline, but origRect and the
            // side midpoints below use the raw WindowSize.
            DragWindowInfo info = DocumentUtilities.GetDragWindowSize(ePoint, sPoint);
            int width = info.WindowSize.Width;
            if (width < 10) width = 10;
            int height = info.WindowSize.Height;
            if (height < 10) height = 10;

            Rectangle origRect = new Rectangle(info.TopLeft.X, info.TopLeft.Y,
                          info.WindowSize.Width, info.WindowSize.Height);

            // The outline starts at the top-left of the two drag points, whichever way the box was
            // dragged.
            Point textSPoint = FindTextStartPoint(sPoint, ePoint);
            int textSPointX = textSPoint.X;
            int textSPointY = textSPoint.Y;

            // build the graphics path (for each window line)
            float arc = 0.0001f;
            // arc is the corner radius. Square corners keep the tiny value 0.0001, so they too are
            // drawn as arcs. A rounded rectangle uses a quarter of the smaller side, for example
            // 15 for 100 by 60. The AddRectangle branch runs only when that rounded radius comes
            // out as 0, which happens when the smaller side is under 2.
            if (isRoundedRect)
            {
                int smallSide = info.WindowSize.Width / 2;
                if (info.WindowSize.Width > info.WindowSize.Height)
                    smallSide = info.WindowSize.Height / 2;

                arc = smallSide / 2f;
            }

            GraphicsPath visiblePath = new GraphicsPath();
            if (arc != 0)
            {
                // The four 90-degree arcs run clockwise from the top right. AddArc joins each arc
                // to the previous one with a straight edge, and CloseFigure adds the last edge,
                // giving the full outline.
                visiblePath.AddArc(textSPointX + width - (arc * 2), textSPointY, arc * 2, arc * 2, 270, 90); //TOP RIGHT
                visiblePath.AddArc(textSPointX + width - (arc * 2), textSPointY + height - (arc * 2), arc * 2, arc * 2, 0, 90); //BOTTOM RIGHT
                visiblePath.AddArc(textSPointX, textSPointY + height - (arc * 2), arc * 2, arc * 2, 90, 90); //BOTTOM LEFT
                visiblePath.AddArc(textSPointX, textSPointY, arc * 2, arc * 2, 180, 90); //TOP LEFT
            }
            else
            {
                visiblePath.AddRectangle(new Rectangle(textSPointX, textSPointY, width, height));
            }

            visiblePath.CloseFigure();

            switch (Callout)
            {
                // Plain shape: the outline plus the four corner handles.
                case CALLOUT.NONE:
                    {
                        graphicsPath.StartFigure();
                        graphicsPath.AddPath(visiblePath, true);
                        // set the inner borders
                        EditRectangles = GetEditRectangle(new Rectangle(sPoint.X, sPoint.Y,
                               ePoint.X - sPoint.X, ePoint.Y - sPoint.Y), 4, aspectRatio);
                        break;
                    }

                case CALLOUT.WITH_LEADER:
                case CALLOUT.WITH_ARROW:
                    {
                        // find the window size, and center around sPoint, ePoint

                        Point center = new Point(info.TopLeft.X + info.WindowSize.Width / 2, info.TopLeft.Y + info.WindowSize.Height / 2);
                        // Twelve outline points, three per side. For each side there are the two
                        // ends of its straight part, inset by arc from the corners, and its
                        // midpoint (the names ending in 1). The midpoints use the raw WindowSize,
                        // the ends the clamped width and height.
                        PointF top = new PointF(textSPointX + arc, textSPointY);
                        PointF top1 = new PointF(info.TopLeft.X + info.WindowSize.Width / 2, info.TopLeft.Y);
                        PointF top2 = new PointF(textSPointX + width - arc, textSPointY);
                        PointF right = new PointF(textSPointX + width, textSPointY + arc);
                        PointF right1 = new PointF(info.TopLeft.X + info.WindowSize.Width, info.TopLeft.Y + info.WindowSize.Height / 2);
                        PointF right2 = new PointF(textSPointX + width, textSPointY + height - arc);
                        PointF bottom = new PointF(textSPointX + width - arc, textSPointY + height);
                        PointF bottom1 = new PointF(info.TopLeft.X + info.WindowSize.Width / 2, info.TopLeft.Y + info.WindowSize.Height);
                        PointF bottom2 = new PointF(textSPointX + arc, textSPointY + height);
                        PointF left = new PointF(textSPointX, textSPointY + height - arc);
                        PointF left1 = new PointF(info.TopLeft.X, info.TopLeft.Y + info.WindowSize.Height / 2);
                        PointF left2 = new PointF(textSPointX, textSPointY + arc);
                        // pts lists the window's corners and side midpoints clockwise from the
                        // top-left; indices 0, 2, 4 and 6 are the corners that split each quadrant
                        // below.
                        Point lt = new Point(info.TopLeft.X, info.TopLeft.Y);
                        Point left1_1 = new Point(info.TopLeft.X + info.WindowSize.Width / 2, info.TopLeft.Y);
                        Point rt = new Point(info.TopLeft.X + info.WindowSize.Width, info.TopLeft.Y);
                        Point rtop = new Point(info.TopLeft.X + info.WindowSize.Width, info.TopLeft.Y + info.WindowSize.Height / 2);
                        Point rb = new Point(info.TopLeft.X + info.WindowSize.Width, info.TopLeft.Y + info.WindowSize.Height);
                        Point right1_1 = new Point(info.TopLeft.X + info.WindowSize.Width / 2, info.TopLeft.Y + info.WindowSize.Height);
                        Point lb = new Point(info.TopLeft.X, info.TopLeft.Y + info.WindowSize.Height);
                        Point lbt = new Point(info.TopLeft.X, info.TopLeft.Y + info.WindowSize.Height / 2);
                        Point[] pts = new[] { lt, left1_1, rt, rtop, rb, right1_1, lb, lbt };
                        // Corner handles of the raw drag box, in GetEditRectangle's order.
                        Rectangle[] rectEditRects = GetEditRectangle(new Rectangle(sPoint.X, sPoint.Y,
                           ePoint.X - sPoint.X, ePoint.Y - sPoint.Y), 4, aspectRatio);
                        Rectangle rectTL = rectEditRects[0];
                        Rectangle rectBR = rectEditRects[1];
                        Rectangle rectTR = rectEditRects[2];
                        Rectangle rectBL = rectEditRects[3];

                        // Default callout position, as for the other shapes, written back through
                        // ref.
                        if (cPoint.IsEmpty)
                        {
                            cPoint = new Point(info.TopLeft.X + info.WindowSize.Width / 4,
                                info.TopLeft.Y + info.WindowSize.Height + info.WindowSize.Width / 4);
                        }

                        // cPoint inside the outline means no callout: just the shape and four
                        // handles, with ArrowPath left empty.
                        if (visiblePath.IsVisible(cPoint))
                        {
                            if (Callout == CALLOUT.WITH_ARROW)
                            {
                                ArrowPath.Reset();
                            }
                            graphicsPath.AddPath(visiblePath, true);

                            EditRectangles = new[]
                            {
                                rectTL,
                                rectBR,
                                rectTR,
                                rectBL
                            };

                            return graphicsPath;
                        }

                        // Chooses which half-side gets the callout. The quadrant of cPoint around
                        // the centre picks two candidate half-sides, and comparing cPoint's angle
                        // with the angle of that quadrant's corner picks one. In screen terms,
                        // quadrant 1 is upper right, 2 upper left, 3 lower left and 4 lower right.
                        double angle = GetAnglefromCenterPoint(origRect, cPoint);
                        int quadrant = GetQuadrant(center, cPoint);
                        int controlPoint = 6;
                        switch (quadrant)
                        {
                            // Upper right: an angle below the top-right corner's angle means the
                            // upper half of the right side (1), otherwise the right half of the
                            // top side (2). For a 200 by 100 window at (0,0), the corner's angle
                            // is about 0.46 rad, and cPoint (260,40) measures about 0.06 rad, so
                            // controlPoint is 1.
                            case 1:
                                {
                                    if (angle < GetAnglefromCenterPoint(origRect, pts[2]))
                                        controlPoint = 1;
                                    else controlPoint = 2;

                                    break;
                                }
                            // Upper left: an angle before the top-left corner's angle means the
                            // left half of the top side (3); after it, the upper half of the left
                            // side (4).
                            case 2:
                                {
                                    if (angle < GetAnglefromCenterPoint(origRect, pts[0]))
                                        controlPoint = 3;
                                    else controlPoint = 4;
                                    break;
                                }
                            // Lower left: the lower half of the left side (5) before the
                            // bottom-left corner's angle, the left half of the bottom side (6)
                            // after it.
                            case 3:
                                {
                                    if (angle < GetAnglefromCenterPoint(origRect, pts[6]))
                                        controlPoint = 5;
                                    else controlPoint = 6;
                                    break;
                                }
                            // Lower right: the right half of the bottom side (7) before the
                            // bottom-right corner's angle, the lower half of the right side (8)
                            // after it.
                            case 4:
                                {
                                    if (angle < GetAnglefromCenterPoint(origRect, pts[4]))
                                        controlPoint = 7;
                                    else controlPoint = 8;
                                    break;
                                }
                        }

                        double[] vEnd = new double[3];
                        double[] vStart = new double[3];
                        double[] unitVector = new double[3];
                        // Each controlPoint selects one half-side as a segment from vStart to
                        // vEnd. For example, 1 runs down the right side from its upper end to its
                        // midpoint, and 2 runs along the top from its midpoint to its right end.
                        switch (controlPoint)
                        {
                            case 1:
                                {
                                    vStart = new double[] { right.X, right.Y, 0 };
                                    vEnd = new double[] { right1.X, right1.Y, 0 };
                                    break;
                                }
                            case 2:
                                {
                                    vStart = new double[] { top1.X, top1.Y, 0 };
                                    vEnd = new double[] { top2.X, top2.Y, 0 };
                                    break;
                                }
                            case 3:
                                {
                                    vStart = new double[] { top.X, top.Y, 0 };
                                    vEnd = new double[] { top1.X, top1.Y, 0 };
                                    break;
                                }
                            case 4:
                                {
                                    vStart = new double[] { left1.X, left1.Y, 0 };
                                    vEnd = new double[] { left2.X, left2.Y, 0 };
                                    break;
                                }
                            case 5:
                                {
                                    vStart = new double[] { left.X, left.Y, 0 };
                                    vEnd = new double[] { left1.X, left1.Y, 0 };
                                    break;
                                }
                            case 6:
                                {
                                    vStart = new double[] { bottom1.X, bottom1.Y, 0 };
                                    vEnd = new double[] { bottom2.X, bottom2.Y, 0 };
                                    break;
                                }
                            case 7:
                                {
                                    vStart = new double[] { bottom.X, bottom.Y, 0 };
                                    vEnd = new double[] { bottom1.X, bottom1.Y, 0 };
                                    break;
                                }
                            case 8:
                                {
                                    vStart = new double[] { right1.X, right1.Y, 0 };
                                    vEnd = new double[] { right2.X, right2.Y, 0 };
                                    break;
                                }
                        }

                        // unitVector and dist give the direction and length of the chosen
                        // half-side; the callout points below are placed along it, measured from
                        // vEnd.
                        Vector.FindUnitVector(vEnd, vStart, unitVector);

                        double dist = Vector.Distance(vStart, vEnd);

                        switch (Callout)
                        {
                            case CALLOUT.WITH_LEADER:
                                {
                                    double[] lastCirclePoint = new double[3], segment1 = new double[3];
                                    // segment1 and lastCirclePoint sit 0.35 and 0.7 of the
                                    // half-side's length from vEnd, and the notch spans the
                                    // stretch between them. On a 200-wide plain rectangle the top
                                    // half-side is about 100 long, so the notch is about 35 pixels
                                    // wide.
                                    Vector.FindEndPoint(vEnd, dist / 10 * 3.5, unitVector, segment1);
                                    Vector.FindEndPoint(vEnd, dist / 10 * 7, unitVector, lastCirclePoint);

                                    Point lastLineEndPoint = new Point((int)lastCirclePoint[0], (int)lastCirclePoint[1]);
                                    Point segment2 = new Point((int)segment1[0], (int)segment1[1]);

                                    // gp redraws the whole outline clockwise, replacing part of
                                    // the chosen side with a detour out to cPoint and back, so
                                    // shape and leader form one closed figure. The four branches
                                    // differ only in which side carries the detour, which runs
                                    // lastLineEndPoint, then cPoint, then segment2.
                                    GraphicsPath gp = new GraphicsPath();

                                    switch (controlPoint)
                                    {
                                        // Top side, for controlPoints 2 and 3: the detour sits
                                        // between top and top2, at the start of the clockwise
                                        // walk.
                                        case 2:
                                        case 3:
                                            {
                                                // top to last line end
                                                gp.AddLine(top.X, top.Y, lastLineEndPoint.X, lastLineEndPoint.Y);

                                                // last line end to cPoint
                                                gp.AddLine(lastLineEndPoint, cPoint);

                                                // cPoint to segment 2
                                                gp.AddLine(cPoint, segment2);

                                                // segment 2 to top2
                                                gp.AddLine((float)segment2.X, (float)segment2.Y, top2.X, top2.Y);

                                                // top right corner
                                                gp.AddArc(textSPointX + width - (arc * 2), textSPointY, arc * 2, arc * 2, 270, 90); //TOP RIGHT

                                                // right to right2
                                                gp.AddLine(right, right2);

                                                // bottom right corner
                                                gp.AddArc(textSPointX + width - (arc * 2), textSPointY + height - (arc * 2), arc * 2, arc * 2, 0, 90); //BOTTOM RIGHT

                                                // bottom to bottom2
                                                gp.AddLine(bottom, bottom2);

                                                // bottom left corner
                                                gp.AddArc(textSPointX, textSPointY + height - (arc * 2), arc * 2, arc * 2, 90, 90); //BOTTOM LEFT

                                                // left to left2
                                                gp.AddLine(left.X, left.Y, left2.X, left2.Y);

                                                // top left corner
                                                gp.AddArc(textSPointX, textSPointY, arc * 2, arc * 2, 180, 90); //TOP LEFT

                                                break;
                                            }
                                        // Right side, for controlPoints 1 and 8: the top edge and
                                        // top-right arc come first, then the detour replaces part
                                        // of the straight run from right to right2.
                                        case 1:
                                        case 8:
                                            {
                                                // top to top2
                                                gp.AddLine(top, top2);

                                                // top right corner
                                                gp.AddArc(textSPointX + width - (arc * 2), textSPointY, arc * 2, arc * 2, 270, 90); //TOP RIGHT

                                                // right to last line end
                                                gp.AddLine(right.X, right.Y, lastLineEndPoint.X, lastLineEndPoint.Y);

                                                // last line end to cPoint
                                                gp.AddLine(lastLineEndPoint, cPoint);

                                                // cPoint to segment 2
                                                gp.AddLine(cPoint, segment2);

                                                // segment 2 to right2
                                                gp.AddLine(segment2.X, segment2.Y, right2.X, right2.Y);

                                                // bottom right corner
                                                gp.AddArc(textSPointX + width - (arc * 2), textSPointY + height - (arc * 2), arc * 2, arc * 2, 0, 90); //BOTTOM RIGHT

                                                // bottom to bottom2
                                                gp.AddLine(bottom, bottom2);

                                                // bottom left corner
                                                gp.AddArc(textSPointX, textSPointY + height - (arc * 2), arc * 2, arc * 2, 90, 90); //BOTTOM LEFT

                                                // left to left2
                                                gp.AddLine(left.X, left.Y, left2.X, left2.Y);

                                                // top left corner
                                                gp.AddArc(textSPointX, textSPointY, arc * 2, arc * 2, 180, 90); //TOP LEFT

                                                break;
                                            }
                                        // Bottom side, for controlPoints 6 and 7: the bottom is
                                        // walked from right to left, so the detour leaves from
                                        // bottom and rejoins at bottom2.
                                        case 6:
                                        case 7:
                                            {
                                                // top to top2
                                                gp.AddLine(top, top2);

                                                // top right corner
                                                gp.AddArc(textSPointX + width - (arc * 2), textSPointY, arc * 2, arc * 2, 270, 90); //TOP RIGHT

                                                // right to right2
                                                gp.AddLine(right, right2);

                                                // bottom right corner
                                                gp.AddArc(textSPointX + width - (arc * 2), textSPointY + height - (arc * 2), arc * 2, arc * 2, 0, 90); //BOTTOM RIGHT

                                                // bottom to last line end, cPoint and segment 2
                                                gp.AddLine(bottom.X, bottom.Y, lastLineEndPoint.X, lastLineEndPoint.Y);
                                                gp.AddLine(lastLineEndPoint, cPoint);
                                                gp.AddLine(cPoint, segment2);

                                                // segment 2 to bottom2
                                                gp.AddLine(segment2.X, segment2.Y, bottom2.X, bottom2.Y);

                                                // bottom left corner
                                                gp.AddArc(textSPointX, textSPointY + height - (arc * 2), arc * 2, arc * 2, 90, 90); //BOTTOM LEFT

                                                // left to left2
                                                gp.AddLine(left, left2);

                                                // top left corner
                                                gp.AddArc(textSPointX, textSPointY, arc * 2, arc * 2, 180, 90); //TOP LEFT

                                                break;
                                            }
                                        // Left side, for controlPoints 4 and 5: the left is walked
                                        // upward, from left to left2, with the detour in between
                                        // and the top-left arc closing the loop.
                                        case 4:
                                        case 5:
                                            {
                                                // top to top2
                                                gp.AddLine(top, top2);

                                                // top right corner
                                                gp.AddArc(textSPointX + width - (arc * 2), textSPointY, arc * 2, arc * 2, 270, 90); //TOP RIGHT

                                                // right to right2
                                                gp.AddLine(right, right2);

                                                // bottom right corner
                                                gp.AddArc(textSPointX + width - (arc * 2), textSPointY + height - (arc * 2), arc * 2, arc * 2, 0, 90); //BOTTOM RIGHT

                                                // bottom to bottom2
                                                gp.AddLine(bottom, bottom2);

                                                // bottom left corner
                                                gp.AddArc(textSPointX, textSPointY + height - (arc * 2), arc * 2, arc * 2, 90, 90); //BOTTOM LEFT

                                                gp.AddLine(left.X, left.Y, lastLineEndPoint.X, lastLineEndPoint.Y);
                                                // last line to cPoint and segment 2
                                                gp.AddLine(lastLineEndPoint, cPoint);
                                                gp.AddLine(cPoint, segment2);

                                                // segment 2 to left2
                                                gp.AddLine((float)segment2.X, (float)segment2.Y, left2.X, left2.Y);

                                                // top left corner
                                                gp.AddArc(textSPointX, textSPointY, arc * 2, arc * 2, 180, 90); //TOP LEFT
                                                break;
                                            }
                                    }

                                    // Closing gp joins the top-left arc back to top, and the
                                    // finished outline is appended to graphicsPath as a new
                                    // figure.
                                    gp.CloseFigure();
                                    graphicsPath.StartFigure();
                                    graphicsPath.AddPath(gp, true);
                                    break;
                                }

                            case CALLOUT.WITH_ARROW:
                                {
                                    double[] arrowPoint = new double[3];
                                    // The arrow's tail is halfway along the chosen half-side,
                                    // which is a quarter-point of that side of the shape.
                                    Vector.FindEndPoint(vEnd, dist / 10 * 5, unitVector, arrowPoint);
                                    Point actualArrowPoint = new Point((int)arrowPoint[0], (int)arrowPoint[1]);

                                    graphicsPath.StartFigure();
                                    graphicsPath.AddPath(visiblePath, true);
                                    graphicsPath.CloseFigure();

                                    ArrowPath.StartFigure();
                                    Point basePoint;
                                    // As for the other shapes, the sPoint/ePoint head only decides
                                    // whether the callout arrow gets a head. The head drawn has
                                    // its tip on cPoint, and basePoint is reused for its base.
                                    PointF[]? arrowHeadPoints = GetArrowHeadPoints(sPoint, ePoint, out basePoint, aspectRatio);
                                    if (arrowHeadPoints != null)
                                    {
                                        ArrowPath.AddPolygon(GetArrowHeadPoints(actualArrowPoint, cPoint, out basePoint, aspectRatio));
                                        ArrowPath.CloseFigure();

                                        ArrowPath.StartFigure();
                                        ArrowPath.AddLine(actualArrowPoint, basePoint);
                                    }
                                    else
                                    {
                                        ArrowPath.AddLine(actualArrowPoint, cPoint);
                                    }

                                    ArrowPath.CloseFigure();
                                    break;
                                }
                        }

                        // Four corner handles, followed by the cPoint handle at index 4.
                        Rectangle cRect = GetEditRectangle(cPoint, 4, aspectRatio);
                        EditRectangles = new[]
                        {
                            rectTL,
                            rectBR,
                            rectTR,
                            rectBL,
                            cRect
                        };

                        break;
                    }
            }
            return graphicsPath;
        }

        /// <summary>
        /// Returns the triangle of an arrowhead whose tip is endPoint, pointing away from
        /// startPoint, and puts the centre of its back edge in basePoint. The size depends only on
        /// aspectRatio, not on the line length: with aspectRatio 1 the head is about 12.07 pixels
        /// long and 10 wide, giving an apex angle of 45 degrees.
        /// </summary>
        private static PointF[]? GetArrowHeadPoints(PointF startPoint, PointF endPoint, out Point basePoint, float aspectRatio)
        {
            PointF[] arrowHeadPoints = new PointF[3];

            if (startPoint.Equals(new Point(0, 0)) && endPoint.Equals(new Point(0, 0)))
            {
                basePoint = new Point(0, 0);
                return null;
            }

            // Equal points give no direction to build a head from; null tells callers to draw a
            // plain line instead.
            if (startPoint.Equals(endPoint))
            {
                basePoint = new Point(0, 0);
                return null;
            }

            // theta is the head's full apex angle; only theta/2 is used, to set the head's length
            // relative to its width.
            float theta = 45.0f * (float)Math.PI / 180;

            float dx = endPoint.X - startPoint.X, dy = endPoint.Y - startPoint.Y, dz = 0;
            arrowHeadPoints[0] = endPoint;

            // a is the line direction (dx, dy) and b is the same vector turned a quarter-turn,
            // (-dy, dx), which sets the head's width.
            Vector a = new Vector(dx, dy, dz);
            Vector b = new Vector(-a.y, a.x, a.z);
            // norm is 100 times the line length, so dividing by it gives fixed pixel sizes:
            // scaleA·|b| = 5·aspectRatio and scaleB·|a| = 5·aspectRatio / tan(22.5°), about
            // 12.07·aspectRatio.
            float norm = (float)Math.Sqrt(dx * dx + dy * dy + dz * dz) * 100;

            float scaleA = 1000 * aspectRatio / (2 * norm);
            float scaleB = 1000 * aspectRatio / (2 * (float)Math.Tan(theta / 2) * norm);

            // center is the middle of the head's back edge, stepped back from the tip along the
            // line; the two wing points sit on either side of it along b.
            PointF center = new PointF(arrowHeadPoints[0].X + (-scaleB * a.x), arrowHeadPoints[0].Y + (-scaleB * a.y));

            arrowHeadPoints[1] = new PointF(center.X + scaleA * b.x, center.Y + scaleA * b.y);
            arrowHeadPoints[2] = new PointF(center.X + (-scaleA * b.x), center.Y + (-scaleA * b.y));

            // basePoint is truncated to whole pixels, so it can differ from the exact back-edge
            // centre by up to a pixel on each axis.
            basePoint = new Point((int)center.X, (int)center.Y);

            return arrowHeadPoints;
        }

        /// <summary>
        /// Returns the top-left of the box spanned by the two points, taking the smaller X and the
        /// smaller Y independently; for (50,10) and (20,40) it returns (20,10).
        /// </summary>
        private static Point FindTextStartPoint(Point sPoint, Point ePoint)
        {
            // arrange sPoint & ePoint to Left Top & Right Bottom
            Point textSPoint = new Point();
            if (sPoint.X > ePoint.X)
                textSPoint.X = ePoint.X;
            else
                textSPoint.X = sPoint.X;

            if (sPoint.Y > ePoint.Y)
                textSPoint.Y = ePoint.Y;
            else
                textSPoint.Y = sPoint.Y;
            return textSPoint;
        }

        /// <summary>
        /// Angle in radians of calloutPoint around the rectangle's integer centre, measured from
        /// the +X direction and increasing counterclockwise on screen, where Y grows downward. The
        /// unsigned angle between the two unit vectors becomes 2π minus itself for quadrants 3 and
        /// 4. For a 100 by 100 rectangle at (0,0), point (50,0) gives π/2 and point (50,100) gives
        /// 3π/2.
        /// </summary>
        private static double GetAnglefromCenterPoint(Rectangle rectangle, PointF calloutPoint)
        {
            Point centerPoint = new Point(rectangle.X + rectangle.Width / 2, rectangle.Y + rectangle.Height / 2);
            // arrowPoint1 lies one width to the right of the centre; only its direction matters,
            // as the +X reference axis.
            Point arrowPoint1 = new Point(centerPoint.X + rectangle.Width, centerPoint.Y);

            double[] startPoint = new double[] { centerPoint.X, centerPoint.Y, 0 };
            double[] endPoint = new double[] { arrowPoint1.X, arrowPoint1.Y, 0 };
            double[] unitVector1 = new double[3];
            Vector.FindUnitVector(startPoint, endPoint, unitVector1);

            endPoint = new double[] { calloutPoint.X, calloutPoint.Y, 0 };
            double[] unitVector2 = new double[3];
            Vector.FindUnitVector(startPoint, endPoint, unitVector2);
            double angle = Vector.FindAngleBtwn2Vect(unitVector1, unitVector2); // always in the range of [0, pi]
            int quadrant = GetQuadrant(centerPoint, calloutPoint);
            if (quadrant == 3 || quadrant == 4)
                angle = (Math.PI * 2) - angle;
            return angle;
        }

        /// <summary>
        /// Quadrant of calloutPoint around centerPoint in screen coordinates: 1 upper right, 2
        /// upper left, 3 lower left, 4 lower right. Ties go right and down: a point with the same X
        /// counts as right of the centre, one with the same Y as below it, so the centre itself is
        /// quadrant 4.
        /// </summary>
        private static int GetQuadrant(Point centerPoint, PointF calloutPoint)
        {
            if (centerPoint.X > calloutPoint.X)
            {
                if (centerPoint.Y > calloutPoint.Y) return 2;
                else return 3;
            }
            else
            {
                if (centerPoint.Y > calloutPoint.Y) return 1;
                else return 4;
            }
        }

        /// <summary>
        /// Samples the ellipse inscribed in the normalised drag window, at least 10 by 10, at 360
        /// points, one per degree. Index idx lies idx degrees counterclockwise on screen from the
        /// right-hand end, because the rotation is negated and Y grows downward. For a 100 by 60
        /// window at (0,0), index 0 is (100,30), 90 is (50,0), 180 is (0,30) and 270 is (50,60).
        /// </summary>
        private static PointF[] GetEllipseSurfacePoints(Point startPoint, Point endPoint)
        {
            PointF[] ellipsePoints = new PointF[360];
            // find the window size, and center around sPoint, ePoint
            DragWindowInfo info = DocumentUtilities.GetDragWindowSize(endPoint, startPoint);
            if (info.WindowSize.Width < 10) info.WindowSize.Width = 10;
            if (info.WindowSize.Height < 10) info.WindowSize.Height = 10;
            int xRadius = info.WindowSize.Width / 2;
            int yRadius = info.WindowSize.Height / 2;
            int xCenter = info.TopLeft.X + xRadius;
            int yCenter = info.TopLeft.Y + yRadius;

            // A zero rotation reduces the rotated form to x = xCenter + xRadius·cos(idx°) and y =
            // yCenter - yRadius·sin(idx°).
            double ellipseRotationAngle = 0;
            double sinVal = Math.Sin(ellipseRotationAngle);
            double cosVal = Math.Cos(ellipseRotationAngle);

            for (int idx = 0; idx < 360; idx++)
            {
                double rotation = -idx * (Math.PI / 180);
                double sinValR = Math.Sin(rotation);
                double cosValR = Math.Cos(rotation);

                double x = xCenter + ((xRadius * cosValR) * cosVal - (yRadius * sinValR) * sinVal);
                double y = yCenter + ((xRadius * cosValR) * sinVal + (yRadius * sinValR) * cosVal);

                ellipsePoints[idx] = new PointF((float)x, (float)y);
            }

            return ellipsePoints;
        }

        /// <summary>
        /// Returns eleven cubic Bezier segments for the cloud outline, each a PointF[4] of start
        /// point, two control points and end point. They fit a width by height box with startPoint
        /// as its top-left, and sizes under 5 are raised to 5. Every coordinate is a fixed fraction
        /// of w or h plus the offset, and some fractions fall slightly below 0 or above 1, so the
        /// bulges reach a little outside the box. The bumps run clockwise from the upper left.
        /// </summary>
        private static ArrayList GetBezierCurves(int width, int height, Point startPoint)
        {
            ArrayList arrayList = new ArrayList();
            if (width < 5) width = 5;
            if (height < 5) height = 5;
            float w = width, h = height;
            int ptX = startPoint.X, ptY = startPoint.Y;

            // First bump, along the top-left: with w 300 and h 200 at (0,0) it starts at (39,36)
            // and ends at (113,19).
            PointF p1 = new PointF(0.13f * w + ptX, 0.18f * h + ptY),
                p2 = new PointF(0.2f * w + ptX, 0.05f * h + ptY),
                p3 = new PointF(0.28333333f * w + ptX, 0.045f * h + ptY),
                p4 = new PointF(0.37666667f * w + ptX, 0.095f * h + ptY);
            PointF[] qp1 = new[]
                               {
                                   p1, p2, p3, p4
                               };
            arrayList.Add(qp1);
            // Each following bump starts near, not exactly at, the previous end, so neighbouring
            // bumps overlap slightly; for 300 by 200 this one starts at (108,27) against the
            // previous end at (113,19).
            p1 = new PointF(0.36f * w + ptX, 0.135f * h + ptY);
            p2 = new PointF(0.43333334f * w + ptX, -0.04f * h + ptY);
            p3 = new PointF(0.6f * w + ptX, -0.04f * h + ptY);
            p4 = new PointF(0.6533333f * w + ptX, 0.175f * h + ptY);
            PointF[] qp2 = new[]
                               {
                                   p1, p2, p3, p4
                               };
            arrayList.Add(qp2);
            p1 = new PointF(0.6433333f * w + ptX, 0.15f * h + ptY);
            p2 = new PointF(0.8333333f * w + ptX, 0.03f * h + ptY);
            p3 = new PointF(0.93333334f * w + ptX, 0.275f * h + ptY);
            p4 = new PointF(0.8333333f * w + ptX, 0.435f * h + ptY);
            PointF[] qp3 = new[]
                               {
                                   p1, p2, p3, p4
                               };
            arrayList.Add(qp3);
            p1 = new PointF(0.87f * w + ptX, 0.305f * h + ptY);
            p2 = new PointF(1f * w + ptX, 0.35f * h + ptY);
            p3 = new PointF(1.0333333f * w + ptX, 0.5f * h + ptY);
            p4 = new PointF(0.9633333f * w + ptX, 0.635f * h + ptY);
            PointF[] qp4 = new[]
                               {
                                   p1, p2, p3, p4
                               };
            arrayList.Add(qp4);
            p1 = new PointF(0.93f * w + ptX, 0.58f * h + ptY);
            p2 = new PointF(1f * w + ptX, 0.65f * h + ptY);
            p3 = new PointF(1f * w + ptX, 0.8f * h + ptY);
            p4 = new PointF(0.88f * w + ptX, 0.86f * h + ptY);
            PointF[] qp5 = new[]
                               {
                                   p1, p2, p3, p4
                               };
            arrayList.Add(qp5);
            p1 = new PointF(0.8833333f * w + ptX, 0.835f * h + ptY);
            p2 = new PointF(0.85f * w + ptX, 1.025f * h + ptY);
            p3 = new PointF(0.71666664f * w + ptX, 1.05f * h + ptY);
            p4 = new PointF(0.6666667f * w + ptX, 0.9f * h + ptY);
            PointF[] qp6 = new[]
                               {
                                   p1, p2, p3, p4
                               };
            arrayList.Add(qp6);
            p1 = new PointF(0.68666667f * w + ptX, 0.935f * h + ptY);
            p2 = new PointF(0.65f * w + ptX, 1f * h + ptY);
            p3 = new PointF(0.55f * w + ptX, 1.025f * h + ptY);
            p4 = new PointF(0.50666666f * w + ptX, 0.88f * h + ptY);
            PointF[] qp7 = new[]
                               {
                                   p1, p2, p3, p4
                               };
            arrayList.Add(qp7);
            p1 = new PointF(0.51666665f * w + ptX, 0.91f * h + ptY);
            p2 = new PointF(0.46666667f * w + ptX, 0.95f * h + ptY);
            p3 = new PointF(0.38333333f * w + ptX, 1f * h + ptY);
            p4 = new PointF(0.32f * w + ptX, 0.87f * h + ptY);
            PointF[] qp8 = new[]
                               {
                                   p1, p2, p3, p4
                               };
            arrayList.Add(qp8);
            p1 = new PointF(0.35f * w + ptX, 0.84f * h + ptY);
            p2 = new PointF(0.23333333f * w + ptX, 0.975f * h + ptY);
            p3 = new PointF(0.06666667f * w + ptX, 0.875f * h + ptY);
            p4 = new PointF(0.09f * w + ptX, 0.635f * h + ptY);
            PointF[] qp9 = new[]
                               {
                                   p1, p2, p3, p4
                               };
            arrayList.Add(qp9);
            p1 = new PointF(0.086666666f * w + ptX, 0.66f * h + ptY);
            p2 = new PointF(-0.033333335f * w + ptX, 0.625f * h + ptY);
            p3 = new PointF(-0.033333335f * w + ptX, 0.425f * h + ptY);
            p4 = new PointF(0.10333333f * w + ptX, 0.385f * h + ptY);
            PointF[] qp10 = new[]
                               {
                                   p1, p2, p3, p4
                               };
            arrayList.Add(qp10);
            p1 = new PointF(0.05666667f * w + ptX, 0.405f * h + ptY);
            p2 = new PointF(-0.016666668f * w + ptX, 0.3f * h + ptY);
            p3 = new PointF(0.033333335f * w + ptX, 0.125f * h + ptY);
            p4 = new PointF(0.16f * w + ptX, 0.19f * h + ptY);
            PointF[] qp11 = new[]
                               {
                                   p1, p2, p3, p4
                               };
            arrayList.Add(qp11);
            // The list is untyped, and GetCloudGraphicsPath casts each element back to PointF[]
            // before reading its four points.
            return arrayList;
        }
    }
}
#nullable disable
