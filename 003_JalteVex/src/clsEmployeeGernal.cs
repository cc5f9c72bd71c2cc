/*
 * Fetches the signed-in employee's profile, pay slip, classes, exam subjects, attendance list and
 * marks-entry status from the PrinoRiaUpdates service, and looks up the employee ID with a direct
 * SQL query. Methods that need user, campus or client data get them from a new clsGlobal, and five
 * of them pass the user's UID to the service. Each RBSE and CBSE pair takes the same arguments and
 * differs only in the service call it forwards to. Results are returned exactly as the service or
 * query gives them.
 */
using System;
using System.Data;

namespace JalteVex
{
    /// <summary>
    /// Thin wrappers over the PrinoRiaUpdates web service; each call builds a fresh service proxy,
    /// so no connection state is kept between calls.
    /// </summary>
    public class clsEmployeeGernal
    {
        /// <summary>
        /// Replaced with a new clsGlobal by each method that reads user, campus or client data, so
        /// no value carries over from an earlier call.
        /// </summary>
        clsGlobal objclsGlobal;
        private nordario.PrinoRiaUpdates WebSer;
        DataTable TempDT;

        public clsEmployeeGernal()
        { }

        public DataTable GetEmployeeProfile()
        {
            objclsGlobal = new clsGlobal();
            TempDT = new DataTable();
            WebSer = new nordario.PrinoRiaUpdates();
            // The service selects the profile by the UID read from the current user data, not by
            // an argument.
            return WebSer.gfncAPP_SVR_GetEmployeeProfile(objclsGlobal.GetUserData1Details("UID"));
        }

        public DataTable GetEmployeePaySlip()
        {
            TempDT = new DataTable();
            objclsGlobal = new clsGlobal();
            WebSer = new nordario.PrinoRiaUpdates();
            return WebSer.gfncAPP_SVR_GetEmpPaySlipDetail(objclsGlobal.GetUserData1Details("UID"));           
        }

        /// <summary>
        /// Finds the employee whose code matches the current user code on the current campus,
        /// through a query that clsGlobal runs.
        /// </summary>
        public int GetCurrentEmployeeID()
        {
            objclsGlobal = new clsGlobal();
            string userCode = objclsGlobal.GetCurrentUserCode();
            // A null user code skips the escaping and is joined into the query as an empty string,
            // so the lookup matches an empty cEmpCode.
            if (userCode != null)
            {
                // Doubles single quotes so the code stays inside the quoted SQL literal, for
                // example AB'1 becomes AB''1.
                userCode = userCode.Replace("'", "''");
            }
            // The second argument is "My" followed by the current client ID, for example "My7"
            // when the client ID is 7.
            return objclsGlobal.GetSingleIntValueByQuery("SELECT nEmployeeID FROM View_HREmpRegDetail WHERE cEmpCode='" + userCode + "' AND nCampusID=" + objclsGlobal.GetCurrentCampusID() + "", "My" + objclsGlobal.GetCurrentClientID() + "");
        }

        public string FillClassTeacherClassName(int pEmpID)
        {
            WebSer = new nordario.PrinoRiaUpdates();
            return WebSer.gfncAPP_SVR_FillClassTeacherClassName(pEmpID);
        }

        public string FillAllClassNameByTeacherID(int pEmpID)
        {
            WebSer = new nordario.PrinoRiaUpdates();
            return WebSer.gfncAPP_SVR_FillAllClassNameByTeacherID(pEmpID);
        }

        public DataTable FillStudentAttendanceList(int pClassID)
        {
            WebSer = new nordario.PrinoRiaUpdates();
            objclsGlobal = new clsGlobal();
            // Today's date is sent as two-digit month, then day, then four-digit year, separated
            // by slashes, with the invariant culture so the device locale cannot change the order
            // or the separators.
            return WebSer.gfncAPP_SVR_GetStudAttendaceAPP(objclsGlobal.GetUserData1Details("UID"), pClassID, DateTime.Now.Date.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture));            
        }

        public string FillExamNameAccordingToClassRBSE(int pClassID, string pSession, int pCampusID)
        {
            WebSer = new nordario.PrinoRiaUpdates();
            return WebSer.gfncAPP_SVR_FillExamNameAccordingToClassRBSE(pClassID, pSession, pCampusID);            
        }

        public string FillExamNameAccordingToClassCBSE(int pClassID, string pSession, int pCampusID)
        {
            WebSer = new nordario.PrinoRiaUpdates();
            return WebSer.gfncAPP_SVR_FillExamNameAccordingToClassCBSE(pClassID, pSession, pCampusID);
        }        

        public string FillTeacherExamSubjectAccordingClassIDRBSE(int pExamID, int pClassID, int pEmpID, int pCampusID, string pSession)
        {
            WebSer = new nordario.PrinoRiaUpdates();
            return WebSer.gfncAPP_SVR_FillTeacherExamSubjectAccordingClassIDRBSE(pExamID, pClassID, pEmpID, pCampusID, pSession);
        }

        public string FillTeacherExamSubjectAccordingClassIDCBSE(int pExamID, int pClassID, int pEmpID, int pCampusID, string pSession)
        {
            WebSer = new nordario.PrinoRiaUpdates();
            return WebSer.gfncAPP_SVR_FillTeacherExamSubjectAccordingClassIDCBSE(pExamID, pClassID, pEmpID, pCampusID, pSession);
        }

        public string FillExamSubSubAccClassAndSubjectIDRBSE(int pClassID, int pExamID, int pSubjectID, int pCampusID, string pSession)
        {
            WebSer = new nordario.PrinoRiaUpdates();
            return WebSer.gfncAPP_SVR_FillExamSubSubAccClassAndSubjectIDRBSE(pClassID, pExamID, pSubjectID, pCampusID, pSession);
        }

        public string FillExamSubSubAccClassAndSubjectIDCBSE(int pClassID,  int pExamID, int pSubjectID, int pCampusID, string pSession)
        {
            WebSer = new nordario.PrinoRiaUpdates();
            return WebSer.gfncAPP_SVR_FillExamSubSubAccClassAndSubjectIDCBSE(pClassID, pExamID, pSubjectID, pCampusID, pSession);
        }

        /// <summary>
        /// Asks whether marks entry is closed for this exam group and exam, in the scope of the
        /// current user's UID.
        /// </summary>
        public bool IsMarksEntryClosedRBSE(int pExamGroupID,int pExamID)
        {
            WebSer = new nordario.PrinoRiaUpdates();
            objclsGlobal = new clsGlobal();
            return WebSer.gfnc_IsMarksEntryClosedRBSE(objclsGlobal.GetUserData1Details("UID"), pExamGroupID, pExamID);
        }

        public bool IsMarksEntryClosedCBSE(int pExamGroupID, int pExamID)
        {
            WebSer = new nordario.PrinoRiaUpdates();
            objclsGlobal = new clsGlobal();
            return WebSer.gfnc_IsMarksEntryClosedCBSE(objclsGlobal.GetUserData1Details("UID"), pExamGroupID, pExamID);
        }

    }    
}
