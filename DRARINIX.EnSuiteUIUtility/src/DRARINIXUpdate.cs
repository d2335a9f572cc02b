using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// The download job of an update: it fetches the components (SUpdateDetails) and their highlight files in the
    /// background, reports its progress and can be paused, resumed and cancelled (by its id too).
    /// </summary>
    public class DRARINIXUpdate
    {
        public delegate void JobRetreivedHandler();

        public delegate void DownloadOverHandler(bool bSuccessFlag, string errorMessage);

        /// <summary>Bytes of the file downloading, and how many of the job's files were downloaded before it.</summary>
        public delegate void DownloadProgressHandler(long currentValue, long maximumValue, long currentFile, long totalFiles);

        public delegate void ServerConnectionHandler(string connectionMessage);

        private static readonly Dictionary<Guid, DRARINIXUpdate> s_Jobs = new Dictionary<Guid, DRARINIXUpdate>();

        private readonly ManualResetEvent m_Running = new ManualResetEvent(true);

        private ArrayList m_Files = new ArrayList();

        private bool m_Resume;

        private volatile bool m_Cancelled;

        public event JobRetreivedHandler JobRetreived;

        public event DownloadOverHandler DownloadOverEvent;

        public event DownloadProgressHandler DownloadProgressEvent;

        public event ServerConnectionHandler ServerConnectionEvent;

        public DRARINIXUpdate()
        {
            JobGuid = Guid.NewGuid();
        }

        /// <summary>The id of the download job.</summary>
        public Guid JobGuid { get; private set; }

        /// <summary>The next download continues the job's files, keeping what was already fetched.</summary>
        public void SetResumeDownloadFlag(bool resume)
        {
            m_Resume = resume;
        }

        /// <summary>
        /// Starts downloading the components of updateList and their highlight files (each highlight path is added
        /// to imageDownloadList). On resume with an empty list, the job's files are downloaded again where missing.
        /// </summary>
        public UPDATE_MESSAGE DownloadUpdates(ArrayList imageDownloadList, ArrayList updateList, bool bNewJob)
        {
            if (bNewJob || updateList.Count > 0 || !m_Resume)
            {
                m_Files = new ArrayList();
                foreach (SUpdateDetails update in updateList)
                {
                    if (update.m_HighlightsList != null)
                    {
                        foreach (SHighlightsDetails highlight in update.m_HighlightsList)
                        {
                            m_Files.Add(new string[] { highlight.m_HighlightsURLPath, highlight.m_DownloadedHighlightsPath });
                            imageDownloadList.Add(highlight.m_DownloadedHighlightsPath);
                        }
                    }
                    m_Files.Add(new string[] { update.m_strDownloadURL, update.m_DownloadedFilePath });
                }
            }
            if (m_Files.Count == 0)
                return UPDATE_MESSAGE.UPDATE_LATEST;
            m_Cancelled = false;
            lock (s_Jobs)
                s_Jobs[JobGuid] = this;
            Thread worker = new Thread(Download) { IsBackground = true, Name = "Update download" };
            worker.Start(m_Resume);
            m_Resume = false;
            return UPDATE_MESSAGE.UPDATE_SUCCESS;
        }

        /// <summary>Pauses (true) or resumes (false) the download.</summary>
        public bool ChangeDownloadJobStatus(bool pause)
        {
            if (pause)
                m_Running.Reset();
            else
                m_Running.Set();
            return true;
        }

        /// <summary>Cancels the download job with this id, when it runs in this program.</summary>
        public static void CancelJobUsingGuid(Guid jobGuid)
        {
            DRARINIXUpdate job;
            lock (s_Jobs)
                s_Jobs.TryGetValue(jobGuid, out job);
            if (job != null)
            {
                job.m_Cancelled = true;
                job.m_Running.Set();
            }
        }

        private void Download(object resume)
        {
            bool skipExisting = (bool)resume;
            ServerConnectionHandler connection = ServerConnectionEvent;
            if (connection != null)
                connection("Connecting to server ...");
            JobRetreivedHandler retrieved = JobRetreived;
            if (retrieved != null)
                retrieved();
            string error = null;
            for (int i = 0; i < m_Files.Count && error == null && !m_Cancelled; i++)
            {
                string[] file = (string[])m_Files[i];
                if (skipExisting && File.Exists(file[1]))
                    continue;
                try
                {
                    DownloadFile(file[0], file[1], i, m_Files.Count);
                }
                catch (Exception e) when (e is WebException || e is IOException || e is UriFormatException || e is NotSupportedException)
                {
                    error = "Download of " + Path.GetFileName(file[1]) + " failed: " + e.Message;
                }
            }
            lock (s_Jobs)
                s_Jobs.Remove(JobGuid);
            DownloadOverHandler over = DownloadOverEvent;
            if (over != null)
                over(error == null && !m_Cancelled, m_Cancelled ? "Download cancelled." : error ?? string.Empty);
        }

        private void DownloadFile(string url, string target, long fileNumber, long fileCount)
        {
            WebRequest request = WebRequest.Create(url);
            using (WebResponse response = request.GetResponse())
            using (Stream input = response.GetResponseStream())
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(target)));
                using (FileStream output = File.Create(target))
                {
                    byte[] buffer = new byte[65536];
                    long done = 0;
                    int read;
                    while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        m_Running.WaitOne();
                        if (m_Cancelled)
                            return;
                        output.Write(buffer, 0, read);
                        done += read;
                        // A server that streams the file gives no length (-1): the bytes so far are then the maximum.
                        DownloadProgressHandler progress = DownloadProgressEvent;
                        if (progress != null)
                            progress(done, Math.Max(response.ContentLength, done), fileNumber, fileCount);
                    }
                }
            }
        }
    }
}
