using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.DocumentManager;
using Infragistics.Win.UltraWinToolbars;
using System.IO;
namespace DRARINIX.EnSuite
{    
	/// <summary>
	/// Application Class
	/// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class EnSuiteClass : ApplicationBase, IAppInterface, IsessionAppInterface
    {
        #region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="AppInfo"></param>
		/// <param name="bcall_during_Uninstall"></param>
		public EnSuiteClass(object[] AppInfo, bool bcall_during_Uninstall = false) : base(AppInfo, bcall_during_Uninstall)
		{
			EnSuiteForm AppForm = base.GetApplicationUI() as EnSuiteForm;
			// The click handler is hooked only when the base class has created a toolbars manager.
			// The handler is on the form returned by GetApplicationUI.
			if (ApplicationMenu != null)
			{
                ApplicationMenu.ToolClick += new ToolClickEventHandler(AppForm.ApplicationItems_ToolClick);
			}
		}

		/// <summary>
		/// The display scaling check is not performed by this application
		/// </summary>
		protected override void CheckDPISettingofCurrentUser()
		{
			// This empty override replaces the base class check, so no display scaling check runs
			// for this application.
			return;
		}
		#endregion

        # region "Private methods"
		/// <summary>
		/// Allows to do appropriate UI changes suitable to the application in the toolbars
		/// </summary>
		public void AddApplicationUI()
		{
            // Subscribing here keeps the application menu in step whenever the recent file list is
            // restored.
            GeneralSettings.RecentFileList_new.Restore += UpdateRecentFileMenuList;


			// Add open and save  and saveas  tools i.e., offered by ApplicationBase to standard toolbars
            string[] strToolsCopiedFromAppToToolbars = { "Open", "FreeOpen", "Save As" };
            foreach (string strToolName in strToolsCopiedFromAppToToolbars)
            {
                // Only tools defined in the toolbars manager are added, so a product without
                // "FreeOpen", for example, skips it without error.
                if (ApplicationMenu.Tools.Exists(strToolName))
                {
                    ApplicationMenu.Ribbon.QuickAccessToolbar.ContextMenuTools.AddTool(strToolName);
                    ApplicationMenu.Ribbon.QuickAccessToolbar.Tools.AddTool(strToolName);
                }
            }

            // Disable File Properties Tool in Toolbars
            ToolbarUtility.SetToolVisibleState(ApplicationMenu, "File Properties", true);
            ToolbarUtility.SetToolEnableState(ApplicationMenu, "File Properties", false);

            try
            {
                // The tab and group indexers can throw when the ribbon layout lacks "Home" or
                // "Standard". The empty catch lets the rest of the setup run, but any renames
                // after the failing line are skipped.
                if (ApplicationMenu.Ribbon.Tabs["Home"].Groups["Standard"].Tools.Exists("Export"))
                    (ApplicationMenu.Ribbon.Tabs["Home"].Groups["Standard"].Tools["Export"]).InstanceProps.Visible = Infragistics.Win.DefaultableBoolean.False;
                if (ApplicationMenu.Ribbon.Tabs["Home"].Groups["Standard"].Tools.Exists("Send"))
                    (ApplicationMenu.Ribbon.Tabs["Home"].Groups["Standard"].Tools["Send"]).InstanceProps.Visible = Infragistics.Win.DefaultableBoolean.False;
                if (ApplicationMenu.Ribbon.Tabs["Home"].Groups["Standard"].Tools.Exists("Print Document"))
                    (ApplicationMenu.Ribbon.Tabs["Home"].Groups["Standard"].Tools["Print Document"]).InstanceProps.Visible = Infragistics.Win.DefaultableBoolean.False;
                // Both spellings, with and without the trailing space, are renamed, because
                // settings files may still hold the older group key.
                if (ApplicationMenu.Ribbon.Tabs["Home"].Groups.Exists("EnSuite Utilities"))
                    (ApplicationMenu.Ribbon.Tabs["Home"].Groups["EnSuite Utilities"]).Caption = "Utilities";

                //ANnotation:Influnce of the old names in xml files persists
                if (ApplicationMenu.Ribbon.Tabs["Home"].Groups.Exists("EnSuite Utilities "))
                    (ApplicationMenu.Ribbon.Tabs["Home"].Groups["EnSuite Utilities "]).Caption = "Utilities";
            }
            catch
            {
            }
            // Widths of the left and right panels of the ribbon application menu.
            ApplicationMenu.Ribbon.ApplicationMenu.ToolAreaLeft.MaxWidth = 175;
            ApplicationMenu.Ribbon.ApplicationMenu.ToolAreaRight.MaxWidth = 225;

            // Tools copied from the application to the application menu,
            //   all: open, free*, save, save as, export, send, search
            String[] strToolsCopiedFromAppToAppMenu = { "Open", "FreeOpen", "Save", "Save As", "Export", "Send", "Search","Print Document" };
            // The insert position advances only for tools that exist. The tools that are found
            // keep the order of the array and are placed ahead of the items already in the left
            // panel.
            int iInsertLocation = 0;
            foreach (String strToolName in strToolsCopiedFromAppToAppMenu)
            {
                if (ApplicationMenu.Tools.Exists(strToolName))
                {
                    // Restricting document centric application menu items to left panel for now.
                    ApplicationMenu.Ribbon.ApplicationMenu.ToolAreaLeft.Tools.InsertTool(iInsertLocation, strToolName);
                    iInsertLocation += 1;
                }
            }

			// Update Recent file List
			UpdateRecentFileMenuList();

            // Assign ToolTip Events For buttons in Left Pane of Application Menu
            SetToolTiptoMRUList();

            // Enabling OpenTK label in Application menu based on configuration
            MakeOpenTKVisibleinAbout();
            
			// First check whether the render module can be Opengl mode. If yes, check whether the GL profile is compatible. If not, the Direct3d mode will be set to true in
			// Graphics application settings. In the absence of this check, depending on bios settings, the application UI might not be displayed.

            GraphicsUtility.IsValidGLVersion();

            // The rendering mode is chosen only on the first start. Once IsInitialDialogShown is
            // set, later starts keep whatever value is stored in the settings.
            if (!GraphicsSettings.IsInitialDialogShown)
            {
                // A Compatibility GL profile stores 0 and any other profile stores 1.
                // IsValidGLVersion must run first, because it sets m_GLProfile.
                if (GraphicsUtility.m_GLProfile == GraphicsUtility.GLPROFILESUPPORTED.Compatibility)
                {
                    GraphicsSettings.openGLRendering = 0;
                }
                else
                {
                    GraphicsSettings.openGLRendering = 1;
                }
                GraphicsSettings.IsInitialDialogShown = true;
            }

        }

        /// <summary>
        /// Allows to do appropriate UI changes suitable to the Application in the toolbars
        /// </summary>
        private void MakeOpenTKVisibleinAbout()
        {
            SetOpenTKlblVisibility = true;
        }

        /// <summary>
        /// Allows EnSuiteClass to load the Graphics Tab
        /// </summary>
        private void ShowInitialGraphicsSettingsTab()
        {
            GraphicsUtility.IsValidGLVersion();

            // Unlike the first-start path in AddApplicationUI, this method also opens the settings
            // UI on its "Graphics" tab, but only when the profile is Compatibility.
            if (GraphicsUtility.m_GLProfile == GraphicsUtility.GLPROFILESUPPORTED.Compatibility)
            {
                GraphicsSettings.openGLRendering = 0;
                string[] strTabs = { "Graphics" };
                ShowCustomSettingsUI("Graphics", strTabs, false, strTabs[0]);
            }
            else
            {
                GraphicsSettings.openGLRendering = 1;
            }
            GraphicsSettings.IsInitialDialogShown = true;
        }

        /// <summary>
        /// Adds the Recent file List in the View to the Application MRU List
        /// </summary>
        private void UpdateRecentFileMenuList()
        {

            string key = "MRUList";

            Infragistics.Win.UltraWinToolbars.ListTool objMRUList = null;
            if (ApplicationMenu.Tools.Exists(key))
            {
                objMRUList = (Infragistics.Win.UltraWinToolbars.ListTool)ApplicationMenu.Tools[key];
            }
            // Nothing is done when the application menu has no "MRUList" tool.
            if (objMRUList == null)
                return;
            // The list is emptied before it is refilled, because this method runs again on every
            // Restore of the recent file list. Without the clear, old entries would remain beside
            // the new ones.
            if (objMRUList.ListToolItems != null)
                objMRUList.ListToolItems.Clear();
            ArrayList alRecentFileList = GeneralSettings.RecentFileList_new.ObtainRecentDocumentList();

            // A null recent list leaves the menu list empty, since it was already cleared above.
            if (alRecentFileList == null) return;

            int iMaxForAppMenu = 12;
            objMRUList.MaxItemsToDisplay = iMaxForAppMenu;

            int count = alRecentFileList.Count;
            // Clamp the loop bound to the real list length so indexing never runs past the end.
            // With 5 recent files only 5 items are inserted, while MaxItemsToDisplay stays 12.
            if (count < iMaxForAppMenu)
                iMaxForAppMenu = count; // Needed to remove last entry in ApplicationMenu in certain case.

            for (int iRecentLoop = 0; iRecentLoop < iMaxForAppMenu; iRecentLoop++)
            {
                string filePath = alRecentFileList[iRecentLoop].ToString();

                int i = iRecentLoop + 1;
                // Entries 1 to 9 get the number itself as the access key, for example "&3
                // report.doc" for the third file.
                if (i <= 9)
                {
                    string strB = i.ToString();
                    string strDisplay = "&" + strB;
                    strDisplay += " " + Path.GetFileName(filePath);
                    // The item key is the full path and only the file name is displayed. Items are
                    // inserted at the loop index, which keeps the most recent order of the source
                    // list.
                    objMRUList.ListToolItems.Insert(iRecentLoop, filePath, strDisplay);

                }
                else
                {
                    // From the tenth entry on, the ampersand goes after the first digit, so 10
                    // shows as "1&0" and 12 as "1&2". The mnemonic is then the second digit, since
                    // the single digits 1 to 9 are already taken by the first nine entries.
                    string strDisplay = i.ToString().Insert(1, "&");

                    strDisplay += " " + Path.GetFileName(filePath);
                    objMRUList.ListToolItems.Insert(iRecentLoop, filePath, strDisplay);

                }
            }
            // The list returned by ObtainRecentDocumentList is cleared after its paths have been
            // copied into the menu items.
            alRecentFileList.Clear();
            alRecentFileList = null;
        }

		/// <summary>
		/// method to process application specific settings and modify the app appropriately
		/// </summary>
		public void SetApplicationSettings()
		{
		}
		#endregion
        #region IAppInterface Members

        public ApplicationCategory GetApplicationCategory()
        {
            // An unrecognised or differently cased category string maps to
            // ApplicationCategory.none.
            switch (GetProductCategory())
            {
                case "xplore": return ApplicationCategory.xplore;
                case "EsStarter": return ApplicationCategory.Starter;
                case "Collaborate": return ApplicationCategory.Collaborate;
                default: return ApplicationCategory.none;
            }
        }

        public string GetCommonSettingsFile()
        {
            // No common settings file is provided.
            return null;
        }

        /// <summary>
        /// To Get the xml which will contain the list of new features implemented.
        /// </summary>
        /// <returns></returns>
        public string GetWhatIsNewUrl()
        {

            string urlPath = GetUpdateListUrl();

            // A Permanent license appends the build as an extra query parameter, as in
            // "...?x=1&build=". Other licenses start a new query string, as in "...?build=". The
            // build date follows in either case.
            if (GetApplicationLicensing() == GeneralSettings.LicenseType.LOCAL)
                urlPath += "&build=";
            else
                urlPath += "?build=";
            urlPath += GetApplicationBuildDate();

            return urlPath;
        }

        public void UpdateSettings()
        {
        }

        #endregion

        #region New IAppInterface Members

        /// <summary>
        /// method to process raw foderderfilelist and modify the list as per the application
        /// context
        /// </summary>
        /// <param name="searchedFolderFileList">Arraylist of files matching the search criteria in a folder in depth</param>
        public System.Collections.ArrayList FilterSearchFileList(System.Collections.ArrayList searchedFolderFileList)
        {
            // The search result is returned unchanged; this application applies no filtering.
            return searchedFolderFileList;
        }

        /// <summary>
        /// method to retrieve ilist of items for application panes and modify the list as per the application
        /// context
        /// </summary>
        public System.Collections.ArrayList GetApplicationPanes()
        {
            // Null means this application adds no panes of its own.
            return null;
        }

        #endregion
        #region Explicit Interface Implementations

        #region IAppInterface Implementations

        /// <summary>
        /// The explicit IAppInterface members below forward each call to the matching
        /// ApplicationBase member, so behaviour is defined by the base class.
        /// </summary>
        void IAppInterface.AddDocument(IDocument pDoc)
		{
			AddDocument(pDoc);
		}

		string IAppInterface.GetApplicationMasterXmlUrlPath()
		{
			return base.GetApplicationMasterXmlUrlPath();
		}

		string IAppInterface.GetApplicationStateInfoXmlUrlPath()
		{
			return base.GetApplicationStateInfoXmlUrlPath();
		}

		string IAppInterface.GetApplicationLicenseUrlPath()
		{
			return base.GetApplicationLicenseUrlPath();
		}

		string IAppInterface.GetApplicationLogo()
		{
			return base.GetApplicationLogo();
		}

		string IAppInterface.GetApplicationIcon()
		{
			return base.GetApplicationIcon();
		}

		string IAppInterface.GetApplicationName()
		{
			return base.GetApplicationName();
		}

		string IAppInterface.GetApplicationTitle()
		{
			return base.GetApplicationTitle();
		}

		string IAppInterface.GetApplicationVersion()
		{
			return base.GetApplicationVersion();
		}

		string IAppInterface.GetApplicationYearofRelease()
		{
			return base.GetApplicationYearofRelease();
		}

		ThemeName IAppInterface.GetApplicationThemeName()
		{
			return base.GetApplicationThemeName();
		}

		string IAppInterface.ShowPreviewPane()
		{
			
			return base.ShowPreviewPane();
		}
		int IAppInterface.ViewFile(string[] files, bool IsQuickView, ArrayList unsupportedFileList)
		{
			return base.ViewFile(files, IsQuickView, unsupportedFileList);
		}

		string IAppInterface.GetFilePrevImg(string filePath)
		{
			return base.GetFilePrevImg(filePath);
		}

		IDocument IAppInterface.CreateDocument(Int16 docType, object[] array)
		{
			return base.CreateDocument(docType, array);
		}

		IDocument IAppInterface.CreateDocument(IFileFormatProcessor fileFormatProcessor)
		{
			return base.CreateDocument(fileFormatProcessor);
		}

		ArrayList IAppInterface.GetDocumentsList()
		{
			return GetDocumentsList();
		}

		void IAppInterface.SetActiveDocument(IDocument doc)
		{
			base.SetActiveDocument(doc);
		}

		bool IAppInterface.IsDocumentOpened(string fileName, ArrayList openedDocList)
		{
			return base.IsDocumentOpened(fileName, openedDocList);
		}

		string IAppInterface.GetApplicationBuildDate()
		{
			return base.GetApplicationBuildDate();
		}

		string IAppInterface.GetApplicationHelpUrlPath()
		{
			return base.GetApplicationHelpUrlPath();
		}

		string IAppInterface.GetApplicationExtensions()
		{
			return base.GetApplicationExtensions();
		}

		ImageList IAppInterface.GetAppDocsImageList()
		{
			return base.GetAppDocsImageList();
		}

		Image IAppInterface.GetAppImageFromResource(string ImageName)
		{
			return base.GetAppImageFromResource(ImageName);
		}

		ImageList IAppInterface.GetInfrastructureImageList()
		{
			return base.GetInfrastructureImageList();
		}

		void IAppInterface.InfrastructureItemsToolClick(object sender, ToolClickEventArgs e)
		{
			base.InfrastructureItemsToolClick(sender, e);
		}

		FormClosingEventHandler IAppInterface.ApplicationExit
		{
			get { return base.ApplicationExit; }
		}

		EventHandler IAppInterface.NotifyAppOnDoubleClick
		{
			get { return base.NotifyAppOnDoubleClick;  }
		}

		void IAppInterface.ApplicationItemsToolClick(object sender, ToolClickEventArgs e)
		{
			base.ApplicationItemsToolClick(sender, e);
		}

        /// <summary>
        /// 
        /// If the product supports application specific extension createa and return the xml document node
        /// containing the application specific settings
        /// 
        /// </summary>
        /// <returns></returns>
        System.Xml.XmlDocument IAppInterface.GetApplicationExtnObject()
        {
            return base.GetApplicationExtnObject();
        }

        string IAppInterface.GetApplicationDocuments()
        {
            return base.GetApplicationDocuments();
        }

        UltraToolbarsManager IAppInterface.ApplicationMenu
        {
            get
            {

                return base.ApplicationMenu;
            }
        }

        void IAppInterface.ShowCustomSettingsUI(string strSettingsUI, string[] Tabs, bool bShowRestoreOption, string selectedTabKey)
        {
            base.ShowCustomSettingsUI(strSettingsUI, Tabs, bShowRestoreOption, selectedTabKey);
        }

        void IAppInterface.SetProductCategory(String Category)
        {
            base.SetProductCategory(Category);
        }

        GeneralSettings.LicenseType IAppInterface.GetApplicationLicensing()
        {
            return base.GetApplicationLicensing();
        }

        string IAppInterface.GetApplicationSettingsFile()
        {
            return base.GetApplicationSettingsFile();
        }

        string IAppInterface.GetUpdateListUrl()
        {
            return base.GetUpdateListUrl();
        }

        bool IAppInterface.ValidateFile(string fileName)
        {
            return base.ValidateFile(fileName);
        }

        string IAppInterface.GetApplicationLicenseMoveUrlPath()
        {
            return base.GetApplicationLicenseMoveUrlPath();
        }

        string IAppInterface.GetApplicationFeaturesUrlPath()
        {
            return base.GetApplicationFeaturesUrlPath();
        }

        string IAppInterface.GetSupportUrlPath()
        {
            return base.GetSupportUrlPath();
        }

        string IAppInterface.GetCompanyNameSalesEmail()
        {
            return base.GetCompanyNameSalesEmail();
        }

        void IAppInterface.UpdateApplicationMenuItems()
        {
            base.UpdateApplicationMenuItems();
        }

        void IAppInterface.AddRecentlyusedToolstoToolbarManager(Int16 docType)
        {
            base.AddRecentlyusedToolstoToolbarManager(docType);
        }

        void IAppInterface.DisplayActiveDocMaximized(bool bShowmaximized)
        {
            base.DisplayActiveDocMaximized(bShowmaximized);
        }

        XmlDocument IAppInterface.CreateApplicationLocalXml()
        {
            return base.CreateApplicationLocalXml();
        }

        bool IAppInterface.GetKeyStrings(ref string[] sKeyStrings)
        {
            return base.GetKeyStrings(ref sKeyStrings);
        }

        bool IAppInterface.ClearKeyStrings()
        {
            return base.ClearKeyStrings();
        }

        bool IAppInterface.GetWorkOfflineStatus(int[] nDelFlag)
        {
            return base.GetWorkOfflineStatus(nDelFlag);
        }

        void IAppInterface.ForceExit()
        {
            base.ForceExit();
        }

        APPLICATIONINVOCATION IAppInterface.AppInvokationMethod
        {
            get { return base.AppInvokationMethod; }
        }

		bool IAppInterface.IsFullScreenMode
		{
			get
			{
				return base.IsFullScreenMode;
			}                      
		}

        /// <summary>
        /// Determines whether secure connections are required by the application.
        /// </summary>
        /// <returns></returns>
        bool IAppInterface.IsSecureConnectionRequired()
        {
            return base.IsSecureConnectionRequired();
        }

        #endregion

        #region IsessionAppInterface Members

        /// <summary>
        /// Session login and logoff notifications are likewise passed straight to the base class.
        /// </summary>
        void IsessionAppInterface.PostLoginAction(string SessionID)
        {
            base.PostLoginAction(SessionID);
        }

        void IsessionAppInterface.PostLogoffAction(string SessionID)
        {
            base.PostLogoffAction(SessionID);
        }

        #endregion

        #endregion
    }
}
