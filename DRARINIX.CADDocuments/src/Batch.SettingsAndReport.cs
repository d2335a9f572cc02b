/*
 * Moves batch translation options between the dialog's controls and the shared settings objects,
 * and builds an HTML report of a finished batch run. ReadOutputOption copies the stored options
 * for the current output format, held in m_FileTypeEnum, into the combo boxes and validate
 * checkbox. SaveBatchSettings does the reverse, and also writes the entity-type filters to
 * LoadSettings and the output folder choice to BatchSettings. The two must agree on which control
 * holds which option for each format, because combo box positions map to fixed strings such as
 * "INCH" or "AP 214". GetBatchReportInHTML walks processListView, looks each input up in fileSet,
 * and assembles the rows through the cell-formatting helpers below it.
 */
using DRARINIX.EnSuiteUIUtility;
using Infragistics.Win.UltraWinGrid;
using System;
using DRARINIX.LorlaLio;
using System.Windows.Forms;

namespace DRARINIX.CADDocuments
{
    public partial class Batch : DocumentBase, IDocument, ICCEProgressDialog, Infragistics.Win.IUIElementCreationFilter
    {
        #region private methods

        /// <summary>
        /// Selects the controls that match the stored options for m_FileTypeEnum; formats that are
        /// not in the switch leave the controls untouched. Most cases first set a default index and
        /// then override it only if a matching item is found, so a stored value that is not in the
        /// list keeps the default. The fixed indices and the searches assume the combo boxes
        /// already hold the current format's item list when this runs.
        /// </summary>
        private void ReadOutputOption()
        {
            switch (m_FileTypeEnum)
            {
                case OUTPUTFILETYPE.PARASOLIDTEXT:
                case OUTPUTFILETYPE.PARASOLIDBINARY:
                    string strParaVersion = BatchSettings.m_BatchSettings.ParasolidOpt.Version;
                    // Index 3 stays selected when no item text contains the stored version.
                    drarinixFirstComboBox.SelectedIndex = 3;
                    for (int i = 0; i < drarinixFirstComboBox.Items.Count; i++)
                    {
                        // Matching uses Contains, and the loop stops at the first hit in list
                        // order. A stored "12" therefore selects an item reading "12.1" if that
                        // item comes before one reading "12".
                        if (drarinixFirstComboBox.Items[i].DisplayText.Contains(strParaVersion) == true)
                        {
                            drarinixFirstComboBox.SelectedIndex = i;
                            break;
                        }
                    }
                    // Only the exact string "Yes" checks the box; any other value, including "yes"
                    // or null, clears it.
                    if (BatchSettings.m_BatchSettings.ParasolidOpt.ValidateSolid == "Yes")
                    {
                        drarinixValidateBodyCheckBox.Checked = true;
                    }
                    else
                    {
                        drarinixValidateBodyCheckBox.Checked = false;
                    }
                    break;
                case OUTPUTFILETYPE.UNIGRAPHICS:
                    // For this format the units are in the second combo box: "INCH" selects index
                    // 1 and any other value selects index 0.
                    if (BatchSettings.m_BatchSettings.UnigraphicsOpt.Units == "INCH")
                    {
                        drarinixSecondComboBox.SelectedIndex = 1;
                    }
                    else
                    {
                        drarinixSecondComboBox.SelectedIndex = 0;
                    }
                    // The fallback version index is 1 here, before the Contains search may replace
                    // it.
                    drarinixFirstComboBox.SelectedIndex = 1;
                    string strUGVersion = BatchSettings.m_BatchSettings.UnigraphicsOpt.Version;
                    for (int i = 0; i < drarinixFirstComboBox.Items.Count; i++)
                    {
                        if (drarinixFirstComboBox.Items[i].DisplayText.Contains(strUGVersion) == true)
                        {
                            drarinixFirstComboBox.SelectedIndex = i;
                            break;
                        }
                    }

                    if (BatchSettings.m_BatchSettings.UnigraphicsOpt.ValidateSolid == "Yes")
                    {
                        drarinixValidateBodyCheckBox.Checked = true;
                    }
                    else
                    {
                        drarinixValidateBodyCheckBox.Checked = false;
                    }
                    break;
                // Both CATIA V4 kinds share CatiaV4Opt. Unlike the other formats, they keep the
                // units in the first combo box and the model dimension in the second.
                case OUTPUTFILETYPE.CATIAV4MODEL:
                case OUTPUTFILETYPE.CATIAV4EXPORT:
                    if (BatchSettings.m_BatchSettings.CatiaV4Opt.Units == "INCH")
                    {
                        drarinixFirstComboBox.SelectedIndex = 1;
                    }
                    else
                    {
                        drarinixFirstComboBox.SelectedIndex = 0;
                    }

                    string strCATIAV4Dimension = BatchSettings.m_BatchSettings.CatiaV4Opt.ModelDimension;
                    int iComboBoxItems = drarinixSecondComboBox.Items.Count;

                    // The item count is read once before the loop, and index 0 stays selected if
                    // no item matches.
                    drarinixSecondComboBox.SelectedIndex = 0;
                    for (int iComboBoxItemIndex = 0; iComboBoxItemIndex < iComboBoxItems; iComboBoxItemIndex++)
                    {
                        // string.Compare with no options is case-sensitive and culture-aware, so
                        // the stored dimension must equal the item text exactly; "mm" would not
                        // match "MM".
                        if (string.Compare(drarinixSecondComboBox.Items[iComboBoxItemIndex].DisplayText, strCATIAV4Dimension) == 0)
                        {
                            drarinixSecondComboBox.SelectedIndex = iComboBoxItemIndex;
                            break;
                        }
                    }
                    break;
                case OUTPUTFILETYPE.CATIAV5:
                    // CATIA V5 and ACIS use an exact text match against the first combo box and
                    // default to index 0.
                    string strCATIAV5Version = BatchSettings.m_BatchSettings.CatiaV5Opt.Version;
                    int iNumItems = drarinixFirstComboBox.Items.Count;
                    drarinixFirstComboBox.SelectedIndex = 0;
                    for (int iItemIndex = 0; iItemIndex < iNumItems; iItemIndex++)
                    {
                        if (string.Compare(drarinixFirstComboBox.Items[iItemIndex].DisplayText, strCATIAV5Version) == 0)
                        {
                            drarinixFirstComboBox.SelectedIndex = iItemIndex;
                            break;
                        }
                    }
                    break;
                case OUTPUTFILETYPE.ACIS:
                    string strACISVersion = BatchSettings.m_BatchSettings.ACISOpt.Version;
                    int iNumACISItems = drarinixFirstComboBox.Items.Count;
                    drarinixFirstComboBox.SelectedIndex = 0;
                    for (int iItemIndex = 0; iItemIndex < iNumACISItems; iItemIndex++)
                    {
                        if (string.Compare(drarinixFirstComboBox.Items[iItemIndex].DisplayText, strACISVersion) == 0)
                        {
                            drarinixFirstComboBox.SelectedIndex = iItemIndex;
                            break;
                        }
                    }
                    break;
                // IGES spreads its options over four combo boxes: version in the first, units in
                // the second, trim option in the third and solid representation in the fourth.
                case OUTPUTFILETYPE.IGES:
                    if (BatchSettings.m_BatchSettings.IGESOpt.Units == "INCH")
                    {
                        drarinixSecondComboBox.SelectedIndex = 1;
                    }
                    else
                    {
                        drarinixSecondComboBox.SelectedIndex = 0;
                    }
                    // "MSBO" maps to index 0 and every other stored value maps to index 1, which
                    // is the index SaveBatchSettings writes back as "Trimmed Surfaces".
                    if (BatchSettings.m_BatchSettings.IGESOpt.SolidAs == "MSBO")
                    {
                        drarinixFourthComboBox.SelectedIndex = 0;
                    }
                    else
                    {
                        drarinixFourthComboBox.SelectedIndex = 1;
                    }
                    // "XYZ" selects index 1; anything else, such as "UV", selects index 0.
                    if (BatchSettings.m_BatchSettings.IGESOpt.TrimOption == "XYZ")
                    {
                        drarinixThirdComboBox.SelectedIndex = 1;
                    }
                    else
                    {
                        drarinixThirdComboBox.SelectedIndex = 0;
                    }

                    // The version search runs last, matches exactly as for CATIA V5, and defaults
                    // to index 0.
                    string strIGESVersion = BatchSettings.m_BatchSettings.IGESOpt.Version;
                    int iNumIGESItems = drarinixFirstComboBox.Items.Count;
                    drarinixFirstComboBox.SelectedIndex = 0;
                    for (int iItemIndex = 0; iItemIndex < iNumIGESItems; iItemIndex++)
                    {
                        if (string.Compare(drarinixFirstComboBox.Items[iItemIndex].DisplayText, strIGESVersion) == 0)
                        {
                            drarinixFirstComboBox.SelectedIndex = iItemIndex;
                            break;
                        }
                    }
                    break;
                // SolidWorks follows the Parasolid pattern, with a fallback index of 1 and a
                // Contains search.
                case OUTPUTFILETYPE.SOLIDWORKS:
                    drarinixFirstComboBox.SelectedIndex = 1;
                    string strSolidWorksVersion = BatchSettings.m_BatchSettings.SolidWorksOpt.Version;
                    for (int i = 0; i < drarinixFirstComboBox.Items.Count; i++)
                    {
                        if (drarinixFirstComboBox.Items[i].DisplayText.Contains(strSolidWorksVersion) == true)
                        {
                            drarinixFirstComboBox.SelectedIndex = i;
                            break;
                        }
                    }

                    if (BatchSettings.m_BatchSettings.SolidWorksOpt.ValidateSolid == "Yes")
                    {
                        drarinixValidateBodyCheckBox.Checked = true;
                    }
                    else
                    {
                        drarinixValidateBodyCheckBox.Checked = false;
                    }
                    break;
                case OUTPUTFILETYPE.STEP:
                    // Exact format strings select index 1 or 2; any other value, including "AP
                    // 203" or null, falls back to index 0.
                    if (BatchSettings.m_BatchSettings.StepOpt.Format == "AP 214")
                    {
                        drarinixFirstComboBox.SelectedIndex = 1;
                    }
                    else if (BatchSettings.m_BatchSettings.StepOpt.Format == "AP 242")
                    {
                        drarinixFirstComboBox.SelectedIndex = 2;
                    }
                    else
                    {
                        drarinixFirstComboBox.SelectedIndex = 0;
                    }

                    // For STEP the validate checkbox holds the double-translation flag. It is
                    // updated only while visible, so a hidden box keeps whatever state it already
                    // had.
                    if (drarinixValidateBodyCheckBox.Visible)
                    {
                        if (BatchSettings.m_BatchSettings.StepOpt.IsDoubleTranslation == "Yes")
                        {
                            drarinixValidateBodyCheckBox.Checked = true;
                        }
                        else
                        {
                            drarinixValidateBodyCheckBox.Checked = false;
                        }
                    }

                    break;
                case OUTPUTFILETYPE.CGR:
                    drarinixFirstComboBox.SelectedIndex = 1;
                    string strVersion = BatchSettings.m_BatchSettings.CGROpt.Version;

                    // CGR is the one case that checks for a null version; with null, the fallback
                    // index 1 stays selected.
                    if (strVersion != null)
                    {
                        for (int iIndex = 0; iIndex < drarinixFirstComboBox.Items.Count; iIndex++)
                        {
                            if (drarinixFirstComboBox.Items[iIndex].DisplayText.Contains(strVersion))
                            {
                                drarinixFirstComboBox.SelectedIndex = iIndex;
                                break;
                            }
                        }
                    }
                    break;
                case OUTPUTFILETYPE.JTG:
                case OUTPUTFILETYPE.JTV:
                    // JT sets no default index, so when no item contains the version the combo box
                    // keeps its previous selection.
                    string version = BatchSettings.m_BatchSettings.JTOpt.Version;
                    for (int iItemIndex = 0; iItemIndex < drarinixFirstComboBox.Items.Count; iItemIndex++)
                    {
                        if (drarinixFirstComboBox.Items[iItemIndex].DisplayText.Contains(version) == true)
                        {
                            drarinixFirstComboBox.SelectedIndex = iItemIndex;
                            break;
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Writes the dialog's current choices back into the shared LoadSettings and BatchSettings
        /// objects, the inverse of ReadOutputOption. The entity filters are saved whatever the
        /// format; after that, only the option block for m_FileTypeEnum is written, and other
        /// formats' options keep their values. Versions come from combo box Text, while units,
        /// formats and flags come from SelectedIndex, so the item order must match the indices that
        /// ReadOutputOption uses.
        /// </summary>
        private void SaveBatchSettings()
        {
            // Each entity-type checkbox maps one to one to a boolean in loadCADSettings.
            if (drarinixSolidCheckBox.Checked == true)
            {
                LoadSettings.m_LoadSettings.loadCADSettings.Solids = true;
            }
            else
            {
                LoadSettings.m_LoadSettings.loadCADSettings.Solids = false;
            }
            if (drarinixSheetCheckBox.Checked == true)
            {
                LoadSettings.m_LoadSettings.loadCADSettings.Sheets = true;
            }
            else
            {
                LoadSettings.m_LoadSettings.loadCADSettings.Sheets = false;
            }
            if (drarinixWireframeCheckBox.Checked == true)
            {
                LoadSettings.m_LoadSettings.loadCADSettings.Wireframe = true;
            }
            else
            {
                LoadSettings.m_LoadSettings.loadCADSettings.Wireframe = false;
            }
            if (drarinixPointsCheckBox.Checked == true)
            {
                LoadSettings.m_LoadSettings.loadCADSettings.Points = true;
            }
            else
            {
                LoadSettings.m_LoadSettings.loadCADSettings.Points = false;
            }
            if (drarinixProcesshiddenentityCheckBox.Checked == true)
            {
                LoadSettings.m_LoadSettings.loadCADSettings.ProcessHiddenEntities = true;
            }
            else
            {
                LoadSettings.m_LoadSettings.loadCADSettings.ProcessHiddenEntities = false;
            }

            switch (m_FileTypeEnum)
            {
                case OUTPUTFILETYPE.PARASOLIDTEXT:
                case OUTPUTFILETYPE.PARASOLIDBINARY:
                    // The displayed text is stored rather than the index, so the next
                    // ReadOutputOption finds the same item again through its Contains search.
                    BatchSettings.m_BatchSettings.ParasolidOpt.Version = drarinixFirstComboBox.Text;
                    if (drarinixValidateBodyCheckBox.Checked == true)
                    {
                        BatchSettings.m_BatchSettings.ParasolidOpt.ValidateSolid = "Yes";
                    }
                    else
                    {
                        BatchSettings.m_BatchSettings.ParasolidOpt.ValidateSolid = "No";
                    }
                    break;
                case OUTPUTFILETYPE.UNIGRAPHICS:
                    // Index 1 is saved as "INCH"; any other index, including -1 when nothing is
                    // selected, is saved as "MM".
                    if (drarinixSecondComboBox.SelectedIndex == 1)
                    {
                        BatchSettings.m_BatchSettings.UnigraphicsOpt.Units = "INCH";
                    }
                    else
                    {
                        BatchSettings.m_BatchSettings.UnigraphicsOpt.Units = "MM";
                    }
                    BatchSettings.m_BatchSettings.UnigraphicsOpt.Version = drarinixFirstComboBox.Text;
                    if (drarinixValidateBodyCheckBox.Checked == true)
                    {
                        BatchSettings.m_BatchSettings.UnigraphicsOpt.ValidateSolid = "Yes";
                    }
                    else
                    {
                        BatchSettings.m_BatchSettings.UnigraphicsOpt.ValidateSolid = "No";
                    }
                    break;
                // The two CATIA V4 cases write identical values into the shared CatiaV4Opt.
                case OUTPUTFILETYPE.CATIAV4MODEL:
                    if (drarinixFirstComboBox.SelectedIndex == 1)
                    {
                        BatchSettings.m_BatchSettings.CatiaV4Opt.Units = "INCH";
                    }
                    else
                    {
                        BatchSettings.m_BatchSettings.CatiaV4Opt.Units = "MM";
                    }
                    // Saving the item text lets the exact-match search in ReadOutputOption select
                    // the same item later.
                    BatchSettings.m_BatchSettings.CatiaV4Opt.ModelDimension = drarinixSecondComboBox.Text;
                    break;
                case OUTPUTFILETYPE.CATIAV4EXPORT:

                    if (drarinixFirstComboBox.SelectedIndex == 1)
                    {
                        BatchSettings.m_BatchSettings.CatiaV4Opt.Units = "INCH";
                    }
                    else
                    {
                        BatchSettings.m_BatchSettings.CatiaV4Opt.Units = "MM";
                    }
                    BatchSettings.m_BatchSettings.CatiaV4Opt.ModelDimension = drarinixSecondComboBox.Text;
                    break;
                case OUTPUTFILETYPE.CATIAV5:
                    // CATIA V5, ACIS, CGR and JT store only a version, taken from the text of the
                    // first combo box.
                    BatchSettings.m_BatchSettings.CatiaV5Opt.Version = drarinixFirstComboBox.Text;
                    break;
                case OUTPUTFILETYPE.ACIS:
                    BatchSettings.m_BatchSettings.ACISOpt.Version = drarinixFirstComboBox.Text;
                    break;
                case OUTPUTFILETYPE.IGES:
                    if (drarinixSecondComboBox.SelectedIndex == 1)
                    {
                        BatchSettings.m_BatchSettings.IGESOpt.Units = "INCH";
                    }
                    else
                    {
                        BatchSettings.m_BatchSettings.IGESOpt.Units = "MM";
                    }
                    // Index 0 becomes "MSBO" and any other index becomes "Trimmed Surfaces".
                    // ReadOutputOption tests only for "MSBO", so both strings round-trip.
                    if (drarinixFourthComboBox.SelectedIndex == 0)
                    {
                        BatchSettings.m_BatchSettings.IGESOpt.SolidAs = "MSBO";
                    }
                    else
                    {
                        BatchSettings.m_BatchSettings.IGESOpt.SolidAs = "Trimmed Surfaces";
                    }
                    if (drarinixThirdComboBox.SelectedIndex == 1)
                    {
                        BatchSettings.m_BatchSettings.IGESOpt.TrimOption = "XYZ";
                    }
                    else
                    {
                        BatchSettings.m_BatchSettings.IGESOpt.TrimOption = "UV";
                    }
                    BatchSettings.m_BatchSettings.IGESOpt.Version = drarinixFirstComboBox.Text;
                    break;
                case OUTPUTFILETYPE.SOLIDWORKS:
                    if (drarinixValidateBodyCheckBox.Checked == true)
                    {
                        BatchSettings.m_BatchSettings.SolidWorksOpt.ValidateSolid = "Yes";
                    }
                    else
                    {
                        BatchSettings.m_BatchSettings.SolidWorksOpt.ValidateSolid = "No";
                    }
                    BatchSettings.m_BatchSettings.SolidWorksOpt.Version = drarinixFirstComboBox.Text;
                    break;
                case OUTPUTFILETYPE.STEP:
                    // Index 0, or any index other than 1 or 2, is saved as "AP 203".
                    if (drarinixFirstComboBox.SelectedIndex == 1)
                    {
                        BatchSettings.m_BatchSettings.StepOpt.Format = "AP 214";
                    }
                    else if (drarinixFirstComboBox.SelectedIndex == 2)
                    {
                        BatchSettings.m_BatchSettings.StepOpt.Format = "AP 242";
                    }
                    else
                    {
                        BatchSettings.m_BatchSettings.StepOpt.Format = "AP 203";
                    }

                    // This writes the double-translation flag whether or not the checkbox is
                    // visible.
                    if (drarinixValidateBodyCheckBox.Checked == true)
                    {
                        BatchSettings.m_BatchSettings.StepOpt.IsDoubleTranslation = "Yes";
                    }
                    else
                    {
                        BatchSettings.m_BatchSettings.StepOpt.IsDoubleTranslation = "No";
                    }
                    break;
                case OUTPUTFILETYPE.CGR:
                    BatchSettings.m_BatchSettings.CGROpt.Version = drarinixFirstComboBox.Text;
                    break;
                case OUTPUTFILETYPE.JTG:
                case OUTPUTFILETYPE.JTV:
                    BatchSettings.m_BatchSettings.JTOpt.Version = drarinixFirstComboBox.Text;
                    break;
            }
            // The folder path is saved even when the same-as-input option is chosen; only
            // CheckedIndex 0 sets bSameAsInputFolderPath.
            BatchSettings.m_BatchSettings.outputFolderOptions.FolderPath = outputDirTextBox.Text;
            if (outputFolderOption.CheckedIndex == 0)
            {
                BatchSettings.m_BatchSettings.outputFolderOptions.bSameAsInputFolderPath = true;
            }
            else
            {
                BatchSettings.m_BatchSettings.outputFolderOptions.bSameAsInputFolderPath = false;
            }
        }
        #endregion

        #region Html generation methods
        /// <summary>
        /// Builds the whole report as one string by repeated concatenation. It holds a title row
        /// with the current local time, a summary line giving successCount out of fileSet.Count,
        /// and a table with one row per processListView item whose Name is a key in fileSet. Items
        /// not found in fileSet are skipped and do not advance the row counter, so serial numbers
        /// stay consecutive. For example, with five list items of which four are in fileSet, the
        /// rows are numbered 1 to 4.
        /// </summary>
        private string GetBatchReportInHTML()
        {
            string htmlBuffer = "<html>\n<head>\n</head>\n<body bgcolor='gainsboro'>";
            htmlBuffer = htmlBuffer + "<div style='position: absolute; top: 15; left: 60'>";
            htmlBuffer = htmlBuffer + "<table width='1000'>";
            htmlBuffer = htmlBuffer + "<tr>";
            htmlBuffer = htmlBuffer + "<td height = '45' width='1000'><b><p align = 'center'><font face='Verdana' size='4'>";
            htmlBuffer = htmlBuffer + @"Batch&nbspTranslation&nbspReport";
            htmlBuffer = htmlBuffer + "</font></b></p></td>";
            htmlBuffer = htmlBuffer + "<td width='20%'><p align = 'right'><font face='Verdana' size='2'>";
            // DateTime.Now already has local kind, so ToLocalTime returns the same time; ToString
            // formats it with the current culture.
            htmlBuffer = htmlBuffer + System.DateTime.Now.ToLocalTime().ToString();
            htmlBuffer = htmlBuffer + "</font></p></td></tr></table>";
            htmlBuffer = htmlBuffer + "</tr></td>";
            htmlBuffer = htmlBuffer + "<table width='1000'>";
            htmlBuffer = htmlBuffer + "<tr>";
            htmlBuffer = htmlBuffer + "<td width='70%'><p align = 'left'><font face='Segoe UI Light' size='3'>";
            // Non-breaking space entities keep each phrase on one line. The total is
            // fileSet.Count, the number of entries in fileSet, not the number of rows written
            // below.
            htmlBuffer = htmlBuffer + successCount.ToString() + @"&nbspfile(s)&nbspof&nbsp" + fileSet.Count.ToString() + @"&nbspfile(s)&nbspsuccessfully&nbsptranslated.";
            htmlBuffer = htmlBuffer + "</font></p></td>";
            htmlBuffer = htmlBuffer + "<tr height ='10'><td></td></tr>";
            htmlBuffer = htmlBuffer + "<tr><td>";
            
            htmlBuffer = htmlBuffer + "<table  width='" + 1000 + "' border='1' cellspacing='0' cellpadding='5'>";
            htmlBuffer = htmlBuffer + "<tr>";
            htmlBuffer = htmlBuffer + GetTableColumnTag("SNo.", "40");
            htmlBuffer = htmlBuffer + GetTableColumnTag("Input File", "440");
            htmlBuffer = htmlBuffer + GetTableColumnTag("Output File", "440");
            htmlBuffer = htmlBuffer + GetTableColumnTag("Result", "80");
            htmlBuffer = htmlBuffer + GetTableColumnTag("Log File", "80");
            htmlBuffer = htmlBuffer + "</tr>";
            int counter = 0;
            foreach (ListViewItem fileNode in this.processListView.Items)
            {
                // The item's Name, not its display text, holds the input path that serves as the
                // fileSet key.
                string strInputFile = fileNode.Name;
                string outputSource = string.Empty;
                // fileSet maps an input path to its output path. The lookup both decides whether a
                // row is written and supplies the output column.
                if (fileSet.TryGetValue(strInputFile, out outputSource))
                {
                    string result = "Failed";
                    // A row is "Successful" only when GetTranslationResult returns exactly
                    // "Success"; a null, empty or any other result is reported as "Failed".
                    string translationResult = GetTranslationResult(fileNode);

                    if (!string.IsNullOrEmpty(translationResult))
                    {
                        result = (translationResult == "Success") ? "Successful" : "Failed";
                    }
                    counter++;

                    htmlBuffer = htmlBuffer + "<tr>";
                    htmlBuffer = htmlBuffer + GetTableRowTag(counter.ToString());
                    htmlBuffer = htmlBuffer + GetTableRowTagWithLink1(strInputFile, strInputFile);

                    // result is always one of the two strings, so exactly one branch runs. Only
                    // successful rows try to link the output, and GetTableRowTagWithLink1 still
                    // links only when the file exists.
                    if (result == "Successful")
                    {
                        htmlBuffer = htmlBuffer + GetTableRowTagWithLink1(outputSource, outputSource);
                    }
                    else if (result == "Failed")
                    {
                        htmlBuffer = htmlBuffer + GetTableRowTag(outputSource);
                    }
                    htmlBuffer = htmlBuffer + GetTableRowTag1(result);
                    // The log column is derived from the output path, not the input, by looking
                    // for a .htm file with the same base name beside it.
                    htmlBuffer = htmlBuffer + GetTableRowTagWithLink("View", outputSource);
                    htmlBuffer = htmlBuffer + "</tr>";
                }
            }
            htmlBuffer = htmlBuffer + "</body></html>";
            return htmlBuffer;
        }

        /// <summary>
        /// Header cell: pads the name with non-breaking spaces and renders it bold and centred on a
        /// light blue background at the given width.
        /// </summary>
        private string GetTableColumnTag(string columnName, string widthStr)
        {
            string textMangin = string.Format(@"&nbsp{0}&nbsp", columnName);
            return string.Format("<td  bgcolor='lightblue' width='{0}' height='24'><p align = 'center'><b><font face='Verdana' size='2'>{1}</font></b></p></td>", widthStr, textMangin);
        }

        private string GetTableRowTag(string cellText)
        {
            string strempty = string.Empty;
            // Plain body cell. The width placeholder receives an empty string, so the markup
            // carries width='' with no value.
            return string.Format("<td  bgcolor='white' width='{0}' height='10'><p align = 'left'><font face='Verdana' size='2'>{1}</font></p></td>", strempty, cellText);
        }

        /// <summary>
        /// Result cell whose text is red (#FF0000) for exactly "Failed" and dark green (#003322)
        /// for anything else.
        /// </summary>
        private string GetTableRowTag1(string cellText)
        {
            string colorcode = "#003322";
            if (cellText == "Failed")
            {
                colorcode = "#FF0000";
            }
            string strempty = string.Empty;
            return string.Format("<td  bgcolor='white' width='{0}' height='10'><p align = 'left'><font color = '{1}' face='Verdana' size='2'>{2}</font></p></td>", strempty, colorcode, cellText);
        }
        /// <summary>
        /// Links to linkPath only if a file exists there when the report is built; otherwise the
        /// cell shows linkPath as plain text. Either way cellText is used only as the link label.
        /// </summary>
        private string GetTableRowTagWithLink1(string cellText, string linkPath)
        {
            string strempty = string.Empty;

            if (System.IO.File.Exists(linkPath))
            {
                cellText = string.Format("<a href=\"{0}\">{1}</a>", linkPath, cellText);
            }
            else
            {
                cellText = linkPath;
            }
           
            return string.Format("<td  bgcolor='white' width='{0}' height='10'><p align = 'left'><font face='Verdana' size='2'>{1}</font></p></td>", strempty, cellText);
        }
        /// <summary>
        /// Builds the log-file cell. The log is looked for at the output path with its extension
        /// replaced by .htm, so out\part.stp gives out\part.htm. If that file exists, the cell
        /// links to it in a new window with cellText as the label; otherwise the cell reads
        /// "Failed".
        /// </summary>
        private string GetTableRowTagWithLink(string cellText, string linkPath)
        {
            string strempty = string.Empty;
            string directory = System.IO.Path.GetDirectoryName(linkPath);
            string htmlFile = null; 
            // A directory that already ends with a backslash, such as a drive root, gets the file
            // name appended directly; any other directory goes through Path.Combine.
            if(directory.EndsWith("\\")) 
            { 
                htmlFile = directory + System.IO.Path.GetFileNameWithoutExtension(linkPath) + @".htm"; 
            } 
            else 
            { 
                htmlFile = System.IO.Path.Combine(directory, System.IO.Path.GetFileNameWithoutExtension(linkPath) + @".htm"); 
            }
            if (System.IO.File.Exists(htmlFile))
            {
                cellText = string.Format("<a href=\"{0}\" target='_blank'>{1}</a>", htmlFile, cellText);
            }
            else
            {
                cellText = "Failed";
            }
            return string.Format("<td  bgcolor='white' width='{0}' height='10'><p align = 'center'><b><font face='Verdana' size='2'>{1}</font></b></p></td>", strempty, cellText);
        }
        #endregion

        /// <summary>
        /// Concatenates year, month, day, hour, minute and second, each read from DateTime.Now and
        /// written with ToString. There is no zero padding and no separator, so single-digit parts
        /// make the string shorter.
        /// </summary>
        private string GetTimestamp()
        {
            return System.DateTime.Now.Year.ToString() +
                   System.DateTime.Now.Month.ToString() +
                   System.DateTime.Now.Day.ToString() +
                   System.DateTime.Now.Hour.ToString() +
                   System.DateTime.Now.Minute.ToString() +
                   System.DateTime.Now.Second.ToString();
        }
        /// <summary>
        /// Implements the Infragistics IUIElementCreationFilter member. Returning false lets the
        /// control go on creating its child elements the default way.
        /// </summary>
        public bool BeforeCreateChildElements(Infragistics.Win.UIElement parent)
        {
            return false;
        }
    }
}
