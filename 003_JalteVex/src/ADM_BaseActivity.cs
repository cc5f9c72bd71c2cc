using Android.Widget;
using JalteVex.Class;
using System;
using System.Collections.Generic;
using System.Data;

namespace JalteVex
{
    /// <summary>
    /// The admin screens on this base: back to ADM_Home_Act, the campus's classes and lists of the school database.
    /// </summary>
    public abstract class ADM_BaseActivity : BaseActivity
    {
        protected clsAdminGernal objclsAdminGernal = new clsAdminGernal();
        protected override Type BackActivity => typeof(ADM_Home_Act);

        // The campus's classes (id, name), with "-- Select --" first when asked.
        protected List<Merchant> GetClassList(bool pWithSelect)
        {
            string pSQL = "SELECT nClassID,cClassName FROM ClassMaster WHERE nCampusID=" + objclsGlobal.GetCurrentCampusID().ToString() + " ORDER BY nSortOrder,cClassName";
            return pWithSelect ? objclsGlobal.GetSpinerItemListWithSelect(pSQL) : objclsGlobal.GetSpinerItemListWithOutSelect(pSQL);
        }

        // The class spinner: each class chosen (or all) loads its current students (id, name, pDetailColumn) and hands them to pShow.
        protected void ShowStudentsOfClass(string pDetailColumn, Action<List<Merchant>> pShow)
        {
            List<Merchant> pClassName = GetClassList(true), pStudents = null;
            Spinner spinnerClass = FindViewById<Spinner>(Resource.Id.spinnerClass);
            spinnerClass.ItemSelected += (sender, e) => RunWithLoading(
                () => pStudents = GetItemList("SELECT nStudentInSessionID,cStudentName," + pDetailColumn + " FROM GetStudentFullName WHERE nCampusID=" + objclsGlobal.GetCurrentCampusID().ToString()
                    + " AND cSession='" + objclsGlobal.GetCurrentSession() + "'" + (e.Position > 0 ? " AND nClassID=" + pClassName[e.Position].MerchantId.ToString() : "")
                    + " AND ISNULL(cIsCanceled,0)=0 AND ISNULL(IsTCGiven,0)=0 ORDER BY cStudentName"),
                () => pShow(pStudents));
            spinnerClass.Adapter = new ArrayAdapter<Merchant>(this, Android.Resource.Layout.SimpleSpinnerItem, pClassName);
        }

        // Rows of the school database (id, name[, detail]) as list items "name (detail)", the detail kept as ShopNameValue2.
        protected List<Merchant> GetItemList(string pSQL)
        {
            List<Merchant> pItems = new List<Merchant>();
            DataTable TempDT = objclsGlobal.GetDataTable(pSQL, "My" + objclsGlobal.GetCurrentClientID().ToString());
            if (TempDT != null)
                foreach (DataRow dr in TempDT.Rows)
                    pItems.Add(new Merchant { MerchantId = long.Parse(dr[0].ToString()), ShopName = dr[1].ToString() + (TempDT.Columns.Count > 2 ? " (" + dr[2].ToString() + ")" : ""), ShopNameValue2 = TempDT.Columns.Count > 2 ? dr[2].ToString() : "" });
            return pItems;
        }
    }
}
