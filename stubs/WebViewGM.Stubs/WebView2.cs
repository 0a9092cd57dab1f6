// Stand-in for Microsoft.Web.WebView2 (the WinForms control and its Core): the Edge WebView2 runtime
// is a browser engine that cannot run on these machines. It runs no JavaScript. It keeps the page it
// was given and raises NavigationCompleted after NavigateToString and Reload; it keeps and prints each
// message posted to the page and each script it is asked to run, whose result is "null", as for a
// script that returns nothing. PostFromPage posts a message as the page would.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2Environment
    {
        public static Task<CoreWebView2Environment> CreateAsync(string browserExecutableFolder, string userDataFolder)
        {
            return Task.FromResult(new CoreWebView2Environment());
        }
    }

    public class CoreWebView2Settings
    {
        public bool AreDevToolsEnabled { get; set; } = true;
    }

    public class CoreWebView2
    {
        internal event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;

        public event EventHandler<CoreWebView2WebMessageReceivedEventArgs> WebMessageReceived;

        public CoreWebView2Settings Settings { get; } = new CoreWebView2Settings();

        /// <summary>
        /// The page last given to NavigateToString.
        /// </summary>
        public string Page { get; private set; }

        public List<string> PostedMessages { get; } = new List<string>();

        public void NavigateToString(string htmlContent)
        {
            Page = htmlContent;
            Console.WriteLine("WebView2: page of " + htmlContent.Length + " characters");
            NavigationCompleted?.Invoke(this, new CoreWebView2NavigationCompletedEventArgs());
        }

        public void Reload()
        {
            Console.WriteLine("WebView2: reload");
            NavigationCompleted?.Invoke(this, new CoreWebView2NavigationCompletedEventArgs());
        }

        public void PostWebMessageAsString(string webMessageAsString)
        {
            PostedMessages.Add(webMessageAsString);
            Console.WriteLine("WebView2: to the page: " + webMessageAsString);
        }

        /// <summary>
        /// Posts a message to the host as the page's window.chrome.webview.postMessage would.
        /// </summary>
        public void PostFromPage(string webMessageAsString)
        {
            WebMessageReceived?.Invoke(this, new CoreWebView2WebMessageReceivedEventArgs(webMessageAsString));
        }
    }

    public class CoreWebView2WebMessageReceivedEventArgs : EventArgs
    {
        private readonly string m_message;

        internal CoreWebView2WebMessageReceivedEventArgs(string message)
        {
            m_message = message;
        }

        public string TryGetWebMessageAsString() => m_message;
    }

    public class CoreWebView2NavigationCompletedEventArgs : EventArgs
    {
    }

    public class CoreWebView2NavigationStartingEventArgs : EventArgs
    {
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    public class CoreWebView2CreationProperties
    {
    }

    public class WebView2 : Control, ISupportInitialize
    {
        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;

        public CoreWebView2 CoreWebView2 { get; private set; }

        public bool AllowExternalDrop { get; set; }

        public CoreWebView2CreationProperties CreationProperties { get; set; }

        public Color DefaultBackgroundColor
        {
            get => BackColor;
            set => BackColor = value;
        }

        public double ZoomFactor { get; set; } = 1;

        public List<string> ExecutedScripts { get; } = new List<string>();

        public Task EnsureCoreWebView2Async(CoreWebView2Environment environment)
        {
            if (CoreWebView2 == null)
            {
                CoreWebView2 = new CoreWebView2();
                CoreWebView2.NavigationCompleted += (sender, e) => NavigationCompleted?.Invoke(this, e);
            }
            return Task.CompletedTask;
        }

        public Task<string> ExecuteScriptAsync(string javaScript)
        {
            ExecutedScripts.Add(javaScript);
            Console.WriteLine("WebView2: script: " + javaScript);
            return Task.FromResult("null");
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
