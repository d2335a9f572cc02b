// Stand-in for the Parasolid kernel binding: cylindrical surfaces.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public static unsafe class CYL
    {
        public static ERROR.code_t ask(CYL_t cyl, CYL_sf_t* data)
        {
            Record c = Kernel.Get(cyl.Value, CLASS_t.cylinder);
            if (c == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            data->location = new VECTOR_t(Shapes.At(c.Data, 0));
            data->axis = new VECTOR_t(Shapes.At(c.Data, 3));
            data->ref_direction = new VECTOR_t(Shapes.At(c.Data, 6));
            data->radius = c.Data[9];
            return ERROR.code_t.no_errors;
        }
    }
}
