/*
 * Home screen for the "MYE" role. It links each tile button to its screen and checks connectivity
 * every 10 seconds while the screen is open. A System.Timers.Timer raises CheckConnection on a
 * thread-pool thread. That method switches to the UI thread to show a dialog and ends the app when
 * OK is chosen. Tiles that open native screens stop the timer first. OnPause disposes it, and
 * OnResume builds a new one whenever the current one is not enabled. Web tiles open
 * WebViewOuterActivity with a URL read from static clsGlobal fields. Back must be pressed twice in
 * quick succession to exit.
 */
using System;
using System.Threading;
using System.Web.Services;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Firebase.Iid;
using Newtonsoft.Json;
using RestSharp;
using Xamarin.Essentials;
using AlertDialog = Android.App.AlertDialog;
using Environment = Android.OS.Environment;

namespace JalteVex
{
    [Android.App.Activity(Label = "EMP_Home_Act", Theme = "@style/AppTheme")]
    public class EMP_Home_Act : Android.App.Activity
    {
        clsGlobal objclsGlobal;
        /// <summary>
        /// Starts as the default shared preferences. The logout handler swaps in the private
        /// "PREF_NAME" store, which is the one LoginActivity writes.
        /// </summary>
        ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context);
        System.Timers.Timer timer = new System.Timers.Timer();
        /// <summary>
        /// MinValue makes the first Back press always fall outside the double-press window, so it
        /// can only show the toast.
        /// </summary>
        private DateTime lastPressTime = DateTime.MinValue;

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.EMP_Home);

            // Elapsed is raised on a thread-pool thread, not the UI thread, so CheckConnection
            // must route its dialog through RunOnUiThread. The interval is 10000 ms, which is 10
            // s.
            timer.Start();
            timer.Interval = 10000;
            timer.Elapsed += CheckConnection;

            objclsGlobal = new clsGlobal();
            objclsGlobal.gfnc_SetWebsiteLinks();

            ImageButton btnAttendance = FindViewById<ImageButton>(Resource.Id.ibAttendance);
            ImageButton btnExam = FindViewById<ImageButton>(Resource.Id.ibExam);
            ImageButton btnDiary = FindViewById<ImageButton>(Resource.Id.ibHomeWork);
            ImageButton btnFees = FindViewById<ImageButton>(Resource.Id.ibFees);
            ImageButton btnChangePassword = FindViewById<ImageButton>(Resource.Id.ibChangePwd);
            ImageButton btnCreateUserID = FindViewById<ImageButton>(Resource.Id.ibCreateUserID);
            ImageButton btnProfile = FindViewById<ImageButton>(Resource.Id.ibProfile);
            ImageButton btnLogout = FindViewById<ImageButton>(Resource.Id.ibLogout);
            ImageButton btnPlanner = FindViewById<ImageButton>(Resource.Id.ibPlanner);
            ImageButton btnVideos = FindViewById<ImageButton>(Resource.Id.ibVideoGallery);
            ImageButton btnGallery = FindViewById<ImageButton>(Resource.Id.ibGallery);
            ImageButton btnNews = FindViewById<ImageButton>(Resource.Id.ibNews);
            ImageButton btnAdd = FindViewById<ImageButton>(Resource.Id.ibAddNew);
            TextView custText = FindViewById<TextView>(Resource.Id.txtHeading);

            custText.Text = clsGlobal.gAPPHeading;

            // Clears the stored user data and the REMEMBER, USER and PASS keys that LoginActivity
            // sets on a successful login, so none of them survive the logout. LOGIN_TYPE is left
            // unchanged.
            btnLogout.Click += delegate
            {
                objclsGlobal = new clsGlobal();
                objclsGlobal.SetUserData1Details("", "");

                prefs = Android.App.Application.Context.GetSharedPreferences("PREF_NAME", FileCreationMode.Private);
                var editor = prefs.Edit();
                editor.PutBoolean("REMEMBER", false);
                editor.PutString("USER", "");
                editor.PutString("PASS", "");
                editor.Apply();

                // The timer is shut down before leaving, so no connection dialog pops up over the
                // next screen.
                timer.Dispose();
                timer.Stop();

                StartActivity(typeof(LoginActivity));
            };

            btnAttendance.Click += delegate
            {
                timer.Dispose();
                timer.Stop();

                StartActivity(typeof(EMP_StudAttendActivity));
            };

            btnExam.Click += delegate
            {
                timer.Dispose();
                timer.Stop();

                // clsGlobal.g_varBoardName is filled at login. Only the exact string "CBSE"
                // selects the CBSE exam screen; any other value, null included, opens the general
                // one.
                if (clsGlobal.g_varBoardName == "CBSE")
                {
                    StartActivity(typeof(EMP_StudCBSE_ExamActivity));
                }
                else
                {
                    StartActivity(typeof(EMP_StudExamActivity));
                }
            };

            btnDiary.Click += delegate
            {
                timer.Dispose();
                timer.Stop();

                StartActivity(typeof(EMP_DiaryActivity));
            };

            btnFees.Click += delegate
            {
                timer.Dispose();
                timer.Stop();

                StartActivity(typeof(EMP_PaySlipActivity));
            };

            btnChangePassword.Click += delegate
            {
                timer.Dispose();
                timer.Stop();

                StartActivity(typeof(EMP_SettingActivity));
            };

            btnCreateUserID.Click += delegate
            {
                timer.Dispose();
                timer.Stop();

                StartActivity(typeof(EMP_CreateUserIDActivity));
            };

            btnProfile.Click += delegate
            {
                timer.Dispose();
                timer.Stop();

                StartActivity(typeof(EMP_ProfileActivity));
            };

            // Web tiles leave the timer running and do nothing when their clsGlobal path equals
            // "". A null path is not equal to "" and is still passed on.
            btnAdd.Click += delegate
            {
                if (clsGlobal.gPathEvent != "")
                {
                    Intent profileIntent = new Intent(this, typeof(WebViewOuterActivity));
                    profileIntent.PutExtra("pWebURL", clsGlobal.gPathEvent);
                    this.StartActivity(profileIntent);
                }
            };

            btnVideos.Click += delegate
            {
                if (clsGlobal.gPathVideoGallery != "")
                {
                    Intent profileIntent = new Intent(this, typeof(WebViewOuterActivity));
                    profileIntent.PutExtra("pWebURL", clsGlobal.gPathVideoGallery);
                    this.StartActivity(profileIntent);
                }
            };

            btnGallery.Click += delegate
            {
                if (clsGlobal.gPathGallery != "")
                {
                    Intent profileIntent = new Intent(this, typeof(WebViewOuterActivity));
                    profileIntent.PutExtra("pWebURL", clsGlobal.gPathGallery);
                    this.StartActivity(profileIntent);
                }
            };

            btnNews.Click += delegate
            {
                if (clsGlobal.gPathNews != "")
                {
                    Intent profileIntent = new Intent(this, typeof(WebViewOuterActivity));
                    profileIntent.PutExtra("pWebURL", clsGlobal.gPathNews);
                    this.StartActivity(profileIntent);
                }
            };
        }

        /// <summary>
        /// The check runs on the timer thread, and only the dialog runs on the UI thread. Choosing
        /// OK finishes the task's activities and then ends the process.
        /// </summary>
        private async void CheckConnection(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (!clsGlobal.gfnc_CheckInternet())
            {
                RunOnUiThread(async () =>
                {
                    string result = await clsGlobal.DialogMSG(this, "No Internet Connection", "Make sure that Wi-Fi or mobile data is turned On, then try again.", "OK", "", true);
                    if ("OK" == result)
                    {
                        FinishAffinity();
                        Java.Lang.JavaSystem.Exit(0);
                    }
                });
            }
        }

        /// <summary>
        /// Disposing stops further Elapsed callbacks while the screen is in the background.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            timer.Dispose();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // A stopped timer reports Enabled as false, so coming back from any tile's screen
            // creates a new 10 s timer instead of reusing the old instance.
            if (!timer.Enabled)
            {
                timer = new System.Timers.Timer(10000);
                timer.Elapsed += CheckConnection;
                timer.Start();
            }
        }

        public override void OnBackPressed()
        {
            DateTime thisPressTime = DateTime.Now;

            // Two presses 1500 ms apart exit only if clsGlobal.doublePressInterval_ms is at least
            // 1500. Otherwise the toast is shown and this press becomes the new reference time.
            if ((thisPressTime - lastPressTime).TotalMilliseconds <= clsGlobal.doublePressInterval_ms)
            {
                FinishAffinity();
                Java.Lang.JavaSystem.Exit(0);
            }
            else
            {
                Toast.MakeText(this, "Click again to exit", ToastLength.Short).Show();
            }

            lastPressTime = thisPressTime;
        }
    }
}
