/*
 * Shows the classes the signed-in employee is class teacher of, and lets them create student user
 * IDs for their class. The class list is loaded once on create; the button first checks that list,
 * then asks the service whether IDs already exist for the stored UID and creates them only when
 * they do not.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using JalteVex.Class;
using System.Collections.Generic;

namespace JalteVex
{
    [Activity(Label = "EMP_CreateUserIDActivity", Theme = "@style/AppTheme")]
    public class EMP_CreateUserIDActivity : EMP_BaseActivity
    {
        /// <summary>
        /// Empty until the load in OnCreate fills it, so a press before then also gets the class
        /// teacher warning.
        /// </summary>
        List<Merchant> pClassName = new List<Merchant>();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentAndWatch(Resource.Layout.EMP_CreateUserIDLayout);

            TextView txtClass = FindViewById<TextView>(Resource.Id.txtClass);
            // string.Join calls each Merchant's ToString to build the "Class : ..." line.
            RunWithLoading(() => pClassName = GetListBySplit(objclsEmployeeGernal.FillClassTeacherClassName(objclsEmployeeGernal.GetCurrentEmployeeID())),
                () => txtClass.Text = "Class : " + string.Join(", ", pClassName));

            Button btnCreate = FindViewById<Button>(Resource.Id.btnCreate);
            btnCreate.Click += delegate
            {
                if (pClassName.Count == 0)
                {
                    AlertMsg("Warning", "You are not a class teacher");
                    return;
                }
                // Set inside the first delegate and read by the second, so the message is only
                // complete once the service calls have returned.
                string pMSG = "";
                RunWithLoading(() =>
                {
                    string pUID = new clsGlobal().GetUserData1Details("UID");
                    nordario.PrinoRiaUpdates WebSer = new nordario.PrinoRiaUpdates();
                    // CreateUserID is called only when the existence check returns false; whatever
                    // it returns is put in front of the message as text.
                    pMSG = WebSer.gfncAPP_SVR_Is_UserID_Created(pUID, "MYS") ? "User IDs are already created for all students of your class"
                        : WebSer.gfncAPP_SVR_CreateUserID(pUID, "MYS").ToString() + " User IDs created for students of your class";
                }, () => AlertMsg("Success", pMSG));
            };
        }
    }
}
