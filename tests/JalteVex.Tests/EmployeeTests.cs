// The employee home and screens, logged in as the seed's class teacher EMP1 (employee 1, class I-A), run through the host against the service replacement.
using System;
using Xunit;

namespace JalteVex.Tests
{
    /// <summary>
    /// xUnit makes a new instance, and with it a new AppSession, for every test, so each starts
    /// from the same seed.
    /// </summary>
    public class EmployeeTests : IDisposable
    {
        readonly AppSession s = new AppSession();
        public void Dispose() => s.Dispose();

        string Login(string user = "EMP1", string pwd = "Emp@1234")
        {
            s.Do("click btnSearch");
            s.Do("type username " + user);
            s.Do("type password " + pwd);
            return s.Do("click login_button");
        }

        /// <summary>
        /// db names the database: My101 for the school's records, nordario_myschool for logins,
        /// campus settings and notifications.
        /// </summary>
        object Sql(string db, string sql, params object[] args) => s.Service.Db.Scalar(db, sql, args);

        /// <summary>
        /// Campus 1's board decides which exam screen ibExam opens: CBSE opens
        /// EMP_StudCBSE_ExamActivity, and any other board opens the plain one.
        /// </summary>
        void Board(string board) => s.Service.Db.Execute("nordario_myschool", "UPDATE APP_Campus SET cBoardName = @p0 WHERE nCampusID = 1", board);

        // The marks screen of the board: class I-A, the exam and subject at those places, the first part of the subject, marks for both students.
        string EnterMarks(string board, int exam, int subject)
        {
            // The board is set before logging in. After 70 is set for the first student, the
            // screen moves on to the second, who takes 65.5.
            Board(board);
            Login();
            Assert.Contains(board == "CBSE" ? "== EMP_StudCBSE_ExamActivity ==" : "== EMP_StudExamActivity ==", s.Do("click ibExam"));
            s.Do("select spinnerClass 1");
            s.Do("select spinnerExam " + exam);
            s.Do("select spinnerSubject " + subject);
            s.Do("type etxMarks 70");
            s.Do("click btnSetMarks");
            s.Do("type etxMarks 65.5");
            Assert.Contains("[1] 2. DIYA VERMA : 65.5", s.Do("click btnSetMarks"));
            return s.Do("click btnSave");
        }

        [Fact]
        public void EmployeeHomeOpensEveryScreenLinksLogsOutAndExitsOnDoubleBack()
        {
            Assert.Contains("== EMP_Home_Act ==", Login());
            foreach (var (button, screen) in new[] { ("ibAttendance", "EMP_StudAttendActivity"), ("ibExam", "EMP_StudExamActivity"), ("ibHomeWork", "EMP_DiaryActivity"),
                ("ibFees", "EMP_PaySlipActivity"), ("ibChangePwd", "EMP_SettingActivity"), ("ibCreateUserID", "EMP_CreateUserIDActivity"), ("ibProfile", "EMP_ProfileActivity") })
            {
                Assert.Contains("== " + screen + " ==", s.Do("click " + button));
                Assert.Contains("== EMP_Home_Act ==", s.Do("back"));
            }
            foreach (var (button, url) in new[] { ("ibAddNew", "events"), ("ibVideoGallery", "videos"), ("ibGallery", "gallery"), ("ibNews", "news") })
            {
                Assert.Contains("WebView \"url=http://www.school.example/" + url + "\"", s.Do("click " + button));
                s.Do("back");
            }
            // The first back after the pause only warns and the app stays open. The second exits.
            s.Do("wait 2.1");
            Assert.Contains("Click again to exit", s.Do("back"));
            Assert.False(s.Host.Exited);
            s.Do("back");
            Assert.True(s.Host.Exited);

            // The login survives Restart: btnSearch goes straight to the employee home, whose
            // ibLogout leads to LoginActivity. With the board changed to CBSE, the next login
            // opens the CBSE exam screen, whose btnLogout also logs out.
            s.Restart();
            s.Do("click btnSearch");
            Assert.Contains("== LoginActivity ==", s.Do("click ibLogout"));
            Board("CBSE");
            Login();
            Assert.Contains("== EMP_StudCBSE_ExamActivity ==", s.Do("click ibExam"));
            Assert.Contains("== LoginActivity ==", s.Do("click btnLogout"));
        }

        [Fact] // on a device whose dates are written with dots
        public void AttendanceListsTheClassAndSavesEachStudentPresentOrAbsent()
        {
            Login();
            // Under de-DE, dates are written with dots, yet the stored attendance date must still
            // read yyyy-MM-dd 00:00:00. The default culture is cleared in finally, so later tests
            // start without it.
            System.Globalization.CultureInfo.DefaultThreadCurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                var screen = s.Do("click ibAttendance");
                // Every I-A student starts ticked present. Unticking DIYA VERMA gives 1 present
                // and 1 absent, and reopening shows her unticked, read back from the saved rows.
                Assert.Contains("[0] [x] 1. AARAV SHARMA", screen);
                Assert.Contains("[1] [x] 2. DIYA VERMA", screen);
                Assert.DoesNotContain("ROHAN", screen); // cancelled
                Assert.DoesNotContain("KABIR", screen); // class II-A
                s.Do("item lvStudents 1");
                Assert.Contains("dialog: Success | Attendance Saved : 1 Present, 1 Absent", s.Do("click btnSave"));
                string today = DateTime.Today.ToString("yyyy-MM-dd 00:00:00");
                Assert.Equal("P", Sql("My101", "SELECT cStatus FROM StudentAttendance WHERE nStudentInSessionId = 1 AND dAttendDate = @p0", today));
                Assert.Equal("A", Sql("My101", "SELECT cStatus FROM StudentAttendance WHERE nStudentInSessionId = 2 AND dAttendDate = @p0", today));
                s.Do("back");
                s.Do("back");
                Assert.Contains("[1] [ ] 2. DIYA VERMA", s.Do("click ibAttendance"));
            }
            finally { System.Globalization.CultureInfo.DefaultThreadCurrentCulture = null; }
        }

        [Fact]
        public void RbseMarksAreSavedForEachStudent()
        {
            // On RBSE, exam item 1 and subject item 1 map to exam, subject and first part id 1,
            // and both marks are stored as entered.
            Assert.Contains("dialog: Success | Marks Saved for 2 Students", EnterMarks("RBSE", 1, 1));
            Assert.DoesNotContain("TERM 1", s.Screen);
            Assert.Equal(70.0, Convert.ToDouble(Sql("My101", "SELECT nMarks FROM ExamMarks WHERE nExamID = 1 AND nStudentInSessionId = 1 AND nSubjectID = 1 AND nSubSubjectID = 1")));
            Assert.Equal(65.5, Convert.ToDouble(Sql("My101", "SELECT nMarks FROM ExamMarks WHERE nExamID = 1 AND nStudentInSessionId = 2 AND nSubjectID = 1 AND nSubSubjectID = 1")));
        }

        [Fact]
        public void CbseMarksAreSavedForEachStudent()
        {
            // On CBSE, the same exam item 1 with subject item 2 stores under exam 3, subject 2 and
            // part 3. The count comes back boxed and is compared with 2L, so it must be a long.
            Assert.Contains("dialog: Success | Marks Saved for 2 Students", EnterMarks("CBSE", 1, 2));
            Assert.DoesNotContain("FIRST TEST", s.Screen);
            Assert.Equal(2L, Sql("My101", "SELECT COUNT(*) FROM ExamMarks WHERE nExamID = 3 AND nSubjectID = 2 AND nSubSubjectID = 3"));
        }

        [Theory] // an exam whose marks entry is closed takes no marks
        [InlineData("RBSE")]
        [InlineData("CBSE")]
        public void ClosedMarksEntrySavesNothing(string board)
        {
            // Exam item 2 is closed on both boards. The raw count is compared before and after, so
            // any added row would show.
            object before = Sql("My101", "SELECT COUNT(*) FROM ExamMarks");
            Assert.Contains("dialog: Warning | Marks Entry is Closed for this Exam", EnterMarks(board, 2, 1));
            Assert.Equal(before, Sql("My101", "SELECT COUNT(*) FROM ExamMarks"));
        }

        [Fact]
        public void DiaryEntryIsStoredPushedToTheClassAndShownToItsStudents()
        {
            // The diary is stored with IS_Diary set, sender employee 1 and class 1, and is pushed
            // to STU1's token with SCHOOL_DIARY. After logout, STU1 finds the message in the
            // diary.
            s.Service.Db.Execute("nordario_myschool", "UPDATE APP_Users SET cGCMToken = 'tok-stu1' WHERE cUserID = 'STU1'");
            Login();
            s.Do("click ibHomeWork");
            s.Do("type txtSubject maths homework");
            s.Do("type txtMessage Solve exercise 4.2");
            Assert.Contains("dialog: Success | Diary Send Successfuly", s.Do("click btnSubmit"));
            Assert.Equal(1L, Sql("nordario_myschool", "SELECT COUNT(*) FROM MySSTNotificationMaster M JOIN MySSTNotificationDetails D ON D.nNotifyID = M.nNotifyID " +
                "WHERE M.cSubject = 'MATHS HOMEWORK' AND M.IS_Diary = 1 AND M.nEmpID = 1 AND D.nClassID = 1"));
            Assert.Contains("tok-stu1|MATHS HOMEWORK|Solve exercise 4.2|SCHOOL_DIARY", s.Service.Pushes);
            s.Do("back");
            s.Do("back");
            s.Do("click ibLogout");
            Login("STU1", "Stu@1234");
            Assert.Contains("TextView \"Solve exercise 4.2\"", s.Do("click ibDiary"));
        }

        [Fact]
        public void PaySlipShowsTheEmployeesOwnSlips()
        {
            Login();
            var screen = s.Do("click ibFees");
            // Only EMP1's slip of last month is listed, numbered -1 with net 18000. Slip -2 of the
            // same month is left out.
            string month = "SS-" + DateTime.Today.AddMonths(-1).Month;
            Assert.Contains("Slip No. : " + month + "-1", screen);
            Assert.Contains("Net Salary : 18000.00", screen);
            Assert.DoesNotContain(month + "-2", screen);
        }

        [Fact]
        public void ChangePasswordKeepsTheRulesAndTheNewPasswordLogsIn()
        {
            // Fields keep their text between tries. A 9-character new password then differs from
            // the confirmation still holding short, and a matching pair with a wrong old password
            // is refused next.
            Login();
            s.Do("click ibChangePwd");
            s.Do("type etxOldPassword Emp@1234");
            s.Do("type etxNewPassword short");
            s.Do("type etxConfirmPassword short");
            Assert.Contains("Password should be 8-15 characters long", s.Do("click btnSubmit"));
            s.Do("back");
            s.Do("type etxNewPassword Emp@5678x");
            Assert.Contains("Confirm password is not match", s.Do("click btnSubmit"));
            s.Do("back");
            s.Do("type etxConfirmPassword Emp@5678x");
            s.Do("type etxOldPassword wrong");
            Assert.Contains("old password is invalid", s.Do("click btnSubmit"));
            s.Do("back");
            s.Do("type etxOldPassword Emp@1234");
            Assert.Contains("dialog: Success | Password changed successfully", s.Do("click btnSubmit"));
            s.Do("back");
            // No Restart is needed: after logout, Login reaches the form again, and the new
            // password opens the employee home.
            s.Do("click btnLogout");
            Assert.Contains("== EMP_Home_Act ==", Login("EMP1", "Emp@5678x"));
        }

        [Fact]
        public void CreateUserIdsMakesLoginsForTheClassStudentsWithoutOne()
        {
            // The one I-A student without a login, user code 2, gets 101S1002. Two student logins
            // in all means class II-A got none, and a second run finds none missing.
            Login();
            Assert.Contains("Class : I-A", s.Do("click ibCreateUserID"));
            Assert.Contains("dialog: Success | 1 User IDs created for students of your class", s.Do("click btnCreate"));
            s.Do("back");
            Assert.Equal("101S1002", Sql("nordario_myschool", "SELECT cUserID FROM APP_Users WHERE cUserType = 'MYS' AND cUserCode = '2'"));
            Assert.Equal(2L, Sql("nordario_myschool", "SELECT COUNT(*) FROM APP_Users WHERE cUserType = 'MYS'")); // not class II-A's
            Assert.Contains("already created for all students", s.Do("click btnCreate"));
        }

        [Fact]
        public void ProfileShowsTheEmployeesDetails()
        {
            Login();
            var screen = s.Do("click ibProfile");
            Assert.Contains("Employee Name : RAMESH KUMAR", screen);
            // Dates on the profile read dd-MMM-yyyy.
            Assert.Contains("Date of Birth : 10-Feb-1985", screen);
        }
    }
}
