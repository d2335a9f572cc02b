/*
 * Runs a modal dialog where the user chooses how the favourite-tools toolbar is filled: from
 * recently used tools, or from a hand-picked list. Display first fills the left list with every
 * feature on any document toolbar of the application profile, then shows the dialog. The Load
 * handler reads the settings file named in the constructor to choose the mode and, in the
 * selected-tools mode, to fill the right list. The add, remove and move buttons change the right
 * list in memory only. Save writes the mode flag and then the list to the settings file, asks the
 * application to rebuild its toolbar for the active document type, and closes the dialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolTip;

using DRARINIX.EnSuiteUIUtility;
using DRARINIX.LorlaLio;

using AppProfiles = DRARINIX.EnSuiteUIUtility.AppProfiles;

namespace DRARINIX.EnSuite
{
    /// <summary>
    /// Derives from CommonToolBaseForm, which supplies SaveBtn, CancelBtn, MasterGroupBox,
    /// BottomGroupBox, Title and pictureBox1; this class wires their events and sets their layout.
    /// </summary>
    public class CustomizeFavoriteTools : CommonToolBaseForm
    {
        #region Properties

        /// <summary>
        /// Step used by the spin buttons of the recent-tools count editor. Changing it triggers a
        /// repaint.
        /// </summary>
        [Category("_SetSpin"), Description("Set the Spin's Increment value")]
        [Browsable(true)]
        public double Increment
        {
            get
            {
                return m_increment;
            }
            set
            {
                m_increment = value;
                // Invalidate only repaints the form. The new step takes effect on the next spin
                // click, when the handler reads m_increment.
                this.Invalidate();
            }
        }

        #endregion

        #region Members

        /// <summary>
        /// Supplies the application name, images and the toolbar refresh. Only the constructor that
        /// takes an IAppInterface sets it, and SetImageToItem and the Save handler both call it.
        /// </summary>
        private IAppInterface m_AppInterface;
        private string m_EsSettingsPath;
        private ArrayList m_AddedToolsList = new ArrayList();
        // Auto_increment value for the Up and Down buttons of the editor.
        private double m_increment = 1;

        /// <summary>
        /// Container for designer components that need disposing, such as the tooltip manager;
        /// Dispose releases it.
        /// </summary>
        private IContainer components;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private DRARINIXGroupBox drarinixGroupBox2;
        private DRARINIXRadioButton drarinixCustomizeOptSet;
        private DRARINIXLabel drarinixLabel2;
        private DRARINIXLabel AvailableLabel;
        private DRARINIXButton DownArrowBtn;
        private DRARINIXButton UpArrowBtn;
        private DRARINIXButton RemoveToolBtn;
        private DRARINIXButton AddToolBtn;
        private Infragistics.Win.Misc.UltraGroupBox CustListBtnGrpBox;
        private DRARINIXListView CustomizedToolsListView;
        private DRARINIXListView AvailableToolsListView;
        private UltraNumericEditor CustRecentToolsNumericEditor;
        private UltraToolTipManager ultraToolTipManager;
        private DRARINIXGroupBox CustomlistGrpBox;
        private DRARINIXGroupBox AvailableGrpBox;

        #endregion

        #region Constructor

        /// <summary>
        /// Designer constructor. It leaves m_AppInterface and m_EsSettingsPath unset.
        /// </summary>
        public CustomizeFavoriteTools()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The settings file path is fixed here, per application name. Every read and write in this
        /// form uses this same file.
        /// </summary>
        public CustomizeFavoriteTools(IAppInterface AppInterface)
        {
            InitializeComponent();
            m_AppInterface = AppInterface;
            // The path is built from the application name, so each application has its own
            // EsSettings.xml.
            string EsSettingsFilePath = GeneralUtility.GetApplicationDataPath(m_AppInterface.GetApplicationName(), "EsSettings.xml");
            m_EsSettingsPath = EsSettingsFilePath;
        }


        #endregion

        #region Methods

        #region Public Methods

        /// <summary>
        /// The available list is filled before the modal dialog opens, so it is ready when Load
        /// runs. Parent is not used.
        /// </summary>
        public void Display(Form Parent)
        {
            PopulateAvailableToolsList();
            // ShowDialog blocks until the Save or Cancel handler calls Close.
            ShowDialog();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Collects the feature IDs of every document toolbar in profile order, duplicates
        /// included. AddToAvailableToolsListView then reduces them to one entry per feature.
        /// </summary>
        private void PopulateAvailableToolsList()
        {
            AppProfiles appProfObj = AppProfiles.GetAppProfileObj();
            // Each pair's Key is the document type passed to GetAllToolbarFeatureIDs. The Value is
            // not used here.
            List<KeyValuePair<string, string>> doctypeList = appProfObj.GetAllDocumentToolbars();
            ArrayList featureIDList = new ArrayList();

            foreach (KeyValuePair<string, string> keypair in doctypeList)
            {
                ArrayList ToolBarIds = appProfObj.GetAllToolbarFeatureIDs(keypair.Key);
                featureIDList.AddRange(ToolBarIds);
            }

            AddToAvailableToolsListView(featureIDList);
        }

        private void AddToAvailableToolsListView(ArrayList featureIDList)
        {
            // The same feature can appear on several document toolbars. The Exists check keeps
            // only its first occurrence in the available list.
            foreach (string ID in featureIDList)
            {
                if (AvailableToolsListView.Items.Exists(ID))
                {
                    continue;
                }

                // Feature IDs are parsed as Int16, so an ID that is not numeric or is outside the
                // short range throws here.
                String FeatureName = AppProfiles.GetAppProfileObj().GetFeatureDisplayName(Convert.ToInt16(ID));
                // Removes every '&' from the display name before it is shown in the list.
                FeatureName = Regex.Replace(FeatureName, "&", "");   //remove & from the tool name
                AvailableToolsListView.Items.Add(ID, FeatureName);
                // The size is set again on every pass and matches the value set in
                // InitializeComponent.
                AvailableToolsListView.ViewSettingsList.ImageSize = new Size(24, 24);

                // The new item is looked up again by its key so its icon can be attached.
                SetImageToItem(ID, AvailableToolsListView.Items[ID]);
            }
        }

        /// <summary>
        /// Retrieves the relevant Image from the respective ImageList and assigns it to the item
        /// </summary>
        /// <param name="Item"></param>
        /// <param name="ID"></param>
        private void SetImageToItem(string ID, UltraListViewItem Item)
        {
            // The image key is the feature's large-icon value as a string. Three sources are
            // searched in order and the first one holding the key wins. If none holds it, the item
            // keeps whatever image it already had.
            string imageKey = (AppProfiles.GetAppProfileObj().GetIconOfSize(Convert.ToInt16(ID), AppProfiles.ICONSIZE.LARGE)).ToString();
            
            //check and assign to Items image collection
            Image toolImg = m_AppInterface.GetAppImageFromResource(imageKey); //int id val
            if (toolImg != null)
            {
                Item.Appearance.Image = toolImg;
                return;
            }

            // Second source, the infrastructure ImageList. ContainsKey is checked first, so a
            // missing key moves on to the next source and is never indexed.
            System.Windows.Forms.ImageList infraImageList = m_AppInterface.GetInfrastructureImageList();
            if (infraImageList.Images.ContainsKey(imageKey))
            {
                Item.Appearance.Image = infraImageList.Images[imageKey];
                return;
            }

            System.Windows.Forms.ImageList appImagelist = m_AppInterface.GetAppDocsImageList(); //check and assign to Items image collection                               
            if (appImagelist.Images.ContainsKey(imageKey))
            {
                Item.Appearance.Image = appImagelist.Images[imageKey];
                return;
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// The mode flag and the tool list are written to the settings file first. The toolbar
        /// manager is refreshed after that, so it works from the saved settings.
        /// </summary>
        private void CustomizeSaveBtn_Click(object sender, EventArgs e)
        {
            UpdateCustomizeNodetoXml();
            UpdateToolsToXml();
            // ActiveDocType tells the application which document's toolbar to rebuild from the
            // saved settings.
            m_AppInterface.AddRecentlyusedToolstoToolbarManager(AppProfiles.GetAppProfileObj().ActiveDocType);
            Close();
        }

        /// <summary>
        /// Cancel closes without writing anything, so every list change made in the dialog is
        /// dropped.
        /// </summary>
        private void CustomizeCancelBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shared Click handler for the four list buttons. It dispatches on the control Name set in
        /// InitializeComponent, so a button whose Name matches no case does nothing.
        /// </summary>
        private void ButtonClick(object sender, EventArgs e)
        {
            DRARINIXButton Btn = sender as DRARINIXButton;
            string tag = Btn.Name;
            switch (tag)
            {
                case "AddToolBtn":
                    AddToolsToCustomizeListView();
                    break;

                case "RemoveToolBtn":
                    // The selection count is read before removal starts, because
                    // RemoveToolsFromCustomizeListView walks SelectedItems by index.
                    int SelItemCount = CustomizedToolsListView.SelectedItems.Count;
                    RemoveToolsFromCustomizeListView(SelItemCount);
                    break;

                case "UpArrowBtn":
                    MoveToolUp();
                    break;

                case "DownArrowBtn":
                    MoveToolDown();
                    break;
            }
        }

        /// <summary>
        /// An active (focused) item takes priority over the selection. A selected item is moved
        /// only when no item is active and exactly one is selected; with several selected and none
        /// active, nothing moves.
        /// </summary>
        private void MoveToolDown()
        {
            //If no item or a single item in the list do nothing
            if (CustomizedToolsListView.Items.Count <= 1)
                return;

            int ActiveItemIndx = -1;
            //Check for selected item
            if (CheckForActiveItem(ref ActiveItemIndx))
            {
                MoveActiveItemDown(ActiveItemIndx);
                return;
            }

            if (CustomizedToolsListView.SelectedItems.Count == 1)
            {
                int SelIndxVal = CustomizedToolsListView.SelectedItems[0].Index;

                // The last item cannot move down.
                if (SelIndxVal == CustomizedToolsListView.Items.Count - 1)
                    return;

                // The view is rebuilt rather than reordered in place. The items are copied out,
                // swapped in the copy, cleared from the view and added back in the new order.
                List<UltraListViewItem> TempItemsList = StoreItemsinTempList();

                List<UltraListViewItem> ModifiedItemsList = DecrementItemIndex(TempItemsList, SelIndxVal);
                CustomizedToolsListView.Items.Clear();

                foreach (UltraListViewItem Item in ModifiedItemsList)
                {
                    // Keys already added back in this pass are skipped, so no key appears twice in
                    // the view.
                    if (!CustomizedToolsListView.Items.Exists(Item.Key))
                    {
                        CustomizedToolsListView.Items.Add(Item);
                        // The icon is looked up again for each item that is added back.
                        SetImageToItem(Item.Key, Item);
                    }
                }
                //Selects the modified item
                CustomizedToolsListView.Items[(SelIndxVal + 1)].Activate();
            }
        }

        /// <summary>
        /// Moves the active item down with the same copy, swap and rebuild steps. Example: with [A,
        /// B, C] and A active at index 0, the copy becomes [B, A, C] and index 1, now A, is
        /// activated.
        /// </summary>
        private void MoveActiveItemDown(int ActvIndx)
        {
            // The last item stays where it is, which also keeps the start passed to
            // DecrementItemIndex inside the list.
            if (ActvIndx == (CustomizedToolsListView.Items.Count - 1))
                return;

            List<UltraListViewItem> TempItemsList = StoreItemsinTempList();

            List<UltraListViewItem> ModifiedItemsList = DecrementItemIndex(TempItemsList, ActvIndx);
            CustomizedToolsListView.Items.Clear();
            foreach (UltraListViewItem Item in ModifiedItemsList)
            {
                if (!CustomizedToolsListView.Items.Exists(Item.Key))
                {
                    CustomizedToolsListView.Items.Add(Item);
                    SetImageToItem(Item.Key, Item);
                }
            }
            //Selects the modified item
            CustomizedToolsListView.Items[ActvIndx + 1].Activate();
        }

        //Returns index value of active item
        private bool CheckForActiveItem(ref int ActiveIndx)
        {
            // Scans from the top and returns true at the first active item. ActiveIndx is
            // meaningful only when the result is true.
            bool RetVal = false;
            int ItemListItemsCount = CustomizedToolsListView.Items.Count;

            for (int Indx = 0; Indx < ItemListItemsCount; Indx++)
            {
                bool a = CustomizedToolsListView.Items[Indx].IsActive;
                // The index is written before the test, so on a true return it holds the active
                // item's position.
                ActiveIndx = Indx;
                if (a == true)
                    return a;
            }
            return RetVal;
        }

        /// <summary>
        /// Moves the item at selIndx one place down by swapping it with the item after it. For [A,
        /// B, C] and selIndx 0 the list becomes [B, A, C]. Callers must pass an index below Count -
        /// 1, or Reverse throws ArgumentException.
        /// </summary>
        private List<UltraListViewItem> DecrementItemIndex(List<UltraListViewItem> list, int selIndx)
        {
            list.Reverse(selIndx, 2);
            return list;
        }

        /// <summary>
        /// Mirror of MoveToolDown. The active item still wins over the selection, but the bound is
        /// the first position instead of the last.
        /// </summary>
        private void MoveToolUp()
        {
            //If no item or a single item in the list do nothing
            if (CustomizedToolsListView.Items.Count <= 1)
                return;


            int ActiveItemIndx = -1;
            //Check for selected item
            if (CheckForActiveItem(ref ActiveItemIndx))
            {
                MoveActiveItemUp(ActiveItemIndx);
                return;
            }


            if (CustomizedToolsListView.SelectedItems.Count == 1)
            {
                int SelIndxVal = CustomizedToolsListView.SelectedItems[0].Index;

                // The first item cannot move up.
                if (SelIndxVal == 0)
                    return;

                List<UltraListViewItem> TempItemsList = StoreItemsinTempList();

                // Example: [A, B, C] with B selected at index 1 becomes [B, A, C], and index 0 is
                // then activated.
                List<UltraListViewItem> ModifiedItemsList = IncrementItemIndex(TempItemsList, SelIndxVal);
                CustomizedToolsListView.Items.Clear();

                foreach (UltraListViewItem Item in ModifiedItemsList)
                {
                    CustomizedToolsListView.Items.Add(Item);
                    SetImageToItem(Item.Key, Item);
                }
                //Selects the modified item
                CustomizedToolsListView.Items[(SelIndxVal - 1)].Activate();
            }
        }

        /// <summary>
        /// Moves the active item up. An item at index 0 stays where it is, which also keeps
        /// IncrementItemIndex from getting a negative start.
        /// </summary>
        private void MoveActiveItemUp(int ActvIndx)
        {
            if (ActvIndx == 0)
                return;

            List<UltraListViewItem> TempItemsList = StoreItemsinTempList();

            List<UltraListViewItem> ModifiedItemsList = IncrementItemIndex(TempItemsList, ActvIndx);
            CustomizedToolsListView.Items.Clear();
            foreach (UltraListViewItem Item in ModifiedItemsList)
            {
                if (!CustomizedToolsListView.Items.Exists(Item.Key))
                {
                    CustomizedToolsListView.Items.Add(Item);
                    SetImageToItem(Item.Key, Item);
                }
            }
            //Selects the modified item
            CustomizedToolsListView.Items[(ActvIndx - 1)].Activate();
        }

        /// <summary>
        /// Moves the item at selIndx one place up by swapping it with the item before it. For [A,
        /// B, C] and selIndx 2 the list becomes [A, C, B]. Callers must pass an index of at least
        /// 1, or Reverse gets a negative start and throws.
        /// </summary>
        private List<UltraListViewItem> IncrementItemIndex(List<UltraListViewItem> list, int selIndx)
        {
            list.Reverse((selIndx - 1), 2);
            return list;
        }

        /// <summary>
        /// Copies the items out of the list view so the order survives Items.Clear(). The reorder
        /// methods swap within this copy and then add the items back.
        /// </summary>
        private List<UltraListViewItem> StoreItemsinTempList()
        {
            // Items are taken in index order, so position i in the returned list matches position
            // i in the view.
            List<UltraListViewItem> ItemList = new List<UltraListViewItem>(CustomizedToolsListView.Items.Count);
            for (int i = 0; i < CustomizedToolsListView.Items.Count; i++)
            {
                ItemList.Add(CustomizedToolsListView.Items[i]);
            }
            return ItemList;
        }

        /// <summary>
        /// Removes the selected favourites and then checks whether Save should stay on. Example:
        /// with items at positions 0, 2 and 4 selected, CustListCount is 3 and SelectedItems[2],
        /// [1] and [0] are taken in that order.
        /// </summary>
        private void RemoveToolsFromCustomizeListView(int CustListCount)
        {
            // Walks the selection from last to first, taking each item by its position in
            // SelectedItems before it is removed.
            for (int i = CustListCount; i > 0; i--)
            {
                UltraListViewItem Item = CustomizedToolsListView.SelectedItems[(i - 1)];
                // An item whose key is no longer in the view is skipped.
                if (CustomizedToolsListView.Items.Exists(Item.Key))
                {
                    CustomizedToolsListView.Items.Remove(Item);
                }
            }

            // An empty favourites list cannot be saved in the "selected tools" mode, so Save is
            // turned off until a tool is added again.
            if (CustomizedToolsListView.Items.Count == 0)
            {
                SaveBtn.Enabled = false;
            }

            // Clearing the selection means a second Remove click does nothing until new items are
            // selected.
            CustomizedToolsListView.SelectedItems.Clear();
        }

        /// <summary>
        /// Copies each selected available tool into the favourites and skips keys already there, so
        /// the favourites list never holds a key twice. The available list itself is not changed.
        /// </summary>
        private void AddToolsToCustomizeListView()
        {
            foreach (UltraListViewItem Item in AvailableToolsListView.SelectedItems)
            {
                if (!CustomizedToolsListView.Items.Exists(Item.Key))
                {
                    // The list item is keyed by the feature ID, and the display name is copied
                    // from the available list. The key is what AddToolsToXml later writes to the
                    // settings file.
                    CustomizedToolsListView.Items.Add(Item.Key.Clone().ToString(), Item.Value.ToString()); //Add only the Feature id instead of featurename as it yields Feature desc in Revision control
                    // Reuses the image already found for the available item, so SetImageToItem is
                    // not run again here.
                    CustomizedToolsListView.Items[Item.Key].Appearance.Image = AvailableToolsListView.Items[Item.Key].Appearance.Image;
                    m_AddedToolsList.Add(Item);
                }

                // Save is enabled even when every selected tool was already in the favourites
                // list.
                SaveBtn.Enabled = true;
            }
            //Clear the selection for AvailableToolsListView
            AvailableToolsListView.SelectedItems.Clear();
        }

        /// <summary>
        /// Handles the spin buttons by hand. It uses m_increment as the step and the editor's
        /// MinValue and MaxValue as the bounds.
        /// </summary>
        private void CustRecentToolsNumericEditor_EditorSpinButtonClick(object sender, SpinButtonClickEventArgs e)
        {
            //Get the current value from the Editor
            double val = 0;
            // A value that cannot be converted to a double leaves the editor unchanged.
            try
            {
                val = Convert.ToDouble(CustRecentToolsNumericEditor.Value);
            }
            catch
            {
                return;
            }

            // NextItem lowers the value and PreviousItem raises it by m_increment. The result is
            // then clamped to the editor's MinValue and MaxValue, set as 1 and 10 in
            // InitializeComponent. For example, 10 with PreviousItem gives 11, which is clamped
            // back to 10.
            switch (e.ButtonType)        // update the value depending on which button was clicked
            {
                case SpinButtonItem.NextItem:
                    val -= m_increment;
                    break;
                case SpinButtonItem.PreviousItem:
                    val += m_increment;
                    break;
            }

            // The bounds are read from the editor on every click, so a change to MinValue or
            // MaxValue changes the clamp as well.
            double min = Convert.ToDouble(CustRecentToolsNumericEditor.MinValue);
            double max = Convert.ToDouble(CustRecentToolsNumericEditor.MaxValue);

            if (val < min)
            {
                val = min;
            }
            else if (val > max)
            {
                val = max;
            }

            // Writing Value back shows the clamped number in the editor.
            CustRecentToolsNumericEditor.Value = val;
        }

        #endregion
        #region LoadForm

        /// <summary>
        /// A missing CustomizeFavoriteTools node leaves the radio option and both lists at their
        /// designer defaults. A node whose text is exactly "No" (case-sensitive) selects the
        /// recent-tools mode. Any other text loads the saved favourites list and selects the
        /// selected-tools mode.
        /// </summary>
        private void CustomizeRecentlyUsedFeatures_Load(object sender, EventArgs e)
        {
            // The settings file is loaded fresh each time the form loads, so it reflects any
            // earlier Save. If the file cannot be loaded, XmlDocument.Load throws.
            XmlDocument theXMLDocument = GetEsSettingXmlDocument();
            // The path is relative to the document element, so App_Settings must be a direct child
            // of the root.
            XmlNode SettingsNode = theXMLDocument.DocumentElement.SelectSingleNode("App_Settings/CustomizeFavoriteTools");
            if (SettingsNode != null)
            {
                if (String.Compare(SettingsNode.InnerText, "No") == 0)
                {
                    drarinixCustomizeOptSet.CheckedIndex = 0;
                    return;
                }

                // In this path the count editor, which InitializeComponent hides, is set back to
                // 5.
                CustRecentToolsNumericEditor.Value = 5;

                // The favourites are loaded before CheckedIndex is set, so any handler that reacts
                // to the mode change already sees the loaded items.
                ReadCustomizedToolsFromXml();
                drarinixCustomizeOptSet.CheckedIndex = 1;

            }
        }
        #endregion
        /// <summary>
        /// Enables or disables the list views and the add, remove and move buttons together.
        /// </summary>
        private void UILayout(bool status)
        {
            AvailableToolsListView.Enabled = status;
            AvailableToolsListView.Focus();
            CustomizedToolsListView.Enabled = status;
            CustomizedToolsListView.Focus();
            AddToolBtn.Enabled = status;
            RemoveToolBtn.Enabled = status;
            UpArrowBtn.Enabled = status;
            DownArrowBtn.Enabled = status;
        }

        #region Tooltips on Buttons

        /// <summary>
        /// Builds a new tooltip for the button on each call and shows it at the button's top-left
        /// corner, converted to screen coordinates.
        /// </summary>
        private void ShowToolTip(DRARINIXButton Btn, string ToolTipText)
        {
            ultraToolTipManager.DisplayStyle = ToolTipDisplayStyle.Office2007;
            UltraToolTipInfo superTip = new UltraToolTipInfo();
            superTip.ToolTipText = ToolTipText;
            Point Pt = new Point(0, 0);
            Point p = Btn.PointToScreen(Pt);
            ultraToolTipManager.SetUltraToolTip(Btn, superTip);
            ultraToolTipManager.ShowToolTip(Btn, true, p);
        }

        /// <summary>
        /// Chooses the tooltip text by control Name, using the same names as ButtonClick.
        /// </summary>
        private void ButtonMouseHover(object sender, System.EventArgs e)
        {
            DRARINIXButton Btn = sender as DRARINIXButton;
            string tag = Btn.Name;
            switch (tag)
            {
                case "AddToolBtn":
                    ShowToolTip(Btn, "Add");
                    break;

                case "RemoveToolBtn":
                    ShowToolTip(Btn, "Remove");
                    break;

                case "UpArrowBtn":
                    ShowToolTip(Btn, "Move up");
                    break;

                case "DownArrowBtn":
                    ShowToolTip(Btn, "Move down");
                    break;
            }
        }
        #endregion
        #region XML READ/WRITE

        /// <summary>
        /// Each call reads the file from disk again, so a caller that saved in between gets the
        /// latest content. A missing or malformed file makes Load throw.
        /// </summary>
        private XmlDocument GetEsSettingXmlDocument()
        {
            XmlDocument theXMLDocument = new XmlDocument();

            theXMLDocument.Load(m_EsSettingsPath);
            return theXMLDocument;
        }

        /// <summary>
        /// Reads the saved favourites through GeneralSettings.RecentFeaturesList rather than
        /// parsing the XML file here.
        /// </summary>
        private void ReadCustomizedToolsFromXml()
        {
            //Read The Settings.xml, add ids to the customized list view

            List<KeyValuePair<string, string>> retValList;
            retValList = GeneralSettings.RecentFeaturesList.GetAllRecentlyUsedToolsLog();
            // A null log leaves the favourites list as it is.
            if (retValList == null) return;

            //Fill in the Customize List view 
            foreach (KeyValuePair<string, string> toolPair in retValList)
            {
                // Each key is parsed as an Int16 feature ID, and '&' is stripped from the display
                // name, as in the available list.
                String FeatureName = AppProfiles.GetAppProfileObj().GetFeatureDisplayName(Convert.ToInt16(toolPair.Key)); 
                FeatureName = Regex.Replace(FeatureName, "&", "");   //remove & from the tool name

                // A feature can be logged under several document types, so only its first entry is
                // added.
                if (!CustomizedToolsListView.Items.Exists(toolPair.Key))
                {
                    CustomizedToolsListView.Items.Add(toolPair.Key, FeatureName);
                    SetImageToItem(toolPair.Key, CustomizedToolsListView.Items[toolPair.Key]);
                }
            }
        }


        /// <summary>
        /// Maps the radio choice to a boolean: index 0 (recent tools) stores false and any other
        /// index stores true. SaveSettings then writes it out.
        /// </summary>
        private void UpdateCustomizeNodetoXml()
        {
            if (drarinixCustomizeOptSet.CheckedIndex == 0)
                GeneralSettings.CommonSettings.CustomizeFavoriteTools = false;
            else
                GeneralSettings.CommonSettings.CustomizeFavoriteTools = true;
            GeneralSettings.CommonSettings.SaveSettings();
        }

        private void UpdateToolsToXml()
        {
            // In the recent-tools mode the RecentFeatures content is replaced from the settings
            // document, and the customised list is not written.
            if (drarinixCustomizeOptSet.CheckedIndex == 0)
            {
                GeneralSettings.RecentFeaturesList.ReplaceRecentFeatureSettings(GeneralUtility.GetEsSettingsXmlDocument());
                return;
            }
            AddToolsToXml();
        }

        /// <summary>
        /// Existing RecentFeatures entries are cleared only when there is at least one favourite to
        /// write. If the list is empty, the entries already in the file are kept.
        /// </summary>
        private void AddToolsToXml()
        {
            //Clear the tools under RecentFeatures otherwise duplicates wil be added
            if (CustomizedToolsListView.Items.Count > 0)
            {
                ClearAllRecentFeatureNodes();
            }

            foreach (UltraListViewItem ItemNode in CustomizedToolsListView.Items)
            {
                int Id = Convert.ToInt32(ItemNode.Key);
                // Each feature is written once for each document type it belongs to, in the order
                // GetFeatureDocumentType returns them.
                foreach (short doctype in AppProfiles.GetAppProfileObj().GetFeatureDocumentType(ItemNode.Key))
                {
                    // A negative doc type ends the loop, so any doc types listed after it are not
                    // written for this feature.
                    if (doctype < 0)
                    {
                        //When the individual feature does not belong to any document doctype will be set to -1
                        //In this case skip it and do not add the feature to the XML
                        break;
                    }
                    // Each call loads, edits and saves the whole settings file. A feature is
                    // written once under each document type it belongs to.
                    AddtoRecentlyUsedToolsLog(doctype, ItemNode.Key);
                }
            }

        }

        /// <summary>
        /// Removes all children and attributes of RecentFeatures, then saves the file even when the
        /// node was not found.
        /// </summary>
        private void ClearAllRecentFeatureNodes()
        {
            // Empties RecentFeatures so the adds that follow start from an empty node. The file is
            // saved here, and each later add loads it again.
            XmlDocument theXMLDocument = GetEsSettingXmlDocument();
            XmlNode FeatureListNode;
            FeatureListNode = theXMLDocument.DocumentElement.SelectSingleNode("RecentFeatures");
            if (FeatureListNode != null)
            {
                FeatureListNode.RemoveAll();
            }
            theXMLDocument.Save(m_EsSettingsPath);
        }

        /// <summary>
        /// Matches on the first attribute of each Document node, whatever its name. Returns null
        /// when no node matches.
        /// </summary>
        private XmlNode GetDocumentNode(XmlNodeList FeatDocNodeList, string Doctype)
        {
            // Attributes[0] is the first attribute on the node. CreateFeatureNodeElement sets ID
            // before TabName, so for Document nodes made there this is the ID.
            foreach (XmlNode nd in FeatDocNodeList)
            {
                if (nd.Attributes[0].Value == Doctype)
                    return nd;
            }
            return null;
        }

        /// <summary>
        /// Adds Key as a Feature under the Document node for docType. The Document node is created
        /// under RecentFeatures if it does not exist yet. Features are appended in call order,
        /// which keeps the order of the customised list within each document.
        /// </summary>
        private void AddtoRecentlyUsedToolsLog(short docType, string Key)
        {
            // Loads the file fresh and saves it at the end, so the file on disk is updated after
            // every single feature.
            XmlDocument theXMLDocument = GetEsSettingXmlDocument();
            XmlElement EsSettings = theXMLDocument.DocumentElement;
            XmlNode FeatureListNode;
            FeatureListNode = EsSettings.SelectSingleNode("RecentFeatures");
            // RecentFeatures must already exist in the file, because new Document nodes are
            // appended to FeatureListNode.
            XmlNodeList FeatDocNodeList = EsSettings.SelectNodes("RecentFeatures/Document");
            XmlNode retNode = null;

            // Both branches that create a Document node do the same work; the first add after
            // ClearAllRecentFeatureNodes takes the else branch. Example: features 12 and 30, both
            // in document type 2, give one Document with ID="2" and two Feature children.
            if (FeatDocNodeList.Count != 0)
            {
                XmlNode result = GetDocumentNode(FeatDocNodeList, docType.ToString());
                if (result == null)
                {
                    retNode = CreateFeatureNodeElement(theXMLDocument, FeatureListNode, "Document", null, "ID", docType.ToString());
                    GeneralUtility.CreateNode(theXMLDocument, retNode, "Feature", Key);
                }
                else
                {
                    GeneralUtility.CreateNode(theXMLDocument, result, "Feature", Key);
                }
            }
            else
            {
                retNode = CreateFeatureNodeElement(theXMLDocument, FeatureListNode, "Document", null, "ID", docType.ToString());
                GeneralUtility.CreateNode(theXMLDocument, retNode, "Feature", Key);
            }

            theXMLDocument.Save(m_EsSettingsPath);
        }

        /// <summary>
        /// Appends a new element to parentNode. When an attribute name and value are given, a
        /// TabName="Home" attribute is always added as well.
        /// </summary>
        private XmlNode CreateFeatureNodeElement(XmlDocument mainDoc, XmlNode parentNode, string mainText, string innerText, string attrID, string attrVal)
        {
            // The element is created with an empty namespace URI.
            XmlNode childNode = mainDoc.CreateNode(XmlNodeType.Element, mainText, "");
            // Attributes are set only when both the name and the value are non-null.
            // AddtoRecentlyUsedToolsLog always passes both, so its Document nodes get ID and then
            // TabName.
            if (attrID != null && attrVal != null)
            {
                (childNode as XmlElement).SetAttribute(attrID, attrVal);
                (childNode as XmlElement).SetAttribute("TabName", "Home");
            }
            // The callers here pass null, which leaves the element with no text.
            if (innerText != null)
            {
                childNode.InnerText = innerText;
            }
            parentNode.AppendChild(childNode);
            return childNode;
        }

        #endregion
        #region RadioButton Event
        /// <summary>
        /// In the recent-tools mode the list controls are disabled but Save stays enabled. In the
        /// selected-tools mode Save is enabled only when the favourites list has at least one tool.
        /// </summary>
        private void drarinixCustomizeOptSet_ValueChanged(object sender, EventArgs e)
        {
            if (drarinixCustomizeOptSet.CheckedIndex == 0)
            {
                UILayout(false);
                SaveBtn.Enabled = true;
                return;
            }
            // The list controls are enabled again before the Save state is checked.
            UILayout(true);

            if (CustomizedToolsListView.Items.Count > 0)
            {
                SaveBtn.Enabled = true;
            }
            else
            {
                SaveBtn.Enabled = false;
            }
        }
        #endregion
        #endregion

        #region InitializingComponent
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the tooltip manager, before the base
            // form does its own cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomizeFavoriteTools));
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.SpinEditorButton spinEditorButton1 = new Infragistics.Win.UltraWinEditors.SpinEditorButton();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this.CustListBtnGrpBox = new Infragistics.Win.Misc.UltraGroupBox();
            this.AvailableGrpBox = new DRARINIXGroupBox();
            this.AvailableToolsListView = new DRARINIXListView();
            this.CustomlistGrpBox = new DRARINIXGroupBox();
            this.CustomizedToolsListView = new DRARINIXListView();
            this.drarinixLabel2 = new DRARINIXLabel();
            this.AvailableLabel = new DRARINIXLabel();
            this.DownArrowBtn = new DRARINIXButton();
            this.UpArrowBtn = new DRARINIXButton();
            this.RemoveToolBtn = new DRARINIXButton();
            this.AddToolBtn = new DRARINIXButton();
            this.ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.drarinixGroupBox2 = new DRARINIXGroupBox();
            this.CustRecentToolsNumericEditor = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.drarinixCustomizeOptSet = new DRARINIXRadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.MasterGroupBox)).BeginInit();
            this.MasterGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BottomGroupBox)).BeginInit();
            this.BottomGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustListBtnGrpBox)).BeginInit();
            this.CustListBtnGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AvailableGrpBox)).BeginInit();
            this.AvailableGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AvailableToolsListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustomlistGrpBox)).BeginInit();
            this.CustomlistGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CustomizedToolsListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixGroupBox2)).BeginInit();
            this.drarinixGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CustRecentToolsNumericEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixCustomizeOptSet)).BeginInit();
            this.SuspendLayout();
            // 
            // MasterGroupBox
            // 
            this.MasterGroupBox.Controls.Add(this.drarinixGroupBox2);
            this.MasterGroupBox.Controls.Add(this.CustListBtnGrpBox);
            this.MasterGroupBox.Controls.SetChildIndex(this.CustListBtnGrpBox, 0);
            this.MasterGroupBox.Controls.SetChildIndex(this.BottomGroupBox, 0);
            this.MasterGroupBox.Controls.SetChildIndex(this.drarinixGroupBox2, 0);
            // 
            // BottomGroupBox
            // 
            this.BottomGroupBox.Location = new System.Drawing.Point(1, 431);
            this.BottomGroupBox.Size = new System.Drawing.Size(412, 40);
            this.BottomGroupBox.TabIndex = 5;
            // 
            // SaveBtn
            // 
            this.SaveBtn.Click += new System.EventHandler(this.CustomizeSaveBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.Click += new System.EventHandler(this.CustomizeCancelBtn_Click);
            // 
            // Title
            // 
            this.Title.Location = new System.Drawing.Point(65, 11);
            this.Title.TabIndex = 0;
            this.Title.Text = "Configure Favorite Tools";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            // 
            // CustListBtnGrpBox
            // 
            appearance31.BackColor = System.Drawing.Color.Transparent;
            this.CustListBtnGrpBox.Appearance = appearance31;
            this.CustListBtnGrpBox.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Etched;
            this.CustListBtnGrpBox.Controls.Add(this.AvailableGrpBox);
            this.CustListBtnGrpBox.Controls.Add(this.CustomlistGrpBox);
            this.CustListBtnGrpBox.Controls.Add(this.drarinixLabel2);
            this.CustListBtnGrpBox.Controls.Add(this.AvailableLabel);
            this.CustListBtnGrpBox.Controls.Add(this.DownArrowBtn);
            this.CustListBtnGrpBox.Controls.Add(this.UpArrowBtn);
            this.CustListBtnGrpBox.Controls.Add(this.RemoveToolBtn);
            this.CustListBtnGrpBox.Controls.Add(this.AddToolBtn);
            this.CustListBtnGrpBox.Location = new System.Drawing.Point(1, 120);
            this.CustListBtnGrpBox.Name = "CustListBtnGrpBox";
            this.CustListBtnGrpBox.Size = new System.Drawing.Size(401, 308);
            this.CustListBtnGrpBox.TabIndex = 3;
            // 
            // AvailableGrpBox
            // 
            appearance29.BackColor = System.Drawing.Color.Transparent;
            this.AvailableGrpBox.Appearance = appearance29;
            this.AvailableGrpBox.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Etched;
            this.AvailableGrpBox.Controls.Add(this.AvailableToolsListView);
            appearance18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(70)))), ((int)(((byte)(213)))));
            this.AvailableGrpBox.HeaderAppearance = appearance18;
            this.AvailableGrpBox.Location = new System.Drawing.Point(5, 11);
            this.AvailableGrpBox.Name = "AvailableGrpBox";
            this.AvailableGrpBox.Size = new System.Drawing.Size(169, 295);
            this.AvailableGrpBox.TabIndex = 2;
            // 
            // AvailableToolsListView
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.AvailableToolsListView.Appearance = appearance1;
            this.AvailableToolsListView.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this.AvailableToolsListView.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.AvailableToolsListView.ItemSettings.HotTracking = true;
            appearance2.BackColor = System.Drawing.Color.LightSteelBlue;
            appearance2.FontData.UnderlineAsString = "False";
            appearance2.ForeColor = System.Drawing.Color.Black;
            this.AvailableToolsListView.ItemSettings.HotTrackingAppearance = appearance2;
            appearance3.BackColor = System.Drawing.Color.LightSteelBlue;
            appearance3.ForeColor = System.Drawing.Color.Black;
            this.AvailableToolsListView.ItemSettings.SelectedAppearance = appearance3;
            this.AvailableToolsListView.Location = new System.Drawing.Point(8, 4);
            this.AvailableToolsListView.Name = "AvailableToolsListView";
            appearance25.BackColor = System.Drawing.Color.White;
            appearance25.BackColor2 = System.Drawing.Color.LightSteelBlue;
            appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            this.AvailableToolsListView.ScrollBarLook.ButtonAppearance = appearance25;
            appearance26.BackColor = System.Drawing.Color.White;
            appearance26.BackColor2 = System.Drawing.Color.LightSteelBlue;
            appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.AvailableToolsListView.ScrollBarLook.ThumbAppearance = appearance26;
            this.AvailableToolsListView.ScrollBarLook.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007;
            this.AvailableToolsListView.Size = new System.Drawing.Size(154, 285);
            this.AvailableToolsListView.TabIndex = 0;
            this.AvailableToolsListView.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.AvailableToolsListView.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.AvailableToolsListView.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.AvailableToolsListView.ViewSettingsList.ImageSize = new System.Drawing.Size(24, 24);
            this.AvailableToolsListView.ViewSettingsList.MultiColumn = false;
            // 
            // CustomlistGrpBox
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.CustomlistGrpBox.Appearance = appearance4;
            this.CustomlistGrpBox.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Etched;
            this.CustomlistGrpBox.Controls.Add(this.CustomizedToolsListView);
            appearance5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(70)))), ((int)(((byte)(213)))));
            this.CustomlistGrpBox.HeaderAppearance = appearance5;
            this.CustomlistGrpBox.Location = new System.Drawing.Point(203, 10);
            this.CustomlistGrpBox.Name = "CustomlistGrpBox";
            this.CustomlistGrpBox.Size = new System.Drawing.Size(166, 297);
            this.CustomlistGrpBox.TabIndex = 4;
            // 
            // CustomizedToolsListView
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.CustomizedToolsListView.Appearance = appearance6;
            this.CustomizedToolsListView.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            appearance7.BackColor = System.Drawing.Color.LightSteelBlue;
            appearance7.FontData.UnderlineAsString = "False";
            appearance7.ForeColor = System.Drawing.Color.Black;
            this.CustomizedToolsListView.ItemSettings.ActiveAppearance = appearance7;
            this.CustomizedToolsListView.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.CustomizedToolsListView.ItemSettings.HideSelection = false;
            this.CustomizedToolsListView.ItemSettings.HotTracking = true;
            appearance8.BackColor = System.Drawing.Color.LightSteelBlue;
            appearance8.FontData.UnderlineAsString = "False";
            appearance8.ForeColor = System.Drawing.Color.Black;
            this.CustomizedToolsListView.ItemSettings.HotTrackingAppearance = appearance8;
            appearance9.BackColor = System.Drawing.Color.LightSteelBlue;
            appearance9.FontData.UnderlineAsString = "False";
            appearance9.ForeColor = System.Drawing.Color.Black;
            this.CustomizedToolsListView.ItemSettings.SelectedAppearance = appearance9;
            this.CustomizedToolsListView.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Extended;
            this.CustomizedToolsListView.Location = new System.Drawing.Point(13, 5);
            this.CustomizedToolsListView.Name = "CustomizedToolsListView";
            appearance22.BackColor = System.Drawing.Color.White;
            appearance22.BackColor2 = System.Drawing.Color.LightSteelBlue;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            this.CustomizedToolsListView.ScrollBarLook.ButtonAppearance = appearance22;
            appearance24.BackColor = System.Drawing.Color.White;
            appearance24.BackColor2 = System.Drawing.Color.LightSteelBlue;
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.CustomizedToolsListView.ScrollBarLook.ThumbAppearance = appearance24;
            this.CustomizedToolsListView.ScrollBarLook.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007;
            this.CustomizedToolsListView.Size = new System.Drawing.Size(150, 285);
            this.CustomizedToolsListView.TabIndex = 0;
            this.CustomizedToolsListView.UseAppStyling = false;
            this.CustomizedToolsListView.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.CustomizedToolsListView.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.CustomizedToolsListView.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.CustomizedToolsListView.ViewSettingsList.ImageSize = new System.Drawing.Size(24, 24);
            this.CustomizedToolsListView.ViewSettingsList.MultiColumn = false;
            // 
            // drarinixLabel2
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.drarinixLabel2.Appearance = appearance10;
            this.drarinixLabel2.Location = new System.Drawing.Point(219, -2);
            this.drarinixLabel2.Name = "drarinixLabel2";
            this.drarinixLabel2.Size = new System.Drawing.Size(133, 15);
            this.drarinixLabel2.TabIndex = 19;
            this.drarinixLabel2.Text = "Favorite Tools";
            // 
            // AvailableLabel
            // 
            appearance11.BackColor = System.Drawing.Color.Transparent;
            this.AvailableLabel.Appearance = appearance11;
            this.AvailableLabel.Location = new System.Drawing.Point(17, -2);
            this.AvailableLabel.Name = "AvailableLabel";
            this.AvailableLabel.Size = new System.Drawing.Size(158, 15);
            this.AvailableLabel.TabIndex = 18;
            this.AvailableLabel.Text = "Available Tools";
            // 
            // DownArrowBtn
            // 
            appearance12.Image = ((object)(resources.GetObject("appearance22.Image")));
            appearance12.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance12.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.DownArrowBtn.Appearance = appearance12;
            appearance14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(210)))), ((int)(((byte)(238)))));
            this.DownArrowBtn.HotTrackAppearance = appearance14;
            this.DownArrowBtn.ImageSize = new System.Drawing.Size(12, 12);
            this.DownArrowBtn.Location = new System.Drawing.Point(369, 49);
            this.DownArrowBtn.Name = "DownArrowBtn";
            this.DownArrowBtn.ShowOutline = false;
            this.DownArrowBtn.Size = new System.Drawing.Size(25, 21);
            this.DownArrowBtn.TabIndex = 5;
            this.DownArrowBtn.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.DownArrowBtn.Click += new System.EventHandler(this.ButtonClick);
            this.DownArrowBtn.MouseHover += new System.EventHandler(this.ButtonMouseHover);
            // 
            // UpArrowBtn
            // 
            appearance17.Image = ((object)(resources.GetObject("appearance24.Image")));
            appearance17.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance17.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.UpArrowBtn.Appearance = appearance17;
            appearance15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(210)))), ((int)(((byte)(238)))));
            this.UpArrowBtn.HotTrackAppearance = appearance15;
            this.UpArrowBtn.ImageSize = new System.Drawing.Size(12, 12);
            this.UpArrowBtn.Location = new System.Drawing.Point(369, 13);
            this.UpArrowBtn.Name = "UpArrowBtn";
            this.UpArrowBtn.ShowOutline = false;
            this.UpArrowBtn.Size = new System.Drawing.Size(25, 21);
            this.UpArrowBtn.TabIndex = 4;
            this.UpArrowBtn.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.UpArrowBtn.Click += new System.EventHandler(this.ButtonClick);
            this.UpArrowBtn.MouseHover += new System.EventHandler(this.ButtonMouseHover);
            // 
            // RemoveToolBtn
            // 
            appearance16.Image = ((object)(resources.GetObject("appearance26.Image")));
            appearance16.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance16.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.RemoveToolBtn.Appearance = appearance16;
            appearance23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(210)))), ((int)(((byte)(238)))));
            this.RemoveToolBtn.HotTrackAppearance = appearance23;
            this.RemoveToolBtn.ImageSize = new System.Drawing.Size(12, 12);
            this.RemoveToolBtn.Location = new System.Drawing.Point(177, 155);
            this.RemoveToolBtn.Name = "RemoveToolBtn";
            appearance13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(159)))), ((int)(((byte)(219)))));
            appearance13.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.RemoveToolBtn.PressedAppearance = appearance13;
            this.RemoveToolBtn.ShowOutline = false;
            this.RemoveToolBtn.Size = new System.Drawing.Size(25, 21);
            this.RemoveToolBtn.TabIndex = 3;
            this.RemoveToolBtn.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.RemoveToolBtn.Click += new System.EventHandler(this.ButtonClick);
            this.RemoveToolBtn.MouseHover += new System.EventHandler(this.ButtonMouseHover);
            // 
            // AddToolBtn
            // 
            appearance27.Image = ((object)(resources.GetObject("appearance29.Image")));
            appearance27.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance27.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.AddToolBtn.Appearance = appearance27;
            appearance28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(210)))), ((int)(((byte)(238)))));
            this.AddToolBtn.HotTrackAppearance = appearance28;
            this.AddToolBtn.ImageSize = new System.Drawing.Size(12, 12);
            this.AddToolBtn.Location = new System.Drawing.Point(177, 118);
            this.AddToolBtn.Name = "AddToolBtn";
            this.AddToolBtn.ShowOutline = false;
            this.AddToolBtn.Size = new System.Drawing.Size(25, 21);
            this.AddToolBtn.TabIndex = 2;
            this.AddToolBtn.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.AddToolBtn.Click += new System.EventHandler(this.ButtonClick);
            this.AddToolBtn.MouseHover += new System.EventHandler(this.ButtonMouseHover);
            // 
            // ultraToolTipManager
            // 
            this.ultraToolTipManager.ContainingControl = this;
            // 
            // drarinixGroupBox2
            // 
            appearance33.BackColor = System.Drawing.Color.Transparent;
            this.drarinixGroupBox2.Appearance = appearance33;
            this.drarinixGroupBox2.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Etched;
            this.drarinixGroupBox2.Controls.Add(this.CustRecentToolsNumericEditor);
            this.drarinixGroupBox2.Controls.Add(this.drarinixCustomizeOptSet);
            appearance19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(70)))), ((int)(((byte)(213)))));
            this.drarinixGroupBox2.HeaderAppearance = appearance19;
            this.drarinixGroupBox2.Location = new System.Drawing.Point(13, 66);
            this.drarinixGroupBox2.Name = "drarinixGroupBox2";
            this.drarinixGroupBox2.Size = new System.Drawing.Size(354, 51);
            this.drarinixGroupBox2.TabIndex = 11;
            // 
            // CustRecentToolsNumericEditor
            // 
            this.CustRecentToolsNumericEditor.ButtonsRight.Add(spinEditorButton1);
            this.CustRecentToolsNumericEditor.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonSplitButton;
            this.CustRecentToolsNumericEditor.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.CustRecentToolsNumericEditor.Location = new System.Drawing.Point(204, 4);
            this.CustRecentToolsNumericEditor.MaxValue = 10;
            this.CustRecentToolsNumericEditor.MinValue = 1;
            this.CustRecentToolsNumericEditor.Name = "CustRecentToolsNumericEditor";
            this.CustRecentToolsNumericEditor.PromptChar = ' ';
            this.CustRecentToolsNumericEditor.Size = new System.Drawing.Size(68, 21);
            this.CustRecentToolsNumericEditor.TabIndex = 8;
            this.CustRecentToolsNumericEditor.Value = 5;
            this.CustRecentToolsNumericEditor.Visible = false;
            this.CustRecentToolsNumericEditor.EditorSpinButtonClick += new Infragistics.Win.UltraWinEditors.SpinButtonClickEventHandler(this.CustRecentToolsNumericEditor_EditorSpinButtonClick);
            // 
            // drarinixCustomizeOptSet
            // 
            appearance30.BackColor = System.Drawing.Color.Transparent;
            appearance30.FontData.BoldAsString = "False";
            this.drarinixCustomizeOptSet.Appearance = appearance30;
            this.drarinixCustomizeOptSet.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem1.DataValue = "Default Item";
            valueListItem1.DisplayText = "Add recent tools to favorites";
            valueListItem2.DataValue = "ValueListItem1";
            valueListItem2.DisplayText = "Add selected tools to favorites";
            this.drarinixCustomizeOptSet.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.drarinixCustomizeOptSet.ItemSpacingHorizontal = 20;
            this.drarinixCustomizeOptSet.ItemSpacingVertical = 7;
            this.drarinixCustomizeOptSet.Location = new System.Drawing.Point(7, 0);
            this.drarinixCustomizeOptSet.Name = "drarinixCustomizeOptSet";
            this.drarinixCustomizeOptSet.Size = new System.Drawing.Size(333, 41);
            this.drarinixCustomizeOptSet.TabIndex = 0;
            this.drarinixCustomizeOptSet.ValueChanged += new System.EventHandler(this.drarinixCustomizeOptSet_ValueChanged);
            // 
            // CustomizeFavoriteTools
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(414, 472);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomizeFavoriteTools";
            this.ShowInTaskbar = false;
            this.Text = "Configure Favorite Tools";
            this.Load += new System.EventHandler(this.CustomizeRecentlyUsedFeatures_Load);
            ((System.ComponentModel.ISupportInitialize)(this.MasterGroupBox)).EndInit();
            this.MasterGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BottomGroupBox)).EndInit();
            this.BottomGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustListBtnGrpBox)).EndInit();
            this.CustListBtnGrpBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.AvailableGrpBox)).EndInit();
            this.AvailableGrpBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.AvailableToolsListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustomlistGrpBox)).EndInit();
            this.CustomlistGrpBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CustomizedToolsListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixGroupBox2)).EndInit();
            this.drarinixGroupBox2.ResumeLayout(false);
            this.drarinixGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CustRecentToolsNumericEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixCustomizeOptSet)).EndInit();
            this.ResumeLayout(false);

        } 
        #endregion
    }
}
