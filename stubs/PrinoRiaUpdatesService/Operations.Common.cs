// PrinoRiaUpdates operations of the app's core: SQL pass-through, TripleDES, login, passwords, user details, admin figures.
using System;
using System.Data;
using System.Globalization;
using System.Linq;

namespace PrinoRiaUpdatesService
{
    public partial class Operations
    {
        public DataTable gfncAPP_SVR_GetDataTable(string pStrSql, string pDBName) => Db.Table(pDBName, pStrSql);

        public bool gfncAPP_SVR_ExecuteQuery(string pStrSql, string pDBName)
        {
            try { Db.Execute(pDBName, pStrSql); return true; }
            catch (Exception e) { Server.Log.WriteLine("ExecuteQuery failed: " + e.Message); return false; }
        }

        public bool gfnc_SVR_ExecuteQueryByCmd(string pStrSql, string pDBName, string[] pParams)
        {
            try { Db.Execute(pDBName, pStrSql, (pParams ?? new string[0]).Cast<object>().ToArray()); return true; }
            catch (Exception e) { Server.Log.WriteLine("ExecuteQueryByCmd failed: " + e.Message); return false; }
        }

        public string GetSingleStringValueByQuery(string pStrSql, string pDBName) =>
            Db.Scalar(pDBName, pStrSql) is object v ? (v is IFormattable f ? f.ToString(null, Inv) : v.ToString()) : "";

        public string gfncAPP_SVR_TripleDESEncode(string value, string key) => Database.TripleDES(value, key, true);
        public string gfncAPP_SVR_TripleDESDecode(string value, string key) => Database.TripleDES(value, key, false);

        // True when the store holds a newer version of the package than the caller's: a mandatory update.
        public bool CheckAPP_Version_Available(string pPackageName, int pVersionCode) =>
            L(Db.Scalar(Main, "SELECT COUNT(*) FROM APP_Version WHERE cPackageName = @p0 AND nVersionCode > @p1", pPackageName, pVersionCode)) > 0;

        // "ROLE!@SPLTID@!UID", or "ROLE!@SPLTID@!LogIn@!UID" while logged in on another device; "" when invalid.
        public string gfncAPP_SVR_CheckValidUserNew(string pUserName, string pPWD)
        {
            var t = Db.Table(Main, "SELECT cUserType, cUserID, IsLogIn FROM APP_Users WHERE cUserID = @p0 AND cPassword = @p1 AND IsActive = 1", pUserName, pPWD);
            if (t.Rows.Count == 0) return "";
            var r = t.Rows[0];
            return r["cUserType"] + "!@SPLTID@!" + (L(r["IsLogIn"]) == 1 ? "LogIn@!" : "") + r["cUserID"];
        }

        // Campus software login: 000 ready, 0000 this device must be linked by a QR scan, 002 client not online, 001 invalid.
        public string gfncAPP_SVR_CheckCampusValidUserNew(string pUserName, string pPWD)
        {
            var t = Db.Table(Main, "SELECT R.IsOnlineUser, U.IsDeviceLinked FROM APP_CampusUsers U JOIN User_Registration R ON R.nClientID = U.nClientID WHERE U.cUserID = @p0 AND U.cPassword = @p1", pUserName, pPWD);
            if (t.Rows.Count == 0) return "001";
            return L(t.Rows[0]["IsOnlineUser"]) != 1 ? "002" : L(t.Rows[0]["IsDeviceLinked"]) == 1 ? "000" : "0000";
        }

        // "ROLE!@SPLTID@!UID" when the mobile number is the user's registered one.
        public string gfncAPP_SVR_CheckForgotPwdValidUserNew(string pUserName, string pMobileNo)
        {
            var t = Db.Table(Main, "SELECT cUserType, cUserID FROM APP_Users WHERE cUserID = @p0 AND cMobileNo = @p1 AND IsActive = 1", pUserName?.Trim(), pMobileNo?.Trim());
            return t.Rows.Count == 0 ? "" : t.Rows[0]["cUserType"] + "!@SPLTID@!" + t.Rows[0]["cUserID"];
        }

        public bool gfncAPP_SVR_UserForgotChangePWD(string pUserName, string pMobileNo, string pNewPWD) =>
            Db.Execute(Main, "UPDATE APP_Users SET cPassword = @p2 WHERE cUserID = @p0 AND cMobileNo = @p1 AND IsActive = 1", pUserName, pMobileNo, pNewPWD) > 0;

        public bool gfncAPP_SVR_UserChangePWD(string pUserName, string pOldPWD, string pNewPWD) =>
            Db.Execute(Main, "UPDATE APP_Users SET cPassword = @p2 WHERE cUserID = @p0 AND cPassword = @p1", pUserName, pOldPWD, pNewPWD) > 0;

        public bool gfncAPP_SVR_IsDemoClient(string pUserName) =>
            L(Db.Scalar(Main, "SELECT R.IsDemo FROM APP_Users U JOIN User_Registration R ON R.nClientID = U.nClientID WHERE U.cUserID = @p0", pUserName)) == 1;

        // pType 1: the footer page, else the header.
        public bool gfncAPP_SVR_CheckIs_Header_FooterAvailable(string pMenuCode, int pType) =>
            L(Db.Scalar(Main, "SELECT CASE WHEN @p1 = 1 THEN IsFooter ELSE IsHeader END FROM User_Registration WHERE cMenuCode = @p0", pMenuCode, pType)) == 1;

        public DataTable gfnc_SVR_GetFTPDetails(string pUserName) =>
            Db.Table(Main, "SELECT R.cFTPHost, R.cFTPUser, R.cFTPPassword, C.cPathEvent, C.cPathVideoGallery, C.cPathGallery, C.cPathNews FROM APP_Users U " +
                "JOIN User_Registration R ON R.nClientID = U.nClientID JOIN APP_Campus C ON C.nCampusID = U.nCampusID WHERE U.cUserID = @p0", pUserName);

        public string gfncAPP_SVR_GetBoardName(string pUserName) => FindUser(pUserName)?["cBoardName"].ToString() ?? "";
        public string gfncAPP_SVR_GetCurrentSession(string pUserName) => FindUser(pUserName)?["cSession"].ToString() ?? "";

        // pPart: CLIENT, CAMPUS, CODE (employee code / student session id) or TYPE; "" for no user.
        public string gfncAPP_SVR_ExtractUserName(string pUserName, string pPart)
        {
            var u = FindUser(pUserName);
            var col = (pPart ?? "").ToUpperInvariant() == "CLIENT" ? "nClientID" : pPart?.ToUpperInvariant() == "CAMPUS" ? "nCampusID" : pPart?.ToUpperInvariant() == "CODE" ? "cUserCode" : "cUserType";
            return u == null ? "" : u[col].ToString();
        }

        public bool gfncAPP_SVR_Update_GCM_Token(string pUserName, string pToken) =>
            Db.Execute(Main, "UPDATE APP_Users SET cGCMToken = @p1 WHERE cUserID = @p0", pUserName, pToken) > 0;

        public int gfn_SMSCount(string pMessage, int pNoOfContacts) => SmsParts(pMessage) * pNoOfContacts;

        // clsAdminGernal's figures, for the admin's campus.
        const string Students = "SELECT COUNT(*) FROM GetStudentFullName WHERE nCampusID = @p0 AND cSession = @p1 AND IFNULL(bCancelflag, 0) = 0 AND IFNULL(bTCflag, 0) = 0";
        const string Employees = "SELECT COUNT(*) FROM View_HREmpRegDetail WHERE nCampusID = @p0 AND IFNULL(IsActive, 1) = 1";
        string Count(string pUserName, string sql, bool session)
        {
            var u = User(pUserName);
            return L(session ? Db.Scalar(My(u), sql, Campus(u), u["cSession"]) : Db.Scalar(My(u), sql, Campus(u))).ToString(Inv);
        }
        public string gfncAPP_SVR_GetTotalStudent(string pUserName) => Count(pUserName, Students, true);
        public string gfncAPP_SVR_GetTotalBoys(string pUserName) => Count(pUserName, Students + " AND cGender = 'M'", true);
        public string gfncAPP_SVR_GetTotalGirls(string pUserName) => Count(pUserName, Students + " AND cGender = 'F'", true);
        public string gfncAPP_SVR_GetTotalEmployee(string pUserName) => Count(pUserName, Employees, false);
        public string gfncAPP_SVR_GetTotalEmployeeMale(string pUserName) => Count(pUserName, Employees + " AND cGender = 'M'", false);
        public string gfncAPP_SVR_GetTotalEmployeeFemale(string pUserName) => Count(pUserName, Employees + " AND cGender = 'F'", false);

        const string Ledgers = " FROM AccountsLedgerMaster L JOIN AccountsCompanyMaster C ON C.nCompanyID = L.nCompanyID ";

        // Today's vouchers: credits to income ledgers, or debits less credits of expense ledgers.
        public string gfncAPP_SVR_GetTodayIncomeAndExpneses(string pUserName, bool pIfIncome)
        {
            var u = User(pUserName);
            return Money(Db.Scalar(My(u), "SELECT SUM(" + (pIfIncome ? "V.nCrAmount - V.nDrAmount" : "V.nDrAmount - V.nCrAmount") + ")" + Ledgers +
                "JOIN AccountsVoucherDetail V ON V.nLedgerID = L.nLedgerID WHERE C.nCampusID = @p0 AND L.cLedgerType = @p1 AND date(V.dVoucherDate) = @p2",
                Campus(u), pIfIncome ? "INCOME" : "EXPENSE", DateTime.Now.ToString("yyyy-MM-dd", Inv)));
        }

        public string gfncAPP_SVR_GetEmployeeSalaryLastMonthPaid(string pUserName)
        {
            var u = User(pUserName);
            var last = DateTime.Now.AddMonths(-1);
            return Money(Db.Scalar(My(u), "SELECT SUM(nNetSalary) FROM HRSalarySlip WHERE nCampusID = @p0 AND nMonth = @p1 AND nYear = @p2 AND IsPaid = 1", Campus(u), last.Month, last.Year));
        }

        public string gfncAPP_SVR_GetTotalCashBankBalance(string pUserName, bool pIfCashBal)
        {
            var u = User(pUserName);
            return Money(Db.Scalar(My(u), "SELECT SUM(L.nOpeningBal + IFNULL((SELECT SUM(V.nDrAmount - V.nCrAmount) FROM AccountsVoucherDetail V WHERE V.nLedgerID = L.nLedgerID), 0))" +
                Ledgers + "WHERE C.nCampusID = @p0 AND L.cLedgerType = @p1", Campus(u), pIfCashBal ? "CASH" : "BANK"));
        }

        // pBookName: "Trial Balance" (one row per ledger) or "Cash/Bank Book" (the cash and bank ledgers' entries with running balance).
        public DataTable gfncAPP_SVR_GetTrial_OR_CashAndBankBook(string pUserName, int pCompanyID, string pBookName)
        {
            var u = User(pUserName);
            if (pBookName == "Trial Balance")
                return Db.Table(My(u), "SELECT Particulars, [Group], printf('%.2f', OpDr) AS [OP.BAL.DR.], printf('%.2f', OpCr) AS [OP.BAL.CR.], printf('%.2f', Dr) AS [DR.Amount], " +
                    "printf('%.2f', Cr) AS [CR.Amount], printf('%.2f %s', abs(OpDr - OpCr + Dr - Cr), CASE WHEN OpDr - OpCr + Dr - Cr < 0 THEN 'Cr' ELSE 'Dr' END) AS Balance FROM (" +
                    "SELECT L.cLedgerName AS Particulars, L.cGroupName AS [Group], max(L.nOpeningBal, 0) AS OpDr, max(-L.nOpeningBal, 0) AS OpCr, IFNULL(SUM(V.nDrAmount), 0) AS Dr, " +
                    "IFNULL(SUM(V.nCrAmount), 0) AS Cr" + Ledgers + "LEFT JOIN AccountsVoucherDetail V ON V.nLedgerID = L.nLedgerID WHERE L.nCompanyID = @p0 AND C.nCampusID = @p1 " +
                    "GROUP BY L.nLedgerID ORDER BY L.cGroupName, L.cLedgerName)", pCompanyID, Campus(u));
            if (pBookName == "Cash/Bank Book")
                return Db.Table(My(u), "SELECT V.dVoucherDate AS [Date], L.cLedgerName AS Book, V.cVoucherNo AS [Voucher No], V.cNarration AS Particulars, " +
                    "printf('%.2f', V.nDrAmount) AS Receipt, printf('%.2f', V.nCrAmount) AS Payment, printf('%.2f', L.nOpeningBal + SUM(V.nDrAmount - V.nCrAmount) " +
                    "OVER (PARTITION BY L.nLedgerID ORDER BY V.dVoucherDate, V.nEntryID)) AS Balance" + Ledgers + "JOIN AccountsVoucherDetail V ON V.nLedgerID = L.nLedgerID " +
                    "WHERE L.nCompanyID = @p0 AND C.nCampusID = @p1 AND L.cLedgerType IN ('CASH', 'BANK') ORDER BY L.cLedgerName, V.dVoucherDate, V.nEntryID", pCompanyID, Campus(u));
            throw new ArgumentException("Unknown book " + pBookName);
        }

        // pcMonth: the month's short name ("Jun"), its latest occurrence up to this month.
        public DataTable gfncAPP_SVR_GetHRSalarySlipByMonth(string pUserName, string pcMonth)
        {
            var u = User(pUserName);
            if (!DateTime.TryParseExact(pcMonth, "MMM", CultureInfo.CurrentCulture, DateTimeStyles.None, out var m)) m = DateTime.ParseExact(pcMonth, "MMM", Inv);
            int year = m.Month <= DateTime.Now.Month ? DateTime.Now.Year : DateTime.Now.Year - 1;
            return Db.Table(My(u), "SELECT S.cSlipNo AS [Slip No.], CASE WHEN S.IsPaid = 1 THEN 'PAID' ELSE 'UNPAID' END AS Status, E.cEmpCode AS [Emp.Code], " +
                "E.cEmpName AS [Employee Name], printf('%.2f', S.nNetSalary) AS [Net Salary], S.cPaymentMode AS [Payment Mode], S.cBankName AS [Bank Name], " +
                "S.cChequeNo AS [Cheque No.], S.dChequeDate AS [Cheque Date], S.dSalaryDate AS [Salary G.Date] FROM HRSalarySlip S " +
                "JOIN HREmpRegistration E ON E.nEmployeeID = S.nEmployeeID WHERE S.nCampusID = @p0 AND S.nMonth = @p1 AND S.nYear = @p2 ORDER BY S.cSlipNo",
                Campus(u), m.Month, year);
        }
    }
}
