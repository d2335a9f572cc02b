// Stand-in for the Parasolid kernel binding: partitions of the session, and marks in them.
using System.Linq;
using System.Text;

namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public static unsafe class PARTITION
    {
        public struct delete_o_t
        {
            public LOGICAL_t delete_non_empty;

            public delete_o_t(bool regard)
            {
                delete_non_empty = LOGICAL_t.@false;
            }
        }

        public static ERROR.code_t @is(ENTITY_t entity, LOGICAL_t* is_partition)
        {
            *is_partition = (LOGICAL_t)(Kernel.Get(entity.Value, CLASS_t.partition) != null);
            return ERROR.code_t.no_errors;
        }

        public static ERROR.code_t create_empty(PARTITION_t* partition)
        {
            *partition = PARTITION_t.@null;
            if (!Kernel.Started)
                return Kernel.Fail(ERROR.code_t.session_not_started);
            *partition = Kernel.Add(CLASS_t.partition, 0).Tag;
            return ERROR.code_t.no_errors;
        }

        public static ERROR.code_t set_current(PARTITION_t partition)
        {
            if (Kernel.Get(partition.Value, CLASS_t.partition) == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            Kernel.CurrentPartition = partition.Value;
            return ERROR.code_t.no_errors;
        }

        /// <summary>Deletes the partition with what is in it (when asked to); never the current one.</summary>
        public static ERROR.code_t delete(PARTITION_t partition, delete_o_t* options)
        {
            if (Kernel.Get(partition.Value, CLASS_t.partition) == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            if (partition.Value == Kernel.CurrentPartition)
                return Kernel.Fail(ERROR.code_t.bad_value);
            var held = Kernel.All().Where(e => e.Partition == partition.Value && e.Owner == 0).Select(e => e.Tag).ToList();
            if (held.Count > 0 && !(bool)options->delete_non_empty)
                return Kernel.Fail(ERROR.code_t.partition_not_empty);
            foreach (int tag in held)
            {
                Record e = Kernel.Get(tag);
                if (e != null && e.Class == CLASS_t.pmark)
                    PMARK.Forget(e);
                Kernel.Delete(tag);
            }
            Kernel.Delete(partition.Value);
            return ERROR.code_t.no_errors;
        }

        /// <summary>A mark of the partition as it is now; its records go into the delta frustrum.</summary>
        public static ERROR.code_t make_pmark(PARTITION_t partition, PMARK_t* pmark)
        {
            *pmark = PMARK_t.@null;
            if (Kernel.Get(partition.Value, CLASS_t.partition) == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            if (!Kernel.Delta.HasValue)
                return Kernel.Fail(ERROR.code_t.fru_error);
            // Parasolid hands the delta frustrum only the changes made since the previous mark,
            // but this stub writes the whole partition as one part file under each new mark, so
            // each delta stands alone. That part file holds every record of the partition except
            // the marks.
            var records = Kernel.All().Where(e => e.Partition == partition.Value && e.Class != CLASS_t.pmark).OrderBy(e => e.Tag).ToList();
            byte[] bytes = Encoding.UTF8.GetBytes(PartFile.Write(records, new int[0]));
            Record mark = Kernel.Add(CLASS_t.pmark, 0);
            mark.Partition = partition.Value;
            DELTA.frustrum_t delta = Kernel.Delta.Value;
            DELTA_t key;
            ERROR.code_t err = delta.open_for_write_fn(mark.Tag, &key);
            if (err == ERROR.code_t.no_errors)
                fixed (byte* b = bytes)
                    err = delta.write_fn(key, (uint)bytes.Length, b);
            if (err == ERROR.code_t.no_errors)
                err = delta.close_fn(key);
            if (err != ERROR.code_t.no_errors)
            {
                Kernel.Delete(mark.Tag);
                return Kernel.Fail(err);
            }
            mark.Kind = key.Value;
            mark.Data = new double[] { bytes.Length };
            *pmark = mark.Tag;
            return ERROR.code_t.no_errors;
        }
    }
}
