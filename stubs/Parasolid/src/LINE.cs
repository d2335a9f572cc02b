// Stand-in for the Parasolid kernel binding: straight lines, and how a line of graphical output is seen (lntp[3] of a
// segment).
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public static unsafe class LINE
    {
        /// <summary>A line through the location along the direction.</summary>
        public static ERROR.code_t create(VECTOR_t location, VECTOR_t direction, CURVE_t* line)
        {
            *line = CURVE_t.@null;
            if (!Kernel.Started)
                return Kernel.Fail(ERROR.code_t.session_not_started);
            double[] d = Shapes.Unit(new[] { direction.x, direction.y, direction.z });
            if (Shapes.Length(d) == 0)
                return Kernel.Fail(ERROR.code_t.bad_value);
            Record l = Kernel.Add(CLASS_t.line, 0);
            l.Data = new[] { location.x, location.y, location.z, d[0], d[1], d[2] };
            *line = l.Tag;
            return ERROR.code_t.no_errors;
        }

        public enum topology_t
        {
            visible_line = 1,
            hidden_line = 2,
            silhouette_line = 3
        }
    }
}
