/*
 * Lets a teacher send a diary note to one of the classes they teach. The classes load into the
 * spinner on create; on submit the inputs are checked, a master row and a detail row are inserted
 * by one command, and only when that succeeds is a notification sent to the class. On success the
 * subject and message boxes are cleared; on failure they are kept so the note can be sent again.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using JalteVex.Class;
using System;
using System.Collections.Generic;

namespace JalteVex
{
    [Activity(Label = "EMP_DiaryActivity", Theme = "@style/AppTheme")]
    public class EMP_DiaryActivity : EMP_BaseActivity
    {
        /// <summary>
        /// Holds the spinner's rows in the same order, so SelectedItemPosition indexes straight
        /// into it.
        /// </summary>
        List<Merchant> pClassName = new List<Merchant>();
        /// <summary>
        /// Filled during the load and reused as nEmpID in the insert.
        /// </summary>
        int pEmpID;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentAndWatch(Resource.Layout.EMP_DiaryLayout);

            Spinner spinnerClass = FindViewById<Spinner>(Resource.Id.spinnerClass);
            RunWithLoading(() =>
            {
                pEmpID = objclsEmployeeGernal.GetCurrentEmployeeID();
                pClassName = GetListBySplit(objclsEmployeeGernal.FillAllClassNameByTeacherID(pEmpID));
            }, () => spinnerClass.Adapter = new ArrayAdapter<Merchant>(this, Android.Resource.Layout.SimpleSpinnerItem, pClassName));

            Button btnSubmit = FindViewById<Button>(Resource.Id.btnSubmit);
            btnSubmit.Click += delegate
            {
                EditText txtSubject = FindViewById<EditText>(Resource.Id.txtSubject);
                EditText txtMessage = FindViewById<EditText>(Resource.Id.txtMessage);
                // Also catches a press made before the class list has loaded.
                if (pClassName.Count == 0)
                {
                    AlertMsg("Warning", "No Class Selected");
                    return;
                }
                if (txtSubject.Text.Trim() == "")
                {
                    AlertMsg("Warning", "Please Enter Subject");
                    return;
                }
                if (txtMessage.Text.Trim() == "")
                {
                    AlertMsg("Warning", "Please Enter Message");
                    return;
                }
                // Trim is used only for the empty checks; the subject is stored upper-cased and
                // the message exactly as typed.
                string pClassID = pClassName[spinnerClass.SelectedItemPosition].MerchantId.ToString(), pSubject = txtSubject.Text.ToUpper(), pMessage = txtMessage.Text;
                bool pSaved = false;
                RunWithLoading(() =>
                {
                    objclsGlobal = new clsGlobal();
                    // The master insert tags its row with a random 20-character cRefID (@p7, the
                    // first 20 hex digits of a GUID), and the detail insert finds the new
                    // nNotifyID through that tag. Parameters map by index: @p0 subject, @p1
                    // message, @p2 client, @p3 campus, @p4 session, @p5 employee, @p6 class.
                    pSaved = new nordario.PrinoRiaUpdates().gfnc_SVR_ExecuteQueryByCmd("INSERT INTO MySSTNotificationMaster(cSubject,cMessage,cNotifyType,nClientID,nCampusID,cSession,dEntryDate,IS_Diary,nEmpID,cRefID) VALUES(@p0,@p1,'NTC',@p2,@p3,@p4,GETDATE(),1,@p5,@p7);"
                        + " INSERT INTO MySSTNotificationDetails(nNotifyID,nClassID,nStudentInSessionId) SELECT nNotifyID,@p6,0 FROM MySSTNotificationMaster WHERE cRefID=@p7", "nordario_myschool",
                        new string[] { pSubject, pMessage, objclsGlobal.GetCurrentClientID().ToString(), objclsGlobal.GetCurrentCampusID().ToString(), objclsGlobal.GetCurrentSession(), pEmpID.ToString(), pClassID, Guid.NewGuid().ToString("N").Substring(0, 20) });
                    // The notification goes out only after the rows are saved, so a failed insert
                    // never alerts the class.
                    if (pSaved)
                    {
                        new clsStudentGernal().gfnc_SendGCM_NotificationToClass(pClassID, pSubject, pMessage, "SCHOOL_DIARY");
                    }
                }, () =>
                {
                    if (pSaved)
                    {
                        txtSubject.Text = "";
                        txtMessage.Text = "";
                    }
                    AlertMsg(pSaved ? "Success" : "Critical", pSaved ? "Diary Send Successfuly" : "Diary Can't be Send");
                });
            };
        }
    }
}
