/*
 * Opens the complaint register page in a WebView for the logged-in user, passing the user id
 * encrypted and URL-encoded in the query string. A progress bar is shown at each page start and
 * hidden at each page finish, driven by the nested client.
 */
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace JalteVex
{
    [Activity(Label = "ADMComplaintActivity", Theme = "@style/MyTheme")]
    public class ADM_ComplaintActivity : ADM_BaseActivity
    {
        /// <summary>
        /// Static so that the nested client, which holds no reference to the activity, can reach
        /// it. It points at the bar of the most recently created instance.
        /// </summary>
        private static ProgressBar prgBar;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentAndWatch(Resource.Layout.ADM_ComplaintLayout);
            prgBar = FindViewById<ProgressBar>(Resource.Id.progressBar1);
            prgBar.Visibility = ViewStates.Visible;
            // UrlEncode makes whatever text TripleDESEncode returns usable as a single query
            // value.
            string url = "http://www.login.campus-portal.example/AdminPanel/ComplaintRegister.aspx?id=" + System.Web.HttpUtility.UrlEncode(objclsGlobal.TripleDESEncode(objclsGlobal.GetUserData1Details("UID"), "YOUR_ENCRYPTION_KEY"));
            WebView wvComplaintRegis = FindViewById<WebView>(Resource.Id.webView);
            wvComplaintRegis.SetWebViewClient(new HybridWebViewClient());
            wvComplaintRegis.Settings.JavaScriptEnabled = true;
            wvComplaintRegis.LoadUrl(url);
        }

        public class HybridWebViewClient : WebViewClient
        {
            /// <summary>
            /// Loads every link in the same view and returns true, so navigation stays inside this
            /// screen and is not handed to another app.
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
        }
    }
}
