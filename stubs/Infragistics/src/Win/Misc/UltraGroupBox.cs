// Stand-in for the Infragistics control library, built on WinForms: a group box that draws its caption with HeaderAppearance and its inside with ContentAreaAppearance.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public class UltraGroupBox : GroupBox, ISupportInitialize
    {
        private Appearance appearance, headerAppearance, contentAreaAppearance;
        private GroupBoxBorderStyle borderStyle;

        public UltraGroupBox() { }

        public void BeginInit() { }

        public void EndInit() { }

        public Appearance Appearance { get { return Watch(ref appearance); } set { Set(ref appearance, value); } }

        public Appearance HeaderAppearance { get { return Watch(ref headerAppearance); } set { Set(ref headerAppearance, value); } }

        public Appearance ContentAreaAppearance { get { return Watch(ref contentAreaAppearance); } set { Set(ref contentAreaAppearance, value); } }

        /// <summary>
        /// Every style but None draws the same thin ControlDark rectangle in this stub, unlike
        /// Infragistics, which draws etched, rounded and the other borders as named.
        /// </summary>
        public new GroupBoxBorderStyle BorderStyle { get { return borderStyle; } set { borderStyle = value; Invalidate(); } }

        public GroupBoxViewStyle ViewStyle { get; set; }

        public GroupBoxHeaderPosition HeaderPosition { get; set; }

        public bool WrapText { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            Font headerFont = headerAppearance != null ? headerAppearance.FontData.ToFont(Font) : Font;
            Color headerColor = headerAppearance != null && !headerAppearance.ForeColor.IsEmpty ? headerAppearance.ForeColor : ForeColor;
            Size textSize = string.IsNullOrEmpty(Text) ? Size.Empty : TextRenderer.MeasureText(e.Graphics, Text, headerFont);
            int top = Math.Max(textSize.Height / 2, 1);
            if (borderStyle != GroupBoxBorderStyle.None)
            {
                using (Pen pen = new Pen(SystemColors.ControlDark))
                    e.Graphics.DrawRectangle(pen, 0, top, Width - 1, Height - top - 1);
            }
            if (textSize.IsEmpty)
                return;
            // RightOnBorder only moves the caption to the right end of the top edge here, unlike
            // Infragistics, which sets it on the right border.
            int left = HeaderPosition == GroupBoxHeaderPosition.RightOnBorder ? Width - textSize.Width - 8 : 8;
            Rectangle textRect = new Rectangle(left, 0, textSize.Width, textSize.Height);
            using (Brush back = new SolidBrush(BackColor.A == 255 ? BackColor : SystemColors.Control))
                e.Graphics.FillRectangle(back, textRect);
            TextRenderer.DrawText(e.Graphics, Text, headerFont, textRect, headerColor);
        }

        private Appearance Watch(ref Appearance field)
        {
            if (field == null)
            {
                field = new Appearance();
                field.Changed += OnAppearanceChanged;
            }
            return field;
        }

        private void Set(ref Appearance field, Appearance value)
        {
            if (field != null)
                field.Changed -= OnAppearanceChanged;
            field = value;
            if (field != null)
                field.Changed += OnAppearanceChanged;
            OnAppearanceChanged(this, EventArgs.Empty);
        }

        private void OnAppearanceChanged(object sender, EventArgs e)
        {
            Appearance back = contentAreaAppearance != null && !contentAreaAppearance.BackColor.IsEmpty ? contentAreaAppearance : appearance;
            if (back != null && !back.BackColor.IsEmpty)
                BackColor = Color.FromArgb(255, back.BackColor);
            if (appearance != null && appearance.FontData.IsSet)
                Font = appearance.FontData.ToFont(Font);
            Invalidate();
        }
    }
}
