/*
 * Academic menu screen with a heading, a sign-out button, a today-notes button and a timer that
 * checks connectivity every 10 seconds. The timer is a field: OnCreate starts it, OnPause and each
 * navigation dispose it, and OnResume builds a new one when the current one is not enabled. When a
 * tick finds no connection, a dialog opens on the UI thread, and OK closes the whole app. Signing
 * out blanks the stored user id and password and the remember-me values before opening login.
 */
using System.Timers;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Widget;

namespace JalteVex
{
    [Activity(Label = "STUD_Academic_Home_Activity", Icon = "@drawable/icon", Theme = "@style/MyTheme")]
    public class STUD_Academic_Home_Activity : Activity
    {
        clsGlobal objclsGlobal;
        /// <summary>
        /// Sign-out replaces this with the "PREF_NAME" file, the same file clsGlobal keeps the user
        /// id and password in.
        /// </summary>
        ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(Application.Context);
        Timer timer = new Timer();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.STUD_Academic_Home);

            // Elapsed is raised on a thread-pool thread, not the UI thread, which is why
            // CheckConnection posts its dialog with RunOnUiThread.
            timer.Start();
            timer.Interval = 10000;
            timer.Elapsed += CheckConnection;

            FindViewById<TextView>(Resource.Id.txtHeading).Text = clsGlobal.g_pSchoolName;

            FindViewById<ImageButton>(Resource.Id.btnSignOut).Click += delegate
            {
                objclsGlobal = new clsGlobal();
                // Passing two empty strings is how every screen clears the signed-in user's id and
                // password.
                objclsGlobal.SetUserData1Details("", "");
                prefs = Application.Context.GetSharedPreferences("PREF_NAME", FileCreationMode.Private);
                ISharedPreferencesEditor editor = prefs.Edit();
                // The remember-me flag and the saved user name and password are reset in that same
                // preference file.
                editor.PutBoolean("REMEMBER", false);
                editor.PutString("USER", "");
                editor.PutString("PASS", "");
                editor.Apply();
                timer.Dispose();
                timer.Stop();
                StartActivity(typeof(LoginActivity));
            };

            FindViewById<ImageButton>(Resource.Id.ibTodayNotes).Click += delegate
            {
                timer.Dispose();
                timer.Stop();
                StartActivity(typeof(STUD_Today_NotesActivity));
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
            // Right after OnCreate the first timer is already enabled, so nothing is added.
            // Otherwise a fresh 10 000 ms timer gets its handler and starts.
            if (!timer.Enabled)
            {
                timer = new Timer(10000);
                timer.Elapsed += CheckConnection;
                timer.Start();
            }
        }

        /// <summary>
        /// Back opens the student home screen explicitly instead of just finishing this one.
        /// </summary>
        public override void OnBackPressed()
        {
            timer.Dispose();
            timer.Stop();
            StartActivity(typeof(STUD_Home_Act));
        }

        /// <summary>
        /// Only the positive button completes the dialog task with "OK"; if the dialog is
        /// cancelled, no button fires and the app stays open.
        /// </summary>
        private async void CheckConnection(object sender, ElapsedEventArgs e)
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
    }
}
