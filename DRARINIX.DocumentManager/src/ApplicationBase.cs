/*
 * Drives a multi-document application for a derived class that implements the application
 * interface. The constructor reads the embedded application-info XML, settles the license
 * mechanism and user profile, and creates the static main form once; every instance shares that
 * form and its menus. RunApplication then initialises licensing and runs the message loop.
 * ViewFile opens files: it unpacks zips, reuses documents already open on the same model, applies
 * license checks and file quotas, and builds documents from assemblies listed in embedded XML.
 * Command-line component install and uninstall run through msiexec and dependency lists, while
 * most other members forward to the main form or read one application-info node.
 */
namespace DRARINIX.DocumentManager {
    /// <summary>
    /// Works only when the derived type implements IAppInterface, because the constructor casts
    /// this to it and throws otherwise. The main form, the license entry object and the license
    /// check object are static, so a second instance reuses what the first one created.
    /// </summary>
    public class ApplicationBase   {
		//handle to the main application. 
		private static DocumentManagerForm m_pAppOwner;

		// Object for other utilities
		private DRARINIX.EnSuiteUIUtility.ApplicationBaseForm m_appUI;

		// License Entry Object
		private static DRARINIXLicenseEntry licenseEntryObj;

		/// <summary>
		/// Shared across instances like the entry object and created lazily by
		/// CreateLicenseCheckObj. Every license status query reports failure while it is still
		/// null.
		/// </summary>
		private static DRARINIXLicenseCheck licenseCheckObj ;

        /// <summary>
        /// Replaced by a fresh dialog object on each ShowSwitchModeDialog call.
        /// </summary>
        private DRARINIXLicenseMechanism LicenseMechObj;
		/// <summary>
		/// Empty means no profile has been chosen yet, and CurrentProfile then falls back to the
		/// first profile listed by the profile object.
		/// </summary>
		private string m_CurrentProfile = "";
		
		//Combination of License information
		private object[] m_licenseinfo;

		/// <summary>
		/// Lower-cased component name parsed from an install command line. It is reset to empty
		/// when the component is already installed or is not authorised for this machine.
		/// </summary>
		private string strCustomcomponent = "";
		//License containing plug-in application info. 
		private object[] m_plugInInfo;

		/// <summary>
		/// Filled from entry 7 of the startup array in SetKeyInfo. ReadApplicationInfo uses it to
		/// pick the matching Applicationcategory node, so it must be set before that call.
		/// </summary>
		private string m_ProductCategory = "";

		//Application interface object
		private DRARINIX.EnSuiteUIUtility.IAppInterface m_pMainApp;
		//Session AppInterface Obj
		private DRARINIX.EnSuiteUIUtility.IsessionAppInterface m_pAppSess;

		// Session License Entry Object
		private DRARINIXSessionLicenseEntry m_sessionObj;

		/// <summary>
		/// Backing store for IsAppFromCmdLineForMajUpdate. It is set when a major-update install is
		/// derived from the saved component list.
		/// </summary>
		private bool bMajUpdateFlag;
		//flag to check if will update installer coming in cmdline.
		public  bool bIsAppFromCompInstallCmdLine;

		/// <summary>
		/// Assembly of the code that called the constructor, normally the derived application's.
		/// Every embedded XML resource is resolved in it.
		/// </summary>
		internal System.Reflection.Assembly pAssembly;

		/// <summary>
		/// Written through SetApplicationMode and read back through AppInvokationMethod; nothing
		/// else in this class reads it.
		/// </summary>
		private DRARINIX.EnSuiteUIUtility.APPLICATIONINVOCATION AppInvokeMode;

		/// <summary>
		/// Set as soon as an uninstall command line is recognised, before any component is removed.
		/// </summary>
		public bool bIsAppUnInstalling;

        #region Dll import commands
        /// <summary>
        /// Native screen device-context calls used only by CheckDPISettingofCurrentUser, where each
        /// GetDC is paired with a ReleaseDC.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetDC")]
		static extern System.IntPtr GetDC(System.IntPtr hWnd);

		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "GetDeviceCaps")]
		static extern int GetDeviceCaps(System.IntPtr hDC, int nIndex);

		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "ReleaseDC")]
		static extern int ReleaseDC(System.IntPtr hWnd, System.IntPtr hDC);
		#endregion

		/// <summary>
		/// Every application will have a custom enum. So that they have the freedom to add new license types. 
		/// </summary>
		public enum LicenseMechanism
		{
			/// <summary>
			/// The numeric values matter, because GetApplicationLicenseType casts the integer text
			/// of the LicenseType node straight to this enum; "1" gives SUB.
			/// </summary>
			SUB = 1, //Subscription based license
			SES = SUB * 2, //Session based license
			/// <summary>
			/// Worked values: SUB*3 is 3, CORP is 4 and CORP_SUB is 5, so a LicenseType node of "4"
			/// selects CORP.
			/// </summary>
			BOTH = SUB * 3,
            CORP = SUB * 4,
            CORP_SUB = SUB * 5,
            /// <summary>
            /// Does not follow the multiple-of-SUB pattern: a node value of "99" selects it. In the
            /// constructor this mode skips profile validation and registration.
            /// </summary>
            STARTER = 99
        } ;

        /// <summary>
        /// Startup order is fixed. Key info comes first because it sets the product category, then
        /// the info XML is filtered by that category, and then come the data folder, the DPI check
        /// and the license type, all of which read the info node. bcall_during_Uninstall skips
        /// profile validation, so an uninstall run never shows registration.
        /// </summary>
        public ApplicationBase(object[] p_AppInfo, bool bcall_during_Uninstall=false)
        {
			//set system culture
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("",false);
			// Stops HTTP requests from sending an Expect: 100-continue header and waiting for the
			// interim response before the body.
			System.Net.ServicePointManager.Expect100Continue=false;
			// The base class itself implements neither interface, so these casts succeed only for
			// a derived type. The session cast can still be null when the first one succeeds.
			DRARINIX.EnSuiteUIUtility.IAppInterface pIAppInterface = this as DRARINIX.EnSuiteUIUtility.IAppInterface;
			DRARINIX.EnSuiteUIUtility.IsessionAppInterface pAppSess = this as DRARINIX.EnSuiteUIUtility.IsessionAppInterface;

			if(pIAppInterface != null)
			{
				// Captured before any resource read, because ReadApplicationInfo and every XML
				// getter resolve resources in this assembly.
				pAssembly = System.Reflection.Assembly.GetCallingAssembly();

				//Gets key strings from the application object
				SetKeyInfo(p_AppInfo);

				ReadApplicationInfo();

				// Needs the info node, so it must follow ReadApplicationInfo. An absent node makes
				// GetApplicationDataFolder throw here, out of the constructor.
				DRARINIX.EnSuiteUIUtility.GeneralUtility.APPDATAFOLDER = GetApplicationDataFolder();
				// Set the local applcaition object
				m_pMainApp = pIAppInterface;
				m_pAppSess = pAppSess;

                // On first construction this runs before the main form exists, so its warning
                // window gets a null owner.
                CheckDPISettingofCurrentUser();
				LicenseMechanism licenseMechanism = GetApplicationLicenseType();
				// Starter mode and uninstall runs only load the stored profile and proxy settings.
				// Other modes validate the stored profile first and may show the registration
				// wizard.
				if(licenseMechanism != LicenseMechanism.STARTER && !bcall_during_Uninstall)
				{
					if (!UpdateProfile())
					{
						// Registration was refused, so exit is requested and construction stops
						// before the main form is created. RunApplication later initialises
						// licensing and returns without running the loop.
						System.Windows.Forms.Application.Exit();
						return;
					}
				}
				else
				{
					DRARINIX.EnSuiteUIUtility.DRARINIXSettings.ProfileSettings.ReadSettings();
					DRARINIX.EnSuiteUIUtility.DRARINIXSettings.ProxySettings.ReadSettings();
				}
				if(IsRequiredToShowLicSettingsTab())
				{
					string strSettingsFile = DRARINIX.EnSuiteUIUtility.GeneralUtility.GetApplicationDataPath(GetApplicationName(), "EsSettings.xml");
					System.IO.File.Exists(strSettingsFile);
				}
				
				// Passes this library's assembly and the caller's assembly to the shared security
				// check before any UI type from the caller is instantiated.
				System.Reflection.Assembly Executingasm = System.Reflection.Assembly.GetExecutingAssembly();
				System.Reflection.Assembly Callingasm = System.Reflection.Assembly.GetCallingAssembly();
				DRARINIX.EnSuiteUIUtility.GeneralUtility.DRARINIXSecurityCheck(Executingasm,Callingasm);

				// The ApplicationUI node names a type in the caller's assembly, which is created
				// with its parameterless constructor. The as-cast leaves m_appUI null when the
				// type does not derive from ApplicationBaseForm, and SetApplicationClass is then
				// skipped.
				string appUIdocform = GetApplicationUIForm();
                System.Type appUItype = DRARINIX.EnSuiteUIUtility.ApplicationDocument.GetTypeFromDocType(appUIdocform, System.Reflection.Assembly.GetCallingAssembly());
				m_appUI = System.Activator.CreateInstance(appUItype) as DRARINIX.EnSuiteUIUtility.ApplicationBaseForm;
				if (m_appUI != null)
					m_appUI.SetApplicationClass(pIAppInterface);
				// The form is static, so only the first instance builds it and attaches its menus
				// and closing handlers; later instances reuse it untouched.
				if(m_pAppOwner == null)
				{
					m_pAppOwner = new DocumentManagerForm(pIAppInterface, m_pAppSess);
					// Session and corporate mechanisms always check offline-borrow expiry. The
					// other mechanisms check it only when the currently stored license selection
					// is FLOAT or LOCAL.
					switch(licenseMechanism)
					{
						case LicenseMechanism.SES: 
						case LicenseMechanism.CORP:
							m_pAppOwner.CheckforWorkofflineExpiry();
							break;
						default:
							{
								if ((GetApplicationLicensing() == DRARINIX.EnSuiteUIUtility.GeneralSettings.LicenseType.FLOAT) ||
									(GetApplicationLicensing() == DRARINIX.EnSuiteUIUtility.GeneralSettings.LicenseType.LOCAL))
								{
									m_pAppOwner.CheckforWorkofflineExpiry();
								}
							}
							break;
					}
					// Called only for its side effect; the returned object is discarded.
					if(licenseMechanism == LicenseMechanism.STARTER)
					{
						m_pAppOwner.GetCADFileFormatObject();
					}

					// Load the application menus as well as the DocumentManager menus. 
					LoadApplicationMenu();
					// The application's exit handler is attached before the form's own, so it runs
					// first on closing. ExitApplication and ForceExit detach it so that closing
					// skips it.
					if(pIAppInterface.ApplicationExit != null)
						m_pAppOwner.FormClosing += new System.Windows.Forms.FormClosingEventHandler(pIAppInterface.ApplicationExit);
					m_pAppOwner.FormClosing += new System.Windows.Forms.FormClosingEventHandler(m_pAppOwner.DocumentManagerForm_FormClosing);

					//Pass application extension to file dialog for checking supported extensions
					DRARINIX.EnSuiteUIUtility.FileDialogs.ExtXmlDocument = this.GetApplicationExtensionDoc();

					// Construction ends with these six tools hidden. ShowEnSuiteSpecificTools
					// brings them back after a successful license check for the matching category.
					HideEnSuiteSpecificTools();
				}
			}
			else
			{
				// Reached when the object does not implement the application interface; nothing
				// has been initialised at this point.
				throw new System.Exception("Invalid Object Created");
			}
		}

		/// <summary>
		/// Hides the tools by their keys on the static form's toolbar manager, so the form must
		/// already exist.
		/// </summary>
		public void HideEnSuiteSpecificTools()
		{
			Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarManager = m_pAppOwner.m_toolbarsManager;
			DRARINIX.EnSuiteUIUtility.ToolbarUtility.SetToolVisibleState(toolbarManager,
				"Save", false);
			DRARINIX.EnSuiteUIUtility.ToolbarUtility.SetToolVisibleState(toolbarManager,
				"Export", false);
			DRARINIX.EnSuiteUIUtility.ToolbarUtility.SetToolVisibleState(toolbarManager,
				"New", false);
			DRARINIX.EnSuiteUIUtility.ToolbarUtility.SetToolVisibleState(toolbarManager,
				"Batch Conversion" , false);
			DRARINIX.EnSuiteUIUtility.ToolbarUtility.SetToolVisibleState(toolbarManager,
				"Favorites" , false);
			DRARINIX.EnSuiteUIUtility.ToolbarUtility.SetToolVisibleState(toolbarManager,
				"Add/Remove Components" , false);
        }
        /// <summary>
        /// Reverses HideEnSuiteSpecificTools, except that Save comes back visible but disabled.
        /// </summary>
        internal void ShowEnSuiteSpecificTools()
        {
            Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarManager = m_pAppOwner.m_toolbarsManager;
            DRARINIX.EnSuiteUIUtility.ToolbarUtility.SetToolVisibleState(toolbarManager,
                "Save",true);
            DRARINIX.EnSuiteUIUtility.ToolbarUtility.SetToolEnableState(toolbarManager,
                "Save", false);
            DRARINIX.EnSuiteUIUtility.ToolbarUtility.SetToolVisibleState(toolbarManager,
				"Export", true);
            DRARINIX.EnSuiteUIUtility.ToolbarUtility.SetToolVisibleState(toolbarManager,
				"New", true);
            DRARINIX.EnSuiteUIUtility.ToolbarUtility.SetToolVisibleState(toolbarManager,
                "Batch Conversion", true);
            DRARINIX.EnSuiteUIUtility.ToolbarUtility.SetToolVisibleState(toolbarManager,
                "Favorites", true);
            DRARINIX.EnSuiteUIUtility.ToolbarUtility.SetToolVisibleState(toolbarManager,
                "Add/Remove Components", true);
        }

        /// <summary>
        /// Removes what an add-on component installed, driven by a list file in the installertemp
        /// folder under the startup path. Returns false when that file is absent or any step
        /// throws. Returns true without deleting anything when the file's FileType is not "3".
        /// </summary>
        public bool UnInstallingZipComponentsDepenedentList(string strCompName, string strCompPath,bool bUnInstall=true)
        {
			try
			{
				// The list file is named after the component with spaces removed, so "Foo Tool" is
				// looked up as installertemp\FooTool.
				string strDispName = strCompName.Replace(" ", "");
				string strDocFilePath = System.Windows.Forms.Application.StartupPath;
				string strallusagepath = System.IO.Path.Combine(strDocFilePath, "installertemp");
				string strDLDocFilePath = System.IO.Path.Combine(strallusagepath, strDispName);
				System.Xml.XmlDocument xmldoc = null;
				if (System.IO.File.Exists(strDLDocFilePath))
				{
					xmldoc = new System.Xml.XmlDocument();
					xmldoc.Load(strDLDocFilePath);
				}

				if (xmldoc == null)
					return false;

				// Three lookups of the same node: it must exist, must not be empty and must equal
				// "3" exactly before folders and files are removed.
				if ((xmldoc.SelectSingleNode("DRARINIX_List/FileType") != null) &&
					(xmldoc.SelectSingleNode("DRARINIX_List/FileType").InnerText != "") &&
					(xmldoc.SelectSingleNode("DRARINIX_List/FileType").InnerText == "3"))
				{
					if ((xmldoc.SelectSingleNode("DRARINIX_List/FolderList") != null) &&
						(xmldoc.SelectSingleNode("DRARINIX_List/FolderList").InnerText != ""))
					{
						System.Collections.ArrayList aFileDirectory = new System.Collections.ArrayList();
						// Entries are comma-separated paths relative to the startup folder. Empty
						// entries are skipped because Path.Combine with an empty second part
						// returns the startup folder itself, which would then be deleted
						// recursively.
						string[] strFTemp = xmldoc.SelectSingleNode("DRARINIX_List/FolderList").InnerText.Split(new char[] { ',' });

						for (int i = 0; i < strFTemp.Length; i++)
						{
							string strFFileFolderpath = "";
							strFFileFolderpath = System.IO.Path.Combine(strDocFilePath, strFTemp[i]);
							if (strFTemp[i].Trim().Length > 0)
							{
								aFileDirectory.Add(strFFileFolderpath);
							}
						}
						// Deletion of Folders
						if (aFileDirectory.Count > 0)
						{
							for (int j = 0; j < aFileDirectory.Count; j++)
							{
								try
								{
									// Recursive delete; a failure on one folder is ignored so the
									// remaining folders are still attempted.
									System.IO.Directory.Delete((string)aFileDirectory[j], true);
								}
								catch{}
							}
						}
					}

					// Deletion of Files

					if ((xmldoc.SelectSingleNode("DRARINIX_List/FileList") != null) &&
						(xmldoc.SelectSingleNode("DRARINIX_List/FileList").InnerText != ""))
					{
						System.Collections.ArrayList aFileList = new System.Collections.ArrayList();
						// Same comma-separated, startup-relative format as FolderList; files that
						// do not exist are passed over by the Exists check below.
						string[] strFTemp = xmldoc.SelectSingleNode("DRARINIX_List/FileList").InnerText.Split(new char[] { ',' });

						for (int i = 0; i < strFTemp.Length; i++)
						{
							string strFFileFolderpath = "";
							strFFileFolderpath = System.IO.Path.Combine(strDocFilePath, strFTemp[i]);
							if (strFFileFolderpath.Length >= 0)
							{
								aFileList.Add(strFFileFolderpath);
							}
						}
						if (aFileList.Count > 0)
						{
							for (int j = 0; j < aFileList.Count; j++)
							{
								if (System.IO.File.Exists((string)aFileList[j]))
									System.IO.File.Delete((string)aFileList[j]);
							}
						}
					}
					// On an update rather than an uninstall, the downloaded package named by
					// strCompPath in installertemp is also removed.
					if (!bUnInstall)
					{
						string FinalPath = System.IO.Path.Combine(strallusagepath, strCompPath);
						if (System.IO.File.Exists(FinalPath))
						{
							System.IO.File.Delete(FinalPath);
						}
					}
					// Path.Combine returns its second argument when that argument is rooted, and
					// strDLDocFilePath is built from the absolute startup path, so this deletes
					// the list file itself.
					if (System.IO.File.Exists(System.IO.Path.Combine(strallusagepath, strDLDocFilePath)))
						System.IO.File.Delete(System.IO.Path.Combine(strallusagepath, strDLDocFilePath));
				}
			}
			catch
			{
				// Any exception, including malformed XML or a locked file, becomes false;
				// deletions already done are not rolled back.
				return false;
			}

			return true;
        }
        #region Function to return the Infrastructure menu bar
        /// <summary>
        /// Null until the static main form exists.
        /// </summary>
        public Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ApplicationMenu
        {
            get
            {
                if (m_pAppOwner != null)
                    return m_pAppOwner.m_toolbarsManager;
                return null;
            }
        }
        #endregion
		/// <summary>
		/// Write-only; the value is ignored while the main form does not exist.
		/// </summary>
		public bool SetOpenTKlblVisibility
		{
			set
			{
				if(m_pAppOwner != null)
				{
					m_pAppOwner.IsOpenTKlblVisible = value;
				}
			}
		}
		/// <summary>
		/// Write-only counterpart of AppInvokationMethod; both use AppInvokeMode.
		/// </summary>
		public DRARINIX.EnSuiteUIUtility.APPLICATIONINVOCATION SetApplicationMode
		{
			set
			{
				AppInvokeMode = value;
            }
		}
        public DRARINIX.EnSuiteUIUtility.APPLICATIONINVOCATION AppInvokationMethod
        {
            get
            {
                return AppInvokeMode;
            }
        }
        /// <summary>
        /// Used by application to check if it is maximized
        /// </summary>
        public bool IsFullScreenMode
        {
            get
            {
                // Reads straight from the main form, which must already exist.
                return m_pAppOwner.IsFullScreenMode;
            }
        }
		#region Check System DPI Settings of current user
		/// <summary>
		/// Virtual, so a derived application can replace or suppress the check. The device
		/// capability read from the screen is compared with 96, the default setting, and any other
		/// value shows the text-size warning naming the product.
		/// </summary>
		protected virtual void CheckDPISettingofCurrentUser()
		{
			// A zero window handle requests the device context of the whole screen. It is released
			// at the end whether or not the warning was shown.
			System.IntPtr dc = GetDC(System.IntPtr.Zero);
			if (GetDeviceCaps(dc, 88) != 96)
			{
				string strProdName = ((DRARINIX.EnSuiteUIUtility.IAppInterface)this).GetApplicationName();
				// Markup rendered by the warning window, with the product name inserted in bold.
				string strTextSizeSettingsMsg = "Your system text size (DPI) settings are different from default. This may cause problems while using <span style=\"font-weight:bold;\">" + strProdName + "</span> product. We recommend default text size."
					+ "&edsp;&edsp;&edsp;&edsp;&edsp;" + "<br/>" + "<br/>" + "<br/>" + "<br/>" + "Instructions to restore text size (DPI) settings to default :" + "<br/>" + "&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;1. Right click on your desktop" + "<br/>" + "&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;2. Click <span style=\"font-weight:bold;\">Personalize</span>" + "<br/>" + "&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;3. Click <span style=\"font-weight:bold;\">Display</span>" + "<br/>" + "&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;4. Select <span style=\"font-weight:bold;\">Smaller - 100%</span>" + "<br/>" + "&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;5. Click <span style=\"font-weight:bold;\">Apply</span> and follow prompts to apply changes" + "<br/>" + "&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;";
				DRARINIX.LorlaLio.GeneralUI.ActivateWarningMsgWnd(m_pAppOwner, strProdName, "Change Text Size Settings", strTextSizeSettingsMsg);
			}
			ReleaseDC(System.IntPtr.Zero, dc);
		}
		#endregion
		#region IApplicationInterface specific function
        /// <summary>
        /// To Get Applicationui object
        /// Created For Preview Implementation
        /// </summary>
		public DRARINIX.EnSuiteUIUtility.IApplicationUI GetApplicationUI()
		{
			// Null when the UI form was not created or does not implement IApplicationUI.
			return m_appUI as DRARINIX.EnSuiteUIUtility.IApplicationUI;
		}

		public System.Windows.Forms.ImageList GetAppDocsImageList()
		{
            // Null when no UI form was created.
            if(m_appUI != null)
                return (m_appUI as DRARINIX.EnSuiteUIUtility.IApplicationUI).GetIconImageList();
            return null;
		}

		public System.Drawing.Image GetAppImageFromResource(string ImageName)
		{
            if (m_appUI != null)
                return (m_appUI as DRARINIX.EnSuiteUIUtility.IApplicationUI).GetIconFromResource(ImageName);
            return null;
		}

        /// <summary>
        /// Called by application to get infrastructure imagelist
        /// </summary>
        /// <returns></returns>
        public System.Windows.Forms.ImageList GetInfrastructureImageList()
		{
			// Requires the main form; there is no null check here.
			return m_pAppOwner.GetDocumentMgrImageList();
		}

		/// <summary>
		/// Routes clicks on the shared tools to the main form's own handler.
		/// </summary>
		public void InfrastructureItemsToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			m_pAppOwner.toolbarsManager_ToolClick(sender,e);
		}

		/// <summary>
		/// Routes clicks on application-specific tools to the UI form, which must exist.
		/// </summary>
		public void ApplicationItemsToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			m_appUI.ApplicationItems_ToolClick(sender, e);
		}

        /// <summary>
        /// Builds the window title from the configured name, first swapping in the lite title for
        /// the category literal checked below. Example: with FLOAT or LOCAL licensing, a non-empty
        /// session ID, name "Viewer" and last user "u1", the result is "Viewer ( You are logged in
        /// as u1 )".
        /// </summary>
        public string GetApplicationTitle()
		{
			string sApplicationTitle = GetApplicationName();
			// m_pMainApp is this same object seen through its interface, so the cast to
			// ApplicationBase succeeds.
			if (((ApplicationBase)m_pMainApp).GetProductCategory() == "EsStarter")
				sApplicationTitle = "EnSuite-Lite";
			if((GetApplicationLicensing() == DRARINIX.EnSuiteUIUtility.GeneralSettings.LicenseType.FLOAT) ||
				(GetApplicationLicensing() == DRARINIX.EnSuiteUIUtility.GeneralSettings.LicenseType.LOCAL))
			{
				// A non-empty session ID marks an active login; otherwise the plain name is
				// returned.
				if(DRARINIXLoginWizard.m_SessionID != "")
				{
					return sApplicationTitle + " ( You are logged in as "+DRARINIX.EnSuiteUIUtility.LicenseSettings.m_LicSettings.lastlogin.LastUser+" )";
				}
			}
            return sApplicationTitle;
        }

        public void SetApplicationTitle()
		{
			m_pAppOwner.SetTitleText(true);
		}
        /// <summary>
        /// This function can be used to show help
        /// </summary>
        /// <param name="sUrlPath"></param>
        public void ShowHelpDocument(string sUrlPath)
        {
			short doctype = DRARINIX.EnSuiteUIUtility.DOCUMENTTYPE.HELP;
            // An empty argument falls back to the configured HelpURL, and if that is also empty
            // nothing opens. A missing HelpURL node throws instead.
            if (string.IsNullOrEmpty(sUrlPath))
            {
                sUrlPath = GetApplicationHelpUrlPath();
            }
            if(string.IsNullOrEmpty(sUrlPath))
                return;
			DRARINIX.EnSuiteUIUtility.IDocument openedDoc = null;
			// Only one help document is kept. If one is already open it is activated and navigated
			// to the new URL rather than creating another.
			if(GetDocHandleIfOpenedAlready(doctype,ref openedDoc))
			{
				SetActiveDocument(openedDoc);
				(openedDoc as DRARINIX.EnSuiteUIUtility.IWebDocument).OpenURL(sUrlPath, null);
				return;
			}
			string strDocname = GetApplicationName() + " Online Help";
			// Constructor data for a help document: the URL, the tab name (product name plus "
			// Online Help") and a flag passed as true.
			object[] data = { sUrlPath, strDocname, true };
			// Goes through CreateDocument's license check, from which HELP documents are exempt,
			// so help opens in any license state.
			DRARINIX.EnSuiteUIUtility.IDocument pDoc = this.CreateDocument(doctype, data);
			data = null;
			if (pDoc != null)
				this.AddDocument(pDoc);
        }
        /// <summary>
        /// This function can be used to show support page
        /// </summary>
        public void ShowOnlineSupportPage()
        {
            short doctype = DRARINIX.EnSuiteUIUtility.DOCUMENTTYPE.SUPPORT;
			
			// Returns silently when the configured SupportURL is empty; a missing node throws
			// instead.
			string strSupportURL = GetSupportUrlPath();
            if(string.IsNullOrEmpty(strSupportURL))
                return;
            string product = GetApplicationName();
			if (((ApplicationBase)m_pMainApp).GetProductCategory() == "EsStarter")
				product = "EnSuite-Lite";
			
			string docname="Support";
            // Parameters are appended with '&' as given, so the configured URL must already
            // contain a query part for them to parse as parameters. Example: product "Viewer" adds
            // "&Product=Viewer", followed by the release year and the stored profile fields.
            strSupportURL += "&Product=" + product;
            strSupportURL += "&Version=" + GetApplicationYearofRelease();
			strSupportURL += "&name=" + DRARINIX.EnSuiteUIUtility.DRARINIXSettings.ProfileSettings.userName;
			strSupportURL += "&email=" + DRARINIX.EnSuiteUIUtility.DRARINIXSettings.ProfileSettings.userEmail;
			strSupportURL += "&companyName=" + DRARINIX.EnSuiteUIUtility.DRARINIXSettings.ProfileSettings.userCompanyName;
			strSupportURL += "&phoneNum=" + DRARINIX.EnSuiteUIUtility.DRARINIXSettings.ProfileSettings.userPhoneNumber;

			DRARINIX.EnSuiteUIUtility.IDocument openedDoc = null;
			// An already open support document is only activated; its URL is not rebuilt with the
			// current profile values.
			if(!GetDocHandleIfOpenedAlready(doctype,ref openedDoc))
			{
				object[] data = { strSupportURL, docname, true };
				DRARINIX.EnSuiteUIUtility.IDocument pDoc = this.CreateDocument(doctype, data);
				data = null;
				if (pDoc != null)
					this.AddDocument(pDoc);
			}
			else
			{
				m_pMainApp.SetActiveDocument(openedDoc);
			}
        }

        /// <summary>
        /// Static, so every instance sees the same object; it is null until CreateLicenseEntryObj
        /// runs.
        /// </summary>
        internal static DRARINIXLicenseEntry GetLicenseEntryObject()
		{
			return licenseEntryObj;
        }

        internal static DRARINIXLicenseCheck GetLicenseCheckObject()
		{
			return licenseCheckObj;
        }

        /// <summary>
        /// Lazily built; the result is still null when no key info was supplied.
        /// </summary>
        public DRARINIXSessionLicenseEntry GetSessionLicObject()
		{
			if(m_sessionObj == null)
			{
				CreateSessionObject();
			}
			return m_sessionObj;
        }


        /// <summary>
        /// function to clear the float license object set 
        /// </summary>
        internal void ClearSessionLicObject()
        {
            // The next GetSessionLicObject call rebuilds it from the current key and plug-in info.
            m_sessionObj = null;
        }

        /// <summary>
        /// The splash shows the StartupImagePath image with the product name and release year; each
        /// of those getters throws when the info node is absent.
        /// </summary>
        public void ShowSplashWindow()
        {
			string ProdName = GetApplicationName();
			string YearOfRelease = GetApplicationYearofRelease();
			StartUpSplashDialog.ShowSplashDialog(GetStartUpImagePath(),ProdName,YearOfRelease);
		}

		/// <summary>
		/// BROWSER documents skip the license check, so this works in any license state.
		/// </summary>
		public void CreateWebDocument(string sUrlPath)
		{
			object[] data = { sUrlPath };
			const short docType = DRARINIX.EnSuiteUIUtility.DOCUMENTTYPE.BROWSER;
			DRARINIX.EnSuiteUIUtility.IDocument pDoc = this.CreateDocument(docType, data);
			data = null;
			if (pDoc != null)
				this.AddDocument(pDoc);
		}

        public void CloseSplashWindow()
        {
            StartUpSplashDialog.CloseSplashDialog();
        }

        public void UpdateApplicationMenuItems()
        {
            m_pAppOwner.UpdateMenuItems();
        }

        public void AddRecentlyusedToolstoToolbarManager(short docType)
        {
            m_pAppOwner.AddRecentlyusedToolstoToolbarManager(docType);
        }

        public DRARINIX.EnSuiteUIUtility.IDocument GetActiveDocument()
        {
            return m_pAppOwner.GetActiveDocument();
        }

        public void SetActiveDocument(DRARINIX.EnSuiteUIUtility.IDocument pDoc)
        {
            m_pAppOwner.SetActiveDocument(pDoc);
        }

        public System.Collections.ArrayList GetDocumentsList()
        {
            return m_pAppOwner.GetDocumentsList();
        }

		/// <summary>
		/// Maps each open document to its type; GetDocHandleIfOpenedAlready depends on this
		/// dictionary.
		/// </summary>
		internal System.Collections.Generic.Dictionary<DRARINIX.EnSuiteUIUtility.IDocument,short> GetDocumentsDictionary()
        {
            return m_pAppOwner.GetDocumentsDictionary();
        }

        /// <summary>
        /// Add application UI dialog - not used. 
        /// </summary>
        public void AddApplicationUI()
        {
        }

        public void PostLoginAction(string SessionID)
        {
        }

        public void PostLogoffAction(string SessionID)
        {
        }

		/// <summary>
		/// Rebuilds the profile object from the profile and feature files named in the info XML,
		/// with reload false, then has the static form add its menu bar and tray menu. It runs from
		/// the constructor and again whenever CurrentProfile is set.
		/// </summary>
		private void LoadApplicationMenu()
		{
			DRARINIX.EnSuiteUIUtility.AppProfiles.CreateAppProfileObj(pAssembly, GetApplicationProfilesFile(), GetApplicationFeaturesFile(), false);
			if(m_pAppOwner != null)
			{
				//Toolbar manager and application menus are added; 

                    AddMenuBarItems(m_pAppOwner.GetToolBarManager());

                AddTrayContextMenu(m_pAppOwner.GetTrayContextMenu());
            }
		}
		#region Add Component(s) to AppMenu
		/// <summary>
		/// Skips silently when the form has no toolbar manager.
		/// </summary>
		private static void AddMenuBarItems(Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager)
		{
			if(toolbarsManager != null)
			{
				m_pAppOwner.AddMenuBarItems(toolbarsManager);
			}
		}

		/// <summary>
		/// Unlike AddMenuBarItems, passes the menu through without a null check.
		/// </summary>
		private static void AddTrayContextMenu(System.Windows.Forms.ContextMenuStrip contextMenu)
		{
			m_pAppOwner.AddTrayContextMenu(contextMenu);
		}
        #endregion

        /// <summary>
        /// This class supplies no exit handler; the constructor attaches one only when the
        /// interface member yields non-null.
        /// </summary>
        public System.Windows.Forms.FormClosingEventHandler ApplicationExit
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// This class supplies no double-click handler.
        /// </summary>
        public System.EventHandler NotifyAppOnDoubleClick
        {
            get
            {
				return null;
            }
        }

		/// <summary>
		/// Splits the startup array. With more than seven entries, the first seven become the
		/// license info and entry 7 becomes the product category; otherwise the array itself is
		/// kept and the category stays empty. Example: an eight-entry array ending in "cat" sets
		/// the category to "cat", while a seven-entry array leaves it "". A null array throws here.
		/// </summary>
		private void SetKeyInfo(object[] info)
		{
			int index = 7;//header,productcode,esViewer_Version,HostId,HostType,User,registered?type:""
			int len = info.Length;
			if(len > index)
			{
				// The first seven entries are copied into a new array in this branch, so the
				// license info no longer shares the caller's array.
				m_licenseinfo = new object[index];
				int i;
				for(i=0;i<index;++i)
				{
					m_licenseinfo.SetValue(info.GetValue(i),i);
				}
				// i equals 7 after the loop, so this reads entry 7; a non-string value there gives
				// null through the as-cast.
				m_ProductCategory = info.GetValue(i) as string;
			}
			else
				m_licenseinfo = info;
		}

		private object[] GetKeyInfo()
		{
			return m_licenseinfo;
		}
		/// <summary>
		/// Creates the entry object once per process and sets its license, license-move and feature
		/// URLs and its sales and support addresses. The license selection and the check object are
		/// refreshed on every call.
		/// </summary>
		public void CreateLicenseEntryObj()
		{
            // Both reads run even when the object already exists, so a missing node throws on
            // every call.
            string product = GetApplicationName();
			string urlPath = GetApplicationLicenseUrlPath();
			if(licenseEntryObj == null)
			{
				licenseEntryObj = new DRARINIXLicenseEntry(GetKeyInfo(), GetPlugInInfo(), product, m_pMainApp);
				licenseEntryObj.SetAppLicensePath(urlPath);
				licenseEntryObj.SetAppLicenseMovePath(GetApplicationLicenseMoveUrlPath());
				licenseEntryObj.SetAppFeaturePath(GetApplicationFeaturesUrlPath());
				licenseEntryObj.SetAppSalesEmailID(GetCompanyNameSalesEmail());
				licenseEntryObj.SetAppSupportEmailID(GetCompanySupportEmail());
			}
            // Sets the license selection before CreateLicenseCheckObj can create the check object.
            SetLicenseTypeSelected();
			CreateLicenseCheckObj();
		}


		#region License Check Object related functions
		/// <summary>
		/// This function creates server based license check object.  
		/// </summary>
		private void CreateLicenseCheckObj()
		{
			// Created only once; its constructor receives both interface views of this object.
			if(licenseCheckObj == null)
			{
				licenseCheckObj = new DRARINIXLicenseCheck(m_pMainApp, m_pAppSess);
            }           
            
		}

		#endregion

		/// <summary>
		/// Maps the configured mechanism to the stored license selection. SES gives FLOAT, CORP
		/// gives CORPORATE_LEVEL, STARTER gives LICENSE_LESS, and SUB or any unlisted value gives
		/// None. BOTH and CORP_SUB keep an existing None and otherwise force FLOAT or
		/// CORPORATE_LEVEL; for example, BOTH with a stored LOCAL becomes FLOAT.
		/// </summary>
		public void SetLicenseTypeSelected()
		{
            switch (GetApplicationLicenseType())
			{
				case LicenseMechanism.SES:
					{
						DRARINIX.EnSuiteUIUtility.LicenseSettings.m_LicSettings.licensetype.LicTypeSelected = (int)DRARINIX.EnSuiteUIUtility.GeneralSettings.LicenseType.FLOAT;
					}
					break;
                case LicenseMechanism.CORP:
					{
						DRARINIX.EnSuiteUIUtility.LicenseSettings.m_LicSettings.licensetype.LicTypeSelected = (int)DRARINIX.EnSuiteUIUtility.GeneralSettings.LicenseType.CORPORATE_LEVEL;
					}
					break;
				case LicenseMechanism.CORP_SUB:
					{
						if (DRARINIX.EnSuiteUIUtility.LicenseSettings.m_LicSettings.licensetype.LicTypeSelected != (int)DRARINIX.EnSuiteUIUtility.GeneralSettings.LicenseType.None)
							DRARINIX.EnSuiteUIUtility.LicenseSettings.m_LicSettings.licensetype.LicTypeSelected = (int)DRARINIX.EnSuiteUIUtility.GeneralSettings.LicenseType.CORPORATE_LEVEL;
					}
					break;
				case LicenseMechanism.STARTER:
					{
						DRARINIX.EnSuiteUIUtility.LicenseSettings.m_LicSettings.licensetype.LicTypeSelected = (int)DRARINIX.EnSuiteUIUtility.GeneralSettings.LicenseType.LICENSE_LESS;
					}
					break;
				case LicenseMechanism.BOTH:
                    {
                        if (DRARINIX.EnSuiteUIUtility.LicenseSettings.m_LicSettings.licensetype.LicTypeSelected != (int)DRARINIX.EnSuiteUIUtility.GeneralSettings.LicenseType.None)
                            DRARINIX.EnSuiteUIUtility.LicenseSettings.m_LicSettings.licensetype.LicTypeSelected = (int)DRARINIX.EnSuiteUIUtility.GeneralSettings.LicenseType.FLOAT;
                        break;
                    }
                case LicenseMechanism.SUB:
				default:
					DRARINIX.EnSuiteUIUtility.LicenseSettings.m_LicSettings.licensetype.LicTypeSelected = (int)DRARINIX.EnSuiteUIUtility.GeneralSettings.LicenseType.None;
					break;
			}
		}

		/// <summary>
		/// Opens a new dialog on the switch-mode tab. It is owned by the main window when that
		/// exists, through a zero handle otherwise.
		/// </summary>
		public void ShowSwitchModeDialog() 
		{
            LicenseMechObj = null;
            LicenseMechObj = new DRARINIXLicenseMechanism(GetApplicationName(), m_pMainApp, DRARINIXLicenseMechanism.TabIndex.DRARINIX_SWITCHMODE);
			System.IntPtr wHandle = GetMainWindowHandle();
			LicenseMechObj.ShowDialog(new WindowWrapper(wHandle));
        }

        /// <summary>
        /// With no key info there is no session object, and any existing one is dropped. Otherwise
        /// it is built once from the key and plug-in info, product name, icon path and license URL.
        /// </summary>
        public void CreateSessionObject()
		{
			if(GetKeyInfo() == null)
			{
				m_sessionObj = null;
				return;
			}
			if (m_sessionObj == null)
			{
                string product = GetApplicationName();
				string urlpath = GetApplicationLicenseUrlPath();
				string sIconImgPath = GetApplicationIcon();
				m_sessionObj = new DRARINIXSessionLicenseEntry(GetKeyInfo(), GetPlugInInfo(), product,sIconImgPath, urlpath);
			}
		}

		public void RemoveInstalledComponents()
		{}

        /// <summary>
        /// InitLicSettings runs first, so licensing is initialised even when the form was never
        /// created. Application.Run then blocks until the main form closes.
        /// </summary>
        public void RunApplication()
        {
            InitLicSettings();

            if (m_pAppOwner == null)
			{
				return;
			}
			if (m_pAppOwner != null)
			{
				// Lets files be dropped onto the main window.
				m_pAppOwner.AllowDrop = true;
				System.Windows.Forms.Application.Run(m_pAppOwner);
			}
			else
				throw new System.Exception("Document Manager Object is not created");
		}

        public void AddDocument(DRARINIX.EnSuiteUIUtility.IDocument pDoc)
        {
            m_pAppOwner.AddDocument(pDoc);
        }

        public void RefreshApplication()
		{
			m_pAppOwner.Refresh();
		}

        public bool IsDemoVersion()
        {
            return m_pAppOwner.IsDemoVersion();
        }

        /// <summary>
        /// This class provides no what's-new URL.
        /// </summary>
        public string GetWhatIsNewUrl()
        {
            return null;
        }

		/// <summary>
		/// Returns false only when registration is needed and the user does not finish it. The
		/// wizard is needed only when the settings file exists and its email fails validation; a
		/// missing file just loads the settings.
		/// </summary>
		private bool UpdateProfile()
		{
			bool bShowReg = false;

			string strUICFGPath = DRARINIX.EnSuiteUIUtility.DRARINIXSettings.GetUICFGpath();

			if(System.IO.File.Exists(strUICFGPath))
			{
				// IsValidFile can throw on unreadable XML or a missing Email node, and that
				// exception propagates out of the constructor.
				if(!IsValidFile(strUICFGPath))
				{
					bShowReg = true;
				}
            }

			if (bShowReg)
			{
				// On this path the profile and proxy settings are not read here.
				if (!ShowRegistrationDialog(strUICFGPath))
					return false;
			}
			else
			{
				DRARINIX.EnSuiteUIUtility.DRARINIXSettings.ProfileSettings.ReadSettings();
				DRARINIX.EnSuiteUIUtility.DRARINIXSettings.ProxySettings.ReadSettings();
			}
			strUICFGPath = null;

			return true;
        }

        /// <summary>
        /// Runs two wizards in order: the license agreement, then registration. Refusing the
        /// agreement returns false before registration opens. A cancelled registration shows an
        /// error and returns false, and any other result counts as success.
        /// </summary>
        private bool ShowRegistrationDialog(string uicfgFilePath)
		{
			if(!EnSuiteLicenseNorms())
				return false;
			string strProductname = GetApplicationName();
			DRARINIXRegistrationWizard pReg = new DRARINIXRegistrationWizard(0,strProductname);
			// The wizard needs the data folder and the master XML URL from the info node; either
			// one missing throws before the dialog shows.
			pReg.ApplicationDataFolder = GetApplicationDataFolder();
			string mastxmlpath = GetApplicationMasterXmlUrlPath();
			pReg.SetMasterXmlFilePath(mastxmlpath);
			System.Windows.Forms.DialogResult dr = pReg.ShowDialog();
			// Disposed as soon as the modal result is read; only dr is used afterwards.
			pReg.Dispose();
			if(dr == System.Windows.Forms.DialogResult.Cancel)
			{
				string strMsgTitle = strProductname + " Registration";
				string strErrorHeading = "Registration Failure";
				string strErrorMsg = "You need to complete registration to proceed, application will be closed.";
				DRARINIX.LorlaLio.GeneralUI.ActivateErrorMsgWnd(null,strMsgTitle, strErrorHeading, strErrorMsg);
				return false;
            }
			return true;
        }

		/// <summary>
		/// Accepts the file only when the text of Profile_Settings/Email under the root passes the
		/// basic email check.
		/// </summary>
		private static bool IsValidFile(string uicfgFilePath)
		{
			System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
			xDoc.Load(uicfgFilePath);
			// Validate EMail ID
			if(!DRARINIX.EnSuiteUIUtility.GeneralUtility.ValidateEmailIDBasic(xDoc.DocumentElement.SelectSingleNode("Profile_Settings/Email").InnerText.ToString()))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Registers a settings page with the main form and loads its values at once. With no form,
		/// the object is neither registered nor read.
		/// </summary>
		public void AddSettingsToApplication(DRARINIX.EnSuiteUIUtility.ISettings pObj)
		{
			if(m_pAppOwner == null)
				return;
			m_pAppOwner.m_SettingsUIInterfaces.Add(pObj);
			pObj.ReadSettings();
		}

		/// <summary>
		/// OK accepts; Cancel shows the agreement error and returns false; any other dialog result
		/// also returns false, silently.
		/// </summary>
		private bool EnSuiteLicenseNorms()
		{
			string strProduct = GetApplicationName();
			DRARINIXRegistrationWizard dLg = new DRARINIXRegistrationWizard(3, strProduct);
			dLg.ApplicationDataFolder = GetApplicationDataFolder();
			System.Windows.Forms.DialogResult dr = dLg.ShowDialog();
			dLg.Dispose();
			if(dr == System.Windows.Forms.DialogResult.OK)
			{
				return true;

			}
			else if(dr == System.Windows.Forms.DialogResult.Cancel)
			{
				string strMsgTitle = GetApplicationName() + " Registration";
				string strErrorHeading = "License Agreement Failure";
				string strErrorMsg = "You cannot proceed without accepting license agreement, application will be closed.";
				DRARINIX.LorlaLio.GeneralUI.ActivateErrorMsgWnd(null,strMsgTitle, strErrorHeading, strErrorMsg);
				return false;
			}
			return false;
		}

        /// <summary>
        /// True only when a session object exists and yields a non-null array. Without a session
        /// object the caller's array is left unchanged.
        /// </summary>
        public bool GetKeyStrings(ref string[] sKeyStrings)
        {
            if (m_sessionObj != null)
            {
				sKeyStrings = m_sessionObj.GetKeyString();
				if(sKeyStrings != null)
					return true;
            }
            return false;
        }

        /// <summary>
        /// Reports whether there was a session object to clear.
        /// </summary>
        public bool ClearKeyStrings()
        {
            if (m_sessionObj != null)
            {
                m_sessionObj.ClearKeyString();
                return true;
            }
            return false;
        }

		/// <summary>
		/// Loads the extensions resource from the assembly that calls this method, while
		/// GetApplicationExtensions resolves the name in pAssembly. GetApplicationExtensionDoc uses
		/// pAssembly for both steps.
		/// </summary>
		public System.Xml.XmlDocument GetApplicationExtnObject()
		{
			return DRARINIX.EnSuiteUIUtility.GeneralUtility.GetXMLDocument(System.Reflection.Assembly.GetCallingAssembly(), GetApplicationExtensions());
		}
        /// <summary>
        /// Reads the component list embedded under the LocalComponentDetails_X64 name;
        /// GetInstalledCustCompnts reads the component entries from it.
        /// </summary>
        public System.Xml.XmlDocument CreateApplicationLocalXml()
        {
            System.Xml.XmlDocument pXmlDoc = null;
            string strXmlPath = GetLocalComponentDetailsFile();
            string szResourceName = DRARINIX.EnSuiteUIUtility.GeneralUtility.GetManifestResourceName(pAssembly, strXmlPath);
            pXmlDoc = DRARINIX.EnSuiteUIUtility.GeneralUtility.GetXMLDocument(pAssembly, szResourceName);
            return pXmlDoc;
        }

		/// <summary>
		/// The license entry and session objects receive plug-in info only when they are first
		/// created, so this must be called before then to reach them.
		/// </summary>
		public void SetPlugInInfo(object[] info)
		{
			m_plugInInfo =info;
		}

		private object[] GetPlugInInfo()
		{
			return m_plugInInfo;
		}

        /// <summary>
        /// Accepts every file name.
        /// </summary>
        public bool ValidateFile( string fileName)
        {
            return true;
        }

		/// <summary>
		/// Finds an open document showing the same model as the file about to open. The list comes
		/// from IsDocumentOpened and is not empty, so element 0 exists. Outside quick view the
		/// model number is read from that first document, and -2 stops the search with null. In
		/// quick view modelNumber keeps the caller's -1 and is matched as is. Example: open models
		/// 1 and 3 with a read value of 3 return the second document.
		/// </summary>
		private DRARINIX.EnSuiteUIUtility.IDocument GetModelNumber
				(System.Collections.ArrayList openedDocList, ref int modelNumber, ref string modelName, bool IsQuickView)
		{
			bool bDocOpenedAlready = false;
			DRARINIX.EnSuiteUIUtility.IDocument pDoc = null;

			DRARINIX.EnSuiteUIUtility.ICADDocument CADDoc = openedDocList[0] as DRARINIX.EnSuiteUIUtility.ICADDocument;
			if(CADDoc != null)
			{
				//Read model number from file
				if(!IsQuickView)
				{
					modelNumber = CADDoc.GetModelNumber(ref modelName);
					//Do not proceed further for multiple models.
					if(modelNumber == -2)
					{
						return null;
					}
				}
				foreach(DRARINIX.EnSuiteUIUtility.IDocument doc in openedDocList)
				{
					DRARINIX.EnSuiteUIUtility.ICADDocument eachDoc = doc as DRARINIX.EnSuiteUIUtility.ICADDocument;
					if(eachDoc != null)
					{
						if(eachDoc.ModelNumber == modelNumber)
						{
							bDocOpenedAlready = true;
							pDoc = doc;
							break;
						}
					}
				}

			}
			if(bDocOpenedAlready)
				return pDoc;
			return null;
		}

        /// <summary>
        /// Detaches the application's exit handler so closing skips it. ExitApplication tries to
        /// detach it again, which does nothing when it is already gone.
        /// </summary>
        public void ForceExit()
        {
            if (m_pMainApp.ApplicationExit != null)
                m_pAppOwner.FormClosing -= m_pMainApp.ApplicationExit;
            ExitApplication();           
        }

        /// <summary>
        /// Zip files are extracted and offered for selection. Unknown types are collected in
        /// unsupportedFileList. Missing files are reported and removed from the recent-file list,
        /// opened ones added to it. The return value is always 0.
        /// </summary>
        public int ViewFile(string[] files,bool IsQuickView,System.Collections.ArrayList unsupportedFileList)
        {
			// One FILEINFO is reused for every file and cleared at the end of each iteration.
			DRARINIX.EnSuiteUIUtility.FILEINFO pInputFileInfo = new DRARINIX.EnSuiteUIUtility.FILEINFO();
            foreach (string eachFile in files)
            {
                if (System.IO.File.Exists(eachFile))
                {
					DRARINIX.EnSuiteUIUtility.FileDialogs.GetDoctypeFiletypeAndExtensions(eachFile, pInputFileInfo, true);
					// Zips are checked before the document type, so an archive is always unpacked
					// rather than opened.
					if(pInputFileInfo.fileExtList.Contains("zip"))
					{
						ExtractZipFileitems(eachFile);
					}
					else if(pInputFileInfo.eDocType == DRARINIX.EnSuiteUIUtility.DOCUMENTTYPE.UNKNOWN)
					{
						// Unknown types are collected for the caller to report; nothing is shown
						// here.
						unsupportedFileList.Add(eachFile);
					}
					else
					{
						// May open a new document, activate an existing one, or add the file to
						// unsupportedFileList.
						CreateDocument(eachFile, pInputFileInfo,unsupportedFileList,IsQuickView);
						// A file that is open now (opened, or an open one activated) goes to the top of the recent files.
						if (IsDocumentOpened(eachFile, null))
							DRARINIX.EnSuiteUIUtility.GeneralSettings.RecentFileList_new.UpdateFileList(eachFile, DRARINIX.EnSuiteUIUtility.UPDATEFILELIST.ADD);
					}
                }
                else
                {
					string ErrorHeading = "File not found!";
					string strErrorMsg = "The file '" + eachFile + "' does not exist. Please check if the file name and path are correct.";
					DRARINIX.LorlaLio.GeneralUI.ActivateErrorMsgWnd(null, GetApplicationName(), ErrorHeading, strErrorMsg);
					// The missing file is also dropped from the recent-file list so it is not
					// offered again.
					DRARINIX.EnSuiteUIUtility.GeneralSettings.RecentFileList_new.UpdateFileList(eachFile, DRARINIX.EnSuiteUIUtility.UPDATEFILELIST.DELETE);

				}
				pInputFileInfo.Clear();
            }
            return 0;
        }

		/// <summary>
		/// Unpacks a zip and lets the user choose supported files to open. The extracted tree is
		/// read from the temp folder named after the zip without its extension, so parts.zip is
		/// read from %TEMP%\parts. That folder is deleted when no supported file is found, or after
		/// the chosen files are opened.
		/// </summary>
		private void ExtractZipFileitems(string filepath)
		{
			DRARINIX.EnSuiteUIUtility.UnZipApi pUnzipper = new DRARINIX.EnSuiteUIUtility.UnZipApi();
			if (pUnzipper.UnZipFolder(filepath))
			{
				DRARINIX.LorlaLio.DRARINIXModelListWindow SelectModelWindow = new DRARINIX.LorlaLio.DRARINIXModelListWindow();
				SelectModelWindow.SetZipfileInfo(filepath);
				System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetFileNameWithoutExtension(filepath)));
				// Searches all subfolders; a file is kept only when its document type is known.
				System.IO.FileInfo[] files = dirInfo.GetFiles("*.*", System.IO.SearchOption.AllDirectories);
				System.Collections.ArrayList files_supported = new System.Collections.ArrayList();
				DRARINIX.EnSuiteUIUtility.FILEINFO pFileInfo = new DRARINIX.EnSuiteUIUtility.FILEINFO();
				foreach(System.IO.FileInfo aFile in files)
				{
					DRARINIX.EnSuiteUIUtility.FileDialogs.GetDoctypeFiletypeAndExtensions(aFile.FullName, pFileInfo);
					if (pFileInfo.eDocType != DRARINIX.EnSuiteUIUtility.DOCUMENTTYPE.UNKNOWN)
					{
						files_supported.Add(aFile.FullName);
					}
					pFileInfo.Clear();
				}
				if (files_supported.Count == 0)
				{
					DRARINIX.LorlaLio.GeneralUI.ActivateInfoMsgWnd(m_pAppOwner, "Open file(s)", "File Open", "No supported files found in \"" + filepath + "\"");
					System.IO.Directory.Delete(System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetFileNameWithoutExtension(filepath)),true);
					return;
				}
				string[] strArrayFiles = new string[files_supported.Count];
				for(int nPos = 0; nPos < files_supported.Count; nPos++)
					strArrayFiles[nPos] = files_supported[nPos].ToString().Remove(0, System.IO.Path.GetTempPath().Length);
				SelectModelWindow.SetListViewModelItems(strArrayFiles);
				SelectModelWindow.Display(m_pAppOwner, System.IO.Path.GetFileName(filepath), DRARINIX.LorlaLio.DRARINIXMessageWindow.DynaWindowButtons.OKCANCEL, DRARINIX.LorlaLio.DRARINIXMessageWindow.DynaWindowIcon.Information);
				if (SelectModelWindow.DialogResult == System.Windows.Forms.DialogResult.OK)
				{
					int nSelectedItemCount = SelectModelWindow.GetSelectedItems().Length;
					string[] sSelectedItems = new string[nSelectedItemCount];
					sSelectedItems = SelectModelWindow.GetSelectedItems();
					string[] strSelectedFileNames = new string[nSelectedItemCount];
					// Rebuilds full paths by joining each chosen relative item back onto the temp
					// path.
					for (int nSelIndex = 0; nSelIndex < nSelectedItemCount; nSelIndex++)
					{
						string sFileName = sSelectedItems[nSelIndex];
						strSelectedFileNames[nSelIndex] = System.IO.Path.Combine(System.IO.Path.GetTempPath(),sFileName);
					}
					try
					{
						if (strSelectedFileNames.Length > 0)
						{
							// Opens the chosen files in normal view with no unsupported list.
							// Exceptions, including those from this call, are swallowed, and the
							// folder is deleted only when opening completes.
							ViewFile(strSelectedFileNames,false,null);
							System.IO.Directory.Delete(System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetFileNameWithoutExtension(filepath)), true);
						}
					}
					catch
					{ }
					finally
					{
						strSelectedFileNames = null;
						sSelectedItems = null;
						strArrayFiles = null; 
					}
				}
					
			}
			else
			{
				// Shown when UnZipFolder returns false.
				DRARINIX.LorlaLio.GeneralUI.ActivateInfoMsgWnd(m_pAppOwner, "File Open", "File Open", "Error occured while opening the file");
			}
		}

		/// <summary>
		/// Opens one file or reuses an open document. First, an open document with the same model
		/// is activated. Next, quota-limited types may stop on the license-less quota. Then a
		/// registered format processor builds the document, or else the document type's class is
		/// created directly. The result is added and counted in license-less mode; when no document
		/// results, the file goes to unsupportedFileList.
		/// </summary>
		private void CreateDocument(string file, DRARINIX.EnSuiteUIUtility.FILEINFO inputFileInfo,System.Collections.ArrayList unsupportedFileList,bool IsQuickView)
		{
			if(System.IO.File.Exists(file))
			{
				// Stays -1 when no open copy exists; GetModelNumber may replace it.
				int modelNumber = -1;
				string modelName = "";
				DRARINIX.EnSuiteUIUtility.IDocument pDoc = null;
                System.Collections.ArrayList openedDocList = new System.Collections.ArrayList();

                if (IsDocumentOpened(file, openedDocList))
				{
					//Loop through openedDocList and if it has a model associated with it, check for that model.
					pDoc = GetModelNumber(openedDocList,ref modelNumber, ref modelName,IsQuickView);
					// A disabled document form is not activated, but the method still returns
					// without opening a second copy.
					if(pDoc != null)
					{
						//activate the document rather than opening a new document with same model
						if (file.Length > 0 && (pDoc as System.Windows.Forms.Form).Enabled == true)
							m_pMainApp.SetActiveDocument(pDoc);
						return;
					}
					else if ((pDoc == null) && (modelNumber == -2))
					{
						// -2 means the first open copy holds multiple models; that copy is
						// activated instead of opening another.
						m_pMainApp.SetActiveDocument(openedDocList[0] as DRARINIX.EnSuiteUIUtility.IDocument);						
						return;
					}
					
				}
                short docType = inputFileInfo.eDocType;
                // Only 3D CAD, tessellation and point-cloud files are subject to the license-less
                // open quota.
                switch (docType)
                {
                    case DRARINIX.EnSuiteUIUtility.DOCUMENTTYPE.CAD3D:
                    case DRARINIX.EnSuiteUIUtility.DOCUMENTTYPE.TESSELATION:
                    case DRARINIX.EnSuiteUIUtility.DOCUMENTTYPE.POINTCLOUD:
                        {
                            if (!ShowRemainingFileCountForLabsProducts(file))
                                return;
                        }
                        break;
                    default:
                        break;
                }
                bool bLinkFile = false;
				string FormatHandlerName=null;
				string FormatHandlerPath=null;
				// With bNeedAssemDetails false, this only checks that a processor is registered
				// for the file type; the ref strings stay null.
				bool bRetStatus = GetFormatProcessor(inputFileInfo.fType,false,ref FormatHandlerName, ref FormatHandlerPath);
				DRARINIX.EnSuiteUIUtility.IDocument newDoc = null;

				if (bRetStatus)
				{
					DRARINIX.EnSuiteUIUtility.IFileFormatProcessor FileFormat = null;
                    // Tessellation files always go through the processor in preview mode.
                    if (docType == DRARINIX.EnSuiteUIUtility.DOCUMENTTYPE.TESSELATION)
                    {
                        IsQuickView = true;
                    }
					// A processor failure returns without adding the file to unsupportedFileList.
					if (ProcessFileWithFormatProcessor(file, modelNumber, modelName, IsQuickView, ref FileFormat))
					{
						// May return null after a failed license check or preprocessing, which
						// sends the file to unsupportedFileList below.
						newDoc = CreateDocument(FileFormat);
						if (FileFormat.DocumentMode == DRARINIX.EnSuiteUIUtility.DOCUMENTMODE.PREVIEW)
						{
							bLinkFile = true;
						}
					}
					else
						return;
				}
				else
				{
                    // Without a processor, quick view opens the file as a tessellation document
                    // whatever its detected type.
                    if (IsQuickView)
                        inputFileInfo.eDocType = DRARINIX.EnSuiteUIUtility.DOCUMENTTYPE.TESSELATION;
					object[] data = {file, default(DRARINIX.EnSuiteUIUtility.DOCUMENTSTATE)};
					newDoc = m_pMainApp.CreateDocument(inputFileInfo.eDocType, data);
					// Only positive model numbers are copied here, whereas the processor path
					// accepts zero and above.
					if(modelNumber > 0)
					{
						(newDoc as DRARINIX.EnSuiteUIUtility.ICADDocument).ModelNumber = modelNumber;
						(newDoc as DRARINIX.EnSuiteUIUtility.ICADDocument).ModelName = modelName;
					}
                    data = null;
                        // Wireframe-sheet-solid files always open linked; other files follow the
                        // quick-view flag.
                        if (inputFileInfo.eCadDocSubType == DRARINIX.EnSuiteUIUtility.CADDOCSUBTYPE.WIREFRAME_SHEET_SOLID)
                            bLinkFile = true;
                        else
                            bLinkFile = IsQuickView;
                }
				
				if (newDoc != null)
				{
                    // QuickViewMode is set only on CAD documents; other types ignore bLinkFile.
                    DRARINIX.EnSuiteUIUtility.ICADDocument pCADDoc = newDoc as DRARINIX.EnSuiteUIUtility.ICADDocument;
                    if (pCADDoc != null)
                        pCADDoc.QuickViewMode = bLinkFile;
					AddDocument(newDoc);
					// In license-less mode, each successful CAD open stores the files-left count
					// returned by the form's database update and records the file's format.
					// ShowRemainingFileCountForLabsProducts reads that stored count.
					if ( (GetApplicationLicensing() == DRARINIX.EnSuiteUIUtility.GeneralSettings.LicenseType.LICENSE_LESS)
						 && (pCADDoc != null))
					{   
						DRARINIX.EnSuiteUIUtility.GeneralUtility.SetNumofFilesLeft(m_pAppOwner.UpadateDBForEverySuccessfulCADFileOpen(true));                        
						SetCADFileViewInfoToESCADFileCntStruct(pCADDoc,true, IsQuickView);
					}
				}
				else
				{
					unsupportedFileList.Add(file);
					return;
				}
			}
			else
			{
				string ErrorHeading = "File not found!";
				string strErrorMsg = "The file '" + file + "' does not exist. Please check if the file name and path are correct.";
				DRARINIX.LorlaLio.GeneralUI.ActivateErrorMsgWnd(null, GetApplicationName(), ErrorHeading, strErrorMsg);
                DRARINIX.EnSuiteUIUtility.GeneralSettings.RecentFileList_new.UpdateFileList(file, DRARINIX.EnSuiteUIUtility.UPDATEFILELIST.DELETE);
			}
		}

		/// <summary>
		/// Quota gate for license-less use; every other license type passes. With a count of zero
		/// or less, the restriction dialog shows and the open is refused. Otherwise an information
		/// dialog shows, and Cancel refuses the open.
		/// </summary>
		private bool ShowRemainingFileCountForLabsProducts(string file)
		{
			if (GetApplicationLicensing() == DRARINIX.EnSuiteUIUtility.GeneralSettings.LicenseType.LICENSE_LESS)
			{
				int FilesCnt = DRARINIX.EnSuiteUIUtility.GeneralUtility.GetNumofFilesLeft();
				string ProdName = GetApplicationName();
				// GetExtension keeps the leading dot, so a.stp gives the dialog key
				// "FileOpen-.stp".
				string FileExtWithoutDot = System.IO.Path.GetExtension(file);
				if (FilesCnt <= 0)
				{
					bool bIsDRARINIXSaveOperation = false;
					DRARINIX.EnSuiteUIUtility.DRARINIXLabsRestrictSaveAsDialog pSaveAs =
						new DRARINIX.EnSuiteUIUtility.DRARINIXLabsRestrictSaveAsDialog("FileOpen-"+FileExtWithoutDot, bIsDRARINIXSaveOperation);
					pSaveAs.Text = ProdName;
					pSaveAs.ShowDialog(m_pAppOwner);
					return false;
				}
				else
				{
					DRARINIX.EnSuiteUIUtility.DRARINIXLabsRestrictSaveAsDialog pSaveAs =
					new DRARINIX.EnSuiteUIUtility.DRARINIXLabsRestrictSaveAsDialog(DRARINIX.EnSuiteUIUtility.LabS_APP_INFO_MSG_TYPE.LIC_COUNT_LABS);
					pSaveAs.Text = ProdName;
					if (pSaveAs.ShowDialog(m_pAppOwner) == System.Windows.Forms.DialogResult.Cancel)
						return false;

				}
			}
			return true;
		}

        /// <summary>
        /// Returns the preview image path of the given file
        /// </summary>
        /// <param name="InputFilePath"></param>
        /// <returns></returns>        
        public string GetFilePrevImg(string InputFilePath)
        {
            string OutPutImageFilePath = string.Empty;
            // Null when no processor is registered for the file's type. Otherwise the processor is
            // cleared once its preview path is read.
            DRARINIX.EnSuiteUIUtility.IFileFormatProcessor pFormat = CreateFormatProcessor(InputFilePath);
            if (pFormat == null)
            {
                return null;
            }
          
            OutPutImageFilePath = pFormat.GetPreviewImgPath(InputFilePath);
            pFormat.Clear();
            return OutPutImageFilePath;

        }
		/// <summary>
		/// Builds and runs the format processor for a file and returns ProcessFile's result, or
		/// false when no processor exists. newFormat is set even when processing fails, so a
		/// non-null processor does not mean success.
		/// </summary>
		private bool ProcessFileWithFormatProcessor(string fileName, int modelNumber,string modelName
										, bool IsQuickView, ref DRARINIX.EnSuiteUIUtility.IFileFormatProcessor newFormat)
		{
			bool bInitStatus = false;
			newFormat = CreateFormatProcessor(fileName);
			if(newFormat != null)
			{
				// Set Owner here
				newFormat.Owner = m_pAppOwner;
				// Set the Application interface too                
				newFormat.Application = this as DRARINIX.EnSuiteUIUtility.IAppInterface;

				DRARINIX.EnSuiteUIUtility.IDocument pDoc = GetActiveDocument();
                // Only an active 3D CAD document is handed over as the previous document.
                if (pDoc != null && pDoc.GetDocumentType() == DRARINIX.EnSuiteUIUtility.DOCUMENTTYPE.CAD3D)
                    newFormat.PreviousDocument = pDoc;
				
				//Set Document state to new by default
				newFormat.DocumentState = DRARINIX.EnSuiteUIUtility.DOCUMENTSTATE.NEW;
				if (IsQuickView)
					newFormat.DocumentMode = DRARINIX.EnSuiteUIUtility.DOCUMENTMODE.PREVIEW;
				else
					newFormat.DocumentMode = DRARINIX.EnSuiteUIUtility.DOCUMENTMODE.SHELLMODE;
				// In the hierarchy default view, a quick view becomes a HIERARCHY document; the
				// cast requires the processor to derive from FileFormatBase.
				if (GetApplicationDefaultView() == DRARINIX.EnSuiteUIUtility.DefaultView.Hierarchy)
				{
					if (IsQuickView)
						    (newFormat as DRARINIX.EnSuiteUIUtility.FileFormatBase).FileInformation.eDocType = DRARINIX.EnSuiteUIUtility.DOCUMENTTYPE.HIERARCHY;
				}

				// The caller's default of -1 is skipped, so no model number is set on the
				// processor.
				if(modelNumber >= 0)
					newFormat.ModelNumber = modelNumber;
				if (modelName != "" && modelName != null)
				{
					newFormat.ModelName = modelName;
				}
				bInitStatus = newFormat.ProcessFile();
			}
			return bInitStatus;
		}

		#region IApplnterface
		/// <summary>
		/// Static; null until the main form exists.
		/// </summary>
		public static System.Collections.ArrayList GetApplicationPanes()
		{
			if(m_pAppOwner != null)
				return m_pAppOwner.drarinixControlPane1.GetPanes();
			return null;
		}

		public void OptionClick()
		{
			ShowSettingsUI();
		}

		public void LogOff()
		{
			m_pAppOwner.SessionLicenseLogoff();
		}

		/// <summary>
		/// Casts the stored integer selection; every license-type comparison in this class reads
		/// this value.
		/// </summary>
		public DRARINIX.EnSuiteUIUtility.GeneralSettings.LicenseType GetApplicationLicensing()
		{
			return (DRARINIX.EnSuiteUIUtility.GeneralSettings.LicenseType)(DRARINIX.EnSuiteUIUtility.LicenseSettings.m_LicSettings.licensetype.LicTypeSelected);
		}

		/// <summary>
		/// False while no check object has been created.
		/// </summary>
		public bool CheckAppLicense_Status()
		{
            if (licenseCheckObj != null)
            {
                return licenseCheckObj.CheckLicenseStatus();
            }
            else
                return false;
	
		}

		/// <summary>
		/// Authenticates with the given option and reports the resulting status. On success, the
		/// profile object is rebuilt with reload set for the two category values checked here, and
		/// the second of them also re-shows the tools hidden at startup.
		/// </summary>
		internal bool AuthenticateApp_License(int option)
		{
			if (licenseCheckObj != null)
			{
				licenseCheckObj.AuthenticateLicense(option);
				if (licenseCheckObj.CheckLicenseStatus())
				{
					//Refresh Profile type
					if (m_ProductCategory == "EsStarter")
					{
						DRARINIX.EnSuiteUIUtility.AppProfiles.CreateAppProfileObj(pAssembly, GetApplicationProfilesFile(), GetApplicationFeaturesFile(), true);
					}

					if (m_ProductCategory == "xplore")
					{
							DRARINIX.EnSuiteUIUtility.AppProfiles.CreateAppProfileObj(pAssembly, GetApplicationProfilesFile(), GetApplicationFeaturesFile(), true);
							ShowEnSuiteSpecificTools();
					}


					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Option 0, the same value the command-line install path uses when the license is not
		/// valid.
		/// </summary>
		public bool EnableLicense()
		{
			return AuthenticateApp_License(0);
		}
		#endregion

		public void SetSessionLicenseTypeTools()
		{
			m_pAppOwner.UpdateSessionLicenseTypeTools();
		}

		/// <summary>
		/// CreateLicenseEntryObj guarantees licenseCheckObj exists before the CLEAR authentication.
		/// </summary>
		public void InitLicSettings()
		{
			CreateLicenseEntryObj();
			licenseCheckObj.AuthenticateLicense((int)DRARINIX.EnSuiteUIUtility.LicenseQueryOptions.CLEAR);
        }

		/// <summary>
		/// Lazy default: an empty value is replaced by the first profile from the profile object,
		/// which LoadApplicationMenu must already have created.
		/// </summary>
		public string CurrentProfile
		{
			get
			{
				if (string.IsNullOrEmpty(m_CurrentProfile))
				{
					m_CurrentProfile = DRARINIX.EnSuiteUIUtility.AppProfiles.GetAppProfileObj().GetApplicationProfiles()[0].ToString();
				}
				return m_CurrentProfile;
			}
			// Setting any value rebuilds the menus: toolbars of the profile active before the
			// reload are removed, then LoadApplicationMenu rebuilds profiles and menus. An empty
			// value resets to the first profile. For a named profile, any failure during the
			// rebuild is swallowed.
			set
			{
				m_CurrentProfile = value;
				if (string.IsNullOrEmpty(m_CurrentProfile))
				{
					m_CurrentProfile = DRARINIX.EnSuiteUIUtility.AppProfiles.GetAppProfileObj().GetApplicationProfiles()[0].ToString();
					m_pAppOwner.RemoveApplicationToolbars(DRARINIX.EnSuiteUIUtility.AppProfiles.GetAppProfileObj().ActiveProfile);
					LoadApplicationMenu();
				}
				else
				{
					try
					{
						m_pAppOwner.RemoveApplicationToolbars(DRARINIX.EnSuiteUIUtility.AppProfiles.GetAppProfileObj().ActiveProfile);
						LoadApplicationMenu();
					}
					catch
					{
					}
				}
			}
		}

		/// <summary>
		/// Parses an install command line and starts the update if the install is accepted.
		/// Splitting on '-' drops empty parts, so "-install Foo -productcode ab12-cd34" gives
		/// "install Foo ", "productcode ab12" and "cd34". The component becomes "foo", and only
		/// "productcode ab12" is searched for the machine's CPU ID. A major update needs exactly
		/// one part and skips both checks.
		/// </summary>
		private void SetInstallCustomComponentCommandArgs(object CommandLineArguments)
		{
			try
			{
				string installArgs = (string)CommandLineArguments;// i.e [-install NX Converter -productcode xxxxxx-xxxxxx-xxxxxx-xxxxxxx-xxxxx]
				char[] delimeter = new char[] { '-' };
				string[] strCmndLnArgs = installArgs.Split(delimeter, System.StringSplitOptions.RemoveEmptyEntries);
				// A major update arrives from SetAddRemoveComponentArgs as "-install <name>",
				// which splits into a single part.
				if (IsAppFromCmdLineForMajUpdate )
				{
					if (strCmndLnArgs.Length != 1)
						return;
				}
				else
				{
					if (strCmndLnArgs.Length < 2)
						return;
				}
				// Lower-cases before removing "install ", so the prefix is matched whatever its
				// original case.
				strCustomcomponent = strCmndLnArgs[0].ToLower().Replace("install ", "").Trim();
				if (IsAppFromCmdLineForMajUpdate == false)
				{
					if (DRARINIX.EnSuiteUIUtility.GeneralUtility.CheckComponentInstallStatus(strCustomcomponent))
					{
						DRARINIX.LorlaLio.GeneralUI.ActivateErrorMsgWnd(m_pAppOwner, "Add Component", "Component Exists", "\"" + strCustomcomponent + "\" is already installed in this computer.");
						strCustomcomponent = "";
						return;
					}
					string ProductCode = strCmndLnArgs[1].ToLower();
					// The product-code part must contain the CPU ID read by the utility, compared
					// in lower case; an empty ID rejects the install.
					string sCPUIDInRenlaNor = RenlaNorUtility.GetCPUIDFromRENLANOR();
					if (string.IsNullOrEmpty(sCPUIDInRenlaNor) == false)
						sCPUIDInRenlaNor = sCPUIDInRenlaNor.ToLower().Trim();
					if (string.IsNullOrEmpty(sCPUIDInRenlaNor) || ProductCode.Contains(sCPUIDInRenlaNor) == false)
					{
						DRARINIX.LorlaLio.GeneralUI.ActivateErrorMsgWnd(m_pAppOwner, "Add Component", "Add Component Error", strCustomcomponent + " is not authorised to be installed on this computer. Please contact " + GetCompanySupportEmail() + " for any clarifications.");
						strCustomcomponent = "";
						return;
					}
				}
			}
			catch
			{
				// Any parse failure, including a non-string argument, ends quietly without
				// starting the update.
				return;
			}

			// Authenticates with option 0 only when the license is not currently valid, then asks
			// the form to start its update flow with 1.
			if (!CheckAppLicense_Status())
				AuthenticateApp_License(0);
			m_pAppOwner.UpdateClick(1);
		}

		public string GetCustomComponentName()
		{
			return strCustomcomponent;
		}

		public void ClearCustomComponentArgs()
		{
			strCustomcomponent = "";
		}

		/// <summary>
		/// Function to set the command Line arguments for uninstalling the process. 
		/// </summary>
		/// <param name="CommandLineArguments"></param>
		private void SetUninstallComponentCommandArgs(string CommandLineArguments)
		{
			try
			{
				// Ignored unless the text contains "-uninstall" in any case; every failure below
				// is swallowed.
				if (CommandLineArguments.Length <= 0)
					return;
				if (!CommandLineArguments.ToLower().Contains("-uninstall"))
					return;
				bIsAppUnInstalling = true;//To identify that this is Uninstall operation
				string strBase = "";
				// No flag: each installed component listed locally has its dependency list
				// processed as an uninstall, keyed by the file name of its download URL.
				System.Collections.Generic.Dictionary<string, string> CompDict = GetInstalledCustCompnts(out strBase);//0 for all
				if (CompDict.Count > 0)
				{
					foreach (string key in CompDict.Keys)
					{
						string Value = "";
						if (CompDict.TryGetValue(key, out Value))
						{
							UnInstallingZipComponentsDepenedentList(key, System.IO.Path.GetFileName(Value), true);
						}

					}
				}
				// Flag 1 returns installed custom components only. This call also fills strBase
				// from the BASE entry, which names the saved list.
				System.Collections.Generic.Dictionary<string, string> CustomCompDict = GetInstalledCustCompnts(out strBase, 1);//1 for CustomComp
				if (CustomCompDict.Count > 0)
				{
					// For a major update, the custom component names are saved before removal. The
					// major-install path in SetAddRemoveComponentArgs reads them back to
					// reinstall.
					if (CommandLineArguments.ToLower().Contains("major"))
					{
						// The list is kept under CommonApplicationData\DRARINIX, so it survives
						// the uninstall of the product itself. The file is named after the BASE
						// component, for example "<base>_Comps.xml".
						string strUnInstallFolderPath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), "DRARINIX");
						System.IO.Directory.CreateDirectory(strUnInstallFolderPath);
						string strXmlPath = System.IO.Path.Combine(strUnInstallFolderPath, strBase + "_Comps.xml");
						string[] keyvalue = new string[CustomCompDict.Keys.Count];
						CustomCompDict.Keys.CopyTo(keyvalue, 0);
						System.Collections.ArrayList myCompArray = new System.Collections.ArrayList();
						myCompArray.AddRange(keyvalue);
						CreateUninstalledCustomCompXmlFile(strXmlPath, myCompArray);
					}

					// Each custom component's MSI is named by its download URL's file name without
					// extension and removed through msiexec.
					foreach (string Value in CustomCompDict.Values)
					{
						UnInstallComponent(System.IO.Path.GetFileNameWithoutExtension(Value));
					}
				}


			}
			catch
			{ }
		}

		#region Custom_Components
		#region Xml related functions to manage Add-RemoveComponents.
		/// <summary>
		/// Writes each name as its own element under the root, replacing any earlier file, and
		/// always returns 0. InnerXml parses each name as markup, so a name containing '&lt;' or
		/// '&amp;' throws.
		/// </summary>
		private int CreateUninstalledCustomCompXmlFile(string strXmlPath, System.Collections.ArrayList myCompArray)
		{
			if (System.IO.File.Exists(strXmlPath))//To check for multiple invocation of Add/Remove components
				System.IO.File.Delete(strXmlPath);


			System.Xml.XmlDocument xdocCompsUninstalled = new System.Xml.XmlDocument();
			//Set XML file settings
			System.Xml.XmlProcessingInstruction procNode;
			string xmlversion = "version=" + "\"" + "1.0" + "\"" + " encoding = " + "\"" + "utf-8" + "\"" + "";
			// A processing instruction with a custom target that carries version and encoding
			// text; it is not the standard XML declaration.
			procNode = xdocCompsUninstalled.CreateProcessingInstruction("xml-ccecomponents", xmlversion);
			xdocCompsUninstalled.AppendChild(procNode);
			// Create the root element that holds all the nodes 
			System.Xml.XmlElement root = xdocCompsUninstalled.CreateElement("DRARINIX_List");
			xdocCompsUninstalled.AppendChild(root);

			//get the list of uninstalled components.
			for (int nCompIndex = 0; nCompIndex < myCompArray.Count; nCompIndex++)
			{
				System.Xml.XmlNode node = xdocCompsUninstalled.CreateNode("element", "MGR_Component", "");
				node.InnerXml = (string)myCompArray[nCompIndex];
				root.AppendChild(node);
			}
			xdocCompsUninstalled.Save(strXmlPath);
			return 0;
		}

		/// <summary>
		/// Reads back what CreateUninstalledCustomCompXmlFile wrote, in file order, skipping empty
		/// entries. A missing or malformed file throws.
		/// </summary>
		private System.Collections.ArrayList GetUninstalledCustomCompsFromXmlFile(string strXmlPath)
		{
			System.Collections.ArrayList myCompsArray = new System.Collections.ArrayList();
			System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
			xDoc.Load(strXmlPath);
			if (xDoc.DocumentElement != null)
			{
				System.Xml.XmlNodeList nList = xDoc.SelectNodes("DRARINIX_List/MGR_Component");
				for (int i = 0; i < nList.Count; i++)
				{
					if (nList[i].InnerText.Length > 0)
					{
						myCompsArray.Add(nList[i].InnerText);
					}
				}
			}

			return myCompsArray;
		}
		#endregion

		/// <summary>
		/// Function to retrieve installed custom components from Local Components XML.
		/// </summary>
		/// <returns></returns>
		public System.Collections.Generic.Dictionary<string, string> GetInstalledCustCompnts(out string strAppBase, params int[] nCustCompFlag)
		{
			// Maps each display name (first attribute) to its download URL from the local
			// component XML. Without a flag, every entry whose component is installed is returned.
			// Flag 1 or 2 takes only CUSTOMCOMPONENT entries and sets strAppBase from the BASE
			// entry; flag 1 then keeps the installed ones, while flag 2 returns them unchecked. A
			// repeated display name makes Add throw.
			strAppBase = "";
			System.Collections.Generic.Dictionary<string, string> DisplayNameDnldURLDict = new System.Collections.Generic.Dictionary<string, string>();
			System.Xml.XmlDocument xdocCompsInstalled = m_pMainApp.CreateApplicationLocalXml();
			System.Xml.XmlNodeList nodeList = xdocCompsInstalled.SelectNodes("DRARINIX_List/DRARINIX_MGR");
			string strDispName = "";
			for (int nCompIndex = 0; nCompIndex < nodeList.Count; nCompIndex++)
			{
				System.Xml.XmlAttributeCollection attributeCol = nodeList[nCompIndex].Attributes;
				if (nCustCompFlag.Length > 0)
				{
					if ((nCustCompFlag[0] == 1) || nCustCompFlag[0] == 2)   //Checking for custom component
					{
						// Every entry is expected to have an MGR_Category child; a missing one
						// raises a null reference.
						System.Xml.XmlNode categoryNode = nodeList[nCompIndex].SelectSingleNode("MGR_Category");
						if (categoryNode.InnerText == "BASE")
						{
							strAppBase = nodeList[nCompIndex].Attributes[0].InnerText;
						}
						if ((categoryNode.InnerText == "CUSTOMCOMPONENT") &&
							 attributeCol != null && attributeCol.Count > 0)
						{
							strDispName = attributeCol[0].Value;
							if (strDispName != "")
							{
								System.Xml.XmlNode dwnldUrlNode = nodeList[nCompIndex].SelectSingleNode("MGR_DownloadURL");
								DisplayNameDnldURLDict.Add(strDispName, dwnldUrlNode.InnerText);
							}
						}
					}
				}
				else
				{

					if (attributeCol != null && attributeCol.Count > 0)
					{
                        strDispName = attributeCol[0].Value;
						System.Xml.XmlNode dwnldUrlNode = nodeList[nCompIndex].SelectSingleNode("MGR_DownloadURL");
						if ((strDispName != "") && (DRARINIX.EnSuiteUIUtility.GeneralUtility.CheckComponentInstallStatus(strDispName)))
							DisplayNameDnldURLDict.Add(strDispName, dwnldUrlNode.InnerText);
					}
				}
			}
			//verify if the components are really installed--To overcome any error while read/write local.xml
			if (nCustCompFlag.Length > 0)
			{
				// Flag 2 skips the install-status pass; any other flag value, such as 1, filters
				// the result to installed components.
				if(nCustCompFlag[0] != 2)
				{ 
				System.Collections.Generic.Dictionary<string, string> InstalledCustComponentDict = new System.Collections.Generic.Dictionary<string, string>();
				foreach (string key in DisplayNameDnldURLDict.Keys)
				{ 
				
					if (DRARINIX.EnSuiteUIUtility.GeneralUtility.CheckComponentInstallStatus(key))
					{
						string Value = "";
						DisplayNameDnldURLDict.TryGetValue(key, out Value);
						InstalledCustComponentDict.Add(key, Value);
					}
				}

				return InstalledCustComponentDict;
				}
				return DisplayNameDnldURLDict;
			}
			return DisplayNameDnldURLDict;
		}

		/// <summary>
		/// Function Used to Uninstall the Component depending on the Cust component/ProductCode
		/// </summary>
		public void UnInstallComponent(string strCustComp)
		{
			// Runs msiexec /x on installertemp\<name>.msi under the startup folder, quietly with
			// /qn and without restarting, then waits for it to finish and deletes the MSI.
			System.Diagnostics.Process createprocess = new System.Diagnostics.Process();
			createprocess.StartInfo.FileName = "msiexec.exe";
			string strMsiFile = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "installertemp", strCustComp) + ".msi";
			// Quotes inside the path are stripped before the path is wrapped in quotes, so it
			// stays a single argument.
			createprocess.StartInfo.Arguments = "/x" + " \"" + strMsiFile.Replace("\"", "") + "\" " + "/qn /norestart";
			createprocess.Start();
			createprocess.WaitForExit();
			if (System.IO.File.Exists(strMsiFile))
			{
				System.IO.File.Delete(strMsiFile);
			}
		}

		/// <summary>
		/// Entry point for component command lines. An install request starts a background worker
		/// whose completion calls SetInstallCustomComponentCommandArgs. A major-update install
		/// first turns the saved component list, or else the first installed custom component, into
		/// "-install &lt;name&gt;". Returns -1 only when both are empty and 0 otherwise, including
		/// when no saved list exists and nothing starts.
		/// </summary>
		public int SetAddRemoveComponentArgs(string CmndArgs)
		{
			// "-uninstall" does not contain "-install", so an uninstall request reaches the second
			// branch.
			if (CmndArgs.ToLower().Trim().Contains("-install"))
			{
				if (CmndArgs.ToLower().Contains("major"))
				{
					try
					{
						string strBase = "";
						System.Collections.Generic.Dictionary<string, string> CustomCompDict = GetInstalledCustCompnts(out strBase, 1);//1 for CustomComp
						// The same file the uninstall step writes: <base>_Comps.xml under
						// CommonApplicationData, with the base taken from the BASE entry of the
						// local component XML.
						string strXmlPath = System.IO.Path.Combine(System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), "DRARINIX"), strBase + "_Comps.xml");
						if (System.IO.File.Exists(strXmlPath))
						{
							System.Collections.ArrayList myInstallableList = GetUninstalledCustomCompsFromXmlFile(strXmlPath);
							if ((myInstallableList.Count == 0) && (CustomCompDict.Count == 0))
								return -1;

							IsAppFromCmdLineForMajUpdate = true;
							if (myInstallableList.Count > 0)
							{
								// Only the first saved name is used, and the file is deleted right
								// afterwards, so the remaining saved names are not read from it
								// again.
								CmndArgs = "-install " + (string)myInstallableList[0];
								if (System.IO.File.Exists(strXmlPath))
									System.IO.File.Delete(strXmlPath);
							}
							else if (CustomCompDict.Count > 0)
							{
								string[] keyvalue = new string[CustomCompDict.Keys.Count];
								CustomCompDict.Keys.CopyTo(keyvalue, 0);
								CmndArgs = "-install " + keyvalue[0];

							}
						}
						else
							return 0;
					}
					catch
					{
						return 0;
					}
				}

                
                // DoWork only copies the argument to the result. Completion runs the parse and is
                // raised on the starting thread's synchronization context when there is one, such
                // as the UI thread.
                System.ComponentModel.BackgroundWorker addComponentWorkerThread = new System.ComponentModel.BackgroundWorker();
				addComponentWorkerThread.DoWork += new System.ComponentModel.DoWorkEventHandler(AddComponentWorkerThread_DoWork);
				addComponentWorkerThread.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(AddComponentWorkerThread_RunWorkerCompleted);
				addComponentWorkerThread.WorkerSupportsCancellation = true;
				addComponentWorkerThread.RunWorkerAsync(CmndArgs);
				bIsAppFromCompInstallCmdLine = true;
			}
			else if (CmndArgs.ToLower().Trim().Contains("-uninstall"))
			{
				SetUninstallComponentCommandArgs(CmndArgs);
				bIsAppFromCompInstallCmdLine = true;
			}
			return 0;
		}

		void AddComponentWorkerThread_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			e.Result = e.Argument;
		}
		void AddComponentWorkerThread_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			SetInstallCustomComponentCommandArgs(e.Result);
		}

		#endregion

		public System.Reflection.Assembly GetMainApplicationAssembly()
		{
			return pAssembly;
		}
		public string GetProductCategory()
		{
			return m_ProductCategory;
		}
		public void SetProductCategory(string category)
		{
			m_ProductCategory = category;
		}

		/// <summary>
		/// The release year is inserted between the prefix and ".xml" in the startup folder; the
		/// uninstaller and add-installer names below follow the same pattern.
		/// </summary>
		internal string GetInstallerXMLFile()
		{
			return System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Installer" + GetApplicationYearofRelease() + ".xml");
		}

		internal string GetUninstallerXMLFile()
		{
			return System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Uninstaller" + GetApplicationYearofRelease() + ".xml");
		}

		internal string GetAddInstallerXMLFile()
		{
			return System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Addinstaller" + GetApplicationYearofRelease() + ".xml");
		}

		public bool IsAppFromCmdLineForMajUpdate
		{
			get
			{
				return bMajUpdateFlag;
			}
			set
			{
				bMajUpdateFlag = value;
			}
		}
        public bool IsSecureConnectionRequired()
        {
            return false;
        }

		#region FormatHandlerCode
		/// <summary>
		/// Finds the format processor registered for the given format type
		/// </summary>
		/// <param name="formatType"></param>
		/// <param name="bNeedAssemDetails"></param>
		/// <param name="sAssemblyName"></param>
		/// <param name="sAssemblyPath">Base path to which the assembly path is appended</param>
		/// <returns></returns>
		private bool GetFormatProcessor(DRARINIX.EnSuiteUIUtility.FORMATTYPE formatType,bool bNeedAssemDetails, ref string sAssemblyName, ref string sAssemblyPath)
		{
			// Scans the formats XML for the first Format whose type matches. With
			// bNeedAssemDetails, the assembly type name is returned and the assembly path is
			// appended to the base path passed in. Example: base "C:\App\" and path "fmt\x.dll"
			// give "C:\App\fmt\x.dll".
			bool bRetStatus = false;
			System.Xml.XmlNodeList nList = LoadAndObtainNodeFormats();
			foreach (System.Xml.XmlNode node in nList)
			{
				DRARINIX.EnSuiteUIUtility.cXmlNode xmlNode = new DRARINIX.EnSuiteUIUtility.cXmlNode(node);
				if (xmlNode.FormatType == formatType)
				{
					if (bNeedAssemDetails)
					{
						sAssemblyName = xmlNode.AssemblyName;
						sAssemblyPath += xmlNode.AssemblyPath;
					}
					bRetStatus = true;
					break;
				}
			}
			return bRetStatus;
		}

		/// <summary>
		/// Create the Format processor of the given file
		/// </summary>
		/// <param name="fileName">file Name</param>
		/// <returns>Format Processor object if successful. Null otherwise</returns>
		public DRARINIX.EnSuiteUIUtility.IFileFormatProcessor CreateFormatProcessor( string fileName )
		{
			// Finds the processor registered for the file's type, loads its assembly from the
			// startup folder and constructs it with the file name as its only argument. Returns
			// null when no processor is registered or the type cannot be resolved; an assembly
			// load failure throws.
			DRARINIX.EnSuiteUIUtility.IFileFormatProcessor newFormatProcessor = null;
			string sassemblyName = null;
			string fName =System.Windows.Forms.Application.StartupPath + System.IO.Path.DirectorySeparatorChar;
			
			DRARINIX.EnSuiteUIUtility.FILEINFO pFileInfo = new DRARINIX.EnSuiteUIUtility.FILEINFO();
			DRARINIX.EnSuiteUIUtility.FileDialogs.GetDoctypeFiletypeAndExtensions(fileName, pFileInfo);
			bool bRetStatus = GetFormatProcessor(pFileInfo.fType,true,ref sassemblyName, ref fName);
			if (!bRetStatus)
				return null;

            System.Reflection.Assembly assem = System.Reflection.Assembly.LoadFrom(fName);
            string typeString = sassemblyName;
            System.Type formatType = DRARINIX.EnSuiteUIUtility.ApplicationDocument.GetTypeFromDocType(typeString, assem);
            if (formatType != null)
            {
                object[] data = { fileName };
                newFormatProcessor = (DRARINIX.EnSuiteUIUtility.IFileFormatProcessor)System.Activator.CreateInstance(formatType, data);
            }
			
			return newFormatProcessor;
		}
        #endregion

        /// <summary>
        /// Acts only in license-less mode, where it records the CAD file's format together with the
        /// open and quick-view flags.
        /// </summary>
        private void SetCADFileViewInfoToESCADFileCntStruct(DRARINIX.EnSuiteUIUtility.ICADDocument pCADDoc, bool bCADActivity = false, bool bQuickView = false)
		{
			if(GetApplicationLicensing() == DRARINIX.EnSuiteUIUtility.GeneralSettings.LicenseType.LICENSE_LESS)
			{
				string strFileFormatinputfilepath = "";
				strFileFormatinputfilepath = pCADDoc.GetCADFileFormat();
				m_pAppOwner.GetCADFileFormatObject().FillESCADFileCntStructForViewAndSaveAS(strFileFormatinputfilepath, bCADActivity, bQuickView);
			}
		}

		public string GetWorkOfflineMenuDisplayName()
		{
			return m_pAppOwner.GetWorkOfflineMenuDisplayName();
		}
		public void ChangeWorkOfflineMenuItems(string strDispName)
		{
			m_pAppOwner.ChangeWorkOfflineMenuItems(strDispName);
		}

		public int TraverseWorkOfflineInfoXml(ref System.Collections.ArrayList sCompNameList,ref bool isEncrVers)
		{
			return m_pAppOwner.TraverseWorkOfflineInfoXml(ref sCompNameList, ref isEncrVers);
		}

		public bool WriteWorkOfflineInfoToXml(System.Collections.ArrayList strBorrowInfo)
		{
			return m_pAppOwner.WriteWorkOfflineInfoToXml(strBorrowInfo);
		}


		public bool ActivateBorrowLicense(int iBorrowdays)
		{
			return m_pAppOwner.ActivateBorrow(iBorrowdays);
		}

		public bool DeActivateBorrowedLicense()
		{
			return m_pAppOwner.DeActivateBorrow();
		}

		public bool CheckforWorkofflineExpiry()
		{
			return m_pAppOwner.CheckforWorkofflineExpiry();
		}

		public string GetWorkOfflineFilePath()
		{
			// The file sits in a fixed folder under CommonApplicationData, named by
			// GetWorkOfflineFileName from the lower-cased product code with a ".bor" extension.
			return System.IO.Path.Combine(System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), "CCEDATA"), GetWorkOfflineFileName());
		}

		internal string GetWorkOfflineFileName()
		{
			string WorkOfflinFile = "ccedata";
			string productCode = GetProductCode();
			return (WorkOfflinFile + "_" + productCode.ToLower() + ".bor");
		}

		/// <summary>
		/// True when the borrow file exists. With argument 1 the file is also deleted and true is
		/// returned. With any other argument the result is false even when the file exists.
		/// </summary>
		public bool GetWorkOfflineStatus(params int[] bOffline)
		{
			bool retFlag = false;
			string WorkofflineInfoXml = GetWorkOfflineFilePath();
			if (System.IO.File.Exists(WorkofflineInfoXml))
			{
				retFlag = true;
				if(bOffline.Length > 0)
				{
					if(bOffline[0] == 1)//Deletion of workoffline.bor file from commondata and reset the company server.
					{
						//To reset the server after borrow license return.
						System.IO.File.Delete(WorkofflineInfoXml);
					}
					else
						retFlag = false;
				}
			}
			return retFlag;
		}
		public int GetMaxBorrowingdays()
		{
			return m_pAppOwner.GetMaxBorrowingdays();
		}

		//Return the Time on EST Zone.
		public string ConvertLocalTimeToEST(System.DateTime strDateTime)
		{
			return m_pAppOwner.ConvertLocalTimeToEST(strDateTime);
		}

		//Return the Time on Local Zone.
		public string ConvertESTToLocal(System.DateTime strDateTime)
		{
			return m_pAppOwner.ConvertESTToLocal(strDateTime);
		}

        /// <summary>
        /// Collects every open format document whose source path equals fileName exactly, using
        /// case-sensitive ordinal comparison. A null list is replaced by a local one, so only the
        /// result reaches the caller.
        /// </summary>
        public bool IsDocumentOpened(string fileName, System.Collections.ArrayList openedDocList)
		{
			if (openedDocList == null)
				openedDocList = new System.Collections.ArrayList();
			bool bRetStatus = false;
			System.Collections.ArrayList allDocs = GetDocumentsList();
			foreach (DRARINIX.EnSuiteUIUtility.IDocument pDoc in allDocs)
			{
				DRARINIX.EnSuiteUIUtility.IFormatDocument formatDoc = pDoc as DRARINIX.EnSuiteUIUtility.IFormatDocument;
				if (formatDoc != null)
				{
					string sFileName = formatDoc.SourceFileName;
					if ((sFileName != null) && (sFileName.Equals(fileName)))
					{
						openedDocList.Add(pDoc);
						bRetStatus = true;
					}
				}
			}
			return bRetStatus;
		}

		
		/// <summary>
		/// Relies on a dictionary's Keys and Values enumerating in matching order: the index of the
		/// first matching type in Values picks the document at the same index in Keys. openedDoc is
		/// left untouched when no document of that type is open.
		/// </summary>
		public bool GetDocHandleIfOpenedAlready(short doctype, ref DRARINIX.EnSuiteUIUtility.IDocument openedDoc)
		{
			bool bRetStatus = false;
			System.Collections.Generic.Dictionary<DRARINIX.EnSuiteUIUtility.IDocument, short> allDocs = GetDocumentsDictionary();
			System.Collections.ArrayList docTypes = new System.Collections.ArrayList(allDocs.Values);
			// ArrayList.IndexOf compares with Equals, so the boxed short doctype matches a boxed
			// short of the same value.
			int iIndex = docTypes.IndexOf(doctype);
			if(iIndex != -1)
			{
				docTypes = new System.Collections.ArrayList(allDocs.Keys);
				openedDoc = docTypes[iIndex]as DRARINIX.EnSuiteUIUtility.IDocument ;
				bRetStatus = true;
			}
			docTypes.Clear();
			docTypes = null;
			return bRetStatus;
		}
		#region XML Document operations

		/// <summary>
		/// Obtain the Node of XMLdocument containing Document types and document instances
		/// </summary>
		/// <returns>XML Node collection</returns>
		public System.Xml.XmlNodeList LoadAndObtainNodeDocument()
		{
			System.Xml.XmlNodeList nList = null;
			System.Xml.XmlDocument pXmlDoc = LoadXmlDocument();
			if (pXmlDoc != null)
			{
				// An absolute path, so it is evaluated from the document root whatever the context
				// node is.
				string szPath = "/Documents/Document";
				nList = pXmlDoc.DocumentElement.SelectNodes(szPath);
			}
			return nList;
		}

		private System.Xml.XmlDocument LoadXmlDocument()
		{
			ApplicationBase pAppbase = this;
			return DRARINIX.EnSuiteUIUtility.GeneralUtility.GetXMLDocument(pAssembly, pAppbase.GetApplicationDocuments());
		}
	
		private System.Xml.XmlNodeList LoadAndObtainNodeFormats()
		{
			System.Xml.XmlNodeList nList = null;
			System.Xml.XmlDocument pXmlDoc = LoadXmlFormats();
			if (pXmlDoc != null)
			{
				string szPath = "/ApplicationFormats/Format";
				nList = pXmlDoc.DocumentElement.SelectNodes(szPath);
			}
			return nList;
		}
		
		private System.Xml.XmlDocument LoadXmlFormats()
		{
			return DRARINIX.EnSuiteUIUtility.GeneralUtility.GetXMLDocument(pAssembly, GetApplicationFormats());
		}
		#endregion

		//Note: there is a LicenseCheck here, when the license count is all given up the file Open operations are also stopped

		public DRARINIX.EnSuiteUIUtility.IDocument CreateDocument(DRARINIX.EnSuiteUIUtility.IFileFormatProcessor fileFormat)
		{
			// Takes the document type from the processor's file information, so the processor must
			// derive from FileFormatBase. UPDATE documents and license-less mode skip the license
			// check, and a failed check returns null.
			short iDocType = (fileFormat as DRARINIX.EnSuiteUIUtility.FileFormatBase).FileInformation.eDocType;
			if (iDocType != DRARINIX.EnSuiteUIUtility.DOCUMENTTYPE.UPDATE &&
					GetApplicationLicensing() != DRARINIX.EnSuiteUIUtility.GeneralSettings.LicenseType.LICENSE_LESS)
			{
				if (!LicenseCheckBeforeDocCreation(iDocType))
					return null;
			}
			DRARINIX.EnSuiteUIUtility.IDocument returnDoc = null;
			string sAssemblyName = null;
			// Without a matching Document node the path stays the bare startup folder, and
			// LoadFrom fails.
			string assemblyPath = System.Windows.Forms.Application.StartupPath + System.IO.Path.DirectorySeparatorChar;
			System.Xml.XmlNodeList nList = LoadAndObtainNodeDocument();
			foreach (System.Xml.XmlNode node in nList)
			{
				DRARINIX.EnSuiteUIUtility.cXmlNode xmlNode = new DRARINIX.EnSuiteUIUtility.cXmlNode(node);
				if (xmlNode.DocType == iDocType)
				{
					sAssemblyName = xmlNode.AssemblyName;
					assemblyPath += xmlNode.AssemblyPath;
					break;
				}
			}

			// Every exception in this block, including the 1003 thrown for an unresolved type,
			// surfaces as the 1002 exception.
			try
			{
				//Assume: the assembly is in the application startup folder and assemblyName+AppInterface is 
				//the object holding class
				System.Reflection.Assembly assem = System.Reflection.Assembly.LoadFrom(assemblyPath);

                string typeString = sAssemblyName;
                System.Type type = DRARINIX.EnSuiteUIUtility.ApplicationDocument.GetTypeFromDocType(typeString,assem);
				if (type != null)
				{
					object[] data = { fileFormat };
					// The document class is constructed with the processor as its only argument,
					// and PreProcessDocAndSubscribeEvents may set returnDoc to null.
					returnDoc = (DRARINIX.EnSuiteUIUtility.IDocument)System.Activator.CreateInstance(type, data);
					if (returnDoc != null)
						PreProcessDocAndSubscribeEvents(ref returnDoc);
				}
				else
				{
					throw new System.Exception("Error 1003: Document object creation failed");
				}
			}
			catch
			{
				throw new System.Exception("Error 1002: Error creating document object");
			}
			return returnDoc;
		}

		/// <summary>
		/// Same lookup as the processor overload, but the caller's array is passed to the document
		/// constructor. Help, support and browser callers here pass URL, name and flag, while file
		/// opens pass the path and a default state.
		/// </summary>
		public DRARINIX.EnSuiteUIUtility.IDocument CreateDocument(short docType, object[] array)
		{
			if (docType != DRARINIX.EnSuiteUIUtility.DOCUMENTTYPE.UPDATE &&
					GetApplicationLicensing() != DRARINIX.EnSuiteUIUtility.GeneralSettings.LicenseType.LICENSE_LESS)
			{
				if (!LicenseCheckBeforeDocCreation(docType))
					return null;
			}
			DRARINIX.EnSuiteUIUtility.IDocument returnDoc = null;
			string sAssemblyName = null;
			string assemblyPath = System.Windows.Forms.Application.StartupPath + System.IO.Path.DirectorySeparatorChar;
			System.Xml.XmlNodeList nList = LoadAndObtainNodeDocument();
			foreach (System.Xml.XmlNode node in nList)
			{
				DRARINIX.EnSuiteUIUtility.cXmlNode xmlNode = new DRARINIX.EnSuiteUIUtility.cXmlNode(node);
				if (xmlNode.DocType == docType)
				{
					sAssemblyName = xmlNode.AssemblyName;
					assemblyPath += xmlNode.AssemblyPath;
					break;
				}
			}

			try
			{
				//Assume: the assembly is in the application startup folder and assemblyName+AppInterface is 
				//the object holding class
				System.Reflection.Assembly assem = System.Reflection.Assembly.LoadFrom(assemblyPath);
                string typeString = sAssemblyName;
                System.Type type = DRARINIX.EnSuiteUIUtility.ApplicationDocument.GetTypeFromDocType(typeString, assem);
				if (type != null)
				{
					returnDoc = (DRARINIX.EnSuiteUIUtility.IDocument)System.Activator.CreateInstance(type, array);
					if (returnDoc != null)
						PreProcessDocAndSubscribeEvents(ref returnDoc);
				}
				else
				{
					throw new System.Exception("Error 1003: Document object creation failed");
				}
			}
			catch
			{
				throw new System.Exception("Error 1002: Error creating document object");
			}
			return returnDoc;
		}

		/// <summary>
		/// HELP, SUPPORT, STARTUP and BROWSER documents are always allowed. Other types need a
		/// passing license status. A stored selection of -1 is first recomputed from the mechanism,
		/// and a missing check object is created and authenticated with INIT.
		/// </summary>
		private bool LicenseCheckBeforeDocCreation(short docType)
		{
			if (docType != DRARINIX.EnSuiteUIUtility.DOCUMENTTYPE.HELP &&
						docType != DRARINIX.EnSuiteUIUtility.DOCUMENTTYPE.SUPPORT &&
						docType != DRARINIX.EnSuiteUIUtility.DOCUMENTTYPE.STARTUP && 
						docType != DRARINIX.EnSuiteUIUtility.DOCUMENTTYPE.BROWSER)
			{
				if(((int)GetApplicationLicensing() == -1))
				{
					SetLicenseTypeSelected();
				}
				if (licenseCheckObj == null)
				{
					CreateLicenseCheckObj();
					AuthenticateApp_License((int)DRARINIX.EnSuiteUIUtility.LicenseQueryOptions.INIT);

				}
				// Returns the check object's live status, so each document creation queries it
				// again.
				return licenseCheckObj.CheckLicenseStatus();
			}
			return true;
		}

		/// <summary>
		/// Wires the document's property handlers to the base events and gives the document this
		/// application and the main form as its MDI parent, then lets it preprocess. If
		/// preprocessing refuses, the document is closed and the caller's reference is nulled
		/// through ref.
		/// </summary>
		private void PreProcessDocAndSubscribeEvents(ref DRARINIX.EnSuiteUIUtility.IDocument newDocument)
		{
			if (newDocument.SetProperty != null)
				(newDocument as DRARINIX.EnSuiteUIUtility.DocumentBase).SetDocProperty += newDocument.SetProperty;
			if (newDocument.StoreProperty != null)
				(newDocument as DRARINIX.EnSuiteUIUtility.DocumentBase).StoreDocProperty += newDocument.StoreProperty;

			(newDocument as DRARINIX.EnSuiteUIUtility.DocumentBase).MainApplication = this as DRARINIX.EnSuiteUIUtility.IAppInterface;
			(newDocument as DRARINIX.EnSuiteUIUtility.DocumentBase).MdiParent = m_pAppOwner;
			if (!newDocument.PreProcessDocument())
			{
				newDocument.CloseDocument();
				newDocument = null;
			}
		}

		public System.Windows.Forms.DialogResult ShowSettingsUI()
		{
			return m_pAppOwner.ShowSettingsUI();
		}

		public void ShowCustomSettingsUI(string strSettingsUI, string[] strTab, bool bShowRestoreOption,string selectedTabKey)
		{
			if (m_pAppOwner != null)
			{
				m_pAppOwner.ShowCustomSettingsUI(strSettingsUI, strTab, bShowRestoreOption,selectedTabKey);
			}
		}
		public void ShowCustomSettingsUI(string[] strSettingsUI, string[] strTab, bool bShowRestoreOption,string selectedTabKey)
		{
			if (m_pAppOwner != null)
			{
				m_pAppOwner.ShowCustomSettingsUI(strSettingsUI, strTab, bShowRestoreOption,selectedTabKey);
			}
		}

		public void RestoreApplication()
		{
			if (m_pAppOwner != null)
			{
				m_pAppOwner.RestoreApplication();
			}
		}

		public void MinimizeApplication()
		{
			if (m_pAppOwner != null)
			{
				m_pAppOwner.MinimizeApplication();
			}
		}

		public void ShowApplication()
		{
			if (m_pAppOwner != null)
			{
				m_pAppOwner.Show();
			}
		}

		public void HideApplication()
		{
			if (m_pAppOwner != null)
			{
				m_pAppOwner.Hide();
			}
		}

		public void MaximizeApplication()
		{
			if (m_pAppOwner != null)
			{
				m_pAppOwner.MaximizeApplication();
			}
		}

		/// <summary>
		/// Detaches the application's exit handler so only the form's own closing handler runs,
		/// then closes the form; with no form, nothing happens.
		/// </summary>
		public void ExitApplication()
		{
			if (m_pAppOwner != null)
			{
				if (((object)this as DRARINIX.EnSuiteUIUtility.IAppInterface).ApplicationExit != null)
				{
					m_pAppOwner.FormClosing -= ((object)this as DRARINIX.EnSuiteUIUtility.IAppInterface).ApplicationExit;
				}
				m_pAppOwner.Close();
			}
		}

		public System.Windows.Forms.FormWindowState GetApplicationWindowState()
		{
			return m_pAppOwner.WindowState;
		}

		public void ReInitializeAppOptions()
		{
		
			if (m_pAppOwner != null)
			{
			
				m_pAppOwner.InitApplicationSettings();
			}
		}
		public void SetApplicationLicenseTypeMenus()
		{

			if (m_pAppOwner != null)
				m_pAppOwner.UpdateLicenseTypeMenus();
		}

		/// <summary>
		/// Acts only when there is an active document; the title flag passed is the inverse of the
		/// maximized flag.
		/// </summary>
		public void DisplayActiveDocMaximized(bool bShowmaximized)
		{
			if (m_pAppOwner.GetActiveDocument() != null)
			{
				m_pAppOwner.DisplayActiveDocMaximized(bShowmaximized);
				m_pAppOwner.SetTitleText(!bShowmaximized);
			}
		}

		/// <summary>
		/// Returns a zero handle when no form exists; reading Handle creates the window handle if
		/// it does not exist yet.
		/// </summary>
		public System.IntPtr GetMainWindowHandle()
		{
			if (m_pAppOwner != null)
			{
				return m_pAppOwner.Handle;
			}
			else
				return new System.IntPtr(0);

		}
		//New methods added to extend IApplicationInterface to IsessionAppInterface -  Start
		public void HideMdiTabCloseButton(DRARINIX.EnSuiteUIUtility.IDocument pDoc, bool bHide)
		{
			// The value is passed as the enable flag, so bHide true sends False and bHide false
			// sends True.
			Infragistics.Win.DefaultableBoolean hideMdiTabCloseButton = Infragistics.Win.DefaultableBoolean.True;
			if(bHide)
				hideMdiTabCloseButton = Infragistics.Win.DefaultableBoolean.False;
			m_pAppOwner.EnableMdiTabCloseButton(pDoc, hideMdiTabCloseButton);
		}

		/// <summary>
		/// Offers every open format document whose source file still exists on disk. The active
		/// document is highlighted when it is among them, otherwise the first one. With none, the
		/// dialog shows an error page instead. The UI form is the owner, which is null when it is
		/// not a Form.
		/// </summary>
		public void SendEmail()
		{
			System.Collections.ArrayList tabDocName = new System.Collections.ArrayList();
			System.Collections.ArrayList listviewFileName = new System.Collections.ArrayList();
			System.Collections.ArrayList openedDocList = GetDocumentsList();
			string highlighteTab = null;
			DRARINIX.EnSuiteUIUtility.IDocument activeDoc = GetActiveDocument();
			System.Collections.ArrayList tabdoc = new System.Collections.ArrayList();
			foreach (DRARINIX.EnSuiteUIUtility.IDocument pDoc in openedDocList)
			{
				DRARINIX.EnSuiteUIUtility.IFormatDocument formatDoc = pDoc as DRARINIX.EnSuiteUIUtility.IFormatDocument;
				if (formatDoc != null)
				{
					string tabDocumentName = pDoc.DocumentName;
					string sFileName = formatDoc.SourceFileName;
					if (System.IO.File.Exists(sFileName))
					{
						tabDocName.Add(tabDocumentName);
						listviewFileName.Add(sFileName);
						tabdoc.Add(formatDoc);
						if (formatDoc.Equals(activeDoc))
							highlighteTab = tabDocumentName;
					}
				}
			}
			if (tabDocName.Count != 0)
			{
				if (highlighteTab == null)
				{
					highlighteTab = (string)tabDocName[0];
				}
				DRARINIX.LorlaLio.DRARINIXSendDialog mDRARINIXSendDialog = new DRARINIX.LorlaLio.DRARINIXSendDialog();
				mDRARINIXSendDialog.ListViewFilePath = listviewFileName;
				mDRARINIXSendDialog.TabDocumentList = tabdoc;
				mDRARINIXSendDialog.SetDlgListView(listviewFileName);
				mDRARINIXSendDialog.HighlightActiveDocumentInListView(highlighteTab);
				mDRARINIXSendDialog.Display(m_appUI as System.Windows.Forms.Form);
	  		}
			else
			{
				DRARINIX.LorlaLio.DRARINIXSendDialog mDRARINIXSendDialog = new DRARINIX.LorlaLio.DRARINIXSendDialog();
				string message = "There are no files opened that are supported for this operation";
				mDRARINIXSendDialog.ShowErrorPage(message);
				mDRARINIXSendDialog.Display(m_appUI as System.Windows.Forms.Form);
			}
			tabDocName.Clear();
			tabDocName = null;
			listviewFileName.Clear();
			listviewFileName = null;
			tabdoc.Clear();
			tabdoc = null;
        }
        /// <summary>
        /// Hooks the MRU list so that mouse tracking runs only while the list is open: activation
        /// subscribes and deactivation unsubscribes.
        /// </summary>
        protected void SetToolTiptoMRUList()
        {
            if (ApplicationMenu.Tools.Exists("MRUList"))
            {
                ApplicationMenu.Tools["MRUList"].BeforeToolActivate += new Infragistics.Win.UltraWinToolbars.CancelableToolEventHandler(ApplicationMenu_BeforeToolActivate);
                ApplicationMenu.Tools["MRUList"].AfterToolDeactivate += new Infragistics.Win.UltraWinToolbars.ToolEventHandler(ApplicationMenu_AfterToolDeactivate);
            }
        }   

        void ApplicationMenu_AfterToolDeactivate(object sender, Infragistics.Win.UltraWinToolbars.ToolEventArgs e)
        {
            SubscribeMRUListToolTipEvents(false);
        }

        void ApplicationMenu_BeforeToolActivate(object sender, Infragistics.Win.UltraWinToolbars.CancelableToolEventArgs e)
        {
            SubscribeMRUListToolTipEvents(true);
        }
        /// <summary>
        /// Removing with a new delegate works because delegates compare equal on their target and
        /// method.
        /// </summary>
        private void SubscribeMRUListToolTipEvents(bool bSubscribe)
        {
            if(bSubscribe)
            {
                ApplicationMenu.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(ApplicationMenu_MouseEnterElement);
                ApplicationMenu.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(ApplicationMenu_MouseLeaveElement);
            }
            else
            {
                ApplicationMenu.MouseEnterElement -= new Infragistics.Win.UIElementEventHandler(ApplicationMenu_MouseEnterElement);
                ApplicationMenu.MouseLeaveElement -= new Infragistics.Win.UIElementEventHandler(ApplicationMenu_MouseLeaveElement);
            }
        }
        /// <summary>
        /// Clears the tooltip when the pointer leaves a list item.
        /// </summary>
        void ApplicationMenu_MouseLeaveElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            if (e.Element != null)
            {
                if (e.Element.GetContext(typeof(Infragistics.Win.UltraWinToolbars.ListToolItem)) is Infragistics.Win.UltraWinToolbars.ListToolItem)
                    ApplicationMenu.Tools["MRUList"].SharedProps.ToolTipText = "";                
            }
        }

        /// <summary>
        /// Over a list item, the tooltip shows that item's key. Over anything else, tracking is
        /// switched off until the list activates again.
        /// </summary>
        void ApplicationMenu_MouseEnterElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            if (e.Element != null)
            {
                Infragistics.Win.UltraWinToolbars.ListToolItem listItem = e.Element.GetContext(typeof(Infragistics.Win.UltraWinToolbars.ListToolItem)) as Infragistics.Win.UltraWinToolbars.ListToolItem;
                if (listItem != null)
                    ApplicationMenu.Tools["MRUList"].SharedProps.ToolTipText = listItem.Key;
                else
                    SubscribeMRUListToolTipEvents(false);
            }
        }

		/// <summary>
		/// Picks the info node from the embedded ApplicationInfo.xml. Without Applicationcategory
		/// children the root is used; otherwise the first category whose Type equals the product
		/// category. No match leaves the node unchanged (null on first use), so every getter below
		/// then throws.
		/// </summary>
		internal void ReadApplicationInfo()
		{
			string szResourceName = DRARINIX.EnSuiteUIUtility.GeneralUtility.GetManifestResourceName(pAssembly, "ApplicationInfo.xml");
			if (szResourceName != null)
			{
				System.Xml.XmlElement appInfoNode = DRARINIX.EnSuiteUIUtility.GeneralUtility.GetXMLDocument(pAssembly, szResourceName).DocumentElement;
				System.Xml.XmlNodeList categories = appInfoNode.SelectNodes("Applicationcategory");
				if (appInfoNode != null)
				{
					if (categories.Count == 0)
					{
						m_pAppInfoNode = appInfoNode;
						return;
					}
					foreach (System.Xml.XmlNode node in categories)
					{
						if ((node.Attributes["Type"] != null) && (GetProductCategory() == node.Attributes["Type"].Value))
						{
							m_pAppInfoNode = node;
							return;
						}
					}
				}
			}
			else
				m_pAppInfoNode = null;
		}
		/// <summary>
		/// The getters below each read one node under the info node and throw when it is null. A
		/// missing child node raises a null reference instead of the message.
		/// </summary>
		public string GetApplicationName()
		{
			if (m_pAppInfoNode != null)
			{
				System.Xml.XmlNode nameNode = m_pAppInfoNode.SelectSingleNode("BasicInfo/Name");
				return nameNode.InnerText;
			}
			throw new System.Exception("Application name not found");
		}
		public string GetApplicationLogo()
		{
			if (m_pAppInfoNode != null)
			{
				System.Xml.XmlNode imageNode = m_pAppInfoNode.SelectSingleNode("BasicInfo/Logo");
				// Image names resolve under the Images folder of the startup directory, so Logo
				// "l.png" gives <startup>\Images\l.png.
				return System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Images", imageNode.InnerText);
			}
			throw new System.Exception("Logo not found");
		}
		public string GetApplicationIcon()
		{
			if (m_pAppInfoNode != null)
			{
				System.Xml.XmlNode iconNode = m_pAppInfoNode.SelectSingleNode("BasicInfo/Icon");
				return System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Images", iconNode.InnerText);
			}
			throw new System.Exception("Icon not found");
		}
		public string GetApplicationMenuButtonImage()
		{
			if (m_pAppInfoNode != null)
			{
				System.Xml.XmlNode iconNode = m_pAppInfoNode.SelectSingleNode("BasicInfo/MenuButtonImage");
				return System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Images", iconNode.InnerText);
			}

			throw new System.Exception("MenuButtonImage not found");
		}
		public string GetStartUpImagePath()
		{
			if (m_pAppInfoNode != null)
			{
				System.Xml.XmlNode imageNode = m_pAppInfoNode.SelectSingleNode("BasicInfo/StartupImagePath");
				return System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Images", imageNode.InnerText);
			}

			throw new System.Exception("Image not found");
		}
		public string GetApplicationVersion()
		{
			if (m_pAppInfoNode != null)
			{
				return m_pAppInfoNode.SelectSingleNode("BasicInfo/Version").InnerText;
			}
			throw new System.Exception("Version not found");
		}
		public DRARINIX.EnSuiteUIUtility.AppSupportedViews GetApplicationSupportedViews()
		{
			if (m_pAppInfoNode != null)
			{
				System.Xml.XmlNode fileViewPerspective = m_pAppInfoNode.SelectSingleNode("Tools/APPSupportedViews");
				int FileViewPerspectiveValue = (int)DRARINIX.EnSuiteUIUtility.AppSupportedViews.AppFileStructure;
				// Empty text falls back to AppFileStructure; otherwise the integer is cast to the
				// enum without a range check.
				if (!string.IsNullOrEmpty(fileViewPerspective.InnerText))
				{
					FileViewPerspectiveValue = System.Convert.ToInt32(fileViewPerspective.InnerText);
				}
				return (DRARINIX.EnSuiteUIUtility.AppSupportedViews)FileViewPerspectiveValue;
			}

			throw new System.Exception("APPSupportedViews not found");
			
	}
		public DRARINIX.EnSuiteUIUtility.DefaultView GetApplicationDefaultView()
		{
			if (m_pAppInfoNode != null)
			{
				// Item tree and full hierarchy map to fixed views, file structure defers to the
				// user's loaded default view, and any other value gives ItemList.
				switch (GetApplicationSupportedViews())
				{
					case DRARINIX.EnSuiteUIUtility.AppSupportedViews.Itemtree:
						return DRARINIX.EnSuiteUIUtility.DefaultView.ItemDisplayTree;
					case DRARINIX.EnSuiteUIUtility.AppSupportedViews.AppFileStructure:
						return DRARINIX.EnSuiteUIUtility.LoadSettings.Defaultview;
					case DRARINIX.EnSuiteUIUtility.AppSupportedViews.FullHierarchyTree:
						return DRARINIX.EnSuiteUIUtility.DefaultView.Hierarchy;
					default:
						return DRARINIX.EnSuiteUIUtility.DefaultView.ItemList;
				}
			}
			throw new System.Exception("DefaultView not found");
		}
		public string GetApplicationYearofRelease()
		{
			if (m_pAppInfoNode != null)
			{
				return m_pAppInfoNode.SelectSingleNode("BasicInfo/YearOfRelease").InnerText;
			}
		   
			throw new System.Exception("Year of Release Not Found");
		}
		public string GetApplicationBuildDate()
		{
			if (m_pAppInfoNode != null)
			{
				return m_pAppInfoNode.SelectSingleNode("BasicInfo/BuildDate").InnerText;
			}

			throw new System.Exception("ShowExplorer status not found");
		}

		public string GetApplicationUIForm()
		{
			if (m_pAppInfoNode != null)
			{
				return m_pAppInfoNode.SelectSingleNode("BasicInfo/ApplicationUI").InnerText;
				
			}
			throw new System.Exception("ApplicationUI string not found");
		}
		/// <summary>
		/// A missing node or empty text gives SUB. Otherwise the text is converted to an int and
		/// cast, so "99" gives STARTER and non-numeric text throws FormatException.
		/// </summary>
		public LicenseMechanism GetApplicationLicenseType()
		{
			System.Xml.XmlNode LicenseType = null;
			if (m_pAppInfoNode != null)
			{
				LicenseType = m_pAppInfoNode.SelectSingleNode("BasicInfo/LicenseType");
                 if (LicenseType == null)
					return LicenseMechanism.SUB;
			}
			else
				{
					throw new System.Exception("LicenseType string not found");
				}
			if(LicenseType.InnerText != "")
				return (LicenseMechanism)System.Convert.ToInt32(LicenseType.InnerText);
			return LicenseMechanism.SUB;
		}
		
		public string GetBorrowLicenseType()
		{
			if (m_pAppInfoNode != null)
			{
				System.Xml.XmlNode BorrowLicense = m_pAppInfoNode.SelectSingleNode("BasicInfo/BorrowLicense");
				// A missing node reads as "0".
				if(BorrowLicense == null)
					return "0";
				return (BorrowLicense.InnerText);
			}
			throw new System.Exception("BorrowLicense not found");
		}

		public DRARINIX.EnSuiteUIUtility.ThemeName GetApplicationThemeName()
		{
			if (m_pAppInfoNode != null)
			{
				System.Xml.XmlNode themeNameNode = m_pAppInfoNode.SelectSingleNode("BasicInfo/Theme");
				int themeValue = (int)DRARINIX.EnSuiteUIUtility.ThemeName.Office2007;
				if (!string.IsNullOrEmpty(themeNameNode.InnerText))
				{
					themeValue = System.Convert.ToInt32(themeNameNode.InnerText);
				}
				return (DRARINIX.EnSuiteUIUtility.ThemeName)themeValue;
			}
			throw new System.Exception("Theme name not found");
		}

		/// <summary>
		/// The only info getter here that never throws: a missing node, empty text or a null info
		/// node all give "No".
		/// </summary>
		public string ShowPreviewPane()
		{
			if (m_pAppInfoNode != null)
			{
				System.Xml.XmlNode PanemodelStateNode = m_pAppInfoNode.SelectSingleNode("BasicInfo/ShowPreviewPane");
				if (PanemodelStateNode != null && !string.IsNullOrEmpty(PanemodelStateNode.InnerText))
				{
					return PanemodelStateNode.InnerText;
				}
			}
			return "No";
		}
		public string GetCompanyName()
		{
			if (m_pAppInfoNode != null)
			{
				return m_pAppInfoNode.SelectSingleNode("CompanyDetails/CompanyName").InnerText;
			}

			throw new System.Exception("CompanyName string not found");
		}
		public string GetCompanyAddress()
		{
			if (m_pAppInfoNode != null)
			{
				return m_pAppInfoNode.SelectSingleNode("CompanyDetails/CompanyAddress").InnerText;
			}
			throw new System.Exception("CompanyAddress string not found");
		}
		public string GetCompanySupportEmail() 
		{
			if (m_pAppInfoNode != null)
			{
				return m_pAppInfoNode.SelectSingleNode("CompanyDetails/SupportEMail").InnerText;
			}
			throw new System.Exception("SupportEMail string not found");
		}
		public string GetCompanyNameSalesEmail() 
		{
			if (m_pAppInfoNode != null)
			{
				return m_pAppInfoNode.SelectSingleNode("CompanyDetails/SalesEMail").InnerText;
			}

			throw new System.Exception("SalesEMail string not found");
		}

		public string GetLicensedFromString()
		{
			if (m_pAppInfoNode != null)
			{
				return m_pAppInfoNode.SelectSingleNode("CompanyDetails/LicensedFrom").InnerText;
			}
			throw new System.Exception("License From string not found");
		}
		public string GetApplicationDataFolder()
		{
			if (m_pAppInfoNode != null)
			{
				return m_pAppInfoNode.SelectSingleNode("CompanyDetails/ApplicationDataFolder").InnerText;
			}
			throw new System.Exception("Application Data folder not found");
		}
		
		public bool GetShowExplorerStatus()
		{
			if (m_pAppInfoNode != null)
			{
				// The comparison is case-sensitive, so only an exact "YES" enables the tool.
				if (m_pAppInfoNode.SelectSingleNode("Tools/ShowExplorer").InnerText == "YES")
					return true;
				return false;
			}
			
			throw new System.Exception("ShowExplorer status not found");
		}
		public bool GetShowLiveSupportStatus()
		{
			if (m_pAppInfoNode != null)
			{
				if (m_pAppInfoNode.SelectSingleNode("Tools/ShowLiveSupport").InnerText == "YES")
					return true;
				return false;
			}

			throw new System.Exception("ShowLiveSupport status not found");
		}
		public bool GetShowOrganizerStatus()
		{
			if (m_pAppInfoNode != null)
			{
				if (m_pAppInfoNode.SelectSingleNode("Tools/ShowOrganizer").InnerText == "YES")
					return true;
				return false;
			}

			throw new System.Exception("ShowOrganizer status not found");
		}
		public bool GetShowSearchToolStatus()
		{
			if (m_pAppInfoNode != null)
			{
				System.Xml.XmlNode tmpNode = m_pAppInfoNode.SelectSingleNode("Tools/ShowSearchTool");

				// Unlike the other Show flags, a missing node gives false instead of throwing.
				if (tmpNode != null)
				{
					if (tmpNode.InnerText == "YES")
						return true;
					return false;
				}
				return false;
			}

			throw new System.Exception("Search Tool status not found");
		}

		public bool GetShowStartPageStatus()
		{
			if (m_pAppInfoNode != null)
			{
				if (m_pAppInfoNode.SelectSingleNode("Tools/ShowStartPage").InnerText == "YES")
					return true;
				return false;
			}

			throw new System.Exception("ShowStartPage status not found");
		}

		public bool GetShowAdvertisementStatus()
		{
			if (m_pAppInfoNode != null)
			{
				if (m_pAppInfoNode.SelectSingleNode("Tools/ShowAdvertisement").InnerText == "YES")
					return true;
				return false;
			}

			throw new System.Exception("ShowAdvertisment status not found");
		}
		public string GetAdvertisementUrl()
		{
			if (m_pAppInfoNode != null)
			{
				return m_pAppInfoNode.SelectSingleNode("AdvertisementUrl").InnerText;
			}

			throw new System.Exception("AdvertisementUrl not found");
		}

		public string GetStartUpApplicationImageName()
		{
			if (m_pAppInfoNode != null)
			{
				return m_pAppInfoNode.SelectSingleNode("StartUpApplicationImageName").InnerText;
			}

			throw new System.Exception("StartUpApplicationImageName not found");
		}

		public string GetStartUpPageBannerImageName()
		{
			if (m_pAppInfoNode != null)
			{
				return m_pAppInfoNode.SelectSingleNode("StartUpBannerImageName").InnerText;
			}

			throw new System.Exception("StartUpApplicationImageName not found");
		}

		public bool IsRequiredToShowLicSettingsTab()
		{
			return false;
        }

		public string GetApplicationExtensions()
		{
			if (m_pAppInfoNode != null)
			{
				System.Xml.XmlNode extsNode = m_pAppInfoNode.SelectSingleNode("SupportedExtensions");
				// Resolves the configured file name to a manifest resource name in pAssembly, the
				// form that GetXMLDocument expects.
				return (DRARINIX.EnSuiteUIUtility.GeneralUtility.GetManifestResourceName(pAssembly, extsNode.InnerText));
			}

			throw new System.Exception("Supported Extensions not found");
		}
		public string GetApplicationDocuments()
		{
			if (m_pAppInfoNode != null)
			{
				System.Xml.XmlNode configNode = m_pAppInfoNode.SelectSingleNode("SupportedDocuments");
				return (DRARINIX.EnSuiteUIUtility.GeneralUtility.GetManifestResourceName(pAssembly, configNode.InnerText));
			}

			throw new System.Exception("Supported Documents not found");
		}
		public string GetApplicationFormats()
		{
			if (m_pAppInfoNode != null)
			{
				System.Xml.XmlNode formatsNode = m_pAppInfoNode.SelectSingleNode("SupportedFormats");
				return (DRARINIX.EnSuiteUIUtility.GeneralUtility.GetManifestResourceName(pAssembly, formatsNode.InnerText));
			}

			throw new System.Exception("Supported Documents not found");
		}
        public string GetApplicationSettingsFile()
		{
			if (m_pAppInfoNode != null)
			{
				return m_pAppInfoNode.SelectSingleNode("AppSettingsFile").InnerText;
			}
			throw new System.Exception("SettingsFile not found");
		}

		public string GetApplicationProfilesFile()
		{
			if (m_pAppInfoNode != null)
			{
				return m_pAppInfoNode.SelectSingleNode("SupportedProfiles").InnerText;
			}
			throw new System.Exception("AppProfiles File not found");
		}

		public string GetApplicationFeaturesFile()
		{
			if (m_pAppInfoNode != null)
			{
				return m_pAppInfoNode.SelectSingleNode("SupportedFeatures").InnerText;
			}
			throw new System.Exception("AppFeatures File not found");
		}
		public string GetLocalComponentDetailsFile()
		{
			if (m_pAppInfoNode != null)
			{
				// The X64 node names are the only ones read for the local component details,
				// master XML and state info.
				return m_pAppInfoNode.SelectSingleNode("LocalComponentDetails_X64").InnerText;
			}

			throw new System.Exception("Local.xml File not found");
		}

		public string GetApplicationMasterXmlUrlPath()
		{
			if (m_pAppInfoNode != null)
			{
				System.Xml.XmlNode urlNode = m_pAppInfoNode.SelectSingleNode("MasterXMLURL_X64");
				// A missing node throws the same message as a missing info node.
				if (urlNode == null)
					throw new System.Exception("MasterXML URL not found");
				return (urlNode.InnerText);
			}

			throw new System.Exception("MasterXML URL not found");
		}
		public string GetApplicationStateInfoXmlUrlPath()
		{
			if (m_pAppInfoNode != null)
			{
				System.Xml.XmlNode urlNode = m_pAppInfoNode.SelectSingleNode("StateInfoXMLURL_X64");
				if (urlNode == null)
					throw new System.Exception("StateInfoXML URL not found");
				return (urlNode.InnerText);
			}
			throw new System.Exception("StateInfoXML URL not found");
		}
		public string GetSupportUrlPath()
		{
			if (m_pAppInfoNode != null)
			{
				return m_pAppInfoNode.SelectSingleNode("SupportURL").InnerText;
			}
			throw new System.Exception("SupportURL not found");
		}
        public string GetApplicationHelpUrlPath()
		{
			if (m_pAppInfoNode != null)
			{
				return m_pAppInfoNode.SelectSingleNode("HelpURL").InnerText;
			}
			throw new System.Exception("HelpURL not found");
		}
        public string GetApplicationOpenAuthorisationUrlPath()
		{
			if (m_pAppInfoNode != null)
			{
				return m_pAppInfoNode.SelectSingleNode("OpenAuthorisation").InnerText;
			}
			throw new System.Exception("OpenAuthorisation not found");
		}
		public System.Xml.XmlDocument GetApplicationExtensionDoc()
		{
			return DRARINIX.EnSuiteUIUtility.GeneralUtility.GetXMLDocument(this.pAssembly, GetApplicationExtensions());
		}
        public System.Xml.XmlDocument GetApplicationSettingsDoc()
		{
            // The settings file name is configured as a plain name and resolved to a resource name
            // here, whereas the extension, document and format getters resolve theirs themselves.
            string szResourceName = DRARINIX.EnSuiteUIUtility.GeneralUtility.GetManifestResourceName(this.pAssembly, this.GetApplicationSettingsFile());
            System.Xml.XmlDocument pXmlDoc = DRARINIX.EnSuiteUIUtility.GeneralUtility.GetXMLDocument(this.pAssembly, szResourceName);
			szResourceName = null;
			return pXmlDoc;
		}

		public string GetApplicationLicenseUrlPath()
		{
			if (m_pAppInfoNode != null)
			{
				return m_pAppInfoNode.SelectSingleNode("AppLicenseUrl").InnerText;
			}
			throw new System.Exception("AppLicenseUrl not found");
		}
		public string GetApplicationLicenseMoveUrlPath()
		{
			if (m_pAppInfoNode != null)
			{
				return m_pAppInfoNode.SelectSingleNode("AppLicenseMoveUrl").InnerText;
			}
			throw new System.Exception("AppLicenseMoveUrl not found");
		}
		public string GetApplicationFeaturesUrlPath()
		{
			if (m_pAppInfoNode != null)
			{
				return m_pAppInfoNode.SelectSingleNode("AppFeaturesUrl").InnerText;
			}
			throw new System.Exception("AppFeaturesUrl not found");
		}
		public string GetUpdateListUrl()
		{
			if (m_pAppInfoNode != null)
			{
				return m_pAppInfoNode.SelectSingleNode("UpdateListUrl").InnerText;
			}
			throw new System.Exception("UpdateListUrl not found");
		}

		/// <summary>
		/// Entry 1 of the key info, or "" when that entry is null; a null key info array throws.
		/// </summary>
		public string GetProductCode()
		{
			string ProductCode = "";
			if (GetKeyInfo()[1] != null)
			{
				ProductCode = GetKeyInfo()[1].ToString();
			}
			return ProductCode;
		}
		public string GetManageUsersUrl()
		{
			if (m_pAppInfoNode != null)
			{
				return m_pAppInfoNode.SelectSingleNode("ManageSessionUsersUrl").InnerText;
			}
			else
				throw new System.Exception("ManageSessionUsersUrl not found");
		}

		/// <summary>
		/// The node containing appication information
		/// </summary>
        private System.Xml.XmlNode m_pAppInfoNode = null;
		#endregion
    }
}
