/*
 * Builds and removes the ribbon's tabs, groups and tools from the application profile, and runs
 * the keyword search in the "How do I" combo box. Feature ids from the profile become button or
 * state-button tools keyed by feature name. Each tool is created once in the toolbars manager's
 * Tools collection, and ribbon groups then reference it by key. Document toolbars follow the
 * profile's active document type, application groups follow the active profile, and a Favorites
 * group is filled from the recently used tools log. Typing in the search box rebuilds a map of
 * keywords for visible tools and fills the drop-down with matching features. Dispose closes
 * documents and settings interfaces before it releases the tray icon, menus and managers.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.Misc;
using System.IO;
using Infragistics.Win.UltraWinTabControl;
using Microsoft.Win32;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinEditors;
using System.Text.RegularExpressions;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.LorlaLio;

namespace DRARINIX.DocumentManager
{
	internal partial class DocumentManagerForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Returns at once while the application is uninstalling, so nothing is closed or released
		/// then. Otherwise documents close first, so their save and discard handling runs while the
		/// form and managers still exist.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			/* Do Nothing because this window is not to be closed for application life */
			if (m_pMainApp != null && (m_pMainApp as ApplicationBase).bIsAppUnInstalling)
				return;
			/* Propagate the close to all the opened document tab page to take care of the 
			 * save and discard of modifications in the documents */
			CloseAllDocuments();
			/* Close all registered application interfaces. 
			 * Save their settings and exit them, in that order.
			 */
			for( int i = m_SettingsUIInterfaces.Count -1; i > -1; i-- )
			{
				// The loop runs from the last index down, so each removal only shortens the list
				// past the loop index and the lower indexes stay valid.
				ISettings obj = ( ISettings )m_SettingsUIInterfaces[i];
				obj.SaveSettings();
				obj.Exit();
				m_SettingsUIInterfaces.Remove( obj );	//Remove the element from the list
				obj = null;
			}
			// After this the field is null, so no later code may use the settings list.
			m_SettingsUIInterfaces.Clear();
			m_SettingsUIInterfaces = null;

			if( disposing )
			{
				if (components != null) 
				{
						components.Dispose();
						components = null;
				}
			}
			// These menu items are released whether or not disposing is true, unlike components
			// above.
			this.exitEnSuiteToolStripMenuItem.Dispose();
			this.toolStripSeparator1.Dispose();
			this.maximizeToolStripMenuItem.Dispose();
			this.minimizeToolStripMenuItem.Dispose();
			this.restoreToolStripMenuItem.Dispose();
			
			exitEnSuiteToolStripMenuItem = null;
			toolStripSeparator1 = null;
			maximizeToolStripMenuItem = null;
			minimizeToolStripMenuItem = null;
			restoreToolStripMenuItem = null;

			// The menu is detached from the tray icon and its handlers unhooked before it is
			// disposed, so no Opening or TabClosed event can reach a released object.
			this.notifyIcon1.ContextMenuStrip = null;
			this.contextMenuStrip1.Opening -= new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
			ultraTabbedMdiManager1.TabClosed -= new Infragistics.Win.UltraWinTabbedMdi.MdiTabEventHandler(this.ultraTabbedMdiManager1_TabClosed);
            this.contextMenuStrip1.Items.Clear();
            this.contextMenuStrip1.Dispose();
			this.contextMenuStrip1 = null;

			notifyIcon1.Dispose();
			notifyIcon1 = null;

			// The ribbon and tabbed MDI managers go last, after the TabClosed handler has been
			// removed from the MDI manager.
			if (this.m_toolbarsManager != null)
			{
				this.m_toolbarsManager.Dispose(); 
				this.m_toolbarsManager = null;
			}
			if( ultraTabbedMdiManager1 != null )
			{
				this.ultraTabbedMdiManager1.Dispose();
				this.ultraTabbedMdiManager1 = null;
			}
			base.Dispose( disposing );
			// Forces a full collection and waits for pending finalizers, so released objects are
			// finalized before Dispose returns.
			GC.Collect();
			GC.WaitForPendingFinalizers();
		}
		/// <summary>
		/// Returns the tool for a feature id, creating and registering it on the first request.
		/// Null means the id has no feature name or no creatable button type. Later calls return
		/// the existing instance unchanged, so the caption taken from the first toolbar name stays
		/// on the tool.
		/// </summary>
		private ToolBase GetToolFromToolCollection( string toolBar, int featID )
		{
			string actionItem = AppProfiles.GetAppProfileObj().GetFeatureName(featID);
			if( actionItem == null )
				return null;

			if(m_toolbarsManager.Tools.Exists(actionItem))
				return m_toolbarsManager.Tools[actionItem];

			// CreateTool gives null for a button type other than NORMAL or STATE; in that case
			// null is returned and nothing is added.
			ToolBase tool = CreateTool(toolBar,featID);
			if( tool == null )
				return null;

			m_toolbarsManager.Tools.Add(tool);
			return tool;
		}

		/// <summary>
		/// The profile's button type picks the tool class: "NORMAL" gives a ButtonTool and "STATE"
		/// a StateButtonTool. Both are keyed by feature name and carry the feature id in Tag. A
		/// caption is set only when a toolbar name is given; otherwise the tool keeps its default
		/// caption.
		/// </summary>
		private ToolBase CreateTool(string toolBar,int featID)
		{
			if(AppProfiles.GetAppProfileObj().GetButtonType(featID) == "NORMAL")
			{
				ButtonTool tool = new ButtonTool(AppProfiles.GetAppProfileObj().GetFeatureName(featID));
				if(!string.IsNullOrEmpty(toolBar))
				{
					string toolCaption = AppProfiles.GetAppProfileObj().GetFeatureDisplayName(toolBar,featID);
					tool.SharedProps.Caption = toolCaption;
				}
				// Get the shortcut key for the tool
				string strAcceleratorKey = AppProfiles.GetAppProfileObj().GetButtonShortCut(featID);
				if(!string.IsNullOrEmpty(strAcceleratorKey))
				{
					// An accelerator string that does not name a Shortcut member becomes
					// Shortcut.None.
					tool.SharedProps.Shortcut = GetShortcutKey(strAcceleratorKey);
				}

				// load the image at various levels
				string smallIconName = AppProfiles.GetAppProfileObj().GetIconOfSize(featID,AppProfiles.ICONSIZE.ICONSIZE16);
				SetImagetoTool(tool,featID);

				tool.Tag = featID;
				return tool;
			}
			else if(AppProfiles.GetAppProfileObj().GetButtonType(featID) == "STATE")
			{
                StateButtonTool tool = new StateButtonTool(AppProfiles.GetAppProfileObj().GetFeatureName(featID));
                if (!string.IsNullOrEmpty(toolBar))
                {
                    string toolCaption = AppProfiles.GetAppProfileObj().GetFeatureDisplayName(toolBar, featID);
                    tool.SharedProps.Caption = toolCaption;
                }
			
				// Get the shortcut key for the tool
				string strAcceleratorKey = AppProfiles.GetAppProfileObj().GetButtonShortCut(featID);
				if(!string.IsNullOrEmpty(strAcceleratorKey))
				{
					tool.SharedProps.Shortcut = GetShortcutKey(strAcceleratorKey);
				}

				SetImagetoTool(tool,featID);
				tool.Tag = featID;
				return tool;
			}
			return null;
		}

		/// <summary>
		/// The profile's load location chooses the image source. The resource case alone sets both
		/// small and large images; every other case sets only the small image, and only when the
		/// image is found.
		/// </summary>
		private void SetImagetoTool(ToolBase Tool, int featID)
		{
			string smallIconName = AppProfiles.GetAppProfileObj().GetIconOfSize(featID, AppProfiles.ICONSIZE.ICONSIZE16);
			string largeIconName = AppProfiles.GetAppProfileObj().GetIconOfSize(featID, AppProfiles.ICONSIZE.LARGE);
			AppProfiles.LOADICON loadType = AppProfiles.GetAppProfileObj().GetIconLoadLocation(featID);

			switch(loadType)
			{
				case AppProfiles.LOADICON.FROM_APP_COMMON_IMAGELIST:
				{
					// Requires the main application object to be an ApplicationBase, since the
					// image list comes from it.
					ImageList appCommonImagelist = (m_pMainApp as ApplicationBase).GetAppDocsImageList();

					if (smallIconName != null && appCommonImagelist.Images[smallIconName] != null)
					{
						Tool.SharedProps.AppearancesSmall.Appearance.Image = appCommonImagelist.Images[smallIconName];
					}
				}
					break;

				case AppProfiles.LOADICON.FROM_APP_PATH:
				{
					// Here the icon path is the feature's action URL, taken relative to the
					// application's startup folder; a missing file leaves the tool without an
					// image.
					string iconPath = AppProfiles.GetAppProfileObj().GetActionUrl(featID);
					iconPath = Application.StartupPath + "\\" + iconPath;
					if (File.Exists(iconPath))
					{
							// Image.FromFile keeps the file open for as long as the image lives.
							Tool.SharedProps.AppearancesSmall.Appearance.Image = Image.FromFile(iconPath);
					}
				}
					break;

				case AppProfiles.LOADICON.FROM_APP_RESOURCE:
				{
					if(smallIconName != null)
					{
						Tool.SharedProps.AppearancesSmall.Appearance.Image = (m_pMainApp as ApplicationBase).GetAppImageFromResource(smallIconName);
					}
					if(largeIconName != null)
					{
						Tool.SharedProps.AppearancesLarge.Appearance.Image = (m_pMainApp as ApplicationBase).GetAppImageFromResource(largeIconName);
					}
				}
					break;

				case AppProfiles.LOADICON.FROM_DOC_COMMON_IMAGELIST:
				{
					// Uses the document manager's own image list, looked up by the small icon
					// name.
					if (smallIconName != null && docMgrImageList.Images[smallIconName] != null)
					{
						Tool.SharedProps.AppearancesSmall.Appearance.Image = docMgrImageList.Images[smallIconName];
					}
				}
					break;

				case AppProfiles.LOADICON.IMAGE_NOT_APPLICABLE:
				default:
					break;
			}
		}

		/// <summary>
		/// Enum.Parse matches member names case-sensitively, so "CtrlS" gives Shortcut.CtrlS while
		/// "ctrls" or "Ctrl+S" throws and falls back to Shortcut.None.
		/// </summary>
		private Shortcut GetShortcutKey(string shortCutKey)
		{
			try
			{
				return (Shortcut)System.Enum.Parse(typeof(System.Windows.Forms.Shortcut),shortCutKey);
			}
			catch
			{
				return Shortcut.None;
			}
		}

		/// <summary>
		/// Converts each id string to a number and keeps only the ids that yield a tool, in list
		/// order. A non-numeric id throws FormatException from Convert.ToInt32.
		/// </summary>
		private ArrayList GetTools(string  ribbonGroupName,ArrayList featureIDList)
		{
			ArrayList toolList  = new ArrayList();

			foreach( string featID in featureIDList )
			{
				int fID		    =  Convert.ToInt32(featID);
				ToolBase tool   =  GetToolFromToolCollection(ribbonGroupName,fID);

				if( tool != null )
					toolList.Add(tool);
			}
			return toolList;
		}


		/// <summary>
		/// The active document type is set before the toolbar list is read. In each pair the Key is
		/// the group name and the Value is the tab name.
		/// </summary>
		private void AddToolBarsToManager(short docType)
		{
			AppProfiles.GetAppProfileObj().ActiveDocType = docType;
			List<KeyValuePair<string, string>> toolBarNames = AppProfiles.GetAppProfileObj().GetDocumentToolbars();
			if (toolBarNames.Count == 0)
				return;

			foreach (KeyValuePair<string, string> item in toolBarNames)
			{
				RibbonGroup group;
				///Check if the ribbontab exists in Tabs collection in Ribbon
				if (!m_toolbarsManager.Ribbon.Tabs.Exists(item.Value))
				{
					RibbonTab tabItem = new RibbonTab(item.Value);
					// A missing tab goes just after "Home", so a Home tab must exist. Each new tab
					// takes that same slot: if tabs A and then B are created, the order becomes
					// Home, B, A.
					m_toolbarsManager.Ribbon.Tabs.Insert((m_toolbarsManager.Ribbon.Tabs["Home"].Index + 1), tabItem);
				}

				group = new RibbonGroup(item.Key);
				group.PreferredToolSize = RibbonToolSize.Large;
				group.LayoutDirection = RibbonGroupToolLayoutDirection.VerticalFromLeft;
				group.Caption = item.Key;
				
				this.m_toolbarsManager.Ribbon.Tabs[item.Value].Groups.Add(group);

				ArrayList featureIDs = AppProfiles.GetAppProfileObj().GetToolbarFeatureIDs(item.Key);

				ArrayList tools = GetTools(item.Key, featureIDs);

				// Each tool is reset to visible, unchecked and enabled, because it may have been
				// disabled when an earlier document's toolbars were removed.
				foreach (ToolBase tool in tools)
				{
					ToolbarUtility.SetToolVisibleState(m_toolbarsManager, tool.Key, true);
					ToolbarUtility.SetToolCheckState(m_toolbarsManager, tool, false);
					ToolbarUtility.SetToolEnableState(m_toolbarsManager, tool.Key, true);
					group.Tools.AddTool(tool.Key);
				}
			}
		}
		
		/// <summary>
		/// Reads the toolbars of whatever document type is active in the profile, so it must run
		/// before ActiveDocType moves to another type. Tools stay in the Tools collection for
		/// reuse; only their Quick Access copies are disabled and the whole tab is removed.
		/// </summary>
		private void RemoveToolBarsFromManager()
		{
			List<KeyValuePair<string, string>> toolBarNames = AppProfiles.GetAppProfileObj().GetDocumentToolbars();
			if (toolBarNames.Count == 0)
				return;

			foreach (KeyValuePair<string, string> item in toolBarNames)
			{
				ArrayList featureIDs = AppProfiles.GetAppProfileObj().GetToolbarFeatureIDs(item.Key);
				foreach (string featureID in featureIDs)
				{
					string strToolKey = AppProfiles.GetAppProfileObj().GetFeatureName(Convert.ToInt32(featureID));
					if (m_toolbarsManager.Ribbon.QuickAccessToolbar.Tools.Exists(strToolKey))
						m_toolbarsManager.Ribbon.QuickAccessToolbar.Tools[strToolKey].SharedProps.Enabled = false;
				}
				if (m_toolbarsManager.Ribbon.Tabs.Exists(item.Value))
					m_toolbarsManager.Ribbon.Tabs.Remove(item.Value);
			}
		}

		/// <summary>
		/// Same walk as RemoveToolBarsFromManager, but only the matching groups are taken off the
		/// Home tab, and the document tabs remain.
		/// </summary>
		private void RemoveDocBasedToolsFromHomeTab()
		{
			List<KeyValuePair<string, string>> toolBarNames = AppProfiles.GetAppProfileObj().GetDocumentToolbars();
			if (toolBarNames.Count == 0)
				return;

			foreach (KeyValuePair<string, string> item in toolBarNames)
			{
				ArrayList featureIDs = AppProfiles.GetAppProfileObj().GetToolbarFeatureIDs(item.Key);
				foreach (string featureID in featureIDs)
				{
					string strToolKey = AppProfiles.GetAppProfileObj().GetFeatureName(Convert.ToInt32(featureID));
					if (m_toolbarsManager.Ribbon.QuickAccessToolbar.Tools.Exists(strToolKey))
						m_toolbarsManager.Ribbon.QuickAccessToolbar.Tools[strToolKey].SharedProps.Enabled = false;
				}
				m_toolbarsManager.Ribbon.Tabs["Home"].Groups.Remove(item.Key);
			}
		}

		/// <summary>
		/// Sets the profile's active profile from the main application before reading its toolbars.
		/// In each pair the Key is the group name and the Value is the tab name. New tabs are
		/// appended at the end of the ribbon, not placed after Home.
		/// </summary>
		private void AddApplicationRibbonGrouptoToolbarManager()
		{
			AppProfiles.GetAppProfileObj().ActiveProfile = (m_pMainApp as ApplicationBase).CurrentProfile;
			List<KeyValuePair<string, string>> applicationToolbarNames = AppProfiles.GetAppProfileObj().GetApplicationToolbars();

			for (int i = 0; i < applicationToolbarNames.Count; i++)
			{
				string strAppGroupName = applicationToolbarNames[i].Key;
				RibbonGroup group = new RibbonGroup(strAppGroupName);
				group.PreferredToolSize = RibbonToolSize.Large;
				group.LayoutDirection = RibbonGroupToolLayoutDirection.VerticalFromLeft;
				group.Caption = strAppGroupName;

				if (m_toolbarsManager.Ribbon.Tabs.Exists(applicationToolbarNames[i].Value))
					m_toolbarsManager.Ribbon.Tabs[applicationToolbarNames[i].Value].Groups.Add(group);
				else
				{
					RibbonTab tabItem = new RibbonTab(applicationToolbarNames[i].Value);
					this.m_toolbarsManager.Ribbon.Tabs.Add(tabItem);
					this.m_toolbarsManager.Ribbon.Tabs[applicationToolbarNames[i].Value].Groups.Add(group);
				}
				
				ArrayList appToolList = AppProfiles.GetAppProfileObj().GetApplicationTools(strAppGroupName);

				// Get the tools for the group
				foreach (string toolID in appToolList)
				{
					// An id that gives no tool (no feature name, or a button type other than
					// NORMAL or STATE) is skipped.
					ToolBase appTool = GetToolFromToolCollection(strAppGroupName, Convert.ToInt32(toolID));
					if( appTool == null )
						continue;
					string appToolName = appTool.Key.ToString();
					ToolbarUtility.SetToolVisibleState(m_toolbarsManager, appToolName, true);
					ToolbarUtility.SetToolCheckState(m_toolbarsManager, appToolName, false);
					ToolbarUtility.SetToolEnableState(m_toolbarsManager, appToolName, true);

					group.Tools.AddTool(appToolName);
				}
			}
		}

		/// <summary>
		/// Does nothing unless profileName is among the application profiles. The toolbars it walks
		/// come from GetApplicationToolbars, which takes no profile argument, so they are those of
		/// the profile's current ActiveProfile.
		/// </summary>
		internal void RemoveApplicationToolbars(string profileName)
		{
			if (AppProfiles.GetAppProfileObj().GetApplicationProfiles().Contains(profileName))
			{
				List<KeyValuePair<string, string>> appToolbarsNamesByTypes = AppProfiles.GetAppProfileObj().GetApplicationToolbars();
				foreach (KeyValuePair<string, string> pair in appToolbarsNamesByTypes)
				{
					if (m_toolbarsManager.Ribbon.Tabs[pair.Value] != null)
					{
						// Only tools of the group whose key matches the pair are disabled, but
						// every group on that tab is then cleared. The tab itself is kept.
						foreach (RibbonGroup group in this.m_toolbarsManager.Ribbon.Tabs[pair.Value].Groups)
						{
							if (group != null && group.Key == pair.Key)
							{
								ArrayList appToolList = AppProfiles.GetAppProfileObj().GetApplicationTools(pair.Key);

								// Get the tools for the group
								foreach (string toolID in appToolList)
								{
									string appToolName = AppProfiles.GetAppProfileObj().GetFeatureName(Convert.ToInt32(toolID));
									if (m_toolbarsManager.Tools[appToolName] != null)
										ToolbarUtility.SetToolEnableState(m_toolbarsManager, appToolName, false);
								}

							}
						}
						this.m_toolbarsManager.Ribbon.Tabs[pair.Value].Groups.Clear();
					}
				}
			}
		}

		/// <summary>
		/// In each log pair the Key is a feature id and the Value is the tab name. The Favorites
		/// group is prepared on the tab of the entries read while no tool has yet been added. For
		/// example, if the first entry's tool does not exist, the group is cleared again for the
		/// next entry.
		/// </summary>
		public void AddRecentlyusedToolstoToolbarManager(short docType)
		{
			List<KeyValuePair<string, string>> listofFeatures = GeneralSettings.RecentFeaturesList.RecentlyUsedToolsLog(docType);
			if (listofFeatures == null || listofFeatures.Count == 0)
				return;

			int itemCount = 0;

			foreach (KeyValuePair<string, string> item in listofFeatures)
			{
				if (itemCount == 0)
				{
					if (this.m_toolbarsManager.Ribbon.Tabs[item.Value].Groups.Exists("Favorites"))
					{
						this.m_toolbarsManager.Ribbon.Tabs[item.Value].Groups["Favorites"].Tools.Clear();
						this.m_toolbarsManager.Ribbon.Tabs[item.Value].Groups["Favorites"].Visible = true;
					}
					else
					{
						RibbonGroup group = new RibbonGroup("Favorites");
						group.PreferredToolSize = RibbonToolSize.Large;
						// A new Favorites group gets no explicit caption, unlike the other groups
						// built in this file.
						group.LayoutDirection = RibbonGroupToolLayoutDirection.VerticalFromLeft;

						this.m_toolbarsManager.Ribbon.Tabs[item.Value].Groups.Add(group);
					}
				}

				string toolName = AppProfiles.GetAppProfileObj().GetFeatureName(Convert.ToInt32(item.Key));
				// Any failure for one entry, such as a tab without a Favorites group, is swallowed
				// and that entry is skipped.
				try
				{
					if (m_toolbarsManager.Tools.Exists(toolName))
					{
						if (!this.m_toolbarsManager.Ribbon.Tabs[item.Value].Groups["Favorites"].Tools.Exists(toolName))
							this.m_toolbarsManager.Ribbon.Tabs[item.Value].Groups["Favorites"].Tools.AddTool(toolName);
						itemCount++;
					}
				}
				catch { }
			}

			//Add the Other Tools tool to the Favorites only when document toolbars are available
			if (AppProfiles.GetAppProfileObj().GetDocumentToolbars().Count > 0)
			{
                ToolbarUtility.SetToolEnableState(m_toolbarsManager,"Other Tools", true);
				m_toolbarsManager.Ribbon.Tabs["Home"].Groups["Favorites"].Tools.AddTool("Other Tools");
            }
			else
				this.m_toolbarsManager.Ribbon.Tabs["Home"].Groups["Favorites"].Visible = false;
        }

		/// <summary>
		/// Acts only when a "Tools" tab exists. It refills Favorites from the log of the active MDI
		/// tab's document type, so an active tab whose form is an IDocument is required. "Other
		/// Tools" always ends up last in the group.
		/// </summary>
		public void RestoreRecentToolsToolBar()
		{
			if (m_toolbarsManager.Ribbon.Tabs.Exists("Tools"))
			{
				m_toolbarsManager.Ribbon.Tabs["Home"].Groups["Favorites"].Tools.Clear();
				m_toolbarsManager.Ribbon.Tabs["Home"].Groups["Favorites"].Visible = true;
				List<KeyValuePair<string, string>> listofFeatures = GeneralSettings.RecentFeaturesList.RecentlyUsedToolsLog((ultraTabbedMdiManager1.ActiveTab.Form as IDocument).GetDocumentType());
				//When the Favorites group is empty just add the Other Tools tool and exit
				if (listofFeatures == null || listofFeatures.Count == 0)
				{
					m_toolbarsManager.Ribbon.Tabs["Home"].Groups["Favorites"].Tools.AddTool("Other Tools");
					return;
				}
				foreach (KeyValuePair<string, string> item in listofFeatures)
				{
					string toolName = AppProfiles.GetAppProfileObj().GetFeatureName(Convert.ToInt32(item.Key));
					if (m_toolbarsManager.Tools.Exists(toolName))
						m_toolbarsManager.Ribbon.Tabs[item.Value].Groups["Favorites"].Tools.AddTool(toolName);
				}
				m_toolbarsManager.Ribbon.Tabs["Home"].Groups["Favorites"].Tools.AddTool("Other Tools");
			}
		}

		/// <summary>
		/// Hides the group instead of removing it, so RestoreRecentToolsToolBar can refill and show
		/// it again.
		/// </summary>
		public void RemoveRecentToolsToolBar()
		{
			if (m_toolbarsManager.Ribbon.Tabs["Home"].Groups.Exists("Favorites"))
			{
				ToolbarUtility.SetToolEnableState(m_toolbarsManager,"Other Tools", false);
				m_toolbarsManager.Ribbon.Tabs["Home"].Groups["Favorites"].Visible = false;
			}
		}

		/// <summary>
		/// Returns as soon as a list item is selected, so picking a suggestion does not start
		/// another search. Each edit rebuilds the keyword map and the suggestion list from scratch.
		/// </summary>
		private void HowDoIComboBox_TextChanged(object sender, System.EventArgs e)
		{
			HowDoIComboBox.Focus();
			
			if (HowDoIComboBox.SelectedItem != null)
			return;

            if (!string.IsNullOrEmpty(HowDoIComboBox.Text))
            {
                //When the item is edited and a textbox has typed in some text, and
                //when the focus is changed, automatically the selected index changes 
                //to any of items in the list. To avoid the default index, we need to
                //store the current cursor position and retrieve it back.
                int index = HowDoIComboBox.SelectionStart;

              HowDoIComboBox.ButtonsRight["Close"].Visible = true;
              KeyWordList = new Dictionary<string, string>();

                //Reading the key words from xml file and storing it
                ReadKeyWordsFromxml();

                //Searchdone and added to the list
                SearchandAddFeaturesList(HowDoIComboBox.Text);
                if (HowDoIComboBox.Items.Count > 0)
                {
                    HowDoIComboBox.AlwaysInEditMode = true;
                    HowDoIComboBox.DropDown();
                }
                HowDoIComboBox.SelectionLength = 0;
                HowDoIComboBox.SelectionStart = index;   //Retrieving the cursor back
            }
            else
            {
                HowDoIComboBox.AlwaysInEditMode = false;
                HowDoIComboBox.ButtonsRight["Close"].Visible = false;
            }
        }

		/// <summary>
		/// Collects feature ids from the document toolbars and the application groups into
		/// KeyWordList, keyed by the id string as stored in the profile. An id listed in several
		/// toolbars is kept once.
		/// </summary>
		private void ReadKeyWordsFromxml()
		{
			//Clear the Wordlist, if any words already available
			KeyWordList.Clear();

			AppProfiles appProf = AppProfiles.GetAppProfileObj();

			//Getting the Tools from tools tab
			List<KeyValuePair<string, string>> docname = appProf.GetDocumentToolbars();

			//Getting the Tools from App profile tab
			List<KeyValuePair<string, string>> apptname = appProf.GetApplicationToolbars();
			ArrayList toollist = new ArrayList();

			foreach (KeyValuePair<string,string> item in docname)
			{
				ArrayList toolnames1 = appProf.GetToolbarFeatureIDs(item.Key);
				toollist.AddRange(toolnames1);
			}

			//Get all the tools from the application toolbars
			foreach (KeyValuePair<string, string> item in apptname)
			{
				ArrayList toolnames2 = appProf.GetApplicationTools(item.Key);
				toollist.AddRange(toolnames2);
			}
			
			foreach (string tool in toollist)
			{
				// Ids are converted with Convert.ToInt16 here, so they must fit in a 16-bit signed
				// value.
				string strFeatName = appProf.GetFeatureName(Convert.ToInt16(tool));

				//If a tool is not null and if feature is enabled
				if (strFeatName != null && m_toolbarsManager.Tools[strFeatName].SharedProps.Visible)
				{
					string strFeatKeywords = appProf.GetFeatureKeywords(Convert.ToInt16(tool));
					if(!KeyWordList.ContainsKey(tool))
							KeyWordList.Add(tool, strFeatKeywords);
				}
			}
		}
	
		/// <summary>
		/// Clears the suggestions first. Text under 3 characters leaves the list empty, because the
		/// loop stops on its first pass.
		/// </summary>
		private void SearchandAddFeaturesList(string EnteredText)
		{
			HowDoIComboBox.Items.Clear();

            foreach (KeyValuePair<string, string> Feature in KeyWordList)
            {
                if(EnteredText.Length <3)
                    break;

                string Result = "-1";
                // Text is split on single spaces, and words shorter than 3 characters, including
                // empty ones from double spaces, are ignored. For example, "open my file" searches
                // "open" and "file" against every feature.
                if (EnteredText.Contains(" "))
                {
                    Regex rx = new Regex(" ");
                    string[] words = rx.Split(EnteredText);
                    foreach (string word in words)
                    {
                        if (word.Length >= 3 && Feature.Value != null)
                        {
                            Result = StringComparisonMethod(word, Feature.Value, Feature.Key);
                            AddtoComboBox(Result);
                        }
                    }
                }
                else
                {
                    if (Feature.Value != null)
                    {
                        // Single-word text is matched against lowercased keywords; the match
                        // itself is case-insensitive anyway.
                        Result = StringComparisonMethod(EnteredText, Feature.Value.ToLower(), Feature.Key);
                        AddtoComboBox(Result);
                    }
                }
            }
		}
          
        /// <summary>
        /// Returns ID when some keyword word starts with EnteredText, else "-1". The text is
        /// escaped so its characters match literally, and \b anchors it at a word start. For
        /// example, "sav" matches "save, print", but "ave" does not.
        /// </summary>
        private string StringComparisonMethod(string EnteredText, string Keywords, string ID)
        {
            if (string.IsNullOrEmpty(EnteredText))
                return "-1";
            
            string input = Regex.Escape(EnteredText);
            string pattern = "\\b" + input;
            MatchCollection matches = Regex.Matches(Keywords, pattern, (RegexOptions.ExplicitCapture | RegexOptions.IgnoreCase));

            foreach (Match match in matches)
            {
                if (match.Success)
                {
                    return ID;
                }
            }
            return "-1";
        }

        private void AddtoComboBox(string ID)
        {
            // The "-1" no-match result fails this sign check and adds nothing.
            if (Convert.ToInt16(ID) >= 0)
            {
                AppProfiles appProf = AppProfiles.GetAppProfileObj();

                appProf.GetFeatureName(Convert.ToInt16(ID));

                string description = appProf.GetFeatureDescription(Convert.ToInt16(ID));

                ValueListItem itemReturned = null;

                // A feature matched by several words is listed only once, because its id is
                // already in the value list.
                if (HowDoIComboBox.ValueList.FindByDataValue(ID)== null)
                {
                    // The description is shown when the profile has one. Otherwise the display
                    // name is shown with every '&' removed.
                    if (!string.IsNullOrEmpty(description))
                    {
                        itemReturned = HowDoIComboBox.Items.Add(ID, description);
                    }
                    else
                    {
                        string name = appProf.GetFeatureDisplayName(Convert.ToInt16(ID));
                        name = Regex.Replace(name, "&", "");
                        itemReturned = HowDoIComboBox.Items.Add(ID, name);
                    }
                    SetListViewSizeandImage(ID, itemReturned);
                }
            }
        }
	}
}
