using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Timers;

namespace JalteVex
{
    [Activity(Label = "ADMEmployeeDetailsActivity", Icon = "@drawable/icon", Theme = "@style/MyTheme")]
    public class ADM_EmployeeDetailsActivity : Activity
    {
        private ExpandableListAdapter listAdapter;
        private ExpandableListView expListView;
        private int previousGroup = -1;
        private Handler dialogHandler = new dialogHandlerHelper();
        private static ProgressDialog progress;
        private clsAdminGernal objclsAdminGernal;
        private clsGlobal objclsGlobal;
        private ISharedPreferences prefs;
        System.Timers.Timer timer = new System.Timers.Timer();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ADM_EmployeeDetailsLayout);
            timer.Start();
            timer.Interval = 1000 * 10;
            timer.Elapsed += CheckConnection;
            expListView = FindViewById<ExpandableListView>(Resource.Id.expandableListView);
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
            expListView.GroupExpand += (object sender, ExpandableListView.GroupExpandEventArgs e) =>
            {
                if (e.GroupPosition != previousGroup)
                    expListView.CollapseGroup(previousGroup);
                previousGroup = e.GroupPosition;
            };
            expListView.ChildClick += ExpListView_ChildClick;
            objclsAdminGernal = new clsAdminGernal();
            objclsGlobal = new clsGlobal();
            ShowLoadingMessage();
            new Thread(new ThreadStart(delegate
            {
                FillEmployeeDetails();
                HideLoadingMessage();
            })).Start();
        }
        private void FillEmployeeDetails()
        {
            string pStrength = objclsAdminGernal.GetEmplyeeTotalStrengthString();
            List<string> listDataHeader = new List<string>();
            Dictionary<string, List<string>> listDataChild = new Dictionary<string, List<string>>();
            DataTable TempDT = objclsGlobal.GetDataTable("SELECT cEmpCode,cEmpName,cDesignation,cGender,cFatherName,dDOB,dJoiningDate,cMobileNo,cAddress FROM View_HREmpRegDetail WHERE nCampusID="
                + objclsGlobal.GetCurrentCampusID().ToString() + " ORDER BY cEmpName", "My" + objclsGlobal.GetCurrentClientID().ToString());
            if (TempDT != null)
            {
                foreach (DataRow dr in TempDT.Rows)
                {
                    string pHeader = "Emp. Code :" + dr["cEmpCode"].ToString() + " (" + dr["cEmpName"].ToString() + ")";
                    listDataHeader.Add(pHeader);
                    listDataChild.Add(pHeader, new List<string> {
                        "Designation : " + dr["cDesignation"].ToString(),
                        "Gender : " + (dr["cGender"].ToString() == "M" ? "Male" : dr["cGender"].ToString() == "F" ? "Female" : ""),
                        "Father's Name : " + dr["cFatherName"].ToString(),
                        "Date of Birth : " + DateText(dr["dDOB"]),
                        "Date of Joining : " + DateText(dr["dJoiningDate"]),
                        "Mobile No. : " + dr["cMobileNo"].ToString(),
                        "Address : " + dr["cAddress"].ToString() });
                }
            }
            RunOnUiThread(() =>
            {
                FindViewById<TextView>(Resource.Id.txtTotalEmployee).Text = pStrength;
                listAdapter = new ExpandableListAdapter(this, listDataHeader, listDataChild);
                expListView.SetAdapter(listAdapter);
            });
        }
        private string DateText(object pDate)
        {
            if (pDate == null || pDate.ToString() == "" || Convert.ToDateTime(pDate.ToString()).Year <= 1900)
                return "N/A";
            return Convert.ToDateTime(pDate.ToString()).ToString("dd-MMM-yyyy");
        }
        private void ExpListView_ChildClick(object sender, ExpandableListView.ChildClickEventArgs e)
        {
            if (e.ChildPosition == 5)
            {
                string pMobile = ((string)listAdapter.GetChild(e.GroupPosition, e.ChildPosition)).Replace("Mobile No. : ", "");
                if (pMobile.Trim() != "" && pMobile.Length == 10)
                {
                    StartActivity(new Intent(Intent.ActionDial, Android.Net.Uri.Parse("tel:+91" + pMobile)));
                }
            }
        }
        private void ShowLoadingMessage()
        {
            progress = new ProgressDialog(this);
            progress.Indeterminate = true;
            progress.SetProgressStyle(ProgressDialogStyle.Spinner);
            progress.SetMessage("Please wait...");
            progress.SetCancelable(false);
            progress.Show();
        }
        private void HideLoadingMessage()
        {
            if (progress != null && progress.IsShowing)
            {
                dialogHandler.SendEmptyMessage(0);
            }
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
