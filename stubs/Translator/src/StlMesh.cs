// Stand-in for the native translator engine: the one plain mesh format it reads and writes, ASCII STL. A file holds
// one or more solids; each solid is a list of triangles with a facet normal.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace DraveTia
{
    internal sealed class StlMesh
    {
        public string Name = "";
        /// <summary>Per triangle: the facet normal, then the three corners (12 floats).</summary>
        public List<float[]> Triangles = new List<float[]>();

        /// <summary>The solids of an ASCII STL file; null when the file is not one.</summary>
        public static List<StlMesh> Read(string path)
        {
            if (!File.Exists(path))
                return null;
            string[] words = File.ReadAllText(path).Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || !words[0].Equals("solid", StringComparison.OrdinalIgnoreCase))
                return null;
            List<StlMesh> solids = new List<StlMesh>();
            StlMesh current = null;
            try
            {
                for (int i = 0; i < words.Length; i++)
                {
                    string w = words[i].ToLowerInvariant();
                    if (w == "solid")
                    {
                        current = new StlMesh();
                        StringBuilder name = new StringBuilder();
                        while (i + 1 < words.Length && !words[i + 1].Equals("facet", StringComparison.OrdinalIgnoreCase) && !words[i + 1].Equals("endsolid", StringComparison.OrdinalIgnoreCase))
                            name.Append(name.Length > 0 ? " " : "").Append(words[++i]);
                        current.Name = name.ToString();
                        solids.Add(current);
                    }
                    else if (w == "facet" && current != null)
                    {
                        float[] t = new float[12];
                        Expect(words, ++i, "normal");
                        for (int k = 0; k < 3; k++)
                            t[k] = Number(words[++i]);
                        Expect(words, ++i, "outer");
                        Expect(words, ++i, "loop");
                        for (int v = 0; v < 3; v++)
                        {
                            Expect(words, ++i, "vertex");
                            for (int k = 0; k < 3; k++)
                                t[3 + 3 * v + k] = Number(words[++i]);
                        }
                        Expect(words, ++i, "endloop");
                        Expect(words, ++i, "endfacet");
                        current.Triangles.Add(t);
                    }
                    else if (w == "endsolid")
                    {
                        while (i + 1 < words.Length && !words[i + 1].Equals("solid", StringComparison.OrdinalIgnoreCase))
                            i++;
                        current = null;
                    }
                    else
                        return null;
                }
            }
            catch (FormatException)
            {
                return null;
            }
            catch (IndexOutOfRangeException)
            {
                return null;
            }
            return solids;
        }

        private static void Expect(string[] words, int i, string word)
        {
            if (!words[i].Equals(word, StringComparison.OrdinalIgnoreCase))
                throw new FormatException(word + " expected");
        }

        private static float Number(string word)
        {
            return float.Parse(word, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        public static void Write(string path, List<StlMesh> solids)
        {
            StringBuilder sb = new StringBuilder();
            foreach (StlMesh solid in solids)
            {
                sb.Append("solid ").Append(solid.Name).Append('\n');
                foreach (float[] t in solid.Triangles)
                {
                    sb.Append("  facet normal ").Append(Text(t, 0)).Append('\n').Append("    outer loop\n");
                    for (int v = 0; v < 3; v++)
                        sb.Append("      vertex ").Append(Text(t, 3 + 3 * v)).Append('\n');
                    sb.Append("    endloop\n  endfacet\n");
                }
                sb.Append("endsolid ").Append(solid.Name).Append('\n');
            }
            File.WriteAllText(path, sb.ToString());
        }

        private static string Text(float[] t, int at)
        {
            return t[at].ToString("R", CultureInfo.InvariantCulture) + " " + t[at + 1].ToString("R", CultureInfo.InvariantCulture) + " " + t[at + 2].ToString("R", CultureInfo.InvariantCulture);
        }

        /// <summary>The facet normal of three corners (right-hand order), for triangles that come without one.</summary>
        public static float[] Normal(float[] t, int at)
        {
            double ax = t[at + 3] - t[at], ay = t[at + 4] - t[at + 1], az = t[at + 5] - t[at + 2];
            double bx = t[at + 6] - t[at], by = t[at + 7] - t[at + 1], bz = t[at + 8] - t[at + 2];
            double nx = ay * bz - az * by, ny = az * bx - ax * bz, nz = ax * by - ay * bx;
            double l = Math.Sqrt(nx * nx + ny * ny + nz * nz);
            return l == 0 ? new float[3] : new[] { (float)(nx / l), (float)(ny / l), (float)(nz / l) };
        }
    }
}
