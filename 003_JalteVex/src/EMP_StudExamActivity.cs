/*
 * Marks entry through four cascading spinners: class, exam, subject, sub-subject. Each selection
 * stores its ID, resets the IDs below it and loads the next list, taking the CBSE or RBSE call
 * according to IsCBSE. Picking a class also loads its students. Set Marks stores the box's value
 * on the current student and moves to the next, and Save writes only students with marks after the
 * lock check passes. The load at the end of OnCreate sets pEmpID, pCampusID and pSession, which
 * every handler passes on.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using JalteVex.Class;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace JalteVex
{
    [Activity(Label = "EMP_StudExamActivity", Theme = "@style/AppTheme")]
    public class EMP_StudExamActivity : EMP_BaseActivity
    {
        /// <summary>
        /// Students reuse Merchant: MerchantId is nStudentInSessionId, ShopNameValue2 the roll
        /// number and name, ShopNameValue3 the typed marks ("" for none) and ShopName the row text.
        /// For exams, ShopNameValue2 holds the third field, the exam group.
        /// </summary>
        List<Merchant> pClassName = new List<Merchant>(), pExamName = new List<Merchant>(), pSubject = new List<Merchant>(), pSubSubject = new List<Merchant>(), pStudents = new List<Merchant>();
        ListView lvStudents;
        EditText etxMarks;
        /// <summary>
        /// pPos is the index of the student the marks box edits; a value equal to pStudents.Count
        /// means none.
        /// </summary>
        int pEmpID, pCampusID, pClassID, pExamID, pSubjectID, pSubSubjectID, pPos;
        string pSession;

        /// <summary>
        /// The RBSE screen; EMP_StudCBSE_ExamActivity is the same screen over the CBSE lists.
        /// </summary>
        protected virtual bool IsCBSE => false;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentAndWatch(Resource.Layout.EMP_StudExamLayout);

            Spinner spinnerClass = FindViewById<Spinner>(Resource.Id.spinnerClass);
            Spinner spinnerExam = FindViewById<Spinner>(Resource.Id.spinnerExam);
            Spinner spinnerSubject = FindViewById<Spinner>(Resource.Id.spinnerSubject);
            Spinner spinnerSubSubject = FindViewById<Spinner>(Resource.Id.spinnerSubSubject);
            lvStudents = FindViewById<ListView>(Resource.Id.lvStudents);
            etxMarks = FindViewById<EditText>(Resource.Id.etxMarks);

            spinnerClass.ItemSelected += (sender, e) =>
            {
                // Position 0 is the "-- Select --" item with ID 0; picking it leaves the exam list
                // holding only that item and the students empty.
                pClassID = (int)pClassName[e.Position].MerchantId;
                // Resets the lower IDs so a save cannot use an exam or subject from the previous
                // class.
                pExamID = pSubjectID = pSubSubjectID = 0;
                RunWithLoading(() =>
                {
                    // Width 3 keeps a third field per exam; for "7!@SPLTID@!Half
                    // Yearly!@SPLTID@!2" the exam has ID 7 and group "2", which Save parses.
                    pExamName = WithSelect(pClassID == 0 ? "" : IsCBSE ? objclsEmployeeGernal.FillExamNameAccordingToClassCBSE(pClassID, pSession, pCampusID)
                        : objclsEmployeeGernal.FillExamNameAccordingToClassRBSE(pClassID, pSession, pCampusID), 3);
                    pStudents = new List<Merchant>();
                    if (pClassID > 0)
                    {
                        foreach (DataRow dr in objclsEmployeeGernal.FillStudentAttendanceList(pClassID).Rows)
                        {
                            // Every student starts with no marks entered.
                            pStudents.Add(new Merchant { MerchantId = Convert.ToInt64(dr["nStudentInSessionId"]), ShopNameValue2 = dr["nRollNo"].ToString() + ". " + dr["cStudentName"].ToString(), ShopNameValue3 = "" });
                        }
                    }
                }, () => { spinnerExam.Adapter = Adapter(pExamName); ShowStudents(0); });
            };
            spinnerExam.ItemSelected += (sender, e) =>
            {
                pExamID = (int)pExamName[e.Position].MerchantId;
                pSubjectID = pSubSubjectID = 0;
                RunWithLoading(() => pSubject = WithSelect(pExamID == 0 ? "" : IsCBSE
                    ? objclsEmployeeGernal.FillTeacherExamSubjectAccordingClassIDCBSE(pExamID, pClassID, pEmpID, pCampusID, pSession)
                    : objclsEmployeeGernal.FillTeacherExamSubjectAccordingClassIDRBSE(pExamID, pClassID, pEmpID, pCampusID, pSession)), () => spinnerSubject.Adapter = Adapter(pSubject));
            };
            spinnerSubject.ItemSelected += (sender, e) =>
            {
                pSubjectID = (int)pSubject[e.Position].MerchantId;
                RunWithLoading(() =>
                {
                    // No "-- Select --" here; an empty reply, including subject ID 0, gives an
                    // empty list.
                    pSubSubject = GetListBySplit(pSubjectID == 0 ? "" : IsCBSE
                        ? objclsEmployeeGernal.FillExamSubSubAccClassAndSubjectIDCBSE(pClassID, pExamID, pSubjectID, pCampusID, pSession)
                        : objclsEmployeeGernal.FillExamSubSubAccClassAndSubjectIDRBSE(pClassID, pExamID, pSubjectID, pCampusID, pSession));
                    if (pSubSubject.Count == 0)
                    {
                        // The "-- None --" item makes sub-subject 0 a valid choice, so subjects
                        // without sub-subjects can still be saved.
                        pSubSubject.Add(new Merchant { MerchantId = 0, ShopName = "-- None --" });
                    }
                    // Set straight away so Save has a value even before the sub-subject spinner
                    // reports a selection.
                    pSubSubjectID = (int)pSubSubject[0].MerchantId;
                }, () => spinnerSubSubject.Adapter = Adapter(pSubSubject));
            };
            spinnerSubSubject.ItemSelected += (sender, e) =>
            {
                pSubSubjectID = (int)pSubSubject[e.Position].MerchantId;
                // Marks belong to one sub-subject, so switching clears everything typed so far.
                pStudents.ForEach(m => m.ShopNameValue3 = "");
                ShowStudents(0);
            };
            lvStudents.ItemClick += (sender, e) => ShowStudents(e.Position);

            Button btnSetMarks = FindViewById<Button>(Resource.Id.btnSetMarks);
            btnSetMarks.Click += delegate
            {
                // True when the list is empty or the last student has been passed.
                if (pPos >= pStudents.Count)
                {
                    AlertMsg("Warning", "No Student Selected");
                    return;
                }
                // An empty box is allowed and clears that student's marks; anything else must
                // parse as a decimal, so "45.5" passes and "4a" is rejected.
                if (etxMarks.Text.Trim() != "" && !decimal.TryParse(etxMarks.Text.Trim(), out _))
                {
                    AlertMsg("Warning", "Please Enter Valid Marks");
                    return;
                }
                pStudents[pPos].ShopNameValue3 = etxMarks.Text.Trim();
                // After the last student pPos equals Count, the box clears and a further press
                // gives the warning.
                ShowStudents(pPos + 1);
            };

            Button btnSave = FindViewById<Button>(Resource.Id.btnSave);
            btnSave.Click += delegate
            {
                // The sub-subject is not checked because ID 0 is a valid choice.
                if (pClassID == 0 || pExamID == 0 || pSubjectID == 0)
                {
                    AlertMsg("Warning", "Please Select Class, Exam and Subject");
                    return;
                }
                // Students left blank are not written, so any marks they already have stay as they
                // are.
                List<Merchant> pMarks = pStudents.Where(m => m.ShopNameValue3 != "").ToList();
                if (pMarks.Count == 0)
                {
                    AlertMsg("Warning", "Please Enter Marks");
                    return;
                }
                // The group comes from the selected exam's third field; pSaved starts at -1, which
                // stays only when entry is closed and nothing is written.
                int pExamGroupID = int.Parse(pExamName.First(m => m.MerchantId == pExamID).ShopNameValue2), pSaved = -1;
                RunWithLoading(() =>
                {
                    if (!(IsCBSE ? objclsEmployeeGernal.IsMarksEntryClosedCBSE(pExamGroupID, pExamID) : objclsEmployeeGernal.IsMarksEntryClosedRBSE(pExamGroupID, pExamID)))
                    {
                        nordario.PrinoRiaUpdates WebSer = new nordario.PrinoRiaUpdates();
                        string pDB = "My" + new clsGlobal().GetCurrentClientID().ToString();
                        // Delete then insert per student makes a repeat save replace the marks;
                        // Count counts only calls that return true, and marks go as the typed
                        // text.
                        pSaved = pMarks.Count(m => WebSer.gfnc_SVR_ExecuteQueryByCmd("DELETE FROM ExamMarks WHERE nExamID=@p0 AND nStudentInSessionId=@p1 AND nSubjectID=@p2 AND nSubSubjectID=@p3;"
                            + " INSERT INTO ExamMarks(nExamID,nStudentInSessionId,nSubjectID,nSubSubjectID,nMarks) VALUES(@p0,@p1,@p2,@p3,@p4)", pDB,
                            new string[] { pExamID.ToString(), m.MerchantId.ToString(), pSubjectID.ToString(), pSubSubjectID.ToString(), m.ShopNameValue3 }));
                    }
                }, () =>
                {
                    if (pSaved < 0)
                    {
                        AlertMsg("Warning", "Marks Entry is Closed for this Exam");
                    }
                    else
                    {
                        AlertMsg(pSaved == pMarks.Count ? "Success" : "Critical", pSaved == pMarks.Count ? "Marks Saved for " + pSaved.ToString() + " Students" : "Marks Can't be Saved");
                    }
                });
            };

            // Runs after the handlers are attached and sets the IDs and session they pass to every
            // list call.
            RunWithLoading(() =>
            {
                objclsGlobal = new clsGlobal();
                pEmpID = objclsEmployeeGernal.GetCurrentEmployeeID();
                pCampusID = objclsGlobal.GetCurrentCampusID();
                pSession = objclsGlobal.GetCurrentSession();
                pClassName = WithSelect(objclsEmployeeGernal.FillAllClassNameByTeacherID(pEmpID));
            }, () => spinnerClass.Adapter = Adapter(pClassName));
        }

        /// <summary>
        /// Prepends an item with ID 0, so even an empty reply gives a one-item list, and ID 0 means
        /// nothing chosen in every handler.
        /// </summary>
        List<Merchant> WithSelect(string pList, int pWidth = 2)
        {
            List<Merchant> pItems = GetListBySplit(pList, pWidth);
            pItems.Insert(0, new Merchant { MerchantId = 0, ShopName = "-- Select --" });
            return pItems;
        }

        ArrayAdapter<Merchant> Adapter(List<Merchant> pList)
        {
            return new ArrayAdapter<Merchant>(this, Android.Resource.Layout.SimpleSpinnerItem, pList);
        }

        /// <summary>
        /// Each row shows the student and the marks set; pSelected is the student whose marks the box edits.
        /// </summary>
        void ShowStudents(int pSelected)
        {
            pPos = pSelected;
            foreach (Merchant m in pStudents)
            {
                // Rebuilds each row's text from name and marks, for example "12. Name : 45", or
                // "12. Name : " when no marks are set.
                m.ShopName = m.ShopNameValue2 + " : " + m.ShopNameValue3;
            }
            // A new adapter is made on every call so the changed row texts are shown.
            lvStudents.Adapter = new ArrayAdapter<Merchant>(this, Android.Resource.Layout.SimpleListItem1, pStudents);
            etxMarks.Text = pPos < pStudents.Count ? pStudents[pPos].ShopNameValue3 : "";
            FindViewById<TextView>(Resource.Id.txtStudent).Text = pPos < pStudents.Count ? pStudents[pPos].ShopNameValue2 : "";
        }
    }
}
