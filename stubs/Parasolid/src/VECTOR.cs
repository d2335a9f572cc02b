// Stand-in for the Parasolid kernel binding: tests on vectors, to the session precision.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public static unsafe class VECTOR
    {
        public static ERROR.code_t is_zero(VECTOR_t vector, LOGICAL_t* is_zero)
        {
            *is_zero = (LOGICAL_t)(Shapes.Length(new[] { vector.x, vector.y, vector.z }) <= Kernel.Precision);
            return ERROR.code_t.no_errors;
        }

        /// <summary>A unit vector perpendicular to the first, and to the second too when they are not parallel.</summary>
        public static ERROR.code_t perpendicular(VECTOR_t vector_1, VECTOR_t vector_2, VECTOR_t* perpendicular)
        {
            double[] a = Shapes.Unit(new[] { vector_1.x, vector_1.y, vector_1.z });
            if (Shapes.Length(a) == 0)
                return Kernel.Fail(ERROR.code_t.bad_value);
            double[] p = Shapes.Cross(a, new[] { vector_2.x, vector_2.y, vector_2.z });
            if (Shapes.Length(p) <= Kernel.Precision)
                p = Shapes.Cross(a, System.Math.Abs(a[0]) < 0.9 ? new double[] { 1, 0, 0 } : new double[] { 0, 1, 0 });
            *perpendicular = new VECTOR_t(Shapes.Unit(p));
            return ERROR.code_t.no_errors;
        }

        public static ERROR.code_t is_parallel(VECTOR_t vector_1, VECTOR_t vector_2, LOGICAL_t* is_parallel)
        {
            double[] a = Shapes.Unit(new[] { vector_1.x, vector_1.y, vector_1.z });
            double[] b = Shapes.Unit(new[] { vector_2.x, vector_2.y, vector_2.z });
            *is_parallel = (LOGICAL_t)(Shapes.Length(a) > 0 && Shapes.Length(b) > 0 && Shapes.Length(Shapes.Cross(a, b)) <= 1e-6);
            return ERROR.code_t.no_errors;
        }
    }
}
