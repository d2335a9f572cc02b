// Stand-in for the WebView2 browser engine (it renders nothing): a navigation about to start.
using System;

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2NavigationStartingEventArgs : EventArgs
    {
        public CoreWebView2NavigationStartingEventArgs(string uri)
        {
            Uri = uri;
        }

        public string Uri { get; private set; }

        /// <summary>Set by a handler to keep the browser where it is.</summary>
        public bool Cancel { get; set; }
    }
}
