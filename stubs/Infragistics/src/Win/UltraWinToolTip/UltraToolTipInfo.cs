// Stand-in for the Infragistics control library, built on WinForms: the tool tip of one control: its text (plain or formatted) and title.
using System;
using System.Text.RegularExpressions;

namespace Infragistics.Win.UltraWinToolTip
{
    public class UltraToolTipInfo
    {
        private string toolTipText, toolTipTextFormatted, toolTipTitle;
        private DefaultableBoolean enabled;

        public UltraToolTipInfo() { }

        public UltraToolTipInfo(string toolTipText, ToolTipImage toolTipImage, string toolTipTitle, DefaultableBoolean enabled)
        {
            this.toolTipText = toolTipText;
            this.toolTipTitle = toolTipTitle;
            this.enabled = enabled;
        }

        internal event EventHandler Changed;

        public string ToolTipText { get { return toolTipText; } set { toolTipText = value; OnChanged(); } }

        /// <summary>The text as formatted markup; shown as plain text with the line breaks kept.</summary>
        public string ToolTipTextFormatted { get { return toolTipTextFormatted; } set { toolTipTextFormatted = value; OnChanged(); } }

        public string ToolTipTitle { get { return toolTipTitle; } set { toolTipTitle = value; OnChanged(); } }

        public ToolTipTextStyle ToolTipTextStyle { get; set; }

        public Appearance ToolTipTitleAppearance { get; set; }

        /// <summary>The text to show: the formatted text without its markup, else the plain text.</summary>
        internal string DisplayText
        {
            get
            {
                if (enabled == DefaultableBoolean.False)
                    return null;
                if (!string.IsNullOrEmpty(toolTipTextFormatted) && (ToolTipTextStyle == ToolTipTextStyle.Formatted || string.IsNullOrEmpty(toolTipText)))
                {
                    string text = Regex.Replace(toolTipTextFormatted, @"<br\s*/?>", Environment.NewLine, RegexOptions.IgnoreCase);
                    text = Regex.Replace(text, @"</p>", Environment.NewLine, RegexOptions.IgnoreCase);
                    text = Regex.Replace(text, "<[^>]*>", string.Empty);
                    return System.Net.WebUtility.HtmlDecode(text).Trim();
                }
                return toolTipText;
            }
        }

        private void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }
}
