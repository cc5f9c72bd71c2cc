/*
 * Loads a DataTable through the overridable GetDetail and lists each row as a block of text.
 * Subclasses change only the data source, as EMP_ProfileActivity does. When the table has no rows,
 * a single placeholder line is shown.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using System.Data;

namespace JalteVex
{
    [Activity(Label = "EMP_PaySlipActivity", Theme = "@style/AppTheme")]
    public class EMP_PaySlipActivity : EMP_BaseActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentAndWatch(Resource.Layout.EMP_PaySlipLayout);
            // Stays null until the fetch delegate runs; the display delegate reads it, so it
            // relies on that order.
            DataTable TempDT = null;
            RunWithLoading(() => TempDT = GetDetail(), () =>
            {
                LinearLayout MainLayout = FindViewById<LinearLayout>(Resource.Id.MainLinear);
                foreach (DataRow myrow in TempDT.Rows)
                {
                    // One text block per row; for example, columns Month and Net with a row of Jan
                    // and 5000 give "Month : Jan" and "Net : 5000" on two lines.
                    System.Text.StringBuilder pSBMessage = new System.Text.StringBuilder();
                    foreach (DataColumn mycol in TempDT.Columns)
                    {
                        pSBMessage.Append(mycol.ColumnName + " : " + myrow[mycol].ToString());
                        pSBMessage.Append(System.Environment.NewLine);
                    }
                    TextView myDetail = new TextView(this);
                    // Trim drops the newline left after the last column.
                    myDetail.Text = pSBMessage.ToString().Trim();
                    myDetail.TextSize = 12;
                    MainLayout.AddView(myDetail);
                }
                // Checked after the loop, so the placeholder appears only for an empty table.
                if (TempDT.Rows.Count == 0)
                {
                    TextView myDetail = new TextView(this);
                    myDetail.Text = "Now record not available.";
                    MainLayout.AddView(myDetail);
                }
            });
        }

        /// <summary>
        /// Each row (a month's slip; the profile for EMP_ProfileActivity) is shown with every column as "Name : value".
        /// </summary>
        protected virtual DataTable GetDetail()
        {
            return objclsEmployeeGernal.GetEmployeePaySlip();
        }
    }
}
