// Stand-in for the WebView2 browser engine (it renders nothing): the settings of a browser.
namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2Settings
    {
        public bool IsStatusBarEnabled { get; set; } = true;
    }
}
