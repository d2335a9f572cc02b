/*
 * A print form built on the wizard base that shows the current page settings read-only and lets
 * the user open printer setup, preview or print. The setup dialog and the preview both use the
 * same printDocument, so settings chosen in setup carry into preview and printing. Each page
 * request from that document is passed to subscribers of PrintPage.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace DRARINIX.LorlaLio
{
    public partial class DRARINIXPrintDialog : DRARINIXWizard
    {
        /// <summary>
        /// Raises the print page risen by this Print Dialog
        /// </summary>
        public event PrintPageEventHandler PrintPage;
      
       public DRARINIXPrintDialog()
        {
            InitializeComponent();
            // Landscape must be set before InitializeSettings so the orientation box reads
            // "Landscape".
            printDialog.Document.DefaultPageSettings.Landscape = true;
            InitializeSettings();
        }

        public string DocumentName 
        {
            set { printDocument.DocumentName = value; }
        }

        private void InitializeSettings()
        {
            orientationTextBox.Text = printDialog.Document.DefaultPageSettings.Landscape ? "Landscape" : "Portrait";
            paperSizeTextBox.Text = printDialog.PrinterSettings.DefaultPageSettings.PaperSize.PaperName;
            paperSourceTextBox.Text = printDialog.PrinterSettings.DefaultPageSettings.PaperSource.SourceName;
            printerTextBox.Text = printDialog.PrinterSettings.PrinterName;
        }

        private void printSetupBtn_Click(object sender, EventArgs e)
        {
            DialogResult result = printDialog.ShowDialog(this);
            // Refreshing runs even after Cancel, so the boxes match the printer settings either
            // way; only OK prints at once.
            InitializeSettings();

            if (result == DialogResult.OK)
               printDocument.Print();
        }

        private void printPreviewBtn_Click(object sender, EventArgs e)
        {
            printPreviewDialog.ShowDialog(this);
        }

        private void drarinixButtonNext_Click(object sender, EventArgs e)
        {
            printDocument.Print();
        }

        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Without a subscriber, nothing is drawn on the page.
            if (PrintPage != null)
                PrintPage(sender, e);
        }

        private void drarinixButtonFinish_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
