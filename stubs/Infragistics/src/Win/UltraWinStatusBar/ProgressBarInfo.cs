// Stand-in for the Infragistics control library, built on WinForms: the progress bar of a status bar panel.
namespace Infragistics.Win.UltraWinStatusBar
{
    public class ProgressBarInfo
    {
        private readonly UltraStatusPanel panel;
        private int value, minimum, maximum = 100;

        internal ProgressBarInfo(UltraStatusPanel panel) { this.panel = panel; }

        public bool ShowLabel { get; set; } = true;

        public int Minimum { get { return minimum; } set { minimum = value; panel.Refresh(); } }

        public int Maximum { get { return maximum; } set { maximum = value; panel.Refresh(); } }

        public int Value { get { return value; } set { this.value = value; panel.Refresh(); } }
    }
}
