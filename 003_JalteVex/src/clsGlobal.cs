/*
 * Holds app-wide static settings and helpers, plus instance methods that pass the stored user id
 * ("UID") to the remote service for client, campus, session, board and other lookups, and generic
 * query helpers. Each method that calls the service directly creates a new proxy for that call and
 * returns its answer synchronously. User state lives in the "PREF_NAME" shared preferences.
 * SetUserData1Details writes that state, and every lookup reads it back through
 * GetUserData1Details, so after sign-out the lookups send an empty id. gfnc_SetWebsiteLinks fills
 * the static page paths that the screens read later. The spinner helpers turn query rows into
 * Merchant items.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Gms.Common;
using JalteVex.Class;

namespace JalteVex
{
    /// <summary>
    /// App-wide values and thin wrappers over the PrinoRiaUpdates web service; the logged-in user's
    /// "UID" and password are kept in the app's shared preferences.
    /// </summary>
    public class clsGlobal
    {
        #region Members
        public static string gAPPHeading = "Demo Public School";
        public static string g_pSchoolName = "Demo Public School";
        public static string g_pMenuCode = "101";
        public static string g_pPackageName = "com.nordario.jaltevex";
        public static int g_pVersionCode = 1;
        public static string g_varBoardName = "";
        /// <summary>
        /// These stay "" until gfnc_SetWebsiteLinks finds a row, and STUD_Home_Act's link buttons
        /// do nothing while a path is "".
        /// </summary>
        public static string gPathEvent = "", gPathVideoGallery = "", gPathGallery = "", gPathNews = "";
        public static string g_pWebURLNotes = "";
        /// <summary>
        /// This is the window in which STUD_Home_Act counts two Back presses as an exit request.
        /// </summary>
        public static double doublePressInterval_ms = 2000;
        public static Int64 gnSMS_Cr = 0, gnSMS_Cr_Allot = 0;
        /// <summary>
        /// Static, so it is shared by all instances and overwritten by each gfnc_SetFTPDetails
        /// call.
        /// </summary>
        static DataTable gFTPDetails;

        nordario.PrinoRiaUpdates WebSer;
        /// <summary>
        /// A clsAdminGernal is constructed with every clsGlobal instance, even when no SMS method
        /// is used.
        /// </summary>
        clsAdminGernal objclsAdminGernal = new clsAdminGernal();
        /// <summary>
        /// This is the same preference file in which the sign-out handlers reset the remember-me
        /// values.
        /// </summary>
        ISharedPreferences prefs = Application.Context.GetSharedPreferences("PREF_NAME", FileCreationMode.Private);
        #endregion

        public clsGlobal()
        { }

        #region Static
        /// <summary>
        /// Shows an alert and completes with the text of the button pressed.
        /// </summary>
        public static Task<string> DialogMSG(Activity activity, string title, string message, string positive, string negative = "", bool cancelable = true)
        {
            // The completion source turns the button callbacks into an awaitable task. If a
            // cancelable dialog is dismissed without a button, the task never completes and the
            // awaiting caller stays suspended.
            TaskCompletionSource<string> tcs = new TaskCompletionSource<string>();
            AlertDialog.Builder builder = new AlertDialog.Builder(activity);
            builder.SetTitle(title);
            builder.SetMessage(message);
            builder.SetCancelable(cancelable);
            builder.SetPositiveButton(positive, (s, e) => tcs.TrySetResult(positive));
            // An empty negative label gives a single-button dialog.
            if (negative != "")
            {
                builder.SetNegativeButton(negative, (s, e) => tcs.TrySetResult(negative));
            }
            builder.Show();
            return tcs.Task;
        }

        public static bool IsPlayServicesAvailable(Context context)
        {
            // True only for ConnectionResult.Success; any other status gives false.
            return GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(context) == ConnectionResult.Success;
        }

        public static bool gfnc_CheckInternet()
        {
            // Uses the application context so timer threads can call it without an activity.
            return new clsNetworkConection(Application.Context).CheckInternetConnection();
        }

        public static int gfn_SMSCount(string pMessage, int pNoOfContacts)
        {
            return new nordario.PrinoRiaUpdates().gfn_SMSCount(pMessage, pNoOfContacts);
        }
        #endregion

        #region User
        /// <summary>
        /// Apply updates the in-memory preferences at once and writes to disk in the background, so
        /// a following GetUserData1Details already sees the new values.
        /// </summary>
        public void SetUserData1Details(string pUID, string pPWD)
        {
            ISharedPreferencesEditor editor = prefs.Edit();
            editor.PutString("UID", pUID);
            editor.PutString("PWD", pPWD);
            editor.Apply();
        }

        public string GetUserData1Details(string pKey)
        {
            // A missing key reads as "", so an unset or signed-out user sends an empty id to the
            // service.
            return prefs.GetString(pKey, "");
        }

        /// <summary>
        /// The service resolves the stored UID to its client, campus and user code; no user gives 0 / "".
        /// </summary>
        private string ExtractUserName(string pPart)
        {
            WebSer = new nordario.PrinoRiaUpdates();
            return WebSer.gfncAPP_SVR_ExtractUserName(GetUserData1Details("UID"), pPart);
        }

        public int GetCurrentClientID()
        {
            // TryParse leaves 0 when the text is empty or not numeric: "42" gives 42 and "" gives
            // 0.
            int.TryParse(ExtractUserName("CLIENT"), out int pID);
            return pID;
        }

        public int GetCurrentCampusID()
        {
            int.TryParse(ExtractUserName("CAMPUS"), out int pID);
            return pID;
        }

        public string GetCurrentUserCode()
        {
            return ExtractUserName("CODE");
        }

        public string GetCurrentSession()
        {
            WebSer = new nordario.PrinoRiaUpdates();
            return WebSer.gfncAPP_SVR_GetCurrentSession(GetUserData1Details("UID"));
        }

        public DateTime Get_CurrentDate()
        {
            // Reads the device's local clock; the server is not asked.
            return DateTime.Now;
        }

        public string GetBoardName()
        {
            WebSer = new nordario.PrinoRiaUpdates();
            return WebSer.gfncAPP_SVR_GetBoardName(GetUserData1Details("UID"));
        }

        public void gfnc_SetFTPDetails()
        {
            WebSer = new nordario.PrinoRiaUpdates();
            gFTPDetails = WebSer.gfnc_SVR_GetFTPDetails(GetUserData1Details("UID"));
        }

        /// <summary>
        /// The campus's website pages (event, video gallery, gallery, news) come with its FTP details.
        /// </summary>
        public void gfnc_SetWebsiteLinks()
        {
            // The FTP details are fetched again on each call. When the table is null or empty, the
            // four paths keep their earlier values.
            gfnc_SetFTPDetails();
            if (gFTPDetails != null && gFTPDetails.Rows.Count > 0)
            {
                // Only the first row is used, even if the service returns several.
                DataRow drow = gFTPDetails.Rows[0];
                gPathEvent = drow["cPathEvent"].ToString();
                gPathVideoGallery = drow["cPathVideoGallery"].ToString();
                gPathGallery = drow["cPathGallery"].ToString();
                gPathNews = drow["cPathNews"].ToString();
            }
        }

        public bool gfnc_UpdateGCM(string pToken)
        {
            WebSer = new nordario.PrinoRiaUpdates();
            return WebSer.gfncAPP_SVR_Update_GCM_Token(GetUserData1Details("UID"), pToken);
        }

        public bool IsDemoClient()
        {
            WebSer = new nordario.PrinoRiaUpdates();
            return WebSer.gfncAPP_SVR_IsDemoClient(GetUserData1Details("UID"));
        }

        public bool ChagePassword(string pOldPWD, string pNewPWD)
        {
            WebSer = new nordario.PrinoRiaUpdates();
            return WebSer.gfncAPP_SVR_UserChangePWD(GetUserData1Details("UID"), pOldPWD, pNewPWD);
        }

        public bool IsHeader_FooterAvailable(int pType)
        {
            WebSer = new nordario.PrinoRiaUpdates();
            // Keyed by the static menu code and the type, not by the user id.
            return WebSer.gfncAPP_SVR_CheckIs_Header_FooterAvailable(g_pMenuCode, pType);
        }
        #endregion

        #region SMS
        public Int64 gfnc_GetSMS_Cr()
        {
            return objclsAdminGernal.gfnc_GetSMS_Cr();
        }

        public Int64 gfnc_GetSMS_Cr_Allot()
        {
            return objclsAdminGernal.gfnc_GetSMS_Cr_Allot();
        }

        public bool gfnc_ReduceSMS_Cr(int pMsgCount)
        {
            WebSer = new nordario.PrinoRiaUpdates();
            // @p0 receives the message count and @p1 the client id, both as strings in that order.
            // A NULL credit counts as 0, so a credit of 100 with pMsgCount 3 becomes 97.
            // GetCurrentClientID makes its own service call before this one.
            return WebSer.gfnc_SVR_ExecuteQueryByCmd("UPDATE User_Registration SET nSMS_Cr=ISNULL(nSMS_Cr,0)-@p0 WHERE nClientID=@p1", "nordario_myschool", new string[] { pMsgCount.ToString(), GetCurrentClientID().ToString() });
        }
        #endregion

        #region Data
        public string TripleDESEncode(string value, string key)
        {
            WebSer = new nordario.PrinoRiaUpdates();
            return WebSer.gfncAPP_SVR_TripleDESEncode(value, key);
        }

        public string TripleDESDecode(string value, string key)
        {
            WebSer = new nordario.PrinoRiaUpdates();
            return WebSer.gfncAPP_SVR_TripleDESDecode(value, key);
        }

        public DataTable GetDataTable(string pStrSql, string pDBName)
        {
            WebSer = new nordario.PrinoRiaUpdates();
            return WebSer.gfncAPP_SVR_GetDataTable(pStrSql, pDBName);
        }

        public bool ExecuteQuery(string pStrSql, string pDBName)
        {
            WebSer = new nordario.PrinoRiaUpdates();
            return WebSer.gfncAPP_SVR_ExecuteQuery(pStrSql, pDBName);
        }

        public string GetSingleStringValueByQuery(string pStrSql, string pDBName)
        {
            WebSer = new nordario.PrinoRiaUpdates();
            return WebSer.GetSingleStringValueByQuery(pStrSql, pDBName);
        }

        public int GetSingleIntValueByQuery(string pStrSql, string pDBName)
        {
            // A null or non-numeric result gives 0, so it cannot be told apart from a real zero;
            // the Int64 variant below works the same way.
            int.TryParse(GetSingleStringValueByQuery(pStrSql, pDBName), out int pValue);
            return pValue;
        }

        public Int64 GetSingleInt64ValueByQuery(string pStrSql, string pDBName)
        {
            Int64.TryParse(GetSingleStringValueByQuery(pStrSql, pDBName), out Int64 pValue);
            return pValue;
        }

        /// <summary>
        /// Rows of the client's database as spinner items: column 0 the id, column 1 the text shown,
        /// column 2 (when there) a second value.
        /// </summary>
        public List<Merchant> GetSpinerItemListWithSelect(string pStrSql)
        {
            List<Merchant> pList = GetSpinerItemListWithOutSelect(pStrSql);
            // The placeholder with id 0 goes at index 0, so the list holds one more item than the
            // query returned rows.
            pList.Insert(0, new Merchant { MerchantId = 0, ShopName = "-- Select --", ShopNameValue2 = "" });
            return pList;
        }

        public List<Merchant> GetSpinerItemListWithOutSelect(string pStrSql)
        {
            List<Merchant> pList = new List<Merchant>();
            // The database name is "My" plus the client id, for example "My42" for client 42, or
            // "My0" when no client resolves.
            DataTable TempDT = GetDataTable(pStrSql, "My" + GetCurrentClientID());
            // A null table yields an empty list, or only the placeholder when called through the
            // with-select variant.
            if (TempDT != null)
            {
                foreach (DataRow drow in TempDT.Rows)
                {
                    pList.Add(new Merchant
                    {
                        MerchantId = Convert.ToInt64(drow[0]),
                        ShopName = drow[1].ToString(),
                        ShopNameValue2 = TempDT.Columns.Count > 2 ? drow[2].ToString() : ""
                    });
                }
            }
            return pList;
        }

        public List<Merchant> GetSpinerItemListWithOutSelect6ValuesByDT(DataTable pDT)
        {
            List<Merchant> pList = new List<Merchant>();
            foreach (DataRow drow in pDT.Rows)
            {
                pList.Add(new Merchant
                {
                    MerchantId = Convert.ToInt64(drow[0]),
                    ShopName = drow[1].ToString(),
                    ShopNameValue2 = drow[2].ToString(),
                    ShopNameValue3 = drow[3].ToString(),
                    ShopNameValue4 = drow[4].ToString(),
                    ShopNameValue5 = drow[5].ToString()
                });
            }
            return pList;
        }
        #endregion
    }
}
