/*
 * Reads the title, subject, author, keywords, comments and category of a compound document file
 * into the public SummaryInfo field, using the NPOI library. The constructor only stores the path
 * and empties the fields. FindFileSummaryInformation opens the file, reads the SummaryInformation
 * stream for the first five values and the DocumentSummaryInformation stream for the category, and
 * reports whether either stream was there.
 */
using System;
using System.IO;
using NPOI.HPSF;
using NPOI.POIFS.FileSystem;

namespace DRARINIX.Documents
{
    /// <summary>
    /// The summary information (title, subject, author, keywords, comments, category) that a compound document
    /// file (OLE structured storage, as Office and many CAD files are) keeps in its property set streams.
    /// </summary>
    public class FileMetaDataInfo
    {
        public struct FileSummaryInfo
        {
            public string Title;
            public string Subject;
            public string Author;
            public string KeyWords;
            public string Comments;
            public string Category;
        }

        private string m_FileName;

        /// <summary>
        /// A field, not a property, so callers and the code below can set its members in place; a
        /// property would hand back a copy of the struct.
        /// </summary>
        public FileSummaryInfo SummaryInfo;

        public FileMetaDataInfo(string fileName)
        {
            m_FileName = fileName;
            // Empty strings, not null, so readers can use the values even when a stream is
            // missing.
            SummaryInfo.Title = SummaryInfo.Subject = SummaryInfo.Author = string.Empty;
            SummaryInfo.KeyWords = SummaryInfo.Comments = SummaryInfo.Category = string.Empty;
        }

        /// <summary>Reads the summary information; false when the file has none (or is no compound document).</summary>
        public bool FindFileSummaryInformation()
        {
            try
            {
                using (FileStream stream = File.OpenRead(m_FileName))
                {
                    POIFSFileSystem fileSystem = new POIFSFileSystem(stream);
                    bool found = false;
                    if (fileSystem.Root.HasEntry(SummaryInformation.DEFAULT_STREAM_NAME))
                    {
                        SummaryInformation summary = (SummaryInformation)PropertySetFactory.Create(fileSystem.Root, SummaryInformation.DEFAULT_STREAM_NAME);
                        // NPOI gives null for a property the stream lacks, and ?? keeps every
                        // field non-null.
                        SummaryInfo.Title = summary.Title ?? string.Empty;
                        SummaryInfo.Subject = summary.Subject ?? string.Empty;
                        SummaryInfo.Author = summary.Author ?? string.Empty;
                        SummaryInfo.KeyWords = summary.Keywords ?? string.Empty;
                        SummaryInfo.Comments = summary.Comments ?? string.Empty;
                        found = true;
                    }
                    if (fileSystem.Root.HasEntry(DocumentSummaryInformation.DEFAULT_STREAM_NAME))
                    {
                        DocumentSummaryInformation document = (DocumentSummaryInformation)PropertySetFactory.Create(fileSystem.Root, DocumentSummaryInformation.DEFAULT_STREAM_NAME);
                        SummaryInfo.Category = document.Category ?? string.Empty;
                        found = true;
                    }
                    // True when either stream was read; the values belonging to a missing stream
                    // stay as they were.
                    return found;
                }
            }
            catch (Exception)
            {
                // Any failure to open or parse the file, such as a missing or locked file or one
                // that is not a compound document, gives false.
                return false;
            }
        }
    }
}
