using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using System;
using System.Timers;

namespace JalteVex
{
    [Activity(Label = "ADMAddOtherContactActivity", Icon = "@drawable/icon", Theme = "@style/MyTheme")]
    public class ADM_AddOtherContactActivity : Activity
    {
        clsGlobal objclsGlobal;
        ISharedPreferences prefs;
        System.Timers.Timer timer = new System.Timers.Timer();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ADM_AddOtherContactLayout);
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

            EditText etxMobileNos = FindViewById<EditText>(Resource.Id.etxMobileNos);
            Button btnDone = FindViewById<Button>(Resource.Id.btnDone);
            btnDone.Click += delegate
            {
                Intent intent = new Intent(this, typeof(ADM_SendSMSActivity));
                intent.PutExtra("pModule", "OTHER");
                intent.PutExtra("pMobileNos", etxMobileNos.Text.Split(new char[] { ',', ';', ' ', '\n' }, StringSplitOptions.RemoveEmptyEntries));
                timer.Dispose();
                timer.Stop();
                StartActivity(intent);
            };
        }
        public override void OnBackPressed()
        {
            timer.Dispose();
            timer.Stop();
            StartActivity(typeof(ADM_SendSMSActivity));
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
    }
}
