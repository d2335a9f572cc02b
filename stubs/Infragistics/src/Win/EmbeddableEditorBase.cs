// Stand-in for the Infragistics control library, built on WinForms: an editor that a cell or an editor control uses to show and edit its value.
using System;

namespace Infragistics.Win
{
    public abstract class EmbeddableEditorBase
    {
        public object Tag { get; set; }

        public IEditorDataFilter DataFilter { get; set; }

        public bool IsInEditMode { get; protected set; }

        /// <summary>Raised when editing ends; the owner then takes the edited value.</summary>
        internal event EventHandler EditModeExited;

        /// <summary>Ends editing; returns true when the editor left edit mode.</summary>
        public bool ExitEditMode(bool forceExit, bool applyChanges)
        {
            bool was = IsInEditMode;
            IsInEditMode = false;
            EditModeExited?.Invoke(this, EventArgs.Empty);
            return was || forceExit;
        }
    }
}
