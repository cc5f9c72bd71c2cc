using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using JalteVex.Class;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Timers;

namespace JalteVex
{
    /// <summary>
    /// What every employee screen has: the timer connection watch, the logout button, the progress dialog and back to EMP_Home_Act.
    /// </summary>
    public abstract class EMP_BaseActivity : Activity
    {
        static ProgressDialog progress;
        Handler dialogHandler = new dialogHandlerHelper();
        protected clsGlobal objclsGlobal;
        protected clsEmployeeGernal objclsEmployeeGernal = new clsEmployeeGernal();
        ISharedPreferences prefs;
        System.Timers.Timer timer = new System.Timers.Timer();

        protected void SetContentAndWatch(int pLayoutID)
        {
            SetContentView(pLayoutID);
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
                timer.Dispose();
                timer.Stop();
                StartActivity(typeof(LoginActivity));
            };
        }

        /// <summary>
        /// The service's lists come as one string: the fields of each item, pWidth per item (id, name, ...), joined by !@SPLTID@!.
        /// </summary>
        protected static List<Merchant> GetListBySplit(string pList, int pWidth = 2)
        {
            List<Merchant> pItems = new List<Merchant>();
            string[] pFields = System.Text.RegularExpressions.Regex.Split(pList ?? "", "!@SPLTID@!");
            for (int i = 0; i + pWidth <= pFields.Length && pFields[i] != ""; i += pWidth)
            {
                pItems.Add(new Merchant { MerchantId = long.Parse(pFields[i]), ShopName = pFields[i + 1], ShopNameValue2 = pWidth > 2 ? pFields[i + 2] : "" });
            }
            return pItems;
        }

        /// <summary>
        /// Calls the service off the UI thread behind the progress dialog, then shows the result on the UI thread.
        /// </summary>
        protected void RunWithLoading(Action pFetch, Action pShow)
        {
            ShowLoadingMessage();
            new Thread(new ThreadStart(delegate
            {
                pFetch();
                HideLoadingMessage();
                RunOnUiThread(pShow);
            })).Start();
        }

        public override void OnBackPressed()
        {
            timer.Dispose();
            timer.Stop();
            StartActivity(typeof(EMP_Home_Act));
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
