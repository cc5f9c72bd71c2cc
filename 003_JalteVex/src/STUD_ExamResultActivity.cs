/*
 * Shows a student's exam marks as a stack of cards, one card per mark column of the table returned
 * by clsStudentGernal.GetStudentExamMarks. OnCreate shows a spinner and starts a background
 * thread. That thread fetches the table, posts the view building to the UI thread, and then asks
 * dialogHandler to dismiss the spinner. While the activity is in the foreground, a
 * System.Timers.Timer polls connectivity every 10 seconds; OnPause disposes it and OnResume
 * replaces it. Sign-out and Back leave the screen by starting another activity.
 */
using System;
using System.Linq;
using System.Text;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using System.Data;
using Android.Preferences;
using System.Timers;
using System.Threading;

namespace JalteVex
{
    [Activity(Label = "STUDExamResultActivity", Icon = "@drawable/icon", Theme = "@style/MyTheme")]
    public class STUD_ExamResultActivity : Activity
    {
        /// <summary>
        /// Static so that the nested dialogHandlerHelper, which holds no reference to the activity,
        /// can dismiss it; each call to ShowLoadingMessage overwrites it.
        /// </summary>
        static ProgressDialog progress;
        /// <summary>
        /// Created during construction on the main thread, so the parameterless Handler binds to
        /// the main looper. Messages sent from the load thread are then handled on the UI thread,
        /// which is where dialogs must be dismissed.
        /// </summary>
        private Handler dialogHandler = new dialogHandlerHelper();
        System.Data.DataTable TempDT;
        clsStudentGernal objclsStudentGernal;
        private System.Timers.Timer timer = new System.Timers.Timer();
        clsGlobal objclsGlobal;
        /// <summary>
        /// Starts as the default preferences; the sign-out handler reassigns this field to the
        /// private PREF_NAME file before editing it.
        /// </summary>
        ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(Application.Context);
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.STUD_ExamResult);
            // Timer events are raised on a thread-pool thread, which is why CheckConnection goes
            // through RunOnUiThread before touching any dialog.
            timer.Start();
            timer.Interval = 10000;
            timer.Elapsed += CheckConnection;

            ShowLoadingMessage();
            ImageButton btnSignOut = FindViewById<ImageButton>(Resource.Id.btnSignOut);
            // Sign-out passes empty values to SetUserData1Details, sets REMEMBER to false and
            // blanks USER and PASS in PREF_NAME, then opens LoginActivity. Apply queues the write
            // asynchronously rather than blocking the click.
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
            // Fetching runs off the UI thread so the spinner keeps animating. HideLoadingMessage
            // runs on the same thread only after FillExamResult returns.
            Thread loadThread = new Thread(delegate ()
            {
                FillExamResult();
                HideLoadingMessage();
            });
            loadThread.Start();

        }

        protected override void OnPause()
        {
            base.OnPause();
            timer.Dispose();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // OnPause disposed the earlier timer, and a disposed timer cannot be restarted, so a
            // new one with the same 10-second interval and handler is built.
            if (!timer.Enabled)
            {
                timer = new System.Timers.Timer(10000);
                timer.Elapsed += CheckConnection;
                timer.Start();
            }
        }

        public override void OnBackPressed()
        {
            // Back opens STUD_Home_Act instead of using the default back behaviour, after tearing
            // down the polling timer so it stops firing.
            timer.Dispose();
            timer.Stop();
            StartActivity(typeof(STUD_Home_Act));
        }

        /// <summary>
        /// When the connectivity check fails, the spinner is hidden and a modal message is shown on
        /// the UI thread. Only an "OK" result closes every activity in this task and exits the
        /// process.
        /// </summary>
        private async void CheckConnection(object sender, ElapsedEventArgs e)
        {
            if (clsGlobal.gfnc_CheckInternet() == false)
            {
                RunOnUiThread(async () =>
                {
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
        /// Expects a table whose Subject column names the subjects, whose columns from index 1
        /// onward each hold one exam's marks, and whose last row holds totals. Columns Subject,
        /// Unit1, Unit2 with rows Math, Science, Total give two cards: Unit1 lists the Math and
        /// Science marks with Unit1's total, then Unit2 does the same.
        /// </summary>
        private void FillExamResult()
        {
            StringBuilder pSBMessage;
            objclsStudentGernal = new clsStudentGernal();
            TempDT = new System.Data.DataTable();
            // Called on the load thread. The layout is only changed inside RunOnUiThread, because
            // views may be modified only on the UI thread.
            LinearLayout MainLayout = FindViewById<LinearLayout>(Resource.Id.layoutLinear);
            TempDT = objclsStudentGernal.GetStudentExamMarks();
            if (TempDT.Rows.Count > 0)
            {

                RunOnUiThread(() =>
                {
                    // Starts at 1 so that column 0 does not get a card of its own. i also becomes
                    // the card's view Id.
                    for (int i = 1; i < TempDT.Columns.Count; i++)
                    {
                        pSBMessage = new StringBuilder();

                        LinearLayout DescLayout = new LinearLayout(this);
                        DescLayout.Id = i;
                        DescLayout.Orientation = Android.Widget.Orientation.Vertical;
                        DescLayout.SetBackgroundResource(Resource.Drawable.gradient);

                        DescLayout.Elevation = 5;
                        LinearLayout DescLayout1 = new LinearLayout(this);
                        DescLayout1.SetPadding(0, 0, 0, 10);
                        TextView txtName = new TextView(this);
                        txtName.TextSize = 15;
                        txtName.SetTextColor(Android.Graphics.Color.Black);
                        txtName.Text = TempDT.Columns[i].ColumnName.ToString();
                        DescLayout1.AddView(txtName);
                        DescLayout.AddView(DescLayout1);

                        LinearLayout DescLayout2 = new LinearLayout(this);
                        DescLayout2.SetPadding(0, 0, 0, 10);

                        TextView txtName1 = new TextView(this);

                        // Stops one short of the last row, because that row holds the totals shown
                        // in the footer.
                        for (int j = 0; j < TempDT.Rows.Count - 1; j++)
                        {
                            DataRow mrownew = TempDT.Rows[j];

                            // A DBNull cell gives an empty string from ToString, so subjects
                            // without a mark for this exam are left out of the card.
                            if (TempDT.Rows[j][i] != null && !string.IsNullOrEmpty(TempDT.Rows[j][i].ToString()))
                            {
                                pSBMessage.Append(mrownew["Subject"].ToString() + " : " + TempDT.Rows[j][i].ToString());
                                pSBMessage.Append(System.Environment.NewLine);
                            }
                        }
                        txtName1.Text = pSBMessage.ToString();
                        txtName1.TextSize = 12;
                        DescLayout2.AddView(txtName1);
                        DescLayout.AddView(DescLayout2);

                        LinearLayout DescSub3 = new LinearLayout(this);

                        TextView txtName2 = new TextView(this);
                        txtName2.SetTextColor(Android.Graphics.Color.Black);
                        // The footer reads the same column from the last row, which is the totals
                        // row.
                        txtName2.Text = "Total :" + TempDT.Rows[TempDT.Rows.Count - 1][i].ToString();
                        txtName2.TextSize = 12;
                        DescSub3.AddView(txtName2);
                        DescLayout.AddView(DescSub3);


                        MainLayout.AddView(DescLayout);
                        View dv = new View(this);
                        // A plain view used as a 10-pixel gap between cards.
                        dv.SetMinimumHeight(10);
                        MainLayout.AddView(dv);
                    }
                });
            }
            else
            {
                // With no rows, a single card with a red no-records message is shown instead of
                // the list.
                RunOnUiThread(() =>
                {
                    LinearLayout DescLayout = new LinearLayout(this);
                    DescLayout.Id = 1;
                    DescLayout.Orientation = Android.Widget.Orientation.Vertical;
                    DescLayout.SetBackgroundResource(Resource.Drawable.gradient);

                    DescLayout.Elevation = 5;
                    LinearLayout DescLayout1 = new LinearLayout(this);
                    DescLayout1.SetPadding(0, 0, 0, 10);
                    TextView txtName = new TextView(this);
                    txtName.TextSize = 15;
                    txtName.SetTextColor(Android.Graphics.Color.Red);
                    txtName.Text = "Now record not available.";
                    DescLayout1.AddView(txtName);
                    DescLayout.AddView(DescLayout1);

                    MainLayout.AddView(DescLayout);
                });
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
            // The dismiss request goes through dialogHandler because this method is called from
            // the load thread as well as from the UI-thread callback in CheckConnection.
            if (progress != null && progress.IsShowing)
            {

                dialogHandler.SendEmptyMessage(0);
            }
        }
            public class dialogHandlerHelper : Handler
            {
                /// <summary>
                /// Runs on the main looper, dismisses whichever dialog the static field currently
                /// holds, and ignores the message's contents.
                /// </summary>
                public override void HandleMessage(Message msg)
                {
                    base.HandleMessage(msg);
                    progress.Dismiss();
                }
            }
    }


}
