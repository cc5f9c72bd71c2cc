/*
 * Collects a from/to date range, both prefilled with today, validates it, and sends the
 * fee-receipt screen a SQL condition on the deposit date together with a heading for the range.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using JalteVex.Class;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

namespace JalteVex
{
    [Activity(Label = "ADMFilterFeeReceiptActivity", Theme = "@style/MyTheme")]
    public class ADM_FilterFeeReceiptActivity : ADM_BaseActivity
    {
        protected override Type BackActivity => typeof(ADM_FeeReceiptWiseActivity);

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentAndWatch(Resource.Layout.ADM_FilterFeeReceiptLayout);
            EditText etxFromDate = FindViewById<EditText>(Resource.Id.etxFromDate);
            EditText etxToDate = FindViewById<EditText>(Resource.Id.etxToDate);
            etxFromDate.Text = etxToDate.Text = DateTime.Now.Date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
            FindViewById<Button>(Resource.Id.btnSearch).Click += delegate
            {
                DateTime dFrom, dTo;
                // ParseExact with dd/MM/yyyy and the invariant culture needs two-digit day and
                // month values, so an entry without leading zeros fails and triggers the warning.
                if (!DateTime.TryParseExact(etxFromDate.Text.Trim(), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dFrom)
                    || !DateTime.TryParseExact(etxToDate.Text.Trim(), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dTo))
                {
                    AlertMsg("Warning", "Please Enter Date as dd/MM/yyyy");
                    return;
                }
                // Equal dates pass and give a one-day range.
                if (dFrom > dTo)
                {
                    AlertMsg("Warning", "From Date can't be after To Date");
                    return;
                }
                // Converting with style 101 and back to datetime drops the time of day, so the <=
                // bound includes deposits made at any time on the To date.
                string pDate = "CAST(CONVERT(VARCHAR(10),FeeDepositMaster.dFeeDepositDate,101) as datetime)";
                Intent intent = new Intent(this, typeof(ADM_FeeReceiptWiseActivity));
                // The bounds are written MM/dd/yyyy to match the month-first style 101, and the
                // text begins with " AND " so it can follow other conditions.
                intent.PutExtra("pSearchCriteria", " AND " + pDate + ">='" + dFrom.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "' AND " + pDate + "<='" + dTo.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "'");
                // Without a culture argument, these month names follow the device's current
                // culture, unlike the query bounds.
                intent.PutExtra("pHeader", "COLLECTION FROM " + dFrom.ToString("dd-MMM-yyyy") + " TO " + dTo.ToString("dd-MMM-yyyy"));
                StartActivityAndStop(intent);
            };
        }
    }
}
