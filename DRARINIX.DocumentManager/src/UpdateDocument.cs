/*
 * Hosts one update or Add/Remove job as an MDI document: it downloads component packages through
 * DRARINIXUpdate, shows progress, log messages and highlight images, and writes the installer XML
 * that the installation step reads. The constructors choose the mode, the XML paths and the
 * timers. PreProcessDocument then builds the highlights map, writes the XML and defers the
 * download to the Load event. Job events may arrive off the UI thread, so they are marshalled back
 * with Invoke. When the download ends, the Pause button's text works as the state that decides
 * what its next click does: pause, resume, install now or proceed.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.IO;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DRARINIX.LorlaLio;
using DRARINIX.EnSuiteUIUtility;
using WelvoZo;
using Infragistics.Win.FormattedLinkLabel;
using Microsoft.Win32;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinEditors;

namespace DRARINIX.DocumentManager
{
	public sealed partial class UpdateDocument : DocumentBase, IDocument
	{
		/// <summary>
		/// Mode passed in by the caller as a boxed object. ADDREMOVE, MAJOR_UPDATE and UNKNOWN have
		/// no title case in InitializeUIDocument, so they keep the title "Update" set in
		/// InitializeComponent.
		/// </summary>
		public enum UPDATE_TYPE {
			AUTO_UPDATE,
			MANUAL_UPDATE,
			FIRST_TIME_INSTALL_UPDATE,
			RESUME_UPDATE,
			ERROR_UPDATE,
			UNKNOWN,
            ADDREMOVE,
            MAJOR_UPDATE,
            FIX_COMPONENTS
        };

		/// <summary>
		/// Each delegate lets its Set* helper call itself again on the UI thread through Invoke
		/// when a job thread calls it.
		/// </summary>
		private delegate void SetButtonTextCallback(DRARINIXButton objButton, string strButtonText);
		private delegate void SetLabelTextVisibilityCallback(DRARINIXLinkLabel objLabel, bool bVisibility);
		private delegate void SetPanelEnableStatusCallback(Panel objPanel, bool bStatus);
		private delegate void SetPanelVisibilituCallback(Panel objPanel, bool bVisibility);
		private delegate void SetProgressBarCallback(int nCurrentValue, int nMaximumValue);
		private delegate void SetUpdateMsgCallback(string strMsg);

		/// <summary>
		/// Stays UNKNOWN when no case is given. It decides whether the list constructor takes the
		/// update lists, and whether DRARINIX_UpdateCase is set to "Yes" on "Install now".
		/// </summary>
		private UPDATE_TYPE m_enumUpdateType = UPDATE_TYPE.UNKNOWN;
		/// <summary>
		/// Holds SUpdateDetails entries. DownloadLatestMsis reverses it in place, and "Resume"
		/// without a job replaces it with an empty list.
		/// </summary>
		private ArrayList m_UpdateList;
		/// <summary>
		/// DownloadLatestMsis replaces this with a fresh empty list before each download and hands
		/// that list to DownloadUpdates.
		/// </summary>
		private ArrayList m_ImageDownloadList = null;
		private int m_ImageDownloadCnt;
		private DRARINIXUpdate UpdateComponent;
		/// <summary>
		/// Set only by JobRetreived. It chooses between restarting and resuming on "Resume", and
		/// lets Closing cancel the job.
		/// </summary>
		private bool m_JobCreatedFlag = false;
		/// <summary>
		/// Zero-based index of the file the job last reported. It is also the key into
		/// m_HighlightsFilesList.
		/// </summary>
		private int m_CurrentFileIndex = 0;
		/// <summary>
		/// True once the start or resume message for the current file has been logged. It is
		/// cleared when the index moves on.
		/// </summary>
		private bool m_DownloadStartFlag = false;
		private int m_TotalNumberOfFiles = 0;
		/// <summary>
		/// Set when the download succeeds, or when the uninstall timer finishes with nothing to
		/// download. After that, Closing no longer cancels the job.
		/// </summary>
		private bool m_DownloadCompletedFlag = false;
		private string m_ApplicationName = null;
        private string m_strInstallerXMLFilePath;
        private string m_strUninstallXMLFilePath = "";
        private string m_DefaultUpdateImagePath = null;
		private int m_ImageCount = 0;
		/// <summary>
		/// Both are WinForms timers, so their ticks run on the UI thread and may touch controls
		/// directly.
		/// </summary>
		private Timer m_HighlightsTimer;
		private Timer m_UninstallTimer;
		/// <summary>
		/// Counts uninstall timer ticks. The second tick finishes the uninstall step.
		/// </summary>
		private int m_TimerCount = 0;
        private IAppInterface m_pMainApp;
		/// <summary>
		/// Starts at -1 so the first highlight tick shows image 0. The progress handler resets it
		/// to -1 on each file change.
		/// </summary>
		private int m_CurrentImageIndex;
		/// <summary>
		/// Maps a download-order file index to that file's highlight list. An entry is never null.
		/// </summary>
		private Dictionary<int, ArrayList> m_HighlightsFilesList;
		/// <summary>
		/// A value of 1 means Add/Remove mode. Any other value means an update.
		/// </summary>
		private int m_isAddRemove;
		/// <summary>
		/// Counts file-to-file transitions seen by the progress handler.
		/// SetMissingFileStatusMessage uses it.
		/// </summary>
		private int m_FileCounter = 0;
		private bool m_CancelFlag = false;
		private bool m_ImageTimerFlag = false;
		//to store Update Images URL path to Arraylist(Image path)
		private ArrayList m_ImageUpdateDocList;
		private static int m_TotalFilesDld = 0;
		private static int m_LoopIncr = 0;

		private System.ComponentModel.IContainer components;
		private UltraListViewSubItemColumn ultraListViewSubItemColumn1;
		private DRARINIXGroupBox drarinixGroupBox2;
		private Panel panel2;
		private DRARINIXRichTextBox drarinixUpdateProgressRichEditBox;
		private DRARINIXButton drarinixButtonDownload;
		private Panel panel3;
		private DRARINIXLabel drarinixThreadLabel;
		private DRARINIXProgressBar drarinixProgressBar;
		private PictureBox pictureBox1;
		private DRARINIXButton drarinixButtonPause;
		private DRARINIXLinkLabel welvoZoStatusLabel;

		/// <summary>
		/// Parameterless constructor that only lays out the controls.
		/// </summary>
		public UpdateDocument()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The title is set first, from the case. Then isAddRemove picks the installer XML and
		/// default image, and the two timers are created but left disabled. UpdateCase is unboxed
		/// to UPDATE_TYPE, and a null case leaves the type UNKNOWN.
		/// </summary>
		public UpdateDocument(object UpdateCase, int isAddRemove, ApplicationBase m_MainApp):this()
		{
			this.InitializeUIDocument(UpdateCase, m_MainApp.GetApplicationName(), m_MainApp.GetApplicationMasterXmlUrlPath());
            this.InitializeStyle();
			m_DownloadCompletedFlag = false;
			m_JobCreatedFlag = false;
			m_CurrentFileIndex = 0;
			m_TotalNumberOfFiles = 0;
			m_DownloadStartFlag = false;
            // The uninstall XML is needed later by "Proceed", which checks it before starting
            // AddRemoveProgressDlg.
            m_strUninstallXMLFilePath = m_MainApp.GetUninstallerXMLFile();
			string strInstallerXMLPath = "";
			m_isAddRemove = isAddRemove;
            m_pMainApp = (IAppInterface)m_MainApp;

			// Only the value 1 selects the Add/Remove installer XML and image. For example, 0 or 2
			// both take the update branch.
			if(m_isAddRemove == 1)
			{
				DocumentName = "Add/Remove";
				strInstallerXMLPath = m_MainApp.GetAddInstallerXMLFile();
				m_strInstallerXMLFilePath = strInstallerXMLPath;
				m_DefaultUpdateImagePath = System.IO.Path.Combine(Application.StartupPath, "Images\\AddComponents.gif");
			}
			else
			{
				DocumentName = "Update";
				strInstallerXMLPath = m_MainApp.GetInstallerXMLFile();
				m_strInstallerXMLFilePath = strInstallerXMLPath;
				m_DefaultUpdateImagePath = System.IO.Path.Combine(Application.StartupPath, "Images\\EnSuiteUpdate.gif");
			}

			// The default image stays shown until a file with highlights starts downloading. It is
			// shown again when the download completes.
			SetUpdatePanelImage(m_DefaultUpdateImagePath);

			this.Closing += new CancelEventHandler(UpdateDocument_Closing);

			//animation timer
			m_CurrentImageIndex = -1;
			// The highlights timer is enabled only from the Load handler. At 500 ms, one highlight
			// image is shown every half second.
			m_HighlightsTimer = new Timer();
			m_HighlightsTimer.Interval = 500;
			m_HighlightsTimer.Tick += new EventHandler(HighlightsTimer_Tick);

			//end animation timer

			m_UninstallTimer = new Timer();
			m_UninstallTimer.Interval = 1000;
			m_UninstallTimer.Tick += new EventHandler(m_UninstallTimer_Tick);

			m_ImageCount = 0;
			// The install instructions are filled in now but stay hidden until the download or the
			// uninstall step finishes.
			ChangeLinkLabelsText();
			ShowInstallStatusLabel = false;
		}
		/// <summary>
		/// The two lists are taken only for AUTO_UPDATE, MANUAL_UPDATE, MAJOR_UPDATE and
		/// FIX_COMPONENTS. For those types imageArrayList must be an ArrayList, because its Count
		/// is read. For any other type m_UpdateList stays null, and PreProcessDocument treats it as
		/// an empty list.
		/// </summary>
		public UpdateDocument(object UpdateCase, object imageArrayList, object ArrayList, int isAddRemove, ApplicationBase m_MainApp): this(UpdateCase, isAddRemove, m_MainApp)
		{
            m_pMainApp = (IAppInterface)m_MainApp;
			if(m_enumUpdateType == UPDATE_TYPE.AUTO_UPDATE || m_enumUpdateType == UPDATE_TYPE.MANUAL_UPDATE || m_enumUpdateType == UPDATE_TYPE.MAJOR_UPDATE || m_enumUpdateType == UPDATE_TYPE.FIX_COMPONENTS)
			{
				m_ImageDownloadList = imageArrayList as ArrayList;
				m_ImageDownloadCnt = m_ImageDownloadList.Count;
				m_UpdateList = ArrayList as ArrayList;
			}
		}
		
		/// <summary>
		/// ApplicationName is read with "as", so a value that is not a string leaves the name null.
		/// UpdateCase, when present, sets both the type and the window title.
		/// </summary>
		private void InitializeUIDocument(object UpdateCase, object ApplicationName, object MasterXMLURLPath)
		{
			if(ApplicationName != null)
				m_ApplicationName = ApplicationName as System.String;
			
			if(UpdateCase != null)
			{
				m_enumUpdateType = (UPDATE_TYPE)UpdateCase;
				
				switch ( m_enumUpdateType )
				{
					case UPDATE_TYPE.AUTO_UPDATE:
						Text = "Auto Update";
						break;
					case UPDATE_TYPE.FIRST_TIME_INSTALL_UPDATE:
						Text = "Component Installation";
						break;
					case UPDATE_TYPE.MANUAL_UPDATE:
						Text = "Update";
						break;
					case UPDATE_TYPE.RESUME_UPDATE:
						Text = "Update";
						break;
					case UPDATE_TYPE.ERROR_UPDATE:
						Text = "Update Error";
						break;
					case UPDATE_TYPE.FIX_COMPONENTS:
						Text = "Update";
						break;
				}
			}
		}

		//scrollbar and flickering issues
		private void InitializeStyle()
		{
			// Double buffering with all painting in WM_PAINT cuts flicker, and ResizeRedraw
			// repaints the whole form on resize.
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.UserPaint, true);
		}

		/// <summary>
		/// CheckForDocumentsOpened skips this type, so an open update document never blocks
		/// "Proceed".
		/// </summary>
		public short GetDocumentType()
		{
			return DOCUMENTTYPE.UPDATE;
		}

		public ToolStrip[] GetToolStrip()
		{
			return null;
		}
		/// <summary>
		/// Returns the icon path only when the file exists under the startup folder, and null
		/// otherwise.
		/// </summary>
		public string GetIcon()
		{
			string strIconPath = Application.StartupPath + "\\Images\\UpdateDoc.ico";
			if(File.Exists(strIconPath) == true)
				return strIconPath;
			else
				return null;
		}

		/// <summary>
		/// Used for "Cancel", "Close" and "Install at exit". It sets DRARINIX_UpdateCase to "No"
		/// when the node exists. If the installer XML is missing, the window just closes.
		/// </summary>
		private void drarinixButtonDownload_Click(object sender, System.EventArgs e)
		{
			// Closing runs UpdateDocument_Closing, which cancels a job that has been created but
			// has not finished.
			m_CancelFlag = true;
            if(File.Exists(m_strInstallerXMLFilePath) == false)
            {
                this.Close();
                return;
            }
            XmlDocument updateOnExitXMLFile = new XmlDocument();
            updateOnExitXMLFile.Load(m_strInstallerXMLFilePath);
            XmlNode n1 = updateOnExitXMLFile.DocumentElement.SelectSingleNode("DRARINIX_UpdateCase");
            if (n1 != null)
            {
                n1.InnerText = "No";
            }
            updateOnExitXMLFile.Save(m_strInstallerXMLFilePath);
            this.Close();
		}

		/// <summary>
		/// Prepares the document's job once it belongs to the application: the download job of the update list
		/// is created and followed, and the installer XML written. The components are downloaded when the
		/// document shows (its controls then have the window the job's events are marshalled to), while the
		/// highlights of the one being downloaded are shown in turn. With nothing to download, only the
		/// uninstall is prepared.
		/// </summary>
		public override bool PreProcessDocument()
		{
			// The handlers are attached before any download starts, so the JobRetreived and
			// progress events of the first run reach this document.
			UpdateComponent = new DRARINIXUpdate();
			UpdateComponent.JobRetreived += new DRARINIXUpdate.JobRetreivedHandler(UpdateComponent_JobRetreived);
			UpdateComponent.DownloadOverEvent += new DRARINIXUpdate.DownloadOverHandler(UpdateComponent_DownloadOverEvent);
			UpdateComponent.DownloadProgressEvent += new DRARINIXUpdate.DownloadProgressHandler(UpdateComponent_DownloadProgressEvent);
			UpdateComponent.ServerConnectionEvent += new DRARINIXUpdate.ServerConnectionHandler(UpdateComponent_ServerConnectionEvent);
			if(m_UpdateList == null)
				m_UpdateList = new ArrayList();
			// The list is downloaded from its end (DownloadLatestMsis reverses it), so the highlights are
			// numbered in that order.
			m_HighlightsFilesList = new Dictionary<int, ArrayList>();
			// With m_UpdateList [A, B, C], the map becomes {0: C, 1: B, 2: A}. Missing highlight
			// lists become empty lists, so the tick handler never meets null.
			for(int i = 0; i < m_UpdateList.Count; i++)
				m_HighlightsFilesList[i] = ((SUpdateDetails)m_UpdateList[m_UpdateList.Count - 1 - i]).m_HighlightsList ?? new ArrayList();
			if(m_UpdateList.Count == 0)
			{
				// With nothing to download, the XML is not written and the Load handler is not
				// attached. Only the uninstall timer runs.
				m_UninstallTimer.Enabled = true;
				return true;
			}
			// Written before DownloadLatestMsis reverses the list, so the XML keeps the original
			// component order. It reads JobGuid from the newly created component.
			WriteInstallerXMLFile();
			Load += new EventHandler(UpdateDocument_Load);
			return true;
		}

		/// <summary>
		/// Runs once the form loads. It starts the highlight animation together with the download.
		/// </summary>
		private void UpdateDocument_Load(object sender, EventArgs e)
		{
			m_HighlightsTimer.Enabled = true;
			DownloadLatestMsis();
		}

		/// <summary>
		/// Writes the installer XML that hands the download on to the installation (WelvoZo for an update, the
		/// Add/Remove progress dialog for added components): the components in the order they are installed, with
		/// "No" under DRARINIX_InstallProceed until the download is over. Each DRARINIX_STATUS follows its
		/// DRARINIX_PATH, where the installers mark it "Success". An updated Windows Installer package replaces its
		/// product: WelvoZo removes the product (DRARINIX_PID), then installs the package from the component's path
		/// in installertemp, where it is moved from the download (DRARINIX_FixCompNode).
		/// </summary>
		private void WriteInstallerXMLFile()
		{
			XmlDocument xmlDoc = new XmlDocument();
			XmlNode rootNode = xmlDoc.AppendChild(xmlDoc.CreateElement("DRARINIX_LIST"));
			AppendNodeInXML(rootNode, "DRARINIX_CFGFormatVersion", "1.0");
			AppendNodeInXML(rootNode, "DRARINIX_InstallProceed", "No");
			AppendNodeInXML(rootNode, "DRARINIX_SelfRestart", "No");
			AppendNodeInXML(rootNode, "DRARINIX_UpdateCase", "No");
			AppendNodeInXML(rootNode, "DRARINIX_InstallationCount", "0");
			AppendNodeInXML(rootNode, "DRARINIX_DownloadGUID", UpdateComponent.JobGuid.ToString());
			XmlNode compsNode = rootNode.AppendChild(xmlDoc.CreateElement("DRARINIX_COMPONENTS"));
			// The application's local XML supplies MGR_PID for components whose details carry no
			// product ID.
			XmlNodeList localComps = m_pMainApp.CreateApplicationLocalXml().SelectNodes("DRARINIX_List/DRARINIX_MGR");
			foreach(SUpdateDetails details in m_UpdateList)
			{
				// An .msi is detected case-insensitively and never in Add/Remove mode. For
				// example, a download at "dl\Foo.MSI" gets the path
				// StartupPath\installertemp\Foo.MSI and FixCompNode "1".
				bool bFixComp = m_isAddRemove != 1 && String.Compare(Path.GetExtension(details.m_DownloadedFilePath), ".msi", true) == 0;
				string strProductID = details.m_ProductID;
				foreach(XmlNode localComp in localComps)
				{
					// Once strProductID is non-empty the condition fails, so the first MGR entry
					// whose first attribute equals the component name and has MGR_PID supplies the
					// ID.
					if(String.IsNullOrEmpty(strProductID) && localComp.Attributes.Count > 0 && localComp.Attributes[0].Value == details.m_ComponentName && localComp.SelectSingleNode("MGR_PID") != null)
						strProductID = localComp.SelectSingleNode("MGR_PID").InnerText;
				}
				XmlNode compNode = compsNode.AppendChild(xmlDoc.CreateElement("DRARINIX_COMP"));
				AppendNodeInXML(compNode, "DRARINIX_COMPONENT_NAME", details.m_ComponentName);
				AppendNodeInXML(compNode, "DRARINIX_PATH", bFixComp ? Path.Combine(Application.StartupPath, "installertemp", Path.GetFileName(details.m_DownloadedFilePath)) : details.m_DownloadedFilePath);
				AppendNodeInXML(compNode, "DRARINIX_STATUS", "Pending");
				AppendNodeInXML(compNode, "DRARINIX_DOWNLOADPATH", details.m_DownloadedFilePath);
				AppendNodeInXML(compNode, "DRARINIX_CommandLineOptions", details.m_CommandLineOptions ?? "");
				AppendNodeInXML(compNode, "DRARINIX_Restart", details.m_RestartRequired.ToString());
				AppendNodeInXML(compNode, "DRARINIX_FixCompNode", bFixComp ? "1" : "0");
				if(!String.IsNullOrEmpty(strProductID))
					AppendNodeInXML(compNode, "DRARINIX_PID", strProductID);
			}
			// Saving replaces any existing installer XML at this path.
			xmlDoc.Save(m_strInstallerXMLFilePath);
		}

		private static void AppendNodeInXML(XmlNode parentNode, string strNodeName, string strNodeText)
		{
			// Creates the element in the parent's document, appends it and sets its text in one
			// step.
			parentNode.AppendChild(parentNode.OwnerDocument.CreateElement(strNodeName)).InnerText = strNodeText;
		}

		/// <summary>
		/// The download is over: the installer XML now lets the installation proceed.
		/// </summary>
		private void SetInstallProceed()
		{
			// With no installer XML present, the call does nothing.
			if(!File.Exists(m_strInstallerXMLFilePath))
				return;
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.Load(m_strInstallerXMLFilePath);
			XmlNode proceedNode = xmlDoc.DocumentElement.SelectSingleNode("DRARINIX_InstallProceed");
			if(proceedNode != null)
				proceedNode.InnerText = "Yes";
			xmlDoc.Save(m_strInstallerXMLFilePath);
		}

		/// <summary>
		/// Closing the document stops its timers and cancels a download job that has not finished.
		/// </summary>
		private void UpdateDocument_Closing(object sender, CancelEventArgs e)
		{
			m_HighlightsTimer.Enabled = false;
			m_UninstallTimer.Enabled = false;
			// The job is cancelled only when JobRetreived has fired and the download has not
			// succeeded.
			if(UpdateComponent != null && m_JobCreatedFlag && !m_DownloadCompletedFlag)
				DRARINIXUpdate.CancelJobUsingGuid(UpdateComponent.JobGuid);
		}

		/// <summary>
		/// While a file downloads, shows its downloaded highlight images one after another, one a
		/// tick. A file without highlights keeps the image shown.
		/// </summary>
		private void HighlightsTimer_Tick(object sender, EventArgs e)
		{
			ArrayList highlights;
			if(m_HighlightsFilesList == null || !m_HighlightsFilesList.TryGetValue(m_CurrentFileIndex, out highlights) || highlights.Count == 0)
				return;
			// With 3 highlights the index runs -1→0→1→2→0. Because m_CurrentImageIndex is reset to
			// -1 on a file change, each file starts at its first image.
			m_CurrentImageIndex = (m_CurrentImageIndex + 1) % highlights.Count;
			SetUpdatePanelImage(((SHighlightsDetails)highlights[m_CurrentImageIndex]).m_DownloadedHighlightsPath);
		}

		//Added b'cos of weired behaviour of progressbar. To intialize the intial start process and cal this every 1 sec till 3 sec.
		private void m_UninstallTimer_Tick(object sender, EventArgs e)
		{
			if(m_TimerCount == 1)
			{
				drarinixProgressBar.Value = drarinixProgressBar.Maximum;
				SetUpdateMessage("Uninstall environment setting is completed successfully.");
				m_UninstallTimer.Enabled = false;
				// With an empty update list, the uninstall step counts as a completed download.
				// The buttons switch to their install or Proceed texts and both are enabled.
				if(m_UpdateList.Count <= 0)
				{
					m_DownloadCompletedFlag = true;
					drarinixButtonDownload.Enabled = true;
					ChangeButtonAndLabelText();
					SetLabelTextVisibility(welvoZoStatusLabel, true);
					drarinixButtonPause.Enabled = true;
					this.Refresh();
					SetUpdateOverMessageText();
				}
			}
			else
				m_TimerCount++;
		}

		/// <summary>
		/// The pop-up appears only while another MDI child is active, because the log box already
		/// shows completion when this document is in front.
		/// </summary>
		private void SetUpdateOverMessageText()
		{
			if(m_isAddRemove == 1)
			{
				if(MdiParent != null && MdiParent.ActiveMdiChild != this)
				{
					string sMsg = "Download is completed successfully. To proceed with installation, please select the appropriate option in 'Add/Remove' window.";
					GeneralUI.ActivateInfoMsgWnd(null, "Add/Remove", "Download completed", sMsg);
				}
			}
			else
			{
				if(MdiParent != null && MdiParent.ActiveMdiChild != this)
				{
					string sMsg = "Download is completed successfully. To proceed with installation, please select the appropriate option in 'Update' window.";
					GeneralUI.ActivateInfoMsgWnd(null, "Update", "Download completed", sMsg);
				}
			}
		}

		/// <summary>
		/// Null messages are dropped. Each message is appended on its own line by rewriting the
		/// whole text box.
		/// </summary>
		private void SetUpdateMessage(string updateMsg)
		{
			if(updateMsg == null)
				return;

			if(drarinixUpdateProgressRichEditBox.InvokeRequired == true)
			{
				SetUpdateMsgCallback del = new SetUpdateMsgCallback(SetUpdateMessage);
				// Invoke is synchronous, so messages from the job thread keep their order in the
				// log.
				this.Invoke(del, new object[]{updateMsg});
			}
			else
			{
				if(drarinixUpdateProgressRichEditBox.Text.Length > 0)
				{
					drarinixUpdateProgressRichEditBox.Text = drarinixUpdateProgressRichEditBox.Text + "\n" + updateMsg;
				}
				else
					drarinixUpdateProgressRichEditBox.Text = updateMsg;
			}
		}

		//set the enable property of panel so that the every child control of panel are disabled.				
		private void SetPanelEnableStatus(Panel objPanel, bool bStatus)
		{
			if(objPanel.InvokeRequired == true)
			{
				SetPanelEnableStatusCallback del = new SetPanelEnableStatusCallback(SetPanelEnableStatus);
				this.Invoke(del, new object[]{objPanel, bStatus});
			}
			else
			{
				objPanel.Enabled = bStatus;
			}
		}

		//set the value of Progress bar
		private void SetProgress(int nCurrentValue, int nMaximumValue)	
		{
			if(drarinixProgressBar.InvokeRequired == true)
			{
				SetProgressBarCallback del = new SetProgressBarCallback(SetProgress);
				this.Invoke(del, new object[]{nCurrentValue, nMaximumValue});
			}
			else
			{
				drarinixProgressBar.Maximum = nMaximumValue;
				drarinixProgressBar.Value = nCurrentValue;
			}
		}
		
		//set button text
		private void SetButtonText(DRARINIXButton objButton, string strButtonText)	
		{
			if(strButtonText == null)
			{
				return;
			}
			if(objButton.InvokeRequired == true)
			{
				SetButtonTextCallback del = new SetButtonTextCallback(SetButtonText);
				this.Invoke(del, new object[]{objButton, strButtonText});
			}
			else
			{
				objButton.Text = strButtonText;
			}
		}

		//set Panel visibility
		private void SetPanelVisibility(Panel objPanel, bool bVisibility)
		{
			if(objPanel.InvokeRequired == true)
			{
				SetPanelVisibilituCallback del = new SetPanelVisibilituCallback(SetPanelVisibility);
				this.Invoke(del, new object[]{objPanel, bVisibility});
			}
			else
			{
				objPanel.Visible = bVisibility;
			}
		}
		private void SetLabelTextVisibility(DRARINIXLinkLabel labelControl, bool bVisibility)
		{
			if(labelControl.InvokeRequired == true)
			{
				SetLabelTextVisibilityCallback del = new SetLabelTextVisibilityCallback(SetLabelTextVisibility);
				this.Invoke(del, new object[]{labelControl, bVisibility});
			}
			else
			{
				labelControl.Visible = bVisibility;
			}
		}

		/// <summary>
		/// A null path clears the picture. A path to a missing file leaves the current image in
		/// place.
		/// </summary>
		private void SetUpdatePanelImage(string m_updatePanelImagePath)
		{			
			if(m_updatePanelImagePath != null)
			{
				if(File.Exists(m_updatePanelImagePath) == true)
					pictureBox1.Image = Image.FromFile(m_updatePanelImagePath);
				else
					return;
			}
			else
			{
				pictureBox1.Image = null;
			}
		}

		/// <summary>
		/// Sets the install instructions text
		/// </summary>
		private void ChangeLinkLabelsText()
		{
			string sMsg = "Click <b>Install now</b> to install the downloaded components now."
						+ "<BR/>Click <b>Install at exit</b> to install the downloaded components at " + m_ApplicationName + " exit.";
			welvoZoStatusLabel.Value = sMsg;
		}

		/// <summary>
		/// Returns true when a visible document of any type other than startup, browser or update
		/// is open. Hidden forms are skipped, and a null document list gives false.
		/// </summary>
		private bool CheckForDocumentsOpened()
		{
			bool bExit = false;
			//array of interfaces
			ArrayList listMDIDocs = MainApplication.GetDocumentsList();
			if(listMDIDocs != null)
			{
				for(int i = 0; i < listMDIDocs.Count; i++)
				{
					IDocument docMDI = (IDocument)listMDIDocs[i];
					short sttype = docMDI.GetDocumentType();
					System.Windows.Forms.Form childForm = docMDI as System.Windows.Forms.Form;
					if((childForm != null) && (childForm.Visible == false))
					{
						continue;
					}
					if(( sttype != DOCUMENTTYPE.STARTUP )
						&& ( sttype != DOCUMENTTYPE.BROWSER )
						&& ( sttype != DOCUMENTTYPE.UPDATE ))
					{
						bExit = true;
						break;
					}
				}
			}
			return bExit;
		}

		/// <summary>
		/// changes the text in "Update Now" and "Update At Exit" buttons.
		/// </summary>
		private void ChangeButtonAndLabelText()
		{
			//In case of the Add remove changes the first button text to Cancel and second button text to Proceed
			if(m_isAddRemove == 1)
			{
				SetButtonText(drarinixButtonDownload, "Cancel");
				SetButtonText(drarinixButtonPause, "Proceed");
				welvoZoStatusLabel.Value = "Click <b>Proceed</b> to install/uninstall the components now."
					+ "<BR/>Click <b>Cancel</b> to cancel the install/uninstall process.";
			}
			else
			{
				drarinixButtonPause.Show();
				SetButtonText(drarinixButtonDownload, "Install at exit");
				SetButtonText(drarinixButtonPause, "Install now");
				welvoZoStatusLabel.Value = "Click <b>Install now</b> to install the downloaded components now."
					+ "<BR/>Click <b>Install at exit</b> to install the downloaded components at " + m_ApplicationName + " exit.";
			}
		}

		private void DownloadLatestMsis()
		{
			m_ImageDownloadList = new ArrayList();
			
			// The in-place reverse is why PreProcessDocument numbered the highlights from the end
			// of the list.
			m_UpdateList.Reverse();
			UPDATE_MESSAGE structUpdateMessage = UpdateComponent.DownloadUpdates(m_ImageDownloadList, m_UpdateList, true);
			// On failure the animation stops and the download button reads "Close". Its click
			// handler closes the window in every case.
			if(structUpdateMessage != UPDATE_MESSAGE.UPDATE_SUCCESS)
			{
				//stop timer
				m_HighlightsTimer.Enabled = false;
				drarinixButtonDownload.Text = "Close";
			}
		}
		/// <summary>
		/// The job raises this from its own context. Once the job exists, Pause is enabled and
		/// Closing may cancel it.
		/// </summary>
		private void UpdateComponent_JobRetreived()
		{
			if(InvokeRequired == true)
			{
				this.Invoke(new DRARINIXUpdate.JobRetreivedHandler(UpdateComponent_JobRetreived));
				return;
			}
			m_JobCreatedFlag = true;
			drarinixButtonPause.Enabled = true;
		}

        /// <summary>
        /// Records each open document that implements IFormatDocument by its source file name in
        /// the installer XML, for "Install now". Nothing is written when the XML file is missing.
        /// </summary>
        private void WriteOpenedDocumentsListToInstallerXMLFile()
		{
			if(!File.Exists(m_strInstallerXMLFilePath))
				return;
			ArrayList DocumentsList = new ArrayList();

			//array of interfaces
			ArrayList listMDIDocs = MainApplication.GetDocumentsList();
			foreach(IDocument docMDI in listMDIDocs)
			{
				IFormatDocument format = docMDI as IFormatDocument;
				if(format != null)
				{
					DocumentsList.Add(format.SourceFileName);
				}
			}
			XmlDocument doc = new XmlDocument();
			doc.Load(m_strInstallerXMLFilePath);
			XmlNode n1 = doc.DocumentElement;

			// For a major update the DRARINIX_UpdateCase flag is left as it is; for other types it
			// is set to "Yes".
			if(m_enumUpdateType != UPDATE_TYPE.MAJOR_UPDATE)
			{
				XmlNode n_case = n1.SelectSingleNode("DRARINIX_UpdateCase");
				if(n_case != null)
				{
					n_case.InnerText = "Yes";
				}
			}

			// A new DRARINIX_DOCUMENTS element is appended under the root on each call, with one
			// DRARINIX_DOC per open document that has a source file name.
			XmlNode n2 = doc.CreateElement("DRARINIX_DOCUMENTS");
			XmlNode tempNode = n1.AppendChild(n2);
			foreach(string strSource in DocumentsList)
			{
				XmlNode n3 = doc.CreateNode("element", "DRARINIX_DOC", "");
				n3.InnerText = strSource;
				tempNode.AppendChild(n3);
			}
			doc.Save(m_strInstallerXMLFilePath);
			doc = null;
			DocumentsList.Clear();
			DocumentsList = null;
		}
		private void UpdateComponent_DownloadOverEvent(bool bSuccessFlag, string ErrorMessageString)
		{
			// The job reports from its own thread; the timer and the controls are the window's.
			if(InvokeRequired == true)
			{
				this.Invoke(new DRARINIXUpdate.DownloadOverHandler(UpdateComponent_DownloadOverEvent), new object[]{bSuccessFlag, ErrorMessageString});
				return;
			}
			// On success the installer XML is first released with InstallProceed "Yes". The
			// buttons then switch to their install texts, and the temporary highlight files are
			// removed.
			if(bSuccessFlag == true)
			{
				m_HighlightsTimer.Enabled = false;
				drarinixProgressBar.Value = drarinixProgressBar.Maximum;
				SetUpdateMessage("Download is completed successfully.");
				SetInstallProceed();
				m_DownloadCompletedFlag = true;
				ChangeButtonAndLabelText();
				SetLabelTextVisibility(welvoZoStatusLabel, true);
				this.Refresh();
				//set update message after successfully downloaded
				SetUpdateOverMessageText();
				//set updates left image
				SetUpdatePanelImage(m_DefaultUpdateImagePath);

				//Delete the downloaded highlights flie for all the download components
				for (int i = 0; i < m_HighlightsFilesList.Count; i++)
				{
					foreach(SHighlightsDetails structHighlights in m_HighlightsFilesList[i])
					{
						try
						{
							if (File.Exists(structHighlights.m_DownloadedHighlightsPath))
							{
								File.Delete(structHighlights.m_DownloadedHighlightsPath);
							}
						}
						catch
						{}
					}
				}
			}
			else
			{
				// After a failure, "Resume" resumes the existing job, or starts a resume download
				// when no job was created.
				drarinixButtonPause.Text = "Resume";
				drarinixButtonDownload.Text = "Close";
				SetUpdateMessage("\nError occured during download.");
				//networkerror
				SetUpdateMessage("Network connection is not available. Please contact your system administrator to restore it.");
				SetUpdateMessage("Click Resume to continue download after the network connection is restored.");
			}
		}
		/// <summary>
		/// Logs and tracks file changes and updates the bar. lCurrentFile is zero-based, as the
		/// "+1" in the messages shows. With 3 files: event file 0 logs "Downloading 1 of 3". Event
		/// file 1 logs "Download 1 of 3 is completed" and clears the start flag. The next event for
		/// file 1 logs "Downloading 2 of 3".
		/// </summary>
		private void UpdateComponent_DownloadProgressEvent(long lCurrentValue, long lMaximumValue, long lCurrentFile, long lTotalFiles)
		{
			// Events with no total, or with a file index at or past the total, change nothing, not
			// even the bar.
			if(lTotalFiles == 0)	//Bugid:281 ,torfac table mismatch resolved.
			{
				return;
			}
			if(lCurrentFile >= lTotalFiles)	//bugid:319 ,while downlaoding of 4.0 resource file 4/8 crossed
			{
				return;
			}

			//update the total number of files
			m_TotalNumberOfFiles = (int)lTotalFiles;
			
			// The first event arrives ahead of the current index only when an earlier job is being
			// resumed. In that case "Resuming" is logged instead of "Downloading".
			if(m_DownloadStartFlag == false && m_CurrentFileIndex < lCurrentFile)
			{
				m_CurrentImageIndex = -1;
				m_CurrentFileIndex = (int)lCurrentFile;
				m_DownloadStartFlag = true;
				/*
				 * Only First time access
				 */
				SetUpdateMessage(string.Format("Resuming download {0,3} of {1,3} file(s)", m_CurrentFileIndex+1, m_TotalNumberOfFiles));
			}
			else if(m_DownloadStartFlag == false && m_CurrentFileIndex == lCurrentFile)
			{
				m_CurrentImageIndex = -1;
				m_DownloadStartFlag = true;
				SetMissingFileStatusMessage();
				SetUpdateMessage(string.Format("Downloading {0,3} of {1,3} file(s)", m_CurrentFileIndex+1, m_TotalNumberOfFiles));
			}
			else if(m_CurrentFileIndex < lCurrentFile)
			{
				SetUpdateMessage(string.Format("Download {0,3} of {1,3} file(s) is completed.", m_CurrentFileIndex+1, m_TotalNumberOfFiles));
				m_CurrentFileIndex = (int)lCurrentFile;
				m_DownloadStartFlag = false;
				m_CurrentImageIndex = -1;
				m_FileCounter++;
			}

			//download progress
			SetProgress((int)lCurrentValue, (int)lMaximumValue);
		}
		/// <summary>
		/// Writes a start-and-finish pair for each number from m_FileCounter+1 up to, but not
		/// including, m_CurrentFileIndex. For example, counter 1 and index 3 write the pair for
		/// number 2 only.
		/// </summary>
		private void SetMissingFileStatusMessage()
		{
			if(m_CurrentFileIndex > m_FileCounter)
			{
				for(int count = m_FileCounter+1; count < m_CurrentFileIndex; count++)
				{
					SetUpdateMessage(string.Format("Downloading {0,3} of {1,3} file(s)", count, m_TotalNumberOfFiles));
					SetUpdateMessage(string.Format("Download {0,3} of {1,3} file(s) is completed.", count, m_TotalNumberOfFiles));
				}
			}
		}
		/// <summary>
		/// May arrive off the UI thread. SetUpdateMessage marshals it.
		/// </summary>
		private void UpdateComponent_ServerConnectionEvent(string strConnectionMessage)
		{
			SetUpdateMessage(strConnectionMessage);
		}
		/// <summary>
		/// The button's current text is the state: "Pause" pauses the job, "Resume" restarts or
		/// resumes it, "Install now" records open documents and exits the application, and
		/// "Proceed" runs the Add/Remove installation. Any other text does nothing.
		/// </summary>
		private void drarinixButtonPause_Click(object sender, System.EventArgs e)
		{
			if(UpdateComponent != null)
			{
				bool bStatus = false;
				switch(drarinixButtonPause.Text)
				{

					case "Pause":
						bStatus = UpdateComponent.ChangeDownloadJobStatus(true);
						drarinixButtonPause.Text = "Resume";
						break;
					case "Install now":
						WriteOpenedDocumentsListToInstallerXMLFile();
						this.Hide();
						MainApplication.ForceExit();
						break;
					case "Proceed":
						// Open documents block the process only when an uninstall XML exists. The
						// user is then told to close them and nothing else happens.
						if(m_strUninstallXMLFilePath != string.Empty && File.Exists(m_strUninstallXMLFilePath) == true)
						{
							if(CheckForDocumentsOpened() == true)
							{
								GeneralUI.ActivateInfoMsgWnd(this, "Add/Remove Components", "Close All Documents", "To Add/Remove Components, Close all doucments");
								return;
							}
						}
						drarinixButtonPause.Enabled = false;
						drarinixButtonDownload.Enabled = false;
						// Both buttons stay disabled while StartInstallation runs. The document
						// closes afterwards.
						AddRemoveProgressDlg m_dlgAddRemoveProgress = new AddRemoveProgressDlg(m_ApplicationName, m_strInstallerXMLFilePath, m_strUninstallXMLFilePath, MainApplication);
						m_dlgAddRemoveProgress.StartInstallation(this);
						drarinixButtonPause.Enabled = true;
						drarinixButtonDownload.Enabled = true;
						this.Close();
						break;
					case "Resume":
						// No job exists when the first download failed before JobRetreived. A new
						// resume download is then started with an empty update list.
						if(m_JobCreatedFlag == false)
						{
							SetUpdateMessage("Resuming download of updated components ...");
							drarinixButtonDownload.Text = "Cancel";
							m_UpdateList = new ArrayList();
							UpdateComponent.SetResumeDownloadFlag(true);
							UPDATE_MESSAGE structUpdateMessage = UpdateComponent.DownloadUpdates(m_ImageDownloadList, m_UpdateList, false);
							if(structUpdateMessage != UPDATE_MESSAGE.UPDATE_SUCCESS)
							{
								drarinixButtonDownload.Text = "Close";
							}
							// Returns early so the bStatus check below does not overwrite the
							// button text just set.
							return;
						}
						else
						{
							if(drarinixButtonDownload.Text == "Close")
							{
								drarinixButtonDownload.Text = "Cancel";
							}
							bStatus = UpdateComponent.ChangeDownloadJobStatus(false);
							drarinixButtonPause.Text = "Pause";
						}
						break;
				}

				//in case error occurs
				if(bStatus == false)
				{
					drarinixButtonDownload.Text = "Close";
				}
			}
		}

		#region IDocument Members

		/// <summary>
		/// Nothing to reset.
		/// </summary>
		public void ResetNotifications()
		{

		}
		#endregion

		/// <summary>
		/// Write-only and applied directly, so it must be used on the UI thread, as the constructor
		/// does.
		/// </summary>
		bool ShowInstallStatusLabel
		{
			set
			{
				welvoZoStatusLabel.Visible = value;
			}
		}

		/// <summary>
		/// Disposes the container of components created in InitializeComponent before the base form
		/// is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Builds the controls. The initial texts "Pause" and "Cancel" are the starting states of
		/// the two click handlers, and the label's value is replaced by the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			this.drarinixGroupBox2 = new DRARINIX.LorlaLio.DRARINIXGroupBox();
			this.drarinixProgressBar = new DRARINIX.LorlaLio.DRARINIXProgressBar();
			this.panel2 = new System.Windows.Forms.Panel();
			this.drarinixButtonPause = new DRARINIX.LorlaLio.DRARINIXButton();
			this.drarinixButtonDownload = new DRARINIX.LorlaLio.DRARINIXButton();
			this.panel3 = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.drarinixThreadLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
			this.drarinixUpdateProgressRichEditBox = new DRARINIX.LorlaLio.DRARINIXRichTextBox();
			this.welvoZoStatusLabel = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
			((System.ComponentModel.ISupportInitialize)(this.drarinixGroupBox2)).BeginInit();
			this.drarinixGroupBox2.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// drarinixGroupBox2
			// 
			appearance1.BackColor = System.Drawing.Color.Gainsboro;
			appearance1.BackColor2 = System.Drawing.Color.Transparent;
			appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.drarinixGroupBox2.Appearance = appearance1;
			this.drarinixGroupBox2.BorderStyle = (Infragistics.Win.Misc.GroupBoxBorderStyle)13;
			appearance2.BorderColor = System.Drawing.Color.DimGray;
			this.drarinixGroupBox2.ContentAreaAppearance = appearance2;
			this.drarinixGroupBox2.Controls.Add(this.drarinixProgressBar);
			this.drarinixGroupBox2.Controls.Add(this.panel2);
			this.drarinixGroupBox2.Location = new System.Drawing.Point(7, 6);
			this.drarinixGroupBox2.Name = "drarinixGroupBox2";
			this.drarinixGroupBox2.Size = new System.Drawing.Size(635, 504);
			this.drarinixGroupBox2.TabIndex = 1;
			// 
			// drarinixProgressBar
			// 
			this.drarinixProgressBar.BorderStyle = (Infragistics.Win.UIElementBorderStyle)9;
			this.drarinixProgressBar.Location = new System.Drawing.Point(17, 393);
			this.drarinixProgressBar.Name = "drarinixProgressBar";
			this.drarinixProgressBar.Size = new System.Drawing.Size(601, 19);
			this.drarinixProgressBar.TabIndex = 78;
			this.drarinixProgressBar.Text = "[Formatted]";
			this.drarinixProgressBar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.Transparent;
			this.panel2.Controls.Add(this.welvoZoStatusLabel);
			this.panel2.Controls.Add(this.drarinixButtonPause);
			this.panel2.Controls.Add(this.drarinixButtonDownload);
			this.panel2.Controls.Add(this.panel3);
			this.panel2.Controls.Add(this.drarinixThreadLabel);
			this.panel2.Controls.Add(this.drarinixUpdateProgressRichEditBox);
			this.panel2.Location = new System.Drawing.Point(13, 18);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(608, 474);
			this.panel2.TabIndex = 35;
			// 
			// drarinixButtonPause
			// 
			appearance3.FontData.Name = "Arial";
			this.drarinixButtonPause.Appearance = appearance3;
			this.drarinixButtonPause.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)14;
			this.drarinixButtonPause.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixButtonPause.Location = new System.Drawing.Point(4, 440);
			this.drarinixButtonPause.Name = "drarinixButtonPause";
			this.drarinixButtonPause.Size = new System.Drawing.Size(96, 24);
			this.drarinixButtonPause.TabIndex = 79;
			this.drarinixButtonPause.Text = "Pause";
			this.drarinixButtonPause.Click += new System.EventHandler(this.drarinixButtonPause_Click);
			// 
			// drarinixButtonDownload
			// 
			appearance4.FontData.Name = "Arial";
			this.drarinixButtonDownload.Appearance = appearance4;
			this.drarinixButtonDownload.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)14;
			this.drarinixButtonDownload.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixButtonDownload.Location = new System.Drawing.Point(508, 440);
			this.drarinixButtonDownload.Name = "drarinixButtonDownload";
			this.drarinixButtonDownload.Size = new System.Drawing.Size(96, 24);
			this.drarinixButtonDownload.TabIndex = 78;
			this.drarinixButtonDownload.Text = "Cancel";
			this.drarinixButtonDownload.Click += new System.EventHandler(this.drarinixButtonDownload_Click);
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.Transparent;
			this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panel3.Controls.Add(this.pictureBox1);
			this.panel3.Location = new System.Drawing.Point(4, 3);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(600, 125);
			this.panel3.TabIndex = 71;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(600, 125);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// drarinixThreadLabel
			// 
			appearance5.BackColor = System.Drawing.Color.Transparent;
			appearance5.FontData.Name = "Arial";
			appearance5.TextVAlignAsString = "Middle";
			this.drarinixThreadLabel.Appearance = appearance5;
			this.drarinixThreadLabel.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixThreadLabel.Location = new System.Drawing.Point(3, 132);
			this.drarinixThreadLabel.Name = "drarinixThreadLabel";
			this.drarinixThreadLabel.Size = new System.Drawing.Size(600, 15);
			this.drarinixThreadLabel.TabIndex = 60;
			this.drarinixThreadLabel.Text = "Progress:";
			this.drarinixThreadLabel.UseAppStyling = false;
			// 
			// drarinixUpdateProgressRichEditBox
			// 
			this.drarinixUpdateProgressRichEditBox.BackColor = System.Drawing.Color.White;
			this.drarinixUpdateProgressRichEditBox.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.drarinixUpdateProgressRichEditBox.DetectUrls = false;
			this.drarinixUpdateProgressRichEditBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixUpdateProgressRichEditBox.HideSelection = false;
			this.drarinixUpdateProgressRichEditBox.Location = new System.Drawing.Point(4, 150);
			this.drarinixUpdateProgressRichEditBox.Name = "drarinixUpdateProgressRichEditBox";
			this.drarinixUpdateProgressRichEditBox.ReadOnly = true;
			this.drarinixUpdateProgressRichEditBox.Size = new System.Drawing.Size(600, 200);
			this.drarinixUpdateProgressRichEditBox.TabIndex = 0;
			this.drarinixUpdateProgressRichEditBox.TabStop = false;
			this.drarinixUpdateProgressRichEditBox.Text = "";
			// 
			// welvoZoStatusLabel
			// 
			appearance6.FontData.Name = "Arial";
			appearance6.TextVAlignAsString = "Middle";
			this.welvoZoStatusLabel.Appearance = appearance6;
			this.welvoZoStatusLabel.Location = new System.Drawing.Point(4, 402);
			this.welvoZoStatusLabel.Name = "welvoZoStatusLabel";
			this.welvoZoStatusLabel.Padding = new System.Drawing.Size(0, 0);
			this.welvoZoStatusLabel.Size = new System.Drawing.Size(594, 30);
			this.welvoZoStatusLabel.TabIndex = 80;
			this.welvoZoStatusLabel.TabStop = true;
			this.welvoZoStatusLabel.Value = "Click <b>Install now</b> to install the downloaded components now.<BR/>Click <b>Install at exit</b> to install the downloaded components at EnSuite exit.";
			// 
			// UpdateDocument
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(924, 617);
			this.Controls.Add(this.drarinixGroupBox2);
			this.Name = "UpdateDocument";
			this.Text = "Update";
			((System.ComponentModel.ISupportInitialize)(this.drarinixGroupBox2)).EndInit();
			this.drarinixGroupBox2.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#region IDocument - Virtual methods
		/// <summary>
		/// Each explicit IDocument member forwards to the DocumentBase member or override of the
		/// same name.
		/// </summary>
		bool IDocument.ShowDocument()
		{
			return ShowDocument();
		}
		void IDocument.AttachCallBackFunction()
		{
			AttachCallBackFunction();
		}
		void IDocument.DetactCallBackFunction()
		{
			DetactCallBackFunction();
		}

		bool IDocument.ShowInNewTab 
		{
			get { return this.ShowInNewTab; }
			set { this.ShowInNewTab = value; }
		}
		string IDocument.DocumentName
		{
			get { return this.DocumentName; }
			set { this.DocumentName = value; }
		}

		void IDocument.InitializeDocumentProperties()
		{
			InitializeDocumentProperties();
		}
		void IDocument.ClearDocumentProperties()
		{
			ClearDocumentProperties();
		}
		void IDocument.RefreshDisplay()
		{
			RefreshDisplay();
		}
		bool IDocument.IsActiveTab
		{
			get { return this.IsActiveTab; }
			set { this.IsActiveTab = value; }
		}
		SetDocumentProperties IDocument.SetProperty
		{
			get
			{
				return SetProperty;
			}
		}

		StoreDocumentProperties IDocument.StoreProperty
		{
			get
			{
				return StoreProperty;
			}
		}
		/// <summary>
		/// Reaches the override above, which prepares the job and defers the download to the Load
		/// event.
		/// </summary>
		bool IDocument.PreProcessDocument()
		{
			return PreProcessDocument();
		}

		#endregion
	}
}
