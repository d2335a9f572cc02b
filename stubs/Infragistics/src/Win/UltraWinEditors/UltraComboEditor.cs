// Stand-in for the Infragistics control library, built on WinForms: a combo editor on the WinForms ComboBox, choosing among value list items by data value or text.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraComboEditor : ComboBox, ISupportInitialize
    {
        private readonly ValueList valueList = new ValueList();
        private readonly EditorButtonsCollection buttonsRight;
        private readonly ControlUIElementBase controlElement;
        private Appearance appearance;
        private DropDownStyle dropDownStyle;
        private UIElementBorderStyle borderStyle;
        private bool syncing;
        private object offListValue;

        public UltraComboEditor()
        {
            buttonsRight = new EditorButtonsCollection(this, OnButtonClicked);
            controlElement = new ControlUIElementBase(this);
            valueList.ValueListItems.Changed += delegate { SyncItems(); };
        }

        public event EventHandler ValueChanged;

        public event EventHandler SelectionChanged;

        public event EventHandler AfterCloseUp;

        public event EventHandler AfterExitEditMode;

        public event EditorButtonEventHandler EditorButtonClick;

        public event UIElementEventHandler MouseEnterElement;

        public event UIElementEventHandler MouseLeaveElement;

        public new ValueListItemsCollection Items { get { return valueList.ValueListItems; } }

        public ValueList ValueList { get { return valueList; } }

        public new ValueListItem SelectedItem
        {
            get { return base.SelectedItem as ValueListItem; }
            set { base.SelectedItem = value; }
        }

        /// <summary>
        /// The data value of the selected item, or the text when none is selected; setting it selects the item with that
        /// data value. A value that no item holds is kept as it was set (and shown as text) while no item is selected.
        /// </summary>
        public object Value
        {
            get
            {
                ValueListItem item = SelectedItem;
                if (item != null)
                    return item.DataValue;
                return offListValue ?? Text;
            }
            set
            {
                ValueListItem item = valueList.FindByDataValue(value);
                if (item == null && value != null)
                    foreach (ValueListItem candidate in Items)
                        if (candidate.DataValue != null && candidate.DataValue.ToString() == value.ToString())
                            item = candidate;
                offListValue = item == null ? value : null;
                if (item != null)
                    SelectedItem = item;
                else
                    Text = value != null ? value.ToString() : string.Empty;
            }
        }

        public new DropDownStyle DropDownStyle
        {
            get { return dropDownStyle; }
            set
            {
                dropDownStyle = value;
                base.DropDownStyle = value == DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            }
        }

        public ValueListSortStyle SortStyle
        {
            get { return valueList.SortStyle; }
            set { valueList.SortStyle = value; Sorted = value != ValueListSortStyle.None; }
        }

        public EditorButtonsCollection ButtonsRight { get { return buttonsRight; } }

        public ControlUIElementBase UIElement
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

        public UIElementBorderStyle BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                FlatStyle = value == UIElementBorderStyle.None ? FlatStyle.Flat : FlatStyle.Standard;
            }
        }

        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }

        public Appearance ButtonAppearance { get; set; }

        public UIElementButtonStyle ButtonStyle { get; set; }

        public Appearance ItemAppearance { get; set; }

        /// <summary>
        /// DropDownButtonDisplayStyle is only stored, so the ComboBox always shows its drop-down
        /// button here. Infragistics shows or hides that button as the setting says.
        /// </summary>
        public ButtonDisplayStyle DropDownButtonDisplayStyle { get; set; }

        public bool AlwaysInEditMode { get; set; }

        public bool AutoComplete
        {
            get { return AutoCompleteMode != AutoCompleteMode.None; }
            set
            {
                AutoCompleteMode = value ? AutoCompleteMode.SuggestAppend : AutoCompleteMode.None;
                AutoCompleteSource = value ? AutoCompleteSource.ListItems : AutoCompleteSource.None;
            }
        }

        /// <summary>
        /// NullText and NullTextAppearance are only stored, so an empty editor shows no text here.
        /// Infragistics shows NullText while the value is null.
        /// </summary>
        public string NullText { get; set; }

        public Appearance NullTextAppearance { get; set; }

        public DefaultableBoolean UseFlatMode { get; set; }

        public DefaultableBoolean UseOsThemes { get; set; }

        /// <summary>
        /// The draw filter is only stored and never called in this stub. Infragistics calls it
        /// while painting the control's elements.
        /// </summary>
        public IUIElementDrawFilter DrawFilter { get; set; }

        public void BeginInit() { }

        public void EndInit() { }

        /// <summary>Opens the list.</summary>
        public new void DropDown() { DroppedDown = true; }

        /// <summary>Closes the list.</summary>
        public void CloseUp() { DroppedDown = false; }

        private void SyncItems()
        {
            object selected = base.SelectedItem;
            syncing = true;
            try
            {
                BeginUpdate();
                base.Items.Clear();
                foreach (ValueListItem item in valueList.ValueListItems)
                    base.Items.Add(item);
                if (selected != null && base.Items.Contains(selected))
                    base.SelectedItem = selected;
                EndUpdate();
            }
            finally { syncing = false; }
        }

        private void OnButtonClicked(EditorButton button, SpinButtonItem item)
        {
            EditorButtonClick?.Invoke(this, new EditorButtonEventArgs(button));
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            valueList.SelectedItemIndex = SelectedIndex;
            if (syncing)
                return;
            SelectionChanged?.Invoke(this, EventArgs.Empty);
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // A text typed that is not the selected item's leaves no item selected.
            if (!syncing && SelectedIndex >= 0 && Text != GetItemText(base.SelectedItem))
            {
                string text = Text;
                int caret = SelectionStart;
                SelectedIndex = -1;
                Text = text;
                SelectionStart = caret;
                return;
            }
            base.OnTextChanged(e);
            if (!syncing && SelectedIndex < 0)
                ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
            AfterCloseUp?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            AfterExitEditMode?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// This stub raises MouseEnterElement and MouseLeaveElement only when the mouse enters or
        /// leaves the control as a whole, always with the control's own element. Infragistics
        /// raises them for each UI element the mouse crosses, such as a button or the text area.
        /// </summary>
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
    }
}
