// Stand-in for the Infragistics control library, built on WinForms: a text editor on the WinForms TextBox, with editor buttons docked inside it and a grey prompt while empty.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraTextEditor : TextBox, ISupportInitialize
    {
        private readonly EditorButtonsCollection buttonsRight;
        private readonly TextEditor editor = new TextEditor();
        private readonly ControlUIElementBase controlElement;
        private Appearance appearance;
        private UIElementBorderStyle borderStyle;

        public UltraTextEditor()
        {
            buttonsRight = new EditorButtonsCollection(this, OnButtonClicked);
            controlElement = new ControlUIElementBase(this);
            editor.Exited += delegate { AfterExitEditMode?.Invoke(this, EventArgs.Empty); };
        }

        public event EditorButtonEventHandler EditorButtonClick;

        public event SpinButtonClickEventHandler EditorSpinButtonClick;

        public event EventHandler ValueChanged;

        public event EventHandler AfterEnterEditMode;

        public event EventHandler AfterExitEditMode;

        public event UIElementEventHandler MouseEnterElement;

        public event UIElementEventHandler MouseLeaveElement;

        public EditorButtonsCollection ButtonsRight { get { return buttonsRight; } }

        /// <summary>A text box has no transparency: a transparent back colour leaves it in the window colour.</summary>
        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value.A < 255 ? SystemColors.Window : value; }
        }

        public EmbeddableEditorBase Editor { get { return editor; } }

        public UIElement UIElement
        {
            get
            {
                controlElement.Sync();
                return controlElement;
            }
        }

        public Appearance Appearance
        {
            get
            {
                if (appearance == null)
                    Appearance = new Appearance();
                return appearance;
            }
            set
            {
                appearance = value;
                AppearanceBase.KeepApplied(value, this);
            }
        }

        public new UIElementBorderStyle BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                base.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D;
            }
        }

        /// <summary>
        /// DisplayStyle and AlwaysInEditMode are only stored in this stub. Edit mode begins only
        /// when the control gets focus, unlike the library, where AlwaysInEditMode keeps the editor
        /// in edit mode.
        /// </summary>
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }

        public bool AlwaysInEditMode { get; set; }

        public ScrollBars Scrollbars
        {
            get { return ScrollBars; }
            set { ScrollBars = value; }
        }

        public string NullText { get; set; }

        public Appearance NullTextAppearance { get; set; }

        public void BeginInit() { }

        public void EndInit() { }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            editor.Enter();
            AfterEnterEditMode?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (editor.IsInEditMode)
                editor.ExitEditMode(false, true);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            MouseEnterElement?.Invoke(this, new UIElementEventArgs(UIElement));
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            MouseLeaveElement?.Invoke(this, new UIElementEventArgs(UIElement));
        }

        /// <summary>Draws the null text in grey while the editor is empty and has no focus.</summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            const int WM_PAINT = 0xF;
            if (m.Msg == WM_PAINT && TextLength == 0 && !Focused && !string.IsNullOrEmpty(NullText))
            {
                using (Graphics g = CreateGraphics())
                {
                    Color color = NullTextAppearance != null && !NullTextAppearance.ForeColor.IsEmpty ? NullTextAppearance.ForeColor : SystemColors.GrayText;
                    TextRenderer.DrawText(g, NullText, Font, new Point(1, 1), color);
                }
            }
        }

        /// <summary>A spin button steps the value; any other button raises EditorButtonClick.</summary>
        internal virtual void OnButtonClicked(EditorButton button, SpinButtonItem item)
        {
            SpinEditorButton spin = button as SpinEditorButton;
            if (spin != null)
                EditorSpinButtonClick?.Invoke(this, new SpinButtonClickEventArgs(spin, item));
            else
                EditorButtonClick?.Invoke(this, new EditorButtonEventArgs(button));
        }

        internal bool HasSpinHandler { get { return EditorSpinButtonClick != null; } }

        /// <summary>The editor object of the control; leaving edit mode raises the control's AfterExitEditMode.</summary>
        private class TextEditor : EmbeddableEditorBase
        {
            public event EventHandler Exited;

            public TextEditor() { EditModeExited += delegate { Exited?.Invoke(this, EventArgs.Empty); }; }

            public void Enter() { IsInEditMode = true; }
        }
    }
}
