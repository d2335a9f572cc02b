// Stand-in for the Parasolid kernel binding: transmitting parts to a file and receiving them from one, through the
// file functions of the registered frustrum. The file holds the frustrum's header and then the records of the parts
// in the stand-in's plain format (PartFile).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using PLMComponents.Parasolid.PK_;

namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public static unsafe class PART
    {
        private const int FR_end_of_file = 4;
        private const int FR_close_keep = 1;

        public struct transmit_o_t
        {
            /// <summary>Software.PK_SESSION_frustrum_format_text_c or _binary_c; the records are text either way.</summary>
            public int transmit_format;

            /// <summary>
            /// The argument is ignored; of the real kernel's many transmit options only
            /// transmit_format is kept, set to text as the real default.
            /// </summary>
            public transmit_o_t(bool regard)
            {
                transmit_format = Software.PK_SESSION_frustrum_format_text_c;
            }
        }

        public struct receive_o_t
        {
            public int transmit_format;

            /// <summary>
            /// As in transmit_o_t, the argument is ignored and only transmit_format exists, set to
            /// text.
            /// </summary>
            public receive_o_t(bool regard)
            {
                transmit_format = Software.PK_SESSION_frustrum_format_text_c;
            }
        }

        /// <summary>Writes the parts (bodies or assemblies) with all they own and the attribute definitions they use
        /// to the file named by the zero-terminated UTF-8 key.</summary>
        public static ERROR.code_t transmit(int n_parts, PART_t* parts, byte* key, transmit_o_t* options)
        {
            if (!Kernel.Started)
                return Kernel.Fail(ERROR.code_t.session_not_started);
            if (!Kernel.Frustrum.HasValue || Kernel.Frustrum.Value.ffopwr == null)
                return Kernel.Fail(ERROR.code_t.fru_error);
            List<Record> records = new List<Record>();
            List<int> tags = new List<int>();
            for (int i = 0; i < n_parts; i++)
            {
                Record p = Kernel.Get(parts[i].Value);
                if (p == null || (p.Class != CLASS_t.body && p.Class != CLASS_t.assembly))
                    return Kernel.Fail(ERROR.code_t.bad_tag);
                tags.Add(p.Tag);
                records.AddRange(Kernel.Subtree(p.Tag));
            }
            records.AddRange(records.Where(e => e.Class == CLASS_t.attrib).Select(e => Kernel.Get(e.Geometry)).Where(d => d != null).ToList());
            records = records.Distinct().OrderBy(e => e.Tag).ToList();
            byte[] text = Encoding.UTF8.GetBytes(PartFile.Write(records, tags));
            byte[] part2 = Encoding.ASCII.GetBytes("SCH=STANDIN_1;\0");

            SESSION.frustrum_t fru = Kernel.Frustrum.Value;
            int guise = Software.PK_SESSION_frustrum_guise_transmit_c, format = options->transmit_format;
            int namlen = Length(key), pd2len = part2.Length - 1, strid = 0, ifail = 0;
            fixed (byte* pd2 = part2)
                fru.ffopwr(&guise, &format, key, &namlen, pd2, &pd2len, &strid, &ifail);
            if (ifail != 0)
                return Kernel.Fail(ERROR.code_t.file_write_failure);
            for (int done = 0; done < text.Length && ifail == 0; done += 4096)
            {
                int n = System.Math.Min(4096, text.Length - done);
                fixed (byte* b = &text[done])
                    fru.ffwrit(&guise, &strid, &n, b, &ifail);
            }
            int action = FR_close_keep, closed = 0;
            fru.ffclos(&guise, &strid, &action, &closed);
            return ifail != 0 || closed != 0 ? Kernel.Fail(ERROR.code_t.file_write_failure) : ERROR.code_t.no_errors;
        }

        /// <summary>Reads the parts of the file named by the zero-terminated UTF-8 key into the current partition,
        /// under new tags.</summary>
        public static ERROR.code_t receive(byte* key, receive_o_t* options, int* n_parts, PART_t** parts)
        {
            *n_parts = 0;
            *parts = null;
            if (!Kernel.Started)
                return Kernel.Fail(ERROR.code_t.session_not_started);
            if (!Kernel.Frustrum.HasValue || Kernel.Frustrum.Value.ffoprd == null)
                return Kernel.Fail(ERROR.code_t.fru_error);
            SESSION.frustrum_t fru = Kernel.Frustrum.Value;
            int guise = Software.PK_SESSION_frustrum_guise_transmit_c, format = options->transmit_format;
            int namlen = Length(key), skiphd = Software.PK_LOGICAL_true, strid = 0, ifail = 0;
            fru.ffoprd(&guise, &format, key, &namlen, &skiphd, &strid, &ifail);
            if (ifail != 0)
                return Kernel.Fail(ERROR.code_t.file_read_failure);
            MemoryStream read = new MemoryStream();
            byte[] buffer = new byte[4096];
            while (true)
            {
                int nmax = buffer.Length, nactual = 0;
                fixed (byte* b = buffer)
                    fru.ffread(&guise, &strid, &nmax, b, &nactual, &ifail);
                if (ifail != 0)
                    break;
                read.Write(buffer, 0, nactual);
            }
            int action = FR_close_keep, closed = 0;
            fru.ffclos(&guise, &strid, &action, &closed);
            if (ifail != FR_end_of_file)
                return Kernel.Fail(ERROR.code_t.file_read_failure);
            List<int> tags = new List<int>();
            List<Record> records = PartFile.Read(Encoding.UTF8.GetString(read.ToArray()), tags);
            if (records == null)
                return Kernel.Fail(ERROR.code_t.bad_file_format);
            List<PART_t> received = PartFile.Receive(records, tags).Select(t => new PART_t(t)).ToList();
            *n_parts = received.Count;
            *parts = Kernel.Array(received);
            return ERROR.code_t.no_errors;
        }

        private static int Length(byte* key)
        {
            int n = 0;
            while (key[n] != 0)
                n++;
            return n;
        }
    }
}
