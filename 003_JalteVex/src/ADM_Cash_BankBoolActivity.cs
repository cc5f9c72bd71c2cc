/*
 * Shows one accounts company's cash and bank book. The spinner sets pCompanyID; a search fetches
 * the book table and four balance strings on a worker thread into fields, and FillBook then
 * renders them on the UI thread. Those fields are the only hand-off between the fetch and
 * FillBook. When any company exists, the first one is searched straight away.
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
using System.Text;
using Android.Graphics;

namespace JalteVex
{
    [Activity(Label = "ADMCash_BankBoolActivity", Theme = "@style/MyTheme")]
    public class ADM_Cash_BankBoolActivity : ADM_BaseActivity
    {
        /// <summary>
        /// Stays 0 until a company is chosen or preset; with no companies at all, Search still runs
        /// with 0.
        /// </summary>
        Int32 pCompanyID = 0;
        DataTable TempDT;
        string pCashBal, pBankBal, pTodayIncome, pTodayExpenses;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentAndWatch(Resource.Layout.ADM_Cash_BankBook);
            List<Merchant> pCompany = objclsGlobal.GetSpinerItemListWithOutSelect("SELECT nCompanyID,cCompany FROM AccountsCompanyMaster WHERE nCampusID=" + objclsGlobal.GetCurrentCampusID().ToString());
            Spinner spinnerCompany = FindViewById<Spinner>(Resource.Id.spinnerCompany);
            // Spinner positions match list indices. The long id passes through a string into
            // int.Parse, so an id above the int range throws OverflowException here.
            spinnerCompany.ItemSelected += (sender, e) => pCompanyID = int.Parse(pCompany.ElementAt(e.Position).MerchantId.ToString());
            spinnerCompany.Adapter = new ArrayAdapter(this, Android.Resource.Layout.SimpleSpinnerItem, pCompany);
            Action pSearch = () => RunWithLoading(() =>
            {
                TempDT = objclsAdminGernal.GetCashAndBankBook(pCompanyID);
                pCashBal = objclsAdminGernal.GetCashBalanceString();
                pBankBal = objclsAdminGernal.GetBankBalanceString();
                pTodayIncome = objclsAdminGernal.GetTodayIncomeBalanceString();
                pTodayExpenses = objclsAdminGernal.GetTodayExpensesBalanceString();
            }, FillBook);
            FindViewById<Button>(Resource.Id.btnSearch).Click += delegate { pSearch(); };
            // The first company's id is set directly, so the first search does not wait for the
            // spinner's own selection event.
            if (pCompany.Count > 0)
            {
                pCompanyID = int.Parse(pCompany.ElementAt(0).MerchantId.ToString());
                pSearch();
            }
        }
        /// <summary>
        /// Runs on the UI thread after the fetch. It clears the layout first, so a repeated search
        /// replaces the rows instead of appending to them.
        /// </summary>
        void FillBook()
        {
            FindViewById<TextView>(Resource.Id.txtCashBalance).Text = "Cash Balance : " + pCashBal;
            FindViewById<TextView>(Resource.Id.txtBankBalance).Text = "Bank Balance : " + pBankBal;
            FindViewById<TextView>(Resource.Id.txtTodayIncome).Text = "Today's Income : " + pTodayIncome;
            FindViewById<TextView>(Resource.Id.txtTodayExpenses).Text = "Today's Expenses : " + pTodayExpenses;
            LinearLayout MainLayout = FindViewById<LinearLayout>(Resource.Id.linearCBMain);
            MainLayout.RemoveAllViews();
            foreach (DataRow drTable in TempDT.Rows)
            {
                StringBuilder pSBMessage = new StringBuilder();
                // Each row becomes one text block with a "column : value" line per column.
                // DateTime cells use dd-MMM-yyyy, other cells use ToString, so DBNull cells show
                // empty.
                foreach (DataColumn dc in TempDT.Columns)
                    pSBMessage.AppendLine(dc.ColumnName + " : " + (drTable[dc] is DateTime ? ((DateTime)drTable[dc]).ToString("dd-MMM-yyyy") : drTable[dc].ToString()));
                TextView txt_Row = new TextView(this);
                txt_Row.SetTextColor(Color.Black);
                txt_Row.SetBackgroundResource(Resource.Drawable.round_item_transparent);
                // TrimEnd removes the line break that AppendLine leaves after the last column.
                txt_Row.Text = pSBMessage.ToString().TrimEnd();
                MainLayout.AddView(txt_Row);
            }
        }
    }
}
