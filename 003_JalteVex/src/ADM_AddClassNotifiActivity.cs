using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using JalteVex.Class;
using System.Collections.Generic;
using System.Linq;
using System.Timers;

namespace JalteVex
{
    [Activity(Label = "ADMAddClassNotifiActivity", Icon = "@drawable/icon", Theme = "@style/MyTheme")]
    public class ADM_AddClassNotifiActivity : Activity
    {
        clsGlobal objclsGlobal;
        List<Merchant> pClassName;
        ISharedPreferences prefs;
        System.Timers.Timer timer = new System.Timers.Timer();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ADM_AddClassNotifiLayout);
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
            pClassName = objclsGlobal.GetSpinerItemListWithOutSelect("SELECT nClassID,cClassName FROM ClassMaster WHERE nCampusID=" + objclsGlobal.GetCurrentCampusID().ToString() + " ORDER BY nSortOrder,cClassName");
            ListView lvClasses = FindViewById<ListView>(Resource.Id.lvClasses);
            lvClasses.ChoiceMode = ChoiceMode.Multiple;
            lvClasses.Adapter = new ArrayAdapter<Merchant>(this, Android.Resource.Layout.SimpleListItemMultipleChoice, pClassName);

            Button btnDone = FindViewById<Button>(Resource.Id.btnDone);
            btnDone.Click += delegate
            {
                Intent intent = new Intent(this, typeof(ADM_NotificationActivity));
                string[] pClassIDs = pClassName.Where((m, i) => lvClasses.IsItemChecked(i)).Select(m => m.MerchantId.ToString()).ToArray();
                intent.PutExtra("pModule", "TO_CLASS");
                intent.PutExtra("pClassIDs", pClassIDs);
                intent.PutExtra("pStrClassIDs", string.Join(",", pClassIDs));
                timer.Dispose();
                timer.Stop();
                StartActivity(intent);
            };
        }
        public override void OnBackPressed()
        {
            timer.Dispose();
            timer.Stop();
            StartActivity(typeof(ADM_NotificationActivity));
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
