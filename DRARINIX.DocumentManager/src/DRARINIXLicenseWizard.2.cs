/*
 * Drives a multi-page license wizard dialog and passes what the user enters to the code that hosts
 * it. Each page is a tab of drarinixTabControl1. The Next, Back and Close buttons and the Escape
 * key store the current page's input in fields, set m_buttonString and raise BtnClick with the
 * action name. The host then moves the wizard with SetTabIndex and fills its labels through the
 * Set methods. Afterwards it reads the stored answers back through the Get methods. ShowDialog
 * opens the form modally only once; later calls repaint the window that is already open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using DRARINIX.LorlaLio;

namespace DRARINIX.DocumentManager
{
    /// <summary>
    /// EnsuiteLicenseWizard Class
    /// </summary>
    internal partial class DRARINIXLicenseWizard : DRARINIXWizard
    {
        /// <summary>
        /// Signature for the button notification; the action argument is one of "Next", "Back" or
        /// "Close".
        /// </summary>
        public delegate void BtnClickHandler(string action);
        /// <summary>
        /// Every button handler and the Escape handler call BtnClick.Invoke directly, so the host
        /// must attach a handler before the wizard is shown; invoking a null delegate throws
        /// NullReferenceException.
        /// </summary>
        public event BtnClickHandler BtnClick;
        /// <summary>
        /// Set to false on the first ShowDialog call, so base.ShowDialog runs only once in the life
        /// of this instance.
        /// </summary>
        bool IsFirstTimeShow = true;

        /// <summary>
        /// Product name used in the window title, in the post-dated registration message and in
        /// place of "EnSuite" in page titles; SetProductName replaces it only with a non-empty
        /// value.
        /// </summary>
        string m_appName = "EnSuite";
        /// <summary>
        /// Help link fields keep their defaults unless the matching SetProduct...UrlPath method is
        /// called with a non-empty string.
        /// </summary>
        string m_appLicensePath = "http://help.example/EnsuiteDesign2/OnlineHelp/Goto.aspx?page=En_EnsuiteLicense.htm";
        string m_appLicMoveUrlPath = "http://help.example/EnsuiteDesign2/OnlineHelp/Goto.aspx?page=En_LicenseMove.htm";
        string m_appFeatureUrlPath = "http://help.example/EnsuiteDesign2/OnlineHelp/Goto.aspx?page=En_UsingTools.htm";
        /// <summary>
        /// Constructor
        /// </summary>
        public DRARINIXLicenseWizard()
        {
            // Must run first: the following lines read button locations and set combo indices on
            // controls that InitializeComponent creates.
            InitializeComponent();
            prevLoc = this.drarinixButtonPrev.Location;
            nextLoc = this.drarinixButtonNext.Location;
            finishLoc = this.drarinixButtonFinish.Location;
            // Selecting the first item puts text in both combo boxes from the start, which the
            // checks on tabs 15 and 24 in the Next handler rely on.
            drarinixTab16ComboBox.SelectedIndex = 0;
            drarinixTab25ComboBox.SelectedIndex = 0;
            // Escape is handled like the Close button through the same BtnClick notification.
            this.EscapePressed += DRARINIXLicenseWizard_EscapePressed;
           
        }

        /// <summary>
        /// Next button functionality
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void drarinixButtonNext_Click(object sender, System.EventArgs e)
        {
            // Tab indices are zero based and the controls are named one higher: index 26 reads
            // drarinixTab27RegIDEditBox and index 11 reads drarinixTab12RichTextBox1, and so on.
            Int32 selectedTabIndex = drarinixTabControl1.SelectedTab.Index;
			switch(selectedTabIndex)
            {
                // Page 0: the typed registration ID is stored, and the dialog index is set to
                // "Registration" so the host knows which entry page produced it.
                case 0:
                    string m_registrationText = drarinixRegistrationIDEditBox.Text.ToString();
                        
                        m_ProductRegistrationDialogIndex = "Registration";
                        m_NewRegID = m_registrationText;
                    break;

                // The interim registration ID is stored without any check; an empty box gives an
                // empty string.
                case 26:
                    m_InterimRegID = drarinixTab27RegIDEditBox.Text.ToString();
                    break;

                case 11:
                    // Whitespace-only text counts as empty. On failure the red message is shown
                    // and the method returns before BtnClick is raised, so the wizard stays on
                    // this page.
                    if (drarinixTab12RichTextBox1.Text.ToString().Trim().Length < 1)
                    {
                        drarinixLabel1.Text = "                              Please enter reason for license move";
                        drarinixLabel1.Appearance.ForeColor = Color.Red;
                        return;
                    }
                    else
                    {
                        m_licenseMoveReason = drarinixTab12RichTextBox1.Text.ToString();
                    }
                    break;

                // CheckedIndex is -1 when no radio option is selected, and that value is stored as
                // is.
                case 13:
                    m_NewUserIndex = drarinixTab14RadioButton.CheckedIndex;
                    break;
                case 14:
					m_QuoteContactIndex =drarinixTab15RadioButton.CheckedIndex;
                    break;
                // The quote request page needs name, company, e-mail and phone. If any is empty,
                // the method returns early with the red prompt and nothing is sent to the host.
                case 15:
                        m_newUserName = drarinixTab16NameEditBox.Text.ToString();
                        m_newUserCompany = drarinixTab16CompanyEditBox.Text.ToString();
                        m_newUsermail = drarinixTab16EmailEditBox.Text.ToString();
                        m_newUserPhNum = drarinixTab16TelEditBox.Text.ToString();
                        string m_subscription = drarinixTab16ComboBox.Text.ToString();
                    if (string.IsNullOrEmpty(m_newUserName.ToString()) || m_newUserName.ToString() == ""
                    || string.IsNullOrEmpty(m_newUserCompany.ToString()) || m_newUserCompany.ToString() == ""
                    || string.IsNullOrEmpty(m_newUsermail.ToString()) || m_newUsermail.ToString() == ""
                    || string.IsNullOrEmpty(m_newUserPhNum.ToString()) || m_newUserPhNum.ToString() == ""
                    || string.IsNullOrEmpty(m_subscription.Length.ToString()))
                    {
                        drarinixLabel1.Text = "                              Please check whether all the fields are entered";
                        drarinixLabel1.Appearance.ForeColor = Color.Red;
                        return;
                    }
                    else
                    {
						// The subscription period is read again from the combo box once validation
						// has passed.
						m_newUserSubPeriod =drarinixTab16ComboBox.Text.ToString();
                    }
                    break;

                case 17:
                    // Like page 11, text made only of spaces is refused, and the request details
                    // are stored only when something was typed.
                    if (drarinixTab18RichTextBox1.Text.ToString().Trim().Length < 1)
                    {
                        drarinixLabel1.Text = "                              Please enter information regarding your request";
                        drarinixLabel1.Appearance.ForeColor = Color.Red;
                        return;
                    }
                    else
                    {
                        m_ProductInfoDetails = drarinixTab18RichTextBox1.Text.ToString();
                    }
                    break;
                case 4:                 
                     m_newReleasedIndex = drarinixTab5RadioButton.CheckedIndex;
                    break;
                case 7:
                    m_licenseMoveIndex = drarinixTab8RadioButton.CheckedIndex;
                    break;

                case 8:
                    m_licenseMoveCase1Index = drarinixTab9RadioButton.CheckedIndex;
                    break;
                case 18:
                    m_existingCustomerIndex = drarinixTab19RadioButton.CheckedIndex;
                    break;

                case 30:
                    m_subExpiredIndex = drarinixTab31RadioButton.CheckedIndex;
                    break;
                // Only CheckState.Checked gives true; Unchecked and Indeterminate both give false.
                case 23:
                    if (drarinixTab24CheckBox.CheckState == CheckState.Checked)
                    {
                        m_bNewRegIDAvaliable = true;
                    }
                    else
                    {
                        m_bNewRegIDAvaliable = false;
                    }
                    break;
                case 24:
                    string m_paymentsubperiod = drarinixTab25ComboBox.Text.ToString();
                    string paymentDetails = drarinixTab25RichTextBox.Text.ToString();
                    // Both the subscription period and the payment details must be non-empty; the
                    // two fields are stored together only when both pass.
                    if (string.IsNullOrEmpty(m_paymentsubperiod.ToString()) || m_paymentsubperiod.ToString() == ""
                    || string.IsNullOrEmpty(paymentDetails.ToString()) || paymentDetails.ToString() == "")
                    {
                        drarinixLabel1.Text = "                              Please check whether all the fields are entered";
                        drarinixLabel1.Appearance.ForeColor = Color.Red;
                        return;
                    }
                    else
                    {
                        m_subPeriod = drarinixTab25ComboBox.Text.ToString();
                        m_paymentDetails = drarinixTab25RichTextBox.Text.ToString();
                    }
                    break;

                case 40:
    				m_demoExpiredIndex = drarinixTab41RadioButton.CheckedIndex; 
                    break;
                // Notification stays on unless the user picked option 0. For example, CheckedIndex
                // 1 or -1 (nothing picked) gives true and 0 gives false. The Finish handler
                // applies the same rule to this tab.
                case 38:
                     if (drarinixRadioButton1.CheckedIndex == 1 || drarinixRadioButton1.CheckedIndex == -1 )
                    {
                        this.m_bNotifyIndex = true;
                    }
                    else
                    {
                        this.m_bNotifyIndex = false; 
                    }
                    break;
                case 45:
                     // Same rule as tab 38, applied to the second notify radio group on tab 45.
                     if (drarinixRadioButton2.CheckedIndex == 1 || drarinixRadioButton2.CheckedIndex == -1 )
                    {
                        this.m_bNotifyIndex = true;
                    }
                    else
                    {
                        this.m_bNotifyIndex = false; 
                    }
                    break;
                case 28:
                    // Refresh repaints the status label at once, so it is visible before the
                    // synchronous BtnClick handler below starts its work.
                    ccelblMLStatus.Visible = true;
                    ccelblMLStatus.Refresh();
                    break;
            }

            // Reached only when no validation returned early. The host is told first, and the
            // buttons are updated after it has had the chance to change the tab.
            m_buttonString = "Next";
            BtnClick.Invoke("Next");
            ChangeButtonsSettings();
           
        }

        /// <summary>
        /// Previous button functionaity
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void drarinixButtonPrev_Click(object sender, System.EventArgs e)
        {
            // All three buttons are disabled first; ChangeButtonsSettings below decides which ones
            // come back for the page now shown.
            drarinixButtonFinish.Enabled = false;
            drarinixButtonNext.Enabled = false;
            drarinixButtonPrev.Enabled = false;

            m_buttonString = "Back";

            // Only tab 3 needs cleanup when going back: both registration ID boxes are emptied and
            // the two thread labels reset, so stale entries are not shown again.
            switch (drarinixTabControl1.SelectedTab.Index)
            {
                case 3:
                    drarinixThreadLabel1.Text = " ";
                    drarinixRegistrationIDEditBox.Text = "";
                    drarinixThreadLabel2.Text = " ";
                    drarinixTab27RegIDEditBox.Text = "";
                    break;
                default:
                    break;
            }
            // Unlike Next, button settings are applied before the host is told, and they are based
            // on the tab that is still selected.
            ChangeButtonsSettings();
            BtnClick.Invoke("Back");



        }

        /// <summary>
        /// Close button functionality
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void drarinixButtonFinish_Click(object sender, System.EventArgs e)
        {
            // The buttons are left disabled after Close; nothing in this method enables them
            // again.
            drarinixButtonFinish.Enabled = false;
            drarinixButtonNext.Enabled = false;
            drarinixButtonPrev.Enabled = false;
            // The notify choice is captured here too, because the user can finish from tab 38 or
            // 45 without pressing Next.
            switch (drarinixTabControl1.SelectedTab.Index)
            {
                case 38:
                    if (drarinixRadioButton1.CheckedIndex == 1 || drarinixRadioButton1.CheckedIndex == -1 )
                    {
                        this.m_bNotifyIndex = true;
                    }
                    else
                    {
                        this.m_bNotifyIndex = false; 
                    }
                    break;
                case 45:
                    if (drarinixRadioButton2.CheckedIndex == 1 || drarinixRadioButton2.CheckedIndex == -1 )
                    {
                        this.m_bNotifyIndex = true;
                    }
                    else
                    {
                       this.m_bNotifyIndex = false; 
                    }
                    break;
                    
            }

            // Entered registration IDs are cleared so they do not appear if the same form instance
            // is shown again.
            if (drarinixRegistrationIDEditBox.Text.Length != 0)
            {
                drarinixRegistrationIDEditBox.Text = "";
            }

            if (drarinixTab27RegIDEditBox.Text.Length != 0)
            {
                drarinixTab27RegIDEditBox.Text = "";
            }
            m_buttonString = "Close";
            BtnClick.Invoke("Close");
        }

        private void DRARINIXLicenseWizard_EscapePressed(object sender, KeyEventArgs e)
        {
            // Sends the same "Close" action as the Finish button, but stores no notify choice,
            // clears no input boxes and leaves the buttons as they are.
            m_buttonString = "Close";
            BtnClick.Invoke("Close");
        }

		/// <summary>
		/// Copies one title to every page's title label. With m_appName "Foo", "EnSuite
		/// Registration" becomes "Foo Registration". A null title changes nothing, and the text is
		/// left alone when the name is still "EnSuite".
		/// </summary>
		private void SetTitleText(string titleText)
        {
            if (titleText != null)
            {
                if (titleText.Contains("EnSuite") && m_appName != "EnSuite")
                {
                    titleText = titleText.Replace("EnSuite", m_appName);
                }
                drarinixTitleLabel1.Text = titleText;
                drarinixTitleLabel2.Text = titleText;
                drarinixTitleLabel3.Text = titleText;
                drarinixTitleLabel4.Text = titleText;
                drarinixTitleLabel5.Text = titleText;
                drarinixTitleLabel6.Text = titleText;
                drarinixTitleLabel7.Text = titleText;
                drarinixTitleLabel8.Text = titleText;
                drarinixTitleLabel9.Text = titleText;
                drarinixTitleLabel10.Text = titleText;
                drarinixTitleLabel11.Text = titleText;
                drarinixTitleLabel12.Text = titleText;
                drarinixTitleLabel13.Text = titleText;
                drarinixTitleLabel14.Text = titleText;
                drarinixTitleLabel15.Text = titleText;
                drarinixTitleLabel16.Text = titleText;
                drarinixTitleLabel17.Text = titleText;
                drarinixTitleLabel18.Text = titleText;
                drarinixTitleLabel19.Text = titleText;
                drarinixTitleLabel20.Text = titleText;
                drarinixTitleLabel21.Text = titleText;
                drarinixTitleLabel22.Text = titleText;
                drarinixTitleLabel23.Text = titleText;
                drarinixTitleLabel24.Text = titleText;
                drarinixTitleLabel25.Text = titleText;
                drarinixTitleLabel26.Text = titleText;
                drarinixTitleLabel27.Text = titleText;
                drarinixTitleLabel28.Text = titleText;
                drarinixTitleLabel29.Text = titleText;
                drarinixTitleLabel30.Text = titleText;
                drarinixTitleLabel31.Text = titleText;
                drarinixTitleLabel32.Text = titleText;
                drarinixTitleLabel33.Text = titleText;
                drarinixTitleLabel34.Text = titleText;
                drarinixTitleLabel35.Text = titleText;
                drarinixTitleLabel36.Text = titleText;
                drarinixTitleLabel37.Text = titleText;
                drarinixTitleLabel38.Text = titleText;
                drarinixTitleLabel39.Text = titleText;
                drarinixTitleLabel40.Text = titleText;
                drarinixTitleLabel41.Text = titleText;
                drarinixTitleLabel43.Text = titleText;
                drarinixTitleLabel44.Text = titleText;
                drarinixTitleLabel45.Text = titleText;
                drarinixTitleLabel46.Text = titleText;
                drarinixTitleLabel47.Text = titleText;
                drarinixTitleLabel48.Text = titleText;
                drarinixTitleLabel49.Text = titleText;


            }
        }

        /// <summary>
        /// Shows the normal registration ID view and hides the post-dated message.
        /// SetPostDatedRIDMsg switches the same controls the other way, so the last call decides
        /// which view is visible.
        /// </summary>
        internal void SetRegistrationID(string m_registrationID)
        {
            if (m_registrationID != null)
            {

                drarinixTab4RegistrationIDLabel.Text = m_registrationID;
                drarinixTab4Label1.Visible = true;
                drarinixTab4RegistrationIDLabel.Visible = true;
                drarinixLabel43.Visible = true;
                drarinixLabel42.Visible = true;
                drarinixLabel49.Visible = true;
                lblPostDateRId.Visible = false;
                drarinixLabel50.Visible = true;
                drarinixButton3.Visible = true;
                // The message label is sent behind the other controls, matching BringToFront in
                // SetPostDatedRIDMsg, since the two views share the same area.
                this.lblPostDateRId.SendToBack();
            }
        }

        /// <summary>
        /// An empty start date leaves the page unchanged. Text that cannot be parsed makes
        /// Convert.ToDateTime throw FormatException, and null becomes DateTime.MinValue.
        /// </summary>
        internal void SetPostDatedRIDMsg(string m_registrationID, string RID_StartDate)
        {
            if (RID_StartDate != "")
            {
                var dt = Convert.ToDateTime(RID_StartDate);
                // The "MMM dd, yyyy" pattern gives an abbreviated month name, a two-digit day and
                // a four-digit year, formatted with the current culture. The same string is used
                // twice in the message.
                string strmsg = "Your subscription order for Registration ID - " + m_registrationID + " begins from " + dt.ToString("MMM dd, yyyy") + " date. Please register " + m_appName + " on or after " + dt.ToString("MMM dd, yyyy") + ".";
                this.lblPostDateRId.BringToFront();
                lblPostDateRId.Text = strmsg;
                lblPostDateRId.Visible = true;
                drarinixTab4Label1.Visible = false;
                drarinixTab4RegistrationIDLabel.Visible = false;
                drarinixLabel43.Visible = false;
                drarinixLabel42.Visible = false;
                drarinixLabel49.Visible = false;
                drarinixLabel50.Visible = false;
                drarinixButton3.Visible = false;
            }
        }
        /// <summary>
        /// Ignores null and empty names, so the previous name, first "EnSuite", stays in effect.
        /// </summary>
        public void SetProductName(string appName)
        {
            if (!string.IsNullOrEmpty(appName))
            {
                m_appName = appName;
            }
        }

        public void SetProductLicenseUrlPath(string licenseUrlPath)
        {
            if (!string.IsNullOrEmpty(licenseUrlPath))
            {
                m_appLicensePath = licenseUrlPath;
            }

        }

        public void SetProductLicenseMoveUrlPath(string licenseMoveUrlPath)
        {
            if (!string.IsNullOrEmpty(licenseMoveUrlPath))
            {
                m_appLicMoveUrlPath = licenseMoveUrlPath;
            }

        }

        public void SetProductFeatureUrlPath(string featureUrlPath)
        {
            if (!string.IsNullOrEmpty(featureUrlPath))
            {
                m_appFeatureUrlPath = featureUrlPath;
            }
        }

        private void SetProductVersion(string m_productVersion)
        {
        }

        private void SetBuildDate(string m_buildDate)
        {
        }

        /// <summary>
        /// To update License Expiring Date
        /// </summary>
        /// <param name="m_expiringDate"></param>
        internal void SetExpiringDate(string m_expiringDate)
        {
            // Null leaves the labels unchanged. Any other string is parsed with the current
            // culture and shown in "MMM dd, yyyy" form on three pages, so a string that cannot be
            // parsed throws here.
            if (m_expiringDate != null)
            {
                var dt = Convert.ToDateTime(m_expiringDate).ToString("MMM dd, yyyy");
                m_expiringDate = dt;
                drarinixTab28ExpireDateLabel.Text = "This license is valid until :" + m_expiringDate.ToString(); 
                drarinixTab35ExpireDateLabel.Text = m_expiringDate;
                drarinixTab36ExpireDateLabel.Text = m_expiringDate;
            }


        }
        internal void SetExpiredDate(string m_expiriedDate)
        {
            // Works like SetExpiringDate, but fills the expired-date labels on tabs 24, 31 and 41.
            if (m_expiriedDate != null)
            {
                var dt = Convert.ToDateTime(m_expiriedDate).ToString("MMM dd, yyyy");
                m_expiriedDate = dt;
                drarinixTab24ExpiredDateLabel.Text = m_expiriedDate;
                drarinixTab31ExpiredDateLabel.Text = m_expiriedDate;
                drarinixTab41ExpiredDateLabel.Text = m_expiriedDate;
            }
        }

        /// <summary>
        /// The new ID goes both into an edit box and into a label, and the mail address into a
        /// label; null values are passed straight to the controls.
        /// </summary>
        internal void SetNewRegID(string newRegID, string userMailID)
        {
            drarinixTab30RegIDEditBox.Text = newRegID;
            drarinixRegIDLabel.Text = newRegID;
            drarinixEMailIDLabel.Text = userMailID;


        }

        internal void SetLicenseNotifyString(int index, string labelString)
        {
            // Only indices 1 and 2 are mapped to a label; any other index is ignored.
            switch (index)
            {
                case 1:
                    drarinixLicNotifyLabel.Text = labelString;
                    break;
                case 2:
                    drarinixLabel53.Text = labelString;
                    break;
            }

        }

        /// <summary>
        /// Stores the index and selects that tab; an index outside the tab collection throws from
        /// the Tabs indexer after m_tabIndex has already been updated.
        /// </summary>
        internal void SetTabIndex(int index)
        {
            bool indexAlreadyPresent = false;

            if (m_tabIndex == index)
            {
                indexAlreadyPresent = true;
            }
            m_tabIndex = index;
            drarinixTabControl1.SelectedTab = this.drarinixTabControl1.Tabs[m_tabIndex];

            // When the requested index equals the stored one, OnActivated is raised as well as the
            // tab selection.
            if (indexAlreadyPresent == true)
            {
                this.OnActivated();
            }

        }

        /// <summary>
        /// The flag is true only for the exact, case-sensitive string "Next"; any other value,
        /// including null, clears it.
        /// </summary>
        internal void SetNofityErrorinfo(string errorMsg, string isNextReg)
        {
            this.drarinixTab40NotifyErrorLabel19.Text = errorMsg;
            if (isNextReg == "Next")
            {
                this.m_bIsNextRegInNotifyError = true;
            }
            else
            {
                this.m_bIsNextRegInNotifyError = false;
            }
        }

        /// <summary>
        /// This overload writes to the request-completed label, not to the tab 40 error label used
        /// by the two-argument overload.
        /// </summary>
        internal void SetNofityErrorinfo(string errorMsg)
        {
            this.drarinixRequestCompletedLabel.Text = errorMsg;
        }
        public void SetSalesEmailID(string SalesEmailId)
        {
       
        }

		public void SetSupportEmailID(string SupportEmailId)
        {
			// Both support messages contain the address; calling the method again replaces the
			// whole text.
			this.drarinixLabel27.Text = "If you are certain that the payment has been made (either by you or by your reseller) and you still do not have the permanent license, please e-mail us at \n" + SupportEmailId + " with your payment info. We will get back to you within 1 to 2 business days.";
			this.drarinixLabel186.Text = "Mail delivery failure, send the information displayed below to " + SupportEmailId;
        }

        /// <summary>
        /// Each getter returns the value stored by the last Next press on its tab, or the field's
        /// default if that tab was never passed. The string values are returned as object, so
        /// callers must cast them.
        /// </summary>
        internal bool GetNotifyIndex()
        {
            return this.m_bNotifyIndex;
         }

        internal object GetProductRegistrationDialogIndex()
        {
            return this.m_ProductRegistrationDialogIndex;
        }

        internal object GetButtonString()
        {
            return this.m_buttonString;
        }

        internal object GetNewRegID()
        {
            return this.m_NewRegID;
        }

        internal object GetInterimRegID()
        {
            return m_InterimRegID;
        }

        internal object GetLicenseMoveReason()
        {
            return this.m_licenseMoveReason;
        }

        internal int GetDemoExpIndex()
        {
            return m_demoExpiredIndex;
        }


        internal int GetNewUserIndex()
        {
            return m_NewUserIndex;
        }

		internal int GetQuoteContactIndex()
        {
            return m_QuoteContactIndex;
        }

        internal object GetNewUserName()
        {
            return this.m_newUserName;
        }
        internal object GetNewUserCompany()
        {
            return this.m_newUserCompany;
        }
        internal object GetNewUserMail()
        {
            return this.m_newUsermail;
        }
        internal object GetNewUserPhNum()
        {
            return this.m_newUserPhNum;
        }
      
		internal object GetNewUserSubPeriod()
        {
            return this.m_newUserSubPeriod;
        }


        internal object GetProductInfoDetails()
        {
            return this.m_ProductInfoDetails;
        }
        
        internal int GetNewReleasedIndex()
        {
            return m_newReleasedIndex;
        }

        internal int GetLicenseMoveIndex()
        {
            return m_licenseMoveIndex;
        }

        internal int GetLicenseMoveCase1Index()
        {
            return m_licenseMoveCase1Index;
        }

        internal int GetExistingCustomerIndex()
        {
            return m_existingCustomerIndex;
        }
        internal bool GetNewRegIDAvaliable()
        {
            return m_bNewRegIDAvaliable;
        }

        internal object GetInterimSubPeriod()
        {
            return m_subPeriod;
        }

        internal object GetPaymentDetails()
        {
            return m_paymentDetails;
        }

        internal int GetSubExpiredIndex()
        {
            return m_subExpiredIndex;
        }

        /// <summary>
        /// The message and the flag below are only stored here; this file does not display them.
        /// </summary>
        internal void ShowStatusMessage(string statusMessage)
        {
            this.m_statusMessage = statusMessage;
        }

        internal void SetStatusFlag(bool statusFlag)
        {
            this.m_bStatusFlag = statusFlag;
        }

        /// <summary>
        /// Pre-fills the quote request page; the Next handler on tab 15 later reads and checks
        /// these boxes.
        /// </summary>
        internal void SetRequestForQuoteDetails(string userName, string userCompanyName, string userEmail, string userPhNumber)
        {
            drarinixTab16NameEditBox.Text = userName;
            drarinixTab16CompanyEditBox.Text = userCompanyName;
            drarinixTab16EmailEditBox.Text = userEmail;
            drarinixTab16TelEditBox.Text = userPhNumber;
        }

        internal void SetTempMailInformation(string tempMailString)
        {
            drarinixRichTextBox1.Text = tempMailString;
        }

        internal void SetEmailInformation(string eMailInformation)
        {
            drarinixTab38RichTextBox.Text = eMailInformation;
        }

        /// <summary>
        /// Marks every typed character as handled, so the control it is attached to ignores typed
        /// characters.
        /// </summary>
        private void KeyPressEventinCombo(Object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void SetFailureTitle(string m_title)
        {
            if (m_title != null)
            {
                drarinixTitleLabel45.Text = m_title;
            }
        }

        private void SetFailureReason(string m_reason)
        {
            if (m_reason != null)
            {
                drarinixReasonLabel.Text = m_reason;
            }
        }

        private void SetFailureResolve(string m_resolve)
        {
            if (m_resolve != null)
            {
                drarinixResolveLabel.Text = m_resolve;
            }
        }

		/// <summary>
		/// Hides Form.ShowDialog. Only the first call blocks as a modal dialog; later calls only
		/// repaint and return the current DialogResult at once. Any exception is swallowed, and
		/// DialogResult is returned instead.
		/// </summary>
		public new DialogResult ShowDialog()
        {
            try
            {
                if (IsFirstTimeShow)
                {
                    IsFirstTimeShow = false;
                    base.ShowDialog();
                }
                else
                {
                    this.Refresh();
                }

                return this.DialogResult;
            }
            catch
            {
                return this.DialogResult;
            }
        }

        private void drarinixTabControl1_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
			// On every page change the window title is rebuilt, the red validation message is
			// cleared, and the page titles take the new tab's text.
			this.Text =  m_appName + " License " ;
            drarinixLabel1.Text = string.Empty;
            SetTitleText(e.Tab.Text);
            ChangeButtonsSettings();
        }

        /// <summary>
        /// Both registration ID boxes share the same key filter in KeyPressEvent.
        /// </summary>
        private void drarinixRegistrationIDEditBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeyPressEvent(sender, e);
        }

        private void drarinixTab27RegIDEditBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeyPressEvent(sender, e);
        }

        /// <summary>
        /// Only digits and backspace (char 8) are accepted. Digits are refused once
        /// drarinixTabContentLabel1 holds four or more characters; backspace is always allowed.
        /// </summary>
        private void KeyPressEvent(object sender, KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            // Char.IsNumber also accepts non-ASCII numeric characters, not only '0' to '9'.
            if (Char.IsNumber(c))
            {
                if (drarinixTabContentLabel1.Text.Length >= 4)
                {
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }
            else if (c == 8)
            {
                e.Handled = false;

            }
            else
            {
                e.Handled = true;
            }    
           
        }

        /// <summary>
        /// Jumps to tab index 41 and locks all three buttons, so the user can leave that page only
        /// through drarinixCloseLicenseButton_Click.
        /// </summary>
        private void drarinixTab8Button1_Click(object sender, EventArgs e)
        {
            SetTabIndex(41);
            drarinixButtonFinish.Enabled = false;
            drarinixButtonNext.Enabled = false;
            drarinixButtonPrev.Enabled = false;

        }

        /// <summary>
        /// Returns to tab 7 and unlocks all three buttons. This undoes the lock set by
        /// drarinixTab8Button1_Click.
        /// </summary>
        private void drarinixCloseLicenseButton_Click(object sender, EventArgs e)
        {
            SetTabIndex(7);
            drarinixButtonFinish.Enabled = true;
            drarinixButtonNext.Enabled = true;
            drarinixButtonPrev.Enabled = true;
        }
        /// <summary>
        /// The base load runs first, then the product name is applied and the buttons are set for
        /// the first page shown.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ChangeApplicationName();
            ChangeButtonsSettings();
        }
    }
}
