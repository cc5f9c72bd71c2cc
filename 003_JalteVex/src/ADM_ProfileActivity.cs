/*
 * Shows the admin profile screen and provides a logout button. Logout clears clsGlobal's user data
 * and the saved "REMEMBER", "USER" and "PASS" values in the private "PREF_NAME" preferences, then
 * opens the login screen. As in the other admin screens, a ten-second timer checks connectivity,
 * and back opens the admin home screen.
 */
using Android.App;
using Android.Content;
using Android.OS;
using System;
using Android.Views;
using Android.Widget;
using System.Timers;
using System.Threading;
using Android.Support.V4.Content;
using Android;
using Android.Preferences;

namespace JalteVex
{
    [Activity(Label = "ADMProfileActivity", Icon = "@drawable/icon", Theme = "@style/MyTheme")]
    public class ADM_ProfileActivity : Activity
    {
        Android.Content.ISharedPreferences prefs = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context);
        System.Timers.Timer timer = new System.Timers.Timer();
        private clsGlobal objclsGlobal;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ADMProfileLayout);

            // Starts the 10-second connectivity poll. Elapsed arrives on a pool thread, which is
            // why CheckConnection uses RunOnUiThread.
            timer.Start();
            timer.Interval = 10000;
            timer.Elapsed += CheckConnection;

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
        }

        protected override void OnPause()
        {
            base.OnPause();
            // Disposing on pause stops the checks until OnResume creates a new timer.
            timer.Dispose();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // A new timer is made only when the current one isn't running, which avoids stacking a
            // second poll on a live one.
            if (!timer.Enabled)
            {
                timer = new System.Timers.Timer(10000);
                timer.Elapsed += CheckConnection;
                timer.Start();
            }
        }

        /// <summary>
        /// Does not call the base method, so back opens the admin home screen rather than closing
        /// this one.
        /// </summary>
        public override void OnBackPressed()
        {
            timer.Dispose();
            timer.Stop();

            this.StartActivity(typeof(ADM_Home_Act));
        }
        async void CheckConnection(object sender, ElapsedEventArgs e)
        {
            // On lost connectivity, an "OK" from the dialog ends every activity in the task and
            // the process.
            if (clsGlobal.gfnc_CheckInternet() == false)
            {
                RunOnUiThread(async () =>
                {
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
    }
}
