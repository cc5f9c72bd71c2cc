/*
 * Collects a new password twice, checks it on the device, and asks clsLogin to set it for the user
 * id and mobile number handed over by the previous screen. On success it waits for a confirmation
 * dialog, then opens the login page. Both extras are read once in OnCreate and captured by the
 * submit handler, so every press of Submit sends the same pair. The checks run in order and stop
 * at the first rule that fails, each reported through AlertMsg.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using JalteVex.DataAccess.Common;

namespace JalteVex
{
    /// <summary>
    /// Sets a new password for the user that ForgotPasswordActivity verified (extras pUserID, pPWD:
    /// the mobile number given there), then opens the login page.
    /// </summary>
    [Activity(Label = "ResetPasswordActivity", Theme = "@style/AppTheme")]
    public class ResetPasswordActivity : Activity
    {
        clsLogin objclsLogin;
        clsNetworkConection objclsNetworkConection;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ResetPassword);

            string pUserID = Intent.GetStringExtra("pUserID");
            string pMobileNo = Intent.GetStringExtra("pPWD");
            Button btnSubmit = FindViewById<Button>(Resource.Id.btnSubmit);

            btnSubmit.Click += async delegate
            {
                EditText etxNewPassword = FindViewById<EditText>(Resource.Id.etxNewPassword);
                EditText etxConfirmPassword = FindViewById<EditText>(Resource.Id.etxConfirmPassword);

                // Trimming applies only to this emptiness test and to the match test, so a field
                // holding only spaces counts as empty.
                if (etxNewPassword.Text.Trim() == "" || etxConfirmPassword.Text.Trim() == "")
                {
                    AlertMsg("Warning", "Fields can't be empty");
                    return;
                }
                // The length rule uses the untrimmed text, so spaces count: three letters followed
                // by five spaces is 8 characters long and passes, while any 16-character entry
                // fails.
                if (etxNewPassword.Text.Length < 8 || etxNewPassword.Text.Length > 15)
                {
                    AlertMsg("Warning", "Password should be 8-15 characters long");
                    return;
                }
                // The match compares trimmed text, so "secret123 " matches "secret123", yet the
                // untrimmed new password is what gets sent below.
                if (etxNewPassword.Text.Trim() != etxConfirmPassword.Text.Trim())
                {
                    AlertMsg("Warning", "Confirm password is not match");
                    return;
                }
                // Connectivity is checked before the service call, and that call is not awaited,
                // so the click handler waits until it returns.
                objclsNetworkConection = new clsNetworkConection(this);
                if (!objclsNetworkConection.CheckInternetConnection())
                {
                    AlertMsg("No Internet Connection", "Make sure that Wi-Fi or mobile data is turned On, then try again.");
                    return;
                }
                objclsLogin = new clsLogin();
                if (objclsLogin.UserForgotChangePWD(pUserID, pMobileNo, etxNewPassword.Text))
                {
                    // The dialog is not cancelable, so only OK completes it. Finish then removes
                    // this screen so Back from the login page does not land here.
                    await clsGlobal.DialogMSG(this, "Success", "Password changed successfully", "OK", "", false);
                    StartActivity(typeof(LoginActivity));
                    Finish();
                }
                else
                {
                    AlertMsg("Warning", "Password can't be changed");
                }
            };
        }

        /// <summary>
        /// Builds a titled message with no buttons and returns at once without waiting; the user
        /// dismisses it with Back or a touch outside.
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
