// Stand-in for the WebView2 browser engine (it renders nothing): a browser that goes to pages, keeps the history of
// the pages it went to and reads their titles. Files (file: URIs) are read; pages of other schemes are not fetched,
// so their title is their address.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2
    {
        private readonly List<string> history = new List<string>();
        private int current = -1;

        internal CoreWebView2()
        {
            Settings = new CoreWebView2Settings();
        }

        public event EventHandler<CoreWebView2NavigationStartingEventArgs> NavigationStarting;

        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;

        public event EventHandler<object> HistoryChanged;

        public CoreWebView2Settings Settings { get; private set; }

        /// <summary>The address of the page shown ("about:blank" before the first navigation).</summary>
        public string Source
        {
            get { return current >= 0 ? history[current] : "about:blank"; }
        }

        /// <summary>The title of the page shown (its address when it has none).</summary>
        public string DocumentTitle { get; private set; } = "about:blank";

        public bool CanGoBack
        {
            get { return current > 0; }
        }

        public bool CanGoForward
        {
            get { return current < history.Count - 1; }
        }

        /// <summary>Goes to a page; the pages after the current one leave the history.</summary>
        public void Navigate(string uri)
        {
            if (!Start(uri))
                return;
            history.RemoveRange(current + 1, history.Count - current - 1);
            history.Add(uri);
            current = history.Count - 1;
            Complete(uri);
            HistoryChanged?.Invoke(this, null);
        }

        public void GoBack()
        {
            if (CanGoBack)
                GoTo(current - 1);
        }

        public void GoForward()
        {
            if (CanGoForward)
                GoTo(current + 1);
        }

        public void Reload()
        {
            if (current >= 0 && Start(history[current]))
                Complete(history[current]);
        }

        /// <summary>Navigations finish at once, so there is nothing to stop.</summary>
        public void Stop()
        {
        }

        /// <summary>Nothing is rendered, so there is nothing to print.</summary>
        public void ShowPrintUI()
        {
        }

        private void GoTo(int index)
        {
            if (!Start(history[index]))
                return;
            current = index;
            Complete(history[index]);
            HistoryChanged?.Invoke(this, null);
        }

        private bool Start(string uri)
        {
            CoreWebView2NavigationStartingEventArgs starting = new CoreWebView2NavigationStartingEventArgs(uri);
            NavigationStarting?.Invoke(this, starting);
            return !starting.Cancel;
        }

        private void Complete(string uri)
        {
            string title = uri;
            Uri address;
            if (Uri.TryCreate(uri, UriKind.Absolute, out address) && address.IsFile && File.Exists(address.LocalPath))
            {
                Match match = Regex.Match(File.ReadAllText(address.LocalPath), "<title[^>]*>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                if (match.Success && match.Groups[1].Value.Trim().Length > 0)
                    title = WebUtility.HtmlDecode(match.Groups[1].Value.Trim());
            }
            DocumentTitle = title;
            NavigationCompleted?.Invoke(this, new CoreWebView2NavigationCompletedEventArgs());
        }
    }
}
