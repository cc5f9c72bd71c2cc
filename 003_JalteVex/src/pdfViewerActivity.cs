/*
 * Loads the address in clsGlobal.g_pWebURLNotes into a WebView, if it is not empty, and shows a
 * progress bar while each page loads. The nested client reaches the bar through a static field
 * that OnCreate sets, and the pageRedirect extra of the starting intent decides what back does.
 */
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace JalteVex
{
    [Activity(Label = "pdfViewerActivity", Icon = "@drawable/icon", Theme = "@style/MyTheme")]
    public class pdfViewerActivity : Activity
    {
        /// <summary>
        /// Static so that the nested client, which has no reference to the activity, can reach it;
        /// each new instance of this activity overwrites it.
        /// </summary>
        static ProgressBar prgBar;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.pdfViewer);

            prgBar = FindViewById<ProgressBar>(Resource.Id.progressBar1);

            if (clsGlobal.g_pWebURLNotes != "")
            {
                WebView webView1 = FindViewById<WebView>(Resource.Id.webView1);
                webView1.SetWebViewClient(new HybridWebViewClient());
                webView1.Settings.JavaScriptEnabled = true;
                webView1.Settings.AllowFileAccess = true;
                webView1.LoadUrl(clsGlobal.g_pWebURLNotes);
            }
        }

        public override void OnBackPressed()
        {
            if (Intent.GetStringExtra("pageRedirect") == "ONLINE_ERP")
            {
                Finish();
            }
            else
            {
                // This screen is not finished, so it stays on the stack below the new one.
                StartActivity(typeof(STUD_Today_NotesActivity));
            }
        }

        public class HybridWebViewClient : WebViewClient
        {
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
        }
    }
}
