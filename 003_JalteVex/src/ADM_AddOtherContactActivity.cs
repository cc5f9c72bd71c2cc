/*
 * Takes mobile numbers typed by hand and passes them to the SMS screen with the tag OTHER.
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
    [Activity(Label = "ADMAddOtherContactActivity", Theme = "@style/MyTheme")]
    public class ADM_AddOtherContactActivity : ADM_BaseActivity
    {
        protected override Type BackActivity => typeof(ADM_SendSMSActivity);

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentAndWatch(Resource.Layout.ADM_AddOtherContactLayout);
            EditText etxMobileNos = FindViewById<EditText>(Resource.Id.etxMobileNos);
            FindViewById<Button>(Resource.Id.btnDone).Click += delegate
            {
                Intent intent = new Intent(this, typeof(ADM_SendSMSActivity));
                intent.PutExtra("pModule", "OTHER");
                // Commas, semicolons, spaces and newlines all separate entries, and empty pieces
                // are dropped. For example "111, 222;;333" gives three entries, and blank text
                // gives an empty array.
                intent.PutExtra("pMobileNos", etxMobileNos.Text.Split(new char[] { ',', ';', ' ', '\n' }, StringSplitOptions.RemoveEmptyEntries));
                StartActivityAndStop(intent);
            };
        }
    }
}
