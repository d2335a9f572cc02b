// Stand-in for the Infragistics control library, built on WinForms: a panel whose child controls go into its ClientArea.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public class UltraPanel : Panel
    {
        private Appearance appearance;
        private UIElementBorderStyle borderStyle;

        public UltraPanel()
        {
            ClientArea = new Panel { Dock = DockStyle.Fill, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, BackColor = Color.Transparent };
            Controls.Add(ClientArea);
        }

        /// <summary>The inner panel that holds the panel's controls.</summary>
        public Panel ClientArea { get; }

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
                if (appearance != null)
                    appearance.Changed -= OnAppearanceChanged;
                appearance = value;
                if (appearance != null)
                {
                    appearance.Changed += OnAppearanceChanged;
                    appearance.ApplyTo(this);
                }
            }
        }

        /// <summary>Drawn as a single line, or not at all for None and Default.</summary>
        public new UIElementBorderStyle BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                base.BorderStyle = value == UIElementBorderStyle.None || value == UIElementBorderStyle.Default ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        private void OnAppearanceChanged(object sender, EventArgs e) { appearance.ApplyTo(this); }
    }
}
