/*
 * A Windows Forms user control that shows one mapped folder as an expandable tree of its
 * subfolders and files, with a toolbar above it. The constructor builds the root node and, when no
 * mapped name is given, appends the folder to the Mapped_Folders_List section of the UI
 * configuration XML. Child nodes are loaded from disk each time a node expands: PopulateTreeNodes
 * clears the node, then GetFolderNodes and GetFileNodes refill it. Right-click menus and
 * double-click raise the openFile event with the file's full path, and toolbar buttons relocate,
 * rename, delete or collapse the mapping. The fields path and name carry the current folder and
 * its display name into the XML writers, so they must be set before those writers run.
 */
namespace DRARINIX.LorlaLio
{
	#region USING_DIRECTIVES

	using System;
	using System.IO;
	using System.Xml;
	using System.Linq;
	using System.Xml.Linq;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Xml.XPath;
	using System.Collections.Generic;
	using System.Text.RegularExpressions;
	using Infragistics.Win.IGControls;

	using DRARINIX.EnSuiteUIUtility;
	using Infragistics.Win.UltraWinTree;
	using Infragistics.Win.UltraWinToolbars;

	#endregion USING_DIRECTIVES

	/// <summary>
	/// This UserControl has a Fileorganizer Ultratree
	/// </summary>
	public class DRARINIXOrganizerControl : System.Windows.Forms.UserControl
	{
		#region DELEGATES

		/// <summary>
		/// Signature of the openFile event. files holds full paths, and every handler here passes a
		/// one-element array. isQuickView is true only when the "Quick View" menu item was chosen.
		/// </summary>
		public delegate void OpenFile(string[] files, bool isQuickView);

		#endregion

		#region FIELDS

		// string Folder path assigned by browse button:
		private string folderPath;	
		// string Folder values:
		private string path;	
		/// <summary>
		/// Display name of the folder: the mapped name, the drive root string, or the path's file
		/// name. CreateNodeElement writes it into MappedName.
		/// </summary>
		private string name;

		/// <summary>
		/// Single-slot array holding the full path of the currently selected file, or an empty
		/// string. AfterSelect fills it, and DragEnter attaches it as a FileDrop list.
		/// </summary>
		private string[] file = new string[1];
		/// <summary>
		/// Backing field for IsQuickViewOnly. When true, PopulateTreeViewContextMenu hides the
		/// second menu item.
		/// </summary>
		private bool m_IsQuickViewOnly;
		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets whether QuickViewOnly
		/// </summary>
		public bool IsQuickViewOnly
		{
			get { return m_IsQuickViewOnly; }
			set { m_IsQuickViewOnly = value; }
		}

		#endregion Properties

		#region EVENTS

        /// <summary>
        /// Event to Open the file
        /// </summary>
        public event OpenFile openFile = null;

        #endregion EVENTS
       
        #region INITIALIZE_Functions
        /// <summary>
		/// This function Initializesthe Organizer control
		/// </summary>
		/// <param name="filepath"></param>
		public DRARINIXOrganizerControl(string filepath, string MappedFolderName)
		{
			// Must run first, because it creates the tree, the toolbar manager and the image lists
			// used by the lines below.
			InitializeComponent();
			path = filepath;
            // The context menu is built here rather than in InitializeComponent. Its items are
            // cleared and rebuilt on each right-click.
            contextMenu1 = new IGContextMenu();

            contextMenu1.ImageList = this.m_contextmenu_imagelist;

            contextMenu1.Style = MenuStyle.Office2007;
            this.m_fileOrganizerTree.ContextMenu = this.contextMenu1;

            m_fileOrganizerTree.DisplayStyle = UltraTreeDisplayStyle.WindowsVista;

            m_fileOrganizerTree.HideExpansionIndicators = HideExpansionIndicators.All;
            this.Location = new System.Drawing.Point(0, 0);

            this.Dock = DockStyle.Top;

            // Besides adding the root node, this writes a new config entry when MappedFolderName
            // is null.
            InitializeTree(filepath, MappedFolderName);

            // The caption of the text-box tool holds the full path, while its Text holds the short
            // label chosen below.
            this.ultraToolbarsManager1.Tools["File Organizer"].SharedProps.Caption = filepath;

            TextBoxTool TreeText = this.ultraToolbarsManager1.Tools["File Organizer"] as TextBoxTool;
            if (TreeText != null)
            {
                // A drive root such as "C:\" has an empty file name, so the drive string itself
                // becomes the label unless a mapped name is given.
                string[] fixedDrives = Directory.GetLogicalDrives();
                for (int i = 0; i < fixedDrives.Length; i++)
                {
                    if (filepath == fixedDrives[i])
                    {
                        if (MappedFolderName != null)
                            TreeText.Text = MappedFolderName;
                        else
                            TreeText.Text = fixedDrives[i];
                        // Leaves the constructor here, so the name assignment at the end is
                        // skipped for drive roots.
                        return;
                    }
                }
                // A mapped name wins over the folder's own name for any non-drive path.
                if (MappedFolderName != null)
                {
                    TreeText.Text = MappedFolderName;
                    return;
                }
                else
                    TreeText.Text = Path.GetFileNameWithoutExtension(filepath);
                // Reached only for an unmapped, non-drive path. For "D:\Projects\Alpha.v2" both
                // the label and name become "Alpha", because the text after the last dot is
                // dropped as an extension.
                name = Path.GetFileNameWithoutExtension(filepath);
            }

		}
        /// <summary>
        /// This function Initializes the tree.
        /// </summary>
		private void InitializeTree(string filepath, string MappedFolderName)
		{
			// path and name are set before CreateNodeinExistingUICfgFile, because
			// CreateNodeElement reads both fields.
			path = filepath;
			name = MappedFolderName;
			if (MappedFolderName == null)
			{
                
				// Every non-matching drive sets name to the path's file name, and a match
				// overwrites it with the drive string and stops. With drives "C:\" and "D:\" and
				// path "D:\", name ends as "D:\".
				string[] fixedDrives = Directory.GetLogicalDrives();
				for(int i=0; i<fixedDrives.Length; i++)
				{
					if (filepath.Equals(fixedDrives[i]))
					{
						name = fixedDrives[i];
						break;
					}
					else
					{
						name = Path.GetFileNameWithoutExtension(filepath);
					}
				}
                // Runs only for a folder without a mapped name, and it adds a new Folder entry to
                // the config file.
                CreateNodeinExistingUICfgFile();
            }

			// A missing folder leaves the tree empty, though the config entry above may already be
			// written.
			DirectoryInfo existingDir = new DirectoryInfo(filepath); //root folder path
			if (existingDir.Exists)
			{
				// The key is the full path. The DirectoryInfo tag is what lets BeforeExpand
				// recognise the node as a folder and load it.
				UltraTreeNode node = new UltraTreeNode(existingDir.FullName, existingDir.Name);
				node.Tag = existingDir;
				node.Override.NodeAppearance.Image = DRARINIXUtilities.IconFromFileExtension(existingDir.FullName);
				node.Override.ExpandedNodeAppearance.Image = DRARINIXUtilities.GetOpenIconForFolder(existingDir.FullName);
                // The indicator is forced on, so the root can be expanded even though it has no
                // child nodes yet.
                node.Override.ShowExpansionIndicator = ShowExpansionIndicator.Always;
				this.m_fileOrganizerTree.Nodes.Add(node);
				node.Expanded = true;
			}
		}

        /// <summary>
        /// This function Initializes the tree Nodes based on FilePath.
        /// </summary>
        private void PopulateTreeNodes(string filepath, UltraTreeNode parentNode)
		{
			// A folder that no longer exists leaves parentNode untouched.
			DirectoryInfo existingdir = new DirectoryInfo(filepath);
			if (existingdir.Exists)
			{
				// With no parent, a new root-style node is built from the folder, but it is not
				// added to any tree here.
				if (parentNode == null) // parent node is root which is in my computer...
				{
					parentNode = new UltraTreeNode(existingdir.Name);// rootname...
					parentNode.Tag = existingdir; // root folder path
					parentNode.Override.NodeAppearance.Image = DRARINIXUtilities.IconFromFileExtension(existingdir.FullName);
					parentNode.Override.ExpandedNodeAppearance.Image = DRARINIXUtilities.GetOpenIconForFolder(existingdir.FullName);
				}
				else // parentnode is folder..
				{
					// Existing children are removed, so each expansion reloads from disk instead
					// of adding duplicates.
					parentNode.Nodes.Clear();
				}

				// Folders are added before files, so subfolders list above files. If listing
				// throws, for example on access denial, the error is swallowed and the node keeps
				// only what was added before the failure.
				try
				{
					DirectoryInfo[] dirInfo = existingdir.GetDirectories();
					string[] files = Directory.GetFiles(filepath);
					this.GetFolderNodes(dirInfo, parentNode);
					this.GetFileNodes(files, parentNode);
				}
				catch
				{
				}
			}
		}

        /// <summary>
        /// This function Initializes the tree Nodes based on root name.
        /// </summary>
        /// <param name="directoryInfos"></param>
        /// <param name="parentNode"></param>
		private void GetFolderNodes(DirectoryInfo[] directoryInfos, UltraTreeNode parentNode)
		{
			// Builds one child node per subfolder under parentNode. A subfolder that cannot be
			// read is skipped by the per-item catch.
			UltraTreeNode node = null;
			// A null or empty array adds nothing.
			if ( directoryInfos != null  && directoryInfos.Length != 0 )
			{
				for ( int i = 0; i < directoryInfos.Length; i++ )
				{
					try
					{
						DirectoryInfo dirInfo = directoryInfos[i];
						// The subfolder's own contents are read only to choose its expansion
						// indicator. They are not added as nodes until that folder expands.
						string [] folders = Directory.GetDirectories(dirInfo.FullName);
						string [] files = Directory.GetFiles(dirInfo.FullName);

						node = new UltraTreeNode(dirInfo.FullName, dirInfo.Name);
						node.Tag = dirInfo;
						node.Override.NodeAppearance.Image = DRARINIXUtilities.IconFromFileExtension(dirInfo.FullName);
						node.Override.ExpandedNodeAppearance.Image = DRARINIXUtilities.GetOpenIconForFolder(dirInfo.FullName);
                        // The indicator shows when the folder has any subfolder or any file. An
                        // empty folder, with 0 folders and 0 files, gets Never.
                        if (folders.Length != 0)
                        {
                            node.Override.ShowExpansionIndicator = ShowExpansionIndicator.Always;
                        }
                        else if (files.Length != 0)
                        {
                            node.Override.ShowExpansionIndicator = ShowExpansionIndicator.Always;
                        }
                        else
                        {
                            node.Override.ShowExpansionIndicator = ShowExpansionIndicator.Never;
                        }
						parentNode.Nodes.Add(node);
					}
					catch { }
				}
			}
		}

        /// <summary>
        /// This function Initializes the tree Nodes based on filesName.
        /// </summary>
        /// <param name="files"></param>
        /// <param name="parentNode"></param>
		private void GetFileNodes(string[ ] files, UltraTreeNode parentNode){
			
			// Adds one leaf node per file. The key is the full path, and the text comes from
			// DRARINIXUtilities.RemovePath.
			foreach(string file in files)
			{
				try
				{
                    string nodeName = DRARINIXUtilities.RemovePath(file);
					UltraTreeNode node = new UltraTreeNode(file, nodeName);
					// the tag is set to the filepath
					node.Tag=file;
					// Files never expand, so the indicator is turned off.
					node.Override.ShowExpansionIndicator = ShowExpansionIndicator.Never;
					node.Override.NodeAppearance.Image = DRARINIXUtilities.IconFromFileExtension(file);
                    // The Hidden bit is masked out of the attribute flags. Hidden|Archive masked
                    // with Hidden equals Hidden, so such a file is shown disabled, and its View
                    // and Open File Location menu items are disabled too.
                    if ((System.IO.File.GetAttributes(file) & System.IO.FileAttributes.Hidden) == System.IO.FileAttributes.Hidden)
                    {
                        // hidden files are shown disabled
                        node.Enabled = false;
                    }
					// If reading the attributes fails, the catch skips this file and the loop goes
					// on with the next one.
					parentNode.Nodes.Add(node);
				}
				catch
				{
				}     
			}
		}

        /// <summary>
        /// Rebuilds the right-click menu for one node. Only a node whose key is an existing file
        /// gets items, in the order View, Quick View, separator, Open File Location. Any other node
        /// leaves the menu empty.
        /// </summary>
        private void PopulateTreeViewContextMenu(object context)
        {
            this.contextMenu1.MenuItems.Clear();

            if (context is UltraTreeNode)
            {
                UltraTreeNode node = context as UltraTreeNode;


                // The node key holds the full path set in GetFileNodes, so folder keys fail this
                // test.
                if (System.IO.File.Exists(node.Key))
                {
                    IGMenuItem MenuItem = new IGMenuItem("View", new EventHandler(menuItem_Click));
                    MenuItem.Tag = node;
                    MenuItem.Enabled = node.Enabled;
                    // Image indexes refer to m_contextmenu_imagelist, where 0 is "View" and 1 is
                    // "Folder1".
                    MenuItem.Image = 0;
                    this.contextMenu1.MenuItems.Add(MenuItem);

                    // Quick View is enabled only when FileDialogs reports quick-view support for
                    // the file's input filter. It does not depend on the node's enabled state.
                    bool quickViewMode = FileDialogs.GetQuickViewMode(FileDialogs.GetInputFileFilterName(node.Key));

                    IGMenuItem menuItem = new IGMenuItem("Quick View", new EventHandler(menuItem_Click));
                    menuItem.Tag = node;
                    menuItem.Enabled = quickViewMode;
                    this.contextMenu1.MenuItems.Add(menuItem);

                    // The string "-" adds a separator line.
                    this.contextMenu1.MenuItems.Add("-");

                    IGMenuItem m_openLocationOption = new IGMenuItem("Open File Location", new EventHandler(menuItem_Click));
					m_openLocationOption.Tag = node;
                    m_openLocationOption.Enabled = node.Enabled;
                    m_openLocationOption.Image = 1;
                    this.contextMenu1.MenuItems.Add(m_openLocationOption);
                    
                }
                // Index 1 is the Quick View item. The Count check skips nodes that received no
                // items.
                if (this.IsQuickViewOnly && contextMenu1.MenuItems.Count > 1)
                {
                    contextMenu1.MenuItems[1].Visible = false;
                }
            }
        }

        /// <summary>
        /// Handles all three menu items by comparing item.Text, so these strings must match the
        /// ones used in PopulateTreeViewContextMenu.
        /// </summary>
        private void menuItem_Click(object sender, EventArgs e)
        {
            IGMenuItem item = sender as IGMenuItem;

            if (item == null)
                return;

            if (item.Tag is UltraTreeNode)
            {
                UltraTreeNode node = item.Tag as UltraTreeNode;

                if ((item.Text == "View") || (item.Text == "Quick View"))
                {
                    string[] files = { node.Key };
                    // The file is checked again, because it may have been removed since the menu
                    // was built.
                    if (System.IO.File.Exists(files[0]))
                    {
                        this.m_fileOrganizerTree.Refresh();
                        // Quick View passes true to subscribers. View passes false.
                        if (item.Text == "Quick View")
                            openFile(files, true);
                        else
                            openFile(files, false);
                    }
                }
                else if (item.Text == "Open File Location")
                {
                    if (System.IO.File.Exists(node.Key))
                    {
                        FileInfo newfile = new FileInfo(node.Key);
                        if (newfile != null)
                        {
                            try
                            {
                                System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();
                                psi.FileName = "explorer.exe";
                                // Explorer's "/select," switch opens the containing folder with
                                // the file highlighted. The path is quoted so that spaces survive.
                                psi.Arguments = "/select,\"" + newfile.FullName + "\"";
                                // Where there is no Explorer, the desktop's file manager opens the folder.
                                if (Environment.OSVersion.Platform == PlatformID.Unix)
                                {
                                    // xdg-open is given the containing directory, because it has
                                    // no way to select a single file.
                                    psi.FileName = "xdg-open";
                                    psi.Arguments = "\"" + newfile.DirectoryName + "\"";
                                }
                                System.Diagnostics.Process PROC = new System.Diagnostics.Process();
                                PROC.StartInfo = psi;
                                // Any failure to start the process is caught and ignored.
                                PROC.Start();
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
            }
            return;
        }

        #endregion INITIALIZE_Functions


        #region EVENT_HANDLER_METHODS

        #region TOOLBAR_EVENTS

        /// <summary>
		/// This function Opens the toolbar for mapped folderoptions
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Tool keys match the names given to the tools in InitializeComponent.
            switch (e.Tool.Key)
            {
                #region AddMappedName
                // Labelled "Change Map Location". It lets the user pick a new folder for this
                // mapping and rewrites its Location in the config.
                case "Edit Group Name":

                    FolderBrowserDialog FolderTreeDlg = new FolderBrowserDialog();
                    FolderTreeDlg.Description = "Select an alternative Mapping Folder";
                    if (FolderTreeDlg.ShowDialog() == DialogResult.OK)
                    {
                        this.folderPath = FolderTreeDlg.SelectedPath;
                        
                        // A cancelled dialog or an empty selection returns without changes.
                        if (!string.IsNullOrEmpty(this.folderPath))
                        {
                            DirectoryInfo existingDir = new DirectoryInfo(folderPath);
                            
                            if (existingDir.Exists)
                            {
                                //Getting the Path from the string
                                string OldPath = this.path;

                                //Keeping the current folder path in order to 
                                //check the updates for the same later
                                string NewPath = this.path;//Initiallizing the path with the main path

                                // Without a config file nothing is changed, and the tree keeps its
                                // old folder.
                                if (!File.Exists(DRARINIXSettings.GetUICFGpath()))
                                {
                                    return;
                                }
                                XmlDocument docToModify = new XmlDocument();
                                docToModify.Load(DRARINIXSettings.GetUICFGpath());

                                // Each child of Mapped_Folders_List is expected to contain
                                // Location and MappedName elements.
                                XmlNodeList nodeList = docToModify.DocumentElement.SelectSingleNode("Mapped_Folders_List").ChildNodes;
                                for ( int i = 0; i < nodeList.Count; i++ )
                                {
                                    XmlNode childNodeToChange = nodeList[i].SelectSingleNode("Location");
                                    XmlNode childNodeToChangeMap = nodeList[i].SelectSingleNode("MappedName");

                                    //Checking the mapped names for all the child nodes inside the 
                                    //Mapped_Folders_List node and updating the xml file if the location is equal to the 
                                    //newly added folder path or else if the path is the old path .
                                    if (folderPath == childNodeToChange.InnerText)
                                    {
                                        // The chosen folder is already mapped under another name,
                                        // so the user is told and the change is abandoned.
                                        string message = "The specified location is already added to " +
                                            "My Folders as \"" + childNodeToChangeMap.InnerText + "\".";

                                        GeneralUI.ActivateInfoMsgWnd(null, "My Folders", "Failed to add folder.",message);
                                        // Returning before Save discards any Location already
                                        // rewritten in memory by earlier iterations.
                                        return;
                                    }
                                    else if (NewPath == childNodeToChange.InnerText)
                                    {
                                        // The entry for the current folder takes the newly chosen
                                        // location.
                                        childNodeToChange.InnerText = folderPath;
                                    }
                                }
                                //Replacing the current folder with the new one
                                for ( int index = 0; index < DRARINIXFileOrganizer.ArrFolderlist.Count; index++ )
                                {
                                    // Replaces the old path with the new one in the shared folder
                                    // list.
                                    if ( DRARINIXFileOrganizer.ArrFolderlist.Contains(NewPath) )
                                    {
                                        DRARINIXFileOrganizer.ArrFolderlist.Remove(NewPath);
                                        DRARINIXFileOrganizer.ArrFolderlist.Add(folderPath);
                                    }
                                }
                                this.ultraToolbarsManager1.Tools["File Organizer"].SharedProps.Caption = folderPath;
                                // The config is saved before the tree is rebuilt from the new
                                // folder.
                                docToModify.Save(DRARINIXSettings.GetUICFGpath());
                                this.m_fileOrganizerTree.Nodes.Clear();
                                // OldPath is non-null, so InitializeTree does not append another
                                // config entry. It also sets path to the new folder and name to
                                // the old path.
                                InitializeTree(folderPath, OldPath);
                                
                            }
                        }
                        else
                            return;
                    }
                    else
                        return;
                    break;

                #endregion

                #region Delete Mapped Folder
                // Removes every config entry whose Location equals path, takes the path off the
                // shared list, and disposes this control.
                case "Delete The Group":

                    if (!File.Exists(DRARINIXSettings.GetUICFGpath()))
                    {
                        return;
                    }
                    XmlDocument docToDelete = new XmlDocument();
                    docToDelete.Load(DRARINIXSettings.GetUICFGpath());
                    XmlNode deleteParentNode = docToDelete.DocumentElement.SelectSingleNode("Mapped_Folders_List");



                    // Without a Mapped_Folders_List element, only the in-memory list is updated.
                    if (deleteParentNode != null)
                    {
                        XmlNodeList nodeList = deleteParentNode.ChildNodes;    // selects all child mapname node
                        for ( int i = 0; i < nodeList.Count; i++ )
                        {
                            XmlNode childNodeToDelete = nodeList[i].SelectSingleNode("Location");    // to query the location child of the folder node

                            if (path == childNodeToDelete.InnerText)
                            {
                                XmlNode rootNode = childNodeToDelete.ParentNode;
                                deleteParentNode.RemoveChild(rootNode); // it will delete the desired mapping folder node
                            }


                        }
                        docToDelete.Save(DRARINIXSettings.GetUICFGpath());

                    }
                    DRARINIXFileOrganizer.ArrFolderlist.Remove(path);

                    // Disposing the control removes it from its parent container. Nothing here
                    // should touch the control afterwards.
                    this.Dispose();
                    return;
                    #endregion
                #region Expand/Collapse
                case "Expand/Collapse":

                    // A height of 27 marks the collapsed state, where only the toolbar row shows.
                    // The control toggles between 210x27 and 210x222, swapping the icon between
                    // OrganizerImageList images 0 and 1.
                    if (this.Height == 27)
                    {
                        this.splitContainer.Panel2Collapsed = false;
                        this.Size = new System.Drawing.Size(210, 222);
                        this.ultraToolbarsManager1.Tools["Expand/Collapse"].SharedProps.AppearancesSmall.Appearance.Image = OrganizerImageList.Images[1];
                    }
                    else
                    {
                        this.splitContainer.Panel2Collapsed = true;
                        this.Size = new System.Drawing.Size(210, 27);
                        this.ultraToolbarsManager1.Tools["Expand/Collapse"].SharedProps.AppearancesSmall.Appearance.Image = OrganizerImageList.Images[0];
                    }

                    break;

                #endregion

                #region File organizer
                // Clicking the text box does nothing here. Edits are saved in
                // AfterToolExitEditMode.
                case "File Organizer":
                    {
                        return;
                    }

                default:
                    return;
                #endregion

            }
        }



        /// <summary>
        /// Saves the edited label as the mapped name once the user leaves the text box.
        /// </summary>
        private void ultraToolbarsManager1_AfterToolExitEditMode(object sender, AfterToolExitEditModeEventArgs e)
        {
            TextBoxTool treeText = this.ultraToolbarsManager1.Tools["File Organizer"] as TextBoxTool;
            // The edited tool is recognised by its Tag matching the Tag of the "File Organizer"
            // tool.
            if (e.Tool.Tag == treeText.Tag)
            {
                this.ultraToolbarsManager1.Tools["File Organizer"].SharedProps.Caption = treeText.Text;
                if (!File.Exists(DRARINIXSettings.GetUICFGpath()))
                {
                    return;
                }
                XmlDocument docToModify = new XmlDocument();
                docToModify.Load(DRARINIXSettings.GetUICFGpath());

                XmlNodeList nodeList = docToModify.DocumentElement.SelectSingleNode("Mapped_Folders_List").ChildNodes;
                for (int i = 0; i < nodeList.Count; i++)
                {
                    XmlNode childNodeToChange = nodeList[i].SelectSingleNode("Location");
                    // Every entry whose Location equals path gets the new MappedName.
                    if (path == childNodeToChange.InnerText)
                    {
                        nodeList[i].SelectSingleNode("MappedName").InnerText = treeText.Text;
                        continue;
                    }

                }
                docToModify.Save(DRARINIXSettings.GetUICFGpath());
            }
        }
        #endregion TOOLBAR_EVENTS

        #region ULTRATREEEVENTS
        /// <summary>
        /// Records the selected file and starts a copy drag carrying its text. Folder or multiple
        /// selections leave file[0] empty.
        /// </summary>
        private void m_fileOrganizerTree_AfterSelect(object sender, SelectEventArgs e)
        {
            string selectedNodePath = null;
            // Cleared first, so a later drag never carries a previously selected path.
            file[0] = "";

            // Only a single selection is handled.
            UltraTreeNode selectedNode = (e.NewSelections.Count == 1) ? e.NewSelections[0] : null;
            if (selectedNode == null)
            {
                return;
            }

            if (e.NewSelections[0].Key != "")
            {
                // File nodes carry a string tag, while folder nodes carry a DirectoryInfo, which
                // makes this null.
                selectedNodePath = (e.NewSelections[0].Tag as string);
            }

            // if node is not a file, return
            if (selectedNodePath == null)
                return;

            if (File.Exists(selectedNodePath))
            {
                file[0] = selectedNodePath;
            }
            else
                return;

            string Text = e.NewSelections[0].Text;

            // DoDragDrop does not return until the drag ends.
            this.DoDragDrop(Text, DragDropEffects.Copy);
        }


        /// <summary>
        /// Only nodes tagged with DirectoryInfo (the root and folders) are loaded. File nodes
        /// return here.
        /// </summary>
        private void m_fileOrganizerTree_BeforeExpand(object sender, CancelableNodeEventArgs e)
        {
            DirectoryInfo rootFolderInfo = e.TreeNode.Tag as DirectoryInfo;
            if (rootFolderInfo == null)
            {
                return;
            }
            //Populate with nodes based on the given path
            string selectedPath = rootFolderInfo.FullName;
            // Rebuilds the node's children from disk on every expansion.
            PopulateTreeNodes(selectedPath, e.TreeNode);

        }

        private void m_fileOrganizerTree_AfterExpand(object sender, NodeEventArgs e)
        {
            // A folder that turned out to be empty, or could not be listed, loses its expansion
            // indicator.
            if(e.TreeNode.Nodes.Count == 0)
            {  
                e.TreeNode.Override.ShowExpansionIndicator = ShowExpansionIndicator.Never;
            }
        }

        private void m_fileOrganizerTree_SelectionDragStart(object sender, EventArgs e)
        {
            // Drags the whole SelectedNodes collection, with every drag effect allowed.
            this.m_fileOrganizerTree.DoDragDrop(this.m_fileOrganizerTree.SelectedNodes, DragDropEffects.All);
        }

        private void m_fileOrganizerTree_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Adds the selected file path as a FileDrop entry, so drop targets that accept files
            // receive it.
            e.Data.SetData(DataFormats.FileDrop, file);
            e.Effect = DragDropEffects.All;
            this.m_fileOrganizerTree.Refresh();
        }
        private void m_fileOrganizerTree_DragLeave(object sender, EventArgs e)
        {
        }

        private void m_fileOrganizerTree_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the right button builds the context menu.
            if (e.Button != MouseButtons.Right)
                return;

            UltraTreeNode Node = this.m_fileOrganizerTree.GetNodeFromPoint(e.X, e.Y);
            if (Node != null)
            {
                // Only nodes without visible children get items. An expanded folder with children,
                // or a click on empty space, leaves the menu empty.
                if (!Node.HasVisibleNodes)
                {
                    // Making the node active shows which node the menu applies to.
                    m_fileOrganizerTree.ActiveNode = Node;
                    PopulateTreeViewContextMenu(Node);
                }
                else
                    this.contextMenu1.MenuItems.Clear();
            }
            else
                this.contextMenu1.MenuItems.Clear();
        }

        private void m_fileOrganizerTree_MouseUp(object sender, MouseEventArgs e)
        {

        }

        void m_fileOrganizerTree_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking a file opens it in normal view. Folders and nodes with visible
            // children are ignored.
            UltraTreeNode node = this.m_fileOrganizerTree.GetNodeFromPoint(e.X, e.Y);
            if (node != null)
            {
                if (!node.HasVisibleNodes)
                {
                    m_fileOrganizerTree.ActiveNode = node;
                    string[] files = {node.Key};
                    {
                        if (System.IO.File.Exists(files[0]))
                        {
                            this.m_fileOrganizerTree.Refresh();
                            openFile(files, false);
                        }

                    }
                }
            }     
        }

        #endregion ULTRATREEEVENTS


        #endregion EVENT_HANDLER_METHODS


        #region Do/Undo Methods

        /// <summary>
        /// Appends a Folder entry for the current name and path, creating Mapped_Folders_List first
        /// if the root lacks it. Without a config file nothing is written. It does not look for an
        /// existing entry with the same Location.
        /// </summary>
        private void CreateNodeinExistingUICfgFile()
        {
            string xmlPath = DRARINIXSettings.GetUICFGpath();
            if (File.Exists(xmlPath))
            {
        
                XmlDocument docToModify = new XmlDocument();
                docToModify.Load(xmlPath);

                XmlElement root = docToModify.DocumentElement;
                XmlNode parentNode = root.SelectSingleNode("Mapped_Folders_List");
                if (parentNode == null)
                {
                    parentNode = docToModify.CreateNode(XmlNodeType.Element, "Mapped_Folders_List", null);
                    root.AppendChild(parentNode);
                    CreateNodeElement(docToModify, parentNode, "Folder", null);
                    docToModify.Save(xmlPath);
                }
                else
                {
                    CreateNodeElement(docToModify, parentNode, "Folder", null);
                    docToModify.Save(xmlPath);
                }
            }
        }

        /// <summary>
        /// Builds an element named mainText containing MappedName and Location children taken from
        /// the name and path fields, and appends it to parentNode. The caller is responsible for
        /// saving the document.
        /// </summary>
        private XmlNode CreateNodeElement(XmlDocument mainDoc, XmlNode parentNode, string mainText, string innerText)
        {
            XmlNode node = mainDoc.CreateNode(XmlNodeType.Element, mainText, "");

            if (innerText != null) node.InnerText = innerText;
            
            // Escape turns characters such as & and < into entities, so a name like "R&D" is
            // stored as "R&amp;D" and the XML stays valid.
            node.InnerXml = "<MappedName >" + System.Security.SecurityElement.Escape(name) + "</MappedName >" +
                "<Location >" + System.Security.SecurityElement.Escape(path) + "</Location >";

            // The node comes from mainDoc, so parentNode must belong to that same document.
            parentNode.AppendChild(node);

            return node;


        }
        /// <summary>
        /// Loads the config, walks the Mapped_Folders_List entries, and for nodename
        /// "MappedLocation" looks up the MappedName of the entry matching path. It then saves the
        /// document back to the same file.
        /// </summary>
        private void UpdatenodesUICfgfile(string nodename)
        {
            XmlDocument docToModify = new XmlDocument();
            docToModify.Load(DRARINIXSettings.GetUICFGpath());

            XmlNodeList nodeList = docToModify.DocumentElement.SelectSingleNode("Mapped_Folders_List").ChildNodes;
            for (int i = 0; i < nodeList.Count; i++)
            {
                XmlNode childNodeToChange = nodeList[i].SelectSingleNode("Location");
                if (nodename == "MappedLocation")
                {
                    if (path == childNodeToChange.InnerText)
                    {
                        XmlNode childNodeToChangeMap = nodeList[i].SelectSingleNode("MappedName");
                    }
                }
            }
            docToModify.Save(DRARINIXSettings.GetUICFGpath());
        }
        #endregion



        #region WINDOWSFORMDesignerGenerated_CODE
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Component containers are disposed only on an explicit Dispose, not during
            // finalization.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Created in the constructor and assigned as the tree's ContextMenu.
        /// </summary>
        IGContextMenu contextMenu1;
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Expand/Collapse");
            Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool1 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("File Organizer");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Edit Group Name");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete The Group");
            m_fileOrganizerTree = new UltraTree();

            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Edit Group Name");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete The Group");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Expand/Collapse");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool2 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("File Organizer");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DRARINIXOrganizerControl));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this._Panel1_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.OrganizerImageList = new System.Windows.Forms.ImageList(this.components);
            this._Panel1_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Panel1_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Panel1_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.m_contextmenu_imagelist = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_fileOrganizerTree)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // m_fileOrganizerTree
            // 
            this.m_fileOrganizerTree.AllowDrop = true;
            this.m_fileOrganizerTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_fileOrganizerTree.Location = new System.Drawing.Point(0, 0);
            this.m_fileOrganizerTree.Name = "m_fileOrganizerTree";
            this.m_fileOrganizerTree.Size = new System.Drawing.Size(210, 196);
            this.m_fileOrganizerTree.TabIndex = 0;
            this.m_fileOrganizerTree.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.m_fileOrganizerTree_AfterSelect);
            this.m_fileOrganizerTree.SelectionDragStart += new System.EventHandler(this.m_fileOrganizerTree_SelectionDragStart);
            this.m_fileOrganizerTree.DragLeave += new EventHandler(this.m_fileOrganizerTree_DragLeave);
            this.m_fileOrganizerTree.DragEnter += new System.Windows.Forms.DragEventHandler(this.m_fileOrganizerTree_DragEnter);
            this.m_fileOrganizerTree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_fileOrganizerTree_MouseDown);
            this.m_fileOrganizerTree.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_fileOrganizerTree_MouseUp);
            this.m_fileOrganizerTree.MouseDoubleClick += new MouseEventHandler(this.m_fileOrganizerTree_MouseDoubleClick);
            this.m_fileOrganizerTree.BeforeExpand += new Infragistics.Win.UltraWinTree.BeforeNodeChangedEventHandler(this.m_fileOrganizerTree_BeforeExpand);
            this.m_fileOrganizerTree.AfterExpand += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.m_fileOrganizerTree_AfterExpand);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.IsSplitterFixed = true;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this._Panel1_Toolbars_Dock_Area_Left);
            this.splitContainer.Panel1.Controls.Add(this._Panel1_Toolbars_Dock_Area_Right);
            this.splitContainer.Panel1.Controls.Add(this._Panel1_Toolbars_Dock_Area_Top);
            this.splitContainer.Panel1.Controls.Add(this._Panel1_Toolbars_Dock_Area_Bottom);
            this.splitContainer.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.m_fileOrganizerTree);
            this.splitContainer.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainer.Size = new System.Drawing.Size(210, 222);
            this.splitContainer.SplitterDistance = 25;
            this.splitContainer.SplitterWidth = 1;
            this.splitContainer.TabIndex = 6;
            // 
            // _Panel1_Toolbars_Dock_Area_Left
            // 
            this._Panel1_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Panel1_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(215)))));
            this._Panel1_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._Panel1_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Panel1_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
            this._Panel1_Toolbars_Dock_Area_Left.Name = "_Panel1_Toolbars_Dock_Area_Left";
            this._Panel1_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 1);
            this._Panel1_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this.splitContainer.Panel1;
            this.ultraToolbarsManager1.ImageListSmall = this.OrganizerImageList;
            this.ultraToolbarsManager1.LockToolbars = true;
            this.ultraToolbarsManager1.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            this.ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.WindowsXP;

            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.FloatingLocation = new System.Drawing.Point(87, 210);
            ultraToolbar1.FloatingSize = new System.Drawing.Size(88, 68);
            ultraToolbar1.IsMainMenuBar = true;
            ultraToolbar1.IsStockToolbar = false;
            ultraToolbar1.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar1.Text = "UltraToolbar1";

            textBoxTool1.InstanceProps.Width = 100;
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            textBoxTool1,
            buttonTool2,
            buttonTool3});
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            
            this.ultraToolbarsManager1.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.BackColor2 = System.Drawing.Color.White;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance3.BackHatchStyle = Infragistics.Win.BackHatchStyle.None;
            this.ultraToolbarsManager1.ToolbarSettings.Appearance = appearance3;
            this.ultraToolbarsManager1.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;

            this.ultraToolbarsManager1.ToolbarSettings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.Edge;
            this.ultraToolbarsManager1.ToolbarSettings.PaddingRight = 3;


            appearance4.Image = ((object)(resources.GetObject("appearance2.Image")));
            buttonTool4.SharedProps.AppearancesSmall.Appearance = appearance4;
            buttonTool4.SharedProps.Caption = "Change Map Location";
            appearance5.Image = ((object)(resources.GetObject("appearance3.Image")));
            buttonTool5.SharedProps.AppearancesSmall.Appearance = appearance5;
            buttonTool5.SharedProps.Caption = "Delete Mapped Folder";
            appearance6.Image = ((object)(resources.GetObject("appearance4.Image")));
            buttonTool6.SharedProps.AppearancesSmall.Appearance = appearance6;
            buttonTool6.SharedProps.Caption = "Expand/Collapse";
            
            appearance1.BackColor = System.Drawing.Color.White;
            textBoxTool2.EditAppearance = appearance1;
            textBoxTool2.MaxLength = 750;

            textBoxTool2.SharedProps.Caption = "File Organizer ";
            textBoxTool2.Text = "File Organizer";
            
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4,
            buttonTool5,
            buttonTool6,
            textBoxTool2});  

            this.ultraToolbarsManager1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.AfterToolExitEditMode += new Infragistics.Win.UltraWinToolbars.AfterToolExitEditModeEventHandler(this.ultraToolbarsManager1_AfterToolExitEditMode);
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // OrganizerImageList
            // 
            this.OrganizerImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("OrganizerImageList.ImageStream")));
            this.OrganizerImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.OrganizerImageList.Images.SetKeyName(0, "add_down.GIF");
            this.OrganizerImageList.Images.SetKeyName(1, "del_down.GIF");
            // 
            // _Panel1_Toolbars_Dock_Area_Right
            // 
            this._Panel1_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Panel1_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(215)))));
            this._Panel1_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._Panel1_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Panel1_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(210, 24);
            this._Panel1_Toolbars_Dock_Area_Right.Name = "_Panel1_Toolbars_Dock_Area_Right";
            this._Panel1_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 1);
            this._Panel1_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Panel1_Toolbars_Dock_Area_Top
            // 
            this._Panel1_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Panel1_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(215)))));
            this._Panel1_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._Panel1_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Panel1_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._Panel1_Toolbars_Dock_Area_Top.Name = "_Panel1_Toolbars_Dock_Area_Top";
            this._Panel1_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(210, 24);
            this._Panel1_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Panel1_Toolbars_Dock_Area_Bottom
            // 
            this._Panel1_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Panel1_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(215)))));
            this._Panel1_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._Panel1_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Panel1_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 25);
            this._Panel1_Toolbars_Dock_Area_Bottom.Name = "_Panel1_Toolbars_Dock_Area_Bottom";
            this._Panel1_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(210, 0);
            this._Panel1_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // m_contextmenu_imagelist
            // 
            this.m_contextmenu_imagelist.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_contextmenu_imagelist.ImageStream")));
            this.m_contextmenu_imagelist.TransparentColor = System.Drawing.Color.Transparent;
            this.m_contextmenu_imagelist.Images.SetKeyName(0, "View");
            this.m_contextmenu_imagelist.Images.SetKeyName(1, "Folder1");
            this.m_contextmenu_imagelist.Images.SetKeyName(2, "Folder2");
            this.m_contextmenu_imagelist.Images.SetKeyName(3, "Folder3");
            // 
            // DRARINIXOrganizerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.splitContainer);
            this.Name = "DRARINIXOrganizerControl";
            this.Size = new System.Drawing.Size(210, 222);
            ((System.ComponentModel.ISupportInitialize)(this.m_fileOrganizerTree)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }
       

        #endregion


        #region COMPONENT_DESIGNER_GENERATED_VARIABLES
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Tree showing the mapped folder. Keys are full paths, and tags are DirectoryInfo for
        /// folders or a string path for files.
        /// </summary>
        private UltraTree m_fileOrganizerTree;
        private System.Windows.Forms.SplitContainer splitContainer;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Panel1_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Panel1_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Panel1_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Panel1_Toolbars_Dock_Area_Bottom;
        /// <summary>
        /// Hosts the toolbar whose tools are looked up by key in ToolClick and
        /// AfterToolExitEditMode.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        /// <summary>
        /// Holds the two Expand/Collapse icons: index 0 when collapsed and index 1 when expanded.
        /// </summary>
        private ImageList OrganizerImageList;
        /// <summary>
        /// Context-menu icons indexed by position. View uses 0 and Open File Location uses 1.
        /// </summary>
        private ImageList m_contextmenu_imagelist;
        #endregion COMPONENT_DESIGNER_GENERATED_VARIABLES

        #endregion WINDOWSFORMDesignerGenerated_CODE

    }
}
