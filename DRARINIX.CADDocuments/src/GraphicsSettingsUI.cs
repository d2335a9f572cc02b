/*
 * Shows and saves graphics rendering settings as a wizard settings page: the OpenGL rendering mode
 * (Advanced or Basic), the display quality level, and a read-only list of detected graphics cards.
 * A host calls GetSettingsPages to fill the controls from the static GraphicsSettings and
 * GraphicsUtility state and get the page back. It calls SaveValues to copy the controls back and
 * write the settings file, and RestoreUISettings to reload. The two rendering radio controls hold
 * one item each and are kept mutually exclusive by ValueChanged handlers, which
 * LoadGraphicsSettings attaches on its first run and Dispose detaches.
 */
using System.Collections;
using Infragistics.Win.UltraWinEditors;
using System;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.LorlaLio;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinTabControl;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using OpenTK.Graphics;
using System.Drawing;
using System.Collections.Generic;

namespace DRARINIX.CADDocuments
{
    /// <summary>
    /// Class for graphics display settings. Derived from DRARINIXWizard, ISettingsUI
    /// </summary>
    public partial class GraphicsSettingsUI : DRARINIXWizard, ISettingsUI
    {
        private bool isEventsSubscribed = false;// last known state of events SUBSCRIBE

        /// <summary>
        /// Product name passed to the second constructor and used as the application name in the
        /// Advanced-mode warning window; it stays null when the parameterless constructor is used.
        /// </summary>
        string strApplicationName;

        /// <summary>
        /// Initializes a new instance of the <see cref="GraphicsSettingsUI"/> class.
        /// </summary>
        public GraphicsSettingsUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GraphicsSettingsUI"/> class.
        /// </summary>
        /// <param name="strProductName">Name of the string product.</param>
        /// <param name="appCategory">The application category.</param>
        public GraphicsSettingsUI(string strProductName, ApplicationCategory appCategory)
            : this()
        {
            strApplicationName = strProductName;
        }


        /// <summary>
        /// Get the Settings Pages
        /// </summary>
        /// <returns>arraylist</returns>
        public ArrayList GetSettingsPages()
        {
            // The controls are filled before the page is handed out, so the host receives the page
            // already showing the current settings.
            LoadGraphicsSettings();
            return new ArrayList { ultraTabPageControl3 };
        }

        /// <summary>
        /// To retore back UI settings
        /// </summary>
        public void RestoreUISettings()
        {
            // Setting IsInitialDialogShown before reloading makes LoadGraphicsSettings use the
            // full layout, with the display quality box visible and the cards box beside it.
            GraphicsSettings.IsRestoreClicked = true;
            GraphicsSettings.IsInitialDialogShown = true;
            LoadGraphicsSettings();
        }

        /// <summary>
        /// Save the values in UI
        /// </summary>
        /// <returns>bool</returns>
        public bool SaveValues()
        {
            // The controls are copied into GraphicsSettings first, so the XML file written next
            // holds the values on screen; the method reports success unconditionally.
            SaveGraphicsSettings();
            GraphicsSettings.SaveGraphicsSettingXmlFile();
            return true;
        }

        /// <summary>
        /// Loads the graphics settings.
        /// </summary>
        private void LoadGraphicsSettings()
        {
            //Display Quality
            drarinixDisplayQualityGroupBox.Visible = GraphicsSettings.IsInitialDialogShown;
            // The note label and the display quality box are shown in turn: until the initial
            // dialog has been shown, the note takes the place of the quality box.
            noteFormattedLinkLbl.Visible = !GraphicsSettings.IsInitialDialogShown;
            if (!GraphicsSettings.IsInitialDialogShown)
            {
                // Compact layout: the cards box sits below the note label and spans the OpenGL box
                // width; with the designer values it lands at x 1, y 128 + 32 + the label's
                // vertical padding, width 423.
                drarinixGraphicsCardsGroupBox.Location = new System.Drawing.Point(noteFormattedLinkLbl.Location.X,
                noteFormattedLinkLbl.Location.Y + noteFormattedLinkLbl.Height + noteFormattedLinkLbl.Padding.Height);
                drarinixGraphicsCardsGroupBox.Width = drarinixOpenGLGroupbox.Width;
            }
            else
            {
                //Update graphics cards list view coordinates
                drarinixGraphicsCardsGroupBox.Location = new System.Drawing.Point(drarinixDisplayQualityGroupBox.Location.X + drarinixDisplayQualityGroupBox.Width + drarinixGraphicsCardsGroupBox.Margin.Left + drarinixGraphicsCardsGroupBox.Margin.Right, drarinixDisplayQualityGroupBox.Location.Y);
                // Full layout: the line above puts the cards box to the right of the quality box
                // at the same top; with margins of 3 per side, x is 4 + 122 + 3 + 3 = 135 and y is
                // 129, and the width returns to the 295 minimum.
                drarinixGraphicsCardsGroupBox.Width = drarinixGraphicsCardsGroupBox.MinimumSize.Width;
            }
            
            // Each rendering radio holds a single item, so CheckedIndex 0 means that mode is
            // chosen and -1 means it is cleared; openGLRendering 0 maps to Advanced and 1 to
            // Basic, and the index is written only when it differs.
            if (GraphicsSettings.openGLRendering == 0 && drarinixAdvancedGLRadioBtn.CheckedIndex != 0)
            {
                drarinixAdvancedGLRadioBtn.CheckedIndex = 0;
            }
            else if (GraphicsSettings.openGLRendering == 1 && drarinixBasicGLRadioBtn.CheckedIndex != 0)
            {
                drarinixBasicGLRadioBtn.CheckedIndex = 0;
            }

            // When the GL profile reports no support, the whole rendering group is disabled so no
            // mode can be picked, and the texts explain that Basic renders on the CPU.
            if (GraphicsUtility.m_GLProfile == GraphicsUtility.GLPROFILESUPPORTED.GL_NOT_SUPPORTED)
            {
                drarinixOpenGLGroupbox.Enabled = false;
                drarinixAdvancedGLLbl.Text = "- Makes use of your graphics card for rendering, however, if you have\n  display problems, switch to Basic mode rendering below.";
                drarinixBasicLbl.Text = "- Makes use of CPU for rendering. Your current graphic settings does not\n  support  Advanced mode rendering mentioned above.";
            }
            else
            {
                drarinixOpenGLGroupbox.Enabled = true;

                // With GL support, the descriptions are replaced only in the full layout;
                // otherwise the designer texts stay.
                if (GraphicsSettings.IsInitialDialogShown)
                {
                    drarinixAdvancedGLLbl.Text = "- Makes use of your graphics card for rendering, however, if you have\n  display problems, switch to Basic mode rendering below.";
                    drarinixBasicLbl.Text = "- Makes use of CPU for rendering. Select this, if you have problems with\n  geometry or model display.";
                }
            }

            // The card list is rebuilt on every load, because the method clears the list view
            // before adding items.
            GetGraphicsCardDetails();

            // The quality items are ordered Coarse, Medium, Fine, so displayQuality 0, 1 and 2
            // select them in that order.
            drarinixDisplayQualityRadioButton.CheckedIndex = GraphicsSettings.displayQuality;

            // Attaching only while the flag is false keeps repeated loads from adding the handlers
            // twice; on the first load the rendering indices above are assigned before any handler
            // is attached.
            if (!isEventsSubscribed)
            {
                Subscribe_RenderingValueChanged_Events(true);
            }
        }

        /// <summary>
        /// gets the graphics card details
        /// </summary>
        private void GetGraphicsCardDetails()
        {
            // A temporary GL control is created to get a current context, so the vendor, renderer
            // and version strings read below describe the adapter doing the rendering; if no
            // handle is created, those strings stay empty.
            GLControl tempGLctrl = new GLControl(GraphicsMode.Default, 1, 0, GraphicsContextFlags.ForwardCompatible);
            tempGLctrl.CreateControl();
            string glVersion = string.Empty, cardName = string.Empty, vendorName = string.Empty;
            if (tempGLctrl.IsHandleCreated)
            {
                tempGLctrl.MakeCurrent();
                GL.GetInteger(GetPName.MajorVersion); //Get major GL version
                GL.GetInteger(GetPName.MinorVersion); //Get minor GL version
                vendorName = GL.GetString(StringName.Vendor).ToLower();
                cardName = GL.GetString(StringName.Renderer);
                glVersion = GL.GetString(StringName.Version);
                GL.GetString(StringName.Extensions); //Get extensions supported
            }
            GraphicsUtility.IsValidGLVersion(); // validate GL Version
            GraphicsUtility.GetGraphicsCardDetails(); //get graphics card details

            // The list is read from GraphicsUtility after the two calls above. Each entry's Key is
            // shown as the card name, Value[0] is compared with the GL vendor, Value[1] is shown
            // as the driver date and Value[2] as the version.
            var cardsList = GraphicsUtility.m_getGraphicsCardsDetails.graphicsCardInfo;
            int cardsCount = GraphicsUtility.m_getGraphicsCardsDetails.graphicsCardInfo.Count;
            var vendorVersion = GraphicsUtility.GLVersion;
            graphicsCardsListView.Items.Clear();
            if (cardsCount == 0)
            {
                return;
            }
            // With exactly one card, it is listed without a "(Currently used)" mark, and its
            // tooltip version is the GL version string of the temporary context rather than
            // Value[2].
            if (cardsCount <= 1)
            {
                ListViewItem item = null;
                item = new ListViewItem(cardsList[0].Key);
                item.ToolTipText = "Driver date : " + cardsList[0].Value[1] + "\nVersion :      " + glVersion;
                graphicsCardsListView.Items.Add(item);
                return;
            }
            else
            {
                //if the vendor name is in the list of graphics cards vendor( AMD, NVIDIA and INTEL) name in string
                bool isCardFound = false;
                List<string> cardNames = new List<string>();
                for (int i = 0; i < cardsCount; i++)
                {
                    // Entries sharing a Key are listed once and the first one wins, so a later
                    // entry with the same name but other driver data is dropped.
                    if (!cardNames.Contains(cardsList[i].Key))
                    {
                        cardNames.Add(cardsList[i].Key);
                        ListViewItem item = null;
                        // A card is marked as in use when the GL renderer string contains its
                        // name, or else when the lower-cased vendor string contains its
                        // lower-cased Value[0]; e.g. renderer "X Graphics 500" with Key "X
                        // Graphics" matches directly. The flag is recomputed for each card, so two
                        // cards whose vendor value appears in the vendor string are both marked.
                        if (cardName.IndexOf(cardsList[i].Key) == -1)
                        {
                            isCardFound = vendorName.Contains(cardsList[i].Value[0].ToLower());
                        }
                        else
                        {
                            isCardFound = true;
                        }                            
                        if (!isCardFound)
                        {
                            item = new ListViewItem(cardsList[i].Key);
                        }
                        else
                        {
                           item = new ListViewItem(cardsList[i].Key + " (Currently used)");
                        }
                        item.ToolTipText = "Driver date : " + cardsList[i].Value[1] + "\nVersion :      " + cardsList[i].Value[2];
                        graphicsCardsListView.Items.Add(item);
                    }
                }
                // The column width is matched to the list only in this multi-card branch.
                SetgraphicsCardsListViewColumnWidth();
            }
        }


        /// <summary>
        /// To set Width of the column header in graphics Cards List view
        /// </summary>
        private void SetgraphicsCardsListViewColumnWidth()
        {
            // The single column is stretched to the list width so card names are not cut at the
            // designer width of 270.
            graphicsCardsListView.Columns[0].Width = graphicsCardsListView.Width;
        }

        /// <summary>
        /// Subscribe_s the rendering value changed_ events.
        /// </summary>
        /// <param name="bSubscribe">if set to <c>true</c> [b subscribe].</param>
        private void Subscribe_RenderingValueChanged_Events(bool bSubscribe)
        {
            // The direction depends on the current flag, not on bSubscribe; callers pass true only
            // while unsubscribed and false only while subscribed, so the flag and the handlers
            // stay in step.
            if (!isEventsSubscribed)
            {
                drarinixAdvancedGLRadioBtn.ValueChanged += drarinixAdvancedGLRadioBtn_ValueChanged;

                drarinixBasicGLRadioBtn.ValueChanged += drarinixBasicGLRadioBtn_ValueChanged;
            }
            else
            {
                drarinixAdvancedGLRadioBtn.ValueChanged -= drarinixAdvancedGLRadioBtn_ValueChanged;

                drarinixBasicGLRadioBtn.ValueChanged -= drarinixBasicGLRadioBtn_ValueChanged;
            }
            isEventsSubscribed = bSubscribe;
        }

        /// <summary>
        /// Save Values from UI
        /// </summary>
        private void SaveGraphicsSettings()
        {
            // If neither radio is checked, openGLRendering keeps its previous value.
            if (drarinixAdvancedGLRadioBtn.CheckedIndex == 0)
            {
                GraphicsSettings.openGLRendering = 0;
            }
            else if (drarinixBasicGLRadioBtn.CheckedIndex == 0)
            {
                GraphicsSettings.openGLRendering = 1;
            }
            // Stores the item position, 0 for Coarse up to 2 for Fine, which is what
            // LoadGraphicsSettings reads back.
            GraphicsSettings.displayQuality = drarinixDisplayQualityRadioButton.CheckedIndex;
        }

        #region OnClick Events

        /// <summary>
        /// Called when [click dq radiobtn].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void drarinixDisplayQualityRadioButton_ValueChanged(object sender, EventArgs e)
        {
            // The note about slower loading is shown only while Fine is selected; the match is on
            // display text, so renaming the item changes this behaviour.
            if (drarinixDisplayQualityRadioButton.CheckedItem.DisplayText == "Fine (slower)")
            {
                drarinixLinkLabel4.Visible = true;
            }
            else
            {
                drarinixLinkLabel4.Visible = false;
            }
        }

        //Event handler for drarinixAdvancedGLRadioBtn
        private void drarinixAdvancedGLRadioBtn_ValueChanged(object sender, EventArgs e)
        {
            // This handler fires both when the item is checked and when it is cleared; the null
            // check skips the clearing case, which happens when the Basic handler resets this
            // control.
            if (drarinixAdvancedGLRadioBtn.CheckedItem != null && drarinixAdvancedGLRadioBtn.CheckedItem.DisplayText == "Advanced")
            {
                if (GraphicsUtility.m_GLProfile == GraphicsUtility.GLPROFILESUPPORTED.GL_SUPPORTED_DISPLAYWARNING)
                {
                    //show warning message
                    GeneralUI.ActivateWarningMsgWnd(this, strApplicationName, "Rendering Mode", "Advanced mode for your current graphics card has known issues. We recommend using \"Basic\" mode.");
                }
                // Clearing Basic raises its ValueChanged, which finds no checked item and does
                // nothing, so the two handlers do not call each other in a loop.
                drarinixBasicGLRadioBtn.CheckedIndex = -1;
            }
        }

        //Event handler for drarinixBasicGLRadioBtn
        private void drarinixBasicGLRadioBtn_ValueChanged(object sender, EventArgs e)
        {
            if (drarinixBasicGLRadioBtn.CheckedItem != null && drarinixBasicGLRadioBtn.CheckedItem.DisplayText == "Basic")
            {
                // Mirrors the Advanced handler: clearing Advanced here raises its handler, which
                // returns because no item is checked.
                drarinixAdvancedGLRadioBtn.CheckedIndex = -1;
            }
        }

        /// <summary>
        /// Event fires when list view items selection changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void drarinixCardsCntrlListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (e != null && e.IsSelected)
            {
                // Any selection is undone at once, keeping the card list display-only.
                e.Item.Selected = false;
            }
        }

        #endregion

    }
}
