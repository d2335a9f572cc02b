using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRARINIX.LorlaLio
{
    /// <summary>
    /// Rich text box with a placeholder and a paragraph alignment that includes Justify.
    /// While the box is empty and not focused, it shows NullText in grey and ShowNullText is true;
    /// the placeholder is then its Text, so callers that save the content check ShowNullText.
    /// Entering the box clears the placeholder, and leaving it empty shows it again.
    /// </summary>
    public class DRARINIXRichTextBox : System.Windows.Forms.RichTextBox
    {
        /// <summary>
        /// Paragraph alignment of the selection.
        /// </summary>
        public enum TextAlign
        {
            Left,
            Center,
            Right,
            Justify
        }

        private string nullText = string.Empty;
        private bool showNullText;
        private bool settingNullText;
        private bool justified;

        /// <summary>
        /// Text shown in grey while the box is empty and not focused.
        /// </summary>
        public string NullText
        {
            get { return nullText; }
            set
            {
                nullText = value ?? string.Empty;
                if (showNullText)
                {
                    WriteNullText();
                }
                else
                {
                    ShowNullTextIfEmpty();
                }
            }
        }

        /// <summary>
        /// Whether the placeholder is showing. Setting true shows it in place of the text, setting
        /// false takes it away and leaves the box empty.
        /// </summary>
        public bool ShowNullText
        {
            get { return showNullText; }
            set
            {
                if (value)
                {
                    showNullText = true;
                    WriteNullText();
                }
                else
                {
                    HideNullText();
                }
            }
        }

        /// <summary>
        /// Alignment of the paragraphs of the selection. The box itself aligns left, right and
        /// centre; a justified paragraph is drawn left aligned and reported as Justify until another
        /// alignment is set.
        /// </summary>
        public new TextAlign SelectionAlignment
        {
            get
            {
                switch (base.SelectionAlignment)
                {
                    case HorizontalAlignment.Center:
                        return TextAlign.Center;
                    case HorizontalAlignment.Right:
                        return TextAlign.Right;
                    default:
                        return justified ? TextAlign.Justify : TextAlign.Left;
                }
            }
            set
            {
                justified = value == TextAlign.Justify;
                switch (value)
                {
                    case TextAlign.Center:
                        base.SelectionAlignment = HorizontalAlignment.Center;
                        break;
                    case TextAlign.Right:
                        base.SelectionAlignment = HorizontalAlignment.Right;
                        break;
                    default:
                        base.SelectionAlignment = HorizontalAlignment.Left;
                        break;
                }
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            if (showNullText)
            {
                HideNullText();
            }
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            ShowNullTextIfEmpty();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Text set from outside while the placeholder shows replaces it.
            if (showNullText && !settingNullText)
            {
                showNullText = false;
            }
            base.OnTextChanged(e);
        }

        private void ShowNullTextIfEmpty()
        {
            if (!showNullText && nullText.Length > 0 && TextLength == 0 && !Focused)
            {
                showNullText = true;
                WriteNullText();
            }
        }

        private void WriteNullText()
        {
            settingNullText = true;
            try
            {
                base.Text = nullText;
                SelectAll();
                SelectionColor = Color.Gray;
                Select(0, 0);
            }
            finally
            {
                settingNullText = false;
            }
        }

        private void HideNullText()
        {
            if (!showNullText)
            {
                return;
            }
            settingNullText = true;
            try
            {
                base.Text = string.Empty;
                SelectionColor = ForeColor;
            }
            finally
            {
                settingNullText = false;
                showNullText = false;
            }
        }
    }
}
