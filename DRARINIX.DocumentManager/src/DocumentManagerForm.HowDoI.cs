using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinGrid;
using DRARINIX;


using DRARINIX.EnSuiteUIUtility;
using DRARINIX.LorlaLio;

using System.Management;

using System.Runtime.Remoting.Metadata.W3cXsd2001;
namespace DRARINIX.DocumentManager
{
    // class DocumentManagerForm

    // Inherits           : System.Windows.Forms.Form
    
    internal partial class DocumentManagerForm : System.Windows.Forms.Form 
    {

        #region member functions

        // SetListViewSizeandImage(string)        
        /// <summary>
        /// Private routine that sets the listview size and the Image gets the appropriate
        /// icon from the Imagelist. This is same procedure as the installed apps 
        /// </summary>
        private void SetListViewSizeandImage(string FeatID, Infragistics.Win.ValueListItem item)
        {
            // Holds the icon name for the small size of this feature; every image source below is
            // searched by this one key.
            string strtoolName = "";
          
            // Set the profile object
            AppProfiles objProf = AppProfiles.GetAppProfileObj();
            // Get the size of the Icon for a given FeatID
            strtoolName = objProf.GetIconOfSize(Convert.ToInt16(FeatID), AppProfiles.ICONSIZE.ICONSIZE16);
            // Set the size to the Listview
            item.ValueList.ItemHeight = 40;
            // Cast the main app to gain access to the below methods implemented in the ApplicationBase
            ApplicationBase appbase = m_pMainApp as ApplicationBase;
            // Get the image from the resource manager
            System.Drawing.Image imgIcon = appbase.GetAppImageFromResource(strtoolName);

            // If the Image was successfuly found set it to the item
            if ( imgIcon  != null )  
            {       
                // Convert th icon to bitmap
                Bitmap BmpIcon = new Bitmap(imgIcon, 24, 24);
                // The resource image is scaled to 24 x 24 so it fits inside the 40 pixel item
                // height set above.
                item.Appearance.Image = BmpIcon;
                // Returning here means a resource image always wins over the image list entries
                // with the same name.
                return;
            }
            else 
            {
                // Cast the main app to gain access to the below methods implemented in the ApplicationBase
                appbase = m_pMainApp as ApplicationBase;
                // Second source, reached only when the resource lookup returns null: the
                // infrastructure image list, looked up by the same icon name.
                System.Windows.Forms.ImageList imgListApp = appbase.GetInfrastructureImageList();
                // Check if the specifed Image is there in the Imagelist or not
                if (imgListApp.Images.ContainsKey(strtoolName))
                {
                    // Image list entries are used at the size the list holds them, not rescaled to
                    // 24 x 24.
                    item.Appearance.Image = imgListApp.Images[strtoolName];
                    return;
                }
                else
                {
                    // Get the image list of the application documents
                    appbase = m_pMainApp as ApplicationBase;
                    // Third and last source: the application documents image list. If the key is
                    // missing here too, the item keeps whatever image it already had.
                    ImageList imgListInfra = appbase.GetAppDocsImageList();
                    // Check if the specifed Image is there in the Imagelist or not
                    if (imgListInfra.Images.ContainsKey(strtoolName))
                    {
                        item.Appearance.Image = imgListInfra.Images[strtoolName];
                    }
                }
                
            }
        }

        // HowDoIComboBox_SelectionChangeCommitted(object, EventArgs)
        // HowDoIComboBox SelectionChangeCommitted Event 
        
        // Time to launch an app, if valid                                                                
        private void HowDoIComboBox_SelectionChangeCommitted(object sender, System.EventArgs e)
        {            
            // Nothing is launched when the committed selection has no item.
            if( HowDoIComboBox.SelectedItem == null )
            {
                return;
            }

            // Convert the FeatureID to an integer
            int val = Convert.ToInt16(HowDoIComboBox.SelectedItem.DataValue);
            // The feature name doubles as the key of the tool in the application menu and as the
            // key of the new list item.
            string Apptoolname = "";
            // Set the profile object
            AppProfiles objProf = AppProfiles.GetAppProfileObj();
            // Gets the feature name of the specifed feature id
            Apptoolname = objProf.GetFeatureName(val);

            // Cast the main app to gain access to the below methods implemented in the ApplicationBase
            ApplicationBase appbase = m_pMainApp as ApplicationBase;
            // Gets the tools of the main applications Application menu
            ToolsCollection Tools = appbase.ApplicationMenu.Tools;
            // Gets the specified tool from the list of tools
            ToolBase Tool = Tools[Apptoolname]; 
            // Initialise the tool with the specified tool name
            ListToolItem DocMenuItem = new ListToolItem(Apptoolname, Apptoolname, true);
            // The event args pair the menu tool found by feature name with a new list item of that
            // same name, so the menu handlers below see the pick as a click on that entry of the
            // application menu.
            ToolClickEventArgs eventargs = new ToolClickEventArgs(Tool,DocMenuItem);

            // Set the state of the tool to be checked
            ToolbarUtility.SetToolCheckState(appbase.ApplicationMenu, Apptoolname, true);
            // Launch the specifed tool event handler
            appbase.InfrastructureItemsToolClick(sender, eventargs);
            // Both handlers get the same args, infrastructure first and then applications; each is
            // handed the pick, whichever group the feature belongs to.
            appbase.ApplicationItemsToolClick(sender, eventargs);

            // Clear the combobox
            HowDoIComboBox.Text = String.Empty;
        
        }
        // ** end HowDoIComboBox_SelectionChangeCommitted(object, EventArgs)


        // HowDoIComboBox_EditorButtonClick(object, EditorButtonEventArgs)        
        /// <summary>
        /// Clears the items of the combobox.
        /// </summary>
        private void HowDoIComboBox_EditorButtonClick( object sender, EditorButtonEventArgs e )
        {
                          
            // The list is cleared for any non-null text, including empty text, so the button
            // empties the list whether or not anything is typed.
            if (HowDoIComboBox.Text != null)
            {
                // First clear the combobox itesss
                HowDoIComboBox.Items.Clear();
                // Close up the dropdown manually
                HowDoIComboBox.CloseUp();
                // Clear its text
                HowDoIComboBox.Text = String.Empty;
                // Select the text is empty
                HowDoIComboBox.SelectedText = String.Empty;  
            }            
           
        }
        // ** end HowDoIComboBox_EditorButtonClick(object, EditorButtonEventArgs)

        
        // HowDoIComboBox_AfterCloseUp(object, EventArgs)        
        // Set combobox to not always in edit mode 
        private void HowDoIComboBox_AfterCloseUp(object sender, System.EventArgs e)
        {
            // Current we dont have any history button or so set the Alwaysineditor mode to false
            HowDoIComboBox.AlwaysInEditMode = false;
                        
        }
        // ** end HowDoIComboBox_AfterCloseUp( object, EventArgs )

        
        #endregion        
    }
    // ** end class DocumentManagerForm

}
