/*
 * Lets a logged-in user change their password, and also offers a logout button and a periodic
 * connectivity check. The submit handler validates the three fields in a fixed order and blocks
 * the demo client. Only then does it call clsGlobal.ChagePassword, and it reports each outcome in
 * a button-less alert. The 10-second timer starts in OnCreate, is disposed in OnPause and is
 * replaced in OnResume.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using JalteVex.Class;
using System;
using System.Timers;
using Android.Support.V4.View;
using Android.Text;

namespace JalteVex
{
    [Activity(Label = "ADMSettingActivity", Icon = "@drawable/icon", Theme = "@style/MyTheme")]
    public class ADM_SettingActivity : Activity
    {
        clsGlobal objclsGlobal;
        private ISharedPreferences prefs = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context);
        /// <summary>
        /// Connectivity timer; after a pause, OnResume may swap in a new instance.
        /// </summary>
        System.Timers.Timer timer = new System.Timers.Timer();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.ADM_SettingLayout);
            timer.Start();
            timer.Interval = 1000 * 10;
            timer.Elapsed += CheckConnection;
            ImageButton ibtnLogout = FindViewById<ImageButton>(Resource.Id.btnLogout);
            // Logout clears the in-memory user details and resets the remember flag, user and
            // password in "PREF_NAME", then opens LoginActivity.
            ibtnLogout.Click += delegate
            {
                objclsGlobal = new clsGlobal();
                objclsGlobal.SetUserData1Details("", "");
                // Saving Login Data
                prefs = Android.App.Application.Context.GetSharedPreferences("PREF_NAME", FileCreationMode.Private);
                ISharedPreferencesEditor editor = prefs.Edit();
                editor.PutBoolean("REMEMBER", false);
                editor.PutString("USER", "");
                editor.PutString("PASS", "");
                editor.Apply();
                StartActivity(typeof(LoginActivity));
            };

            Button btnChange = FindViewById<Button>(Resource.Id.btnSubmit);
            btnChange.Click += delegate
            {
                EditText OldPassword = FindViewById<EditText>(Resource.Id.etxOldPassword);
                EditText etxNewPassword = FindViewById<EditText>(Resource.Id.etxNewPassword);
                EditText etxPasswordMatch = FindViewById<EditText>(Resource.Id.etxConfirmPassword);
                // The empty check uses trimmed text, so a field holding only spaces counts as
                // empty.
                if (OldPassword.Text.Trim() != "" && etxNewPassword.Text.Trim() != "" && etxPasswordMatch.Text.Trim() != "")
                {
                    // Length is measured on the untrimmed text. A new password of two spaces plus
                    // seven letters has 9 characters and passes here, although its trimmed form
                    // has only 7.
                    if (etxNewPassword.Text.Length >= 8 && etxNewPassword.Text.Length <= 15)
                    {
                        // Both sides are trimmed before comparing, so "abcdefgh " matches
                        // "abcdefgh"; the untrimmed new text is still what gets passed on.
                        if (etxNewPassword.Text.Trim() == etxPasswordMatch.Text.Trim())
                        {
                            objclsGlobal = new clsGlobal();                            

                            // The demo check comes after all field validation, so a demo user sees
                            // this warning only once the input is well formed.
                            if (objclsGlobal.IsDemoClient())
                            {
                                AlertMsg("Warning", "You can't be change login information in demo account");
                                return;
                            }
                            // Old and new passwords are passed untrimmed, and any false result is
                            // shown as an invalid old password.
                            if (objclsGlobal.ChagePassword(OldPassword.Text, etxNewPassword.Text))
                            {
                                AlertMsg("Success", "Password changed successfully");
                            }
                            else
                            {
                                AlertMsg("Warning", "Password can't changed becoz old password is invalid");
                            }
                        }
                        else
                        {
                            AlertMsg("Warning", "Confirm password is not match");
                        }
                    }
                    else
                    {
                        AlertMsg("Warning", "Password should be 8-15 characters long");
                    }
                }
                else
                {
                    AlertMsg("Warning", "Fields can't be empty");
                }
            };
        }

        protected override void OnPause()
        {
            base.OnPause();
            // Disposing stops the timer, so Enabled is false when OnResume next runs.
            timer.Dispose();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // The original timer is kept on the first resume; after a pause, a fresh 10-second
            // timer with the same handler takes its place.
            if (!timer.Enabled)
            {
                timer = new System.Timers.Timer(10000);
                timer.Elapsed += CheckConnection;
                timer.Start();
            }
        }

        public override void OnBackPressed()
        {
            // Back opens the home screen without calling the base method, so this activity is not
            // finished by it.
            timer.Dispose();
            timer.Stop();
            StartActivity(typeof(ADM_Home_Act));
        }
        /// <summary>
        /// Runs on the timer thread and posts the dialog to the UI thread. Answering OK finishes
        /// the task's activities and ends the process.
        /// </summary>
        async void CheckConnection(object sender, ElapsedEventArgs e)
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
        /// Builds a button-less alert that closes through the default cancel behaviour.
        /// </summary>
        public void AlertMsg(string pTitle, string pMSG)
        {
            AlertDialog alertDialog = null;
            alertDialog = new AlertDialog.Builder(this).Create();
            alertDialog.SetMessage(pMSG);
            alertDialog.SetTitle(pTitle);
            alertDialog.Show();
        }
    }
}
