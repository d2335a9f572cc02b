// Stand-in for the WebView2 browser engine (it renders nothing): the end of a browser's start.
using System;

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2InitializationCompletedEventArgs : EventArgs
    {
    }
}
