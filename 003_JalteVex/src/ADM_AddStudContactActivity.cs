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
            List<Merchant> pClassName = GetClassList(true);
            Spinner spinnerClass = FindViewById<Spinner>(Resource.Id.spinnerClass);
            spinnerClass.ItemSelected += (sender, e) => RunWithLoading(
                () => pStudents = GetItemList("SELECT nStudentInSessionID,cStudentName,cMobileNo FROM GetStudentFullName WHERE nCampusID=" + objclsGlobal.GetCurrentCampusID().ToString()
                    + " AND cSession='" + objclsGlobal.GetCurrentSession() + "'" + (e.Position > 0 ? " AND nClassID=" + pClassName[e.Position].MerchantId.ToString() : "")
                    + " AND ISNULL(cIsCanceled,0)=0 AND ISNULL(IsTCGiven,0)=0 ORDER BY cStudentName"),
                () =>
                {
                    lvContacts.Adapter = new ArrayAdapter<Merchant>(this, Android.Resource.Layout.SimpleListItemMultipleChoice, pStudents);
                    for (int i = 0; i < pStudents.Count; i++)
                        lvContacts.SetItemChecked(i, true);
                });
            spinnerClass.Adapter = new ArrayAdapter<Merchant>(this, Android.Resource.Layout.SimpleSpinnerItem, pClassName);
            FindViewById<Button>(Resource.Id.btnDone).Click += delegate
            {
                Intent intent = new Intent(this, typeof(ADM_SendSMSActivity));
                intent.PutExtra("pModule", "STUDENT");
                intent.PutExtra("pMobileNos", pStudents.Where((m, i) => lvContacts.IsItemChecked(i)).Select(m => m.ShopNameValue2).ToArray());
                StartActivityAndStop(intent);
            };
        }
    }
}
