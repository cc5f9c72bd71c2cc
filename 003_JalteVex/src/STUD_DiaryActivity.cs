/*
 * Lists diary entries from clsStudentGernal.GetStudentDiary as cards built in code, and checks
 * connectivity on a ten-second timer. The timer's Elapsed handler, CheckConnection, runs off the
 * UI thread, so it shows its dialog through RunOnUiThread when the check fails; choosing OK ends
 * the app. OnPause disposes the timer, and OnResume builds a fresh one when the old one is not
 * enabled. The home button clears the stored login values and opens LoginActivity.
 */
using System;
using System.Data;
using System.Timers;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Android.Preferences;
using static Android.Views.View;

// This activity for show student dairy

namespace JalteVex
{
    [Activity(Label = "STUDDiaryActivity", Theme = "@style/MyTheme", Icon = "@drawable/icon")]
    public class STUD_DiaryActivity : Activity
    {
        clsGlobal objclsGlobal;
        /// <summary>
        /// The home button later replaces this with the "PREF_NAME" file, which is where the
        /// REMEMBER, USER and PASS keys are reset.
        /// </summary>
        private ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(Application.Context);
        clsStudentGernal objclsStudentGernal;
        DataTable TempDT;

        /// <summary>
        /// Created with the activity; OnCreate sets its interval, and OnResume may replace it with
        /// a new instance.
        /// </summary>
        Timer timer = new Timer();
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.STUD_DiaryActivity);

            #region "Check Internet Available Or Not"
            // Setting Interval after Start on a running System.Timers.Timer restarts the count, so
            // the first Elapsed comes 10000 ms after this point.
            this.timer.Start();
            this.timer.Interval = 10000;
            this.timer.Elapsed += CheckConnection;
            #endregion 

            ImageButton imgbtnHome = FindViewById<ImageButton>(Resource.Id.btnhome);

            imgbtnHome.Click += delegate {
                objclsGlobal = new clsGlobal();
                // Empties the user data, clears REMEMBER and both stored credentials, then opens
                // LoginActivity.
                objclsGlobal.SetUserData1Details("", "");
                prefs = Application.Context.GetSharedPreferences("PREF_NAME", FileCreationMode.Private);
                var prefEditor = prefs.Edit();
                prefEditor.PutBoolean("REMEMBER", false);
                prefEditor.PutString("USER", "");
                prefEditor.PutString("PASS", "");
                // Apply writes asynchronously; StartActivity below does not wait for the write to
                // finish.
                prefEditor.Apply();
                StartActivity(typeof(LoginActivity));
            };
            FillDiary();
        }

        protected override void OnPause()
        {
            base.OnPause();
            // Disposing stops further Elapsed callbacks while paused, and leaves Enabled false so
            // that OnResume builds a replacement.
            timer.Dispose();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // On the first resume after OnCreate the timer is still running, so no second timer is
            // made.
            if (!timer.Enabled)
            {
                timer = new Timer(10000);
                timer.Elapsed += CheckConnection;
                timer.Start();
            }
        }

        public override void OnBackPressed()
        {
            this.timer.Dispose();
            this.timer.Stop();
            // Goes to STUD_Home_Act without calling base.OnBackPressed, so this activity is not
            // finished here.
            StartActivity(typeof(STUD_Home_Act));
        }

        #region "Bind Student Dairy"
        /// <summary>
        /// Builds one card per row: a vertical LinearLayout holding subject, message and entry
        /// date, followed by a 10-high spacer View. For example, three rows give cards with Ids 1,
        /// 2 and 3 and three spacers. With zero rows it adds a single card with red "Now record not
        /// available." text instead.
        /// </summary>
        private void FillDiary()
        {
            objclsStudentGernal = new clsStudentGernal();
            TempDT = new DataTable();
            // Rows.Count is read straight away, so the call must return a table rather than null.
            TempDT = objclsStudentGernal.GetStudentDiary();
            if (TempDT.Rows.Count > 0)
            {
                LinearLayout lnrLayDairy = FindViewById<LinearLayout>(Resource.Id.lnrLayDiary);

                for (int i = 0; i < TempDT.Rows.Count; i++)
                {
                    LinearLayout lnrMainAllNote = new LinearLayout(this);
                    lnrMainAllNote.Id = i + 1;
                    lnrMainAllNote.Orientation = Orientation.Vertical;
                    lnrMainAllNote.SetBackgroundResource(Resource.Drawable.ListItemSelectorOrDiary);
                    lnrMainAllNote.Elevation = 5;
                    DataRow drow = TempDT.Rows[i];

                    #region "Child 1"
                    LinearLayout lnrMainNoteDetail = new LinearLayout(this);
                    lnrMainNoteDetail.SetPadding(0, 0, 0, 10);
                    TextView txtSummary = new TextView(this);
                    txtSummary.TextSize = 15;
                    txtSummary.SetTextColor(Android.Graphics.Color.Black);
                    txtSummary.Text = drow["cSubject"].ToString();
                    lnrMainNoteDetail.AddView(txtSummary);
                    lnrMainAllNote.AddView(lnrMainNoteDetail);
                    #endregion

                    #region "Child 2"
                    LinearLayout lnrMainNoteDetail1 = new LinearLayout(this);
                    lnrMainNoteDetail1.SetPadding(0, 0, 0, 10);
                    TextView txtDetail = new TextView(this);
                    // Web URLs inside cMessage are shown as blue, clickable links.
                    txtDetail.AutoLinkMask = Android.Text.Util.MatchOptions.WebUrls;
                    txtDetail.SetLinkTextColor(Android.Graphics.Color.Blue);
                    txtDetail.LinksClickable = true;
                    txtDetail.Text = drow["cMessage"].ToString();
                    txtDetail.TextSize = 12;
                    lnrMainNoteDetail1.AddView(txtDetail);
                    lnrMainAllNote.AddView(lnrMainNoteDetail1);
                    #endregion

                    #region "Child 3"
                    LinearLayout lnrMainNoteDetail2 = new LinearLayout(this);
                    TextView txtDate = new TextView(this);
                    txtDate.TextSize = 10;
                    // dEntryDate must convert to DateTime; the format gives a two-digit day, an
                    // abbreviated month, a four-digit year and 12-hour time with an AM/PM marker,
                    // named by the current culture.
                    txtDate.Text = Convert.ToDateTime(drow["dEntryDate"]).ToString("dd-MMM-yyyy hh:mm tt");
                    lnrMainNoteDetail2.AddView(txtDate);
                    lnrMainAllNote.AddView(lnrMainNoteDetail2);
                    #endregion

                    //bind to parrent
                    lnrLayDairy.AddView(lnrMainAllNote);
                    View View2 = new View(this);
                    View2.SetMinimumHeight(10);
                    lnrLayDairy.AddView(View2);
                }
                // Returning here skips the empty-list card built below.
                return;
            }
            // Reached only when the table has no rows.
            LinearLayout lnrLayDairy1 = FindViewById<LinearLayout>(Resource.Id.lnrLayDiary);
            LinearLayout lnrMainAllNote1 = new LinearLayout(this);
            lnrMainAllNote1.Id = 1;
            lnrMainAllNote1.Orientation = Orientation.Vertical;
            lnrMainAllNote1.SetBackgroundResource(Resource.Drawable.ListItemSelectorOrDiary);
            lnrMainAllNote1.Elevation = 5;

            #region "Child 1"
            LinearLayout lnrMainNoteDetail10 = new LinearLayout(this);
            lnrMainNoteDetail10.SetPadding(0, 0, 0, 10);
            TextView txtSummary1 = new TextView(this);
            txtSummary1.TextSize = 15;
            txtSummary1.SetTextColor(Android.Graphics.Color.Red);
            txtSummary1.Text = "Now record not available.";            
            lnrMainNoteDetail10.AddView(txtSummary1);
            lnrMainAllNote1.AddView(lnrMainNoteDetail10);
            #endregion

            lnrLayDairy1.AddView(lnrMainAllNote1);
        }
        #endregion

        #region "Check Connectoin"
        /// <summary>
        /// async void because it is an Elapsed event handler; it runs on a thread-pool thread, so
        /// the dialog is raised through RunOnUiThread.
        /// </summary>
        private async void CheckConnection(object sender, ElapsedEventArgs e)
        {
            if (!clsGlobal.gfnc_CheckInternet())
            {
                RunOnUiThread(async () =>
                {
                    switch (await clsGlobal.DialogMSG(this, "No Internet Connection", "Make sure that Wi-Fi or mobile data is turned On, then try again.", "OK", "", true))
                    {
                        case "OK":
                            // FinishAffinity finishes this activity and those below it in the
                            // task, then JavaSystem.Exit(0) ends the process.
                            FinishAffinity();
                            Java.Lang.JavaSystem.Exit(0);
                            break;
                    }

                });
            }
        }
        #endregion
    }
}
