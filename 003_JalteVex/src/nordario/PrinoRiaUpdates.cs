namespace JalteVex.nordario {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PrinoRiaUpdatesSoap", Namespace="http://tempuri.org/")]
    public partial class PrinoRiaUpdates : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback gfncDonation_APP_SVR_InsertDonorInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUpdateListOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckAPP_Version_AvailableOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckVersionByClientIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsChannelPaymentGatwayAvailaleOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMessageOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDataByQueryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDataSetByTableQueryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSQLConnOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfnc_SVR_GetFTPDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSingleStringValueByQueryOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfnc_SVR_GetdatatableOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_ExtractUserNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetStudentProfileOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncGateway_SVR_CheckStudentExistsOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetNotificationOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetDiaryOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfnc_IsMarksEntryClosedRBSEOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfnc_IsMarksEntryClosedCBSEOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetStudAttendaceOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetStudAttendaceAPPOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetStudentSiblingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetUnDeliverdNotificationOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_IsDemoClientOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetNotificationISDeliverdOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetNotificationCountOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_UnReadNotificationCountOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetDiaryCountOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetCurrentSessionOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetStudentNameByUserNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetTotalStudentOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetTotalBoysOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetTotalGirlsOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetTotalEmployeeOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetTotalEmployeeMaleOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetTotalEmployeeFemaleOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetTodayIncomeAndExpnesesOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetEmployeeSalaryLastMonthPaidOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetTrial_OR_CashAndBankBookOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetTotalCashBankBalanceOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetStudentFeeDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetStudentCalendarOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetDataTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_TripleDESDecodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_TripleDESEncodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_CheckRowCountOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_ExecuteQueryOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_UpdateE_Challan_BarCodeInDBOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_ExceuteSPGetTodayBalanceOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfnc_DecompressOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetChanelAddressOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetChanelFirmNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetChanelProductNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetHRSalarySlipByMonthOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetStudentLastExamDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetStudentExamTimeTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetBoardNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetStudentClassTestMarksDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetStudentExamMarksDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetStudentDueFeeDepositInOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetStudentDueFeeFeeHeadByDepositInOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetStudentLateFeeOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetStudentAdvancePaidOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetStudentFeeDuesDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfnc_Sync_RestoreDBOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfnc_Sync_RestoreDBWebOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetUN_PdOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_UpdateLogOutStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfnc_SVR_ExecuteQueryByCmdOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_CheckCampusValidUserNewOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_CheckValidUserNewOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_CheckIs_Header_FooterAvailableOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_CheckValidUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_CheckForgotPwdValidUserNewOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_CheckForgotPwdValidUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetUserGenderOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetLastUpdatedaDateOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfn_SMSCountOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_CreateUserIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_Is_UserID_CreatedOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_UserChangePWDOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_UserForgotChangePWDOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_FillAcademicSubjectByStudentOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_FillAcademicChapterBySubjectIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_FillAcademicSubChapterByChapterIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetEmployeeNameByUserNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetEmployeeProfileOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetEmpPaySlipDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetAdminProfileOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_GetAdminNameByUserNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_FillClassOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_FillTeacherClassLevelNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_FillTeacherClassNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_FillClassTeacherClassNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_FillAllClassNameByTeacherIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_FillTeacherClassAccordingToClassLevelOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_FillExamNameAccordingToClassRBSEOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_FillExamNameAccordingToClassCBSEOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_FillTeacherExamSubjectAccordingClassIDRBSEOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_FillTeacherExamSubjectAccordingClassIDCBSEOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_FillExamSubSubAccClassAndSubjectIDRBSEOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_FillExamSubSubAccClassAndSubjectIDCBSEOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_FillExamGroupAccordingToClassCBSEOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_FillExamAccordingToGroupCBSEOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_FillTeacherExamSubjectAccordingExamIDCBSEOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_FillExamSubSubAccSubjectIDCBSEOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_FillNestedSubSubjectByAccRealationSubjectIDCBSEOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_Update_GCM_TokenOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_SendGCM_NotificationToStudentOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_SendGCM_NotificationToClassOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfncAPP_SVR_SendGCM_NotificationToAllOperationCompleted;
        
        private System.Threading.SendOrPostCallback gfnc_Is_ExamMarksCardAvailableOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public PrinoRiaUpdates() {
            this.Url = "http://erp-updates.example/PrinoRiaUpdates.asmx";
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event gfncDonation_APP_SVR_InsertDonorInfoCompletedEventHandler gfncDonation_APP_SVR_InsertDonorInfoCompleted;
        
        public event GetUpdateListCompletedEventHandler GetUpdateListCompleted;
        
        public event CheckVersionCompletedEventHandler CheckVersionCompleted;
        
        public event CheckAPP_Version_AvailableCompletedEventHandler CheckAPP_Version_AvailableCompleted;
        
        public event CheckVersionByClientIDCompletedEventHandler CheckVersionByClientIDCompleted;
        
        public event IsChannelPaymentGatwayAvailaleCompletedEventHandler IsChannelPaymentGatwayAvailaleCompleted;
        
        public event GetMessageCompletedEventHandler GetMessageCompleted;
        
        public event GetDataByQueryCompletedEventHandler GetDataByQueryCompleted;
        
        public event GetDataSetByTableQueryCompletedEventHandler GetDataSetByTableQueryCompleted;
        
        public event GetSQLConnCompletedEventHandler GetSQLConnCompleted;
        
        public event gfnc_SVR_GetFTPDetailsCompletedEventHandler gfnc_SVR_GetFTPDetailsCompleted;
        
        public event GetSingleStringValueByQueryCompletedEventHandler GetSingleStringValueByQueryCompleted;
        
        public event gfnc_SVR_GetdatatableCompletedEventHandler gfnc_SVR_GetdatatableCompleted;
        
        public event gfncAPP_SVR_ExtractUserNameCompletedEventHandler gfncAPP_SVR_ExtractUserNameCompleted;
        
        public event gfncAPP_SVR_GetStudentProfileCompletedEventHandler gfncAPP_SVR_GetStudentProfileCompleted;
        
        public event gfncGateway_SVR_CheckStudentExistsCompletedEventHandler gfncGateway_SVR_CheckStudentExistsCompleted;
        
        public event gfncAPP_SVR_GetNotificationCompletedEventHandler gfncAPP_SVR_GetNotificationCompleted;
        
        public event gfncAPP_SVR_GetDiaryCompletedEventHandler gfncAPP_SVR_GetDiaryCompleted;
        
        public event gfnc_IsMarksEntryClosedRBSECompletedEventHandler gfnc_IsMarksEntryClosedRBSECompleted;
        
        public event gfnc_IsMarksEntryClosedCBSECompletedEventHandler gfnc_IsMarksEntryClosedCBSECompleted;
        
        public event gfncAPP_SVR_GetStudAttendaceCompletedEventHandler gfncAPP_SVR_GetStudAttendaceCompleted;
        
        public event gfncAPP_SVR_GetStudAttendaceAPPCompletedEventHandler gfncAPP_SVR_GetStudAttendaceAPPCompleted;
        
        public event gfncAPP_SVR_GetStudentSiblingsCompletedEventHandler gfncAPP_SVR_GetStudentSiblingsCompleted;
        
        public event gfncAPP_SVR_GetUnDeliverdNotificationCompletedEventHandler gfncAPP_SVR_GetUnDeliverdNotificationCompleted;
        
        public event gfncAPP_SVR_IsDemoClientCompletedEventHandler gfncAPP_SVR_IsDemoClientCompleted;
        
        public event gfncAPP_SVR_GetNotificationISDeliverdCompletedEventHandler gfncAPP_SVR_GetNotificationISDeliverdCompleted;
        
        public event gfncAPP_SVR_GetNotificationCountCompletedEventHandler gfncAPP_SVR_GetNotificationCountCompleted;
        
        public event gfncAPP_SVR_UnReadNotificationCountCompletedEventHandler gfncAPP_SVR_UnReadNotificationCountCompleted;
        
        public event gfncAPP_SVR_GetDiaryCountCompletedEventHandler gfncAPP_SVR_GetDiaryCountCompleted;
        
        public event gfncAPP_SVR_GetCurrentSessionCompletedEventHandler gfncAPP_SVR_GetCurrentSessionCompleted;
        
        public event gfncAPP_SVR_GetStudentNameByUserNameCompletedEventHandler gfncAPP_SVR_GetStudentNameByUserNameCompleted;
        
        public event gfncAPP_SVR_GetTotalStudentCompletedEventHandler gfncAPP_SVR_GetTotalStudentCompleted;
        
        public event gfncAPP_SVR_GetTotalBoysCompletedEventHandler gfncAPP_SVR_GetTotalBoysCompleted;
        
        public event gfncAPP_SVR_GetTotalGirlsCompletedEventHandler gfncAPP_SVR_GetTotalGirlsCompleted;
        
        public event gfncAPP_SVR_GetTotalEmployeeCompletedEventHandler gfncAPP_SVR_GetTotalEmployeeCompleted;
        
        public event gfncAPP_SVR_GetTotalEmployeeMaleCompletedEventHandler gfncAPP_SVR_GetTotalEmployeeMaleCompleted;
        
        public event gfncAPP_SVR_GetTotalEmployeeFemaleCompletedEventHandler gfncAPP_SVR_GetTotalEmployeeFemaleCompleted;
        
        public event gfncAPP_SVR_GetTodayIncomeAndExpnesesCompletedEventHandler gfncAPP_SVR_GetTodayIncomeAndExpnesesCompleted;
        
        public event gfncAPP_SVR_GetEmployeeSalaryLastMonthPaidCompletedEventHandler gfncAPP_SVR_GetEmployeeSalaryLastMonthPaidCompleted;
        
        public event gfncAPP_SVR_GetTrial_OR_CashAndBankBookCompletedEventHandler gfncAPP_SVR_GetTrial_OR_CashAndBankBookCompleted;
        
        public event gfncAPP_SVR_GetTotalCashBankBalanceCompletedEventHandler gfncAPP_SVR_GetTotalCashBankBalanceCompleted;
        
        public event gfncAPP_SVR_GetStudentFeeDetailCompletedEventHandler gfncAPP_SVR_GetStudentFeeDetailCompleted;
        
        public event gfncAPP_SVR_GetStudentCalendarCompletedEventHandler gfncAPP_SVR_GetStudentCalendarCompleted;
        
        public event gfncAPP_SVR_GetDataTableCompletedEventHandler gfncAPP_SVR_GetDataTableCompleted;
        
        public event gfncAPP_SVR_TripleDESDecodeCompletedEventHandler gfncAPP_SVR_TripleDESDecodeCompleted;
        
        public event gfncAPP_SVR_TripleDESEncodeCompletedEventHandler gfncAPP_SVR_TripleDESEncodeCompleted;
        
        public event gfncAPP_SVR_CheckRowCountCompletedEventHandler gfncAPP_SVR_CheckRowCountCompleted;
        
        public event gfncAPP_SVR_ExecuteQueryCompletedEventHandler gfncAPP_SVR_ExecuteQueryCompleted;
        
        public event gfncAPP_SVR_UpdateE_Challan_BarCodeInDBCompletedEventHandler gfncAPP_SVR_UpdateE_Challan_BarCodeInDBCompleted;
        
        public event gfncAPP_SVR_ExceuteSPGetTodayBalanceCompletedEventHandler gfncAPP_SVR_ExceuteSPGetTodayBalanceCompleted;
        
        public event gfnc_DecompressCompletedEventHandler gfnc_DecompressCompleted;
        
        public event gfncAPP_SVR_GetChanelAddressCompletedEventHandler gfncAPP_SVR_GetChanelAddressCompleted;
        
        public event gfncAPP_SVR_GetChanelFirmNameCompletedEventHandler gfncAPP_SVR_GetChanelFirmNameCompleted;
        
        public event gfncAPP_SVR_GetChanelProductNameCompletedEventHandler gfncAPP_SVR_GetChanelProductNameCompleted;
        
        public event gfncAPP_SVR_GetHRSalarySlipByMonthCompletedEventHandler gfncAPP_SVR_GetHRSalarySlipByMonthCompleted;
        
        public event gfncAPP_SVR_GetStudentLastExamDetailsCompletedEventHandler gfncAPP_SVR_GetStudentLastExamDetailsCompleted;
        
        public event gfncAPP_SVR_GetStudentExamTimeTableCompletedEventHandler gfncAPP_SVR_GetStudentExamTimeTableCompleted;
        
        public event gfncAPP_SVR_GetBoardNameCompletedEventHandler gfncAPP_SVR_GetBoardNameCompleted;
        
        public event gfncAPP_SVR_GetStudentClassTestMarksDetailCompletedEventHandler gfncAPP_SVR_GetStudentClassTestMarksDetailCompleted;
        
        public event gfncAPP_SVR_GetStudentExamMarksDetailCompletedEventHandler gfncAPP_SVR_GetStudentExamMarksDetailCompleted;
        
        public event gfncAPP_SVR_GetStudentDueFeeDepositInCompletedEventHandler gfncAPP_SVR_GetStudentDueFeeDepositInCompleted;
        
        public event gfncAPP_SVR_GetStudentDueFeeFeeHeadByDepositInCompletedEventHandler gfncAPP_SVR_GetStudentDueFeeFeeHeadByDepositInCompleted;
        
        public event gfncAPP_SVR_GetStudentLateFeeCompletedEventHandler gfncAPP_SVR_GetStudentLateFeeCompleted;
        
        public event gfncAPP_SVR_GetStudentAdvancePaidCompletedEventHandler gfncAPP_SVR_GetStudentAdvancePaidCompleted;
        
        public event gfncAPP_SVR_GetStudentFeeDuesDetailCompletedEventHandler gfncAPP_SVR_GetStudentFeeDuesDetailCompleted;
        
        public event gfnc_Sync_RestoreDBCompletedEventHandler gfnc_Sync_RestoreDBCompleted;
        
        public event gfnc_Sync_RestoreDBWebCompletedEventHandler gfnc_Sync_RestoreDBWebCompleted;
        
        public event gfncAPP_SVR_GetUN_PdCompletedEventHandler gfncAPP_SVR_GetUN_PdCompleted;
        
        public event gfncAPP_SVR_UpdateLogOutStatusCompletedEventHandler gfncAPP_SVR_UpdateLogOutStatusCompleted;
        
        public event gfnc_SVR_ExecuteQueryByCmdCompletedEventHandler gfnc_SVR_ExecuteQueryByCmdCompleted;
        
        public event gfncAPP_SVR_CheckCampusValidUserNewCompletedEventHandler gfncAPP_SVR_CheckCampusValidUserNewCompleted;
        
        public event gfncAPP_SVR_CheckValidUserNewCompletedEventHandler gfncAPP_SVR_CheckValidUserNewCompleted;
        
        public event gfncAPP_SVR_CheckIs_Header_FooterAvailableCompletedEventHandler gfncAPP_SVR_CheckIs_Header_FooterAvailableCompleted;
        
        public event gfncAPP_SVR_CheckValidUserCompletedEventHandler gfncAPP_SVR_CheckValidUserCompleted;
        
        public event gfncAPP_SVR_CheckForgotPwdValidUserNewCompletedEventHandler gfncAPP_SVR_CheckForgotPwdValidUserNewCompleted;
        
        public event gfncAPP_SVR_CheckForgotPwdValidUserCompletedEventHandler gfncAPP_SVR_CheckForgotPwdValidUserCompleted;
        
        public event gfncAPP_SVR_GetUserGenderCompletedEventHandler gfncAPP_SVR_GetUserGenderCompleted;
        
        public event gfncAPP_SVR_GetLastUpdatedaDateCompletedEventHandler gfncAPP_SVR_GetLastUpdatedaDateCompleted;
        
        public event gfn_SMSCountCompletedEventHandler gfn_SMSCountCompleted;
        
        public event gfncAPP_SVR_CreateUserIDCompletedEventHandler gfncAPP_SVR_CreateUserIDCompleted;
        
        public event gfncAPP_SVR_Is_UserID_CreatedCompletedEventHandler gfncAPP_SVR_Is_UserID_CreatedCompleted;
        
        public event gfncAPP_SVR_UserChangePWDCompletedEventHandler gfncAPP_SVR_UserChangePWDCompleted;
        
        public event gfncAPP_SVR_UserForgotChangePWDCompletedEventHandler gfncAPP_SVR_UserForgotChangePWDCompleted;
        
        public event gfncAPP_SVR_FillAcademicSubjectByStudentCompletedEventHandler gfncAPP_SVR_FillAcademicSubjectByStudentCompleted;
        
        public event gfncAPP_SVR_FillAcademicChapterBySubjectIDCompletedEventHandler gfncAPP_SVR_FillAcademicChapterBySubjectIDCompleted;
        
        public event gfncAPP_SVR_FillAcademicSubChapterByChapterIDCompletedEventHandler gfncAPP_SVR_FillAcademicSubChapterByChapterIDCompleted;
        
        public event gfncAPP_SVR_GetEmployeeNameByUserNameCompletedEventHandler gfncAPP_SVR_GetEmployeeNameByUserNameCompleted;
        
        public event gfncAPP_SVR_GetEmployeeProfileCompletedEventHandler gfncAPP_SVR_GetEmployeeProfileCompleted;
        
        public event gfncAPP_SVR_GetEmpPaySlipDetailCompletedEventHandler gfncAPP_SVR_GetEmpPaySlipDetailCompleted;
        
        public event gfncAPP_SVR_GetAdminProfileCompletedEventHandler gfncAPP_SVR_GetAdminProfileCompleted;
        
        public event gfncAPP_SVR_GetAdminNameByUserNameCompletedEventHandler gfncAPP_SVR_GetAdminNameByUserNameCompleted;
        
        public event gfncAPP_SVR_FillClassCompletedEventHandler gfncAPP_SVR_FillClassCompleted;
        
        public event gfncAPP_SVR_FillTeacherClassLevelNameCompletedEventHandler gfncAPP_SVR_FillTeacherClassLevelNameCompleted;
        
        public event gfncAPP_SVR_FillTeacherClassNameCompletedEventHandler gfncAPP_SVR_FillTeacherClassNameCompleted;
        
        public event gfncAPP_SVR_FillClassTeacherClassNameCompletedEventHandler gfncAPP_SVR_FillClassTeacherClassNameCompleted;
        
        public event gfncAPP_SVR_FillAllClassNameByTeacherIDCompletedEventHandler gfncAPP_SVR_FillAllClassNameByTeacherIDCompleted;
        
        public event gfncAPP_SVR_FillTeacherClassAccordingToClassLevelCompletedEventHandler gfncAPP_SVR_FillTeacherClassAccordingToClassLevelCompleted;
        
        public event gfncAPP_SVR_FillExamNameAccordingToClassRBSECompletedEventHandler gfncAPP_SVR_FillExamNameAccordingToClassRBSECompleted;
        
        public event gfncAPP_SVR_FillExamNameAccordingToClassCBSECompletedEventHandler gfncAPP_SVR_FillExamNameAccordingToClassCBSECompleted;
        
        public event gfncAPP_SVR_FillTeacherExamSubjectAccordingClassIDRBSECompletedEventHandler gfncAPP_SVR_FillTeacherExamSubjectAccordingClassIDRBSECompleted;
        
        public event gfncAPP_SVR_FillTeacherExamSubjectAccordingClassIDCBSECompletedEventHandler gfncAPP_SVR_FillTeacherExamSubjectAccordingClassIDCBSECompleted;
        
        public event gfncAPP_SVR_FillExamSubSubAccClassAndSubjectIDRBSECompletedEventHandler gfncAPP_SVR_FillExamSubSubAccClassAndSubjectIDRBSECompleted;
        
        public event gfncAPP_SVR_FillExamSubSubAccClassAndSubjectIDCBSECompletedEventHandler gfncAPP_SVR_FillExamSubSubAccClassAndSubjectIDCBSECompleted;
        
        public event gfncAPP_SVR_FillExamGroupAccordingToClassCBSECompletedEventHandler gfncAPP_SVR_FillExamGroupAccordingToClassCBSECompleted;
        
        public event gfncAPP_SVR_FillExamAccordingToGroupCBSECompletedEventHandler gfncAPP_SVR_FillExamAccordingToGroupCBSECompleted;
        
        public event gfncAPP_SVR_FillTeacherExamSubjectAccordingExamIDCBSECompletedEventHandler gfncAPP_SVR_FillTeacherExamSubjectAccordingExamIDCBSECompleted;
        
        public event gfncAPP_SVR_FillExamSubSubAccSubjectIDCBSECompletedEventHandler gfncAPP_SVR_FillExamSubSubAccSubjectIDCBSECompleted;
        
        public event gfncAPP_SVR_FillNestedSubSubjectByAccRealationSubjectIDCBSECompletedEventHandler gfncAPP_SVR_FillNestedSubSubjectByAccRealationSubjectIDCBSECompleted;
        
        public event gfncAPP_SVR_Update_GCM_TokenCompletedEventHandler gfncAPP_SVR_Update_GCM_TokenCompleted;
        
        public event gfncAPP_SVR_SendGCM_NotificationToStudentCompletedEventHandler gfncAPP_SVR_SendGCM_NotificationToStudentCompleted;
        
        public event gfncAPP_SVR_SendGCM_NotificationToClassCompletedEventHandler gfncAPP_SVR_SendGCM_NotificationToClassCompleted;
        
        public event gfncAPP_SVR_SendGCM_NotificationToAllCompletedEventHandler gfncAPP_SVR_SendGCM_NotificationToAllCompleted;
        
        public event gfnc_Is_ExamMarksCardAvailableCompletedEventHandler gfnc_Is_ExamMarksCardAvailableCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncDonation_APP_SVR_InsertDonorInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long gfncDonation_APP_SVR_InsertDonorInfo(long pClientID, string[] pDonorInfo) {
            object[] results = this.Invoke("gfncDonation_APP_SVR_InsertDonorInfo", new object[] {
                        pClientID,
                        pDonorInfo});
            return ((long)(results[0]));
        }
        
        public void gfncDonation_APP_SVR_InsertDonorInfoAsync(long pClientID, string[] pDonorInfo) {
            this.gfncDonation_APP_SVR_InsertDonorInfoAsync(pClientID, pDonorInfo, null);
        }
    }
}
