// Stand-in for the Infragistics control library, built on WinForms: the buttons of an editor control, docked inside it as WinForms buttons.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class EditorButtonsCollection : IEnumerable<EditorButton>, IEnumerable
    {
        private readonly List<EditorButton> list = new List<EditorButton>();
        private readonly Dictionary<EditorButton, Control> shown = new Dictionary<EditorButton, Control>();
        private readonly Control owner;
        private readonly Action<EditorButton, SpinButtonItem> clicked;

        internal EditorButtonsCollection(Control owner, Action<EditorButton, SpinButtonItem> clicked)
        {
            this.owner = owner;
            this.clicked = clicked;
        }

        public EditorButton this[int index] { get { return list[index]; } }

        public EditorButton this[string key]
        {
            get
            {
                foreach (EditorButton button in list)
                    if (button.Key == key)
                        return button;
                throw new ArgumentException("No button has the key '" + key + "'.");
            }
        }

        public EditorButton Add(EditorButton button)
        {
            button.Collection = this;
            list.Add(button);
            Refresh(button);
            return button;
        }

        public IEnumerator<EditorButton> GetEnumerator() { return list.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }

        /// <summary>Shows the button as it is set: text or image, visible or not.</summary>
        internal void Refresh(EditorButton button)
        {
            Control control;
            if (!shown.TryGetValue(button, out control))
            {
                // Each button becomes a child WinForms control docked at the right, and a spin
                // button becomes a vertical scroll bar. Infragistics instead draws editor buttons
                // as elements inside the editor and adds no child controls.
                control = button is SpinEditorButton ? MakeSpin(button) : MakeButton(button);
                control.Dock = DockStyle.Right;
                control.Cursor = Cursors.Default;
                shown.Add(button, control);
                owner.Controls.Add(control);
            }
            control.Visible = button.Visible;
            control.Enabled = button.Enabled;
            Button plain = control as Button;
            if (plain != null)
            {
                Image image = button.Appearance.Image as Image;
                plain.Image = image;
                plain.Text = image == null ? (button.Text.Length > 0 ? button.Text : "...") : string.Empty;
            }
        }

        private Control MakeButton(EditorButton button)
        {
            Button control = new Button();
            control.Width = 22;
            control.FlatStyle = FlatStyle.Flat;
            control.FlatAppearance.BorderSize = 0;
            control.TabStop = false;
            control.Click += delegate { clicked(button, SpinButtonItem.NextItem); };
            return control;
        }

        private Control MakeSpin(EditorButton button)
        {
            VScrollBar control = new VScrollBar();
            control.Width = 16;
            control.Minimum = 0;
            control.Maximum = 2;
            control.LargeChange = 1;
            control.Value = 1;
            control.TabStop = false;
            control.Scroll += delegate (object sender, ScrollEventArgs e)
            {
                if (e.Type == ScrollEventType.SmallDecrement)
                    clicked(button, SpinButtonItem.NextItem);
                else if (e.Type == ScrollEventType.SmallIncrement)
                    clicked(button, SpinButtonItem.PreviousItem);
                e.NewValue = 1;
            };
            return control;
        }
    }
}
