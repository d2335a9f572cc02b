/*
 * Shows a CAD assembly hierarchy in a document window with two linked trees. The format processor
 * supplies a root FileItemNode, which goes into the hierarchy tree on the right. Repeated sibling
 * instances are then merged, and preview images are attached. A reduced mirror tree of file nodes
 * only is built for the left panel. Selecting a node in either tree selects the node with the same
 * key in the other. A right-click "Open" entry passes a node's file to the main application.
 * Closing the window releases node data, the processor and the context menu.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using DRARINIX.CADDocuments;
using DRARINIX.LorlaLio;
using DRARINIX.MelveTor;
using Infragistics.Win;
using UnifiedInterop;
using DRARINIX.EnSuiteUIUtility;
using DraveTia;
using System.Drawing;
using Infragistics.Win.IGControls;

using MessageBox = System.Windows.MessageBox;

namespace DRARINIX.CADDocuments
{
    public class HierarchyDocument : DRARINIX.EnSuiteUIUtility.FormatDocumentBase, DRARINIX.EnSuiteUIUtility.IDocument, DRARINIX.EnSuiteUIUtility.IFormatDocument
    {
        /// <summary>
        /// Created in InitializeDocument and attached to the hierarchy tree. It is refilled on each
        /// right-click, and disposed and set to null when the window closes.
        /// </summary>
        private global::Infragistics.Win.IGControls.IGContextMenu contextmenu = null;

        /// <summary>
        /// Supplies the root node and progress object through its CadFileFormatBase form. It is
        /// cleared and set to null on close, so members that read it, such as ModelNumber, need a
        /// live document.
        /// </summary>
        protected DRARINIX.EnSuiteUIUtility.IFileFormatProcessor formatProcessor;
        private DRARINIX.EnSuiteUIUtility.DOCUMENTSTATE docState = DRARINIX.EnSuiteUIUtility.DOCUMENTSTATE.NEW;
        private string m_SourceFileName = null;
        private DRARINIX.EnSuiteUIUtility.IFeatureUI m_curFeature = null;
        private System.ComponentModel.IContainer components;
        private HierarchicalTreeCtrl hierarchicalTreeCtrl1;
        private System.Windows.Forms.SplitContainer MainSplitContainer;
        /// <summary>
        /// Left-panel mirror of the hierarchy. Its nodes reuse the keys of the hierarchy nodes, and
        /// those shared keys are what ties selections in the two trees together.
        /// </summary>
        private LorlaLio.DRARINIXTree DuplicateModelTree;

        /// <summary>
        /// Read straight from the format processor on each call, so it needs formatProcessor to be
        /// set.
        /// </summary>
        public int ModelNumber { get { return formatProcessor.ModelNumber; } }

        public HierarchyDocument()
            : base()
        {
            InitializeDocument();
        }
        /// <summary>
        /// Setting SourceFileName also fills DocumentName with the bare file name. The docState
        /// argument is not stored.
        /// </summary>
        public HierarchyDocument(string sFileName, DOCUMENTSTATE docState)
        {
            SourceFileName = sFileName;
            InitializeDocument();
        }
        public HierarchyDocument(IFileFormatProcessor fileFormat)
        {
            // Controls are built first, then the processor is kept. The source file name comes
            // from the processor's FileFormatBase input file, which sets the displayed document
            // name as well.
            InitializeDocument();
            formatProcessor = fileFormat;
            FileFormatBase forBase = fileFormat as FileFormatBase;
            this.SourceFileName = forBase.InputFile;
        }

        /// <summary>
        /// Shared by every constructor. The hierarchy control goes into Panel2 after
        /// InitializeComponent has placed the mirror tree in Panel1. MouseDown drives both the
        /// context menu and selection syncing.
        /// </summary>
        private void InitializeDocument()
        {
            InitializeComponent();
            this.hierarchicalTreeCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainSplitContainer.Panel2.Controls.Add(this.hierarchicalTreeCtrl1);

            this.Closed += new EventHandler(HierarchyDocument_Closed);
            this.hierarchicalTreeCtrl1.HeirarchyTree.MouseDown += new MouseEventHandler(HeirarchyTree_MouseDown);

            contextmenu = new Infragistics.Win.IGControls.IGContextMenu();
            contextmenu.Style = Infragistics.Win.IGControls.MenuStyle.Office2010;
            this.hierarchicalTreeCtrl1.HeirarchyTree.ContextMenu = contextmenu;          

        }

        /// <summary>
        /// Teardown runs in order. Node data is deleted and the mouse handler is detached before
        /// the processor is cleared and dropped. The window's GL lists are then released from the
        /// application's document list.
        /// </summary>
        private void HierarchyDocument_Closed(object sender, EventArgs e)
        {
            ResetFeature();

            ClearDocumentData();
            if (formatProcessor != null)
            {
                formatProcessor.Clear();
            }
            formatProcessor = null;

            #region GLControl
            if (this.MainApplication != null)
                CCECADDocumentUtilities.ClearGLListBase(this.MainApplication.GetDocumentsList(), this);
            #endregion
            // Disposing the menu here avoids a crash during hierarchy file load.
            contextmenu.Dispose();
            contextmenu = null; 

        }

        public short GetDocumentType()
        {
            return (short)DRARINIX.EnSuiteUIUtility.DOCUMENTTYPE.HIERARCHY;
        }
        /// <summary>
        /// Icon path is built from the application's startup folder plus a fixed images subfolder.
        /// </summary>
        public string GetIcon()
        {
            return Application.StartupPath + "\\images\\3DCADDoc.ico";
        }

        /// <summary>
        /// On right-click over a node, that node is made active and gets a one-item menu. Over
        /// empty space, the menu is emptied so no stale entries show. Any other button over a node
        /// selects the node with the same key in the mirror tree.
        /// </summary>
        void HeirarchyTree_MouseDown(object sender, MouseEventArgs e)
        {
            Infragistics.Win.UltraWinTree.UltraTreeNode node = this.hierarchicalTreeCtrl1.HeirarchyTree.GetNodeFromPoint(e.X, e.Y);

            if (e.Button == MouseButtons.Right)
            {
                if (node != null)
                {
                    this.hierarchicalTreeCtrl1.HeirarchyTree.ActiveNode = node;
                    PopulateTreeViewContextMenu(node);
                }
                else
                {
                    contextmenu.MenuItems.Clear();
                }
            }
            else if (null != node)
            {
                // The root is compared here on its own because SelectNodesinDuplicateTree only
                // looks at the children of the node it is given.
                if (this.DuplicateModelTree.Nodes[0].Key == node.Key)
                {
                    this.DuplicateModelTree.ActiveNode = this.DuplicateModelTree.Nodes[0];
                    this.DuplicateModelTree.Nodes[0].Selected = true;
                    this.DuplicateModelTree.Focus();
                }

                SelectNodesinDuplicateTree(node, this.DuplicateModelTree.Nodes[0]);

            }


        }
        /// <summary>
        /// Depth-first search of the mirror tree for a node whose key matches the hierarchy node.
        /// Children are searched only below nodes that have children. A match makes the mirror node
        /// active and selected and gives the tree focus. The break or return ends only the current
        /// level, so a caller's loop goes on after a deeper match.
        /// </summary>
        private void SelectNodesinDuplicateTree(UltraTreeNode selectednode, UltraTreeNode rootfilenode)
        {
            foreach (Infragistics.Win.UltraWinTree.UltraTreeNode rootfile_duplicatenode in rootfilenode.Nodes)
            {
                if (rootfile_duplicatenode.HasNodes)
                {
                    if (rootfile_duplicatenode.Key == selectednode.Key)
                    {
                        this.DuplicateModelTree.ActiveNode = rootfile_duplicatenode;
                        rootfile_duplicatenode.Selected = true;
                        this.DuplicateModelTree.Focus();
                        break;
                    }
                    else
                        SelectNodesinDuplicateTree(selectednode, rootfile_duplicatenode);
                }
                else
                {
                    if (rootfile_duplicatenode.Key == selectednode.Key)
                    {
                        this.DuplicateModelTree.ActiveNode = rootfile_duplicatenode;
                        rootfile_duplicatenode.Selected = true;
                        this.DuplicateModelTree.Focus();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// The menu is rebuilt from scratch each time. The clicked node is stored in the item's Tag
        /// so the click handler knows which node to open.
        /// </summary>
        private void PopulateTreeViewContextMenu(Object context)
        {
            contextmenu.MenuItems.Clear();

            if (context is UltraTreeNode)
            {
                UltraTreeNode node = context as UltraTreeNode;

                IGMenuItem item = new IGMenuItem("Open", new EventHandler(menuItem_Click));
                item.Tag = node;
                contextmenu.MenuItems.Add(item);
            }
        }


        /// <summary>
        /// Acts only when the Tag is a FileItemNode and the item text is "Open". Tags of any other
        /// type are ignored.
        /// </summary>
        private void menuItem_Click(Object sender, EventArgs e)
        {

            IGMenuItem mi = sender as IGMenuItem;

            if (null == mi)
                return;

            if (mi.Tag is FileItemNode)
            {
                FileItemNode node = mi.Tag as FileItemNode;
                if (mi.Text == "Open")
                {
                    OpenDocumentInBoxMode(node);
                }
            }
        }
        /// <summary>
        /// Pseudo components can't be opened directly. If the check yields an original node, the
        /// user is asked whether to open that one instead. A Yes swaps the target, and a No ends
        /// here. Without an original node, a warning is shown and nothing opens.
        /// </summary>
        private void OpenDocumentInBoxMode(FileItemNode selNode)
        {
            FileItemNode OrgSelNode = null;
            if (CCECADDocumentUtilities.CheckIfPsuedoComponent(selNode, ref OrgSelNode))
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                if (OrgSelNode != null)
                {
                    /* For Pseudo Components*/
                    sb.Append("'" + selNode.Text);
                    sb.Append("' is a Pseudo component.<br/><br/>");
                    sb.Append("This operation is not supported for a Pseudo component.<br/><br/>");
                    sb.Append("Do you want to open '" + OrgSelNode.Text + "' instead.<br/><br/>");

                    if (DRARINIX.LorlaLio.GeneralUI.ActivateWarningMsgWndWithYesNo(this, this.MainApplication.GetApplicationName(),
                                                  "File Open", sb.ToString()) == DialogResult.Yes)
                    {
                        selNode = OrgSelNode;
                    }
                    else
                        return;
                }
                else
                {
                    /* For Pseudo Components*/
                    sb.Append("'" + selNode.Text);
                    sb.Append("' is a Pseudo component.<br/><br/>");
                    sb.Append("This operation is not supported for a Pseudo component.<br/><br/>");
                    DRARINIX.LorlaLio.GeneralUI.ActivateWarningMsgWnd(this, this.MainApplication.GetApplicationName(),
                                                  "File Open", sb.ToString());
                    return;
                }
            }
            #region file processing
            // A node with no file location is skipped silently.
            string fileLoc = selNode.GetLocation();
            if (string.IsNullOrEmpty(fileLoc))
            {
                return;
            }

            FILEINFO fileInfo = new FILEINFO();
            FileDialogs.GetDoctypeFiletypeAndExtensions(fileLoc, fileInfo);
            fileInfo.eDocType = DOCUMENTTYPE.LARGEASSEMBLY;
            if (null != fileInfo)
            {
                ArrayList documentInfo = new ArrayList();
                // The main application opens the single file path. The info list it fills is not
                // used here and is cleared at once.
                this.MainApplication.ViewFile(new string[] { fileLoc }, false, documentInfo);
                documentInfo.Clear();
                documentInfo = null;
            }


            #endregion
        }
        public void UpdateDocumentTools() { }

        /// <summary>
        /// The window is shown only when processing found a root node. Otherwise false is returned
        /// and it stays hidden.
        /// </summary>
        public bool ShowDocument()
        {
            if (ProcessHierarchyDocument())
            {
                this.Show();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Steps run in a fixed order. The root is added to the hierarchy tree first, because the
        /// merge and preview steps read Nodes[0]. The merge runs before the mirror tree is built,
        /// so the mirror copies the merged structure and its count-suffixed texts. Progress is
        /// closed out even when no root was found.
        /// </summary>
        private bool ProcessHierarchyDocument()
        {
            CadFileFormatBase m_CadBase = formatProcessor as CadFileFormatBase;
            bool status = false;
            FileItemNode rootNode = m_CadBase.GetRootNode();
            DRARINIXProgress progressObject = m_CadBase.GetProgress();
            if (rootNode != null)
            {
                this.hierarchicalTreeCtrl1.HeirarchyTree.Nodes.Add(rootNode);

                if (progressObject != null)
                {
                    progressObject.CustomizeStatusMessage("Processing Hierarchy Tree", 1, 1);
                }
                RemoveMultipleInstance();

                InitializeDuplicateModelTree(rootNode);
                SetPreviewImagesToTreeNode();
                if (this.hierarchicalTreeCtrl1.HeirarchyTree.Nodes != null && this.hierarchicalTreeCtrl1.HeirarchyTree.Nodes.Count > 0)
                {
                    this.hierarchicalTreeCtrl1.HeirarchyTree.Nodes[0].Expanded = true;
                }
                status = true;
            }
            if (progressObject != null)
            {
                progressObject.CustomizeStatusMessage("Processing completed", 1, 1);
                progressObject.ProcessCompleted();
            }
            return status;
        }
        /// <summary>
        /// The root and its file-node descendants are copied into the mirror tree. Each node needs
        /// at least one left image, since LeftImages[0] is read for every copied node.
        /// </summary>
        private void InitializeDuplicateModelTree(FileItemNode rootfilenode)
        {
            UltraTreeNode rootnode_duplicate = new UltraTreeNode(rootfilenode.Key);
            rootnode_duplicate.Text = rootfilenode.Text;
            rootnode_duplicate.LeftImages.Add(rootfilenode.LeftImages[0]);
            SetNamestoNodes(rootnode_duplicate, rootfilenode);
            this.DuplicateModelTree.Nodes.Add(rootnode_duplicate);
            if (this.DuplicateModelTree.Nodes != null && this.DuplicateModelTree.Nodes.Count > 0)
            {
                this.DuplicateModelTree.Nodes[0].Expanded = true;
            }
        }
        /// <summary>
        /// Only children that are FileItemNodes of type FILENODE are copied. Assemblies get a copy
        /// and are walked further, while other files become leaves. Folder nodes and any other node
        /// types are left out, along with everything below them.
        /// </summary>
        private void SetNamestoNodes(UltraTreeNode rootnode_duplicate, FileItemNode rootfilenode)
        {
            for (int i = 0; i < rootfilenode.Nodes.Count; i++)
            {
                FileItemNode node = rootfilenode.Nodes[i] as FileItemNode;
                if (node != null && node.GetNodeType() == UnifiedInterop.NODETYPE.FILENODE)
                {
                    if (node.IsAssembly)
                    {
                        UltraTreeNode subrootnode_duplicate = new UltraTreeNode(node.Key);
                        subrootnode_duplicate.Text = node.Text;
                        subrootnode_duplicate.LeftImages.Add(node.LeftImages[0]);
                        rootnode_duplicate.Nodes.Add(subrootnode_duplicate);
                        SetNamestoNodes(subrootnode_duplicate, node);
                    }
                    else
                    {
                        UltraTreeNode mainnode_duplicate = new UltraTreeNode(node.Key);
                        mainnode_duplicate.Text = node.Text;
                        mainnode_duplicate.LeftImages.Add(node.LeftImages[0]);
                        rootnode_duplicate.Nodes.Add(mainnode_duplicate);
                    }
                }
            }
        }
        /// <summary>
        /// Runs only when the tree root is a FileItemNode.
        /// </summary>
        private void SetPreviewImagesToTreeNode()
        {
            DRARINIXTreeNode rootnode = this.hierarchicalTreeCtrl1.HeirarchyTree.Nodes[0] as DRARINIXTreeNode;
            if (rootnode == null || !(rootnode is FileItemNode))
                return;
            SetPreviewImage(rootnode as FileItemNode);
        }
        /// <summary>
        /// Walks the whole subtree. A node with a preview image path gets that bitmap added to its
        /// right images. Children that are not FileItemNodes are hidden instead of walked.
        /// </summary>
        private void SetPreviewImage(FileItemNode node)
        {
            if (node == null)
                return;
            String image = node.GetPreviewImage();
            if (!string.IsNullOrEmpty(image))
            {
                Bitmap b = null;
                // A full copy is taken inside the using block, while the stream is still open, and
                // the copy, which no longer needs the stream, is what gets added to the node.
                using (FileStream stream = new FileStream(image, FileMode.Open))
                {
                    Bitmap temp = new Bitmap(stream);
                    b = new Bitmap(temp);
                }
                if (b != null)
                    node.RightImages.Add(b);
            }
            foreach (DRARINIXTreeNode cnode in node.Nodes)
            {
                FileItemNode inode = cnode as FileItemNode;

                if (inode != null)
                    SetPreviewImage(inode);
                else
                    cnode.Visible = false;
            }
        }

        /// <summary>
        /// Runs only when the tree root is a FileItemNode.
        /// </summary>
        private void RemoveMultipleInstance()
        {
            DRARINIXTreeNode rootnode = this.hierarchicalTreeCtrl1.HeirarchyTree.Nodes[0] as DRARINIXTreeNode;
            if (rootnode == null || !(rootnode is FileItemNode))
                return;
            RemoveMultipleInstanceofNode(rootnode as FileItemNode);
        }

        /// <summary>
        /// Children are merged first, then the node itself. Other tree nodes that share this node's
        /// FileItemObject and have the same parent are removed, and this node's text gets the
        /// instance total. For example, three instances of one part under one assembly leave the
        /// first, removes the other two with count 2, and show "part ( 3 )". Instances under
        /// different parents are kept.
        /// </summary>
        private void RemoveMultipleInstanceofNode(FileItemNode node)
        {
            // By index, as merging a child removes its later siblings from this same collection.
            for (int i = 0; i < node.Nodes.Count; i++)
            {
                FileItemNode inode = node.Nodes[i] as FileItemNode;

                if (inode != null)
                    RemoveMultipleInstanceofNode(inode);
            }

            if (node.OriginalDataObject != null)
            {
                int count = 0;
                FileItemObject fileNode = node.OriginalDataObject as FileItemObject;
                if (fileNode != null && fileNode.TreeNodes.Count > 1)
                {
                    List<FileItemNode> removeNodes = new List<FileItemNode>(fileNode.TreeNodes.Count);

                    foreach (DRARINIXTreeNode cnode in fileNode.TreeNodes)
                    {
                        FileItemNode fnode = cnode as FileItemNode;
                        // Same-parent matches only, so instances in other assemblies stay where
                        // they are.
                        if (fnode != null && fnode != node && fnode.Parent == node.Parent)
                        {
                            removeNodes.Add(fnode);
                            count++;
                        }
                    }

                    if (removeNodes.Count > 0)
                    {
                        foreach (FileItemNode cnode in removeNodes)
                        {
                            if (cnode.Parent != null)
                                cnode.Parent.Nodes.Remove(cnode);
                        }
                        removeNodes.Clear();
                        removeNodes = null;
                    }

                }

                if (count > 0)
                {
                    node.Text = node.Text + " ( " + (count + 1).ToString() + " )";
                }

            }



        }

        /// <summary>
        /// The IsDisposed guard returns early when the form is already disposed, so a repeat call
        /// does not reach components or the base again.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.IsDisposed)
                return;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Delete the user data stored in the base CAD tree structuture
        /// </summary>
        protected void DeleteTreeData(DRARINIXTreeNode node)
        {
            // Children are visited only under file and folder nodes. Their data is deleted before
            // the parent's own data.
            if (UnifiedInterop.NODETYPE.FILENODE == node.GetNodeType() || UnifiedInterop.NODETYPE.FOLDERNODE == node.GetNodeType())
            {
                for (int iNodeCount = 0; iNodeCount < node.Nodes.Count; iNodeCount++)
                {
                    DeleteTreeData(node.Nodes[iNodeCount] as DRARINIXTreeNode);
                }
            }

            ITreeNodeInterface treeNodeObject = node as ITreeNodeInterface;
            if (null != treeNodeObject)
            {
                treeNodeObject.DeleteNodeData();
            }
        }
        /// <summary>
        /// Node data is deleted from the root down. The MouseDown handler is then detached; a new
        /// delegate for the same method and target removes the one added in InitializeDocument.
        /// </summary>
        private void ClearDocumentData()
        {
            if (this.hierarchicalTreeCtrl1.HeirarchyTree != null)
            {
                if (this.hierarchicalTreeCtrl1.HeirarchyTree.Nodes.Count > 0)
                    DeleteTreeData(this.hierarchicalTreeCtrl1.HeirarchyTree.Nodes[0] as DRARINIXTreeNode);

                this.hierarchicalTreeCtrl1.HeirarchyTree.MouseDown -= new MouseEventHandler(HeirarchyTree_MouseDown);
            }
        }

        #region IDocument Members
        /// <summary>
        /// Stored only. Nothing here changes behavior based on this state.
        /// </summary>
        public DOCUMENTSTATE DocumentState
        {
            get { return docState; }
            set { docState = value; }
        }
        public string SourceFileName
        {
            get
            {
                return m_SourceFileName;
            }
            set
            {
                m_SourceFileName = value;
                // Keeps only the part after the last directory separator. For example, "dir\part.asm"
                // gives "part.asm". With no separator, LastIndexOf returns -1, Remove(0, 0) removes
                // nothing, and the whole name is kept. A null value throws here.
                int positionoflastslash = m_SourceFileName.LastIndexOf(Path.DirectorySeparatorChar);
                base.DocumentName = m_SourceFileName.Remove(0, positionoflastslash + 1);
            }
        }
        /// <summary>
        /// Stored only. ResetFeature does nothing to it.
        /// </summary>
        public IFeatureUI ActiveFeature
        {
            get { return m_curFeature; }
            set { m_curFeature = value; }
        }

        public void ResetFeature()
        {
        }

        public void CreateNewDocument()
        {

        }

        /// <summary>
        /// Saving is not supported. The call returns false and the name is left as it is.
        /// </summary>
        public bool SaveAs(ref string SaveAsFileName, string SelectedVersion, string SelectedFileType)
        {
            return false;
        }

        public void SaveFiles(ArrayList inputList, ArrayList outputList)
        {
            return;
        }

        public void ProcessFeature(string assemblyDll, string assemblyName, ToolBase tool, object[] argList)
        { }

        public DRARINIX.EnSuiteUIUtility.IDisplayControlBase GetDisplayControl()
        {
            return null;
        }

        public void FileProperties()
        {

        }

        public void UpdateActiveFeatureWindow(bool IsactiveDoc)
        {

        }

        #endregion

        /// <summary>
        /// Acts only when exactly one node is newly selected. The root is handled here because
        /// SelectNodesinHeirarchyTree searches only below the node it is given.
        /// </summary>
        private void DuplicateModelTree_AfterSelect(object sender, SelectEventArgs e)
        {
            if (e.NewSelections.Count == 1)
            {
                UltraTreeNode selectednode = e.NewSelections[0];

                if (this.hierarchicalTreeCtrl1.HeirarchyTree.Nodes[0].Key == selectednode.Key)
                {
                    this.hierarchicalTreeCtrl1.HeirarchyTree.ActiveNode = this.hierarchicalTreeCtrl1.HeirarchyTree.Nodes[0];
                    this.hierarchicalTreeCtrl1.HeirarchyTree.Nodes[0].Selected = true;
                    this.hierarchicalTreeCtrl1.HeirarchyTree.Focus();
                }

                SelectNodesinHeirarchyTree(selectednode, this.hierarchicalTreeCtrl1.HeirarchyTree.Nodes[0] as FileItemNode);


            }
        }
        /// <summary>
        /// Searches the hierarchy tree for the FileItemNode whose key matches the mirror node, and
        /// goes deeper only under assemblies. Children that are not FileItemNodes are skipped. A
        /// break ends only the current level, so the caller's loop goes on after a match is found
        /// deeper down.
        /// </summary>
        private void SelectNodesinHeirarchyTree(UltraTreeNode selectednode, FileItemNode rootfilenode)
        {
            for (int i = 0; i < rootfilenode.Nodes.Count; i++)
            {
                FileItemNode mainnode = rootfilenode.Nodes[i] as FileItemNode;
                if (mainnode != null)
                {
                    if (mainnode.IsAssembly)
                    {
                        if (mainnode.Key == selectednode.Key)
                        {
                            this.hierarchicalTreeCtrl1.HeirarchyTree.ActiveNode = mainnode;
                            mainnode.Selected = true;
                            this.hierarchicalTreeCtrl1.HeirarchyTree.Focus();
                            break;
                        }
                        else
                            SelectNodesinHeirarchyTree(selectednode, mainnode);
                    }
                    else
                    {
                        if (mainnode.Key == selectednode.Key)
                        {
                            this.hierarchicalTreeCtrl1.HeirarchyTree.ActiveNode = mainnode;
                            mainnode.Selected = true;
                            this.hierarchicalTreeCtrl1.HeirarchyTree.Focus();
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Builds the split layout. Panel1 is fixed at 204 pixels wide and holds the mirror tree.
        /// The hierarchy control is created here but goes into Panel2 in InitializeDocument. One
        /// appearance is used for both hot-tracked and selected nodes.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTree.Override treeViewCtrlOverride = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            this.MainSplitContainer = new System.Windows.Forms.SplitContainer();
            this.DuplicateModelTree = new DRARINIX.LorlaLio.DRARINIXTree();

            hierarchicalTreeCtrl1 = new HierarchicalTreeCtrl();

            this.MainSplitContainer.Panel1.SuspendLayout();
            this.MainSplitContainer.SuspendLayout();

            ((System.ComponentModel.ISupportInitialize)(this.DuplicateModelTree)).BeginInit();

            this.SuspendLayout();

            this.MainSplitContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.MainSplitContainer.Location = new System.Drawing.Point(2, 2);
            this.MainSplitContainer.Name = "MainSplitContainer";
            // 
            // MainSplitContainer.Panel1
            // 
            this.MainSplitContainer.Panel1.Controls.Add(this.DuplicateModelTree);
            this.MainSplitContainer.Panel1MinSize = 204;
            this.MainSplitContainer.Size = new System.Drawing.Size(559, 427);
            this.MainSplitContainer.SplitterDistance = 204;
            this.MainSplitContainer.SplitterWidth = 2;
            this.MainSplitContainer.TabIndex = 0;

            this.DuplicateModelTree.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.DuplicateModelTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DuplicateModelTree.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.DuplicateModelTree.Location = new System.Drawing.Point(0, 0);
            this.DuplicateModelTree.Name = "DuplicateModelTree";
            this.DuplicateModelTree.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            appearance49.BackColor = System.Drawing.SystemColors.ActiveCaption;
            appearance49.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            treeViewCtrlOverride.ActiveNodeAppearance = appearance49;
            treeViewCtrlOverride.HotTracking = Infragistics.Win.DefaultableBoolean.True;
            appearance50.BackColor = System.Drawing.Color.Silver;
            appearance50.ForeColor = System.Drawing.Color.Black;
            treeViewCtrlOverride.HotTrackingNodeAppearance = appearance50;
            treeViewCtrlOverride.SelectedNodeAppearance = appearance50;
            this.DuplicateModelTree.Override = treeViewCtrlOverride;
            this.DuplicateModelTree.Size = new System.Drawing.Size(202, 425);
            this.DuplicateModelTree.TabIndex = 0;
            this.DuplicateModelTree.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.DuplicateModelTree_AfterSelect);

            this.hierarchicalTreeCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hierarchicalTreeCtrl1.Location = new System.Drawing.Point(0, 0);
            this.hierarchicalTreeCtrl1.Name = "hierarchicalTreeCtrl1";
            this.hierarchicalTreeCtrl1.Size = new System.Drawing.Size(563, 431);
            this.hierarchicalTreeCtrl1.TabIndex = 0;
            // 
            // HierarchyDocument
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(563, 431);
            this.Controls.Add(this.MainSplitContainer);
            this.Name = "HierarchyDocument";
            this.MainSplitContainer.Panel1.ResumeLayout(false);
            this.MainSplitContainer.ResumeLayout(false);
      
            ((System.ComponentModel.ISupportInitialize)(this.DuplicateModelTree)).EndInit();

            this.ResumeLayout(false);

        }


        /// <summary>
        /// This and the explicit interface members that follow pass straight through to
        /// FormatDocumentBase, with no logic of their own.
        /// </summary>
        void DRARINIX.EnSuiteUIUtility.IDocument.AttachCallBackFunction()
        {
            base.AttachCallBackFunction();
        }

        void DRARINIX.EnSuiteUIUtility.IDocument.DetactCallBackFunction()
        {
            base.DetactCallBackFunction();
        }

        bool DRARINIX.EnSuiteUIUtility.IDocument.ShowInNewTab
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

        string DRARINIX.EnSuiteUIUtility.IDocument.DocumentName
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

        void DRARINIX.EnSuiteUIUtility.IDocument.InitializeDocumentProperties()
        {
            base.InitializeDocumentProperties();
        }

        void DRARINIX.EnSuiteUIUtility.IDocument.ClearDocumentProperties()
        {
            base.ClearDocumentProperties();
        }

        void DRARINIX.EnSuiteUIUtility.IDocument.RefreshDisplay()
        {
            base.RefreshDisplay();
        }

        bool DRARINIX.EnSuiteUIUtility.IDocument.IsActiveTab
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

        DRARINIX.EnSuiteUIUtility.SetDocumentProperties DRARINIX.EnSuiteUIUtility.IDocument.SetProperty
        {
            get
            {
                return base.SetProperty;
            }
        }

        DRARINIX.EnSuiteUIUtility.StoreDocumentProperties DRARINIX.EnSuiteUIUtility.IDocument.StoreProperty
        {
            get
            {
                return base.StoreProperty;
            }
        }

        bool DRARINIX.EnSuiteUIUtility.IDocument.PreProcessDocument()
        {
            return base.PreProcessDocument();
        }


        DRARINIX.EnSuiteUIUtility.IDocument DRARINIX.EnSuiteUIUtility.IFormatDocument.ParentDocument
        {
            get
            {
                return base.ParentDocument;
            }
            set
            {
                base.ParentDocument = value;
            }
        }

        bool DRARINIX.EnSuiteUIUtility.IFormatDocument.UpdateParentDocument()
        {
            return base.UpdateParentDocument();
        }
    }
}
