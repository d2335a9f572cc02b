/*
 * Runs the batch's CAD translations in two phases on the calling thread. Part processes start
 * while the active count is below MaximumThreadsAllowed; once none is active, assembly processes
 * run one at a time. The count is raised here under m_ThreadCountLock, so each wait ends only when
 * the count is lowered back to zero elsewhere. Pause, resume and abort set flags that the start
 * loops read, and they reach every process in m_ActiveProcesses. Taskbar progress shows started
 * minus active, and UpdateUI finishes by calling Batch.TranslationCompleted.
 */
using DRARINIX.EnSuiteUIUtility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace DRARINIX.CADDocuments
{
    class ParallelProcessingManager
    {
        #region Variables
        /// <summary>
        /// Parts are started in list order before any assembly. NextProcessIndex walks this list
        /// first and then, reset to 0, the assembly list.
        /// </summary>
        public List<CADFileProcess> m_PartCADFileProcessList = new List<CADFileProcess>();
        public List<CADFileProcess> m_AssemblyCADFileProcessList = new List<CADFileProcess>();
        /// <summary>
        /// Processes started and not yet removed. Every access here locks the list itself, so
        /// pause, resume and abort iterate a set that add and remove cannot change mid-loop.
        /// </summary>
        private List<CADFileProcess> m_ActiveProcesses = new List<CADFileProcess>();
        /// <summary>
        /// Files not yet finished. Entries leave through UpdateRemainingfilesList, and
        /// AbortAllProcess marks every one still present as terminated.
        /// </summary>
        public List<CADFileProcess> m_RemainingProcess = new List<CADFileProcess>();
        public XmlDocument m_LogFileDoc;
        public XmlNode m_LogRootNode;
        /// <summary>
        /// Must be a Batch hosted in an MDI parent, whose window handle receives the taskbar
        /// progress.
        /// </summary>
        public Form m_Form;

        private int m_iNoOfThreads;
        /// <summary>
        /// Guards m_iNoOfThreads. A ++ or -- through ActiveThreadCount is a separate get and set, so
        /// it must hold this lock to be atomic.
        /// </summary>
        internal readonly object m_ThreadCountLock = new object();
        private bool bIsAborted = false;
        private int m_iNextIndex;
        private int m_iMaxThreads;
        public string m_strEsOutputFileFormat;
        public int m_iEsOutputFileVersion;
        public bool m_bIsQuickView = false;
        private bool bIsPaused = false;
        #endregion

        #region Properties
        /// <summary>
        /// Must be at least 1 before StartBatchTranslation, because the part start loop only starts
        /// or exits while the active count is below it. The start method overwrites it with 1, and
        /// Reset sets it to 0.
        /// </summary>
        public int MaximumThreadsAllowed
        {
            get
            {
                lock ((object)m_iMaxThreads)
                {
                    return m_iMaxThreads;
                }
            }
            set
            {
                lock ((object)m_iMaxThreads)
                {
                    m_iMaxThreads = value;
                }
            }
        }

        public int ActiveThreadCount
        {
            get
            {
                lock (m_ThreadCountLock)
                {
                    return m_iNoOfThreads;
                }
            }
            set
            {
                lock (m_ThreadCountLock)
                {
                    m_iNoOfThreads = value;
                }
            }
        }

        public int NextProcessIndex
        {
            get
            {
                lock ((object)m_iNextIndex)
                {
                    return m_iNextIndex;
                }

            }
            set
            {
                lock ((object)m_iNextIndex)
                {
                    m_iNextIndex = value;
                }
            }
        }
        #endregion

        #region Public Methods

        public void StartBatchTranslation()
        {
            TaskbarProgress.SetState(m_Form.MdiParent.Handle, TaskbarProgress.TaskbarStates.Normal);
            int totalFiles = m_PartCADFileProcessList.Count + m_AssemblyCADFileProcessList.Count;
            int val;
            bIsAborted = false;
            NextProcessIndex = 0;
            ActiveThreadCount = 0;
            // While paused, this loop starts nothing and keeps looping. With an empty part list,
            // NextProcessIndex 0 >= Count 0 breaks on the first pass.
            while (true)
            {
                if ((ActiveThreadCount < MaximumThreadsAllowed))
                {
                    if (((m_PartCADFileProcessList.Count > 0) && (bIsPaused == false) && (bIsAborted == false)))
                    {
                        // Registered as active before it starts, so a pause or abort issued
                        // meanwhile reaches it.
                        AddActiveProcess(m_PartCADFileProcessList[NextProcessIndex]);
                        m_PartCADFileProcessList[NextProcessIndex++].ProcessCADFile();
                        lock (m_ThreadCountLock) { m_iNoOfThreads++; }
                        // Started minus still running gives the finished count: with 6 parts and 4
                        // assemblies, 3 started and 2 active shows 1 of 10.
                        val = NextProcessIndex - ActiveThreadCount;
                        TaskbarProgress.SetValue(m_Form.MdiParent.Handle, val, totalFiles);
                    }
                    // Exits as soon as the last part is started, not finished; the loop below
                    // waits for those to end.
                    if ((NextProcessIndex >= m_PartCADFileProcessList.Count) || bIsAborted)
                    {
                        break;
                    }
                }
            }
            do
            {
                val = NextProcessIndex - ActiveThreadCount;
                TaskbarProgress.SetValue(m_Form.MdiParent.Handle, val, totalFiles);

            } while (ActiveThreadCount != 0);
            // Assemblies run strictly one at a time, after every part has finished.
            MaximumThreadsAllowed = 1;
            NextProcessIndex = 0;
            ActiveThreadCount = 0;
            while (true)
            {
                if ((ActiveThreadCount < MaximumThreadsAllowed))
                {
                    if (((m_AssemblyCADFileProcessList.Count > 0) && (bIsPaused == false) && (bIsAborted == false)))
                    {
                        AddActiveProcess(m_AssemblyCADFileProcessList[NextProcessIndex]);
                        m_AssemblyCADFileProcessList[NextProcessIndex++].ProcessCADFile();
                        lock (m_ThreadCountLock) { m_iNoOfThreads++; }
                        // Offset by the whole part count: 6 parts, 2 assemblies started and 1
                        // active shows 7 of 10.
                        val = m_PartCADFileProcessList.Count + NextProcessIndex - ActiveThreadCount;
                        TaskbarProgress.SetValue(m_Form.MdiParent.Handle, val, totalFiles);
                    }
                    if ((NextProcessIndex >= m_AssemblyCADFileProcessList.Count) || bIsAborted)
                    {
                        break;
                    }
                }
            }
            // After this wait the bar is set full even if the batch was aborted.
            do { } while (ActiveThreadCount != 0);
            TaskbarProgress.SetValue(m_Form.MdiParent.Handle, totalFiles, totalFiles);

            UpdateUI();
            TaskbarProgress.SetState(m_Form.MdiParent.Handle, TaskbarProgress.TaskbarStates.NoProgress);
        }
        /// <summary>
        /// Zeroes MaximumThreadsAllowed too, so the caller has to set it again before the next
        /// start.
        /// </summary>
        public void Reset()
        {
            m_PartCADFileProcessList.Clear();
            m_AssemblyCADFileProcessList.Clear();
            m_ActiveProcesses.Clear();
            m_RemainingProcess.Clear();
            NextProcessIndex = 0;
            MaximumThreadsAllowed = 0;
            ActiveThreadCount = 0;
        }

        public void AddActiveProcess(CADFileProcess cadProcess)
        {
            lock (m_ActiveProcesses)
            {
                m_ActiveProcesses.Add(cadProcess);
            }
        }
        public void RemoveActiveProcess(CADFileProcess cadProcess)
        {
            lock (m_ActiveProcesses)
            {
                m_ActiveProcesses.Remove(cadProcess);
            }
        }
        public void UpdateRemainingfilesList(CADFileProcess cadProcess)
        {
            lock (m_RemainingProcess)
            {
                m_RemainingProcess.Remove(cadProcess);
            }
        }

        /// <summary>
        /// The flag only holds back new starts in the start loops; processes already running are
        /// paused one by one.
        /// </summary>
        public void PauseAllProcess()
        {
            bIsPaused = true;
            lock (m_ActiveProcesses)
            {
                foreach (CADFileProcess item in this.m_ActiveProcesses)
                {
                    item.Pause();
                }
            }
        }

        public void ResumeAllProcess()
        {
            bIsPaused = false;
            lock (m_ActiveProcesses)
            {
                foreach (CADFileProcess item in this.m_ActiveProcesses)
                {
                    item.Resume();
                }
            }
        }

        /// <summary>
        /// Clearing the active list here means later RemoveActiveProcess calls for these processes
        /// find nothing, and List.Remove then just returns false.
        /// </summary>
        public void AbortAllProcess()
        {
            bIsAborted = true;
            lock (m_ActiveProcesses)
            {
                foreach (CADFileProcess item in this.m_ActiveProcesses)
                {
                    item.Abort();
                }
                this.m_ActiveProcesses.Clear();
            }
            lock (m_RemainingProcess)
            {
                for (int index = 0; index < this.m_RemainingProcess.Count; index++)
                {
                    ListViewItem Item = this.m_RemainingProcess[index].m_ListItem;
                    // Sub-item 3 is the PROGRESS column of Batch.INDEX.
                    Item.SubItems[3].ForeColor =System.Drawing.Color.Tomato;
                    Item.SubItems[3].Text = "Terminated";
                }
                m_RemainingProcess.Clear();  // All unprocessed files would be marked terminated
            }
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// The count ends at zero either way, so TranslationCompleted is reached on every call.
        /// </summary>
        public void UpdateUI()
        {
            if (ActiveThreadCount != 0)
            {
                ActiveThreadCount = 0;
            }
            if (ActiveThreadCount == 0)
            {
                (m_Form as Batch).TranslationCompleted();
            }
        }
        #endregion
    }
}
