// Stand-in for the Infragistics control library, built on WinForms: a label that shows formatted text (a small HTML subset) with clickable links, on a WinForms LinkLabel.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Infragistics.Win.FormattedLinkLabel
{
    public class UltraFormattedLinkLabel : LinkLabel
    {
        private object value;
        private TreatValueAs treatValueAs;
        private Appearance appearance;

        public UltraFormattedLinkLabel()
        {
            LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
        }

        public new event LinkClickedEventHandler LinkClicked;

        /// <summary>The text shown, read as set by TreatValueAs.</summary>
        public object Value
        {
            get { return value; }
            set
            {
                this.value = value;
                ShowValue();
            }
        }

        public TreatValueAs TreatValueAs { get { return treatValueAs; } set { treatValueAs = value; ShowValue(); } }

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
                    OnAppearanceChanged(this, EventArgs.Empty);
                }
            }
        }

        public bool UseAppStyling { get; set; } = true;

        /// <summary>The space between the border and the text: width at each side, height at top and bottom.</summary>
        public new Size Padding
        {
            get { return new Size(base.Padding.Left, base.Padding.Top); }
            set { base.Padding = new Padding(value.Width, value.Height, value.Width, value.Height); }
        }

        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(e);
            string linkRef = e.Link.LinkData as string;
            LinkClickedEventArgs args = new LinkClickedEventArgs(linkRef, Text.Substring(e.Link.Start, e.Link.Length));
            LinkClicked?.Invoke(this, args);
            if (args.OpenLink && !string.IsNullOrEmpty(linkRef))
            {
                try { Process.Start(linkRef); }
                catch (Exception) { }
            }
        }

        private void OnAppearanceChanged(object sender, EventArgs e)
        {
            appearance.ApplyTo(this);
            TextAlign = AppearanceBase.ToContentAlignment(appearance.TextHAlign, appearance.TextVAlign, ContentAlignment.TopLeft);
        }

        /// <summary>Shows the value's text without markup, with a link for each a element (or for the whole text of a URL).</summary>
        private void ShowValue()
        {
            string raw = value != null ? value.ToString() : string.Empty;
            if (treatValueAs == TreatValueAs.Text)
            {
                ShowText(raw);
                return;
            }
            if (treatValueAs == TreatValueAs.URL)
            {
                ShowText(raw);
                Links.Add(0, raw.Length, raw);
                return;
            }
            StringBuilder text = new StringBuilder();
            List<int[]> linkSpans = new List<int[]>();
            List<string> linkRefs = new List<string>();
            int position = 0;
            string pendingHref = null;
            int linkStart = 0;
            foreach (Match tag in Regex.Matches(raw, "<[^>]*>"))
            {
                text.Append(Decode(raw.Substring(position, tag.Index - position)));
                position = tag.Index + tag.Length;
                string name = tag.Value.TrimStart('<', '/').Split(' ', '>', '/')[0].ToLowerInvariant();
                bool closing = tag.Value.StartsWith("</");
                if (name == "br" || (name == "p" && closing && position < raw.Length))
                    text.Append(Environment.NewLine);
                else if (name == "a" && !closing)
                {
                    Match href = Regex.Match(tag.Value, "href\\s*=\\s*[\"']([^\"']*)[\"']", RegexOptions.IgnoreCase);
                    pendingHref = href.Success ? href.Groups[1].Value : string.Empty;
                    linkStart = text.Length;
                }
                else if (name == "a" && closing && pendingHref != null)
                {
                    linkSpans.Add(new int[] { linkStart, text.Length - linkStart });
                    linkRefs.Add(pendingHref);
                    pendingHref = null;
                }
            }
            text.Append(Decode(raw.Substring(position)));
            ShowText(text.ToString());
            for (int i = 0; i < linkSpans.Count; i++)
                Links.Add(linkSpans[i][0], linkSpans[i][1], linkRefs[i]);
        }

        /// <summary>Drops the links and shows the text. Mono's LinkLabel lays its links out again only while it has a
        /// text: links cleared from an empty label leave it no layout, and the pointer over it then fails in
        /// PointInLink. So the links are cleared only while a text is shown or about to be.</summary>
        private void ShowText(string shown)
        {
            if (Text.Length > 0 || shown.Length > 0)
                Links.Clear();
            Text = shown;
        }

        private static string Decode(string s) { return System.Net.WebUtility.HtmlDecode(s.Replace("&nbsp;", " ")); }
    }
}
