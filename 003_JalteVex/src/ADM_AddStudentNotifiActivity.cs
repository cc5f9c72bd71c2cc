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
    [Activity(Label = "ADMAddStudentNotifiActivity", Icon = "@drawable/icon", Theme = "@style/MyTheme")]
    public class ADM_AddStudentNotifiActivity : Activity
    {
        static ProgressDialog progress;
        Handler dialogHandler = new dialogHandlerHelper();
        clsGlobal objclsGlobal;
        List<Merchant> pClassName;
        List<Merchant> pStudents = new List<Merchant>();
        ListView lvStudents;
        ISharedPreferences prefs;
        System.Timers.Timer timer = new System.Timers.Timer();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ADM_AddStudentNotifiLayout);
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
            lvStudents = FindViewById<ListView>(Resource.Id.lvStudents);
            lvStudents.ChoiceMode = ChoiceMode.Multiple;
            pClassName = objclsGlobal.GetSpinerItemListWithSelect("SELECT nClassID,cClassName FROM ClassMaster WHERE nCampusID=" + objclsGlobal.GetCurrentCampusID().ToString() + " ORDER BY nSortOrder,cClassName");
            Spinner spinnerClass = FindViewById<Spinner>(Resource.Id.spinnerClass);
            spinnerClass.ItemSelected += (sender, e) => FillStudents(pClassName[e.Position].MerchantId);
            spinnerClass.Adapter = new ArrayAdapter<Merchant>(this, Android.Resource.Layout.SimpleSpinnerItem, pClassName);

            Button btnDone = FindViewById<Button>(Resource.Id.btnDone);
            btnDone.Click += delegate
            {
                Intent intent = new Intent(this, typeof(ADM_NotificationActivity));
                string[] pStudSessionIDs = pStudents.Where((m, i) => lvStudents.IsItemChecked(i)).Select(m => m.MerchantId.ToString()).ToArray();
                intent.PutExtra("pModule", "TO_STUDENT");
                intent.PutExtra("pStudSessionIDs", pStudSessionIDs);
                intent.PutExtra("pStrStudSessionIDs", string.Join(",", pStudSessionIDs));
                timer.Dispose();
                timer.Stop();
                StartActivity(intent);
            };
        }
        void FillStudents(long pClassID)
        {
            ShowLoadingMessage();
            new Thread(new ThreadStart(delegate
            {
                DataTable TempDT = objclsGlobal.GetDataTable("SELECT nStudentInSessionID,cStudentName FROM GetStudentFullName WHERE nCampusID=" + objclsGlobal.GetCurrentCampusID().ToString() + " AND cSession='" + objclsGlobal.GetCurrentSession() + "'"
                    + (pClassID > 0 ? " AND nClassID=" + pClassID.ToString() : "") + " AND ISNULL(cIsCanceled,0)=0 AND ISNULL(IsTCGiven,0)=0 ORDER BY cStudentName", "My" + objclsGlobal.GetCurrentClientID().ToString());
                RunOnUiThread(() =>
                {
                    pStudents = new List<Merchant>();
                    if (TempDT != null)
                        foreach (DataRow dr in TempDT.Rows)
                            pStudents.Add(new Merchant { MerchantId = long.Parse(dr[0].ToString()), ShopName = dr["cStudentName"].ToString() });
                    lvStudents.Adapter = new ArrayAdapter<Merchant>(this, Android.Resource.Layout.SimpleListItemMultipleChoice, pStudents);
                    for (int i = 0; i < pStudents.Count; i++)
                        lvStudents.SetItemChecked(i, true);
                });
                HideLoadingMessage();
            })).Start();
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
