using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using System;
using System.Globalization;
using System.Timers;

namespace JalteVex
{
    [Activity(Label = "ADMFilterFeeReceiptActivity", Icon = "@drawable/icon", Theme = "@style/MyTheme")]
    public class ADM_FilterFeeReceiptActivity : Activity
    {
        clsGlobal objclsGlobal;
        ISharedPreferences prefs;
        System.Timers.Timer timer = new System.Timers.Timer();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ADM_FilterFeeReceiptLayout);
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

            EditText etxFromDate = FindViewById<EditText>(Resource.Id.etxFromDate);
            EditText etxToDate = FindViewById<EditText>(Resource.Id.etxToDate);
            etxFromDate.Text = etxToDate.Text = DateTime.Now.Date.ToString("dd/MM/yyyy");

            Button btnSearch = FindViewById<Button>(Resource.Id.btnSearch);
            btnSearch.Click += delegate
            {
                DateTime dFrom, dTo;
                if (!DateTime.TryParseExact(etxFromDate.Text.Trim(), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dFrom)
                    || !DateTime.TryParseExact(etxToDate.Text.Trim(), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dTo))
                {
                    AlertMsg("Warning", "Please Enter Date as dd/MM/yyyy");
                    return;
                }
                if (dFrom > dTo)
                {
                    AlertMsg("Warning", "From Date can't be after To Date");
                    return;
                }
                Intent intent = new Intent(this, typeof(ADM_FeeReceiptWiseActivity));
                intent.PutExtra("pSearchCriteria", " AND CAST(CONVERT(VARCHAR(10),FeeDepositMaster.dFeeDepositDate,101) as datetime) >= '" + dFrom.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture)
                    + "' AND CAST(CONVERT(VARCHAR(10),FeeDepositMaster.dFeeDepositDate,101) as datetime) <= '" + dTo.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "'");
                intent.PutExtra("pHeader", "COLLECTION FROM " + dFrom.ToString("dd-MMM-yyyy") + " TO " + dTo.ToString("dd-MMM-yyyy"));
                timer.Dispose();
                timer.Stop();
                StartActivity(intent);
            };
        }
        public override void OnBackPressed()
        {
            timer.Dispose();
            timer.Stop();
            StartActivity(typeof(ADM_FeeReceiptWiseActivity));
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
        public void AlertMsg(string pTitle, string pMSG)
        {
            AlertDialog alertDialog = new AlertDialog.Builder(this).Create();
            alertDialog.SetMessage(pMSG);
            alertDialog.SetTitle(pTitle);
            alertDialog.Show();
        }
    }
}
