// Stand-in for the Infragistics control library, built on WinForms: the link that was clicked; the handler may stop it being opened.
using System;

namespace Infragistics.Win.FormattedLinkLabel
{
    public class LinkClickedEventArgs : EventArgs
    {
        public LinkClickedEventArgs(string linkRef, string linkText)
        {
            LinkRef = linkRef;
            LinkText = linkText;
            OpenLink = true;
        }

        public string LinkRef { get; }

        public string LinkText { get; }

        /// <summary>Whether the link is opened after the handlers ran.</summary>
        public bool OpenLink { get; set; }
    }
}
