using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using System.Threading;
using System.Timers;

namespace JalteVex
{
    [Activity(Label = "ADMCreateUserIDActivity", Icon = "@drawable/icon", Theme = "@style/MyTheme")]
    public class ADM_CreateUserIDActivity : Activity
    {
        static ProgressDialog progress;
        Handler dialogHandler = new dialogHandlerHelper();
        clsGlobal objclsGlobal;
        clsAdminGernal objclsAdminGernal;
        ISharedPreferences prefs;
        System.Timers.Timer timer = new System.Timers.Timer();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ADM_CreateUserIDLayout);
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

            RadioButton rbEmployee = FindViewById<RadioButton>(Resource.Id.rbEmployee);
            FindViewById<RadioButton>(Resource.Id.rbStudent).Checked = true;
            Button btnCreate = FindViewById<Button>(Resource.Id.btnCreate);
            btnCreate.Click += delegate
            {
                string pUserType = rbEmployee.Checked ? "MYE" : "MYS";
                string pWho = rbEmployee.Checked ? "employees" : "students";
                ShowLoadingMessage();
                new Thread(new ThreadStart(delegate
                {
                    objclsAdminGernal = new clsAdminGernal();
                    string pMSG = objclsAdminGernal.IsUserIDCreated(pUserType) ? "User IDs are already created for all " + pWho
                        : objclsAdminGernal.CreateUserID(pUserType).ToString() + " User IDs created for " + pWho;
                    HideLoadingMessage();
                    RunOnUiThread(() => AlertMsg("Success", pMSG));
                })).Start();
            };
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
        public void AlertMsg(string pTitle, string pMSG)
        {
            AlertDialog alertDialog = new AlertDialog.Builder(this).Create();
            alertDialog.SetMessage(pMSG);
            alertDialog.SetTitle(pTitle);
            alertDialog.Show();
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
