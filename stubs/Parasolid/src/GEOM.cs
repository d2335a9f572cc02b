// Stand-in for the Parasolid kernel binding: ranges between and transformations of geometry.
using System.Linq;

namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public static unsafe class GEOM
    {
        public struct range_o_t
        {
            public int o_t_version;

            public range_o_t(bool regard)
            {
                o_t_version = 1;
            }
        }

        /// <summary>The least distance between two points, lines or planes (lines and planes that are not
        /// parallel meet, at distance 0).</summary>
        public static ERROR.code_t range(GEOM_t geom_1, GEOM_t geom_2, range_o_t* options, range_result_t* result, range_2_r_t* range)
        {
            *result = range_result_t.none;
            *range = new range_2_r_t();
            Record a = Kernel.Get(geom_1.Value), b = Kernel.Get(geom_2.Value);
            if (a == null || b == null || !Kernel.IsGeometry(a.Class) || !Kernel.IsGeometry(b.Class))
                return Kernel.Fail(ERROR.code_t.bad_tag);
            if (a.Class != CLASS_t.point && b.Class == CLASS_t.point)
            {
                Record t = a; a = b; b = t;
            }
            double[] p = Shapes.At(a.Data, 0);
            double d;
            // Pairs that this code cannot measure end in unsupported_operation, whereas
            // Parasolid's range also measures between general curves and surfaces.
            if (a.Class == CLASS_t.point || Parallel(a, b))
            {
                if (!Shapes.Distance(b, p, out d, out _))
                    return Kernel.Fail(ERROR.code_t.unsupported_operation);
            }
            else if ((a.Class == CLASS_t.line || a.Class == CLASS_t.plane) && (b.Class == CLASS_t.line || b.Class == CLASS_t.plane))
            {
                if (a.Class == CLASS_t.line && b.Class == CLASS_t.line)
                {
                    double[] n = Shapes.Unit(Shapes.Cross(Shapes.At(a.Data, 3), Shapes.At(b.Data, 3)));
                    d = System.Math.Abs(Shapes.Dot(Shapes.Sub(Shapes.At(b.Data, 0), p), n));
                }
                else
                    d = 0;
            }
            else
                return Kernel.Fail(ERROR.code_t.unsupported_operation);
            *result = range_result_t.found;
            // Only the distance is set here; the end points that Parasolid's range also reports
            // stay at their defaults.
            range->distance = d;
            return ERROR.code_t.no_errors;
        }

        private static bool Parallel(Record a, Record b)
        {
            if (a.Data.Length < 6 || b.Data.Length < 6)
                return false;
            double[] da = Shapes.Unit(Shapes.At(a.Data, 3)), db = Shapes.Unit(Shapes.At(b.Data, 3));
            if (a.Class == CLASS_t.line && b.Class == CLASS_t.plane || a.Class == CLASS_t.plane && b.Class == CLASS_t.line)
                return System.Math.Abs(Shapes.Dot(da, db)) <= 1e-9;
            return Shapes.Length(Shapes.Cross(da, db)) <= 1e-9;
        }

        /// <summary>A transformed copy of the geometry.</summary>
        public static ERROR.code_t transform(GEOM_t geom, TRANSF_t transf, double tolerance, GEOM_t* transformed, LOGICAL_t* exact)
        {
            *transformed = GEOM_t.@null;
            *exact = LOGICAL_t.@false;
            Record g = Kernel.Get(geom.Value);
            Record t = Kernel.Get(transf.Value, CLASS_t.transf);
            if (g == null || t == null || !Kernel.IsGeometry(g.Class))
                return Kernel.Fail(ERROR.code_t.bad_tag);
            Record copy = Kernel.Copy(g.Tag);
            foreach (Record e in Kernel.Subtree(copy.Tag).Where(e => e.Class != CLASS_t.attrib))
                Shapes.Transform(e, t.Data);
            *transformed = copy.Tag;
            *exact = LOGICAL_t.@true;
            return ERROR.code_t.no_errors;
        }
    }
}
