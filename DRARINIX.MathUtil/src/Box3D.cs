using System;
using System.Collections.Generic;
using DRARINIX.MathUtil;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// An axis-aligned box. It is built here, beside the MathUtil types that take and return it,
    /// because DRARINIX.EnSuiteUIUtility itself references DRARINIX.MathUtil. A new box is empty
    /// (min above max) until a point is added.
    /// </summary>
    public class Box3D
    {
        public double xmin, ymin, zmin;
        public double xmax, ymax, zmax;

        public Box3D()
        {
            Initialize();
        }

        public Box3D(Box3D box)
        {
            xmin = box.xmin; ymin = box.ymin; zmin = box.zmin;
            xmax = box.xmax; ymax = box.ymax; zmax = box.zmax;
        }

        public Box3D(List<EsPoint> points)
            : this()
        {
            foreach (EsPoint point in points)
                Add(point);
        }

        public static Box3D Empty
        {
            get { return new Box3D(); }
        }

        public bool IsEmpty
        {
            get { return xmin > xmax || ymin > ymax || zmin > zmax; }
        }

        /// <summary>
        /// Makes the box empty.
        /// </summary>
        public void Initialize()
        {
            xmin = ymin = zmin = double.MaxValue;
            xmax = ymax = zmax = -double.MaxValue;
        }

        /// <summary>
        /// Grows the box to hold the point.
        /// </summary>
        internal void Add(EsPoint point)
        {
            xmin = Math.Min(xmin, point.X); xmax = Math.Max(xmax, point.X);
            ymin = Math.Min(ymin, point.Y); ymax = Math.Max(ymax, point.Y);
            zmin = Math.Min(zmin, point.Z); zmax = Math.Max(zmax, point.Z);
        }

        /// <summary>
        /// The smallest box holding both; an empty or null box adds nothing.
        /// </summary>
        public static Box3D Add(Box3D a, Box3D b)
        {
            if (a == null || a.IsEmpty)
                return b == null ? new Box3D() : new Box3D(b);
            Box3D result = new Box3D(a);
            if (b != null && !b.IsEmpty)
            {
                result.Add(new EsPoint(b.xmin, b.ymin, b.zmin));
                result.Add(new EsPoint(b.xmax, b.ymax, b.zmax));
            }
            return result;
        }

        /// <summary>
        /// Half the diagonal: the radius of the sphere round the box centre that holds the box;
        /// 0 for an empty box.
        /// </summary>
        public static double GetSphereRadius(Box3D box)
        {
            if (box == null || box.IsEmpty)
                return 0;
            return Vector.Distance(new double[] { box.xmin, box.ymin, box.zmin }, new double[] { box.xmax, box.ymax, box.zmax }) / 2;
        }
    }
}
