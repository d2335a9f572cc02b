/*
 * Shows an options dialog that places settings pages, supplied by ISettings objects, in the inner
 * tab control, with an optional Restore page for resetting saved settings. A caller builds the
 * form and then calls one of the CreateApplicationSettingsUI overloads. Both overloads store the
 * ISettings list, and the Confirm button later passes it to the settings event. The form closes
 * with OK only when that handler returns true. Restore actions reach the application through Owner
 * cast to DocumentManagerForm, so the owner decides what a restore does. OnLoad hides Prev and
 * relabels the wizard's Next and Finish buttons as Confirm and Close.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.LorlaLio;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;
using System.Drawing;

namespace DRARINIX.DocumentManager
{
    public partial class Preferences : DRARINIXWizard
    {
        /// <summary>
        /// Holds the list from the last CreateApplicationSettingsUI call. It stays null until then,
        /// and while it is null Confirm does nothing. The specific-restore button reads its first
        /// element.
        /// </summary>
        private ArrayList ArrSaveSettings = null;
        /// <summary>
        /// Set only by the ApplicationBase constructor. With the parameterless constructor it keeps
        /// the enum's default value, so the STARTER check in the first overload depends on which
        /// constructor was used.
        /// </summary>
        private ApplicationBase.LicenseMechanism m_LicType;

        public Preferences()
        {
            InitializeComponent();
            // The Restore page exists only as a template here. The first overload attaches it to
            // the inner tab control as a tab, and only when bShowRestorePage is true.
            this.ultraTabPageControl3.Hide();
        }

        public Preferences(ApplicationBase m_MainApp) : this()
        {            
            m_LicType = m_MainApp.GetApplicationLicenseType();
        }

        /// <summary>
        /// Selecting the tab keyed "Restore" hides Confirm and makes Enter trigger Close. Any other
        /// tab brings Confirm back as the accept button. The title takes the selected tab's key, so
        /// a tab keyed "General" gives "General Settings".
        /// </summary>
        private void drarinixTabControl2_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            string key = "Restore";
            if (drarinixTabControl2.Tabs.Exists(key))
            {
                if (this.drarinixTabControl2.SelectedTab == drarinixTabControl2.Tabs[key])
                {
                    this.drarinixButtonNext.Visible = false;
                    this.AcceptButton = this.drarinixButtonFinish;
                }
                else
                {
                    this.drarinixButtonNext.Visible = true;
                    this.AcceptButton = this.drarinixButtonNext;
                }
            }

            //update title
            if (e.Tab != null && e.Tab.Key != String.Empty)
            {
                this.drarinixTitleLabel1.Text = e.Tab.Key + " Settings";
            }
            
        }
        /// <summary>
        /// Runs before base.OnLoad, so the wizard buttons are relabelled before the form is first
        /// shown.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            this.drarinixButtonPrev.Hide();
            this.drarinixButtonNext.Text = "Confirm";
            this.drarinixButtonFinish.Text = "Close";
            base.OnLoad(e);
        }


        /// <summary>
        /// Left empty; the Prev button is hidden in OnLoad.
        /// </summary>
        private void drarinixButtonPrev_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Raises the settings event with the stored list. If the handler returns false, the form
        /// stays open so the user can correct values.
        /// </summary>
        private void drarinixButtonNext_Click(object sender, EventArgs e)
        {
            if (ArrSaveSettings != null)
            {
                if (this.settings(ArrSaveSettings) == true)
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
            }
        }
        /// <summary>
        /// Closes without setting DialogResult, so a cancelled dialog is told apart from a
        /// confirmed one.
        /// </summary>
        private void drarinixButtonFinish_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Adds one tab for each page from every ISettings whose UI exists and whose show status is
        /// true. Each page is wrapped in a new UltraTab keyed and titled by the page's own tab key.
        /// A Restore row is added for every ISettings with a UI, including those whose pages are
        /// not shown.
        /// </summary>
        public void CreateApplicationSettingsUI(System.Collections.ArrayList SettingsUIInterfaces, bool bShowRestorePage)
        {
            ArrSaveSettings = SettingsUIInterfaces;
            foreach (ISettings ApplSettingUI in SettingsUIInterfaces)
            {
                ISettingsUI Sui = null;
                Sui = ApplSettingUI.GetSettingsUI();
                if (Sui != null)
                {
                    bool bConfigOption = ApplSettingUI.GetShowUIStatus();
                    if (Sui != null)
                    {
                        if (bConfigOption)
                        {
                            ArrayList arrAppSettingPages = Sui.GetSettingsPages();
                            if (arrAppSettingPages != null)
                            {
                                for(int i = 0; i < arrAppSettingPages.Count;i++)
                                {
                                    UltraTabPageControl tabPage = arrAppSettingPages[i] as UltraTabPageControl;
                                    // Under a STARTER license the page keyed "Update" is skipped,
                                    // so it never becomes a tab.
                                    if (m_LicType == ApplicationBase.LicenseMechanism.STARTER && tabPage.Tab.Key == "Update")
                                    {
                                        bConfigOption = false;
                                        continue;
                                    }                                    
                                    //Disable controls in license page if the currently opened documents are not startup and help document
                                    if (tabPage.Tab.Key == "License")
                                    {
                                        // The License page needs the owner form. If Owner is not a
                                        // DocumentManagerForm, the page is added with no enabling
                                        // change.
                                        DocumentManager.DocumentManagerForm dmForm = this.Owner as DocumentManager.DocumentManagerForm;
                                        if (dmForm != null)
                                        {
                                            if (!dmForm.IsLicenseChangeOptionsSupported())
                                            {
                                                //remove the license option.Since it is a startup platform and only the default documents were present
                                                //in the docking manager
                                                arrAppSettingPages.RemoveAt(i);
                                                // The page was removed from the supplier's own list,
                                                // so stepping i back keeps the index on the element
                                                // that shifted into slot i. For [A, License, B] at
                                                // i=1, removal gives [A, B], i becomes 0, and the
                                                // loop's increment lands on B.
                                                i--;
                                                continue;
                                            }
                                            else
                                            {
                                                // The License controls stay enabled only if every
                                                // non-null open document is STARTUP or HELP. An
                                                // empty list leaves them enabled, and one document
                                                // of another type disables them. Only the page's
                                                // direct child controls are changed.
                                                ArrayList docList = dmForm.GetDocumentsList();
                                                bool bEnable = true;
                                                foreach(IDocument doc in docList)
                                                {
                                                    if (doc != null)
                                                    {
                                                        short type = doc.GetDocumentType();
                                                        if (!(type == DOCUMENTTYPE.STARTUP || type == DOCUMENTTYPE.HELP))
                                                        {
                                                            bEnable = false;
                                                            break;
                                                        }
                                                    }
                                                }
                                                foreach (Control ctr in tabPage.Controls)
                                                { 
                                                    ctr.Enabled = bEnable; 
                                                }
                                            }             
                                        }
                                    }
                                    UltraTab uTab = new UltraTab();
                                    uTab.Key = uTab.Text = tabPage.Tab.Key;
                                    uTab.TabPage = tabPage;
                                    this.drarinixTabControl2.Controls.Add(uTab.TabPage);
                                    this.drarinixTabControl2.Tabs.AddRange(new UltraTab[] { uTab });
                                }
                            }
                        }
                    }
                    if (bShowRestorePage)
                    {
                        // The row text is the settings file name and the row's tag is the owner;
                        // restoreButton_Click reads both later.
                        AddOptionsToResetList((ApplSettingUI as ISettings).GetSettingsFileName(),this.Owner);
                    }
                }
            }
            if (bShowRestorePage)
            {
                // The Restore tab is added last, and only when at least one settings tab exists.
                // Its key comes from the template tab's Text ("Restore"), which is the key
                // SelectedTabChanged checks.
                if (this.drarinixTabControl2.Tabs != null && this.drarinixTabControl2.Tabs.Count > 0)
                {
                    UltraTab resetTab = new UltraTab();
                    resetTab.Text = this.ultraTabPageControl3.Tab.Text;
                    resetTab.Key = this.ultraTabPageControl3.Tab.Text;
                    resetTab.TabPage = this.ultraTabPageControl3;
                    this.drarinixTabControl2.Controls.Add(resetTab.TabPage);
                    this.drarinixTabControl2.Tabs.Add(resetTab);
                }
            }
        }

        /// <summary>
        /// Adds only the pages whose key appears in tabs. The Restore page is not added here; at
        /// most the specific-restore button is shown.
        /// </summary>
        public void CreateApplicationSettingsUI(System.Collections.ArrayList SettingsUIInterfaces, string[] tabs,bool bShowRestoreOption,string selectedTabKey)
        {
            ArrSaveSettings = SettingsUIInterfaces;
            foreach (ISettings ApplSettingUI in SettingsUIInterfaces)
            {
                ISettingsUI Sui = null;
                Sui = ApplSettingUI.GetSettingsUI();
                if (Sui != null)
                {
                    ArrayList arrAppSettingPages = Sui.GetSettingsPages();
                    if (arrAppSettingPages != null)
                    {
                        for (int i = 0; i < arrAppSettingPages.Count;i++)
                        {
                            UltraTabPageControl tabPage = arrAppSettingPages[i] as UltraTabPageControl;
                            foreach (string key in tabs)
                            {
                                if (tabPage.Tab.Key.Equals(key))
                                { 
                                    UltraTab uTab = new UltraTab();
                                    // No space is inserted, so key "Update" gives
                                    // "UpdateSettings". That string plus ".png" names the icon
                                    // resource, and the last page matched sets both the title and
                                    // the icon.
                                    this.drarinixTitleLabel1.Text = tabPage.Tab.Key + "Settings";
                                    uTab.Text = tabPage.Tab.Key;
                                    uTab.Key = tabPage.Tab.Key;
                                    uTab.TabPage = tabPage;

                                    //Set the tab title icon
                                    Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
                                    string sImageName = GeneralUtility.GetManifestResourceName(assembly,this.drarinixTitleLabel1.Text + ".png");
                                    // If no resource matches, the image from the resource file
                                    // stays.
                                    if (!string.IsNullOrEmpty(sImageName))
                                    {
                                        Stream imageStream = assembly.GetManifestResourceStream(sImageName);
                                        this.pictureBox1.Image = Image.FromStream(imageStream);
                                    }
                                    if (bShowRestoreOption)
                                    {
                                        // The button becomes visible only when at least one page
                                        // matched a requested key.
                                        this.drarinixRestoreSpecificSettingsButton.Visible = true;
                                    }
                                    this.drarinixTabControl2.Controls.Add(uTab.TabPage);
                                    this.drarinixTabControl2.Tabs.AddRange(new UltraTab[] { uTab });
                                }
                            }
                        }
                        // This runs after each supplier's pages, so the count includes tabs from
                        // earlier suppliers and the last supplier's pass decides the style.
                        // selectedTabKey is applied only when exactly two tabs exist.
                        if (this.drarinixTabControl2.Tabs.Count == 1)
                        {
                            this.drarinixTabControl2.Style = UltraTabControlStyle.Wizard;
                        }
                        else if(this.drarinixTabControl2.Tabs.Count == 2)
                        {
                            this.drarinixTabControl2.Style = UltraTabControlStyle.Default;
                            this.drarinixTabControl2.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.SingleRowAutoSize;      
                            if (this.drarinixTabControl2.Tabs.Exists(selectedTabKey))
                            {
                                this.drarinixTabControl2.SelectedTab = this.drarinixTabControl2.Tabs[selectedTabKey];
                            }                      
                        }
                        else
                        {
                            this.drarinixTabControl2.Style = UltraTabControlStyle.Default;
                            this.drarinixTabControl2.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.SingleRowAutoSize;                            
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces every occurrence of "EnSuite" in the current title, so "EnSuite Options" with
        /// "MyApp" becomes "MyApp Options". A later tab change overwrites the title with the tab
        /// key.
        /// </summary>
        public void ChangeApplicationName(string appName)
        {
            string sTitle = this.drarinixTitleLabel1.Text;
            string sEnSuite = "EnSuite";
            if (!string.IsNullOrEmpty(sTitle) && sTitle.Contains(sEnSuite) && appName != sEnSuite)
            {
                this.drarinixTitleLabel1.Text = sTitle.Replace(sEnSuite, appName);
            }
        }

        private void AddOptionsToResetList(string option, object owner)
        {
            // Each row shows a Restore button in its second column. The button's Tag points to the
            // row, and the row's Tag holds the owner, so the click handler can reach both.
            System.Windows.Forms.ListViewItem item = new ListViewItem(option);
            item.Tag = owner;
            drarinixResetListView.Items.Add(item);
            DRARINIXControlListViewSubItem controlSubItem = new DRARINIXControlListViewSubItem();
            DRARINIXButton drarinixRestoreButton = new DRARINIXButton();
            drarinixRestoreButton.Font = new Font("Arial", 8.25F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            drarinixRestoreButton.Click += new EventHandler(restoreButton_Click);
            drarinixRestoreButton.ShowFocusRect = false;
            drarinixRestoreButton.Text = "Restore";
            drarinixRestoreButton.Tag = item;
            item.SubItems.Add(controlSubItem);
            drarinixResetListView.AddControlToSubItem(drarinixRestoreButton, controlSubItem);
        }

        void restoreButton_Click(object sender, EventArgs e)
        {
            // Resolves the row through the button's Tag, then the owner through the row's Tag. If
            // the owner is not a DocumentManagerForm, nothing is restored.
            ListViewItem lvItem = (sender as DRARINIXButton).Tag as ListViewItem;
            if (lvItem != null)
            {
                DRARINIX.DocumentManager.DocumentManagerForm docForm = lvItem.Tag as DRARINIX.DocumentManager.DocumentManagerForm;
                if (docForm != null)
                {
                    docForm.RestoreOption(lvItem.Text);
                }
            }
            // Focus moves to Close, whatever happened above.
            this.drarinixButtonFinish.Focus();
        }

        private void drarinixRestoreSpecificSettingsButton_Click(object sender, EventArgs e)
        {
            // Restores only the first ISettings in the stored list, named by its settings file
            // name. If that entry is not ISettings, the name is empty in both the prompt and the
            // restore call.
            ISettings settingUI = ArrSaveSettings[0] as ISettings;
            string settingName = string.Empty;
            if (settingUI != null)
            {
                settingName = settingUI.GetSettingsFileName();
            }
            DialogResult result = MessageBox.Show("This would reset all " + settingName + " settings to default values. Do you want to proceed?", "Restore All", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                (this.Owner as DocumentManagerForm).RestoreOption(settingName);
            }

        }

        private void drarinixRestoreAllButton_Click(object sender, EventArgs e)
        {
            // The button is disabled while the owner restores all settings and then the
            // recent-tools toolbar, in that order.
            drarinixRestoreAllButton.Enabled = false;
            DocumentManagerForm docForm = this.Owner as DocumentManagerForm;
            docForm.RestoreAllSettings();
            docForm.RestoreRecentToolsToolBar();
            drarinixRestoreAllButton.Enabled = true;
        }

        private void drarinixResetListView_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            // Cancelling blocks user resizing, and the widths snap to 326 and 65. These differ
            // from the designer's 348 and 85, so the columns change on the first resize attempt.
            // Other column indexes are not affected.
            if (e.ColumnIndex == 0)
            {
                e.Cancel = true;
                e.NewWidth = 326;
            }
            else if (e.ColumnIndex == 1)
            {
                e.Cancel = true;
                e.NewWidth = 65;
            }
        }
    }
}
