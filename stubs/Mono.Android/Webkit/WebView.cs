// Stand-in for Android.Webkit: the WebView renders and fetches nothing; it records the URL (or posted data), keeps a back
// history and calls its clients as a page load would.
using System;
using System.Collections.Generic;
using System.Text;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;

namespace Android.Webkit
{
    public enum ClientError { Unknown = -1, Timeout = -8 }

    public partial class WebView : ViewGroup
    {
        readonly Stack<string> back = new Stack<string>();
        WebViewClient client = new WebViewClient();
        public WebView(Context context) : base(context) { }
        public WebSettings Settings { get; } = new WebSettings();
        public string Url { get; private set; }
        public string PostData { get; private set; }
        public WebChromeClient WebChromeClient { get; private set; } = new WebChromeClient();
        public event EventHandler<DownloadEventArgs> Download;

        public void SetWebViewClient(WebViewClient c) => client = c ?? new WebViewClient();
        public void SetWebChromeClient(WebChromeClient c) => WebChromeClient = c ?? new WebChromeClient();
        public void LoadUrl(string url) => Load(url, null, true);
        public void PostUrl(string url, byte[] postData) => Load(url, Encoding.UTF8.GetString(postData ?? new byte[0]), true);
        public bool CanGoBack() => back.Count > 0;
        public void GoBack() { if (back.Count > 0) Load(back.Pop(), null, false); }

        void Load(string url, string post, bool push)
        {
            // The script is dropped here, while Android runs it in the page.
            if (url.StartsWith("javascript:")) return;
            if (push && Url != null) back.Push(Url);
            Url = url;
            PostData = post;
            // Every load reports started and finished on the posted callback, and OnReceivedError
            // is never called, unlike Android, where a failed load reports an error.
            Device.Current.Post(() =>
            {
                if (Url != url) return;
                client.OnPageStarted(this, url, null);
                client.OnPageFinished(this, url);
            });
        }

        // A tap on a link in the page.
        public void Navigate(string url) { if (!client.ShouldOverrideUrlLoading(this, url)) LoadUrl(url); }

        public void StartDownload(string url, string mimetype) =>
            Download?.Invoke(this, new DownloadEventArgs(url, Settings.UserAgentString, "attachment", mimetype));

        internal override string ScreenText => Url == null ? "" : "url=" + Url + (PostData != null ? " post=" + PostData : "");
    }

    public partial class DownloadEventArgs : EventArgs
    {
        public DownloadEventArgs(string url, string userAgent, string contentDisposition, string mimetype)
        { Url = url; UserAgent = userAgent; ContentDisposition = contentDisposition; Mimetype = mimetype; }
        public string Url { get; }
        public string UserAgent { get; }
        public string ContentDisposition { get; }
        public string Mimetype { get; }
    }

    public partial class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }
        public bool DomStorageEnabled { get; set; }
        public bool LoadWithOverviewMode { get; set; }
        public bool UseWideViewPort { get; set; }
        public bool AllowFileAccess { get; set; }
        public bool JavaScriptCanOpenWindowsAutomatically { get; set; }
        public string DefaultTextEncodingName { get; set; }
        /// <summary>
        /// The stub's agent string is fixed, while Android's reflects the device and WebView build.
        /// </summary>
        public string UserAgentString { get; set; } = "Mozilla/5.0 (Linux; Android 10) AndroidHost";
        public void SetAppCacheEnabled(bool flag) { }
    }

    public partial class WebViewClient : Java.Lang.Object
    {
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;
        public virtual void OnPageStarted(WebView view, string url, Bitmap favicon) { }
        public virtual void OnPageFinished(WebView view, string url) { }
        public virtual void OnReceivedError(WebView view, [Android.Runtime.GeneratedEnum] ClientError errorCode, string description, string failingUrl) { }
    }

    public partial interface IValueCallback { void OnReceiveValue(Java.Lang.Object value); }

    public partial class WebChromeClient : Java.Lang.Object
    {
        public virtual bool OnShowFileChooser(WebView webView, IValueCallback filePathCallback, FileChooserParams fileChooserParams) => false;
        public virtual void OnShowCustomView(View view, ICustomViewCallback callback) { }
        public virtual void OnHideCustomView() { }

        public abstract partial class FileChooserParams : Java.Lang.Object { }
        public partial interface ICustomViewCallback { void OnCustomViewHidden(); }
    }

    public static partial class URLUtil
    {
        // As Android's: the name in Content-Disposition, else the URL's last path segment, else "downloadfile"; a name
        // without an extension takes the MIME type's subtype.
        public static string GuessFileName(string url, string contentDisposition, string mimeType)
        {
            var m = System.Text.RegularExpressions.Regex.Match(contentDisposition ?? "", "filename\\s*=\\s*\"?([^\";]+)");
            string name = m.Success ? m.Groups[1].Value : System.IO.Path.GetFileName(new Uri(url).AbsolutePath);
            if (name == "") name = "downloadfile";
            return name.Contains(".") || mimeType == null ? name : name + "." + mimeType.Substring(mimeType.IndexOf('/') + 1);
        }
    }

    public partial class CookieManager : Java.Lang.Object
    {
        public static CookieManager Instance { get; } = new CookieManager();
        /// <summary>
        /// Cookie settings are ignored here, while Android's CookieManager applies them.
        /// </summary>
        public void SetAcceptCookie(bool accept) { }
        public void SetAcceptThirdPartyCookies(WebView webview, bool accept) { }
    }
}
