// Stand-in for the Infragistics control library, built on WinForms: a colour picker: a button showing the colour, opening the WinForms ColorDialog.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraColorPicker : Button, ISupportInitialize
    {
        private Color color = Color.Black;

        public UltraColorPicker()
        {
            FlatStyle = FlatStyle.Flat;
            BackColor = color;
        }

        public event EventHandler ColorChanged;

        public Color Color
        {
            get { return color; }
            set
            {
                color = value;
                BackColor = Color.FromArgb(255, value);
                ForeColor = value.GetBrightness() < 0.5f ? Color.White : Color.Black;
                ColorChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }

        public void BeginInit() { }

        public void EndInit() { }

        /// <summary>
        /// A click opens the WinForms ColorDialog in this stub. Infragistics' UltraColorPicker
        /// instead drops down its own palette of colours.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.Color = color;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    Color = dialog.Color;
            }
        }
    }
}
