/*
 * Lets an administrator write a notification with a subject and message and send it to everyone,
 * to chosen classes or to chosen students. Three radio buttons pick the audience; the "pModule"
 * intent extra sets which one starts checked, and class or student selections arrive as intent
 * extras. On submit, a master row is inserted with a reference ID built by HMACSHA512, its
 * nNotifyID is read back by that reference, one detail row per selected ID is added, and a push
 * goes out through clsStudentGernal. GetStudentCount keeps the shown recipient count in step with
 * the chosen audience, and a ten-second timer checks connectivity.
 */
using Android.App;
using Android.OS;
using System;
using System.Linq;
using Android.Widget;
using Android.Content;
using static System.Net.Mime.MediaTypeNames;
using System.Data;
using Android.Content.PM;
using Android.Views;
using Android.Graphics;
using Android.Net;
using Android.Conferences;
using Android.Media.TV;
using System.Timers;
using Android.Preferences;
using Android.InputMethodServices;
using Android.Util;
using System.Threading;
using Android.Support.V4.Content;
using Android.Gms.Common.Apis;
using System.IO;
using Android.Support.V4.App;
using Java.Text;
using Android.Provider;
using Android.Support.Annotation;
using Android.Text;
using static Android.Support.V4.Widget.SwipeRefreshLayout;

namespace JalteVex
{
    /// <summary>
    /// Admin screen for composing and sending notifications. State lives in the radio buttons and
    /// the activity's Intent extras rather than in fields.
    /// </summary>
    [Activity(Label = "ADMNotificationActivity", Icon = "@drawable/icon", Theme = "@style/MyTheme")]
    public class ADM_NotificationActivity : Activity
    {
        /// <summary>
        /// Starts as the default shared preferences. The logout handler swaps it for the private
        /// "PREF_NAME" file before clearing saved credentials.
        /// </summary>
        Android.Content.ISharedPreferences prefs = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context);
        /// <summary>
        /// Drives CheckConnection. OnResume replaces it with a new timer whenever the current one
        /// is not enabled.
        /// </summary>
        System.Timers.Timer timer = new System.Timers.Timer();
        clsGlobal objclsGlobal;
        clsStudentGernal objclsStudentGernal;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ADMNotificationLayout);

            // Polls connectivity every 10 seconds. Elapsed runs on a thread-pool thread, so
            // CheckConnection has to marshal its dialog to the UI thread.
            timer.Start();
            timer.Interval = 10000;
            timer.Elapsed += CheckConnection;

            ImageButton imgexit = FindViewById<ImageButton>(Resource.Id.imgexit);
            // Logout: blanks the user data held by clsGlobal, turns off "REMEMBER", empties the
            // stored USER and PASS in "PREF_NAME", then opens the login screen.
            imgexit.Click += delegate
            {
                objclsGlobal = new clsGlobal();
                objclsGlobal.SetUserData1Details("", "");

                prefs = Android.App.Application.Context.GetSharedPreferences("PREF_NAME", FileCreationMode.Private);
                var edit = prefs.Edit();
                edit.PutBoolean("REMEMBER", false);
                edit.PutString("USER", "");
                edit.PutString("PASS", "");
                edit.Apply();
                StartActivity(typeof(LoginActivity));
            };

            ImageButton imgNext = FindViewById<ImageButton>(Resource.Id.imgNext);
            RadioButton rbToAll = FindViewById<RadioButton>(Resource.Id.rbToAll);
            RadioButton rbToClass = FindViewById<RadioButton>(Resource.Id.rbToClass);
            RadioButton rbToStudent = FindViewById<RadioButton>(Resource.Id.rbToStudent);
            TextView txtStudentCount = FindViewById<TextView>(Resource.Id.txtStudentCount);
            
            // All three radio handlers recompute the recipient count, so the label follows every
            // change of audience.
            rbToAll.CheckedChange += delegate
            {
                GetStudentCount();
            };

            rbToClass.CheckedChange += delegate
            {
                GetStudentCount();
            };

            rbToStudent.CheckedChange += delegate
            {
                GetStudentCount();
            };

            // Next opens the class or student picker only. With "To All" checked it does nothing,
            // because no selection is needed.
            imgNext.Click += delegate
            {
                if (rbToClass.Checked == true)
                {
                    StartActivity(typeof(ADM_AddClassNotifiActivity));
                }
                else if (rbToStudent.Checked == true)
                {
                    StartActivity(typeof(ADM_AddStudentNotifiActivity));
                }
            };

            Button btnSubmit = FindViewById<Button>(Resource.Id.btnSubmit);

            // A missing extra becomes "" and falls to the else branch, so "To All" is the default.
            // These handlers are already registered, so setting Checked here can trigger
            // GetStudentCount before the explicit call below.
            string pModule = Intent.GetStringExtra("pModule") ?? "";
            if(pModule == "TO_CLASS")
            {
                rbToClass.Checked = true;
            }
            else if (pModule == "TO_STUDENT")
            {
                rbToStudent.Checked = true;
            }
            else
            {
                rbToAll.Checked = true;
            }

            objclsGlobal = new clsGlobal();
            // Fills the count label for the initial audience, including any IDs already in the
            // Intent extras.
            GetStudentCount();

            // Submit flow: validate both fields, insert the master row, and for class or student
            // audiences add detail rows. Then push, report the result, and clear the selection
            // extras and text fields.
            btnSubmit.Click += delegate
            {

                EditText txtSubject = FindViewById<EditText>(Resource.Id.txtSubject);
                EditText txtMessage = FindViewById<EditText>(Resource.Id.txtMessage);

                // Trim() == "" already covers the empty case, so whitespace-only input is rejected
                // as missing.
                if (txtSubject.Text.Trim() == "" || txtSubject.Text.Length == 0)
                {
                    AlertMsg("Warning", "Please Enter Subject");
                    return;
                }

                if (txtMessage.Text.Trim() == "" || txtMessage.Text.Length == 0)
                {
                    AlertMsg("Warning", "Please Enter Message");
                    return;
                }

                objclsGlobal = new clsGlobal();
                objclsStudentGernal = new clsStudentGernal();

                // The reference ID is the first 20 of the 128 hex characters from HMACSHA512. It
                // tags the new master row so that row's nNotifyID can be found again by cRefID.
                Random r = new Random();
                string refid = HMACSHA512(r.ToString() + DateTime.Now.ToString()).ToString().Substring(0, 20);
                if (rbToAll.Checked == true)
                {
                    // Inserts with type 'NTA'. Doubling single quotes keeps the SQL literals
                    // valid, and the subject is stored and pushed upper-cased. IS_Diary and nEmpID
                    // are 0, which the read-back queries in the other branches also require.
                    if (objclsGlobal.ExecuteQuery("INSERT INTO MySSTNotificationMaster(cSubject,cMessage,cNotifyType,nClientID,nCampusID,cSession,dEntryDate,IS_Diary,nEmpID,cRefID) VALUES('" + txtSubject.Text.ToUpper().Replace("'", "''") + "','" + txtMessage.Text.Replace("'", "''") + "','NTA'," + objclsGlobal.GetCurrentClientID() + "," + objclsGlobal.GetCurrentCampusID().ToString() + ",'" + objclsGlobal.GetCurrentSession() + "',GETDATE(),0,0,'" + refid + "')", "nordario_myschool") == true)
                    {
                        objclsStudentGernal.gfnc_SendGCM_NotificationToAll(txtSubject.Text.ToUpper(), txtMessage.Text, "SCHOOL_NOTIFY");
                        AlertMsg("Success", "Notification Send Successfuly");
                    }
                    else
                    {
                        AlertMsg("Critical", "Notification Can't be Send");
                    }
                }
                else if (rbToClass.Checked == true)
                {
                    // The same selection comes in two forms: an array used for the detail rows and
                    // a single string handed unchanged to the class push. A null or empty array
                    // stops the submit with a warning.
                    string[] pClassIDs = Intent.GetStringArrayExtra("pClassIDs");
                    string pNotificationClassIds = Intent.GetStringExtra("pStrClassIDs");
                    if (pClassIDs != null)
                    {
                        if (pClassIDs.Length == 0)
                        {
                            AlertMsg("Warning", "No Class Selected");
                            return;
                        }
                    }
                    else
                    {
                        AlertMsg("Warning", "No Class Selected");
                        return;
                    }


                    // Same insert as the "To All" branch, but with type 'NTC'. The detail rows
                    // need the generated nNotifyID, which is fetched next by refid.
                    if (objclsGlobal.ExecuteQuery("INSERT INTO MySSTNotificationMaster(cSubject,cMessage,cNotifyType,nClientID,nCampusID,cSession,dEntryDate,IS_Diary,nEmpID,cRefID) VALUES('" + txtSubject.Text.ToUpper().Replace("'", "''") + "','" + txtMessage.Text.Replace("'", "''") + "','NTC'," + objclsGlobal.GetCurrentClientID() + "," + objclsGlobal.GetCurrentCampusID().ToString() + ",'" + objclsGlobal.GetCurrentSession() + "',GETDATE(),0,0,'" + refid + "')", "nordario_myschool") == true)
                    {
                        Int64 nNotificationIdForClass = 0;
                        nNotificationIdForClass = objclsGlobal.GetSingleInt64ValueByQuery("SELECT nNotifyID FROM MySSTNotificationMaster WHERE nClientID=" + objclsGlobal.GetCurrentClientID() + " AND nCampusID=" + objclsGlobal.GetCurrentCampusID().ToString() + " AND cRefID='" + refid + "' AND ISNULL(IS_Diary,0)=0 AND ISNULL(nEmpID,0)=0", "nordario_myschool");
                        // A result of 0 or less means the row could not be found by refid. In that
                        // case no detail rows are written and no push is sent.
                        if (nNotificationIdForClass > 0)
                        {
                            // One MySSTNotificationDetails row per class, with nStudentInSessionId
                            // 0. Entries that don't parse as long are skipped, so ["4","x","9"]
                            // yields rows for classes 4 and 9 only.
                            for (int id = 0; id <= pClassIDs.Length - 1; id++)
                            {
                                long nClassID;
                                if (!long.TryParse(pClassIDs[id], out nClassID))
                                {
                                    continue;
                                }
                                objclsGlobal.ExecuteQuery("INSERT INTO MySSTNotificationDetails(nNotifyID,nClassID,nStudentInSessionId) VALUES(" + nNotificationIdForClass + "," + nClassID.ToString() + ",0)", "nordario_myschool");
                            }

                            // The push uses the string form of the IDs, not the parsed array, so
                            // unparseable entries skipped above are still passed here.
                            objclsStudentGernal.gfnc_SendGCM_NotificationToClass(pNotificationClassIds, txtSubject.Text.ToUpper(), txtMessage.Text, "SCHOOL_NOTIFY");
                            AlertMsg("Success", "Notification Send Successfuly");
                        }
                        else
                        {
                            AlertMsg("Critical", "Notification Can't be Send");
                        }
                    }
                    else
                    {
                        AlertMsg("Critical", "Notification Can't be Send");
                    }
                    // Resets the array entries to null. The extras themselves are removed after
                    // the branches.
                    System.Array.Clear(pClassIDs, 0, pClassIDs.Length);
                }
                else
                {
                    // Student audience: mirrors the class branch with type 'NTS'. Detail rows
                    // carry nClassID 0 and the student-in-session ID instead.
                    string[] pStudSessionIDs = Intent.GetStringArrayExtra("pStudSessionIDs");
                    string pNotificationStudSessionIds = Intent.GetStringExtra("pStrStudSessionIDs");
                    if (pStudSessionIDs != null)
                    {
                        if (pStudSessionIDs.Length == 0)
                        {
                            AlertMsg("Warning", "No Student Selected");
                            return;
                        }
                    }
                    else
                    {
                        AlertMsg("Warning", "No Student Selected");
                        return;
                    }


                    if (objclsGlobal.ExecuteQuery("INSERT INTO MySSTNotificationMaster(cSubject,cMessage,cNotifyType,nClientID,nCampusID,cSession,dEntryDate,IS_Diary,nEmpID,cRefID) VALUES('" + txtSubject.Text.ToUpper().Replace("'", "''") + "','" + txtMessage.Text.Replace("'", "''") + "','NTS'," + objclsGlobal.GetCurrentClientID() + "," + objclsGlobal.GetCurrentCampusID().ToString() + ",'" + objclsGlobal.GetCurrentSession() + "',GETDATE(),0,0,'" + refid + "')", "nordario_myschool") == true)
                    {
                        Int64 nNotificationIdForStudent = 0;
                        nNotificationIdForStudent = objclsGlobal.GetSingleInt64ValueByQuery("SELECT nNotifyID FROM MySSTNotificationMaster WHERE nClientID=" + objclsGlobal.GetCurrentClientID() + " AND nCampusID=" + objclsGlobal.GetCurrentCampusID().ToString() + " AND cRefID='" + refid + "' AND ISNULL(IS_Diary,0)=0 AND ISNULL(nEmpID,0)=0", "nordario_myschool");
                        if (nNotificationIdForStudent > 0)
                        {
                            for (int id = 0; id <= pStudSessionIDs.Length - 1; id++)
                            {
                                long nStudentInSessionId;
                                if (!long.TryParse(pStudSessionIDs[id], out nStudentInSessionId))
                                {
                                    continue;
                                }
                                objclsGlobal.ExecuteQuery("INSERT INTO MySSTNotificationDetails(nNotifyID,nClassID,nStudentInSessionId) VALUES(" + nNotificationIdForStudent + ",0," + nStudentInSessionId.ToString() + ")", "nordario_myschool");
                            }

                            objclsStudentGernal.gfnc_SendGCM_NotificationToStudent(pNotificationStudSessionIds, txtSubject.Text.ToUpper(), txtMessage.Text, "SCHOOL_NOTIFY");
                            AlertMsg("Success", "Notification Send Successfuly");
                        }
                        else
                        {
                            AlertMsg("Critical", "Notification Can't be Send");
                        }
                    }
                    else
                    {
                        AlertMsg("Critical", "Notification Can't be Send");
                    }
                    System.Array.Clear(pStudSessionIDs, 0, pStudSessionIDs.Length);
                }

                // Removing all four extras means the next submit or count finds null selections. A
                // class or student send then warns "No ... Selected" until a new selection
                // arrives.
                Intent.RemoveExtra("pStrStudSessionIDs");
                Intent.RemoveExtra("pStrClassIDs");
                Intent.RemoveExtra("pStudSessionIDs");
                Intent.RemoveExtra("pClassIDs");


                txtSubject.Text = "";
                txtMessage.Text = "";
            };
        }

        /// <summary>
        /// Encodes the input as ASCII and hashes it with an HMACSHA512 whose parameterless
        /// constructor generates a random key. The output therefore varies between calls even for
        /// equal input. Each of the 64 hash bytes becomes two uppercase hex digits (a byte of 10
        /// gives "0A"), for a 128-character string.
        /// </summary>
        string HMACSHA512(string pValue)
        {
            System.Text.ASCIIEncoding ascii = new System.Text.ASCIIEncoding();
            byte[] keyBytes = ascii.GetBytes(pValue);
            System.Security.Cryptography.HMACSHA512 HMACSHA512 = new System.Security.Cryptography.HMACSHA512();
            byte[] hashValue = HMACSHA512.ComputeHash(keyBytes);
            string hex_hashvalue = "";
            for (int i = 0; i <= hashValue.Length - 1; i++)
            {
                hex_hashvalue += hashValue[i].ToString("X2");
            }

            return hex_hashvalue;
        }

        protected override void OnPause()
        {
            base.OnPause();
            // The timer is disposed whenever the activity leaves the foreground, so no
            // connectivity checks run while paused.
            timer.Dispose();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Recreates and restarts the 10-second check whenever the existing timer is not
            // running.
            if (!timer.Enabled)
            {
                timer = new System.Timers.Timer(10000);
                timer.Elapsed += CheckConnection;
                timer.Start();
            }
        }

        /// <summary>
        /// Base back handling is not called. Back stops the timer and opens the admin home screen
        /// instead of finishing this activity.
        /// </summary>
        public override void OnBackPressed()
        {
            timer.Dispose();
            timer.Stop();

            this.StartActivity(typeof(ADM_Home_Act));
        }

        /// <summary>
        /// Runs on the timer's thread. When gfnc_CheckInternet reports no connection, it shows the
        /// dialog on the UI thread. An "OK" result finishes every activity in the task and exits
        /// the process, and any other result leaves the app running.
        /// </summary>
        async void CheckConnection(object sender, ElapsedEventArgs e)
        {
            if (clsGlobal.gfnc_CheckInternet() == false)
            {
                RunOnUiThread(async () =>
                {
                    string strYes = await clsGlobal.DialogMSG(this, "No Internet Connection", "Make sure that Wi-Fi or mobile data is turned On, then try again.", "OK", "", true);
                    switch (strYes)
                    {
                        case "OK":
                            FinishAffinity();
                            Java.Lang.JavaSystem.Exit(0);
                            break;
                    }
                });
            }
        }

        /// <summary>
        /// Sets the label to 0, then overwrites it for the checked audience. "To All" counts
        /// non-cancelled students for the current campus and session in the client's "My"+clientID
        /// database.
        /// </summary>
        void GetStudentCount()
        {           
            RadioButton rbToAll = FindViewById<RadioButton>(Resource.Id.rbToAll);
            RadioButton rbToClass = FindViewById<RadioButton>(Resource.Id.rbToClass);
            RadioButton rbToStudent = FindViewById<RadioButton>(Resource.Id.rbToStudent);
            TextView txtStudentCount = FindViewById<TextView>(Resource.Id.txtStudentCount);

            objclsGlobal = new clsGlobal();
            txtStudentCount.Text = "No. of Student : 0";
            if (rbToAll.Checked == true)
            {           
                txtStudentCount.Text = "No. of Student : " + objclsGlobal.GetSingleInt64ValueByQuery("SELECT ISNULL(COUNT(nStudentInSessionId),0) AS pCount FROM GetStudentFullName WHERE nCampusID=" + objclsGlobal.GetCurrentCampusID().ToString() + " AND cSession='" + objclsGlobal.GetCurrentSession() + "' AND bCancelflag<>1", "My" + objclsGlobal.GetCurrentClientID());
            }
            else if (rbToClass.Checked == true)
            {
                // Class audience: builds a comma list of the numeric IDs for an IN clause.
                // ["12","x","15"] gives "12,15," and trimming gives "12,15". With no valid ID, no
                // query runs and the label stays at 0.
                string[] pClassIDs = Intent.GetStringArrayExtra("pClassIDs");
                if (pClassIDs != null)
                {
                    if (pClassIDs.Count() > 0)
                    {
                        string pClassIDList = string.Empty;
                        for (int i = 0; i <= pClassIDs.Length - 1; i++)
                        {
                            long nClassID;
                            if (long.TryParse(pClassIDs[i], out nClassID))
                            {
                                pClassIDList = pClassIDList + nClassID.ToString() + ",";
                            }
                        }
                        if (pClassIDList.Length > 0)
                        {
                            pClassIDList = pClassIDList.Remove(pClassIDList.Length - 1, 1);
                            txtStudentCount.Text = "No. of Student : " + objclsGlobal.GetSingleInt64ValueByQuery("SELECT ISNULL(COUNT(nStudentInSessionId),0) AS pCount FROM GetStudentFullName WHERE nCampusID=" + objclsGlobal.GetCurrentCampusID().ToString() + " AND cSession='" + objclsGlobal.GetCurrentSession() + "' AND nClassID IN(" + pClassIDList + ") AND bCancelflag<>1", "My" + objclsGlobal.GetCurrentClientID());
                        }
                    }
                }
            }
            else
            {
                // Student audience: the count is just the number of array entries, without parsing
                // or a query. A null or empty array keeps 0.
                string[] pStudSessionIDs = Intent.GetStringArrayExtra("pStudSessionIDs");
                if (pStudSessionIDs != null)
                {
                    if (pStudSessionIDs.Count() > 0)
                    {
                        txtStudentCount.Text = "No. of Student : " + pStudSessionIDs.Count().ToString() ;
                    }
                }
            }
        }

        /// <summary>
        /// Shows a plain dialog with no buttons, so the user dismisses it by touching outside or
        /// pressing back. Callers return right after it, without waiting for it to close.
        /// </summary>
        public void AlertMsg(string pTitle, string pMSG)
        {
            AlertDialog alertDiag = new AlertDialog.Builder(this).Create();
            alertDiag.SetMessage(pMSG);
            alertDiag.SetTitle(pTitle);
            alertDiag.Show();
        }
    }
}
