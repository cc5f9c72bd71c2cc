/*
 * Lets the user write an SMS, optionally prefixed with a category template, and send it in batches
 * to mobile numbers handed over in the Intent. The "pModule" and "pMobileNos" extras preselect the
 * recipient group and supply the numbers, and the Next button opens the contact picker for the
 * checked group. The template spinner stores the chosen category ID in pTemplateID. The Send
 * handler reads that ID to fetch the template text, checks SMS credits per batch and passes each
 * batch to clsSendSMS. A 10-second timer checks connectivity and can shut the app down; OnPause
 * disposes it and OnResume recreates it.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Graphics;
using Android.Media;
using Android.Widget;
using System;
using Android.Provider;
using System.Data.SqlClient;
using System.IO;
using Android.Support.V4.Widget;
using Android.Text;
using Android.Util;
using System.Collections.Generic;
using Android.Content.PM;
using Android.Net;
using Android.Graphics.Drawables;
using Android.Preferences;
using Android.Support.V4.View;
using Android.Webkit;
using WebChromeClient = Android.Webkit.WebChromeClient;
using Java.IO;
using JalteVex.Class;
using Java.Net;
using Android.Telephony;
using System.Linq;
using Merchant = JalteVex.Class.Merchant;
using System.Timers;

namespace JalteVex
{
    [Activity(Label = "ADMSendSMSActivity", Icon = "@drawable/icon", Theme = "@style/MyTheme")]
    public class ADM_SendSMSActivity : Activity
    {
        clsGlobal objclsGlobal;
        clsSendSMS objclsSendSMS;
        /// <summary>
        /// Category ID of the chosen template, set by spinner_ItemSelected. A value of 0 or less
        /// means the send handler adds no template text.
        /// </summary>
        int pTemplateID = 0;
        /// <summary>
        /// Holds the spinner items in adapter order, so a selected position indexes straight into
        /// this list.
        /// </summary>
        private List<Merchant> pTemplateList;
        private ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context);
        /// <summary>
        /// Connectivity timer. OnPause disposes it and OnResume may replace it, so this field can
        /// point to a new instance after a resume.
        /// </summary>
        System.Timers.Timer timer = new System.Timers.Timer();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.ADM_SendSMSLayout);
            // Fires CheckConnection every 10 seconds on a thread-pool thread, not on the UI
            // thread.
            timer.Start();
            timer.Interval = 1000 * 10;
            timer.Elapsed += CheckConnection;
            ImageButton ibtnLogout = FindViewById<ImageButton>(Resource.Id.btnLogout);
            // Logout clears the in-memory user details and resets the remember flag, user and
            // password in the "PREF_NAME" preferences, then opens LoginActivity without finishing
            // this activity.
            ibtnLogout.Click += delegate
            {
                objclsGlobal = new clsGlobal();
                objclsGlobal.SetUserData1Details("", "");
                // Saving Login Data
                prefs = Android.App.Application.Context.GetSharedPreferences("PREF_NAME", FileCreationMode.Private);
                ISharedPreferencesEditor editor = prefs.Edit();
                editor.PutBoolean("REMEMBER", false);
                editor.PutString("USER", "");
                editor.PutString("PASS", "");
                editor.Apply();
                StartActivity(typeof(LoginActivity));
            };
            objclsGlobal = new clsGlobal();
            pTemplateList = new List<Merchant>();            
            // Lists active templates joined with their category names and skips any message text
            // containing a dollar sign. The same list backs the adapter, so positions match
            // pTemplateList.
            pTemplateList = objclsGlobal.GetSpinerItemListWithSelect("Select Distinct SMSGetSMS.nCategoryId,SMSCategoryMaster.cCategoryName,cMsgString from SMSGetSMS inner join SMSCategoryMaster on SMSGetSMS.nCategoryId=SMSCategoryMaster.nCategoryId where SMSGetSMS.Is_Active=1 and cMsgString NOT LIKE '%$%'");
            ArrayAdapter<Merchant> TemplateAdapter = new ArrayAdapter<Merchant>(this, Android.Resource.Layout.SimpleSpinnerItem, pTemplateList);
            Spinner spnrTemplate = FindViewById<Spinner>(Resource.Id.SpinnerTemplate);
            spnrTemplate.ItemSelected += spinner_ItemSelected;
            spnrTemplate.Adapter = TemplateAdapter;

            ImageButton ibtnNext = FindViewById<ImageButton>(Resource.Id.btnNext);

            RadioButton rbStudentSMS = FindViewById<RadioButton>(Resource.Id.rbStud);
            RadioButton rbEmployeeSMS = FindViewById<RadioButton>(Resource.Id.rbEmployeeSMS);
            RadioButton rbOtherSMS = FindViewById<RadioButton>(Resource.Id.rbOtherSMS);

            ibtnNext.Click += delegate
            {
                // Opens the contact picker for the checked recipient group; the student picker is
                // the fallback when neither of the other two is checked.
                if (rbStudentSMS.Checked)
                    StartActivity(typeof(ADM_AddStudContactActivity));
                else if (rbEmployeeSMS.Checked)
                    StartActivity(typeof(ADM_AddEmpContactActivity));
                else
                    StartActivity(typeof(ADM_AddOtherContactActivity));
            };
            Button btnSend = FindViewById<Button>(Resource.Id.btnSend);
            string pModule = Intent.GetStringExtra("pModule");
            // Restores the recipient group from the "pModule" extra; a missing or unknown value
            // selects students.
            if(pModule =="OTHER")
                rbOtherSMS.Checked = true;
            else if(pModule=="EMPLOYEE")
                rbEmployeeSMS.Checked = true;
            else
                rbStudentSMS.Checked = true;

            string[] pMobileNos = Intent.GetStringArrayExtra("pMobileNos");

            TextView lblNoOfRecords = FindViewById<TextView>(Resource.Id.lblnoofcontact);
            // The count covers every passed entry, including entries that are not 10 characters
            // long and are skipped on send, so it can exceed the number actually messaged.
            if (pMobileNos != null)
            {
                if (pMobileNos.Count() > 0)
                {
                    lblNoOfRecords.Text = "No. of contact found : " + pMobileNos.Count().ToString();
                }
                else
                {
                    lblNoOfRecords.Text = "No. of contact found : 0";
                }
            }
            else
            {
                lblNoOfRecords.Text = "No. of contact found : 0";
            }

            btnSend.Click += delegate 
            {
                EditText etxMsg = FindViewById<EditText>(Resource.Id.editTextmMsgMessage);
                string[] pMobileNosS = Intent.GetStringArrayExtra("pMobileNos");
                string Mobilenos = "";
                int icnt = 0;
                string pTemplateString = "";
                objclsGlobal = new clsGlobal();
                // Template text is read at send time and placed before the typed message. An empty
                // template stops the send, while no template ID sends the typed text alone.
                if (pTemplateID > 0)
                {
                    pTemplateString = objclsGlobal.GetSingleStringValueByQuery("Select cMsgString from SMSGetSMS inner join SMSCategoryMaster on SMSGetSMS.nCategoryId=SMSCategoryMaster.nCategoryId where SMSGetSMS.Is_Active=1 and SMSGetSMS.nCategoryId=" + pTemplateID.ToString(), "My" + objclsGlobal.GetCurrentClientID().ToString());
                    if (pTemplateString.Length == 0 || pTemplateString.Trim() == "")
                    {
                        AlertMsg("Warning", "Selected SMS Template is empty or not set default SMS");
                        return;
                    }
                }
                if (etxMsg.Text.Trim() == "" || etxMsg.Text.Length == 0)
                {
                    AlertMsg("Warning", "Please Enter Message");
                    return;
                }
                // At least one entry must be exactly 10 characters long, because that is the only
                // length the batching below accepts.
                if (pMobileNosS != null)
                {
                    if (pMobileNosS.Count(n => n.Length == 10) == 0)
                    {
                        AlertMsg("Warning", "No Contacts found");
                        return;
                    }
                }
                else
                {
                    AlertMsg("Warning", "No Contacts found");
                    return;
                }
                // Builds batches of up to 100 valid numbers. iCntJ is the next entry to scan and
                // carries across outer passes, and icnt counts the numbers in the current batch.
                // Each full batch consumes at least 100 entries, so iCntPart + 1 passes are
                // enough. With 250 valid numbers, iCntPart is 2: passes 0 and 1 send 100 each, and
                // pass 2 gathers the last 50 for the block after the loop.
                int iCntPart = pMobileNosS.Length / 100, iCntJ = 0;
                for (int i = 0; i <= iCntPart && iCntJ < pMobileNosS.Length; i++)
                {
                    icnt = 0;
                    for (int j = iCntJ; j < pMobileNosS.Length; j++)
                    {
                        iCntJ++;
                        if (pMobileNosS[j].Length == 10)
                        {
                            // Each kept number gets "91" in front and a comma after it; the final
                            // comma is removed before sending.
                            Mobilenos = Mobilenos + "91" + pMobileNosS[j] + ",";
                            icnt++;
                            if (icnt == 100)
                            {
                                if (Mobilenos.Length > 0)
                                {
                                    Mobilenos = Mobilenos.Remove(Mobilenos.Length - 1, 1);
                                    // Credits are reloaded before every batch and compared with
                                    // the count gfn_SMSCount gives for this text and recipient
                                    // count. A shortfall returns here after any earlier batches
                                    // were already sent, with the Intent extras still in place.
                                    clsGlobal.gnSMS_Cr = objclsGlobal.gfnc_GetSMS_Cr();
                                    clsGlobal.gnSMS_Cr_Allot = objclsGlobal.gfnc_GetSMS_Cr_Allot();
                                    int iSMSCounts = clsGlobal.gfn_SMSCount(etxMsg.Text.ToString(), icnt);

                                    if (clsGlobal.gnSMS_Cr >= iSMSCounts)
                                    {
                                        objclsSendSMS = new clsSendSMS();
                                        objclsSendSMS.SendMessage(Mobilenos, pTemplateString + etxMsg.Text.ToString(), iSMSCounts);
                                        Mobilenos = "";
                                        // Emptying Mobilenos before the break tells the block
                                        // after the loop that this batch has already gone out.
                                        break;
                                    }
                                    else
                                    {
                                        AlertMsg("Warning", "You not have Enough SMS Credits");
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }

                // Sends the partial last batch. With exactly 200 valid numbers, the second pass
                // ends on a full batch: icnt stays 100 but Mobilenos is empty, so this check
                // blocks a repeat send.
                if (icnt > 0 && Mobilenos.Length > 0)
                {
                    Mobilenos = Mobilenos.Remove(Mobilenos.Length - 1, 1);
                    clsGlobal.gnSMS_Cr = objclsGlobal.gfnc_GetSMS_Cr();
                    clsGlobal.gnSMS_Cr_Allot = objclsGlobal.gfnc_GetSMS_Cr_Allot();
                    int iSMSCounts = clsGlobal.gfn_SMSCount(etxMsg.Text.ToString(), icnt);
                    if (clsGlobal.gnSMS_Cr >= iSMSCounts)
                    {
                        objclsSendSMS = new clsSendSMS();
                        objclsSendSMS.SendMessage(Mobilenos, pTemplateString + etxMsg.Text.ToString(), iSMSCounts);
                        Mobilenos = "";

                    }
                    else
                    {
                        AlertMsg("Warning", "You not have Enough SMS Credits");
                        return;
                    }
                }

                // After the extra is removed, a second Send press reads null and stops with "No
                // Contacts found" instead of messaging the same numbers again.
                Intent.RemoveExtra("pMobileNos");
                Array.Clear(pMobileNosS, 0, pMobileNosS.Length);

                lblNoOfRecords.Text = "No. of contact found : 0";
                etxMsg.Text = "";
                AlertMsg("Success", "Message Send Successfuly");                
            };
        }

        private void spinner_ItemSelected(object sender, Android.Widget.AdapterView.ItemSelectedEventArgs e)
        {
            // MerchantId is parsed as an integer, so a non-numeric ID throws here.
            pTemplateID = int.Parse(pTemplateList.ElementAt(e.Position).MerchantId.ToString());
        }
        /// <summary>
        /// Runs on the timer thread, so the dialog is posted to the UI thread. Confirming with OK
        /// finishes every activity in the task and ends the process.
        /// </summary>
        async void CheckConnection(object sender, ElapsedEventArgs e)
        {
            if (!clsGlobal.gfnc_CheckInternet())
            {
                RunOnUiThread(async () =>
                {
                    string result = await clsGlobal.DialogMSG(this, "No Internet Connection", "Make sure that Wi-Fi or mobile data is turned On, then try again.", "OK", "", true);
                    if ("OK" == result) 
                    {
                        FinishAffinity();
                        Java.Lang.JavaSystem.Exit(0);
                    }
                });
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
            // Disposing stops the timer, so Enabled reads false on the next OnResume.
            timer.Dispose();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // On the first resume after OnCreate, the original timer is still enabled and is kept.
            // After a pause, a new 10-second timer with the same handler replaces the disposed
            // one.
            if (!timer.Enabled)
            {
                timer = new System.Timers.Timer(10000);
                timer.Elapsed += CheckConnection;
                timer.Start();
            }
        }

        public override void OnBackPressed()
        {
            // The base OnBackPressed is not called, so Back opens the home screen instead of
            // finishing this activity.
            timer.Dispose();
            timer.Stop();
            StartActivity(typeof(ADM_Home_Act));
        }
        /// <summary>
        /// Shows a title and message with no buttons; the user closes the dialog through the
        /// default cancel behaviour, such as Back or a touch outside it.
        /// </summary>
        public void AlertMsg(string pTitle, string pMSG)
        {
            AlertDialog alertDialog = null;
            alertDialog = new AlertDialog.Builder(this).Create();
            alertDialog.SetMessage(pMSG);
            alertDialog.SetTitle(pTitle);
            alertDialog.Show();
        }
    }
}
