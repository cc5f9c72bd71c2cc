// PrinoRiaUpdates operations of the admin screens: school notifications pushed to students, login IDs for those who have none.
using System;
using System.Data;
using System.Linq;

namespace PrinoRiaUpdatesService
{
    public partial class Operations
    {
        // Pushes to the student logins of the sender's campus and session that pass the filter.
        bool PushStudents(string pUserName, Func<DataRow, bool> to, string pTitle, string pMessage, string pNotifyType)
        {
            var u = User(pUserName);
            foreach (DataRow r in Db.Table(My(u), "SELECT U.cGCMToken, S.nClassID, S.nStudentInSessionId FROM APP_Users U JOIN StudentInSession S ON S.nStudentInSessionId = U.cUserCode " +
                "WHERE U.cUserType = 'MYS' AND U.IsActive = 1 AND S.nCampusID = @p0 AND S.cSession = @p1", Campus(u), u["cSession"]).Rows)
                if (to(r)) Push(r["cGCMToken"].ToString(), pTitle, pMessage, pNotifyType);
            return true;
        }
        static Func<DataRow, bool> In(string ids, string col)
        {
            var set = (ids ?? "").Split(',').Select(x => x.Trim()).ToList();
            return r => set.Contains(r[col].ToString());
        }
        public bool gfncAPP_SVR_SendGCM_NotificationToAll(string pUserName, string pTitle, string pMessage, string pNotifyType) =>
            PushStudents(pUserName, r => true, pTitle, pMessage, pNotifyType);
        public bool gfncAPP_SVR_SendGCM_NotificationToClass(string pUserName, string pClassIDs, string pTitle, string pMessage, string pNotifyType) =>
            PushStudents(pUserName, In(pClassIDs, "nClassID"), pTitle, pMessage, pNotifyType);
        public bool gfncAPP_SVR_SendGCM_NotificationToStudent(string pUserName, string pStudSessionIDs, string pTitle, string pMessage, string pNotifyType) =>
            PushStudents(pUserName, In(pStudSessionIDs, "nStudentInSessionId"), pTitle, pMessage, pNotifyType);

        // Students (MYS: of the session, not cancelled, no TC; an employee caller: of the classes they teach as class teacher) or
        // employees (MYE, active) of the caller's campus who have no login of that type: code, mobile no., new login id.
        DataTable WithoutLogin(string pUserName, string pUserType)
        {
            var u = User(pUserName);
            string sql = pUserType == "MYE"
                ? "SELECT cEmpCode AS cCode, cMobileNo FROM HREmpRegistration WHERE nCampusID = @p0 AND IFNULL(IsActive, 1) = 1"
                : "SELECT G.nStudentInSessionId AS cCode, G.cMobileNo, G.cScholarNo FROM GetStudentFullName G WHERE G.nCampusID = @p0 AND G.cSession = @p1 " +
                  "AND IFNULL(G.bCancelflag, 0) = 0 AND IFNULL(G.bTCflag, 0) = 0" + (u["cUserType"].ToString() == "MYE"
                  ? " AND G.nClassID IN (SELECT C.nClassID FROM ClassMaster C JOIN HREmpRegistration E ON E.nEmployeeID = C.nClassTeacherID WHERE E.cEmpCode = @p3 AND E.nCampusID = @p0)" : "");
            return Db.Table(My(u), "SELECT * FROM (" + sql + ") WHERE NOT EXISTS (SELECT 1 FROM APP_Users A WHERE A.cUserType = @p2 AND A.nCampusID = @p0 AND A.cUserCode = cCode)",
                Campus(u), u["cSession"], pUserType == "MYE" ? "MYE" : "MYS", u["cUserCode"]);
        }

        public bool gfncAPP_SVR_Is_UserID_Created(string pUserName, string pUserType) => WithoutLogin(pUserName, pUserType).Rows.Count == 0;

        // Login id: client id + employee code / scholar no.; password: the registered mobile no. (else the login id). Returns how many were made.
        public int gfncAPP_SVR_CreateUserID(string pUserName, string pUserType)
        {
            var u = User(pUserName);
            int n = 0;
            foreach (DataRow r in WithoutLogin(pUserName, pUserType).Rows)
            {
                string id = u["nClientID"] + (pUserType == "MYE" ? r["cCode"] : r["cScholarNo"]).ToString(), mobile = r["cMobileNo"].ToString();
                n += Db.Execute(Main, "INSERT OR IGNORE INTO APP_Users(cUserID, cPassword, cUserType, nClientID, nCampusID, cUserCode, cMobileNo) VALUES(@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                    id, mobile != "" ? mobile : id, pUserType == "MYE" ? "MYE" : "MYS", u["nClientID"], Campus(u), r["cCode"].ToString(), mobile);
            }
            return n;
        }
    }
}
