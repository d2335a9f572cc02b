/*
 * Runs a hidden, top-most progress window that installs the pending components listed in an XML
 * file. It is started either by another local process over .NET remoting, or by a relaunch with
 * command-line arguments after a self-restart. The constructor publishes a
 * DRARINIXRemoteInstallObject on a local TCP channel, and that object's events route remote calls
 * into the form's handlers. Starting an installation first bumps a count in the XML. A
 * BackgroundWorker then reads the entries not yet marked "Success" and runs each one: .exe files
 * are executed, .zip files are extracted, and anything else goes to MSIClass. Each finished entry
 * is marked "Success" in the same file. A worker result of 1 sets the XML self-restart flag and
 * restarts the application, which resumes with the remaining entries. m_bIsBusy is shared state
 * that prevents overlapping runs.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Xml;
using System.Security.Principal;
using System.Diagnostics;
using System.Runtime.Remoting ;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;
using System.Runtime.Remoting.Channels.Tcp;
using System.Linq;

namespace WelvoZo
{
	internal sealed class WelvoZoer:System.Windows.Forms.Form 
	{
		
		/// <summary>
		/// The reference returned when mi_Transfer is published under the URI "CCEFWInstaller".
		/// </summary>
		private ObjRef mi_Service;
		private TcpChannel mi_Channel;
		private DRARINIXRemoteInstallObject mi_Transfer;
		/// <summary>
		/// Set at the start of an installation and cleared only in the worker's completion handler.
		/// While it is set, start requests are ignored, remote kill requests do nothing, and
		/// GetInstallationDetails returns null.
		/// </summary>
		private bool m_bIsBusy = false;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label drarinixLabel1;
		private System.Windows.Forms.Label drarinixLabel2;
		private System.Windows.Forms.Label drarinixLabel3;
		private System.Windows.Forms.ProgressBar drarinixProgressBar;
		/// <summary>
		/// The XML list that drives everything: the installation count, per-component status and
		/// the self-restart flag are all read and rewritten here. The file is deleted at the end
		/// when m_bInstallCase is false.
		/// </summary>
		private string m_strInstallerFilePath = "";		
		/// <summary>
		/// When true, the program at m_ExePath is launched after installing and the XML is kept.
		/// When false, the XML is deleted and the window closes.
		/// </summary>
		private bool m_bInstallCase = false;
		/// <summary>
		/// The process name polled by CheckApplicationState, also shown in the labels and message
		/// boxes.
		/// </summary>
		private string m_appName = "";
		private string m_ExePath = "";
		private System.ComponentModel.BackgroundWorker backgroundWorker1;
		/// <summary>
		/// Set once the reverse re-install pass has been queued, so that pass runs at most once per
		/// form instance.
		/// </summary>
		private bool IsMsiMovedToDRARINIXPath = false;
		private WelvoZoer()
		{
			InitializeComponent();
			// Turns off the HTTP 100-Continue handshake for ServicePointManager-based requests
			// made in this process.
			System.Net.ServicePointManager.Expect100Continue = false;
			IDictionary channelProperties = new Hashtable();
			channelProperties["port"] = 8678;
			channelProperties["rejectRemoteRequests"] = true;
			mi_Channel = new TcpChannel(channelProperties, null, null);
			// The channel must be registered before Marshal so the published object can receive
			// calls.
			ChannelServices.RegisterChannel(mi_Channel);
			if (mi_Channel == null)
				throw new Exception("Exception: Channel object creation failed");
			mi_Transfer = new DRARINIXRemoteInstallObject();
			if (mi_Transfer == null)
				throw new Exception("Exception: Remote install object creation failed");
			mi_Service = RemotingServices.Marshal(mi_Transfer, "CCEFWInstaller");
			if (mi_Service == null)
				throw new Exception("Exception: Remote service object creation failed");
			// Remote method calls on mi_Transfer raise these events, which is how clients drive
			// the form. The handlers run on remoting threads, not the UI thread.
			mi_Transfer.m_setInstallationDetails +=new SetInstallationDetails(mi_Transfer_m_setInstallationDetails);
			mi_Transfer.m_startInstallation+=new StartInstallation(mi_Transfer_m_startInstallation);
			mi_Transfer.m_isInstallerBusy +=new IsInstallerBusy(mi_Transfer_m_isInstallerBusy);
			mi_Transfer.m_killInstaller +=new KillApplication(mi_Transfer_m_killInstaller);
		}

		/// <summary>
		/// args[0] is read unconditionally. The other three arguments (install case, app name, exe
		/// path) are read only when the XML's DRARINIX_SelfRestart node says "Yes". That flag is
		/// written by ThreadInstallProduct before a restart, so this path resumes an interrupted
		/// installation.
		/// </summary>
		public WelvoZoer(string[] args) :this()
		{
			if(System.IO.File.Exists(args[0]))
			{
				XmlDocument oXML=new XmlDocument();
				oXML.Load(args[0]);
				XmlNode oDRARINIXSelfRestartNode = oXML.DocumentElement.SelectSingleNode("DRARINIX_SelfRestart");
				if(oDRARINIXSelfRestartNode.InnerText=="Yes")
				{
					// The flag is reset and saved before resuming, so a later launch with the same
					// arguments does not resume again.
					oDRARINIXSelfRestartNode.InnerText="No";
					oXML.Save(args[0]);
					m_strInstallerFilePath = args[0];
					m_bInstallCase = Convert.ToBoolean(args[1]);
					m_appName=args[2];
					m_ExePath=args[3];
					// The Load handler is hooked only for a resume. Otherwise the window stays
					// invisible (Opacity 0) until a remote StartInstallation call arrives.
					Load += new System.EventHandler(this.WelvoZoer_Load);
				}
			}
		}

		private void WelvoZoer_Load(object sender, System.EventArgs e)
		{	
			SetApplicationName();
			mi_Transfer_m_startInstallation();
		}
		
		/// <summary>
		/// Ignored while an installation runs, so a remote caller cannot close the window
		/// mid-install.
		/// </summary>
		private void mi_Transfer_m_killInstaller()
		{
			if(!m_bIsBusy)
				Close();
		}
		private bool mi_Transfer_m_isInstallerBusy()
		{
			return m_bIsBusy;
		}
		/// <summary>
		/// Entry point for both remote starts and resumes. A second call while busy returns at
		/// once.
		/// </summary>
		private void mi_Transfer_m_startInstallation()
		{
			if(m_bIsBusy)
				return;
			// The designer sets Opacity to 0, so this is what first makes the window visible.
			Opacity = 1;
			m_bIsBusy = true;

			//Update installation count
			XmlDocument xDoc=new XmlDocument();
			xDoc.Load(m_strInstallerFilePath);
			XmlElement oListElement=xDoc.DocumentElement;
			if(oListElement!=null)
			{
				// An existing count is incremented, for example "3" becomes "4". A missing node is
				// created with "0", so the first recorded run reads 0. ThreadInstallProduct later
				// decrements this count before a self-restart.
				XmlNode oWelvoZoationCountNode=xDoc.SelectSingleNode("DRARINIX_LIST/DRARINIX_InstallationCount");
				if(oWelvoZoationCountNode!=null)
				{
					int nCount=Convert.ToInt32(oWelvoZoationCountNode.InnerText);
					nCount++;
					oWelvoZoationCountNode.InnerText=nCount.ToString();
				}
				else
				{
					XmlNode tmp_node;
					tmp_node = xDoc.CreateNode(XmlNodeType.Element,"DRARINIX_InstallationCount","");
					tmp_node.InnerXml = "0";
					oListElement.AppendChild(tmp_node);
				}
				xDoc.Save(m_strInstallerFilePath);
			}
			// The installation itself runs off the UI thread. m_bIsBusy stays true until
			// RunWorkerCompleted.
			backgroundWorker1.RunWorkerAsync();
		}

		/// <summary>
		/// Collects the pending entries in document order. An entry qualifies only if it has a
		/// DRARINIX_STATUS that is not "Success", a DRARINIX_PATH naming an existing file or ending
		/// in .msi, a DRARINIX_CommandLineOptions node and a DRARINIX_Restart node. An entry
		/// without a status node is skipped. The method returns true only if at least one entry
		/// qualified.
		/// </summary>
		private bool ReadInstallerXMLFile(out ArrayList fileArrayList)
		{
			fileArrayList = new ArrayList();
			if(System.IO.File.Exists(m_strInstallerFilePath))
			{
				XmlDocument oXML=new XmlDocument();
				oXML.Load(m_strInstallerFilePath);
				if(oXML.DocumentElement !=null)
				{						
					XmlNodeList oInstallerNode=oXML.SelectNodes("DRARINIX_LIST/DRARINIX_COMPONENTS/DRARINIX_COMP");
					if(oInstallerNode!=null)
					{
						for(int nCount=0;nCount<oInstallerNode.Count;nCount++)
						{
							XmlNode node = oInstallerNode[nCount] ;
							XmlNode oInstallStatusNode=node.SelectSingleNode("DRARINIX_STATUS");
							if(oInstallStatusNode!=null && oInstallStatusNode.InnerText != "Success")
							{								
								XmlNode oInstallationPathNode=node.SelectSingleNode("DRARINIX_PATH");
								
								if(oInstallationPathNode !=null && ((System.IO.File.Exists(oInstallationPathNode.InnerText))||(System.IO.Path.GetExtension(oInstallationPathNode.InnerText).ToLower()==".msi")))
								{
									XmlNode oCommandLineOptionsNode=node.SelectSingleNode("DRARINIX_CommandLineOptions");
									if(oCommandLineOptionsNode!=null)
									{
										XmlNode oDRARINIXRestartNode=node.SelectSingleNode("DRARINIX_Restart");
										if(oDRARINIXRestartNode!=null)
										{	
											XmlNode oDRARINIXProductIDNode=node.SelectSingleNode("DRARINIX_PID");
											XmlNode oDRARINIXFixCompNode=node.SelectSingleNode("DRARINIX_FixCompNode");
											SInstallDetails fileDetails = new SInstallDetails();
											fileDetails.m_InstallationFilePath = oInstallationPathNode.InnerText;
											fileDetails.m_CommandLineOptions = oCommandLineOptionsNode.InnerText;
											// Convert.ToUInt32 throws on non-numeric text. A value
											// of 1 requests a restart after this component.
											fileDetails.m_RestartRequired = Convert.ToUInt32(oDRARINIXRestartNode.InnerText);
											if(oDRARINIXProductIDNode!=null)
												fileDetails.m_ProductID = oDRARINIXProductIDNode.InnerText;
											
											// The text is parsed as an integer, and any non-zero
											// value means true, so "1" and "2" both give true
											// while "0" gives false. An empty or missing node also
											// gives false.
											if(oDRARINIXFixCompNode!=null && oDRARINIXFixCompNode.InnerText!="")
												fileDetails.m_FixComponent= Convert.ToBoolean(Convert.ToInt32(oDRARINIXFixCompNode.InnerText));
											else 
												fileDetails.m_FixComponent= false;
											
											fileDetails.m_IsInstallFixComp = false;
											fileArrayList.Add(fileDetails);
										}
									}
								}
							}
						}//end of for
					}
				}
			}
			if(fileArrayList.Count > 0)
				return true;
			return false;
		}

		/// <summary>
		/// Matches the first DRARINIX_PATH whose text equals the given path exactly
		/// (case-sensitive) and writes "Success" into its next sibling. Status updates therefore
		/// depend on the status element directly following the path element. Returns false when the
		/// file is missing or no path matches.
		/// </summary>
		private bool ModifyInstallationStatusOfProdut(string strInstallationPackPath)
		{
			bool bReturn = false;
			if(System.IO.File.Exists(m_strInstallerFilePath))
			{
				XmlDocument oXML=new XmlDocument();
				oXML.Load(m_strInstallerFilePath);
				if(oXML.DocumentElement !=null)
				{
					XmlNodeList oInstallerNode=oXML.SelectNodes("DRARINIX_LIST/DRARINIX_COMPONENTS/DRARINIX_COMP/DRARINIX_PATH");
					if(oInstallerNode!=null)
					{
						for(int nCount=0;nCount<oInstallerNode.Count;nCount++)
						{							
							XmlNode node = oInstallerNode[nCount] ;
							if(node!=null && node.InnerText == strInstallationPackPath)
							{
								XmlNode oInstallStatusNode=node.NextSibling;
								oInstallStatusNode.InnerText = "Success";								
								oXML.Save(m_strInstallerFilePath);
								bReturn = true;
								break;
							}							
						}
					}
				}				
			}
			return bReturn;
		}
		
		/// <summary>
		/// Runs on the worker thread, so every dialog and Close call goes through Invoke. The
		/// method waits 2 s, then checks for the process up to five times, sleeping 1 s after each
		/// of the first four hits. That gives the application about 2 + 4 × 1 = 6 s to exit before
		/// the user is asked.
		/// </summary>
		private bool CheckApplicationState()
		{
			//Check whether the application is running or not
			System.Threading.Thread.Sleep(2000);
			for(int nCount=0;nCount<5;nCount++)
			{
				Process[] pArray = Process.GetProcessesByName(m_appName);
				if(pArray.Length>0)
				{
					if(nCount<4)
                    {
						System.Threading.Thread.Sleep(1000);
					}
					else
					{
						do
						{
							// Keeps asking until no process with that name remains. Cancel closes
							// the window and makes the caller return 2.
							if((DialogResult)Invoke(new Func<DialogResult>(() => MessageBox.Show(this,m_appName +" application is still running! To continue with installation, please exit "+m_appName+" application and click \'OK\'. \n\r\n\rTo terminate the installation process click \'Cancel\'",m_appName,MessageBoxButtons.OKCancel,MessageBoxIcon.Hand)))==DialogResult.Cancel)
							{
								Invoke(new MethodInvoker(Close));
								return false;
							}
							pArray = null;
							pArray = Process.GetProcessesByName(m_appName);
						}while(pArray.Length>0);
						break;
					}
				}
				else
				{
					break;
				}
			}//for
			return true;
		}

		/// <summary>
		/// Clears image files from the Update folder beside m_ExePath, matching extensions
		/// case-insensitively, before components are installed.
		/// </summary>
		private void DeleteHighlightImageFiles()
		{

			string fPath = System.IO.Path.GetDirectoryName(m_ExePath);
			fPath= System.IO.Path.Combine(fPath, "Update");
			string[] files = Directory.GetFiles(fPath);
			
			foreach(string file in files)
			{
				string ext = Path.GetExtension(file).ToLower();
				if(ext==".jpg" || ext==".gif" || ext==".png" || ext==".tiff" || ext==".jpeg")
					File.Delete(file);
			}
		}

		/// <summary>
		/// Returns 0 when the list is done, 1 when a restart is needed before the next component,
		/// and 2 when the run was aborted (the window has already been asked to close). Any
		/// exception thrown here reaches RunWorkerCompleted as e.Error.
		/// </summary>
		private int ThreadInstallProduct()
		{
			DeleteHighlightImageFiles();

			if(!(CheckApplicationState()))
			{
				return 2;
			}

			ArrayList oFilesArrayList;
			if(ReadInstallerXMLFile(out oFilesArrayList))
			{
				int nTotalInstallationFiles = oFilesArrayList.Count;
				for(int nCount=0;nCount<oFilesArrayList.Count;nCount++)
				{
					// Components are installed one at a time with a 1 s pause between them.
					if(nCount>0)
						System.Threading.Thread.Sleep(1000);

					if(ProcessInstallProdcut(oFilesArrayList[nCount],nCount,nTotalInstallationFiles) == 2)
						return 2;

					// After the last component, if that entry is flagged as a fix component, the
					// whole list is reinstalled once more in reverse by
					// MoveLatestMsiToDRARINIXPathToInstall.
					if(nCount==oFilesArrayList.Count - 1 && ((SInstallDetails)oFilesArrayList[oFilesArrayList.Count - 1]).m_FixComponent && !IsMsiMovedToDRARINIXPath)
					{
						if(MoveLatestMsiToDRARINIXPathToInstall(oFilesArrayList) == 2)
							return 2;
					}

					// A restart flag on the last entry is ignored, because no later component
					// would be resumed.
					if(((SInstallDetails)oFilesArrayList[nCount]).m_RestartRequired == 1 && nCount!=oFilesArrayList.Count - 1)
					{						
						//Modify installation count and System restart needed flag
						XmlDocument xDoc=new XmlDocument();
						xDoc.Load(m_strInstallerFilePath);
						XmlElement oListElement=xDoc.DocumentElement;
						if(oListElement!=null)
						{
							XmlNode oWelvoZoationCountNode=oListElement.SelectSingleNode("DRARINIX_InstallationCount");
							// Undoes the increment that the relaunch's
							// mi_Transfer_m_startInstallation will make. For example, a count of 4
							// drops to 3 here and is back to 4 after resuming. This assumes
							// DRARINIX_InstallationCount and DRARINIX_SelfRestart exist under the
							// root.
							int nCount1=Convert.ToInt32(oWelvoZoationCountNode.InnerText);
							nCount1--;
							oWelvoZoationCountNode.InnerText=nCount1.ToString();
							XmlNode oDRARINIXSelfRestartNode=oListElement.SelectSingleNode("DRARINIX_SelfRestart");
							oDRARINIXSelfRestartNode.InnerText="Yes";
							xDoc.Save(m_strInstallerFilePath);
						}
						// RunWorkerCompleted sees 1 and calls Application.Restart. The constructor
						// then finds SelfRestart "Yes", and ReadInstallerXMLFile skips the entries
						// already marked "Success".
						return 1;
					}
				}//for
				// Reached only when at least one entry was pending.
				Invoke(new MethodInvoker(() => drarinixProgressBar.Value = drarinixProgressBar.Maximum));
			}
			// An empty list also ends up here, so the launch or cleanup happens even when nothing
			// was installed.
			if(m_bInstallCase)
				System.Diagnostics.Process.Start(m_ExePath);
			else
			{			
				if(System.IO.File.Exists(m_strInstallerFilePath))
					System.IO.File.Delete(m_strInstallerFilePath);
				Invoke(new MethodInvoker(Close));
			}
			return 0;
		}

		private void ShowWarningMesssage()
		{
			// Invoke blocks the worker until the user dismisses the box, so the Close that follows
			// happens only after that.
			Invoke(new MethodInvoker(() => MessageBox.Show(this,m_appName +" will exit now due to fatal error in Update. To continue working with the product, restart "+m_appName+".\n\r\n\rIf the problem persists, please contact technical support.\n\r",m_appName)));
		}

		/// <summary>
		/// Raised through SetInstallDetails. It stores the values the next start request will use
		/// and refreshes the labels.
		/// </summary>
		private void mi_Transfer_m_setInstallationDetails(string strXMLFilePath,bool bInstallCase,string strAppName,string ExePath)
		{
			m_ExePath = ExePath;
			m_strInstallerFilePath = strXMLFilePath;
			m_bInstallCase = bInstallCase;
			m_appName = strAppName;
			SetApplicationName();
		}
		private void SetApplicationName()
		{
			if(m_appName != null)
			{
				drarinixLabel1.Text = m_appName;
				drarinixLabel2.Text = "Installing " + m_appName + " components. Please wait ...";
			}
		}
		//nTotalInstallationFiles is always greater than zero;
		private int ProcessInstallProdcut(object FileArrayList,int CurrentFile,int nTotalInstallationFiles)
		{			
			// Dispatches on the extension of the installation path. The progress value is 100 ×
			// (CurrentFile + 1) / nTotalInstallationFiles; for the second of three files that is
			// 200 / 3 = 66.
			SInstallDetails fileDetails = (SInstallDetails)FileArrayList;
			string ext = Path.GetExtension(fileDetails.m_InstallationFilePath);
			if(String.Compare(ext.ToLower(),".exe",true)==0)
			{
				ProcessStartInfo p1;
				if(fileDetails.m_CommandLineOptions.Length>0)
					p1 = new ProcessStartInfo(fileDetails.m_InstallationFilePath,fileDetails.m_CommandLineOptions);
				else
					p1 = new ProcessStartInfo(fileDetails.m_InstallationFilePath);

				try
				{
					System.Diagnostics.Process p = System.Diagnostics.Process.Start(p1);
					// The exit code is not examined. Once the process exits, the entry is marked
					// "Success" and the file is deleted.
					p.WaitForExit();
					//Modify progress status
					Invoke(new MethodInvoker(() => drarinixProgressBar.Value = (100*(CurrentFile+1))/nTotalInstallationFiles));
					//Modify xml status on success
					ModifyInstallationStatusOfProdut(fileDetails.m_InstallationFilePath);
				}
				catch(Exception e)
				{
					// Appends to InstallError.log in the application's startup folder, then warns,
					// closes the window and returns 2 to stop the whole run.
					StreamWriter sWriter=new StreamWriter(new FileStream(Path.Combine(Application.StartupPath,"InstallError.log"),FileMode.Append,FileAccess.Write));
					if(sWriter!=null)
					{
						sWriter.Write("\n\rException occured in InstallationProcess of " + fileDetails.m_InstallationFilePath + "\n\r" );
						sWriter.Write("\n\r" + e.GetType().ToString() + "\n\r");
						sWriter.Write("\n\r" + e.Message + "\n\r");
						sWriter.Close();
					}
					ShowWarningMesssage();
					Invoke(new MethodInvoker(Close));
                    return 2;
				}
				if(System.IO.File.Exists(fileDetails.m_InstallationFilePath))
					System.IO.File.Delete(fileDetails.m_InstallationFilePath);
			}
			else
			{
                if (String.Compare(ext.ToLower(), ".zip", true) == 0)
                {

                    bool ret;
                    StreamWriter logFileWriter=null;
                    try
                    {
                        logFileWriter = new StreamWriter(new FileStream(Path.Combine(Application.StartupPath, "InstallError.log"), FileMode.Append, FileAccess.Write));                         
                        logFileWriter.Write("\n\r\n\r---------------------------------------------------------------------------\n\r\n\r");
                        logFileWriter.Write("\n\rStart installation of " + Path.GetFileName(fileDetails.m_InstallationFilePath) + "\n\r\n\r");


                        string cmdLine = fileDetails.m_CommandLineOptions;
                        bool bEnableHandleFilesInUse = false;
                        if (!string.IsNullOrEmpty(cmdLine))
                        {
                            // The option "handle_files_inuse" (matched as a case-insensitive
                            // substring of the command-line options) selects UnZipFolder_New over
                            // UnZipFolder.
                            bEnableHandleFilesInUse = cmdLine.ToLower().Contains("handle_files_inuse");
                        }
                        //Read the zip file into stream
                        //Open specified folder and extract contents of the stream
                        UnZipApi objUnZip = new UnZipApi();
                        if (!bEnableHandleFilesInUse)
                            ret = objUnZip.UnZipFolder(fileDetails.m_InstallationFilePath, new int[] { 1 });
                        else
                            ret = objUnZip.UnZipFolder_New(fileDetails.m_InstallationFilePath, new int[] { 1 });
                        //Modify progress status
                        Invoke(new MethodInvoker(() => drarinixProgressBar.Value = (100 * (CurrentFile + 1)) / nTotalInstallationFiles));
                        //Modify xml status on success
                        if (ret)
                            ModifyInstallationStatusOfProdut(fileDetails.m_InstallationFilePath);
                        // When extraction returns false, the entry is only logged as Failed. It
                        // keeps its status and file, still returns 0, and is therefore picked up
                        // again by a later run.
                        if (ret)
                            logFileWriter.Write("\n\rInstallation Status  : Success\n\r\n\r");
                        else
                            logFileWriter.Write("\n\rInstallation Status  : Failed\n\r\n\r");
                        logFileWriter.Write("\r\n\rEnd of the installation");
                        logFileWriter.Write("\n\r\n\r---------------------------------------------------------------------------\n\r\n\r");
                        logFileWriter.Close();
                    }
                    catch (Exception)
                    {
                        // here log the exception
                        if (logFileWriter != null)
                        {
                            logFileWriter.Write("\n\rException occured while installing" + Path.GetFileNameWithoutExtension(fileDetails.m_InstallationFilePath) + "\n\r\n\r");
                            logFileWriter.Write("\n\r\n\r---------------------------------------------------------------------------\n\r\n\r");
                            logFileWriter.Close();
                        }
                        Invoke(new MethodInvoker(Close));
                        return 2;
                    }
                    if (ret && File.Exists(fileDetails.m_InstallationFilePath))
                        File.Delete(fileDetails.m_InstallationFilePath);
                    return 0;
                }
                // Every other extension, including .msi, is handed to MSIClass, which receives the
                // progress bar by ref along with the file's position in the list.
                MSIClass objmsiClass = new MSIClass(ref drarinixProgressBar, fileDetails, CurrentFile, nTotalInstallationFiles);
                try
				{
					if(objmsiClass.InstallProduct())
					{
						//Modify xml status on success
						ModifyInstallationStatusOfProdut(fileDetails.m_InstallationFilePath);
						// A fix-component package is kept on disk so the later reverse pass can
						// reinstall it.
						if(System.IO.File.Exists(fileDetails.m_InstallationFilePath) && !fileDetails.m_FixComponent)
							System.IO.File.Delete(fileDetails.m_InstallationFilePath);
					}
					else
					{
						ShowWarningMesssage();
						Invoke(new MethodInvoker(Close));				
                        return 2;
					}
				}
				catch(Exception e)
				{					
					StreamWriter sWriter=new StreamWriter(new FileStream(Path.Combine(Application.StartupPath,"InstallError.log"),FileMode.Append,FileAccess.Write));
					if(sWriter!=null)
					{
						sWriter.Write("\n\rException occured in InstallProduct of " + fileDetails.m_InstallationFilePath + "\n\r" );
						sWriter.Write("\n\r" + e.GetType().ToString() + "\n\r");
						sWriter.Write("\n\r" + e.Message + "\n\r");
						sWriter.Close();
					}
					ShowWarningMesssage();
					Invoke(new MethodInvoker(Close));					
                    return 2;
				}
			}
            return 0;
		}

		/// <summary>
		/// For each entry, a same-named file in StartupPath\Update overwrites the entry's path and
		/// is then removed. The options become fixed Windows Installer properties: suppress
		/// reboots, hide the product from Add/Remove Programs, reinstall all files, and install per
		/// machine. Entries are then installed in reverse order, with the progress bar restarting
		/// over this list's count. Returns 2 as soon as any install aborts.
		/// </summary>
		private int MoveLatestMsiToDRARINIXPathToInstall(ArrayList MsiFilepathArrayList)
		{
			ArrayList MsiArray = new ArrayList();
			for(int i=0;i<MsiFilepathArrayList.Count;i++)
			{
				SInstallDetails fileDetail =  (SInstallDetails)MsiFilepathArrayList[i];
				string updtateDir=Path.Combine(Application.StartupPath,"Update",Path.GetFileName(fileDetail.m_InstallationFilePath));
				if(System.IO.File.Exists(updtateDir))
				{
					System.IO.File.Copy(updtateDir,fileDetail.m_InstallationFilePath,true);
					System.IO.File.Delete(updtateDir);					
				}
				fileDetail.m_CommandLineOptions = "REBOOT=ReallySuppress ARPSYSTEMCOMPONENT=1 REINSTALLMODE=a ALLUSERS=1";
				fileDetail.m_IsInstallFixComp = true;
				MsiArray.Add(fileDetail);
			}

			// Reversing makes the newest entry install first.
			if(MsiArray.Count > 0)
				MsiArray.Reverse();

			if(MsiArray!=null && MsiArray.Count>0)
				IsMsiMovedToDRARINIXPath = true;

			int nTotalInstallationFiles = MsiArray.Count;
			for(int nCount=0;nCount<MsiArray.Count;nCount++)
			{
				if(nCount>0)
					System.Threading.Thread.Sleep(1000);

				if(ProcessInstallProdcut(MsiArray[nCount],nCount,nTotalInstallationFiles) == 2)
					return 2;
			}
			return 0;
		}

		private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// Runs on a thread-pool thread. The int code is boxed into e.Result for the completion
			// handler.
			e.Result = ThreadInstallProduct();
		}

		private void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
		
		}

		private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{			
			// Runs on the UI thread. The restart happens only when DoWork finished without an
			// exception and returned 1. In every case the busy flag is cleared so new start
			// requests are accepted.
			if(e.Error == null && (int)e.Result == 1)
			{
				Application.Restart();
			}
			m_bIsBusy = false;
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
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
			this.drarinixProgressBar = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// backgroundWorker1
			// 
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
			this.drarinixLabel2.Font = new System.Drawing.Font("Arial", 8.25F);
			this.drarinixLabel2.Location = new System.Drawing.Point(12, 45);
			this.drarinixLabel2.Name = "drarinixLabel2";
			this.drarinixLabel2.Size = new System.Drawing.Size(342, 17);
			this.drarinixLabel2.TabIndex = 0;
			// 
			// drarinixLabel3
			// 
			this.drarinixLabel3.Font = new System.Drawing.Font("Arial", 8.25F);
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
			// WelvoZoer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(399, 123);
			this.ControlBox = false;
			this.Controls.Add(this.drarinixProgressBar);
			this.Controls.Add(this.drarinixLabel3);
			this.Controls.Add(this.drarinixLabel2);
			this.Controls.Add(this.drarinixLabel1);
			this.Font = new System.Drawing.Font("Arial", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WelvoZoer";
			this.Opacity = 0;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = " Installer";
			this.TopMost = true;
			this.ResumeLayout(false);

		}
		#endregion
	}

	/// <summary>
	/// The object published over remoting. Client calls execute in this process and are forwarded
	/// through events to WelvoZoer's handlers. Each method does nothing, or returns a default, when
	/// no handler is attached.
	/// </summary>
	public sealed class DRARINIXRemoteInstallObject : MarshalByRefObject
	{
		public event SetInstallationDetails m_setInstallationDetails;
		public event StartInstallation m_startInstallation;
		public event IsInstallerBusy m_isInstallerBusy;
		public event KillApplication m_killInstaller;
        
		public DRARINIXRemoteInstallObject()
		{			
		}
		/// <summary>
		/// Because this object is published by Marshal, returning null keeps it reachable for as
		/// long as the process runs.
		/// </summary>
		public override Object InitializeLifetimeService()
		{
			return null;
			// The returned lease will have an infinite lifetime 
		}
    
		/// <summary>
		/// The values are recorded only when a handler is attached, so GetInstallationDetails can
		/// later return the XML path.
		/// </summary>
		public void SetInstallDetails(string strXMLFilPath,bool bInstallCase,string strAppName,string ExePath)
		{
			if(m_setInstallationDetails!=null)
			{
				m_ExePath = ExePath;
				m_strXMLFilePath = strXMLFilPath;
				m_bInstallCase = bInstallCase;
				m_strAppName = strAppName;
				m_setInstallationDetails(strXMLFilPath,bInstallCase,strAppName,m_ExePath);
			}
		}
		public void StartInstallation()
		{			
			if(m_startInstallation!=null)
				m_startInstallation();
		}
		public bool IsInstallerBusy()
		{
			if(m_isInstallerBusy!=null)
				return m_isInstallerBusy();			
			return false;
		}
		public void KillInstaller()
		{
			if(m_killInstaller != null)
			{
				m_killInstaller();
			}
		}
		/// <summary>
		/// Returns the last recorded XML path only when the form reports it is idle. It returns
		/// null while an installation runs or when no handler is attached.
		/// </summary>
		public string GetInstallationDetails()
		{
			if(m_isInstallerBusy!=null && !m_isInstallerBusy())
				return m_strXMLFilePath;
			return null;
		}
		/// <summary>
		/// Returns 1 unconditionally, so a successful call only confirms that the channel and
		/// object are reachable.
		/// </summary>
		public int IsRemoteInstallerReady()
		{
			return 1;
		}
		/// <summary>
		/// Values from the last SetInstallDetails call; only the XML path is read back.
		/// </summary>
		private string m_strXMLFilePath;
		private bool m_bInstallCase;
		private string m_strAppName;
		private string m_ExePath;
	}
}
