/*
 * Lists the current students of the class picked in the spinner, each row pre-ticked and labelled
 * with its mobile number. Done sends the numbers of the ticked rows to the SMS screen with the tag
 * STUDENT.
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
    [Activity(Label = "ADMAddStudContactActivity", Theme = "@style/MyTheme")]
    public class ADM_AddStudContactActivity : ADM_BaseActivity
    {
        List<Merchant> pStudents = new List<Merchant>();
        protected override Type BackActivity => typeof(ADM_SendSMSActivity);

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentAndWatch(Resource.Layout.ADM_AddStudContactLayout);
            ListView lvContacts = FindViewById<ListView>(Resource.Id.lvContacts);
            lvContacts.ChoiceMode = ChoiceMode.Multiple;
            // This callback runs on the UI thread after every class choice. Switching class
            // therefore replaces pStudents and the adapter together and ticks every row again, so
            // earlier ticks are lost.
            ShowStudentsOfClass("cMobileNo", pList =>
            {
                pStudents = pList;
                lvContacts.Adapter = new ArrayAdapter<Merchant>(this, Android.Resource.Layout.SimpleListItemMultipleChoice, pStudents);
                for (int i = 0; i < pStudents.Count; i++)
                    lvContacts.SetItemChecked(i, true);
            });
            FindViewById<Button>(Resource.Id.btnDone).Click += delegate
            {
                Intent intent = new Intent(this, typeof(ADM_SendSMSActivity));
                intent.PutExtra("pModule", "STUDENT");
                // Checked positions index into pStudents, which stays in step with the adapter
                // because both are set in the same callback.
                intent.PutExtra("pMobileNos", pStudents.Where((m, i) => lvContacts.IsItemChecked(i)).Select(m => m.ShopNameValue2).ToArray());
                StartActivityAndStop(intent);
            };
        }
    }
}
