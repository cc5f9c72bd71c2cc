/*
 * Shows the student's exam marks page in a WebView. The user's UID is TripleDES-encoded by
 * clsGlobal, URL-encoded, and passed as the id query parameter. HybridWebViewClient keeps every
 * link inside the WebView and shows or hides the shared progress bar as pages start and finish.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Preferences;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Firebase.Messaging;
using Java.Util;


namespace JalteVex
{
    [Activity(Label = "STUD_ExamWebViewActivity", Icon = "@drawable/icon", Theme = "@style/MyTheme")]
    public class STUD_ExamWebViewActivity : Activity
    {
        clsGlobal objclsGlobal;
        /// <summary>
        /// Static so that the nested HybridWebViewClient, which holds no reference to the activity,
        /// can toggle it.
        /// </summary>
        private static ProgressBar prgBar;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.STUD_ExamWebView);
            prgBar = FindViewById<ProgressBar>(Resource.Id.progressBar1);
            prgBar.Visibility = ViewStates.Visible;
            objclsGlobal = new clsGlobal();
            string url = "http://www.login.campus-portal.example/StudentPanel/ViewExamMarks.aspx?id="+ System.Web.HttpUtility.UrlEncode(objclsGlobal.TripleDESEncode(objclsGlobal.GetUserData1Details("UID"), "YOUR_ENCRYPTION_KEY"));

            Android.Webkit.WebView wvExamMarks = FindViewById<Android.Webkit.WebView>(Resource.Id.webView);
            wvExamMarks.SetWebViewClient(new HybridWebViewClient());

            // JavaScript is enabled before LoadUrl so the first page can run its scripts.
            wvExamMarks.Settings.JavaScriptEnabled = true;
            wvExamMarks.LoadUrl(url);
        }

        public class HybridWebViewClient : WebViewClient
        {
            /// <summary>
            /// Loading the URL in the same view and returning true keeps navigation inside this
            /// WebView instead of handing it to another app.
            /// </summary>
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

            public override void OnReceivedError(WebView view, [GeneratedEnum] ClientError errorCode, string description, string failingUrl)
            {
                // Errors get only the default handling; nothing here changes the progress bar.
                base.OnReceivedError(view, errorCode, description, failingUrl);
            }
        }
    }
}
