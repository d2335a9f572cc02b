/*
 * A modal Windows Forms dialog hosts a WPF user control that lets the user pick favourite tools
 * from all toolbar features and save them to EsSettings.xml. The constructor binds two observable
 * collections to the hosted list views and resolves the settings path. Display fills the available
 * list from every document toolbar's feature IDs and then shows the dialog; its Load handler reads
 * the saved choice and, when customizing is on, the saved tools. Buttons route through ButtonClick
 * to add, remove and reorder entries in the customized collection. Saving writes the customize
 * flag, then either replaces the recent-feature settings or rebuilds RecentFeatures with one
 * Feature per document type, and finally asks the host to refresh its toolbar.
 */
namespace DRARINIX.EnSuite
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using System.Xml;
    using DRARINIX.EnSuiteUIUtility;
    using Microsoft.Win32;
    using System.Windows.Media;
    using DRARINIX.LorlaLio;
    using System.Windows.Media.Imaging;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Both collections are bound as ItemsSource, availableToolCollection to AvailableToolsListView
    /// and customiseToolsCollections to CustomizedToolsListView. Because they are
    /// ObservableCollection instances, adding, removing or moving items updates the WPF lists with
    /// no further calls.
    /// </summary>
    public class WPFFavoriteTools : Form
    {
        /// <summary>
        /// Host services used for the application name, image lookups and the toolbar refresh. Only
        /// the parameterized constructor sets it, so with the parameterless constructor it stays
        /// null.
        /// </summary>
        private IAppInterface m_AppInterface;
        /// <summary>
        /// Full path of EsSettings.xml. Each read-modify-write helper below loads and saves this
        /// file afresh.
        /// </summary>
        private string m_EsSettingsPath;

        #region " Customize Tab Declarations "

        /// <summary>
        /// Setting the value stores it and invalidates the form so that it repaints. The default of
        /// 1.00 comes from m_increment.
        /// </summary>
        [Category("_SetSpin")]
        [Description("Set the Spin's Increment value")]
        [Browsable(true)]
        public double Increment
        {
            get
            {
                return this.m_increment;
            }

            set
            {
                this.m_increment = value;
                this.Invalidate();
            }
        }

        #endregion
        #region " Class Scope Declarations "
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Integration.ElementHost elementHost1;
        private WPFFavouritesUC wpfFavouritesUC1;
        private DRARINIX.LorlaLio.WPFRadioButton drarinixCustomizeOptSet1;
        private DRARINIX.LorlaLio.WPFRadioButton drarinixCustomizeOptSet2;
        private DRARINIX.LorlaLio.WPFButton DownArrowBtn;
        private DRARINIX.LorlaLio.WPFButton UpArrowBtn;
        private DRARINIX.LorlaLio.WPFButton RemoveToolBtn;
        private DRARINIX.LorlaLio.WPFButton AddToolBtn;
        private DRARINIX.LorlaLio.WPFButton SaveBtn;
        private DRARINIX.LorlaLio.WPFButton cancelBtn;
        private DRARINIX.LorlaLio.WPFListView CustomizedToolsListView;
        private DRARINIX.LorlaLio.WPFListView AvailableToolsListView;

        private ArrayList m_AddedToolsList = new ArrayList();
        /// <summary>
        /// Deduplicated by ID in AddToAvailableToolsListView, so a feature that sits on several
        /// toolbars is listed only once.
        /// </summary>
        private ObservableCollection<FavoriteToolsCollection> availableToolCollection = new ObservableCollection<FavoriteToolsCollection>();
        /// <summary>
        /// The ordered list the user builds. On save, Feature nodes are written in this order, and
        /// MoveToolUp and MoveToolDown reorder it in place.
        /// </summary>
        private ObservableCollection<FavoriteToolsCollection> customiseToolsCollections = new ObservableCollection<FavoriteToolsCollection>();
        private double m_increment = 1.00;

        #endregion

        #region " Constructors "

        /// <summary>
        /// Builds the UI only. The list views are not bound to the collections, and m_AppInterface
        /// stays null.
        /// </summary>
        public WPFFavoriteTools()
        {
            this.InitializeComponent();
        }

        public WPFFavoriteTools(IAppInterface AppInterface)
        {
            this.InitializeComponent();

            // Binding happens before any items are added, so later Add, Move and Remove calls show
            // up in the lists directly.
            this.AvailableToolsListView.ItemsSource = availableToolCollection;
            this.CustomizedToolsListView.ItemsSource = customiseToolsCollections;

            this.m_AppInterface = AppInterface;
            // The path is built by GeneralUtility from the host's application name and the file
            // name EsSettings.xml.
            string settingsfilepath = GeneralUtility.GetApplicationDataPath(this.m_AppInterface.GetApplicationName(), "EsSettings.xml");
            this.m_EsSettingsPath = settingsfilepath;
        }

        #endregion

        #region " Public Methods "

        /// <summary>
        /// Fills the available list before ShowDialog, which raises Load and blocks until the
        /// dialog closes. The Load handler fills only the customized side.
        /// </summary>
        public void Display(Form Parent)
        {
            this.PopulateAvailableToolsList();

            this.ShowDialog();
        }

        /// <summary>
        /// Collects the feature IDs of every document toolbar the profile reports, using each
        /// toolbar's Key. IDs repeated across toolbars are kept here and dropped when they are
        /// added to the view.
        /// </summary>
        private void PopulateAvailableToolsList()
        {
            AppProfiles appProfile = AppProfiles.GetAppProfileObj();
            List<KeyValuePair<string, string>> toolbars = appProfile.GetAllDocumentToolbars();
            ArrayList ToolbarIds = new ArrayList();
            foreach (KeyValuePair<string, string> toolbar in toolbars)
            {
                ArrayList alltoolbars = appProfile.GetAllToolbarFeatureIDs(toolbar.Key);
                ToolbarIds.AddRange(alltoolbars);
            }

            this.AddToAvailableToolsListView(ToolbarIds);
        }

        private void AddToAvailableToolsListView(ArrayList featureIDList)
        {
            foreach (string ID in featureIDList)
            {
                // Skips IDs that are already listed. For example, a feature on two toolbars yields
                // a single entry.
                if (!(availableToolCollection.Any(x => x.ID == ID)))
                {
                    FavoriteToolsCollection objItems = new FavoriteToolsCollection();
                   
                    // IDs are parsed as Int16, so an ID that is not numeric, or lies outside
                    // -32768..32767, throws here.
                    string displayname = AppProfiles.GetAppProfileObj().GetFeatureDisplayName(Convert.ToInt16(ID));
                    // Removes every '&' from the name. For example, "&Open" becomes "Open".
                    displayname = Regex.Replace(displayname, "&", "");
                    objItems.ID = ID;
                    objItems.DisplayName = displayname;
                    this.SetImageToItem(ID, ref objItems);

                    availableToolCollection.Add(objItems);
                }
            }
        }

        /// <summary>
        /// Gets the large icon name for the feature and resolves it in this order: application
        /// resources, then the infrastructure image list, then the document image list. The first
        /// hit wins. If none of them has it, image stays null and ImageSource is set to null.
        /// </summary>
        private void SetImageToItem(string ID, ref FavoriteToolsCollection Item)
        {
            string imagename =
                AppProfiles.GetAppProfileObj().GetIconOfSize(Convert.ToInt16(ID), 
                                                            AppProfiles.ICONSIZE.LARGE);
            System.Drawing.Image image = this.m_AppInterface.GetAppImageFromResource(imagename);

            if (image != null)
            {
                Item.ImageSource = this.ConvertToBitMapImage(image);
                return;
            }
            else
            {
                ImageList images = this.m_AppInterface.GetInfrastructureImageList();

                if (images.Images.ContainsKey(imagename))
                {
                    image = images.Images[imagename];
                }
                else
                {
                    ImageList docimages = this.m_AppInterface.GetAppDocsImageList();
                    if (docimages.Images.ContainsKey(imagename))
                    {
                        image = docimages.Images[imagename];
                    }
                }

                Item.ImageSource = this.ConvertToBitMapImage(image);
                return;
            }
        }

        /// <summary>
        /// Re-encodes the GDI+ image as PNG in memory and loads it as a WPF BitmapImage. OnLoad
        /// caching reads all the bytes during EndInit, so disposing the stream at the end of the
        /// using block leaves the returned bitmap intact. A null input returns null.
        /// </summary>
        public BitmapImage ConvertToBitMapImage(System.Drawing.Image img)
        {
            if (img == null)
            {
                return null;
            }

            using (MemoryStream ms = new MemoryStream())
            {
                img.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                // Rewinds after Save, because otherwise the decoder would start reading at the end
                // of the stream.
                ms.Position = 0;
                BitmapImage bi = new BitmapImage();
                bi.BeginInit();
                bi.StreamSource = ms;
                bi.CacheOption = BitmapCacheOption.OnLoad;
                bi.EndInit();
                return bi;
            }
        }

        #endregion

        #region " Private Methods "




        #region " Customized Features Tab Methods"
        #region " Event handlers "

        /// <summary>
        /// The order matters. The customize flag is saved first and the tools are written next.
        /// Only after both writes is the host asked to rebuild its toolbar for the active document
        /// type.
        /// </summary>
        private void CustomizeSaveBtn_Click(object sender, EventArgs e)
        {
            this.UpdateCustomizeNodetoXml();
            this.UpdateToolsToXml();
            this.m_AppInterface.AddRecentlyusedToolstoToolbarManager(AppProfiles.GetAppProfileObj().ActiveDocType);
            this.Close();
        }

        private void CustomizeCancelBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Dispatches on the WPF button's Name, so the names in the hosted control must match these
        /// case strings exactly. Any other name does nothing.
        /// </summary>
        private void ButtonClick(object sender, System.EventArgs e)
        {
            string id = (sender as WPFButton).Name;

            switch (id)
            {
                case "AddToolBtn":
                    this.AddToolsToCustomizeListView();
                    break;

                case "RemoveToolBtn":
                    int removetoolscount = this.CustomizedToolsListView.SelectedItems.Count;
                    this.RemoveToolsFromCustomizeListView(removetoolscount);
                    break;

                case "UpArrowBtn":
                    this.MoveToolUp();
                    break;

                case "DownArrowBtn":
                    this.MoveToolDown();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Moves the selected item one place later. It returns early when there are fewer than two
        /// items or nothing is selected. With three items, the item at index 2 would target index
        /// 3, which equals Count, so it stays put. When several items are selected, only
        /// SelectedItem moves.
        /// </summary>
        private void MoveToolDown()
        {
            if(customiseToolsCollections.Count() < 2 || this.CustomizedToolsListView.SelectedItems.Count == 0)
            {
                return;
            }

            FavoriteToolsCollection SelectedItem = this.CustomizedToolsListView.SelectedItem as FavoriteToolsCollection;

            int myIndex = this.customiseToolsCollections.IndexOf(SelectedItem);

            int newIndex = myIndex + 1;

            if (newIndex == this.customiseToolsCollections.Count)
            {
                return;
            }

            this.customiseToolsCollections.Move(myIndex, newIndex);
        }

        /// <summary>
        /// Works like MoveToolDown in the other direction. The item at index 0 would target -1, so
        /// the top item stays put.
        /// </summary>
        private void MoveToolUp()
        {
            if (customiseToolsCollections.Count() < 2 || this.CustomizedToolsListView.SelectedItems.Count == 0)
            {
                return;
            }
            
            FavoriteToolsCollection SelectedItem = this.CustomizedToolsListView.SelectedItem as FavoriteToolsCollection;

            int myIndex = this.customiseToolsCollections.IndexOf(SelectedItem);

            int newIndex = myIndex - 1;

            if (newIndex < 0)
            {
                return;
            }

            this.customiseToolsCollections.Move(myIndex, newIndex);

        }

        /// <summary>
        /// The loop leaves toolToRemove set to the last selected item it enumerates and enables
        /// Save if anything is selected. The removal happens after the loop rather than during the
        /// enumeration of the selection. Save is disabled once the list becomes empty.
        /// </summary>
        private void RemoveToolsFromCustomizeListView(int CustListCount)
        {
            FavoriteToolsCollection toolToRemove = null;
                
            foreach (var tool in this.CustomizedToolsListView.SelectedItems)
            {
                toolToRemove = (FavoriteToolsCollection)tool;
                this.SaveBtn.IsEnabled = true;
            }

            if (toolToRemove != null)
                this.customiseToolsCollections.Remove(toolToRemove);
            if(customiseToolsCollections.Count == 0)
            {
                SaveBtn.IsEnabled = false;
            }
            
        }
        
        /// <summary>
        /// Copies each selected available tool into the customized list unless its ID is already
        /// there; the same object is then held by both collections. Save is enabled for every
        /// selected item, duplicates included. The selection is cleared only after the loop.
        /// </summary>
        private void AddToolsToCustomizeListView()
        {
            foreach (FavoriteToolsCollection item in this.AvailableToolsListView.SelectedItems)
            {
                if(!(customiseToolsCollections.Any(x => x.ID == item.ID)))
                    customiseToolsCollections.Add(item);

                this.SaveBtn.IsEnabled = true;
            }
            this.AvailableToolsListView.SelectedItems.Clear();
        }

        /// <summary>
        /// Customize Tab Handler
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void CustomizeRecentlyUsedFeatures_Load(object sender, EventArgs e)
        {
            // Reads App_Settings/CustomizeFavoriteTools from the settings file. The exact,
            // case-sensitive text "No" selects option 1; any other text selects option 2. If the
            // node is missing, both radio buttons stay as the control set them.
            XmlNode rusettinsnode = GetEsSettingXmlDocument().DocumentElement.SelectSingleNode("App_Settings/CustomizeFavoriteTools");

            if (rusettinsnode != null)
            {

                if (string.Compare(rusettinsnode.InnerText, "No") == 0)
                {
                    this.drarinixCustomizeOptSet1.IsChecked = true;
                }

                else
                {
                    // Checking a radio button raises drarinixCustomizeOptSet_ValueChanged. Loading
                    // the tools first means that handler sees a filled list when it decides
                    // whether Save is enabled.
                    this.ReadCustomizedToolsFromXml();
                    this.drarinixCustomizeOptSet2.IsChecked = true;
                }
            }
        }

        /// <summary>
        /// Clears the available tools selection and moves the focus to the customized tools list.
        /// </summary>
        private void UILayout()
        {
            this.AvailableToolsListView.Focus();

            if (this.AvailableToolsListView.SelectedItems != null && this.AvailableToolsListView.SelectedItems.Count > 0)
                this.AvailableToolsListView.SelectedItems.Clear();

            this.CustomizedToolsListView.Focus();
        }



        #endregion

        #region " Reading and Updating EsSettings.xml "

        /// <summary>
        /// Gets the Xml document from file
        /// </summary>
        private XmlDocument GetEsSettingXmlDocument()
        {
            XmlDocument esSettingsxmlDoc = new XmlDocument();
            // With a null resolver, Load does not fetch external DTDs or entities.
            esSettingsxmlDoc.XmlResolver = null;

            // Each call loads a fresh copy, so every helper below works on the file as last saved.
            // A missing or malformed file throws from Load.
            esSettingsxmlDoc.Load(this.m_EsSettingsPath);

            return esSettingsxmlDoc;
        }
        
        private void ReadCustomizedToolsFromXml()
        {
            // The saved tools come from the GeneralSettings log rather than from parsing the file
            // here. A null log means there is nothing to load.
            List<KeyValuePair<string, string>> ruToolsList = GeneralSettings.RecentFeaturesList.GetAllRecentlyUsedToolsLog();

            if (ruToolsList == null)
            {
                return;
            }

            foreach (KeyValuePair<string, string> Tool in ruToolsList)
            {
                string displayname = AppProfiles.GetAppProfileObj().GetFeatureDisplayName(Convert.ToInt16(Tool.Key));
                displayname = Regex.Replace(displayname, "&", "");

                // A key that is repeated in the log appears only once in the list.
                if (!(customiseToolsCollections.Any(x => x.ID == Tool.Key)))
                {
                    FavoriteToolsCollection objItems = new FavoriteToolsCollection();
                    objItems.ID = Tool.Key;
                    objItems.DisplayName = displayname;
                    this.SetImageToItem(Tool.Key, ref objItems);
                    customiseToolsCollections.Add(objItems);
                }
            }
        }
        
        private void UpdateCustomizeNodetoXml()
        {
            // Option 1 checked sets CustomizeFavoriteTools to false. Option 2, or an unset state
            // (a null IsChecked counts as false), sets it to true.
            if (this.drarinixCustomizeOptSet1.IsChecked.GetValueOrDefault())
            {
                GeneralSettings.CommonSettings.CustomizeFavoriteTools = false;
            }
            else
            {
                GeneralSettings.CommonSettings.CustomizeFavoriteTools = true;
            }

            GeneralSettings.CommonSettings.SaveSettings();
        }

        private void UpdateToolsToXml()
        {
            // With option 1, the recent-feature settings are replaced from the document
            // GeneralUtility supplies. Otherwise the customized list is written out.
            if (this.drarinixCustomizeOptSet1.IsChecked.GetValueOrDefault())
            {
                GeneralSettings.RecentFeaturesList.ReplaceRecentFeatureSettings(GeneralUtility.GetEsSettingsXmlDocument());
            }
            else
            {
                this.AddToolsToXml();
            }
        }

        private void AddToolsToXml()
        {
            // RecentFeatures is cleared only when there is something to write, so an empty
            // customized list leaves the saved entries as they are.
            if (customiseToolsCollections.Count > 0)
                this.ClearAllRecentFeatureNodes();

            foreach (FavoriteToolsCollection ToolinXml in customiseToolsCollections)
            {
                int featureID = Convert.ToInt32(ToolinXml.ID);
                // Each tool is appended under every document type the profile gives it. For
                // example, a tool in two document types becomes a Feature under two Document
                // nodes.
                short[] docs = AppProfiles.GetAppProfileObj().GetFeatureDocumentType(ToolinXml.ID);
                foreach (short doc in docs)
                {
                    if (doc < 0)
                    {
                        return;
                    }
                    this.AddtoRecentlyUsedToolsLog(doc, ToolinXml.ID);
                }
            }
        }

        private void ClearAllRecentFeatureNodes()
        {
            XmlDocument esSettingXmlDoc = this.GetEsSettingXmlDocument();
            // RemoveAll drops the children and attributes of RecentFeatures but keeps the element
            // itself, which AddtoRecentlyUsedToolsLog later uses as the parent. The file is saved
            // even when the node is absent.
            XmlNode RFNode = esSettingXmlDoc.DocumentElement.SelectSingleNode("RecentFeatures");

            if (RFNode != null)
            {
                RFNode.RemoveAll();
            }
            esSettingXmlDoc.Save(this.m_EsSettingsPath);
        }

        private XmlNode GetDocumentNode(XmlNodeList FeatDocNodeList, string Doctype)
        {
            // Matches on the first attribute of each node; for nodes that CreateFeatureNodeElement
            // creates, that attribute is ID. The first match wins, and null means there is no
            // match.
            foreach (XmlNode node in FeatDocNodeList)
            {
                if (node.Attributes[0].Value == Doctype)
                {
                    return node;
                }
            }

            return null;
        }

        private void AddtoRecentlyUsedToolsLog(short docType, string Key)
        {
            // Each call loads, edits and saves the whole file, so writing N Feature entries costs
            // N loads and N saves. The Feature goes under the Document whose ID equals docType,
            // and that Document is created when none exists.
            XmlDocument EsSettingsXmlDocument = this.GetEsSettingXmlDocument();
            XmlElement RootElem = EsSettingsXmlDocument.DocumentElement;
            XmlNode recentFeaturesNode = RootElem.SelectSingleNode("RecentFeatures");
            XmlNodeList featureDocNodeList = RootElem.SelectNodes("RecentFeatures/Document");
            XmlNode docNode = null;

            if (featureDocNodeList.Count != 0)
            {
                XmlNode docTypeNode = this.GetDocumentNode(featureDocNodeList, docType.ToString());

                if (docTypeNode == null)
                {
                    docNode = this.CreateFeatureNodeElement(
                                 EsSettingsXmlDocument,
                                 recentFeaturesNode,
                                 "Document",
                                 null,
                                 "ID",
                                 docType.ToString());

                    GeneralUtility.CreateNode(EsSettingsXmlDocument, docNode, "Feature", Key);
                }
                else
                {
                    GeneralUtility.CreateNode(EsSettingsXmlDocument, docTypeNode, "Feature", Key);
                }
            }
            else
            {
                docNode = this.CreateFeatureNodeElement(
                EsSettingsXmlDocument,
                 recentFeaturesNode,
                 "Document",
                 null,
                 "ID",
                 docType.ToString());

                GeneralUtility.CreateNode(EsSettingsXmlDocument, docNode, "Feature", Key);
            }

            EsSettingsXmlDocument.Save(this.m_EsSettingsPath);
        }
        #endregion
        #endregion

        /// <summary>
        /// Creates the docType feature node element.
        /// 
        /// </summary>
        /// <param name="mainDoc">The main XML document.</param>
        /// <param name="parentNode">The parent node.</param>
        /// <param name="mainText">The main node text.</param>
        /// <param name="innerText">The inner node text.</param>
        /// <param name="attrID">The DocTypeID attribute.</param>
        /// <param name="attrVal">The DocType Value.</param>
        /// <returns>The XmlNode that is created.</returns>
        private XmlNode CreateFeatureNodeElement(
                                                    XmlDocument mainDoc,
                                                    XmlNode parentNode,
                                                    string mainText,
                                                    string innerText,
                                                    string attrID,
                                                    string attrVal)
        {
            // Creates an element with no namespace. When both the attribute name and the value are
            // given, it also adds TabName="Home" after the named attribute, so ("ID", "3") yields
            // <Document ID="3" TabName="Home">. A null innerText leaves the element empty, and the
            // node is appended to parentNode before it is returned.
            XmlNode node = mainDoc.CreateNode(XmlNodeType.Element, mainText, string.Empty);

            if ((attrID != null) && (attrVal != null))
            {
                (node as System.Xml.XmlElement).SetAttribute(attrID, attrVal);
                (node as System.Xml.XmlElement).SetAttribute("TabName", "Home");
            }

            if (innerText != null)
            {
                node.InnerText = innerText;
            }

            parentNode.AppendChild(node);
            return node;
        }

        #endregion

        /// <summary>
        /// Runs on the Checked event of either radio button. Option 1 always allows saving. Option
        /// 2 allows it only when at least one customized tool exists, so switching to option 2 with
        /// an empty list disables Save. Cancel is enabled in both cases.
        /// </summary>
        private void drarinixCustomizeOptSet_ValueChanged(object sender, EventArgs e)
        {
            if (this.drarinixCustomizeOptSet1.IsChecked.GetValueOrDefault())
            {
                this.UILayout();
                this.SaveBtn.IsEnabled = true;
                this.SaveBtn.Focus();
            }
            else
            {
                this.UILayout();

                if (customiseToolsCollections.Count > 0)
                {
                    this.SaveBtn.IsEnabled = true;
                    this.SaveBtn.Focus();
                }
                else
                {
                    this.SaveBtn.IsEnabled = false;
                }
            }

            this.cancelBtn.IsEnabled = true;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The radio buttons, buttons and list views are the ones defined in the hosted
        /// WPFFavouritesUC, and their handlers are attached here. ButtonClick, the save and cancel
        /// handlers and the Load handler all depend on this wiring. The WPF control fills a fixed
        /// 424x490 client area.
        /// </summary>
        private void InitializeComponent()
        {
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.wpfFavouritesUC1 = new WPFFavouritesUC();
            this.drarinixCustomizeOptSet1 = new DRARINIX.LorlaLio.WPFRadioButton();
            this.drarinixCustomizeOptSet1 = wpfFavouritesUC1.radCustomizeOptSet1;
            this.drarinixCustomizeOptSet1.Checked += new System.Windows.RoutedEventHandler(this.drarinixCustomizeOptSet_ValueChanged);
            this.drarinixCustomizeOptSet2 = new DRARINIX.LorlaLio.WPFRadioButton();
            this.drarinixCustomizeOptSet2 = wpfFavouritesUC1.radCustomizeOptSet2;
            this.drarinixCustomizeOptSet2.Checked += new System.Windows.RoutedEventHandler(this.drarinixCustomizeOptSet_ValueChanged);
            this.DownArrowBtn = new DRARINIX.LorlaLio.WPFButton();
            this.DownArrowBtn = wpfFavouritesUC1.DownArrowBtn;
            this.DownArrowBtn.Click += new System.Windows.RoutedEventHandler(this.ButtonClick);
            this.UpArrowBtn = new DRARINIX.LorlaLio.WPFButton();
            this.UpArrowBtn = wpfFavouritesUC1.UpArrowBtn;
            this.UpArrowBtn.Click += new System.Windows.RoutedEventHandler(this.ButtonClick);
            this.AddToolBtn = new DRARINIX.LorlaLio.WPFButton();
            this.AddToolBtn = wpfFavouritesUC1.AddToolBtn;
            this.AddToolBtn.Click += new System.Windows.RoutedEventHandler(this.ButtonClick);
            this.RemoveToolBtn = new DRARINIX.LorlaLio.WPFButton();
            this.RemoveToolBtn = wpfFavouritesUC1.RemoveToolBtn;
            this.RemoveToolBtn.Click += new System.Windows.RoutedEventHandler(this.ButtonClick);
            this.SaveBtn = new DRARINIX.LorlaLio.WPFButton();
            this.SaveBtn = wpfFavouritesUC1.SaveBtn;
            this.SaveBtn.Click += new System.Windows.RoutedEventHandler(this.CustomizeSaveBtn_Click);
            this.cancelBtn = new DRARINIX.LorlaLio.WPFButton();
            this.cancelBtn = wpfFavouritesUC1.cancelBtn;
            this.cancelBtn.Click += new System.Windows.RoutedEventHandler(this.CustomizeCancelBtn_Click);
            this.AvailableToolsListView = new DRARINIX.LorlaLio.WPFListView();
            this.AvailableToolsListView = this.wpfFavouritesUC1.AvailableToolsListView;
            this.CustomizedToolsListView = new DRARINIX.LorlaLio.WPFListView();
            this.CustomizedToolsListView = this.wpfFavouritesUC1.CustomizedToolsListView;
            this.SuspendLayout();
            // 
            // elementHost1
            // 
            this.elementHost1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost1.Location = new System.Drawing.Point(0, 0);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(424, 490);
            this.elementHost1.TabIndex = 0;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = this.wpfFavouritesUC1;
            // 
            // WPFFavoriteTools
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(424, 490);
            this.Controls.Add(this.elementHost1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WPFFavoriteTools";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Configure Favorite Tools";
            this.Load += new System.EventHandler(this.CustomizeRecentlyUsedFeatures_Load);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// One list row. ID is the feature ID as text and is parsed as Int16 for profile lookups.
    /// DisplayName has its ampersands removed. ImageSource is null when no icon is found.
    /// </summary>
    public class FavoriteToolsCollection
    {
        public string ID { get; set; }
        public string DisplayName { get; set; }
        public BitmapImage ImageSource { get; set; }
    }
}
