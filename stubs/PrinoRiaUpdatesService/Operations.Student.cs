// PrinoRiaUpdates operations of the student screens (clsStudentGernal): profile, diary, notifications, exam marks and time table.
using System;
using System.Data;
using System.Linq;

namespace PrinoRiaUpdatesService
{
    public partial class Operations
    {
        // The student's row in GetStudentFullName: the user code is the student's session id.
        public DataTable gfncAPP_SVR_GetStudentProfile(string pUserName)
        {
            var u = User(pUserName);
            return Db.Table(My(u), "SELECT nStudentInSessionId, nClassID, cClassName, nRollNo, cScholarNo, cStudentName, cFatherName, cMotherName, cGender, " +
                "FORMAT(dDOB, 'dd-MMM-yyyy') AS dDOB, cMobileNo FROM GetStudentFullName WHERE nStudentInSessionId = @p0 AND nCampusID = @p1", u["cUserCode"], Campus(u));
        }

        // What the campus sent the student this session: to all (NTA), to the student's class, or to the student; newest first.
        DataTable Notices(string pUserName, int pDiary)
        {
            var u = User(pUserName);
            var s = gfncAPP_SVR_GetStudentProfile(pUserName);
            long cls = s.Rows.Count > 0 ? L(s.Rows[0]["nClassID"]) : -1;
            return Db.Table(Main, "SELECT M.cSubject, M.cMessage, M.dEntryDate FROM MySSTNotificationMaster M WHERE M.nCampusID = @p0 AND M.cSession = @p1 " +
                "AND IFNULL(M.IS_Diary, 0) = @p2 AND (M.cNotifyType = 'NTA' OR EXISTS (SELECT 1 FROM MySSTNotificationDetails D WHERE D.nNotifyID = M.nNotifyID " +
                "AND ((D.nClassID <> 0 AND D.nClassID = @p3) OR (D.nStudentInSessionId <> 0 AND D.nStudentInSessionId = @p4)))) ORDER BY M.dEntryDate DESC, M.nNotifyID DESC",
                Campus(u), u["cSession"], pDiary, cls, L(u["cUserCode"]));
        }
        public DataTable gfncAPP_SVR_GetDiary(string pUserName) => Notices(pUserName, 1);
        public DataTable gfncAPP_SVR_GetNotification(string pUserName) => Notices(pUserName, 0);

        // One row per subject and one column per exam (the subject's marks), then a Total row.
        public DataTable gfncAPP_SVR_GetStudentExamMarksDetail(string pUserName)
        {
            var u = User(pUserName);
            var m = Db.Table(My(u), "SELECT E.cExamName, S.cSubjectName, SUM(M.nMarks) AS nMarks FROM ExamMarks M JOIN ExamMaster E ON E.nExamID = M.nExamID " +
                "JOIN SubjectMaster S ON S.nSubjectID = M.nSubjectID WHERE M.nStudentInSessionId = @p0 AND E.nCampusID = @p1 AND E.cSession = @p2 " +
                "GROUP BY E.nExamID, S.nSubjectID ORDER BY E.nExamID, S.nSubjectID", L(u["cUserCode"]), Campus(u), u["cSession"]);
            var t = new DataTable("Table");
            t.Columns.Add("Subject");
            var rows = m.Rows.Cast<DataRow>();
            foreach (var e in rows.Select(r => r["cExamName"].ToString()).Distinct()) t.Columns.Add(e);
            if (m.Rows.Count == 0) return t;
            foreach (var s in rows.Select(r => r["cSubjectName"].ToString()).Distinct())
                t.Rows.Add(new object[] { s }.Concat(t.Columns.Cast<DataColumn>().Skip(1).Select(c =>
                    rows.Where(r => r["cExamName"].ToString() == c.ColumnName && r["cSubjectName"].ToString() == s).Select(r => Marks(r["nMarks"])).FirstOrDefault() ?? "")).ToArray());
            t.Rows.Add(new object[] { "Total" }.Concat(t.Columns.Cast<DataColumn>().Skip(1).Select(c =>
                Marks(rows.Where(r => r["cExamName"].ToString() == c.ColumnName).Sum(r => Convert.ToDecimal(r["nMarks"], Inv))))).ToArray());
            return t;
        }
        static string Marks(object v) => Convert.ToDecimal(v, Inv).ToString("0.##", Inv);

        public DataTable gfncAPP_SVR_GetStudentExamTimeTable(string pUserName)
        {
            var u = User(pUserName);
            return Db.Table(My(u), "SELECT E.cExamName AS [Exam Name], S.cSubjectName AS [Subject Name], FORMAT(T.dExamDate, 'dd-MMM-yyyy') AS [Exam Date], " +
                "T.cExamTime AS [Exam Time] FROM ExamTimeTable T JOIN ExamMaster E ON E.nExamID = T.nExamID JOIN SubjectMaster S ON S.nSubjectID = T.nSubjectID " +
                "JOIN StudentInSession I ON I.nClassID = T.nClassID WHERE I.nStudentInSessionId = @p0 AND E.nCampusID = @p1 AND E.cSession = @p2 " +
                "ORDER BY E.nExamID, T.dExamDate", L(u["cUserCode"]), Campus(u), u["cSession"]);
        }

    }
}
