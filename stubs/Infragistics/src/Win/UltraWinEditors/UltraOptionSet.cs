// Stand-in for the Infragistics control library, built on WinForms: a set of option buttons, one WinForms RadioButton per value list item, of which one is checked.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraOptionSet : Panel, ISupportInitialize
    {
        private readonly ValueList valueList = new ValueList();
        private Appearance appearance, itemAppearance;
        private UIElementBorderStyle borderStyle;
        private int checkedIndex = -1;
        private bool building;

        public UltraOptionSet()
        {
            valueList.ValueListItems.Changed += delegate { BuildButtons(); };
        }

        public event EventHandler ValueChanged;

        public ValueListItemsCollection Items { get { return valueList.ValueListItems; } }

        /// <summary>The index of the checked item, or -1.</summary>
        public int CheckedIndex
        {
            get { return checkedIndex; }
            set
            {
                if (value == checkedIndex || value >= Items.Count)
                    return;
                checkedIndex = value;
                building = true;
                try
                {
                    for (int i = 0; i < Controls.Count; i++)
                        ((RadioButton)Controls[i]).Checked = i == value;
                }
                finally { building = false; }
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public ValueListItem CheckedItem
        {
            get { return checkedIndex >= 0 ? Items[checkedIndex] : null; }
            set { CheckedIndex = value != null ? Items.IndexOf(value) : -1; }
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

        public Appearance ItemAppearance
        {
            get { return itemAppearance ?? (itemAppearance = new Appearance()); }
            set { itemAppearance = value; BuildButtons(); }
        }

        public new UIElementBorderStyle BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                base.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        /// <summary>
        /// Of the spacing and look settings from here through GlyphStyle, only ItemOrigin and
        /// ItemSpacingVertical reach the buttons, which are stacked in a single column. The others
        /// are only stored in this stub, while the library uses them to lay out and draw its items.
        /// </summary>
        public int ItemSpacingVertical { get; set; }

        public int ItemSpacingHorizontal { get; set; }

        public int TextIndentation { get; set; }

        public Point ItemOrigin { get; set; }

        public int MinColumnWidth { get; set; }

        public int MaxColumnWidth { get; set; }

        public bool UseAppStyling { get; set; } = true;

        public DefaultableBoolean UseFlatMode { get; set; }

        public GlyphStyle GlyphStyle { get; set; }

        public Color BackColorInternal { get { return BackColor; } set { BackColor = value; } }

        public void BeginInit() { }

        public void EndInit() { BuildButtons(); }

        private void BuildButtons()
        {
            building = true;
            try
            {
                SuspendLayout();
                Controls.Clear();
                int y = ItemOrigin.Y;
                for (int i = 0; i < Items.Count; i++)
                {
                    RadioButton button = new RadioButton();
                    button.AutoSize = true;
                    button.Text = Items[i].DisplayText;
                    button.Location = new Point(ItemOrigin.X, y);
                    button.Checked = i == checkedIndex;
                    if (itemAppearance != null)
                        itemAppearance.ApplyTo(button);
                    int index = i;
                    button.CheckedChanged += delegate
                    {
                        if (!building && button.Checked)
                            CheckedIndex = index;
                    };
                    Controls.Add(button);
                    y += button.PreferredSize.Height + ItemSpacingVertical;
                }
                ResumeLayout();
            }
            finally { building = false; }
        }
    }
}
