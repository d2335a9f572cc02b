/*
 * Maps each installed TrueType font's full name to its file path. On first use, GetInstance builds
 * the map by scanning the listed font folders, including their sub folders, for .ttf files. For
 * each file, ReadFullName reads the name straight from the binary tables. When two files give the
 * same name, the one found first is kept. The sorted result is copied into FontMap, which is then
 * never changed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DRARINIX.Documents
{
    /// <summary>
    /// The TrueType fonts installed on the machine: full font name (for example "Arial Bold Italic") to font file,
    /// read once from the fonts folders, in name order. Publications embed the font files of their text from it.
    /// </summary>
    public class FontUtility
    {
        /// <summary>
        /// Built by the first GetInstance call and reused by every later call.
        /// </summary>
        private static FontUtility s_Instance;

        private FontUtility()
        {
            SortedDictionary<string, string> fonts = new SortedDictionary<string, string>(StringComparer.Ordinal);
            string home = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            // Folders are searched in this order, so a name found in the system fonts folder keeps
            // that file over a copy found later under the user's home folder.
            string[] folders = { Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "/usr/share/fonts", "/usr/local/share/fonts",
                Path.Combine(home, ".fonts"), Path.Combine(home, ".local/share/fonts") };
            foreach (string folder in folders)
            {
                // GetFolderPath gives an empty string for a folder the platform lacks, and missing
                // folders are skipped.
                if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                    continue;
                foreach (string file in Directory.GetFiles(folder, "*.ttf", SearchOption.AllDirectories))
                {
                    string name = ReadFullName(file);
                    // A null name means the file could not be read, so the file is left out.
                    if (name != null && !fonts.ContainsKey(name))
                        fonts.Add(name, file);
                }
            }
            FontMap = new Dictionary<string, string>();
            foreach (KeyValuePair<string, string> font in fonts)
                FontMap.Add(font.Key, font.Value);
        }

        public static FontUtility GetInstance()
        {
            if (s_Instance == null)
                s_Instance = new FontUtility();
            return s_Instance;
        }

        public Dictionary<string, string> FontMap { get; private set; }

        /// <summary>The full font name (name record 4 of the 'name' table) of a TrueType file; null when unreadable.</summary>
        private static string ReadFullName(string file)
        {
            try
            {
                using (BinaryReader reader = new BinaryReader(File.OpenRead(file)))
                {
                    // Byte offset 4 follows the 4-byte version number and holds the table count.
                    reader.BaseStream.Position = 4;
                    int tableCount = ReadUInt16(reader);
                    for (int i = 0; i < tableCount; i++)
                    {
                        reader.BaseStream.Position = 12 + 16 * i;
                        string tag = Encoding.ASCII.GetString(reader.ReadBytes(4));
                        if (tag != "name")
                            continue;
                        reader.BaseStream.Position += 4;
                        long table = ReadUInt32(reader);
                        // The 'name' table header holds format, record count and string storage
                        // offset. String offsets are relative to that storage.
                        reader.BaseStream.Position = table + 2;
                        int count = ReadUInt16(reader);
                        long strings = table + ReadUInt16(reader);
                        string macName = null;
                        for (int j = 0; j < count; j++)
                        {
                            reader.BaseStream.Position = table + 6 + 12 * j;
                            int platform = ReadUInt16(reader);
                            reader.BaseStream.Position += 4;
                            int nameId = ReadUInt16(reader);
                            int length = ReadUInt16(reader);
                            int offset = ReadUInt16(reader);
                            if (nameId != 4)
                                continue;
                            reader.BaseStream.Position = strings + offset;
                            byte[] text = reader.ReadBytes(length);
                            // Windows names are UTF-16 (big-endian); Macintosh names are single bytes.
                            if (platform == 3 || platform == 0)
                                return Encoding.BigEndianUnicode.GetString(text);
                            if (platform == 1 && macName == null)
                                macName = Encoding.ASCII.GetString(text);
                        }
                        // Null when the table has no full-name record on any of the checked
                        // platforms.
                        return macName;
                    }
                }
            }
            catch (Exception)
            {
            }
            // Also reached when the file has no 'name' table, or when it is too short: ReadBytes
            // then returns fewer bytes, and indexing them throws, which the catch above absorbs.
            return null;
        }

        private static int ReadUInt16(BinaryReader reader)
        {
            byte[] b = reader.ReadBytes(2);
            // Big-endian: the bytes 0x01, 0x02 give 0x0102 = 258.
            return (b[0] << 8) | b[1];
        }

        private static long ReadUInt32(BinaryReader reader)
        {
            byte[] b = reader.ReadBytes(4);
            return ((long)b[0] << 24) | ((long)b[1] << 16) | ((long)b[2] << 8) | b[3];
        }
    }
}
