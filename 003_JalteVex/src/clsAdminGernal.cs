/*
 * Fetches admin dashboard figures and reports for the logged-in user. Each method builds a fresh
 * clsGlobal, and most also build a fresh nordario.PrinoRiaUpdates service proxy and pass it the
 * user's "UID" from GetUserData1Details. The two SMS credit methods instead run a query through
 * clsGlobal keyed by the current client ID. The fields are overwritten on every call, so nothing
 * carries over from one call to the next.
 */
using System;
using System.Data;
using System.Linq;

namespace JalteVex
{
    public class clsAdminGernal
    {
        #region Members
        clsGlobal objclsGlobal;
        nordario.PrinoRiaUpdates WebSer;
        DataTable TempDT;
        #endregion

        #region Events
        public clsAdminGernal()
        {

        }

        /// <summary>
        /// ISNULL turns a missing credit value into 0; each single quote in the client ID is
        /// doubled so the value stays inside the quoted SQL literal.
        /// </summary>
        public Int64 gfnc_GetSMS_Cr()
        {
            objclsGlobal = new clsGlobal();
            return objclsGlobal.GetSingleInt64ValueByQuery("Select ISNULL(nSMS_Cr,0) AS nSMS_Cr from User_Registration where nClientID='" + objclsGlobal.GetCurrentClientID().ToString().Replace("'", "''") + "'", "nordario_myschool");
        }
        /// <summary>
        /// Same query shape as gfnc_GetSMS_Cr, reading nSMS_Cr_Allot instead.
        /// </summary>
        public Int64 gfnc_GetSMS_Cr_Allot()
        {
            objclsGlobal = new clsGlobal();
            return objclsGlobal.GetSingleInt64ValueByQuery("Select ISNULL(nSMS_Cr_Allot,0) AS nSMS_Cr_Allot from User_Registration where nClientID='" + objclsGlobal.GetCurrentClientID().ToString().Replace("'", "''") + "'", "nordario_myschool");
        }

        /// <summary>
        /// Cash and bank totals come from one service method; this method passes true and
        /// GetBankBalanceString passes false.
        /// </summary>
        public string GetCashBalanceString()
        {
            objclsGlobal = new clsGlobal();
            WebSer = new nordario.PrinoRiaUpdates();
            return WebSer.gfncAPP_SVR_GetTotalCashBankBalance(objclsGlobal.GetUserData1Details("UID"), true);
        }

        public string GetBankBalanceString()
        {
            objclsGlobal = new clsGlobal();
            WebSer = new nordario.PrinoRiaUpdates();
            return WebSer.gfncAPP_SVR_GetTotalCashBankBalance(objclsGlobal.GetUserData1Details("UID"), false);
        }

        /// <summary>
        /// Makes three service calls and joins their strings as boys + girls = total, for example
        /// "120 + 95 = 215". The total is the server's own figure rather than a sum computed here,
        /// and each part is shown exactly as returned.
        /// </summary>
        public string GetStudentTotalStrengthString()
        {
            string pstrTotalStrength = "";
            objclsGlobal = new clsGlobal();
            WebSer = new nordario.PrinoRiaUpdates();

            pstrTotalStrength = WebSer.gfncAPP_SVR_GetTotalBoys(objclsGlobal.GetUserData1Details("UID"))
                + " + " + WebSer.gfncAPP_SVR_GetTotalGirls(objclsGlobal.GetUserData1Details("UID"))
                + " = " + WebSer.gfncAPP_SVR_GetTotalStudent(objclsGlobal.GetUserData1Details("UID"));
            return pstrTotalStrength;
        }

        /// <summary>
        /// Same three-call format for male, female and total employees.
        /// </summary>
        public string GetEmplyeeTotalStrengthString()
        {
            string pstrTotalStrength = "";
            objclsGlobal = new clsGlobal();
            WebSer = new nordario.PrinoRiaUpdates();
            pstrTotalStrength = WebSer.gfncAPP_SVR_GetTotalEmployeeMale(objclsGlobal.GetUserData1Details("UID"))
                + " + " + WebSer.gfncAPP_SVR_GetTotalEmployeeFemale(objclsGlobal.GetUserData1Details("UID"))
                + " = " + WebSer.gfncAPP_SVR_GetTotalEmployee(objclsGlobal.GetUserData1Details("UID"));
            return pstrTotalStrength;
        }

        /// <summary>
        /// Income and expenses share one service method; this passes true, and
        /// GetTodayExpensesBalanceString passes false.
        /// </summary>
        public string GetTodayIncomeBalanceString()
        {
            objclsGlobal = new clsGlobal();
            WebSer = new nordario.PrinoRiaUpdates();
            return WebSer.gfncAPP_SVR_GetTodayIncomeAndExpneses(objclsGlobal.GetUserData1Details("UID"), true);
        }

        public string GetTodayExpensesBalanceString()
        {
            objclsGlobal = new clsGlobal();
            WebSer = new nordario.PrinoRiaUpdates();
            return WebSer.gfncAPP_SVR_GetTodayIncomeAndExpneses(objclsGlobal.GetUserData1Details("UID"), false);
        }

        public string GetSalaryPaidLastMonthString()
        {
            objclsGlobal = new clsGlobal();
            WebSer = new nordario.PrinoRiaUpdates();
            return WebSer.gfncAPP_SVR_GetEmployeeSalaryLastMonthPaid(objclsGlobal.GetUserData1Details("UID"));            
        }

        /// <summary>
        /// Both book reports use one service method, told apart by the label "Cash/Bank Book" or
        /// "Trial Balance"; the result comes straight from the service, not from the new TempDT.
        /// </summary>
        public DataTable GetCashAndBankBook(Int32 pCompanyID)
        {
            TempDT = new DataTable();
            objclsGlobal = new clsGlobal();
            WebSer = new nordario.PrinoRiaUpdates();

            return WebSer.gfncAPP_SVR_GetTrial_OR_CashAndBankBook(objclsGlobal.GetUserData1Details("UID"), pCompanyID, "Cash/Bank Book");
        }

        public DataTable GetTrialBalanceBook(Int32 pCompanyID)
        {
            TempDT = new DataTable();
            objclsGlobal = new clsGlobal();
            WebSer = new nordario.PrinoRiaUpdates();

            return WebSer.gfncAPP_SVR_GetTrial_OR_CashAndBankBook(objclsGlobal.GetUserData1Details("UID"), pCompanyID, "Trial Balance");
        }

        /// <summary>
        /// pcMonth is passed to the service as given, with no checking here.
        /// </summary>
        public DataTable GetSalarySlipByMonth(string pcMonth)
        {
             WebSer = new nordario.PrinoRiaUpdates();
            objclsGlobal = new clsGlobal();
            return WebSer.gfncAPP_SVR_GetHRSalarySlipByMonth(objclsGlobal.GetUserData1Details("UID"), pcMonth);
        }

        /// <summary>
        /// IsUserIDCreated and CreateUserID both send pUserType along with the UID; CreateUserID
        /// returns the service's int result unchanged.
        /// </summary>
        public bool IsUserIDCreated(string pUserType)
        {
            objclsGlobal = new clsGlobal();
            WebSer = new nordario.PrinoRiaUpdates();
            return WebSer.gfncAPP_SVR_Is_UserID_Created(objclsGlobal.GetUserData1Details("UID"), pUserType);
        }

        public int CreateUserID(string pUserType)
        {
            objclsGlobal = new clsGlobal();
            WebSer = new nordario.PrinoRiaUpdates();
            return WebSer.gfncAPP_SVR_CreateUserID(objclsGlobal.GetUserData1Details("UID"), pUserType);
        }

        #endregion
    }
}
