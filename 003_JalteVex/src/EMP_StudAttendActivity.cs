/*
 * Records today's attendance for one class. On create it loads the classes the employee is class
 * teacher of, or all classes they teach if there are none. Picking a class loads its students and
 * ticks everyone not marked "A". Save snapshots the list and tick states, writes one
 * delete-then-insert per student for today (P ticked, A not ticked), and reports success only when
 * every write returns true.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using JalteVex.Class;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace JalteVex
{
    [Activity(Label = "EMP_StudAttendActivity", Theme = "@style/AppTheme")]
    public class EMP_StudAttendActivity : EMP_BaseActivity
    {
        /// <summary>
        /// Spinner rows in display order; the ItemSelected handler indexes it by position.
        /// </summary>
        List<Merchant> pClassName = new List<Merchant>();
        /// <summary>
        /// Replaced whenever a class is picked; row i of the list view shows pStudents[i].
        /// </summary>
        List<Merchant> pStudents = new List<Merchant>();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentAndWatch(Resource.Layout.EMP_StudAttendLayout);

            // Uses the device's local date, the same source as the date written on save.
            FindViewById<TextView>(Resource.Id.txtDate).Text = "Date : " + DateTime.Now.ToString("dd-MMM-yyyy");
            ListView lvStudents = FindViewById<ListView>(Resource.Id.lvStudents);
            lvStudents.ChoiceMode = ChoiceMode.Multiple;
            Spinner spinnerClass = FindViewById<Spinner>(Resource.Id.spinnerClass);
            spinnerClass.ItemSelected += (sender, e) =>
            {
                DataTable TempDT = null;
                RunWithLoading(() => TempDT = objclsEmployeeGernal.FillStudentAttendanceList((int)pClassName[e.Position].MerchantId), () =>
                {
                    pStudents = new List<Merchant>();
                    foreach (DataRow dr in TempDT.Rows)
                    {
                        pStudents.Add(new Merchant { MerchantId = Convert.ToInt64(dr["nStudentInSessionId"]), ShopName = dr["nRollNo"].ToString() + ". " + dr["cStudentName"].ToString(), ShopNameValue2 = dr["cStatus"].ToString() });
                    }
                    lvStudents.Adapter = new ArrayAdapter<Merchant>(this, Android.Resource.Layout.SimpleListItemMultipleChoice, pStudents);
                    for (int i = 0; i < pStudents.Count; i++)
                    {
                        // Only "A" starts unticked, so a student with no status yet, or any other
                        // value, starts as present.
                        lvStudents.SetItemChecked(i, pStudents[i].ShopNameValue2 != "A");
                    }
                });
            };

            RunWithLoading(() =>
            {
                int pEmpID = objclsEmployeeGernal.GetCurrentEmployeeID();
                pClassName = GetListBySplit(objclsEmployeeGernal.FillClassTeacherClassName(pEmpID));
                // Falls back to every class the teacher takes when they are not a class teacher
                // anywhere.
                if (pClassName.Count == 0)
                {
                    pClassName = GetListBySplit(objclsEmployeeGernal.FillAllClassNameByTeacherID(pEmpID));
                }
            }, () => spinnerClass.Adapter = new ArrayAdapter<Merchant>(this, Android.Resource.Layout.SimpleSpinnerItem, pClassName));

            Button btnSave = FindViewById<Button>(Resource.Id.btnSave);
            btnSave.Click += delegate
            {
                if (pStudents.Count == 0)
                {
                    AlertMsg("Warning", "No Student Found");
                    return;
                }
                // Both the list and the tick states are captured before saving, so pList and
                // pPresent stay aligned by index even if a new class selection replaces pStudents
                // meanwhile.
                List<Merchant> pList = pStudents;
                bool[] pPresent = pList.Select((m, i) => lvStudents.IsItemChecked(i)).ToArray();
                int pSaved = 0;
                RunWithLoading(() =>
                {
                    nordario.PrinoRiaUpdates WebSer = new nordario.PrinoRiaUpdates();
                    objclsGlobal = new clsGlobal();
                    // The database name is "My" plus the client ID, so client 42 gives "My42"; the
                    // date is written month/day/year with the invariant culture, whatever the
                    // device culture.
                    string pDB = "My" + objclsGlobal.GetCurrentClientID().ToString(), pDate = DateTime.Now.Date.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                    // Deleting the day's row first makes a repeat save replace it rather than add
                    // a second one; Count enumerates the Where, so each student gets one call and
                    // only true results are counted.
                    pSaved = pList.Where((m, i) => WebSer.gfnc_SVR_ExecuteQueryByCmd("DELETE FROM StudentAttendance WHERE nStudentInSessionId=@p0 AND dAttendDate=CAST(@p1 AS datetime);"
                        + " INSERT INTO StudentAttendance(nStudentInSessionId,dAttendDate,cStatus) VALUES(@p0,CAST(@p1 AS datetime),@p2)", pDB,
                        new string[] { m.MerchantId.ToString(), pDate, pPresent[i] ? "P" : "A" })).Count();
                }, () => AlertMsg(pSaved == pList.Count ? "Success" : "Critical", pSaved == pList.Count
                    ? "Attendance Saved : " + pPresent.Count(p => p) + " Present, " + pPresent.Count(p => !p) + " Absent" : "Attendance Can't be Saved"));
            };
        }
    }
}
