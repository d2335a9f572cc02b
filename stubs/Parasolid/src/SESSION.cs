// Stand-in for the Parasolid kernel binding: starting and stopping the session, its frustrum and its partitions.
using System.Collections.Generic;
using System.Linq;

namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public static unsafe class SESSION
    {
        public struct frustrum_t
        {
            public FSTART.f_t fstart;
            public FSTOP.f_t fstop;
            public FABORT.f_t fabort;
            public FMALLO.f_t fmallo;
            public FMFREE.f_t fmfree;
            public FFOPRD.f_t ffoprd;
            public FFOPWR.f_t ffopwr;
            public FFCLOS.f_t ffclos;
            public FFREAD.f_t ffread;
            public FFWRIT.f_t ffwrit;
            public GOOPSG.f_t goopsg;
            public GOSGMT.f_t gosgmt;
            public GOCLSG.f_t goclsg;
            public UCOPRD.f_t ucoprd;
            public UCOPWR.f_t ucopwr;
        }

        public struct start_o_t
        {
            /// <summary>Linear precision of the session.</summary>
            public double precision;

            public start_o_t(bool regard)
            {
                precision = 1.0e-8;
            }
        }

        public static ERROR.code_t register_frustrum(frustrum_t frustrum)
        {
            if (Kernel.Started)
                return Kernel.Fail(ERROR.code_t.session_already_started);
            Kernel.Frustrum = frustrum;
            return ERROR.code_t.no_errors;
        }

        public static ERROR.code_t start(start_o_t* options)
        {
            ERROR.code_t err = Kernel.Start();
            if (err == ERROR.code_t.no_errors && options != null)
                Kernel.Precision = options->precision;
            return err;
        }

        public static ERROR.code_t stop()
        {
            return Kernel.Stop();
        }

        /// <summary>Called after a failure: the stand-in keeps no half-done work, so there is nothing to undo.</summary>
        public static ERROR.code_t tidy()
        {
            return Kernel.Started ? ERROR.code_t.no_errors : Kernel.Fail(ERROR.code_t.session_not_started);
        }

        public static ERROR.code_t set_precision(double precision)
        {
            if (!Kernel.Started)
                return Kernel.Fail(ERROR.code_t.session_not_started);
            if (precision <= 0)
                return Kernel.Fail(ERROR.code_t.bad_value);
            Kernel.Precision = precision;
            return ERROR.code_t.no_errors;
        }

        public static ERROR.code_t ask_curr_partition(PARTITION_t* partition)
        {
            if (!Kernel.Started)
                return Kernel.Fail(ERROR.code_t.session_not_started);
            *partition = Kernel.CurrentPartition;
            return ERROR.code_t.no_errors;
        }

        /// <summary>The bodies and assemblies of the session that no assembly holds.</summary>
        public static ERROR.code_t ask_parts(int* n_parts, PART_t** parts)
        {
            *n_parts = 0;
            *parts = null;
            if (!Kernel.Started)
                return Kernel.Fail(ERROR.code_t.session_not_started);
            HashSet<int> held = new HashSet<int>(Kernel.All().Where(e => e.Class == CLASS_t.assembly).SelectMany(e => e.Links));
            List<PART_t> list = Kernel.All().Where(e => (e.Class == CLASS_t.body || e.Class == CLASS_t.assembly) && e.Owner == 0 && !held.Contains(e.Tag))
                .OrderBy(e => e.Tag).Select(e => new PART_t(e.Tag)).ToList();
            *n_parts = list.Count;
            *parts = Kernel.Array(list);
            return ERROR.code_t.no_errors;
        }
    }
}
