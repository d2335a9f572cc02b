/*
 * A modal dialog hosts a WPF control that lists a fixed set of file extensions and shows, for
 * each, whether its registry thumbnail shellex key holds ES_ThumbNailGuid. The constructor wires
 * the hosted buttons and the key handler, sets the header and footer text, and checks each
 * extension once, so the list is not rechecked while the dialog is open. Edit launches a separate
 * executable with the application name, first copying it into a ThumbNailHandlr folder if needed,
 * and the dialog closes whether or not the launch succeeds.
 */
namespace DRARINIX.EnSuite
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using DRARINIX.LorlaLio;
    using DRARINIX.EnSuiteUIUtility;
    using Microsoft.Win32;


    /// <summary>
    ///  Enables user to de/associate the supported file types from the EnSuite components
    ///  to be associated with the respective shell handlers to display the file's custom thumbnail.
    /// </summary>
    public class WPFViewThumbnailAssociations : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Integration.ElementHost elementHost1;
        private WPFThumbNailAssociationUC wpfthumbnailAsscUC;
        private DRARINIX.LorlaLio.WPFButton EditBtn;
        private DRARINIX.LorlaLio.WPFButton CancelBtn;
        /// <summary>
        /// An extension counts as associated only when its thumbnail shellex key holds this value,
        /// compared case-insensitively.
        /// </summary>
        private string ES_ThumbNailGuid = "{5176DB08-2A36-4C78-81BE-5059A5A2A551}";
        private string m_AppName = string.Empty;
        /// <summary>
        /// The extensions shown, in this order. Each one is checked under HKEY_CLASSES_ROOT when
        /// the dialog is constructed.
        /// </summary>
        private string[] Extensionslist = new string[] 
                                        {".3dxml", ".asm", ".catdrawing", ".catpart",
                                        ".catproduct", ".catshape", ".drw", ".easm",
                                        ".edrw", ".eprt", ".iam", ".ipt", ".par",
                                        ".prt", ".psm", ".pwd", ".sldasm", ".slddrw", ".sldprt"};

        /// <summary>
        /// Initializes a new instance of the <see cref="WPFViewThumbnailAssociations"/> class.
        /// </summary>
        /// <param name="AppName">The ES App name</param>
        public WPFViewThumbnailAssociations(string AppName)
        {
            InitializeComponent();
            this.m_AppName = AppName;

            // The buttons come from the hosted control, which InitializeComponent must create
            // first. The handlers are attached after these assignments.
            this.EditBtn = this.wpfthumbnailAsscUC.EditBtn;
            this.CancelBtn = this.wpfthumbnailAsscUC.CancelBtn;

            this.wpfthumbnailAsscUC.KeyDown += WpfthumbnailAsscUC_KeyDown;
            this.CancelBtn.Click += CancelBtn_Click;
            this.EditBtn.Click += EditBtn_Click;


            wpfthumbnailAsscUC.headerlabel.Content = "The following list shows the association of file extensions with " +
                "\n" + m_AppName + " to show thumbnails in Windows explorer.";

            wpfthumbnailAsscUC.footerlabel.Content = "To change the associations, click on the \"Edit\" button below.\r\n" +
                                                  "This operation requires ADMINISTRATOR rights.";

            foreach (string extn in Extensionslist)
            {
                var isExtnRegistered = this.IsExtnRegistered(extn);
                wpfthumbnailAsscUC.AddListViewItem(extn, isExtnRegistered);
            }
        }

        /// <summary>
        /// Opens the extension's shellex subkey read-only and reads its default value. A missing
        /// key, a missing value or a different GUID all give false.
        /// </summary>
        private bool IsExtnRegistered(string extension)
        {
            using (RegistryKey regkey = Registry.ClassesRoot.OpenSubKey(extension + "\\shellex\\{e357fccd-a995-4576-b01f-234630154e96}", false))
            {
                if (regkey != null)
                {
                    if (string.Compare((string)regkey.GetValue(null), this.ES_ThumbNailGuid, true) == 0)
                        return true;
                    else
                        return false;
                }
            }
            return false;
        }

        private void CancelBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.Close();
        }

        private void WpfthumbnailAsscUC_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {     
            // Compares the key's name as text, so only Escape closes the dialog.
            if(e.Key.ToString() == "Escape" )
              this.Close();
        }

        /// <summary>
        /// Click event to launch the thumbnail association tool to associate/disassociate the file types.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void EditBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // The executable is expected under ThumbNailHandlr in the startup folder. If it is
                // absent there but present in the startup folder itself, it is copied across. Copy
                // errors are ignored, and the launch is still attempted.
                string filePath = System.Windows.Forms.Application.StartupPath + "\\ThumbNailHandlr\\EnSuiteAssociateThumbnails.exe";

                try
                {
                    if (!File.Exists(filePath))
                    {
                        String sourcePath =
                                System.Windows.Forms.Application.StartupPath + "\\EnSuiteAssociateThumbnails.exe";

                        if (File.Exists(sourcePath))
                        {
                            File.Copy(sourcePath, filePath);
                        }
                    }
                }
                catch (Exception err)
                {
                }

                // The arguments are the quoted application name followed by WPF, for example
                // "MyApp" WPF.
                System.Diagnostics.Process.Start(filePath , "\"" + m_AppName + "\" WPF");
            }
            catch (Exception error)
            {
                // Eat the exception in case user cancelled
            }
            finally
            {
                // Runs on success and failure alike, so the dialog always closes after Edit.
                Close();
            }
        }

      
       protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);

        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(
                    typeof(WPFViewThumbnailAssociations));
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.wpfthumbnailAsscUC = new WPFThumbNailAssociationUC();
            this.SuspendLayout();
            // 
            // elementHost1
            // 
            this.elementHost1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost1.Location = new System.Drawing.Point(0, 0);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(400, 602);
            this.elementHost1.AutoSize = true;
            this.elementHost1.TabIndex = 3;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = this.wpfthumbnailAsscUC;
            // 
            // ViewThumbNailAssociations
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.elementHost1);
            this.ClientSize = new System.Drawing.Size(400, 602);
            this.ControlBox = false;
            this.Name = "ViewThumbNailAssociations";
            this.ShowInTaskbar = false;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Thumbnails";
            this.ResumeLayout(false);
        }
    }
}
