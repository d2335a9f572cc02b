// Stand-in for the WebView2 browser engine (it renders nothing): a finished navigation.
using System;

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2NavigationCompletedEventArgs : EventArgs
    {
        public CoreWebView2NavigationCompletedEventArgs(bool isSuccess)
        {
            IsSuccess = isSuccess;
        }

        /// <summary>False when the page could not be had (a missing file; pages of other schemes are not fetched).</summary>
        public bool IsSuccess { get; private set; }
    }
}
