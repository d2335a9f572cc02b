/*
 * A modal dialog that asks for a point-cloud density or a file unit, depending on its mode, and
 * hands the choice back to the caller. The constructor builds the designer controls, then
 * InitializeUI sets the title and shows either the density tab (index 0) or the units tab (index
 * 1). The ValueChanged handlers copy each radio choice into fields that the caller reads through
 * SelectedUnit and CLOUD_DENSITY once the dialog has closed. The Next button closes with OK and
 * the Finish button closes with Cancel.
 */
using DRARINIX.EnSuiteUIUtility;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using System;
using System.Drawing;
using System.Windows.Forms;
using DRARINIX.LorlaLio;
using DRARINIX.Drivers;
using Point = System.Drawing.Point;
using SizeF = System.Drawing.SizeF;
using Size = System.Drawing.Size;

namespace DRARINIX.CADDocuments
{
    public partial class PointCloudUnits : DRARINIXWizard
    {
        /// <summary>
        /// Picks the tab and heading: SAVE_FROMCAD shows density on tab 0, while SAVE_FROMCLOUD and
        /// CLOUD_OPEN show units on tab 1.
        /// </summary>
        public enum POINTCLOUDDLGTYPE
        {
            SAVE_FROMCAD = 0,
            SAVE_FROMCLOUD =1,
            CLOUD_OPEN=2
        };
        /// <summary>
        /// Set to medium only in SAVE_FROMCAD mode; in the other modes it keeps its enum default
        /// unless the density buttons change.
        /// </summary>
        private DRARINIXCloudPntDensity m_CloudDensity;
        /// <summary>
        /// Matches the Millimeter item (index 1) that the designer checks. The designer sets
        /// CheckedIndex before wiring ValueChanged, so this default has to be kept in step by hand.
        /// </summary>
        private string m_selectedUnit = "mm";
        public PointCloudUnits(string dlgname, POINTCLOUDDLGTYPE ptCloudDlgType)
        {
            InitializeComponent();
            InitializeUI(dlgname, ptCloudDlgType);
        }

        private void InitializeUI(string dlgname, POINTCLOUDDLGTYPE ptCloudDlgType)
        {
            switch (ptCloudDlgType)
            {
                case POINTCLOUDDLGTYPE.CLOUD_OPEN:
                    Text = dlgname;
                    drarinixLabel2.Text = "Open File units";
                    drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[1];
                    break;
                case POINTCLOUDDLGTYPE.SAVE_FROMCAD:
                    Text = dlgname;
                    drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[0];
                    // Matches the designer's initial Medium selection (CheckedIndex 1), which
                    // raises no ValueChanged event.
                    m_CloudDensity = DRARINIXCloudPntDensity.CLOUD_MEDIUN;
                    break;
                case POINTCLOUDDLGTYPE.SAVE_FROMCLOUD:
                    Text = dlgname;
                    drarinixLabel2.Text = "Save File units";
                    drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[1];
                    break;
            }
        }


        public string SelectedUnit 
        {
            get { return m_selectedUnit; }
            set { m_selectedUnit = value; }
        }
        public DRARINIXCloudPntDensity CLOUD_DENSITY
        {
            get { return m_CloudDensity; }
        }

        /// <summary>
        /// Maps item order Coarse, Medium, Fine (0, 1, 2) to density values; any other index leaves
        /// the field unchanged.
        /// </summary>
        private void drarinixCloudPointDisplayDensityRadioButton_ValueChanged(object sender, EventArgs e)
        {
            switch (drarinixCloudPointDisplayDensityRadioButton.CheckedIndex)
            {
                case 0:
                    m_CloudDensity = DRARINIXCloudPntDensity.CLOUD_COARSE;
                    break;
                case 1:
                    m_CloudDensity = DRARINIXCloudPntDensity.CLOUD_MEDIUN;
                    break;
                case 2:
                    m_CloudDensity = DRARINIXCloudPntDensity.CLOUD_DENSE;
                    break;
            }
        }



        /// <summary>
        /// Maps index 0 to 3 to "m", "mm", "cm" and "inch". If no item is checked, the index falls
        /// outside these cases and the last unit stays.
        /// </summary>
        private void RadioButton_ValueChanged(object sender, EventArgs e)
        {
            switch ((sender as DRARINIXRadioButton).CheckedIndex)
            {
                case 0:
                    SelectedUnit = "m";
                    break;
                case 1:
                    SelectedUnit = "mm";
                    break;
                case 2:
                    SelectedUnit = "cm";
                    break;
                case 3:
                    SelectedUnit = "inch";
                    break;
                default:
                    break;

            }
            
        }
        /// <summary>
        /// Finish is relabelled Cancel, so it reports Cancel.
        /// </summary>
        private void drarinixButtonFinish_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Tabs 0 and 1 get the same single-step OK/Cancel buttons; tab 2 leaves them as they are.
        /// </summary>
        private void drarinixTabControl1_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            switch (e.Tab.Index)
            {
                case 0:
                    {
                        drarinixButtonNext.Text = "OK";
                        drarinixButtonPrev.Visible = false;
                        drarinixButtonFinish.Text = "Cancel";
                    }
                    break;
                case 1:
                    {
                        drarinixButtonNext.Text = "OK";
                        drarinixButtonPrev.Visible = false;
                        drarinixButtonFinish.Text = "Cancel";
                    }
                    break;
            }
        }

        /// <summary>
        /// Next acts as OK, and the caller then reads the chosen values.
        /// </summary>
        private void drarinixButtonNext_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
