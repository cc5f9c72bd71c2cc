/*
 * Shows the notes page from clsGlobal.g_pWebURLNotes in a web view that can play video full screen
 * and saves downloads through the system download manager. OnCreate wires up three handlers: a
 * client for in-view navigation and the progress bar, a FullScreenClient that swaps the page
 * layout for the player's view, and a download handler. When the address is empty, nothing is
 * configured or loaded.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Android.Graphics;
using Android.Net;

namespace JalteVex
{
    /// <summary>
    /// Declaring Orientation and ScreenSize changes keeps the activity alive when FullScreenClient
    /// forces landscape or portrait, so the web view is not recreated and its page survives the
    /// rotation.
    /// </summary>
    [Activity(Label = "WebviewNotesActivity", Icon = "@drawable/icon", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, Theme = "@style/MyTheme")]
    public class WebViewNotesActivity : Activity
    {
        /// <summary>
        /// Static so the nested HybridWebViewClient can reach it. Each OnCreate rebinds it to the
        /// newest instance's view.
        /// </summary>
        static ProgressBar prgBar;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Create your application here
            SetContentView(Resource.Layout.WebviewNote);

            TextView txtHeaderNote = FindViewById<TextView>(Resource.Id.txtHeaderNote);

            prgBar = FindViewById<ProgressBar>(Resource.Id.progressBar1);

            txtHeaderNote.Text = clsGlobal.g_pSchoolName;

            if (clsGlobal.g_pWebURLNotes != "")
            {
                RelativeLayout parentLayout = FindViewById<RelativeLayout>(Resource.Id.parentLayout);
                RelativeLayout contentLayout = FindViewById<RelativeLayout>(Resource.Id.myLayout);

               WebView LocalWebViewOuter = FindViewById<WebView>(Resource.Id.webView1);
                LocalWebViewOuter.SetWebViewClient(new HybridWebViewClient());
                // parentLayout receives the full-screen player view, while contentLayout is hidden
                // for as long as it is shown.
                LocalWebViewOuter.SetWebChromeClient(new FullScreenClient(parentLayout, contentLayout, this));

                LocalWebViewOuter.Download += MWebview_Download;
                LocalWebViewOuter.Settings.JavaScriptEnabled = true;
                LocalWebViewOuter.Settings.DomStorageEnabled=true;
                LocalWebViewOuter.Settings.SetAppCacheEnabled(true);
                LocalWebViewOuter.Settings.LoadWithOverviewMode = true;

                // From Lollipop on, third-party cookies have to be allowed per web view. Older
                // versions only have the global accept switch.
                if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Lollipop)
                {
                    CookieManager.Instance.SetAcceptThirdPartyCookies(LocalWebViewOuter, true);
                }
                else
                {
                    CookieManager.Instance.SetAcceptCookie(true);
                }
                LocalWebViewOuter.LoadUrl(clsGlobal.g_pWebURLNotes);
            }
        }

        /// <summary>
        /// Each download event queues one request. The file name is guessed from the url, content
        /// disposition and MIME type, and the file is saved under "NotesDownload" in the app's
        /// external files folder. The toast appears as soon as the request is queued, not when the
        /// download finishes.
        /// </summary>
        private void MWebview_Download(object sender, DownloadEventArgs e)
        {
            string uri = e.Url;
            var request = new DownloadManager.Request(Android.Net.Uri.Parse(uri));
            request.SetMimeType(e.Mimetype);
            request.AddRequestHeader("User-Agent", e.UserAgent);
            request.SetDescription(e.ContentDisposition);
            request.AllowScanningByMediaScanner();
            request.SetDestinationInExternalFilesDir(this, "NotesDownload", URLUtil.GuessFileName(uri, e.ContentDisposition, e.Mimetype));
            request.SetNotificationVisibility(DownloadVisibility.VisibleNotifyCompleted);
            var dm = (DownloadManager)this.GetSystemService(Context.DownloadService);
            dm.Enqueue(request);
            Toast.MakeText(this.ApplicationContext, "Your notes is downloading...", ToastLength.Short).Show();
        }
        /// <summary>
        /// Entering full screen puts the player view over parent, hides content and forces
        /// landscape. Leaving removes that view, shows content again and forces portrait rather
        /// than restoring the earlier orientation.
        /// </summary>
        public class FullScreenClient : WebChromeClient
        {
            readonly ViewGroup content;
            readonly ViewGroup parent;
            readonly Activity activity;
            /// <summary>
            /// Kept so OnHideCustomView removes the same view that OnShowCustomView added.
            /// </summary>
            View customView;

            readonly FrameLayout.LayoutParams matchParentLayout = new FrameLayout.LayoutParams(
                    ViewGroup.LayoutParams.MatchParent,
                    ViewGroup.LayoutParams.MatchParent);

            public FullScreenClient(ViewGroup parent, ViewGroup content, Activity activity)
            {
                this.parent = parent;
                this.content = content;
                this.activity = activity;
            }

            public override void OnShowCustomView(View view, ICustomViewCallback callback)
            {
                customView = view;
                view.LayoutParameters = matchParentLayout;
                parent.AddView(view);


                content.Visibility = ViewStates.Gone;
                activity.RequestedOrientation = ScreenOrientation.Landscape;
            }


            public override void OnHideCustomView()
            {
                content.Visibility = ViewStates.Visible;
                parent.RemoveView(customView);
                customView = null;
                activity.RequestedOrientation = ScreenOrientation.Portrait;
            }
        }

        public class HybridWebViewClient : WebViewClient
        {
            public override bool ShouldOverrideUrlLoading(WebView view, string url)
            {
                view.LoadUrl(url);
                return true;
            }

            public override void OnPageStarted(WebView view, string url, Bitmap favicon)
            {
                base.OnPageStarted(view, url, favicon);
                prgBar.Visibility = ViewStates.Visible;
            }

            public override void OnPageFinished(WebView view, string url)
            {
                // Runs on every finished page. It finds the first element that has both of these
                // class names and hides it.
                view.LoadUrl("javascript:(function() {var head = document.getElementsByClassName('ytp-chrome-top ytp-show-cards-title')[0].style.display='none';})()");
                base.OnPageFinished(view, url);
                prgBar.Visibility = ViewStates.Gone;
            }

            public override void OnReceivedError(WebView view, [GeneratedEnum] ClientError errorCode, string description, string failingUrl)
            {
                base.OnReceivedError(view, errorCode, description, failingUrl);
            }
        }
    }
}
