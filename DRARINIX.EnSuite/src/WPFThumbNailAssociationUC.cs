/*
 * Shows which CAD file extensions are associated with a thumbnail handler and lets the user change
 * them. The WPF user control builds striped rows, each showing an extension name with a yes or no
 * icon. The WinForms form's constructor reads the registry for each designer list item's Key and
 * sets its Yes or No image. Edit runs an external associate program with the app name and then
 * closes the form.
 */
using DRARINIX.LorlaLio;
using DRARINIX.EnSuiteUIUtility;
using Infragistics.Win;
using Microsoft.Win32;
using System;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace DRARINIX.EnSuite
{
    /// <summary>
    /// Interaction logic for WPFThumbNailAssociationUC.xaml
    /// </summary>
    public partial class WPFThumbNailAssociationUC : UserControl
    {
        /// <summary>
        /// Counts rows added, starting at 1 and never reset, so colours alternate across every
        /// call.
        /// </summary>
        int index = 1;
        public WPFThumbNailAssociationUC()
        {
            InitializeComponent();
        }
        public void AddListViewItem(string text, bool IsRegistered)
        {
            // Null or empty text adds no row and leaves index unchanged, so the stripe pattern is
            // not broken.
            if (string.IsNullOrEmpty(text))
                return;
            ListViewItem item = new ListViewItem();
            item.Height = 20;
            Image img = new Image();
            img.Width = img.Height = 15;
            // Registered extensions get Yes.png; all others get No.png.
            string imgpath = "./Resources/Yes.png";
            if (!IsRegistered)
                imgpath = "./Resources/No.png";
            img.Source = new BitmapImage(new Uri(imgpath, UriKind.Relative));
            WPFTextBlock txtBlk = new WPFTextBlock();
            txtBlk.Width = 150;
            txtBlk.Text = text;
            txtBlk.Foreground = new SolidColorBrush(Color.FromArgb(255, 30, 30, 30));
            txtBlk.FontFamily = new System.Windows.Media.FontFamily("Sego UI");
            txtBlk.FontSize = 12.5;
            txtBlk.FontWeight = FontWeights.Normal;
            txtBlk.HorizontalAlignment = HorizontalAlignment.Left;
            txtBlk.VerticalAlignment = VerticalAlignment.Bottom;
            txtBlk.Background = System.Windows.Media.Brushes.Transparent;
            // The text is added before the image, so with DockPanel's default last-child fill the
            // icon takes the space to the right of the 150-wide text.
            DockPanel dp = new DockPanel();
            dp.Children.Add(txtBlk);
            dp.Children.Add(img);
            item.Content = dp;
            // Example: rows 1, 3 and 5 get light blue and rows 2 and 4 get white, matching the
            // designer list's alternating colours.
            if (index % 2 == 0)
            {
                item.Background = System.Windows.Media.Brushes.White;
            }
            else
            {
                item.Background = new SolidColorBrush(Color.FromArgb(255, 219, 237, 251));
            }
            this.ExtensionListView.Items.Add(item);
            index += 1;
        }
    }

    public partial class ViewThumbNailAssociations : CommonToolBaseForm
    {
        /// <summary>
        /// An extension counts as registered only when its shellex subkey's default value equals
        /// this string.
        /// </summary>
        private string ES_ThumbNailGuid = "{5176DB08-2A36-4C78-81BE-5059A5A2A551}";
        private string m_AppName = string.Empty;
        public ViewThumbNailAssociations(string AppName)
        {
            InitializeComponent();
            m_AppName = AppName;
            this.MasterGroupBox.Appearance.BackColor = System.Drawing.Color.White;
            this.SaveBtn.Appearance.Image = Properties.Resources.Security;
            // Replaces the designer header text so it names the application passed in.
            this.drarinixHeaderLbl.Text = "The following list shows the association of file extensions with " + m_AppName + " to show thumbnails in Windows explorer.";
            // Each item's Key is an extension such as ".sldprt", set in the designer, and is used
            // directly as the registry subkey name.
            foreach (Infragistics.Win.UltraWinListView.UltraListViewItem lvItem in this.ExtnsListView.Items)
            {
                if (IsExtnRegistered(lvItem.Key))
                {
                    lvItem.Appearance.Image = Properties.Resources.Yes;
                }
                else
                {
                    lvItem.Appearance.Image = Properties.Resources.No;
                }
            }

        }
        bool IsExtnRegistered(string extension)
        {
            // Opens the subkey read-only; a missing key gives null and the method returns false.
            using (RegistryKey rk = Registry.ClassesRoot.OpenSubKey(extension + "\\shellex\\{e357fccd-a995-4576-b01f-234630154e96}", false))
            {
                if (rk != null)
                {
                    // GetValue(null) reads the default value; the case-insensitive compare means a
                    // lowercase GUID still matches, and a missing value compares unequal.
                    var dflt = (string)rk.GetValue(null);
                    if (string.Compare(dflt, ES_ThumbNailGuid, true) == 0)
                        return true;
                    else
                        return false;
                }
            }
            return false;
        }
        private void CancelBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void EditBtn_Click(object sender, EventArgs e)
        {
            try
            {
                string EnSuiteTHDll = System.Windows.Forms.Application.StartupPath + @"\ThumbNailHandlr\EnSuiteAssociateThumbnails.exe";
                try
                {
                    // If the program is missing from the subfolder, it is copied from the startup
                    // folder; a copy failure is ignored, so the launch is still attempted.
                    if (!System.IO.File.Exists(EnSuiteTHDll))
                    {
                        string CopyFrom = System.Windows.Forms.Application.StartupPath + @"\EnSuiteAssociateThumbnails.exe";
                        if (System.IO.File.Exists(CopyFrom))
                        {
                            System.IO.File.Copy(CopyFrom, EnSuiteTHDll);
                        }
                    }
                }
                catch (Exception)
                {

                }
                // Quotes are stripped from the app name so it stays one quoted argument: for
                // example, My "X" becomes "My X" INF, and null becomes "" INF.
                System.Diagnostics.Process.Start(EnSuiteTHDll, "\"" + (m_AppName ?? string.Empty).Replace("\"", string.Empty) + "\" INF");
            }
            catch (Exception)
            {
            }
            finally
            {
                // The form closes whether the launch succeeded or threw.
                Close();
            }
        }
    }

}
