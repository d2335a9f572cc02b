/*
 * Compares two assembly bills of materials side by side in a bound grid, and can export that grid
 * to an .xls workbook. A caller sets the two document paths with SetCompareDocFilePath, then
 * passes both BOM lists to ShowAssemblyComparision. That method pairs entries by level,
 * extension-stripped name and parent path, and appends coloured rows for components that are
 * missing, added, differ in quantity, differ in placement, or match. Every row is written through
 * the six ultraDataSource1 columns (LEVEL, COMPONENT and QTY, with suffix 1 or 2), and
 * AddColorToGrid colours the grid row bound to that data row. The Save button exports the grid
 * below a header and colour legend, and the IDocument members forward to DocumentBase.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using DRARINIX.LorlaLio;
using DRARINIX.EnSuiteUIUtility;
using System.ComponentModel;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinTree;
using DRARINIX.MelveTor;
using DRARINIX.MathUtil;

namespace DRARINIX.CADDocuments
{
    /// <summary>
    /// This class holds the attributes and behavior of the Assembly Compare Tab.
    /// </summary>
    public class AssemblyCompare : DocumentBase, IDocument
    {
        #region Member Variables

        /// <summary>
        /// Path of the first document, or the placeholder "Assembly 1". It feeds file1Label, the
        /// ASSEMBLY_1 group header and tooltip, and the File 1 line of the exported sheet, so
        /// SetCompareDocFilePath must set it before ShowAssemblyComparision or GetXLS reads it.
        /// </summary>
        private string m_sSourceDocLocation;
        /// <summary>
        /// Path of the second document, or the placeholder "Assembly 2". It is used in the same
        /// places as the first path, for the ASSEMBLY_2 group and the File 2 lines.
        /// </summary>
        private string m_sCompareDocLocation;
        /// <summary>
        /// Container created in InitializeComponent. It owns ultraDataSource1 and every exporter
        /// GetXLS creates, and Dispose releases them through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the six string columns LEVEL_1, COMPONENT_1, QTY_1, LEVEL_2, COMPONENT_2 and
        /// QTY_2, and is the grid's DataSource. A data row's Index is therefore also the list index
        /// of its grid row, which AddColorToGrid depends on.
        /// </summary>
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        /// <summary>
        /// Reassigned on every export, so it only holds the exporter from the latest GetXLS call.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter gridExcelExporter;
        private DRARINIXGroupBox backgroundGroupBox;
        private System.Windows.Forms.Panel bgPanel;
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// drarinixLabel4 and drarinixLabel13 to drarinixLabel15 are one-pixel black labels docked
        /// to the four edges of the upper split panel, and together they draw its border.
        /// </summary>
        private DRARINIXLabel drarinixLabel13;
        private DRARINIXLabel drarinixLabel14;
        private DRARINIXLabel drarinixLabel15;
        /// <summary>
        /// A check editor styled as a button and captioned "Save". Its Click event runs
        /// button1_Click, which starts the Excel export.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor nodeButton;
        /// <summary>
        /// Shows the second path. ShowAssemblyComparision sets its text.
        /// </summary>
        private DRARINIXLabel file2Label;
        private DRARINIXLabel file1Label;
        private DRARINIXLabel drarinixLabel2;
        private DRARINIXLabel drarinixLabel1;
        /// <summary>
        /// Bound to ultraDataSource1. Its two column groups, keyed ASSEMBLY_1 and ASSEMBLY_2, get
        /// their captions and tooltips from the document paths.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
        private DRARINIXLabel headingLabel;
        private DRARINIXLabel drarinixLabel4;
        /// <summary>
        /// On-screen legend. Each colour swatch label sits next to a text label, and the swatch
        /// colours are the same RGB values used for grid rows and for the exported legend.
        /// </summary>
        private DRARINIXGroupBox drarinixColorIndicatorGroupBox;
        private DRARINIXLabel drarinixLabel5;
        private DRARINIXLabel drarinixLabel6;
        private DRARINIXLabel drarinixLabel7;
        private DRARINIXLabel drarinixLabel8;
        private DRARINIXLabel drarinixLabel9;
        private DRARINIXLabel drarinixLabel10;
        private DRARINIXLabel drarinixLabel11;
        private DRARINIXLabel drarinixLabel12;

        #endregion

        #region Constructor
        /// <summary>
        /// InitializeComponent must run before anything else touches the grid, data source or
        /// labels, because it creates all of them.
        /// </summary>
        public AssemblyCompare()
        {
            InitializeComponent();
            // Sets the base DocumentName. The form's Text, set in InitializeComponent, is a
            // separate value.
            DocumentName = "Assembly Comparison";
        }
        #endregion

        #region Public Methods

        /// <summary>
        ///This function returns an application defined value for the Assembly Compare Tab.
        /// </summary>
        /// <returns></returns>
        public short GetDocumentType()
        {
            return DOCUMENTTYPE.ASSEMBLYCOMPARE;
        }

        /// <summary>
        ///This function returns the path for the Icon for the Assembly Compare Tab.
        /// </summary>
        /// <returns>an image file path</returns>
        public string GetIcon()
        {
            // The icon path is built under the application's startup folder. This method does not
            // check that the file exists.
            return System.IO.Path.Combine(Application.StartupPath, "Images", "CompareDoc.ico");
        }


        /// <summary>
        /// This function displays the difference of compared assemblies in an ultragrid.
        /// </summary>
        /// <param name="FirstDocList">List for first assembly component</param>
        /// <param name="SecondDocList">List for second assembly component</param>
        public void ShowAssemblyComparision(List<BOMStruct> FirstDocList, List<BOMStruct> SecondDocList)
        {
            //check and add components of both assemblies.
            file1Label.Text = m_sSourceDocLocation;
            // Both labels show the full paths, or the placeholders stored by
            // SetCompareDocFilePath.
            file2Label.Text = m_sCompareDocLocation;
            bool bIsProEFile, bSwapFlag = false;
            // Counts outer entries that ended their inner scan by pairing with a candidate,
            // including the pairs where one or both files are missing. If it stays below the inner
            // list's count, the leftover pass at the end runs.
            int nCountMatchingComp = 0;
            bool bIsListSwap = false;
            List<BOMStruct> FileItemStructList = new List<BOMStruct>();
            List<BOMStruct> SecondFileItemStructList = new List<BOMStruct>();

            // Each flag decides whether RemoveExtension strips one extension or two for names from
            // that document.
            bIsProEFile = FileDialogs.IsProEngineerFile(m_sSourceDocLocation, ref bSwapFlag);
            bool bIsComparingDocProEFile = FileDialogs.IsProEngineerFile(m_sCompareDocLocation, ref bSwapFlag);

            // The longer list always drives the outer loop, so every entry of the bigger assembly
            // gets a row. bIsListSwap records that the outer list is the second document, so later
            // writes put values back under the right assembly's columns.
            if (FirstDocList.Count >= SecondDocList.Count)
            {
                FileItemStructList = FirstDocList;
                SecondFileItemStructList = SecondDocList;
            }
            else
            {
                bIsListSwap = true;
                FileItemStructList = SecondDocList;
                SecondFileItemStructList = FirstDocList;
                // The ProE flags are swapped together with the lists, so each flag keeps going
                // with the list whose names it strips.
                bool bTempProEFile = bIsProEFile;
                bIsProEFile = bIsComparingDocProEFile;
                bIsComparingDocProEFile = bTempProEFile;
            }


            // Captions show only the file name and tooltips the full path. A placeholder such as
            // "Assembly 1" has no separators, so Path.GetFileName returns it unchanged as the
            // caption.
            ultraGrid1.DisplayLayout.Bands[0].Groups["ASSEMBLY_1"].Header.Caption = Path.GetFileName(m_sSourceDocLocation);
            ultraGrid1.DisplayLayout.Bands[0].Groups["ASSEMBLY_2"].Header.Caption = Path.GetFileName(m_sCompareDocLocation);
            ultraGrid1.DisplayLayout.Bands[0].Groups["ASSEMBLY_1"].Header.ToolTipText = m_sSourceDocLocation;
            ultraGrid1.DisplayLayout.Bands[0].Groups["ASSEMBLY_2"].Header.ToolTipText = m_sCompareDocLocation;

            bool bIsFirstDocumentMissing;
            bool bIsSecondDocumentMissing;
            // Outer pass over the longer list. Each entry is compared against the inner candidates
            // until it pairs or the last candidate has been tried.
            for (int plIndex = 0; plIndex < FileItemStructList.Count; plIndex++)
            {
                BOMStruct FirstTempStruct;
                FirstTempStruct = FileItemStructList[plIndex];

                // Evaluated once per outer entry. The inner side's flag is recomputed for every
                // candidate.
                bIsFirstDocumentMissing = IsComponentFileMissing(FirstTempStruct);

                // Display name: five spaces for each level above 1, then the raw name. For
                // example, "bolt.prt" at level 2 becomes five spaces followed by "bolt.prt", and
                // level 1 gets no indent.
                string sCompName = "";
                for (int nIndex = 1; nIndex < FirstTempStruct.level; nIndex++)
                    sCompName += "     ";
                // sCompName keeps the extension. Matching below uses RemoveExtension, but the grid
                // shows this raw form, which the leftover pass later compares against.
                sCompName += FirstTempStruct.name;
                // The full parent path of the first instance is what tells apart same-named parts
                // under different sub-assemblies. A name and level match alone is not enough to
                // pair two entries.
                string FirstDocAssemblyCompareName = GetAsmNameSequence(FirstTempStruct.nodes[0], bIsProEFile);

                // Inner scan over the shorter list, in order. It ends at the first break, which
                // means a pairing, or after the last candidate.
                for (int compLoop = 0; compLoop < SecondFileItemStructList.Count; compLoop++)
                {
                    // This holds one slot per instance of the outer component.
                    // IsTransformationDiffinFileItemNode fills each slot with the index of the
                    // matching inner instance, or -1 when none matches.
                    int[] CompareChkData = new int[FirstTempStruct.count];
                    // The inner entry's missing-file flag is evaluated for every candidate, even
                    // ones whose name or level will not match.
                    BOMStruct SecondTempStruct;
                    SecondTempStruct = SecondFileItemStructList[compLoop];
                    bIsSecondDocumentMissing = IsComponentFileMissing(SecondTempStruct);

                    // Built exactly like sCompName, so both sides of a row indent the same way for
                    // the same level.
                    string sCompMatchName = "";
                    for (int nIndex = 1; nIndex < SecondTempStruct.level; nIndex++)
                        sCompMatchName += "     ";
                    sCompMatchName += SecondTempStruct.name;

                    // Entries pair only on the same level and the same name without extension.
                    // string.Compare here is case-sensitive, so names differing only in case do
                    // not pair.
                    if ((FirstTempStruct.level == SecondTempStruct.level) &&
                        (string.Compare(RemoveExtension(FirstTempStruct.name, bIsProEFile),
                                            RemoveExtension(SecondTempStruct.name, bIsComparingDocProEFile))) == 0)
                    {
                        // Computed only after level and bare name agree. Both paths leave out
                        // root-level nodes and strip extensions with each side's own ProE flag, so
                        // the same sub-assembly chain gives the same string, for example
                        // "sub\bolt", on both sides.
                        string SecondDocAssemblyCompareName = GetAsmNameSequence(SecondTempStruct.nodes[0], bIsComparingDocProEFile);

                        // Same name and level but under a different parent path counts as no
                        // match, and the search moves on. Only when this was the last candidate is
                        // the outer entry shown as present on one side only.
                        if (FirstDocAssemblyCompareName != SecondDocAssemblyCompareName)
                        {
                            if ((compLoop + 1) == SecondFileItemStructList.Count)
                            {
                                // The absent side's three cells are set to empty strings, so that
                                // side of the row shows as blank.
                                UltraDataRow DR1 = ultraDataSource1.Rows.Add();
                                // When swapped, the outer entry belongs to the second document, so
                                // it goes in the right-hand columns and is coloured as added.
                                // Otherwise it goes left and is coloured as missing.
                                if (bIsListSwap)
                                {
                                    AddComponentLevelItemsToGrid(DR1, "", FirstTempStruct.level.ToString());
                                    AddComponentToGrid(DR1, "", sCompName);
                                    AddComponentQuantityToGrid(DR1, "", FirstTempStruct.count.ToString());
                                    AddColorToGrid(DR1, Color.FromArgb(0xCC, 0xFF, 0xCC));
                                }
                                else
                                {
                                    AddComponentLevelItemsToGrid(DR1, FirstTempStruct.level.ToString(), "");
                                    AddComponentToGrid(DR1, sCompName, "");
                                    AddComponentQuantityToGrid(DR1, FirstTempStruct.count.ToString(), "");
                                    AddColorToGrid(DR1, Color.FromArgb(0xFF, 0xCC, 0x99));
                                }
                            }
                            // continue skips the missing-file checks, the row writing, the
                            // counting and the break below, so this outer entry stays unpaired and
                            // the next candidate is tried.
                            continue;
                        }

                        // When both sides have a missing file, the pair counts as matched and no
                        // row is written.
                        if (bIsFirstDocumentMissing)
                        {
                            // When only the outer side is missing, control falls through to the
                            // else branch further down, which lists the inner entry instead.
                            if (bIsSecondDocumentMissing)
                            {
                                // Counted as a pairing, so this outer entry gets no one-sided row
                                // from the last-candidate checks.
                                nCountMatchingComp++;
                                break;
                            }
                        }

                        // Only the inner side is missing, so just the outer entry is listed, in
                        // orange.
                        if (bIsSecondDocumentMissing)
                        {
                            // The helper picks columns 1 or 2 from bIsListSwap. The inner entry's
                            // own level and count do not appear in this row.
                            SetMissingComponentDetailForFirstDocument(FirstTempStruct, sCompName, bIsListSwap);
                            nCountMatchingComp++;
                            break;
                        }
                        else
                        {
                            // Only the outer side is missing, so just the inner entry is listed,
                            // in orange.
                            if (bIsFirstDocumentMissing)
                            {
                                // The inner entry's name, level and count are shown on its own
                                // side, chosen by the helper from bIsListSwap.
                                SetMissingComponentDetailForSecondDocument(SecondTempStruct, sCompMatchName, bIsListSwap);
                                nCountMatchingComp++;
                                break;
                            }
                        }

                        // A quantity difference takes priority over placement. Placements are not
                        // compared when the counts differ.
                        if (FirstTempStruct.count != SecondTempStruct.count)
                        {
                            // Both sides are shown. When swapped, the inner entry, which belongs
                            // to the first document, goes into the 1 columns, so columns 1 always
                            // hold the first document. The row is yellow.
                            UltraDataRow DR1 = ultraDataSource1.Rows.Add();
                            if (bIsListSwap)
                            {
                                AddComponentLevelItemsToGrid(DR1, SecondTempStruct.level.ToString(), FirstTempStruct.level.ToString());
                                AddComponentToGrid(DR1, sCompMatchName, sCompName);
                                AddComponentQuantityToGrid(DR1, SecondTempStruct.count.ToString(), FirstTempStruct.count.ToString());
                            }
                            else
                            {
                                AddComponentLevelItemsToGrid(DR1, FirstTempStruct.level.ToString(), SecondTempStruct.level.ToString());
                                AddComponentToGrid(DR1, sCompName, sCompMatchName);
                                AddComponentQuantityToGrid(DR1, FirstTempStruct.count.ToString(), SecondTempStruct.count.ToString());
                            }
                            AddColorToGrid(DR1, Color.FromArgb(0xFF, 0xFF, 0x99));

                        }
                        else if (IsTransformationDiffinFileItemNode(FirstTempStruct, SecondTempStruct, ref CompareChkData))
                        {
                            // Reached only when counts are equal and
                            // IsTransformationDiffinFileItemNode returned true, which means every
                            // outer instance found an inner instance with an equal cumulative
                            // matrix. One white row with the shared count is written. With count 0
                            // the method also returns true, so a white row with quantity 0 on both
                            // sides appears.
                            UltraDataRow DR1 = ultraDataSource1.Rows.Add();
                            if (bIsListSwap)
                            {
                                AddComponentLevelItemsToGrid(DR1, SecondTempStruct.level.ToString(), FirstTempStruct.level.ToString());
                                AddComponentToGrid(DR1, sCompMatchName, sCompName);
                                AddComponentQuantityToGrid(DR1, SecondTempStruct.count.ToString(), FirstTempStruct.count.ToString());
                            }
                            else
                            {
                                AddComponentLevelItemsToGrid(DR1, FirstTempStruct.level.ToString(), SecondTempStruct.level.ToString());
                                AddComponentToGrid(DR1, sCompName, sCompMatchName);
                                AddComponentQuantityToGrid(DR1, FirstTempStruct.count.ToString(), SecondTempStruct.count.ToString());
                            }
                            AddColorToGrid(DR1, Color.White);

                        }
                        else
                        {
                            // Otherwise there is one row per instance with quantity 1. Instances
                            // whose CompareChkData slot is -1 are purple, the others white. For
                            // example, count 3 with slots {0,-1,2} gives three rows, and the
                            // middle one is purple.
                            for (int transfIndex = 0; transfIndex < CompareChkData.Length; transfIndex++)
                            {
                                // Every per-instance row shows quantity 1 on both sides, so the
                                // rows for a count-3 entry add up to the shared count of 3.
                                int nCount = 1;
                                UltraDataRow DR1 = ultraDataSource1.Rows.Add();
                                if (bIsListSwap)
                                {
                                    AddComponentLevelItemsToGrid(DR1, SecondTempStruct.level.ToString(), FirstTempStruct.level.ToString());
                                    AddComponentToGrid(DR1, sCompMatchName, sCompName);
                                }
                                else
                                {
                                    AddComponentLevelItemsToGrid(DR1, FirstTempStruct.level.ToString(), SecondTempStruct.level.ToString());
                                    AddComponentToGrid(DR1, sCompName, sCompMatchName);
                                }
                                AddComponentQuantityToGrid(DR1, nCount.ToString(), nCount.ToString());
                                if (CompareChkData[transfIndex] == -1)
                                    AddColorToGrid(DR1, Color.FromArgb(0xCC, 0x99, 0xFF));
                                else
                                    AddColorToGrid(DR1, Color.White);
                            }
                        }
                        // Each paired entry is counted. If every inner entry was paired, the
                        // leftover scan below can be skipped.
                        nCountMatchingComp++;
                        // Ends the inner scan for this outer entry. The remaining candidates are
                        // not tried, so one outer entry pairs with at most one inner entry.
                        break;
                    }
                    else if ((compLoop + 1) == SecondFileItemStructList.Count)
                    {
                        // Level or bare name differed from every candidate. The last candidate
                        // triggers the same one-sided row as the parent-path case: green on the
                        // right when swapped, orange on the left otherwise.
                        UltraDataRow DR1 = ultraDataSource1.Rows.Add();
                        if (bIsListSwap)
                        {
                            AddComponentLevelItemsToGrid(DR1, "", FirstTempStruct.level.ToString());
                            AddComponentToGrid(DR1, "", sCompName);
                            AddComponentQuantityToGrid(DR1, "", FirstTempStruct.count.ToString());
                            AddColorToGrid(DR1, Color.FromArgb(0xCC, 0xFF, 0xCC));
                        }
                        else
                        {
                            AddComponentLevelItemsToGrid(DR1, FirstTempStruct.level.ToString(), "");
                            AddComponentToGrid(DR1, sCompName, "");
                            AddComponentQuantityToGrid(DR1, FirstTempStruct.count.ToString(), "");
                            AddColorToGrid(DR1, Color.FromArgb(0xFF, 0xCC, 0x99));
                        }
                    }

                }
            }
            // Inner-list entries that were never paired appear in no row yet. This pass finds them
            // by searching the grid for their name and level.
            if (nCountMatchingComp < SecondFileItemStructList.Count)
            {
                // The row count is taken before the pass, so the search looks only at rows from
                // the first pass and not at rows this loop appends.
                int TotalRow = ultraDataSource1.Rows.Count;
                // Each inner entry is checked against the existing rows on its own side of the
                // grid, the 1 columns when swapped and the 2 columns otherwise.
                for (int plIndex = 0; plIndex < SecondFileItemStructList.Count; plIndex++)
                {
                    bool bMatching = false;
                    int nCount = 0;
                    string sOrgCompName, sCompLevel, sRowCompLevel;
                    BOMStruct tempStruct = SecondFileItemStructList[plIndex];
                    sCompLevel = tempStruct.level.ToString();
                    // Index and nCount advance together, so the scan stops after TotalRow rows
                    // even though Rows.Count grows as this pass appends rows.
                    for (int Index = 0; Index < ultraDataSource1.Rows.Count && nCount < TotalRow; Index++, nCount++)
                    {
                        UltraDataRow Item = ultraDataSource1.Rows[Index];
                        // The inner list's values sit in columns 1 when swapped and in columns 2
                        // otherwise, so the search reads that side.
                        if (bIsListSwap)
                        {
                            sOrgCompName = Item["COMPONENT_1"].ToString();
                            sRowCompLevel = Item["LEVEL_1"].ToString();
                        }
                        else
                        {
                            sOrgCompName = Item["COMPONENT_2"].ToString();
                            sRowCompLevel = Item["LEVEL_2"].ToString();
                        }


                        // Trim removes the level indent that was added when the row was written,
                        // so the name compares equal to the raw BOM name.
                        for (int levelLoop = 0; levelLoop < SecondFileItemStructList[plIndex].level; levelLoop++)
                        {
                            // Any level of 1 or more trims. A single Trim already removes the
                            // whole indent, so the later iterations leave the string as it is, and
                            // level 0 skips trimming entirely.
                            sOrgCompName = sOrgCompName.Trim();
                        }
                        // A match needs the exact, case-sensitive raw name, with its extension,
                        // and the same level text. Cells left blank for this side never equal an
                        // entry with a non-empty name.
                        if ((sOrgCompName.Equals(SecondFileItemStructList[plIndex].name)) && (sRowCompLevel == sCompLevel))
                        {
                            bMatching = true;
                            break;
                        }
                    }
                    if (!bMatching)
                    {
                        string sCompName = "";
                        // The indent is five spaces for each level below 1. For example, level 3
                        // gets 10 spaces before the name.
                        for (int nIndex = 1; nIndex < SecondFileItemStructList[plIndex].level; nIndex++)
                            sCompName += "     ";
                        sCompName += SecondFileItemStructList[plIndex].name;

                        UltraDataRow DR1 = ultraDataSource1.Rows.Add();
                        // An unmatched inner entry is the first document when swapped, shown as
                        // missing in orange. Otherwise it is the second document, shown as added
                        // in green.
                        if (bIsListSwap)
                        {
                            AddComponentLevelItemsToGrid(DR1, SecondFileItemStructList[plIndex].level.ToString(), "");
                            AddComponentToGrid(DR1, sCompName, "");
                            AddComponentQuantityToGrid(DR1, SecondFileItemStructList[plIndex].count.ToString(), "");
                            AddColorToGrid(DR1, Color.FromArgb(0xFF, 0xCC, 0x99));
                        }
                        else
                        {
                            AddComponentLevelItemsToGrid(DR1, "", SecondFileItemStructList[plIndex].level.ToString());
                            AddComponentToGrid(DR1, "", sCompName);
                            AddComponentQuantityToGrid(DR1, "", SecondFileItemStructList[plIndex].count.ToString());
                            AddColorToGrid(DR1, Color.FromArgb(0xCC, 0xFF, 0xCC));
                        }

                    }
                }
            }
        }

        /// <summary>
        /// A component counts as missing if any of its non-null nodes reports -1 from
        /// IsFileMissing. An empty or all-null node list gives false.
        /// </summary>
        private bool IsComponentFileMissing(BOMStruct bomStruct)
        {
            bool bIsFileMissing = false;
            for (int i = 0; i < bomStruct.nodes.Count; i++)
            {
                FileItemNode fileItemNode = bomStruct.nodes[i];
                if (fileItemNode != null)
                {
                    // Only a return value of -1 marks the file as missing. Any other value is
                    // treated as present.
                    if (fileItemNode.IsFileMissing() == -1)
                    {
                        bIsFileMissing = true;
                        break;
                    }
                }
            }
            return bIsFileMissing;
        }

        /// <summary>
        /// The columns follow IsListSwap: swapped puts the entry on the right, otherwise on the
        /// left.
        /// </summary>
        private void SetMissingComponentDetailForFirstDocument(BOMStruct firstTempStruct, string FirstDocComponentName, bool IsListSwap)
        {
            // The row is added first so that its Index exists. AddColorToGrid then finds the
            // matching grid row through that index.
            UltraDataRow DR = ultraDataSource1.Rows.Add();

            if (IsListSwap)
            {
                AddComponentLevelItemsToGrid(DR, "", firstTempStruct.level.ToString());
                AddComponentToGrid(DR, "", FirstDocComponentName);
                AddComponentQuantityToGrid(DR, "", firstTempStruct.count.ToString());
            }
            else
            {
                AddComponentLevelItemsToGrid(DR, firstTempStruct.level.ToString(), "");
                AddComponentToGrid(DR, FirstDocComponentName, "");
                AddComponentQuantityToGrid(DR, firstTempStruct.count.ToString(), "");
            }
            AddColorToGrid(DR, Color.FromArgb(0xFF, 0xCC, 0x99));  //orange color for missing children

        }

        /// <summary>
        /// The side choice is the reverse of SetMissingComponentDetailForFirstDocument, because
        /// this struct comes from the inner list.
        /// </summary>
        private void SetMissingComponentDetailForSecondDocument(BOMStruct secondTempStruct, string SecondDocComponentName, bool IsListSwap)
        {
            // Same row layout as the first-document helper, but the columns are mirrored, because
            // an entry from the inner list belongs to the second document unless the lists were
            // swapped.
            UltraDataRow DR = ultraDataSource1.Rows.Add();

            if (!IsListSwap)
            {
                AddComponentLevelItemsToGrid(DR, "", secondTempStruct.level.ToString());
                AddComponentToGrid(DR, "", SecondDocComponentName);
                AddComponentQuantityToGrid(DR, "", secondTempStruct.count.ToString());
            }
            else
            {
                AddComponentLevelItemsToGrid(DR, secondTempStruct.level.ToString(), "");
                AddComponentToGrid(DR, SecondDocComponentName, "");
                AddComponentQuantityToGrid(DR, secondTempStruct.count.ToString(), "");
            }
            AddColorToGrid(DR, Color.FromArgb(0xFF, 0xCC, 0x99));  //orange color for missing children

        }

        /// <summary>
        /// This function returns the hierarchical assembly for a component.
        /// </summary>
        /// <param name="node">the component of an assembly for which assembly sequence is required</param>
        /// <returns></returns>
        private string GetAsmNameSequence(DRARINIXTreeNode node, bool bIsProEFile)
        {
            // Walks up from the node through its Parent links and puts each non-root ancestor's
            // extension-stripped text in front, joined by a backslash. For example, "bolt.prt"
            // under "sub.asm" under a root node gives "sub\bolt". The same ProE flag is applied to
            // every level of the path.
            DRARINIXTreeNode child = node;
            string sPreName = child.Text;
            sPreName = RemoveExtension(sPreName, bIsProEFile);
            while (child.Parent != null)
            {
                // Each ancestor is cast to DRARINIXTreeNode, so any other parent type would throw
                // InvalidCastException here.
                DRARINIXTreeNode Parent = (DRARINIXTreeNode)child.Parent;
                // Root-level nodes add nothing to the path, but the walk continues past them until
                // Parent is null.
                if (!Parent.IsRootLevelNode)
                {
                    string sParentName = Parent.Text;
                    sParentName = RemoveExtension(sParentName, bIsProEFile);
                    sPreName = sParentName + "\\" + sPreName;
                }
                child = Parent;
            }
            return sPreName;
        }

        /// <summary>
        /// ProE names carry a version suffix after the extension, so the name is stripped twice.
        /// For example, "part.prt.3" becomes "part.prt" and then "part". Other names are stripped
        /// once.
        /// </summary>
        private string RemoveExtension(string name, bool bIsProEFile)
        {
            // Path.GetFileNameWithoutExtension also drops any directory part, so "dir\x.prt" gives
            // "x". For a non-ProE name such as "a.b.prt", only the last extension is removed,
            // leaving "a.b".
            name = Path.GetFileNameWithoutExtension(name);
            if (bIsProEFile)
                name = Path.GetFileNameWithoutExtension(name);

            return name;
        }


        #endregion

        #region Private Methods

        /// <summary>
        /// This function sets the path of the files to be compared.
        /// </summary>
        /// <param name="SourceDoc">source assembly</param>
        /// <param name="ComparingDoc">second assembly</param>
        public void SetCompareDocFilePath(string SourceDoc, string ComparingDoc)
        {
            // A null path becomes a placeholder. The placeholder is what the labels, group headers
            // and Excel sheet then show.
            if (SourceDoc != null)
                m_sSourceDocLocation = SourceDoc;
            else
                m_sSourceDocLocation = "Assembly 1";

            // Null is the only value that gets a placeholder. An empty string is stored as given.
            if (ComparingDoc != null)
                m_sCompareDocLocation = ComparingDoc;
            else
                m_sCompareDocLocation = "Assembly 2";
        }

        /// <summary>
        /// This function check transformation between 2 bom nodes.
        /// </summary>
        /// <param name="firstTempStruct">first document</param>
        /// <param name="secondTempStruct">second document</param>
        /// <param name="CompareChkData">int[] wiht values -1 or index of array</param>
        /// <returns>boolen result</returns>
        private bool IsTransformationDiffinFileItemNode(BOMStruct firstTempStruct, BOMStruct secondTempStruct, ref int[] CompareChkData)
        {
            // flag starts true. When firstTempStruct.count is 0, neither loop runs and the method
            // returns true.
            bool flag = true;
            // Every outer instance indexes nodes up to count - 1, so each nodes list must hold at
            // least count entries. CompareChkData must be at least firstTempStruct.count long.
            for (int firstItemCount = 0; firstItemCount < firstTempStruct.count; firstItemCount++)
            {
                // The slot is reset to -1 for each outer instance and is overwritten only when an
                // inner instance matches.
                CompareChkData[firstItemCount] = -1;
                // The cumulative transformation is cast to double[,], so GetTransformation_Cum
                // must return a two-dimensional double array or the cast throws.
                double[,] topTransf1 = (double[,])firstTempStruct.nodes[firstItemCount].GetTransformation_Cum();
                // Inner instances are tried in index order, from 0 to secondTempStruct.count - 1.
                for (int secondItemCount = 0; secondItemCount < secondTempStruct.count; secondItemCount++)
                {
                    double[,] topTransf2 = (double[,])secondTempStruct.nodes[secondItemCount].GetTransformation_Cum();
                    // Only the first inner instance with an equal matrix is recorded. Two outer
                    // instances can point at the same inner one.
                    flag = Matrix4X4.IsEqualMatrix(topTransf1, topTransf2);
                    topTransf2 = null;
                    if (flag)
                    {
                        CompareChkData[firstItemCount] = secondItemCount;
                        break;
                    }
                }
                topTransf1 = null;
            }
            // Any -1 slot forces false. With all slots set, the flag stays true from the break
            // that set the last slot.
            for (int index = 0; index < CompareChkData.Length; index++)
            {
                if (CompareChkData[index] == -1)
                {
                    flag = false;
                }
            }
            return flag;
        }


        /// <summary>
        /// This function displays the components levels in grid
        /// </summary>
        /// <param name="DR">data row</param>
        /// <param name="FirstComponentLevel">First ccomponent</param>
        /// <param name="SecondComponentLevel">Second component</param>
        private void AddComponentLevelItemsToGrid(UltraDataRow DR, string FirstComponentLevel, string SecondComponentLevel)
        {
            // The keys are the level column names defined in InitializeComponent. An empty string
            // leaves that side's level blank.
            DR["LEVEL_1"] = FirstComponentLevel;
            DR["LEVEL_2"] = SecondComponentLevel;
        }

        /// <summary>
        /// This function displays the Components in grid
        /// </summary>
        /// <param name="DR">data row</param>
        /// <param name="FirstComponentName">first component</param>
        /// <param name="SecondComponentName">second component</param>
        private void AddComponentToGrid(UltraDataRow DR, string FirstComponentName, string SecondComponentName)
        {
            // Writes the display names, including any level indent, into both component columns.
            DR["COMPONENT_1"] = FirstComponentName;
            DR["COMPONENT_2"] = SecondComponentName;
        }

        /// <summary>
        ///This function displays the quantities in grid.
        /// </summary>
        /// <param name="DR">data row</param>
        /// <param name="FirstComponentQuantity">first component</param>
        /// <param name="SecondComponentQuantity">second component</param>
        private void AddComponentQuantityToGrid(UltraDataRow DR, string FirstComponentQuantity, string SecondComponentQuantity)
        {
            // Quantities are stored as text, so the grid sorts them as strings.
            DR["QTY_1"] = FirstComponentQuantity;
            DR["QTY_2"] = SecondComponentQuantity;
        }

        /// <summary>
        ///This function displays color in grid for the components
        /// </summary>
        /// <param name="DR">datarow</param>
        /// <param name="rowColor">color</param>
        private void AddColorToGrid(UltraDataRow DR, Color rowColor)
        {
            // The grid row is found by the data row's list index, so the grid must stay bound to
            // ultraDataSource1.
            ultraGrid1.Rows.GetRowWithListIndex(DR.Index).Appearance.BackColor = rowColor;
        }

        /// <summary>
        /// This function call SaveAsFileFormat function.
        /// </summary>
        private void SaveAsExcel()
        {
            // Only the .xls filter is offered, which is the only extension SaveAsFileFormat
            // writes.
            ArrayList filterList = new ArrayList();

            filterList.Add("Microsoft Excel (*.xls)|*.xls");

            SaveAsFileFormat(filterList);
        }

        /// <summary>
        /// This function saves the grid data to a file.
        /// </summary>
        /// <param name="filterList">file type filters offered in the save dialog</param>
        private void SaveAsFileFormat(ArrayList filterList)
        {
            // Set on FileDialogs before GetFileName opens the dialog, so the dialog offers these
            // filters.
            FileDialogs.FilterList = filterList;
            // The default name is offered in the save dialog. A null return means the user
            // cancelled, and nothing is written.
            string lastFileName = FileDialogs.GetDefaultSaveFileName("Assembly_Compare_Result");
            string filepath = FileDialogs.GetFileName(FILEDIALOGOPTION.SAVE, lastFileName);

            if (filepath == null)
                return;

            try
            {
                // ToLower lets ".XLS" match as well.
                string extension = Path.GetExtension(filepath).ToLower();
                // Only a .xls path writes a file. Any other extension returns without writing
                // anything or showing a message.
                if (extension == ".xls")
                {
                    // GetXLS builds the whole workbook in memory, and BIFF8Writer then writes it
                    // to the chosen path in one call.
                    BIFF8Writer.WriteWorkbookToFile(GetXLS(), filepath);
                }
            }
            catch (Exception exception)
            {
                // Any exception ends the save and shows its message in a message box.
                MessageBox.Show(exception.Message, "File Save");
            }
        }

        /// <summary>
        /// This function exports the Grid to .xls file.
        /// </summary>
        /// <returns></returns>
        private Workbook GetXLS()
        {
            // A new exporter is created on each export and registered with components, so it is
            // disposed along with the form.
            gridExcelExporter = new UltraGridExcelExporter(components);
            // A fresh workbook on each export with a single sheet, "Assembly Compare", filled from
            // the top down.
            Workbook workbook = new Workbook();
            Worksheet Worksheet = workbook.Worksheets.Add("Assembly Compare");

            // Row 0 holds the bold, centred title in Tahoma. Row 1 is left empty as a spacer.
            Worksheet.Rows[0].Cells[0].CellFormat.BottomBorderColor = Color.Black;
            Worksheet.Rows[0].Cells[0].CellFormat.LeftBorderColor = Color.Black;
            Worksheet.Rows[0].Cells[0].CellFormat.RightBorderColor = Color.Black;
            Worksheet.Rows[0].Cells[0].CellFormat.TopBorderColor = Color.Black;
            Worksheet.Rows[0].CellFormat.Font.Name = "Tahoma";
            Worksheet.Rows[0].Cells[0].CellFormat.Font.Bold = ExcelDefaultableBoolean.True;
            Worksheet.Rows[0].Cells[0].CellFormat.Alignment = HorizontalCellAlignment.Center;
            Worksheet.Rows[0].Cells[0].Value = "Assembly Compare Results";
            // The title spans columns 0 to 5, the same width as the six grid columns exported
            // below.
            Worksheet.MergedCellsRegions.Add(0, 0, 0, 5);



            // Rows 2 and 3 pair a bold "File 1:" or "File 2:" label in column 0 with the full path
            // or placeholder, merged across columns 1 to 5.
            Worksheet.Rows[2].Cells[0].CellFormat.BottomBorderColor = Color.Black;
            Worksheet.Rows[2].Cells[0].CellFormat.LeftBorderColor = Color.Black;
            Worksheet.Rows[2].Cells[0].CellFormat.RightBorderColor = Color.Black;
            Worksheet.Rows[2].Cells[0].CellFormat.TopBorderColor = Color.Black;
            Worksheet.Rows[2].CellFormat.Font.Name = "Tahoma";
            Worksheet.Rows[2].Cells[0].CellFormat.Font.Bold = ExcelDefaultableBoolean.True;
            Worksheet.Rows[2].Cells[0].CellFormat.FillPatternForegroundColor = Color.LightYellow;
            Worksheet.Rows[2].Cells[0].Value = "File 1:";

            Worksheet.Rows[2].Cells[1].CellFormat.BottomBorderColor = Color.Black;
            Worksheet.Rows[2].Cells[1].CellFormat.LeftBorderColor = Color.Black;
            Worksheet.Rows[2].Cells[1].CellFormat.RightBorderColor = Color.Black;
            Worksheet.Rows[2].Cells[1].CellFormat.TopBorderColor = Color.Black;
            Worksheet.Rows[2].Cells[1].Value = m_sSourceDocLocation;
            Worksheet.MergedCellsRegions.Add(2, 1, 2, 5);

            Worksheet.Rows[3].Cells[0].CellFormat.BottomBorderColor = Color.Black;
            Worksheet.Rows[3].Cells[0].CellFormat.LeftBorderColor = Color.Black;
            Worksheet.Rows[3].Cells[0].CellFormat.RightBorderColor = Color.Black;
            Worksheet.Rows[3].Cells[0].CellFormat.TopBorderColor = Color.Black;
            Worksheet.Rows[3].CellFormat.Font.Name = "Tahoma";
            Worksheet.Rows[3].Cells[0].CellFormat.Font.Bold = ExcelDefaultableBoolean.True;
            Worksheet.Rows[3].Cells[0].CellFormat.FillPatternForegroundColor = Color.LightYellow;
            Worksheet.Rows[3].Cells[0].Value = "File 2:";

            Worksheet.Rows[3].Cells[1].CellFormat.BottomBorderColor = Color.Black;
            Worksheet.Rows[3].Cells[1].CellFormat.LeftBorderColor = Color.Black;
            Worksheet.Rows[3].Cells[1].CellFormat.RightBorderColor = Color.Black;
            Worksheet.Rows[3].Cells[1].CellFormat.TopBorderColor = Color.Black;
            Worksheet.Rows[3].Cells[1].Value = m_sCompareDocLocation;
            Worksheet.MergedCellsRegions.Add(3, 1, 3, 5);


            Worksheet.Rows[5].Cells[0].CellFormat.BottomBorderColor = Color.Black;
            Worksheet.Rows[5].Cells[0].CellFormat.LeftBorderColor = Color.Black;
            Worksheet.Rows[5].Cells[0].CellFormat.RightBorderColor = Color.Black;
            Worksheet.Rows[5].Cells[0].CellFormat.TopBorderColor = Color.Black;
            Worksheet.Rows[5].CellFormat.Font.Name = "Tahoma";
            Worksheet.Rows[5].Cells[0].CellFormat.Font.Bold = ExcelDefaultableBoolean.True;
            Worksheet.Rows[5].Cells[0].CellFormat.FillPatternForegroundColor = Color.LightYellow;
            Worksheet.Rows[5].Cells[0].CellFormat.Alignment = HorizontalCellAlignment.Left;
            Worksheet.Rows[5].Cells[0].Value = "Color Indicators";
            // The legend colours below use the same RGB values as the grid rows, so the sheet
            // reads like the on-screen colour indicator.
            Worksheet.MergedCellsRegions.Add(5, 0, 5, 1);

            // Legend rows 6 to 9 give missing, added, quantity and transformation in the same
            // order as the on-screen indicator, with the swatch in column 0 and the text in column
            // 1. Row 10 stays empty.
            Worksheet.Rows[6].Cells[0].CellFormat.BottomBorderColor = Color.Black;
            Worksheet.Rows[6].Cells[0].CellFormat.LeftBorderColor = Color.Black;
            Worksheet.Rows[6].Cells[0].CellFormat.RightBorderColor = Color.Black;
            Worksheet.Rows[6].Cells[0].CellFormat.TopBorderColor = Color.Black;
            Worksheet.Rows[6].Cells[0].CellFormat.FillPatternForegroundColor = Color.FromArgb(255, 0xCC, 0x99);

            Worksheet.Rows[6].Cells[1].CellFormat.BottomBorderColor = Color.Black;
            Worksheet.Rows[6].Cells[1].CellFormat.LeftBorderColor = Color.Black;
            Worksheet.Rows[6].Cells[1].CellFormat.RightBorderColor = Color.Black;
            Worksheet.Rows[6].Cells[1].CellFormat.TopBorderColor = Color.Black;
            Worksheet.Rows[6].Cells[1].CellFormat.Font.Name = "Tahoma";
            Worksheet.Rows[6].Cells[1].CellFormat.Font.Bold = ExcelDefaultableBoolean.True;
            Worksheet.Rows[6].Cells[1].Value = "Components Missing";

            Worksheet.Rows[7].Cells[0].CellFormat.BottomBorderColor = Color.Black;
            Worksheet.Rows[7].Cells[0].CellFormat.LeftBorderColor = Color.Black;
            Worksheet.Rows[7].Cells[0].CellFormat.RightBorderColor = Color.Black;
            Worksheet.Rows[7].Cells[0].CellFormat.TopBorderColor = Color.Black;
            Worksheet.Rows[7].Cells[0].CellFormat.FillPatternForegroundColor = Color.FromArgb(0xCC, 0xFF, 0xCC);
            Worksheet.Rows[7].Cells[1].CellFormat.BottomBorderColor = Color.Black;
            Worksheet.Rows[7].Cells[1].CellFormat.LeftBorderColor = Color.Black;
            Worksheet.Rows[7].Cells[1].CellFormat.RightBorderColor = Color.Black;
            Worksheet.Rows[7].Cells[1].CellFormat.TopBorderColor = Color.Black;
            Worksheet.Rows[7].Cells[1].CellFormat.Font.Name = "Tahoma";
            Worksheet.Rows[7].Cells[1].CellFormat.Font.Bold = ExcelDefaultableBoolean.True;
            Worksheet.Rows[7].Cells[1].Value = "Components Added";

            Worksheet.Rows[8].Cells[0].CellFormat.BottomBorderColor = Color.Black;
            Worksheet.Rows[8].Cells[0].CellFormat.LeftBorderColor = Color.Black;
            Worksheet.Rows[8].Cells[0].CellFormat.RightBorderColor = Color.Black;
            Worksheet.Rows[8].Cells[0].CellFormat.TopBorderColor = Color.Black;
            Worksheet.Rows[8].Cells[0].CellFormat.FillPatternForegroundColor = Color.FromArgb(255, 0xFF, 0x99);
            Worksheet.Rows[8].Cells[1].CellFormat.BottomBorderColor = Color.Black;
            Worksheet.Rows[8].Cells[1].CellFormat.LeftBorderColor = Color.Black;
            Worksheet.Rows[8].Cells[1].CellFormat.RightBorderColor = Color.Black;
            Worksheet.Rows[8].Cells[1].CellFormat.TopBorderColor = Color.Black;
            Worksheet.Rows[8].Cells[1].CellFormat.Font.Name = "Tahoma";
            Worksheet.Rows[8].Cells[1].CellFormat.Font.Bold = ExcelDefaultableBoolean.True;
            Worksheet.Rows[8].Cells[1].Value = "Quantity Mismatch";

            Worksheet.Rows[9].Cells[0].CellFormat.BottomBorderColor = Color.Black;
            Worksheet.Rows[9].Cells[0].CellFormat.LeftBorderColor = Color.Black;
            Worksheet.Rows[9].Cells[0].CellFormat.RightBorderColor = Color.Black;
            Worksheet.Rows[9].Cells[0].CellFormat.TopBorderColor = Color.Black;
            Worksheet.Rows[9].Cells[0].CellFormat.FillPatternForegroundColor = Color.FromArgb(0xCC, 0x99, 0xFF);
            Worksheet.Rows[9].Cells[1].CellFormat.BottomBorderColor = Color.Black;
            Worksheet.Rows[9].Cells[1].CellFormat.LeftBorderColor = Color.Black;
            Worksheet.Rows[9].Cells[1].CellFormat.RightBorderColor = Color.Black;
            Worksheet.Rows[9].Cells[1].CellFormat.TopBorderColor = Color.Black;
            Worksheet.Rows[9].Cells[1].CellFormat.Font.Name = "Tahoma";
            Worksheet.Rows[9].Cells[1].CellFormat.Font.Bold = ExcelDefaultableBoolean.True;
            Worksheet.Rows[9].Cells[1].Value = "Transformation  Mismatch";


            // The row 11 headers use file names only, like the grid group captions, while rows 2
            // and 3 carry the full paths.
            Worksheet.Rows[11].Cells[0].CellFormat.Font.Name = "Tahoma";
            Worksheet.Rows[11].Cells[0].CellFormat.Font.Bold = ExcelDefaultableBoolean.True;
            Worksheet.Rows[11].Cells[0].CellFormat.BottomBorderColor = Color.Black;
            Worksheet.Rows[11].Cells[0].CellFormat.LeftBorderColor = Color.Black;
            Worksheet.Rows[11].Cells[0].CellFormat.RightBorderColor = Color.Black;
            Worksheet.Rows[11].Cells[0].CellFormat.TopBorderColor = Color.Black;
            Worksheet.Rows[11].Cells[0].CellFormat.FillPatternForegroundColor = Color.LightGray;
            // Row 11 holds the two assembly headers: columns 0 to 2 for the first file and columns
            // 3 to 5 for the second, matching the grid groups.
            Worksheet.Rows[11].Cells[0].Value = Path.GetFileName(m_sSourceDocLocation);
            Worksheet.Rows[11].Cells[0].CellFormat.Alignment = HorizontalCellAlignment.Center;
            Worksheet.MergedCellsRegions.Add(11, 0, 11, 2);


            Worksheet.Rows[11].Cells[3].CellFormat.Font.Name = "Tahoma";
            Worksheet.Rows[11].Cells[3].CellFormat.Font.Bold = ExcelDefaultableBoolean.True;
            Worksheet.Rows[11].Cells[3].CellFormat.BottomBorderColor = Color.Black;
            Worksheet.Rows[11].Cells[3].CellFormat.LeftBorderColor = Color.Black;
            Worksheet.Rows[11].Cells[3].CellFormat.RightBorderColor = Color.Black;
            Worksheet.Rows[11].Cells[3].CellFormat.TopBorderColor = Color.Black;
            Worksheet.Rows[11].Cells[3].CellFormat.FillPatternForegroundColor = Color.LightGray;
            Worksheet.Rows[11].Cells[3].Value = Path.GetFileName(m_sCompareDocLocation);
            Worksheet.Rows[11].Cells[3].CellFormat.Alignment = HorizontalCellAlignment.Center;
            Worksheet.MergedCellsRegions.Add(11, 3, 11, 5);

            // The grid starts at row 12, directly below the assembly headers, so the header rows
            // written above must stay within rows 0 to 11.
            gridExcelExporter.Export(ultraGrid1, Worksheet, 12, 0);


            return workbook;
        }
        /// <summary>
        /// Wired to nodeButton's Click in InitializeComponent, so pressing Save starts the export.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            SaveAsExcel();
        }

        /// <summary>
        /// Clearing the anchor lets the panel be moved by hand. It is centred horizontally, clamped
        /// at x = 0 when the form is narrower than the panel, and then re-anchored top-left.
        /// </summary>
        private void AssemblyCompare_Resize(object sender, EventArgs e)
        {
            bgPanel.Anchor = AnchorStyles.None;
            // Centring example: a form 1200 wide with the 992-wide panel gives 600 - 496 = 104 as
            // the panel's x.
            int x = this.Width / 2;
            int mid = bgPanel.Width / 2;
            int result = x - mid;
            if (result < 0)
            {
                result = 0;
            }
            int y = 0;
            bgPanel.Location = new Point(result, y);
            // The panel is kept 40 pixels shorter than the form.
            bgPanel.Height = this.Height - 40;
            bgPanel.Refresh();
            bgPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            // Scrolling on the form lets a panel that is wider than a narrow form still be reached
            // after it is clamped at x = 0.
            base.AutoScroll = true;

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes ultraDataSource1 and every exporter created with
            // it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("LEVEL_1");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("COMPONENT_1");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("QTY_1");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("LEVEL_2");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("COMPONENT_2");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("QTY_2");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssemblyCompare));
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LEVEL_1", -1, null, 28008907, 0, 0);
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("COMPONENT_1", -1, null, 28008907, 1, 0);
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("QTY_1", -1, null, 28008907, 2, 0);
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LEVEL_2", -1, null, 28008908, 0, 0);
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("COMPONENT_2", -1, null, 28008908, 1, 0);
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("QTY_2", -1, null, 28008908, 2, 0);
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup1 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("ASSEMBLY_1", 28008907);
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup2 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("ASSEMBLY_2", 28008908);
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.backgroundGroupBox = new LorlaLio.DRARINIXGroupBox();
            this.bgPanel = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.drarinixColorIndicatorGroupBox = new LorlaLio.DRARINIXGroupBox();
            this.drarinixLabel5 = new LorlaLio.DRARINIXLabel();
            this.drarinixLabel6 = new LorlaLio.DRARINIXLabel();
            this.drarinixLabel7 = new LorlaLio.DRARINIXLabel();
            this.drarinixLabel8 = new LorlaLio.DRARINIXLabel();
            this.drarinixLabel9 = new LorlaLio.DRARINIXLabel();
            this.drarinixLabel10 = new LorlaLio.DRARINIXLabel();
            this.drarinixLabel11 = new LorlaLio.DRARINIXLabel();
            this.drarinixLabel12 = new LorlaLio.DRARINIXLabel();
            this.drarinixLabel4 = new LorlaLio.DRARINIXLabel();
            this.drarinixLabel13 = new LorlaLio.DRARINIXLabel();
            this.drarinixLabel14 = new LorlaLio.DRARINIXLabel();
            this.drarinixLabel15 = new LorlaLio.DRARINIXLabel();
            this.nodeButton = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.file2Label = new LorlaLio.DRARINIXLabel();
            this.file1Label = new LorlaLio.DRARINIXLabel();
            this.drarinixLabel2 = new LorlaLio.DRARINIXLabel();
            this.drarinixLabel1 = new LorlaLio.DRARINIXLabel();
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.headingLabel = new LorlaLio.DRARINIXLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backgroundGroupBox)).BeginInit();
            this.backgroundGroupBox.SuspendLayout();
            this.bgPanel.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixColorIndicatorGroupBox)).BeginInit();
            this.drarinixColorIndicatorGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraDataSource1
            // 
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6});
            // 
            // backgroundGroupBox
            // 
            this.backgroundGroupBox.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this.backgroundGroupBox.Controls.Add(this.bgPanel);
            this.backgroundGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(0, 70, 213);
            this.backgroundGroupBox.HeaderAppearance = appearance1;
            this.backgroundGroupBox.Location = new System.Drawing.Point(2, 2);
            this.backgroundGroupBox.Name = "backgroundGroupBox";
            this.backgroundGroupBox.Size = new System.Drawing.Size(1004, 562);
            this.backgroundGroupBox.TabIndex = 0;
            // 
            // bgPanel
            // 
            this.bgPanel.AutoScroll = true;
            this.bgPanel.Controls.Add(this.splitContainer1);
            this.bgPanel.Controls.Add(this.headingLabel);
            this.bgPanel.Location = new System.Drawing.Point(6, 0);
            this.bgPanel.Name = "bgPanel";
            this.bgPanel.Size = new System.Drawing.Size(992, 539);
            this.bgPanel.TabIndex = 12;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 35);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel1.Controls.Add(this.drarinixColorIndicatorGroupBox);
            this.splitContainer1.Panel1.Controls.Add(this.drarinixLabel4);
            this.splitContainer1.Panel1.Controls.Add(this.drarinixLabel13);
            this.splitContainer1.Panel1.Controls.Add(this.drarinixLabel14);
            this.splitContainer1.Panel1.Controls.Add(this.drarinixLabel15);
            this.splitContainer1.Panel1.Controls.Add(this.nodeButton);
            this.splitContainer1.Panel1.Controls.Add(this.file2Label);
            this.splitContainer1.Panel1.Controls.Add(this.file1Label);
            this.splitContainer1.Panel1.Controls.Add(this.drarinixLabel2);
            this.splitContainer1.Panel1.Controls.Add(this.drarinixLabel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.ultraGrid1);
            this.splitContainer1.Size = new System.Drawing.Size(992, 504);
            this.splitContainer1.SplitterDistance = 101;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 67;
            // 
            // drarinixColorIndicatorGroupBox
            // 
            this.drarinixColorIndicatorGroupBox.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this.drarinixColorIndicatorGroupBox.Controls.Add(this.drarinixLabel5);
            this.drarinixColorIndicatorGroupBox.Controls.Add(this.drarinixLabel6);
            this.drarinixColorIndicatorGroupBox.Controls.Add(this.drarinixLabel7);
            this.drarinixColorIndicatorGroupBox.Controls.Add(this.drarinixLabel8);
            this.drarinixColorIndicatorGroupBox.Controls.Add(this.drarinixLabel9);
            this.drarinixColorIndicatorGroupBox.Controls.Add(this.drarinixLabel10);
            this.drarinixColorIndicatorGroupBox.Controls.Add(this.drarinixLabel11);
            this.drarinixColorIndicatorGroupBox.Controls.Add(this.drarinixLabel12);
            this.drarinixColorIndicatorGroupBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance2.FontData.BoldAsString = "True";
            appearance2.ForeColor = System.Drawing.Color.FromArgb(0, 70, 213);
            this.drarinixColorIndicatorGroupBox.HeaderAppearance = appearance2;
            this.drarinixColorIndicatorGroupBox.Location = new System.Drawing.Point(4, 55);
            this.drarinixColorIndicatorGroupBox.Name = "drarinixColorIndicatorGroupBox";
            this.drarinixColorIndicatorGroupBox.Size = new System.Drawing.Size(982, 40);
            this.drarinixColorIndicatorGroupBox.TabIndex = 81;
            this.drarinixColorIndicatorGroupBox.Text = "Color Indicator";
            // 
            // drarinixLabel5
            // 
            this.drarinixLabel5.Location = new System.Drawing.Point(834, 17);
            this.drarinixLabel5.Name = "drarinixLabel5";
            this.drarinixLabel5.Size = new System.Drawing.Size(138, 17);
            this.drarinixLabel5.TabIndex = 9;
            this.drarinixLabel5.Text = "Transformation  Mismatch";
            // 
            // drarinixLabel6
            // 
            appearance3.BackColor = System.Drawing.Color.FromArgb(204, 153, 255);
            appearance3.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            appearance3.BorderColor3DBase = System.Drawing.Color.White;
            this.drarinixLabel6.Appearance = appearance3;
            this.drarinixLabel6.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.drarinixLabel6.Location = new System.Drawing.Point(810, 16);
            this.drarinixLabel6.Name = "drarinixLabel6";
            this.drarinixLabel6.Size = new System.Drawing.Size(18, 18);
            this.drarinixLabel6.TabIndex = 8;
            // 
            // drarinixLabel7
            // 
            this.drarinixLabel7.Location = new System.Drawing.Point(304, 17);
            this.drarinixLabel7.Name = "drarinixLabel7";
            this.drarinixLabel7.Size = new System.Drawing.Size(138, 17);
            this.drarinixLabel7.TabIndex = 7;
            this.drarinixLabel7.Text = "Components Added";
            // 
            // drarinixLabel8
            // 
            this.drarinixLabel8.Location = new System.Drawing.Point(569, 17);
            this.drarinixLabel8.Name = "drarinixLabel8";
            this.drarinixLabel8.Size = new System.Drawing.Size(138, 17);
            this.drarinixLabel8.TabIndex = 5;
            this.drarinixLabel8.Text = "Quantity Mismatch";
            // 
            // drarinixLabel9
            // 
            this.drarinixLabel9.Location = new System.Drawing.Point(39, 17);
            this.drarinixLabel9.Name = "drarinixLabel9";
            this.drarinixLabel9.Size = new System.Drawing.Size(138, 17);
            this.drarinixLabel9.TabIndex = 4;
            this.drarinixLabel9.Text = "Components Missing";
            // 
            // drarinixLabel10
            // 
            appearance4.BackColor = System.Drawing.Color.FromArgb(204, 255, 204);
            appearance4.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.drarinixLabel10.Appearance = appearance4;
            this.drarinixLabel10.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.drarinixLabel10.Location = new System.Drawing.Point(280, 16);
            this.drarinixLabel10.Name = "drarinixLabel10";
            this.drarinixLabel10.Size = new System.Drawing.Size(18, 18);
            this.drarinixLabel10.TabIndex = 3;
            // 
            // drarinixLabel11
            // 
            appearance5.BackColor = System.Drawing.Color.FromArgb(255, 255, 153);
            appearance5.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            appearance5.BorderColor3DBase = System.Drawing.Color.White;
            this.drarinixLabel11.Appearance = appearance5;
            this.drarinixLabel11.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.drarinixLabel11.Location = new System.Drawing.Point(545, 16);
            this.drarinixLabel11.Name = "drarinixLabel11";
            this.drarinixLabel11.Size = new System.Drawing.Size(18, 18);
            this.drarinixLabel11.TabIndex = 1;
            // 
            // drarinixLabel12
            // 
            appearance6.BackColor = System.Drawing.Color.FromArgb(255, 204, 153);
            appearance6.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.drarinixLabel12.Appearance = appearance6;
            this.drarinixLabel12.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.drarinixLabel12.Location = new System.Drawing.Point(15, 16);
            this.drarinixLabel12.Name = "drarinixLabel12";
            this.drarinixLabel12.Size = new System.Drawing.Size(18, 18);
            this.drarinixLabel12.TabIndex = 0;
            // 
            // drarinixLabel4
            // 
            appearance7.BackColor = System.Drawing.Color.Black;
            this.drarinixLabel4.Appearance = appearance7;
            this.drarinixLabel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.drarinixLabel4.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel4.ImageSize = new System.Drawing.Size(24, 24);
            this.drarinixLabel4.Location = new System.Drawing.Point(1, 100);
            this.drarinixLabel4.Name = "drarinixLabel4";
            this.drarinixLabel4.Padding = new System.Drawing.Size(2, 0);
            this.drarinixLabel4.Size = new System.Drawing.Size(990, 1);
            this.drarinixLabel4.TabIndex = 80;
            // 
            // drarinixLabel13
            // 
            appearance8.BackColor = System.Drawing.Color.Black;
            this.drarinixLabel13.Appearance = appearance8;
            this.drarinixLabel13.Dock = System.Windows.Forms.DockStyle.Right;
            this.drarinixLabel13.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel13.ImageSize = new System.Drawing.Size(24, 24);
            this.drarinixLabel13.Location = new System.Drawing.Point(991, 1);
            this.drarinixLabel13.Name = "drarinixLabel13";
            this.drarinixLabel13.Padding = new System.Drawing.Size(2, 0);
            this.drarinixLabel13.Size = new System.Drawing.Size(1, 100);
            this.drarinixLabel13.TabIndex = 79;
            // 
            // drarinixLabel14
            // 
            appearance9.BackColor = System.Drawing.Color.Black;
            this.drarinixLabel14.Appearance = appearance9;
            this.drarinixLabel14.Dock = System.Windows.Forms.DockStyle.Left;
            this.drarinixLabel14.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel14.ImageSize = new System.Drawing.Size(24, 24);
            this.drarinixLabel14.Location = new System.Drawing.Point(0, 1);
            this.drarinixLabel14.Name = "drarinixLabel14";
            this.drarinixLabel14.Padding = new System.Drawing.Size(2, 0);
            this.drarinixLabel14.Size = new System.Drawing.Size(1, 100);
            this.drarinixLabel14.TabIndex = 78;
            // 
            // drarinixLabel15
            // 
            appearance10.BackColor = System.Drawing.Color.Black;
            this.drarinixLabel15.Appearance = appearance10;
            this.drarinixLabel15.Dock = System.Windows.Forms.DockStyle.Top;
            this.drarinixLabel15.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel15.ImageSize = new System.Drawing.Size(24, 24);
            this.drarinixLabel15.Location = new System.Drawing.Point(0, 0);
            this.drarinixLabel15.Name = "drarinixLabel15";
            this.drarinixLabel15.Padding = new System.Drawing.Size(2, 0);
            this.drarinixLabel15.Size = new System.Drawing.Size(992, 1);
            this.drarinixLabel15.TabIndex = 77;
            // 
            // nodeButton
            // 
            appearance11.BackColor = System.Drawing.Color.White;
            appearance11.BackColor2 = System.Drawing.Color.Silver;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.DiagonalLeft;
            appearance11.BorderColor = System.Drawing.Color.Black;
            appearance11.BorderColor2 = System.Drawing.Color.Silver;
            appearance11.FontData.BoldAsString = "True";
            appearance11.FontData.Name = "Tahoma";
            appearance11.Image = ((object)(resources.GetObject("appearance10.Image")));
            appearance11.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance11.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance11.TextHAlignAsString = "Center";
            appearance11.TextVAlignAsString = "Middle";
            this.nodeButton.Appearance = appearance11;
            this.nodeButton.BackColor = System.Drawing.Color.White;
            this.nodeButton.BackColorInternal = System.Drawing.Color.White;
            appearance12.BackColor = System.Drawing.Color.FromArgb(255, 224, 120);
            appearance12.BackColor2 = System.Drawing.Color.FromArgb(255, 215, 80);
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            this.nodeButton.HotTrackingAppearance = appearance12;
            this.nodeButton.Location = new System.Drawing.Point(946, 7);
            this.nodeButton.Name = "nodeButton";
            this.nodeButton.Size = new System.Drawing.Size(39, 43);
            this.nodeButton.Style = Infragistics.Win.EditCheckStyle.Button;
            this.nodeButton.TabIndex = 67;
            this.nodeButton.Text = "Save";
            this.nodeButton.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.nodeButton.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.nodeButton.Click += new System.EventHandler(this.button1_Click);
            // 
            // file2Label
            // 
            appearance13.TextHAlignAsString = "Left";
            appearance13.TextVAlignAsString = "Middle";
            this.file2Label.Appearance = appearance13;
            this.file2Label.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.file2Label.Location = new System.Drawing.Point(50, 31);
            this.file2Label.Name = "file2Label";
            this.file2Label.Size = new System.Drawing.Size(880, 18);
            this.file2Label.TabIndex = 66;
            // 
            // file1Label
            // 
            appearance14.TextHAlignAsString = "Left";
            appearance14.TextVAlignAsString = "Middle";
            this.file1Label.Appearance = appearance14;
            this.file1Label.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.file1Label.Location = new System.Drawing.Point(50, 7);
            this.file1Label.Name = "file1Label";
            this.file1Label.Size = new System.Drawing.Size(880, 18);
            this.file1Label.TabIndex = 65;
            // 
            // drarinixLabel2
            // 
            appearance15.ForeColor = System.Drawing.Color.FromArgb(0, 70, 213);
            appearance15.TextHAlignAsString = "Left";
            appearance15.TextVAlignAsString = "Middle";
            this.drarinixLabel2.Appearance = appearance15;
            this.drarinixLabel2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel2.Location = new System.Drawing.Point(6, 31);
            this.drarinixLabel2.Name = "drarinixLabel2";
            this.drarinixLabel2.Size = new System.Drawing.Size(45, 18);
            this.drarinixLabel2.TabIndex = 64;
            this.drarinixLabel2.Text = "File 2:";
            // 
            // drarinixLabel1
            // 
            appearance16.ForeColor = System.Drawing.Color.FromArgb(0, 70, 213);
            appearance16.TextHAlignAsString = "Left";
            appearance16.TextVAlignAsString = "Middle";
            this.drarinixLabel1.Appearance = appearance16;
            this.drarinixLabel1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel1.Location = new System.Drawing.Point(6, 7);
            this.drarinixLabel1.Name = "drarinixLabel1";
            this.drarinixLabel1.Size = new System.Drawing.Size(45, 18);
            this.drarinixLabel1.TabIndex = 63;
            this.drarinixLabel1.Text = "File 1:";
            // 
            // ultraGrid1
            // 
            this.ultraGrid1.DataSource = this.ultraDataSource1;
            appearance17.BackColor = System.Drawing.Color.White;
            this.ultraGrid1.DisplayLayout.Appearance = appearance17;
            this.ultraGrid1.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance18.BackColor = System.Drawing.Color.Gainsboro;
            appearance18.BackColor2 = System.Drawing.Color.Gainsboro;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance18.FontData.BoldAsString = "True";
            ultraGridColumn1.Header.Appearance = appearance18;
            ultraGridColumn1.Header.Caption = "Level";
            ultraGridColumn1.RowLayoutColumnInfo.ActualCellSize = new System.Drawing.Size(0, 0);
            ultraGridColumn1.RowLayoutColumnInfo.ActualLabelSize = new System.Drawing.Size(0, 0);
            ultraGridColumn1.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(90, 16);
            ultraGridColumn1.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(90, 24);
            ultraGridColumn1.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn1.Width = 105;
            appearance19.BackColor = System.Drawing.Color.Gainsboro;
            appearance19.BackColor2 = System.Drawing.Color.Gainsboro;
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance19.FontData.BoldAsString = "True";
            ultraGridColumn2.Header.Appearance = appearance19;
            ultraGridColumn2.Header.Caption = "Component";
            ultraGridColumn2.RowLayoutColumnInfo.ActualCellSize = new System.Drawing.Size(0, 0);
            ultraGridColumn2.RowLayoutColumnInfo.ActualLabelSize = new System.Drawing.Size(0, 0);
            ultraGridColumn2.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(251, 16);
            ultraGridColumn2.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(250, 24);
            ultraGridColumn2.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn2.Width = 255;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance20.BackColor = System.Drawing.Color.Gainsboro;
            appearance20.BackColor2 = System.Drawing.Color.Gainsboro;
            appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance20.FontData.BoldAsString = "True";
            ultraGridColumn3.Header.Appearance = appearance20;
            ultraGridColumn3.Header.Caption = "Quantity";
            ultraGridColumn3.RowLayoutColumnInfo.ActualCellSize = new System.Drawing.Size(0, 0);
            ultraGridColumn3.RowLayoutColumnInfo.ActualLabelSize = new System.Drawing.Size(0, 0);
            ultraGridColumn3.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(99, 16);
            ultraGridColumn3.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(98, 24);
            ultraGridColumn3.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn3.Width = 140;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance21.BackColor = System.Drawing.Color.Gainsboro;
            appearance21.BackColor2 = System.Drawing.Color.Gainsboro;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance21.FontData.BoldAsString = "True";
            ultraGridColumn4.Header.Appearance = appearance21;
            ultraGridColumn4.Header.Caption = "Level";
            ultraGridColumn4.RowLayoutColumnInfo.ActualCellSize = new System.Drawing.Size(0, 0);
            ultraGridColumn4.RowLayoutColumnInfo.ActualLabelSize = new System.Drawing.Size(0, 0);
            ultraGridColumn4.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(91, 16);
            ultraGridColumn4.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(90, 24);
            ultraGridColumn4.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn4.Width = 101;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance22.BackColor = System.Drawing.Color.Gainsboro;
            appearance22.BackColor2 = System.Drawing.Color.Gainsboro;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance22.FontData.BoldAsString = "True";
            ultraGridColumn5.Header.Appearance = appearance22;
            ultraGridColumn5.Header.Caption = "Component";
            ultraGridColumn5.RowLayoutColumnInfo.ActualCellSize = new System.Drawing.Size(0, 0);
            ultraGridColumn5.RowLayoutColumnInfo.ActualLabelSize = new System.Drawing.Size(0, 0);
            ultraGridColumn5.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(251, 16);
            ultraGridColumn5.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(250, 24);
            ultraGridColumn5.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn5.Width = 250;
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance23.BackColor = System.Drawing.Color.Gainsboro;
            appearance23.BackColor2 = System.Drawing.Color.Gainsboro;
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance23.FontData.BoldAsString = "True";
            ultraGridColumn6.Header.Appearance = appearance23;
            ultraGridColumn6.Header.Caption = "Quantity";
            ultraGridColumn6.RowLayoutColumnInfo.ActualCellSize = new System.Drawing.Size(0, 0);
            ultraGridColumn6.RowLayoutColumnInfo.ActualLabelSize = new System.Drawing.Size(0, 0);
            ultraGridColumn6.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(99, 16);
            ultraGridColumn6.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(98, 24);
            ultraGridColumn6.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn6.Width = 137;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6});
            appearance24.BackColor = System.Drawing.Color.Silver;
            appearance24.BackColor2 = System.Drawing.Color.Silver;
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance24.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            appearance24.FontData.BoldAsString = "True";
            appearance24.TextHAlignAsString = "Center";
            ultraGridGroup1.Header.Appearance = appearance24;
            ultraGridGroup1.Header.Caption = "Assembly 1";
            ultraGridGroup1.Key = "ASSEMBLY_1";
            appearance25.BackColor = System.Drawing.Color.Silver;
            appearance25.BackColor2 = System.Drawing.Color.Silver;
            appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance25.FontData.BoldAsString = "True";
            appearance25.TextHAlignAsString = "Center";
            ultraGridGroup2.Header.Appearance = appearance25;
            ultraGridGroup2.Header.Caption = "Assembly 2";
            ultraGridGroup2.Key = "ASSEMBLY_2";
            ultraGridBand1.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] {
            ultraGridGroup1,
            ultraGridGroup2});
            ultraGridBand1.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            ultraGridBand1.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid1.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGrid1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraGrid1.DisplayLayout.InterBandSpacing = 10;
            this.ultraGrid1.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid1.DisplayLayout.MaxRowScrollRegions = 1;
            this.ultraGrid1.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ultraGrid1.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.ultraGrid1.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.Override.AllowGroupMoving = Infragistics.Win.UltraWinGrid.AllowGroupMoving.NotAllowed;
            this.ultraGrid1.DisplayLayout.Override.AllowGroupSwapping = Infragistics.Win.UltraWinGrid.AllowGroupSwapping.NotAllowed;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleRowSelector = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraGrid1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraGrid1.DisplayLayout.Override.ColumnSizingArea = Infragistics.Win.UltraWinGrid.ColumnSizingArea.EntireColumn;
            appearance26.BackColor = System.Drawing.Color.DarkGray;
            appearance26.BackColor2 = System.Drawing.Color.Gainsboro;
            appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.RightToLeft;
            appearance26.FontData.Name = "Tahoma";
            appearance26.FontData.SizeInPoints = 9F;
            appearance26.TextHAlignAsString = "Left";
            appearance26.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.ultraGrid1.DisplayLayout.Override.HeaderAppearance = appearance26;
            this.ultraGrid1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance27.BackColor = System.Drawing.Color.DarkGray;
            appearance27.BackColor2 = System.Drawing.Color.Gainsboro;
            appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.RightToLeft;
            this.ultraGrid1.DisplayLayout.Override.RowSelectorAppearance = appearance27;
            this.ultraGrid1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.Override.RowSelectorWidth = 20;
            this.ultraGrid1.DisplayLayout.Override.RowSpacingAfter = 0;
            this.ultraGrid1.DisplayLayout.Override.RowSpacingBefore = 0;
            this.ultraGrid1.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ultraGrid1.DisplayLayout.RowConnectorColor = System.Drawing.Color.Gray;
            this.ultraGrid1.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.Dashed;
            this.ultraGrid1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGrid1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGrid1.Location = new System.Drawing.Point(0, 0);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new System.Drawing.Size(992, 402);
            this.ultraGrid1.TabIndex = 59;
            // 
            // headingLabel
            // 
            appearance28.BackColor = System.Drawing.Color.White;
            appearance28.ForeColor = System.Drawing.Color.Black;
            appearance28.TextHAlignAsString = "Center";
            appearance28.TextVAlignAsString = "Middle";
            this.headingLabel.Appearance = appearance28;
            this.headingLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headingLabel.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.headingLabel.ImageSize = new System.Drawing.Size(24, 24);
            this.headingLabel.Location = new System.Drawing.Point(0, 0);
            this.headingLabel.Name = "headingLabel";
            this.headingLabel.Padding = new System.Drawing.Size(2, 0);
            this.headingLabel.Size = new System.Drawing.Size(992, 35);
            this.headingLabel.TabIndex = 66;
            this.headingLabel.Text = "Assembly Compare Result";
            // 
            // AssemblyCompare
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(173, 218, 228);
            this.ClientSize = new System.Drawing.Size(1008, 566);
            this.Controls.Add(this.backgroundGroupBox);
            this.Name = "AssemblyCompare";
            this.Text = "Assembly Comparision";
            this.Resize += new System.EventHandler(this.AssemblyCompare_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backgroundGroupBox)).EndInit();
            this.backgroundGroupBox.ResumeLayout(false);
            this.bgPanel.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixColorIndicatorGroupBox)).EndInit();
            this.drarinixColorIndicatorGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion 



        #region IDocument Members


        /// <summary>
        /// Every IDocument member below is an explicit implementation that forwards to the
        /// DocumentBase member of the same name. Callers using the interface get the base
        /// behaviour, and this class adds none of its own.
        /// </summary>
        bool IDocument.ShowDocument()
        {
            return base.ShowDocument();
        }

        void IDocument.AttachCallBackFunction()
        {
            base.AttachCallBackFunction();
        }

        void IDocument.DetactCallBackFunction()
        {
            base.DetactCallBackFunction();
        }

        /// <summary>
        /// Both accessors go straight to DocumentBase, which holds the value.
        /// </summary>
        bool IDocument.ShowInNewTab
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

        /// <summary>
        /// Reads and writes the same base DocumentName that the constructor sets to "Assembly
        /// Comparison".
        /// </summary>
        string IDocument.DocumentName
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

        void IDocument.InitializeDocumentProperties()
        {
            base.InitializeDocumentProperties();
        }

        void IDocument.ClearDocumentProperties()
        {
            base.ClearDocumentProperties();
        }

        void IDocument.RefreshDisplay()
        {
            base.RefreshDisplay();
        }

        /// <summary>
        /// Both accessors forward to DocumentBase, which holds the value.
        /// </summary>
        bool IDocument.IsActiveTab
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

        /// <summary>
        /// Exposed through the interface with a getter only.
        /// </summary>
        SetDocumentProperties IDocument.SetProperty
        {
            get
            {
                return base.SetProperty;
            }
        }

        /// <summary>
        /// Exposed through the interface with a getter only, returning the base value.
        /// </summary>
        StoreDocumentProperties IDocument.StoreProperty
        {
            get
            {
                return base.StoreProperty;
            }
        }

        /// <summary>
        /// Returns the base result unchanged. This class does no preprocessing of its own.
        /// </summary>
        bool IDocument.PreProcessDocument()
        {
            return base.PreProcessDocument();
        }
        #endregion

    }
}
