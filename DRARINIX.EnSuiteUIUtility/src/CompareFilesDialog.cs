/*
 * Collects the open documents that are both ICADDocument and IFormatDocument and have a source
 * file name, and offers them in two rows, source and target. Each row has a combo box of those
 * names and a Browse button that writes a file path into it. After OK, the caller reads each row
 * with GetSelection. A row gives a model number only while its text is still the chosen open
 * document.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Asks for the two models of a compare (GeneralUtility.PrepareCompareFiles): an open CAD document or a file each.
    /// </summary>
    internal class CompareFilesDialog : Form
    {
        /// <summary>
        /// Index 0 is the source row, index 1 the target row.
        /// </summary>
        private readonly ComboBox[] m_Files = new ComboBox[2];

        private readonly ArrayList m_Documents = new ArrayList();

        public CompareFilesDialog(ArrayList openedDocuments)
        {
            Text = "Compare";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(480, 130);
            // Only qualifying documents are kept, in their order, so position i in m_Documents is
            // item i in both combo boxes.
            foreach (object item in openedDocuments)
            {
                if (item is ICADDocument && item is IFormatDocument && ((IFormatDocument)item).SourceFileName != null)
                    m_Documents.Add(item);
            }
            string[] captions = { "Source model:", "Target model:" };
            for (int i = 0; i < 2; i++)
            {
                Controls.Add(new Label { Text = captions[i], Location = new Point(10, 14 + i * 36), AutoSize = true });
                ComboBox files = new ComboBox { Location = new Point(100, 10 + i * 36), Width = 290 };
                foreach (IFormatDocument document in m_Documents)
                    files.Items.Add(document.SourceFileName);
                // Row 0 preselects the first document and row 1 the second, so two or more
                // documents give different defaults. With one document only the source row is
                // filled, and with none both rows start empty.
                if (files.Items.Count > i)
                    files.SelectedIndex = i;
                m_Files[i] = files;
                Controls.Add(files);
                Button browse = new Button { Text = "Browse...", Location = new Point(396, 9 + i * 36), Width = 75 };
                // files is declared inside the loop, so each Browse handler writes into its own
                // row.
                browse.Click += delegate
                {
                    using (OpenFileDialog dialog = new OpenFileDialog())
                    {
                        ArrayList fileTypes = null;
                        FileDialogs.FilterList = null;
                        dialog.Filter = FileDialogs.GetDlgFilter(FILEDIALOGOPTION.OPEN, ref fileTypes);
                        // Only the text changes; a path from here does not match an open document
                        // in GetSelection.
                        if (dialog.ShowDialog(this) == DialogResult.OK)
                            files.Text = dialog.FileName;
                    }
                };
                Controls.Add(browse);
            }
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(310, 95), Width = 75 };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(396, 95), Width = 75 };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The file of a row and, when it is an open document, its model number (else -1).</summary>
        public void GetSelection(int row, out string fileName, out int modelNumber)
        {
            // row must be 0 or 1.
            ComboBox files = m_Files[row];
            fileName = files.Text;
            modelNumber = -1;
            // The text must still equal the selected item. If a row picked an open document and
            // Browse then wrote another path, the texts differ and the row gives -1.
            if (files.SelectedIndex >= 0 && files.SelectedIndex < m_Documents.Count && files.Text == (string)files.SelectedItem)
                modelNumber = ((ICADDocument)m_Documents[files.SelectedIndex]).ModelNumber;
        }
    }
}
