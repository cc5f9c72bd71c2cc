/*
 * Gives each screen built on it a connection watch, a logout button, a blocking progress dialog
 * around background work and a fixed back target. SetContentAndWatch should follow base.OnCreate:
 * it sets the layout, which must contain btnLogout, starts the 10-second timer and creates
 * objclsGlobal, which subclasses use afterwards. Leaving a screen goes through
 * StartActivityAndStop to release the timer, while OnPause and OnResume dispose of it and recreate
 * it.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using System;
using System.Threading;
using System.Timers;

namespace JalteVex
{
    /// <summary>
    /// What the admin and employee screens built on it share: the timer connection watch, the logout button, the progress dialog and the way back.
    /// </summary>
    public abstract class BaseActivity : Activity
    {
        /// <summary>
        /// Static, so HideLoadingMessage and the nested handler reach the dialog through it. A
        /// later ShowLoadingMessage from any screen replaces the dialog it holds.
        /// </summary>
        static ProgressDialog progress;
        /// <summary>
        /// Constructed with the activity on the main thread, so its messages are handled there;
        /// this lets a worker thread ask for the dialog to close.
        /// </summary>
        Handler dialogHandler = new dialogHandlerHelper();
        protected clsGlobal objclsGlobal;
        ISharedPreferences prefs;
        System.Timers.Timer timer = new System.Timers.Timer();
        /// <summary>
        /// The screen that OnBackPressed opens.
        /// </summary>
        protected abstract Type BackActivity { get; }

        protected void SetContentAndWatch(int pLayoutID)
        {
            SetContentView(pLayoutID);
            // The timer starts before its interval and handler are set. Setting Interval on a
            // running timer restarts the count, so the first check comes 10 seconds after this.
            timer.Start();
            timer.Interval = 10000;
            timer.Elapsed += CheckConnection;
            objclsGlobal = new clsGlobal();
            ImageButton ibtnLogout = FindViewById<ImageButton>(Resource.Id.btnLogout);
            // Logging out clears the user data and the remembered user, password and flag in
            // PREF_NAME; Apply writes them asynchronously before the login screen opens.
            ibtnLogout.Click += delegate
            {
                objclsGlobal.SetUserData1Details("", "");
                prefs = Application.Context.GetSharedPreferences("PREF_NAME", FileCreationMode.Private);
                ISharedPreferencesEditor editor = prefs.Edit();
                editor.PutBoolean("REMEMBER", false);
                editor.PutString("USER", "");
                editor.PutString("PASS", "");
                editor.Apply();
                StartActivityAndStop(new Intent(this, typeof(LoginActivity)));
            };
        }

        /// <summary>
        /// Releases the timer before starting the next screen; this activity does not call Finish
        /// here.
        /// </summary>
        protected void StartActivityAndStop(Intent intent)
        {
            timer.Dispose();
            timer.Stop();
            StartActivity(intent);
        }

        /// <summary>
        /// Shows the dialog on the calling UI thread, runs pFetch on a new thread, requests
        /// dismissal, then queues pShow on the UI thread. pFetch therefore must not touch views,
        /// and pShow reads whatever pFetch stored in fields. pShow runs only if pFetch returns
        /// normally.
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

        protected override void OnPause()
        {
            base.OnPause();
            // Disposed rather than only stopped, so OnResume builds a new timer.
            timer.Dispose();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // When the timer is not running, it is replaced by a new 10-second timer with the same
            // handler.
            if (!timer.Enabled)
            {
                timer = new System.Timers.Timer(10000);
                timer.Elapsed += CheckConnection;
                timer.Start();
            }
        }

        public override void OnBackPressed()
        {
            StartActivityAndStop(new Intent(this, BackActivity));
        }

        /// <summary>
        /// Runs on a timer thread, hence the switch to the UI thread for the dialog. Answering OK
        /// finishes every activity in the task and ends the process.
        /// </summary>
        async void CheckConnection(object sender, ElapsedEventArgs e)
        {
            if (!clsGlobal.gfnc_CheckInternet())
            {
                RunOnUiThread(async () =>
                {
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
            // Nothing is sent when no dialog exists or it is already hidden.
            if (progress != null && progress.IsShowing)
            {
                // Posted through dialogHandler because RunWithLoading calls this from its worker
                // thread.
                dialogHandler.SendEmptyMessage(0);
            }
        }

        /// <summary>
        /// Built without buttons; the user dismisses it with Back or a tap outside it.
        /// </summary>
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
                // Dismisses whichever dialog the static field holds when the message is handled.
                progress.Dismiss();
            }
        }
    }
}
