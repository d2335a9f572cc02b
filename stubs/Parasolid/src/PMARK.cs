// Stand-in for the Parasolid kernel binding: going back to and deleting partition marks, whose records the delta
// frustrum keeps.
using System.Collections.Generic;
using System.Text;

namespace PLMComponents.Parasolid.PK_.Unsafe
{
    /// <summary>
    /// Restores a partition from the bytes that the delta frustrum keeps under a mark's key, and
    /// deletes marks together with those deltas.
    /// </summary>
    public static unsafe class PMARK
    {
        /// <summary>Puts the partition of the mark back as it was; counts the faces, edges and vertices that
        /// came back.</summary>
        public static ERROR.code_t @goto(PMARK_t pmark, int* n_new_faces, FACE_t** new_faces, int* n_new_edges, EDGE_t** new_edges, int* n_new_vertices, VERTEX_t** new_vertices)
        {
            Record mark = Kernel.Get(pmark.Value, CLASS_t.pmark);
            if (mark == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            DELTA.frustrum_t delta = Kernel.Delta.Value;
            DELTA_t key = mark.Kind;
            byte[] bytes = new byte[(int)mark.Data[0]];
            ERROR.code_t err = delta.open_for_read_fn(key);
            if (err == ERROR.code_t.no_errors && bytes.Length > 0)
                fixed (byte* b = bytes)
                    err = delta.read_fn(key, (uint)bytes.Length, b);
            delta.close_fn(key);
            if (err != ERROR.code_t.no_errors)
                return Kernel.Fail(err);
            List<Record> records = PartFile.Read(Encoding.UTF8.GetString(bytes), new List<int>());
            if (records == null)
                return Kernel.Fail(ERROR.code_t.bad_file_format);
            int[] counts = new int[3];
            Kernel.ReplacePartition(mark.Partition, records, counts);
            if (n_new_faces != null) *n_new_faces = counts[0];
            if (n_new_edges != null) *n_new_edges = counts[1];
            if (n_new_vertices != null) *n_new_vertices = counts[2];
            // In this stub the three arrays stay null even when the counts are not zero, unlike
            // Parasolid, which hands back the new entities in them.
            if (new_faces != null) *new_faces = null;
            if (new_edges != null) *new_edges = null;
            if (new_vertices != null) *new_vertices = null;
            return ERROR.code_t.no_errors;
        }

        /// <summary>Deletes the marks and their deltas; no other mark is affected by it.</summary>
        public static ERROR.code_t delete(int n_pmarks, PMARK_t* pmarks, int* n_affected, PMARK_t** affected)
        {
            *n_affected = 0;
            *affected = null;
            for (int i = 0; i < n_pmarks; i++)
                if (Kernel.Get(pmarks[i].Value, CLASS_t.pmark) == null)
                    return Kernel.Fail(ERROR.code_t.bad_tag);
            for (int i = 0; i < n_pmarks; i++)
            {
                Record mark = Kernel.Get(pmarks[i].Value);
                Forget(mark);
                Kernel.Delete(mark.Tag);
            }
            return ERROR.code_t.no_errors;
        }

        internal static void Forget(Record mark)
        {
            if (Kernel.Delta.HasValue)
                Kernel.Delta.Value.delete_fn(mark.Kind);
        }
    }
}
