// Stand-in for the Parasolid kernel binding: conical surfaces.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public static unsafe class CONE
    {
        public static ERROR.code_t ask(CONE_t cone, CONE_sf_t* data)
        {
            Record c = Kernel.Get(cone.Value, CLASS_t.cone);
            if (c == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            data->location = new VECTOR_t(Shapes.At(c.Data, 0));
            data->axis = new VECTOR_t(Shapes.At(c.Data, 3));
            data->ref_direction = new VECTOR_t(Shapes.At(c.Data, 6));
            data->radius = c.Data[9];
            data->semi_angle = c.Data[10];
            return ERROR.code_t.no_errors;
        }
    }
}
