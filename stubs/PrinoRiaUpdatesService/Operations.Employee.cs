// PrinoRiaUpdates operations of clsEmployeeGernal: profile, pay slips, the teacher's classes, attendance list, exam lists, marks entry closed.
using System;
using System.Data;
using System.Linq;

namespace PrinoRiaUpdatesService
{
    public partial class Operations
    {
        // A list as the app splits it: every field of every row joined by !@SPLTID@! ("" for none).
        static string SplitList(DataTable t) => string.Join("!@SPLTID@!", t.Rows.Cast<DataRow>().SelectMany(r => r.ItemArray.Select(x => Convert.ToString(x, Inv))));

        // The school database of a campus / of an employee.
        string CampusDb(long pCampusID) => "My" + L(Db.Scalar(Main, "SELECT nClientID FROM APP_Campus WHERE nCampusID = @p0", pCampusID));
        string EmpDb(int pEmpID) => "My" + L(Db.Scalar(Main, "SELECT C.nClientID FROM HREmpRegistration E JOIN APP_Campus C ON C.nCampusID = E.nCampusID WHERE E.nEmployeeID = @p0", pEmpID));

        public DataTable gfncAPP_SVR_GetEmployeeProfile(string pUserName)
        {
            var u = User(pUserName);
            return Db.Table(My(u), "SELECT cEmpCode AS [Emp.Code], cEmpName AS [Employee Name], cFatherName AS [Father Name], cGender AS Gender, " +
                "FORMAT(dDOB, 'dd-MMM-yyyy') AS [Date of Birth], FORMAT(dJoiningDate, 'dd-MMM-yyyy') AS [Joining Date], cDesignation AS Designation, " +
                "cDepartment AS Department, cMobileNo AS [Mobile No.], cEmail AS [E-Mail], cAddress AS Address FROM HREmpRegistration WHERE cEmpCode = @p0 AND nCampusID = @p1",
                u["cUserCode"], Campus(u));
        }

        public DataTable gfncAPP_SVR_GetEmpPaySlipDetail(string pUserName)
        {
            var u = User(pUserName);
            return Db.Table(My(u), "SELECT S.cSlipNo AS [Slip No.], FORMAT(S.dSalaryDate, 'MMM-yyyy') AS [Month], printf('%.2f', S.nGrossSalary) AS [Gross Salary], " +
                "printf('%.2f', S.nDeduction) AS Deduction, printf('%.2f', S.nNetSalary) AS [Net Salary], S.cPaymentMode AS [Payment Mode], " +
                "CASE WHEN S.IsPaid = 1 THEN 'PAID' ELSE 'UNPAID' END AS Status FROM HRSalarySlip S JOIN HREmpRegistration E ON E.nEmployeeID = S.nEmployeeID " +
                "WHERE E.cEmpCode = @p0 AND S.nCampusID = @p1 ORDER BY S.nYear DESC, S.nMonth DESC", u["cUserCode"], Campus(u));
        }

        // Classes as id, name: those the employee is class teacher of / those too where the employee teaches a subject.
        public string gfncAPP_SVR_FillClassTeacherClassName(int pEmpID) =>
            SplitList(Db.Table(EmpDb(pEmpID), "SELECT nClassID, cClassName FROM ClassMaster WHERE nClassTeacherID = @p0 ORDER BY nSortOrder, cClassName", pEmpID));

        public string gfncAPP_SVR_FillAllClassNameByTeacherID(int pEmpID) =>
            SplitList(Db.Table(EmpDb(pEmpID), "SELECT nClassID, cClassName FROM ClassMaster WHERE nClassTeacherID = @p0 OR nClassID IN " +
                "(SELECT nClassID FROM ClassSubjectTeacher WHERE nEmployeeID = @p0) ORDER BY nSortOrder, cClassName", pEmpID));

        // The class's current students with their status on pDate (MM/dd/yyyy): P, A, or "" when not yet taken.
        public DataTable gfncAPP_SVR_GetStudAttendaceAPP(string pUserName, int pClassID, string pDate)
        {
            var u = User(pUserName);
            return Db.Table(My(u), "SELECT S.nStudentInSessionId, S.nRollNo, S.cStudentName, IFNULL(A.cStatus, '') AS cStatus FROM GetStudentFullName S " +
                "LEFT JOIN StudentAttendance A ON A.nStudentInSessionId = S.nStudentInSessionId AND A.dAttendDate = @p3 WHERE S.nClassID = @p0 AND S.nCampusID = @p1 " +
                "AND S.cSession = @p2 AND IFNULL(S.bCancelflag, 0) = 0 AND IFNULL(S.bTCflag, 0) = 0 ORDER BY S.nRollNo", pClassID, Campus(u), u["cSession"], Database.Iso(pDate));
        }

        // Exams of the board as id, name, exam group.
        string Exams(string pBoard, int pClassID, string pSession, int pCampusID) =>
            SplitList(Db.Table(CampusDb(pCampusID), "SELECT nExamID, cExamName, nExamGroupID FROM ExamMaster WHERE cBoard = @p0 AND nCampusID = @p1 AND cSession = @p2 " +
                "AND EXISTS (SELECT 1 FROM ClassMaster WHERE nClassID = @p3 AND nCampusID = @p1) ORDER BY nExamGroupID, nExamID", pBoard, pCampusID, pSession, pClassID));
        public string gfncAPP_SVR_FillExamNameAccordingToClassRBSE(int pClassID, string pSession, int pCampusID) => Exams("RBSE", pClassID, pSession, pCampusID);
        public string gfncAPP_SVR_FillExamNameAccordingToClassCBSE(int pClassID, string pSession, int pCampusID) => Exams("CBSE", pClassID, pSession, pCampusID);

        const string BoardExam = "EXISTS (SELECT 1 FROM ExamMaster WHERE nExamID = @p1 AND cBoard = @p4 AND nCampusID = @p2 AND cSession = @p3)";

        // The class's subjects the employee teaches (all of them for its class teacher), as id, name.
        string Subjects(string pBoard, int pExamID, int pClassID, int pEmpID, int pCampusID, string pSession) =>
            SplitList(Db.Table(CampusDb(pCampusID), "SELECT DISTINCT S.nSubjectID, S.cSubjectName FROM SubjectMaster S JOIN ClassSubjectTeacher T ON T.nSubjectID = S.nSubjectID " +
                "WHERE T.nClassID = @p0 AND S.nCampusID = @p2 AND (T.nEmployeeID = @p5 OR EXISTS (SELECT 1 FROM ClassMaster WHERE nClassID = @p0 AND nClassTeacherID = @p5)) AND " +
                BoardExam + " ORDER BY S.nSubjectID", pClassID, pExamID, pCampusID, pSession, pBoard, pEmpID));
        public string gfncAPP_SVR_FillTeacherExamSubjectAccordingClassIDRBSE(int pExamID, int pClassID, int pEmpID, int pCampusID, string pSession) =>
            Subjects("RBSE", pExamID, pClassID, pEmpID, pCampusID, pSession);
        public string gfncAPP_SVR_FillTeacherExamSubjectAccordingClassIDCBSE(int pExamID, int pClassID, int pEmpID, int pCampusID, string pSession) =>
            Subjects("CBSE", pExamID, pClassID, pEmpID, pCampusID, pSession);

        // The parts of a subject the class is taught (written, oral, ...), as id, name.
        string SubSubjects(string pBoard, int pClassID, int pExamID, int pSubjectID, int pCampusID, string pSession) =>
            SplitList(Db.Table(CampusDb(pCampusID), "SELECT nSubSubjectID, cSubSubjectName FROM SubSubjectMaster WHERE nSubjectID = @p5 AND " +
                "nSubjectID IN (SELECT nSubjectID FROM ClassSubjectTeacher WHERE nClassID = @p0) AND " + BoardExam + " ORDER BY nSubSubjectID",
                pClassID, pExamID, pCampusID, pSession, pBoard, pSubjectID));
        public string gfncAPP_SVR_FillExamSubSubAccClassAndSubjectIDRBSE(int pClassID, int pExamID, int pSubjectID, int pCampusID, string pSession) =>
            SubSubjects("RBSE", pClassID, pExamID, pSubjectID, pCampusID, pSession);
        public string gfncAPP_SVR_FillExamSubSubAccClassAndSubjectIDCBSE(int pClassID, int pExamID, int pSubjectID, int pCampusID, string pSession) =>
            SubSubjects("CBSE", pClassID, pExamID, pSubjectID, pCampusID, pSession);

        // An exam not of the user's campus, group and board counts as closed.
        bool MarksEntryClosed(string pBoard, string pUserName, int pExamGroupID, int pExamID)
        {
            var u = User(pUserName);
            var v = Db.Scalar(My(u), "SELECT IsMarksEntryClosed FROM ExamMaster WHERE nExamID = @p0 AND nExamGroupID = @p1 AND nCampusID = @p2 AND cBoard = @p3",
                pExamID, pExamGroupID, Campus(u), pBoard);
            return v == null || L(v) != 0;
        }
        public bool gfnc_IsMarksEntryClosedRBSE(string pUserName, int pExamGroupID, int pExamID) => MarksEntryClosed("RBSE", pUserName, pExamGroupID, pExamID);
        public bool gfnc_IsMarksEntryClosedCBSE(string pUserName, int pExamGroupID, int pExamID) => MarksEntryClosed("CBSE", pUserName, pExamGroupID, pExamID);
    }
}
