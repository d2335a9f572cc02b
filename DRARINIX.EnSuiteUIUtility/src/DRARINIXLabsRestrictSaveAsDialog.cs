/*
 * A fixed-size modal form that shows one message about a product limit, with OK alone or with OK
 * and Cancel. Both public constructors chain to the private one, which lays out the controls
 * first. The invoker constructor always asks to continue and builds its text in UpdateMessage,
 * which SetAppName_SalesEmail runs again, so the name and contact can be set after construction.
 * The message-type constructor writes its text once and leaves m_Invoker null.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Tells the user of a licence-less (labs) product what the product does not allow: a tool or file type that
    /// only the commercial product has, the number of files left, or opening several files at once.
    /// </summary>
    public class DRARINIXLabsRestrictSaveAsDialog : Form
    {
        private readonly Label m_Message = new Label();

        private readonly string m_Invoker;

        private readonly bool m_IsLicensed;

        private string m_SalesContact = string.Empty;

        private string m_ApplicationName = "This product";

        /// <summary>A tool or operation ("FileOpen-.ext" for a file type) the commercial product has.</summary>
        public DRARINIXLabsRestrictSaveAsDialog(string invoker, bool isLicensed)
            : this(true)
        {
            m_Invoker = invoker;
            m_IsLicensed = isLicensed;
            UpdateMessage();
        }

        public DRARINIXLabsRestrictSaveAsDialog(LabS_APP_INFO_MSG_TYPE messageType)
            : this(messageType == LabS_APP_INFO_MSG_TYPE.LIC_COUNT_LABS)
        {
            // The number of files left is read once, here, so the text does not change while the
            // dialog is open.
            if (messageType == LabS_APP_INFO_MSG_TYPE.LIC_COUNT_LABS)
                m_Message.Text = "You can open " + GeneralUtility.GetNumofFilesLeft() + " more file(s) with this product. Do you want to open the file?";
            else
                m_Message.Text = "This product opens one file at a time. Drop a single file to open it.";
        }

        /// <summary>
        /// With askToContinue, Cancel is added and OK moves left to x 252 so the two buttons sit
        /// side by side; otherwise OK stands alone at x 333.
        /// </summary>
        private DRARINIXLabsRestrictSaveAsDialog(bool askToContinue)
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 140);
            m_Message.SetBounds(12, 12, 396, 80);
            Controls.Add(m_Message);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(askToContinue ? 252 : 333, 104) };
            Controls.Add(ok);
            AcceptButton = ok;
            if (askToContinue)
            {
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(333, 104) };
                Controls.Add(cancel);
                CancelButton = cancel;
            }
            else
            {
                // OK is also the cancel button here, so Escape closes the dialog with
                // DialogResult.OK.
                CancelButton = ok;
            }
        }

        /// <summary>The product's name and the company's sales contact the message gives.</summary>
        public void SetAppName_SalesEmail(string applicationName, string companyNameSalesEmail)
        {
            m_ApplicationName = applicationName;
            m_SalesContact = companyNameSalesEmail;
            UpdateMessage();
        }

        private void UpdateMessage()
        {
            // A dialog built from a message type has no invoker, so its fixed text is kept when
            // SetAppName_SalesEmail runs.
            if (m_Invoker == null)
                return;
            // For example, "FileOpen-.step" becomes "Opening .step files".
            string what = m_Invoker.StartsWith("FileOpen-") ? "Opening " + m_Invoker.Substring("FileOpen-".Length) + " files" : m_Invoker;
            if (m_Invoker.StartsWith("FileOpen-") && !m_IsLicensed)
                m_Message.Text = m_ApplicationName + " cannot open more files: the number of files it may open is used up.";
            else
                m_Message.Text = what + " is available in the commercial product.";
            // An empty contact adds no sentence.
            if (m_SalesContact.Length > 0)
                m_Message.Text += " Contact " + m_SalesContact + ".";
        }
    }
}
