// Jobs J21-J29: the employee home and screens, logged in as the seed's class teacher EMP1 (employee 1, class I-A), run through the host against the service replacement.
using System;
using Xunit;

namespace JalteVex.Tests
{
    public class EmployeeTests : IDisposable
    {
        readonly AppSession s = new AppSession();
        public void Dispose() => s.Dispose();
        string D(string c) { var r = s.Do(c); if (s.Host.Exited && !c.StartsWith("back")) throw new Exception(c + "\n" + string.Join("\n", s.Host.Device.Log)); return r; }

        string Login(string user = "EMP1", string pwd = "Emp@1234")
        {
            D("click btnSearch");
            D("type username " + user);
            D("type password " + pwd);
            return D("click login_button");
        }

        object Sql(string db, string sql, params object[] args) => s.Service.Db.Scalar(db, sql, args);

        void Board(string board) => s.Service.Db.Execute("nordario_myschool", "UPDATE APP_Campus SET cBoardName = @p0 WHERE nCampusID = 1", board);

        // The marks screen of the board: class I-A, the exam and subject at those places, the first part of the subject, marks for both students.
        string EnterMarks(string board, int exam, int subject)
        {
            Board(board);
            Login();
            Assert.Contains(board == "CBSE" ? "== EMP_StudCBSE_ExamActivity ==" : "== EMP_StudExamActivity ==", D("click ibExam"));
            D("select spinnerClass 1");
            D("select spinnerExam " + exam);
            D("select spinnerSubject " + subject);
            D("type etxMarks 70");
            D("click btnSetMarks");
            D("type etxMarks 65.5");
            Assert.Contains("[1] 2. DIYA VERMA : 65.5", D("click btnSetMarks"));
            return D("click btnSave");
        }

        [Fact] // J21
        public void EmployeeHomeOpensEveryScreenLinksLogsOutAndExitsOnDoubleBack()
        {
            Assert.Contains("== EMP_Home_Act ==", Login());
            foreach (var (button, screen) in new[] { ("ibAttendance", "EMP_StudAttendActivity"), ("ibExam", "EMP_StudExamActivity"), ("ibHomeWork", "EMP_DiaryActivity"),
                ("ibFees", "EMP_PaySlipActivity"), ("ibChangePwd", "EMP_SettingActivity"), ("ibCreateUserID", "EMP_CreateUserIDActivity"), ("ibProfile", "EMP_ProfileActivity") })
            {
                Assert.Contains("== " + screen + " ==", D("click " + button));
                Assert.Contains("== EMP_Home_Act ==", D("back"));
            }
            foreach (var (button, url) in new[] { ("ibAddNew", "events"), ("ibVideoGallery", "videos"), ("ibGallery", "gallery"), ("ibNews", "news") })
            {
                Assert.Contains("WebView \"url=http://www.school.example/" + url + "\"", D("click " + button));
                D("back");
            }
            D("wait 2.1");
            Assert.Contains("Click again to exit", D("back"));
            Assert.False(s.Host.Exited);
            D("back");
            Assert.True(s.Host.Exited);

            s.Restart();
            D("click btnSearch");
            Assert.Contains("== LoginActivity ==", D("click ibLogout"));
            Board("CBSE");
            Login();
            Assert.Contains("== EMP_StudCBSE_ExamActivity ==", D("click ibExam"));
            Assert.Contains("== LoginActivity ==", D("click btnLogout"));
        }

        [Fact] // J22
        public void AttendanceListsTheClassAndSavesEachStudentPresentOrAbsent()
        {
            Login();
            var screen = D("click ibAttendance");
            Assert.Contains("[0] [x] 1. AARAV SHARMA", screen);
            Assert.Contains("[1] [x] 2. DIYA VERMA", screen);
            Assert.DoesNotContain("ROHAN", screen); // cancelled
            Assert.DoesNotContain("KABIR", screen); // class II-A
            D("item lvStudents 1");
            Assert.Contains("dialog: Success | Attendance Saved : 1 Present, 1 Absent", D("click btnSave"));
            string today = DateTime.Today.ToString("yyyy-MM-dd 00:00:00");
            Assert.Equal("P", Sql("My101", "SELECT cStatus FROM StudentAttendance WHERE nStudentInSessionId = 1 AND dAttendDate = @p0", today));
            Assert.Equal("A", Sql("My101", "SELECT cStatus FROM StudentAttendance WHERE nStudentInSessionId = 2 AND dAttendDate = @p0", today));
            D("back");
            D("back");
            Assert.Contains("[1] [ ] 2. DIYA VERMA", D("click ibAttendance"));
        }

        [Fact] // J23
        public void RbseMarksAreSavedForEachStudent()
        {
            Assert.Contains("dialog: Success | Marks Saved for 2 Students", EnterMarks("RBSE", 1, 1));
            Assert.DoesNotContain("TERM 1", s.Screen);
            Assert.Equal(70.0, Convert.ToDouble(Sql("My101", "SELECT nMarks FROM ExamMarks WHERE nExamID = 1 AND nStudentInSessionId = 1 AND nSubjectID = 1 AND nSubSubjectID = 1")));
            Assert.Equal(65.5, Convert.ToDouble(Sql("My101", "SELECT nMarks FROM ExamMarks WHERE nExamID = 1 AND nStudentInSessionId = 2 AND nSubjectID = 1 AND nSubSubjectID = 1")));
        }

        [Fact] // J24
        public void CbseMarksAreSavedForEachStudent()
        {
            Assert.Contains("dialog: Success | Marks Saved for 2 Students", EnterMarks("CBSE", 1, 2));
            Assert.DoesNotContain("FIRST TEST", s.Screen);
            Assert.Equal(2L, Sql("My101", "SELECT COUNT(*) FROM ExamMarks WHERE nExamID = 3 AND nSubjectID = 2 AND nSubSubjectID = 3"));
        }

        [Theory] // J23, J24: an exam whose marks entry is closed takes no marks
        [InlineData("RBSE")]
        [InlineData("CBSE")]
        public void ClosedMarksEntrySavesNothing(string board)
        {
            object before = Sql("My101", "SELECT COUNT(*) FROM ExamMarks");
            Assert.Contains("dialog: Warning | Marks Entry is Closed for this Exam", EnterMarks(board, 2, 1));
            Assert.Equal(before, Sql("My101", "SELECT COUNT(*) FROM ExamMarks"));
        }

        [Fact] // J25
        public void DiaryEntryIsStoredPushedToTheClassAndShownToItsStudents()
        {
            s.Service.Db.Execute("nordario_myschool", "UPDATE APP_Users SET cGCMToken = 'tok-stu1' WHERE cUserID = 'STU1'");
            Login();
            D("click ibHomeWork");
            D("type txtSubject maths homework");
            D("type txtMessage Solve exercise 4.2");
            Assert.Contains("dialog: Success | Diary Send Successfuly", D("click btnSubmit"));
            Assert.Equal(1L, Sql("nordario_myschool", "SELECT COUNT(*) FROM MySSTNotificationMaster M JOIN MySSTNotificationDetails D ON D.nNotifyID = M.nNotifyID " +
                "WHERE M.cSubject = 'MATHS HOMEWORK' AND M.IS_Diary = 1 AND M.nEmpID = 1 AND D.nClassID = 1"));
            Assert.Contains("tok-stu1|MATHS HOMEWORK|Solve exercise 4.2|SCHOOL_DIARY", s.Service.Pushes);
            D("back");
            D("back");
            D("click ibLogout");
            Login("STU1", "Stu@1234");
            Assert.Contains("TextView \"Solve exercise 4.2\"", D("click ibDiary"));
        }

        [Fact] // J26
        public void PaySlipShowsTheEmployeesOwnSlips()
        {
            Login();
            var screen = D("click ibFees");
            string month = "SS-" + DateTime.Today.AddMonths(-1).Month;
            Assert.Contains("Slip No. : " + month + "-1", screen);
            Assert.Contains("Net Salary : 18000.00", screen);
            Assert.DoesNotContain(month + "-2", screen);
        }

        [Fact] // J27
        public void ChangePasswordKeepsTheRulesAndTheNewPasswordLogsIn()
        {
            Login();
            D("click ibChangePwd");
            D("type etxOldPassword Emp@1234");
            D("type etxNewPassword short");
            D("type etxConfirmPassword short");
            Assert.Contains("Password should be 8-15 characters long", D("click btnSubmit"));
            D("type etxNewPassword Emp@5678x");
            Assert.Contains("Confirm password is not match", D("click btnSubmit"));
            D("type etxConfirmPassword Emp@5678x");
            D("type etxOldPassword wrong");
            Assert.Contains("old password is invalid", D("click btnSubmit"));
            D("type etxOldPassword Emp@1234");
            Assert.Contains("dialog: Success | Password changed successfully", D("click btnSubmit"));
            D("click btnLogout");
            Assert.Contains("== EMP_Home_Act ==", Login("EMP1", "Emp@5678x"));
        }

        [Fact] // J28
        public void CreateUserIdsMakesLoginsForTheClassStudentsWithoutOne()
        {
            Login();
            Assert.Contains("Class : I-A", D("click ibCreateUserID"));
            Assert.Contains("dialog: Success | 1 User IDs created for students of your class", D("click btnCreate"));
            Assert.Equal("101S1002", Sql("nordario_myschool", "SELECT cUserID FROM APP_Users WHERE cUserType = 'MYS' AND cUserCode = '2'"));
            Assert.Equal(2L, Sql("nordario_myschool", "SELECT COUNT(*) FROM APP_Users WHERE cUserType = 'MYS'")); // not class II-A's
            Assert.Contains("already created for all students", D("click btnCreate"));
        }

        [Fact] // J29
        public void ProfileShowsTheEmployeesDetails()
        {
            Login();
            var screen = D("click ibProfile");
            Assert.Contains("Employee Name : RAMESH KUMAR", screen);
            Assert.Contains("Date of Birth : 10-Feb-1985", screen);
        }
    }
}
