/*
 * Supports CAD documents in several ways: it builds bill-of-materials rows from a tree of
 * FileItemNode items, counts parts, sorts input files by type, and tidies shared Parasolid and
 * OpenGL state when documents close. The BOM builders walk the tree recursively. For each node
 * they call the matching isAvailableInBOMList overload, which either raises an existing row's
 * count or signals that a new row is needed. The totals methods then read those rows. File sorting
 * goes through FileDialogs.GetDoctypeFiletypeAndExtensions and, for some formats, through a native
 * GetDocumentType call run on a worker thread that the caller joins. StopDocPSSesion and
 * ClearGLListBase share one rule: global resources are released only when no other open document
 * of a listed kind remains.
 */
namespace DRARINIX.CADDocuments
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.IO;
    using System.Threading;
    using System.Runtime.InteropServices;
    using DRARINIX;
    using DRARINIX.Drivers;
    using DRARINIX.LorlaLio;
    using DRARINIX.MelveTor;
    using DRARINIX.DisplayComponent;
    using DRARINIX.DisplayUtility;
    using DRARINIX.EnSuiteUIUtility;
    using DRARINIX.OpenGL;
    using Infragistics.Win.UltraWinTree;


    /// <summary>
    /// Utility functions for CAD Document, Implemented in C#.
    /// </summary>
    public class CCECADDocumentUtilities
    {
        /// <summary>
        /// Name of the native library that the DllImport below binds to.
        /// </summary>
        public const string UIPManagerDLLName = "UIPManager.dll";

        /// <summary>
        /// Native entry point that reports a file's document type by writing into Doctype. Both
        /// callers in this class ignore the int it returns and read only Doctype, which keeps the
        /// UNKNOWN value it starts with if the call does not set it.
        /// </summary>
        [DllImport(UIPManagerDLLName)]
        public static extern int GetDocumentType(string filename, ref UnifiedInterop.DOCUMENT_TYPE Doctype); 

        /// <summary>
        /// Empties each row's node list before clearing the outer list. Any BOMStruct value still
        /// held elsewhere that refers to the same List object therefore also sees no nodes
        /// afterwards.
        /// </summary>
        public static void ClearBOMListArray(List<BOMStruct> l_BOMList)
        {
            for (int i = 0; i < l_BOMList.Count; i++)
            {
                BOMStruct currentStruct = l_BOMList[i];
                if (currentStruct.nodes != null)
                {
                    currentStruct.nodes.Clear();
                }
            }
            l_BOMList.Clear();
        }

        #region BOM Reports
        /// <summary>
        /// Function to generate BOM data.
        /// </summary>
        /// <param name="activenode"></param>
        /// <param name="l_BOMList"></param>
        public static void GetBOMStructure(DRARINIXTreeNode activenode, List<BOMStruct> l_BOMList, bool bConsiderVariants = false)
        {
            // The flat-BOM walk runs for any node that is not a FileItemNode (such as a tree root)
            // and for an assembly file. A single non-assembly file instead yields one row for
            // itself in the else branch. Children with ISBLANK equal to -1 are skipped here, and
            // so are their whole subtrees.
            if (!(activenode is FileItemNode) || ((FileItemNode)activenode).IsAssembly)
            {
                BOMStruct structure;
                for (int i = 0; i < activenode.Nodes.Count; i++)
                {
                    if (activenode.Nodes[i] is FileItemNode && ((FileItemNode)activenode.Nodes[i]).ISBLANK != -1)
                    {
                        // Rows are keyed by display name (plus the variant suffix when
                        // bConsiderVariants is set) and by assembly flag. A match raises that
                        // row's count and appends the node, so no new row is added.
                        if (isAvailableInBOMList((DRARINIXTreeNode)(activenode.Nodes[i]), l_BOMList, bConsiderVariants) == false)  //Check if the node is already present in BOM list; if not, then add it to the list.
                        {
                            structure = new BOMStruct();
                            structure.count = 1;
                            string variantName = string.Empty;
                            // The name prefers OriginalDataObject.NODENAME and falls back to the
                            // tree text when it is null. It must be built the same way as the key
                            // in isAvailableInBOMList, or repeated items would never merge into
                            // one row.
                            if ((activenode.Nodes[i] as DRARINIXTreeNode).OriginalDataObject.NODENAME != null)
                                structure.name = (activenode.Nodes[i] as DRARINIXTreeNode).OriginalDataObject.NODENAME;
                            else
                                structure.name = (activenode.Nodes[i] as DRARINIXTreeNode).Text;
                            if (bConsiderVariants)
                            {
                                // For example, name "Bolt" with variant "M8" becomes "Bolt (M8)".
                                GetVariantName(ref variantName, activenode.Nodes[i] as FileItemNode);
                                if (!string.IsNullOrEmpty(variantName))
                                    structure.name += " " + variantName;
                            }
                            if (((FileItemNode)(activenode.Nodes[i])).IsAssembly)
                                structure.isAssembly = true;
                            else
                                structure.isAssembly = false;
                            structure.nodes = new List<FileItemNode>();
                            structure.nodes.Add(activenode.Nodes[i] as FileItemNode);
                            l_BOMList.Add(structure);
                        }
                        // Recursion happens for every assembly instance, even one already counted,
                        // so its contents are counted once per instance. With two copies of
                        // subassembly S each holding bolt B, the first S adds rows S(1) and B(1),
                        // and the second raises them to S(2) and B(2).
                        if (((FileItemNode)(activenode.Nodes[i])).IsAssembly)
                        {
                            GetBOMStructure((DRARINIXTreeNode)activenode.Nodes[i], l_BOMList, bConsiderVariants);
                        }
                    }
                }
            }
            else
            {
                // A lone part root takes its name from NODENAME only, with no Text fallback and no
                // variant suffix, and gets a count of 1.
                if (((FileItemNode)activenode).ISBLANK != -1)
                {
                    BOMStruct structure = new BOMStruct();
                    structure.count = 1;
                    structure.name = activenode.OriginalDataObject.NODENAME;
                    structure.isAssembly = false;
                    structure.nodes = new List<FileItemNode>();
                    structure.nodes.Add(activenode as FileItemNode);
                    l_BOMList.Add(structure);
                }
            }
        }

        /// <summary>
        /// Function to generate BOM data.
        /// </summary>
        /// <param name="activenode"></param>
        /// <param name="currentLevel"></param>
        /// <param name="l_BOMList"></param>
        public static void GetIndentedBOMStructure(DRARINIXTreeNode activenode, int currentLevel, List<BOMStruct> l_BOMList, bool bConsiderVariants = false)
        {
            // Builds the indented BOM with the same walk as GetBOMStructure, but each row records
            // the depth at which it was found. Merging happens only with a row at that same depth
            // under a matching parent, so a part used at two depths gets two rows. A null node
            // leaves the list unchanged. The caller chooses the level given to the node's direct
            // children.
            if (activenode != null)
            {
                BOMStruct structure;
                for (int i = 0; i < activenode.Nodes.Count; i++)
                {
                    if (activenode.Nodes[i] is FileItemNode && ((FileItemNode)activenode.Nodes[i]).ISBLANK!= -1)
                    {
                        if (isAvailableInBOMList((DRARINIXTreeNode)(activenode.Nodes[i]), currentLevel, l_BOMList, bConsiderVariants) == false)
                        {
                            structure = new BOMStruct();
                            structure.count = 1;
                            string variantName = string.Empty;
                            if ((activenode.Nodes[i] as DRARINIXTreeNode).OriginalDataObject.NODENAME != null)
                                structure.name = (activenode.Nodes[i] as DRARINIXTreeNode).OriginalDataObject.NODENAME;
                            else
                                structure.name = (activenode.Nodes[i] as DRARINIXTreeNode).Text;
                            if (bConsiderVariants)
                            {
                                GetVariantName(ref variantName, activenode.Nodes[i] as FileItemNode);
                                if (!string.IsNullOrEmpty(variantName))
                                    structure.name += " " + variantName;
                            }
                            if (((FileItemNode)(activenode.Nodes[i])).IsAssembly)
                                structure.isAssembly = true;
                            else
                                structure.isAssembly = false;
                            // The depth is stored on new rows only; merged rows keep the level
                            // they were created with, which equals currentLevel by the lookup's
                            // rule.
                            structure.level = currentLevel;
                            structure.nodes = new List<FileItemNode>();
                            structure.nodes.Add(activenode.Nodes[i] as FileItemNode);
                            l_BOMList.Add(structure);
                        }

                        if (((FileItemNode)(activenode.Nodes[i])).IsAssembly)
                        {
                            // Children go one level deeper. Example: root R holds S, S
                            // (assemblies, each with bolt B) and B, starting at level 0. The rows
                            // become S(level 0, count 2), B(level 1, count 2) and B(level 0, count
                            // 1).
                            GetIndentedBOMStructure((DRARINIXTreeNode)activenode.Nodes[i], currentLevel + 1, l_BOMList, bConsiderVariants);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Leaves variantName untouched when the node's variant name is null or empty, which is why
        /// callers reset it to string.Empty before each use. Otherwise it wraps the name in
        /// parentheses.
        /// </summary>
        private static void GetVariantName(ref string variantName, FileItemNode activenode)
        {
            string variant = activenode.Variant.GetName();
            if (!string.IsNullOrEmpty(variant))
                variantName = "(" + variant + ")";
        }

        /// <summary>
        /// Adds into TotalParts and UniqueParts without zeroing them, so callers must start both at
        /// 0. Only non-assembly rows count. The total adds each row's count, while a name counts as
        /// unique only on its first row, because the indented list can repeat a part name at
        /// different levels. For rows B(level 1, count 2) and B(level 0, count 1), this adds 3 to
        /// TotalParts and 1 to UniqueParts.
        /// </summary>
        public static void GetTotalUniquePartsIndented(DRARINIXTreeNode node, List<BOMStruct> l_BOMList, ref int TotalParts, ref int UniqueParts)
        {
            for (int i = 0; i < l_BOMList.Count; i++)
            {
                BOMStruct structure = (BOMStruct)l_BOMList[i];
                if (structure.isAssembly == false)
                {
                    bool bFound = false;
                    for (int j = 0; j < i; j++)
                    {
                        BOMStruct prevStruct = (BOMStruct)l_BOMList[j];
                        // The assembly-flag comparison keeps an earlier assembly row with the same
                        // name from counting as an earlier occurrence of this part.
                        if ((prevStruct.name.CompareTo(structure.name) == 0) && (structure.isAssembly == prevStruct.isAssembly))
                        {                                
                            bFound = true;
                            break;
                        }
                    }
                    if (bFound == false)
                        UniqueParts++;
                    TotalParts += structure.count;
                }
            }
        }

        /// <summary>
        /// The flat list is already merged by name and assembly flag, so each non-assembly row adds
        /// one unique part and its count to the total. Both ref values are added to, not reset.
        /// </summary>
        public static void GetTotalUniquePartsBOM(DRARINIXTreeNode node, List<BOMStruct> l_BOMList, ref int TotalParts, ref int UniqueParts)
        {
            foreach (BOMStruct structure in l_BOMList)
            {
                if (structure.isAssembly == false)
                {
                    UniqueParts++;
                    TotalParts += structure.count;
                }
            }
        }

        /// <summary>
        /// Counts part instances by recursion directly over the tree, not from a BOM list.
        /// Assemblies contribute only their contents, and children that are not FileItemNode or
        /// have ISBLANK equal to -1 are skipped. With R holding S{B}, S{B} and B, the result is 3.
        /// </summary>
        public static int GetTotalNoofPartsIndented(DRARINIXTreeNode activenode)
        {
            int total = 0;
            for (int i = 0; i < activenode.Nodes.Count; i++)
            {
                FileItemNode node = activenode.Nodes[i] as FileItemNode;
                if (node != null && node.ISBLANK!= -1)
                {
                    if (((FileItemNode)(activenode.Nodes[i])).IsAssembly)
                    {
                        total += GetTotalNoofPartsIndented((DRARINIXTreeNode)activenode.Nodes[i]);
                    }
                    else
                        total += 1;
                }
            }
            return total;
        }

        /// <summary>
        /// Flat lookup used by GetBOMStructure. It builds the same name key as the row builder,
        /// then scans from the start, and the first row with that name decides the outcome. If that
        /// row's assembly flag differs, the scan stops and false is returned, so the caller adds a
        /// separate row with the same name. If the flag agrees, the row's count is raised, the node
        /// is appended and true is returned.
        /// </summary>
        public static bool isAvailableInBOMList(DRARINIXTreeNode node, List<BOMStruct> l_BOMList, bool bConsiderVariants)
        {
            bool bResult = false;
            FileItemNode currentNode = node as FileItemNode;
            string variantName = string.Empty;
            string currentNodeName = string.Empty;
            if (currentNode.OriginalDataObject.NODENAME != null)
                currentNodeName = currentNode.OriginalDataObject.NODENAME;
            else
                currentNodeName = currentNode.Text;
            if (bConsiderVariants)
            {
                GetVariantName(ref variantName, node as FileItemNode);
                if (!string.IsNullOrEmpty(variantName))
                    currentNodeName += " " + variantName;
            }
            for (int i = 0; i < l_BOMList.Count; i++)
            {
                BOMStruct structure = (BOMStruct)l_BOMList[i];
                if (structure.name.CompareTo(currentNodeName) == 0)
                {
                    if (structure.isAssembly != ((FileItemNode)(node)).IsAssembly)
                        break;

                    else
                    {
                        structure.count += 1;
                        structure.nodes.Add(node as FileItemNode);  // Add node to structure, even if it is already available in BOMListParts, as it may be needed for Where Used.
                        // The updated entry is stored back at index i so the list carries the new
                        // count and node.
                        l_BOMList[i] = structure;
                        bResult = true;
                        break;
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// Indented lookup. It first finds the latest assembly row named like the parent, then
        /// scans forward from there for a row with the same name, level and assembly flag. If no
        /// such parent row exists, as for children of the root, the forward scan starts at index 0.
        /// A null node returns false.
        /// </summary>
        public static bool isAvailableInBOMList(DRARINIXTreeNode currentNode, int currentLevel, List<BOMStruct> l_BOMList, bool bConsiderVariants)
        {
            bool bResult = false;
            if (currentNode != null)
            {
                string parentName = (currentNode.Parent as DRARINIXTreeNode).OriginalDataObject.NODENAME;
                int startIndex = 0;
                FileItemNode node = currentNode as FileItemNode;
                string variantName = string.Empty;
                string currentNodeName = string.Empty;
                if (node.OriginalDataObject.NODENAME != null)
                    currentNodeName = node.OriginalDataObject.NODENAME;
                else
                    currentNodeName = node.Text;

                // Assembly rows carry the variant suffix in their names when variants are
                // considered, so the parent's name needs the same suffix here or it could never
                // match its row.
                if (bConsiderVariants)
                {
                    GetVariantName(ref variantName, node);
                    if (!string.IsNullOrEmpty(variantName))
                        currentNodeName += " " + variantName;

                    variantName = string.Empty;
                    if (currentNode.Parent is FileItemNode)
                        GetVariantName(ref variantName, currentNode.Parent as FileItemNode);
                    // When variants are considered, the parent's variant is appended with the
                    // separating space used for row names.
                    if (!string.IsNullOrEmpty(variantName))
                        parentName += " " + variantName;
                }

                // The scan runs backward so that, when a parent assembly appears more than once,
                // its most recent row is used as the starting point.
                for (int i = l_BOMList.Count - 1; i >= 0; i--)
                {
                    BOMStruct structure = (BOMStruct)l_BOMList[i];
                    if (structure.isAssembly)
                    {
                        if (structure.name.CompareTo(parentName) == 0)
                        {
                            startIndex = i;
                            break;
                        }
                    }
                }
                // Rows listed before the parent's row are never matched, which keeps identical
                // parts under different parents at the same level in separate rows.
                for (int i = startIndex; i < l_BOMList.Count; i++)
                {
                    BOMStruct structure = (BOMStruct)l_BOMList[i];

                    if (structure.name.CompareTo(currentNodeName) == 0)
                    {
                        if (structure.level == currentLevel)
                        {
                            if (structure.isAssembly == ((FileItemNode)(currentNode)).IsAssembly)
                            {
                                structure.count += 1;
                                structure.nodes.Add(currentNode as FileItemNode);  // Add node to structure, even if it is already available in BOMListParts, as it may be needed for Where Used.
                                l_BOMList[i] = structure;
                                bResult = true;
                                break;
                            }
                        }
                    }
                }
            }
            return bResult;
        }

        #endregion


        /// <summary>
        /// Replaces every dot from the extension onward with "_". For most files the extension
        /// starts at the last dot, so "assy.v2.step" becomes "assy.v2_step". For ProE files the
        /// search is for ".prt" or ".asm" instead, so a trailing version number is included:
        /// "bracket.prt.3" becomes "bracket_prt_3". A null docName returns null, and a name whose
        /// match sits at position 0 or is not found is returned unchanged.
        /// </summary>
        public static string GetModifiedDocumentName(ref string docName, ref string sourceFileName)
        {
            if (docName == null)
                return null;

            // Obtain the modified document name by replacing "." in the extension with "_".
            string modifiedDocName = string.Empty;
            int nPos = 0;
            bool bIsProEFile = false;
            bool bIsPartFile = false;
            if (sourceFileName != null)
                bIsProEFile = FileDialogs.IsProEngineerFile(sourceFileName, ref bIsPartFile);
            if (bIsProEFile)
            {
                // The lowercased copy is used only to find the position; the result keeps the
                // original casing.
                string lowerdocName = docName.ToLower();
                if (bIsPartFile == true)
                {
                    nPos = lowerdocName.LastIndexOf(".prt");
                }
                else
                {
                    nPos = lowerdocName.LastIndexOf(".asm");
                }
            }
            else
            {
                nPos = docName.LastIndexOf('.');
            }
            if (nPos > 0)
            {
                string subString = docName.Remove(0, nPos);
                subString = subString.Replace(".", "_");
                modifiedDocName = docName.Remove(nPos) + subString;
            }
            else
            {
                modifiedDocName = docName;
            }
            return modifiedDocName;
        }

         /// <summary>
        /// Function to stop the session when the respective document is closing
        /// </summary>
        public static void StopDocPSSesion(ArrayList documentList, IDocument CurrentDocument)
        {
            // Stops the Parasolid session only when no document in documentList, other than
            // CurrentDocument, is of type CAD3D, MODELCOMPARE, POINTCLOUD, BATCH or TESSELATION. A
            // null or empty list returns without stopping anything. When bStopSession is true,
            // another document still needs the session, and the stop is skipped.
            if (documentList == null || documentList.Count <= 0)
                return;
            bool bStopSession = false;
            short nDocType = 0;
            foreach (IDocument document in documentList)
            {
                if (document != CurrentDocument) // while closing the document
                {
                    nDocType = document.GetDocumentType();
                    if (nDocType == DRARINIX.EnSuiteUIUtility.DOCUMENTTYPE.CAD3D || nDocType == DRARINIX.EnSuiteUIUtility.DOCUMENTTYPE.MODELCOMPARE ||
                        nDocType == DRARINIX.EnSuiteUIUtility.DOCUMENTTYPE.POINTCLOUD || nDocType == DRARINIX.EnSuiteUIUtility.DOCUMENTTYPE.BATCH ||
                        nDocType == DRARINIX.EnSuiteUIUtility.DOCUMENTTYPE.TESSELATION)
                    {
                        bStopSession = true;
                        break;
                    }
                }
            }
            if (bStopSession == false)
            {
                ParasolidKernel.StopSession();
            }
        }

        /// <summary>
        /// Function to delete the list of LISTBASES at the end. ie before stopping OpenGl.
        /// </summary>
        public static void ClearGLListBase(ArrayList documentList, IDocument CurrentDocument)
        {
            // Applies the same check as StopDocPSSesion with a different set of types:
            // LARGEASSEMBLY and HIERARCHY in place of BATCH. When no other such document remains,
            // unique tags are reset and both display-list ranges are deleted. Both bases are then
            // zeroed, so a later call finds nothing left to delete.
            if (documentList == null || documentList.Count <= 0)
                return;
            bool bStopSession = false;
            short nDocType = 0;
            foreach (IDocument document in documentList)
            {
                if (document != CurrentDocument) // while closing the document
                {
                    nDocType = document.GetDocumentType();
                    if (nDocType == DRARINIX.EnSuiteUIUtility.DOCUMENTTYPE.CAD3D || nDocType == DRARINIX.EnSuiteUIUtility.DOCUMENTTYPE.MODELCOMPARE ||
                        nDocType == DRARINIX.EnSuiteUIUtility.DOCUMENTTYPE.POINTCLOUD || nDocType == DRARINIX.EnSuiteUIUtility.DOCUMENTTYPE.TESSELATION ||
                        nDocType == DRARINIX.EnSuiteUIUtility.DOCUMENTTYPE.LARGEASSEMBLY || nDocType == DRARINIX.EnSuiteUIUtility.DOCUMENTTYPE.HIERARCHY)
                    {
                        bStopSession = true;
                        break;
                    }
                }
            }
            if (bStopSession == false)// while closing the document
            {
                UniqueIDGenerator.ResetUniqueTags();
                if (GlUtility.GL_2D_LISTBASE > 0)
                {
                    // Each range covers 256 lists starting at its base; for example, a base of 1
                    // frees lists 1 to 256.
                    gl.DeleteLists((uint)GlUtility.GL_2D_LISTBASE, 256);
                }
                if (GlUtility.GL_3D_LISTBASE > 0)
                {
                    gl.DeleteLists((uint)GlUtility.GL_3D_LISTBASE, 256);
                }
                GlUtility.GL_2D_LISTBASE = 0;
                GlUtility.GL_3D_LISTBASE = 0;
            }
        }

        /// <summary>
        /// Function to check whether the FileItemNode exist in DRARINIXTree.
        /// </summary>
        /// <param name="tree"></param>
        /// <returns></returns>
        public static bool IsFileItemNodeExist(DRARINIXTree tree)
        {
            // Looks only at the direct children of the first top-level node. It returns true at
            // the first FileItemNode found, and false for a null tree or a first node with no
            // children.
            bool IsFileItemNodeExist = false;
            if (tree != null && tree.Nodes[0] is DRARINIXTreeNode && (tree.Nodes[0] as DRARINIXTreeNode).Nodes.Count != 0)
            {
                foreach (UltraTreeNode node in (tree.Nodes[0] as DRARINIXTreeNode).Nodes)
                {
                    if (node is FileItemNode)
                    {
                        IsFileItemNodeExist = true;
                        break;
                    }
                }
            }
            return IsFileItemNodeExist;
        }

        /// <summary>
        ///   Function to draw the image to document for DrawPrint
        /// </summary>
        public static void DrawPrintDocument(object sender, PrintPageEventArgs e, OpenGlDisplayControl dispCtrl)
        {
            // Draws the display's bitmap on the page inside the margins, keeping its aspect ratio.
            // The display is refreshed before the bitmap is taken. An image that fits is centred
            // at its natural size: 400x300 inside 600x800 margins gets offsets x=100 and y=250.
            Image docImage = null;
            if (dispCtrl != null)
            {
                dispCtrl.RefreshDisplay();
                docImage = dispCtrl.GetDocumentBitMap();
            }
            if (docImage != null)
            {
                int nWidth = docImage.Width;
                int nHeight = docImage.Height;
                if (nWidth <= e.MarginBounds.Width && nHeight <= e.MarginBounds.Height)
                {
                    int x, y;
                    x = (e.MarginBounds.Width - nWidth) / 2;
                    y = (e.MarginBounds.Height - nHeight) / 2;
                    e.Graphics.DrawImage(docImage, e.MarginBounds.X + x, e.MarginBounds.Y + y, nWidth, nHeight);
                    docImage.Dispose();
                }
                else if (nWidth > e.MarginBounds.Width)
                {
                    // For a too-wide image, the width is scaled to the margin and the image is
                    // centred vertically. For example, 1200x900 into 600x800 gives a height of
                    // 900/1200*600 = 450 and y = (800-450)/2 = 175. This branch is also the one
                    // taken when both sides exceed the margins.
                    int nNewHeight = Convert.ToInt32(((double)nHeight / nWidth) * e.MarginBounds.Width);
                    int y = (e.MarginBounds.Height - nNewHeight) / 2;
                    e.Graphics.DrawImage(docImage, e.MarginBounds.X, e.MarginBounds.Y + y, e.MarginBounds.Width, nNewHeight);
                    docImage.Dispose();
                }
                else if (nHeight > e.MarginBounds.Height)
                {
                    // For an image that is only too tall, the height is scaled to the margin and
                    // the image is centred horizontally. For example, 500x1000 into 600x800 gives
                    // a width of 0.5*800 = 400 and x = 100.
                    int nNewWidth = Convert.ToInt32(((double)nWidth / nHeight) * e.MarginBounds.Height);
                    int x = (e.MarginBounds.Width - nNewWidth) / 2;
                    e.Graphics.DrawImage(docImage, e.MarginBounds.X + x, e.MarginBounds.Y, nNewWidth, e.MarginBounds.Height);
                    docImage.Dispose();
                }
            }
        }
        
        /// <summary>
        /// Function to clear Selected Tree Nodes.
        /// </summary>
        /// <param name="tree"></param>
        public static void ClearSelectedTreeNodes(DRARINIXTree tree)
        {
            // Selection-change events are turned off while clearing, so handlers do not run for
            // this change made in code. They are re-enabled only if they were on at entry, which
            // leaves an already-disabled state as it was found. Nothing happens when no nodes are
            // selected.
            if (tree.SelectedNodes.Count > 0)
            {
                bool bNodeSelectChange = tree.EventManager.IsEnabled(TreeEventIds.NodeSelectionChanged);
                if (bNodeSelectChange)
                    tree.EventManager.SetEnabled(TreeEventIds.NodeSelectionChanged, false);

                tree.SelectedNodes.Clear();
                tree.Override.ResetActiveNodeAppearance();

                if (bNodeSelectChange)
                    tree.EventManager.SetEnabled(TreeEventIds.NodeSelectionChanged, bNodeSelectChange);
            }
        }

        /// <summary>
        /// Function to check if the selected node is part of multi level hierarchy and
        /// the immediate parent is a pseudo component
        /// </summary>
        /// <param name="selNode"></param>
        /// <param name="nonPseudoParentNode"></param>
        /// <returns></returns>
        public static bool CheckIfPsuedoComponent(FileItemNode selNode, ref FileItemNode nonPseudoParentNode)
        {
            // Checks the PSEUDO property of selNode itself, and only a first value exactly equal
            // to "true" counts; the comparison is case-sensitive. When it counts, the nearest
            // non-pseudo FileItemNode ancestor is stored in nonPseudoParentNode; otherwise that
            // ref keeps the caller's value.
            StringCollection pmiOtherInfoCol = null;
            UnifiedInterop.VALUE_TYPE otherInfoValueType = UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING;
            bool bResult = selNode.OriginalDataObject.GetPropertyData(UnifiedInterop.PROPERTY.PSEUDO, ref pmiOtherInfoCol, ref otherInfoValueType);

            bool bPCompChild = false;
            // bResult is tested first so the collection's Count is read only after a successful
            // property lookup.
            if (bResult && pmiOtherInfoCol.Count > 0 && string.Compare(pmiOtherInfoCol[0], "true") == 0)
            {
                bPCompChild = true;
                GetNonPseudoNodeName(selNode, ref nonPseudoParentNode);
            }
            return bPCompChild;
        }

        /// <summary>
        /// Function to return the first parent (upwards) which is not a pseudo component
        /// </summary>
        /// <param name="pseudoNode"></param>
        /// <param name="nonPseudoNode"></param>
        /// <returns></returns>
        public static string GetNonPseudoNodeName(FileItemNode pseudoNode, ref FileItemNode nonPseudoNode)
        {
            // Climbs through FileItemNode parents, skipping each one whose PSEUDO value is "true",
            // and returns the NODENAME of the first that is not pseudo. If the parent chain stops
            // being FileItemNode first, an empty string is returned.
            FileItemNode parentNode = pseudoNode.Parent as FileItemNode;
            if (parentNode == null)
                return string.Empty;

            string strGrandParentName = string.Empty;

            while (parentNode != null)
            {
                StringCollection pmiOtherInfoCol = null;
                UnifiedInterop.VALUE_TYPE otherInfoValueType = UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING;
                parentNode.OriginalDataObject.GetPropertyData(UnifiedInterop.PROPERTY.PSEUDO, ref pmiOtherInfoCol, ref otherInfoValueType);

                if (pmiOtherInfoCol != null && pmiOtherInfoCol.Count > 0 && string.Compare(pmiOtherInfoCol[0], "true") == 0)
                {
                    // pseudo component
                    parentNode = parentNode.Parent as FileItemNode;
                }
                else
                {
                    strGrandParentName = parentNode.OriginalDataObject.NODENAME;
                    break;
                }
            }
            // nonPseudoNode is set only when a non-empty name was found; otherwise the ref is left
            // as it was passed in.
            if (parentNode != null && !string.IsNullOrEmpty(strGrandParentName))
                nonPseudoNode = parentNode;
            return strGrandParentName;
        }

        /// <summary>
        /// This method returns true if the file is of type CAD 2D.
        /// Usefull in deciding whether to launch CADDrawing
        /// </summary>
        /// <param name="inputFilePath"></param>
        /// <returns></returns>
        public static bool IsDrawingFile(string inputFilePath)
        {
            // Returns true only when GetDoctypeFiletypeAndExtensions sorts the path as CAD2D.
            bool isDrawing = false;

            FILEINFO fInfo = new FILEINFO();
            FileDialogs.GetDoctypeFiletypeAndExtensions(inputFilePath, fInfo);

            if (fInfo.eDocType == DOCUMENTTYPE.CAD2D)
            {
                isDrawing = true;
            }

            return isDrawing;
        }

        /// <summary>
        /// Function to return doc type
        /// </summary>
        /// <param name="inputFilePath"></param>
        /// <returns></returns>
        public static unsafe UnifiedInterop.DOCUMENT_TYPE GetDocumentType(string inputFilePath)
        {
            // Runs the native query on a new thread and blocks on Join until it ends, so the call
            // is synchronous for the caller. The path first goes through
            // GeneralUtility.GetUTF8EncodedBytes and is rebuilt as a string. Doctype is captured
            // by the delegate, so the value the worker writes is the one returned after Join.
            UnifiedInterop.DOCUMENT_TYPE Doctype = UnifiedInterop.DOCUMENT_TYPE.UNKNOWN;
            string strUTF8InputFilePath = new string(GeneralUtility.GetUTF8EncodedBytes(inputFilePath));

            Thread th = null;

            try
            {
                th = new Thread(delegate ()
                {
                    GetDocumentType(strUTF8InputFilePath, ref Doctype);
                });

                if (th != null)
                {
                    th.Start();
                    th.Join();
                    th = null;
                }
            }
            catch (System.Exception)
            {
                th = null;
            }

            return Doctype;
        }

        /// <summary>
        /// Function that checks if the input document is an Assembly file or not
        /// </summary>
        /// <param name="inputFilePath"></param>
        /// <returns></returns>
        public static unsafe bool IsAssembly(string inputFilePath)
        {
            // Decides by the file-type string from GetDoctypeFiletypeAndExtensions, matched
            // case-sensitively. Native CAD formats are judged by extension alone. PARASOLID asks
            // the kernel. The neutral formats use the same threaded native query as
            // GetDocumentType(string). VDA, STL and unrecognised types always give false.
            bool isAssm = false;

            FILEINFO fInfo = new FILEINFO();
            FileDialogs.GetDoctypeFiletypeAndExtensions(inputFilePath, fInfo);

            string strFileType = fInfo.eFileType;

            switch (strFileType)
            {
                case "CATIAV5":
                case "SOLIDEDGE":
                case "SOLIDWORKS":
                case "INVENTOR":
                case "ProENGINEER":
                case "ACIS":
                    // The extension is lowercased before matching, so "Frame.SLDASM" counts as an
                    // assembly.
                    string strExt = Path.GetExtension(inputFilePath).ToLower();
                    switch (strExt)
                    {
                        case ".asm":
                        case ".xas":
                        case ".iam":
                        case ".catproduct":
                        case ".sldasm":
                        case ".session":
                        case ".asat":
                        case ".asab":
                            isAssm = true;
                            break;
                        default:
                            // Cases to support ProE Assembly documents 
                            if ((fInfo.eFileType == "ProENGINEER") && (inputFilePath.ToLower().Contains(".asm.")))
                            {
                                isAssm = true;
                            }
                            else
                            {
                                isAssm = false;
                            }
                            break;
                    }
                    break;
                case "PARASOLID":
                    // Parasolid needs a valid session for the query. If this call had to create
                    // one, it stops that session again afterwards, while a session that already
                    // existed is left running.
                    bool bNewSessionStarted = IsNewParasolidSessionStarted();
                    isAssm = PsUtility.IsPartOrAssembly(inputFilePath);
                    if (bNewSessionStarted)
                    {
                        ParasolidKernel.StopSession();

                    }
                    break;
                case "CATIAV6":
                case "CATIAV4":
                case "UNIGRAPHICS":
                case "STEP":
                case "IGES":
                case "JT":
                case "CGR":
                    // Same threaded native query as GetDocumentType(string). Only an ASSEMBLY
                    // result sets true; UNKNOWN, including after a swallowed exception, leaves
                    // false.
                    UnifiedInterop.DOCUMENT_TYPE Doctype = UnifiedInterop.DOCUMENT_TYPE.UNKNOWN;
                    string strUTF8InputFilePath = new string(GeneralUtility.GetUTF8EncodedBytes(inputFilePath));

                    Thread th = null;

                    try
                    {
                        th = new Thread(delegate ()
                        {
                            GetDocumentType(strUTF8InputFilePath, ref Doctype);
                        });

                        if (th != null)
                        {
                            th.Start();
                            th.Join();
                            th = null;
                        }
                    }
                    catch (System.Exception)
                    {
                        th = null;
                    }
                    
                    if(Doctype == UnifiedInterop.DOCUMENT_TYPE.ASSEMBLY)
                    {
                        isAssm = true;
                    }
                    break;
                case "VDA":
                case "STL":
                    isAssm = false;
                    break;
                default:
                    isAssm = false;
                    break;
            }
            return isAssm;
        }

        #region Parasolid Related
        /// <summary>
        /// Function to check if a new session should be started.
        /// </summary>
        /// <returns></returns>
        private static bool IsNewParasolidSessionStarted()
        {
            // Creates a session and partition only when no valid session exists. It returns true
            // in that case so the caller knows the new session is its own to stop.
            bool newSessionStarted = false;
            if (PsUtility.IsParasolidSessionValid() == false)
            {
                CreatePSSessionAndPartition(-1);
                newSessionStarted = true;
            }
            return newSessionStarted;
        }

        /// <summary>
        /// Function to create Parasolid session and partition if not already created.
        /// Parasolid specific function.
        /// </summary>
        /// <param name="partitionID"></param>
        private static void CreatePSSessionAndPartition(int partitionID)
        {
            // The kernel object is created first. Then GetPartition may update partitionID through
            // ref, starting from the -1 passed by the caller, and the id it leaves is handed to
            // SetPartition.
            ParasolidKernel.CreateKernelObject();
            PsUtility.GetPartition(ref partitionID);
            PsUtility.SetPartition(partitionID);
        }

        #endregion Parasolid Related
        /// <summary>
        /// Function to get the unit scale factor
        /// with respect to meter.
        /// </summary>
        internal static double GetLinearUnitConversionFactor(CADDocumentBase m_cadDoc)
        {
            // Returns document units per metre, so multiplying a length in metres by the result
            // gives document units: 0.5 m in a "mm" document gives 500. Unrecognised unit strings
            // fall back to 1.0, the same as metres.
            string unitString = GeneralUtility.ConvertDRARINIXUnitToString(m_cadDoc.DOCUMENTUNIT);
            double scaleFactor;

            switch (unitString)
            {
                case "mm":
                case "millimeter":
                    scaleFactor = 1000.0;
                break;

                case "cm":
                case "centimeter":
                   scaleFactor = 100.0;
                break;

                case "inch":
                    // 39.37007874015748 equals 1/0.0254, the number of inches in a metre.
                    scaleFactor = 39.37007874015748;
                break;

                case "m":
                case "meter":
                    scaleFactor = 1.0;
                break;

                // default as meter
                default:
                    scaleFactor = 1.0;
                break;
            }
            return scaleFactor;
        }
    }
}
