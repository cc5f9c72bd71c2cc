/*
 * Declares the one call that raises a notification from a type, title and message.
 */
namespace JalteVex.DataAccess.Common
{
    /// <summary>
    /// Login checks by the web service; each answer is the service's raw reply
    /// (default: "ROLE!@SPLTID@!UID", campus: "000", "0000", "002", ...).
    /// </summary>
    public class clsLogin
    {
        /// <summary>
        /// Reassigned with a new service object on every call, so no state is kept between checks.
        /// </summary>
        nordario.PrinoRiaUpdates WebSer;

        public clsLogin()
        { }

        public string CheckUserValid(string pUserName, string pPWD)
        {
            WebSer = new nordario.PrinoRiaUpdates();
            return WebSer.gfncAPP_SVR_CheckValidUserNew(pUserName, pPWD);
        }

        public string CheckCampusUserValid(string pUserName, string pPWD)
        {
            WebSer = new nordario.PrinoRiaUpdates();
            return WebSer.gfncAPP_SVR_CheckCampusValidUserNew(pUserName, pPWD);
        }

        public string CheckForgotUserValid(string pUserName, string pMobileNo)
        {
            WebSer = new nordario.PrinoRiaUpdates();
            return WebSer.gfncAPP_SVR_CheckForgotPwdValidUserNew(pUserName, pMobileNo);
        }

        /// <summary>
        /// Unlike the checks above, this returns the service's bool directly rather than a reply
        /// string.
        /// </summary>
        public bool UserForgotChangePWD(string pUserName, string pMobileNo, string pNewPWD)
        {
            WebSer = new nordario.PrinoRiaUpdates();
            return WebSer.gfncAPP_SVR_UserForgotChangePWD(pUserName, pMobileNo, pNewPWD);
        }
    }
}
