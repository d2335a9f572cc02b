/*
 * Moves CAD viewer options between the shared CADSettings.m_CADSettings object and the controls
 * built by InitializeComponent. A host first calls GetSettingsPages, which loads the current
 * values and returns only the Viewer tab page. SaveValues copies control state back into the
 * shared object and then calls CADSettings.SaveCADSettingXmlFile. RestoreUISettings reloads the
 * controls, which drops unsaved edits. The constructor refills two combo boxes from enums so that
 * their selected indexes can be cast to and from enum values, and the event handlers keep
 * dependent controls in step and open the operating system's default-apps UI.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DRARINIX.EnSuiteUIUtility;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;
using DRARINIX.LorlaLio;
using Microsoft.Win32;
using System.Diagnostics;
using DRARINIX.CADDocuments;
namespace DRARINIX.CADDocuments
{
    public partial class CADSettingsUI : DRARINIXWizard, ISettingsUI
    {
        /// <summary>
        /// Product name captured at construction; it is passed to the file-association launchers
        /// and used as the caption of their error boxes.
        /// </summary>
        private  string         strApplicationName; 
        /// <summary>
        /// Initializes a new instance of the <see cref="CADSettingsUI"/> class.
        /// </summary>
        public CADSettingsUI(string strProductName, ApplicationCategory appCategory)
        {            
            // Must run first: the two populate calls below clear the designer items in selectCB
            // and horizontalCB and refill them from enums. Setting horizontalCB's index can raise
            // horizontalCB_ValueChanged, which rebuilds verticalCB.
            InitializeComponent();
            this.PopulateViewAsCADComboBox(typeof(VIEW_AS_CAD_TYPE), this.selectCB, strProductName);
            this.PopulateComboBox(typeof(FRONT_VIEW_DIRECTIONS), this.horizontalCB);
            strApplicationName = strProductName;
            // With a product name of "App", the label reads "To add/view file associations with
            // App, click".
            MngAssociationLabel.Text += strProductName + ", click";

            // Item 0 of each background group becomes "Use default colors applied by <product>",
            // which is the choice that NeedCADBackGroundColor and
            // NeedCADBackGroundColorForDrawingDoc map to.
            this.BackGrndClrRB.Items[0].DisplayText += strProductName;
            this.DrawingDocBackGrndClrRB.Items[0].DisplayText += strProductName;               
        }

        #region Load Settings
        /// <summary>
        /// Loads the CAD settings into the controls.
        /// </summary>
        public void LoadCADSettings()
        {            
            //Loading Units
            this.drarinixDecimalUnitComboBox.SelectedIndex = CADSettings.m_CADSettings.units.decimalPoint;           
            //Loading Model Tree
            this.drarinixModelTreeCheckBox.Checked = CADSettings.m_CADSettings.TreeViewOnOff.TreeView;
            this.drarinixShowOnlyAsmStructureCheckBox.Checked = CADSettings.m_CADSettings.TreeViewOnOff.ShowOnlyAsmStructure;            
           //Loading Default Document Units            
            this.drarinixDefaultDocumentUnitsComboBox.SelectedIndex =  CADSettings.m_CADSettings.units.defaultUnitIdx;            
            //Loading Standard View
            this.StandardViewRB.CheckedIndex = CADSettings.m_CADSettings.standardView.Mode;
            // These indexes are enum values cast to int, so the item order must match the order in
            // which the enums were listed during construction.
            this.selectCB.SelectedIndex = (int)CADSettings.m_CADSettings.standardView.ViewAsCAD;
            this.horizontalCB.SelectedIndex = (int)CADSettings.m_CADSettings.standardView.FrontViewHorDir;
            // Order matters: setting horizontalCB can rebuild verticalCB and reset it to 0, so the
            // stored vertical index is applied only after that. The stored value is an index into
            // the filtered vertical list, not an enum value.
            this.verticalCB.SelectedIndex = (int)CADSettings.m_CADSettings.standardView.FrontViewverDir;

            this.camToolBarDockPosComboBox.SelectedIndex = (int)CADSettings.m_CADSettings.CameraToolBarDockStyle;

            // Per the designer item order, index 0 is RGB, 1 is BGR and 2 is None. Index 2 makes
            // Colorlabel visible through the ValueChanged handler.
            this.stlBColorSchemeComboBox.SelectedIndex = CADSettings.m_CADSettings.STLBColorFormat;

            // A stored color is used only when the array exists and none of its three channels is
            // -1. Otherwise the picker keeps its designer default, (160,160,180) for top or White
            // for bottom. FromArgb throws ArgumentException for a channel outside 0–255.
            if (CADSettings.m_CADSettings.BackGroundTopColor != null && CADSettings.m_CADSettings.BackGroundTopColor[0] != -1
                && CADSettings.m_CADSettings.BackGroundTopColor[1] != -1 && CADSettings.m_CADSettings.BackGroundTopColor[2] != -1)
            {
                TopcolorPicker.Color = System.Drawing.Color.FromArgb((int)CADSettings.m_CADSettings.BackGroundTopColor[0],
                    (int)CADSettings.m_CADSettings.BackGroundTopColor[1],
                    (int)CADSettings.m_CADSettings.BackGroundTopColor[2]);
            }

            if (CADSettings.m_CADSettings.BackGroundBottomColor != null && CADSettings.m_CADSettings.BackGroundBottomColor[0] != -1
                           && CADSettings.m_CADSettings.BackGroundBottomColor[1] != -1 && CADSettings.m_CADSettings.BackGroundBottomColor[2] != -1)
            {
                BottomcolorPicker.Color = System.Drawing.Color.FromArgb((int)CADSettings.m_CADSettings.BackGroundBottomColor[0],
                    (int)CADSettings.m_CADSettings.BackGroundBottomColor[1],
                    (int)CADSettings.m_CADSettings.BackGroundBottomColor[2]);
            }

            // True selects item 0 (product default colors) and false selects item 1 (specify
            // colors). The pickers above are filled either way, so stored colors stay visible when
            // they are not in use.
            if (CADSettings.m_CADSettings.NeedCADBackGroundColor)
            {
                this.BackGrndClrRB.CheckedIndex = 0;
            }
            else
            {
                this.BackGrndClrRB.CheckedIndex = 1;
            }            


            // Same -1 and null rule as the 3D colors, applied to the 2D document pickers.
            if (CADSettings.m_CADSettings.DrawingDocBackGroundTopColor != null && CADSettings.m_CADSettings.DrawingDocBackGroundTopColor[0] != -1
                && CADSettings.m_CADSettings.DrawingDocBackGroundTopColor[1] != -1 && CADSettings.m_CADSettings.DrawingDocBackGroundTopColor[2] != -1)
            {
                DrawingDocTopcolorPicker.Color = System.Drawing.Color.FromArgb((int)CADSettings.m_CADSettings.DrawingDocBackGroundTopColor[0],
                    (int)CADSettings.m_CADSettings.DrawingDocBackGroundTopColor[1],
                    (int)CADSettings.m_CADSettings.DrawingDocBackGroundTopColor[2]);
            }

            if (CADSettings.m_CADSettings.DrawingDocBackGroundBottomColor != null && CADSettings.m_CADSettings.DrawingDocBackGroundBottomColor[0] != -1
                           && CADSettings.m_CADSettings.DrawingDocBackGroundBottomColor[1] != -1 && CADSettings.m_CADSettings.DrawingDocBackGroundBottomColor[2] != -1)
            {
                DrawingDocBottomcolorPicker.Color = System.Drawing.Color.FromArgb((int)CADSettings.m_CADSettings.DrawingDocBackGroundBottomColor[0],
                    (int)CADSettings.m_CADSettings.DrawingDocBackGroundBottomColor[1],
                    (int)CADSettings.m_CADSettings.DrawingDocBackGroundBottomColor[2]);
            }

            if (CADSettings.m_CADSettings.NeedCADBackGroundColorForDrawingDoc)
            {
                this.DrawingDocBackGrndClrRB.CheckedIndex = 0;
            }
            else
            {
                this.DrawingDocBackGrndClrRB.CheckedIndex = 1;
            }

        }

        

        /// <summary>
        /// Shows the "colors are ignored" note only while the third item, None, is selected.
        /// </summary>
        private void StlBColorSchemeComboBox_ValueChanged(object sender, EventArgs e)
        {
            if (this.stlBColorSchemeComboBox.SelectedIndex == 2)
                this.Colorlabel.Visible = true;
            else
                this.Colorlabel.Visible = false;
        }
        #endregion 

        
        #region Save Settings
        /// <summary>
        /// Saves the CADsettings.
        /// </summary>
        private void SaveCADSettings()
        {
            //Saving Units
           CADSettings.m_CADSettings.units.decimalPoint = this.drarinixDecimalUnitComboBox.SelectedIndex;
            //Saving ModelTree
           CADSettings.m_CADSettings.TreeViewOnOff.TreeView = this.drarinixModelTreeCheckBox.Checked;
           CADSettings.m_CADSettings.TreeViewOnOff.ShowOnlyAsmStructure = this.drarinixShowOnlyAsmStructureCheckBox.Checked;          
           //Saving Default Document Units
            CADSettings.m_CADSettings.units.defaultUnitIdx = this.drarinixDefaultDocumentUnitsComboBox.SelectedIndex;
            
           //Saving Standard View
            CADSettings.m_CADSettings.standardView.Mode = this.StandardViewRB.CheckedIndex;
            CADSettings.m_CADSettings.standardView.ViewAsCAD = (VIEW_AS_CAD_TYPE)(this.selectCB.SelectedIndex);
            CADSettings.m_CADSettings.standardView.FrontViewHorDir = (FRONT_VIEW_DIRECTIONS)(this.horizontalCB.SelectedIndex);
            // Saved as the raw index into the filtered vertical list, with no enum cast, which
            // mirrors the int cast used on load.
            CADSettings.m_CADSettings.standardView.FrontViewverDir = this.verticalCB.SelectedIndex;

            CADSettings.m_CADSettings.CameraToolBarDockStyle = (TOOLBAR_DOCK_STYLE)this.camToolBarDockPosComboBox.SelectedIndex;
            CADSettings.m_CADSettings.STLBColorFormat = this.stlBColorSchemeComboBox.SelectedIndex;

            // CheckedIndex 0 means the product's default colors. Index 1, or -1 when nothing is
            // checked, stores false.
            CADSettings.m_CADSettings.NeedCADBackGroundColor = (this.BackGrndClrRB.CheckedIndex == 0);
            // The picker colors are written even when defaults are chosen. The R, G and B bytes
            // are always 0–255, so a saved color never carries the -1 marker that the loader
            // skips.
            CADSettings.m_CADSettings.BackGroundTopColor[0] = this.TopcolorPicker.Color.R;
            CADSettings.m_CADSettings.BackGroundTopColor[1] = this.TopcolorPicker.Color.G;
            CADSettings.m_CADSettings.BackGroundTopColor[2] = this.TopcolorPicker.Color.B;
            CADSettings.m_CADSettings.BackGroundBottomColor[0] = this.BottomcolorPicker.Color.R;
            CADSettings.m_CADSettings.BackGroundBottomColor[1] = this.BottomcolorPicker.Color.G;
            CADSettings.m_CADSettings.BackGroundBottomColor[2] = this.BottomcolorPicker.Color.B;

            CADSettings.m_CADSettings.NeedCADBackGroundColorForDrawingDoc = (this.DrawingDocBackGrndClrRB.CheckedIndex == 0);
            CADSettings.m_CADSettings.DrawingDocBackGroundTopColor[0] = this.DrawingDocTopcolorPicker.Color.R;
            CADSettings.m_CADSettings.DrawingDocBackGroundTopColor[1] = this.DrawingDocTopcolorPicker.Color.G;
            CADSettings.m_CADSettings.DrawingDocBackGroundTopColor[2] = this.DrawingDocTopcolorPicker.Color.B;
            CADSettings.m_CADSettings.DrawingDocBackGroundBottomColor[0] = this.DrawingDocBottomcolorPicker.Color.R;
            CADSettings.m_CADSettings.DrawingDocBackGroundBottomColor[1] = this.DrawingDocBottomcolorPicker.Color.G;
            CADSettings.m_CADSettings.DrawingDocBackGroundBottomColor[2] = this.DrawingDocBottomcolorPicker.Color.B;
            

        }
        #endregion

        #region ISettingsUI Members

        /// <summary>
        /// Loads the settings before handing out the page, so the page shows the shared settings
        /// each time it is requested. Only the inner Viewer page is returned, without the outer
        /// wizard tab or the title.
        /// </summary>
        public ArrayList GetSettingsPages()
        {
            LoadCADSettings();
            return new ArrayList() { ultraTabPageControl3 };
        }

        /// <summary>
        /// Returns true whenever no exception is thrown. Errors from copying the values or writing
        /// the file reach the caller.
        /// </summary>
        public bool SaveValues()
        {
            SaveCADSettings();
            CADSettings.SaveCADSettingXmlFile();
            
            return true;            
        }

        /// <summary>
        /// Reloads the controls from the shared object and discards any edits not yet passed
        /// through SaveValues.
        /// </summary>
        public void RestoreUISettings()
        {
            LoadCADSettings();
        }

        #endregion

        #region Event Handlers
        /// <summary>
        /// Handles the ValueChanged event of the StandardViewRB control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void StandardViewRB_ValueChanged(object sender, EventArgs e)
        {
            // Index 0 uses the default view of the CAD type chosen in selectCB. Index 1 lets the
            // user pick front-view directions in panel1. Any other value, such as -1, leaves the
            // enabled states unchanged.
            switch (StandardViewRB.CheckedIndex)
            {
                case 0:
                    selectCB.Enabled = true;
                    panel1.Enabled = false;
                    break;

                case 1:
                    selectCB.Enabled = false;
                    panel1.Enabled = true;
                    break;
            }
        }

        private void horizontalCB_ValueChanged(object sender, EventArgs e)
        {
            // Removes the leading sign character, so "+X" becomes "X". Throws
            // NullReferenceException if no item is selected.
            string selectedstring = this.horizontalCB.SelectedItem.DisplayText.Remove(0,1);
            verticalCB.Items.Clear();
            foreach (string name in Enum.GetNames(typeof(FRONT_VIEW_DIRECTIONS)))
            {
                string value = ((EnumUtility.StringValueOf((FRONT_VIEW_DIRECTIONS)Enum.Parse(typeof(FRONT_VIEW_DIRECTIONS), name))));             
              
                // Skips every direction string that contains the axis letter, so with "X" both
                // "+X" and "-X" are left out and the vertical axis cannot match the horizontal
                // one.
                if (!value.Contains(selectedstring))
                {
               verticalCB.Items.Add(value);

                }                

            }
            // Every change to the horizontal direction resets the vertical choice to the first
            // remaining item.
            this.verticalCB.SelectedIndex = 0;
            
        }

        /// <summary>
        /// Populates the combo box with the values of an enum.
        /// </summary>
        /// <param name="enumType">Type of the enum.</param>
        /// <param name="comboBox">The combo box.</param>
        private void PopulateComboBox(Type enumType, DRARINIXComboBox comboBox)
        {
            comboBox.Items.Clear();
            foreach (string name in Enum.GetNames(enumType))
            {
                // Items are added in Enum.GetNames order, which follows the members' underlying
                // values. The casts in load and save treat index i as enum value i, which holds
                // when the members are numbered from 0 without gaps.
                string value = (EnumUtility.StringValueOf((Enum)Enum.Parse(enumType, name)));
                comboBox.Items.Add(value);
            }
            comboBox.SelectedIndex = 0;
        }
        /// <summary>
        /// Populates the view as CAD combo box.
        /// </summary>
        /// <param name="enumType">Type of the enum.</param>
        /// <param name="comboBox">The combo box.</param>
        /// <param name="sAppName">Application Name</param>
        private void PopulateViewAsCADComboBox(Type enumType, DRARINIXComboBox comboBox, string sAppName)
        {
            comboBox.Items.Clear();
            foreach (string name in Enum.GetNames(enumType))
            {
                string value = (EnumUtility.StringValueOf((Enum)Enum.Parse(enumType, name)));
                // Only the display text changes. The item keeps its position, so the saved index
                // still maps to the same VIEW_AS_CAD_TYPE member, and a null or empty name leaves
                // "Default" in place.
                if ((value == "Default") && !string.IsNullOrEmpty(sAppName))
                {
                    value = sAppName;
                }
                comboBox.Items.Add(value);
            }
            comboBox.SelectedIndex = 0;
        }        

        private void MngFileAssosicationBtn_Click(object sender, EventArgs e)
        {            
            // Chooses one of three paths. Before Fall Creators Update it opens the Control Panel
            // Default Programs page. Below build 22000, Windows 11's first build, it uses the
            // ManageWindowsFileAssociations helper, where a non-zero return counts as failure.
            // From build 22000 it opens the Settings default-apps URI.
            if (!HasFallCreatorsUpdate())
            {
                try
                {
                    // Any exception from starting the Control Panel page is caught and shown as
                    // the generic message.
                    Process.Start("control", "/name Microsoft.DefaultPrograms /page pageDefaultProgram\\pageAdvancedSettings?pszAppName=" + strApplicationName);
                }
                catch
                {
                    MessageBox.Show("Could not display the file association manager. Please repair the installation and try again.", strApplicationName);
                }
               
            }
            else
            {
                if (Environment.OSVersion.Version.Build < 22000)
                {
                    FileAssociations.ManageWindowsFileAssociations manageWindowsFileAssociations = new FileAssociations.ManageWindowsFileAssociations();
                    if(manageWindowsFileAssociations.LaunchAssociationApp(strApplicationName) != 0)
                    {
                        MessageBox.Show("Could not display the file association manager. Please repair the installation and try again.", strApplicationName);
                    }
                }
                else
                {
                    try
                    {
                        Process.Start("ms-settings:defaultapps?registeredAppMachine=" + strApplicationName);
                    }
                    catch
                    {
                        MessageBox.Show("Could not display the file association manager. Please repair the installation and try again.", strApplicationName);
                    }
                 
                }
             }
        }

        bool HasFallCreatorsUpdate()
        {
            string releaseId = "";
            string majorVersion = "";
            try
            {
                // Registry.GetValue returns null when the key is missing, so ToString throws and
                // the catch returns false. When only the value is missing, it returns the ""
                // default, which is handled by the check below.
                releaseId = Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "ReleaseId", "").ToString();
                majorVersion = Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "CurrentMajorVersionNumber", "").ToString();
            }
            catch (Exception)
            {
                // if we have trouble finding this value, it's probably because we're on an earlier version that doesn't have it
                 return false;
            }

            // Worked cases: major "10" with ReleaseId "1803" returns true, and "10" with "1703"
            // returns false. A value other than "10", such as "6", returns false.
            if (majorVersion == "" || releaseId == "")
                return false;

            //Windows 10 2017 Fall Creators Update is MajorVersion 10 and ReleaseID 1709.
            if (majorVersion == "10" && Convert.ToInt64(releaseId) >= 1709)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private void infoPicBox_Click(object sender, EventArgs e)
        {
            // Shows the same tooltip text for 2000 ms at the picture box, so a click gives what
            // hovering gives.
            toolTip1.Show(toolTip1.GetToolTip(unitsInfoPicBox), this.unitsInfoPicBox, 2000);
        }
        
        #endregion Event Handlers

        
    }

}
