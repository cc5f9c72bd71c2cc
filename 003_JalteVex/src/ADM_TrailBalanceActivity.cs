/*
 * Shows the trial balance of one accounting company as a list of cards. OnCreate fills a spinner
 * with the current campus's companies, preselects the first and loads its report on a worker
 * thread behind a modal progress dialog. The search button reloads the report for whichever
 * company was selected last. FillTrialBal fetches rows through clsAdminGernal.GetTrialBalanceBook
 * off the UI thread and posts all view changes back to it, and the dialog is dismissed through a
 * Handler tied to the UI thread. A 10-second timer checks connectivity as on the admin home
 * screen.
 */
using System;
using System.Linq;
using System.Data;
using System.Text;
using System.Timers;
using System.Threading;
using Android.OS;
using Android.App;
using Android.Graphics;
using Android.Widget;
using Android.Content;
using Android.Preferences;
using Android.Views;
using static Android.Widget.AdapterView;
using System.Collections.Generic;
using JalteVex.Class;

namespace JalteVex
{
    [Activity(Label = "ADMTrailBalanceActivity", Icon = "@drawable/icon", Theme = "@style/MyTheme")]
    public class ADM_TrailBalanceActivity : Activity
    {
        #region Variables
        /// <summary>
        /// Static, so the one dialog is shared across instances of this activity;
        /// dialogHandlerHelper dismisses whatever this field holds.
        /// </summary>
        static ProgressDialog progress;
        DataTable TempDT;
        clsGlobal objclsGlobal;
        clsAdminGernal objclsAdminGernal;
        /// <summary>
        /// Company whose report is loaded; set to the first company in OnCreate and then updated by
        /// spinner selection.
        /// </summary>
        Int32 pCompanyID = 0;

        /// <summary>
        /// Spinner items in adapter order, so a spinner position indexes this list directly.
        /// </summary>
        List<Merchant> pCompany;
        #endregion

        #region Events
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.ADM_TrailBalance);
            timer.Start();
            timer.Interval = 10000;
            timer.Elapsed += new ElapsedEventHandler(CheckConnection);

            ShowLoadingMessage();

            ImageButton btn_backArrow = (ImageButton)FindViewById(Resource.Id.imgbtn_backArrow);
            // Logs out like the admin home back arrow: clears user data and the saved REMEMBER,
            // USER and PASS values, then opens LoginActivity; unlike OnBackPressed it leaves the
            // timer running.
            btn_backArrow.Click += delegate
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


            objclsAdminGernal = new clsAdminGernal();
            objclsGlobal = new clsGlobal();

            pCompany = new List<Merchant>();
            // Loads the current campus's companies synchronously in OnCreate, before any worker
            // thread is started.
            pCompany = objclsGlobal.GetSpinerItemListWithOutSelect("SELECT nCompanyID,cCompany FROM AccountsCompanyMaster WHERE nCampusID=" + objclsGlobal.GetCurrentCampusID().ToString());
            ArrayAdapter CompanyAdapter = new ArrayAdapter(this, Android.Resource.Layout.SimpleSpinnerItem, pCompany);
            var spinnerCompany = FindViewById<Spinner>(Resource.Id.spinnerCompany);
            spinnerCompany.ItemSelected += spinner_ItemSelected;
            spinnerCompany.Adapter = CompanyAdapter;
            // With no companies, no report is requested and the dialog is simply hidden, leaving
            // pCompanyID at 0.
            if (pCompany.Count > 0)
            {
                // MerchantId goes through ToString and int.Parse, so it must print as a plain
                // integer or OnCreate throws.
                pCompanyID = int.Parse(pCompany.ElementAt(0).MerchantId.ToString());
                // The report loads on a new thread so the web service call does not block the UI;
                // HideLoadingMessage runs only after FillTrialBal returns.
                new Thread(new ThreadStart(delegate
                {
                    FillTrialBal();
                    HideLoadingMessage();
                })).Start();
            }
            else
            {
                HideLoadingMessage();
            }

            Button btnSearch = (Button)FindViewById(Resource.Id.btnSearch);
            btnSearch.Click += delegate
            {
                // Calling OnResume directly re-arms the connection timer when it is not enabled;
                // the dialog is then shown and the report reloads on a worker thread for the
                // current pCompanyID.
                this.OnResume();
                ShowLoadingMessage();
                new Thread(new ThreadStart(delegate
                {
                    FillTrialBal();
                    HideLoadingMessage();
                })).Start();
            };

        }

        /// <summary>
        /// Same timer lifecycle as the admin home screen: dispose on pause, then build a new
        /// 10-second timer on resume unless the current one is still enabled.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            timer.Dispose();
        }

        protected override void OnResume()
        {
            base.OnResume();
            if (!timer.Enabled)
            {
                timer = new System.Timers.Timer(10000);
                timer.Elapsed += CheckConnection;
                timer.Start();
            }
        }

        /// <summary>
        /// Back disposes the timer and starts ADM_Home_Act; this activity is not finished, so it
        /// stays in the back stack.
        /// </summary>
        public override void OnBackPressed()
        {
              timer.Dispose();
            timer.Stop();
            StartActivity(typeof(ADM_Home_Act));
        }
        #endregion

        #region Methods
        /// <summary>
        /// Runs on a worker thread: the service call happens here, and every view change is posted
        /// to the UI thread. The clearing post is queued before the row post, so the old cards are
        /// removed before the new ones appear; with zero rows the list is left empty.
        /// </summary>
        void FillTrialBal()
        {
            objclsAdminGernal = new clsAdminGernal();
            TempDT = new DataTable();
            TempDT = objclsAdminGernal.GetTrialBalanceBook(pCompanyID);
            StringBuilder pSBMessage;

            LinearLayout MainLayout = FindViewById<LinearLayout>(Resource.Id.linearTBMain);

            this.RunOnUiThread(() =>
            {
                MainLayout.RemoveAllViewsInLayout();
                MainLayout.RemoveAllViews();
            });

            if (TempDT.Rows.Count > 0)
            {
                this.RunOnUiThread(() =>
                {
                    // Builds one card per row: a title line, a four-line amounts block and a
                    // balance line, followed by a spacer at least 10 pixels high. Each row needs
                    // the columns Particulars, Group, OP.BAL.DR., OP.BAL.CR., DR.Amount, CR.Amount
                    // and Balance, or the DataRow indexer throws.
                    for (int i = 0; i < TempDT.Rows.Count; i++)
                    {
                        pSBMessage = new StringBuilder();

                        LinearLayout linear1 = new LinearLayout(this);
                        linear1.Id = i + 1;
                        linear1.Orientation = Android.Widget.Orientation.Vertical;
                        linear1.SetBackgroundResource(Resource.Drawable.round_item_transparent);
                        linear1.Elevation = 5;

                        DataRow drTable = TempDT.Rows[i];

                        LinearLayout linear1_item1_Part = new LinearLayout(this);
                        linear1_item1_Part.SetPadding(0, 0, 0, 10);

                        TextView txt_Particulars = new TextView(this);
                        txt_Particulars.TextSize = 15;
                        txt_Particulars.SetTextColor(Color.Black);
                        // For example, Particulars "Cash" with Group "Assets" gives the title
                        // "Cash (Assets)".
                        txt_Particulars.Text = drTable["Particulars"].ToString() + " (" + drTable["Group"].ToString() + ")";

                        linear1_item1_Part.AddView(txt_Particulars);
                        linear1.AddView(linear1_item1_Part);

                        LinearLayout linear1_item2_Part = new LinearLayout(this);
                        linear1_item2_Part.SetPadding(0, 0, 0, 10);

                        TextView txt_Amounts = new TextView(this);

                        pSBMessage.Append("OP.BAL (DR) : " + drTable["OP.BAL.DR."].ToString());
                        pSBMessage.Append(System.Environment.NewLine);
                        pSBMessage.Append("OP.BAL (CR) : " + drTable["OP.BAL.CR."].ToString());
                        pSBMessage.Append(System.Environment.NewLine);
                        pSBMessage.Append("AMOUNT (DR) : " + drTable["DR.Amount"].ToString());
                        pSBMessage.Append(System.Environment.NewLine);
                        pSBMessage.Append("AMOUNT (CR) : " + drTable["CR.Amount"].ToString());

                        txt_Amounts.Text = pSBMessage.ToString();
                        txt_Amounts.TextSize = 12;

                        linear1_item2_Part.AddView(txt_Amounts);
                        linear1.AddView(linear1_item2_Part);

                        LinearLayout linear1_item3_Part = new LinearLayout(this);

                        TextView txt_BalanceAmount = new TextView(this);
                        txt_BalanceAmount.SetTextColor(Color.Black);
                        txt_BalanceAmount.Text = "BALANCE : " + drTable["Balance"].ToString();
                        txt_BalanceAmount.TextSize = 12;

                        linear1_item3_Part.AddView(txt_BalanceAmount);
                        linear1.AddView(linear1_item3_Part);

                        MainLayout.AddView(linear1);

                        Android.Views.View viewSpacer = new Android.Views.View(this);
                        viewSpacer.SetMinimumHeight(10);

                        MainLayout.AddView(viewSpacer);
                    }
                });
            }
        }
        /// <summary>
        /// Same connectivity check as on the admin home screen, except that the loading dialog is
        /// hidden before the alert is shown.
        /// </summary>
        private async void CheckConnection(object sender, ElapsedEventArgs e)
        {
            if (!clsGlobal.gfnc_CheckInternet())
            {
                this.RunOnUiThread(async () =>
                {
                    HideLoadingMessage();
                    string result = await clsGlobal.DialogMSG(this, "No Internet Connection", "Make sure that Wi-Fi or mobile data is turned On, then try again.", "OK");

                    switch (result)
                    {
                        case "OK":
                            FinishAffinity();
                            Java.Lang.JavaSystem.Exit(0);
                            break;
                        case "Cancel":
                            break;
                    }

                });

            }
        }


        #endregion


        /// <summary>
        /// Dismisses the shared static progress dialog whenever any message arrives; the message
        /// contents are ignored.
        /// </summary>
        public class dialogHandlerHelper : Handler
        {
            public override void HandleMessage(Message msg)
            {
                base.HandleMessage(msg);
                progress.Dismiss();
            }
        }
        /// <summary>
        /// Created with the parameterless Handler constructor while the activity is built, so it is
        /// tied to the UI thread's Looper; messages sent from worker threads are handled there.
        /// </summary>
        Handler dialogHandler = new dialogHandlerHelper();
        ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(Application.Context);
        System.Timers.Timer timer = new System.Timers.Timer();
        /// <summary>
        /// Replaces the static progress field with a new spinner dialog that cannot be cancelled,
        /// so the user cannot dismiss it while a load is running.
        /// </summary>
        private void ShowLoadingMessage()
        {
            progress = new ProgressDialog(this);
            progress.Indeterminate = true;
            progress.SetProgressStyle(ProgressDialogStyle.Spinner);
            progress.SetMessage("Please wait...");
            progress.SetCancelable(false);
            progress.Show();

        }

        /// <summary>
        /// Called from worker threads: rather than dismissing the dialog directly, it sends an
        /// empty message that dialogHandler handles on the UI thread. Does nothing when there is no
        /// dialog or it is not showing.
        /// </summary>
        private void HideLoadingMessage()
        {
            if (progress != null && progress.IsShowing)
            {
                dialogHandler.SendEmptyMessage(0);
            }
        }

        /// <summary>
        /// Only records the chosen company; the report is not reloaded until the search button is
        /// pressed.
        /// </summary>
        private void spinner_ItemSelected(object sender, ItemSelectedEventArgs e)
        {
            pCompanyID = int.Parse(pCompany.ElementAt(e.Position).MerchantId.ToString());
        }

    }
}
