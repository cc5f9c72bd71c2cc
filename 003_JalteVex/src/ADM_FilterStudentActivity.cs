/*
 * Lets the admin pick a class and sends the student details screen a filter condition for that
 * class, or an empty string.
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
    [Activity(Label = "ADMFilterStudentActivity", Theme = "@style/MyTheme")]
    public class ADM_FilterStudentActivity : ADM_BaseActivity
    {
        /// <summary>
        /// Stays 0 until a spinner selection event sets it.
        /// </summary>
        long pClassID = 0;
        protected override Type BackActivity => typeof(ADM_StudentDetailsActivity);

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentAndWatch(Resource.Layout.ADM_FilterStudentLayout);
            List<Merchant> pClassName = GetClassList(true);
            Spinner spinnerClass = FindViewById<Spinner>(Resource.Id.spinnerClass);
            // The position indexes pClassName, whose first entry is the "-- Select --" item added
            // by GetClassList(true).
            spinnerClass.ItemSelected += (sender, e) => pClassID = pClassName[e.Position].MerchantId;
            spinnerClass.Adapter = new ArrayAdapter<Merchant>(this, Android.Resource.Layout.SimpleSpinnerItem, pClassName);
            FindViewById<Button>(Resource.Id.btnSearch).Click += delegate
            {
                Intent intent = new Intent(this, typeof(ADM_StudentDetailsActivity));
                // Only a positive id adds the class, not-cancelled and no-TC conditions; otherwise
                // none of the three is sent.
                intent.PutExtra("pSearchCriteria", pClassID > 0 ? " AND nClassID=" + pClassID.ToString() + " AND ISNULL(cIsCanceled,0)=0 AND ISNULL(IsTCGiven,0)=0 " : "");
                StartActivityAndStop(intent);
            };
        }
    }
}
