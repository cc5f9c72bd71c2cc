/*
 * Shows the students of the current campus and session as an expandable list. Each student is one
 * group, headed by scholar number and name, with seven detail lines beneath it, and the screen
 * shows totals for students, boys and girls. OnCreate shows a blocking progress dialog and runs
 * FillStudentDetails on a worker thread. That method queries the database and posts all list and
 * label changes through RunOnUiThread, and dialogHandler dismisses the dialog so Dismiss also runs
 * on the UI thread. The WHERE clause comes from CriteriaString, which can take an extra filter
 * from the "pSearchCriteria" Intent extra. Only one group stays expanded at a time, tapping the
 * mobile line opens the dialer, and a 10-second timer checks connectivity.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using JalteVex.Class;
using System.Data;
using static JalteVex.ExpandableListAdapter;
using System.Threading;
using System.Timers;

namespace JalteVex
{
    [Activity(Label = "ADMStudentDetailsActivity", Icon = "@drawable/icon", Theme = "@style/MyTheme")]
    public class ADM_StudentDetailsActivity : Activity
    {
        private ExpandableListAdapter listAdapter;
        private ExpandableListView expListView;
        private List<string> listDataHeader;
        private Dictionary<string, List<string>> listDataChild;
        /// <summary>
        /// Position of the last expanded group; -1 means no group has been expanded yet.
        /// </summary>
        private int previousGroup = -1;
        /// <summary>
        /// Created during construction on the UI thread, so its messages are handled there; the
        /// worker thread uses it to dismiss the progress dialog.
        /// </summary>
        private Handler dialogHandler = new dialogHandlerHelper();
        /// <summary>
        /// Static so the nested dialogHandlerHelper, which holds no reference to this activity, can
        /// reach the dialog.
        /// </summary>
        private static ProgressDialog progress;
        private clsAdminGernal objclsAdminGernal;
        private clsGlobal objclsGlobal;
        private List<Merchant> pClassName;
        private int pClassID;
        /// <summary>
        /// Result of the last load. FillStudentDetails assigns it on the worker thread and reads it
        /// inside the RunOnUiThread callback.
        /// </summary>
        private DataTable TempDT;
        /// <summary>
        /// pTotalBoy and pTotalGirl are reset and recounted on the UI thread for every loaded
        /// result.
        /// </summary>
        private int pTotalBoy;
        private int pTotalGirl;
        /// <summary>
        /// CriteriaString rebuilds this from scratch on each call, so filters do not accumulate.
        /// </summary>
        private string pSearchCriteria="";
        private string rpt_Criteria = "";
        private ISharedPreferences prefs = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context);
        System.Timers.Timer timer = new System.Timers.Timer();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ADM_StudentDetailsLayout);
            timer.Start();
            timer.Interval = 1000 * 10;
            timer.Elapsed += CheckConnection;
            expListView = FindViewById<ExpandableListView>(Resource.Id.expandableListView);
            ImageButton ibtnLogout = FindViewById<ImageButton>(Resource.Id.btnLogout);
            Button btnFilter = FindViewById<Button>(Resource.Id.btnAdvanceSearch);
            ibtnLogout.Click += delegate
            {
                objclsGlobal = new clsGlobal();
                objclsGlobal.SetUserData1Details("", "");
                // Saving Login Data
                prefs = Android.App.Application.Context.GetSharedPreferences("PREF_NAME", FileCreationMode.Private);
                ISharedPreferencesEditor editor = prefs.Edit();
                editor.PutBoolean("REMEMBER", false);
                editor.PutString("USER", "");
                editor.PutString("PASS", "");
                editor.Apply();
                StartActivity(typeof(LoginActivity));
            };
            btnFilter.Click += delegate 
            {
                StartActivity(typeof(ADM_FilterStudentActivity));
            };
            objclsAdminGernal = new clsAdminGernal();
            objclsGlobal = new clsGlobal();
            // Show progress, load the data on a worker thread and dismiss
            // the progress when the process has been completed.
            ShowLoadingMessage();
            // When rows exist, the list update is posted to the UI thread before
            // HideLoadingMessage queues its message, so the dialog closes after the list is
            // filled.
            new Thread(new ThreadStart(delegate
            {
                FillStudentDetails();                
                HideLoadingMessage();
            })).Start();
            FnClickEvents();
        }
        private void FnClickEvents()
        {
            // Listview child click listener
            expListView.ChildClick += (object sender, ExpandableListView.ChildClickEventArgs e) =>
            {
                return;
            };
            // Listview Group expanded listener
            expListView.GroupExpand += (object sender, ExpandableListView.GroupExpandEventArgs e) =>
            {
                // Keeps a single group open: expanding a different group collapses the one
                // expanded before it.
                if (e.GroupPosition != previousGroup)
                    expListView.CollapseGroup(previousGroup);
                previousGroup = e.GroupPosition;
            };

            // Listview Group collasped listener
            expListView.GroupCollapse += (object sender, ExpandableListView.GroupCollapseEventArgs e) =>
            {
                return;
            };
        }
        private void FillStudentDetails()
        {
            TempDT = new DataTable();
            objclsGlobal = new clsGlobal();

            // The views are looked up on the worker thread, but their text is set only inside
            // RunOnUiThread.
            TextView tvTotalStudent = FindViewById<TextView>(Resource.Id.txtTotalStudent);
            TextView tvTotalBoy = FindViewById<TextView>(Resource.Id.txtTotalBoys);
            TextView tvTotalGirl = FindViewById<TextView>(Resource.Id.txtTotalGirls);

            // Resets the totals first, so a load that returns no rows leaves them at 0.
            RunOnUiThread(() => 
            {
                tvTotalStudent.Text = "0";
                tvTotalBoy.Text = "0";
                tvTotalGirl.Text = "0";
            });

            listDataHeader = new List<string>();
            listDataChild = new Dictionary<string, List<string>>();            

            TempDT = objclsGlobal.GetDataTable(GetAdmTCQuery(), "My" + objclsGlobal.GetCurrentClientID().ToString());
            // A null or empty result leaves the list without an adapter and the totals at 0.
            if (TempDT != null && TempDT.Rows.Count > 0)
            {
                RunOnUiThread(() =>
                {
                    pTotalBoy = 0;
                    pTotalGirl = 0;

                    for (int i = 0; i < TempDT.Rows.Count; i++)
                    {
                        DataRow dr_StudData = TempDT.Rows[i];
                        // The header text also serves as the key into listDataChild.
                        listDataHeader.Add("S.R.No. :" + dr_StudData["Scholar No"].ToString() + " (" + dr_StudData["Student Name"].ToString() + ")");
                        string pGender = "";
                        // Only "M" and "F" are counted. Any other value, including the empty
                        // string the query substitutes for NULL, gives a blank Gender line and
                        // counts toward neither total. For example, 10 rows with 4 M, 5 F and 1
                        // blank show 10, 4 and 5.
                        if (dr_StudData["cGender"].ToString() == "M")
                        {
                            pGender = "Male";
                            pTotalBoy++;
                        }
                        else if (dr_StudData["cGender"].ToString() == "F")
                        {
                            pGender = "Female";
                            pTotalGirl++;
                        }
                        List<string> childItemList = new List<string>();

                        // Child order matters: index 5 is the mobile line that
                        // ExpListView_ChildClick looks for.
                        childItemList.Add("Class : " + dr_StudData["Curr. Class"].ToString());
                        childItemList.Add("Gender : " + pGender);
                        childItemList.Add("Father's Name : " + dr_StudData["Father Name"].ToString());
                        string pDOB = "N/A";
                        if (dr_StudData["DOB"] != null && dr_StudData["DOB"].ToString() != "")
                        {
                            // Convert.ToDateTime parses with the current culture. A date that
                            // formats as 01-Jan-1900 is shown as N/A, the same as an empty value.
                            var d = Convert.ToDateTime(dr_StudData["DOB"].ToString());
                            d = d.Date;
                            pDOB = d.ToString("dd-MMM-yyyy");
                            if (pDOB.Trim() == "01-Jan-1900")
                            {
                                pDOB = "N/A";
                            }
                        }
                        childItemList.Add("Date of Birth : " + pDOB);

                        string pDOA = "N/A";
                        if (dr_StudData["DOA"] != null && dr_StudData["DOA"].ToString() != "")
                        {
                            var d1 = Convert.ToDateTime(dr_StudData["DOA"].ToString());
                            d1 = d1.Date;
                            pDOA = d1.ToString("dd-MMM-yyyy");
                            if (pDOA.Trim() == "01-Jan-1900")
                            {
                                pDOA = "N/A";
                            }
                        }
                        childItemList.Add("Date of Admision : " + pDOA);
                        
                        childItemList.Add("Mobile No. : " + dr_StudData["Mobile No"].ToString());
                        childItemList.Add("Address : " + dr_StudData["Address"].ToString());

                        // Dictionary.Add throws if two rows build the same header text, so scholar
                        // number plus name must be unique within the result.
                        listDataChild.Add(listDataHeader[i], childItemList);
                    }
                    listAdapter = new ExpandableListAdapter(this, listDataHeader, listDataChild);
                    expListView.ChildClick += ExpListView_ChildClick;
                    expListView.SetAdapter(listAdapter);
                    tvTotalStudent.Text = TempDT.Rows.Count.ToString();
                    tvTotalBoy.Text = pTotalBoy.ToString();
                    tvTotalGirl.Text = pTotalGirl.ToString();
                });   
            }
        }
        private void ExpListView_ChildClick(object sender, ExpandableListView.ChildClickEventArgs e)
        {
            // Position 5 is the "Mobile No." line built in FillStudentDetails.
            if (e.ChildPosition == 5)
            {
                string pMobile = (string)listAdapter.GetChild(e.GroupPosition, e.ChildPosition);
                pMobile = pMobile.Replace("Mobile No. : ", "");
                // After the label prefix is stripped, only a 10-character value is dialed.
                // ActionDial opens the dialer with the number filled in but does not place the
                // call.
                if (pMobile.Trim() != "" && pMobile.Length == 10)
                {
                    Android.Net.Uri number = Android.Net.Uri.Parse("tel:+91"+ pMobile);
                    Intent callIntent = new Intent(Intent.ActionDial, number);
                    this.StartActivity(callIntent);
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
            // Dismiss goes through dialogHandler because this is also called from the worker
            // thread.
            if (progress != null && progress.IsShowing)
            {
                dialogHandler.SendEmptyMessage(0);
            }
        }        

        protected override void OnPause()
        {
            base.OnPause();
            // Disposing stops the timer, so Enabled is false on the next OnResume.
            timer.Dispose();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // The original timer is kept on the first resume; after a pause, a new 10-second timer
            // takes its place.
            if (!timer.Enabled)
            {
                timer = new System.Timers.Timer(10000);
                timer.Elapsed += CheckConnection;
                timer.Start();
            }
        }

        public override void OnBackPressed()
        {
            // Back opens the home screen without the base call, so this activity is not finished
            // by it.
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
                    // Any open progress dialog is hidden before the connectivity prompt is shown;
                    // OK ends the task and the process.
                    HideLoadingMessage();
                    string result = await clsGlobal.DialogMSG(this, "No Internet Connection", "Make sure that Wi-Fi or mobile data is turned On, then try again.", "OK", "", true);
                    if ("OK" == result)
                    {
                        FinishAffinity();
                        Java.Lang.JavaSystem.Exit(0);
                    }
                });
            }
        }
        /// <summary>
        /// Builds " WHERE ... ORDER BY ..." for GetAdmTCQuery. Campus, session and nStudentID &gt;
        /// 0 always apply. A non-empty "pSearchCriteria" extra is appended verbatim after them, so
        /// it must begin with a connector such as AND, and it replaces the default that excludes
        /// canceled and TC-given students. Any exception returns an empty string.
        /// </summary>
        private string CriteriaString()
        {
            try
            {
                objclsGlobal = new clsGlobal();

                string Order = " ORDER BY nClassLevelID,cClassName,cStudentName,cFatherName";
                pSearchCriteria = " WHERE nStudentID > 0 AND nCampusID=" + objclsGlobal.GetCurrentCampusID().ToString() + " AND cSession='" + objclsGlobal.GetCurrentSession() + "' ";
                string rpt_FilterCriteria = "";
                if (Intent.GetStringExtra("pSearchCriteria") != null)
                {
                    rpt_FilterCriteria = Intent.GetStringExtra("pSearchCriteria");
                    // An empty extra is treated the same as a missing one and gets the default
                    // exclusions.
                    if (rpt_FilterCriteria.Length > 0)
                    {
                        pSearchCriteria += rpt_FilterCriteria;
                    }
                    else
                    {
                        pSearchCriteria += " AND ISNULL(cIsCanceled,0)=0 AND ISNULL(IsTCGiven,0)=0 ";
                    }
                }
                else
                {
                    pSearchCriteria += " AND ISNULL(cIsCanceled,0)=0 AND ISNULL(IsTCGiven,0)=0 ";
                }
                return pSearchCriteria + Order;
            }
            catch (Exception) { return ""; }
        }
        /// <summary>
        /// An empty criteria string gives an empty query; otherwise the WHERE clause follows the
        /// view name directly. The column aliases are the names FillStudentDetails reads from each
        /// row, so renaming one means changing both places.
        /// </summary>
        private string GetAdmTCQuery()
        {
            string sqlSTR = string.Empty;
            sqlSTR = CriteriaString();
            if (sqlSTR == string.Empty)
            {
                return "";
            }
            string sqlQry = "SELECT nStudentInSessionID,cScholarNo AS [Scholar No],cStudentName AS [Student Name]," +
                "cFatherName AS [Father Name],PermanentAddress AS [Address],cMobileNo AS [Mobile No],dAddmissionDate AS [DOA]" +
                ",dDOB AS [DOB],cClassName AS [Curr. Class],ISNULL(cGender,'') AS cGender FROM GetStudentFullName" + sqlSTR;
            return sqlQry;
        }

        /// <summary>
        /// Dismisses the shared static dialog for any message it receives, whatever its what value.
        /// </summary>
        public class dialogHandlerHelper : Handler
        {
            public override void HandleMessage(Android.OS.Message msg)
            {
                base.HandleMessage(msg);
                progress.Dismiss();
            }
        }
    }
}
