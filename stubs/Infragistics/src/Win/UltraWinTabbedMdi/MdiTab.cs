// Stand-in for the Infragistics control library, built on WinForms: the tab of one MDI child form.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabbedMdi
{
    public class MdiTab
    {
        private readonly UltraTabbedMdiManager manager;
        private string toolTip;

        internal MdiTab(UltraTabbedMdiManager manager, Form form)
        {
            this.manager = manager;
            Form = form;
            Settings = new MdiTabSettings(manager);
        }

        public Form Form { get; }

        public MdiTabGroup TabGroup { get; internal set; }

        public string Text { get { return Form.Text; } }

        public string ToolTip { get { return toolTip; } set { toolTip = value; manager.RefreshTabs(); } }

        public bool IsFormEnabled { get { return Form.Enabled; } }

        public MdiTabSettings Settings { get; }

        public MdiTabSettingsResolved SettingsResolved
        {
            get
            {
                DefaultableBoolean allow = Settings.AllowClose != DefaultableBoolean.Default ? Settings.AllowClose : manager.TabSettings.AllowClose;
                return new MdiTabSettingsResolved(allow != DefaultableBoolean.False);
            }
        }

        /// <summary>Closes the tab's form (which may refuse).</summary>
        public void Close() { Form.Close(); }

        /// <summary>Moves the tab into a new group of its own.</summary>
        public void MoveToNewGroup(MdiTabGroupPosition position) { manager.MoveToNewGroup(this, position); }

        /// <summary>Moves the tab into the group before or after its own (or the first or last).</summary>
        public void MoveToGroup(MdiTabGroupPosition position) { manager.MoveToGroup(this, position); }
    }
}
