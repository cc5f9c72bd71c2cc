/*
 * Serves as the admin home screen: it wires a grid of image buttons, each opening one admin screen
 * or an in-app web page, and checks connectivity every 10 seconds while the screen is active.
 * OnCreate starts a System.Timers.Timer, OnPause disposes it and OnResume puts a fresh 10-second
 * timer in its place. Each admin tile stops the timer before navigating, so the check stops firing
 * once this screen is left. The back arrow logs out by clearing user data and saved credentials,
 * while the hardware back button exits the app only on a quick second press.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using System;
using Java.Lang;
using Android.Preferences;
using System.Timers;

namespace JalteVex
{
    [Activity(Label = "ADM_Home_Act", Theme = "@style/AppTheme")]
    public class ADM_Home_Act : Activity
    {
        #region Variables

        /// <summary>
        /// Helper instance; OnCreate calls gfnc_SetWebsiteLinks on it, and the back arrow replaces
        /// it before blanking the user data.
        /// </summary>
        clsGlobal objclsGlobal;
        /// <summary>
        /// Starts as the default shared preferences; the back arrow swaps it for the "PREF_NAME"
        /// file before clearing the saved login.
        /// </summary>
        private ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(Application.Context);
        /// <summary>
        /// Time of the previous back press; MinValue puts the first press far outside any
        /// double-press window, so it only shows the toast.
        /// </summary>
        DateTime lastPressTime = DateTime.MinValue; 
        /// <summary>
        /// Connection-check timer; its Elapsed handler runs on a thread-pool thread, not the UI
        /// thread.
        /// </summary>
        Timer timer = new Timer();

        #endregion
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.ADM_Home);
            timer.Start();
            timer.Interval = 10000;
             timer.Elapsed += new ElapsedEventHandler(CheckConnection);
            objclsGlobal = new clsGlobal();
            objclsGlobal.gfnc_SetWebsiteLinks();

            ImageButton imgbtnSendSMS = (ImageButton)FindViewById(Resource.Id.imgbtnSendSMS);
            ImageButton imgbtnStudent = (ImageButton)FindViewById(Resource.Id.imgbtnStudent);
            ImageButton imgbtnEmployee = (ImageButton)FindViewById(Resource.Id.imgbtnEmployee);
            ImageButton imgbtnReceipt = (ImageButton)FindViewById(Resource.Id.imgbtnReceipt);
            ImageButton imgbtnCash_Bank = (ImageButton)FindViewById(Resource.Id.imgbtnCash_Bank);
            ImageButton imgbtnTrailBalance = (ImageButton)FindViewById(Resource.Id.imgbtnTrailBalance);
            ImageButton imgbtnComplaint = (ImageButton)FindViewById(Resource.Id.imgbtnComplaint);
            ImageButton imgbtnNotification = (ImageButton)FindViewById(Resource.Id.imgbtnNotification);
            ImageButton imgbtnSlary = (ImageButton)FindViewById(Resource.Id.imgbtnSlary);
            ImageButton imgbtnSetting = (ImageButton)FindViewById(Resource.Id.imgbtnSetting);
            ImageButton imgbtnCreateUserID = (ImageButton)FindViewById(Resource.Id.imgbtnCreateUserID);
            ImageButton imgbtnSchoolRight = (ImageButton)FindViewById(Resource.Id.imgbtnSchoolRight);
            ImageButton imgbtnProfileRight = (ImageButton)FindViewById(Resource.Id.imgbtnProfileRight);
            ImageButton imgbtnProfile = (ImageButton)FindViewById(Resource.Id.imgbtnProfile);
            ImageButton imgbtnMore = (ImageButton)FindViewById(Resource.Id.imgbtnMore);
            TextView lblHeading = FindViewById<TextView>(Resource.Id.lblHeading);
            // The heading text comes from the shared clsGlobal.gAPPHeading value, not from the
            // layout.
            lblHeading.Text = clsGlobal.gAPPHeading;

            ImageButton btn_backArrow = (ImageButton)FindViewById(Resource.Id.imgbtn_backArrow);
            // Logs out: blanks the user data held by clsGlobal, sets REMEMBER to false and empties
            // USER and PASS in the "PREF_NAME" preferences so no saved login remains, then stops
            // the timer and opens LoginActivity.
            btn_backArrow.Click += delegate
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

            // Every admin tile follows the same pattern: dispose and stop the timer, then start
            // the target activity; this activity is not finished, so it stays in the back stack.
            imgbtnSendSMS.Click += delegate
            {
                this.timer.Dispose();
                this.timer.Stop();
                 
                StartActivity(typeof(ADM_SendSMSActivity));
            };

            imgbtnStudent.Click += delegate
            {
                 
                this.timer.Dispose();
                this.timer.Stop();
                StartActivity(typeof(ADM_StudentDetailsActivity));
            };

            imgbtnEmployee.Click += delegate
            {
                this.timer.Dispose();
                this.timer.Stop();
                StartActivity(typeof(ADM_EmployeeDetailsActivity));
            };
            imgbtnReceipt.Click += delegate
            {
                this.timer.Dispose();
                this.timer.Stop();
                StartActivity(typeof(ADM_FeeReceiptWiseActivity));
            };
            imgbtnCash_Bank.Click += delegate
            {
                this.timer.Dispose();
                this.timer.Stop();
                StartActivity(typeof(ADM_Cash_BankBoolActivity));
            };
            imgbtnTrailBalance.Click += delegate
            {
                this.timer.Dispose();
                this.timer.Stop();
                StartActivity(typeof(ADM_TrailBalanceActivity));
            };
            imgbtnComplaint.Click += delegate
            {
                this.timer.Dispose();
                this.timer.Stop();
                StartActivity(typeof(ADM_ComplaintActivity));
            };
            imgbtnNotification.Click += delegate
            {
                this.timer.Dispose();
                this.timer.Stop();
                StartActivity(typeof(ADM_NotificationActivity));
            };
            imgbtnSlary.Click += delegate
            {
                this.timer.Dispose();
                this.timer.Stop();
                StartActivity(typeof(ADM_SalarySlipActivity));
            };
            imgbtnSetting.Click += delegate
            {
                this.timer.Dispose();
                this.timer.Stop();
                StartActivity(typeof(ADM_SettingActivity));
            };

            imgbtnCreateUserID.Click += delegate
            {
                this.timer.Dispose();
                this.timer.Stop();
                StartActivity(typeof(ADM_CreateUserIDActivity));
            };

            // The four web buttons below share a pattern: open WebViewOuterActivity with the URL
            // in the "pWebURL" extra, or do nothing when the clsGlobal path is an empty string.
            // Unlike the admin tiles, these taps do not touch the timer.
            imgbtnMore.Click += delegate
            {
                if (clsGlobal.gPathEvent != "")
                {
                    Intent intent = new Intent(this, typeof(WebViewOuterActivity));
                    intent.PutExtra("pWebURL", clsGlobal.gPathEvent);
                    StartActivity(intent);
                }
            };

            // ProfileRight opens the video gallery path, SchoolRight the gallery path and Profile
            // the news path.
            imgbtnProfileRight.Click += delegate
            {
                if (clsGlobal.gPathVideoGallery != "")
                {
                    Intent intent = new Intent(this, typeof(WebViewOuterActivity));
                    intent.PutExtra("pWebURL", clsGlobal.gPathVideoGallery);
                    StartActivity(intent);
                }
            };
            imgbtnSchoolRight.Click += delegate
            {
                if (clsGlobal.gPathGallery != "")
                {
                    Intent intent = new Intent(this, typeof(WebViewOuterActivity));
                    intent.PutExtra("pWebURL", clsGlobal.gPathGallery);
                    StartActivity(intent);
                }
            };
            imgbtnProfile.Click += delegate
            {
                if (clsGlobal.gPathNews != "")
                {
                    Intent intent = new Intent(this, typeof(WebViewOuterActivity));
                    intent.PutExtra("pWebURL", clsGlobal.gPathNews);
                    StartActivity(intent);
                }
            };
        }
        
        /// <summary>
        /// Timer callback: when clsGlobal.gfnc_CheckInternet reports no connection, it moves to the
        /// UI thread, because the dialog cannot be shown from the timer's thread, and awaits the
        /// user's answer. "OK" closes every activity in the task and ends the process; "Cancel"
        /// leaves everything running.
        /// </summary>
        private async void CheckConnection(object sender, ElapsedEventArgs e)
        {
            if (!clsGlobal.gfnc_CheckInternet())
            {
                this.RunOnUiThread(async () =>
                {
                    string result = await clsGlobal.DialogMSG(this, "No Internet Connection", "Make sure that Wi-Fi or mobile data is turned On, then try again.", "OK");

                    switch (result)
                    {
                        case "OK":
                            FinishAffinity();
                            JavaSystem.Exit(0);
                            break;
                        case "Cancel":
                            break;
                    }

                });

            }
        }

        /// <summary>
        /// Disposing here stops the periodic checks while the screen is hidden; OnResume then
        /// builds a replacement.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            timer.Dispose();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // A new 10-second Timer replaces the field instead of the old one being restarted
            // after OnPause or a tile tap has disposed it; while the current timer is still
            // enabled nothing changes, so two checks do not run side by side.
            if (!timer.Enabled)
            {
                timer = new Timer(10000);
                timer.Elapsed += CheckConnection;
                timer.Start();
            }
        }

         /// <summary>
         /// Double-press exit: a press within clsGlobal.doublePressInterval_ms of the previous one
         /// closes all activities in the task and ends the process; otherwise a toast asks for
         /// another press. For example, with presses 300 ms apart and an interval of at least 300,
         /// the second press exits. lastPressTime is updated on every press, so a slow second press
         /// simply starts a new window.
         /// </summary>
         public override void OnBackPressed()
        {           
            DateTime currentTime = DateTime.Now;
            if ((currentTime - lastPressTime).TotalMilliseconds <= clsGlobal.doublePressInterval_ms)
            {
                FinishAffinity();
                JavaSystem.Exit(0);
            }
            else
            {
                Toast.MakeText(this, "Click again to exit", ToastLength.Short).Show();
            }
            lastPressTime = currentTime;
        }

    }
}
