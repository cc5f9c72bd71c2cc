/*
 * Shows a menu page and an optional footer page in web views for the current menu code, and offers
 * a button that signs a remembered user back in. OnCreate builds both page addresses from
 * clsGlobal.g_pMenuCode and starts a background version check. It then either loads the pages or,
 * with no connection, shows a dialog that closes the app. The button shows a spinner, then posts
 * its work back to the UI thread, where stored preferences choose the campus check, the role-based
 * check or the login screen, and each branch hides the spinner before it navigates. The static
 * progress dialog and progress bar are shared with the nested handler and web view clients, so
 * they follow whichever instance last set them.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using System.Text;
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using JalteVex.nordario;
using System.Text.RegularExpressions;
using Android.Graphics;
using Firebase.Iid;
using Android.Print;
using Android.Webkit;
using Android.Views;
using Android.Content;
using Android.Runtime;

namespace JalteVex
{
    [Activity(Label = "WebViewMoreActivity", Icon = "@drawable/icon", Theme = "@style/MyTheme")]
    public class WebViewMoreActivity : Activity
    {
        /// <summary>
        /// Dismisses the static progress dialog. It is created when the activity object is
        /// constructed, so it binds to the looper of that thread, and HideLoadingMessage posts to
        /// it instead of dismissing directly.
        /// </summary>
        readonly Handler dialogHandler = new dialogHandlerHelper();
        private clsNetworkConection objclsNetworkConection;
        private clsGlobal objclsGlobal;
        /// <summary>
        /// Menu and footer addresses. OnCreate fills both in before either web view is set up.
        /// </summary>
        string pWebURL = "", pWebURLFooter = "";
        /// <summary>
        /// Static so the nested web view clients, which hold no reference to the activity, can show
        /// and hide it. Each OnCreate rebinds it to the newest instance's view.
        /// </summary>
        static ProgressBar prgBar;
        /// <summary>
        /// Static so the nested dialogHandlerHelper can dismiss it. ShowLoadingMessage replaces it
        /// on every button click.
        /// </summary>
        private static ProgressDialog progress;
        /// <summary>
        /// Time of the previous back press. MinValue makes the first gap huge, so the first press
        /// is never taken as the second of a pair.
        /// </summary>
        private DateTime lastPressTime = DateTime.MinValue;
        /// <summary>
        /// Default preferences as a starting value only. OnCreate swaps in the "PREF_NAME" file
        /// before anything reads from it.
        /// </summary>
        Android.Content.ISharedPreferences prefs = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context);

        /// <summary>
        /// Role codes compared with the first segment of the login reply to pick which home screen
        /// opens.
        /// </summary>
        string admin = "MYA";
        string Emp = "MYE";
        string Std = "MYS";
        /// <summary>
        /// Kept as a field so OnBackPressed can step back through its history. It stays null when
        /// the screen opens offline, and the null check there covers that case.
        /// </summary>
        WebView LocalWebViewOuter;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Create your application here
            SetContentView(Resource.Layout.webview_more);

            // USER, PASS, REMEMBER and LOGIN_TYPE are all read from this named, private file.
            prefs = Application.Context.GetSharedPreferences("PREF_NAME", FileCreationMode.Private);
            // Read once here and captured by the click handler below. A later change to REMEMBER
            // is not seen until this screen is created again.
            bool blnRemember = prefs.GetBoolean("REMEMBER", false);

            TextView txtHeaderNote = FindViewById<TextView>(Resource.Id.txtHeaderNote);

            prgBar = FindViewById<ProgressBar>(Resource.Id.progressBar1);

            pWebURL = "http://menu.vendorhost.example/ManageAPP/APPMenu.aspx?ID=" + clsGlobal.g_pMenuCode;
            pWebURLFooter = "http://menu.vendorhost.example/ManageAPP/APPFooter.aspx?ID=" + clsGlobal.g_pMenuCode;

            txtHeaderNote.Text = clsGlobal.g_pSchoolName;

            Button btnSearch = FindViewById<Button>(Resource.Id.btnSearch);
            // Runs before the connection check. It does its own check and does nothing when
            // offline, so in that case the no-internet dialog below is the only dialog shown.
            CheckVersionForUpdate();
      

            // With no connection neither web view is configured, and the dialog's OK closes the
            // whole task and ends the process.
            if (clsGlobal.gfnc_CheckInternet())
            {
                if (pWebURL != "")
                {
                    LocalWebViewOuter = FindViewById<WebView>(Resource.Id.webView1);
                    // This client keeps link navigation inside this view and toggles the shared
                    // progress bar while pages load.
                    LocalWebViewOuter.SetWebViewClient(new HybridWebViewClient());
                    LocalWebViewOuter.Settings.JavaScriptEnabled = true;
                    LocalWebViewOuter.Settings.DomStorageEnabled = true;
                    LocalWebViewOuter.Settings.LoadWithOverviewMode = true;
                    LocalWebViewOuter.Settings.UseWideViewPort = true;
                    LocalWebViewOuter.Settings.DefaultTextEncodingName = "utf-8";

                    LocalWebViewOuter.LoadUrl(pWebURL);
                }
                if (pWebURLFooter != "")
                {
                    objclsGlobal = new clsGlobal();
                    // When clsGlobal reports no footer for argument 1, the separator bar and
                    // footer container are hidden. The footer page is still loaded into its web
                    // view below.
                    if (!objclsGlobal.IsHeader_FooterAvailable(1))
                    {
                        LinearLayout LinearLayoutFooter = FindViewById<LinearLayout>(Resource.Id.linearLayout2);
                        View ViewBar1 = FindViewById<View>(Resource.Id.ViewBar1);

                        ViewBar1.Visibility = ViewStates.Gone;
                        LinearLayoutFooter.Visibility = ViewStates.Gone;
                    }

                    WebView LocalWebViewFooter = FindViewById<WebView>(Resource.Id.webViewFooter);
                    LocalWebViewFooter.SetWebViewClient(new HybridWebViewClient());
                    LocalWebViewFooter.Settings.JavaScriptEnabled = true;
                    LocalWebViewFooter.LoadUrl(pWebURLFooter);
                }
            }
            else
            {
                // An async lambda on the UI thread lets the dialog result be awaited. OnCreate
                // itself returns without waiting for the user's answer.
                RunOnUiThread(async () =>
                {
                    var resDlg = await clsGlobal.DialogMSG(this, "No Internet Connection", "Make sure that Wi-Fi or mobile data is turned On, then try again.", "OK", "", true);
                    if ("OK" == resDlg)
                    {
                        FinishAffinity();
                        Java.Lang.JavaSystem.Exit(0);
                    }
                    return;
                });
            }

            // The spinner appears before any checks run. Every path below hides it before starting
            // another activity, showing a dialog or returning.
            btnSearch.Click += (o, e) =>
            {
                ShowLoadingMessage();
                // The new thread only posts the lambda back to the UI thread. The slow server
                // calls inside run through Task.Run, so the UI thread stays free between the
                // awaits.
                new Java.Lang.Thread(SuccessMethod).Start();
                void SuccessMethod()
                {
                    RunOnUiThread(async () =>
                    {
                        try
                        {
                            // If REMEMBER is off, or either stored USER or PASS is empty, the user
                            // goes straight to LoginActivity without any server call.
                            if (blnRemember == true)
                            {
                                if (!string.IsNullOrEmpty(prefs.GetString("USER", "")) && !string.IsNullOrEmpty(prefs.GetString("PASS", "")))
                                {
                                    objclsNetworkConection = new clsNetworkConection(this);

                                    // The connection is checked again at click time, since it may
                                    // have dropped after OnCreate.
                                    if (!(objclsNetworkConection.CheckInternetConnection()))
                                    {
                                        HideLoadingMessage();

                                        var resDlg = await clsGlobal.DialogMSG(this, "No Internet Connection", "Make sure that Wi-Fi or mobile data is turned On, then try again.", "OK", "", true);
                                        if ("OK" == resDlg)
                                        {
                                            FinishAffinity();
                                            Java.Lang.JavaSystem.Exit(0);
                                        }
                                        return;
                                    }

                                    // A missing Play Services install shows a dialog whose OK
                                    // closes the app, instead of falling back to the login screen.
                                    if (clsGlobal.IsPlayServicesAvailable(this))
                                    {
                                        objclsGlobal = new clsGlobal();

                                        // LOGIN_TYPE "CAMPUS" selects the campus check. Any other
                                        // or missing value selects the role-based check.
                                        if (!string.IsNullOrEmpty(prefs.GetString("LOGIN_TYPE", "")) && prefs.GetString("LOGIN_TYPE", "") == "CAMPUS")
                                        {
                                            // Any reply other than the three codes handled below
                                            // falls through to the invalid-credentials dialog, and
                                            // the user stays on this screen.
                                            string pRes = await Task.Run(() => CheckCampusUserValid(prefs.GetString("USER", ""), prefs.GetString("PASS", "")));
                                            if (pRes == "0000") //NO LOGIN AVAILBLE NEXT DEVICE SCAN
                                            {
                                                HideLoadingMessage();
                                                StartActivity(typeof(QR_Scanner_Activity));
                                                return;
                                            }
                                            else if (pRes == "000") //SUCCESS
                                            {
                                                // User and password are upper-cased and suffixed
                                                // with "@VALIDKEY@" before encoding. The results are
                                                // URL-encoded below so that any reserved characters
                                                // in the encoded text survive as query values.
                                                string pS1 = await Task.Run(() => objclsGlobal.TripleDESEncode(prefs.GetString("USER", "").ToUpper() + "@VALIDKEY@", "TRIPLE_DES_KEY_PLACEHOLDER"));
                                                string pS2 = await Task.Run(() => objclsGlobal.TripleDESEncode(prefs.GetString("PASS", "").ToUpper() + "@VALIDKEY@", "TRIPLE_DES_KEY_PLACEHOLDER"));
                                                HideLoadingMessage();

                                                // wvOnlineSoftwareActivity reads its start address
                                                // from the "pWebURL" extra.
                                                Intent LocalActivity = new Intent(this, typeof(wvOnlineSoftwareActivity));
                                                LocalActivity.PutExtra("pWebURL", "http://203.0.113.10/DirectLogin.aspx" + "?key1=" + System.Web.HttpUtility.UrlEncode(pS1) + "&key2=" + System.Web.HttpUtility.UrlEncode(pS2));
                                                StartActivity(LocalActivity);

                                            }
                                            else if (pRes == "002") //ERROR IF USER OFFLINE
                                            {
                                                HideLoadingMessage();
                                                var resDlg = await clsGlobal.DialogMSG(this, "Login failed", "Client is not online User.", "OK", "", true);
                                            }
                                            else
                                            {
                                                HideLoadingMessage();
                                                var resDlg = await clsGlobal.DialogMSG(this, "Login failed", "User ID and Password is invalid.", "OK", "", true);
                                            }
                                        }
                                        else
                                        {
                                            // The reply carries a role code, then a marker, then
                                            // the rest. The longer marker "!@SPLTID@!LogIn@!" is
                                            // tested first because it contains the shorter one;
                                            // splitting on the shorter marker would leave
                                            // "LogIn@!" in the second part. For example,
                                            // "MYA!@SPLTID@!LogIn@!x" splits into ["MYA", "x"].
                                            string pRes = await Task.Run(() => CheckUserValid(prefs.GetString("USER", ""), prefs.GetString("PASS", "")));
                                            if (pRes.Contains("!@SPLTID@!") || pRes.Contains("!@SPLTID@!LogIn@!"))
                                            {
                                                string[] UserIDType = null;
                                                if (pRes.Contains("!@SPLTID@!LogIn@!"))
                                                {
                                                    UserIDType = Regex.Split(pRes, "!@SPLTID@!LogIn@!");
                                                }
                                                else if (pRes.Contains("!@SPLTID@!"))
                                                {
                                                    UserIDType = Regex.Split(pRes, "!@SPLTID@!");
                                                }

                                                // Runs for every reply that contains a marker,
                                                // before the role is checked, so it also runs when
                                                // an unknown role later sends the user to
                                                // LoginActivity.
                                                await Task.Run(() => objclsGlobal.gfnc_SetFTPDetails());

                                                // A role code that matches none of the three fields
                                                // sends the user to LoginActivity.
                                                if (admin == UserIDType[0])
                                                {
                                                    clsGlobal.g_varBoardName = await Task.Run(() => objclsGlobal.GetBoardName());
                                                    HideLoadingMessage();
                                                    StartActivity(typeof(ADM_Home_Act));
                                                }
                                                else if (Emp == UserIDType[0])
                                                {
                                                    clsGlobal.g_varBoardName = await Task.Run(() => objclsGlobal.GetBoardName());
                                                    HideLoadingMessage();
                                                    StartActivity(typeof(EMP_Home_Act));
                                                }
                                                else if (Std == UserIDType[0])
                                                {
                                                    clsGlobal.g_varBoardName = await Task.Run(() => objclsGlobal.GetBoardName());
                                                    // Only the student path pushes the Firebase token,
                                                    // and only when both a stored UID and a token exist.
                                                    if (objclsGlobal.GetUserData1Details("UID") != "" && !string.IsNullOrEmpty(FirebaseInstanceId.Instance.Token))
                                                    {
                                                        await Task.Run(() => objclsGlobal.gfnc_UpdateGCM(FirebaseInstanceId.Instance.Token));
                                                    }
                                                    HideLoadingMessage();
                                                    StartActivity(typeof(STUD_Home_Act));
                                                }
                                                else
                                                {
                                                    HideLoadingMessage();
                                                    StartActivity(typeof(LoginActivity));
                                                }
                                            }
                                            else
                                            {
                                                HideLoadingMessage();
                                                StartActivity(typeof(LoginActivity));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        HideLoadingMessage();
                                        var resDlg = await clsGlobal.DialogMSG(this, "Google", "Google Play Services not found OR device is not supported.", "OK", "", true);
                                        if ("OK" == resDlg)
                                        {
                                            FinishAffinity();
                                            Java.Lang.JavaSystem.Exit(0);
                                        }
                                    }
                                }
                                else
                                {
                                    HideLoadingMessage();
                                    StartActivity(typeof(LoginActivity));
                                    return;
                                }
                            }
                            else
                            {
                                HideLoadingMessage();
                                StartActivity(typeof(LoginActivity));
                            }
                        }
                        catch (Exception ex)
                        {
                            HideLoadingMessage();
                            StartActivity(typeof(LoginActivity));
                        }
                    });
                }
            };
        }

        /// <summary>
        /// A blocking server call. In this file it is only called through Task.Run, so it does not
        /// hold the UI thread.
        /// </summary>
        public string CheckUserValid(string pUserName, string pPWD)
        {
            nordario.PrinoRiaUpdates objMySchoolSAAS = new PrinoRiaUpdates();
            return objMySchoolSAAS.gfncAPP_SVR_CheckValidUserNew(pUserName, pPWD);
        }

        /// <summary>
        /// A blocking server call for the campus path. In this file it is only called through
        /// Task.Run.
        /// </summary>
        public string CheckCampusUserValid(string pUserName, string pPWD)
        {
            nordario.PrinoRiaUpdates objMySchoolSAAS = new PrinoRiaUpdates();
            return objMySchoolSAAS.gfncAPP_SVR_CheckCampusValidUserNew(pUserName, pPWD);
        }

        /// <summary>
        /// Asks the server on a new thread whether a newer version exists for the package name and
        /// version code. If so, it shows a dialog whose only button closes this task and opens the
        /// store. Without a connection it does nothing.
        /// </summary>
        private void CheckVersionForUpdate()
        {
            if (clsGlobal.gfnc_CheckInternet())
            {
                new Java.Lang.Thread(() =>
                {
                    nordario.PrinoRiaUpdates objMySchoolSAAS = new PrinoRiaUpdates();
                    // The network call runs on the new thread. Its result reaches the UI thread
                    // through the closure captured by the lambda.
                    bool blnUpdate = objMySchoolSAAS.CheckAPP_Version_Available(clsGlobal.g_pPackageName, clsGlobal.g_pVersionCode);
                    RunOnUiThread(async () =>
                    {
                        if (blnUpdate == true)
                        {
                            var resDlg = await clsGlobal.DialogMSG(this, "Mandatory Updates Available", "You are using an older app version, Update now for a new version.", "Update Now", "", false);
                            if ("Update Now" == resDlg)
                            {
                                FinishAffinity();
                                OpenApp();
                            }
                        }
                        return;
                    });
                }).Start();
            }
        }

        /// <summary>
        /// Tries the store app's market: scheme first. If no app can handle it,
        /// ActivityNotFoundException switches to the web page address for the same package.
        /// </summary>
        public void OpenApp()
        {
            try
            {
                var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("market://details?id=" + clsGlobal.g_pPackageName));
                intent.AddFlags(ActivityFlags.NewTask);
                // Starting an activity from the application context requires the NewTask flag set
                // above. This call also comes right after FinishAffinity in CheckVersionForUpdate.
                Application.Context.StartActivity(intent);
            }
            catch (ActivityNotFoundException ex)
            {
                var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("http://play.google.com/store/apps/details?id=" + clsGlobal.g_pPackageName));
                intent.AddFlags(ActivityFlags.NewTask);
                Application.Context.StartActivity(intent);
            }
        }

        /// <summary>
        /// Creates a new spinner dialog on each call that the user cannot cancel, and stores it in
        /// the static field, replacing any earlier one.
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

        /// <summary>
        /// Dismissal goes through dialogHandler's message queue. Nothing is sent when no dialog
        /// exists or the current one is not showing.
        /// </summary>
        private void HideLoadingMessage()
        {
            if (progress != null && progress.IsShowing)
            {
                dialogHandler.SendEmptyMessage(0);
            }

        }

        /// <summary>
        /// Every message, whatever it holds, dismisses the dialog that the static field refers to
        /// at the moment it is handled.
        /// </summary>
        private class dialogHandlerHelper : Handler
        {
            public override void HandleMessage(Message msg)
            {
                base.HandleMessage(msg);
                progress.Dismiss();
            }
        }

        /// <summary>
        /// Two presses within clsGlobal.doublePressInterval_ms close the task and end the process.
        /// A single press only steps back in the menu web view and never leaves this screen. For
        /// example, with an interval of 2000 ms, presses 1500 ms apart exit, while presses 2500 ms
        /// apart only go back.
        /// </summary>
        public override void OnBackPressed()
        {
            DateTime currentTime = DateTime.Now;

            // if it's the first time, or if it's been longer than our specified
            // interval for a double press, then we know it was not a double press.
            if ((currentTime - lastPressTime).TotalMilliseconds <= (clsGlobal.doublePressInterval_ms))
            {
                FinishAffinity();
                Java.Lang.JavaSystem.Exit(0);
            }
            else
            {
                if (LocalWebViewOuter != null && LocalWebViewOuter.CanGoBack())
                {
                    LocalWebViewOuter.GoBack();
                }
            }

            // set the last pressed time to the current time so that next time, it can be
            // compared to see if it was a double click or not.
            lastPressTime = currentTime;
        }

        /// <summary>
        /// Loads every link in the same web view, and shows the shared static progress bar from
        /// page start to page finish. Both toggles are skipped for an empty url.
        /// </summary>
        public class HybridWebViewClient : WebViewClient
        {
            /// <summary>
            /// Returning true after LoadUrl tells the web view the app has handled the navigation,
            /// so links open here and not in an external browser.
            /// </summary>
            public override bool ShouldOverrideUrlLoading(WebView view, string url)
            {
                view.LoadUrl(url);

                return true;
            }

            public override void OnPageStarted(WebView view, string url, Bitmap favicon)
            {
                base.OnPageStarted(view, url, favicon);
                if (url != "")
                {
                    prgBar.Visibility = ViewStates.Visible;
                }
            }

            public override void OnPageFinished(WebView view, string url)
            {
                base.OnPageFinished(view, url);
                if (url != "")
                {
                    prgBar.Visibility = ViewStates.Gone;
                }

            }

            public override async void OnReceivedError(WebView view, [GeneratedEnum] ClientError errorCode, string description, string failingUrl)
            {
                base.OnReceivedError(view, errorCode, description, failingUrl);
            }
        }

        /// <summary>
        /// Behaves like HybridWebViewClient, including the empty-url checks, and drives the same
        /// static progress bar.
        /// </summary>
        public class HybridWebViewClient2 : WebViewClient
        {
            public override bool ShouldOverrideUrlLoading(WebView view, string url)
            {
                view.LoadUrl(url);
                return true;
            }

            public override void OnPageStarted(WebView view, string url, Bitmap favicon)
            {
                base.OnPageStarted(view, url, favicon);
                if (url != "")
                {
                    prgBar.Visibility = ViewStates.Visible;
                }
            }

            public override void OnPageFinished(WebView view, string url)
            {
                base.OnPageFinished(view, url);
                if (url != "")
                {
                    prgBar.Visibility = ViewStates.Gone;
                }
            }

            public override void OnReceivedError(WebView view, [GeneratedEnum] ClientError errorCode, string description, string failingUrl)
            {
                base.OnReceivedError(view, errorCode, description, failingUrl);
            }
        }
    }
}
