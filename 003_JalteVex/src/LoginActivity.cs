/*
 * Login screen that checks credentials online, saves them in the private "PREF_NAME" preferences
 * and opens the home screen for the returned role. Radio buttons choose between two modes. The
 * default login reads a role code from a reply separated by "!@SPLTID@!". The alternate campus
 * login maps short status codes to a QR scanner, a web login or an error. Submit shows a spinner,
 * then runs on the UI thread and awaits each network call through Task.Run. The spinner is
 * dismissed through a Handler.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using Android.Content;
using Android.OS;
using Android.Widget;
using Firebase.Iid;
using JalteVex.DataAccess.Common;
using RestSharp;
using Xamarin.Essentials;
using AlertDialog = Android.App.AlertDialog;

using Android.Preferences;

using Android.App;

namespace JalteVex
{
    [Activity(Label = "@string/app_name", Theme = "@style/AppTheme")]
    public class LoginActivity : Activity
    {
        /// <summary>
        /// Static so that the nested handler class can reach and dismiss it.
        /// </summary>
        private static ProgressDialog progress;
        /// <summary>
        /// Built while the activity is constructed on the main thread, so its messages are handled
        /// on the main looper.
        /// </summary>
        Handler dialogHandler = new dialogHandlerHelper();

        clsGlobal objclsGlobal;
        clsLogin objclsLogin;
        clsNetworkConection objclsNetworkConection;
        private DateTime lastPressTime = DateTime.Now;
        ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context);

        /// <summary>
        /// Role codes compared with the first segment of the default-login reply.
        /// </summary>
        string admin = "MYA";
        string Emp = "MYE";
        string Std = "MYS";

        class dialogHandlerHelper : Handler
        {
            public dialogHandlerHelper() { }

            /// <summary>
            /// Any message dismisses the shared dialog; its what code is ignored.
            /// </summary>
            public override void HandleMessage(Message msg)
            {
                base.HandleMessage(msg);
                LoginActivity.progress.Dismiss();
            }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.LoginPage);

            Button btnSubmit = FindViewById<Button>(Resource.Id.login_button);
            TextView tvbtnForgotPass = FindViewById<TextView>(Resource.Id.txtForgotPassword);

            // Every time the screen is created, the saved credentials and login type are wiped, so
            // values from an earlier session are gone before the next sign-in.
            prefs = Android.App.Application.Context.GetSharedPreferences("PREF_NAME", FileCreationMode.Private);
            var editor = prefs.Edit();
            editor.PutBoolean("REMEMBER", false);
            editor.PutString("USER", "");
            editor.PutString("PASS", "");
            editor.PutString("LOGIN_TYPE", "");
            editor.Apply();

            tvbtnForgotPass.Click += delegate
            {
                StartActivity(typeof(ForgotPasswordActivity));
            };

            btnSubmit.Click += delegate
            {
                base.OnResume();

                // The spinner cannot be cancelled by the user, so every branch below calls
                // HideLoadingMessage before it navigates or shows a dialog.
                ShowLoadingMessage();
                RadioButton rbDefaultLogin = FindViewById<RadioButton>(Resource.Id.rbLogin);
                RadioButton rbAlternateLogin = FindViewById<RadioButton>(Resource.Id.rbAlternateLogin);
                EditText usernameEditText = FindViewById<EditText>(Resource.Id.username);
                EditText passwordEditText = FindViewById<EditText>(Resource.Id.password);

                // The worker thread at once posts its whole body back to the UI thread. Blocking
                // work happens only inside the awaited Task.Run calls.
                System.Threading.Thread postDataThread = new System.Threading.Thread(() =>
                {
                    RunOnUiThread(async () =>
                    {
                        objclsNetworkConection = new clsNetworkConection(this);
                        if (!objclsNetworkConection.CheckInternetConnection())
                        {
                            HideLoadingMessage();

                            String dialogResult = await clsGlobal.DialogMSG(this, "No Internet Connection", "Make sure that Wi-Fi or mobile data is turned On, then try again.", "OK", "", true);
                            if ("OK" == dialogResult)
                            {
                                FinishAffinity();
                                Java.Lang.JavaSystem.Exit(0);
                            }
                        }
                        else
                        {
                            // A new editor is taken here because the one from OnCreate has already
                            // been applied.
                            editor = prefs.Edit();
                            if (clsGlobal.IsPlayServicesAvailable(this))
                            {
                                objclsGlobal = new clsGlobal();
                                objclsLogin = new clsLogin();

                                if (rbDefaultLogin.Checked)
                                {
                                    // The user name is upper-cased before the check; the password
                                    // is sent as typed.
                                    string IsValidUser = await Task.Run(() => objclsLogin.CheckUserValid(usernameEditText.Text.ToUpper(), passwordEditText.Text));
                                    // This check must come before the general separator test
                                    // because this marker also contains "!@SPLTID@!". In the other
                                    // order, an already-logged-in reply would be parsed as a role.
                                    if (IsValidUser.Contains("!@SPLTID@!LogIn@!"))
                                    {
                                        HideLoadingMessage();

                                        String dialogResult = await clsGlobal.DialogMSG(this, "Login failed", "User already LogedIn in another device, Please logout from another device.", "OK", "", true);

                                    }
                                    else if (IsValidUser.Contains("!@SPLTID@!"))
                                    {
                                        // For example, "MYS!@SPLTID@!s100" becomes ["MYS",
                                        // "s100"]. That takes the student branch with user ID
                                        // "S100".
                                        string[] splitstring = System.Text.RegularExpressions.Regex.Split(IsValidUser, @"!@SPLTID@!");

                                        // FTP details are loaded once for every recognised reply,
                                        // before the role branch.
                                        await Task.Run(() => objclsGlobal.gfnc_SetFTPDetails());

                                        if (admin == splitstring[0])
                                        {
                                            // The saved USER keeps the name as typed, while
                                            // SetUserData1Details gets the upper-cased ID from the
                                            // reply.
                                            editor.PutBoolean("REMEMBER", true);
                                            editor.PutString("USER", usernameEditText.Text);
                                            editor.PutString("PASS", passwordEditText.Text);
                                            editor.PutString("LOGIN_TYPE", "DEFAULT");
                                            editor.Apply();
                                            objclsGlobal.SetUserData1Details(splitstring[1].ToUpper(), passwordEditText.Text);
                                            // Stored in a static field. EMP_Home_Act reads it to
                                            // choose between its exam screens.
                                            clsGlobal.g_varBoardName = await Task.Run(() => objclsGlobal.GetBoardName());

                                            HideLoadingMessage();
                                            StartActivity(typeof(ADM_Home_Act));
                                        }
                                        else if (Emp == splitstring[0])
                                        {
                                            editor.PutBoolean("REMEMBER", true);
                                            editor.PutString("USER", usernameEditText.Text);
                                            editor.PutString("PASS", passwordEditText.Text);
                                            editor.PutString("LOGIN_TYPE", "DEFAULT");
                                            editor.Apply();

                                            objclsGlobal.SetUserData1Details(splitstring[1].ToUpper(), passwordEditText.Text);
                                            clsGlobal.g_varBoardName = await Task.Run(() => objclsGlobal.GetBoardName());

                                            HideLoadingMessage();
                                            StartActivity(typeof(EMP_Home_Act));
                                        }
                                        else if (Std == splitstring[0])
                                        {
                                            editor.PutBoolean("REMEMBER", true);
                                            editor.PutString("USER", usernameEditText.Text);
                                            editor.PutString("PASS", passwordEditText.Text);
                                            editor.PutString("LOGIN_TYPE", "DEFAULT");
                                            editor.Apply();

                                            objclsGlobal.SetUserData1Details(splitstring[1].ToUpper(), passwordEditText.Text);
                                            clsGlobal.g_varBoardName = await Task.Run(() => objclsGlobal.GetBoardName());

                                            // Only the student branch registers the Firebase
                                            // token, and only when a UID is stored and the token
                                            // is non-empty.
                                            if (objclsGlobal.GetUserData1Details("UID") != "" && !string.IsNullOrEmpty(FirebaseInstanceId.Instance.Token))
                                            {
                                                await Task.Run(() => objclsGlobal.gfnc_UpdateGCM(FirebaseInstanceId.Instance.Token));
                                            }

                                            HideLoadingMessage();
                                            StartActivity(typeof(STUD_Home_Act));
                                        }
                                        else
                                        {
                                            // The reply had a separator but an unknown role code,
                                            // so it is treated like invalid credentials.
                                            HideLoadingMessage();

                                            String dialogResult = await clsGlobal.DialogMSG(this, "Login failed", "User ID and Password is invalid.", "OK", "", true);

                                        }
                                    }
                                    else
                                    {
                                        HideLoadingMessage();

                                        String dialogResult = await clsGlobal.DialogMSG(this, "Login failed", "User ID and Password is invalid.", "OK", "", true);

                                    }
                                }
                                else
                                {
                                    // Campus login replies with a bare status code instead of a
                                    // separated string.
                                    string IsValidUser = await Task.Run(() => objclsLogin.CheckCampusUserValid(usernameEditText.Text.ToUpper(), passwordEditText.Text));
                                    // The comparison is exact, so "0000" and "000" are different
                                    // success codes that lead to different screens.
                                    if (IsValidUser == "0000")
                                    {
                                        editor.PutBoolean("REMEMBER", true);
                                        editor.PutString("USER", usernameEditText.Text);
                                        editor.PutString("PASS", passwordEditText.Text);
                                        editor.PutString("LOGIN_TYPE", "CAMPUS");
                                        editor.Apply();

                                        objclsGlobal.SetUserData1Details(usernameEditText.Text.ToUpper(), passwordEditText.Text);

                                        HideLoadingMessage();
                                        StartActivity(typeof(QR_Scanner_Activity));
                                    }
                                    else if (IsValidUser == "000")
                                    {
                                        editor.PutBoolean("REMEMBER", true);
                                        editor.PutString("USER", usernameEditText.Text);
                                        editor.PutString("PASS", passwordEditText.Text);
                                        editor.PutString("LOGIN_TYPE", "CAMPUS");
                                        editor.Apply();

                                        objclsGlobal.SetUserData1Details(usernameEditText.Text.ToUpper(), passwordEditText.Text);

                                        // Both values get the "@VALIDKEY@" suffix and are
                                        // upper-cased before TripleDESEncode. The password is
                                        // upper-cased here, but the saved PASS keeps it as typed.
                                        string Link1 = await Task.Run(() => objclsGlobal.TripleDESEncode(usernameEditText.Text.ToUpper() + "@VALIDKEY@", "<ENCRYPTION_KEY>"));
                                        string Link2 = await Task.Run(() => objclsGlobal.TripleDESEncode(passwordEditText.Text.ToUpper() + "@VALIDKEY@", "<ENCRYPTION_KEY>"));

                                        HideLoadingMessage();


                                        Intent profileIntent = new Intent(this, typeof(wvOnlineSoftwareActivity));
                                        // The encoded values are URL-encoded so they stay intact
                                        // as the key1 and key2 query-string values.
                                        profileIntent.PutExtra("pWebURL", "http://203.0.113.10/DirectLogin.aspx?key1=" + HttpUtility.UrlEncode(Link1) + "&key2=" + HttpUtility.UrlEncode(Link2));

                                        this.StartActivity(profileIntent);
                                    }
                                    else if (IsValidUser == "002")
                                    {
                                        HideLoadingMessage();

                                        String dialogResult = await clsGlobal.DialogMSG(this, "Login failed", "Client is not online User.", "OK", "", true);
                                    }
                                    else
                                    {
                                        HideLoadingMessage();

                                        String dialogResult = await clsGlobal.DialogMSG(this, "Login failed", "User ID and Password is invalid.", "OK", "", true);

                                    }
                                }
                            }
                            else
                            {
                                HideLoadingMessage();

                                // Without Play Services the user can only leave; OK closes the
                                // app.
                                String dialogResult = await clsGlobal.DialogMSG(this, "Google", "Google Play Services not found OR device is not supported.", "OK", "", true);
                                if ("OK" == dialogResult)
                                {
                                    FinishAffinity();
                                    Java.Lang.JavaSystem.Exit(0);
                                }
                            }
                        }

                    });

                });
                postDataThread.Start();
            };
        }

        /// <summary>
        /// Back does not close the login screen; it opens WebViewMoreActivity instead.
        /// </summary>
        public override void OnBackPressed()
        {
            StartActivity(typeof(WebViewMoreActivity));
        }

        /// <summary>
        /// Each call replaces the static reference with a new dialog.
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

        private void HideLoadingMessage()
        {
            // Nothing is sent when no dialog is showing, so extra calls do nothing.
            if (progress != null && progress.IsShowing)
            {
                dialogHandler.SendEmptyMessage(0);
            }
        }
    }
}
