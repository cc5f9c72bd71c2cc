/*
 * Shows the campus's active employees as an expandable list. A worker thread reads the strength
 * text and the rows into a header list and a header-to-details dictionary, and the UI thread then
 * builds the adapter from them. Only one group stays open at a time, and tapping a group's
 * mobile-number line opens the dialer.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using JalteVex.Class;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace JalteVex
{
    [Activity(Label = "ADMEmployeeDetailsActivity", Theme = "@style/MyTheme")]
    public class ADM_EmployeeDetailsActivity : ADM_BaseActivity
    {
        private ExpandableListAdapter listAdapter;
        private List<string> listDataHeader = new List<string>();
        /// <summary>
        /// Keyed by header text. Two employees with the same code and name would make Add throw
        /// ArgumentException.
        /// </summary>
        private Dictionary<string, List<string>> listDataChild = new Dictionary<string, List<string>>();
        /// <summary>
        /// -1 until the first group is expanded.
        /// </summary>
        private int previousGroup = -1;
        private string pStrength = "";

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentAndWatch(Resource.Layout.ADM_EmployeeDetailsLayout);
            ExpandableListView expListView = FindViewById<ExpandableListView>(Resource.Id.expandableListView);
            expListView.GroupExpand += (object sender, ExpandableListView.GroupExpandEventArgs e) =>
            {
                // Expanding a different group collapses the previously open one; expanding the
                // same group again leaves it as it is.
                if (e.GroupPosition != previousGroup)
                    expListView.CollapseGroup(previousGroup);
                previousGroup = e.GroupPosition;
            };
            expListView.ChildClick += (object sender, ExpandableListView.ChildClickEventArgs e) =>
            {
                // Child index 5 is the sixth line built in FillEmployeeDetails, "Mobile No. :
                // ...". Its prefix is stripped, and only a value exactly 10 characters long is
                // dialled, as tel:+91 followed by the value.
                string pMobile = ((string)listAdapter.GetChild(e.GroupPosition, e.ChildPosition)).Replace("Mobile No. : ", "");
                if (e.ChildPosition == 5 && pMobile.Trim() != "" && pMobile.Length == 10)
                    StartActivity(new Intent(Intent.ActionDial, Android.Net.Uri.Parse("tel:+91" + pMobile)));
            };
            RunWithLoading(FillEmployeeDetails, () =>
            {
                FindViewById<TextView>(Resource.Id.txtTotalEmployee).Text = pStrength;
                listAdapter = new ExpandableListAdapter(this, listDataHeader, listDataChild);
                expListView.SetAdapter(listAdapter);
            });
        }
        /// <summary>
        /// Runs on the worker thread and appends to the existing header list and dictionary, so
        /// each build of the adapter expects it to have run once.
        /// </summary>
        private void FillEmployeeDetails()
        {
            pStrength = objclsAdminGernal.GetEmplyeeTotalStrengthString();
            DataTable TempDT = objclsGlobal.GetDataTable("SELECT cEmpCode,cEmpName,cDesignation,cGender,cFatherName,dDOB,dJoiningDate,cMobileNo,cAddress FROM View_HREmpRegDetail WHERE nCampusID="
                + objclsGlobal.GetCurrentCampusID().ToString() + " AND ISNULL(IsActive,1)=1 ORDER BY cEmpName", "My" + objclsGlobal.GetCurrentClientID().ToString());
            foreach (DataRow dr in TempDT.Rows)
            {
                string pHeader = "Emp. Code :" + dr["cEmpCode"].ToString() + " (" + dr["cEmpName"].ToString() + ")";
                listDataHeader.Add(pHeader);
                listDataChild.Add(pHeader, new List<string> {
                    "Designation : " + dr["cDesignation"].ToString(),
                    "Gender : " + (dr["cGender"].ToString() == "M" ? "Male" : dr["cGender"].ToString() == "F" ? "Female" : ""),
                    "Father's Name : " + dr["cFatherName"].ToString(),
                    "Date of Birth : " + DateText(dr["dDOB"]),
                    "Date of Joining : " + DateText(dr["dJoiningDate"]),
                    "Mobile No. : " + dr["cMobileNo"].ToString(),
                    "Address : " + dr["cAddress"].ToString() });
            }
        }
        /// <summary>
        /// Returns N/A for null, for empty text and for any date whose year is 1900 or earlier. A
        /// DBNull cell has empty ToString and so also gives N/A. Text that cannot be parsed makes
        /// Convert.ToDateTime throw.
        /// </summary>
        private static string DateText(object pDate)
        {
            if (pDate == null || pDate.ToString() == "" || Convert.ToDateTime(pDate.ToString()).Year <= 1900)
                return "N/A";
            return Convert.ToDateTime(pDate.ToString()).ToString("dd-MMM-yyyy");
        }
    }
}
