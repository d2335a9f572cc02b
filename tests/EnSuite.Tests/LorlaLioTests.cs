using System.Windows.Forms;
using DRARINIX.LorlaLio;
using Xunit;

namespace EnSuite.Tests
{
    // The controls and windows of DRARINIX.LorlaLio, driven the way the document manager and the documents drive them.
    public class LorlaLioTests
    {
        static Control Find(Control parent, string name)
        {
            Control[] found = parent.Controls.Find(name, true);
            return found.Length > 0 ? found[0] : null;
        }

        // GeneralUI's Yes/No warning with its "do not show again" box: the user ticks the box and answers No.
        [Fact]
        public void TheMessageWindowIsShownAndAnswered()
        {
            string shownTitle = null;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        if (form is DRARINIXNotificationMsgWindow && form.Visible)
                        {
                            timer.Stop();
                            shownTitle = form.Text;
                            ((CheckBox)Find(form, "showAgainCheckBox")).Checked = true;
                            ((Button)Find(form, "NoButton")).PerformClick();
                            return;
                        }
                    }
                };
                timer.Start();
                bool isChecked;
                DialogResult answer = GeneralUI.ActivateWarningMsgWndWithYesNo(null, "Output File Type", "Change Output File Type",
                    "This will modify output file type. Do you want to continue?", true, out isChecked);

                Assert.Equal("Output File Type", shownTitle);
                Assert.Equal(DialogResult.No, answer);
                Assert.True(isChecked);
            }
        }

        // The progress dialog takes the status messages of a long job; the bar moves only when the whole percent changes.
        [Fact]
        public void TheProgressDialogTakesStatusMessages()
        {
            using (DRARINIXProgressDialog dialog = new DRARINIXProgressDialog())
            {
                dialog.Show();
                var bar = (ProgressBar)Find(dialog, "ultraProgressBar1");

                dialog.CustomizeStatusMessage("Reading faces", 50, 200);
                Assert.Equal("Reading faces", Find(dialog, "statusLabel").Text);
                Assert.Equal(200, bar.Maximum);
                Assert.Equal(50, bar.Value);

                dialog.CustomizeStatusMessage(string.Empty, 51, 200);
                Assert.Equal("Reading faces", Find(dialog, "statusLabel").Text);
                Assert.Equal(50, bar.Value);

                dialog.CustomizeStatusMsgForPartFiles("Tessellating", 1, 4, 3, 12);
                Assert.Equal(40000, bar.Maximum);
                Assert.Equal(12500, bar.Value);
            }
        }
    }
}
