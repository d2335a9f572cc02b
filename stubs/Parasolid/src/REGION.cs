// Stand-in for the Parasolid kernel binding: regions of bodies (the void outside, and inside a solid the solid).
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public static unsafe class REGION
    {
        public static ERROR.code_t is_solid(REGION_t region, LOGICAL_t* is_solid)
        {
            Record r = Kernel.Get(region.Value, CLASS_t.region);
            if (r == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            *is_solid = (LOGICAL_t)(r.Kind != 0);
            return ERROR.code_t.no_errors;
        }

        /// <summary>Moves the faces, edges and vertices of the body into the void region's body; the body is gone.</summary>
        public static ERROR.code_t combine_bodies(REGION_t region, BODY_t body)
        {
            Record r = Kernel.Get(region.Value, CLASS_t.region);
            Record b = BODY.Get(body);
            if (r == null || b == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            Record target = Kernel.BodyOf(r);
            if (r.Kind != 0 || target == null || target.Tag == b.Tag)
                return Kernel.Fail(ERROR.code_t.bad_value);
            BODY.Merge(target, b);
            return ERROR.code_t.no_errors;
        }
    }
}
