/*
 * Builds the frame of a tool dialog in its constructor. A group box filling the form holds an
 * icon, a bold title and a bottom group box with Save and Cancel. Derived dialogs add their
 * content and handle the buttons.
 */
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// The frame of the product's tool dialogs (favourite tools, thumbnail associations): a title with an icon, the
    /// dialog's own content, and Save and Cancel at the bottom. The dialog handles the two buttons.
    /// </summary>
    public class CommonToolBaseForm : Form
    {
        protected UltraGroupBox MasterGroupBox;

        protected UltraGroupBox BottomGroupBox;

        protected UltraButton SaveBtn;

        protected UltraButton CancelBtn;

        protected Label Title;

        protected PictureBox pictureBox1;

        public CommonToolBaseForm()
        {
            MasterGroupBox = new UltraGroupBox { Dock = DockStyle.Fill };
            pictureBox1 = new PictureBox { Location = new Point(10, 10), Size = new Size(32, 32), SizeMode = PictureBoxSizeMode.Zoom };
            // Starts beside the 32-pixel icon; AutoSize is off, so the derived dialog sets the
            // title's size.
            Title = new Label { Location = new Point(50, 10), AutoSize = false, Font = new Font(Font.FontFamily, 12f, FontStyle.Bold) };
            BottomGroupBox = new UltraGroupBox { Dock = DockStyle.Bottom, Height = 40 };
            SaveBtn = new UltraButton { Text = "Save", Anchor = AnchorStyles.Top | AnchorStyles.Right };
            CancelBtn = new UltraButton { Text = "Cancel", Anchor = AnchorStyles.Top | AnchorStyles.Right };
            BottomGroupBox.Controls.Add(SaveBtn);
            BottomGroupBox.Controls.Add(CancelBtn);
            MasterGroupBox.Controls.Add(pictureBox1);
            MasterGroupBox.Controls.Add(Title);
            MasterGroupBox.Controls.Add(BottomGroupBox);
            Controls.Add(MasterGroupBox);
            // Keeps both buttons right-aligned on every resize. With a bottom width of 400 and
            // buttons 75 wide, Cancel sits at x 315 and Save at 315 − 75 − 8 = 232.
            BottomGroupBox.Resize += delegate
            {
                CancelBtn.Location = new Point(BottomGroupBox.Width - CancelBtn.Width - 10, 8);
                SaveBtn.Location = new Point(CancelBtn.Left - SaveBtn.Width - 8, 8);
            };
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            // Enter clicks Save and Esc clicks Cancel; no DialogResult is set on either button
            // here.
            AcceptButton = SaveBtn;
            CancelButton = CancelBtn;
        }
    }
}
