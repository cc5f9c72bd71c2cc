using System;
using System.Linq;
using System.Data;
using System.Text;
using System.Timers;
using System.Threading;
using System.Collections.Generic;
using Android.OS;
using Android.App;
using Android.Graphics;
using Android.Widget;
using JalteVex.Class;
using Android.Content;

namespace JalteVex
{
    [Activity(Label = "ADMCash_BankBoolActivity", Icon = "@drawable/icon", Theme = "@style/MyTheme")]
    public class ADM_Cash_BankBoolActivity : Activity
    {
        static ProgressDialog progress;
        clsGlobal objclsGlobal;
        clsAdminGernal objclsAdminGernal;
        Int32 pCompanyID = 0;
        List<Merchant> pCompany;
        Handler dialogHandler = new dialogHandlerHelper();
        ISharedPreferences prefs;
        System.Timers.Timer timer = new System.Timers.Timer();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ADM_Cash_BankBook);
            timer.Start();
            timer.Interval = 10000;
            timer.Elapsed += new ElapsedEventHandler(CheckConnection);

            ImageButton btn_backArrow = (ImageButton)FindViewById(Resource.Id.imgbtn_backArrow);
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
            pCompany = objclsGlobal.GetSpinerItemListWithOutSelect("SELECT nCompanyID,cCompany FROM AccountsCompanyMaster WHERE nCampusID=" + objclsGlobal.GetCurrentCampusID().ToString());
            var spinnerCompany = FindViewById<Spinner>(Resource.Id.spinnerCompany);
            spinnerCompany.ItemSelected += (sender, e) => pCompanyID = int.Parse(pCompany.ElementAt(e.Position).MerchantId.ToString());
            spinnerCompany.Adapter = new ArrayAdapter(this, Android.Resource.Layout.SimpleSpinnerItem, pCompany);
            if (pCompany.Count > 0)
            {
                pCompanyID = int.Parse(pCompany.ElementAt(0).MerchantId.ToString());
                FillBook();
            }

            Button btnSearch = (Button)FindViewById(Resource.Id.btnSearch);
            btnSearch.Click += delegate
            {
                FillBook();
            };
        }
        public override void OnBackPressed()
        {
            timer.Dispose();
            timer.Stop();
            StartActivity(typeof(ADM_Home_Act));
        }
        void FillBook()
        {
            ShowLoadingMessage();
            new Thread(new ThreadStart(delegate
            {
                DataTable TempDT = objclsAdminGernal.GetCashAndBankBook(pCompanyID);
                this.RunOnUiThread(() =>
                {
                    LinearLayout MainLayout = FindViewById<LinearLayout>(Resource.Id.linearCBMain);
                    MainLayout.RemoveAllViews();
                    foreach (DataRow drTable in TempDT.Rows)
                    {
                        StringBuilder pSBMessage = new StringBuilder();
                        foreach (DataColumn dc in TempDT.Columns)
                            pSBMessage.AppendLine(dc.ColumnName + " : " + (drTable[dc] is DateTime ? ((DateTime)drTable[dc]).ToString("dd-MMM-yyyy") : drTable[dc].ToString()));
                        TextView txt_Row = new TextView(this);
                        txt_Row.SetTextColor(Color.Black);
                        txt_Row.SetBackgroundResource(Resource.Drawable.round_item_transparent);
                        txt_Row.Text = pSBMessage.ToString().TrimEnd();
                        MainLayout.AddView(txt_Row);
                    }
                });
                HideLoadingMessage();
            })).Start();
        }
        private async void CheckConnection(object sender, ElapsedEventArgs e)
        {
            if (!clsGlobal.gfnc_CheckInternet())
            {
                this.RunOnUiThread(async () =>
                {
                    HideLoadingMessage();
                    string switcch = await clsGlobal.DialogMSG(this, "No Internet Connection", "Make sure that Wi-Fi or mobile data is turned On, then try again.", "OK");
                    if (switcch == "OK")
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
    }
}
