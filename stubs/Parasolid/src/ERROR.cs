// Stand-in for the Parasolid kernel binding: error codes, and the error handler the kernel calls on a failure.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public static unsafe class ERROR
    {
        public enum code_t
        {
            no_errors = 0,
            bad_tag,
            wrong_class,
            bad_value,
            session_not_started,
            session_already_started,
            fru_error,
            file_read_failure,
            file_write_failure,
            bad_file_format,
            partition_not_empty,
            unsupported_operation,
            no_such_chain,
            dlt_end,
            can_not_open_for_write
        }

        /// <summary>What the kernel tells the error handler about a failure.</summary>
        public struct sf_t
        {
            public code_t code;
        }

        public delegate code_t handler_f_t(sf_t* error);

        public struct frustrum_t
        {
            public handler_f_t handler_fn;
        }

        public static code_t register_callbacks(frustrum_t frustrum)
        {
            Kernel.ErrorHandler = frustrum.handler_fn;
            return code_t.no_errors;
        }
    }
}
