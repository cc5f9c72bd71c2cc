/*
 * Shows the fee receipts of the current campus and session as a scrolling list of cards with a
 * grand total. OnCreate shows a spinner and starts a worker thread that runs
 * FillFeeCollectionDetails. That method builds its SQL through GetFilterQuery and CriteriaString,
 * loads a DataTable through clsGlobal, and then hands all view building to the UI thread.
 * HideLoadingMessage dismisses the spinner through a Handler, because it is called from the
 * worker. A ten-second timer, stopped in OnPause and recreated in OnResume, checks connectivity
 * and closes the app when the connection is lost. Header text and extra filter conditions come in
 * as Intent extras, normally from ADM_FilterFeeReceiptActivity.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Preferences;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Java.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using JalteVex.Class;

namespace JalteVex
{
    [Activity(Label = "ADMFeeReceiptWiseActivity", Icon = "@drawable/icon", Theme = "@style/MyTheme")]
    public class ADM_FeeReceiptWiseActivity : Activity
    {

        /// <summary>
        /// Starts as the default shared preferences; the home button replaces it with the private
        /// "PREF_NAME" file before clearing the saved login.
        /// </summary>
        ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(Application.Context);

        /// <summary>
        /// Several methods create a new clsGlobal here right before using it, so no state carries
        /// over between calls.
        /// </summary>
        clsGlobal objclsGlobal;
        clsAdminGernal objclsAdminGernal;
        string pClassIDs = "";
        /// <summary>
        /// Rebuilt from scratch by CriteriaString on every call, because the first assignment there
        /// overwrites any earlier value.
        /// </summary>
        string pSearchCriteria = "";

        /// <summary>
        /// Static because the nested dialogHandlerHelper has no reference to the activity and must
        /// reach the dialog through this field; only the most recently shown dialog is tracked.
        /// </summary>
        private static Android.App.ProgressDialog progress;
        /// <summary>
        /// Built while the activity is constructed on the UI thread, so messages sent from the
        /// worker thread are handled on the UI thread.
        /// </summary>
        private Android.OS.Handler dialogHandler = new dialogHandlerHelper();
        /// <summary>
        /// Elapsed fires on a thread-pool thread, not on the UI thread, which is why
        /// CheckConnection goes through RunOnUiThread.
        /// </summary>
        System.Timers.Timer timer = new System.Timers.Timer();
        List<Merchant> pClassName;
        NorteNix.Datatypes.Grid.Data.DSDataTable DSTempDT;
        DataTable TempDT;

        /// <summary>
        /// Running sum of nNetAmount, reset and accumulated inside the UI-thread lambda of
        /// FillFeeCollectionDetails.
        /// </summary>
        double pTotal;


        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.ADM_FeeReceiptWise);

            // The handler is attached after Start, but setting Interval on a running timer
            // restarts its countdown, so the first check comes about ten seconds later.
            timer.Start();
            timer.Interval = 10000;
            timer.Elapsed += new System.Timers.ElapsedEventHandler(CheckConnection);

            ImageButton btnHome = FindViewById<ImageButton>(Resource.Id.btnHome);
            // Logs out: clears the user data held by clsGlobal, clears the remembered flag and
            // credentials, then opens the login screen.
            btnHome.Click += delegate
            {
                objclsGlobal = new clsGlobal();
                objclsGlobal.SetUserData1Details("", "");

                prefs = Android.App.Application.Context.GetSharedPreferences("PREF_NAME", FileCreationMode.Private);
                var preferenceEditor = prefs.Edit();
                preferenceEditor.PutBoolean("REMEMBER", false);
                preferenceEditor.PutString("USER", "");
                preferenceEditor.PutString("PASS", "");
                preferenceEditor.Apply();
                StartActivity(typeof(LoginActivity));

            };

            Android.Widget.Button btnFilter = FindViewById<Android.Widget.Button>(Resource.Id.btnFilter);
            btnFilter.Click += delegate
            {
                StartActivity(typeof(ADM_FilterFeeReceiptActivity));
            };

            objclsAdminGernal = new clsAdminGernal();
            objclsGlobal = new clsGlobal();


            // The spinner must be shown on the UI thread before the worker starts, so that
            // HideLoadingMessage finds it showing when the query finishes.
            ShowLoadingMessage();
            // The database query runs on a separate thread so that it does not block the UI;
            // FillFeeCollectionDetails posts its view changes back with RunOnUiThread.
            new System.Threading.Thread(new ThreadStart(delegate
            {
                FillFeeCollectionDetails();
                HideLoadingMessage();

            })).Start();




        }
        private void ShowLoadingMessage()
        {
            // A new dialog is created on each call and stored in the static field, replacing the
            // reference to any earlier one.
            progress = new ProgressDialog(this);
            progress.Indeterminate = true;
            progress.SetProgressStyle(ProgressDialogStyle.Spinner);
            progress.SetMessage("Please wait...");
            // Not cancelable, so the user cannot dismiss it before the data load ends.
            progress.SetCancelable(false);
            progress.Show();
        }
        /// <summary>
        /// Ignores the message content; any message dismisses whatever dialog the static progress
        /// field holds at that moment.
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
        /// Called from the worker thread, so it only posts a message and lets dialogHandler dismiss
        /// the dialog on the UI thread.
        /// </summary>
        private void HideLoadingMessage()
        {
            // Does nothing when no dialog was created or the dialog is already closed.
            if ((progress != null) && progress.IsShowing)
            {
                dialogHandler.SendEmptyMessage(0);
            }
        }

        /// <summary>
        /// Disposing the timer stops connectivity checks while the screen is in the background;
        /// OnResume then creates a new one.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            timer.Dispose();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // After the first OnCreate the timer is already running and is kept; after OnPause has
            // disposed it, Enabled is false and a fresh ten-second timer is started.
            if (!timer.Enabled)
            {
                timer = new System.Timers.Timer(10000);
                timer.Elapsed += CheckConnection;
                timer.Start();
            }
        }

        /// <summary>
        /// base.OnBackPressed is not called, so the default back behaviour does not run; the timer
        /// is shut down and the admin home activity is started instead.
        /// </summary>
        public override void OnBackPressed()
        {
            timer.Dispose();
            timer.Stop();

            StartActivity(new Intent(this, typeof(ADM_Home_Act)));
        }
        /// <summary>
        /// Runs on every timer tick off the UI thread; the dialog is posted to the UI thread
        /// because views can only be shown there.
        /// </summary>
        private async void CheckConnection(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (clsGlobal.gfnc_CheckInternet() == false)
            {
                RunOnUiThread(async () =>
                {
                    string result = await clsGlobal.DialogMSG(this, "No Internet Connection", "Make sure that Wi-Fi or mobile data is turned On, then try again.", "OK", "", true);

                    // Only an "OK" result has an effect: FinishAffinity closes this task's
                    // activities and the process then exits, so the app cannot keep running
                    // offline.
                    switch (result)
                    {
                        case "OK":
                            {
                                FinishAffinity();
                                Java.Lang.JavaSystem.Exit(0);
                                break;
                            }
                    }
                });
            }
        }


        /// <summary>
        /// Builds the WHERE and ORDER BY text for the receipt query and sets the header as a side
        /// effect. The base conditions limit rows to the current campus and session and to receipts
        /// that are not canceled. The optional pSearchCriteria extra is appended, and without it
        /// the rows are limited to today's date. Any exception produces an empty string, which
        /// GetFilterQuery treats as "no query".
        /// </summary>
        string CriteriaString()
        {
            try
            {
                objclsGlobal = new clsGlobal();


                // Receipts are sorted by dbo.fnSortString applied to the receipt number, with the
                // deposit date as the second key.
                string pOrderCRT = " ORDER BY DBO.fnSortString(FeeDepositMaster.cReceiptNo),FeeDepositMaster.dFeeDepositDate ";



                // ISNULL(...,0)=0 keeps receipts whose IsCanceled is NULL as well as 0; only the
                // campus ID and session are read from clsGlobal.
                pSearchCriteria = " WHERE FeeDepositMaster.nFeeDepositID > 0 AND FeeDepositMaster.nCampusID=" + objclsGlobal.GetCurrentCampusID().ToString() + " AND FeeDepositMaster.cSession='" + objclsGlobal.GetCurrentSession() + "' " +
                    "AND ISNULL(FeeDepositMaster.IsCanceled,0)=0";

                // The header text is posted with RunOnUiThread because this method runs on the
                // worker thread; a missing or empty pHeader extra both show "TODAY COLLECTION".
                TextView tvHeader = FindViewById<TextView>(Resource.Id.textViewHeader);
                string Header = "";
                if (Intent.GetStringExtra("pHeader") != null)
                {
                    Header = Intent.GetStringExtra("pHeader");
                    if (Header.Length > 0)
                    {
                        RunOnUiThread(() => tvHeader.Text = Header);
                    }
                    else
                    {
                        RunOnUiThread(() => tvHeader.Text = "TODAY COLLECTION");
                    }
                }
                else
                {
                    RunOnUiThread(() => tvHeader.Text = "TODAY COLLECTION");
                }

                string pCrit = "";

                // A non-empty extra is appended with no separator right after the IsCanceled
                // condition, so it must start with its own " AND ..." to form a valid WHERE
                // clause.
                if (Intent.GetStringExtra("pSearchCriteria") != null)
                {
                    pCrit = Intent.GetStringExtra("pSearchCriteria");
                    if (pCrit.Length > 0)
                    {



                        pSearchCriteria = pSearchCriteria + pCrit;



                    }
                    else
                    {
                        // An empty extra falls back to today's receipts. The date is written as
                        // MM/dd/yyyy with the invariant culture so that it matches SQL Server
                        // style 101, the format the CONVERT produces from the stored date.
                        pSearchCriteria = pSearchCriteria + " AND CAST(CONVERT(VARCHAR(10),FeeDepositMaster.dFeeDepositDate,101) as datetime)='" + DateTime.Now.Date.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "'";

                    }
                }
                else
                {
                    // Same today-only fallback, used when the extra is missing entirely.
                    pSearchCriteria = pSearchCriteria + " AND CAST(CONVERT(VARCHAR(10),FeeDepositMaster.dFeeDepositDate,101) as datetime)='" + DateTime.Now.Date.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "'";

                }




                // The ORDER BY must come last, after every WHERE condition has been appended.
                return pSearchCriteria + pOrderCRT;
            }
            catch (System.Exception)
            {
                return "";
            }


        }

        /// <summary>
        /// Returns the full SELECT statement, or an empty string when CriteriaString failed.
        /// </summary>
        string GetFilterQuery()
        {
            string pSearchCRT = string.Empty;

            pSearchCRT = CriteriaString();

            if (pSearchCRT == string.Empty)
            {
                return "";
            }

            // The LEFT JOINs keep receipts that have no matching student row or other-payment row.
            // Modes C, Q and L map to CASH, CHEQUE and CHALLAN, and any other code except O maps
            // to OTHER. Mode O takes its text from the Fees_FeeOtherPayDetails row with cFeeType
            // 'G', or an empty string when there is none. The deposit date is already returned as
            // dd-MMM-yyyy text.
            string StcSql = "SELECT FeeDepositMaster.cReceiptNo" +
                                    ",FORMAT(FeeDepositMaster.dFeeDepositDate,'dd-MMM-yyyy') as dFeeDepositDate" +
                                    ",GetStudentFullName.cScholarNo" +
                                    ",GetStudentFullName.cStudentName" +
                                    ",GetStudentFullName.cFatherName" +
                                    ",GetStudentFullName.cClassName" +
                                    ",FeeDepositMaster.nNetAmount" +
                                    ",CASE WHEN cPaymentMode <> 'O' THEN(CASE WHEN cPaymentMode = 'C' THEN 'CASH' WHEN cPaymentMode = 'Q' THEN 'CHEQUE' WHEN cPaymentMode = 'L' THEN 'CHALLAN' ELSE 'OTHER' END) ELSE ISNULL(Fees_FeeOtherPayDetails.cPayMode,'') END AS [cPayMode]" +
                                    " FROM FeeDepositMaster LEFT OUTER JOIN GetStudentFullName ON FeeDepositMaster.nStudentInSessionId = GetStudentFullName.nStudentInSessionId LEFT OUTER JOIN Fees_FeeOtherPayDetails ON Fees_FeeOtherPayDetails.nFeeDepositID = FeeDepositMaster.nFeeDepositID AND Fees_FeeOtherPayDetails.cFeeType='G' " + pSearchCRT;




            return StcSql;
        }


        /// <summary>
        /// Runs on the worker thread. View lookups happen here, but every change to a view is
        /// posted with RunOnUiThread. The posts run in order, so the total reset and the clearing
        /// of the list happen before the new cards are added.
        /// </summary>
        private void FillFeeCollectionDetails()
        {

            TempDT = new DataTable();
            objclsGlobal = new clsGlobal();


            TextView tvTotal = FindViewById<TextView>(Resource.Id.tvTotal);

            RunOnUiThread(() =>
            {
                tvTotal.Text = "GRAND TOTAL : 0";
            });

            LinearLayout MainLayout = FindViewById<LinearLayout>(Resource.Id.MainLayout);
            RunOnUiThread(() =>
            {
                MainLayout.RemoveAllViewsInLayout();
            });

            RunOnUiThread(() =>
            {
                MainLayout.RemoveAllViews();
            });

            // Uses the query from GetFilterQuery and a connection key made from "My" followed by
            // the current client ID.
            TempDT = objclsGlobal.GetDataTable(GetFilterQuery(), "My" + objclsGlobal.GetCurrentClientID().ToString());

            // With a null or empty table the screen keeps the cleared list and "GRAND TOTAL : 0".
            if (TempDT != null && TempDT.Rows.Count > 0)
            {
                // All cards are built in one UI-thread callback, which reads the TempDT field when
                // it runs and recomputes pTotal from zero.
                RunOnUiThread(() =>
                {
                    pTotal = 0;
                    for (int i = 0; i < TempDT.Rows.Count; i++)
                    {
                        LinearLayout lLayout = new LinearLayout(this);
                        // Gives the cards the view IDs 1 to n in row order.
                        lLayout.Id = i + 1;
                        lLayout.Orientation = Android.Widget.Orientation.Vertical;
                        lLayout.SetBackgroundResource(Resource.Drawable.cardview_roundcorner);
                        lLayout.Elevation = 5f;

                        DataRow dr = TempDT.Rows[i];

                        // Each row's net amount is added as it is rendered; for example, rows of
                        // 1500 and 250.5 bring pTotal to 1750.5.
                        pTotal = pTotal + double.Parse(dr["nNetAmount"].ToString());

                        LinearLayout loutTitle = new LinearLayout(this);
                        loutTitle.SetBackgroundResource(Resource.Drawable.border_top_colored);
                        loutTitle.SetPadding(0, 0, 0, 2);
                        TextView tvTitle = new TextView(this);
                        tvTitle.TextSize = 15;
                        tvTitle.Gravity = GravityFlags.Center;
                        tvTitle.SetTextColor(Color.White);
                        tvTitle.SetTypeface(null, TypefaceStyle.Bold);
                        tvTitle.Text = dr["cReceiptNo"].ToString();
                        loutTitle.AddView(tvTitle, new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent));
                        lLayout.AddView(loutTitle, new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent));

                        LinearLayout lo1 = new LinearLayout(this);
                        lo1.SetPadding(10, 0, 10, 0);


                        TextView tv1 = new TextView(this);
                        tv1.TextSize = 14;
                        tv1.SetTextColor(Color.Black);

                        tv1.Text = "Deposit Date : ";
                        lo1.AddView(tv1, new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent));

                        TextView tvDepositDate = new TextView(this);
                        tvDepositDate.TextSize = 14;
                        tvDepositDate.SetTextColor(Color.Maroon);

                        tvDepositDate.Text = "N/A";
                        // The date text from SQL is parsed and formatted again as dd-MMM-yyyy; a
                        // date of 01-Jan-1900 is shown as N/A, the same as an empty value.
                        if (dr["dFeeDepositDate"] != null && dr["dFeeDepositDate"].ToString() != "")
                        {
                            tvDepositDate.Text = Convert.ToDateTime(dr["dFeeDepositDate"].ToString()).Date.ToString("dd-MMM-yyyy");

                            if (tvDepositDate.Text.Trim() == "01-Jan-1900")
                            {
                                tvDepositDate.Text = "N/A";
                            }
                        }

                        lo1.AddView(tvDepositDate, new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent));

                        TextView tv2 = new TextView(this);
                        tv2.SetPadding(10, 0, 0, 0);
                        tv2.TextSize = 14;
                        tv2.SetTextColor(Color.Black);
                        tv2.Text = "S.R.No : ";
                        lo1.AddView(tv2, new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent));
                        TextView tv3 = new TextView(this);
                        tv3.TextSize = 14;
                        tv3.SetTextColor(Color.Maroon);
                        tv3.Text = dr["cScholarNo"].ToString();
                        lo1.AddView(tv3, new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent));
                        lLayout.AddView(lo1, new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent));

                        LinearLayout lo2 = new LinearLayout(this);
                        lo2.SetPadding(10, 0, 10, 0);
                        TextView tv5 = new TextView(this);
                        tv5.TextSize = 14;
                        tv5.SetTextColor(Color.Black);
                        tv5.Text = "Student Name : ";
                        lo2.AddView(tv5, new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent));
                        TextView tv6 = new TextView(this);
                        tv6.TextSize = 14;
                        tv6.SetTextColor(Color.Maroon);
                        tv6.Text = dr["cStudentName"].ToString();
                        lo2.AddView(tv6, new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent));
                        TextView tv7 = new TextView(this);
                        tv7.SetPadding(10, 0, 0, 0);
                        tv7.TextSize = 14;
                        tv7.SetTextColor(Color.Black);
                        tv7.Text = "Class : ";
                        lo2.AddView(tv7, new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent));
                        TextView tv8 = new TextView(this);
                        tv8.TextSize = 14;
                        tv8.SetTextColor(Color.Maroon);
                        tv8.Text = dr["cClassName"].ToString();
                        lo2.AddView(tv8, new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent));
                        lLayout.AddView(lo2, new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent));

                        LinearLayout lo3 = new LinearLayout(this);
                        lo3.SetPadding(10, 0, 10, 0);
                        TextView tv9 = new TextView(this);
                        tv9.TextSize = 14;
                        tv9.SetTextColor(Color.Black);
                        tv9.Text = "Father Name : ";
                        lo3.AddView(tv9, new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent));
                        TextView tv10 = new TextView(this);
                        tv10.TextSize = 14;
                        tv10.SetTextColor(Color.Maroon);
                        tv10.Text = dr["cFatherName"].ToString();
                        lo3.AddView(tv10, new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent));
                        lLayout.AddView(lo3, new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent));


                        // A one-pixel colored divider separates the student details from the
                        // amount row.
                        View vLine = new View(this);
                        vLine.SetMinimumHeight(1);
                        vLine.SetBackgroundResource(Resource.Drawable.border_top_colored);
                        lLayout.AddView(vLine, new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent));

                        LinearLayout lo4 = new LinearLayout(this);
                        lo4.SetPadding(10, 0, 10, 5);
                        TextView tv11 = new TextView(this);
                        tv11.SetTypeface(null, TypefaceStyle.Bold);
                        tv11.TextSize = 14;
                        tv11.SetTextColor(Color.Black);
                        tv11.Text = "Amount Deposit : ";
                        lo4.AddView(tv11, new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent));
                        TextView tv12 = new TextView(this);
                        tv12.SetTypeface(null, TypefaceStyle.Bold);
                        tv12.TextSize = 14;
                        tv12.SetTextColor(Color.Maroon);
                        // Shows the amount exactly as the DataRow renders it, without formatting.
                        tv12.Text = dr["nNetAmount"].ToString();
                        lo4.AddView(tv12, new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent));
                        TextView tv13 = new TextView(this);
                        tv13.SetTypeface(null, TypefaceStyle.Bold);
                        tv13.SetPadding(10, 0, 0, 0);
                        tv13.TextSize = 14;
                        tv13.SetTextColor(Color.Black);
                        tv13.Text = "Pay Mode : ";
                        lo4.AddView(tv13, new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent));
                        TextView tv14 = new TextView(this);
                        tv14.SetTypeface(null, TypefaceStyle.Bold);
                        tv14.TextSize = 14;
                        tv14.SetTextColor(Color.Maroon);
                        // Shows the pay-mode label produced by the CASE expression in
                        // GetFilterQuery.
                        tv14.Text = dr["cPayMode"].ToString();
                        lo4.AddView(tv14, new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent));
                        lLayout.AddView(lo4, new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent));

                        MainLayout.AddView(lLayout);

                        // An empty view 30 pixels high acts as the gap between consecutive cards.
                        View vLineHor = new View(this);
                        vLineHor.SetMinimumHeight(30);
                        MainLayout.AddView(vLineHor);
                    }

                    // Set after the loop so that it shows the sum of every rendered row, using the
                    // default double formatting.
                    tvTotal.Text = "GRAND TOTAL : " + pTotal.ToString();

                });
            }
        }

    }
}
