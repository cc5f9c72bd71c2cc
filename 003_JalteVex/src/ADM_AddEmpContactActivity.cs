using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using JalteVex.Class;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Timers;

namespace JalteVex
{
    [Activity(Label = "ADMAddEmpContactActivity", Icon = "@drawable/icon", Theme = "@style/MyTheme")]
    public class ADM_AddEmpContactActivity : Activity
    {
        static ProgressDialog progress;
        Handler dialogHandler = new dialogHandlerHelper();
        clsGlobal objclsGlobal;
        List<Merchant> pEmployees = new List<Merchant>();
        ListView lvContacts;
        ISharedPreferences prefs;
        System.Timers.Timer timer = new System.Timers.Timer();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ADM_AddEmpContactLayout);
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
            lvContacts = FindViewById<ListView>(Resource.Id.lvContacts);
            lvContacts.ChoiceMode = ChoiceMode.Multiple;
            FillEmployees();

            Button btnDone = FindViewById<Button>(Resource.Id.btnDone);
            btnDone.Click += delegate
            {
                Intent intent = new Intent(this, typeof(ADM_SendSMSActivity));
                intent.PutExtra("pModule", "EMPLOYEE");
                intent.PutExtra("pMobileNos", pEmployees.Where((m, i) => lvContacts.IsItemChecked(i)).Select(m => m.ShopNameValue2).ToArray());
                timer.Dispose();
                timer.Stop();
                StartActivity(intent);
            };
        }
        void FillEmployees()
        {
            ShowLoadingMessage();
            new Thread(new ThreadStart(delegate
            {
                DataTable TempDT = objclsGlobal.GetDataTable("SELECT nEmployeeID,cEmpName,cMobileNo FROM View_HREmpRegDetail WHERE nCampusID=" + objclsGlobal.GetCurrentCampusID().ToString() + " ORDER BY cEmpName", "My" + objclsGlobal.GetCurrentClientID().ToString());
                RunOnUiThread(() =>
                {
                    pEmployees = new List<Merchant>();
                    if (TempDT != null)
                        foreach (DataRow dr in TempDT.Rows)
                            pEmployees.Add(new Merchant { MerchantId = long.Parse(dr[0].ToString()), ShopName = dr["cEmpName"].ToString() + " (" + dr["cMobileNo"].ToString() + ")", ShopNameValue2 = dr["cMobileNo"].ToString() });
                    lvContacts.Adapter = new ArrayAdapter<Merchant>(this, Android.Resource.Layout.SimpleListItemMultipleChoice, pEmployees);
                    for (int i = 0; i < pEmployees.Count; i++)
                        lvContacts.SetItemChecked(i, true);
                });
                HideLoadingMessage();
            })).Start();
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
                    HideLoadingMessage();
                    string myconn = await clsGlobal.DialogMSG(this, "No Internet Connection", "Make sure that Wi-Fi or mobile data is turned On, then try again.", "OK", "", true);
                    if ("OK" == myconn)
                    {
                        FinishAffinity();
                        Java.Lang.JavaSystem.Exit(0);
                    }
                });
            }
        }
        void ShowLoadingMessage()
        {
            progress = new ProgressDialog(this);
            progress.Indeterminate = true;
            progress.SetProgressStyle(ProgressDialogStyle.Spinner);
            progress.SetMessage("Please wait...");
            progress.SetCancelable(false);
            progress.Show();
        }
        void HideLoadingMessage()
        {
            if (progress != null && progress.IsShowing)
            {
                dialogHandler.SendEmptyMessage(0);
            }
        }
        public class dialogHandlerHelper : Handler
        {
            public override void HandleMessage(Message msg)
            {
                base.HandleMessage(msg);
                progress.Dismiss();
            }
        }
    }
}
