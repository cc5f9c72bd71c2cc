using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using JalteVex.Class;
using System.Collections.Generic;
using System.Timers;

namespace JalteVex
{
    [Activity(Label = "ADMFilterStudentActivity", Icon = "@drawable/icon", Theme = "@style/MyTheme")]
    public class ADM_FilterStudentActivity : Activity
    {
        clsGlobal objclsGlobal;
        List<Merchant> pClassName;
        long pClassID = 0;
        ISharedPreferences prefs;
        System.Timers.Timer timer = new System.Timers.Timer();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ADM_FilterStudentLayout);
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

            objclsGlobal = new clsGlobal();
            pClassName = objclsGlobal.GetSpinerItemListWithSelect("SELECT nClassID,cClassName FROM ClassMaster WHERE nCampusID=" + objclsGlobal.GetCurrentCampusID().ToString() + " ORDER BY nSortOrder,cClassName");
            Spinner spinnerClass = FindViewById<Spinner>(Resource.Id.spinnerClass);
            spinnerClass.ItemSelected += (sender, e) => pClassID = pClassName[e.Position].MerchantId;
            spinnerClass.Adapter = new ArrayAdapter<Merchant>(this, Android.Resource.Layout.SimpleSpinnerItem, pClassName);

            Button btnSearch = FindViewById<Button>(Resource.Id.btnSearch);
            btnSearch.Click += delegate
            {
                Intent intent = new Intent(this, typeof(ADM_StudentDetailsActivity));
                intent.PutExtra("pSearchCriteria", pClassID > 0 ? " AND nClassID=" + pClassID.ToString() + " AND ISNULL(cIsCanceled,0)=0 AND ISNULL(IsTCGiven,0)=0 " : "");
                timer.Dispose();
                timer.Stop();
                StartActivity(intent);
            };
        }
        public override void OnBackPressed()
        {
            timer.Dispose();
            timer.Stop();
            StartActivity(typeof(ADM_StudentDetailsActivity));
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
