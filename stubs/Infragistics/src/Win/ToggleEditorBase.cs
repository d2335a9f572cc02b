// Stand-in for the Infragistics control library, built on WinForms: an editor whose value is a check state; changing it raises BeforeCheckStateChanged (which may cancel) and AfterCheckStateChanged.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public abstract class ToggleEditorBase : EmbeddableEditorBase
    {
        public delegate void BeforeCheckStateChangedHandler(object sender, CancelEventArgs e);

        public delegate void AfterCheckStateChangedHandler(object sender, EventArgs e);

        private CheckState checkState;

        public event BeforeCheckStateChangedHandler BeforeCheckStateChanged;

        public event AfterCheckStateChangedHandler AfterCheckStateChanged;

        public string Text { get; set; }

        public CheckState CheckState
        {
            get { return checkState; }
            set
            {
                if (value == checkState)
                    return;
                CancelEventArgs e = new CancelEventArgs();
                BeforeCheckStateChanged?.Invoke(this, e);
                if (e.Cancel)
                    return;
                checkState = value;
                AfterCheckStateChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Sets the state without raising the events (when the owner loads a value).</summary>
        internal void SetCheckStateQuietly(CheckState value) { checkState = value; }
    }
}
