// Stand-in for the Parasolid kernel binding: planes.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public static unsafe class PLANE
    {
        public static ERROR.code_t create(PLANE_sf_t* data, PLANE_t* plane)
        {
            *plane = PLANE_t.@null;
            if (!Kernel.Started)
                return Kernel.Fail(ERROR.code_t.session_not_started);
            double[] axis = { data->axis.x, data->axis.y, data->axis.z };
            double[] refdir = { data->ref_direction.x, data->ref_direction.y, data->ref_direction.z };
            // Unlike Parasolid, which wants unit vectors, this stub takes any non-zero axis and
            // reference direction and stores them unnormalised.
            if (Shapes.Length(axis) == 0 || Shapes.Length(refdir) == 0 || System.Math.Abs(Shapes.Dot(Shapes.Unit(axis), Shapes.Unit(refdir))) > 1e-6)
                return Kernel.Fail(ERROR.code_t.bad_value);
            Record p = Kernel.Add(CLASS_t.plane, 0);
            p.Data = new[] { data->location.x, data->location.y, data->location.z, axis[0], axis[1], axis[2], refdir[0], refdir[1], refdir[2] };
            *plane = p.Tag;
            return ERROR.code_t.no_errors;
        }

        public static ERROR.code_t ask(PLANE_t plane, PLANE_sf_t* data)
        {
            Record p = Kernel.Get(plane.Value, CLASS_t.plane);
            if (p == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            data->location = new VECTOR_t(Shapes.At(p.Data, 0));
            data->axis = new VECTOR_t(Shapes.At(p.Data, 3));
            data->ref_direction = new VECTOR_t(Shapes.At(p.Data, 6));
            return ERROR.code_t.no_errors;
        }
    }
}
