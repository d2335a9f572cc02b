/*
 * Builds the start page that the application shows as a document, with recent files, product info,
 * Getting Started and Options lists beside an embedded news browser. The constructor runs the
 * designer layout and then adjusts the inherited lists and header. The Load handler fills the two
 * local lists, sets header text and visibility by licensing, points the browser at the what's-new
 * URL and restyles the group boxes. Left clicks and Return presses on any list item go through
 * ListViewItemClicked, which dispatches on the item's key. The browser is hidden while navigating
 * and shown again once navigation completes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;

using DRARINIX.LorlaLio;
using DRARINIX.DocumentManager;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.EnSuite
{
	public partial class StartupDocument : StartupDocumentBase
	{
		private System.ComponentModel.IContainer components;

		public DRARINIXGroupBox drarinixGettingStartedGroupBox;
        private DRARINIXListView drarinixGettingStartedListView;
		public DRARINIXGroupBox drarinixOptionsGroupBox;
        private DRARINIXListView drarinixOptionsListView;
		public DRARINIXGroupBox drarinixNewsGroupBox;
    /// <summary>
    /// Docked to fill processPBox, so while it is hidden during navigation the picture box's
    /// centred image shows in its place.
    /// </summary>
    private WebBrowser NewsWebBrowser;
    private PictureBox processPBox;

		#region "Constructor"
		public StartupDocument() :
			base()
		{
			InitializeComponent();
            // Runs after InitializeComponent so these values replace what the designer set on the
            // inherited controls.
            drarinixRecentFilesListView.ViewSettingsList.ImageSize = new System.Drawing.Size(-1, -1);
            drarinixRecentFilesListView.Appearance.FontData.Name = "Segoe UI";
            drarinixProductInfoListView.Appearance.FontData.Name = "Segoe UI";
            HeaderpictureBox.Visible = false;
			SetNumofRecentFileCount(6);
			base.DocumentName = "Start Page";
        }
		#endregion

		#region "Public Functions"
		public short GetDocumentType()
		{
			return(EnSuiteUIUtility.DOCUMENTTYPE.STARTUP);
		}

        /// <summary>
        /// Keys "1" to "3" are the ones ListViewItemClicked matches on; item "2" is added only when
        /// the data folder name, lowercased, equals "cadcam-e", so "CADCAM-E" also qualifies.
        /// </summary>
        public void UpdateGettingStartedList()
        {
            this.drarinixGettingStartedListView.Items.Clear();
            string productName = (MainApplication as EnSuiteClass).GetApplicationName();
            string productFolder = (MainApplication as EnSuiteClass).GetApplicationDataFolder();
            string whatIsMyProduct = "What's new in " + productName + "?";
            string whatIs = "What's " + productName + "?";
            this.drarinixGettingStartedListView.Items.Add("1", whatIsMyProduct);
            if (productFolder.ToLower() == "cadcam-e")
                this.drarinixGettingStartedListView.Items.Add("2", whatIs);
            this.drarinixGettingStartedListView.Items.Add("3", "How Do I...?");
            // Clearing the selection leaves no item highlighted when the page first shows.
            drarinixGettingStartedListView.SelectedItems.Clear();
        }

		public void UpdateOptionsList()
		{
			this.drarinixOptionsListView.Items.Clear();
			// Key "4" is what ListViewItemClicked maps to the settings UI.
			this.drarinixOptionsListView.Items.Add("4", "Change Options");
			this.drarinixOptionsListView.SelectedItems.Clear();
		}
		#endregion

		#region "Dispose"
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

        #region Event handlers

        /// <summary>
        /// Acts on mouse down rather than click, and only for the left button; presses on empty
        /// space find no item and do nothing.
        /// </summary>
        private void ListView_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				UltraListView listView = sender as UltraListView;
				if (listView != null)
				{
					UltraListViewItem item = listView.ItemFromPoint(e.Location);
					if (item != null)
					{
						ListViewItemClicked(item);
					}
				}
			}

		}

		/// <summary>
		/// Uses ActiveItem, the item with keyboard focus, rather than the selection, so Return
		/// works even with nothing selected.
		/// </summary>
		private void ListView_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				UltraListView listView = sender as UltraListView;
				if (listView != null)
				{
					UltraListViewItem item = listView.ActiveItem;
					if (item != null)
					{
						ListViewItemClicked(item);
					}
				}
			}

		}

		#endregion

        private void StartupDocument_Load(object sender, EventArgs e)
        {
            UpdateGettingStartedList();
            UpdateOptionsList();

            // Both handlers are attached before Url is assigned below, so the first page load
            // already hides and then shows the browser.
            NewsWebBrowser.Navigating += new WebBrowserNavigatingEventHandler(NewsWebBrowser_Navigating);
            NewsWebBrowser.Navigated += new WebBrowserNavigatedEventHandler(NewsWebBrowser_Navigated);
            
            
            if (MainApplication.GetApplicationLicensing() ==
                EnSuiteUIUtility.GeneralSettings.LicenseType.LICENSE_LESS)
            {
                // Without a licence the Getting Started box is removed and the boxes below move
                // up.
                Hide_GettingStartedGroupBox();
                drarinixNewsGroupBox.Text = " ";
                drarinixOpenStartPageCheckBox.Visible = false;
            }
            else
            {
                string productName = MainApplication.GetApplicationName();
                drarinixNewsGroupBox.Text = "What's new in " + productName + "?";
                // Only licensed runs intercept new-window requests; in license-less mode popups
                // are left to the browser.
                NewsWebBrowser.NewWindow += new CancelEventHandler(this.NewsWebBrowser_NewWindow);
            }

             string whatsNewPageLink = MainApplication.GetWhatIsNewUrl();
            // The Uri constructor throws on a relative or malformed string, which would stop Load
            // before the theme is applied.
            NewsWebBrowser.Url = new Uri(whatsNewPageLink);           
            // Called last so its appearances replace the designer's blue headers and borders.
            ApplyThemeColor();
        }

        /// <summary>
        /// Each box takes the slot of the one above it, and the order matters because product info
        /// reads the options box's location before that box moves; with designer positions, product
        /// info goes from (12,367) to (12,289) and options from (12,289) to (12,191).
        /// </summary>
        private void Hide_GettingStartedGroupBox()
        {
            (this.drarinixGettingStartedGroupBox.Visible) = false;
            (this.drarinixProductInfoGroupBox.Location) = new System.Drawing.Point(this.drarinixOptionsGroupBox.Location.X,this.drarinixOptionsGroupBox.Location.Y);
            (this.drarinixOptionsGroupBox.Location) = new System.Drawing.Point(this.drarinixGettingStartedGroupBox.Location.X, this.drarinixGettingStartedGroupBox.Location.Y);

        }
        #region Web Browser Navigate

        private void NewsWebBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            // Paired with the Navigated handler so the picture box shows until the new page is
            // ready.
            NewsWebBrowser.Visible = false;
        }

        private void NewsWebBrowser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            NewsWebBrowser.Visible = true;
        }

      /// <summary>
      /// Cancel is set first, so the popup is suppressed even when the sender is not a WebBrowser;
      /// otherwise the browser's current status-bar text is handed to the help viewer.
      /// </summary>
      private   void NewsWebBrowser_NewWindow(object sender, CancelEventArgs e)
        {

            e.Cancel = true;

            WebBrowser browser = sender as WebBrowser;
            if (browser == null)
            {
                return;
            }
            (MainApplication as ApplicationBase).ShowHelpDocument(browser.StatusText);
        }

        #endregion

        /// <summary>
        /// Any key not matched below falls through and nothing happens.
        /// </summary>
        private void ListViewItemClicked(UltraListViewItem item)
        {
            string itemKey = item.Key.ToString();
            switch (itemKey)
            {
                case "1":
                    {
                        // Retitles the news box with the item's text and reloads the what's-new
                        // page in the embedded browser.
                        drarinixNewsGroupBox.Text = item.Value.ToString();
                       String productWhatsNewPage = (MainApplication as EnSuiteClass).GetWhatIsNewUrl();
                        NewsWebBrowser.Url = new Uri(productWhatsNewPage);
                        break;
                    }
                case "2":
                    {
                        String productWebPage = "";
                        // The comparison is exact and case sensitive; any other name gets the
                        // second page.
                        if (MainApplication.GetApplicationName() == "EnSuite-Lite")
                        {
                            productWebPage = "https://www.vendor.example/products/ensuite-lite/";
                        }
                        else
                        {
                            productWebPage = "http://www.vendor.example/products/ensuite2/";
                        }
                        drarinixNewsGroupBox.Text = item.Value.ToString();
                        // Opens the page in an external program rather than the embedded browser,
                        // and any exception from starting it is swallowed, so only the retitled
                        // header changes on failure.
                        try
                        {
                            System.Diagnostics.Process.Start(productWebPage);
                        }
                        catch (Exception)
                        {
                        }
                        break;
                    }
                // A null topic is passed, so ShowHelpDocument gets no specific page to show.
                case "3":
                    {
                        (MainApplication as ApplicationBase).ShowHelpDocument(null);
                        break;
                    }
                case "4":
                    {
                        (MainApplication as EnSuiteClass).ShowSettingsUI();
                        break;
                    }
            }
        }

		/// <summary>
		/// A single headerAppearance and a single contentAppearance object are shared by all four
		/// side boxes, so changing either object later restyles all four at once.
		/// </summary>
		public void ApplyThemeColor()
		{
            Infragistics.Win.Appearance headerAppearance = new Infragistics.Win.Appearance();
            headerAppearance.BackColor = Color.FromArgb(65, 75, 85);
            headerAppearance.BackColor2 = Color.FromArgb(155, 165, 175);
            headerAppearance.BackGradientStyle = GradientStyle.Vertical3D25;
            headerAppearance.FontData.Bold = DefaultableBoolean.True;
            headerAppearance.FontData.Name = "Segoe UI";
            headerAppearance.ForeColor = Color.White;

            drarinixRecentFilesGroupBox.HeaderAppearance = headerAppearance;
            drarinixRecentFilesGroupBox.BorderStyle = GroupBoxBorderStyle.Rounded3;
            drarinixProductInfoGroupBox.HeaderAppearance = headerAppearance;
            drarinixProductInfoGroupBox.BorderStyle = GroupBoxBorderStyle.Rounded3;
            drarinixGettingStartedGroupBox.HeaderAppearance = headerAppearance;
            drarinixGettingStartedGroupBox.BorderStyle = GroupBoxBorderStyle.Rounded3;
            drarinixOptionsGroupBox.HeaderAppearance = headerAppearance;
            drarinixOptionsGroupBox.BorderStyle = GroupBoxBorderStyle.Rounded3;

            Infragistics.Win.Appearance contentAppearance = new Infragistics.Win.Appearance();
            contentAppearance.BackColor = Color.White;
            contentAppearance.BackColor2 = Color.White;
            contentAppearance.BorderColor = Color.FromArgb(206, 213, 217);
            drarinixRecentFilesGroupBox.ContentAreaAppearance = contentAppearance;
            drarinixProductInfoGroupBox.ContentAreaAppearance = contentAppearance;
            drarinixGettingStartedGroupBox.ContentAreaAppearance = contentAppearance;
            drarinixOptionsGroupBox.ContentAreaAppearance = contentAppearance;
            Infragistics.Win.Appearance attentionAppearance = new Infragistics.Win.Appearance();

            attentionAppearance.BackColor = Color.White;
            attentionAppearance.BackColor2 = Color.White;
            attentionAppearance.FontData.Bold = DefaultableBoolean.True;
            attentionAppearance.FontData.Name = "Segoe UI";
            attentionAppearance.FontData.SizeInPoints = 12;
            attentionAppearance.ForeColor = Color.Black;

            // The news box uses one bold 12-point appearance for both content and header, unlike
            // the side boxes.
            drarinixNewsGroupBox.ContentAreaAppearance = attentionAppearance;
            drarinixNewsGroupBox.HeaderAppearance = attentionAppearance;

            drarinixNewsGroupBox.BorderStyle = GroupBoxBorderStyle.Rounded3;
        }


    }
}
