/*
 * Drives the feature side panel of a CAD document window and links the document to its display
 * control, entity tree and translators. A feature selection enters through
 * ProcessFeatureSubToolbar or ProcessFeatureWithoutSubToolbar. SetDisplayToolbar then shows only
 * that feature's sub toolbar. SetDefaultCheckedState restores checked tools from the active
 * feature's FeatureSubOption table and replays a click. Clicks route through
 * displayToolbarsManager_ToolClick, SetSubFeatureOption and ProcessToolsCollection, which keep
 * tool check states and that table in step. The remaining members forward rendering, selection and
 * pick-filter calls to CADRenderer and DisplayControl, gather the part files of an assembly tree,
 * ask the user to pick a model configuration, and build the interop and exchange objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Web;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTree;
using DRARINIX.LorlaLio;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.DisplayComponent;
using DRARINIX.DisplayUtility;
using DRARINIX.MelveTor;
using DRARINIX.CybeLor;
using UnifiedInterop;

namespace DRARINIX.CADDocuments
{
    public partial class CADDocumentBase : FormatDocumentBase, IPrintableDocument
    {
        #region overridden functions

        /// <summary>
        /// To process sub feature tools of the active feature
        /// </summary>
        /// <param name="tool"></param>
        public override void ProcessFeatureSubToolbar(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            string subToolbarKey = ActiveFeature.GetSubToolbar();
            string featureName = ActiveFeature.GetDisplayTitle();
            string popupToolKey = "";
            // FeatureSubOption maps each sub tool key to a boolean checked flag. ActiveFeature
            // must be a FeatureBase with a non-null table here, since the cast result is
            // dereferenced without a check.
            Hashtable featorOption = (ActiveFeature as FeatureBase).FeatureSubOption;
            // The keys are copied into a list so they can be walked by index. Hashtable key order
            // is unspecified, so the order of defaultCheckedList, and with it the tool whose click
            // is replayed, follows that order.
            ArrayList featureOptionsList = new ArrayList(featorOption.Keys);
            ArrayList defaultCheckedList = new ArrayList();
            for (int i = 0; i < featureOptionsList.Count; i++)
            {
                // The unboxing cast requires every value to be a bool. Example: {A:true, B:false,
                // C:true} gives a default list of [A, C] in key order.
                if ((bool)featorOption[featureOptionsList[i]]) defaultCheckedList.Add(featureOptionsList[i]);
            }
            // Only the local key copy is emptied; the feature's own table keeps all its entries.
            featureOptionsList.Clear();
            // The toolbar and header are shown first, so the click replayed at the end of
            // SetDefaultCheckedState acts on a toolbar that is already visible.
            SetDisplayToolbar(subToolbarKey, featureName);
            SetDefaultCheckedState(defaultCheckedList, subToolbarKey, popupToolKey); // sets the default tools state in sub feature toolbar
            defaultCheckedList.Clear();
            defaultCheckedList = null;
        }

        /// <summary>
        /// To process features without sub toolbar
        /// </summary>
        /// <param name="tool"></param>
        public override void ProcessFeatureWithoutSubToolbar(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            // The tool key is passed as the feature name, so it also serves as the display name
            // that GetImageForFeature uses to look up the icon.
            SetFeatureTitleAndImage(tool.Key);
            // Records the tool as an active sub option on the feature before the panel height is
            // read.
            ActiveFeature.SetSubOption(tool.Key, true);
            int height = ActiveFeature.GetFeatureUIHeight();

            // A height of zero or less means the feature has no panel to show, so only the header
            // changes.
            if (height > 0)
            {
                ShowFeatureUI(height);
            }
        }

        /// <summary>
        /// clear feature option hash table should be called from unloadfeature command.
        /// </summary>
        private void ClearFeatureOptionHashTable()
        {
            // The as-cast makes a missing feature, or one not derived from FeatureBase, a silent
            // no-op.
            FeatureBase feature = (ActiveFeature as FeatureBase);
            if (feature != null)
            {
                feature.FeatureSubOption.Clear();
                // Afterwards FeatureSubOption is null, so ProcessFeatureSubToolbar and
                // ChangeToolState would fail on it until a new table is set. Call this only when
                // the feature is unloaded.
                feature.FeatureSubOption = null;
            }
        }

        /// <summary>
        /// Display sub feature toolsbar click event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void displayToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            string toolKey = e.Tool.Key;
            string popupToolKey = "";
            // The sub toolbar key and the multi-select flag are read fresh on every click, so they
            // always reflect the currently active feature.
            string subToolbarKey = ActiveFeature.GetSubToolbar();
            bool allowMultiSelect = ActiveFeature.IsSubToolbarMultiSelect();

            // Features without a sub toolbar skip all check-state handling and go straight to
            // ShowFeature.
            if (!string.IsNullOrEmpty(subToolbarKey))
            {
                SetSubFeatureOption(toolKey, subToolbarKey, popupToolKey, allowMultiSelect);
            }

            if (allowMultiSelect)
                subToolbarKey = ActiveFeature.GetSubToolbar();
            // ShowFeature runs on every click, whether or not any tool state changed.
            ShowFeature();

        }

        /// <summary>
        /// Shows the feature and its sub feature 
        /// </summary>
        /// <param name="toolKey"></param>
        /// <param name="toolbarKey"></param>
        /// <param name="popupToolKey"></param>
        /// <param name="allowMultiSelect"></param>
        private void SetSubFeatureOption(string toolKey, string toolbarKey, string popupToolKey, bool allowMultiSelect)
        {
            // An empty tool key leaves nothing to toggle, so the toolbar state and the option
            // table are left as they are.
            if (string.IsNullOrEmpty(toolKey))
                return;

            UltraToolbar featureToolbar = null;
            ToolsCollection toolsCollection = null;     // check status change & multi select

            // code to get tools in toolbar
            if (ApplicationSubToolbarsManager.Toolbars.Exists(toolbarKey))
                featureToolbar = ApplicationSubToolbarsManager.Toolbars[toolbarKey];

            if (featureToolbar != null && featureToolbar.Tools != null)
            {
                toolsCollection = featureToolbar.Tools;
            }

            // code to get tools in popup tool
            PopupMenuTool popupContainer = null;
            // When a popup tool with the given key exists, its tools replace the toolbar's tools,
            // so a popup wins if both are found.
            if (ApplicationSubToolbarsManager.Tools.Exists(popupToolKey))
                popupContainer = ApplicationSubToolbarsManager.Tools[popupToolKey] as PopupMenuTool;

            if (popupContainer != null && popupContainer.Tools != null)
            {
                toolsCollection = popupContainer.Tools;
            }

            // process selected tools from tools collection
            if (toolsCollection != null)
            {
                // Nothing is processed when neither the toolbar nor the popup yields tools.
                ProcessToolsCollection(toolKey, toolsCollection, allowMultiSelect);
            }

        }

        /// <summary>
        /// Show the feature and its sub feature for default selected in toolsCollection
        /// </summary>
        /// <param name="defaultCheckedList"></param>
        /// <param name="toolbarKey"></param>
        /// <param name="popupToolKey"></param>
        private void SetDefaultCheckedState(ArrayList defaultCheckedList, string toolbarKey, string popupToolKey)
        {
            // With no checked defaults, nothing is restored, no click is replayed and no feature
            // is shown from here.
            if (defaultCheckedList == null || defaultCheckedList.Count == 0)
                return;

            UltraToolbar featureToolbar = null;
            ToolsCollection toolsCollection = null;     // check status change & multi select

            // code to get tools in toolbar
            if (ApplicationSubToolbarsManager.Toolbars.Exists(toolbarKey))
                featureToolbar = ApplicationSubToolbarsManager.Toolbars[toolbarKey];

            if (featureToolbar != null && featureToolbar.Tools != null)
            {
                toolsCollection = featureToolbar.Tools;
            }

            // code to get tools in popup tool
            PopupMenuTool popupContainer = null;
            if (ApplicationSubToolbarsManager.Tools.Exists(popupToolKey))
                popupContainer = ApplicationSubToolbarsManager.Tools[popupToolKey] as PopupMenuTool;

            if (popupContainer != null && popupContainer.Tools != null)
            {
                toolsCollection = popupContainer.Tools;
            }

            // If neither the toolbar nor the popup was found, the toolbar stays as it was.
            if (toolsCollection == null)
                return;

            FeatureBase featureObj = ActiveFeature as FeatureBase;
            // Check states are only restored for FeatureBase features, matching the type that owns
            // FeatureSubOption.
            if (featureObj == null)
                return;
            // Each state button whose key is in the list is checked and the rest are unchecked;
            // other tool types are left alone. Example: list [A], with A unchecked and B checked,
            // ends with A checked and B unchecked.
            foreach (ToolBase tool in toolsCollection)
            {
                StateButtonTool stateTool = tool as StateButtonTool;
                if (stateTool != null)
                {
                    // do toolbar icon check state change
                    if (defaultCheckedList.Contains(stateTool.Key))
                    {
                        ToolbarUtility.SetToolCheckState(ApplicationSubToolbarsManager, stateTool.Key, true);

                    }
                    else
                    {
                        // Only tools that are currently checked are switched off, which avoids a
                        // redundant state call for tools already off.
                        if (stateTool.Checked)
                            ToolbarUtility.SetToolCheckState(ApplicationSubToolbarsManager, stateTool.Key, false);
                    }
                }
            }

            // invoke display command for default tool
            ToolClickEventArgs eArgs = new ToolClickEventArgs(toolsCollection[defaultCheckedList[0] as string], null);
            // Replays a click on the first default key through the normal handler. That key must
            // name a tool in toolsCollection. On a single-select toolbar, ProcessToolsCollection
            // then unchecks every other tool restored above, leaving only this first key on.
            displayToolbarsManager_ToolClick(this, eArgs);
        }

        /// <summary>
        /// sets the visibility true for contextMenuData toolbar
        /// </summary>
        /// <param name="key"></param>
        /// <param name="featureName"></param>
        private void SetDisplayToolbar(string key, string featureName)
        {
            // Without a toolbar manager or a key there is nothing to show, and the header is left
            // untouched.
            if ((this.ApplicationSubToolbarsManager == null) || key == null)
                return;

            UltraToolbar tool = null;
            if (this.ApplicationSubToolbarsManager.Toolbars.Exists(key))
                tool = this.ApplicationSubToolbarsManager.Toolbars[key];

            // An unknown key leaves toolbar visibility and the header unchanged.
            if (tool == null) return;

            SetFeatureTitleAndImage(featureName);

            // The manager is detached while visibility flips and is docked back into
            // featureBasePanel's client area afterwards. The toolbars therefore end up inside the
            // feature panel whatever container they had before.
            this.ApplicationSubToolbarsManager.DockWithinContainer = null;

            foreach (UltraToolbar contextMenu in ApplicationSubToolbarsManager.Toolbars)
            {
                // Exactly the toolbar whose key matches (case-sensitive) stays visible; every
                // other toolbar is hidden.
                if (key.Equals(contextMenu.Key))
                {
                    contextMenu.Visible = true;
                }
                else
                {
                    contextMenu.Visible = false;
                }
            }

            this.ApplicationSubToolbarsManager.DockWithinContainer = this.featureBasePanel.ClientArea;
        }

        protected override void SetFeatureTitleAndImage(string FeatureName)
        {
            // The header is made visible even when no icon is found, in which case only the title
            // shows.
            featureBaseHeader.Visible = true;
            featureBaseTitle.Text = FeatureName;
            // The feature icon, when found, is rescaled to 24x24 pixels for the header, whatever size
            // the source image has.
            Image featureImage = GetImageForFeature(FeatureName);
            FeatureImgPicBox.Image = featureImage != null ? new Bitmap(featureImage, 24, 24) : null;
        }


        /// <summary>
        /// Turns the display name into a feature ID through the app profile. It then loads the
        /// 16-pixel icon from the source that the profile names for that ID: the application image
        /// list, an application resource, a file under the startup folder, or the infrastructure
        /// image list. It returns null when there is no ID, the source is none of these, or the
        /// image is missing.
        /// </summary>
        private Image GetImageForFeature(string FeatName)
        {
            ImageList imgList = null;
            string FeatureID = AppProfiles.GetAppProfileObj().GetFeatureID(FeatName);
            if (string.IsNullOrEmpty(FeatureID) == false)
            {
                // Convert.ToInt16 throws on an ID that is not numeric or lies outside
                // -32768..32767.
                if (AppProfiles.GetAppProfileObj().GetIconLoadLocation((Convert.ToInt16(FeatureID))) == AppProfiles.LOADICON.FROM_APP_COMMON_IMAGELIST)
                {
                    imgList = MainApplication.GetAppDocsImageList();

                    string imgKey = AppProfiles.GetAppProfileObj().GetIconOfSize((Convert.ToInt16(FeatureID)), AppProfiles.ICONSIZE.ICONSIZE16);
                    // An image key missing from the list falls through to the null return instead
                    // of throwing.
                    if (imgList.Images.ContainsKey(imgKey))
                        return imgList.Images[imgKey];
                }
                else if (AppProfiles.GetAppProfileObj().GetIconLoadLocation((Convert.ToInt16(FeatureID))) == AppProfiles.LOADICON.FROM_APP_RESOURCE)
                {
                    string imgKey = AppProfiles.GetAppProfileObj().GetIconOfSize((Convert.ToInt16(FeatureID)), AppProfiles.ICONSIZE.ICONSIZE16);
                    return MainApplication.GetAppImageFromResource(imgKey);
                }

                else if (AppProfiles.GetAppProfileObj().GetIconLoadLocation((Convert.ToInt16(FeatureID))) == AppProfiles.LOADICON.FROM_APP_PATH)
                {
                    // For FROM_APP_PATH the action URL holds a path relative to the startup
                    // folder. For example, icons\f.png becomes StartupPath\icons\f.png.
                    string strFilePath = AppProfiles.GetAppProfileObj().GetActionUrl((Convert.ToInt16(FeatureID)));

                    strFilePath = Application.StartupPath + "\\" + strFilePath;
                    // A missing file yields null, so the header shows no image.
                    if (System.IO.File.Exists(strFilePath))
                    {
                        return Image.FromFile(strFilePath);
                    }
                }
                else if (AppProfiles.GetAppProfileObj().GetIconLoadLocation((Convert.ToInt16(FeatureID))) == AppProfiles.LOADICON.FROM_DOC_COMMON_IMAGELIST)
                {
                    imgList = MainApplication.GetInfrastructureImageList();

                    string imgKey = AppProfiles.GetAppProfileObj().GetIconOfSize((Convert.ToInt16(FeatureID)), AppProfiles.ICONSIZE.ICONSIZE16);
                    if (imgList.Images.ContainsKey(imgKey))
                        return imgList.Images[imgKey];
                }


            }
            return null;
        }

        /// <summary>
        /// Processes the tools in information collection of display sub feature
        /// </summary>
        /// <param name="toolKey"></param>
        /// <param name="toolsCollection"></param>
        /// <param name="allowMultiSelect"></param>
        private void ProcessToolsCollection(string toolKey, ToolsCollection toolsCollection, bool allowMultiSelect)
        {
            // Applies a click to the state buttons. In single-select mode, the clicked tool is
            // forced checked and all others are unchecked. In multi-select mode, the clicked tool
            // keeps its new state, unless that would leave no tool checked.
            bool showEntity = false;
            bool changeState = false;
            bool updateFeatureStateInHashTable = false;

            StateButtonTool stateTool = null;
            StateButtonTool selectedTool = null;
            int checkedToolCount = 0;

            if (allowMultiSelect)
            {
                // The count is taken before any change, so it includes the clicked tool in
                // whatever state it is in at that moment.
                checkedToolCount = GetCheckedToolsInToolbar(toolsCollection);
            }

            foreach (ToolBase tool in toolsCollection)
            {
                stateTool = tool as StateButtonTool;

                if (stateTool != null)
                {
                    changeState = false;
                    showEntity = false;
                    if (stateTool.Key == toolKey)
                    {

                        showEntity = true;
                        changeState = true;
                        selectedTool = stateTool;

                        // Holds the clicked tool's state at click time. In single-select mode it
                        // decides whether the option is written back through SetSubOption at the
                        // end.
                        updateFeatureStateInHashTable = stateTool.Checked;

                        // to deselect the other tools if only multi select is not available
                        if (!stateTool.Checked && allowMultiSelect && checkedToolCount > 0)
                        {
                            // turn off
                            showEntity = false;
                        }
                    }
                    else
                    {
                        // Only in single-select mode are the other checked tools switched off; in
                        // multi-select mode they are left untouched.
                        if (stateTool.Checked && !allowMultiSelect)
                        { // change the state for the other tools
                            changeState = true; // change state from checked to unchecked
                        }
                    }

                    if (changeState)
                    {
                        // do toolbar icon check state change and save to hashtable
                        ChangeToolState(stateTool, showEntity);

                    }
                }
            }
            // Multi-select mode always reports the clicked tool's Checked value as read after
            // ChangeToolState. Single-select mode reports it only when the tool was checked at
            // click time.
            if (selectedTool != null && (allowMultiSelect || updateFeatureStateInHashTable))
            {
                ActiveFeature.SetSubOption(selectedTool.Key, selectedTool.Checked);
            }

        }

        /// <summary>
        /// Counts only state buttons that are checked; plain tools are ignored.
        /// </summary>
        private int GetCheckedToolsInToolbar(ToolsCollection tools)
        {
            int checkedToolsCount = 0;

            foreach (ToolBase tool in tools)
            {
                StateButtonTool stateTool = tool as StateButtonTool;

                if (stateTool != null && stateTool.Checked)
                {
                    checkedToolsCount++;
                }
            }

            return checkedToolsCount;
        }


        /// <summary>
        /// Changes the tool state to either checked or normal and stores the values in the hash table
        /// </summary>
        /// <param name="stateTool">State tool to change state</param>
        /// <param name="checkedState">the new state to which the tool has to change</param>
        private void ChangeToolState(StateButtonTool stateTool, bool checkedState)
        {
            FeatureBase featureObj = ActiveFeature as FeatureBase;
            if (featureObj == null)
                return;

            string key = stateTool.Key;
            // The toolbar is touched only when its state differs, but the table is written
            // regardless, so it always matches checkedState.
            if (stateTool.Checked != checkedState)
            {
                // Toolbar icon check state change
                ToolbarUtility.SetToolCheckState(ApplicationSubToolbarsManager, key, checkedState);
            }
            // Indexer assignment adds the key if it is missing. The table must be non-null, so
            // this fails after ClearFeatureOptionHashTable.
            featureObj.FeatureSubOption[key] = checkedState;
        }

        /// <summary>
        /// Joins the keys of checked state buttons on the given toolbar with " | ". Popup tools are
        /// not consulted.
        /// </summary>
        private string GetCheckToolsText(string toolKey, string toolbarKey)
        {
            // A null or empty key is returned unchanged.
            if (string.IsNullOrEmpty(toolKey))
                return toolKey;

            UltraToolbar featureToolbar = null;
            ToolsCollection toolsCollection = null;     // check status change & multi select

            // code to get tools in toolbar
            if (ApplicationSubToolbarsManager.Toolbars.Exists(toolbarKey))
                featureToolbar = ApplicationSubToolbarsManager.Toolbars[toolbarKey];

            if (featureToolbar != null && featureToolbar.Tools != null)
            {
                toolsCollection = featureToolbar.Tools;
            }
            string retText = "";
            if (toolsCollection != null)
            {
                foreach (ToolBase tool in toolsCollection)
                {
                    StateButtonTool stateTool = tool as StateButtonTool;

                    if (stateTool != null && stateTool.Checked)
                        retText += stateTool.Key + " | ";
                }
                // Strips the trailing separator. Example: A and C checked builds "A | C | ", which
                // becomes "A | C"; with nothing checked, the result stays "".
                int separatorIndex = retText.LastIndexOf(" | ");
                if (separatorIndex >= 0)
                    retText = retText.Remove(separatorIndex);
            }
            return retText;
        }
        #endregion

        public void InvokeSectionViewTool(string strSectionViewKey)
        {
            ToolBase SectionViewTool = MainApplication.ApplicationMenu.Tools[strSectionViewKey];
            // The section view key serves as both the key and the text of the list item passed
            // with the click.
            ListToolItem sectionList = new ListToolItem(strSectionViewKey, strSectionViewKey, true);
            ToolClickEventArgs toolArgs = new ToolClickEventArgs(SectionViewTool, sectionList);
            // The menu tool is checked before the click is forwarded, so the menu shows the
            // section view as selected.
            DRARINIX.EnSuiteUIUtility.ToolbarUtility.SetToolCheckState(MainApplication.ApplicationMenu, strSectionViewKey, true);
            // The click is forwarded with a null sender, so the handler must not depend on the
            // sender.
            MainApplication.InfrastructureItemsToolClick(null, toolArgs);
        }


        #region CCXCADOperations functions

        /// <summary>
        /// Regenerate all the entities of the tree item passed to be tessellated
        /// </summary>
        /// <param name="renderType">the type of the tree item</param>
        public void RegenerateGL(ENTITYTYPE renderType)
        {
            CADRenderer.RegenerateGL(renderType);
        }
        public virtual void ReGenerateAllEntities()
        {
            CADRenderer.ReGenerateAllEntities();
        }

        /// <summary>
        /// Gathers the entity nodes under a file node and returns them typed as
        /// CybeLor.EntityItemNode, or null when collection reports failure.
        /// </summary>
        private List<CybeLor.EntityItemNode> CollectEntityNodes(FileItemNode NodetobeTesselated)
        {
            List<IEntityItemNode> IEntityNodesList = null;

            bool bFlg = false;
            bFlg = NodetobeTesselated.CollectEntityNodes(ref IEntityNodesList);

            if ((bFlg == false))
                return null;

            //Converting to EntityItemNode list to call Tessellate method
            List<CybeLor.EntityItemNode> TessalatedEntityNodes = new List<CybeLor.EntityItemNode>(IEntityNodesList.Count);
            foreach (IEntityItemNode EntityNode in IEntityNodesList)
            {
                // The as-cast adds a null entry for any item that is not a CybeLor.EntityItemNode,
                // so the count matches the source list.
                TessalatedEntityNodes.Add(EntityNode as CybeLor.EntityItemNode);
            }
            // The source list is emptied once its items are copied, since only the typed list is
            // returned.
            IEntityNodesList.Clear();
            return TessalatedEntityNodes;
        }

        /// <summary>
        /// Tessellates the entity nodes collected from the given node
        /// </summary>
        /// <param name="progress">the progress bar to show the progress of the tessellation</param>
        /// <param name="NodetobeTesselated">the node that needs to be redrawn</param>
        private void  TesselateGivenNode(DRARINIXProgress progress, FileItemNode NodetobeTesselated)
        {
            List<CybeLor.EntityItemNode> TessalatedEntityNodes = CollectEntityNodes(NodetobeTesselated);

            // No entities means no tessellation and no progress message.
            if (TessalatedEntityNodes == null || TessalatedEntityNodes.Count < 1)
                return ;

            if (progress != null)
                progress.CustomizeStatusMessage("Preparing for display", 0, 0);

            DRARINIXPsGLOperations.TessellateDocument(TessalatedEntityNodes, progress);
            TessalatedEntityNodes.Clear();

            return ;
        }


        /// <summary>
        /// Regenerate the entities of the document with certain tree item type
        /// </summary>
        /// <param name="typeList">List of tree item types that needs to be regenerated</param>
        public void RegenerateDocument(ArrayList typeList)
        {
            CADRenderer.RegenerateDocument(typeList);
        }

        /// <summary>
        /// Tessellates the solid entities of the document and regenerates them for display
        /// </summary>
        /// <param name="Progress">the progress bar to show the progress of the tessellation</param>
        protected void ProcessGL(DRARINIXProgress Progress)
        {
            // The rendering context is made current first, so the GL work of tessellation and
            // regeneration targets this window's display.
            displayControl.MakeRenderingContextCurrent();
            if (Progress != null)
                Progress.CustomizeStatusMessage("Preparing for display", 0, 0);

            List<NODETYPE> filterList = new List<NODETYPE>(1);
            filterList.Add(NODETYPE.ENTITYNODE);
            // Only tree nodes of type ENTITYNODE are requested; the dictionary keys are the nodes
            // themselves.
            Dictionary<DRARINIXTreeNode, NODETYPE> pdmNodeDictionary = GetNodesOfTypes(filterList);
            filterList.Clear();

            Dictionary<DRARINIXTreeNode, NODETYPE>.Enumerator iterator = pdmNodeDictionary.GetEnumerator();
            List<EntityItemNode> tessalatedEntityList = new List<EntityItemNode>(pdmNodeDictionary.Count);

            while (iterator.MoveNext())
            {
                // The as-cast adds null for keys that are not EntityItemNode, keeping one entry
                // per dictionary key.
                EntityItemNode entityNode = iterator.Current.Key as EntityItemNode;
                tessalatedEntityList.Add(entityNode);
            }
            pdmNodeDictionary.Clear();

            // Entity tessellation is skipped when there are no entities, but PMI tessellation and
            // regeneration below still run.
            if (tessalatedEntityList.Count > 0)
                DRARINIXPsGLOperations.TessellateDocument(tessalatedEntityList, Progress);

            TessellatePMINode(DisplayControl);

            // Regeneration comes after all tessellation, so display data is rebuilt from the new
            // results. The call is virtual, so derived documents can change it.
            ReGenerateAllEntities();
         }
        public bool IsAssembly()
        {
            DRARINIXTree pTree = GetTree() as DRARINIXTree;
            // An absent or empty tree counts as not an assembly.
            if (pTree == null || pTree.Nodes.Count == 0)
                return false;               // viewing model can be either part or assembly

            // The first root node must be a FileItemNode; its IsAssembly flag decides for the
            // whole model.
            return (GetTree().Nodes[0] as FileItemNode).IsAssembly;
        }

        /// <summary>
        /// Collects the document's own file plus every distinct non-null location of FileItemNodes
        /// found below the tree's parent node.
        /// </summary>
        public void GetAssemblyChildPartFiles(out ArrayList PartFilesList)
        {
            PartFilesList = new ArrayList();
            // The dictionary works as a set, so a part used several times in the assembly is
            // listed once.
            Dictionary<string, bool> partFilesDictionary = new Dictionary<string, bool>();
            //put the main file which is an assembly file
            partFilesDictionary.Add(base.SourceFileName, true);

            GetPartFilesRecursive(GetTree().GetParentNode() as FileItemNode, ref partFilesDictionary);

            if (partFilesDictionary.Count <= 0)
                return;

            foreach (KeyValuePair<string, bool> item in partFilesDictionary)
            {
                PartFilesList.Add(item.Key);
            }
            partFilesDictionary.Clear();
        }

        /// <summary>
        /// Walks depth first, recursing into every file node even when its location is already
        /// recorded or is null. Example: children P(a.prt) and S(b.asm) with S holding P(a.prt) add
        /// a.prt and b.asm, and the second a.prt is skipped.
        /// </summary>
        private void GetPartFilesRecursive(FileItemNode curNode, ref Dictionary<string, bool> PartFileDictionary)
        {
            for (int i = 0; i < curNode.Nodes.Count; i++)
            {
                if (curNode.Nodes[i]is MelveTor.FileItemNode)
                {
                    string partfile = (curNode.Nodes[i]as MelveTor.FileItemNode).GetLocation();
                    if (partfile!=null && !PartFileDictionary.ContainsKey(partfile))
                        PartFileDictionary.Add(partfile, true);

                    GetPartFilesRecursive(curNode.Nodes[i] as MelveTor.FileItemNode, ref PartFileDictionary);
                }

            }
        }

        #endregion

        #region ICADDataOperation

        public DRARINIXTree GetTree()
        {
            return m_pTree;
        }


        public DRARINIX.EnSuiteUIUtility.IEntityTree GetDocumentTree()
        {
            return GetTree();
        }


        #region AddRemove NodesList
        /// <summary>
        /// Nodes that are not DisplayItemNode are ignored. Added nodes start hidden, and the list
        /// is not checked for duplicates.
        /// </summary>
        public void AddNodeToDisplayList(ITreeItem pNode)
        {
            DisplayItemNode pDispNode = pNode as DisplayItemNode;
            if (pDispNode != null)
            {
                pDispNode.Visible = false;
                DisplayControl.m_DisplayNodes.Add(pNode);
            }
        }

        /// <summary>
        /// Nodes that are not DisplayItemNode, or that are not in the display list, are left alone.
        /// </summary>
        public void RemoveNodeFromDisplayList(DRARINIXTreeNode pNode)
        {
            DisplayItemNode pDispNode = pNode as DisplayItemNode;
            if (pDispNode == null)
                return;

            if (DisplayControl.m_DisplayNodes.Contains(pNode))
            {
                DisplayControl.m_DisplayNodes.Remove(pNode);
                // Frees the single GL list identified by the node's ID, only after the node has
                // been removed from the list.
                GlUtility.DelGLListAndId(pDispNode.m_NodeID, 1);
            }

        }
        #endregion

		public void AddSelectedEntity(object entity)
        {
             // The as-cast passes null to the display control when the entity is not a Pair.
             DisplayControl.AddSelectedEntity(entity as System.Web.UI.Pair);
        }
        //HighLight For Redline 
        public void AddSelectedEntity(List<System.Web.UI.Pair> entities)
        {
            DisplayControl.AddSelectedEntity(entities);
        }
        public void RemoveSelectedEntity(object entity)
        {
            DisplayControl.RemoveSelectedEntity(entity as System.Web.UI.Pair);
        }
        public void ClearSelectedEntities()
        {
            DisplayControl.ClearSelectedEntities();
        }
        public void ClearHighLightedEntities()
        {
            DisplayControl.ClearHighLightedEntities();
        }

        public List<System.Web.UI.Pair> GetSelectedEntities()
        {
            return DisplayControl.SelectedList;
        }

        public List<System.Web.UI.Pair> GetHighlightedList()
        {
            return DisplayControl.HighlightedList;
        }

        /// <summary>
        /// Gets the pick filter of the window
        /// </summary>
        /// <returns> the pickfilter</returns>
        public int GetPickFilter()
        {
            // Every pick-filter method looks up the SELECT operation; with no Picking object
            // there, reads return 0 and writes do nothing.
            Picking picker = GetPickingObject();

            if (picker != null)
                return picker.GetPickFilter();
            return 0;
        }


        /// <summary>
        /// Sets the filter of the window
        /// </summary>
        /// <param name="pickFilter">the picking filter</param>
        public void SetPickFilter(int pickFilter)
        {
            Picking picker = GetPickingObject();

            if (picker != null)
                picker.SetPickFilter(pickFilter);

        }

        /// <summary>
        /// Add a certain filter to the list of picking filter
        /// </summary>
        /// <param name="pickFilter">the filter to be added</param>
        public void AddPickFilter(int pickFilter)
        {
            Picking picker = GetPickingObject();

            if (picker != null)
                picker.AddPickFilter(pickFilter);

        }

        /// <summary>
        /// Remove a certain filter from the list of picking filters
        /// </summary>
        /// <param name="pickFilter">the filter to be removed</param>
        public void RemovePickFilter(int pickFilter)
        {
            Picking picker = GetPickingObject();

            if (picker != null)
                picker.RemovePickFilter(pickFilter);

        }

        private Picking GetPickingObject()
        {
            // The as-cast returns null when the SELECT entry is not a Picking object.
            return DisplayControl.m_OperationObjList[DRARINIXOperations.SELECT] as Picking;
        }

        #endregion

        #region IDisplayCtrlDataProvider
        public IDisplayControlBase GetDisplayControl()
        {
            return null;
        }

        /// <summary>
        /// Dispose Loaded Dlls in memory for actual document.
        /// </summary>
        public void FreeEsToolsLoadedDll()
        {
            // The interop manager is created on demand, so this can run before anything else has
            // built it.
            if (null == objInteropMgr)
            {
                CreateInteropMgrObject();                   // design review changes
            }
            FILEINFO pFileInfo = new FILEINFO();
            // Fills the file info from the source file name; the extension list is not needed here
            // and is emptied.
            FileDialogs.GetDoctypeFiletypeAndExtensions(base.SourceFileName, pFileInfo);
            pFileInfo.fileExtList.Clear();
            if (null != pFileInfo.eFileType)
            {
                string translatorToLoad = null;
                if (null != pFileInfo.eFileType)
                    translatorToLoad = GetTranslateToPSDll(pFileInfo.eFileType);
                // Releases the configuration of the translator chosen for this file type.
                objInteropMgr.FreeConfigurationDetails(translatorToLoad);
            }
        }

        #endregion

        #region model number
        public int GetModelNumber(ref string modelName)
        {
            // Result codes: -1 means no choice or use the default, -2 means the user cancelled,
            // and any other value is an index into the model list.
            int modelNumber = -1;
            if (null != formatProcessor)
            {
                string cadFile = (formatProcessor as CAD3dFormat).InputFile;
                int extIndex = cadFile.LastIndexOf(".");
                // Requires an extension that is not at index 0 and has at least one character.
                // Example: "a.prt" passes, while ".prt" and "a." return -1.
                if (extIndex > 0 && cadFile.Remove(0, extIndex + 1).Length > 0)
                {
                    string[] modelList=null;
                    int totalModels=0;
                    int activeModelInFile=-1;
                    int datafrom=0;
                    int result = UIOpAccess.AccessUIOpIntegrationTranslation.GetConfigurationDetails(cadFile, ref totalModels, ref modelList,ref activeModelInFile,ref datafrom);
                   

                    // A failed query or an empty model list keeps -1.
                    if (result != 0 || totalModels == 0 || null == modelList)
                        return modelNumber;

                    // A file with a single model needs no dialog and returns -1.
                    if (modelList.Length > 1)
                    {
                        bool allowDefault = true;
                        // Specified configurations with no active one preselect the first entry,
                        // and allowDefault is set to false.
                        if (datafrom == (int)FILEINFO.ITEMDATAFROM.DFROMSPECIFIEDCONFIGS && activeModelInFile == -1)
                        {
                            activeModelInFile=0;
                            allowDefault = false;
                        }
                        else if (datafrom == (int)FILEINFO.ITEMDATAFROM.DSHEET||datafrom==(int)FILEINFO.ITEMDATAFROM.DVIEW) //when only active sheet data is there we dont need to show the model list as Idea porter file has both sheets info an dht eselection occurs form the cceproifle, so no user selction
                        {
                            // Sheet or view data returns -1 with no dialog.
                            activeModelInFile = -1;
                            return activeModelInFile;
                        }

                        string mdlMsg = "File Configuration";
                        DRARINIXModelListWindow mdl = new DRARINIXModelListWindow();
                        // to set default config
                        mdl.SetDefaultConfiguration(cadFile);
                        mdl.LISTVIEWCONFIGDETAIL = datafrom;
                        mdlMsg = Path.GetFileNameWithoutExtension(cadFile);
                        mdl.SetListViewModelItems(modelList);

                        if (activeModelInFile != -1)
                            mdl.SetActiveItem(activeModelInFile, allowDefault/*allowconfigOrModelSelection*/);

                        mdl.Display(Owner, mdlMsg, DRARINIXMessageWindow.DynaWindowButtons.OKCANCEL, DRARINIXMessageWindow.DynaWindowIcon.QUESTION);
                        // modelName is set only on OK. The dialog's model number must be a valid
                        // index into modelList.
                        if (mdl.DialogResult == DialogResult.OK)
                        {
                            modelNumber = mdl.GetModelNumber;
                            modelName = modelList[modelNumber];

                        }
                        else if (mdl.DialogResult == DialogResult.Cancel)
                        { // the user has not selected any model to be viewed , no more displays to be allowed
                            // -2 tells the caller that the user declined every model.
                            modelNumber = -2;
                        }
                        mdl.Dispose(); mdl = null;

                    }
                }
            }
            return modelNumber;
        }
        #endregion

        public void DockFeaturePane(Control ctrl)
        {

            if (ctrl == null)
                return;

            splitContainer1.IsSplitterFixed = false;
            // Gives Panel2 the rightmost 403 pixels, less the splitter width. Example: a width of
            // 1000 puts the splitter at 597.
            int distance = splitContainer1.Width - 403;
            // When the container is 403 pixels wide or less, the control is not added and Panel2
            // stays as it was, though the splitter is already unfixed.
            if(distance > 0)
            {
                splitContainer1.SplitterDistance = distance;
                splitContainer1.Panel2.Controls.Add(ctrl);
                splitContainer1.Panel2Collapsed = false;
            }
        }
        protected void ResetMelveTor()
        {
            // The exchange object comes from the format processor when one exists. Otherwise a new
            // one is built from the source file and only its basic XMLs are loaded.
            m_MelveTorObj = null;
            if (null != formatProcessor)
            {
                m_MelveTorObj = (formatProcessor as CadFileFormatBase).GetExchangeObject();
            }
            else
            {
                m_MelveTorObj = new MelveTor.MelveTor(base.SourceFileName);
                m_MelveTorObj.xmlmanager.LoadBasicXmls();
            }
            // The tree's active-node appearance is reset each time the exchange object is
            // replaced.
            m_pTree.Override.ResetActiveNodeAppearance();
        }

        public string GetES3DMajorFormatVersion()
        {
            // m_MelveTorObj must already be set, for example by ResetMelveTor.
            return m_MelveTorObj.xmlmanager.GetES3DMajorFormatVersion();
        }

        protected void CreateInteropMgrObject()
        {
            if (null != formatProcessor)
            {
                objInteropMgr = (formatProcessor as CadFileFormatBase).GetInteropMgrObject();
                // With a format processor, the manager comes from it and the quick-view and
                // model-number setup below is skipped.
                return;
            }
            else
            {
                // Three slots, indexed by the ApplicationProductInfo values for name, version and
                // build date.
                string[] appInfo = new string[3];

                if (null != MainApplication)
                {
                    appInfo[(int)DraveTia.CInteropMgr.ApplicationProductInfo.ApplicationName] = MainApplication.GetApplicationName();
                    appInfo[(int)DraveTia.CInteropMgr.ApplicationProductInfo.Version] = MainApplication.GetApplicationVersion();
                    appInfo[(int)DraveTia.CInteropMgr.ApplicationProductInfo.BuildDate] = MainApplication.GetApplicationBuildDate();

                }
                else
                {
                    // Without a main application, each slot holds a single space.
                    appInfo[(int)DraveTia.CInteropMgr.ApplicationProductInfo.ApplicationName] = " ";
                    appInfo[(int)DraveTia.CInteropMgr.ApplicationProductInfo.Version] = " ";
                    appInfo[(int)DraveTia.CInteropMgr.ApplicationProductInfo.BuildDate] = " ";
                }

                objInteropMgr = new DraveTia.CInteropMgr(appInfo);
            }
            // Passes the quick-view flag and the model number only to a manager built here.
            objInteropMgr.SetQuickViewAndModelNumberInfo(bIsQuickView, ModelNumber);
        }

        protected void AddAttachedFilesToListView()
        {
            // The attachment list is keyed by full path, so repeated calls add each file once,
            // with its file name as the visible text.
            List<string> attachedFiles = m_MelveTorObj.xmlmanager.GetAttachFilesWithFullPath();
            if (null != attachedFiles)
            {
                for (int i = 0; i < attachedFiles.Count; i++)
                {
                    string attach = attachedFiles[i];
                    if (!drarinixAttachmentstabListView.Items.Exists(attach))
                    {
                        drarinixAttachmentstabListView.Items.Add(attach, Path.GetFileName(attach));
                        Bitmap identifiedFileIconBitmap = DRARINIXUtilities.IconFromFileExtension(attach);
                        // Files with no recognised icon get an explicit null image.
                        if (identifiedFileIconBitmap != null)
                            drarinixAttachmentstabListView.Items[attach].Appearance.Image = identifiedFileIconBitmap;
                        else
                            drarinixAttachmentstabListView.Items[attach].Appearance.Image = null;
                    }
                }
            }
        }
    }
}
