// Stand-in for the Parasolid kernel binding: session marks, to which the whole session can be rolled back.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public static unsafe class MARK
    {
        public static ERROR.code_t create(MARK_t* mark)
        {
            *mark = MARK_t.@null;
            if (!Kernel.Started)
                return Kernel.Fail(ERROR.code_t.session_not_started);
            *mark = Kernel.MakeMark();
            return ERROR.code_t.no_errors;
        }

        public static ERROR.code_t @goto(MARK_t mark)
        {
            return Kernel.GotoMark(mark.Value) ? ERROR.code_t.no_errors : Kernel.Fail(ERROR.code_t.bad_tag);
        }

        public static ERROR.code_t delete(MARK_t mark)
        {
            return Kernel.DeleteMark(mark.Value) ? ERROR.code_t.no_errors : Kernel.Fail(ERROR.code_t.bad_tag);
        }
    }
}
