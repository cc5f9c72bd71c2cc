using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using System.Timers;

namespace JalteVex
{
    [Activity(Label = "ADMComplaintActivity", Icon = "@drawable/icon", Theme = "@style/MyTheme")]
    public class ADM_ComplaintActivity : Activity
    {
        clsGlobal objclsGlobal;
        private static ProgressBar prgBar;
        ISharedPreferences prefs;
        System.Timers.Timer timer = new System.Timers.Timer();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ADM_ComplaintLayout);
            timer.Start();
            timer.Interval = 10000;
            timer.Elapsed += CheckConnection;
            ImageButton ibtnLogout = FindViewById<ImageButton>(Resource.Id.btnLogout);
            ibtnLogout.Click += delegate
            {
                objclsGlobal = new clsGlobal();
                objclsGlobal.SetUserData1Details("", "");
                prefs = Application.Context.GetSharedPreferences("PREF_NAME", FileCreationMode.Private);
                ISharedPreferencesEditor editor = prefs.Edit();
                editor.PutBoolean("REMEMBER", false);
                editor.PutString("USER", "");
                editor.PutString("PASS", "");
                editor.Apply();
                StartActivity(typeof(LoginActivity));
            };
            prgBar = FindViewById<ProgressBar>(Resource.Id.progressBar1);
            prgBar.Visibility = ViewStates.Visible;
            objclsGlobal = new clsGlobal();
            string url = "http://www.login.campus-portal.example/AdminPanel/ComplaintRegister.aspx?id=" + System.Web.HttpUtility.UrlEncode(objclsGlobal.TripleDESEncode(objclsGlobal.GetUserData1Details("UID"), "YOUR_ENCRYPTION_KEY"));

            WebView wvComplaintRegis = FindViewById<WebView>(Resource.Id.webView);
            wvComplaintRegis.SetWebViewClient(new HybridWebViewClient());
            wvComplaintRegis.Settings.JavaScriptEnabled = true;
            wvComplaintRegis.LoadUrl(url);
        }
        public override void OnBackPressed()
        {
            timer.Dispose();
            timer.Stop();
            StartActivity(typeof(ADM_Home_Act));
        }
        async void CheckConnection(object sender, ElapsedEventArgs e)
        {
            if (!clsGlobal.gfnc_CheckInternet())
            {
                RunOnUiThread(async () =>
                {
                    string myconn = await clsGlobal.DialogMSG(this, "No Internet Connection", "Make sure that Wi-Fi or mobile data is turned On, then try again.", "OK", "", true);
                    if ("OK" == myconn)
                    {
                        FinishAffinity();
                        Java.Lang.JavaSystem.Exit(0);
                    }
                });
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
                base.OnPageFinished(view, url);
                prgBar.Visibility = ViewStates.Gone;
            }
        }
    }
}
