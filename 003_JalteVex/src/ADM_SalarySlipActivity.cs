/*
 * Lists salary slips for a month the administrator picks from a spinner of the twelve month names.
 * A slip load runs on a background thread, calling clsAdminGernal.GetSalarySlipByMonth with the
 * selected abbreviation in pMonth. It then posts work to the UI thread that rebuilds MainLinear
 * with one card per DataTable row. A static ProgressDialog covers each load, and background
 * threads close it through dialogHandler, which runs on the UI thread. The first month loads on
 * start, and later loads start from the Generate button. A ten-second timer checks connectivity.
 */
using Android.App;
using Android.Content;
using Android.OS;
using System;
using System.Collections.Generic;
using Android.Views;
using Android.Widget;
using System.Linq;
using static Android.Icu.Text.Transliterator;
using System.Data;
using Android.Icu.Util;
using System.Threading;
using static Android.Icu.Text.CaseMap;
using System.Text;
using Android.Graphics;
using Android.Support.V4.Content;
using System.Timers;
using JalteVex.Class;

namespace JalteVex
{
    [Activity(Label = "ADMSalarySlipActivity", Icon = "@drawable/icon", Theme = "@style/MyTheme")]
    public class ADM_SalarySlipActivity : Activity
    {
        /// <summary>
        /// Handler that closes the loading dialog. The instance is created during activity
        /// construction, which happens on the main thread, so HandleMessage runs on the UI thread
        /// whichever thread sent the message.
        /// </summary>
        public class dialogHandlerHelper : Android.OS.Handler
        {
            public override void HandleMessage(Android.OS.Message msg)
            {
                base.HandleMessage(msg);

                ADM_SalarySlipActivity.progress.Dismiss();
            }
        }

        Android.OS.Handler dialogHandler = new dialogHandlerHelper();
        Android.Content.ISharedPreferences prefs = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context);
        System.Timers.Timer timer = new System.Timers.Timer();
        /// <summary>
        /// Static so the nested handler can reach it. It always refers to the dialog most recently
        /// created by ShowLoadingMessage.
        /// </summary>
        private static ProgressDialog progress;
        /// <summary>
        /// Abbreviated month name, such as "Jan", passed to GetSalarySlipByMonth. The spinner
        /// changes it; Generate and the first load read it.
        /// </summary>
        string pMonth = "";

        DataTable TempDT;
        clsGlobal objclsGlobal;
        clsAdminGernal objclsAdminGernal;
        List<Merchant> pMonthList;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ADMSalarySlipLayout);

            timer.Start();
            timer.Interval = 10000;
            timer.Elapsed += CheckConnection;

            // Shown before anything loads. If the month list were empty, no load would start and
            // nothing here would hide it.
            ShowLoadingMessage();

            ImageButton imgexit = FindViewById<ImageButton>(Resource.Id.imgexit);
            imgexit.Click += delegate
            {
                objclsGlobal = new clsGlobal();
                objclsGlobal.SetUserData1Details("", "");

                prefs = Android.App.Application.Context.GetSharedPreferences("PREF_NAME", FileCreationMode.Private);
                var edit = prefs.Edit();
                edit.PutBoolean("REMEMBER", false);
                edit.PutString("USER", "");
                edit.PutString("PASS", "");
                edit.Apply();
                StartActivity(typeof(LoginActivity));

            };

            objclsAdminGernal = new clsAdminGernal();
            objclsGlobal = new clsGlobal();

            // FillMonth appends to pMonthList and returns that same list, so it must be
            // initialised before the call.
            pMonthList = new List<Merchant>();
            pMonthList = FillMonth();

            ArrayAdapter adapter = new ArrayAdapter(this, Android.Resource.Layout.SimpleSpinnerItem, pMonthList);

            Spinner s = FindViewById<Spinner>(Resource.Id.spinner);
            s.ItemSelected += spinner_ItemSelected;

            s.Adapter = adapter;
            // Preselects the first month and loads its slips off the UI thread. The load thread
            // hides the loading dialog when it finishes.
            if (pMonthList.Count > 0)
            {
                pMonth = pMonthList.ElementAt(0).ShopName.ToString();
                new System.Threading.Thread(new ThreadStart(delegate
                {

                    FillSalarySlip();
                    HideLoadingMessage();
                })).Start();
            }

            Button btnGenerate = FindViewById<Button>(Resource.Id.btnGenerate);
            // OnResume is called directly to restart the connectivity timer if it isn't running.
            // The loading dialog is then shown and the slips for the current pMonth are reloaded
            // in the background.
            btnGenerate.Click += delegate
            {
                OnResume();
                ShowLoadingMessage();
                new System.Threading.Thread(new ThreadStart(delegate
                {

                    FillSalarySlip();
                    HideLoadingMessage();
                })).Start();
            };
        }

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

        public override void OnBackPressed()
        {
            timer.Dispose();
            timer.Stop();

            this.StartActivity(typeof(ADM_Home_Act));
        }
        async void CheckConnection(object sender, ElapsedEventArgs e)
        {
            if (clsGlobal.gfnc_CheckInternet() == false)
            {
                // Hides the loading dialog first so the no-internet dialog can be seen. "OK"
                // finishes every activity in the task and exits.
                RunOnUiThread(async () =>
                {
                    HideLoadingMessage();

                    string strYes = await clsGlobal.DialogMSG(this, "No Internet Connection", "Make sure that Wi-Fi or mobile data is turned On, then try again.", "OK", "", true);
                    switch (strYes)
                    {
                        case "OK":
                            FinishAffinity();
                            Java.Lang.JavaSystem.Exit(0);
                            break;
                    }
                });
            }
        }

        /// <summary>
        /// Runs on a worker thread. The database call happens here, and all view changes are posted
        /// with RunOnUiThread. The clear is posted before the rebuild, so it runs first. With zero
        /// rows the layout is only cleared.
        /// </summary>
        void FillSalarySlip()
        {
            System.Text.StringBuilder pSBMessage;

            objclsAdminGernal = new clsAdminGernal();
            TempDT = new DataTable();
            TempDT = objclsAdminGernal.GetSalarySlipByMonth(pMonth);

            LinearLayout MainLayout = FindViewById<LinearLayout>(Resource.Id.MainLinear);
            RunOnUiThread(delegate
            {
                MainLayout.RemoveAllViewsInLayout();
                MainLayout.RemoveAllViews();
            });

            if (TempDT.Rows.Count > 0)
            {
                RunOnUiThread(delegate
                {
                    // One card per row: a title of "Slip No. (Status)", a detail block, and a
                    // footer with the salary date. A 10-pixel spacer view follows each card.
                    for (int i = 0; i <= TempDT.Rows.Count - 1; i++)
                    {
                        pSBMessage = new System.Text.StringBuilder();
                        LinearLayout myLinear = new LinearLayout(this);
                        // Card IDs run 1..n in row order, so the first row's card gets ID 1.
                        myLinear.Id = (i + 1);
                        myLinear.Orientation = Orientation.Vertical;
                        myLinear.SetBackgroundResource(Resource.Drawable.boletoapp_btnconfirmar_pressed1);
                        myLinear.Elevation = 5;

                        DataRow myrow = TempDT.Rows[i];

                        LinearLayout LinTitle = new LinearLayout(this);
                        LinTitle.SetPadding(0, 0, 0, 10);
                        TextView myTitle = new TextView(this);
                        myTitle.TextSize = 15;
                        myTitle.SetTextColor(Color.Black);
                        myTitle.Text = myrow["Slip No."].ToString() + " (" + myrow["Status"].ToString() + ")";
                        LinTitle.AddView(myTitle);
                        myLinear.AddView(LinTitle);

                        LinearLayout LinDetail = new LinearLayout(this);
                        LinDetail.SetPadding(0, 0, 0, 10);
                        TextView myDetail = new TextView(this);

                        pSBMessage.Append("Emp.Code : " + myrow["Emp.Code"].ToString());
                        pSBMessage.Append(System.Environment.NewLine);

                        pSBMessage.Append("Employee Name : " + myrow["Employee Name"].ToString());
                        pSBMessage.Append(System.Environment.NewLine);

                        pSBMessage.Append("Net Salary : " + myrow["Net Salary"].ToString());
                        pSBMessage.Append(System.Environment.NewLine);

                        pSBMessage.Append("Payment Mode : " + myrow["Payment Mode"].ToString());
                        // The exact, case-sensitive "CASH" value omits the bank and cheque lines.
                        // Any other payment mode adds them and reads a "Cheque Date" value that
                        // must convert to DateTime.
                        if (myrow["Payment Mode"].ToString().Trim() != "CASH")
                        {
                            pSBMessage.Append(System.Environment.NewLine);
                            pSBMessage.Append("Bank Name : " + myrow["Bank Name"].ToString());
                            pSBMessage.Append(System.Environment.NewLine);

                            pSBMessage.Append("Cheque No. : " + myrow["Cheque No."].ToString());
                            pSBMessage.Append(System.Environment.NewLine);

                            pSBMessage.Append("Cheque Date : " + Convert.ToDateTime(myrow["Cheque Date"]).ToString("dd-MMM-yyyy"));
                        }
                        myDetail.Text = pSBMessage.ToString();
                        myDetail.TextSize = 12;

                        LinDetail.AddView(myDetail);
                        myLinear.AddView(LinDetail);

                        LinearLayout LinFooter = new LinearLayout(this);
                        TextView myFooter = new TextView(this);
                        myFooter.SetTextColor(Color.Black);
                        myFooter.Text = "Salary Date : " + Convert.ToDateTime(myrow["Salary G.Date"]).ToString("dd-MMM-yyyy");
                        myFooter.TextSize = 10;
                        LinFooter.AddView(myFooter);
                        myLinear.AddView(LinFooter);

                        MainLayout.AddView(myLinear);
                        Android.Views.View sp = new Android.Views.View(this);
                        sp.SetMinimumHeight(10);
                        MainLayout.AddView(sp);
                    }
                });
            }
        }

        /// <summary>
        /// Creates a new non-cancelable spinner dialog each time and replaces the static reference,
        /// so only the latest dialog can be hidden.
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
        /// Dismissal is sent to dialogHandler as message 0 so it happens on the UI thread even when
        /// called from a load thread. Nothing is sent if no dialog is showing.
        /// </summary>
        private void HideLoadingMessage()
        {
            if (progress != null && progress.IsShowing)
            {
                dialogHandler.SendEmptyMessage(0);
            }
        }

        /// <summary>
        /// Only records the chosen month. The slip list changes on the next Generate, not on
        /// selection.
        /// </summary>
        void spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            pMonth = pMonthList.ElementAt(e.Position).ShopName.ToString();

        }

        /// <summary>
        /// For i = 1..12, builds the first day of month i in the current year and formats it as
        /// "MMM" under the current culture. For example, i = 3 gives "Mar" in English, stored as
        /// ShopName with MerchantId 3.
        /// </summary>
        List<Merchant> FillMonth()
        {
            for (int i = 1; i <= 12; i++)
            {
                string strMonth;
                DateTime firstDay = DateTime.Now;

                firstDay = new DateTime(firstDay.Year, i, 1);

                strMonth = firstDay.ToString("MMM");

                pMonthList.Add(new Merchant
                {
                    ShopName = strMonth,
                    MerchantId = i
                });
            }
            return pMonthList;
        }
    }
}
