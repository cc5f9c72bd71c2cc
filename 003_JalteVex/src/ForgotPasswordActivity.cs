/*
 * Password recovery screen. The user enters a user ID and a mobile number, which are checked
 * online, and a matching student ("MYS") or employee ("MYE") account is forwarded to
 * ResetPasswordActivity. Failures appear in alert dialogs that have no buttons.
 */
using Android.App;
using Android.OS;
using System.Text.RegularExpressions;
using Android.Views;
using Android.Widget;
using Android.Content;
using System;
using JalteVex.DataAccess.Common;

namespace JalteVex
{
    [Activity(Label = "ForgotPasswordActivity", Theme = "@style/AppTheme") ]
    public class ForgotPasswordActivity : Activity
    {
        clsLogin objclsLogin;
        clsNetworkConection objclsNetworkConection;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Create your application here
            SetContentView(Resource.Layout.ForgotPassword);

            Button btnSubmit = FindViewById<Button>(Resource.Id.btnSubmit);

            btnSubmit.Click += delegate
            {
                objclsLogin = new clsLogin();

                EditText txtUserID = FindViewById<EditText>(Resource.Id.txtUserID);
                EditText txtMobileNo = FindViewById<EditText>(Resource.Id.txtMobileNo);

                // Both fields must be non-empty after trimming, but the untrimmed text is what
                // gets sent on.
                if (txtUserID.Text.Trim() != "" && txtMobileNo.Text.Trim() != "")
                {
                    objclsNetworkConection = new clsNetworkConection(this);
                    if (!objclsNetworkConection.CheckInternetConnection())
                    {
                        AlertMsg("No Internet Connection", "Make sure that Wi-Fi or mobile data is turned On, then try again.");
                        return;
                    }
                    // The reply is expected to be a role code and a user ID joined by
                    // "!@SPLTID@!". For example, "MYE!@SPLTID@!ab12" splits into ["MYE", "ab12"]
                    // and opens the reset screen with pUserID "AB12".
                    string str = objclsLogin.CheckForgotUserValid(txtUserID.Text, txtMobileNo.Text);
                    if(str.Contains("!@SPLTID@!"))
                    {
                        string[] splitstring = Regex.Split(str, @"!@SPLTID@!");
                        if (splitstring[0] == "MYS" || splitstring[0] == "MYE")
                        {
                            Intent profileIntent = new Intent(this, typeof(ResetPasswordActivity));
                            profileIntent.PutExtra("pUserID", splitstring[1].ToUpper());
                            // pPWD carries the mobile number as entered.
                            profileIntent.PutExtra("pPWD", txtMobileNo.Text);
                            this.StartActivity(profileIntent);
                        }
                        else if (splitstring[0] != "MYA")
                        {
                            AlertMsg("Warning", "Invalid User ID and Password");
                        }
                    }
                    else
                    {
                        AlertMsg("Warning", "Invalid User ID and Password");
                    }
                }
                else
                {
                    AlertMsg("Warning", "Please Enter User ID and Password");
                }
            };
        }

        /// <summary>
        /// The dialog has no buttons, so the user closes it by tapping outside it or pressing Back.
        /// </summary>
        public void AlertMsg(string pTitle, string pMSG)
        {
            AlertDialog alert = new Android.App.AlertDialog.Builder(this).Create();
            alert.SetMessage(pMSG);
            alert.SetTitle(pTitle);
            alert.Show();
        }
    }
}
