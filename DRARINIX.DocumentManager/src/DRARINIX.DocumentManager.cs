/*
 * Handles the document manager window's tab, ribbon and toolbar events. When an MDI tab moves, it
 * moves the panels of document features between the window and their documents. It keeps each
 * toolbar's state button in step with whether the toolbar is shown or closed. It also enables or
 * hides the license, work-offline and document tools to match the licensing state and the active
 * document. The tool click handler is the main dispatcher: license-free commands come first, then
 * a license check, then document commands, and last a tool whose Tag holds a profile index is
 * resolved to a feature or to an assembly that is loaded and executed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.LorlaLio;
using WelvoZo;
using Infragistics.Win;
using System.Management;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinDock;
using System.IO;
using System.Reflection;

namespace DRARINIX.DocumentManager
{
    partial class DocumentManagerForm : Form
    {
        #region MDI Tab Events
        /// <summary>
        /// After a tab moves, the active feature of each group's selected tab has its host form
        /// detached as a top-level window owned by this form, so it shows above the documents. The
        /// feature host forms of the other tabs are embedded back into their own document forms, so
        /// they are hidden along with those documents. A host form that is itself a document is
        /// never touched.
        /// </summary>
        private void ultraTabbedMdiManager1_TabMoved(object sender, MdiTabEventArgs e)
        {
            //Set the parent of the active feature
            foreach (MdiTabGroup tabGroup in ultraTabbedMdiManager1.TabGroups)
            {
                // An empty group ends the whole handler, so any groups after it are not visited
                // either.
                if (tabGroup.Tabs.Count == 0)
                {
                    return;
                }

                for (int i = 0; i < tabGroup.Tabs.Count; i++)
                {
                    // Only the group's selected tab takes this branch; every other tab in the same
                    // group takes the else branch.
                    if (tabGroup.Tabs[i] == tabGroup.SelectedTab)
                    {
                        IFormatDocument iFormatDocSelected = tabGroup.SelectedTab.Form as IFormatDocument;
                        if (iFormatDocSelected != null && iFormatDocSelected.ActiveFeature != null)
                        {
                            // Features with no UI, or with a UI height of zero, have no panel to
                            // move, so they are skipped.
                            if (iFormatDocSelected.ActiveFeature.HasUI() && iFormatDocSelected.ActiveFeature.GetFeatureUIHeight() > 0)
                            {
                                // FindForm walks up the parent chain, so this is the form that
                                // hosts the feature control, not necessarily the document form.
                                Form featureParentForm = (iFormatDocSelected.ActiveFeature as Control).FindForm();
                                //should not be an IFormatDocument, supressing the parent.
                                if (!(featureParentForm is IFormatDocument))
                                {
                                    // The parent is cleared before TopLevel is set, because
                                    // WinForms rejects making a control top-level while it still
                                    // has a parent. Setting Owner keeps the detached form above
                                    // this window and minimises it with this window.
                                    featureParentForm.Parent = null;
                                    featureParentForm.TopLevel = true;
                                    featureParentForm.Owner = this;
                                }
                            }
                        }
                    }
                    else
                    {
                        IFormatDocument iFormatDocOther = tabGroup.Tabs[i].Form as IFormatDocument;
                        if (iFormatDocOther != null && iFormatDocOther.ActiveFeature != null)
                        {
                            if (iFormatDocOther.ActiveFeature.HasUI() && iFormatDocOther.ActiveFeature.GetFeatureUIHeight() > 0)
                            {
                                Form featureParentForm = (iFormatDocOther.ActiveFeature as Control).FindForm();
                                //should not be an IFormatDocument, supressing the parent.
                                if (!(featureParentForm is IFormatDocument))
                                {
                                    // The order is reversed here: TopLevel is cleared first,
                                    // because a form that is still top-level cannot be given a
                                    // parent control.
                                    featureParentForm.TopLevel = false;
                                    featureParentForm.Parent = (iFormatDocOther as Form);
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #region UI Events
        /// <summary>
        /// Toolbars are shown and hidden through their state buttons, which ToolbarModified keeps in
        /// step, so the toolbars manager's own list of toolbars is not offered.
        /// </summary>
        private void m_toolbarsManager_BeforeToolbarListDropdown(object sender, BeforeToolbarListDropdownEventArgs e)
        {
            // The dropdown is cancelled for every request, whichever toolbar raised it.
            e.Cancel = true;
        }

        /// <summary>
        /// Mirrors a toolbar being shown or closed onto the state button that has the same key.
        /// This happens first in the manager that raised the event and then in that manager's
        /// active MDI child manager, so both check marks match the toolbar's visibility.
        /// </summary>
        private void toolbarsManager_ToolbarModified(object sender, ToolbarModifiedEventArgs e)
        {
            // Only ToolbarShown and ToolbarClosed change the check state; any other change type
            // returns before anything is touched.
            bool bCheck = true;
            if (e.ToolbarChangeType == ToolbarChangeType.ToolbarShown)
            {
                bCheck = true;
            }
            else if (e.ToolbarChangeType == ToolbarChangeType.ToolbarClosed)
            {
                bCheck = false;
            }
            else
            {
                return;
            }

            // The toolbar key is also used as the tool key. If no tool has that key, or the tool
            // is not a state button, that manager is left unchanged.
            String strKey = (e.Toolbar).Key;
            UltraToolbarsManager m_depTbManager = null;

            //Sync with m_toolbarsManager
            UltraToolbarsManager toolbarManager = null;
            toolbarManager = sender as UltraToolbarsManager;
            if (toolbarManager != null)
            {
                // The child manager comes from the sender. If the sender is not a toolbars
                // manager, it stays null and neither manager is updated.
                m_depTbManager = toolbarManager.ActiveMdiChildManager;
                if (toolbarManager.Tools.Exists(strKey))
                {
                    ToolBase oTool = toolbarManager.Tools[strKey];
                    if (oTool is StateButtonTool)
                    {
                        ((StateButtonTool)oTool).Checked = bCheck;
                    }
                }
            }

            //Sync with deployment file toolbarmanager
            if (m_depTbManager != null)
            {
                // The child manager is checked on its own, so a key that exists only there is
                // still kept in step.
                if (m_depTbManager.Tools.Exists(strKey))
                {
                    ToolBase oTool = m_depTbManager.Tools[strKey];
                    if (oTool is StateButtonTool)
                    {
                        ((StateButtonTool)oTool).Checked = bCheck;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the license tools from the license check result. With an active license, Install is
        /// disabled and Info and Move License are enabled; otherwise it is the reverse. A missing
        /// license check object counts as unlicensed. The work-offline tools are refreshed last, so
        /// they see the states set here.
        /// </summary>
        private void UpdateLicenseCheckTools()
        {
            if (ApplicationBase.GetLicenseCheckObject() != null && ApplicationBase.GetLicenseCheckObject().CheckLicenseStatus())
            {
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Install", false);
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Info", true);
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Move License", true);
            }
            else
            {
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Install", true);
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Info", false);
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Move License", false);
            }
            // Floating and corporate-level licensing hide Install whatever the license status.
            // Every other type shows it, though it may still be disabled by the step above.
            if ((m_pMainApp as ApplicationBase).GetApplicationLicensing() == GeneralSettings.LicenseType.FLOAT || (m_pMainApp as ApplicationBase).GetApplicationLicensing() == GeneralSettings.LicenseType.CORPORATE_LEVEL)
            {
                ToolbarUtility.SetToolBarVisibleState(m_toolbarsManager, "Install", false);
            }
            else
            {
                ToolbarUtility.SetToolBarVisibleState(m_toolbarsManager, "Install", true);
            }
            UpdateWorkOfflineLicenseCheckTools();
        }

        /// <summary>
        /// Acts only for floating or corporate-level licensing with borrow type "1"; in every other
        /// case the work-offline tools are left as they are. While online, Work Offline is enabled
        /// only when the license is active. Once offline, the same tool is relabelled Work Online
        /// and kept enabled so the user can go back online, while Info and Manage Users are
        /// disabled.
        /// </summary>
        public void UpdateWorkOfflineLicenseCheckTools()
        {
            string borrowLicenseType = (m_pMainApp as ApplicationBase).GetBorrowLicenseType();
            if ((m_pMainApp as ApplicationBase).GetApplicationLicensing() == GeneralSettings.LicenseType.FLOAT || (m_pMainApp as ApplicationBase).GetApplicationLicensing() == GeneralSettings.LicenseType.CORPORATE_LEVEL)
            {
                // The borrow type is compared as a string, so only the exact text "1" matches.
                if (borrowLicenseType == "1")
                {
                    //loan lic
                    if (!m_pMainApp.GetWorkOfflineStatus())
                    {
                        //Can do workoffline
                        if (ApplicationBase.GetLicenseCheckObject() != null && ApplicationBase.GetLicenseCheckObject().CheckLicenseStatus())
                        {
                            ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Work Offline", true);
                        }
                        else
                        {
                            ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Work Offline", false);
                        }
                    }
                    else
                    {
                        //Work Offline Done,Now can do Work Online
                        ChangeWorkOfflineMenuItems("Work Online");
                        ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Work Offline", true);
                        ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Info", false);
                        ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Info", false);
                        ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Manage Users", false);

                    }
                }
            }
        }

        /// <summary>
        /// Relabels the one Work Offline tool in the Configure tab's License group. Only its
        /// caption and images change, never its key, so click handlers still receive "Work Offline"
        /// in both states. Any caption other than "Work Offline" gets the Work Online images, but
        /// the caption itself is set to whatever was passed.
        /// </summary>
        public void ChangeWorkOfflineMenuItems(string strCaption)
        {
            if (strCaption == "Work Offline")
            {
                m_toolbarsManager.Ribbon.Tabs["Configure"].Groups["License"].Tools["Work Offline"].SharedProps.AppearancesLarge.Appearance.Image = docMgrImageList.Images["Work Offline.png"];
                m_toolbarsManager.Ribbon.Tabs["Configure"].Groups["License"].Tools["Work Offline"].SharedProps.AppearancesSmall.Appearance.Image = docMgrImageList.Images["Work Offline.png"];
            }
            else
            {
                m_toolbarsManager.Ribbon.Tabs["Configure"].Groups["License"].Tools["Work Offline"].SharedProps.AppearancesLarge.Appearance.Image = docMgrImageList.Images["Work Online.png"];
                m_toolbarsManager.Ribbon.Tabs["Configure"].Groups["License"].Tools["Work Offline"].SharedProps.AppearancesSmall.Appearance.Image = docMgrImageList.Images["Work Online.png"];
            }
            // The customized caption is what CaptionResolved returns, so
            // GetWorkOfflineMenuDisplayName reads back the last caption passed to this method.
            m_toolbarsManager.Ribbon.Tabs["Configure"].Groups["License"].Tools["Work Offline"].CustomizedCaption = strCaption;
        }

        public string GetWorkOfflineMenuDisplayName()
        {
            // Returns the caption as shown, not the tool key, which stays "Work Offline" in both
            // states.
            return m_toolbarsManager.Ribbon.Tabs["Configure"].Groups["License"].Tools["Work Offline"].CaptionResolved;
        }
        #endregion

        #region  Methods
        /// <summary>
        /// Method to update the MenuItems 
        /// </summary>
        internal void UpdateMenuItems()
        {
            // With no active document, every document tool is disabled and the recent tools
            // toolbar is removed before returning, so the steps below only run for an actual
            // document.
            IDocument iDoc = GetActiveDocument();
            if (iDoc == null)
            {
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Send", false);
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Save", false);
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Save As", false);
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Print Document", false);
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "File Properties", false);
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "DocumentClose", false);
                RemoveRecentToolsToolBar();
                return;
            }


            // Printing depends only on whether the document implements IPrintableDocument.
            if (!(iDoc is IPrintableDocument))
            {
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Print Document", false);
            }
            else
            {
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Print Document", true);
            }

            String strName = iDoc.DocumentName;
            FILEINFO stFileInfo = new FILEINFO();
            // Fills stFileInfo from the document name; its CAD sub-type is used below to decide
            // whether a checked-in document may be saved.
            FileDialogs.GetDoctypeFiletypeAndExtensions(strName, stFileInfo, null);

            IFormatDocument iFormatDoc = iDoc as IFormatDocument;
            // A document that is not an IFormatDocument cannot be sent, saved, saved as, or shown
            // with file properties from this branch.
            if (iFormatDoc == null)
            {
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Send", false);
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Save As", false);
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Save", false);
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "File Properties", false);
            }
            else
            {
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Send", true);

                // FORMAT documents cannot be saved under another name; every other document type
                // in this branch can.
                if (iDoc.GetDocumentType() == DOCUMENTTYPE.FORMAT)
                {
                    ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Save As", false);
                }
                else
                {
                    ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Save As", true);
                }
                // File Properties is disabled here and turned back on below only for the CAD3D,
                // TESSELATION and POINTCLOUD types.
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "File Properties", false);

                // Save is disabled for read-only documents and for checked-in component hierarchy
                // files. Any other state, including checked-in files of other sub-types, can be
                // saved.
                if (iFormatDoc.DocumentState == DOCUMENTSTATE.READONLY)
                {
                    ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Save", false);
                }
                else if (iFormatDoc.DocumentState == DOCUMENTSTATE.CHECKEDIN && stFileInfo.eCadDocSubType == CADDOCSUBTYPE.COMPHIERARCHY)
                {
                    ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Save", false);
                }
                else
                {
                    ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Save", true);
                }
            }

            short sDocType = iDoc.GetDocumentType();
            // This check sits outside the IFormatDocument branch, so a document of one of these
            // types gets File Properties enabled whether or not it is an IFormatDocument.
            if (sDocType == DOCUMENTTYPE.CAD3D || sDocType == DOCUMENTTYPE.TESSELATION || sDocType == DOCUMENTTYPE.POINTCLOUD)
            {
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "File Properties", true);
            }
            ToolbarUtility.SetToolEnableState(m_toolbarsManager, "DocumentClose", true);

            // This method only ever shows the Navigate group and never hides it, and it does so
            // only when the web document asks for it.
            IWebDocument iWebDoc = iDoc as IWebDocument;
            if (iWebDoc != null)
            {
                if (iWebDoc.ShowNavigateRibbonGroup)
                {
                    m_toolbarsManager.Ribbon.Tabs["Home"].Groups["Navigate"].Visible = true;
                }
            }
        }

        /// <summary>
        /// Dispatches a tool click by its key. The first switch handles commands that must work
        /// without a valid license, and nearly all of them return. Unhandled keys, and Open file
        /// location, which breaks instead, fall through to the license check. If the license is
        /// neither active nor can be enabled, the click ends there. The second switch runs the
        /// licensed document commands. Last, a tool whose Tag holds a non-negative profile index is
        /// resolved to a feature or application assembly.
        /// </summary>
        public void toolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            ApplicationBase objApp = m_pMainApp as ApplicationBase;

            String toolKey = (e.Tool).Key;
            switch (toolKey)
            {
                // The caption, not the key, decides the action. Login enables the license, and
                // Logoff ends the session license, clears the session object and hides the
                // session-specific tools. Any other caption does nothing.
                case "LoginLogoff": //Designed for LAHT
                    string buttonCaption = string.Empty;
                    if ((e.Tool) != null)
                    {
                        buttonCaption = ((e.Tool).SharedProps).Caption;
                    }
                    if (string.Compare(buttonCaption, "Login") == 0)
                    {
                        (m_pMainApp as ApplicationBase).EnableLicense();
                    }
                    else if (string.Compare(buttonCaption, "Logoff") == 0)
                    {
                        SessionLicenseLogoff();
                        (m_pMainApp as ApplicationBase).ClearSessionLicObject();
                        (m_pMainApp as ApplicationBase).HideEnSuiteSpecificTools();
                    }
                    return;
                case "Close":
                    MdiTab closeTab = ultraTabbedMdiManager1.ActiveTab;
                    if (closeTab != null)
                    {
                        closeTab.Close();
                    }
                    return;
                case "Close All But This":
                    {
                        MdiTab activeTab = ultraTabbedMdiManager1.ActiveTab;
                        // Closes tabs from the last one backwards, so closing a tab does not shift
                        // the indexes still to be visited. Only tabs in the active tab's own group
                        // are closed.
                        MdiTabGroup group = activeTab.TabGroup;
                        for (int i = group.Tabs.Count - 1; i >= 0; i--)
                        {
                            if (activeTab != group.Tabs[i])
                                group.Tabs[i].Close();
                        }
                    } return;
                case "New Horizontal Tab Group":
                    MdiTab horizontalActiveTab = ultraTabbedMdiManager1.ActiveTab;
                    // The orientation is set before the move and applies to the manager as a
                    // whole, so the new group and the existing groups are laid out in the chosen
                    // direction.
                    ultraTabbedMdiManager1.Orientation = System.Windows.Forms.Orientation.Horizontal;
                    horizontalActiveTab.MoveToNewGroup(MdiTabGroupPosition.Last);
                    UpdateWindowMenuItem();
                    return;
                case "New Vertical Tab Group":
                    MdiTab verticalActiveTab = ultraTabbedMdiManager1.ActiveTab;
                    ultraTabbedMdiManager1.Orientation = System.Windows.Forms.Orientation.Vertical;
                    verticalActiveTab.MoveToNewGroup(MdiTabGroupPosition.Last);
                    UpdateWindowMenuItem();
                    return;
                case "Move to Previous Tab Group":
                    // Previous and Next move the active tab into the adjacent existing group, not
                    // into a new one.
                    ultraTabbedMdiManager1.ActiveTab.MoveToGroup(MdiTabGroupPosition.Previous);
                    UpdateWindowMenuItem();
                    return;
                case "Move to Next Tab Group":
                    ultraTabbedMdiManager1.ActiveTab.MoveToGroup(MdiTabGroupPosition.Next);
                    UpdateWindowMenuItem();
                    return;
                case "Open file location":
                    IFormatDocument activeDoc = ultraTabbedMdiManager1.ActiveTab.Form as IFormatDocument;
                    if (activeDoc != null)
                    {
                        string path = activeDoc.SourceFileName;
                        // A path containing a comma is wrapped in quotes, because Explorer's
                        // /Select, argument uses commas as separators and would otherwise cut the
                        // path short.
                        if (path.Contains(","))
                        {
                            path = "\"" + path + "\"";
                        }
                        System.Diagnostics.Process.Start("Explorer", "/Select," + path);
                    }
                    // This uses break rather than return, so this command goes on to the license
                    // check, the second switch and the Tag-based dispatch below.
                    break;

                case "Documentation":
                    objApp.ShowHelpDocument(null);
                    return;

                case "MDIWindowListTool1":
                    return;
                case "Support Request":
                    // In license-less mode, a dialog about the commercial product is shown instead
                    // of the online support page.
                    if (objApp.GetApplicationLicensing() == GeneralSettings.LicenseType.LICENSE_LESS)
                    {
                        Show_Available_In_CommercialProductDlg("Support request", true);
                    }
                    else
                    {
                        objApp.ShowOnlineSupportPage();
                    }
                    return;
                case "Update Software":
                    // Update Software passes 2 and Add/Remove Components passes 1 to UpdateClick.
                    // In the demo version, both are refused with the same message.
                    if (!IsDemoVersion())
                        UpdateClick(2);
                    else
                        LorlaLio.GeneralUI.ActivateErrorMsgWnd(this, "Update Software", "Demo Version", "This is a demo version, this operation is not allowed.");
                    return;
                case "Add/Remove Components":
                    if (!IsDemoVersion())
                        UpdateClick(1);
                    else
                        LorlaLio.GeneralUI.ActivateErrorMsgWnd(this, "Update Software", "Demo Version", "This is a demo version, this operation is not allowed.");
                    return;
                case "Install":
                    // If no license type has been chosen yet, the user is asked to pick one first.
                    // The second check is a separate if, not an else, so a type chosen in the
                    // first step is authenticated straight away. If there is still no type, only
                    // the first refresh runs.
                    if (ApplicationBase.GetLicenseCheckObject() != null)
                    {
                        if (objApp.GetApplicationLicensing() == GeneralSettings.LicenseType.None)
                        {
                            objApp.SetLicenseTypeSelected();
                            UpdateLicenseCheckTools();
                        }
                        if (objApp.GetApplicationLicensing() != GeneralSettings.LicenseType.None)
                        {
                            ApplicationBase.GetLicenseCheckObject().AuthenticateLicense(0);
                            UpdateLicenseCheckTools();
                        }
                    }
                    return;
                case "Info":
                    // Floating and corporate-level licenses open the account summary dialog on its
                    // license info tab. Other types go through the license check object, and
                    // nothing happens if there is none.
                    if ((m_pMainApp as ApplicationBase).GetApplicationLicensing() == GeneralSettings.LicenseType.FLOAT || (m_pMainApp as ApplicationBase).GetApplicationLicensing() == GeneralSettings.LicenseType.CORPORATE_LEVEL)
                    {
                        string sApplicationName = (m_pMainApp as ApplicationBase).GetApplicationName();
                        // For this product category, a fixed application name is passed to the
                        // dialog instead of the application's own name.
                        if ((m_pMainApp as ApplicationBase).GetProductCategory() == "EsStarter")
                        {
                            sApplicationName = "EnSuite-Lite";
                        }
                        DRARINIXLicenseMechanism AccountSummary = new DRARINIXLicenseMechanism(sApplicationName, m_pMainApp, DRARINIXLicenseMechanism.TabIndex.DRARINIX_LICENSEINFO);
                        AccountSummary.ShowDialog(this);
                    }
                    else if (ApplicationBase.GetLicenseCheckObject() != null)
                    {
                        ApplicationBase.GetLicenseCheckObject().AuthenticateLicense(6);
                    }
                    return;
                case "Work Offline":
                    DRARINIXLicenseMechanism WorkOnOff = new DRARINIXLicenseMechanism((m_pMainApp as ApplicationBase).GetApplicationName(), m_pMainApp, DRARINIXLicenseMechanism.TabIndex.DRARINIX_WORKOFFLINE);
                    WorkOnOff.ShowDialog(this);
                    // After the modal dialog closes, the license is enabled again if the caption
                    // still contains "work offline" (compared in lower case) and the application
                    // is not offline.
                    if ((m_pMainApp as ApplicationBase).GetWorkOfflineMenuDisplayName().ToLower().Contains("work offline") && m_pMainApp.GetWorkOfflineStatus() == false)
                    {
                        (m_pMainApp as ApplicationBase).EnableLicense();
                    }
                    return;
                case "Move License":
                    if (ApplicationBase.GetLicenseCheckObject() != null)
                    {
                        ApplicationBase.GetLicenseCheckObject().AuthenticateLicense(5);
                    }
                    // The license tools are refreshed even when there is no license check object.
                    UpdateLicenseCheckTools();
                    return;
                case "User Information":
                    // The wizard gets 1 as its first argument and the application data folder, and
                    // is shown modally without an owner.
                    DRARINIXRegistrationWizard RegWiz = new DRARINIXRegistrationWizard(1, m_pMainApp.GetApplicationName());
                    RegWiz.ApplicationDataFolder = (m_pMainApp as ApplicationBase).GetApplicationDataFolder();
                    RegWiz.ShowDialog();
                    return;
                case "About":
                    AboutClick();
                    return;
                case "Session License":
                    return;
                case "Switch Mode":
                    {
                        // The licensing type is recorded before the dialog so a change can be
                        // detected. If it is unchanged, nothing else happens. Otherwise all
                        // session licenses are released, pending window messages are processed
                        // with DoEvents, and licensing is enabled under the new type.
                        GeneralSettings.LicenseType oldLicenseType = objApp.GetApplicationLicensing();
                        UpdateLicenseTypeMenus();
                        objApp.ShowSwitchModeDialog();

                        if (oldLicenseType == objApp.GetApplicationLicensing())
                        {
                            return;
                        }
                        else
                        {
                            //First disconnect all Session License
                            SessionLicenseLogoff();
                            System.Windows.Forms.Application.DoEvents();
                            objApp.EnableLicense();
                            return;
                        }
                    }
                case "DocumentClose":
                    CloseClick();
                    return;
                case "Exit":
                    {
                        // If there are subscribers, ApplicationExit is raised with an
                        // ApplicationExitCall closing event whose Cancel starts false, and then
                        // the application's exit is requested.
                        if (m_pMainApp.ApplicationExit != null)
                        {
                            FormClosingEventArgs fce = new FormClosingEventArgs(CloseReason.ApplicationExitCall, false);
                            m_pMainApp.ApplicationExit(this, fce);
                        }
                        objApp.ExitApplication();
                    }
                    return;
                case "Application Help":
                    objApp.ShowHelpDocument(null);
                    return;
                case "Option":
                    objApp.OptionClick();
                    return;
                case "Start Page":
                    StartUpPageClick();
                    return;
                //By default, the Tools ribbon tab  will not appear on Doc Mgr window, only if the button is clicked this ribbon tab appears.
                case "Other Tools":
                    // Does nothing if the ribbon has no Tools tab.
                    if (m_toolbarsManager.Ribbon.Tabs.Exists("Tools"))
                        m_toolbarsManager.Ribbon.SelectedTab = m_toolbarsManager.Ribbon.Tabs["Tools"];
                    return;
                case "Refresh":
                case "Stop":
                case "GoBackward":
                case "GoForward":
                    //handled by web page
                    return;
                // These keys are accepted but do nothing, and they return before the license
                // check.
                case "ExcelLink":
                    return;
                case "WordLink":
                    return;

                default:
                    break;
            }

            // Short-circuits: EnableLicense is tried only when the status check fails, and the
            // click is dropped if enabling fails too.
            if (!objApp.CheckAppLicense_Status() && !objApp.EnableLicense())
            {
                return;
            }

            // The key is read again from the same tool, so it matches the key used by the first
            // switch.
            toolKey = (e.Tool).Key;
            switch (toolKey)
            {
                case "Search":
                    SearchClick();
                    break;
                case "Print Document":
                    PrintDocumentClick();
                    break;
                case "File Properties":
                    PropertiesClick();
                    break;

                case "Save":
                    SaveClick();
                    break;
                case "Save As":
                    SaveAsClick();
                    break;
                case "Manage Users":
                    {
                        // Manage Users reuses an open document whose form Tag equals the manage
                        // users address and activates it, instead of opening a second copy.
                        foreach (IDocument iDoc in GetDocumentsList())
                        {
                            if (((Form)iDoc).Tag != null && ((Form)iDoc).Tag.ToString() == objApp.GetManageUsersUrl())
                            {
                                objApp.SetActiveDocument(iDoc);
                                return;
                            }
                        }

                        DRARINIXSessionLicenseEntry sessionLicenseEntry = objApp.GetSessionLicObject();
                        string productName = "EnSuite";
                        if (m_pMainApp.GetApplicationCategory() == ApplicationCategory.Starter)
                        {
                            productName = "EnSuite-Lite";
                        }

                        // Otherwise a web document is opened with the user ID, session ID, product
                        // name, a new-user flag and the current time added as query parameters.
                        // Its form is tagged with the plain address, so the loop above finds it on
                        // the next click.
                        objApp.CreateWebDocument(objApp.GetManageUsersUrl() + "&usrname=" + sessionLicenseEntry.m_userID + "&sessid=" + sessionLicenseEntry.m_sessionID + "&pname=" + productName + "&newuser=true" + "&date=" + DateTime.Now.ToString());
                        (objApp.GetActiveDocument() as Form).Tag = objApp.GetManageUsersUrl();
                    }
                    break;
            }

            // When set, a tool's Tag holds an int index into the application profiles. Tools
            // without a Tag stop here, once any matching case above has run.
            if ((m_toolbarsManager.Tools[e.Tool.Key]).Tag != null)
            {
                int iIndex = (int)((m_toolbarsManager.Tools[e.Tool.Key]).Tag);
                // Negative indexes are ignored.
                if (iIndex >= 0)
                {
                    string assemblyName = AppProfiles.GetAppProfileObj().GetAssemblyName(iIndex);
                    string dllName = AppProfiles.GetAppProfileObj().GetAssemblyDll(iIndex);

                    // In license-less mode, the file feature structure for this profile entry is
                    // filled for plain buttons every time, but for state buttons only when the
                    // click left them checked.
                    if ((m_pMainApp as ApplicationBase).GetApplicationLicensing() == GeneralSettings.LicenseType.LICENSE_LESS)
                    {
                        bool shouldFillCADFileFeatStructOfThisFile = false;
                        StateButtonTool sbTool = e.Tool as StateButtonTool;
                        if (sbTool == null)
                        {
                            shouldFillCADFileFeatStructOfThisFile = true; //Should be Modeler File feature like Batch Convert, Find/ Replace
                        }
                        else if (sbTool.Checked)
                        {
                            shouldFillCADFileFeatStructOfThisFile = true;//CADFileFeat structure for features like Identify, 3D Compare
                        }
                        if (shouldFillCADFileFeatStructOfThisFile)
                            GetCADFileFormatObject().FillCADFileFeatStructForSelected(iIndex);
                    }

                    // An entry with no assembly name has nothing to load. This return comes after
                    // the license-less step, so that step still runs for such entries.
                    if (assemblyName == null)
                        return;

                    IFormatDocument iDocLocalFormat = m_OldDocument as IFormatDocument;
                    // Feature entries go to ProcessFeatureTool together with m_OldDocument cast to
                    // IFormatDocument, which may be null. Application entries whose button type is
                    // STATE stop here; only other application buttons go on to loading.
                    if (!AppProfiles.GetAppProfileObj().isApplicationTool(iIndex)) //Handling for features
                    {
                        ProcessFeatureTool(iDocLocalFormat, dllName, assemblyName, e, iIndex);
                        return;
                    }
                    else
                    {
                        if (string.Compare(AppProfiles.GetAppProfileObj().GetButtonType(iIndex), "STATE") == 0)
                        {
                            return;
                        }
                    }

                    // The license is checked again here, and if the status check fails,
                    // AuthenticateApp_License is called with 0.
                    if ((m_pMainApp as ApplicationBase).CheckAppLicense_Status() || (m_pMainApp as ApplicationBase).AuthenticateApp_License(0))
                    {
                        // The two comparison assemblies are passed to CompareFiles instead of
                        // being created the generic way below.
                        if (assemblyName == "DRARINIX.EnSuiteUIUtility.WPFModelCompare" || assemblyName == "DRARINIX.EnSuiteUIUtility.DRARINIXCompareFiles")
                        {
                            CompareFiles(iDocLocalFormat, dllName, assemblyName, e, iIndex);
                            return;
                        }

                        Assembly assembly = null;

                        // The assembly is loaded only from the application's startup folder. If
                        // the file is not there, nothing is executed and no message is shown.
                        if (File.Exists(Path.Combine(Application.StartupPath, dllName)))
                        {
                            assembly = Assembly.LoadFrom(Path.Combine(Application.StartupPath, dllName));
                        }


                        if (assembly != null)
                        {
                            object[] args = null;
                            // Passing null arguments selects the parameterless constructor of the
                            // type named by assemblyName. The instance is then given the main
                            // application interface before Execute is called.
                            IAppFeature iApp = Activator.CreateInstance(assembly.GetType(assemblyName), args) as IAppFeature;
                            iApp.IAPPINTERFACE = m_pMainApp;
                            iApp.Execute();
                        }
                    }
                }
            }

        }

        #endregion
    }
}
