/*
 * Hosts a WebView2 browser in a document tab, with an optional address bar, a status bar, and
 * handlers for the browser commands on the shared application menu. The constructors choose
 * whether the address panel shows, store the start URL (which may also add it to the recent
 * pages), set the tab name and begin WebView2 initialization. The Load handler then navigates to
 * that URL and subscribes to the menu's ToolClick event, and Dispose removes that subscription.
 * Navigation events switch the wait cursor, copy the page title into the status bar and tab name,
 * and enable or disable the GoBackward and GoForward tools from the browser history.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using DRARINIX.EnSuiteUIUtility;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Web.WebView2.WinForms;
using Microsoft.Web.WebView2.Core;

namespace DRARINIX.Documents
{
    /// <summary>
    /// DocumentBase supplies MainApplication, DocumentName, IsActiveTab and the other members that
    /// the explicit IDocument members below pass through to.
    /// </summary>
    public class WebPageDocument : DocumentBase, IDocument, IWebDocument, IPrintableDocument
    {
        #region members

        private System.ComponentModel.IContainer components;
        protected Infragistics.Win.UltraWinStatusBar.UltraStatusBar m_StatusBar;
        private System.Windows.Forms.Panel m_WebViewPanel;
        protected Microsoft.Web.WebView2.WinForms.WebView2 m_webBrowser;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel m_AddressPanel;
        private System.Windows.Forms.Button m_Go;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox m_cmbAddress;

        /// <summary>
        /// Set only through SourceURL. Later navigations from the address bar, OpenURL or the
        /// history buttons leave it unchanged.
        /// </summary>
        private string m_sUrlPath;      // path of the url
        #endregion

        #region constructors

        /// <summary>
        /// Builds the controls only. SourceURL stays null, and neither SetDocumentName nor
        /// InitWebView is called here.
        /// </summary>
        public WebPageDocument()
        {
            InitializeComponent();
        }

        public WebPageDocument(string sInputUrlPath)
            : this(sInputUrlPath, null, false)
        {
        }

        public WebPageDocument(string sInputUrlPath, bool hideWebItems)
            : this(sInputUrlPath, null, hideWebItems)
        {
        }

        /// <summary>
        /// SourceURL is assigned before SetDocumentName so that the tab name can be derived from
        /// it. InitWebView is async, so this constructor returns before CoreWebView2 exists.
        /// </summary>
        public WebPageDocument(string sInputUrlPath, string newWndDocName, bool hideWebItems)
        {
            InitializeComponent();

            // A null or empty URL leaves the address panel visible so the user can type one.
            // Otherwise the panel is hidden and the URL is stored.
            if (string.IsNullOrEmpty(sInputUrlPath))
            {
                //load the address panel
                m_AddressPanel.Visible = true;
            }
            else
            {
                m_AddressPanel.Visible = false;
                SourceURL = sInputUrlPath;
                
            }

            SetDocumentName(newWndDocName);

            InitWebView();
        }
        #endregion

        #region properties

        public string SourceURL
        {
            get { return m_sUrlPath; }

            set
            {
                // Assigning the URL that is already stored does nothing, so the same page is not
                // inserted into the recent list a second time.
                if (value != m_sUrlPath)
                {
                    m_sUrlPath = value;
                    AddPageToRecentPageList(m_sUrlPath);
                }
            }
        }

        /// <summary>
        /// Null or empty URLs are skipped. A derived class that overrides CheckForSaveInRecentPages
        /// can block the insert, because the interface call still dispatches to the override.
        /// </summary>
        private void AddPageToRecentPageList(string sPageUrl)
        {
            if (string.IsNullOrEmpty(sPageUrl))
                return;

            if (((IWebDocument)this).CheckForSaveInRecentPages(sPageUrl))
            {
                GeneralSettings.RecentPageList.InsertPage(sPageUrl);
            }
        }


        /// <summary>
        ///  Set the document tab name. 
        ///
        ///  If not null, the param newWndDocName replaces the document name. 
        ///  Otherwise, the document tab name will be set to the value of the SourceURL property and
        ///  its path will be removed, or to "Loading..." if the SourceURL property is empty or has not been set.
        /// </summary>
        /// <param name="newWndDocName"></param>
        private void SetDocumentName(string newWndDocName)
        {
            string sDocName = null;

            if (newWndDocName != null)
                //No need to remove unnecessary info for a predefined file name.
                sDocName = newWndDocName;
            else if (SourceURL != null)
                sDocName = GetDocumentTabName(SourceURL);

            if (sDocName != null)
            {
                DocumentName = sDocName;
            }
            else
            {
                // This exact string works as a marker. AssignWebPageTitle replaces the name only
                // while it still equals "Loading...".
                DocumentName = "Loading...";
            }
        }

        /// <summary>
        /// remove unnecessary url info, this is the default file name
        /// </summary>
        /// <param name="inputDocName">The default file name</param>
        /// <returns>The final doc name</returns> 
        private string GetDocumentTabName(string inputDocName)
        {
            string sOutDocName = null;
            string sInDocName = inputDocName;
            // Only backslashes are searched, and the index must be above 0. With no backslash
            // (-1), or only a leading one (0), the method returns null. Example: in "C:\a\b.html"
            // the last backslash is at 4, so Remove(0, 5) gives "b.html".
            int nLastSlashIndex = sInDocName.LastIndexOf("\\");
            if (nLastSlashIndex > 0)
            {
                sOutDocName = sInDocName.Remove(0, nLastSlashIndex + 1);	// "+1" to exclude the last slash itself
            }
            return sOutDocName;
        }
        #endregion

        #region overrides

        /// <summary>
        /// The application menu is shared and outlives this document. If the handler were not
        /// removed, the menu's event would keep this instance reachable and still invoking its
        /// handler after disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (MainApplication != null && MainApplication.ApplicationMenu != null)
                    MainApplication.ApplicationMenu.ToolClick -= new ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Wires the three WebView2 events, the address box's KeyDown and the Go button's Click. It
        /// also sets the wait cursor, which stays until a navigation completes. Status panel 0 is
        /// the text panel that later shows titles and address errors.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel3 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel4 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel5 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel6 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel7 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel8 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            this.m_StatusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this.m_WebViewPanel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_webBrowser = new Microsoft.Web.WebView2.WinForms.WebView2();
            this.m_AddressPanel = new System.Windows.Forms.Panel();
            this.m_cmbAddress = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.m_Go = new System.Windows.Forms.Button();
            this.m_WebViewPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.m_AddressPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_StatusBar
            // 
            this.m_StatusBar.Location = new System.Drawing.Point(2, 441);
            this.m_StatusBar.Name = "m_StatusBar";
            ultraStatusPanel1.AccessibleName = "m_StatusLabel";
            ultraStatusPanel1.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
            ultraStatusPanel1.Text = "Opening a web page";
            ultraStatusPanel1.Width = 200;
            ultraStatusPanel1.WrapText = Infragistics.Win.DefaultableBoolean.True;
            ultraStatusPanel2.AccessibleName = "m_ProgressBar";
            ultraStatusPanel2.ProgressBarInfo.ShowLabel = false;
            ultraStatusPanel2.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.ProgressBar;
            ultraStatusPanel2.Text = "\"\"";
            ultraStatusPanel2.Visible = false;
            ultraStatusPanel3.Width = 20;
            ultraStatusPanel4.Width = 20;
            ultraStatusPanel5.Width = 20;
            ultraStatusPanel6.Width = 20;
            ultraStatusPanel7.Width = 20;
            ultraStatusPanel8.Text = "Internet";
            this.m_StatusBar.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            ultraStatusPanel1,
            ultraStatusPanel2,
            ultraStatusPanel3,
            ultraStatusPanel4,
            ultraStatusPanel5,
            ultraStatusPanel6,
            ultraStatusPanel7,
            ultraStatusPanel8});
            this.m_StatusBar.Size = new System.Drawing.Size(488, 23);
            this.m_StatusBar.TabIndex = 0;
            // 
            // m_WebViewPanel
            // 
            this.m_WebViewPanel.Controls.Add(this.panel1);
            this.m_WebViewPanel.Controls.Add(this.m_AddressPanel);
            this.m_WebViewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_WebViewPanel.Location = new System.Drawing.Point(2, 2);
            this.m_WebViewPanel.Name = "m_WebViewPanel";
            this.m_WebViewPanel.Size = new System.Drawing.Size(488, 439);
            this.m_WebViewPanel.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_webBrowser);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 22);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(488, 417);
            this.panel1.TabIndex = 4;
            // 
            // m_webBrowser
            // 
            this.m_webBrowser.AllowExternalDrop = false;
            this.m_webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_webBrowser.Location = new System.Drawing.Point(0, 0);
            this.m_webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.m_webBrowser.Name = "WebView";
            this.m_webBrowser.Size = new System.Drawing.Size(488, 417);
            this.m_webBrowser.TabIndex = 0;
            this.m_webBrowser.CoreWebView2InitializationCompleted += CoreWebView2_InitializationCompleted;
            this.m_webBrowser.NavigationStarting += NavigationStarting_EventHandler;
            this.m_webBrowser.NavigationCompleted += NavigationCompleted_EventHandler;
            // 
            // m_AddressPanel
            // 
            this.m_AddressPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_AddressPanel.Controls.Add(this.m_cmbAddress);
            this.m_AddressPanel.Controls.Add(this.label1);
            this.m_AddressPanel.Controls.Add(this.m_Go);
            this.m_AddressPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_AddressPanel.Location = new System.Drawing.Point(0, 0);
            this.m_AddressPanel.Name = "m_AddressPanel";
            this.m_AddressPanel.Size = new System.Drawing.Size(488, 22);
            this.m_AddressPanel.TabIndex = 2;
            // 
            // m_cmbAddress
            // 
            this.m_cmbAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_cmbAddress.FormattingEnabled = true;
            this.m_cmbAddress.Location = new System.Drawing.Point(57, 0);
            this.m_cmbAddress.Name = "m_cmbAddress";
            this.m_cmbAddress.Size = new System.Drawing.Size(398, 21);
            this.m_cmbAddress.TabIndex = 2;
            this.m_cmbAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_cmbAddress_KeyDown);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "Address";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_Go
            // 
            this.m_Go.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_Go.Location = new System.Drawing.Point(455, 0);
            this.m_Go.Name = "m_Go";
            this.m_Go.Size = new System.Drawing.Size(31, 20);
            this.m_Go.TabIndex = 1;
            this.m_Go.Text = "Go";
            this.m_Go.UseVisualStyleBackColor = true;
            this.m_Go.Click += new System.EventHandler(this.m_Go_Click);
            // 
            // WebPageDocument
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(492, 466);
            this.Controls.Add(this.m_WebViewPanel);
            this.Controls.Add(this.m_StatusBar);
            this.Name = "WebPageDocument";
            this.Load += new System.EventHandler(this.WebPageDocument_Load);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.m_WebViewPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.m_AddressPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region IWebDocument Members

        /// <summary>
        /// Get the document type of this Web document
        /// </summary>
        /// <returns>BROWSER</returns>
        public Int16 GetDocumentType()
        {
            return DOCUMENTTYPE.BROWSER;
        }

        #endregion

        /// <summary>
        /// Runs after the constructor, so navigation starts here rather than during construction.
        /// SourceURL must be an absolute URI, or the Uri constructor throws from this handler.
        /// </summary>
        private void WebPageDocument_Load(object sender, System.EventArgs e)
        {
            if (this.SourceURL != null)
            {
                m_webBrowser.Source = new System.Uri(SourceURL, System.UriKind.Absolute);
            }

            this.Refresh();

            //Add an event listener for all toolbars click event. Using the underlying menu is simpler than 
            //checking all toolbars/ribbons.
            MainApplication.ApplicationMenu.ToolClick += new ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
        }

        #region WebBrowser Events

        /// <summary>
        /// Runs when WebView2 core creation finishes. The null checks cover a finish in which no
        /// CoreWebView2 was created.
        /// </summary>
        private void CoreWebView2_InitializationCompleted(object sender, CoreWebView2InitializationCompletedEventArgs e)
        {
            if (m_webBrowser != null && m_webBrowser.CoreWebView2 != null)
            {
                //since the UltraStatusBar has its own status bar, we remove the one that is part of the document
                m_webBrowser.CoreWebView2.Settings.IsStatusBarEnabled = false;
            }
        }

        /// <summary>
        /// Paired with NavigationCompleted_EventHandler, which restores the default cursor.
        /// </summary>
        private void NavigationStarting_EventHandler(object sender, CoreWebView2NavigationStartingEventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
        }

        /// <summary>
        /// Runs after each navigation whether it succeeded or not, since the event arguments are
        /// not read. The cursor reset sits outside the null check, so it happens even without a
        /// CoreWebView2.
        /// </summary>
        private void NavigationCompleted_EventHandler(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            if (m_webBrowser != null && m_webBrowser.CoreWebView2 != null)
            {
                m_webBrowser.CoreWebView2.HistoryChanged += new EventHandler<Object>(CoreWebView2_HistoryChanged);

                m_StatusBar.Panels[0].Text = this.m_webBrowser.CoreWebView2.DocumentTitle;

                //Document change so we are able to get the Title
                AssignWebPageTitle();

                //If a back or forward page then let change it.
                string foward = "GoForward";
                string backward = "GoBackward";

                // The menu is shared, so the back and forward tools reflect whichever document
                // most recently finished a navigation or changed its history.
                if (this.m_webBrowser.CanGoBack == true)
                    ToolbarUtility.SetToolEnableState(MainApplication.ApplicationMenu, backward, true);
                else
                    ToolbarUtility.SetToolEnableState(MainApplication.ApplicationMenu, backward, false);

                if (this.m_webBrowser.CanGoForward == true)
                    ToolbarUtility.SetToolEnableState(MainApplication.ApplicationMenu, foward, true);
                else
                    ToolbarUtility.SetToolEnableState(MainApplication.ApplicationMenu, foward, false);
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Keeps GoBackward and GoForward in step with each history change that WebView2 reports,
        /// using the same rule as NavigationCompleted_EventHandler.
        /// </summary>
        private void CoreWebView2_HistoryChanged(object sender, object e)
        {
            string foward = "GoForward";
            string backward = "GoBackward";

            if (this.m_webBrowser.CanGoBack == true)
                ToolbarUtility.SetToolEnableState(MainApplication.ApplicationMenu, backward, true);
            else
                ToolbarUtility.SetToolEnableState(MainApplication.ApplicationMenu, backward, false);

            if (this.m_webBrowser.CanGoForward == true)
                ToolbarUtility.SetToolEnableState(MainApplication.ApplicationMenu, foward, true);
            else
                ToolbarUtility.SetToolEnableState(MainApplication.ApplicationMenu, foward, false);
        }

        /// <summary>
        /// Acts only while the name is still the "Loading..." marker, so a name from the
        /// constructor, a file path or OpenURL is kept. Otherwise it uses the page title, and
        /// failing that the last path segment of the current Source.
        /// </summary>
        private void AssignWebPageTitle()
        {
            if (DocumentName.Equals("Loading..."))
            {
                String sSourceWebPage = null;
                sSourceWebPage = m_webBrowser.CoreWebView2.DocumentTitle;
                // A title counts as usable unless it is null, empty or a single space. Other
                // whitespace-only titles are accepted.
                if (sSourceWebPage != null && sSourceWebPage != "" && sSourceWebPage != " ")
                {
                    DocumentName = sSourceWebPage;
                }
                else
                {
                    //no usable title, we'll check the URL just in case
                    sSourceWebPage = m_webBrowser.Source.ToString();
                    if (sSourceWebPage != null)
                    {
                        //look for the last slash since in url strings the portion of the path is not known
                        int iLastSlashIndex = sSourceWebPage.LastIndexOf("\\");
                        if (iLastSlashIndex < 0)
                            iLastSlashIndex = sSourceWebPage.LastIndexOf("/");

                        if (iLastSlashIndex > 0)
                        {
                            // remove unnecessary url info, this is the default file name
                            sSourceWebPage = sSourceWebPage.Remove(0, iLastSlashIndex + 1);	// "+1" to exclude the last slash itself
                            DocumentName = sSourceWebPage;
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// new Uri(url) needs an absolute URI. If parsing fails, the exception message goes to
        /// status panel 0 and no navigation starts.
        /// </summary>
        private void m_Go_Click(object sender, EventArgs e)
        {
            if (m_cmbAddress.Text != null)
            {
                string url = m_cmbAddress.Text;

                try
                {
                    m_webBrowser.Source = new Uri(url);
                }
                catch (UriFormatException ex)
                {
                    m_StatusBar.Panels[0].Text = ex.Message;
                }
                finally
                {
                    // Runs even after a parse failure, so mistyped text also joins the dropdown.
                    // IndexOf matches the exact string, so only identical entries are skipped.
                    if (this.m_cmbAddress.Items.IndexOf(url) == -1)
                        this.m_cmbAddress.Items.Add(url);
                }
            }
        }

        /// <summary>
        /// Enter in the address box acts like Go. m_Go_Click reads only the combo box text, so
        /// passing this handler's arguments through is harmless.
        /// </summary>
        private void m_cmbAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                m_Go_Click(sender, e);
        }

        /// <summary>
        /// Returns the icon path under the application's startup folder, or null if the file is
        /// missing, so callers must handle null.
        /// </summary>
        public String GetIcon()
        {
            String sIconPath = Application.StartupPath + @"\Images\WebDoc.ico";

            if (File.Exists(sIconPath))
                return sIconPath;

            return null;
        }

        /// <summary>
        /// A non-null titleName sticks, because AssignWebPageTitle replaces only "Loading...". path
        /// must be an absolute URI, and its parse exception is not caught here. SourceURL is not
        /// updated.
        /// </summary>
        public void OpenURL(String path, String titleName)
        {
            if (titleName != null)
                DocumentName = titleName;

            
            m_webBrowser.Source = new Uri(path);
        }

        /// <summary>
        /// If a web document has the application logic of not wanting to be stored
        /// in Recent Pages, then it can override this function and return false
        /// if it has a URL that it cannot store as a recent page.
        /// </summary>
        /// <param name="sURL"></param>
        /// <returns></returns>
        public virtual bool CheckForSaveInRecentPages(string sURL)
        {
            // Called from the SourceURL setter during construction, so an override runs before the
            // derived class's constructor body.
            return true;
        }

        /// <summary>
        /// Receives clicks from the whole application menu, which every open document shares. A
        /// document in an MDI parent that is not the active tab ignores every key except "Browser
        /// Toolbar". A document with no MdiParent handles every key.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            string sToolKey = e.Tool.Key;
            if (MdiParent != null && !IsActiveTab && sToolKey != "Browser Toolbar")
                return;

            switch (sToolKey)
            {
                case "Browser Toolbar":
                    {
                        bool blnToolBarEnabled = false;
                        // The toolbar is shown when the state button is checked and hidden
                        // otherwise. The cast throws if the tool under this key is not a
                        // StateButtonTool.
                        StateButtonTool webToolBarTool = (Infragistics.Win.UltraWinToolbars.StateButtonTool)e.Tool;
                        if (webToolBarTool != null && webToolBarTool.Checked == true)
                            blnToolBarEnabled = true;

                        ToolbarUtility.SetToolBarVisibleState(this.MainApplication.ApplicationMenu, e.Tool.Key, blnToolBarEnabled);
                        break;
                    }
                case "GoBackward":
                    m_webBrowser.GoBack();
                    break;

                case "GoForward":
                    m_webBrowser.GoForward();
                    break;

                case "Stop":
                    {
                        m_webBrowser.Stop();
                        break;
                    }
                case "Refresh":
                    {
                        // Reload is called only once CoreWebView2 exists.
                        if (m_webBrowser.CoreWebView2 != null)
                            m_webBrowser.Reload();
                        break;
                    }
            }
        }
        /// <summary>
        /// async void: the await runs on the UI context, and the
        /// CoreWebView2InitializationCompleted event reports when the core is ready. Exceptions
        /// from the await are raised on that context, not to the constructor that started it.
        /// </summary>
        private async void InitWebView() {
            await m_webBrowser.EnsureCoreWebView2Async();
        }

        /// <summary>
        /// Opens WebView2's print dialog. Does nothing before the core exists.
        /// </summary>
        void IPrintableDocument.PrintDocument()
        {
            if (m_webBrowser != null && m_webBrowser.CoreWebView2 != null)
                m_webBrowser.CoreWebView2.ShowPrintUI();
        }

        /// <summary>
        /// Constant true for this document type.
        /// </summary>
        public bool ShowNavigateRibbonGroup { get { return true; } }

        #region IDocument Implementation (Redirected to DocumentBase for non-interface members)
        /// <summary>
        /// Each explicit IDocument member in this region forwards to the DocumentBase member of the
        /// same name, so changes in behavior belong in DocumentBase.
        /// </summary>
        bool IDocument.ShowDocument()
        {
            return base.ShowDocument();
        }

        void IDocument.AttachCallBackFunction()
        {
            base.AttachCallBackFunction();
        }

        void IDocument.DetactCallBackFunction()
        {
            base.DetactCallBackFunction();
        }

        bool IDocument.ShowInNewTab
        {
            get
            {
                return base.ShowInNewTab;
            }

            set
            {
                base.ShowInNewTab = value;
            }
        }

        String IDocument.DocumentName
        {
            get
            {
                return base.DocumentName;
            }

            set
            {
                base.DocumentName = value;
            }
        }

        void IDocument.InitializeDocumentProperties()
        {
            base.InitializeDocumentProperties();
        }

        void IDocument.ClearDocumentProperties()
        {
            base.ClearDocumentProperties();
        }

        void IDocument.RefreshDisplay()
        {
            base.RefreshDisplay();
        }

        bool IDocument.IsActiveTab
        {
            get
            {
                return base.IsActiveTab;
            }

            set
            {
                base.IsActiveTab = value;
            }
        }

        DRARINIX.EnSuiteUIUtility.SetDocumentProperties IDocument.SetProperty
        {
            get
            {
                return base.SetProperty;
            }
        }

        DRARINIX.EnSuiteUIUtility.StoreDocumentProperties IDocument.StoreProperty
        {
            get
            {
                return base.StoreProperty;
            }
        }
        bool IDocument.PreProcessDocument()
        {
            return base.PreProcessDocument();
        }
        #endregion

    }

}
