// Stand-in for the WebView2 browser engine (it renders nothing): a finished navigation.
using System;

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2NavigationCompletedEventArgs : EventArgs
    {
    }
}
