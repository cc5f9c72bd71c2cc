using System;
using System.Data;

namespace JalteVex
{
    /// <summary>
    /// Thin wrappers over the PrinoRiaUpdates web service for the student screens and the pushes to
    /// students; the logged-in user's "UID" tells the service whose data it is.
    /// </summary>
    public class clsStudentGernal
    {
        clsGlobal objclsGlobal;
        private nordario.PrinoRiaUpdates WebSer;

        public clsStudentGernal()
        { }

        /// <summary>
        /// The class comes from the student's profile; no profile gives 0.
        /// </summary>
        public int GetCurrentStudentClassID()
        {
            objclsGlobal = new clsGlobal();
            WebSer = new nordario.PrinoRiaUpdates();
            DataTable TempDT = WebSer.gfncAPP_SVR_GetStudentProfile(objclsGlobal.GetUserData1Details("UID"));
            if (TempDT != null && TempDT.Rows.Count > 0)
            {
                return Convert.ToInt32(TempDT.Rows[0]["nClassID"]);
            }
            return 0;
        }

        public DataTable GetStudentDiary()
        {
            objclsGlobal = new clsGlobal();
            WebSer = new nordario.PrinoRiaUpdates();
            return WebSer.gfncAPP_SVR_GetDiary(objclsGlobal.GetUserData1Details("UID"));
        }

        public DataTable GetStudentNotification()
        {
            objclsGlobal = new clsGlobal();
            WebSer = new nordario.PrinoRiaUpdates();
            return WebSer.gfncAPP_SVR_GetNotification(objclsGlobal.GetUserData1Details("UID"));
        }

        public DataTable GetStudentExamMarks()
        {
            objclsGlobal = new clsGlobal();
            WebSer = new nordario.PrinoRiaUpdates();
            return WebSer.gfncAPP_SVR_GetStudentExamMarksDetail(objclsGlobal.GetUserData1Details("UID"));
        }

        public DataTable GetStudentExamTimeTable()
        {
            objclsGlobal = new clsGlobal();
            WebSer = new nordario.PrinoRiaUpdates();
            return WebSer.gfncAPP_SVR_GetStudentExamTimeTable(objclsGlobal.GetUserData1Details("UID"));
        }

        /// <summary>
        /// Pushes go to the devices of the sender's campus: all students, the students of the given
        /// classes, or the given students (ids comma separated).
        /// </summary>
        public bool gfnc_SendGCM_NotificationToAll(string pTitle, string pMessage, string pNotifyType)
        {
            objclsGlobal = new clsGlobal();
            WebSer = new nordario.PrinoRiaUpdates();
            return WebSer.gfncAPP_SVR_SendGCM_NotificationToAll(objclsGlobal.GetUserData1Details("UID"), pTitle, pMessage, pNotifyType);
        }

        public bool gfnc_SendGCM_NotificationToClass(string pClassIDs, string pTitle, string pMessage, string pNotifyType)
        {
            objclsGlobal = new clsGlobal();
            WebSer = new nordario.PrinoRiaUpdates();
            return WebSer.gfncAPP_SVR_SendGCM_NotificationToClass(objclsGlobal.GetUserData1Details("UID"), pClassIDs, pTitle, pMessage, pNotifyType);
        }

        public bool gfnc_SendGCM_NotificationToStudent(string pStudSessionIDs, string pTitle, string pMessage, string pNotifyType)
        {
            objclsGlobal = new clsGlobal();
            WebSer = new nordario.PrinoRiaUpdates();
            return WebSer.gfncAPP_SVR_SendGCM_NotificationToStudent(objclsGlobal.GetUserData1Details("UID"), pStudSessionIDs, pTitle, pMessage, pNotifyType);
        }
    }
}
