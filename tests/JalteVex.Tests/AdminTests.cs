// The admin screens, run through the host against the service replacement, and the rules they rest on.
using System;
using System.Linq;
using Xunit;

namespace JalteVex.Tests
{
    /// <summary>
    /// xUnit makes a new instance of the class for every test and disposes it afterwards, so each
    /// test gets its own AppSession, with a new database file behind the service and a new device
    /// folder, and no test sees another's changes.
    /// </summary>
    public class AdminTests : IDisposable
    {
        readonly AppSession s = new AppSession();
        public void Dispose() => s.Dispose();

        /// <summary>
        /// btnSearch leaves the landing page for the login form. The screen after login_button is
        /// returned, so callers can assert where the login went. The defaults are the seeded admin.
        /// </summary>
        string Login(string user = "ADMIN", string pwd = "Admin@123")
        {
            s.Do("click btnSearch");
            s.Do("type username " + user);
            s.Do("type password " + pwd);
            return s.Do("click login_button");
        }

        object Sql(string sql, params object[] args) => s.Service.Db.Scalar("nordario_myschool", sql, args);
        long Credits() => Convert.ToInt64(Sql("SELECT nSMS_Cr FROM User_Registration WHERE nClientID = 101"));

        [Fact]
        public void AdminHomeOpensEveryScreenLinksLogsOutAndExitsOnDoubleBack()
        {
            Assert.Contains("== ADM_Home_Act ==", Login());
            // Each screen is opened from the home and closed with back, so every button is checked
            // both for what it opens and for the return home.
            foreach (var (button, screen) in new[] { ("imgbtnSendSMS", "ADM_SendSMSActivity"), ("imgbtnStudent", "ADM_StudentDetailsActivity"),
                ("imgbtnEmployee", "ADM_EmployeeDetailsActivity"), ("imgbtnReceipt", "ADM_FeeReceiptWiseActivity"), ("imgbtnCash_Bank", "ADM_Cash_BankBoolActivity"),
                ("imgbtnTrailBalance", "ADM_TrailBalanceActivity"), ("imgbtnComplaint", "ADM_ComplaintActivity"), ("imgbtnNotification", "ADM_NotificationActivity"),
                ("imgbtnSlary", "ADM_SalarySlipActivity"), ("imgbtnSetting", "ADM_SettingActivity"), ("imgbtnCreateUserID", "ADM_CreateUserIDActivity") })
            {
                Assert.Contains("== " + screen + " ==", s.Do("click " + button));
                Assert.Contains("== ADM_Home_Act ==", s.Do("back"));
            }
            // The closing quote in the expected text ends the url, so an address that only starts
            // with the expected one does not pass.
            foreach (var (button, url) in new[] { ("imgbtnMore", "events"), ("imgbtnProfileRight", "videos"), ("imgbtnSchoolRight", "gallery"), ("imgbtnProfile", "news") })
            {
                var page = s.Do("click " + button);
                Assert.Contains("== WebViewOuterActivity ==", page);
                Assert.Contains("url=http://www.school.example/" + url + "\"", page);
                s.Do("back");
            }
            // The pause lets earlier back presses lapse, so the next back counts as a first press:
            // it only shows the toast, and the following back exits.
            s.Do("wait 2.1");
            Assert.Contains("toast: Click again to exit", s.Do("back"));
            s.Do("back");
            Assert.True(s.Host.Exited);

            // Restart keeps the device folder and its preferences. Only the admin home's back
            // arrow is checked here, and it leads to the login screen.
            s.Restart();
            Login();
            Assert.Contains("== LoginActivity ==", s.Do("click imgbtn_backArrow"));
        }

        /// <summary>
        /// Starting from the admin home, this sends to typed numbers rather than picked contacts.
        /// Others is chosen before Next, and the numbers go in comma separated. The screen after
        /// Send, with its dialog, is returned.
        /// </summary>
        string SmsFromOthers(string numbers, string message)
        {
            s.Do("click imgbtnSendSMS");
            s.Do("check rbOtherSMS");
            s.Do("click btnNext");
            s.Do("type etxMobileNos " + numbers);
            s.Do("click btnDone");
            s.Do("type editTextmMsgMessage " + message);
            return s.Do("click btnSend");
        }

        [Fact]
        public void SmsWithTemplateToPickedStudentsAndEmployeesReachesTheGatewayAndReducesCredits()
        {
            Login();
            s.Do("click imgbtnSendSMS");
            // Choosing class 1 lists its students already ticked, without KABIR of class II-A.
            // Done brings the 2 ticked contacts back to the SMS screen.
            Assert.Contains("== ADM_AddStudContactActivity ==", s.Do("click btnNext"));
            var picker = s.Do("select spinnerClass 1");
            Assert.Contains("[x] AARAV SHARMA (9876500011)", picker);
            Assert.DoesNotContain("KABIR", picker);
            Assert.Contains("No. of contact found : 2", s.Do("click btnDone"));
            // The template text and the typed words are joined with a space. Each number goes out
            // with 91 in front, and the sent list is sorted because the order of sending is not
            // checked.
            s.Do("select SpinnerTemplate 1");
            s.Do("type editTextmMsgMessage Enjoy the day");
            Assert.Contains("dialog: Success | Message Send Successfuly", s.Do("click btnSend"));
            Assert.Equal(new[] { "919876500011|Dear Parent, the school will remain closed tomorrow. Enjoy the day", "919876500012|Dear Parent, the school will remain closed tomorrow. Enjoy the day" },
                s.Service.SentSms.OrderBy(x => x));
            // The text is about 66 characters, which makes one part, so 2 numbers cost 2 credits:
            // 500 becomes 498. The gateway account is expected at 998.
            Assert.Equal(498, Credits());
            Assert.Equal(998L, Convert.ToInt64(Sql("SELECT nCredits FROM SMSGateway_Account")));

            // Back returns to the SMS screen. Employees are listed ticked after Next, and after
            // the first is unticked, Done keeps Employees chosen and reports 2 contacts.
            s.Do("back");
            s.Do("check rbEmployeeSMS");
            Assert.Contains("[x] MOHAN LAL (9876500003)", s.Do("click btnNext"));
            Assert.Contains("[ ] MOHAN LAL", s.Do("item lvContacts 0"));
            var sms = s.Do("click btnDone");
            Assert.Contains("#rbEmployeeSMS RadioButton \"Employees\" (checked)", sms);
            Assert.Contains("No. of contact found : 2", sms);
        }

        [Fact] // batches of 100; numbers that are not 10 digits are skipped, the rest all go
        public void SmsToManyNumbersGoesInBatchesOfAHundred()
        {
            Login();
            // A 5-digit and a 3-digit number frame 199 ten-digit ones, 9000000000 to 9000000198.
            // The two short ones are skipped, and the rest go as 100 + 99. The message's &, # and
            // = must reach the gateway unchanged.
            var numbers = new[] { "12345" }.Concat(Enumerable.Range(0, 199).Select(i => (9000000000L + i).ToString())).Concat(new[] { "999" });
            Assert.Contains("dialog: Success | Message Send Successfuly", SmsFromOthers(string.Join(",", numbers), "Fees & dues #2 =100"));
            Assert.Equal(199, s.Service.SentSms.Distinct().Count());
            Assert.All(s.Service.SentSms, x => Assert.EndsWith("|Fees & dues #2 =100", x));
            // One credit per number sent, 500 − 199 = 301. The skipped numbers cost nothing.
            Assert.Equal(500 - 199, Credits());
        }

        [Fact] // the warnings and the credit check (a long message costs a credit per part and number)
        public void SmsWarnsAndRefusesWithoutEnoughCredits()
        {
            Login();
            s.Do("click imgbtnSendSMS");
            Assert.Contains("dialog: Warning | Please Enter Message", s.Do("click btnSend"));
            s.Do("back");
            s.Do("type editTextmMsgMessage Hello");
            Assert.Contains("dialog: Warning | No Contacts found", s.Do("click btnSend"));
            s.Do("back");
            // This back leaves the SMS screen for the admin home, where SmsFromOthers begins.
            s.Do("back");

            // 170 characters exceed the 160 of one SMS, so each of the 2 numbers needs 2 parts: 4
            // credits against the 3 set here. The whole send is refused, nothing reaches the
            // gateway and the credits stay at 3.
            s.Service.Db.Execute("nordario_myschool", "UPDATE User_Registration SET nSMS_Cr = 3 WHERE nClientID = 101");
            Assert.Contains("dialog: Warning | You not have Enough SMS Credits", SmsFromOthers("9876500011,9876500012", new string('x', 170)));
            Assert.Empty(s.Service.SentSms);
            Assert.Equal(3, Credits());
        }

        [Fact]
        public void StudentListTotalsFilterOneGroupOpenAndDial()
        {
            Login();
            var list = s.Do("click imgbtnStudent");
            Assert.Contains("#txtTotalStudent TextView \"4\"", list);
            Assert.Contains("#txtTotalBoys TextView \"2\"", list);
            Assert.Contains("#txtTotalGirls TextView \"2\"", list);
            Assert.DoesNotContain("ROHAN MEHTA", list); // cancelled
            // Only one group stays open: after group 1 expands, group 0's header shows the + mark.
            // Child 5 of a group is the mobile number, and clicking it sends a DIAL intent with
            // +91 in front.
            s.Do("expand expandableListView 0");
            var open = s.Do("expand expandableListView 1");
            Assert.Contains("+ [0] S.R.No. :S1001 (AARAV SHARMA)", open);
            Assert.Contains("[1.5] Mobile No. : 9876500012", open);
            Assert.Contains("sent: android.intent.action.DIAL tel:+919876500012", s.Do("child expandableListView 1 5"));

            // The class 2 filter recounts the total from the filtered rows, 1 here.
            s.Do("click btnAdvanceSearch");
            s.Do("select spinnerClass 2");
            var filtered = s.Do("click btnSearch");
            Assert.Contains("#txtTotalStudent TextView \"1\"", filtered);
            Assert.Contains("S1003 (KABIR SINGH)", filtered);
            Assert.DoesNotContain("ISHA JOSHI", filtered); // TC given
        }

        [Fact]
        public void EmployeeListShowsTheStrengthAndFollowsTheData()
        {
            Login();
            // An active female employee is added after login. The list, read when it opens, shows
            // her, and its total moves from the 2 + 1 = 3 of AdminFiguresComeFromTheData to 2 + 2
            // = 4.
            s.Service.Db.Execute("My101", "INSERT INTO HREmpRegistration(nEmployeeID, cEmpCode, nCampusID, cEmpName, cGender, cMobileNo, IsActive) VALUES(9, 'E009', 1, 'ASHA RANI', 'F', '9876500009', 1)");
            var list = s.Do("click imgbtnEmployee");
            Assert.Contains("#txtTotalEmployee TextView \"2 + 2 = 4\"", list);
            Assert.Contains("Emp. Code :E009 (ASHA RANI)", list);
            Assert.Contains("[2.0] Designation : TEACHER", s.Do("expand expandableListView 2"));
            Assert.Contains("sent: android.intent.action.DIAL tel:+919876500001", s.Do("child expandableListView 2 5"));
        }

        [Fact]
        public void FeeReceiptsOfTodayAndOfAFilteredRangeWithGrandTotal()
        {
            Login();
            var today = s.Do("click imgbtnReceipt");
            Assert.Contains("#textViewHeader TextView \"TODAY COLLECTION\"", today);
            Assert.Contains("GRAND TOTAL : 3500", today);
            s.Do("click btnFilter");
            // Dates are taken only as dd/MM/yyyy, so 2020-01-01 is refused. A From date of
            // tomorrow is refused against the To date, left as today. From five days back, the
            // header gives both dates as dd-MMM-yyyy, the total grows from 3500 to 5300 and
            // receipt R-7 is absent.
            s.Do("type etxFromDate 2020-01-01");
            Assert.Contains("dialog: Warning | Please Enter Date as dd/MM/yyyy", s.Do("click btnSearch"));
            s.Do("back");
            s.Do("type etxFromDate " + DateTime.Now.AddDays(1).ToString("dd/MM/yyyy"));
            Assert.Contains("dialog: Warning | From Date can't be after To Date", s.Do("click btnSearch"));
            s.Do("back");
            s.Do("type etxFromDate " + DateTime.Now.AddDays(-5).ToString("dd/MM/yyyy"));
            var range = s.Do("click btnSearch");
            Assert.Contains("COLLECTION FROM " + DateTime.Now.AddDays(-5).ToString("dd-MMM-yyyy") + " TO " + DateTime.Now.ToString("dd-MMM-yyyy"), range);
            Assert.Contains("GRAND TOTAL : 5300", range);
            Assert.DoesNotContain("R-7", range);
        }

        [Fact] // the company's book; above it the school's cash and bank balance and today's income and expenses, fresh on each Search
        public void CashAndBankBookOfTheChosenCompany()
        {
            Login();
            // The first book shows without a Search, before the vouchers below are added.
            var book = s.Do("click imgbtnCash_Bank");
            Assert.Contains("Particulars : Electricity bill", book);
            Assert.Contains("Balance : 21200.00", book);
            Assert.Contains("Cash Balance : 9700.00", book);
            // All four rows are dated now through the single @p0: a 250 fee receipt debiting
            // ledger 1 and a 100 bill crediting ledger 2, both for company 1. The figures below
            // move as if ledger 1 were cash and ledger 2 bank.
            s.Service.Db.Execute("My101", "INSERT INTO AccountsVoucherDetail(cVoucherNo, nCompanyID, dVoucherDate, nLedgerID, nDrAmount, nCrAmount, cNarration) VALUES " +
                "('RV-9', 1, @p0, 1, 250, 0, 'Fee R-11'), ('RV-9', 1, @p0, 3, 0, 250, 'Fee R-11'), ('PV-9', 1, @p0, 5, 100, 0, 'Water bill'), ('PV-9', 1, @p0, 2, 0, 100, 'Water bill')",
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            // Item 1 of the company spinner swaps the book to that company's entries, while the
            // figures above it take in today's new vouchers.
            s.Do("select spinnerCompany 1");
            book = s.Do("click btnSearch");
            Assert.Contains("Particulars : Diesel", book);
            Assert.Contains("Balance : 1200.00", book);
            Assert.DoesNotContain("Electricity", book);
            Assert.Contains("Cash Balance : 9950.00", book);        // 9700 + 250
            Assert.Contains("Bank Balance : 21100.00", book);       // 21200 - 100
            Assert.Contains("Today's Income : 3750.00", book);      // 3500 + 250
            Assert.Contains("Today's Expenses : 1300.00", book);    // 1200 + 100
        }

        [Fact]
        public void TrialBalanceOfTheChosenCompany()
        {
            Login();
            // Ledger lines give the name with its group in brackets, and balances end in Dr or Cr.
            var tb = s.Do("click imgbtnTrailBalance");
            Assert.Contains("CASH (CASH-IN-HAND)", tb);
            Assert.Contains("BALANCE : 8500.00 Dr", tb);
            Assert.Contains("BALANCE : 75000.00 Cr", tb);
            s.Do("select spinnerCompany 1");
            Assert.Contains("DIESEL (DIRECT EXPENSES)", s.Do("click btnSearch"));
        }

        [Fact]
        public void ComplaintRegisterPageForTheAdmin()
        {
            Login();
            var page = s.Do("click imgbtnComplaint");
            // The expected id is ADMIN encrypted by the service's own TripleDES helper with the
            // same key argument, then URL-encoded, so the app must build the link the same way.
            var id = System.Web.HttpUtility.UrlEncode(PrinoRiaUpdatesService.Database.TripleDES("ADMIN", "YOUR_ENCRYPTION_KEY", true));
            Assert.Contains("url=http://www.login.campus-portal.example/AdminPanel/ComplaintRegister.aspx?id=" + id + "\"", page);
            Assert.Contains("#progressBar1 ProgressBar (gone)", page);
        }

        /// <summary>
        /// Fills and submits the notification form and returns the screen with its result dialog.
        /// Calls can follow one another on the same screen.
        /// </summary>
        string Notify(string subject, string message)
        {
            s.Do("type txtSubject " + subject);
            s.Do("type txtMessage " + message);
            var screen = s.Do("click btnSubmit");
            s.Do("back");   // closes its message
            return screen;
        }
        long Count(string sql) => Convert.ToInt64(Sql(sql));

        [Fact]
        public void NotificationsToAllClassesAndStudentsAreStoredAndPushed()
        {
            // Only STU1 has a device token, so only pushes addressed to STU1 can be recorded.
            s.Service.Db.Execute("nordario_myschool", "UPDATE APP_Users SET cGCMToken = 'tok-stu1' WHERE cUserID = 'STU1'");
            Login();
            s.Do("click imgbtnNotification");
            // The subject is stored in capitals (holiday becomes HOLIDAY) with type NTA for campus
            // 1, while the message keeps its case. A push is recorded as
            // token|subject|message|SCHOOL_NOTIFY.
            Assert.Contains("dialog: Success | Notification Send Successfuly", Notify("holiday", "Closed on Monday"));
            Assert.Equal(1, Count("SELECT COUNT(*) FROM MySSTNotificationMaster WHERE cSubject = 'HOLIDAY' AND cNotifyType = 'NTA' AND nCampusID = 1"));
            Assert.Equal(new[] { "tok-stu1|HOLIDAY|Closed on Monday|SCHOOL_NOTIFY" }, s.Service.Pushes);

            // A class notice is stored as NTC with one detail row for class 2, and Pushes keeps
            // only its first entry.
            s.Do("check rbToClass");
            s.Do("click imgNext");
            s.Do("item lvClasses 1");
            Assert.Contains("No. of Student : 2", s.Do("click btnDone"));   // II-A: one active, one with a TC
            Notify("trip", "II-A goes to the zoo");
            Assert.Equal(1, Count("SELECT COUNT(*) FROM MySSTNotificationMaster M JOIN MySSTNotificationDetails D ON D.nNotifyID = M.nNotifyID WHERE M.cSubject = 'TRIP' AND M.cNotifyType = 'NTC' AND D.nClassID = 2"));
            Assert.Single(s.Service.Pushes);                                 // STU1 is in I-A

            // The first student of class 1 gets an NTS notice pointing at nStudentInSessionId 1,
            // and the push goes to tok-stu1, so that student is STU1.
            s.Do("check rbToStudent");
            s.Do("click imgNext");
            s.Do("select spinnerClass 1");
            var students = s.Do("item lvStudents 0");
            Assert.Contains("[x] AARAV SHARMA (I-A)", students);
            Assert.Contains("No. of Student : 1", s.Do("click btnDone"));
            Notify("well done", "Aarav won the quiz");
            Assert.Equal(1, Count("SELECT COUNT(*) FROM MySSTNotificationMaster M JOIN MySSTNotificationDetails D ON D.nNotifyID = M.nNotifyID WHERE M.cSubject = 'WELL DONE' AND M.cNotifyType = 'NTS' AND D.nStudentInSessionId = 1"));
            Assert.Equal("tok-stu1|WELL DONE|Aarav won the quiz|SCHOOL_NOTIFY", s.Service.Pushes.Last());
        }

        [Fact] // warnings
        public void NotificationWarnsWithoutSubjectMessageClassOrStudent()
        {
            Login();
            s.Do("click imgbtnNotification");
            // Refused in order are: no subject, no message, To Class with no class, To Class after
            // an empty Done, and To Student with none. The table still holds the 5 seeded notices,
            // so no refusal stored a row.
            Assert.Contains("dialog: Warning | Please Enter Subject", Notify("", "text"));
            Assert.Contains("dialog: Warning | Please Enter Message", Notify("subject", ""));
            s.Do("check rbToClass");
            Assert.Contains("dialog: Warning | No Class Selected", Notify("subject", "text"));
            s.Do("click imgNext");
            s.Do("click btnDone");
            Assert.Contains("dialog: Warning | No Class Selected", Notify("subject", "text"));
            s.Do("check rbToStudent");
            Assert.Contains("dialog: Warning | No Student Selected", Notify("subject", "text"));
            Assert.Equal(5, Count("SELECT COUNT(*) FROM MySSTNotificationMaster"));
        }

        [Fact]
        public void SalarySlipsByMonth()
        {
            Login();
            s.Do("click imgbtnSlary");
            // The month spinner counts from 0 for January, so last month's number minus 1 picks
            // it. In January that gives December at item 11.
            s.Do("select spinner " + (DateTime.Now.AddMonths(-1).Month - 1));
            var slips = s.Do("click btnGenerate");
            Assert.Contains("SS-" + DateTime.Now.AddMonths(-1).Month + "-2 (PAID)", slips);
            Assert.Contains("Net Salary : 16000.00", slips);
            Assert.Contains("Cheque No. : 004512", slips);
            s.Do("select spinner " + (DateTime.Now.AddMonths(-3).Month - 1));
            Assert.DoesNotContain("SS-", s.Do("click btnGenerate"));
        }

        string ChangePassword(string old, string pwd, string confirm)
        {
            s.Do("type etxOldPassword " + old);
            s.Do("type etxNewPassword " + pwd);
            s.Do("type etxConfirmPassword " + confirm);
            var screen = s.Do("click btnSubmit");
            s.Do("back");   // closes its message
            return screen;
        }

        [Fact]
        public void ChangedPasswordIsTheOneThatLogsIn()
        {
            Login();
            s.Do("click imgbtnSetting");
            // Restart reuses the device data. The old password stays on LoginActivity, and the new
            // one opens the admin home.
            Assert.Contains("dialog: Success | Password changed successfully", ChangePassword("Admin@123", "NewPass@9", "NewPass@9"));
            s.Do("click btnLogout");
            s.Restart();
            Assert.Contains("== LoginActivity ==", Login("ADMIN", "Admin@123"));
            s.Restart();
            Assert.Contains("== ADM_Home_Act ==", Login("ADMIN", "NewPass@9"));
        }

        [Fact] // the password rules, and a demo client may not change it
        public void PasswordRulesAndDemoClient()
        {
            Login();
            s.Do("click imgbtnSetting");
            // Refused in turn are: empty fields, a 6-character password against 8 to 15, a
            // differing confirmation and a wrong old password. The stored password is unchanged
            // afterwards.
            Assert.Contains("dialog: Warning | Fields can't be empty", ChangePassword("Admin@123", "", ""));
            Assert.Contains("dialog: Warning | Password should be 8-15 characters long", ChangePassword("Admin@123", "Short1", "Short1"));
            Assert.Contains("dialog: Warning | Confirm password is not match", ChangePassword("Admin@123", "NewPass@9", "NewPass@8"));
            Assert.Contains("dialog: Warning | Password can't changed becoz old password is invalid", ChangePassword("Wrong@123", "NewPass@9", "NewPass@9"));
            Assert.Equal("Admin@123", Sql("SELECT cPassword FROM APP_Users WHERE cUserID = 'ADMIN'"));

            s.Do("click btnLogout");
            s.Restart();
            // DEMO passes every rule (right old password, 9 characters, matching confirmation) and
            // is still refused.
            Login("DEMO", "Demo@1234");
            s.Do("click imgbtnSetting");
            Assert.Contains("dialog: Warning | You can't be change login information in demo account", ChangePassword("Demo@1234", "NewPass@9", "NewPass@9"));
            Assert.Equal("Demo@1234", Sql("SELECT cPassword FROM APP_Users WHERE cUserID = 'DEMO'"));
        }

        [Fact]
        public void CreateUserIDsForThoseWithoutAndTheyLogIn()
        {
            Login();
            s.Do("click imgbtnCreateUserID");
            // The first Create makes logins for the 3 students without one, and a second run finds
            // none left. Employees are a separate choice, with 1 made. The new login 101S1003
            // opens the student home.
            Assert.Contains("dialog: Success | 3 User IDs created for students", s.Do("click btnCreate"));
            s.Do("back");
            Assert.Contains("dialog: Success | User IDs are already created for all students", s.Do("click btnCreate"));
            s.Do("back");
            s.Do("check rbEmployee");
            Assert.Contains("dialog: Success | 1 User IDs created for employees", s.Do("click btnCreate"));
            s.Do("back");
            s.Do("click btnLogout");
            s.Restart();
            Assert.Contains("== STUD_Home_Act ==", Login("101S1003", "9876500013"));
        }

        [Fact]
        public void ProfileScreenLogsOut()
        {
            Login();
            // The exit button logs out, and the logout is kept in the device data, so btnSearch
            // after Restart reaches the login screen.
            Assert.Contains("== ADM_ProfileActivity ==", s.Do("start ADM_ProfileActivity"));
            Assert.Contains("== LoginActivity ==", s.Do("click imgexit"));
            s.Restart();
            Assert.Contains("== LoginActivity ==", s.Do("click btnSearch"));
        }

        [Fact]
        public void AdminFiguresComeFromTheData()
        {
            Login();
            string[] figures = null;
            // clsAdminGernal is called inside Device.Run, so its work runs on the host's device.
            // The figures agree with the screens: 2 + 2 = 4 students as on the student list, and
            // 500 credits as the SMS tests start from.
            s.Host.Device.Run(() =>
            {
                var a = new clsAdminGernal();
                figures = new[] { a.GetStudentTotalStrengthString(), a.GetEmplyeeTotalStrengthString(), a.GetSalaryPaidLastMonthString(), a.gfnc_GetSMS_Cr().ToString(),
                    new clsAdminGernal().gfnc_GetSMS_Cr_Allot().ToString() };
            });
            Assert.Equal(new[] { "2 + 2 = 4", "2 + 1 = 3", "48000.00", "500", "1000" }, figures);
        }
    }
}
