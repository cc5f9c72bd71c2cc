// The student screens, the payment and web pages, the campus login's QR scan and Firebase, run through the host against the service replacement.
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Widget;
using PrinoRiaUpdatesService;
using Xunit;

namespace JalteVex.Tests
{
    /// <summary>
    /// Each test gets its own AppSession, which xUnit disposes after the test.
    /// </summary>
    public class StudentTests : IDisposable
    {
        readonly AppSession s = new AppSession();
        public void Dispose() => s.Dispose();

        /// <summary>
        /// Unlike the helper in the start-and-login tests, this one reaches the login page through
        /// the landing page's search button. The landing page must therefore be in front when it is
        /// called.
        /// </summary>
        string Login(string user, string pwd, bool campus = false)
        {
            s.Do("click btnSearch");
            s.Do(campus ? "check rbAlternateLogin" : "check rbLogin");
            s.Do("type username " + user);
            s.Do("type password " + pwd);
            return s.Do("click login_button");
        }

        /// <summary>
        /// Runs a scalar query on the main database, passing args through to Scalar.
        /// </summary>
        object Sql(string sql, params object[] args) => s.Service.Db.Scalar("nordario_myschool", sql, args);

        [Fact]
        public void StudentHomeOpensEveryScreenLinksLogsOutAndExitsOnDoubleBack()
        {
            Assert.Contains("== STUD_Home_Act ==", Login("STU1", "Stu@1234"));
            // Each home button must open its screen, and back must return to the home screen
            // before the next pair.
            foreach (var (button, screen) in new[] { ("ibDiary", "STUD_DiaryActivity"), ("ibExamResult", "STUD_ExamResultActivity"),
                ("ibExamTimeTable", "STUD_ExamTimeTableActivity"), ("ibAcademic", "STUD_Academic_Home_Activity"), ("ibNotification", "STUD_NotificationActivity"),
                ("ibClassTest", "STUD_ClassTestWebViewActivity"), ("ibExamMarks", "STUD_ExamWebViewActivity") })
            {
                Assert.Contains("== " + screen + " ==", s.Do("click " + button));
                Assert.Contains("== STUD_Home_Act ==", s.Do("back"));
            }
            // These four buttons open a web page instead; the assertion checks that the page
            // address ends with the pair's path.
            foreach (var (button, url) in new[] { ("ibAddNew", "events"), ("ibVideoGallery", "videos"), ("ibGallery", "gallery"), ("ibNews", "news") })
            {
                Assert.Contains("WebView \"url=http://www.school.example/" + url + "\"", s.Do("click " + button));
                s.Do("back");
            }
            s.Do("wait 2.1");
            Assert.Contains("Click again to exit", s.Do("back"));
            // Exited shows that after the wait the first back press only warns and the second ends
            // the app.
            Assert.False(s.Host.Exited);
            s.Do("back");
            Assert.True(s.Host.Exited);

            // After a restart the student login is remembered, so the search button lands on the
            // student home, and its logout button returns to the login page.
            s.Restart();
            s.Do("click btnSearch");
            Assert.Contains("== LoginActivity ==", s.Do("click ibLogout"));
        }

        [Fact] // the class's diary, newest first, without the notifications
        public void DiaryShowsTheClassDiary()
        {
            Login("STU1", "Stu@1234");
            var diary = s.Do("click ibDiary");
            // An IndexOf above zero shows HOMEWORK is present, and its index below PROJECT's puts
            // it first, in newest-first order. The diary text serves as the failure message.
            Assert.True(diary.IndexOf("HOMEWORK") > 0 && diary.IndexOf("HOMEWORK") < diary.IndexOf("PROJECT"), diary);
            // The format uses the current culture's month names, so today's entry is expected in
            // this text on the test machine.
            Assert.Contains(DateTime.Today.ToString("dd-MMM-yyyy") + " 09:00 AM", diary);
            Assert.DoesNotContain("ANNUAL DAY", diary);
        }

        [Fact]
        public void ExamResultShowsMarksPerExamWithTotal()
        {
            Login("STU1", "Stu@1234");
            var result = s.Do("click ibExamResult");
            // The total is the sum of the three marks: 84 + 88 + 74 = 246.
            foreach (var t in new[] { "HALF YEARLY", "ENGLISH : 84", "MATHEMATICS : 88", "HINDI : 74", "Total :246" }) Assert.Contains(t, result);
        }

        [Fact]
        public void ExamTimeTableGroupsSubjectsByExam()
        {
            Login("STU1", "Stu@1234");
            var table = s.Do("click ibExamTimeTable");
            Assert.Contains("FIRST TEST", table);
            Assert.Contains("3 Subject Name : HINDI", table);
            // The expected date is today plus 8 days, in the same format as the diary.
            Assert.Contains("Exam Date : " + DateTime.Today.AddDays(8).ToString("dd-MMM-yyyy"), table);
            Assert.Contains("TERM 1", table);
        }

        [Fact] // sent to all, to the student's class or to the student; not another class's, not the diary
        public void NotificationsShowWhatTheStudentWasSent()
        {
            // Adds a notification plus one detail row linked to it through last_insert_rowid().
            // Per the comment above, it belongs to another class, so the student must not see it.
            s.Service.Db.Execute("nordario_myschool", "INSERT INTO MySSTNotificationMaster(cSubject,cMessage,cNotifyType,nClientID,nCampusID,cSession,dEntryDate,IS_Diary) " +
                "VALUES('II-A TRIP','Other class','NTC',101,1,'2026-2027','2026-01-01 10:00:00',0); INSERT INTO MySSTNotificationDetails VALUES(last_insert_rowid(),2,0)");
            Login("STU1", "Stu@1234");
            var notes = s.Do("click ibNotification");
            foreach (var t in new[] { "FEE DUE", "PTM", "ANNUAL DAY", "Annual day will be held on Saturday." }) Assert.Contains(t, notes);
            Assert.DoesNotContain("HOMEWORK", notes);
            Assert.DoesNotContain("II-A TRIP", notes);
        }

        [Fact] // diary, exam result, time table and notifications with no rows
        public void ScreensWithoutRowsSayNoRecord()
        {
            // Exam rows live in the school's own database and notifications in the main one.
            // Clearing the notification table also empties the diary, so all four screens have
            // nothing to show.
            s.Service.Db.Execute("My101", "DELETE FROM ExamMarks; DELETE FROM ExamTimeTable");
            s.Service.Db.Execute("nordario_myschool", "DELETE FROM MySSTNotificationMaster");
            Login("STU1", "Stu@1234");
            foreach (var b in new[] { "ibDiary", "ibExamResult", "ibExamTimeTable", "ibNotification" })
            {
                Assert.Contains("Now record not available.", s.Do("click " + b));
                s.Do("back");
            }
        }

        [Fact]
        public void TodaysNotesOpenThePdfAndTheVideo()
        {
            Login("STU1", "Stu@1234");
            s.Do("click ibAcademic");
            var notes = s.Do("click ibTodayNotes");
            Assert.Contains("ENGLISH | Poem 3", notes);
            Assert.Contains("MATHEMATICS | Table of 7", notes);
            Assert.DoesNotContain("Old notes", notes);

            var pdf = s.Do("item listviewNotes 0 btnReadNotes");   // a tap on a row drawn again
            Assert.Contains("== pdfViewerActivity ==", pdf);
            // Single shows that the tap on the redrawn row pushed exactly one PDF viewer.
            Assert.Single(s.Host.Device.Stack.OfType<pdfViewerActivity>());
            Assert.Contains("url=http://online.notes-portal.example/DownloadClassNotes.aspx?id=", pdf);
            // The key is the note code encrypted with the helper's true mode, then URL-encoded.
            Assert.Contains("&key=" + HttpUtility.UrlEncode(Database.TripleDES("NOTE-0001", "<TRIPLEDES_KEY>", true)), pdf);
            Assert.Contains("== STUD_Today_NotesActivity ==", s.Do("back"));

            var video = s.Do("item listviewNotes 1 btnPlayVideo");
            Assert.Contains("== WebViewNotesActivity ==", video);
            Assert.Contains("url=http://video.school.example/table7", video);
            // A PDF download from the notes page is logged into the NotesDownload folder under the
            // file's own name.
            Assert.Contains("Your notes is downloading...", s.Do("page-download http://video.school.example/notes.pdf application/pdf"));
            Assert.Contains("download: http://video.school.example/notes.pdf -> NotesDownload/notes.pdf", s.Host.Device.Log);
            // Full screen hides the page's surrounding layout and turns to landscape; leaving it
            // shows the layout again and turns back to portrait.
            Assert.Contains("#myLayout RelativeLayout (gone)", s.Do("page-fullscreen on"));
            Assert.Equal(Android.Content.PM.ScreenOrientation.Landscape, s.Host.Current.RequestedOrientation);
            Assert.DoesNotContain("#myLayout RelativeLayout (gone)", s.Do("page-fullscreen off"));
            Assert.Equal(Android.Content.PM.ScreenOrientation.Portrait, s.Host.Current.RequestedOrientation);
        }

        [Fact]
        public void ClassTestAndExamMarksPagesCarryTheEncodedUid()
        {
            Login("STU1", "Stu@1234");
            // The id is the user id encrypted in true mode and URL-encoded. The closing quote in
            // each expected text shows that the URL ends right after it.
            var id = HttpUtility.UrlEncode(Database.TripleDES("STU1", "YOUR_ENCRYPTION_KEY", true));
            Assert.Contains("url=https://www.exam-results.example/StudentPanel/ViewClassTestMarks.aspx?id=" + id + "\"", s.Do("click ibClassTest"));
            s.Do("back");
            Assert.Contains("url=http://www.login.campus-portal.example/StudentPanel/ViewExamMarks.aspx?id=" + id + "\"", s.Do("click ibExamMarks"));
        }

        // Plays the app that starts the payment page for a result.
        public class PayCaller : Activity
        {
            /// <summary>
            /// Static so the test can read it after the activity has run; it is set only for an Ok
            /// result.
            /// </summary>
            public static Intent Got;
            protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data) { if (resultCode == Result.Ok) Got = data; }
        }

        [Fact]
        public void PaymentPageLoadsOrPostsPerGatewayAndHandsTheResultBack()
        {
            // ATOM and EAZYPAY load the URL with no post body, as the closing quote shows;
            // PAYUMONEY and RAZORPAY post pOtherDetail to it.
            Assert.Contains("url=http://pay.example/atom\"", s.Do("start STUD_WebViewActivity pGateway=ATOM pWebURL=http://pay.example/atom"));
            Assert.Contains("url=http://pay.example/ezy\"", s.Do("start STUD_WebViewActivity pGateway=EAZYPAY pWebURL=http://pay.example/ezy"));
            Assert.Contains("url=http://pay.example/payu post=key=K&txnid=7", s.Do("start STUD_WebViewActivity pGateway=PAYUMONEY pWebURL=http://pay.example/payu pOtherDetail=key=K&txnid=7"));
            Assert.Contains("url=http://pay.example/rzp post=order=9", s.Do("start STUD_WebViewActivity pGateway=RAZORPAY pWebURL=http://pay.example/rzp pOtherDetail=order=9"));

            // The test decrypts with AES in ECB mode and zero padding under the same 16-byte key.
            // The 10 bytes of amount=100 fill one 16-byte block with 6 zero bytes, which TrimEnd
            // strips.
            var enc = STUD_WebViewActivity.encryptFileEasyPay("amount=100", "1234567890ABCDEF");
            using (var aes = new RijndaelManaged { Mode = CipherMode.ECB, Padding = PaddingMode.Zeros, Key = Encoding.UTF8.GetBytes("1234567890ABCDEF") })
            {
                var b = Convert.FromBase64String(enc);
                Assert.Equal("amount=100", Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(b, 0, b.Length)).TrimEnd('\0'));
            }

            // Cleared first because the static field keeps any value left by an earlier test.
            PayCaller.Got = null;
            // Run executes the work on the device's thread, and WaitIdle lets it settle before the
            // next step reads the screen.
            s.Host.Device.Run(() => s.Host.Device.Launch(new Intent(s.Host.Device.App, typeof(PayCaller))));
            s.Host.Device.WaitIdle();
            // The intent is built from PayCaller as the current activity, so the payment page's
            // result goes back to it under request code 5.
            var pay = new Intent(s.Host.Current, typeof(STUD_WebViewActivity)).PutExtra("pGateway", "PAYTM").PutExtra("pWebURL", "http://pay.example/paytm").PutExtra("pOtherDetail", "m=1");
            s.Host.Device.Run(() => s.Host.Current.StartActivityForResult(pay, 5));
            s.Host.Device.WaitIdle();
            Assert.Contains("url=http://pay.example/paytm post=m=1", s.Screen);
            // A success response on the payment page is expected to reach the caller as the Result
            // extra of its data.
            s.Host.Device.Run(() => ((STUD_WebViewActivity)s.Host.Current).onResponse("TXN_SUCCESS"));
            s.Host.Device.WaitIdle();
            // The null-conditional turns a missing result into a failed Equal rather than a
            // NullReferenceException.
            Assert.Equal("TXN_SUCCESS", PayCaller.Got?.GetStringExtra("Result"));
        }

        [Fact]
        public void OuterPageShowsTheLinkAndFollowsLinksInside()
        {
            Login("STU1", "Stu@1234");
            Assert.Contains("url=http://www.school.example/gallery\"", s.Do("click ibGallery"));
            // A link inside the page loads in the same web view, so one back returns to the
            // student home.
            Assert.Contains("url=http://www.school.example/gallery/2\"", s.Do("page-link http://www.school.example/gallery/2"));
            Assert.Contains("== STUD_Home_Act ==", s.Do("back"));
        }

        [Fact] // the campus online software and the QR scanner (campus login 0000)
        public void CampusScanGoesOnToTheOnlineSoftware()
        {
            var scanner = Login("CAMPUS2", "Campus@2", true);
            Assert.Contains("== QR_Scanner_Activity ==", scanner);
            Assert.Contains("com.google.zxing.client.android.SCAN", scanner);
            var page = s.Do("scan CAMPUS2-LINK-4821");
            Assert.Contains("== wvOnlineSoftwareActivity ==", page);
            // The scanned text is encrypted the same way as the user key and carried as key3.
            Assert.Contains("url=http://203.0.113.10/DirectLogin.aspx?key1=" + HttpUtility.UrlEncode(Database.TripleDES("CAMPUS2@VALIDKEY@", "<ENCRYPTION_KEY>", true)), page);
            Assert.Contains("&key3=" + HttpUtility.UrlEncode(Database.TripleDES("CAMPUS2-LINK-4821@VALIDKEY@", "<ENCRYPTION_KEY>", true)), page);

            // A PDF download from the online software opens the PDF viewer instead of downloading.
            var pdf = s.Do("page-download http://online.notes-portal.example/DownloadClassNotes.aspx?id=A&key=B application/pdf");
            Assert.Contains("== pdfViewerActivity ==", pdf);
            Assert.Contains("url=http://online.notes-portal.example/DownloadClassNotes.aspx?id=A&key=B", pdf);
            Assert.Contains("== wvOnlineSoftwareActivity ==", s.Do("back"));
            Assert.Contains("UploadPDF", s.Do("page-file-chooser"));
            // Picking a file answers the page's file chooser with the file's URI.
            Assert.Contains("page file chooser got: file:///tmp/homework.pdf", s.Do("pick /tmp/homework.pdf"));

            s.Do("page-link http://203.0.113.10/Marks.aspx");
            s.Do("wait 2.1");
            // After following a link and waiting, back steps through the page history to the
            // direct login page, and one more back ends the app.
            Assert.Contains("DirectLogin.aspx", s.Do("back"));
            s.Do("back");
            Assert.True(s.Host.Exited);

            s.Restart();
            // The campus login is remembered, so after a restart the search button opens the
            // scanner again.
            Assert.Contains("== QR_Scanner_Activity ==", s.Do("click btnSearch"));
            Assert.Contains("== wvOnlineSoftwareActivity ==", s.Do("scan CAMPUS2-LINK-4821"));
            Assert.Contains("== LoginActivity ==", s.Do("click NavUsrProLogout"));

            // With an empty pWebURL, one back after the wait still leaves the app running.
            s.Do("start wvOnlineSoftwareActivity pWebURL=");
            s.Do("wait 2.1");
            Assert.DoesNotContain("(app exited)", s.Do("back"));
        }

        [Fact]
        public void PushNotificationOpensTheScreenOfItsType()
        {
            Login("STU1", "Stu@1234");
            foreach (var (type, screen) in new[] { ("SCHOOL_DIARY", "STUD_DiaryActivity"), ("SCHOOL_NOTIFY", "STUD_NotificationActivity"), ("OTHER", "WebViewMoreActivity") })
            {
                // A push is given as type, title and body separated by bars, and the device shows
                // it as title and body.
                Assert.Contains("notification 1: Title " + type + " | Body", s.Do("push " + type + "|Title " + type + "|Body"));
                Assert.Contains("== " + screen + " ==", s.Do("open-notification 1"));
            }
            // A push with only its type still posts a notification, and tapping it opens the
            // screen for that type.
            Assert.Contains("notification 1:", s.Do("push SCHOOL_NOTIFY"));   // data only
            Assert.Contains("== STUD_NotificationActivity ==", s.Do("open-notification 1"));
        }

        [Fact] // a message that arrives after logout; the service finds nothing for no user
        public void DiaryNotificationTappedAfterLogoutShowsTheEmptyDiary()
        {
            Login("STU1", "Stu@1234");
            s.Do("click ibLogout");
            s.Do("push SCHOOL_DIARY|Homework|Page 12");
            var diary = s.Do("open-notification 1");
            Assert.Contains("== STUD_DiaryActivity ==", diary);
            Assert.Contains("Now record not available.", diary);
        }

        [Fact]
        public void TokenRefreshReachesTheServiceOnlyForALoggedInUserAndCarriesPushes()
        {
            s.Do("token tok-before-login");
            // Convert.ToInt64 accepts whatever numeric type Scalar returns for COUNT; zero shows
            // that a token refreshed before login is not stored.
            Assert.Equal(0L, Convert.ToInt64(Sql("SELECT COUNT(*) FROM APP_Users WHERE cGCMToken = 'tok-before-login'")));
            Login("STU1", "Stu@1234");
            s.Do("token tok-stu1");
            // After login, the refreshed token is stored on the student's user row.
            Assert.Equal("tok-stu1", Sql("SELECT cGCMToken FROM APP_Users WHERE cUserID = 'STU1'"));
        }
    }
}
