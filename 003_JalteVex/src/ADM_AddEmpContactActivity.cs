/*
 * Loads the campus's active employees on a background thread and shows them all pre-ticked. Done
 * sends the mobile numbers of the rows still ticked to the SMS screen with the tag EMPLOYEE.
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
    [Activity(Label = "ADMAddEmpContactActivity", Theme = "@style/MyTheme")]
    public class ADM_AddEmpContactActivity : ADM_BaseActivity
    {
        /// <summary>
        /// Starts empty and is replaced by the loaded list. The adapter and the Done handler both
        /// read this field, so their rows line up index for index.
        /// </summary>
        List<Merchant> pEmployees = new List<Merchant>();
        protected override Type BackActivity => typeof(ADM_SendSMSActivity);

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentAndWatch(Resource.Layout.ADM_AddEmpContactLayout);
            ListView lvContacts = FindViewById<ListView>(Resource.Id.lvContacts);
            lvContacts.ChoiceMode = ChoiceMode.Multiple;
            // The query selects three columns, so GetItemList shows each employee as "name
            // (mobile)" and keeps the mobile number in ShopNameValue2.
            RunWithLoading(
                () => pEmployees = GetItemList("SELECT nEmployeeID,cEmpName,cMobileNo FROM View_HREmpRegDetail WHERE nCampusID=" + objclsGlobal.GetCurrentCampusID().ToString() + " AND ISNULL(IsActive,1)=1 ORDER BY cEmpName"),
                () =>
                {
                    lvContacts.Adapter = new ArrayAdapter<Merchant>(this, Android.Resource.Layout.SimpleListItemMultipleChoice, pEmployees);
                    for (int i = 0; i < pEmployees.Count; i++)
                        lvContacts.SetItemChecked(i, true);
                });
            FindViewById<Button>(Resource.Id.btnDone).Click += delegate
            {
                Intent intent = new Intent(this, typeof(ADM_SendSMSActivity));
                intent.PutExtra("pModule", "EMPLOYEE");
                // Unticked rows drop out. An employee whose number is DBNull contributes an empty
                // string, because the cell's ToString is empty.
                intent.PutExtra("pMobileNos", pEmployees.Where((m, i) => lvContacts.IsItemChecked(i)).Select(m => m.ShopNameValue2).ToArray());
                StartActivityAndStop(intent);
            };
        }
    }
}
