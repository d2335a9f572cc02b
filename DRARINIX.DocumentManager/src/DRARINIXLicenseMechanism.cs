/*
 * A license dialog built on the DRARINIX wizard base. Its tab pages let the user choose a desktop
 * or floating license, see a valid session's end date, borrow a license for offline work, or
 * return it to work online. The three-argument constructor picks and prepares one page from its
 * TabIndex argument and the static maintenance end date. OnLoad then hides or relabels the wizard
 * buttons to match, and the Next (Confirm) handler acts on whichever page is selected. Most
 * license calls go through the main application cast to ApplicationBase with as, so a main
 * application of another type makes them fail. The offline branch writes a four-entry list that
 * the constructor later reads back by position when it shows the online page.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using DRARINIX.LorlaLio;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.DocumentManager
{
	/// <summary>
	/// Summary description for DRARINIXLicenseMechanism.
	/// </summary>
	public class DRARINIXLicenseMechanism : DRARINIXWizard
	{
		// Member variables...................................
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel1;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		/// <summary>
		/// Product name given to the constructor; it replaces "EnSuite" in the header title and
		/// forms the caption "&lt;name&gt; License" on the info and offline pages.
		/// </summary>
		private string m_productName;
		/// <summary>
		/// Designer caption, saved so ChangeApplicationName can put it back on the form.
		/// </summary>
		private string m_Title;
		/// <summary>
		/// Mostly cast to ApplicationBase with as; two of the GetWorkOfflineStatus checks call it
		/// directly through the interface.
		/// </summary>
		private IAppInterface m_MainApp;
		/// <summary>
		/// The constructor uses this as the tab position to select, and OnLoad reads it to decide
		/// whether Next is shown.
		/// </summary>
		private TabIndex m_CurrentTabIndex;
		/// <summary>
		/// Set only when the session has no whole day left to borrow; it otherwise stays false, so
		/// OnLoad labels the button "Confirm".
		/// </summary>
		private bool m_nxtButFlag;
		// Control member variables ...........................
		private DRARINIX.LorlaLio.DRARINIXTabControl drarinixTabControl2;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
		private DRARINIX.LorlaLio.DRARINIXLinkLabel notesLabel;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel11;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel21;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabDescription;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel2;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab14Label1;
		private DRARINIX.LorlaLio.DRARINIXRadioButton drarinixLicOptionsRadioButton;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel22;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel16;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel15;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel14;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel13;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel12;
		/// <summary>
		/// It is public, unlike the other control fields, so it can be reached from outside the
		/// class.
		/// </summary>
		public DRARINIX.LorlaLio.DRARINIXEditBox drarinixProxyAddressEditBox;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel6;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel5;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel4;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel3;
		private DRARINIX.LorlaLio.DRARINIXEditBox drarinixProxyPortEditBox;
		private DRARINIX.LorlaLio.DRARINIXEditBox drarinixUserNameEditBox;
		private DRARINIX.LorlaLio.DRARINIXEditBox drarinixPasswordEditBox;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel8;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel9;
		private DRARINIX.LorlaLio.DRARINIXEditBox drarinixDomainEditBox;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel7;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel10;
		private DRARINIX.LorlaLio.DRARINIXCheckBox drarinixAuthenticationCheckBox;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
		private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel47;
		private System.Windows.Forms.PictureBox pictureBox49;
		private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel48;
		private DRARINIX.LorlaLio.DRARINIXLabel ccelblInvalidDate;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab31Label3;
		private DRARINIX.LorlaLio.DRARINIXLabel ccelblNoteDescription;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel17;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel18;
		private System.Windows.Forms.PictureBox pictureBox31;
	    /// <summary>
	    /// Shared by all instances and empty by default; when empty, the date labels keep their
	    /// designer text "Date" and no day choices are built. Any other value must parse with
	    /// Convert.ToDateTime in the current culture, because both the constructor and the Next
	    /// handler convert it.
	    /// </summary>
	    public static string m_MaintEndDate = "";
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel31;
		/// <summary>
		/// Filled by the constructor with values 0 to n-1 and texts "1" to "n"; sorting ascending
		/// by value keeps the entries in day order.
		/// </summary>
		private DRARINIX.LorlaLio.DRARINIXComboBox NoOffLineDays;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab4Label2;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixSessValidDate;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel26;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel31;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel41;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel30;
		private DRARINIX.LorlaLio.DRARINIXLabel ccelblInvOrderID;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel28;
		private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel2;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.PictureBox pictureBox4;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel19;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel32;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel20;
		private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
		private DRARINIX.LorlaLio.DRARINIXLabel ccelblValidDate;
		private System.Windows.Forms.PictureBox pictureBox2;
		private DRARINIX.LorlaLio.DRARINIXLinkLabel ccelblClose;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel24;

		/// <summary>
		/// Builds only the designer controls; the product name, main application and starting page
		/// are left unset.
		/// </summary>
		public DRARINIXLicenseMechanism()
		{
			InitializeComponent();
		}

		// Option to change a range of license types...........
		public enum TabIndex
		{ 
			/// <summary>
			/// Each value is a position in drarinixTabControl1.Tabs: 0 license-type page, 1
			/// valid-session page, 3 Work Offline, 4 Work Online. Positions 2 (expired session) and
			/// 5 have no member, and the Next handler casts the selected tab's index to this type.
			/// </summary>
			DRARINIX_SWITCHMODE = 0,
			DRARINIX_LICENSEINFO,
			DRARINIX_WORKOFFLINE = 3,
			DRARINIX_WORKONLINE
		};

		/// <summary>
		/// The order of steps matters: fields are set, the designer caption is saved, and the
		/// product name is applied before the page is prepared. The page branches then overwrite
		/// the caption that ChangeApplicationName restored.
		/// </summary>
		public DRARINIXLicenseMechanism(string strProductName, IAppInterface mainApp,TabIndex Tindex)
		{
			InitializeComponent();

			m_productName = strProductName;

			m_MainApp = mainApp;

			m_CurrentTabIndex = Tindex;

			// Captured before ChangeApplicationName, which restores this designer title to the
			// form.
			m_Title = Text;

			// Appends the product name after the existing text, with a single space between them;
			// this runs once per dialog.
			this.ccelblClose.Text = this.ccelblClose.Text + " " + strProductName;
		
			ChangeApplicationName(m_productName);
			// TopMost brings the dialog to the front on opening; the Activated handler clears it
			// again so it does not stay above other windows.
			TopMost = true;

			// The license-type page only needs its radio button loaded from the current licensing
			// mode; this branch selects no tab.
			if(Tindex == TabIndex.DRARINIX_SWITCHMODE)
			{
				LoadLicenseTypeSettings();
			}
			else if(Tindex == TabIndex.DRARINIX_LICENSEINFO)
			{
				// On the info page only Finish remains, and OnLoad relabels it Close.
				this.drarinixButtonNext.Hide();
				drarinixButtonFinish.AcceptsFocus = true;
				drarinixButtonFinish.Focus();

				// Set after ChangeApplicationName, so this caption replaces the restored designer
				// one.
				this.Text = m_productName + " License";
				if (m_MaintEndDate != "")
				{
					// Convert.ToDateTime throws on an unparsable m_MaintEndDate, which would fail
					// construction of the dialog.
					System.DateTime validdate = Convert.ToDateTime(m_MaintEndDate);
					// The format is three-letter month, two-digit day and four-digit year, as on
					// every date label in this dialog.
					ccelblValidDate.Text = validdate.ToString("MMM dd, yyyy");
				}

				//After clicking on 'Select License Type' for SessionLicense 3rd tab gets focus over 2nd tab is shown highlighted.To avoid this we have made below condition.
				drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[(int)m_CurrentTabIndex];
			}
			else if (Tindex == TabIndex.DRARINIX_WORKOFFLINE)
			{
				// The menu's display name is lowered before matching, so the test ignores case;
				// any other text sends the dialog to the online page.
				string m_MenuDispName = (m_MainApp as ApplicationBase).GetWorkOfflineMenuDisplayName();
				this.drarinixButtonNext.Hide();
				drarinixButtonFinish.AcceptsFocus = true;
				drarinixButtonFinish.Focus();

				this.Text = m_productName + " License";
				// A borrow is offered only when both tests pass: the menu says work offline and
				// the application is not already offline. Otherwise the online page is prepared.
				if (m_MenuDispName.ToLower().Contains("work offline") && m_MainApp.GetWorkOfflineStatus() != true)
				{
					if (m_MaintEndDate != "")
					{
						DateTime maintEndDate = Convert.ToDateTime(m_MaintEndDate);
						drarinixSessValidDate.Text = maintEndDate.ToString("MMM dd, yyyy");

						//calculate no of days session will be valid.
						TimeSpan validDays = maintEndDate  - DateTime.Now;
						// TimeSpan.Days truncates toward zero. For example, 12 days 20 hours left
						// gives 12, while less than one day left, or an end date already past,
						// gives 0 or less and takes the else branch.
						if (validDays.Days > 0)
						{
							// The application's borrowing limit in days; it only caps the choices
							// offered.
							int iDays = (m_MainApp as ApplicationBase).GetMaxBorrowingdays();

							// When the limit is zero or negative no items are added and
							// SelectedIndex is never set, so the Next handler reads a null
							// SelectedItem and its outer catch swallows the error.
							if(iDays > 0)
							{
								// The offered range is the smaller of the borrowing limit and the
								// whole days left. Example: limit 30 and 12 days left gives the
								// choices 1 to 12.
								if (validDays.Days <= iDays)
									iDays = validDays.Days;

								for (int i = 1; i <= iDays; i++)
								{
									// Item value is i - 1 and display text is i, so the selected
									// text, not the index, carries the day count read back in the
									// Next handler.
									NoOffLineDays.Items.Add((i - 1), Convert.ToString(i));
								}
								// Index 0 is the item whose text is "1", so one day is
								// preselected.
								NoOffLineDays.SelectedIndex = 0;
							}
						}
						else
						{
							// Set before OnLoad runs so that OnLoad keeps the Next button hidden
							// instead of relabelling it "Confirm".
							m_nxtButFlag = true;
							// Hides the day picker, its prompt and the note, leaving the red
							// message as the only content below the date.
							drarinixTab4Label2.Hide();
							NoOffLineDays.Hide();
							drarinixLinkLabel1.Hide();
							drarinixLabel24.Text = "You don't have sufficient days to borrow.Please check once your license is renewed.";
							drarinixLabel24.Appearance.ForeColor = System.Drawing.Color.Red;
						}
					}

					//After clicking on 'Work offline' again commands don't show as highlited so,
					drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[(int)m_CurrentTabIndex];
				}
				else
				{
					// Filled by TraverseWorkOfflineInfoXml from the record that the offline branch
					// of the Next handler writes.
					ArrayList arWOInfo = new ArrayList();
					bool isSecWorkOfflineLicense = false;
					// A non-zero return leaves the online page's date labels at their designer
					// text "Date".
					int ret = (m_MainApp as ApplicationBase).TraverseWorkOfflineInfoXml(ref arWOInfo, ref isSecWorkOfflineLicense);
					if (ret == 0)
					{
						// Entries 0 and 3 of the work-offline list are read as dates, matching the
						// order the Next handler writes them: maintenance end date first, session
						// end date fourth.
						this.drarinixLabel41.Text = Convert.ToDateTime(arWOInfo[0]).ToString("MMM dd, yyyy");
						this.drarinixLabel28.Text = Convert.ToDateTime(arWOInfo[3]).ToString("MMM dd, yyyy");
					}

					// Tab 4 is the "Work Online" page in the order the tabs are added in
					// InitializeComponent; it is addressed by raw index here, while WORKONLINE in
					// the enum is also 4.
					this.drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[4];
				}
			}														  
		}

		/// <summary>
		/// Rewrites only the header title label and resets the form caption. While m_Title is still
		/// null the caption is left alone. Example: the title "EnSuite License" with appName "Docs"
		/// becomes "Docs License".
		/// </summary>
		private void ChangeApplicationName(string appName)
		{	
			//Replace product name in the title
			string stitle = this.drarinixTitleLabel1.Text;
			string strToBeReplaceWith = "EnSuite";
			if (!string.IsNullOrEmpty(stitle) && stitle.Contains(strToBeReplaceWith))
			{
				// Skipping an identical name avoids a no-op replace; every occurrence of "EnSuite"
				// in the title is replaced, not only the first.
				if(appName != strToBeReplaceWith)
					this.drarinixTitleLabel1.Text = stitle.Replace(strToBeReplaceWith, appName);
			}

			//simple(Without any character addition in the label).
			if (!string.IsNullOrEmpty(m_Title))
				this.Text = m_Title;

		}
		// Overrideable methods..............................
		protected override void OnLoad(EventArgs e) 
		{
			// The Next button's visibility here must agree with the constructor, which may already
			// have hidden it for the info and offline tabs.
			drarinixButtonPrev.Hide();

			// Runs after the constructor, so it sees m_CurrentTabIndex and m_nxtButFlag as the
			// constructor left them.
			if(m_CurrentTabIndex == TabIndex.DRARINIX_LICENSEINFO)
			{
				this.drarinixButtonNext.Hide();
			}
			else if(m_nxtButFlag == true)
			{
				this.drarinixButtonNext.Hide();
			}
			else 
			{
				// Reached for the license-type page, the online page, and the offline page when
				// days can be borrowed; the designer already sets the same text.
				drarinixButtonNext.Text = "Confirm";
			}
			// Finish closes the dialog without acting, so "Close" describes it on every page.
			drarinixButtonFinish.Text = "Close";

			// {0} is filled with the application name, replacing the designer's generic
			// "Application"; <br/> breaks lines in the formatted link label.
			string msgText = "Note:<br/>{0} will close all opened documents when you change license type.<br/>Please save all your data before changing the license type.";

			notesLabel.Value = string.Format(msgText, (m_MainApp as ApplicationBase).GetApplicationName());
			base.OnLoad(e);
		}

		private void LoadLicenseTypeSettings()
		{
			// Floating and work-online licenses both map to the second radio item; any other type
			// leaves nothing checked.
			GeneralSettings.LicenseType appLicensType = (m_MainApp as ApplicationBase).GetApplicationLicensing();
			switch (appLicensType)
			{ 
				case GeneralSettings.LicenseType.LOCAL:		drarinixLicOptionsRadioButton.CheckedIndex = 0;  break;
				case GeneralSettings.LicenseType.FLOAT: 
				case GeneralSettings.LicenseType.CORPORATE_LEVEL :		drarinixLicOptionsRadioButton.CheckedIndex = 1;  break;
				default:								drarinixLicOptionsRadioButton.CheckedIndex = -1;break;
			}
		}
		/// <summary>
		/// The radio index is stored unchanged: 0 desktop, 1 floating, -1 none.
		/// </summary>
		private void SaveLicenseTypeSettings()
		{
			// Writes into the static LicenseSettings.m_LicSettings shared beyond this dialog; the
			// Next handler calls this before SetApplicationLicenseTypeMenus.
			if(drarinixLicOptionsRadioButton.CheckedIndex == 0)
				LicenseSettings.m_LicSettings.licensetype.LicTypeSelected = 0;
			else if(drarinixLicOptionsRadioButton.CheckedIndex == 1)
				LicenseSettings.m_LicSettings.licensetype.LicTypeSelected = 1;
			else
				LicenseSettings.m_LicSettings.licensetype.LicTypeSelected = -1;
		}		
		/// <summary>
		/// Has no body; the Prev button is hidden both by the designer and by OnLoad.
		/// </summary>
		private void drarinixButtonPrev_Click(object sender, EventArgs e)
		{
			
		}

		/// <summary>
		/// Errors in the offline and online branches are caught and dropped with no message, so
		/// after such a failure the dialog simply stays open.
		/// </summary>
		private void drarinixButtonNext_Click(object sender, EventArgs e)
		{
			// The action depends on which tab is showing, not on the tab index the dialog was
			// opened with.
			switch((TabIndex)drarinixTabControl1.SelectedTab.Index)
			{
				case TabIndex.DRARINIX_SWITCHMODE:
						// The choice is stored before the menus are rebuilt and the dialog closes.
						SaveLicenseTypeSettings();	
						(m_MainApp as ApplicationBase).SetApplicationLicenseTypeMenus();	
						Close();

				    break;
				case TabIndex.DRARINIX_WORKOFFLINE:

                    // Read again at click time rather than reusing the constructor's check, so the
                    // page acts only while the menu still offers Work Offline.
                    string m_MenuDispName = (m_MainApp as ApplicationBase).GetWorkOfflineMenuDisplayName();
                    if (m_MenuDispName.ToLower().Contains("work offline"))
                    {
                        // Already offline: Confirm does nothing, so a second borrow is never
                        // started from here.
                        if (m_MainApp.GetWorkOfflineStatus() == true)
                            break;

                        try
                        {
                            string noOffLineDays = this.NoOffLineDays.SelectedItem.ToString();
                            // One day more than shown is requested and recorded as the borrowed
                            // end. Example: picking 5 borrows 6 days, with the session ending in 5
                            // days and the borrowed license in 6.
                            double nodays = Convert.ToDouble(noOffLineDays) + 1;
                            ArrayList arLiscenseInfo = new ArrayList();
                            // The session end is counted from the local clock without conversion,
                            // unlike the two converted times below.
                            DateTime sessionValidToDate = DateTime.Now.AddDays(Convert.ToDouble(noOffLineDays));
                            DateTime borrowedValidTodate = DateTime.Now.AddDays(nodays);
                            string localTime = "";
                            try
                            {
                                // Both times are converted and parsed before anything is
                                // activated, so a time-zone failure stops the flow before the
                                // license is borrowed.
                                localTime = (m_MainApp as ApplicationBase).ConvertLocalTimeToEST(DateTime.Now);
                                string borrowedTime = (m_MainApp as ApplicationBase).ConvertLocalTimeToEST(borrowedValidTodate);
                                DateTime todate = Convert.ToDateTime(localTime);
                                DateTime stodate = Convert.ToDateTime(borrowedTime);
                                // The list order is maintenance end, converted now, converted
                                // borrowed end, session end; the constructor reads entries 0 and 3
                                // back by position.
                                arLiscenseInfo.Add(Convert.ToDateTime(m_MaintEndDate).ToString("MMM dd, yyyy"));
                                // These entries use DateTime.ToString() in the current culture, so
                                // any reader of entries 1 to 3 must parse them in the culture that
                                // wrote them.
                                arLiscenseInfo.Add(todate.ToString());
                                arLiscenseInfo.Add(stodate.ToString());
                                arLiscenseInfo.Add(sessionValidToDate.ToString());
                            }
                            catch
                            {
                                //Time Zone Information is corrupt in registry
                                drarinixLabel24.Text = "Your system time zone information is corrupt in registry. Please fix this issue to use Work Offline/Online.";
                                drarinixLabel24.Appearance.ForeColor = System.Drawing.Color.Red;
                                this.drarinixButtonNext.Hide();
                                // This break leaves the switch, skipping activation, after showing
                                // the time-zone error.
                                break;
                            }
                            // The offline info and menu change are written only after activation
                            // succeeds, so a failed borrow leaves no record of being offline.
                            if ((m_MainApp as ApplicationBase).ActivateBorrowLicense(Convert.ToInt32(nodays)) == true)
                            {
                                (m_MainApp as ApplicationBase).WriteWorkOfflineInfoToXml(arLiscenseInfo);
                                (m_MainApp as ApplicationBase).ChangeWorkOfflineMenuItems("Work Online");
                                (m_MainApp as ApplicationBase).LogOff();

                                Close();
                            }
                            else
                            {
                                // Any false result from activation is reported as a missing
                                // connection.
                                drarinixLabel24.Text = "Internet connection is not available. Please check it.";
                                drarinixLabel24.Appearance.ForeColor = System.Drawing.Color.Red;
                                this.drarinixButtonNext.Hide();
                            }
                        }
                        catch 
                        { }
                    }
				    break;

				case TabIndex.DRARINIX_WORKONLINE:
                    try
                    {
                        // The offline state and menu are reset only after the borrowed license is
                        // returned successfully.
                        if((m_MainApp as ApplicationBase).DeActivateBorrowedLicense() == true)
                        {
                            // GetWorkOfflineStatus is called with 1 only when the status reads
                            // true; the menu is set back to Work Offline either way.
                            if ((m_MainApp as ApplicationBase).GetWorkOfflineStatus() == true)
                                (m_MainApp as ApplicationBase).GetWorkOfflineStatus(1);

                            (m_MainApp as ApplicationBase).ChangeWorkOfflineMenuItems("Work Offline");
                            (m_MainApp as ApplicationBase).LogOff();
                            Close();
                        }
                        else
                        {
                            // The failure text matches the offline branch but goes on the online
                            // page's own label.
                            drarinixLabel20.Text = "Internet connection is not available. Please check it.";
                            drarinixLabel20.Appearance.ForeColor = System.Drawing.Color.Red;
                            this.drarinixButtonNext.Hide();
                        }
                    }
                    catch 
                    { }
				    break;

				// The info page has nothing to confirm; positions 2 and 5 match no case and also
				// do nothing.
				case TabIndex.DRARINIX_LICENSEINFO:
					break;
			}
		}

		/// <summary>
		/// Closes without saving, so a radio choice on the license-type page is kept only through
		/// Confirm.
		/// </summary>
		private void drarinixButtonFinish_Click(object sender, EventArgs e) 
		{
			Close();
		}

		private void DRARINIXLicenseMechanism_Activated(object sender, EventArgs e)
		{
			// Runs on every activation, so TopMost stays off after the first time the dialog is
			// shown.
			TopMost = false;
		}
        #region InitializeComponent
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The components container is released only when disposing is true; base.Dispose runs
            // in both cases.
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
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DRARINIXLicenseMechanism));
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixTabControl2 = new DRARINIX.LorlaLio.DRARINIXTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.notesLabel = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
            this.drarinixLabel11 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel21 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixTabDescription = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel2 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixTab14Label1 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLicOptionsRadioButton = new DRARINIX.LorlaLio.DRARINIXRadioButton();
            this.drarinixTabHeaderLabel1 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel1 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixTabContentLabel1 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ccelblValidDate = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel16 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.ccelblClose = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
            this.drarinixLabel14 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel15 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ccelblInvOrderID = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel22 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel18 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixTabContentLabel31 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.ccelblInvalidDate = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixTab31Label3 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.ccelblNoteDescription = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel17 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.pictureBox31 = new System.Windows.Forms.PictureBox();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixLabel24 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLinkLabel1 = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
            this.NoOffLineDays = new DRARINIX.LorlaLio.DRARINIXComboBox();
            this.drarinixTab4Label2 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixSessValidDate = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel26 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel19 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixLabel20 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel28 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel31 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel41 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel30 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLinkLabel2 = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.drarinixLabel32 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixLabel6 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel5 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel4 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel3 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixProxyAddressEditBox = new DRARINIX.LorlaLio.DRARINIXEditBox();
            this.drarinixProxyPortEditBox = new DRARINIX.LorlaLio.DRARINIXEditBox();
            this.drarinixUserNameEditBox = new DRARINIX.LorlaLio.DRARINIXEditBox();
            this.drarinixPasswordEditBox = new DRARINIX.LorlaLio.DRARINIXEditBox();
            this.drarinixLabel8 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel9 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixDomainEditBox = new DRARINIX.LorlaLio.DRARINIXEditBox();
            this.drarinixLabel7 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel10 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixAuthenticationCheckBox = new DRARINIX.LorlaLio.DRARINIXCheckBox();
            this.drarinixLinkLabel47 = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
            this.pictureBox49 = new System.Windows.Forms.PictureBox();
            this.drarinixLinkLabel48 = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
            this.drarinixLabel12 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel13 = new DRARINIX.LorlaLio.DRARINIXLabel();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl1)).BeginInit();
            this.drarinixTabControl1.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl2)).BeginInit();
            this.drarinixTabControl2.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixLicOptionsRadioButton)).BeginInit();
            this.drarinixTabHeaderLabel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            this.drarinixTabContentLabel31.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox31)).BeginInit();
            this.ultraTabPageControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NoOffLineDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixProxyAddressEditBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixProxyPortEditBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixUserNameEditBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixPasswordEditBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixDomainEditBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixAuthenticationCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox49)).BeginInit();
            this.SuspendLayout();
            // 
            // drarinixButtonFinish
            // 
            this.drarinixButtonFinish.Click += new System.EventHandler(this.drarinixButtonFinish_Click);
            // 
            // drarinixButtonPrev
            // 
            this.drarinixButtonPrev.Visible = false;
            this.drarinixButtonPrev.Click += new System.EventHandler(this.drarinixButtonPrev_Click);
            // 
            // drarinixButtonNext
            // 
            this.drarinixButtonNext.Text = "Confirm";
            this.drarinixButtonNext.Click += new System.EventHandler(this.drarinixButtonNext_Click);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixTabControl1
            // 
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl3);
            //Place the Work offline tab after the Session license tab as we allowed Session license customers to borrow.
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl5);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl6);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl7);
            this.drarinixTabControl1.Location = new System.Drawing.Point(75, 0);
            this.drarinixTabControl1.Margin = new System.Windows.Forms.Padding(4);
            this.drarinixTabControl1.Size = new System.Drawing.Size(458, 320);
            this.drarinixTabControl1.TabPageMargins.ForceSerialization = true;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "tab1";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "tab2";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "tab3";
            ultraTab4.TabPage = this.ultraTabPageControl5;
            ultraTab4.Text = "Work Offline";
            ultraTab5.TabPage = this.ultraTabPageControl6;
            ultraTab5.Text = "Work Online";
            ultraTab6.TabPage = this.ultraTabPageControl7;
            ultraTab6.Text = "tab4";
            this.drarinixTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6});
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl7, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl6, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl5, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl3, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl2, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl1, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabSharedControlsPage1, 0);
            // 
            // drarinixLabel1
            // 
            this.drarinixLabel1.Margin = new System.Windows.Forms.Padding(2);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.drarinixTabControl2);
            this.ultraTabPageControl1.Controls.Add(this.drarinixTabHeaderLabel1);
            this.ultraTabPageControl1.Controls.Add(this.drarinixTabContentLabel1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixTabControl2
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.drarinixTabControl2.Appearance = appearance1;
            this.drarinixTabControl2.Controls.Add(this.ultraTabSharedControlsPage2);
            this.drarinixTabControl2.Controls.Add(this.ultraTabPageControl4);
            this.drarinixTabControl2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixTabControl2.Location = new System.Drawing.Point(15, 79);
            this.drarinixTabControl2.Name = "drarinixTabControl2";
            this.drarinixTabControl2.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.drarinixTabControl2.Size = new System.Drawing.Size(428, 238);
            this.drarinixTabControl2.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.PropertyPage2003;
            this.drarinixTabControl2.TabIndex = 12;
            this.drarinixTabControl2.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.SingleRowSizeToFit;
            ultraTab7.Key = "License";
            ultraTab7.TabPage = this.ultraTabPageControl4;
            this.drarinixTabControl2.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab7});
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(428, 238);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.notesLabel);
            this.ultraTabPageControl4.Controls.Add(this.drarinixLabel11);
            this.ultraTabPageControl4.Controls.Add(this.drarinixLabel21);
            this.ultraTabPageControl4.Controls.Add(this.drarinixTabDescription);
            this.ultraTabPageControl4.Controls.Add(this.drarinixLabel2);
            this.ultraTabPageControl4.Controls.Add(this.drarinixTab14Label1);
            this.ultraTabPageControl4.Controls.Add(this.drarinixLicOptionsRadioButton);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(428, 238);
            // 
            // notesLabel
            // 
            appearance2.ForeColor = System.Drawing.Color.Blue;
            this.notesLabel.Appearance = appearance2;
            this.notesLabel.Location = new System.Drawing.Point(19, 194);
            this.notesLabel.Name = "notesLabel";
            this.notesLabel.Size = new System.Drawing.Size(406, 41);
            this.notesLabel.TabIndex = 50;
            this.notesLabel.TabStop = true;
            this.notesLabel.Value = "Note:<br/>Application will close all opened documents when you change license typ" +
    "e.<br/>Please save all your data before changing the license type.";
            // 
            // drarinixLabel11
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.TextVAlignAsString = "Middle";
            this.drarinixLabel11.Appearance = appearance3;
            this.drarinixLabel11.Location = new System.Drawing.Point(37, 155);
            this.drarinixLabel11.Name = "drarinixLabel11";
            this.drarinixLabel11.Size = new System.Drawing.Size(10, 17);
            this.drarinixLabel11.TabIndex = 17;
            this.drarinixLabel11.Text = "-";
            this.drarinixLabel11.UseAppStyling = false;
            // 
            // drarinixLabel21
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.TextVAlignAsString = "Middle";
            this.drarinixLabel21.Appearance = appearance4;
            this.drarinixLabel21.Location = new System.Drawing.Point(37, 87);
            this.drarinixLabel21.Name = "drarinixLabel21";
            this.drarinixLabel21.Size = new System.Drawing.Size(10, 17);
            this.drarinixLabel21.TabIndex = 16;
            this.drarinixLabel21.Text = "-";
            this.drarinixLabel21.UseAppStyling = false;
            // 
            // drarinixTabDescription
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.TextVAlignAsString = "Middle";
            this.drarinixTabDescription.Appearance = appearance5;
            this.drarinixTabDescription.Location = new System.Drawing.Point(19, 14);
            this.drarinixTabDescription.Name = "drarinixTabDescription";
            this.drarinixTabDescription.Size = new System.Drawing.Size(376, 37);
            this.drarinixTabDescription.TabIndex = 15;
            this.drarinixTabDescription.Text = "Select the license type you have purchased. Refer to the email sent by us or your" +
    " reseller about the license type you have purchased.";
            this.drarinixTabDescription.UseAppStyling = false;
            // 
            // drarinixLabel2
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.TextVAlignAsString = "Middle";
            this.drarinixLabel2.Appearance = appearance6;
            this.drarinixLabel2.Location = new System.Drawing.Point(47, 151);
            this.drarinixLabel2.Name = "drarinixLabel2";
            this.drarinixLabel2.Size = new System.Drawing.Size(336, 30);
            this.drarinixLabel2.TabIndex = 14;
            this.drarinixLabel2.Text = "A Floating License is a shared license. ";
            this.drarinixLabel2.UseAppStyling = false;
            // 
            // drarinixTab14Label1
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.TextVAlignAsString = "Middle";
            this.drarinixTab14Label1.Appearance = appearance7;
            this.drarinixTab14Label1.Location = new System.Drawing.Point(47, 82);
            this.drarinixTab14Label1.Name = "drarinixTab14Label1";
            this.drarinixTab14Label1.Size = new System.Drawing.Size(336, 44);
            this.drarinixTab14Label1.TabIndex = 13;
            this.drarinixTab14Label1.Text = "Desktop License is locked to your computer and can only be used by authorized use" +
    "rs on your computer.";
            this.drarinixTab14Label1.UseAppStyling = false;
            // 
            // drarinixLicOptionsRadioButton
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            appearance8.FontData.Name = "Arial";
            this.drarinixLicOptionsRadioButton.Appearance = appearance8;
            this.drarinixLicOptionsRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.drarinixLicOptionsRadioButton.BackColorInternal = System.Drawing.Color.Transparent;
            this.drarinixLicOptionsRadioButton.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            appearance9.FontData.Name = "Arial";
            this.drarinixLicOptionsRadioButton.ItemAppearance = appearance9;
            valueListItem1.DataValue = "ValueListItem";
            valueListItem1.DisplayText = "Desktop License";
            valueListItem2.DataValue = "ValueListItem1";
            valueListItem2.DisplayText = "Floating License";
            this.drarinixLicOptionsRadioButton.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.drarinixLicOptionsRadioButton.ItemSpacingVertical = 55;
            this.drarinixLicOptionsRadioButton.Location = new System.Drawing.Point(19, 40);
            this.drarinixLicOptionsRadioButton.Name = "drarinixLicOptionsRadioButton";
            this.drarinixLicOptionsRadioButton.Size = new System.Drawing.Size(353, 160);
            this.drarinixLicOptionsRadioButton.TabIndex = 1;
            this.drarinixLicOptionsRadioButton.TextIndentation = 5;
            this.drarinixLicOptionsRadioButton.UseAppStyling = false;
            // 
            // drarinixTabHeaderLabel1
            // 
            this.drarinixTabHeaderLabel1.Controls.Add(this.pictureBox1);
            this.drarinixTabHeaderLabel1.Controls.Add(this.drarinixTitleLabel1);
            this.drarinixTabHeaderLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.drarinixTabHeaderLabel1.Location = new System.Drawing.Point(0, 0);
            this.drarinixTabHeaderLabel1.Name = "drarinixTabHeaderLabel1";
            this.drarinixTabHeaderLabel1.Size = new System.Drawing.Size(458, 75);
            this.drarinixTabHeaderLabel1.TabIndex = 9;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(1, 7);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(60, 60);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // drarinixTitleLabel1
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            appearance10.ForeColor = System.Drawing.Color.DimGray;
            appearance10.TextVAlignAsString = "Middle";
            this.drarinixTitleLabel1.Appearance = appearance10;
            this.drarinixTitleLabel1.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixTitleLabel1.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel1.Name = "drarinixTitleLabel1";
            this.drarinixTitleLabel1.Size = new System.Drawing.Size(375, 45);
            this.drarinixTitleLabel1.TabIndex = 12;
            this.drarinixTitleLabel1.Text = "EnSuite License";
            this.drarinixTitleLabel1.UseAppStyling = false;
            // 
            // drarinixTabContentLabel1
            // 
            this.drarinixTabContentLabel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.drarinixTabContentLabel1.Location = new System.Drawing.Point(0, 78);
            this.drarinixTabContentLabel1.Name = "drarinixTabContentLabel1";
            this.drarinixTabContentLabel1.Size = new System.Drawing.Size(458, 242);
            this.drarinixTabContentLabel1.TabIndex = 8;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.ccelblValidDate);
            this.ultraTabPageControl2.Controls.Add(this.drarinixLabel16);
            this.ultraTabPageControl2.Controls.Add(this.pictureBox2);
            this.ultraTabPageControl2.Controls.Add(this.ccelblClose);
            this.ultraTabPageControl2.Controls.Add(this.drarinixLabel14);
            this.ultraTabPageControl2.Controls.Add(this.drarinixLabel15);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(458, 320);
            // 
            // ccelblValidDate
            // 
            appearance11.BackColor = System.Drawing.Color.Transparent;
            appearance11.TextVAlignAsString = "Middle";
            this.ccelblValidDate.Appearance = appearance11;
            this.ccelblValidDate.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ccelblValidDate.Location = new System.Drawing.Point(228, 123);
            this.ccelblValidDate.Name = "ccelblValidDate";
            this.ccelblValidDate.Size = new System.Drawing.Size(180, 17);
            this.ccelblValidDate.TabIndex = 41;
            this.ccelblValidDate.Text = "Date";
            this.ccelblValidDate.UseAppStyling = false;
            // 
            // drarinixLabel16
            // 
            appearance12.BackColor = System.Drawing.Color.Transparent;
            appearance12.ForeColor = System.Drawing.Color.DimGray;
            appearance12.TextVAlignAsString = "Middle";
            this.drarinixLabel16.Appearance = appearance12;
            this.drarinixLabel16.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel16.Location = new System.Drawing.Point(66, 15);
            this.drarinixLabel16.Name = "drarinixLabel16";
            this.drarinixLabel16.Size = new System.Drawing.Size(375, 45);
            this.drarinixLabel16.TabIndex = 40;
            this.drarinixLabel16.Text = "Valid Session Found";
            this.drarinixLabel16.UseAppStyling = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(1, 7);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(60, 60);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox2.TabIndex = 35;
            this.pictureBox2.TabStop = false;
            // 
            // ccelblClose
            // 
            this.ccelblClose.Location = new System.Drawing.Point(21, 307);
            this.ccelblClose.Name = "ccelblClose";
            this.ccelblClose.Size = new System.Drawing.Size(276, 23);
            this.ccelblClose.TabIndex = 39;
            this.ccelblClose.TabStop = true;
            this.ccelblClose.Value = "Click <span style=\"font-weight:bold;\">Close&edsp;</span> to continue working with ";
            // 
            // drarinixLabel14
            // 
            appearance13.BackColor = System.Drawing.Color.Transparent;
            appearance13.TextVAlignAsString = "Middle";
            this.drarinixLabel14.Appearance = appearance13;
            this.drarinixLabel14.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel14.Location = new System.Drawing.Point(21, 88);
            this.drarinixLabel14.Name = "drarinixLabel14";
            this.drarinixLabel14.Size = new System.Drawing.Size(425, 12);
            this.drarinixLabel14.TabIndex = 36;
            this.drarinixLabel14.Text = "A valid Session license was found on this computer.";
            this.drarinixLabel14.UseAppStyling = false;
            // 
            // drarinixLabel15
            // 
            appearance14.BackColor = System.Drawing.Color.Transparent;
            appearance14.TextVAlignAsString = "Middle";
            this.drarinixLabel15.Appearance = appearance14;
            this.drarinixLabel15.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel15.Location = new System.Drawing.Point(21, 123);
            this.drarinixLabel15.Name = "drarinixLabel15";
            this.drarinixLabel15.Size = new System.Drawing.Size(203, 17);
            this.drarinixLabel15.TabIndex = 37;
            this.drarinixLabel15.Text = "This license is valid until :";
            this.drarinixLabel15.UseAppStyling = false;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.ccelblInvOrderID);
            this.ultraTabPageControl3.Controls.Add(this.drarinixLabel22);
            this.ultraTabPageControl3.Controls.Add(this.drarinixLabel18);
            this.ultraTabPageControl3.Controls.Add(this.drarinixTabContentLabel31);
            this.ultraTabPageControl3.Controls.Add(this.pictureBox31);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(458, 320);
            // 
            // ccelblInvOrderID
            // 
            appearance15.BackColor = System.Drawing.Color.Transparent;
            appearance15.TextVAlignAsString = "Middle";
            this.ccelblInvOrderID.Appearance = appearance15;
            this.ccelblInvOrderID.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ccelblInvOrderID.Location = new System.Drawing.Point(101, 125);
            this.ccelblInvOrderID.Name = "ccelblInvOrderID";
            this.ccelblInvOrderID.Size = new System.Drawing.Size(62, 15);
            this.ccelblInvOrderID.TabIndex = 45;
            this.ccelblInvOrderID.Text = "OrderId";
            this.ccelblInvOrderID.UseAppStyling = false;
            // 
            // drarinixLabel22
            // 
            appearance16.BackColor = System.Drawing.Color.Transparent;
            appearance16.TextVAlignAsString = "Middle";
            this.drarinixLabel22.Appearance = appearance16;
            this.drarinixLabel22.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel22.Location = new System.Drawing.Point(15, 125);
            this.drarinixLabel22.Name = "drarinixLabel22";
            this.drarinixLabel22.Size = new System.Drawing.Size(64, 15);
            this.drarinixLabel22.TabIndex = 44;
            this.drarinixLabel22.Text = "OrderID:";
            this.drarinixLabel22.UseAppStyling = false;
            // 
            // drarinixLabel18
            // 
            appearance17.BackColor = System.Drawing.Color.Transparent;
            appearance17.ForeColor = System.Drawing.Color.DimGray;
            appearance17.TextVAlignAsString = "Middle";
            this.drarinixLabel18.Appearance = appearance17;
            this.drarinixLabel18.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel18.Location = new System.Drawing.Point(66, 15);
            this.drarinixLabel18.Name = "drarinixLabel18";
            this.drarinixLabel18.Size = new System.Drawing.Size(375, 45);
            this.drarinixLabel18.TabIndex = 41;
            this.drarinixLabel18.Text = "Session License Expired";
            this.drarinixLabel18.UseAppStyling = false;
            // 
            // drarinixTabContentLabel31
            // 
            this.drarinixTabContentLabel31.Controls.Add(this.ccelblInvalidDate);
            this.drarinixTabContentLabel31.Controls.Add(this.drarinixTab31Label3);
            this.drarinixTabContentLabel31.Controls.Add(this.ccelblNoteDescription);
            this.drarinixTabContentLabel31.Controls.Add(this.drarinixLabel17);
            this.drarinixTabContentLabel31.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.drarinixTabContentLabel31.Location = new System.Drawing.Point(0, 78);
            this.drarinixTabContentLabel31.Name = "drarinixTabContentLabel31";
            this.drarinixTabContentLabel31.Size = new System.Drawing.Size(458, 242);
            this.drarinixTabContentLabel31.TabIndex = 18;
            // 
            // ccelblInvalidDate
            // 
            appearance18.BackColor = System.Drawing.Color.Transparent;
            appearance18.TextVAlignAsString = "Middle";
            this.ccelblInvalidDate.Appearance = appearance18;
            this.ccelblInvalidDate.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ccelblInvalidDate.Location = new System.Drawing.Point(330, 11);
            this.ccelblInvalidDate.Name = "ccelblInvalidDate";
            this.ccelblInvalidDate.Size = new System.Drawing.Size(106, 17);
            this.ccelblInvalidDate.TabIndex = 22;
            this.ccelblInvalidDate.Text = "Date";
            this.ccelblInvalidDate.UseAppStyling = false;
            // 
            // drarinixTab31Label3
            // 
            appearance19.BackColor = System.Drawing.Color.Transparent;
            appearance19.ForeColor = System.Drawing.Color.Blue;
            appearance19.TextVAlignAsString = "Middle";
            this.drarinixTab31Label3.Appearance = appearance19;
            this.drarinixTab31Label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixTab31Label3.Location = new System.Drawing.Point(15, 208);
            this.drarinixTab31Label3.Name = "drarinixTab31Label3";
            this.drarinixTab31Label3.Size = new System.Drawing.Size(37, 17);
            this.drarinixTab31Label3.TabIndex = 20;
            this.drarinixTab31Label3.Text = "Note :";
            this.drarinixTab31Label3.UseAppStyling = false;
            // 
            // ccelblNoteDescription
            // 
            appearance20.BackColor = System.Drawing.Color.Transparent;
            appearance20.ForeColor = System.Drawing.Color.Blue;
            appearance20.TextVAlignAsString = "Middle";
            this.ccelblNoteDescription.Appearance = appearance20;
            this.ccelblNoteDescription.Location = new System.Drawing.Point(15, 221);
            this.ccelblNoteDescription.Name = "ccelblNoteDescription";
            this.ccelblNoteDescription.Size = new System.Drawing.Size(431, 19);
            this.ccelblNoteDescription.TabIndex = 18;
            this.ccelblNoteDescription.Text = "You will not be able to use EnSuite until the subscription is renewed.";
            this.ccelblNoteDescription.UseAppStyling = false;
            // 
            // drarinixLabel17
            // 
            appearance21.BackColor = System.Drawing.Color.Transparent;
            appearance21.TextVAlignAsString = "Middle";
            this.drarinixLabel17.Appearance = appearance21;
            this.drarinixLabel17.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel17.Location = new System.Drawing.Point(15, 11);
            this.drarinixLabel17.Name = "drarinixLabel17";
            this.drarinixLabel17.Size = new System.Drawing.Size(293, 17);
            this.drarinixLabel17.TabIndex = 16;
            this.drarinixLabel17.Text = "Your session license has expired on :";
            this.drarinixLabel17.UseAppStyling = false;
            // 
            // pictureBox31
            // 
            this.pictureBox31.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox31.Image")));
            this.pictureBox31.Location = new System.Drawing.Point(1, 7);
            this.pictureBox31.Name = "pictureBox31";
            this.pictureBox31.Size = new System.Drawing.Size(60, 60);
            this.pictureBox31.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox31.TabIndex = 7;
            this.pictureBox31.TabStop = false;
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.drarinixLabel24);
            this.ultraTabPageControl5.Controls.Add(this.drarinixLinkLabel1);
            this.ultraTabPageControl5.Controls.Add(this.NoOffLineDays);
            this.ultraTabPageControl5.Controls.Add(this.drarinixTab4Label2);
            this.ultraTabPageControl5.Controls.Add(this.drarinixSessValidDate);
            this.ultraTabPageControl5.Controls.Add(this.drarinixLabel26);
            this.ultraTabPageControl5.Controls.Add(this.pictureBox3);
            this.ultraTabPageControl5.Controls.Add(this.drarinixLabel19);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixLabel24
            // 
            this.drarinixLabel24.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel24.Location = new System.Drawing.Point(19, 195);
            this.drarinixLabel24.Name = "drarinixLabel24";
            this.drarinixLabel24.Size = new System.Drawing.Size(396, 30);
            this.drarinixLabel24.TabIndex = 53;
            // 
            // drarinixLinkLabel1
            // 
            appearance22.FontData.BoldAsString = "False";
            appearance22.FontData.ItalicAsString = "False";
            appearance22.FontData.Name = "Arial";
            appearance22.FontData.SizeInPoints = 8.25F;
            appearance22.FontData.StrikeoutAsString = "False";
            appearance22.FontData.UnderlineAsString = "False";
            appearance22.ForeColor = System.Drawing.Color.Blue;
            this.drarinixLinkLabel1.Appearance = appearance22;
            this.drarinixLinkLabel1.Location = new System.Drawing.Point(19, 266);
            this.drarinixLinkLabel1.Name = "drarinixLinkLabel1";
            this.drarinixLinkLabel1.Size = new System.Drawing.Size(424, 56);
            this.drarinixLinkLabel1.TabIndex = 52;
            this.drarinixLinkLabel1.TabStop = true;
            this.drarinixLinkLabel1.Value = "Note:<br/>1. Borrowed license can be returned ONLY on the same computer.<br/>2. All" +
    " open documents will be closed when you click confirm, please save all your data.<br/><br/><br/>";
            // 
            // NoOffLineDays
            // 
            this.NoOffLineDays.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.NoOffLineDays.Location = new System.Drawing.Point(340, 130);
            this.NoOffLineDays.Name = "NoOffLineDays";
            this.NoOffLineDays.Size = new System.Drawing.Size(66, 21);
            this.NoOffLineDays.SortStyle = Infragistics.Win.ValueListSortStyle.AscendingByValue;
            this.NoOffLineDays.TabIndex = 49;
            // 
            // drarinixTab4Label2
            // 
            appearance23.BackColor = System.Drawing.Color.Transparent;
            appearance23.TextVAlignAsString = "Middle";
            this.drarinixTab4Label2.Appearance = appearance23;
            this.drarinixTab4Label2.Location = new System.Drawing.Point(19, 121);
            this.drarinixTab4Label2.Name = "drarinixTab4Label2";
            this.drarinixTab4Label2.Size = new System.Drawing.Size(323, 38);
            this.drarinixTab4Label2.TabIndex = 48;
            this.drarinixTab4Label2.Text = "Select number of days to borrow license to this computer  :";
            this.drarinixTab4Label2.UseAppStyling = false;
            // 
            // drarinixSessValidDate
            // 
            appearance24.BackColor = System.Drawing.Color.Transparent;
            appearance24.TextVAlignAsString = "Middle";
            this.drarinixSessValidDate.Appearance = appearance24;
            this.drarinixSessValidDate.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixSessValidDate.Location = new System.Drawing.Point(186, 89);
            this.drarinixSessValidDate.Name = "drarinixSessValidDate";
            this.drarinixSessValidDate.Size = new System.Drawing.Size(106, 17);
            this.drarinixSessValidDate.TabIndex = 47;
            this.drarinixSessValidDate.Text = "Date";
            this.drarinixSessValidDate.UseAppStyling = false;
            // 
            // drarinixLabel26
            // 
            appearance25.BackColor = System.Drawing.Color.Transparent;
            appearance25.TextVAlignAsString = "Middle";
            this.drarinixLabel26.Appearance = appearance25;
            this.drarinixLabel26.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel26.Location = new System.Drawing.Point(19, 89);
            this.drarinixLabel26.Name = "drarinixLabel26";
            this.drarinixLabel26.Size = new System.Drawing.Size(293, 17);
            this.drarinixLabel26.TabIndex = 46;
            this.drarinixLabel26.Text = "Your license is valid upto  :";
            this.drarinixLabel26.UseAppStyling = false;
            // 
            // drarinixLabel19
            // 
            appearance26.BackColor = System.Drawing.Color.Transparent;
            appearance26.ForeColor = System.Drawing.Color.DimGray;
            appearance26.TextVAlignAsString = "Middle";
            this.drarinixLabel19.Appearance = appearance26;
            this.drarinixLabel19.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel19.Location = new System.Drawing.Point(66, 15);
            this.drarinixLabel19.Name = "drarinixLabel19";
            this.drarinixLabel19.Size = new System.Drawing.Size(375, 45);
            this.drarinixLabel19.TabIndex = 43;
            this.drarinixLabel19.Text = "Work Offline";
            this.drarinixLabel19.UseAppStyling = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(1, 7);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(60, 60);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox3.TabIndex = 44;
            this.pictureBox3.TabStop = false;
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.drarinixLabel20);
            this.ultraTabPageControl6.Controls.Add(this.drarinixLabel28);
            this.ultraTabPageControl6.Controls.Add(this.drarinixLabel31);
            this.ultraTabPageControl6.Controls.Add(this.drarinixLabel41);
            this.ultraTabPageControl6.Controls.Add(this.drarinixLabel30);
            this.ultraTabPageControl6.Controls.Add(this.drarinixLinkLabel2);
            this.ultraTabPageControl6.Controls.Add(this.pictureBox4);
            this.ultraTabPageControl6.Controls.Add(this.drarinixLabel32);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixLabel20
            // 
            this.drarinixLabel20.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel20.Location = new System.Drawing.Point(19, 195);
            this.drarinixLabel20.Name = "drarinixLabel20";
            this.drarinixLabel20.Size = new System.Drawing.Size(392, 23);
            this.drarinixLabel20.TabIndex = 60;
            // 
            // drarinixLabel28
            // 
            appearance27.BackColor = System.Drawing.Color.Transparent;
            appearance27.TextVAlignAsString = "Middle";
            this.drarinixLabel28.Appearance = appearance27;
            this.drarinixLabel28.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel28.Location = new System.Drawing.Point(229, 134);
            this.drarinixLabel28.Name = "drarinixLabel28";
            this.drarinixLabel28.Size = new System.Drawing.Size(85, 17);
            this.drarinixLabel28.TabIndex = 57;
            this.drarinixLabel28.Tag = " ";
            this.drarinixLabel28.Text = "Date";
            this.drarinixLabel28.UseAppStyling = false;
            // 
            // drarinixLabel31
            // 
            appearance28.BackColor = System.Drawing.Color.Transparent;
            appearance28.TextVAlignAsString = "Middle";
            this.drarinixLabel31.Appearance = appearance28;
            this.drarinixLabel31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.drarinixLabel31.Location = new System.Drawing.Point(19, 133);
            this.drarinixLabel31.Name = "drarinixLabel31";
            this.drarinixLabel31.Size = new System.Drawing.Size(293, 17);
            this.drarinixLabel31.TabIndex = 56;
            this.drarinixLabel31.Text = "Your borrowed license is valid upto  :";
            this.drarinixLabel31.UseAppStyling = false;
            // 
            // drarinixLabel41
            // 
            appearance29.BackColor = System.Drawing.Color.Transparent;
            appearance29.TextVAlignAsString = "Middle";
            this.drarinixLabel41.Appearance = appearance29;
            this.drarinixLabel41.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel41.Location = new System.Drawing.Point(184, 92);
            this.drarinixLabel41.Name = "drarinixLabel41";
            this.drarinixLabel41.Size = new System.Drawing.Size(88, 17);
            this.drarinixLabel41.TabIndex = 55;
            this.drarinixLabel41.Text = "Date";
            this.drarinixLabel41.UseAppStyling = false;
            // 
            // drarinixLabel30
            // 
            appearance30.BackColor = System.Drawing.Color.Transparent;
            appearance30.TextVAlignAsString = "Middle";
            this.drarinixLabel30.Appearance = appearance30;
            this.drarinixLabel30.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel30.Location = new System.Drawing.Point(19, 92);
            this.drarinixLabel30.Name = "drarinixLabel30";
            this.drarinixLabel30.Size = new System.Drawing.Size(293, 17);
            this.drarinixLabel30.TabIndex = 54;
            this.drarinixLabel30.Text = "Your license is valid upto  :";
            this.drarinixLabel30.UseAppStyling = false;
            // 
            // drarinixLinkLabel2
            // 
            appearance31.FontData.BoldAsString = "False";
            appearance31.FontData.ItalicAsString = "False";
            appearance31.FontData.Name = "Arial";
            appearance31.FontData.SizeInPoints = 8.25F;
            appearance31.FontData.StrikeoutAsString = "False";
            appearance31.FontData.UnderlineAsString = "False";
            appearance31.ForeColor = System.Drawing.Color.Blue;
            this.drarinixLinkLabel2.Appearance = appearance31;
            this.drarinixLinkLabel2.Location = new System.Drawing.Point(22, 270);
            this.drarinixLinkLabel2.Name = "drarinixLinkLabel2";
            this.drarinixLinkLabel2.Size = new System.Drawing.Size(408, 45);
            this.drarinixLinkLabel2.TabIndex = 53;
            this.drarinixLinkLabel2.TabStop = true;
            this.drarinixLinkLabel2.Value = "Note:<br/>All open documents will be closed when you click confirm, please save al" +
    "l your data.<br/><br/>";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(1, 7);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(60, 60);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox4.TabIndex = 44;
            this.pictureBox4.TabStop = false;
            // 
            // drarinixLabel32
            // 
            appearance32.BackColor = System.Drawing.Color.Transparent;
            appearance32.ForeColor = System.Drawing.Color.DimGray;
            appearance32.TextVAlignAsString = "Middle";
            this.drarinixLabel32.Appearance = appearance32;
            this.drarinixLabel32.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel32.Location = new System.Drawing.Point(66, 15);
            this.drarinixLabel32.Name = "drarinixLabel32";
            this.drarinixLabel32.Size = new System.Drawing.Size(375, 45);
            this.drarinixLabel32.TabIndex = 43;
            this.drarinixLabel32.Text = "Work Online";
            this.drarinixLabel32.UseAppStyling = false;
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.ultraTabPageControl7.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixLabel6
            // 
            this.drarinixLabel6.Location = new System.Drawing.Point(8, 17);
            this.drarinixLabel6.Name = "drarinixLabel6";
            this.drarinixLabel6.Size = new System.Drawing.Size(84, 20);
            this.drarinixLabel6.TabIndex = 28;
            this.drarinixLabel6.UseAppStyling = false;
            // 
            // drarinixLabel5
            // 
            this.drarinixLabel5.Location = new System.Drawing.Point(8, 42);
            this.drarinixLabel5.Name = "drarinixLabel5";
            this.drarinixLabel5.Size = new System.Drawing.Size(84, 20);
            this.drarinixLabel5.TabIndex = 30;
            this.drarinixLabel5.UseAppStyling = false;
            // 
            // drarinixLabel4
            // 
            this.drarinixLabel4.Location = new System.Drawing.Point(8, 92);
            this.drarinixLabel4.Name = "drarinixLabel4";
            this.drarinixLabel4.Size = new System.Drawing.Size(84, 20);
            this.drarinixLabel4.TabIndex = 33;
            this.drarinixLabel4.UseAppStyling = false;
            // 
            // drarinixLabel3
            // 
            this.drarinixLabel3.Location = new System.Drawing.Point(8, 117);
            this.drarinixLabel3.Name = "drarinixLabel3";
            this.drarinixLabel3.Size = new System.Drawing.Size(84, 20);
            this.drarinixLabel3.TabIndex = 34;
            this.drarinixLabel3.UseAppStyling = false;
            // 
            // drarinixProxyAddressEditBox
            // 
            this.drarinixProxyAddressEditBox.IsNumeric = false;
            this.drarinixProxyAddressEditBox.Location = new System.Drawing.Point(95, 17);
            this.drarinixProxyAddressEditBox.Name = "drarinixProxyAddressEditBox";
            this.drarinixProxyAddressEditBox.Size = new System.Drawing.Size(246, 21);
            this.drarinixProxyAddressEditBox.TabIndex = 0;
            // 
            // drarinixProxyPortEditBox
            // 
            this.drarinixProxyPortEditBox.IsNumeric = false;
            this.drarinixProxyPortEditBox.Location = new System.Drawing.Point(95, 42);
            this.drarinixProxyPortEditBox.Name = "drarinixProxyPortEditBox";
            this.drarinixProxyPortEditBox.Size = new System.Drawing.Size(246, 21);
            this.drarinixProxyPortEditBox.TabIndex = 1;
            // 
            // drarinixUserNameEditBox
            // 
            this.drarinixUserNameEditBox.IsNumeric = false;
            this.drarinixUserNameEditBox.Location = new System.Drawing.Point(95, 92);
            this.drarinixUserNameEditBox.Name = "drarinixUserNameEditBox";
            this.drarinixUserNameEditBox.Size = new System.Drawing.Size(246, 21);
            this.drarinixUserNameEditBox.TabIndex = 3;
            // 
            // drarinixPasswordEditBox
            // 
            this.drarinixPasswordEditBox.IsNumeric = false;
            this.drarinixPasswordEditBox.Location = new System.Drawing.Point(95, 117);
            this.drarinixPasswordEditBox.Name = "drarinixPasswordEditBox";
            this.drarinixPasswordEditBox.PasswordChar = '*';
            this.drarinixPasswordEditBox.Size = new System.Drawing.Size(246, 21);
            this.drarinixPasswordEditBox.TabIndex = 4;
            // 
            // drarinixLabel8
            // 
            this.drarinixLabel8.Location = new System.Drawing.Point(344, 92);
            this.drarinixLabel8.Name = "drarinixLabel8";
            this.drarinixLabel8.Size = new System.Drawing.Size(54, 20);
            this.drarinixLabel8.TabIndex = 36;
            this.drarinixLabel8.UseAppStyling = false;
            // 
            // drarinixLabel9
            // 
            this.drarinixLabel9.Location = new System.Drawing.Point(344, 117);
            this.drarinixLabel9.Name = "drarinixLabel9";
            this.drarinixLabel9.Size = new System.Drawing.Size(54, 20);
            this.drarinixLabel9.TabIndex = 38;
            this.drarinixLabel9.UseAppStyling = false;
            // 
            // drarinixDomainEditBox
            // 
            this.drarinixDomainEditBox.IsNumeric = false;
            this.drarinixDomainEditBox.Location = new System.Drawing.Point(95, 67);
            this.drarinixDomainEditBox.Name = "drarinixDomainEditBox";
            this.drarinixDomainEditBox.Size = new System.Drawing.Size(246, 21);
            this.drarinixDomainEditBox.TabIndex = 2;
            // 
            // drarinixLabel7
            // 
            this.drarinixLabel7.Location = new System.Drawing.Point(8, 67);
            this.drarinixLabel7.Name = "drarinixLabel7";
            this.drarinixLabel7.Size = new System.Drawing.Size(84, 20);
            this.drarinixLabel7.TabIndex = 41;
            this.drarinixLabel7.UseAppStyling = false;
            // 
            // drarinixLabel10
            // 
            this.drarinixLabel10.Location = new System.Drawing.Point(344, 67);
            this.drarinixLabel10.Name = "drarinixLabel10";
            this.drarinixLabel10.Size = new System.Drawing.Size(54, 20);
            this.drarinixLabel10.TabIndex = 42;
            this.drarinixLabel10.UseAppStyling = false;
            // 
            // drarinixAuthenticationCheckBox
            // 
            appearance35.BackColor = System.Drawing.Color.Transparent;
            this.drarinixAuthenticationCheckBox.Appearance = appearance35;
            this.drarinixAuthenticationCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.drarinixAuthenticationCheckBox.BackColorInternal = System.Drawing.Color.Transparent;
            this.drarinixAuthenticationCheckBox.Location = new System.Drawing.Point(8, 143);
            this.drarinixAuthenticationCheckBox.Name = "drarinixAuthenticationCheckBox";
            this.drarinixAuthenticationCheckBox.Size = new System.Drawing.Size(170, 13);
            this.drarinixAuthenticationCheckBox.TabIndex = 5;
            this.drarinixAuthenticationCheckBox.UseAppStyling = false;
            // 
            // drarinixLinkLabel47
            // 
            appearance36.BackColor = System.Drawing.Color.Transparent;
            this.drarinixLinkLabel47.Appearance = appearance36;
            this.drarinixLinkLabel47.Location = new System.Drawing.Point(21, 300);
            this.drarinixLinkLabel47.Name = "drarinixLinkLabel47";
            this.drarinixLinkLabel47.Size = new System.Drawing.Size(431, 14);
            this.drarinixLinkLabel47.TabIndex = 33;
            this.drarinixLinkLabel47.TabStop = true;
            this.drarinixLinkLabel47.UseAppStyling = false;
            this.drarinixLinkLabel47.Value = "For more information on EnSuite licensing, click <a href=\"http://www.vendor.example" +
    "/EnsuiteDesign2/OnlineHelp/Goto.aspx?page=En_EnsuiteLicense.htm\">here</a>";
            // 
            // pictureBox49
            // 
            this.pictureBox49.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox49.Image")));
            this.pictureBox49.Location = new System.Drawing.Point(7, 6);
            this.pictureBox49.Name = "pictureBox49";
            this.pictureBox49.Size = new System.Drawing.Size(60, 60);
            this.pictureBox49.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox49.TabIndex = 30;
            this.pictureBox49.TabStop = false;
            // 
            // drarinixLinkLabel48
            // 
            this.drarinixLinkLabel48.Location = new System.Drawing.Point(21, 271);
            this.drarinixLinkLabel48.Name = "drarinixLinkLabel48";
            this.drarinixLinkLabel48.Size = new System.Drawing.Size(227, 23);
            this.drarinixLinkLabel48.TabIndex = 34;
            this.drarinixLinkLabel48.TabStop = true;
            this.drarinixLinkLabel48.Value = "Click <span style=\"font-weight:bold;\">Close&edsp;</span> to continue working with" +
    " EnSuite";
            // 
            // drarinixLabel12
            // 
            appearance33.BackColor = System.Drawing.Color.Transparent;
            appearance33.TextVAlignAsString = "Middle";
            this.drarinixLabel12.Appearance = appearance33;
            this.drarinixLabel12.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel12.Location = new System.Drawing.Point(21, 88);
            this.drarinixLabel12.Name = "drarinixLabel12";
            this.drarinixLabel12.Size = new System.Drawing.Size(425, 12);
            this.drarinixLabel12.TabIndex = 31;
            this.drarinixLabel12.Text = "A valid Session license was found on this computer.";
            this.drarinixLabel12.UseAppStyling = false;
            // 
            // drarinixLabel13
            // 
            appearance34.BackColor = System.Drawing.Color.Transparent;
            appearance34.TextVAlignAsString = "Middle";
            this.drarinixLabel13.Appearance = appearance34;
            this.drarinixLabel13.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel13.Location = new System.Drawing.Point(21, 121);
            this.drarinixLabel13.Name = "drarinixLabel13";
            this.drarinixLabel13.Size = new System.Drawing.Size(203, 17);
            this.drarinixLabel13.TabIndex = 32;
            this.drarinixLabel13.Text = "This license is valid until :";
            this.drarinixLabel13.UseAppStyling = false;
            // 
            // DRARINIXLicenseMechanism
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(534, 373);
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "DRARINIXLicenseMechanism";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select License Type";
            this.Activated += new System.EventHandler(this.DRARINIXLicenseMechanism_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl1)).EndInit();
            this.drarinixTabControl1.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl2)).EndInit();
            this.drarinixTabControl2.ResumeLayout(false);
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixLicOptionsRadioButton)).EndInit();
            this.drarinixTabHeaderLabel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.drarinixTabContentLabel31.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox31)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            this.ultraTabPageControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NoOffLineDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixProxyAddressEditBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixProxyPortEditBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixUserNameEditBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixPasswordEditBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixDomainEditBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixAuthenticationCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox49)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion Automatic InitializeComponent
    }
}
