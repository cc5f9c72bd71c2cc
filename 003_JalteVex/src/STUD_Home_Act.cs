/*
 * Student home screen: a heading, image buttons that open the student screens or the campus
 * website pages in a web view, logout, the 10-second connectivity timer, and a double Back press
 * to exit. OnCreate first loads the website page paths into clsGlobal's static fields through a
 * blocking service call. The link buttons read those fields when clicked. Buttons that open
 * another activity dispose the timer first, while link buttons leave it running. The timer follows
 * the same pause/resume cycle as the other student screens.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Widget;

namespace JalteVex
{
    [Activity(Label = "STUD_Home_Act", Theme = "@style/AppTheme")]
    public class STUD_Home_Act : Activity
    {
        clsGlobal objclsGlobal;
        ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(Application.Context);
        System.Timers.Timer timer = new System.Timers.Timer();
        /// <summary>
        /// Starting at DateTime.MinValue makes the first Back press fall far outside the interval,
        /// so it only shows the toast.
        /// </summary>
        private DateTime lastPressTime = DateTime.MinValue;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.STUD_Home);

            timer.Start();
            timer.Interval = 10000;
            timer.Elapsed += CheckConnection;

            objclsGlobal = new clsGlobal();
            // Fills gPathEvent, gPathVideoGallery, gPathGallery and gPathNews. When the service
            // returns no rows, they keep their earlier values, which start as "".
            objclsGlobal.gfnc_SetWebsiteLinks();

            TextView custText = FindViewById<TextView>(Resource.Id.txtHeading);
            custText.Text = clsGlobal.gAPPHeading;

            OpenOnClick(Resource.Id.ibDiary, typeof(STUD_DiaryActivity));
            OpenOnClick(Resource.Id.ibExamResult, typeof(STUD_ExamResultActivity));
            OpenOnClick(Resource.Id.ibExamTimeTable, typeof(STUD_ExamTimeTableActivity));
            OpenOnClick(Resource.Id.ibAcademic, typeof(STUD_Academic_Home_Activity));
            OpenOnClick(Resource.Id.ibNotification, typeof(STUD_NotificationActivity));
            OpenOnClick(Resource.Id.ibClassTest, typeof(STUD_ClassTestWebViewActivity));
            OpenOnClick(Resource.Id.ibExamMarks, typeof(STUD_ExamWebViewActivity));

            // Each link is passed as a lambda, so the static path is read at click time rather
            // than when the button is wired.
            LinkOnClick(Resource.Id.ibAddNew, () => clsGlobal.gPathEvent);
            LinkOnClick(Resource.Id.ibVideoGallery, () => clsGlobal.gPathVideoGallery);
            LinkOnClick(Resource.Id.ibGallery, () => clsGlobal.gPathGallery);
            LinkOnClick(Resource.Id.ibNews, () => clsGlobal.gPathNews);

            FindViewById<ImageButton>(Resource.Id.ibLogout).Click += delegate
            {
                objclsGlobal = new clsGlobal();
                objclsGlobal.SetUserData1Details("", "");

                prefs = Application.Context.GetSharedPreferences("PREF_NAME", FileCreationMode.Private);
                var editor = prefs.Edit();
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
        /// Wires a button to dispose the timer and open the given activity. This screen is not
        /// finished, so Back from the new screen can return to it.
        /// </summary>
        private void OpenOnClick(int id, Type activity)
        {
            FindViewById<ImageButton>(id).Click += delegate
            {
                timer.Dispose();
                timer.Stop();

                StartActivity(activity);
            };
        }

        /// <summary>
        /// An empty path makes the click do nothing. Otherwise the path is passed to
        /// WebViewOuterActivity as "pWebURL", and the lambda is evaluated once for the test and
        /// again for the extra.
        /// </summary>
        private void LinkOnClick(int id, Func<string> url)
        {
            FindViewById<ImageButton>(id).Click += delegate
            {
                if (url() != "")
                {
                    Intent profileIntent = new Intent(this, typeof(WebViewOuterActivity));
                    profileIntent.PutExtra("pWebURL", url());
                    StartActivity(profileIntent);
                }
            };
        }

        /// <summary>
        /// Runs on the timer's thread, so the dialog is posted to the UI thread. OK exits the
        /// process after finishing every activity in the task.
        /// </summary>
        private async void CheckConnection(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (clsGlobal.gfnc_CheckInternet() == false)
            {
                RunOnUiThread(async () =>
                {
                    if ("OK" == await clsGlobal.DialogMSG(this, "No Internet Connection", "Make sure that Wi-Fi or mobile data is turned On, then try again.", "OK", "", true))
                    {
                        FinishAffinity();
                        Java.Lang.JavaSystem.Exit(0);
                    }
                });
            }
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
        /// Two presses within clsGlobal.doublePressInterval_ms (2000) exit the app. With a press at
        /// 0 ms, a second press at 1500 ms exits, while a second press at 2500 ms shows the toast
        /// again and opens a new window.
        /// </summary>
        public override void OnBackPressed()
        {
            DateTime thisPressTime = DateTime.Now;

            if ((thisPressTime - lastPressTime).TotalMilliseconds <= clsGlobal.doublePressInterval_ms)
            {
                FinishAffinity();
                Java.Lang.JavaSystem.Exit(0);
            }
            else
            {
                Toast.MakeText(this, "Click again to exit", ToastLength.Short).Show();
            }

            // Updated after either branch, so each press starts the window that the next press is
            // measured against.
            lastPressTime = thisPressTime;
        }
    }
}
