// Stand-in for the Infragistics control library, built on WinForms: a panel whose child controls go into its ClientArea.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public class UltraPanel : Panel
    {
        private Appearance appearance;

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

        public bool UseAppStyling { get; set; } = true;

        private void OnAppearanceChanged(object sender, EventArgs e) { appearance.ApplyTo(this); }
    }
}
