/*
 * Shows a lazily loaded file tree with Desktop, My Documents and My Computer roots, and passes
 * chosen files to the host through the fileSelected and documentOpen events. Expanding a node
 * clears its children and rebuilds them from disk through LoadTreeNodes, which picks drives, a
 * folder listing or a zip archive by the node key. An archive is listed by unpacking its entry
 * names into a temp folder, then building nodes whose keys join the archive path and the entry
 * path with an <IsZipFolder> or <IsZipFile> marker, and then deleting the folder. Opening or
 * dragging such an entry extracts that one file on demand, and opening deletes the extracted copy
 * afterwards. The mouse handlers share the flag and file fields to start drags and to fill the
 * context menu.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Infragistics.Win.IGControls;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Microsoft.VisualBasic.FileIO;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.LorlaLio
{
	/// <summary>
	/// Implements IPane so a host can ask for the pane type, control, icon and caption. The host
	/// removes the pane through PaneRemoved, which disposes the control.
	/// </summary>
	public class DRARINIXExplorerBar : System.Windows.Forms.UserControl,DRARINIX.EnSuiteUIUtility.IPane
	{
		/// <summary>
		/// Raised from AfterSelect for every single-node selection with a string or DirectoryInfo
		/// tag, folders included. rootNodeKey is the key of the selection's top-level node. For
		/// archive entries, filePath is the marker key rather than a disk path, and nodeImage can
		/// be null.
		/// </summary>
		public delegate void FileSelectedEvent(string rootNodeKey, string filePath, System.Drawing.Image nodeImage);
		/// <summary>
		/// files holds exactly one path at every raise site. isQuickView is true only for the Quick
		/// View menu item. For archive entries the path is a temporary extracted copy that the
		/// control tries to delete right after the handler returns, so a handler must read the file
		/// before returning.
		/// </summary>
		public delegate void Document_OpenFile(string[] files, bool isQuickView);

		public event FileSelectedEvent fileSelected;

		public event Document_OpenFile documentOpen;
		/// <summary>
		/// Mirrors the native SHFILEINFO layout that SHGetFileInfo fills. The string fields are
		/// fixed inline buffers of 260 (MAX_PATH) and 80 characters, so the size passed to the call
		/// must come from Marshal.SizeOf.
		/// </summary>
		public struct SHFILEINFO
		{

			public IntPtr hIcon;
			public IntPtr iIcon;
			public uint dwAttributes;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
			public string szDisplayName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
			public string szTypeName;
		};
		[DllImport("shell32.dll")]
        public static extern IntPtr SHGetFileInfo(string pszPath,
                                      uint dwFileAttributes,
                                      ref SHFILEINFO psfi,
                                      uint cbSizeFileInfo,
                                      uint uFlags);

		[DllImport("user32.dll")]
		private static extern bool DestroyIcon(IntPtr hIcon);

		/// <summary>
		/// IconFromFileExtension combines these flags to ask for a small icon handle, which the
		/// caller must free with DestroyIcon.
		/// </summary>
		private const uint SHGFI_ICON = 0x000000100;     // get icon
		private const uint SHGFI_SMALLICON = 0x000000001; // get small icon
		/// <summary>
		/// A single folder image shared by every node built from an unpacked archive folder, loaded
		/// once in InitializeTree.
		/// </summary>
		private Bitmap folderBmp = null;
		private System.Windows.Forms.Form m_parentForm;
        /// <summary>
        /// LoadZipNodes sets these three fields before it builds archive nodes, and
        /// GetZipFolderNodes and GetZipFileNodes read them, so those helpers only work during a
        /// LoadZipNodes call. currentZipFileName is the temp folder name and can carry a GUID
        /// suffix.
        /// </summary>
        private string currentZipFileName = "";
        private string currentZipFilePath = "";
        private string currentTempExtractedFolder = "";
		/// <summary>
		/// These flags are set only through the write-only properties below. m_allowOpenFromTree
		/// gates dragging and the drag-enter, drag-leave and mouse-up handlers. The other two flags
		/// gate double-click opening and the context menu.
		/// </summary>
		private bool m_allowOpenFromTree = true;
		private bool m_allowDoubleClickOpenFromTree = true;
		private bool m_showContextMenu = true;
		/// <summary>
		/// A one-element array reused as the FileDrop payload. AfterSelect stores the selected file
		/// path or archive-entry key here, and DragLeave replaces an archive key with the extracted
		/// file's path. An empty string means the selection is not a file.
		/// </summary>
		private string[] file = new string[1];
		private bool m_IsQuickViewOnly = false;
		private System.Windows.Forms.ImageList m_contextmenu_imagelist;
		private IContainer components;
		private Infragistics.Win.UltraWinTree.UltraTree m_explorerTree;
		private Infragistics.Win.IGControls.IGContextMenu contextMenu1;
		/// <summary>
		/// MouseDown sets this when context menus are allowed, and MouseUp or the drag in
		/// AfterSelect clears it. AfterSelect starts a text drag only while it is set, so a
		/// keyboard selection alone starts no drag.
		/// </summary>
		private bool flag = false;
		#region // constructor

		/// <summary>
		/// Both constructors build the designer controls first, because InitializeTree reads
		/// m_explorerTree and m_contextmenu_imagelist, which InitializeComponent creates.
		/// </summary>
		public DRARINIXExplorerBar()
		{
			InitializeComponent();
			InitializeTree();
		}

		public DRARINIXExplorerBar(System.Windows.Forms.Form parentForm)
		{
			m_parentForm = parentForm;
			InitializeComponent();
			InitializeTree();
		}

		#endregion

		#region //Tree functions
		/// <summary>
		/// Adds the three root nodes, whose exact key strings LoadTreeNodes, LoadFiles and
		/// GetNodeIntoAction switch on. Each root starts with no children and an indicator that is
		/// always shown, so the first expand fires BeforeExpand and loads it.
		/// </summary>
		private void InitializeTree()
		{
			contextMenu1 = new IGContextMenu();
			contextMenu1.ImageList = m_contextmenu_imagelist;
			contextMenu1.Style = MenuStyle.IGStandard;
			this.m_explorerTree.ContextMenu = contextMenu1;
			folderBmp = DRARINIX.EnSuiteUIUtility.DRARINIXUtilities.GetDesktopIcon(3);
			m_explorerTree.HideSelection = false;
			m_explorerTree.DisplayStyle = UltraTreeDisplayStyle.WindowsVista;
			m_explorerTree.HideExpansionIndicators = HideExpansionIndicators.None;
			m_explorerTree.ScrollBounds = ScrollBounds.ScrollToFill;
			m_explorerTree.Override.SelectionType = SelectType.Single;
			m_explorerTree.Override.NodeSpacingAfter = 2;
			m_explorerTree.Override.ShowExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
			m_explorerTree.Override.NodeDoubleClickAction = NodeDoubleClickAction.ToggleExpansion;
			m_explorerTree.Override.HotTracking = DefaultableBoolean.True;

			UltraTreeNode desktopNode = m_explorerTree.Nodes.Add("Desktop", "Desktop");
			// Desktop and My Documents carry a DirectoryInfo tag, which GetDirectories reads to
			// list their subfolders. My Computer carries a plain string and is listed through the
			// logical drives instead.
			desktopNode.Tag = new System.IO.DirectoryInfo(Microsoft.VisualBasic.FileIO.SpecialDirectories.Desktop);
			desktopNode.Override.ShowExpansionIndicator = ShowExpansionIndicator.Always;
			Bitmap desktopIcon = DRARINIX.EnSuiteUIUtility.DRARINIXUtilities.GetDesktopIcon(34);
			desktopNode.Override.NodeAppearance.Image = desktopIcon;
			desktopNode.Override.ExpandedNodeAppearance.Image = desktopIcon;

			UltraTreeNode documentNode = m_explorerTree.Nodes.Add("MyDocuments", "My Documents");
			documentNode.Tag = new System.IO.DirectoryInfo(Microsoft.VisualBasic.FileIO.SpecialDirectories.MyDocuments);
			documentNode.Override.ShowExpansionIndicator = ShowExpansionIndicator.Always;
			Bitmap documentIcon = DRARINIX.EnSuiteUIUtility.DRARINIXUtilities.GetDesktopIcon(126);
			documentNode.Override.NodeAppearance.Image = documentIcon;
			documentNode.Override.ExpandedNodeAppearance.Image = documentIcon;

			UltraTreeNode myComputerNode = m_explorerTree.Nodes.Add("MyComputer", "My Computer");
			myComputerNode.Tag = "My Computer";
			myComputerNode.Override.ShowExpansionIndicator = ShowExpansionIndicator.Always;
			Bitmap computerIcon = DRARINIX.EnSuiteUIUtility.DRARINIXUtilities.GetDesktopIcon(15);
			myComputerNode.Override.NodeAppearance.Image = computerIcon;
			myComputerNode.Override.ExpandedNodeAppearance.Image = computerIcon;
		}

        /// <summary>
        /// Clears the node's children and rebuilds them, choosing by key: MyComputer lists drives,
        /// Desktop and MyDocuments list their DirectoryInfo tag, and any other key is treated as a
        /// folder or .zip path. With both flags false, nothing changes and the method returns true.
        /// An exception from any loader leaves the children cleared or partly built and returns
        /// false. The catch restores the default cursor because LoadZipNodes sets a wait cursor
        /// before work that can throw.
        /// </summary>
        private bool LoadTreeNodes(UltraTreeNode parentNode, bool loadDirectories, bool loadFiles)
		{
			try
			{
				if(loadDirectories || loadFiles)
				{
					m_explorerTree.BeginUpdate();
					// Every expand rebuilds the children from scratch, so a folder that changed on
					// disk shows its current contents the next time it is expanded.
					parentNode.Nodes.Clear();
					if(loadDirectories)
					{
						switch(parentNode.Key)
						{
							case "MyComputer" :
								LoadLogicalDrives(parentNode, loadFiles);
								break;
							case "MyDocuments" :
							case "Desktop" :
								LoadDirectoryNode(parentNode, loadFiles);
								break;
							default :
								LoadOtherDirectories(parentNode,loadFiles);
								break;
						}
					}
					m_explorerTree.EndUpdate();
				}
				return true;
			}
			catch
			{
				this.Cursor = Cursors.Default;
				return false;
			}
			finally
			{
				m_explorerTree.EndUpdate();
			}
		}

		/// <summary>
		/// Adds one node per drive, keyed and tagged by its root path such as C:\. Each drive shows
		/// an indicator without being probed; AfterExpand hides it if loading the drive yields no
		/// children.
		/// </summary>
		private void LoadLogicalDrives(UltraTreeNode parentNode, bool loadFiles)
		{
			foreach(string drive in Directory.GetLogicalDrives())
			{
				UltraTreeNode driveNode = null;
				if(!parentNode.Nodes.Exists(drive))
				{
					driveNode = parentNode.Nodes.Add(drive, drive);
					driveNode.Tag = drive;
					driveNode.Override.ShowExpansionIndicator = ShowExpansionIndicator.Always;
					// SHGetFileInfo accepts a full path, so passing the drive root returns that
					// drive's own icon.
					driveNode.Override.NodeAppearance.Image = IconFromFileExtension(drive);
				}
			}
			LoadFiles(loadFiles,parentNode);
		}

		/// <summary>
		/// Lists the subfolders of a node tagged with a DirectoryInfo (the Desktop and My Documents
		/// roots) and tags each child with its own DirectoryInfo. Children are keyed by full path,
		/// so expanding one later goes through LoadOtherDirectories. The root's own files are added
		/// last.
		/// </summary>
		private void LoadDirectoryNode(UltraTreeNode parentNode, bool loadFiles)
		{
			System.IO.DirectoryInfo[] dirs = GetDirectories(parentNode);
			UltraTreeNode node = null;
			if(dirs != null && dirs.Length > 0)
			{
				for(int i = 0; i < dirs.Length; i++)
				{
					System.IO.DirectoryInfo dir = dirs[i];
					// Both listings are made only to decide whether the folder gets an expansion
					// indicator. A folder that cannot be listed is shown without an expansion
					// indicator.
					string[] subDirs = new string[0];
					string[] files = new string[0];
					try
					{
						subDirs = Directory.GetDirectories(dir.FullName);
						files = Directory.GetFiles(dir.FullName);
					}
					catch (UnauthorizedAccessException)
					{
					}
					if(parentNode.Nodes.Exists(dir.FullName))
					{
						parentNode.Nodes[i].Text = DRARINIX.EnSuiteUIUtility.DRARINIXUtilities.RemovePath(dir.FullName);

						if (subDirs.Length > 0)
						{
							parentNode.Nodes[i].Override.ShowExpansionIndicator = ShowExpansionIndicator.Always;
						}
						else if (files.Length > 0)
						{
							parentNode.Nodes[i].Override.ShowExpansionIndicator = ShowExpansionIndicator.Always;
						}
						else
						{
							parentNode.Nodes[i].Override.ShowExpansionIndicator = ShowExpansionIndicator.Never;
						}
					}
					else
					{
						// The key is the full path, which GetNodeIntoAction rebuilds segment by
						// segment to find this node; the text shows only the folder name.
						node = parentNode.Nodes.Add(dir.FullName, dir.Name);
						node.Tag = dir;


						node.Override.NodeAppearance.Image=  IconFromFileExtension(dir.FullName);
						// The expanded image is the open-folder variant, so the icon changes when
						// the node opens.
						node.Override.ExpandedNodeAppearance.Image = DRARINIX.EnSuiteUIUtility.DRARINIXUtilities.GetOpenIconForFolder(dir.FullName);

						if(subDirs.Length > 0)
						{
							parentNode.Nodes[i].Override.ShowExpansionIndicator = ShowExpansionIndicator.Always;
						}
						else if (files.Length > 0)
						{
							parentNode.Nodes[i].Override.ShowExpansionIndicator = ShowExpansionIndicator.Always;
						}
						else
						{
							parentNode.Nodes[i].Override.ShowExpansionIndicator = ShowExpansionIndicator.Never;
						}
					}

				}
			}
			dirs = null;
			LoadFiles(loadFiles, parentNode);
		}

		/// <summary>
		/// Handles every key other than the three roots. A key whose extension is exactly .zip,
		/// compared case-sensitively, is listed as an archive; any other key is treated as a folder
		/// path.
		/// </summary>
		private bool LoadOtherDirectories(UltraTreeNode parentNode, bool loadFiles)
		{
			if(parentNode.Nodes.Exists(parentNode.Key) == false)
			{
				if(System.IO.Path.GetExtension(parentNode.Key) != null && System.IO.Path.GetExtension(parentNode.Key) == ".zip")
				{
					return LoadZipNodes(parentNode, loadFiles);
				}
				else
				{
					return GetDirectoryNodes(parentNode.Key,parentNode,loadFiles);
				}
			}
			return false;
		}

        /// <summary>
        /// Method for extracting folders and files in a node
        /// for different directories
        /// </summary>
        private bool GetDirectoryNodes(string folderInTempPath, UltraTreeNode parentNode, bool loadFiles)
        {
            // Lists the folder at the key path directly. Exceptions raised here or by the
            // per-child listings below propagate to LoadTreeNodes, which then returns false.
            string[] dirs = Directory.GetDirectories(folderInTempPath);
            UltraTreeNode node;
            string[] files = Directory.GetFiles(folderInTempPath);
            // An empty folder gets its closed icon as the expanded image and loses its indicator,
            // so expanding it shows neither the open-folder icon nor a toggle.
            if (dirs.Length == 0 && files.Length == 0)
            {
                parentNode.Override.ExpandedNodeAppearance.Image = IconFromFileExtension(folderInTempPath);
                parentNode.Override.ShowExpansionIndicator = ShowExpansionIndicator.Never;
            }
            foreach (string directory in dirs)
            {
                if (parentNode.Nodes.Exists(directory))
                {
                    // check if the child nodes has child.
                    string[] checkSubDirectories = Directory.GetDirectories(directory);
                    string[] checkFiles = Directory.GetFiles(directory);
                    parentNode.Nodes[directory].Text = DRARINIX.EnSuiteUIUtility.DRARINIXUtilities.RemovePath(directory);

                    if (checkSubDirectories.Length > 0)
                    {
                        parentNode.Nodes[directory].Override.ShowExpansionIndicator = ShowExpansionIndicator.Always;
                    }
                    else if (checkFiles.Length > 0)
                    {
                        parentNode.Nodes[directory].Override.ShowExpansionIndicator = ShowExpansionIndicator.Always;
                    }
                    else
                    {
                        parentNode.Nodes[directory].Override.ShowExpansionIndicator = ShowExpansionIndicator.Never;
                    }
                    // The Desktop, My Documents and Temp folders get no indicator wherever they
                    // appear as subfolders, for example under a drive.
                    if (directory == Microsoft.VisualBasic.FileIO.SpecialDirectories.Desktop || directory == Microsoft.VisualBasic.FileIO.SpecialDirectories.MyDocuments || directory == Microsoft.VisualBasic.FileIO.SpecialDirectories.Temp)
                        parentNode.Nodes[directory].Override.ShowExpansionIndicator = ShowExpansionIndicator.Never;
                }
                else
                {
                    node = parentNode.Nodes.Add(directory, DRARINIX.EnSuiteUIUtility.DRARINIXUtilities.RemovePath(directory));
                    // Children listed this way carry a string tag instead of a DirectoryInfo;
                    // AfterSelect accepts both.
                    node.Tag = directory;
                    node.Override.ShowExpansionIndicator = ShowExpansionIndicator.Always;
                    // New nodes for those three special folders are also disabled, while still
                    // appearing in the listing.
                    if (directory == Microsoft.VisualBasic.FileIO.SpecialDirectories.Desktop || directory == Microsoft.VisualBasic.FileIO.SpecialDirectories.MyDocuments || directory == Microsoft.VisualBasic.FileIO.SpecialDirectories.Temp)
                    {
                        node.Override.ShowExpansionIndicator = ShowExpansionIndicator.Never;
                        node.Enabled = false;
                    }

                    node.Override.NodeAppearance.Image = IconFromFileExtension(directory);
                    node.Override.ExpandedNodeAppearance.Image = DRARINIX.EnSuiteUIUtility.DRARINIXUtilities.GetOpenIconForFolder(directory);
                }
            }
            files = null;
            LoadFiles(loadFiles, parentNode);
            return true;
        }

		/// <summary>
		/// Adds the node's files only when loadFiles is true. Desktop and MyDocuments are read from
		/// the special folders, a .zip key reads the temp folder named after the archive without
		/// its extension, and any other key is read as a folder path.
		/// </summary>
		private void LoadFiles(bool loadFiles, UltraTreeNode parentNode)
		{
			if(loadFiles)
			{
				string[] files=null;
				switch(parentNode.Key)
				{
					case "MyDocuments" :
						files = System.IO.Directory.GetFiles(Microsoft.VisualBasic.FileIO.SpecialDirectories.MyDocuments);
						break;
					case "Desktop" :
						files = System.IO.Directory.GetFiles(Microsoft.VisualBasic.FileIO.SpecialDirectories.Desktop);
						break;
					default :

                        if ((System.IO.Path.GetExtension(parentNode.Key)) != null && (System.IO.Path.GetExtension(parentNode.Key) == ".zip"))
                        {
                            string tempFolder = Microsoft.VisualBasic.FileIO.SpecialDirectories.Temp;

                            // A separator is added only when the temp path lacks one, so Temp plus
                            // archive b.zip gives Temp\b.
                            if (!tempFolder.EndsWith("\\")) tempFolder += "\\";

                            tempFolder += System.IO.Path.GetFileNameWithoutExtension(parentNode.Key);
                            files = Directory.GetFiles(tempFolder);
                        }
                        else
                        {
                            files = Directory.GetFiles(parentNode.Key);
                        }
						break;
				}
				GetFileNodes(files, parentNode);
				files = null;
			}
		}

        /// <summary>
        /// Adds one node per file, keyed and tagged by its full path, with the file's own small
        /// icon and no indicator. Flags from the file's attributes and name then disable or hide
        /// some of these nodes.
        /// </summary>
        private void GetFileNodes(string[] files, UltraTreeNode parentNode)
		{
			UltraTreeNode node;
			foreach(string file in files)
			{
                // Existing nodes only get their text updated; new files get a node with the file's own icon.
                string sExtension = null;
                string sFileName = null;


                if (parentNode.Nodes.Exists(file))
                {
                    parentNode.Nodes[file].Text = DRARINIX.EnSuiteUIUtility.DRARINIXUtilities.RemovePath(file);
                }
                else
                {
                    node = parentNode.Nodes.Add(file, DRARINIX.EnSuiteUIUtility.DRARINIXUtilities.RemovePath(file));
                    node.Tag = file;
                    node.Override.ShowExpansionIndicator = ShowExpansionIndicator.Never;
                    node.Override.NodeAppearance.Image = IconFromFileExtension(file);
                    FileAttributes fAttribute = System.IO.File.GetAttributes(file);

                    // Make hidden files disabled.
                    if ((fAttribute & FileAttributes.Hidden) == FileAttributes.Hidden)
                    {
                        node.Enabled = false;
                    }

                    // System files are disabled, desktop.ini and thumbs.db are hidden.

                    sExtension = System.IO.Path.GetExtension(file);
                    // The extension and name checks are lowercased, so FILE.SYS and Thumbs.db also
                    // match.
                    if (sExtension.ToLower() == ".sys")
                    {
                        node.Enabled = false;

                    }
                    else if (sExtension.ToLower() == ".ini" || sExtension.ToLower() == ".db")
                    {
                        sFileName = System.IO.Path.GetFileName(file);
                        if (sFileName.ToLower() == "desktop.ini" || sFileName.ToLower() == "thumbs.db")
                            node.Visible = false;

                    }
                    else if (sExtension.ToLower() == ".zip")
                        node.Override.ShowExpansionIndicator = ShowExpansionIndicator.Always;
                }
			}
		}


        #region //zip file extraction
        /// <summary>
        /// Builds the archive's child nodes from a throwaway extraction in the temp folder. Each
        /// node keeps only a key string, so the folder can be deleted once the nodes exist. The
        /// temp folder name comes from the archive name without its extension, with a unique
        /// suffix added when a folder of that name already exists.
        /// </summary>
        private bool LoadZipNodes(UltraTreeNode parentNode, bool loadFiles)
        {
            // The wait cursor covers extraction and listing. It is reset below, or by the catch in
            // LoadTreeNodes if anything throws first.
            this.Cursor = Cursors.WaitCursor;
            currentZipFileName = "";
            currentZipFilePath = "";
            currentTempExtractedFolder = "";

            currentZipFileName = Path.GetFileNameWithoutExtension(parentNode.Key);
            // Example: for C:\a\b.zip the folder is Temp\b. If Temp\b already exists, the name
            // becomes b_ followed by 32 hex digits, so the deletion below does not hit the
            // existing Temp\b.
            if (Directory.Exists(Microsoft.VisualBasic.FileIO.SpecialDirectories.Temp + "\\" + currentZipFileName))
                currentZipFileName += "_" + Guid.NewGuid().ToString("N");
            currentZipFilePath = parentNode.Key;
            string tempExtractedFolder = Microsoft.VisualBasic.FileIO.SpecialDirectories.Temp;
            // The trailing separator matters, because GetZipFileNodes strips this exact string
            // from each file's full path to get the entry path.
            tempExtractedFolder = tempExtractedFolder + "\\" + currentZipFileName + "\\";
            currentTempExtractedFolder = tempExtractedFolder;
            UnZipFile(parentNode.Key, tempExtractedFolder);
            System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(tempExtractedFolder);

            if (dir.Exists)
            {
                // Subfolder nodes are built recursively before the top-level file nodes, so all
                // children exist before the folder is deleted below.
                GetZipFolderNodes(dir.GetDirectories(), parentNode);
                GetZipFileNodes(dir, parentNode, tempExtractedFolder);
            }
            this.Cursor = Cursors.Default;

            if (Directory.Exists(tempExtractedFolder))
            {
                try
                {
                    // A failed delete is tried once more. If that also throws, the exception
                    // reaches LoadTreeNodes, which returns false with the nodes already added.
                    Directory.Delete(tempExtractedFolder, true);
                }
                catch
                {
                    if (Directory.Exists(tempExtractedFolder))
                        Directory.Delete(tempExtractedFolder, true);
                }

            }

            return true;
        }

        /// <summary>
        /// Get directories when zip is unpacked into the temp folder
        /// </summary>
        private void GetZipFolderNodes(System.IO.DirectoryInfo[] subDirs,
                                    UltraTreeNode nodeToAddTo)
        {
            // Each folder node is keyed as archive path + / + relative path + <IsZipFolder>; for
            // C:\a\b.zip and Temp\b\docs the key is C:\a\b.zip/docs<IsZipFolder>. BeforeExpand
            // skips such keys, so the subtree built here is kept rather than reloaded from a temp
            // folder that no longer exists.
            UltraTreeNode aNode;
            System.IO.DirectoryInfo[] subSubDirs;
            string customDirectoryString;
            string safeCurrentTempZipFolder = Microsoft.VisualBasic.FileIO.SpecialDirectories.Temp;
            safeCurrentTempZipFolder = safeCurrentTempZipFolder + "\\" + currentZipFileName + "\\";
            foreach (System.IO.DirectoryInfo subDir in subDirs)
            {
                // The temp prefix is rebuilt from currentZipFileName, so it matches the folder
                // LoadZipNodes extracted into, including any GUID suffix.
                customDirectoryString = currentZipFilePath + "/" + subDir.FullName.Remove(subDir.FullName.IndexOf(safeCurrentTempZipFolder), safeCurrentTempZipFolder.Length).Replace("\\", "/") + "<IsZipFolder>";
                aNode = new UltraTreeNode(customDirectoryString, subDir.Name);
                aNode.Tag = customDirectoryString;
                aNode.Override.NodeAppearance.Image = (System.Drawing.Image)folderBmp;
                subSubDirs = subDir.GetDirectories();
                if (subSubDirs.Length != 0)
                {
                    // Recursion builds the subtree depth-first. Each folder gets its files after
                    // its subfolders and is attached to its parent only once complete.
                    GetZipFolderNodes(subSubDirs, aNode);
                }
                GetZipFileNodes(subDir, aNode, safeCurrentTempZipFolder);
                nodeToAddTo.Nodes.Add(aNode);
            }
        }

        /// <summary>
        /// Get files in main and sub directories in unpacked zip folder
        /// </summary>
        private void GetZipFileNodes(System.IO.DirectoryInfo info,
                                    UltraTreeNode nodeToAddTo,
                                    string TempFolder)
        {
            UltraTreeNode aNode;
            foreach (System.IO.FileInfo file in info.GetFiles())
            {
                // TempFolder must end with a separator and match the start of file.FullName. For
                // Temp\b\docs\x.txt this leaves docs\x.txt, which becomes docs/x.txt and gives the
                // key C:\a\b.zip/docs/x.txt<IsZipFile>.
                string fileRoot = file.FullName.Remove(file.FullName.IndexOf(TempFolder), TempFolder.Length).Replace("\\", "/");

                string customFileName = currentZipFilePath + "/" + fileRoot + "<IsZipFile>";
                aNode = new UltraTreeNode(customFileName, file.Name);
                aNode.Tag = customFileName;
                aNode.Override.NodeAppearance.Image = IconFromFileExtension(file.FullName);
                aNode.Override.ShowExpansionIndicator = ShowExpansionIndicator.Never;
                nodeToAddTo.Nodes.Add(aNode);
            }
            
        }


        /// <summary>
        /// Unzip the file in to the temp folder.  Extra action taken to eliminate all excessiptions when
        /// extracting the file in zip format.
        /// </summary>
        private void UnZipFile(String zipFilePath, String TempFolder)
        {
            // Writes only directories and zero-length files named after the entries; entry data is
            // never copied, because the listing needs only names. ZipInputStream reads the entries
            // one after another.
            using (ZipInputStream s = new ZipInputStream(File.OpenRead(zipFilePath)))
            {
                // The catch swallows any read or write error. Extraction stops at the failing
                // entry, entries written so far are still listed, and if nothing was written
                // LoadZipNodes adds no children.
                try
                {
                    string baseFolder = Path.GetFullPath(TempFolder);
                    if (!baseFolder.EndsWith("\\")) baseFolder += "\\";
                    ZipEntry theEntry;
                    // Each entry name is split into its folder and file parts; a folder-only entry
                    // has an empty file name and just creates its directory.
                    while ((theEntry = s.GetNextEntry()) != null)
                    {
                        string directoryName = Path.GetDirectoryName(theEntry.Name);
                        string fileName = Path.GetFileName(theEntry.Name);
                        directoryName = TempFolder + directoryName;
                        // Entries that resolve outside the extraction folder are skipped. For
                        // entry ../x.txt the directory Temp\b\.. resolves to Temp\, which does not
                        // start with Temp\b\, so nothing is written.
                        if (!IsInsideFolder(directoryName + "\\", baseFolder))
                        {
                            continue;
                        }
                        if (fileName != String.Empty && !IsInsideFolder(directoryName + "\\" + fileName, baseFolder))
                        {
                            continue;
                        }
                        if (directoryName.Length > 0)
                        {
                            Directory.CreateDirectory(directoryName);
                        }

                        if (fileName != String.Empty)
                        {
                            File.Create(directoryName + "\\" + fileName).Close();
                        }
                    }
                }
                catch
                {
                }
                finally
                {
                    s.Close();
                }
            }
        }

        /// <summary>
        /// Compares fully resolved paths as text, ignoring case. baseFolder must already be a full
        /// path ending with a separator; otherwise Temp\b would also accept Temp\b2.
        /// </summary>
        private static bool IsInsideFolder(string path, string baseFolder)
        {
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(baseFolder, StringComparison.OrdinalIgnoreCase);
        }

        #endregion
        #endregion


        #region // Properties
        /// <summary>
        /// Write-only. False stops drags from the tree and the drag-enter and drag-leave handling,
        /// and MouseUp no longer clears flag.
        /// </summary>
        public bool AllowOpenFromTree
		{
			set
			{
				m_allowOpenFromTree = value;
			}
		}

        /// <summary>
        /// Read by PopulateTreeViewContextMenu, which hides the second menu item, Quick View, when
        /// this is true.
        /// </summary>
        public bool IsQuickViewOnly
        {
            get
            {
                return m_IsQuickViewOnly;
            }
            set
            {
                m_IsQuickViewOnly = value;
            }
        }

		/// <summary>
		/// Write-only. False makes MouseDown return at once, so no menu items are built and flag is
		/// not set.
		/// </summary>
		public bool ShowContextMenu
		{
			set
			{
				m_showContextMenu = value;
			}
		}			

		/// <summary>
		/// Write-only. False makes double-clicks do nothing beyond the tree's own expansion toggle.
		/// </summary>
		public bool AllowDoubleClickOpenFromTree
		{
			set
			{
				m_allowDoubleClickOpenFromTree = value;
			}
		}
		/// <summary>
		/// Passes straight through to the tree's Appearance, which InitializeComponent sets to a
		/// transparent background.
		/// </summary>
		public Infragistics.Win.AppearanceBase ExplorerTreeAppearance
		{
			get
			{
				return this.m_explorerTree.Appearance;
			}
			set
			{
				m_explorerTree.Appearance = value;
			}
		}

		public Infragistics.Win.UltraWinScrollBar.ScrollBarLook ScrollbarAppearance
		{
			get
			{
				return this.m_explorerTree.ScrollBarLook;
			}
			set
			{
				m_explorerTree.ScrollBarLook = value;
			}
		}

	
		#endregion

		#region// Private methods

        /// <summary>
        /// Lists the subfolders of a node tagged with a DirectoryInfo. A different tag, a missing
        /// folder or any error returns an empty array, so LoadDirectoryNode then adds only files.
        /// </summary>
        private DirectoryInfo[] GetDirectories(UltraTreeNode node)
		{
			try
			{
				DirectoryInfo folder = node.Tag as DirectoryInfo;
				if(folder == null || !folder.Exists)
				{
					return new DirectoryInfo[0]{};
				}

                return folder.GetDirectories();
			}
			catch
			{
                return new DirectoryInfo[0]{};
			}
		}
        #region // Context Menu
        /// <summary>
		/// PopulateTreeViewContextMenu method will create the context menu and bind the events.If no context menu is avaialble.
		/// </summary>
		/// <param name="context">context of type, object.</param>
		private void PopulateTreeViewContextMenu(object context)
		{

			//Clearing the context menu
			contextMenu1.MenuItems.Clear();
			// Items are added only for file nodes on disk and archive entries; folders and roots
			// end up with an empty menu. menuItem_Click dispatches on the item text, so these
			// labels must match the strings it compares.
			if(context is UltraTreeNode)
			{
				UltraTreeNode tempNode = context as UltraTreeNode;
				if(File.Exists(tempNode.Key) || tempNode.Key.Contains("<IsZipFile>"))
				{
					// View and Open File Location follow the node's enabled state, so hidden and
					// .sys files show them disabled. Image values index m_contextmenu_imagelist: 0
					// is View, 1 is Folder1.
					IGMenuItem aviewFile = new IGMenuItem("View", new EventHandler( menuItem_Click));
					aviewFile.Tag = tempNode;
					aviewFile.Enabled = tempNode.Enabled;
					aviewFile.Image=0;

					contextMenu1.MenuItems.Add(aviewFile);

					// Quick View is enabled from FileDialogs' answer for the file's filter name,
					// regardless of whether the node is enabled.
					bool quickviewMode = FileDialogs.GetQuickViewMode(FileDialogs.GetInputFileFilterName(tempNode.Key));

					IGMenuItem quickViewFile = new IGMenuItem("Quick View", new EventHandler( menuItem_Click));

					quickViewFile.Tag = tempNode;
					quickViewFile.Enabled = quickviewMode;

					contextMenu1.MenuItems.Add(quickViewFile);

					contextMenu1.MenuItems.Add("-");

					IGMenuItem aFileLocation = new IGMenuItem("Open File Location", new EventHandler(menuItem_Click));
					aFileLocation.Tag = tempNode;
					aFileLocation.Enabled = tempNode.Enabled;
					aFileLocation.Image=1;

					contextMenu1.MenuItems.Add(aFileLocation);

				}
				// Index 1 is Quick View; the count check skips the empty menu built for folders.
				if (IsQuickViewOnly && this.contextMenu1.MenuItems.Count > 1)
				{
					this.contextMenu1.MenuItems[1].Visible = false;
				}
			}
		}

		/// <summary>
		/// menuItem_Click method will bind the context menu to the actions.
		/// </summary>
		/// <param name="sender">object type, sender.</param>
		/// <param name="e">context of type EventArgs</param>
		private void menuItem_Click(object sender, EventArgs e)
		{

			// Only items tagged with a tree node act, and the item text picks the action.
			IGMenuItem menu = sender as IGMenuItem;
			if(menu == null)
				return;
			
			if(menu.Tag is UltraTreeNode)
			{
				UltraTreeNode node = menu.Tag as UltraTreeNode;
				// Opening the documents
				if( menu.Text == "View" || menu.Text == "Quick View" )
				{
					// A plain file is passed by its key, which is its full path.
					string[] documents= {node.Key};
					if(System.IO.File.Exists(documents[0]))
					{
						this.m_explorerTree.Refresh();

						if(this.documentOpen != null)
							if( menu.Text == "Quick View" )
							{
								this.documentOpen(documents, true);
							}
							else
							{
								this.documentOpen(documents,false);
							}
					}
					else if ((documents[0].Contains("<IsZipFile>") && node.Key.Contains(".zip")))
					{
						// The entry key is split at the first .zip. For
						// C:\a\b.zip/docs/x.txt<IsZipFile> the archive is C:\a\b.zip and the entry
						// is docs/x.txt. The entry goes to UnZipSeletedFile by reference, and the
						// updated value is then treated as the extracted file's path.
						string zipFilePath = documents[0].Remove(documents[0].IndexOf(".zip")+".zip".Length);
						if(System.IO.File.Exists(zipFilePath))
						{
							string selectedFile = documents[0].Substring(documents[0].IndexOf(".zip") + ".zip".Length + 1).Replace("<IsZipFile>", "");
							
							UnZipApi unzipApi = new UnZipApi();
                            unzipApi.UnZipSeletedFile(zipFilePath, ref selectedFile);
							documents[0] = selectedFile;
							if(System.IO.File.Exists(documents[0]))
							{
								this.m_explorerTree.Refresh();
								if(this.documentOpen != null) 
								{
									if( menu.Text == "Quick View" )
									{
										this.documentOpen(documents, true);
									}
									else
									{
										this.documentOpen(documents,false);
									}
                                    // The extracted copy is deleted as soon as documentOpen
                                    // returns; a failed delete is ignored and leaves the copy in
                                    // place.
                                    try
                                    {
                                        if (System.IO.File.Exists(documents[0]))
                                        {
                                            System.IO.File.Delete(documents[0]);
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
							}
						}

					}
				}
				else if(menu.Text == "Open File Location")
				{
					// Only real files qualify; archive-entry keys fail File.Exists, so this item
					// does nothing for them.
					if(System.IO.File.Exists(node.Key))
					{
						System.IO.FileInfo fi=new System.IO.FileInfo(node.Key);
						if(fi != null)
						{
							try
							{
								ProcessStartInfo startInfo = new ProcessStartInfo();
								startInfo.FileName = "explorer.exe";
								// The /select switch opens the folder with the file highlighted,
								// and the quotes keep a path containing spaces in one argument.
								startInfo.Arguments = "/select,\"" + fi.FullName + "\"";
								// Where there is no Explorer, the desktop's file manager opens the folder.
								if (Environment.OSVersion.Platform == PlatformID.Unix)
								{
									startInfo.FileName = "xdg-open";
									startInfo.Arguments = "\"" + fi.DirectoryName + "\"";
								}
								Process process = new Process();
								process.StartInfo = startInfo;
								// Start failures are swallowed, so nothing is reported if the file
								// manager cannot be launched.
								process.Start(); 
							}
							catch(Exception)
							{
							}
						}

					}
				}

			}

		}
        #endregion
        #endregion


        /// <summary>
        /// Surgically position to the node withinit corresponding file path
        /// for whenever use select the tabs in UI
        /// </summary>
        public void GetNodeIntoAction(string rootNodeKey, string filePath)
        {
            // Walks the tree from the given root to the file, loading each level on the way, and
            // does nothing unless the file exists. Example: root Desktop with file
            // Desktop\docs\a.txt gives the prefix Desktop\ and the segments docs and a.txt. The
            // loop then finds and expands Desktop\docs, and after that finds and selects
            // Desktop\docs\a.txt.
            if (File.Exists(filePath))
            {
                UltraTreeNode tnode = null;
                string sitemPath = string.Empty;

                switch (rootNodeKey)
                {
                    case "Desktop":
                        sitemPath = Microsoft.VisualBasic.FileIO.SpecialDirectories.Desktop + "\\";
                        break;
                    case "MyDocuments":
                        sitemPath = Microsoft.VisualBasic.FileIO.SpecialDirectories.MyDocuments + "\\";
                        break;
                    case "MyComputer":
                        // GetDirectoryRoot already ends with a separator, such as C:\, so the rest
                        // of the path splits cleanly into segments.
                        sitemPath = Directory.GetDirectoryRoot(filePath);
                        break;
                }


                string[] treeItems = filePath.Replace(sitemPath, string.Empty).Split('\\');
                int levels = treeItems.Length;
                tnode = m_explorerTree.GetNodeByKey(rootNodeKey);
                // The root is loaded only if it is still collapsed; an already expanded root keeps
                // its current children.
                if (!tnode.Expanded)
                {
                    this.LoadTreeNodes(tnode, true, true);
                    tnode.Expanded = true;
                    tnode.BringIntoView();
                }

                for (int i = 0; i < levels; i++)
                {
                    sitemPath += treeItems[i];

                    // File and folder nodes are keyed by full path, so the path built so far is
                    // the key of the next node; the walk stops at the first missing level.
                    tnode = m_explorerTree.GetNodeByKey(sitemPath);
                    if (tnode != null)
                    {
                        // Levels already expanded are passed through without reloading or
                        // selecting. A collapsed level is loaded, expanded and made active, so the
                        // last collapsed level, usually the file, ends up selected.
                        if (!tnode.Expanded)
                        {
                            this.LoadTreeNodes(tnode, true, true);
                            tnode.Expanded = true;
                            tnode.BringIntoView();
                            tnode.Selected = true;
                            tnode.Visible = true;
                            m_explorerTree.ActiveNode = tnode;
                        }

                    }
                    else
                        break;
                    sitemPath += "\\";

                }

            }
        }


        #region// Events

        /// <summary>
        /// Reports the selection to the host and records it for dragging. Folders raise
        /// fileSelected and stop there. Files and archive entries are stored in file, and if flag
        /// is set a text drag of the node's caption starts at once.
        /// </summary>
        private void m_explorerTree_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
		{					
			string filePath=null;
			// Cleared first, so a selection that is not a file leaves no stale path for DragEnter.
			file[0]="";
            UltraTreeNode root;
            #region //## To eliminate the treee select node out of indexing when zip format expanded ##
            // Only a single new selection counts; an empty or multiple selection returns with file
            // already cleared.
            UltraTreeNode node = e.NewSelections.Count == 1 ? e.NewSelections[0] : null;

            if (node == null) { return; }//## For zip format error fix ####
            #endregion

            if (e.NewSelections[0].Key != "")
			{
				
				// Desktop and My Documents children carry a DirectoryInfo and other nodes a
				// string. The My Computer root's string tag also passes and is reported as the
				// path.
				if (e.NewSelections[0].Tag is System.IO.DirectoryInfo)
				{
					filePath = ((System.IO.DirectoryInfo)e.NewSelections[0].Tag).FullName;
				}
				else
					filePath = e.NewSelections[0].Tag as string;
			}
			if(filePath == null)
				return;

            #region //## to clearly identify the root of the path ####
            root = e.NewSelections[0].RootNode;
            if (fileSelected != null)
            {
                fileSelected(root.Key, filePath, node.Override.NodeAppearance.Image as Image);
            }
            #endregion

            if (File.Exists(filePath))
			{
                file[0] = filePath;
            }
            else if (filePath.Contains("<IsZipFile>"))
            {
                file[0] = filePath;
            }
            else
                return;
			string sText = e.NewSelections[0].Text;

            if (!flag)
            {
                return;
            }
            // DoDragDrop blocks until the drag ends, and flag is then reset so the next selection
            // does not start another drag.
            DoDragDrop(sText, DragDropEffects.Copy);
            flag = false;
			
		}

		/// <summary>
		/// Archive folder nodes already hold their subtree from LoadZipNodes and their temp folder
		/// is gone, so reloading them would only clear them. Every other node is rebuilt from disk
		/// before it opens.
		/// </summary>
		private void m_explorerTree_BeforeExpand(object sender, Infragistics.Win.UltraWinTree.CancelableNodeEventArgs e)
		{
            if(e.TreeNode.Key.Contains("<IsZipFolder>"))
            {
                return;
            }


            LoadTreeNodes(e.TreeNode, true, true);
		}

		/// <summary>
		/// Hides the toggle when loading found nothing, such as an empty drive or a load that
		/// failed.
		/// </summary>
		private void m_explorerTree_AfterExpand(object sender, Infragistics.Win.UltraWinTree.NodeEventArgs e)
		{
			if (e.TreeNode.Nodes.Count == 0)
			{
				e.TreeNode.Override.ShowExpansionIndicator = ShowExpansionIndicator.Never;
			}
		}

		/// <summary>
		/// Drags the collection of selected nodes; DragEnter on the tree then replaces the data
		/// with the file list.
		/// </summary>
		private void m_explorerTree_SelectionDragStart(object sender, System.EventArgs e)
		{
			if(!m_allowOpenFromTree)
				return;
			m_explorerTree.DoDragDrop(m_explorerTree.SelectedNodes, System.Windows.Forms.DragDropEffects.All);
		}

		private void m_explorerTree_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if(!m_allowOpenFromTree)
				return;
            // Replaces the drag data with the file array as FileDrop, so drop targets get the path
            // recorded by AfterSelect.
            e.Data.SetData(System.Windows.Forms.DataFormats.FileDrop, file);
			e.Effect = System.Windows.Forms.DragDropEffects.All;
			m_explorerTree.Refresh();
		}

		private void m_explorerTree_DragLeave(object sender, System.EventArgs e)
		{
			if(!m_allowOpenFromTree)
				return;

			// When the drag leaves the tree carrying an archive-entry key, the entry is extracted
			// and file[0] is replaced within the same array that DragEnter passed to SetData.
			// Unlike opening, this handler does not delete the extracted copy.
			if(file[0] != null && file[0].Contains("<IsZipFile>"))
			{
				if(!file[0].Contains(".zip"))
					return;
				string zipFilePath = file[0].Remove(file[0].IndexOf(".zip")+".zip".Length);
				if(System.IO.File.Exists(zipFilePath))
				{
					string selectedFile = file[0].Substring(file[0].IndexOf(".zip") + ".zip".Length + 1).Replace("<IsZipFile>", "");
					UnZipApi unzipApi = new UnZipApi();
                    unzipApi.UnZipSeletedFile(zipFilePath, ref selectedFile);
					file[0] = selectedFile;
				}
			}
		}

		private void m_explorerTree_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (!m_showContextMenu)
            {
                return;
            }
			// Set before the button check, so a left-button press also arms the drag in
			// AfterSelect.
			flag = true;
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
			// Gets kind and node under the context menu 
            UltraTreeNode contextNode = m_explorerTree.GetNodeFromPoint(e.X, e.Y);

            if (contextNode != null)
            {
                // Only nodes without visible children get a menu. The node is also made active so
                // the menu and the highlighted node agree.
                if (!contextNode.HasVisibleNodes)
                {
                    m_explorerTree.ActiveNode = contextNode;
                    PopulateTreeViewContextMenu(contextNode);
                }
                else
                    contextMenu1.MenuItems.Clear();

            }
            else
                contextMenu1.MenuItems.Clear();
        }

		/// <summary>
		/// Opens the leaf under the cursor as a normal view, never a quick view. Archive entries
		/// are extracted, passed to documentOpen and then deleted, even when no handler is
		/// attached.
		/// </summary>
		private void m_explorerTree_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(!m_allowDoubleClickOpenFromTree)
				return;
			
			UltraTreeNode contextNode = m_explorerTree.GetNodeFromPoint(e.X, e.Y);

			if(contextNode!=null && !contextNode.HasVisibleNodes)
			{
				m_explorerTree.ActiveNode = contextNode;
				string[] documents= {contextNode.Key};
				if(System.IO.File.Exists(documents[0]))
				{
					m_explorerTree.Refresh();
					if(this.documentOpen != null) 
						this.documentOpen(documents, false);
				}
				else if(documents[0].Contains("<IsZipFile>") && contextNode.Key.Contains(".zip"))
				{
					string zipFilePath = documents[0].Remove(documents[0].IndexOf(".zip")+".zip".Length);
					if(System.IO.File.Exists(zipFilePath))
					{
						UnZipApi unzipApi = new UnZipApi();
						string selectedFile = documents[0].Substring(documents[0].IndexOf(".zip") + ".zip".Length + 1).Replace("<IsZipFile>", "");
                        unzipApi.UnZipSeletedFile(zipFilePath, ref selectedFile);
						string []selectedFilePath={selectedFile};
						if(selectedFilePath[0] != null)
						{
							m_explorerTree.Refresh();
							if(this.documentOpen != null) 
								this.documentOpen(selectedFilePath, false);
							if(System.IO.File.Exists(selectedFilePath[0]))
							{
								try
								{
									System.IO.File.Delete(selectedFilePath[0]);
								}
								catch
								{
								}
							}
						}
					}

				}
				return;
			}
		}

		/// <summary>
		/// Ends the press that MouseDown started, but only when opening from the tree is allowed.
		/// </summary>
		private void m_explorerTree_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(!m_allowOpenFromTree)
				return;
			flag = false;
		}

		/// <summary>
		/// Despite the parameter name, callers pass full paths, and the shell returns the small
		/// icon for that file, folder or drive.
		/// </summary>
		private System.Drawing.Bitmap IconFromFileExtension(string fileExtension)
		{
			try
			{
				SHFILEINFO shinfo;
				shinfo = new SHFILEINFO();

				SHGetFileInfo(fileExtension, 0, ref shinfo, (uint)Marshal.SizeOf(shinfo), SHGFI_ICON | SHGFI_SMALLICON);

				try
				{
					return System.Drawing.Icon.FromHandle(shinfo.hIcon).ToBitmap();
				}
				finally
				{
					// The handle is released whether or not the conversion to a bitmap succeeded.
					if (shinfo.hIcon != IntPtr.Zero)
						DestroyIcon(shinfo.hIcon);
				}
			}
			catch
			{
				// Where there is no shell32 (Mono on Linux), the icon comes from the file's associated icon.
				return DRARINIX.EnSuiteUIUtility.DRARINIXUtilities.IconFromFileExtension(fileExtension);
			}
		
		}
		#endregion

		#region// Interface

		public DRARINIX.EnSuiteUIUtility.PANETYPE GetPaneType()
		{
			return PANETYPE.EXPLORER;
		}

		public System.Windows.Forms.Panel GetPanel()
		{
			throw new Exception("The method or operation is not implemented.");
		}
		public System.Windows.Forms.Control GetControl()
		{
			return this;
		}


		public void PaneAdded()
		{
			throw new Exception("The method or operation is not implemented.");
			
		}
		/// <summary>
		/// Removing the pane disposes the control, so the same instance cannot be added again.
		/// </summary>
		public void PaneRemoved()
		{
			Dispose();
		}
		/// <summary>
		/// Loads a new Bitmap from the images folder beside the executable on each call. The caller
		/// owns the bitmap, and a missing file throws from the Bitmap constructor.
		/// </summary>
		public System.Drawing.Image GetIcon()
		{
			return new Bitmap(System.Windows.Forms.Application.StartupPath + @"\images\FileExplorer.png");
		}
		public string GetText()
		{
			return "File Explorer";
		}


		#endregion

		#region //Initialize components

		/// <summary>
		/// Designer setup: creates the tree and the context-menu image list, styles them and wires
		/// every tree event handler in this class. InitializeTree then applies runtime settings on
		/// top.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTree.Override _override2 = new Infragistics.Win.UltraWinTree.Override();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DRARINIXExplorerBar));
			this.m_explorerTree = new Infragistics.Win.UltraWinTree.UltraTree();
			this.m_contextmenu_imagelist = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.m_explorerTree)).BeginInit();
			this.SuspendLayout();
			// 
			// m_explorerTree
			// 
			this.m_explorerTree.AllowDrop = true;
			appearance2.BackColor = System.Drawing.Color.Transparent;
			this.m_explorerTree.Appearance = appearance2;
			this.m_explorerTree.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.m_explorerTree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_explorerTree.HideSelection = false;
			this.m_explorerTree.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.m_explorerTree.Location = new System.Drawing.Point(0, 0);
			this.m_explorerTree.Name = "m_explorerTree";
			this.m_explorerTree.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
			appearance3.BackColor = System.Drawing.SystemColors.ActiveCaption;
			appearance3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			_override2.ActiveNodeAppearance = appearance3;
			_override2.HotTracking = Infragistics.Win.DefaultableBoolean.True;
			appearance4.BackColor = System.Drawing.Color.Silver;
			appearance4.ForeColor = System.Drawing.Color.Black;
			_override2.HotTrackingNodeAppearance = appearance4;
			_override2.SelectedNodeAppearance = appearance4;
			this.m_explorerTree.Override = _override2;
			this.m_explorerTree.Size = new System.Drawing.Size(210, 400);
			this.m_explorerTree.TabIndex = 0;
			this.m_explorerTree.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.m_explorerTree_AfterSelect);
			this.m_explorerTree.SelectionDragStart += new System.EventHandler(this.m_explorerTree_SelectionDragStart);
			this.m_explorerTree.DragLeave += new System.EventHandler(this.m_explorerTree_DragLeave);
			this.m_explorerTree.DragEnter += new System.Windows.Forms.DragEventHandler(this.m_explorerTree_DragEnter);
			this.m_explorerTree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_explorerTree_MouseDown);
			this.m_explorerTree.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_explorerTree_MouseUp);
			this.m_explorerTree.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_explorerTree_MouseDoubleClick);
			this.m_explorerTree.BeforeExpand += new Infragistics.Win.UltraWinTree.BeforeNodeChangedEventHandler(this.m_explorerTree_BeforeExpand);
			this.m_explorerTree.AfterExpand += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.m_explorerTree_AfterExpand);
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
			// DRARINIXExplorerBar
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.m_explorerTree);
			this.Name = "DRARINIXExplorerBar";
			this.Size = new System.Drawing.Size(210, 400);
			((System.ComponentModel.ISupportInitialize)(this.m_explorerTree)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion


		#region// Disposer
		/// <summary>
		/// Releases the context menu, image list and drag payload before base disposal. It nulls
		/// the tree after base.Dispose has disposed the child controls. PaneRemoved calls this
		/// method.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			this.file = null;
			// Dropping the documentOpen subscribers removes this control's references to the
			// host's handlers.
			this.documentOpen = null;
			this.m_explorerTree.Dock = DockStyle.None;
			this.contextMenu1.MenuItems.Clear();
			this.contextMenu1.Dispose();
			this.contextMenu1 = null;
			this.m_contextmenu_imagelist.Images.Clear();
			this.m_contextmenu_imagelist.Dispose();
			this.m_contextmenu_imagelist = null;
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				components = null;
			}
			base.Dispose( disposing );
			m_explorerTree = null;
		}
		#endregion
	}
}
