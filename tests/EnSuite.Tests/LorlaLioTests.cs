using System.Drawing;
using System.Windows.Forms;
using DRARINIX.LorlaLio;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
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

        // A wizard steps its pages with the tab control's wizard actions, as the licence and registration wizards do;
        // the base shows Prev after the first page, hides Next on the last and names the close button Finish there.
        class ThreePageWizard : DRARINIXWizard
        {
            public ThreePageWizard()
            {
                // As the wizards' designer code adds their pages.
                drarinixTabControl1.BeginInit();
                foreach (string page in new[] { "Welcome", "Details", "Done" })
                    drarinixTabControl1.Tabs.Add(page, page);
                drarinixTabControl1.EndInit();
                drarinixButtonNext.Click += delegate { drarinixTabControl1.PerformAction(UltraTabControlAction.SelectNextWizardTab); };
                drarinixButtonPrev.Click += delegate { drarinixTabControl1.PerformAction(UltraTabControlAction.SelectPreviousWizardTab); };
            }

            public Button Next { get { return drarinixButtonNext; } }

            public Button Prev { get { return drarinixButtonPrev; } }
        }

        [Fact]
        public void TheWizardStepsNextAndPrev()
        {
            using (ThreePageWizard wizard = new ThreePageWizard())
            {
                wizard.Show();
                Assert.Equal(0, wizard.GetCurrentTabIndex());
                Assert.False(wizard.Prev.Visible);

                wizard.Next.PerformClick();
                Assert.Equal(1, wizard.GetCurrentTabIndex());
                Assert.True(wizard.Prev.Visible);
                Assert.Equal("Close", wizard.FinishText);

                wizard.Next.PerformClick();
                Assert.Equal("Done", wizard.GetCurrentTabText());
                Assert.False(wizard.Next.Visible);
                Assert.Equal("Finish", wizard.FinishText);

                wizard.Prev.PerformClick();
                Assert.Equal(1, wizard.GetCurrentTabIndex());
                Assert.True(wizard.Next.Visible);
                Assert.Equal("Close", wizard.FinishText);
            }
        }

        // The generic tree keeps one node selected at a time: selecting a second node drops the first.
        [Fact]
        public void TheTreeSelectsOneNodeAtATime()
        {
            using (DRARINIXTree tree = new DRARINIXTree())
            {
                UltraTreeNode first = tree.Nodes.Add("first", "First");
                UltraTreeNode second = tree.Nodes.Add("second", "Second");
                first.Selected = true;
                second.Selected = true;

                Assert.Equal(1, tree.SelectedNodes.Count);
                Assert.False(first.Selected);
            }
        }

        // While the thumb is dragged, the track bar shows its value in a label beside the thumb.
        [Fact]
        public void TheTrackBarShowsItsValueWhileTheThumbIsDragged()
        {
            using (Form form = new Form())
            {
                DRARINIXTrackBar bar = new DRARINIXTrackBar { Width = 200, Maximum = 10 };
                form.Controls.Add(bar);
                form.Show();
                Application.DoEvents();
                Label label = (Label)bar.Controls[0];
                // The thumb sits at the left end; it is dragged to the right.
                TestForms.Mouse(bar, "OnMouseDown", new Point(8, 12));
                TestForms.Mouse(bar, "OnMouseMove", new Point(68, 12));
                Assert.Equal(3, bar.Value);
                Assert.True(label.Visible);
                Assert.Equal("3", label.Text);
                TestForms.Mouse(bar, "OnMouseUp", new Point(68, 12));
                Assert.False(label.Visible);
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
