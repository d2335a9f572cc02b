// Stand-in for the Parasolid kernel binding: the plain part-file format of the stand-in kernel, written after the
// header that the frustrum puts at the top of a transmit file. One record per line:
//   PK-STANDIN-PARTS 1
//   E <tag> <class> <owner> <geometry> <kind> <links> <data> '<text>
//   P <tags of the transmitted parts>
// Lists are comma-separated ("-" when empty), numbers use the invariant culture, and the text is %-escaped.
// Face data holds the facets: per triangle three positions and then the three normals at them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace PLMComponents.Parasolid.PK_.Unsafe
{
    internal static class PartFile
    {
        private const string Magic = "PK-STANDIN-PARTS 1";

        public static string Write(List<Record> records, IEnumerable<int> parts)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(Magic).Append('\n');
            foreach (Record e in records)
            {
                sb.Append("E ").Append(e.Tag).Append(' ').Append(e.Class).Append(' ').Append(e.Owner).Append(' ')
                  .Append(e.Geometry).Append(' ').Append(e.Kind).Append(' ')
                  .Append(e.Links.Count == 0 ? "-" : string.Join(",", e.Links)).Append(' ')
                  .Append(e.Data.Length == 0 ? "-" : string.Join(",", e.Data.Select(d => d.ToString("R", CultureInfo.InvariantCulture))))
                  .Append(" '").Append(Uri.EscapeDataString(e.Text)).Append('\n');
            }
            sb.Append("P ").Append(parts.Any() ? string.Join(",", parts) : "-").Append('\n');
            return sb.ToString();
        }

        /// <summary>Reads the records and the part tags of a part file; null when the text is not one.</summary>
        public static List<Record> Read(string text, List<int> parts)
        {
            string[] lines = text.Replace("\r", "").Split('\n');
            int first = Array.FindIndex(lines, l => l.Trim() == Magic);
            if (first < 0)
                return null;
            List<Record> records = new List<Record>();
            for (int i = first + 1; i < lines.Length; i++)
            {
                string[] f = lines[i].Split(' ');
                if (f[0] == "E" && f.Length == 9)
                {
                    Record e = new Record();
                    e.Tag = int.Parse(f[1], CultureInfo.InvariantCulture);
                    e.Class = (CLASS_t)Enum.Parse(typeof(CLASS_t), f[2]);
                    e.Owner = int.Parse(f[3], CultureInfo.InvariantCulture);
                    e.Geometry = int.Parse(f[4], CultureInfo.InvariantCulture);
                    e.Kind = int.Parse(f[5], CultureInfo.InvariantCulture);
                    e.Links = f[6] == "-" ? new List<int>() : f[6].Split(',').Select(s => int.Parse(s, CultureInfo.InvariantCulture)).ToList();
                    e.Data = f[7] == "-" ? new double[0] : f[7].Split(',').Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
                    e.Text = Uri.UnescapeDataString(f[8].Substring(1));
                    records.Add(e);
                }
                else if (f[0] == "P" && f.Length == 2 && f[1] != "-")
                    parts.AddRange(f[1].Split(',').Select(s => int.Parse(s, CultureInfo.InvariantCulture)));
                else if (lines[i].Trim().Length > 0)
                    return null;
            }
            return records;
        }

        /// <summary>Puts received records into the session under new tags; an attribute definition is matched by
        /// name with one the session has. Returns the new tags of the parts.</summary>
        public static List<int> Receive(List<Record> records, List<int> parts)
        {
            Dictionary<int, int> map = new Dictionary<int, int>();
            List<Record> fresh = new List<Record>();
            foreach (Record e in records)
            {
                if (e.Class == CLASS_t.attdef)
                {
                    Record known = Kernel.All().FirstOrDefault(a => a.Class == CLASS_t.attdef && a.Text == e.Text);
                    if (known == null)
                    {
                        known = Kernel.Add(CLASS_t.attdef, 0);
                        known.Text = e.Text;
                    }
                    map[e.Tag] = known.Tag;
                }
                else
                {
                    Record n = Kernel.Add(e.Class, 0);
                    map[e.Tag] = n.Tag;
                    fresh.Add(e);
                }
            }
            foreach (Record e in fresh)
            {
                Record n = Kernel.Get(map[e.Tag]);
                n.Kind = e.Kind;
                n.Data = e.Data;
                n.Text = e.Text;
                n.Geometry = map.ContainsKey(e.Geometry) ? map[e.Geometry] : 0;
                n.Links = e.Links.Where(l => map.ContainsKey(l)).Select(l => map[l]).ToList();
                if (e.Owner != 0 && map.ContainsKey(e.Owner))
                    Kernel.SetOwner(n, map[e.Owner]);
            }
            return parts.Where(p => map.ContainsKey(p)).Select(p => map[p]).ToList();
        }
    }
}
