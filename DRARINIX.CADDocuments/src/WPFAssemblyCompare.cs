/*
 * Builds a side-by-side comparison of two assemblies' bills of material and shows it in a WPF
 * DataGrid hosted inside a Windows Forms document, with an option to export it to an Excel .xls
 * file. SetCompareDocFilePath stores the two file paths first. ShowAssemblyComparision then
 * matches entries by level, name without extension and assembly path, and appends one colored row
 * per outcome to the shared compareInfo collection. SetAssemblyComparisonInfoToGrid binds that
 * collection to the grid. GetXLS later reads the same collection to write the spreadsheet, using
 * the same four indicator colors as the on-screen legend.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Windows;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using System.Windows.Data;
using Binding = System.Windows.Data.Binding;

using Infragistics.Win.UltraWinTree;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid.ExcelExport;

using DRARINIX.MelveTor;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MathUtil;

namespace DRARINIX.CADDocuments
{
    /// <summary>
    /// Document tab that hosts the assembly-comparison WPF view through an ElementHost and forwards
    /// the IDocument contract to DocumentBase.
    /// </summary>
    public class WPFAssemblyCompare : DocumentBase, IDocument
    {

        #region Private Members

        /// <summary>
        /// Full path of the first (source) assembly, or the text "Assembly 1" when
        /// SetCompareDocFilePath received null; it feeds the labels, tooltips and Excel header.
        /// </summary>
        private string m_sSourceDocLocation;
        /// <summary>
        /// Full path of the second assembly, or "Assembly 2" when none was given; shown in the
        /// right-hand half of the grid and the workbook.
        /// </summary>
        private string m_sCompareDocLocation;
        private System.ComponentModel.IContainer components;
        private System.Windows.Controls.StackPanel assemblyCompPanel;
        private System.Windows.Controls.Label headingLbl;
        private System.Windows.Controls.TextBlock file1Label;
        private System.Windows.Controls.TextBlock file2Label;
        private System.Windows.Controls.Button saveButton;
        private System.Windows.Controls.GroupBox colorIndicatorGroupBox;
        private System.Windows.Controls.Border missingCompBorder;
        private System.Windows.Controls.Border addedCompBorder;
        private System.Windows.Controls.Border quanMisMatchBorder;
        private System.Windows.Controls.Border transfMisMatchBorder;
        private System.Windows.Controls.DataGrid assemCompareGrid;
        private System.Windows.Controls.TextBlock assembly1TxtBlock;
        private System.Windows.Controls.TextBlock assembly2TxtBlock;
        /// <summary>
        /// Windows Forms host whose child is the WPF view; the resize handler moves it to keep the
        /// view centred.
        /// </summary>
        private System.Windows.Forms.Integration.ElementHost elementHost1;
        /// <summary>
        /// WPF view whose named elements are copied into the control fields above during
        /// InitializeComponent, so writes to those fields change what this view shows.
        /// </summary>
        private WPFAssemblyCompareUI wpfAssemblyCompareUI1;


        #endregion Private Members
        /// <summary>
        /// Rows of the comparison, each holding both sides' level, indented component name,
        /// quantity, tooltip and background brush. It is the grid's ItemsSource and the data GetXLS
        /// exports, so its row order is the display and export order.
        /// </summary>
        private ObservableCollection<AssemblyCompareGridInfo> compareInfo = new ObservableCollection<AssemblyCompareGridInfo>();


        #region Constructor

        /// <summary>
        /// InitializeComponent must run first, because it wires the control fields to the hosted
        /// WPF view before any comparison can write to them.
        /// </summary>
        public WPFAssemblyCompare()
        {
            InitializeComponent();
            DocumentName = "Assembly Comparison";

        }
        #endregion Constructor

        #region Private Methods

        /// <summary>
        /// Identifies this document kind to code that works with the document type codes.
        /// </summary>
        public short GetDocumentType()
        {
            return DOCUMENTTYPE.WPFASSEMBLYCOMPARE;
        }
        /// <summary>
        /// Icon file expected in an Images folder under the application's startup directory.
        /// </summary>
        public string GetIcon()
        {
            return System.Windows.Forms.Application.StartupPath + @"\Images\CompareDoc.ico";
        }

        /// <summary>
        /// Fills compareInfo from two BOM lists and shows it. The longer list drives the outer
        /// loop, and each of its entries is searched for in the shorter list. A second pass then
        /// adds entries of the shorter list that no row mentions. Left grid columns always describe
        /// the source document and right columns the compared one, whichever list was longer.
        /// SetCompareDocFilePath should be called first, because the labels and ProE checks read
        /// the stored paths.
        /// </summary>
        public void ShowAssemblyComparision(List<BOMStruct> FirstDocList, List<BOMStruct> SecondDocList)
        {
             
            // Full paths go to the header labels, while only the file names go to the grid's half
            // headers further down.
            file1Label.Text = m_sSourceDocLocation;
            file2Label.Text = m_sCompareDocLocation;
             
            // Both calls pass the same ref variable; only their return values are used below, to
            // choose whether RemoveExtension strips one or two extensions.
            bool bProEFile = false; 
            bool bIsProEFile1 = FileDialogs.IsProEngineerFile(m_sSourceDocLocation, ref bProEFile);
            bool bIsProEFile2 = FileDialogs.IsProEngineerFile(m_sCompareDocLocation, ref bProEFile);
             
            // Counts entries of the longer list that found a same-level, same-name entry on the
            // same assembly path in the shorter list. The second pass below runs only when this
            // count is under the shorter list's length.
            int nComponentWithoutMissingFile = 0;
            bool IsListSwap = false;
            List<BOMStruct> FirstDocTempList = new List<BOMStruct>();
            List<BOMStruct> SecondDocTempList = new List<BOMStruct>();

            // On equal lengths the source list stays first. For example, a source with 5 entries
            // and a compare list with 8 sets IsListSwap, so the compare list drives the loop.
            if (FirstDocList.Count >= SecondDocList.Count)
            {
                FirstDocTempList = FirstDocList;
                SecondDocTempList = SecondDocList;
            }
            else
            {
                // When swapped, every row built from FirstDocTempList must go into the right-hand
                // columns. The ProE flags are swapped too, so each flag stays with the list whose
                // file it was computed for.
                IsListSwap = true;
                FirstDocTempList = SecondDocList;
                SecondDocTempList = FirstDocList;
                (bIsProEFile2, bIsProEFile1) = (bIsProEFile1, bIsProEFile2);
            }

            // Grid half headers show file names only; the tooltips carry the full paths.
            assembly1TxtBlock.Text = Path.GetFileName(m_sSourceDocLocation);
            assembly2TxtBlock.Text = Path.GetFileName(m_sCompareDocLocation);
            assembly1TxtBlock.ToolTip = m_sSourceDocLocation;
            assembly2TxtBlock.ToolTip = m_sCompareDocLocation;

            // Each pass handles one entry of the longer list and appends at least one row, except
            // when a same-named entry sits on a different path and is not the shorter list's last
            // entry.
            for (int nCount = 0; nCount < FirstDocTempList.Count; nCount++)
            {
                BOMStruct firstTempStruct = FirstDocTempList[nCount];
                bool isFirstDocComponentFileMissing = IsComponentFileMissing(firstTempStruct);

                // Indentation is five spaces per level above 1. Level 1 gets none and level 3 gets
                // 10 spaces before the name, which makes the hierarchy visible in the Component
                // column.
                string FirstDocComponentName = "";
                for (int j = 1; j < firstTempStruct.level; j++)
                {
                    FirstDocComponentName += "     ";
                }

                FirstDocComponentName += firstTempStruct.name;

                // The assembly path is taken from the entry's first node only, so every instance
                // of the entry is assumed to sit under the same parent chain.
                string assemFirstName = GetAsmNameSequence(firstTempStruct.nodes[0], bIsProEFile1);

                //find the same component in the comparing doc list
                for (int j = 0; j < SecondDocTempList.Count; j++)
                {
                    // One slot per instance of the first entry, filled by
                    // IsTransformationDiffinFileItemNode with the matching instance index in the
                    // second entry, or -1.
                    int[] tempTransformChkData = new int[firstTempStruct.count];

                    BOMStruct secondTempStruct = SecondDocTempList[j];
                    bool isSecondDocComponentFileMissing = IsComponentFileMissing(secondTempStruct);
                    string SecondDocComponentName = "";
                    for (int k = 1; k < secondTempStruct.level; k++)
                    {
                        SecondDocComponentName += "     ";
                    }

                    SecondDocComponentName += secondTempStruct.name;

                    // Two entries match when their levels are equal and their names compare equal
                    // after extensions are removed. The comparison is culture-aware and
                    // case-sensitive, so "Bolt.prt" and "bolt.prt" do not match.
                    if (firstTempStruct.level == secondTempStruct.level
                        && string.Compare(RemoveExtension(firstTempStruct.name, bIsProEFile1), RemoveExtension(secondTempStruct.name, bIsProEFile2)) == 0)
                    {
                        //check the node note path. Its whether same
                        string assemSecondName = GetAsmNameSequence(secondTempStruct.nodes[0], bIsProEFile2);

                        // Same name and level but a different parent path (for example "sub1\bolt"
                        // against "sub2\bolt") is not a match, and the search moves on to the next
                        // candidate.
                        if (assemFirstName != assemSecondName)
                        {
                            // Only when the differing candidate is the shorter list's last entry
                            // is the first entry reported as one-sided, because no later candidate
                            // remains.
                            if (SecondDocTempList.Count == j + 1)
                            {
                                // When swapped, the first entry belongs to the compare document,
                                // so it goes in the right columns with the light-green "Components
                                // Added" color. Otherwise it goes on the left in the orange
                                // "Components Missing" color.
                                if (IsListSwap)
                                {
                                    System.Drawing.Color IndicatorColor = System.Drawing.Color.FromArgb(204, 255, 204);
                                    System.Windows.Media.SolidColorBrush IndicatorBrush = new System.Windows.Media.SolidColorBrush(new System.Windows.Media.Color { A = IndicatorColor.A, R = IndicatorColor.R, G = IndicatorColor.G, B = IndicatorColor.B });

                                    compareInfo.Add(new AssemblyCompareGridInfo
                                    {
                                        Level1 = "",
                                        Level2 = firstTempStruct.level.ToString(),
                                        Component1 = "",
                                        Component2 = FirstDocComponentName,
                                        CompTwoToolTip = FirstDocComponentName.Trim(),
                                        Quantity1 = "",
                                        Quantity2 = firstTempStruct.count.ToString(),
                                        SolidColorBrush = IndicatorBrush,
                                    });
                                }
                                else
                                {
                                    // Orange marks an entry present only in the source document;
                                    // the Component2 and Quantity2 cells stay empty.
                                    System.Drawing.Color IndicatorColor = System.Drawing.Color.FromArgb(255, 204, 153);
                                    System.Windows.Media.SolidColorBrush IndicatorBrush = new System.Windows.Media.SolidColorBrush(new System.Windows.Media.Color { A = IndicatorColor.A, R = IndicatorColor.R, G = IndicatorColor.G, B = IndicatorColor.B });

                                    compareInfo.Add(new AssemblyCompareGridInfo
                                    {
                                        Level1 = firstTempStruct.level.ToString(),
                                        Level2 = "",
                                        Component1 = FirstDocComponentName,
                                        Component2 = "",
                                        CompOneToolTip = FirstDocComponentName.Trim(),
                                        Quantity1 = firstTempStruct.count.ToString(),
                                        Quantity2 = "",
                                        SolidColorBrush = IndicatorBrush,
                                    });
                                }
                            }
                            // The match counter is not incremented here, so this entry can still
                            // show up again in the second pass's bookkeeping.
                            continue;
                        }

                        // When both sides have a missing component file, the pair counts as
                        // matched but adds no row, so it is left out of the table entirely.
                        if (isFirstDocComponentFileMissing && isSecondDocComponentFileMissing)
                        {
                            nComponentWithoutMissingFile++;
                            break;
                        }

                        // If only the shorter list's entry has a missing file, the longer list's
                        // entry is shown as one-sided in the "missing" color on its own side.
                        if (isSecondDocComponentFileMissing)
                        {
                            SetMissingComponentDetailForFirstDocument(firstTempStruct, FirstDocComponentName, IsListSwap);
                            nComponentWithoutMissingFile++;
                            break;
                        }

                        // If only the longer list's entry has a missing file, the shorter list's
                        // entry is shown as one-sided in the "missing" color on its side.
                        if (isFirstDocComponentFileMissing)
                        {
                            SetMissingComponentDetailForSecondDocument(secondTempStruct, SecondDocComponentName, IsListSwap);
                            nComponentWithoutMissingFile++;
                            break;
                        }
                        // Different instance counts give one yellow "Quantity Mismatch" row
                        // showing both counts, for example 4 against 3. Transformations are then
                        // not checked.
                        if (firstTempStruct.count != secondTempStruct.count)
                        {
                            System.Drawing.Color IndicatorColor = System.Drawing.Color.FromArgb(255, 255, 153);
                            System.Windows.Media.SolidColorBrush IndicatorBrush = new System.Windows.Media.SolidColorBrush(new System.Windows.Media.Color { A = IndicatorColor.A, R = IndicatorColor.R, G = IndicatorColor.G, B = IndicatorColor.B });

                            // When swapped, the shorter list's entry is the source document's, so
                            // its values go to the Level1, Component1 and Quantity1 side.
                            if (IsListSwap)
                            {
                                compareInfo.Add(new AssemblyCompareGridInfo
                                {
                                    Level1 = secondTempStruct.level.ToString(),
                                    Level2 = firstTempStruct.level.ToString(),
                                    Component1 = SecondDocComponentName,
                                    Component2 = FirstDocComponentName,
                                    CompOneToolTip = SecondDocComponentName.Trim(),
                                    CompTwoToolTip = FirstDocComponentName.Trim(),
                                    Quantity1 = secondTempStruct.count.ToString(),
                                    Quantity2 = firstTempStruct.count.ToString(),
                                    SolidColorBrush = IndicatorBrush,
                                });

                            }
                            else
                            {
                                compareInfo.Add(new AssemblyCompareGridInfo
                                {
                                    Level1 = firstTempStruct.level.ToString(),
                                    Level2 = secondTempStruct.level.ToString(),
                                    Component1 = FirstDocComponentName,
                                    Component2 = SecondDocComponentName,
                                    CompOneToolTip = FirstDocComponentName.Trim(),
                                    CompTwoToolTip = SecondDocComponentName.Trim(),
                                    Quantity1 = firstTempStruct.count.ToString(),
                                    Quantity2 = secondTempStruct.count.ToString(),
                                    SolidColorBrush = IndicatorBrush,
                                });
                            }
                        }

                        else if (IsTransformationDiffinFileItemNode(firstTempStruct, secondTempStruct, ref tempTransformChkData) == false)
                        {
                            // Reached only when the counts are equal and at least one instance has
                            // no equal cumulative transform on the other side. One row is written
                            // per instance, so an entry with 3 instances yields 3 rows with the
                            // same name.
                            for (int k = 0; k < tempTransformChkData.Length; k++)
                            {
                                // Each per-instance row shows a quantity of 1 on both sides,
                                // because it stands for a single instance.
                                int nQuantityIndex = 1;
                                string firstDocLevel;
                                string secondDocLevel;
                                string firstDocComponentname;
                                string secondDocComponentname;

                                if (IsListSwap)
                                {
                                    firstDocLevel = secondTempStruct.level.ToString();
                                    secondDocLevel = firstTempStruct.level.ToString();
                                    firstDocComponentname = SecondDocComponentName;
                                    secondDocComponentname = FirstDocComponentName;

                                }
                                else
                                {
                                    firstDocLevel = firstTempStruct.level.ToString();
                                    secondDocLevel = secondTempStruct.level.ToString();
                                    firstDocComponentname = FirstDocComponentName;
                                    secondDocComponentname = SecondDocComponentName;
                                }
                                string firstDocQuantity = nQuantityIndex.ToString();
                                string secondDocQuantity = nQuantityIndex.ToString();
                                System.Windows.Media.SolidColorBrush IndicatorBrush;
                                // A -1 slot means no instance of the second entry has the same
                                // cumulative transform, so the row is purple ("Transformation
                                // Mismatch"). Instances that did match stay white.
                                if (tempTransformChkData[k] == -1)
                                {
                                    System.Drawing.Color IndicatorColor = System.Drawing.Color.FromArgb(204, 153, 255);
                                    IndicatorBrush = new System.Windows.Media.SolidColorBrush(new System.Windows.Media.Color { A = IndicatorColor.A, R = IndicatorColor.R, G = IndicatorColor.G, B = IndicatorColor.B });
                                }
                                else
                                {
                                    System.Drawing.Color IndicatorColor = System.Drawing.Color.White;
                                    IndicatorBrush = new System.Windows.Media.SolidColorBrush(new System.Windows.Media.Color { A = IndicatorColor.A, R = IndicatorColor.R, G = IndicatorColor.G, B = IndicatorColor.B });
                                }

                                compareInfo.Add(new AssemblyCompareGridInfo
                                {
                                    Level1 = firstDocLevel,
                                    Level2 = secondDocLevel,
                                    Component1 = firstDocComponentname,
                                    Component2 = secondDocComponentname,
                                    CompOneToolTip = firstDocComponentname.Trim(),
                                    CompTwoToolTip = secondDocComponentname.Trim(),
                                    Quantity1 = firstDocQuantity,
                                    Quantity2 = secondDocQuantity,
                                    SolidColorBrush = IndicatorBrush,
                                });
                            }
                        }
                        else
                        {
                            // White marks a full match: same level, name, path and count, with
                            // every instance's transform found on the other side.
                            System.Drawing.Color IndicatorColor = System.Drawing.Color.White;
                            System.Windows.Media.SolidColorBrush IndicatorBrush = new System.Windows.Media.SolidColorBrush(new System.Windows.Media.Color { A = IndicatorColor.A, R = IndicatorColor.R, G = IndicatorColor.G, B = IndicatorColor.B });

                            if (IsListSwap)
                            {
                                compareInfo.Add(new AssemblyCompareGridInfo
                                {
                                    Level1 = secondTempStruct.level.ToString(),
                                    Level2 = firstTempStruct.level.ToString(),
                                    Component1 = SecondDocComponentName,
                                    Component2 = FirstDocComponentName,
                                    CompOneToolTip = SecondDocComponentName.Trim(),
                                    CompTwoToolTip = FirstDocComponentName.Trim(),
                                    Quantity1 = secondTempStruct.count.ToString(),
                                    Quantity2 = firstTempStruct.count.ToString(),
                                    SolidColorBrush = IndicatorBrush,
                                });
                            }
                            else
                            {
                                compareInfo.Add(new AssemblyCompareGridInfo
                                {
                                    Level1 = firstTempStruct.level.ToString(),
                                    Level2 = secondTempStruct.level.ToString(),
                                    Component1 = FirstDocComponentName,
                                    Component2 = SecondDocComponentName,
                                    CompOneToolTip = FirstDocComponentName.Trim(),
                                    CompTwoToolTip = SecondDocComponentName.Trim(),
                                    Quantity1 = firstTempStruct.count.ToString(),
                                    Quantity2 = secondTempStruct.count.ToString(),
                                    SolidColorBrush = IndicatorBrush,
                                });
                            }

                        }
                        // Any handled match counts toward nComponentWithoutMissingFile, and break
                        // stops the search so a first entry matches at most one second entry.
                        nComponentWithoutMissingFile++;
                        break;
                    }
                    else
                    {
                        // A non-matching candidate only produces a row when it is the last one
                        // tried, meaning the whole shorter list was searched without a match.
                        if (SecondDocTempList.Count == j + 1)
                        {
                            if (IsListSwap)
                            {
                                System.Drawing.Color IndicatorColor = System.Drawing.Color.FromArgb(204, 255, 204);
                                System.Windows.Media.SolidColorBrush IndicatorBrush = new System.Windows.Media.SolidColorBrush(new System.Windows.Media.Color { A = IndicatorColor.A, R = IndicatorColor.R, G = IndicatorColor.G, B = IndicatorColor.B });

                                compareInfo.Add(new AssemblyCompareGridInfo
                                {
                                    Level1 = "",
                                    Level2 = firstTempStruct.level.ToString(),
                                    Component1 = "",
                                    Component2 = FirstDocComponentName,
                                    CompTwoToolTip = FirstDocComponentName.Trim(),
                                    Quantity1 = "",
                                    Quantity2 = firstTempStruct.count.ToString(),
                                    SolidColorBrush = IndicatorBrush,
                                });
                            }
                            else
                            {
                                System.Drawing.Color IndicatorColor = System.Drawing.Color.FromArgb(255, 204, 153);
                                System.Windows.Media.SolidColorBrush IndicatorBrush = new System.Windows.Media.SolidColorBrush(new System.Windows.Media.Color { A = IndicatorColor.A, R = IndicatorColor.R, G = IndicatorColor.G, B = IndicatorColor.B });

                                compareInfo.Add(new AssemblyCompareGridInfo
                                {
                                    Level1 = firstTempStruct.level.ToString(),
                                    Level2 = "",
                                    Component1 = FirstDocComponentName,
                                    Component2 = "",
                                    CompOneToolTip = FirstDocComponentName.Trim(),
                                    Quantity1 = firstTempStruct.count.ToString(),
                                    Quantity2 = "",
                                    SolidColorBrush = IndicatorBrush,
                                });
                            }
                        }
                    }

                    // Drops this iteration's array; a fresh one is allocated for the next
                    // candidate.
                    if (tempTransformChkData != null)
                    {
                        tempTransformChkData = null;
                    }
                }
            }

            // Fewer matches than entries in the shorter list means some of its entries were never
            // paired. For example, 6 entries with 4 matched triggers this pass, which adds the
            // unpaired ones.
            if (nComponentWithoutMissingFile < SecondDocTempList.Count)
            {
                // Only the rows present before this pass are searched, so rows appended for
                // unmatched entries are not searched when checking the remaining entries.
                int nTempOrginalCompareInfoCount = compareInfo.Count;
                for (int k = 0; k < SecondDocTempList.Count; k++)
                {
                    bool isInList = false;
                    int j, compareInfoCount;
                    string secondDocName;
                    string secondDocLevel;
                    string firstDocLevel;
                    BOMStruct secondTempStruct;

                    // Scans the earlier rows for one whose shorter-list side already names this
                    // entry at the same level.
                    for (j = 0, compareInfoCount = 0; compareInfoCount < compareInfo.Count && j < nTempOrginalCompareInfoCount; j++, compareInfoCount++)
                    {
                        secondTempStruct = SecondDocTempList[k];
                        secondDocLevel = secondTempStruct.level.ToString();
                        // The shorter list's side of a row is the left half when swapped and the
                        // right half otherwise, mirroring how rows were written above.
                        if (IsListSwap)
                        {
                            secondDocName = compareInfo[compareInfoCount].Component1;
                            firstDocLevel = compareInfo[compareInfoCount].Level1;
                        }
                        else
                        {
                            secondDocName = compareInfo[compareInfoCount].Component2;
                            firstDocLevel = compareInfo[compareInfoCount].Level2;
                        }
                        //For triming the Level space padding 
                        for (int count = 0; count < SecondDocTempList[k].level; count++)
                        {
                            // Trim strips the level indentation from the stored display name so it
                            // can be compared with the raw BOM name.
                            secondDocName = secondDocName.Trim();
                        }

                        // Unlike the first pass, this compares full names including extensions,
                        // and levels as strings, for example "2" against "2".
                        if (secondDocName.Equals(SecondDocTempList[k].name) && firstDocLevel == secondDocLevel)
                        {
                            isInList = true;
                            break;
                        }
                    }

                    // Unpaired entries get their own indented one-sided row, appended after all
                    // first-pass rows.
                    if (!isInList)
                    {
                        string SecondDocComponentName = "";
                        for (int n = 1; n < SecondDocTempList[k].level; n++)
                        {
                            SecondDocComponentName += "     ";
                        }
                        SecondDocComponentName += SecondDocTempList[k].name;

                        // When swapped, the shorter list is the source, so the entry goes on the
                        // left in orange ("missing"). Otherwise it goes on the right in green
                        // ("added").
                        if (IsListSwap)
                        {
                            System.Drawing.Color IndicatorColor = System.Drawing.Color.FromArgb(255, 204, 153);
                            System.Windows.Media.SolidColorBrush IndicatorBrush = new System.Windows.Media.SolidColorBrush(new System.Windows.Media.Color { A = IndicatorColor.A, R = IndicatorColor.R, G = IndicatorColor.G, B = IndicatorColor.B });
                            compareInfo.Add(new AssemblyCompareGridInfo
                            {
                                Level1 = SecondDocTempList[k].level.ToString(),
                                Level2 = "",
                                Component1 = SecondDocComponentName,
                                Component2 = "",
                                CompOneToolTip = SecondDocComponentName.Trim(),
                                Quantity1 = SecondDocTempList[k].count.ToString(),
                                Quantity2 = "",
                                SolidColorBrush = IndicatorBrush,
                            });
                        }
                        else
                        {
                            System.Drawing.Color IndicatorColor = System.Drawing.Color.FromArgb(204, 255, 204);
                            System.Windows.Media.SolidColorBrush IndicatorBrush = new System.Windows.Media.SolidColorBrush(new System.Windows.Media.Color { A = IndicatorColor.A, R = IndicatorColor.R, G = IndicatorColor.G, B = IndicatorColor.B });

                            compareInfo.Add(new AssemblyCompareGridInfo
                            {
                                Level1 = "",
                                Level2 = SecondDocTempList[k].level.ToString(),
                                Component1 = "",
                                Component2 = SecondDocComponentName,
                                CompTwoToolTip = SecondDocComponentName.Trim(),
                                Quantity1 = "",
                                Quantity2 = SecondDocTempList[k].count.ToString(),
                                SolidColorBrush = IndicatorBrush,
                            });
                        }
                    }
                }
            }

            // The grid is rebuilt and rebound only after compareInfo holds every row.
            SetAssemblyComparisonInfoToGrid();



        }
        /// <summary>
        /// Returns true as soon as any non-null node of the entry reports IsFileMissing() == -1.
        /// Null nodes are skipped, and an entry with no nodes counts as not missing.
        /// </summary>
        private bool IsComponentFileMissing(BOMStruct bomStruct)
        {
            bool bIsFileMising = false;

            for (int i = 0; i < bomStruct.nodes.Count; i++)
            {
                FileItemNode node = bomStruct.nodes[i];

                // Only the value -1 is treated as missing; any other return value counts as
                // present.
                if (node != null && node.IsFileMissing() == -1)
                {
                    bIsFileMising = true;
                    break;
                }
            }

            return bIsFileMising;
        }

        /// <summary>
        /// Adds the longer list's entry as a one-sided orange row. IsListSwap decides the half:
        /// right when swapped, because that list then belongs to the compare document.
        /// </summary>
        private void SetMissingComponentDetailForFirstDocument(BOMStruct firstTempStruct, string FirstDocComponentName, bool IsListSwap)
        {
            System.Drawing.Color IndicatorColor = System.Drawing.Color.FromArgb(255, 204, 153);
            System.Windows.Media.SolidColorBrush IndicatorBrush = new System.Windows.Media.SolidColorBrush(new System.Windows.Media.Color { A = IndicatorColor.A, R = IndicatorColor.R, G = IndicatorColor.G, B = IndicatorColor.B });

            if (IsListSwap)
            {
                compareInfo.Add(new AssemblyCompareGridInfo
                {
                    Level1 = "",
                    Level2 = firstTempStruct.level.ToString(),
                    Component1 = "",
                    Component2 = FirstDocComponentName,
                    CompTwoToolTip = FirstDocComponentName.Trim(),
                    Quantity1 = "",
                    Quantity2 = firstTempStruct.count.ToString(),
                    SolidColorBrush = IndicatorBrush,
                });
            }
            else
            {
                compareInfo.Add(new AssemblyCompareGridInfo
                {
                    Level1 = firstTempStruct.level.ToString(),
                    Level2 = "",
                    Component1 = FirstDocComponentName,
                    Component2 = "",
                    CompOneToolTip = FirstDocComponentName.Trim(),
                    Quantity1 = firstTempStruct.count.ToString(),
                    Quantity2 = "",
                    SolidColorBrush = IndicatorBrush,
                });
            }

        }

        /// <summary>
        /// Mirror of the method above for the shorter list's entry: right half when not swapped,
        /// left half when swapped. The orange color is the same in both cases.
        /// </summary>
        private void SetMissingComponentDetailForSecondDocument(BOMStruct secondTempStruct, string SecondDocComponentName, bool IsListSwap)
        {
            System.Drawing.Color IndicatorColor = System.Drawing.Color.FromArgb(255, 204, 153);
            System.Windows.Media.SolidColorBrush IndicatorBrush = new System.Windows.Media.SolidColorBrush(new System.Windows.Media.Color { A = IndicatorColor.A, R = IndicatorColor.R, G = IndicatorColor.G, B = IndicatorColor.B });

            if (!IsListSwap)
            {
                compareInfo.Add(new AssemblyCompareGridInfo
                {
                    Level1 = "",
                    Level2 = secondTempStruct.level.ToString(),
                    Component1 = "",
                    Component2 = SecondDocComponentName,
                    CompTwoToolTip = SecondDocComponentName.Trim(),
                    Quantity1 = "",
                    Quantity2 = secondTempStruct.count.ToString(),
                    SolidColorBrush = IndicatorBrush,
                });
            }
            else
            {
                compareInfo.Add(new AssemblyCompareGridInfo
                {
                    Level1 = secondTempStruct.level.ToString(),
                    Level2 = "",
                    Component1 = SecondDocComponentName,
                    Component2 = "",
                    CompOneToolTip = SecondDocComponentName.Trim(),
                    Quantity1 = secondTempStruct.count.ToString(),
                    Quantity2 = "",
                    SolidColorBrush = IndicatorBrush,
                });
            }

        }

        /// <summary>
        /// Builds a backslash-joined path from the node's own text up through its ancestors, with
        /// extensions removed and root-level nodes left out. For example, "bolt.prt" under
        /// "sub.asm" under a root-level "top.asm" gives "sub\bolt".
        /// </summary>
        private string GetAsmNameSequence(DRARINIXTreeNode node, bool bIsProEFile)
        {
            DRARINIXTreeNode drarinixTreeNode = node;
            string strDisplayName = drarinixTreeNode.Text;
            strDisplayName = RemoveExtension(strDisplayName, bIsProEFile);
            // Walks up until a node has no parent, so every non-root-level ancestor is prepended.
            while (drarinixTreeNode.Parent != null)
            {
                DRARINIXTreeNode node1 = (DRARINIXTreeNode)drarinixTreeNode.Parent;
                // Skipping root-level nodes lets two assemblies with different top-level names
                // still produce equal paths.
                if (!node1.IsRootLevelNode)
                {
                    string strTempDisplayName = node1.Text;
                    strTempDisplayName = RemoveExtension(strTempDisplayName, bIsProEFile);
                    strDisplayName = strTempDisplayName + @"\" + strDisplayName;
                }
                drarinixTreeNode = (DRARINIXTreeNode)drarinixTreeNode.Parent;
            }
            return strDisplayName;
        }
        /// <summary>
        /// Returns the bare component name used for matching. ProE-style names get a second pass,
        /// so "bracket.prt.3" becomes "bracket.prt" and then "bracket".
        /// </summary>
        private string RemoveExtension(string name, bool bIsProEFile)
        {
            // Path.GetFileNameWithoutExtension also drops any directory part before the name.
            name = Path.GetFileNameWithoutExtension(name);
            if (bIsProEFile)
                name = Path.GetFileNameWithoutExtension(name);
            return name;
        }
        /// <summary>
        /// Stores the two paths used by the labels, the ProE checks and the Excel header. A null
        /// argument is replaced by a placeholder text, which Path.GetFileName later returns
        /// unchanged.
        /// </summary>
        public void SetCompareDocFilePath(string SourceDoc, string ComparingDoc)
        {
            if (SourceDoc != null)
            {
                m_sSourceDocLocation = SourceDoc;
            }
            else
            {
                m_sSourceDocLocation = "Assembly 1";
            }
            if (ComparingDoc != null)
            {
                m_sCompareDocLocation = ComparingDoc;
            }
            else
            {
                m_sCompareDocLocation = "Assembly 2";
            }
        }

        /// <summary>
        /// Fills CompareChkData[i] with the index of the first instance in the second entry whose
        /// cumulative transform equals that of instance i, or -1 if none does. Returns true only if
        /// every slot found a match. The array must have at least firstTempStruct.count slots, and
        /// nodes must hold that many entries.
        /// </summary>
        private bool IsTransformationDiffinFileItemNode(BOMStruct firstTempStruct, BOMStruct secondTempStruct, ref int[] CompareChkData)
        {
            bool bIsSame = true;

            // Only the first entry's instances are checked against the second's. A second instance
            // may be matched by several first instances, so the pairing is not one-to-one.
            for (int i = 0; i < firstTempStruct.count; i++)
            {
                // Slot starts at -1 and keeps it unless an equal matrix is found.
                CompareChkData[i] = -1;
                double[,] firstTransform = firstTempStruct.nodes[i].GetTransformation_Cum();

                // Candidates are tried in order, so the lowest matching index is recorded. For
                // example, first instance 0 matching second instances 1 and 2 stores 1.
                for (int j = 0; j < secondTempStruct.count; j++)
                {
                    double[,] secondTransform = secondTempStruct.nodes[j].GetTransformation_Cum();

                    // Matrix4X4.IsEqualMatrix decides equality; the comparison tolerance, if any,
                    // lives in that helper.
                    bIsSame = Matrix4X4.IsEqualMatrix(firstTransform, secondTransform);
                    if (secondTransform != null)
                    {
                        secondTransform = null;
                    }

                    // Breaking here leaves bIsSame true for this instance. If the last instance
                    // finds no match, bIsSame ends false.
                    if (bIsSame)
                    {
                        CompareChkData[i] = j;
                        break;
                    }
                }

                if (firstTransform != null)
                {
                    firstTransform = null;
                }
            }

            // The final answer comes from the slots rather than the last comparison, so any -1
            // anywhere makes the result false. With a count of 0 the loops do nothing and true is
            // returned.
            for (int i = 0; i < CompareChkData.Length; i++)
            {
                if (CompareChkData[i] == -1)
                {
                    bIsSame = false;
                }
            }

            return bIsSame;
        }

        #endregion Private Methods

        #region Event Handlers

        /// <summary>
        /// Rebuilds the six template columns, binds compareInfo and sets headers and widths. Each
        /// cell is a TextBlock whose background is bound to the row's SolidColorBrush, so one row
        /// shows its indicator color across every column.
        /// </summary>
        private void SetAssemblyComparisonInfoToGrid()
        {
            // Clearing the source and the columns first means repeated calls rebuild the same six
            // columns instead of adding more.
            assemCompareGrid.ItemsSource = null;
            assemCompareGrid.Columns.Clear();

            // Creating the TextBlock - what we want to be displayed in the cell
            var factory1 = new FrameworkElementFactory(typeof(TextBlock));

            // Creating the binding for properties - binds the cell to what we want to be displayed
            factory1.SetBinding(TextBlock.TextProperty, new Binding("Level1"));
            // Padding and text trimming are bound to row properties by name, so
            // AssemblyCompareGridInfo must expose LevelPadding, QuantityPadding and TextTrimming
            // for these bindings to apply.
            factory1.SetBinding(TextBlock.PaddingProperty, new Binding("LevelPadding"));
            factory1.SetBinding(TextBlock.BackgroundProperty, new Binding("SolidColorBrush"));

            // Adding the configured TextBlock to the template
            var dt1 = new DataTemplate();
            dt1.VisualTree = factory1;

            // Adding the template to the column
            var col = new DataGridTemplateColumn();
            col.CellTemplate = dt1;
            // Creating a DataGridTemplateColumn - allows me to use DataBinding & a template at the same time
             

            // Creating the TextBlock - what we want to be displayed in the cell
            var factory2 = new FrameworkElementFactory(typeof(TextBlock));

            // Creating the binding for properties - binds the cell to what we want to be displayed
            factory2.SetBinding(TextBlock.TextProperty, new Binding("Level2"));
            factory2.SetBinding(TextBlock.PaddingProperty, new Binding("LevelPadding"));
            factory2.SetBinding(TextBlock.BackgroundProperty, new Binding("SolidColorBrush"));

            // Adding the configured TextBlock to the template
            var dt2 = new DataTemplate();
            dt2.VisualTree = factory2;

            // Adding the template to the column
            var col1 = new DataGridTemplateColumn();
            col1.CellTemplate = dt2;
            // Creating a DataGridTemplateColumn - allows me to use DataBinding & a template at the same time


            // Creating the TextBlock - what we want to be displayed in the cell
            var factory3 = new FrameworkElementFactory(typeof(TextBlock));

            // Creating the binding for properties - binds the cell to what we want to be displayed
            factory3.SetBinding(TextBlock.TextProperty, new Binding("Component1"));
            factory3.SetBinding(TextBlock.ToolTipProperty, new Binding("CompOneToolTip"));
            factory3.SetBinding(TextBlock.TextTrimmingProperty, new Binding("TextTrimming"));
            factory3.SetBinding(TextBlock.BackgroundProperty, new Binding("SolidColorBrush"));

            // Adding the configured TextBlock to the template
            var dt3 = new DataTemplate();
            dt3.VisualTree = factory3;

            // Adding the template to the column
            var col2 = new DataGridTemplateColumn();
            col2.CellTemplate = dt3;
            // Creating a DataGridTemplateColumn - allows me to use DataBinding & a template at the same time

            // Creating the TextBlock - what we want to be displayed in the cell
            var factory4 = new FrameworkElementFactory(typeof(TextBlock));

            // Creating the binding for properties - binds the cell to what we want to be displayed
            factory4.SetBinding(TextBlock.TextProperty, new Binding("Component2"));
            factory4.SetBinding(TextBlock.ToolTipProperty, new Binding("CompTwoToolTip"));
            factory4.SetBinding(TextBlock.TextTrimmingProperty, new Binding("TextTrimming"));
            factory4.SetBinding(TextBlock.BackgroundProperty, new Binding("SolidColorBrush"));


            // Adding the configured TextBlock to the template
            var dt4 = new DataTemplate();
            dt4.VisualTree = factory4;

            // Adding the template to the column
            var col3 = new DataGridTemplateColumn();
            col3.CellTemplate = dt4;
            // Creating a DataGridTemplateColumn - allows me to use DataBinding & a template at the same time


            // Creating the TextBlock - what we want to be displayed in the cell
            var factory5 = new FrameworkElementFactory(typeof(TextBlock));

            // Creating the binding for properties - binds the cell to what we want to be displayed
            factory5.SetBinding(TextBlock.TextProperty, new Binding("Quantity1"));
            factory5.SetBinding(TextBlock.PaddingProperty, new Binding("QuantityPadding"));
            factory5.SetBinding(TextBlock.BackgroundProperty, new Binding("SolidColorBrush"));

            // Adding the configured TextBlock to the template
            var dt5 = new DataTemplate();
            dt5.VisualTree = factory5;

            // Adding the template to the column
            var col4 = new DataGridTemplateColumn();
            col4.CellTemplate = dt5;
            // Creating a DataGridTemplateColumn - allows me to use DataBinding & a template at the same time

            // Creating the TextBlock - what we want to be displayed in the cell
            var factory6 = new FrameworkElementFactory(typeof(TextBlock));

            // Creating the binding for properties - binds the cell to what we want to be displayed
            factory6.SetBinding(TextBlock.TextProperty, new Binding("Quantity2"));
            factory6.SetBinding(TextBlock.PaddingProperty, new Binding("QuantityPadding"));
            factory6.SetBinding(TextBlock.BackgroundProperty, new Binding("SolidColorBrush"));

            // Adding the configured TextBlock to the template
            var dt6 = new DataTemplate();
            dt6.VisualTree = factory6;

            // Adding the template to the column
            var col5 = new DataGridTemplateColumn();
            col5.CellTemplate = dt6;
            // Creating a DataGridTemplateColumn - allows me to use DataBinding & a template at the same time

            assemCompareGrid.Columns.Add(col);
            // The add order puts the columns on screen as Level1, Component1, Quantity1, Level2,
            // Component2, Quantity2. Headers and widths below address columns by this final index,
            // not by creation order.
            assemCompareGrid.Columns.Add(col2);
            assemCompareGrid.Columns.Add(col4);
            assemCompareGrid.Columns.Add(col1);
            assemCompareGrid.Columns.Add(col3);
            assemCompareGrid.Columns.Add(col5);

            // Binding to the observable collection means rows appended to compareInfo later also
            // appear in the grid.
            assemCompareGrid.ItemsSource = compareInfo;

            // Indexes 0–2 are the source half and 3–5 the compare half, so each header text is
            // assigned to one column in each half.
            assemCompareGrid.Columns[0].Header = assemCompareGrid.Columns[3].Header = "Level";
            assemCompareGrid.Columns[1].Header = assemCompareGrid.Columns[4].Header = "Component";
            assemCompareGrid.Columns[2].Header = assemCompareGrid.Columns[5].Header = "Quantity";

            // Setting the Column Widths
            assemCompareGrid.Columns[0].Width = assemCompareGrid.Columns[3].Width = 50;
            // Only the component and quantity widths differ between the halves: 370 and 75 on the
            // left, 360 and 86 on the right.
            assemCompareGrid.Columns[1].Width = 370;
            assemCompareGrid.Columns[2].Width = 75;
            assemCompareGrid.Columns[4].Width = 360;
            assemCompareGrid.Columns[5].Width = 86;
        }

        /// <summary>
        /// Save button handler wired in InitializeComponent; it exports the current comparison to
        /// Excel.
        /// </summary>
        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            SaveAsExcel();
        }
        #endregion Event Handlers

        //*************************************Print, Save & RefreshMethods *******************************************//

        #region Public Methods

        private void SaveAsExcel()
        {
            // The only filter offered is .xls, which matches the single format SaveAsFileFormat
            // writes.
            System.Collections.ArrayList filterList = new ArrayList();
            filterList.Add("Microsoft Excel (*.xls)|*.xls");
            SaveAsFileFormat(filterList);

        }

        private void SaveAsFileFormat(System.Collections.ArrayList filterList)
        {
            // FileDialogs is used through static members, so the filter list is set before the
            // dialog helpers read it.
            FileDialogs.FilterList = filterList;
            string strFileName = FileDialogs.GetDefaultSaveFileName("Assembly_Compare_Result");
            // The suggested name comes from the default-name helper with an
            // "Assembly_Compare_Result" base.
            string strSaveFile = FileDialogs.GetFileName(FILEDIALOGOPTION.SAVE, strFileName);
            // A null return from the dialog helper ends the save without writing anything.
            if (strSaveFile == null)
                return;
            try
            {
                // The extension check ignores case, so ".XLS" also saves. Any other extension
                // leaves no file written and shows no message.
                if (Path.GetExtension(strSaveFile).ToLower() == ".xls")
                {
                    BIFF8Writer.WriteWorkbookToFile(GetXLS(), strSaveFile);
                }
            }
            catch (System.Exception exc)
            {
                // Any exception ends the save and shows its message in a message box.
                System.Windows.Forms.MessageBox.Show(exc.Message, "File Save");
            }
        }

        //Get the XLS workbook
        private Workbook GetXLS()
        {
            // Comparison data starts at worksheet row 13, below the title (row 0), file paths
            // (rows 2–3), color legend (rows 5–9) and table headers (rows 11–12).
            int nRowNumber = 13;

            //Create a new excel workbook
            Infragistics.Documents.Excel.Workbook workbook = new Infragistics.Documents.Excel.Workbook();

            //Add a new worksheet in Workbook
            Worksheet worksheet = workbook.Worksheets.Add("Assembly Compare");
            //Setting the width of columns
            worksheet.Columns[0].Width = worksheet.Columns[3].Width = 3000;
            worksheet.Columns[1].Width = worksheet.Columns[4].Width = 10000;
            worksheet.Columns[2].Width = worksheet.Columns[5].Width = 4000;

            //Assigning value for First Merged Header. 
            worksheet.Rows[0].Cells[0].CellFormat.BottomBorderColor = System.Drawing.Color.Black;
            // The title cell gets black borders, bold Tahoma and centered alignment; the font name
            // is set on the whole row.
            worksheet.Rows[0].Cells[0].CellFormat.LeftBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[0].Cells[0].CellFormat.RightBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[0].Cells[0].CellFormat.TopBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[0].CellFormat.Font.Name = "Tahoma";
            worksheet.Rows[0].Cells[0].CellFormat.Font.Bold = ExcelDefaultableBoolean.True;
            worksheet.Rows[0].Cells[0].CellFormat.Alignment = HorizontalCellAlignment.Center;
            worksheet.Rows[0].Cells[0].Value = "Assembly Compare Results";
            // Merges row 0 across columns 0 to 5 so the title spans the full table width.
            worksheet.MergedCellsRegions.Add(0, 0, 0, 5);
            //end period

            //Assigning value for source documnet name

            worksheet.Rows[2].Cells[0].CellFormat.BottomBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[2].Cells[0].CellFormat.LeftBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[2].Cells[0].CellFormat.RightBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[2].Cells[0].CellFormat.TopBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[2].CellFormat.Font.Name = "Tahoma";
            worksheet.Rows[2].Cells[0].CellFormat.Font.Bold = ExcelDefaultableBoolean.True;
            worksheet.Rows[2].Cells[0].CellFormat.FillPatternForegroundColor = System.Drawing.Color.LightYellow;
            worksheet.Rows[2].Cells[0].Value = "File 1:";

            worksheet.Rows[2].Cells[1].CellFormat.BottomBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[2].Cells[1].CellFormat.LeftBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[2].Cells[1].CellFormat.RightBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[2].Cells[1].CellFormat.TopBorderColor = System.Drawing.Color.Black;
            // Writes the full source path, or the "Assembly 1" placeholder, beside the "File 1:"
            // label.
            worksheet.Rows[2].Cells[1].Value = m_sSourceDocLocation;
            // The path cell is merged across columns 1 to 5 so a long path has room.
            worksheet.MergedCellsRegions.Add(2, 1, 2, 5);
            //end period


            //Assigning value for comparing documnet name
            worksheet.Rows[3].Cells[0].CellFormat.BottomBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[3].Cells[0].CellFormat.LeftBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[3].Cells[0].CellFormat.RightBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[3].Cells[0].CellFormat.TopBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[3].CellFormat.Font.Name = "Tahoma";
            worksheet.Rows[3].Cells[0].CellFormat.Font.Bold = ExcelDefaultableBoolean.True;
            worksheet.Rows[3].Cells[0].CellFormat.FillPatternForegroundColor = System.Drawing.Color.LightYellow;
            worksheet.Rows[3].Cells[0].Value = "File 2:";

            worksheet.Rows[3].Cells[1].CellFormat.BottomBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[3].Cells[1].CellFormat.LeftBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[3].Cells[1].CellFormat.RightBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[3].Cells[1].CellFormat.TopBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[3].Cells[1].Value = m_sCompareDocLocation;
            worksheet.MergedCellsRegions.Add(3, 1, 3, 5);
            //end period

            //Assigning value for Color Indication

            worksheet.Rows[5].Cells[0].CellFormat.BottomBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[5].Cells[0].CellFormat.LeftBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[5].Cells[0].CellFormat.RightBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[5].Cells[0].CellFormat.TopBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[5].CellFormat.Font.Name = "Tahoma";
            worksheet.Rows[5].Cells[0].CellFormat.Font.Bold = ExcelDefaultableBoolean.True;
            worksheet.Rows[5].Cells[0].CellFormat.FillPatternForegroundColor = System.Drawing.Color.LightYellow;
            worksheet.Rows[5].Cells[0].CellFormat.Alignment = HorizontalCellAlignment.Left;
            worksheet.Rows[5].Cells[0].Value = "Color Indicators";
            // The legend header is merged over the swatch column and the label column.
            worksheet.MergedCellsRegions.Add(5, 0, 5, 1);

            //Assigning value for First Color indicator.
            worksheet.Rows[6].Cells[0].CellFormat.BottomBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[6].Cells[0].CellFormat.LeftBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[6].Cells[0].CellFormat.RightBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[6].Cells[0].CellFormat.TopBorderColor = System.Drawing.Color.Black;
            // Each legend row pairs a swatch filled with the exact color used for those grid rows
            // with its label. This one is the orange used for entries found only in the source
            // document.
            worksheet.Rows[6].Cells[0].CellFormat.FillPatternForegroundColor = System.Drawing.Color.FromArgb(255, 204, 153);
            worksheet.Rows[6].Cells[1].CellFormat.BottomBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[6].Cells[1].CellFormat.LeftBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[6].Cells[1].CellFormat.RightBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[6].Cells[1].CellFormat.TopBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[6].Cells[1].CellFormat.Font.Name = "Tahoma";
            worksheet.Rows[6].Cells[1].CellFormat.Font.Bold = ExcelDefaultableBoolean.True;
            worksheet.Rows[6].Cells[1].Value = "Components Missing";
            //end period

            //Assigning value for second Color indicator.
            worksheet.Rows[7].Cells[0].CellFormat.BottomBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[7].Cells[0].CellFormat.LeftBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[7].Cells[0].CellFormat.RightBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[7].Cells[0].CellFormat.TopBorderColor = System.Drawing.Color.Black;
            // Light green is the color given to entries found only in the compare document.
            worksheet.Rows[7].Cells[0].CellFormat.FillPatternForegroundColor = System.Drawing.Color.FromArgb(204, 255, 204);
            worksheet.Rows[7].Cells[1].CellFormat.BottomBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[7].Cells[1].CellFormat.LeftBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[7].Cells[1].CellFormat.RightBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[7].Cells[1].CellFormat.TopBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[7].Cells[1].CellFormat.Font.Name = "Tahoma";
            worksheet.Rows[7].Cells[1].CellFormat.Font.Bold = ExcelDefaultableBoolean.True;
            worksheet.Rows[7].Cells[1].Value = "Components Added";
            //end period

            //Assigning value for Third Color indicator.
            worksheet.Rows[8].Cells[0].CellFormat.BottomBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[8].Cells[0].CellFormat.LeftBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[8].Cells[0].CellFormat.RightBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[8].Cells[0].CellFormat.TopBorderColor = System.Drawing.Color.Black;
            // Light yellow matches the rows written for differing instance counts.
            worksheet.Rows[8].Cells[0].CellFormat.FillPatternForegroundColor = System.Drawing.Color.FromArgb(255, 255, 153);
            worksheet.Rows[8].Cells[1].CellFormat.BottomBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[8].Cells[1].CellFormat.LeftBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[8].Cells[1].CellFormat.RightBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[8].Cells[1].CellFormat.TopBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[8].Cells[1].CellFormat.Font.Name = "Tahoma";
            worksheet.Rows[8].Cells[1].CellFormat.Font.Bold = ExcelDefaultableBoolean.True;
            worksheet.Rows[8].Cells[1].Value = "Quantity Mismatch";
            //end period

            //Assigning value for Fourth Color indicator.

            worksheet.Rows[9].Cells[0].CellFormat.BottomBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[9].Cells[0].CellFormat.LeftBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[9].Cells[0].CellFormat.RightBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[9].Cells[0].CellFormat.TopBorderColor = System.Drawing.Color.Black;
            // Purple matches per-instance rows whose cumulative transform has no equal on the
            // other side.
            worksheet.Rows[9].Cells[0].CellFormat.FillPatternForegroundColor = System.Drawing.Color.FromArgb(204, 153, 255);
            worksheet.Rows[9].Cells[1].CellFormat.BottomBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[9].Cells[1].CellFormat.LeftBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[9].Cells[1].CellFormat.RightBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[9].Cells[1].CellFormat.TopBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[9].Cells[1].CellFormat.Font.Name = "Tahoma";
            worksheet.Rows[9].Cells[1].CellFormat.Font.Bold = ExcelDefaultableBoolean.True;
            worksheet.Rows[9].Cells[1].Value = "Transformation  Mismatch";
            //end period

            //Compare Header
            worksheet.Rows[11].Cells[0].CellFormat.Font.Name = "Tahoma";
            worksheet.Rows[11].Cells[0].CellFormat.Font.Bold = ExcelDefaultableBoolean.True;
            worksheet.Rows[11].Cells[0].CellFormat.BottomBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[11].Cells[0].CellFormat.LeftBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[11].Cells[0].CellFormat.RightBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[11].Cells[0].CellFormat.TopBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[11].Cells[0].CellFormat.FillPatternForegroundColor = System.Drawing.Color.LightGray;
            // Only the file name, not the full path, heads each half of the table, mirroring the
            // grid's half headers.
            worksheet.Rows[11].Cells[0].Value = Path.GetFileName(m_sSourceDocLocation);
            worksheet.Rows[11].Cells[0].CellFormat.Alignment = HorizontalCellAlignment.Center;
            // Row 11's source header spans columns 0 to 2 (Level, Component, Quantity); the
            // compare header below spans 3 to 5.
            worksheet.MergedCellsRegions.Add(11, 0, 11, 2);

            worksheet.Rows[11].Cells[3].CellFormat.Font.Name = "Tahoma";
            worksheet.Rows[11].Cells[3].CellFormat.Font.Bold = ExcelDefaultableBoolean.True;
            worksheet.Rows[11].Cells[3].CellFormat.BottomBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[11].Cells[3].CellFormat.LeftBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[11].Cells[3].CellFormat.RightBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[11].Cells[3].CellFormat.TopBorderColor = System.Drawing.Color.Black;
            worksheet.Rows[11].Cells[3].CellFormat.FillPatternForegroundColor = System.Drawing.Color.LightGray;
            worksheet.Rows[11].Cells[3].Value = Path.GetFileName(m_sCompareDocLocation);
            worksheet.Rows[11].Cells[3].CellFormat.Alignment = HorizontalCellAlignment.Center;
            worksheet.MergedCellsRegions.Add(11, 3, 11, 5);
            //end period

            //Compare Table Header
            for (int i = 0; i < 6; i++)
            {
                // All six header cells get the same bold, gray-filled, left-aligned bordered
                // format before the texts are assigned.
                worksheet.Rows[12].Cells[i].CellFormat.Font.Name = "Tahoma";
                worksheet.Rows[12].Cells[i].CellFormat.Font.Bold = ExcelDefaultableBoolean.True;
                worksheet.Rows[12].Cells[i].CellFormat.BottomBorderColor = System.Drawing.Color.Black;
                worksheet.Rows[12].Cells[i].CellFormat.LeftBorderColor = System.Drawing.Color.Black;
                worksheet.Rows[12].Cells[i].CellFormat.RightBorderColor = System.Drawing.Color.Black;
                worksheet.Rows[12].Cells[i].CellFormat.TopBorderColor = System.Drawing.Color.Black;
                worksheet.Rows[12].Cells[i].CellFormat.FillPatternForegroundColor = System.Drawing.Color.LightGray;
                worksheet.Rows[12].Cells[i].CellFormat.Alignment = HorizontalCellAlignment.Left;

            }
            // Both halves use the same three column titles, in the same order as the grid.
            worksheet.Rows[12].Cells[0].Value = worksheet.Rows[12].Cells[3].Value = "Level";
            worksheet.Rows[12].Cells[1].Value = worksheet.Rows[12].Cells[4].Value = "Component";
            worksheet.Rows[12].Cells[2].Value = worksheet.Rows[12].Cells[5].Value = "Quantity";


            //Export the compare data into excel
            for (int i = 0; i < compareInfo.Count; i++)
            {
                // Each of the six cells in the row is formatted with the row's indicator color, so
                // the whole exported row carries that color.
                for (int j = 0; j < 6; j++)
                {
                    // The brush read here was set by ShowAssemblyComparision; every path that adds
                    // a row assigns one.
                    var colorBrush = compareInfo[i].SolidColorBrush;
                    // Converts the WPF color to a System.Drawing.Color with alpha kept, because
                    // the Excel cell format takes the drawing type.
                    System.Drawing.Color cellColor = System.Drawing.Color.FromArgb(colorBrush.Color.A, colorBrush.Color.R, colorBrush.Color.G, colorBrush.Color.B);

                    worksheet.Rows[nRowNumber].Cells[j].CellFormat.Font.Name = "Tahoma";
                    worksheet.Rows[nRowNumber].Cells[j].CellFormat.BottomBorderColor = System.Drawing.Color.Black;
                    worksheet.Rows[nRowNumber].Cells[j].CellFormat.LeftBorderColor = System.Drawing.Color.Black;
                    worksheet.Rows[nRowNumber].Cells[j].CellFormat.RightBorderColor = System.Drawing.Color.Black;
                    worksheet.Rows[nRowNumber].Cells[j].CellFormat.TopBorderColor = System.Drawing.Color.Black;
                    worksheet.Rows[nRowNumber].Cells[j].CellFormat.FillPatternForegroundColor = cellColor;
                    worksheet.Rows[nRowNumber].Cells[j].CellFormat.Alignment = HorizontalCellAlignment.Left;

                    // The six values fill the same layout as the grid: source level, name and
                    // quantity in columns 0–2, compare values in columns 3–5. Indented names keep
                    // their leading spaces.
                    worksheet.Rows[nRowNumber].Cells[0].Value = compareInfo[i].Level1;
                    worksheet.Rows[nRowNumber].Cells[1].Value = compareInfo[i].Component1;
                    worksheet.Rows[nRowNumber].Cells[2].Value = compareInfo[i].Quantity1;
                    worksheet.Rows[nRowNumber].Cells[3].Value = compareInfo[i].Level2;
                    worksheet.Rows[nRowNumber].Cells[4].Value = compareInfo[i].Component2;
                    worksheet.Rows[nRowNumber].Cells[5].Value = compareInfo[i].Quantity2;
                }
                // Moves to the next worksheet row, so list row i lands on row 13 + i; the third
                // row (i = 2) goes to row 15.
                nRowNumber++;
            }
            return workbook;
        }
        /// <summary>
        /// Keeps the hosted WPF view horizontally centred when the document resizes. For example, a
        /// width of 1008 and a panel width of 800 give 504 − 400 = 104 as the left edge.
        /// </summary>
        private void WPFAssemblyCompare_Resize(object sender, EventArgs e)
        {
            // Calculate the center panel coordinates
            int centerX = this.Width / 2;
            // Uses the WPF panel's Width property, which reflects only an explicitly set width,
            // cast down to whole pixels.
            int centerPanelHalfWidth = (int)assemblyCompPanel.Width / 2;
            int leftPosition = centerX - centerPanelHalfWidth;

            // When the document is narrower than the panel the offset would go negative, so it is
            // clamped to 0 and the left edge stays visible.
            if (leftPosition < 0)
            {
                leftPosition = 0;
            }

            int topPosition = 2; // Arbitrary top position

            // The view is placed 2 pixels from the top, the same offset InitializeComponent gives
            // the host initially.
            elementHost1.Location = new System.Drawing.Point(leftPosition, topPosition);

            // Scrolling stays on so the parts of a panel wider than the document can still be
            // reached.
            this.AutoScroll = true;
        }


        #endregion Public Methods

        #region IDocument Members

        /// <summary>
        /// Every IDocument member below is an explicit implementation that forwards directly to the
        /// DocumentBase member of the same name, adding no behavior of its own.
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

        bool IDocument.ShowInNewTab
        {
            get { return base.ShowInNewTab; }
            set { base.ShowInNewTab = value; }
        }

        string IDocument.DocumentName
        {
            get { return base.DocumentName; }
            set { base.DocumentName = value; }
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

        SetDocumentProperties IDocument.SetProperty
        {
            get { return base.SetProperty; }
        }

        StoreDocumentProperties IDocument.StoreProperty
        {
            get { return base.StoreProperty; }
        }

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

        bool IDocument.PreProcessDocument()
        {
            return base.PreProcessDocument();
        }

        #endregion IDocument Memebers

        /// <summary>
        /// Releases the components container if it was set, then lets the base class release the
        /// control and its children, including the ElementHost.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Window Form Method

        /// <summary>
        /// Creates the ElementHost with the WPF view as its child. It then points the control
        /// fields at the view's own named elements, replacing the freshly created instances, so
        /// later writes in ShowAssemblyComparision reach the visible controls. It colors the four
        /// legend borders with the same ARGB values the grid rows and Excel legend use, wires the
        /// Save click and the Resize handler, and sets DPI scaling, autoscroll and the background
        /// color.
        /// </summary>
        private void InitializeComponent()
        {
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.wpfAssemblyCompareUI1 = new DRARINIX.CADDocuments.WPFAssemblyCompareUI();
            this.assemblyCompPanel = new System.Windows.Controls.StackPanel();
            this.headingLbl = new System.Windows.Controls.Label();
            this.file1Label = new System.Windows.Controls.TextBlock();
            this.file2Label = new System.Windows.Controls.TextBlock();
            this.saveButton = new System.Windows.Controls.Button();
            this.colorIndicatorGroupBox = new System.Windows.Controls.GroupBox();
            this.missingCompBorder = new System.Windows.Controls.Border();
            this.addedCompBorder = new System.Windows.Controls.Border();
            this.quanMisMatchBorder = new System.Windows.Controls.Border();
            this.transfMisMatchBorder = new System.Windows.Controls.Border();
            this.assembly1TxtBlock = new System.Windows.Controls.TextBlock();
            this.assembly2TxtBlock = new System.Windows.Controls.TextBlock();
            this.assemCompareGrid = new System.Windows.Controls.DataGrid();
            this.SuspendLayout();

            //
            // elementHost1
            // 
            this.elementHost1.Location = new System.Drawing.Point(2, 2);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.AutoSize = true; // Apply AutoSize
            this.elementHost1.TabIndex = 0;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = this.wpfAssemblyCompareUI1;

            //
            // WPF UI Control
            //

            this.assemblyCompPanel = wpfAssemblyCompareUI1.assemblyCompPanel;
            this.file1Label = wpfAssemblyCompareUI1.file1Label;
            this.file2Label = wpfAssemblyCompareUI1.file2Label;

            //
            // "Save" button
            // 
            this.saveButton = wpfAssemblyCompareUI1.saveButton;
            saveButton.Click += new RoutedEventHandler(SaveButton_Click);


            //
            // GroupBox - Color Indicator
            // 

            this.missingCompBorder = wpfAssemblyCompareUI1.missingCompBorder;
            missingCompBorder.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 204, 153));

            this.addedCompBorder = wpfAssemblyCompareUI1.addedCompBorder;
            addedCompBorder.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 204, 255, 204));

            this.quanMisMatchBorder = wpfAssemblyCompareUI1.quanMisMatchBorder;
            quanMisMatchBorder.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 255, 153));

            this.transfMisMatchBorder = wpfAssemblyCompareUI1.transfMisMatchBorder;
            transfMisMatchBorder.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 204, 153, 255));


            // 
            // Assembly1TxtBox
            // 
            this.assembly1TxtBlock = wpfAssemblyCompareUI1.assembly1TxtBlock;

            // 
            // Assembly2TxtBox
            // 
            this.assembly2TxtBlock = wpfAssemblyCompareUI1.assembly2TxtBlock;


            // 
            // AssemCompareGrid
            // 
            this.assemCompareGrid = wpfAssemblyCompareUI1.assemCompareGrid;


            //
            // WPFAssemblyCompare
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1008, 566);
            this.AutoScroll = true;
            this.AutoSize = true;

            this.Resize += new System.EventHandler(WPFAssemblyCompare_Resize);

            this.BackColor = System.Drawing.Color.FromArgb(173, 218, 228);
            this.Controls.Add(this.elementHost1);
            this.Name = "WPFAssemblyCompare";
            this.Text = "WPFAssemblyCompare";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
