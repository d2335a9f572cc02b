using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Counts of what a licence-less product was used for, reported to the labs service at exit: files viewed and
    /// translated per CAD format, and features used.
    /// </summary>
    public class ESCADFileFormatInfo
    {
        /// <summary>Format (file type) -> number of files opened.</summary>
        private readonly SortedDictionary<string, int> m_ViewCounts = new SortedDictionary<string, int>();

        /// <summary>Format -> number of files saved in it.</summary>
        private readonly SortedDictionary<string, int> m_TransCounts = new SortedDictionary<string, int>();

        /// <summary>Feature id -> number of uses.</summary>
        private readonly SortedDictionary<string, int> m_FeatureCounts = new SortedDictionary<string, int>();

        public ESCADFileFormatInfo()
        {
        }

        /// <summary>
        /// Counts a file: an opened file (given by its path) as viewed, in its type (quick view counted apart);
        /// a format name as a file saved in it.
        /// </summary>
        public void FillESCADFileCntStructForViewAndSaveAS(string fileOrFormat, bool bCADActivity, bool bQuickView)
        {
            if (string.IsNullOrEmpty(fileOrFormat))
                return;
            if (File.Exists(fileOrFormat))
            {
                FILEINFO info = new FILEINFO();
                FileDialogs.GetDoctypeFiletypeAndExtensions(fileOrFormat, info);
                string format = (info.eFileType ?? Path.GetExtension(fileOrFormat).TrimStart('.')).ToUpperInvariant();
                Count(m_ViewCounts, bQuickView ? format + "-QV" : format);
            }
            else
            {
                Count(m_TransCounts, fileOrFormat.ToUpperInvariant());
            }
        }

        public void FillCADFileFeatStructForSelected(int featureID)
        {
            Count(m_FeatureCounts, featureID.ToString());
        }

        public int GetCADStructureViewFileCnt()
        {
            return Total(m_ViewCounts);
        }

        public int GetCADStructureTransFileCnt()
        {
            return Total(m_TransCounts);
        }

        public int GetCADFeatSelCnt()
        {
            return Total(m_FeatureCounts);
        }

        public object getCADViewStructObject()
        {
            return m_ViewCounts;
        }

        public object getCADTransStructObject()
        {
            return m_TransCounts;
        }

        public object getCADFeatStruObject()
        {
            return m_FeatureCounts;
        }

        /// <summary>A counts object as bytes: "name=count;" in UTF-8.</summary>
        public byte[] ConvertCADFileStructToByteArray(object counts)
        {
            StringBuilder text = new StringBuilder();
            foreach (KeyValuePair<string, int> count in (SortedDictionary<string, int>)counts)
                text.Append(count.Key).Append('=').Append(count.Value).Append(';');
            return Encoding.UTF8.GetBytes(text.ToString());
        }

        /// <summary>The system the product runs on: operating system, processors, runtime.</summary>
        public string GetSystemInformation()
        {
            return "OS=" + Environment.OSVersion + ";Processors=" + Environment.ProcessorCount + ";Runtime=" + Environment.Version;
        }

        private static void Count(SortedDictionary<string, int> counts, string key)
        {
            int count;
            counts.TryGetValue(key, out count);
            counts[key] = count + 1;
        }

        private static int Total(SortedDictionary<string, int> counts)
        {
            int total = 0;
            foreach (int count in counts.Values)
                total += count;
            return total;
        }
    }
}
