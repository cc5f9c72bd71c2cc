/*
 * Opens the address passed in the "pWebURL" intent extra in a web view with JavaScript turned on.
 * The nested client keeps link navigation inside the view and shows a progress bar while each page
 * loads.
 */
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
using Android.Graphics.Pdf;
using Android.Print;

namespace JalteVex
{
    [Activity(Label = "WebViewOuterActivity", Icon = "@drawable/icon", Theme = "@style/MyTheme")]
    public class WebViewOuterActivity : Activity
    {
        /// <summary>
        /// Static so the nested client can reach it. Each OnCreate rebinds it to the newest
        /// instance's view.
        /// </summary>
        static ProgressBar prgBar;        
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Create your application here
            SetContentView(Resource.Layout.webview_outer);

            prgBar = FindViewById<ProgressBar>(Resource.Id.progressBar1);

            string pWebURL = Intent.GetStringExtra("pWebURL");

            if (pWebURL != "")
            {
                WebView LocalWebViewOuter = FindViewById<WebView>(Resource.Id.webView1);
                LocalWebViewOuter.SetWebViewClient(new HybridWebViewClient());
                LocalWebViewOuter.Settings.JavaScriptEnabled = true;                
                LocalWebViewOuter.LoadUrl(pWebURL);
            }
        }

        /// <summary>
        /// Loads every link in the same view. Unlike the menu screen's client, it toggles the
        /// progress bar without checking for an empty url.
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

            public override void OnReceivedError(WebView view, [GeneratedEnum] ClientError errorCode, string description, string failingUrl)
            {                
                base.OnReceivedError(view, errorCode, description, failingUrl);                
            }
        }
    }
}
