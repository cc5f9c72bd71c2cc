/*
 * Shows a page of class test marks in a WebView and keeps every followed link inside that same
 * view. OnCreate finds the progress bar, stores it in a static field and attaches
 * HybridWebViewClient. That client's page-start and page-finish callbacks then show and hide the
 * shared bar. OnCreate must run before any page callback, because the client reads prgBar through
 * the static field and holds no reference of its own.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Content.PM;
using Android.Widget;
using static Android.Webkit.WebView;
using System.Web;

namespace JalteVex
{
    [Activity(Label = "STUD_ClassTestWebViewActivity", Theme = "@style/MyTheme", Icon = "@drawable/icon")]
    public class STUD_ClassTestWebViewActivity : Activity
    {
        private clsGlobal objclsGlobal;
        /// <summary>
        /// Static so that the nested HybridWebViewClient, which has no link to the activity
        /// instance, can reach the bar.
        /// </summary>
        private static ProgressBar prgBar;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.STUD_ClassTestWebView);
            prgBar = FindViewById<ProgressBar>(Resource.Id.progressBar1);
            prgBar.Visibility = ViewStates.Visible;
            objclsGlobal = new clsGlobal();

            // The value GetUserData1Details returns for "UID" is passed through TripleDESEncode,
            // then URL-encoded so that any reserved characters survive as the id query value.
            string strURL = "https://" + "www.exam-results.example" + "/StudentPanel/ViewClassTestMarks.aspx?id=" + HttpUtility.UrlEncode(objclsGlobal.TripleDESEncode(objclsGlobal.GetUserData1Details("UID"), "YOUR_ENCRYPTION_KEY"));
            WebView webView1 = FindViewById<WebView>(Resource.Id.webView1);
            webView1.SetWebViewClient(new HybridWebViewClient());
            webView1.Settings.JavaScriptEnabled = true;
            webView1.LoadUrl(strURL);

        }
        public class HybridWebViewClient : WebViewClient
        {
            public override bool ShouldOverrideUrlLoading(WebView view, string url)
            {
                // Loading the URL here and returning true keeps followed links in this WebView
                // instead of handing them to another app.
                view.LoadUrl(url);
                return true;
            }
            public override void OnPageStarted(WebView view, string url, Bitmap favicon)
            {
                base.OnPageStarted(view, url, favicon);
                prgBar.Visibility = ViewStates.Visible; //when the page starts to load
            }
            public override void OnPageFinished(WebView view, string url)
            {
                base.OnPageFinished(view, url);
                prgBar.Visibility = ViewStates.Gone;//when the page finishes to load
            }
            public override void OnReceivedError(WebView view, [GeneratedEnum] ClientError errorCode, string description, string failingUrl)
            {
                base.OnReceivedError(view, errorCode, description, failingUrl);
            }
        }
    }
}
