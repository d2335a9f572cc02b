using System.Collections;
using System.Windows.Forms;
using System.Xml;

using DRARINIX.DisplayComponent;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MelveTor;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using UnifiedInterop;

namespace DRARINIX.CADDocuments
{
    /// <summary>
    /// Showing what the format processor read, and the tree context menu: the processing members that the
    /// other parts of the class call.
    /// </summary>
    public partial class CADDocumentBase : FormatDocumentBase, IPrintableDocument
    {
        /// <summary>
        /// Shows the model that the format processor read: its root file node becomes the root of the model
        /// tree and the view gets the model's display data. False when the processor read nothing.
        /// </summary>
        protected bool ProcessFile()
        {
            CadFileFormatBase cadFormat = formatProcessor as CadFileFormatBase;
            if (cadFormat == null)
                return false;
            ModelNumber = formatProcessor.ModelNumber;
            ModelName = formatProcessor.ModelName;
            return ProcessFile(cadFormat.GetRootNode(), cadFormat.GetProgress());
        }

        /// <summary>
        /// Shows the given file node, read elsewhere, as the root of this document.
        /// </summary>
        protected bool ProcessFile(FileItemNode rootNode)
        {
            return ProcessFile(rootNode, null);
        }

        private bool ProcessFile(FileItemNode rootNode, DRARINIXProgress progress)
        {
            // The renderer draws the tree below the root node; it is made even when nothing was read, as the
            // document's close releases it.
            if (DisplayControl is ImmediateModeGLControl)
                (DisplayControl as ImmediateModeGLControl).CreateGLOperationsObject(rootNode, CADDOCUMENTSUBTYPE);
            else if (DisplayControl is CoreProfileGLControl)
                (DisplayControl as CoreProfileGLControl).CreateGLOperationsObject(rootNode, CADDOCUMENTSUBTYPE);
            if (rootNode == null)
            {
                if (progress != null)
                    progress.ProcessCompleted();
                return false;
            }

            GetTree().Nodes.Add(rootNode);
            rootNode.Expanded = true;
            // The view starts in the unit of the file.
            m_eDisplayUnits = rootNode.GetFileUnit();

            ApplyOverrides(rootNode);
            MapTagWithNodes(rootNode);

            ProcessGL(progress);

            if (progress != null)
                progress.ProcessCompleted();
            return true;
        }

        /// <summary>
        /// Loads the data of a blanked file node: its object is read again below it, shown and tessellated.
        /// </summary>
        private bool ProcessBlankedNode(DRARINIXTreeNode node)
        {
            FileItemNode fileNode = node as FileItemNode;
            if (fileNode == null || fileNode.ISBLANK == 0)
                return false;

            if (objInteropMgr == null)
                CreateInteropMgrObject();
            DRARINIXProgress progress = new DRARINIXProgress();
            progress.Owner = MdiParent;
            progress.Show();

            fileNode.ISBLANK = 0;
            m_MelveTorObj.ProcessObject(fileNode.GetEsDataObject(), fileNode, objInteropMgr, progress);
            fileNode.CreateFileNodeDisplayItem();
            MapTagWithNodes(fileNode);
            if (!(DisplayControl is CoreProfileGLControl))
                TesselateGivenNode(progress, fileNode);

            progress.ProcessCompleted();
            return true;
        }

        /// <summary>
        /// Puts the file found for a missing component in its place: the file is read in as a component of the
        /// missing one's parent, every instance of the missing component takes over its data, and the read-in
        /// copy goes again.
        /// </summary>
        private bool ProcessMissingComponentFile(string newFilePath, FileItemNode missingNode)
        {
            string fileType = null;
            CADDOCSUBTYPE cadDocSubType = CADDOCSUBTYPE.NONE;
            if (!ValidateInputFiles(newFilePath, ref fileType, ref cadDocSubType))
                return false;

            FileItemNode parentNode = missingNode.Parent as FileItemNode;
            if (parentNode == null || IsCyclicAssembly(parentNode, newFilePath, fileType))
                return false;

            if (objInteropMgr == null)
                CreateInteropMgrObject();
            DRARINIXProgress progress = new DRARINIXProgress();
            progress.Owner = MdiParent;
            double[,] parentTransCum = parentNode.GetTransformation_Cum();
            FileItemNode processedNode = null;
            if (!InsertCADFiles(newFilePath, fileType, progress, null, parentTransCum, ref parentNode, ref processedNode))
                return false;

            ProcessMissingComponentFromProcessedNode(processedNode, missingNode, progress);

            XmlNode componentNode = processedNode.GetComponentNode();
            if (componentNode != null && componentNode.ParentNode != null)
                componentNode.ParentNode.RemoveChild(componentNode);
            processedNode.OriginalDataObject.TreeNodes.Remove(processedNode);
            processedNode.Variant.FileNodes.Remove(processedNode);
            RemoveNodeFromDisplayList(processedNode);
            parentNode.Nodes.Remove(processedNode);

            ReGenerateAllEntities();
            progress.ProcessCompleted();
            RefreshDisplay();
            return true;
        }

        /// <summary>
        /// Draws, or leaves out, the tree items of one kind (points, axes, planes, coordinate systems,
        /// annotations, curves, sheets) below the node.
        /// </summary>
        private void SetRenderState(ESDATASUBTYPE dataSubType, DRARINIXTreeNode node, bool bRender)
        {
            if (node == null)
                return;

            ESDATASUBTYPE nodeSubType = ESDATASUBTYPE.Not_Defined;
            if (node is IEntityItemNode)
                nodeSubType = (node as IEntityItemNode).GetEsDataSubtype();
            else if (node is IPMIItem)
                nodeSubType = (node as IPMIItem).GetEsDataSubType();
            else if (node is GroupItemNode)
                nodeSubType = (node as GroupItemNode).GetEsDataSubType();
            if (nodeSubType == dataSubType)
                node.SetRenderState(bRender);

            for (int i = 0; i < node.Nodes.Count; i++)
                SetRenderState(dataSubType, node.Nodes[i] as DRARINIXTreeNode, bRender);
        }

        /// <summary>
        /// Carries out a tool of the model tree's context menu on the active node (and the selected ones).
        /// </summary>
        protected void ProcessTreeContextMenuItems(ToolBase tool)
        {
            DRARINIXTreeNode activeNode = GetTree().ActiveNode as DRARINIXTreeNode;
            if (activeNode == null)
                return;

            switch (tool.Key)
            {
                case "TreeOpen":
                    {
                        IDocument document = OpenComponentFromTree(activeNode);
                        if (document != null)
                            MainApplication.AddDocument(document);
                    }
                    break;

                case "Browse":
                    ProcessMissingComponents();
                    break;

                case "UnBlank":
                    if (ProcessBlankedEntity(activeNode))
                    {
                        ReGenerateAllEntities();
                        RefreshDisplay();
                    }
                    break;

                case "Exclude":
                    if (!ShowExcludeMessage())
                        break;
                    foreach (DRARINIXTreeNode node in GetExcludeNodes())
                        ProcessExcludeOperation(node, GetRootNode());
                    RefreshAfterIncludeExclude();
                    break;

                case "Include":
                    foreach (DRARINIXTreeNode node in GetIncludeNodes())
                        ProcessIncludeOperation(node);
                    RefreshAfterIncludeExclude();
                    break;

                case "Show":
                case "Hide":
                    {
                        bool isVisible = tool.Key == "Show";
                        foreach (UltraTreeNode selected in GetTree().SelectedNodes)
                        {
                            DRARINIXTreeNode node = selected as DRARINIXTreeNode;
                            if (node != null && node.ISBLANK != -1)
                                node.OnInvokeShowOrHideMenuItem(isVisible, true);
                        }
                        AfterShow_or_Hide(isVisible ? (int)NODEVISIBILITY.VISIBLE : (int)NODEVISIBILITY.HIDDEN);
                        RefreshDisplay();
                    }
                    break;

                case "ShowAllChildren":
                    for (int i = 0; i < activeNode.Nodes.Count; i++)
                    {
                        DRARINIXTreeNode child = activeNode.Nodes[i] as DRARINIXTreeNode;
                        if (child != null && child.ISBLANK != -1)
                            child.OnInvokeShowOrHideMenuItem(true, true);
                    }
                    AfterShow_or_Hide((int)NODEVISIBILITY.VISIBLE);
                    RefreshDisplay();
                    break;

                case "Expand":
                    activeNode.Expanded = true;
                    break;

                case "Collapse":
                    activeNode.Expanded = false;
                    break;

                case "ExpandAll":
                    activeNode.ExpandAll();
                    break;

                case "CollapseAll":
                    activeNode.CollapseAll();
                    break;

                case "Properties":
                    ShowPropertyInfoDlg(activeNode);
                    break;
            }
        }

        /// <summary>
        /// A component of the tree as a document of its own, for the caller to add: null when it is open
        /// already (it is brought forward) or cannot be opened.
        /// </summary>
        public IDocument OpenComponentFromTree(DRARINIXTreeNode node)
        {
            string nodeName = null;
            IDocument document = GetOpenedDocument(node, ref nodeName);
            if (document != null)
            {
                MainApplication.SetActiveDocument(document);
                return null;
            }
            if (string.IsNullOrEmpty(nodeName))
                return null;

            document = CreateNewDocWithFormatProcessor(nodeName, node);
            if (document == null)
                return null;
            (document as IFormatDocument).ParentDocument = this as IDocument;
            if (CurrentChildDocuments == null)
                CurrentChildDocuments = new ArrayList();
            CurrentChildDocuments.Add(document);
            return document;
        }
    }
}
