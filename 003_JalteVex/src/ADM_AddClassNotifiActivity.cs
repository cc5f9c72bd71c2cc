/*
 * Lets the admin tick classes from the campus class list and sends their ids back to the
 * notification screen with the module tag TO_CLASS. Checked row positions index straight into the
 * class list. The ids travel twice: as a string array and as one comma-joined string.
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
    [Activity(Label = "ADMAddClassNotifiActivity", Theme = "@style/MyTheme")]
    public class ADM_AddClassNotifiActivity : ADM_BaseActivity
    {
        protected override Type BackActivity => typeof(ADM_NotificationActivity);

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentAndWatch(Resource.Layout.ADM_AddClassNotifiLayout);
            // false asks for no "-- Select --" entry, so every row is a real class.
            List<Merchant> pClassName = GetClassList(false);
            ListView lvClasses = FindViewById<ListView>(Resource.Id.lvClasses);
            lvClasses.ChoiceMode = ChoiceMode.Multiple;
            lvClasses.Adapter = new ArrayAdapter<Merchant>(this, Android.Resource.Layout.SimpleListItemMultipleChoice, pClassName);
            FindViewById<Button>(Resource.Id.btnDone).Click += delegate
            {
                // Example: with rows 0 and 2 of three ticked and those classes having ids 4 and 9,
                // the array is {"4","9"} and the joined string is "4,9". With nothing ticked, both
                // are empty.
                string[] pClassIDs = pClassName.Where((m, i) => lvClasses.IsItemChecked(i)).Select(m => m.MerchantId.ToString()).ToArray();
                Intent intent = new Intent(this, typeof(ADM_NotificationActivity));
                intent.PutExtra("pModule", "TO_CLASS");
                intent.PutExtra("pClassIDs", pClassIDs);
                intent.PutExtra("pStrClassIDs", string.Join(",", pClassIDs));
                StartActivityAndStop(intent);
            };
        }
    }
}
