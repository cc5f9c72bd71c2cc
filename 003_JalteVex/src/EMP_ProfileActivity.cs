/*
 * Reuses the pay slip screen, with GetDetail returning the employee profile table instead.
 */
using Android.App;
using System.Data;

namespace JalteVex
{
    [Activity(Label = "EMP_ProfileActivity", Theme = "@style/AppTheme")]
    public class EMP_ProfileActivity : EMP_PaySlipActivity
    {
        protected override DataTable GetDetail()
        {
            return objclsEmployeeGernal.GetEmployeeProfile();
        }
    }
}
