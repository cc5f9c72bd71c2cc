// The T-SQL forms of the app's SQL, translated and run by the service replacement on a database made from schema.sql + seed.sql.
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using PrinoRiaUpdatesService;
using Xunit;

namespace JalteVex.Tests
{
    public class SqlTranslationTests : IDisposable
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        readonly string path = Path.Combine(Path.GetTempPath(), "sqltr-" + Guid.NewGuid().ToString("N") + ".db");
        readonly Database db;

        public SqlTranslationTests() { db = new Database(path); }
        public void Dispose() { File.Delete(path); }

        static string Day(int days) => DateTime.Today.AddDays(days).ToString("MM/dd/yyyy", Inv);

        [Fact] // ADM_NotificationActivity: ISNULL, <>, GETDATE() in an INSERT
        public void IsNullAndGetDate()
        {
            Assert.Equal(5L, db.Scalar("My101", "SELECT ISNULL(COUNT(nStudentInSessionId),0) AS pCount FROM GetStudentFullName WHERE nCampusID=1 AND cSession='2026-2027' AND bCancelflag<>1"));
            db.Execute("nordario_myschool", "INSERT INTO MySSTNotificationMaster(cSubject,cMessage,cNotifyType,nClientID,nCampusID,cSession,dEntryDate,IS_Diary,nEmpID,cRefID) VALUES('S','M','NTA',101,1,'2026-2027',GETDATE(),0,0,'X9')");
            var entry = db.Scalar("nordario_myschool", "SELECT dEntryDate FROM MySSTNotificationMaster WHERE cRefID='X9' AND ISNULL(IS_Diary,0)=0 AND ISNULL(nEmpID,0)=0");
            Assert.Equal(DateTime.Today, Convert.ToDateTime(entry).Date);
        }

        [Fact] // ADM_FeeReceiptWiseActivity / ADM_FilterFeeReceiptActivity: FORMAT, DBO.fnSortString, CAST(CONVERT(VARCHAR(10),x,101) as datetime) against 'MM/dd/yyyy'
        public void FeeReceiptsByDay()
        {
            const string sql = "SELECT FeeDepositMaster.cReceiptNo,FORMAT(FeeDepositMaster.dFeeDepositDate,'dd-MMM-yyyy') as dFeeDepositDate FROM FeeDepositMaster"
                + " WHERE FeeDepositMaster.nCampusID=1 AND ISNULL(FeeDepositMaster.IsCanceled,0)=0{0} ORDER BY DBO.fnSortString(FeeDepositMaster.cReceiptNo),FeeDepositMaster.dFeeDepositDate ";
            var today = db.Table("My101", string.Format(sql, " AND CAST(CONVERT(VARCHAR(10),FeeDepositMaster.dFeeDepositDate,101) as datetime)='" + Day(0) + "'"));
            Assert.Equal(new[] { "R-9", "R-10" }, today.Rows.Cast<DataRow>().Select(r => r[0].ToString()));
            Assert.Equal(DateTime.Today.ToString("dd-MMM-yyyy", Inv), today.Rows[0][1]);
            var range = db.Table("My101", string.Format(sql, " AND CAST(CONVERT(VARCHAR(10),FeeDepositMaster.dFeeDepositDate,101) as datetime) >= '" + Day(-10)
                + "' AND CAST(CONVERT(VARCHAR(10),FeeDepositMaster.dFeeDepositDate,101) as datetime) <= '" + Day(-1) + "'"));
            Assert.Equal(new[] { "R-7", "R-8" }, range.Rows.Cast<DataRow>().Select(r => r[0].ToString()));
        }

        [Fact] // STUD_Today_NotesActivity: [MyN].[dbo].[T] from nordario_myschool, 'MM/dd/yyyy' >= CAST(CONVERT(...,101) as datetime)
        public void TodaysNotesAcrossDatabases()
        {
            var t = db.Table("nordario_myschool", "SELECT A.nNotesID,A.cTitle,A.cDesc,A.cFileRefID,A.cVideoURL,B.cSubjectName FROM View_MySST_AcademicNotesDetails AS A LEFT OUTER JOIN [My101].[dbo].[SubjectMaster] AS B ON A.[nSubjectID]=B.[nSubjectID]"
                + " WHERE A.nClientID=101 AND A.nCampusID=1 AND A.nClassID=1 AND '" + Day(0) + "' >= CAST(CONVERT(VARCHAR(10),dStartDate,101) as datetime) AND '" + Day(0)
                + "' <= CAST(CONVERT(VARCHAR(10),dEndDate,101) as datetime) ORDER BY B.cSubjectName");
            Assert.Equal(new[] { "ENGLISH", "MATHEMATICS" }, t.Rows.Cast<DataRow>().Select(r => r["cSubjectName"].ToString()));
        }

        [Fact] // EMP_StudAttendActivity: CAST(@p AS datetime) of a 'MM/dd/yyyy' parameter, two statements in one command
        public void ParameterCastToDate()
        {
            const string sql = "DELETE FROM StudentAttendance WHERE nStudentInSessionId=@p0 AND dAttendDate=CAST(@p1 AS datetime); INSERT INTO StudentAttendance(nStudentInSessionId,dAttendDate,cStatus) VALUES(@p0,CAST(@p1 AS datetime),@p2)";
            db.Execute("My101", sql, "1", Day(0), "P");
            db.Execute("My101", sql, "1", Day(0), "A");
            Assert.Equal("A", db.Scalar("My101", "SELECT cStatus FROM StudentAttendance WHERE nStudentInSessionId=1 AND dAttendDate='" + Day(0) + "'"));
        }

        [Fact] // a client's database exists only for a registered client
        public void UnknownClientDatabaseRefused()
        {
            Assert.Throws<ArgumentException>(() => db.Table("My999", "SELECT 1"));
        }
    }
}
