-- Seed of the PrinoRiaUpdates replacement: one demo school (client 101, campus 1, menu code 101), a demo client (102) and an offline client (103).
-- App logins (user / password → role):
--   ADMIN / Admin@123 → MYA admin · EMP1 / Emp@1234 → MYE employee E001, class teacher of I-A · STU1 / Stu@1234 → MYS student (session id 1, I-A)
--   EMP2 / Emp@1234 → logged in on another device · DEMO / Demo@1234 → MYA admin of the demo client 102 · any other password → invalid
--   Forgot password: EMP1 + 9876500001, STU1 + 9876500011, ADMIN + 9876500000 (admin: no reset).
-- Campus logins: CAMPUS1 / Campus@1 → 000 · CAMPUS2 / Campus@2 → 0000 (device not linked) · CAMPUS3 / Campus@3 → 002 (client not online).
-- SMS gateway account jaltevex / gw@2024; its URL is stored TripleDES-encoded with the key the app passes.
-- Dates are relative to the day the file is made.

-- nordario_myschool
INSERT INTO User_Registration VALUES
 (101, 'Demo Public School', '101', 0, 1, 500, 1000, 1, 1, 'ftp.school.example', 'school101', 'ftp@101'),
 (102, 'Demo Client School', '102', 1, 1, 50, 100, 1, 0, 'ftp.school.example', 'school102', 'ftp@102'),
 (103, 'Offline Academy', '103', 0, 0, 0, 0, 1, 1, '', '', '');
INSERT INTO APP_Campus VALUES
 (1, 101, 'Main Campus', 'RBSE', '2026-2027', 'http://www.school.example/events', 'http://www.school.example/videos', 'http://www.school.example/gallery', 'http://www.school.example/news'),
 (2, 102, 'Demo Campus', 'CBSE', '2026-2027', '', '', '', ''),
 (3, 103, 'Offline Campus', 'RBSE', '2026-2027', '', '', '', '');
INSERT INTO APP_Users(cUserID, cPassword, cUserType, nClientID, nCampusID, cUserCode, cMobileNo, IsLogIn) VALUES
 ('ADMIN', 'Admin@123', 'MYA', 101, 1, '', '9876500000', 0),
 ('EMP1', 'Emp@1234', 'MYE', 101, 1, 'E001', '9876500001', 0),
 ('EMP2', 'Emp@1234', 'MYE', 101, 1, 'E002', '9876500002', 1),
 ('STU1', 'Stu@1234', 'MYS', 101, 1, '1', '9876500011', 0),
 ('DEMO', 'Demo@1234', 'MYA', 102, 2, '', '9876500100', 0);
INSERT INTO APP_CampusUsers VALUES ('CAMPUS1', 'Campus@1', 101, 1, 1), ('CAMPUS2', 'Campus@2', 101, 1, 0), ('CAMPUS3', 'Campus@3', 103, 3, 1);
INSERT INTO APP_Version VALUES ('com.nordario.jaltevex', 1);
INSERT INTO SMSGateway_Account VALUES ('jaltevex', 'gw@2024', 1000);
INSERT INTO MySSTNotificationMaster(nNotifyID, cSubject, cMessage, cNotifyType, nClientID, nCampusID, cSession, dEntryDate, IS_Diary, nEmpID, cRefID) VALUES
 (1, 'ANNUAL DAY', 'Annual day will be held on Saturday.', 'NTA', 101, 1, '2026-2027', datetime('now', 'localtime', '-2 days'), 0, 0, 'R1'),
 (2, 'PTM', 'Parent teacher meeting for class I-A on Monday.', 'NTC', 101, 1, '2026-2027', datetime('now', 'localtime', '-1 days'), 0, 0, 'R2'),
 (3, 'FEE DUE', 'Please deposit the second term fee.', 'NTS', 101, 1, '2026-2027', datetime('now', 'localtime', '-1 days'), 0, 0, 'R3'),
 (4, 'HOMEWORK', 'English: learn poem 3. Maths: table of 7.', 'NTC', 101, 1, '2026-2027', datetime('now', 'localtime', 'start of day', '+9 hours'), 1, 1, 'D1'),
 (5, 'PROJECT', 'Bring chart paper tomorrow.', 'NTC', 101, 1, '2026-2027', datetime('now', 'localtime', 'start of day', '-1 days', '+9 hours'), 1, 1, 'D2');
INSERT INTO MySSTNotificationDetails VALUES (2, 1, 0), (3, 0, 1), (4, 1, 0), (5, 1, 0);
INSERT INTO MySST_AcademicNotes VALUES
 (1, 101, 1, 1, 1, 'Poem 3', 'Read and learn the poem', 'NOTE-0001', '', datetime('now', 'localtime', 'start of day', '-1 days'), datetime('now', 'localtime', 'start of day', '+2 days')),
 (2, 101, 1, 1, 2, 'Table of 7', 'Video lesson', '', 'http://video.school.example/table7', datetime('now', 'localtime', 'start of day'), datetime('now', 'localtime', 'start of day')),
 (3, 101, 1, 1, 3, 'Old notes', 'Expired', 'NOTE-0003', '', datetime('now', 'localtime', 'start of day', '-10 days'), datetime('now', 'localtime', 'start of day', '-5 days'));

-- My101 / My102
INSERT INTO ApplicationConfig VALUES
 (1, TripleDESEncode('http://sms-gateway.example/api/sendsms?username=jaltevex&password=gw@2024&smsFrom=JALTEV&smsTo=strMobileNo&smsMsg=strMsg&smsType=text', '<TRIPLE_DES_KEY>')),
 (2, '');
INSERT INTO ClassMaster VALUES (1, 1, 'I-A', 1, 1), (2, 1, 'II-A', 2, 2), (3, 1, 'III-A', 0, 3), (4, 2, 'I', 4, 1);
INSERT INTO StudentMaster VALUES
 (1, 'S1001', 'AARAV SHARMA', 'RAJESH SHARMA', 'SEEMA SHARMA', 'M', '2019-05-14 00:00:00', '2025-04-02 00:00:00', '12 Lake Road', '9876500011'),
 (2, 'S1002', 'DIYA VERMA', 'ANIL VERMA', 'RITU VERMA', 'F', '2019-08-21 00:00:00', '2025-04-03 00:00:00', '4 Hill Street', '9876500012'),
 (3, 'S1003', 'KABIR SINGH', 'HARPREET SINGH', 'JASPREET KAUR', 'M', '2018-01-30 00:00:00', '2024-04-05 00:00:00', '7 Park Lane', '9876500013'),
 (4, 'S1004', 'ANAYA GUPTA', 'VIKAS GUPTA', 'NEHA GUPTA', 'F', '2017-11-11 00:00:00', '2023-04-06 00:00:00', '9 Mall Road', '9876500014'),
 (5, 'S1005', 'ROHAN MEHTA', 'SURESH MEHTA', 'KIRAN MEHTA', 'M', '2019-03-03 00:00:00', '2025-04-02 00:00:00', '3 River View', '9876500015'),
 (6, 'S1006', 'ISHA JOSHI', 'MANOJ JOSHI', 'PRIYA JOSHI', 'F', '2018-06-06 00:00:00', '2024-04-02 00:00:00', '5 Station Road', '9876500016'),
 (7, 'D2001', 'DEMO STUDENT', 'DEMO FATHER', 'DEMO MOTHER', 'M', '2019-01-01 00:00:00', '2025-04-01 00:00:00', 'Demo Town', '9876500101');
-- student 5 cancelled, student 6 took a TC
INSERT INTO StudentInSession VALUES (1, 1, 1, '2026-2027', 1, 1, 0, 0), (2, 2, 1, '2026-2027', 1, 2, 0, 0), (3, 3, 1, '2026-2027', 2, 1, 0, 0),
 (4, 4, 1, '2026-2027', 3, 1, 0, 0), (5, 5, 1, '2026-2027', 1, 3, 1, 0), (6, 6, 1, '2026-2027', 2, 2, 0, 1), (7, 7, 2, '2026-2027', 4, 1, 0, 0);
INSERT INTO HREmpRegistration VALUES
 (1, 'E001', 1, 'RAMESH KUMAR', 'SHYAM KUMAR', 'M', '1985-02-10 00:00:00', '2015-07-01 00:00:00', 'TEACHER', 'PRIMARY', '9876500001', 'ramesh@school.example', '21 Civil Lines', 1),
 (2, 'E002', 1, 'SUNITA SHARMA', 'OM SHARMA', 'F', '1988-09-15 00:00:00', '2017-07-01 00:00:00', 'TEACHER', 'PRIMARY', '9876500002', 'sunita@school.example', '8 Model Town', 1),
 (3, 'E003', 1, 'MOHAN LAL', 'HIRA LAL', 'M', '1979-12-01 00:00:00', '2012-04-01 00:00:00', 'ACCOUNTANT', 'OFFICE', '9876500003', 'mohan@school.example', '2 Old City', 1),
 (4, 'D001', 2, 'DEMO TEACHER', 'DEMO', 'F', '1990-01-01 00:00:00', '2020-04-01 00:00:00', 'TEACHER', 'PRIMARY', '9876500102', '', 'Demo Town', 1);
INSERT INTO FeeDepositMaster VALUES
 (1, 'R-9', datetime('now', 'localtime', 'start of day', '+10 hours'), 1, 1, '2026-2027', 1500, 'C', 0),
 (2, 'R-10', datetime('now', 'localtime', 'start of day', '+11 hours'), 2, 1, '2026-2027', 2000, 'O', 0),
 (3, 'R-8', datetime('now', 'localtime', 'start of day', '-3 days', '+10 hours'), 3, 1, '2026-2027', 1800, 'Q', 0),
 (4, 'R-7', datetime('now', 'localtime', 'start of day', '-10 days', '+10 hours'), 4, 1, '2026-2027', 2500, 'C', 0),
 (5, 'R-6', datetime('now', 'localtime', 'start of day', '-10 days', '+11 hours'), 1, 1, '2026-2027', 900, 'C', 1);
INSERT INTO Fees_FeeOtherPayDetails VALUES (2, 'G', 'UPI');
INSERT INTO SMSCategoryMaster VALUES (1, 'HOLIDAY'), (2, 'FEE REMINDER'), (3, 'RESULT');
INSERT INTO SMSGetSMS VALUES (1, 1, 'Dear Parent, the school will remain closed tomorrow. ', 1), (2, 2, 'Dear Parent, kindly deposit the fee. ', 1),
 (3, 3, 'Dear $Name$, your result is $Result$', 1);
INSERT INTO AccountsCompanyMaster VALUES (1, 'DEMO PUBLIC SCHOOL', 1), (2, 'DEMO SCHOOL TRANSPORT', 1), (3, 'DEMO CLIENT SCHOOL', 2);
INSERT INTO AccountsLedgerMaster VALUES
 (1, 1, 'CASH', 'CASH-IN-HAND', 'CASH', 25000), (2, 1, 'STATE BANK', 'BANK ACCOUNTS', 'BANK', 50000), (3, 1, 'FEE INCOME', 'DIRECT INCOME', 'INCOME', 0),
 (4, 1, 'SALARY', 'INDIRECT EXPENSES', 'EXPENSE', 0), (5, 1, 'ELECTRICITY', 'INDIRECT EXPENSES', 'EXPENSE', 0), (6, 1, 'CAPITAL', 'CAPITAL ACCOUNT', 'OTHER', -75000),
 (7, 2, 'CASH', 'CASH-IN-HAND', 'CASH', 1000), (8, 2, 'BUS FEE', 'DIRECT INCOME', 'INCOME', 0), (9, 2, 'DIESEL', 'DIRECT EXPENSES', 'EXPENSE', 0),
 (10, 2, 'CAPITAL', 'CAPITAL ACCOUNT', 'OTHER', -1000), (11, 3, 'CASH', 'CASH-IN-HAND', 'CASH', 100), (12, 3, 'CAPITAL', 'CAPITAL ACCOUNT', 'OTHER', -100);
INSERT INTO AccountsVoucherDetail(cVoucherNo, nCompanyID, dVoucherDate, nLedgerID, nDrAmount, nCrAmount, cNarration) VALUES
 ('RV-1', 1, datetime('now', 'localtime', 'start of day', '+10 hours'), 1, 1500, 0, 'Fee R-9'), ('RV-1', 1, datetime('now', 'localtime', 'start of day', '+10 hours'), 3, 0, 1500, 'Fee R-9'),
 ('RV-2', 1, datetime('now', 'localtime', 'start of day', '+11 hours'), 2, 2000, 0, 'Fee R-10'), ('RV-2', 1, datetime('now', 'localtime', 'start of day', '+11 hours'), 3, 0, 2000, 'Fee R-10'),
 ('PV-1', 1, datetime('now', 'localtime', 'start of day', '+12 hours'), 5, 800, 0, 'Electricity bill'), ('PV-1', 1, datetime('now', 'localtime', 'start of day', '+12 hours'), 2, 0, 800, 'Electricity bill'),
 ('PV-2', 1, datetime('now', 'localtime', 'start of month', '-1 month', '+27 days'), 4, 48000, 0, 'Salary paid'), ('PV-2', 1, datetime('now', 'localtime', 'start of month', '-1 month', '+27 days'), 2, 0, 30000, 'Salary paid'),
 ('PV-2', 1, datetime('now', 'localtime', 'start of month', '-1 month', '+27 days'), 1, 0, 18000, 'Salary paid'),
 ('RV-3', 2, datetime('now', 'localtime', 'start of day', '-2 days'), 7, 600, 0, 'Bus fee'), ('RV-3', 2, datetime('now', 'localtime', 'start of day', '-2 days'), 8, 0, 600, 'Bus fee'),
 ('PV-3', 2, datetime('now', 'localtime', 'start of day', '+9 hours'), 9, 400, 0, 'Diesel'), ('PV-3', 2, datetime('now', 'localtime', 'start of day', '+9 hours'), 7, 0, 400, 'Diesel');
INSERT INTO HRSalarySlip(cSlipNo, nEmployeeID, nCampusID, nMonth, nYear, nGrossSalary, nDeduction, nNetSalary, cPaymentMode, cBankName, cChequeNo, dChequeDate, dSalaryDate, IsPaid)
 SELECT 'SS-' || m.n || '-' || e.id, e.id, 1, m.n, m.y, e.gross, e.ded, e.gross - e.ded, e.mode, e.bank, e.chq, CASE WHEN e.mode = 'CASH' THEN NULL ELSE m.d END, m.d, m.paid
 FROM (SELECT CAST(strftime('%m', 'now', 'localtime', 'start of month', '-1 month') AS INTEGER) AS n, CAST(strftime('%Y', 'now', 'localtime', 'start of month', '-1 month') AS INTEGER) AS y,
         datetime('now', 'localtime', 'start of month', '-1 month', '+27 days') AS d, 1 AS paid
       UNION ALL SELECT CAST(strftime('%m', 'now', 'localtime') AS INTEGER), CAST(strftime('%Y', 'now', 'localtime') AS INTEGER), datetime('now', 'localtime', 'start of month', '+27 days'), 0) m,
      (SELECT 1 AS id, 19000 AS gross, 1000 AS ded, 'CASH' AS mode, '' AS bank, '' AS chq
       UNION ALL SELECT 2, 17000, 1000, 'CHEQUE', 'STATE BANK', '004512' UNION ALL SELECT 3, 14000, 0, 'BANK TRANSFER', 'STATE BANK', 'NEFT7781') e;
INSERT INTO SubjectMaster VALUES (1, 1, 'ENGLISH'), (2, 1, 'MATHEMATICS'), (3, 1, 'HINDI');
INSERT INTO SubSubjectMaster VALUES (1, 1, 'WRITTEN', 80), (2, 1, 'ORAL', 20), (3, 2, 'WRITTEN', 100), (4, 3, 'WRITTEN', 100);
INSERT INTO ClassSubjectTeacher VALUES (1, 1, 1), (1, 2, 1), (1, 3, 2), (2, 1, 2), (2, 2, 2);
INSERT INTO ExamMaster VALUES (1, 1, 1, '2026-2027', 'RBSE', 'FIRST TEST', 0), (2, 1, 1, '2026-2027', 'RBSE', 'HALF YEARLY', 1),
 (3, 2, 1, '2026-2027', 'CBSE', 'TERM 1', 0), (4, 2, 1, '2026-2027', 'CBSE', 'TERM 2', 1);
INSERT INTO ExamMarks VALUES (2, 1, 1, 1, 66), (2, 1, 1, 2, 18), (2, 1, 2, 3, 88), (2, 1, 3, 4, 74), (2, 2, 1, 1, 71), (2, 2, 1, 2, 17), (2, 2, 2, 3, 93), (2, 2, 3, 4, 80);
INSERT INTO ExamTimeTable VALUES (1, 1, 1, datetime('now', 'localtime', 'start of day', '+7 days'), '09:00 AM - 11:00 AM'),
 (1, 1, 2, datetime('now', 'localtime', 'start of day', '+8 days'), '09:00 AM - 11:00 AM'), (1, 1, 3, datetime('now', 'localtime', 'start of day', '+9 days'), '09:00 AM - 11:00 AM'),
 (3, 1, 1, datetime('now', 'localtime', 'start of day', '+14 days'), '10:00 AM - 01:00 PM');
INSERT INTO StudentAttendance VALUES (1, datetime('now', 'localtime', 'start of day', '-1 days'), 'P'), (2, datetime('now', 'localtime', 'start of day', '-1 days'), 'A');

