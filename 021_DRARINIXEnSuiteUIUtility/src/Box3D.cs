using System;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Axis-aligned bounding box. An empty box has its minimum above its maximum.
    /// </summary>
    public class Box3D
    {
        public double xmin;
        public double ymin;
        public double zmin;
        public double xmax;
        public double ymax;
        public double zmax;

        /// <summary>
        /// Creates an empty box.
        /// </summary>
        public Box3D()
        {
            Initialize();
        }

        public Box3D(Box3D box)
        {
            xmin = box.xmin;
            ymin = box.ymin;
            zmin = box.zmin;
            xmax = box.xmax;
            ymax = box.ymax;
            zmax = box.zmax;
        }

        /// <summary>
        /// A new empty box.
        /// </summary>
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
        public void Add(double x, double y, double z)
        {
            xmin = Math.Min(xmin, x);
            ymin = Math.Min(ymin, y);
            zmin = Math.Min(zmin, z);
            xmax = Math.Max(xmax, x);
            ymax = Math.Max(ymax, y);
            zmax = Math.Max(zmax, z);
        }

        /// <summary>
        /// The box that holds both boxes; an empty or missing box adds nothing.
        /// </summary>
        public static Box3D Add(Box3D first, Box3D second)
        {
            Box3D result = new Box3D();
            foreach (Box3D box in new[] { first, second })
            {
                if (box == null || box.IsEmpty)
                    continue;
                result.Add(box.xmin, box.ymin, box.zmin);
                result.Add(box.xmax, box.ymax, box.zmax);
            }
            return result;
        }

        /// <summary>
        /// Radius of the sphere round the box: half its diagonal, 0 for an empty box.
        /// </summary>
        public static double GetSphereRadius(Box3D box)
        {
            if (box == null || box.IsEmpty)
                return 0.0;
            double dx = box.xmax - box.xmin;
            double dy = box.ymax - box.ymin;
            double dz = box.zmax - box.zmin;
            return Math.Sqrt(dx * dx + dy * dy + dz * dz) / 2.0;
        }
    }
}
