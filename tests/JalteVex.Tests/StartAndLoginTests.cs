// Splash and landing page, remembered login, default and campus login, forgot password, connection watch.
using System;
using System.Text.RegularExpressions;
using System.Web;
using PrinoRiaUpdatesService;
using Xunit;

namespace JalteVex.Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test and calls Dispose after it, so each test runs
    /// against its own AppSession.
    /// </summary>
    public class StartAndLoginTests : IDisposable
    {
        readonly AppSession s = new AppSession();
        public void Dispose() => s.Dispose();

        /// <summary>
        /// Matches the dialog line the session prints: the title, a bar, then the message.
        /// </summary>
        const string NoInternet = "dialog: No Internet Connection | Make sure that Wi-Fi or mobile data is turned On, then try again.";

        /// <summary>
        /// Starts LoginActivity directly rather than going through the landing page, so it can be
        /// called again right after an earlier login. It returns the screen text after the click.
        /// </summary>
        string Login(string user, string pwd, bool campus = false)
        {
            s.Do("start LoginActivity");
            s.Do(campus ? "check rbAlternateLogin" : "check rbLogin");
            s.Do("type username " + user);
            s.Do("type password " + pwd);
            return s.Do("click login_button");
        }

        /// <summary>
        /// Runs a statement on the service's main database; tests use it to change seeded rows
        /// before a Restart.
        /// </summary>
        int Execute(string sql) => s.Service.Db.Execute("nordario_myschool", sql);

        [Fact]
        public void SplashOpensLandingWithSchoolMenuAndFooterAndDoubleBackExits()
        {
            string screen = s.Screen;
            Assert.Contains("== WebViewMoreActivity ==", screen);
            Assert.Contains("#txtHeaderNote TextView \"Demo Public School\"", screen);
            Assert.Contains("url=http://menu.vendorhost.example/ManageAPP/APPMenu.aspx?ID=101", screen);
            Assert.Contains("url=http://menu.vendorhost.example/ManageAPP/APPFooter.aspx?ID=101", screen);
            // The regex dot stops at a line end, so only the footer layout's own line is checked
            // for the gone marker.
            Assert.DoesNotContain("(gone)", Regex.Match(screen, "#linearLayout2.*").Value);
            Assert.DoesNotContain("dialog:", screen);
            // After the wait, the first back press only warns and the second one exits.
            s.Do("wait 2.1");
            Assert.DoesNotContain("(app exited)", s.Do("back"));
            Assert.Contains("(app exited)", s.Do("back"));

            s.Restart();
            s.Do("network off");
            // With the network off, starting the landing page shows the offline dialog instead of
            // loading.
            Assert.Contains(NoInternet, s.Do("start WebViewMoreActivity"));
            s.Do("back");   // closes the message
            s.Do("wait 2.1");
            Assert.DoesNotContain("(app exited)", s.Do("back"));
        }

        [Fact] // no footer page, mandatory update → store
        public void LandingHidesFooterWhenNoneAndSendsMandatoryUpdateToStore()
        {
            Execute("UPDATE User_Registration SET IsFooter = 0 WHERE cMenuCode = '101'");
            // The restart starts the landing page again, now reading the changed row.
            s.Restart();
            Assert.Contains("#linearLayout2 LinearLayout (gone)", s.Screen);
            Assert.Contains("#ViewBar1 View (gone)", s.Screen);

            // The test expects a stored version code of 2 to be newer than the installed app,
            // which brings up the mandatory update dialog.
            Execute("UPDATE APP_Version SET nVersionCode = 2");
            s.Restart();
            Assert.Contains("dialog: Mandatory Updates Available", s.Screen);
            Assert.Contains("dialog: Mandatory Updates Available", s.Do("back")); // not cancelable
            // Update Now leads to the store page for the app's package.
            Assert.Contains("market://details?id=com.nordario.jaltevex", s.Do("dialog Update Now"));
        }

        [Fact]
        public void RememberedLoginGoesStraightToHomeAfterRestart()
        {
            // Before any login, the search button leads to the login page. After a login and a
            // restart it goes straight to the role's home, so the login survives restarts.
            Assert.Contains("== LoginActivity ==", s.Do("click btnSearch"));
            Assert.Contains("== ADM_Home_Act ==", Login("ADMIN", "Admin@123"));
            s.Restart();
            Assert.Contains("== ADM_Home_Act ==", s.Do("click btnSearch"));
        }

        [Fact] // a remembered campus login opens the online software; a changed password falls back to the login page
        public void RememberedCampusLoginAndStalePasswordBranches()
        {
            Assert.Contains("== wvOnlineSoftwareActivity ==", Login("CAMPUS1", "Campus@1", true));
            s.Restart();
            Assert.Contains("== wvOnlineSoftwareActivity ==", s.Do("click btnSearch"));

            // This default login replaces the remembered campus one. Changing its password in the
            // database below leaves the stored password stale, so after a restart the search
            // button falls back to the login page.
            Login("EMP1", "Emp@1234");
            Execute("UPDATE APP_Users SET cPassword = 'Other@123' WHERE cUserID = 'EMP1'");
            s.Restart();
            Assert.Contains("== LoginActivity ==", s.Do("click btnSearch"));
        }

        [Fact]
        public void DefaultLoginReachesEachRolesHome()
        {
            // Each call starts LoginActivity afresh, so the three roles log in one after another
            // without a logout.
            Assert.Contains("== ADM_Home_Act ==", Login("ADMIN", "Admin@123"));
            Assert.Contains("== EMP_Home_Act ==", Login("EMP1", "Emp@1234"));
            Assert.Contains("== STUD_Home_Act ==", Login("STU1", "Stu@1234"));
        }

        [Fact] // refusals: another device, invalid user, back to landing, no Play services, no internet
        public void DefaultLoginRefusals()
        {
            // The seeded data is expected to mark EMP2 as logged in on another device.
            Assert.Contains("dialog: Login failed | User already LogedIn in another device", Login("EMP2", "Emp@1234"));
            s.Do("dialog OK");
            Assert.Contains("dialog: Login failed | User ID and Password is invalid.", Login("ADMIN", "wrong"));
            s.Do("dialog OK");
            Assert.Contains("== WebViewMoreActivity ==", s.Do("back"));

            s.Do("playservices off");
            Assert.Contains("dialog: Google | Google Play Services not found", Login("ADMIN", "Admin@123"));
            // Confirming the Play Services dialog ends the app, hence the restart before the
            // offline case.
            Assert.Contains("(app exited)", s.Do("dialog OK"));

            s.Restart();
            s.Do("network off");
            Assert.Contains(NoInternet, Login("ADMIN", "Admin@123"));
            Assert.Contains("(app exited)", s.Do("dialog OK"));
        }

        [Fact]
        public void CampusLoginGivesEachOfItsFourAnswers()
        {
            string screen = Login("CAMPUS1", "Campus@1", true);
            Assert.Contains("== wvOnlineSoftwareActivity ==", screen);
            // Pulls both query values out of the online software URL; the second group stops at
            // the quote or space that ends the url field.
            var key = Regex.Match(screen, "DirectLogin\\.aspx\\?key1=([^&]+)&key2=([^\"\\s]+)");
            Assert.True(key.Success, screen);
            // Each key is URL-decoded, then passed back through TripleDES with false. The test
            // expects this to yield the plain text: the login value followed by the marker seen
            // here.
            Assert.Equal("CAMPUS1@VALIDKEY@", Database.TripleDES(HttpUtility.UrlDecode(key.Groups[1].Value), "<ENCRYPTION_KEY>", false));
            Assert.Equal("CAMPUS@1@VALIDKEY@", Database.TripleDES(HttpUtility.UrlDecode(key.Groups[2].Value), "<ENCRYPTION_KEY>", false));

            // CAMPUS2 gets the QR scanner, CAMPUS3 a not-online refusal, and a wrong password the
            // invalid-credentials refusal; these are the other three of the four answers.
            Assert.Contains("== QR_Scanner_Activity ==", Login("CAMPUS2", "Campus@2", true));
            Assert.Contains("dialog: Login failed | Client is not online User.", Login("CAMPUS3", "Campus@3", true));
            s.Do("dialog OK");
            Assert.Contains("dialog: Login failed | User ID and Password is invalid.", Login("CAMPUS1", "wrong", true));
        }

        [Fact]
        public void ForgotPasswordResetsItAndTheUserLogsInWithTheNewOne()
        {
            s.Do("start LoginActivity");
            Assert.Contains("== ForgotPasswordActivity ==", s.Do("click txtForgotPassword"));
            s.Do("type txtUserID STU1");
            s.Do("type txtMobileNo 9876500011");
            Assert.Contains("== ResetPasswordActivity ==", s.Do("click btnSubmit"));
            s.Do("type etxNewPassword NewPass@1");
            s.Do("type etxConfirmPassword NewPass@1");
            Assert.Contains("dialog: Success | Password changed successfully", s.Do("click btnSubmit"));
            // OK on the success dialog returns to the login page, where the new password logs the
            // student into the student home.
            Assert.Contains("== LoginActivity ==", s.Do("dialog OK"));
            s.Do("type username STU1");
            s.Do("type password NewPass@1");
            Assert.Contains("== STUD_Home_Act ==", s.Do("click login_button"));
        }

        [Fact] // warnings: empty fields, wrong mobile number, admin not reset, new password rules
        public void ForgotAndResetPasswordWarnings()
        {
            s.Do("start ForgotPasswordActivity");
            Assert.Contains("dialog: Warning | Please Enter User ID and Password", s.Do("click btnSubmit"));
            s.Do("back");
            s.Do("type txtUserID EMP1");
            s.Do("type txtMobileNo 1234567890");
            Assert.Contains("dialog: Warning | Invalid User ID and Password", s.Do("click btnSubmit"));
            s.Do("back");
            s.Do("type txtUserID ADMIN");
            s.Do("type txtMobileNo 9876500000");
            // For ADMIN, submit leaves the forgot page on screen rather than opening the reset
            // page.
            Assert.Contains("== ForgotPasswordActivity ==", s.Do("click btnSubmit"));

            // Opens the reset page directly with its extras; pPWD carries a mobile number here, as
            // typed on the forgot page above.
            s.Do("start ResetPasswordActivity pUserID=EMP1 pPWD=9876500001");
            s.Do("type etxNewPassword short");
            s.Do("type etxConfirmPassword short");
            // Both fields hold the same five characters, so only the 8 to 15 length rule can fail.
            Assert.Contains("dialog: Warning | Password should be 8-15 characters long", s.Do("click btnSubmit"));
            s.Do("back");
            s.Do("type etxConfirmPassword Other@1234");
            s.Do("type etxNewPassword NewPass@1");
            Assert.Contains("dialog: Warning | Confirm password is not match", s.Do("click btnSubmit"));
            s.Do("back");
            // A pPWD that is not EMP1's number refuses the change, and the database check below
            // shows the password was left as it was.
            s.Do("start ResetPasswordActivity pUserID=EMP1 pPWD=1234567890");
            s.Do("type etxNewPassword NewPass@1");
            s.Do("type etxConfirmPassword NewPass@1");
            Assert.Contains("dialog: Warning | Password can't be changed", s.Do("click btnSubmit"));
            Assert.Equal("Emp@1234", s.Service.Db.Scalar("nordario_myschool", "SELECT cPassword FROM APP_Users WHERE cUserID = 'EMP1'"));
        }

        [Fact]
        public void ConnectionWatchEndsTheAppWhenOffline()
        {
            Assert.Contains("== ADM_Home_Act ==", Login("ADMIN", "Admin@123"));
            s.Do("click imgbtnSetting");
            // The logout and second login make the home screen under test one that was opened
            // after a logout.
            s.Do("click btnLogout");
            Login("ADMIN", "Admin@123");
            Assert.Contains("== WebViewOuterActivity ==", s.Do("click imgbtnMore"));
            s.Do("network off");
            Assert.DoesNotContain(NoInternet, s.Do("wait 10.5"));   // the screens left behind watch no more
            Assert.Contains("== ADM_Home_Act ==", s.Do("back"));
            // Back on the home screen, the same wait brings the offline dialog, and its OK ends
            // the app.
            Assert.Contains(NoInternet, s.Do("wait 10.5"));
            Assert.Contains("(app exited)", s.Do("dialog OK"));
        }
    }
}
