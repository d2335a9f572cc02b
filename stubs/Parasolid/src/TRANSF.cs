// Stand-in for the Parasolid kernel binding: transformations, kept as their sixteen matrix values.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public static unsafe class TRANSF
    {
        public static ERROR.code_t create(TRANSF_sf_t* data, TRANSF_t* transf)
        {
            *transf = TRANSF_t.@null;
            if (!Kernel.Started)
                return Kernel.Fail(ERROR.code_t.session_not_started);
            double* m = (double*)data;
            double[] values = new double[16];
            for (int i = 0; i < 16; i++)
                values[i] = m[i];
            Record t = Kernel.Add(CLASS_t.transf, 0);
            t.Data = values;
            *transf = t.Tag;
            return ERROR.code_t.no_errors;
        }
    }
}
