// Stand-in for the Infragistics control library, built on WinForms: a button at the edge of an editor control, shown as a small WinForms Button inside it.
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinEditors
{
    public class EditorButton : KeyedSubObjectBase
    {
        private bool visible = true;
        private bool enabled = true;
        private string text = string.Empty;
        private Appearance appearance;

        public EditorButton() { }

        public EditorButton(string key) : base(key) { }

        internal EditorButtonsCollection Collection { get; set; }

        public string Text
        {
            get { return text; }
            set { text = value ?? string.Empty; Refresh(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Refresh(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Refresh(); }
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
                if (value != null)
                    value.Changed += delegate { Refresh(); };
                Refresh();
            }
        }

        /// <summary>
        /// PressedAppearance and ButtonStyle are only stored in this stub and nothing reads them,
        /// whereas Infragistics uses them when it draws the button.
        /// </summary>
        public Appearance PressedAppearance { get; set; }

        public UIElementButtonStyle ButtonStyle { get; set; }

        private void Refresh()
        {
            if (Collection != null)
                Collection.Refresh(this);
        }
    }
}
