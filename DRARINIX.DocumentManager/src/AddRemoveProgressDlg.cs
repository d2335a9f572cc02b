/*
 * Runs the pending component removals and then the pending installs, each listed in its own XML
 * file, while this dialog shows progress. StartInstallation makes the dialog owned by the caller's
 * form and runs ThreadInstallProduct on the calling thread. That method deletes image files from
 * the Update folder, loads the uninstaller list and passes each .msi or .zip entry to
 * InstallMSIPacks, then does the same for the installer list. Each success writes "Success" back
 * into the list so a later read skips that entry. A failure shows a warning, deletes both lists
 * and stops. Normal completion also deletes both lists.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using DRARINIX.LorlaLio;
using DRARINIX.EnSuiteUIUtility;
using static DRARINIX.DocumentManager.UpdateManager;

namespace DRARINIX.DocumentManager
{
	/* Description		: This file defines the functionality of the progress window displayed when 
						  components are being installed/uninstalled by the Add/Remove Components dialog.
	*/
	internal sealed class AddRemoveProgressDlg : System.Windows.Forms.Form
	{
        private delegate void ProgressValueChangeDelegate(int progressValue);
		private System.ComponentModel.BackgroundWorker backgroundWorker1;
		private System.Windows.Forms.Label drarinixLabel1;
		private System.Windows.Forms.Label drarinixLabel2;
		private System.Windows.Forms.Label drarinixLabel3;
		private DRARINIX.LorlaLio.DRARINIXProgressBar drarinixProgressBar;
		/// <summary>
		/// Path of the XML list of components to install; it is read after the uninstaller list and
		/// deleted when the run ends.
		/// </summary>
		string m_strInstallerFilePath = "";
        string m_strAppName = "";
		/// <summary>
		/// Path of the XML list of components to remove; it is processed before the install list.
		/// </summary>
		string m_strUninstallerXML = "";
        private  System.IntPtr m_ParentWinHandle = new System.IntPtr();
        /// <summary>
        /// Cast to ApplicationBase wherever it is used, so any other IAppInterface implementation
        /// throws InvalidCastException at those points.
        /// </summary>
        private DRARINIX.EnSuiteUIUtility.IAppInterface m_pMainApp = null;


        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private AddRemoveProgressDlg()
        {
            InitializeComponent();

            // Refresh repaints the form as soon as the bar changes, which keeps the progress
            // visible while the install loop holds the thread.
            this.drarinixProgressBar.ValueChanged += new System.EventHandler(this.drarinixProgressBar_ValueChanged);
       }

		// Constructor
	    public AddRemoveProgressDlg(string AppName, string sAddInstallerXMLFilePath, string sUninstallerXMLFilePath, DRARINIX.EnSuiteUIUtility.IAppInterface MainApp) : this()
		{
			m_strInstallerFilePath = sAddInstallerXMLFilePath;
			m_strUninstallerXML = sUninstallerXMLFilePath;
			m_strAppName = AppName;
            m_pMainApp = MainApp;
            SetApplicationName();

		}

		// Entry point for starting the installation
		public  void StartInstallation(System.Windows.Forms.Form parent)
		{
            // Setting Owner keeps this top-level dialog tied to the parent form while the work
            // runs.
            this.Owner = parent;
            ThreadInstallProduct();
		}

        public void UninstallComponents()
        {
        }

        // Read info from the installation xml file
        private bool ReadInstallerXMLFile(System.String xmlFilePath, out ArrayList fileArrayList)
        {
            // The list is always created, so callers can use it even when the method returns
            // false.
            fileArrayList = new ArrayList();

            if (System.IO.File.Exists(xmlFilePath))
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();

                // Malformed XML makes Load throw, and that exception leaves this method uncaught.
                doc.Load(xmlFilePath);

                if (doc.DocumentElement != null)
                {
                        // Parse the xml file and fill the list
                    System.Xml.XmlNodeList oCompList = doc.SelectNodes("DRARINIX_LIST/DRARINIX_COMPONENTS/DRARINIX_COMP");
                    if (oCompList != null)
                    {
                        for(int i=0; i<oCompList.Count;i++)
                        {
                            System.Xml.XmlNode oXNodeComponent = oCompList[i];
                            System.Xml.XmlNode oXNodeStatus = oXNodeComponent.SelectSingleNode("DRARINIX_STATUS");
                            // Entries with no status node, or with status "Success" written by
                            // ModifyInstallationStatusOfProdut, are skipped, so components
                            // finished in an earlier pass are not run again.
                            if (oXNodeStatus == null || oXNodeStatus.InnerText == "Success")  // No status or component already installed
                                continue;
                            
                            System.Xml.XmlNode oXNodeName = oXNodeComponent.SelectSingleNode("DRARINIX_COMPONENT_NAME");
                            if (oXNodeName != null)
                            {
                                System.Xml.XmlNode oXNodePath = oXNodeComponent.SelectSingleNode("DRARINIX_PATH");
                                // An entry whose package file is missing from disk is dropped
                                // without any message.
                                if ((oXNodePath != null) && (System.IO.File.Exists(oXNodePath.InnerText)))
                                {
                                    System.Xml.XmlNode oXNodeOption = oXNodeComponent.SelectSingleNode("DRARINIX_CommandLineOptions");
                                    if(oXNodeOption != null)
                                    {
                                        // An entry is kept only if it has both
                                        // DRARINIX_CommandLineOptions and DRARINIX_Restart nodes,
                                        // though either may be empty.
                                        System.Xml.XmlNode oXNodeRestart = oXNodeComponent.SelectSingleNode("DRARINIX_Restart");
                                        if(oXNodeRestart != null)
                                        {
											SInstallDetails details = new SInstallDetails();
											details.ComponentName = oXNodeName.InnerText;
											details.m_InstallationFilePath = oXNodePath.InnerText;
											details.m_CommandLineOptions = oXNodeOption.InnerText;
										
											// restart option
											if(oXNodeRestart.InnerText.Trim() != "")
												details.m_RestartRequired = System.Convert.ToUInt32(oXNodeRestart.InnerText);
											else
												details.m_RestartRequired = 0;
                                            fileArrayList.Add(details);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Returns true only when at least one runnable entry was found.
            if (fileArrayList.Count > 0)
                    return true;

            return false;
        }

        // Modifies the item status in the installation xml file
        private bool ModifyInstallationStatusOfProdut(System.String strInstallationPackPath, System.String strXMLFilePath)
        {
            bool bRet = false;

            if (System.IO.File.Exists(strXMLFilePath))
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();

                doc.Load(strXMLFilePath);

                if (doc.DocumentElement != null)
                {
                    // Parse the xml file and fill the list
                    System.Xml.XmlNodeList oCompList = doc.SelectNodes("DRARINIX_LIST/DRARINIX_COMPONENTS/DRARINIX_COMP/DRARINIX_PATH");
                    if (oCompList != null)
                    {
                        for (int i = 0; i < oCompList.Count; i++)
                        {
                            System.Xml.XmlNode oXNodeComponent = oCompList[i];
                            if (oXNodeComponent != null)
                            {
                                if (oXNodeComponent.InnerText == strInstallationPackPath)
                                {
                                    // The status is written into the element that directly follows
                                    // DRARINIX_PATH, so the list must keep DRARINIX_STATUS as that
                                    // next sibling. The file is saved at once and only the first
                                    // matching entry is changed.
                                    oXNodeComponent.NextSibling.InnerText = "Success";
                                    doc.Save(strXMLFilePath);
                                    bRet = true;
                                    break;
                                }

                            }
                        }
                    }
                }
            }
            return bRet;
        }


        // Delete all the highlight images 
        private void DeleteHighlightImageFiles()
        {
            // GetFiles throws if the Update folder under the startup path does not exist, and this
            // method does not catch it.
            string[] strFileNames = System.IO.Directory.GetFiles(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Update"));
            for (int i = 0; i < strFileNames.Length; i++)
            {
                string sCurrFile = strFileNames[i];

                string sDocueExt = System.IO.Path.GetExtension(sCurrFile).ToLower();
                // Lower-casing makes the match case-insensitive, so "Shot.PNG" gives ".png" and is
                // deleted.
                if (sDocueExt == ".jpg" || sDocueExt == ".gif" || sDocueExt == ".png" || sDocueExt == ".tiff" || sDocueExt == ".jpeg")
                {
                    // A delete failure, such as a locked file, is ignored so the remaining images
                    // are still tried.
                    try
                    {
                        System.IO.File.Delete(sCurrFile);
                    }
                    catch{}
                }
            }
        }


        /// <summary>
        /// Removes both XML lists so that none of their entries is attempted on a later run.
        /// </summary>
        private void DeleteInstallerXMlFiles()
        {
            if (System.IO.File.Exists(m_strInstallerFilePath))
            {
                System.IO.File.Delete(m_strInstallerFilePath);
            }

            if (System.IO.File.Exists(m_strUninstallerXML))
            {
                System.IO.File.Delete(m_strUninstallerXML);
            }
        }


        private void DeleteComponentTextFile(System.String sFileName)
        {
            // Spaces are removed from the component name, so "Viewer Pack" maps to "ViewerPack" in
            // the installertemp folder.
            sFileName = sFileName.Replace(" ", "");

            string sFullPath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "installertemp", sFileName);

            if (System.IO.File.Exists(sFullPath))
            {
                System.IO.File.Delete(sFullPath);
            }
        }

		// Installation of the MSI package
		private int ThreadInstallProduct()
		{
            // Waits one second before any work starts.
            System.Threading.Thread.Sleep(1000);

            DeleteHighlightImageFiles();
            ArrayList installationList;

            SInstallDetails details = new SInstallDetails();
			
			if (this.ReadInstallerXMLFile(m_strUninstallerXML, out installationList))
			{
				// The total count and the index i go to MSIClassUpDateManager together with the
				// progress bar. Entries that are not .msi or .zip still count toward this total.
				int nUninstallItemsCount = installationList.Count;
				for (int i = 0;  i < installationList.Count; i++)
				{   
					if (i>0)
					{
						// Removals pause one second between items but not before the first one.
						System.Threading.Thread.Sleep(1000);
					}
					details = (SInstallDetails) installationList[i];
					
					System.String sExt = System.IO.Path.GetExtension(details.m_InstallationFilePath);

					// IF MSI/ZIP Pack, Execute the pack
					if (sExt.ToLower() == ".msi" || sExt.ToLower() == ".zip")
					{
						// isAddRemove is false for this removal pass and true for the install
						// pass.
						int nRet = InstallMSIPacks(details, i, nUninstallItemsCount, m_strUninstallerXML, false);
                        if (nRet == 0)
                        {
							// Result 0 means success, and only in this removal pass is the
							// component's text file in installertemp then deleted.
							DeleteComponentTextFile(details.ComponentName);
                        }
                        else if(nRet == 2)
                        {
                            // Result 2 means the package failed and the warning has already been
                            // shown. Both lists are deleted and the remaining items are abandoned.
                            DeleteInstallerXMlFiles();
                            return 0;
                        }
					}
				}
			}

            installationList = null;

			if (this.ReadInstallerXMLFile(m_strInstallerFilePath, out installationList))
			{
                int nInstallationItemsCount = installationList.Count;
				for (int i = 0;  i < installationList.Count; i++)
				{
                    // Installs pause one second before every item, including the first.
                    System.Threading.Thread.Sleep(1000);

                    details = (SInstallDetails)installationList[i];

                    System.String sExt = System.IO.Path.GetExtension(details.m_InstallationFilePath);

                    // IF MSI/ZIP Pack, Execute the pack
                    if (sExt.ToLower() == ".msi" || sExt.ToLower() == ".zip")
                    {
                        int nRet = InstallMSIPacks(details, i, nInstallationItemsCount, m_strInstallerFilePath, true);
                        if (nRet == 2)
                        {
                            DeleteInstallerXMlFiles();
                            return 0;
                        }
                    }
                }

                if (installationList.Count > 0)
                {
                    // When the application was started to install components from the command
                    // line, a confirmation is shown and the application exits.
                    if (((ApplicationBase)m_pMainApp).bIsAppFromCompInstallCmdLine == true)
                    {
						// details still holds the last entry read from the list, so the message
						// names only that component.
						GeneralUI.ActivateInfoMsgWnd(this, "Add/Remove Components", "Add Component", "'" + details.ComponentName + "' installed successfully. Click 'OK' to close " + m_strAppName + ".");
                        ((ApplicationBase)m_pMainApp).ExitApplication();
                    }
                }
			}

			// delete the installer.xml file if it still exists in folder
			if (System.IO.File.Exists(m_strInstallerFilePath))
			{
				// Deleting both lists on normal completion leaves no entries pending for the next
				// run.
				System.IO.File.Delete(m_strInstallerFilePath);
            }

            if (System.IO.File.Exists(m_strUninstallerXML))
            {
                System.IO.File.Delete(m_strUninstallerXML);
            }
			return 0;
		}

        private void ShowWarningMesssage()
        {
            // The support address is taken from ApplicationBase at the time the message is shown.
            System.Windows.Forms.MessageBox.Show(this, m_strAppName + " will exit now due to fatal error in Add/Remove Components. To continue working with the product, restart " + m_strAppName + ".\n\r\n\rIf the problem persists, please contact technical support at " + ((ApplicationBase)this.m_pMainApp).GetCompanySupportEmail() + "\n\r", m_strAppName);
        }

		// Handle MSI packs
        private int InstallMSIPacks(SInstallDetails InstallDetails, int i, int nTotalInstallationFiles, string xmlfilePath, bool isAddRemove)
        {
            // The progress bar is passed by reference so the installer object can update it, along
            // with the item index and total.
            MSIClassUpDateManager MSIInstaller = new MSIClassUpDateManager(ref this.drarinixProgressBar, InstallDetails, i, nTotalInstallationFiles, this.m_pMainApp);
            
            try
            {
                // On success the entry is marked "Success" in the given list, and a false result
                // is treated as fatal and returns 2.
                if (MSIInstaller.InstallProduct(isAddRemove))
                {
                    ModifyInstallationStatusOfProdut(InstallDetails.m_InstallationFilePath, xmlfilePath);
                }
                else
                {
                    ShowWarningMesssage();
                    return 2;
                }
            }
            catch (Exception ex)
            {
                // Exception details are appended to InstallError.log in the startup folder, and
                // FileMode.Append creates the file if it is absent.
                System.IO.StreamWriter writer = new System.IO.StreamWriter(new System.IO.FileStream(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "InstallError.log"),System.IO.FileMode.Append, System.IO.FileAccess.Write));

                if (writer != null)
                {
                    writer.Write("\n\rException occured in InstallProduct of " + InstallDetails.m_InstallationFilePath + "\n\r");
                    writer.Write("\n\r" + ex.GetType().ToString() + "\n\r");
                    writer.Write("\n\r" + ex.Message + "\n\r");
                    writer.Close();
                }

                ShowWarningMesssage();
                return 2;
            }

            // Returns 0 for success and 2 for failure, which ThreadInstallProduct tests.
            return 0;
        }

        #region Event Functions
        // Events that relate to the Update Manager
		private void pObject_ProgressEventUpdateManager(int ProgressValue)
		{
		}

        // Sets the apllication name in the dialog
        private void SetApplicationName()
        {
            // Both labels keep their designer text when the name is null.
            if (m_strAppName != null)
            {
                drarinixLabel1.Text = m_strAppName;
                drarinixLabel2.Text = "Installing " + m_strAppName + " components. Please wait ...";
            }
        }

		private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// Runs the same sequence on a worker thread. ThreadInstallProduct returns 0 on every
			// path, so Result is always 0.
			e.Result = ThreadInstallProduct();
		}

		private void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
		}

		private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
		}

        #endregion
		
        // Change the value of the progress bar
		private void ChangeProgressBarValue(int progressValue)
		{
            // When called from a non-UI thread, the call is queued to the form's thread. EndInvoke
            // then blocks until the value is set, which makes it work like a synchronous Invoke.
            if (this.drarinixProgressBar.InvokeRequired == true)
            {
                System.Windows.Forms.Form call = this;
            
                System.IAsyncResult aResult = call.BeginInvoke(new ProgressValueChangeDelegate(this.ChangeProgressBarValue), new Object[] { progressValue });
                call.EndInvoke(aResult);
                return;
            }

            this.drarinixProgressBar.Value = progressValue;
		}

        private void drarinixProgressBar_ValueChanged(object sender, System.EventArgs e)
        {
            // Forces the whole form to repaint at once rather than waiting for the message loop.
            this.Refresh();
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Container-held components are released only on explicit disposal, not during
            // finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
        this.drarinixLabel1 = new System.Windows.Forms.Label();
        this.drarinixLabel2 = new System.Windows.Forms.Label();
        this.drarinixLabel3 = new System.Windows.Forms.Label();
        this.drarinixProgressBar = new DRARINIX.LorlaLio.DRARINIXProgressBar();
        this.SuspendLayout();

        this.backgroundWorker1.WorkerReportsProgress = true;
        this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
        this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
        this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
        // 
        // drarinixLabel1
        // 
        this.drarinixLabel1.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        this.drarinixLabel1.ForeColor = System.Drawing.Color.DimGray;
        this.drarinixLabel1.Location = new System.Drawing.Point(8, 6);
        this.drarinixLabel1.Name = "drarinixLabel1";
        this.drarinixLabel1.Size = new System.Drawing.Size(383, 32);
        this.drarinixLabel1.TabIndex = 0;
        // 
        // drarinixLabel2
        // 
        this.drarinixLabel2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        this.drarinixLabel2.Location = new System.Drawing.Point(12, 45);
        this.drarinixLabel2.Name = "drarinixLabel2";
        this.drarinixLabel2.Size = new System.Drawing.Size(342, 17);
        this.drarinixLabel2.TabIndex = 0;
        // 
        // drarinixLabel3
        // 
        this.drarinixLabel3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        this.drarinixLabel3.Location = new System.Drawing.Point(12, 69);
        this.drarinixLabel3.Name = "drarinixLabel3";
        this.drarinixLabel3.Size = new System.Drawing.Size(242, 17);
        this.drarinixLabel3.TabIndex = 0;
        this.drarinixLabel3.Text = "Installation progress:";
        // 
        // drarinixProgressBar
        // 
        this.drarinixProgressBar.Location = new System.Drawing.Point(12, 93);
        this.drarinixProgressBar.Name = "drarinixProgressBar";
        this.drarinixProgressBar.Size = new System.Drawing.Size(376, 20);
        this.drarinixProgressBar.TabIndex = 0;
        // 
        // AddRemoveProgressDlg
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(399, 123);
        this.ControlBox = false;
        this.Controls.Add(this.drarinixProgressBar);
        this.Controls.Add(this.drarinixLabel3);
        this.Controls.Add(this.drarinixLabel2);
        this.Controls.Add(this.drarinixLabel1);
        this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "AddRemoveProgressDlg";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = " Installer";
        this.TopMost = true;
        this.ResumeLayout(false);
        }
        #endregion
        #endregion
    }
}
