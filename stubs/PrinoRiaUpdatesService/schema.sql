-- Schema of the PrinoRiaUpdates replacement (SQLite). The service's two SQL Server databases live in this one file:
--   nordario_myschool: User_Registration (clients; cMenuCode is the app's g_pMenuCode), APP_Campus, APP_Users (app logins: cUserID, cPassword, cUserType MYA/MYE/MYS,
--     nClientID, nCampusID, cUserCode = employee code / student session id, IsLogIn, cGCMToken), APP_CampusUsers (campus software logins),
--     APP_Version, MySSTNotificationMaster/Details (notifications; IS_Diary=1 rows are the class diary), MySST_AcademicNotes, SMSGateway_Account.
--   My<ClientID>: the school's tables (classes, students, employees, fees, accounts, salary, SMS templates, exams); table names
--     do not clash, so one set serves every client and rows are told apart by nCampusID (campus ids are unique across clients).
-- Dates are stored as text 'yyyy-MM-dd HH:mm:ss'. Users and passwords: see seed.sql.

-- nordario_myschool
CREATE TABLE User_Registration(nClientID INTEGER PRIMARY KEY, cClientName TEXT, cMenuCode TEXT, IsDemo BIT DEFAULT 0, IsOnlineUser BIT DEFAULT 1,
  nSMS_Cr INTEGER DEFAULT 0, nSMS_Cr_Allot INTEGER DEFAULT 0, IsHeader BIT DEFAULT 1, IsFooter BIT DEFAULT 1, cFTPHost TEXT, cFTPUser TEXT, cFTPPassword TEXT);
CREATE TABLE APP_Campus(nCampusID INTEGER PRIMARY KEY, nClientID INTEGER, cCampusName TEXT, cBoardName TEXT, cCurrentSession TEXT,
  cPathEvent TEXT, cPathVideoGallery TEXT, cPathGallery TEXT, cPathNews TEXT);
CREATE TABLE APP_Users(cUserID TEXT PRIMARY KEY COLLATE NOCASE, cPassword TEXT, cUserType TEXT, nClientID INTEGER, nCampusID INTEGER,
  cUserCode TEXT, cMobileNo TEXT, IsLogIn BIT DEFAULT 0, cGCMToken TEXT, IsActive BIT DEFAULT 1);
CREATE TABLE APP_CampusUsers(cUserID TEXT PRIMARY KEY COLLATE NOCASE, cPassword TEXT, nClientID INTEGER, nCampusID INTEGER, IsDeviceLinked BIT DEFAULT 0);
CREATE TABLE APP_Version(cPackageName TEXT PRIMARY KEY, nVersionCode INTEGER);
CREATE TABLE MySSTNotificationMaster(nNotifyID INTEGER PRIMARY KEY AUTOINCREMENT, cSubject TEXT, cMessage TEXT, cNotifyType TEXT, nClientID INTEGER,
  nCampusID INTEGER, cSession TEXT, dEntryDate DATETIME, IS_Diary BIT DEFAULT 0, nEmpID INTEGER DEFAULT 0, cRefID TEXT);
CREATE TABLE MySSTNotificationDetails(nNotifyID INTEGER, nClassID INTEGER, nStudentInSessionId INTEGER);
CREATE TABLE MySST_AcademicNotes(nNotesID INTEGER PRIMARY KEY, nClientID INTEGER, nCampusID INTEGER, nClassID INTEGER, nSubjectID INTEGER,
  cTitle TEXT, cDesc TEXT, cFileRefID TEXT, cVideoURL TEXT, dStartDate DATETIME, dEndDate DATETIME);
CREATE VIEW View_MySST_AcademicNotesDetails AS SELECT * FROM MySST_AcademicNotes;
CREATE TABLE SMSGateway_Account(cUserName TEXT PRIMARY KEY, cPassword TEXT, nCredits INTEGER);

-- My<ClientID>
CREATE TABLE ApplicationConfig(nCampusID INTEGER PRIMARY KEY, cSMSGatewayString TEXT);
CREATE TABLE ClassMaster(nClassID INTEGER PRIMARY KEY, nCampusID INTEGER, cClassName TEXT, nClassTeacherID INTEGER, nSortOrder INTEGER);
CREATE TABLE StudentMaster(nStudentID INTEGER PRIMARY KEY, cScholarNo TEXT, cStudentName TEXT, cFatherName TEXT, cMotherName TEXT, cGender TEXT,
  dDOB DATETIME, dAddmissionDate DATETIME, PermanentAddress TEXT, cMobileNo TEXT);
CREATE TABLE StudentInSession(nStudentInSessionId INTEGER PRIMARY KEY, nStudentID INTEGER, nCampusID INTEGER, cSession TEXT, nClassID INTEGER,
  nRollNo INTEGER, bCancelflag BIT DEFAULT 0, bTCflag BIT DEFAULT 0);
-- GetStudentFullName; the admin student list reads the cancelled / TC flags under the names that list uses, and the class order.
CREATE VIEW GetStudentFullName AS SELECT S.nStudentInSessionId, M.nStudentID, S.nCampusID, S.cSession, S.nClassID, C.cClassName, S.nRollNo,
  M.cScholarNo, M.cStudentName, M.cFatherName, M.cMotherName, M.cGender, M.dDOB, M.dAddmissionDate, M.PermanentAddress, M.cMobileNo,
  S.bCancelflag, S.bTCflag, S.bCancelflag AS cIsCanceled, S.bTCflag AS IsTCGiven, C.nSortOrder AS nClassLevelID
  FROM StudentInSession S JOIN StudentMaster M ON M.nStudentID = S.nStudentID LEFT JOIN ClassMaster C ON C.nClassID = S.nClassID;
CREATE TABLE HREmpRegistration(nEmployeeID INTEGER PRIMARY KEY, cEmpCode TEXT, nCampusID INTEGER, cEmpName TEXT, cFatherName TEXT, cGender TEXT,
  dDOB DATETIME, dJoiningDate DATETIME, cDesignation TEXT, cDepartment TEXT, cMobileNo TEXT, cEmail TEXT, cAddress TEXT, IsActive BIT DEFAULT 1);
CREATE VIEW View_HREmpRegDetail AS SELECT * FROM HREmpRegistration;
CREATE TABLE FeeDepositMaster(nFeeDepositID INTEGER PRIMARY KEY, cReceiptNo TEXT, dFeeDepositDate DATETIME, nStudentInSessionId INTEGER,
  nCampusID INTEGER, cSession TEXT, nNetAmount NUMERIC, cPaymentMode TEXT, IsCanceled BIT DEFAULT 0);
CREATE TABLE Fees_FeeOtherPayDetails(nFeeDepositID INTEGER, cFeeType TEXT, cPayMode TEXT);
CREATE TABLE SMSCategoryMaster(nCategoryId INTEGER PRIMARY KEY, cCategoryName TEXT);
CREATE TABLE SMSGetSMS(nSMSID INTEGER PRIMARY KEY, nCategoryId INTEGER, cMsgString TEXT, Is_Active BIT DEFAULT 1);
CREATE TABLE AccountsCompanyMaster(nCompanyID INTEGER PRIMARY KEY, cCompany TEXT, nCampusID INTEGER);
-- cLedgerType: CASH, BANK, INCOME, EXPENSE, OTHER; nOpeningBal: debit positive, credit negative.
CREATE TABLE AccountsLedgerMaster(nLedgerID INTEGER PRIMARY KEY, nCompanyID INTEGER, cLedgerName TEXT, cGroupName TEXT, cLedgerType TEXT, nOpeningBal NUMERIC DEFAULT 0);
CREATE TABLE AccountsVoucherDetail(nEntryID INTEGER PRIMARY KEY, nCompanyID INTEGER, cVoucherNo TEXT, dVoucherDate DATETIME, nLedgerID INTEGER,
  nDrAmount NUMERIC DEFAULT 0, nCrAmount NUMERIC DEFAULT 0, cNarration TEXT);
CREATE TABLE HRSalarySlip(nSlipID INTEGER PRIMARY KEY, cSlipNo TEXT, nEmployeeID INTEGER, nCampusID INTEGER, nMonth INTEGER, nYear INTEGER,
  nGrossSalary NUMERIC, nDeduction NUMERIC, nNetSalary NUMERIC, cPaymentMode TEXT, cBankName TEXT, cChequeNo TEXT, dChequeDate DATETIME,
  dSalaryDate DATETIME, IsPaid BIT DEFAULT 0);
CREATE TABLE SubjectMaster(nSubjectID INTEGER PRIMARY KEY, nCampusID INTEGER, cSubjectName TEXT);
CREATE TABLE SubSubjectMaster(nSubSubjectID INTEGER PRIMARY KEY, nSubjectID INTEGER, cSubSubjectName TEXT, nMaxMarks NUMERIC);
CREATE TABLE ClassSubjectTeacher(nClassID INTEGER, nSubjectID INTEGER, nEmployeeID INTEGER);
-- cBoard: RBSE or CBSE; nExamGroupID groups the terms of a year.
CREATE TABLE ExamMaster(nExamID INTEGER PRIMARY KEY, nExamGroupID INTEGER, nCampusID INTEGER, cSession TEXT, cBoard TEXT, cExamName TEXT, IsMarksEntryClosed BIT DEFAULT 0);
CREATE TABLE ExamMarks(nExamID INTEGER, nStudentInSessionId INTEGER, nSubjectID INTEGER, nSubSubjectID INTEGER, nMarks NUMERIC);
CREATE TABLE ExamTimeTable(nExamID INTEGER, nClassID INTEGER, nSubjectID INTEGER, dExamDate DATETIME, cExamTime TEXT);
CREATE TABLE StudentAttendance(nStudentInSessionId INTEGER, dAttendDate DATETIME, cStatus TEXT);
