/*
 * Creates login ids in bulk for students or employees, chosen by radio button with students
 * preselected. Both the existence check and the creation run off the UI thread, and the outcome
 * appears in an alert.
 */
using Android.App;
using Android.OS;
using Android.Widget;

namespace JalteVex
{
    [Activity(Label = "ADMCreateUserIDActivity", Theme = "@style/MyTheme")]
    public class ADM_CreateUserIDActivity : ADM_BaseActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentAndWatch(Resource.Layout.ADM_CreateUserIDLayout);
            RadioButton rbEmployee = FindViewById<RadioButton>(Resource.Id.rbEmployee);
            FindViewById<RadioButton>(Resource.Id.rbStudent).Checked = true;
            FindViewById<Button>(Resource.Id.btnCreate).Click += delegate
            {
                // The same type code goes to both admin calls; pWho only words the message.
                string pUserType = rbEmployee.Checked ? "MYE" : "MYS", pWho = rbEmployee.Checked ? "employees" : "students", pMSG = "";
                // If ids already exist, nothing is created. Otherwise the value CreateUserID
                // returns is shown as the count, for example "12 User IDs created for students".
                RunWithLoading(() => pMSG = objclsAdminGernal.IsUserIDCreated(pUserType) ? "User IDs are already created for all " + pWho
                    : objclsAdminGernal.CreateUserID(pUserType).ToString() + " User IDs created for " + pWho, () => AlertMsg("Success", pMSG));
            };
        }
    }
}
