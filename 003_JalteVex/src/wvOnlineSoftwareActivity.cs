/*
 * Hosts the online software site, whose address arrives in the "pWebURL" extra, in a web view with
 * file access, script-opened windows and app cache turned on. A logout button clears stored user
 * data and returns to LoginActivity. When the page asks for a file, myWebChromeClient stores the
 * page's callback in a static field, and PhotoUtils opens a PDF picker. OnActivityResult then
 * hands the chosen file back through that callback. Class-notes downloads open pdfViewerActivity
 * instead of saving a file.
 */
using Android.App;
using Android.Content;
using Android.Provider;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using System;
using System.Linq;
using Android.Graphics;
using Android.Webkit;
using JalteVex.nordario;
using Firebase.Iid;
using Square.Picasso;
using Android.Content.PM;
using Android.Graphics.Pdf;
using Android.Print;

namespace JalteVex
{
    [Activity(Label = "wvOnlineSoftwareActivity", Icon = "@drawable/icon", Theme = "@style/MyTheme")]
    public class wvOnlineSoftwareActivity : Activity
    {
        static ProgressBar prgBar;
        private DateTime lastPressTime = DateTime.MinValue;
        WebView WebViewOnlineSoftware;
        clsGlobal objclsGlobal;

        /// <summary>
        /// Static request code shared by PhotoUtils, which starts the picker, and OnActivityResult,
        /// which matches its result.
        /// </summary>
        public static int FILECHOOSER_REQUESTCODE = 1;
        /// <summary>
        /// The page's pending upload callback. OnShowFileChooser sets it, and it is cleared once a
        /// result has been delivered.
        /// </summary>
        public static IValueCallback mUploadMessage;
        public static IValueCallback mUploadCallbackAboveL;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Create your application here
            SetContentView(Resource.Layout.webview_outer_san);

         
            ImageButton btnExit1 = FindViewById<ImageButton>(Resource.Id.NavUsrProLogout);

            // Logout clears the stored user details with empty values, opens LoginActivity and
            // finishes this screen.
            btnExit1.Click += (o, e) => {

                objclsGlobal = new clsGlobal();
                objclsGlobal.SetUserData1Details("", "");
                StartActivity(typeof(LoginActivity));
                Finish();

            };

            prgBar = FindViewById<ProgressBar>(Resource.Id.progressBar1);      
            string pWebURL = Intent.GetStringExtra("pWebURL");

            if (pWebURL != "")
            {
                WebViewOnlineSoftware = FindViewById<WebView>(Resource.Id.wvOnlineWEB);
                WebViewOnlineSoftware.SetWebViewClient(new HybridWebViewClient());
                WebViewOnlineSoftware.SetWebChromeClient(new myWebChromeClient(this));
                WebViewOnlineSoftware.Download += MWebview_Download;
                WebViewOnlineSoftware.Settings.JavaScriptEnabled = true;
                WebViewOnlineSoftware.Settings.DomStorageEnabled = true;
                WebViewOnlineSoftware.Settings.LoadWithOverviewMode = true;
                WebViewOnlineSoftware.Settings.UseWideViewPort = true;
                WebViewOnlineSoftware.Settings.AllowFileAccess = true;
                WebViewOnlineSoftware.Settings.JavaScriptCanOpenWindowsAutomatically = true;
                WebViewOnlineSoftware.Settings.DefaultTextEncodingName = "utf-8";
                WebViewOnlineSoftware.Settings.LoadWithOverviewMode = true;
                WebViewOnlineSoftware.Settings.SetAppCacheEnabled(true);                
                WebViewOnlineSoftware.LoadUrl(pWebURL);
            }
        }
            /// <summary>
            /// Two presses within clsGlobal.doublePressInterval_ms close the task and end the
            /// process. A single press only steps back in the site's history.
            /// </summary>
            public override void OnBackPressed()
            {
                DateTime currentTime = DateTime.Now;

                // if it's the first time, or if it's been longer than our specified
                // interval for a double press, then we know it was not a double press.
                if ((currentTime - lastPressTime).TotalMilliseconds <= (clsGlobal.doublePressInterval_ms))
                {
                    FinishAffinity();
                    Java.Lang.JavaSystem.Exit(0);
                }
                else
                {
                    if (WebViewOnlineSoftware != null && WebViewOnlineSoftware.CanGoBack())
                    {
                        WebViewOnlineSoftware.GoBack();
                    }
                }
                // store the last time the user pressed back.
                lastPressTime = currentTime;
            }

        /// <summary>
        /// Only urls containing "DownloadClassNotes.aspx" are handled. The url is stored in
        /// clsGlobal.g_pWebURLNotes, and pdfViewerActivity opens with pageRedirect set to
        /// "ONLINE_ERP". All other downloads are ignored.
        /// </summary>
        private void MWebview_Download(object sender, DownloadEventArgs e)
        {
            if (e.Url.Contains("DownloadClassNotes.aspx"))
            { 
                clsGlobal.g_pWebURLNotes = e.Url;
                Intent LocalActivity = new Intent(this, typeof(pdfViewerActivity));
                LocalActivity.PutExtra("pageRedirect", "ONLINE_ERP");
                StartActivity(LocalActivity);
            }
        }

        /// <summary>
        /// If the picker is cancelled, the intent or its Data is null and the page receives null,
        /// meaning no file was chosen. Otherwise it receives a one-element array. Because the field
        /// is cleared afterwards, a later result with no new request returns early.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent intent)
        {
            if (requestCode == FILECHOOSER_REQUESTCODE)
            {
                if (null == mUploadMessage)
                {
                    return;
                }

                try
                {

                    Android.Net.Uri result = intent?.Data;
                    mUploadMessage.OnReceiveValue(result == null ? null : new Android.Net.Uri[] { result });
                    mUploadMessage = null;
                }
                catch (Exception e)
                {

                }
            }
        }

        public class myWebChromeClient : WebChromeClient
        {
            private Android.App.Activity mActivity;
            public myWebChromeClient(Android.App.Activity activity)
            {
                mActivity = activity;
            }

            /// <summary>
            /// Returning true means the app will answer through the callback itself. A new request
            /// overwrites any callback that has not yet been answered.
            /// </summary>
            public override bool OnShowFileChooser(WebView webView, IValueCallback filePathCallback, WebChromeClient.FileChooserParams fileChooserParams)
            {
                mUploadMessage = filePathCallback;
                PhotoUtils.openFileChooseProcess(mActivity);
                return true;
            }
        }

        public class PhotoUtils
        {
            private static string TAG = "PhotoUtils";

            public static void openFileChooseProcess(Android.App.Activity activity)
            {
                Intent intent = new Intent(Intent.ActionGetContent);
                intent.AddCategory(Intent.CategoryOpenable);
                // Limits the picker to PDF files that can be opened as streams. The picker's
                // result returns to this activity under FILECHOOSER_REQUESTCODE.
                intent.SetType("application/pdf");
                activity.StartActivityForResult(Intent.CreateChooser(intent, "UploadPDF"), FILECHOOSER_REQUESTCODE);
            }

        }

        /// <summary>
        /// Loads every link in the same view and toggles the static progress bar at the start and
        /// finish of each page.
        /// </summary>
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
                base.OnPageFinished(view, url);
                prgBar.Visibility = ViewStates.Gone;
            }

            public override async void OnReceivedError(WebView view, [GeneratedEnum] ClientError errorCode, string description, string failingUrl)
            {
                base.OnReceivedError(view, errorCode, description, failingUrl);
            }
        }
    }
}
