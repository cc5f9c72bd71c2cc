/*
 * Lists the current students of the chosen class, unticked this time, and sends the
 * student-in-session ids of the ticked rows to the notification screen with the tag TO_STUDENT.
 * The ids go both as an array and as a comma-joined string.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using JalteVex.Class;
using System;
using System.Collections.Generic;
using System.Linq;

namespace JalteVex
{
    [Activity(Label = "ADMAddStudentNotifiActivity", Theme = "@style/MyTheme")]
    public class ADM_AddStudentNotifiActivity : ADM_BaseActivity
    {
        List<Merchant> pStudents = new List<Merchant>();
        protected override Type BackActivity => typeof(ADM_NotificationActivity);

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentAndWatch(Resource.Layout.ADM_AddStudentNotifiLayout);
            ListView lvStudents = FindViewById<ListView>(Resource.Id.lvStudents);
            lvStudents.ChoiceMode = ChoiceMode.Multiple;
            // Using cClassName as the detail shows each row as "name (class)". This tells students
            // apart when the spinner's first entry is selected, because position 0 adds no class
            // filter and so loads every class.
            ShowStudentsOfClass("cClassName", pList =>
            {
                pStudents = pList;
                lvStudents.Adapter = new ArrayAdapter<Merchant>(this, Android.Resource.Layout.SimpleListItemMultipleChoice, pStudents);
            });
            FindViewById<Button>(Resource.Id.btnDone).Click += delegate
            {
                // MerchantId holds nStudentInSessionID, the first column the query selects.
                string[] pStudSessionIDs = pStudents.Where((m, i) => lvStudents.IsItemChecked(i)).Select(m => m.MerchantId.ToString()).ToArray();
                Intent intent = new Intent(this, typeof(ADM_NotificationActivity));
                intent.PutExtra("pModule", "TO_STUDENT");
                intent.PutExtra("pStudSessionIDs", pStudSessionIDs);
                intent.PutExtra("pStrStudSessionIDs", string.Join(",", pStudSessionIDs));
                StartActivityAndStop(intent);
            };
        }
    }
}
