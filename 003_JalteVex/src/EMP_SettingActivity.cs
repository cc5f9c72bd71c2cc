/*
 * Changes the employee's login password. The three boxes are checked for content, length and
 * match; then the change runs unless the client is a demo account. The title and message default
 * to the demo refusal and are replaced only when a change is tried.
 */
using Android.App;
using Android.OS;
using Android.Widget;

namespace JalteVex
{
    [Activity(Label = "EMP_SettingActivity", Theme = "@style/AppTheme")]
    public class EMP_SettingActivity : EMP_BaseActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentAndWatch(Resource.Layout.EMP_SettingLayout);

            Button btnChange = FindViewById<Button>(Resource.Id.btnSubmit);
            btnChange.Click += delegate
            {
                EditText OldPassword = FindViewById<EditText>(Resource.Id.etxOldPassword);
                EditText etxNewPassword = FindViewById<EditText>(Resource.Id.etxNewPassword);
                EditText etxPasswordMatch = FindViewById<EditText>(Resource.Id.etxConfirmPassword);
                // Each box is trimmed for this check, so input made only of spaces counts as
                // empty.
                if (OldPassword.Text.Trim() == "" || etxNewPassword.Text.Trim() == "" || etxPasswordMatch.Text.Trim() == "")
                {
                    AlertMsg("Warning", "Fields can't be empty");
                    return;
                }
                // Length is measured untrimmed, including spaces: 7 characters is rejected, 8 and
                // 15 pass, 16 is rejected.
                if (etxNewPassword.Text.Length < 8 || etxNewPassword.Text.Length > 15)
                {
                    AlertMsg("Warning", "Password should be 8-15 characters long");
                    return;
                }
                // Compared after trimming, so "abc12345 " matches "abc12345"; the untrimmed new
                // text is what gets sent.
                if (etxNewPassword.Text.Trim() != etxPasswordMatch.Text.Trim())
                {
                    AlertMsg("Warning", "Confirm password is not match");
                    return;
                }
                // These defaults stand when IsDemoClient is true, so a demo account never reaches
                // ChagePassword.
                string pOldPWD = OldPassword.Text, pNewPWD = etxNewPassword.Text, pTitle = "Warning", pMSG = "You can't be change login information in demo account";
                RunWithLoading(() =>
                {
                    objclsGlobal = new clsGlobal();
                    if (!objclsGlobal.IsDemoClient())
                    {
                        bool pChanged = objclsGlobal.ChagePassword(pOldPWD, pNewPWD);
                        pTitle = pChanged ? "Success" : "Warning";
                        // A false result is reported as a wrong old password.
                        pMSG = pChanged ? "Password changed successfully" : "Password can't changed becoz old password is invalid";
                    }
                }, () => AlertMsg(pTitle, pMSG));
            };
        }
    }
}
