// Stand-in for the WebView2 browser control (its engine runs on Windows only): a control holding a CoreWebView2,
// made by EnsureCoreWebView2Async or by the first Source, whose navigations it passes on. It renders nothing.
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control
    {
        private Uri source;

        public event EventHandler<CoreWebView2InitializationCompletedEventArgs> CoreWebView2InitializationCompleted;

        public event EventHandler<CoreWebView2NavigationStartingEventArgs> NavigationStarting;

        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;

        /// <summary>The browser, null until EnsureCoreWebView2Async or the first Source.</summary>
        public CoreWebView2 CoreWebView2 { get; private set; }

        public bool AllowExternalDrop { get; set; } = true;

        /// <summary>The page shown; setting it goes there.</summary>
        public Uri Source
        {
            get { return CoreWebView2 != null && CoreWebView2.Source != "about:blank" ? new Uri(CoreWebView2.Source) : source; }
            set
            {
                source = value;
                EnsureCoreWebView2Async();
                CoreWebView2.Navigate(value.AbsoluteUri);
            }
        }

        public bool CanGoBack
        {
            get { return CoreWebView2 != null && CoreWebView2.CanGoBack; }
        }

        public bool CanGoForward
        {
            get { return CoreWebView2 != null && CoreWebView2.CanGoForward; }
        }

        /// <summary>Makes the browser (once) and tells so through CoreWebView2InitializationCompleted.</summary>
        public Task EnsureCoreWebView2Async(object environment = null, object controllerOptions = null)
        {
            if (CoreWebView2 == null)
            {
                CoreWebView2 = new CoreWebView2();
                CoreWebView2.NavigationStarting += delegate (object sender, CoreWebView2NavigationStartingEventArgs e) { NavigationStarting?.Invoke(this, e); };
                CoreWebView2.NavigationCompleted += delegate (object sender, CoreWebView2NavigationCompletedEventArgs e) { NavigationCompleted?.Invoke(this, e); };
                CoreWebView2InitializationCompleted?.Invoke(this, new CoreWebView2InitializationCompletedEventArgs());
            }
            return Task.FromResult(true);
        }

        public void GoBack()
        {
            CoreWebView2?.GoBack();
        }

        public void GoForward()
        {
            CoreWebView2?.GoForward();
        }

        public void Reload()
        {
            CoreWebView2?.Reload();
        }

        public void Stop()
        {
            CoreWebView2?.Stop();
        }
    }
}
