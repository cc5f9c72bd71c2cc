/*
 * Opens an external QR scanner at once and again from the button. The scanned text and the saved
 * USER and PASS values are each encoded with TripleDESEncode, URL-encoded and put into a login
 * URL, which opens in wvOnlineSoftwareActivity. Meanwhile a timer checks the connection every 10
 * seconds and, when offline, shows a dialog that closes the app on OK. The timer is disposed on
 * pause, back and a scan result, and rebuilt on resume when it is not running.
 */
using System.Timers;
using System.Web;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Widget;

namespace JalteVex
{
    [Activity(Label = "QR_Scanner_Activity", Icon = "@drawable/icon", Theme = "@style/MyTheme")]
    public class QR_Scanner_Activity : Activity
    {
        /// <summary>
        /// Used as the request code for the scan and matched when the result comes back.
        /// </summary>
        public static int QRSCAN_REQUESTCODE = 2;
        clsGlobal objclsGlobal;
        ISharedPreferences prefs;
        /// <summary>
        /// Replaced in OnResume, so handlers must always use this field rather than a captured
        /// copy.
        /// </summary>
        Timer timer = new Timer();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.QR_Scanner);

            timer.Start();
            timer.Interval = 10000;
            timer.Elapsed += CheckConnection;

            // The same store that the USER and PASS values are read from after a scan.
            prefs = Application.Context.GetSharedPreferences("PREF_NAME", FileCreationMode.Private);
            FindViewById<TextView>(Resource.Id.txtHeading).Text = "Scan the QR code shown by the campus software to link this device.";
            FindViewById<Button>(Resource.Id.btnScan).Click += delegate { OpenScanner(); };
            OpenScanner();
        }

        private void OpenScanner()
        {
            Intent intent = new Intent("com.google.zxing.client.android.SCAN");
            // Asks the scanner for QR codes only.
            intent.PutExtra("SCAN_MODE", "QR_CODE_MODE");
            StartActivityForResult(intent, QRSCAN_REQUESTCODE);
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            // Skips results for other request codes, cancelled scans and missing data.
            if (requestCode != QRSCAN_REQUESTCODE || resultCode != Result.Ok || data == null)
            {
                return;
            }
            string pQRCode = data.GetStringExtra("SCAN_RESULT");
            objclsGlobal = new clsGlobal();
            // User and password are upper-cased before encoding, the scanned text is not, and each
            // value gets "@VALIDKEY@" appended first.
            string Link1 = objclsGlobal.TripleDESEncode(prefs.GetString("USER", "").ToUpper() + "@VALIDKEY@", "<ENCRYPTION_KEY>");
            string Link2 = objclsGlobal.TripleDESEncode(prefs.GetString("PASS", "").ToUpper() + "@VALIDKEY@", "<ENCRYPTION_KEY>");
            string Link3 = objclsGlobal.TripleDESEncode(pQRCode + "@VALIDKEY@", "<ENCRYPTION_KEY>");

            timer.Dispose();
            timer.Stop();

            Intent profileIntent = new Intent(this, typeof(wvOnlineSoftwareActivity));
            // Each encoded value is URL-encoded before it goes into key1, key2 or key3.
            profileIntent.PutExtra("pWebURL", "http://203.0.113.10/DirectLogin.aspx?key1=" + HttpUtility.UrlEncode(Link1) + "&key2=" + HttpUtility.UrlEncode(Link2) + "&key3=" + HttpUtility.UrlEncode(Link3));
            StartActivity(profileIntent);
        }

        protected override void OnPause()
        {
            base.OnPause();
            timer.Dispose();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // A new 10-second timer is built only when the current one is not running.
            if (!timer.Enabled)
            {
                timer = new Timer(10000);
                timer.Elapsed += CheckConnection;
                timer.Start();
            }
        }

        /// <summary>
        /// base is not called, so back opens the login screen instead of leaving this activity.
        /// </summary>
        public override void OnBackPressed()
        {
            timer.Dispose();
            timer.Stop();
            StartActivity(typeof(LoginActivity));
        }

        /// <summary>
        /// Elapsed fires on a thread-pool thread, which is why the dialog is posted through
        /// RunOnUiThread.
        /// </summary>
        private async void CheckConnection(object sender, ElapsedEventArgs e)
        {
            if (clsGlobal.gfnc_CheckInternet() == false)
            {
                RunOnUiThread(async () =>
                {
                    if ("OK" == await clsGlobal.DialogMSG(this, "No Internet Connection", "Make sure that Wi-Fi or mobile data is turned On, then try again.", "OK", "", true))
                    {
                        // FinishAffinity closes this task's activities before the process exits.
                        FinishAffinity();
                        Java.Lang.JavaSystem.Exit(0);
                    }
                });
            }
        }
    }
}
