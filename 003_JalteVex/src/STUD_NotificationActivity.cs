/*
 * Lists the student's notifications from the web service as cards showing subject, message and
 * entry time, behind a non-cancelable spinner while they load. OnCreate shows the spinner, then a
 * worker thread fetches the rows, posts the card building to the UI thread, and asks for the
 * spinner to close. The spinner is closed through a Handler message. The static progress field
 * links ShowLoadingMessage, HideLoadingMessage and the nested handler class. The 10-second
 * connectivity timer matches the other student screens, except that it also hides the spinner
 * before showing its dialog.
 */
using System;
using System.Data;
using System.Threading;
using System.Timers;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Views;
using Android.Widget;

namespace JalteVex
{
    [Activity(Label = "STUD_NotificationActivity", Icon = "@drawable/icon", Theme = "@style/MyTheme")]
    public class STUD_NotificationActivity : Activity
    {
        /// <summary>
        /// Static so the nested dialogHandlerHelper, which holds no reference to this activity, can
        /// reach the dialog it must dismiss.
        /// </summary>
        static ProgressDialog progress;
        /// <summary>
        /// Created while the activity is constructed on the main thread, so the Handler is bound to
        /// the main looper and the dismissal runs on the UI thread even when requested from the
        /// worker.
        /// </summary>
        private Handler dialogHandler = new dialogHandlerHelper();
        DataTable TempDT;
        clsStudentGernal objclsStudentGernal;
        private System.Timers.Timer timer = new System.Timers.Timer();
        clsGlobal objclsGlobal;
        ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(Application.Context);

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.STUD_Notification);

            timer.Start();
            timer.Interval = 10000;
            timer.Elapsed += CheckConnection;

            ShowLoadingMessage();
            ImageButton btnSignOut = FindViewById<ImageButton>(Resource.Id.btnSignOut);
            btnSignOut.Click += (e, i) =>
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

            // The service call runs off the UI thread. FillNotification returns as soon as its
            // view work is posted, and HideLoadingMessage runs right after.
            new System.Threading.Thread(delegate ()
            {
                FillNotification();
                HideLoadingMessage();
            }).Start();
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

        /// <summary>
        /// Disposes the timer and opens the student home screen instead of just finishing this one.
        /// </summary>
        public override void OnBackPressed()
        {
            timer.Dispose();
            timer.Stop();
            StartActivity(typeof(STUD_Home_Act));
        }

        private void FillNotification()
        {
            objclsStudentGernal = new clsStudentGernal();
            // The table is fetched on the worker thread and read later inside the posted UI
            // action.
            TempDT = objclsStudentGernal.GetStudentNotification();
            LinearLayout MainLayout = FindViewById<LinearLayout>(Resource.Id.lnrLayNotification);

            RunOnUiThread(() =>
            {
                // With no rows, a single placeholder card is added, with only a red subject line
                // and no message or date.
                if (TempDT.Rows.Count == 0)
                {
                    AddRow(MainLayout, "Now record not available.", null, null);
                    return;
                }
                foreach (DataRow drow in TempDT.Rows)
                {
                    // Each row supplies cSubject, cMessage and dEntryDate. The date is shown as
                    // two-digit day, short month name, four-digit year and 12-hour time with
                    // AM/PM.
                    AddRow(MainLayout, drow["cSubject"].ToString(), drow["cMessage"].ToString(), Convert.ToDateTime(drow["dEntryDate"]).ToString("dd-MMM-yyyy hh:mm tt"));
                }
            });
        }

        /// <summary>
        /// A null pMessage marks the placeholder card: its subject turns red and the message and
        /// date lines are skipped. Every card is followed by a blank spacer view.
        /// </summary>
        private void AddRow(LinearLayout MainLayout, string pSubject, string pMessage, string pDate)
        {
            LinearLayout DescLayout = new LinearLayout(this);
            DescLayout.Orientation = Android.Widget.Orientation.Vertical;
            DescLayout.SetBackgroundResource(Resource.Drawable.gradient);
            DescLayout.Elevation = 5;

            TextView txtSubject = new TextView(this);
            txtSubject.TextSize = 15;
            txtSubject.SetTextColor(pMessage == null ? Android.Graphics.Color.Red : Android.Graphics.Color.Black);
            txtSubject.Text = pSubject;
            DescLayout.AddView(txtSubject);

            if (pMessage != null)
            {
                TextView txtMessage = new TextView(this);
                txtMessage.TextSize = 12;
                txtMessage.Text = pMessage;
                DescLayout.AddView(txtMessage);

                TextView txtDate = new TextView(this);
                txtDate.TextSize = 10;
                txtDate.Text = pDate;
                DescLayout.AddView(txtDate);
            }

            MainLayout.AddView(DescLayout);
            View dv = new View(this);
            // The minimum height is in pixels and gives a 10-pixel gap between cards.
            dv.SetMinimumHeight(10);
            MainLayout.AddView(dv);
        }

        private async void CheckConnection(object sender, ElapsedEventArgs e)
        {
            if (clsGlobal.gfnc_CheckInternet() == false)
            {
                RunOnUiThread(async () =>
                {
                    // The spinner is dismissed first so it no longer covers the screen while the
                    // user answers the dialog.
                    HideLoadingMessage();
                    if ("OK" == await clsGlobal.DialogMSG(this, "No Internet Connection", "Make sure that Wi-Fi or mobile data is turned On, then try again.", "OK", "", true))
                    {
                        FinishAffinity();
                        Java.Lang.JavaSystem.Exit(0);
                    }
                });
            }
        }

        /// <summary>
        /// The dialog is non-cancelable, so Back cannot close it, and it replaces whatever dialog
        /// the static field held before.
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
        /// A message is sent only while the dialog is showing. The message value 0 is ignored by
        /// the handler, which just dismisses.
        /// </summary>
        private void HideLoadingMessage()
        {
            if (progress != null && progress.IsShowing)
            {
                dialogHandler.SendEmptyMessage(0);
            }
        }

        /// <summary>
        /// Dismisses whatever dialog the static progress field holds when the message arrives.
        /// </summary>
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
