/*
 * Shows the CAD translation options as tab pages and moves their values to and from the shared
 * BatchSettings.m_BatchSettings object. GetSettingsPages first fills every control from the shared
 * settings, then returns the pages the host should show; the application category decides which
 * pages those are. SaveValues copies the control state back into the same shared object, and
 * RestoreUISettings refills the controls from it. Nothing is stored in this class between calls,
 * so each load or save reads or writes the shared settings at that moment.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using DRARINIX.LorlaLio;
using DRARINIX.EnSuiteUIUtility;
using Infragistics.Win.UltraWinListView;

namespace DRARINIX.CADDocuments
{
    public partial class TranslationSettingsUI : DRARINIX.LorlaLio.DRARINIXWizard, DRARINIX.EnSuiteUIUtility.ISettingsUI
    {
        private string strProductName;
        /// <summary>
        /// Decides which pages GetSettingsPages returns; the parameterless constructor leaves it at
        /// the enum's default value.
        /// </summary>
        private DRARINIX.EnSuiteUIUtility.ApplicationCategory m_appCategory;

        public TranslationSettingsUI()
        {
            InitializeComponent();
        }    

        public TranslationSettingsUI(string strProdName, DRARINIX.EnSuiteUIUtility.ApplicationCategory appCategory)
        {
            this.strProductName = strProdName;
            this.m_appCategory = appCategory;
            InitializeComponent();
        }

        /// <summary>
        /// Pushes the shared settings into the controls; the values shown are the ones
        /// SaveExportSettings later reads back.
        /// </summary>
        private void LoadExportUISettings()
        {
            // Only the exact text "MSBO" selects the first item. Any other value, including null
            // or different casing, selects "Trimmed Surfaces" and also rewrites the shared
            // setting, so a load can change stored settings.
            if (BatchSettings.m_BatchSettings.IGESOpt.SolidAs == "MSBO")
            {
                this.drarinixSolidAsComboBox.SelectedIndex = 0;
            }
            else
            {
                this.drarinixSolidAsComboBox.SelectedIndex = 1;
                BatchSettings.m_BatchSettings.IGESOpt.SolidAs = "Trimmed Surfaces";
            }

            this.JTmultiBodyoptionExpChkBox.Checked = BatchSettings.m_BatchSettings.JTOpt.MultibodyPartAsJTAssembly;
            this.NxMultiBodyCheckBox.Checked = BatchSettings.m_BatchSettings.UnigraphicsOpt.MultibodyPartAsUGAssembly;
            this.surfTolEditBox.Text = BatchSettings.m_BatchSettings.TessQuality.SurfaceTol.ToString();
            this.curTolEditBox.Text = BatchSettings.m_BatchSettings.TessQuality.CurveTol.ToString();
            this.drarinixSaveAsCheckBox.Checked = Convert.ToBoolean(BatchSettings.m_BatchSettings.autoOpenFileSaveAs.SaveAs);
            // Casts the enum to an index into the three items MONOLITHIC, PER_PART and
            // FULL_SHATTER, so it relies on the enum's numeric order matching the item order; for
            // example, value 1 selects Per Part.
            this.drarinixFileStructureComboBox.SelectedIndex = (int)BatchSettings.m_BatchSettings.JTOpt.FileStructure;
            this.drarinixIGESFileStructureComboBox.SelectedIndex = (int)BatchSettings.m_BatchSettings.IGESOpt.FileStructure;
            this.drarinixSTEPFileStructureComboBox.SelectedIndex = (int)BatchSettings.m_BatchSettings.StepOpt.FileStructure;
            this.drarinixJTAppendInputFileExtChkBox.Checked = Convert.ToBoolean(BatchSettings.m_BatchSettings.JTOpt.bAppendInputFileExt);
            this.drarinixNXAppendInputFileExtChkBox.Checked = Convert.ToBoolean(BatchSettings.m_BatchSettings.UnigraphicsOpt.bAppendInputFileExt);
            this.STEPNURBSCheckBox.Checked = Convert.ToBoolean(BatchSettings.m_BatchSettings.StepOpt.ConvertAsNURBS);
            this.IGESNURBSCheckBox.Checked = Convert.ToBoolean(BatchSettings.m_BatchSettings.IGESOpt.ConvertAsNURBS);
            this.drarinixNXInstancePropertiesExtChkBox.Checked = Convert.ToBoolean(BatchSettings.m_BatchSettings.UnigraphicsOpt.processinstanceprop);
            this.drarinixSTLBColorChkBox.Checked = Convert.ToBoolean(BatchSettings.m_BatchSettings.STLBOpt.ExportColor);
            this.CATIAV5TessDatExportChkBox.Checked = Convert.ToBoolean(BatchSettings.m_BatchSettings.CatiaV5Opt.bExportTessData);
            this.SOLIDWORKSTessDatExportChkBox.Checked = Convert.ToBoolean(BatchSettings.m_BatchSettings.SolidWorksOpt.bExportTessData);
        }

        /// <summary>
        /// Loads the values first, so the returned pages show the current shared settings rather
        /// than designer defaults.
        /// </summary>
        public ArrayList GetSettingsPages()
        {
            LoadExportUISettings();
            ArrayList arrList = new ArrayList();
            // The internal category gets only the General, IGES and STEP pages, with the
            // tessellation tolerance group hidden; every other category gets all eight pages.
            if (m_appCategory == ApplicationCategory.DRARINIXInternal)
            {
                arrList.Add(this.ultraTabPageControl2);
                arrList.Add(this.ultraTabPageControl4);
                arrList.Add(this.ultraTabPageControl7);
                GeneralTessQualityGrpBox.Visible = false;
            }
           else
            {
                arrList.Add(this.ultraTabPageControl2);
                arrList.Add(this.ultraTabPageControl4);
                arrList.Add(this.ultraTabPageControl5);
                arrList.Add(this.ultraTabPageControl6);
                arrList.Add(this.ultraTabPageControl7);
                arrList.Add(this.ultraTabPageControl8);
                arrList.Add(this.ultraTabPageControl9);
                arrList.Add(this.ultraTabPageControl10);
            }
            return arrList;
        }

        /// <summary>
        /// Writes all control values back into the shared settings; this is the inverse of
        /// LoadExportUISettings.
        /// </summary>
        private void SaveExportSettings()
        {
            // Stores the display text "MSBO" or "Trimmed Surfaces", which is the text the load
            // step compares against.
            BatchSettings.m_BatchSettings.IGESOpt.SolidAs = this.drarinixSolidAsComboBox.Text;
            BatchSettings.m_BatchSettings.JTOpt.MultibodyPartAsJTAssembly = this.JTmultiBodyoptionExpChkBox.Checked;
            // Turns the selected index back into the enum, the reverse of the load cast; for
            // example, index 2 becomes value 2.
            BatchSettings.m_BatchSettings.JTOpt.FileStructure = (BatchSettings.FILE_STRUCTURE)this.drarinixFileStructureComboBox.SelectedIndex;
            BatchSettings.m_BatchSettings.UnigraphicsOpt.MultibodyPartAsUGAssembly = this.NxMultiBodyCheckBox.Checked;
            BatchSettings.m_BatchSettings.IGESOpt.FileStructure = (BatchSettings.FILE_STRUCTURE)this.drarinixIGESFileStructureComboBox.SelectedIndex;
            BatchSettings.m_BatchSettings.StepOpt.FileStructure = (BatchSettings.FILE_STRUCTURE)this.drarinixSTEPFileStructureComboBox.SelectedIndex;
            // TryParse always assigns its out value, so this starting value is overwritten either
            // way. Empty or unparsable text stores 0; for example, "0.01" stores 0.01 and "abc"
            // stores 0.
            double tolVal = double.MinValue;
            if (double.TryParse(this.surfTolEditBox.Text, out tolVal))
            {
                BatchSettings.m_BatchSettings.TessQuality.SurfaceTol = tolVal;
            }
            else
            {
                BatchSettings.m_BatchSettings.TessQuality.SurfaceTol = 0;
            }

            tolVal = double.MinValue;
            if (double.TryParse(this.curTolEditBox.Text, out tolVal))
            {
                BatchSettings.m_BatchSettings.TessQuality.CurveTol = tolVal;
            }
            else
            {
                BatchSettings.m_BatchSettings.TessQuality.CurveTol = 0;
            }

            BatchSettings.m_BatchSettings.autoOpenFileSaveAs.SaveAs = this.drarinixSaveAsCheckBox.Checked;
            BatchSettings.m_BatchSettings.JTOpt.bAppendInputFileExt = this.drarinixJTAppendInputFileExtChkBox.Checked;
            BatchSettings.m_BatchSettings.UnigraphicsOpt.bAppendInputFileExt = this.drarinixNXAppendInputFileExtChkBox.Checked;
            BatchSettings.m_BatchSettings.StepOpt.ConvertAsNURBS = this.STEPNURBSCheckBox.Checked;
            BatchSettings.m_BatchSettings.IGESOpt.ConvertAsNURBS = this.IGESNURBSCheckBox.Checked;
            BatchSettings.m_BatchSettings.UnigraphicsOpt.processinstanceprop = this.drarinixNXInstancePropertiesExtChkBox.Checked;
            BatchSettings.m_BatchSettings.STLBOpt.ExportColor = this.drarinixSTLBColorChkBox.Checked;
            BatchSettings.m_BatchSettings.CatiaV5Opt.bExportTessData = this.CATIAV5TessDatExportChkBox.Checked;
            BatchSettings.m_BatchSettings.SolidWorksOpt.bExportTessData = this.SOLIDWORKSTessDatExportChkBox.Checked; 
        }

        /// <summary>
        /// Always returns true because no input is rejected; bad tolerance text is already turned
        /// into 0 by the save step.
        /// </summary>
        public bool SaveValues()
        {
            SaveExportSettings();
            return true;
        }
        
        /// <summary>
        /// Discards unsaved edits by reloading from the shared settings; this can also normalize
        /// SolidAs as the load step does.
        /// </summary>
        public void RestoreUISettings() 
        { 
            LoadExportUISettings(); 
        }
    }
}
