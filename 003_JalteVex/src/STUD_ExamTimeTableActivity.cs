/*
 * Shows a student's exam timetable as cards, one card per consecutive run of rows sharing an Exam
 * Name in the table from clsStudentGernal.GetStudentExamTimeTable. OnCreate shows a spinner, and a
 * background thread fetches the table. That thread posts the view building to the UI thread, after
 * which dialogHandler dismisses the spinner on the main looper. While the activity is visible, a
 * 10-second System.Timers.Timer checks connectivity; it is disposed in OnPause and rebuilt in
 * OnResume.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using System.Timers;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Preferences;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace JalteVex
{
    [Activity(Label = "STUDExamTimeTableActivity", Icon = "@drawable/icon", Theme = "@style/MyTheme")]
    public class STUD_ExamTimeTableActivity : Activity
    {
        /// <summary>
        /// Static so that the nested dialogHandlerHelper, which holds no reference to the activity,
        /// can reach and dismiss it.
        /// </summary>
        static ProgressDialog progress;
        /// <summary>
        /// Constructed on the main thread, so the parameterless Handler binds to the main looper
        /// and dismisses the dialog there, even when the message is sent from the load thread.
        /// </summary>
        private Handler dialogHandler = new dialogHandlerHelper();
        System.Data.DataTable TempDT;
        clsStudentGernal objclsStudentGernal;
        private System.Timers.Timer timer = new System.Timers.Timer();
        clsGlobal objclsGlobal;
        /// <summary>
        /// Starts as the default preferences; sign-out reassigns it to the private PREF_NAME file
        /// before writing.
        /// </summary>
        ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(Application.Context);
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.STUD_ExamTimeTable);
            // Elapsed fires on a thread-pool thread, so CheckConnection must hop to the UI thread
            // before showing dialogs.
            timer.Start();
            timer.Interval = 10000;
            timer.Elapsed += CheckConnection;
            ShowLoadingMessage();
            ImageButton btnSignOut = FindViewById<ImageButton>(Resource.Id.btnSignOut);
            // Sign-out passes empty values to SetUserData1Details, sets REMEMBER to false, blanks
            // USER and PASS, then opens LoginActivity. Apply writes asynchronously.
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

            // Fetching runs off the UI thread. HideLoadingMessage follows only after
            // FillExamTimeTable has returned.
            Thread loadThread = new Thread(delegate ()
            {
                FillExamTimeTable();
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
            // A timer disposed in OnPause cannot be restarted, so a fresh one with the same
            // interval and handler takes its place.
            if (!timer.Enabled)
            {
                timer = new System.Timers.Timer(10000);
                timer.Elapsed += CheckConnection;
                timer.Start();
            }
        }

        public override void OnBackPressed()
        {
            // Stops the polling timer, then returns to STUD_Home_Act instead of using the default
            // back behaviour.
            timer.Dispose();
            timer.Stop();
            StartActivity(typeof(STUD_Home_Act));
        }

        /// <summary>
        /// If connectivity is missing, the spinner is hidden and a message is shown on the UI
        /// thread. An "OK" answer finishes all activities in the task and exits the process.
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
        /// Rows must arrive grouped by exam, because grouping only checks whether the next row's
        /// Exam Name matches the current one. Rows A, A, B give two cards, A listing subjects 1 and
        /// 2 and B listing subject 1; rows A, B, A give three cards.
        /// </summary>
        private void FillExamTimeTable()
        {
            StringBuilder pSBMessage;
            objclsStudentGernal = new clsStudentGernal();
            TempDT = new System.Data.DataTable();


            TempDT = objclsStudentGernal.GetStudentExamTimeTable();
            string pExamName = "";

            // Count numbers the cards from 1 and becomes each card's view Id. pSubCount restarts
            // at 0 for every card to number its subjects.
            int Count = 0;
            int pSubCount = 0;

            if (TempDT.Rows.Count > 0)
            {
                LinearLayout MainLayout = FindViewById<LinearLayout>(Resource.Id.layoutLinear);

                // The outer loop never increments i itself. The inner loop consumes every row of
                // the current exam, so each outer pass starts at the first row of the next group.
                RunOnUiThread(() =>
                {
                    int i = 0;
                    while (i < TempDT.Rows.Count)
                    {
                        pSubCount = 0;
                        pSBMessage = new StringBuilder();
                        Count += 1;

                        LinearLayout DescLayout = new LinearLayout(this);
                        DescLayout.Id = Count;
                        DescLayout.Orientation = Android.Widget.Orientation.Vertical;
                        DescLayout.SetBackgroundResource(Resource.Drawable.gradient);

                        DescLayout.Elevation = 5;
                        DataRow drrow = TempDT.Rows[i];
                        LinearLayout DescLayout1 = new LinearLayout(this);
                        DescLayout1.SetPadding(0, 0, 0, 10);
                        TextView txtName = new TextView(this);
                        txtName.TextSize = 15;
                        txtName.SetTextColor(Android.Graphics.Color.Black);
                        txtName.Text = drrow["Exam Name"].ToString();
                        // Remembered so the inner loop can tell where this exam's run of rows
                        // ends.
                        pExamName = drrow["Exam Name"].ToString();
                        DescLayout1.AddView(txtName);
                        DescLayout.AddView(DescLayout1);

                        LinearLayout DescLayout2 = new LinearLayout(this);
                        DescLayout2.SetPadding(0, 0, 0, 10);

                        TextView txtName1 = new TextView(this);

                        // Names are compared after Trim, so "Mid " and "Mid" fall into the same
                        // card.
                        while (TempDT.Rows[i]["Exam Name"].ToString().Trim() == pExamName.Trim() && i < TempDT.Rows.Count)
                        {
                            // Pre-increment makes the first subject of each card number 1.
                            pSBMessage.Append(++pSubCount + " Subject Name : " + TempDT.Rows[i]["Subject Name"].ToString());
                            pSBMessage.Append(System.Environment.NewLine);
                            pSBMessage.Append("    Exam Date : " + TempDT.Rows[i]["Exam Date"].ToString());
                            pSBMessage.Append(System.Environment.NewLine);

                            pSBMessage.Append("    Exam Time : " + TempDT.Rows[i]["Exam Time"].ToString());
                            
                            pSBMessage.Append(System.Environment.NewLine);
                            pSBMessage.Append("--------------------------");
                            i++;
                            // The loop condition reads Rows[i] before testing i against the row
                            // count, so this break is what stops the final group from indexing
                            // past the table. It also keeps a trailing newline off the last card.
                            if (i >= TempDT.Rows.Count)
                            {
                                break;
                            }
                            // Reached only when more rows follow, whether or not they belong to
                            // this exam, so every card but the last ends with a newline.
                            pSBMessage.Append(System.Environment.NewLine);
                        }


                        txtName1.Text = pSBMessage.ToString();
                        txtName1.TextSize = 12;
                        DescLayout2.AddView(txtName1);
                        DescLayout.AddView(DescLayout2);

                        LinearLayout DescSub3 = new LinearLayout(this);

                        TextView txtName2 = new TextView(this);
                        txtName2.SetTextColor(Android.Graphics.Color.Black);
                        // The footer view is added but left empty.
                        txtName2.Text = "";
                        txtName2.TextSize = 10;
                        DescSub3.AddView(txtName2);
                        DescLayout.AddView(DescSub3);

                        MainLayout.AddView(DescLayout);
                        View dv = new View(this);
                        dv.SetMinimumHeight(10);
                        MainLayout.AddView(dv);
                    }
                });
                // Leaves right after posting the work; the cards are built later, when the UI
                // thread runs the posted delegate.
                return;
            }
            else
            {
                LinearLayout MainLayout = FindViewById<LinearLayout>(Resource.Id.layoutLinear);
                // With an empty table, one red no-records card is shown instead.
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
            // Sends the dismiss message only while the dialog is showing; the handler then
            // dismisses it on the UI thread.
            if (progress != null && progress.IsShowing)
            {

                dialogHandler.SendEmptyMessage(0);
            }
        }

        public class dialogHandlerHelper : Handler
        {
            /// <summary>
            /// Handled on the main looper. It dismisses the dialog held in the static field and
            /// ignores the message's contents.
            /// </summary>
            public override void HandleMessage(Message msg)
            {
                base.HandleMessage(msg);
                progress.Dismiss();
            }
        }
    }
}
