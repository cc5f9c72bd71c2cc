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
        
        public void gfncDonation_APP_SVR_InsertDonorInfoAsync(long pClientID, string[] pDonorInfo, object userState) {
            if ((this.gfncDonation_APP_SVR_InsertDonorInfoOperationCompleted == null)) {
                this.gfncDonation_APP_SVR_InsertDonorInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngfncDonation_APP_SVR_InsertDonorInfoOperationCompleted);
            }
            this.InvokeAsync("gfncDonation_APP_SVR_InsertDonorInfo", new object[] {
                        pClientID,
                        pDonorInfo}, this.gfncDonation_APP_SVR_InsertDonorInfoOperationCompleted, userState);
        }
        
        private void OngfncDonation_APP_SVR_InsertDonorInfoOperationCompleted(object arg) {
            if ((this.gfncDonation_APP_SVR_InsertDonorInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.gfncDonation_APP_SVR_InsertDonorInfoCompleted(this, new gfncDonation_APP_SVR_InsertDonorInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        

        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_GetTotalStudent", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string gfncAPP_SVR_GetTotalStudent(string pUserName) {
            object[] results = this.Invoke("gfncAPP_SVR_GetTotalStudent", new object[] {
                        pUserName});
            return ((string)(results[0]));
        }

        public void gfncAPP_SVR_GetTotalStudentAsync(string pUserName) {
            this.gfncAPP_SVR_GetTotalStudentAsync(pUserName, null);
        }

        public void gfncAPP_SVR_GetTotalStudentAsync(string pUserName, object userState) {
            if ((this.gfncAPP_SVR_GetTotalStudentOperationCompleted == null)) {
                this.gfncAPP_SVR_GetTotalStudentOperationCompleted = new System.Threading.SendOrPostCallback(this.OngfncAPP_SVR_GetTotalStudentOperationCompleted);
            }
            this.InvokeAsync("gfncAPP_SVR_GetTotalStudent", new object[] {
                        pUserName}, this.gfncAPP_SVR_GetTotalStudentOperationCompleted, userState);
        }

        private void OngfncAPP_SVR_GetTotalStudentOperationCompleted(object arg) {
            if ((this.gfncAPP_SVR_GetTotalStudentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.gfncAPP_SVR_GetTotalStudentCompleted(this, new gfncAPP_SVR_GetTotalStudentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_GetTotalBoys", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string gfncAPP_SVR_GetTotalBoys(string pUserName) {
            object[] results = this.Invoke("gfncAPP_SVR_GetTotalBoys", new object[] {
                        pUserName});
            return ((string)(results[0]));
        }

        public void gfncAPP_SVR_GetTotalBoysAsync(string pUserName) {
            this.gfncAPP_SVR_GetTotalBoysAsync(pUserName, null);
        }

        public void gfncAPP_SVR_GetTotalBoysAsync(string pUserName, object userState) {
            if ((this.gfncAPP_SVR_GetTotalBoysOperationCompleted == null)) {
                this.gfncAPP_SVR_GetTotalBoysOperationCompleted = new System.Threading.SendOrPostCallback(this.OngfncAPP_SVR_GetTotalBoysOperationCompleted);
            }
            this.InvokeAsync("gfncAPP_SVR_GetTotalBoys", new object[] {
                        pUserName}, this.gfncAPP_SVR_GetTotalBoysOperationCompleted, userState);
        }

        private void OngfncAPP_SVR_GetTotalBoysOperationCompleted(object arg) {
            if ((this.gfncAPP_SVR_GetTotalBoysCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.gfncAPP_SVR_GetTotalBoysCompleted(this, new gfncAPP_SVR_GetTotalBoysCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_GetTotalGirls", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string gfncAPP_SVR_GetTotalGirls(string pUserName) {
            object[] results = this.Invoke("gfncAPP_SVR_GetTotalGirls", new object[] {
                        pUserName});
            return ((string)(results[0]));
        }

        public void gfncAPP_SVR_GetTotalGirlsAsync(string pUserName) {
            this.gfncAPP_SVR_GetTotalGirlsAsync(pUserName, null);
        }

        public void gfncAPP_SVR_GetTotalGirlsAsync(string pUserName, object userState) {
            if ((this.gfncAPP_SVR_GetTotalGirlsOperationCompleted == null)) {
                this.gfncAPP_SVR_GetTotalGirlsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngfncAPP_SVR_GetTotalGirlsOperationCompleted);
            }
            this.InvokeAsync("gfncAPP_SVR_GetTotalGirls", new object[] {
                        pUserName}, this.gfncAPP_SVR_GetTotalGirlsOperationCompleted, userState);
        }

        private void OngfncAPP_SVR_GetTotalGirlsOperationCompleted(object arg) {
            if ((this.gfncAPP_SVR_GetTotalGirlsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.gfncAPP_SVR_GetTotalGirlsCompleted(this, new gfncAPP_SVR_GetTotalGirlsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_GetTotalEmployee", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string gfncAPP_SVR_GetTotalEmployee(string pUserName) {
            object[] results = this.Invoke("gfncAPP_SVR_GetTotalEmployee", new object[] {
                        pUserName});
            return ((string)(results[0]));
        }

        public void gfncAPP_SVR_GetTotalEmployeeAsync(string pUserName) {
            this.gfncAPP_SVR_GetTotalEmployeeAsync(pUserName, null);
        }

        public void gfncAPP_SVR_GetTotalEmployeeAsync(string pUserName, object userState) {
            if ((this.gfncAPP_SVR_GetTotalEmployeeOperationCompleted == null)) {
                this.gfncAPP_SVR_GetTotalEmployeeOperationCompleted = new System.Threading.SendOrPostCallback(this.OngfncAPP_SVR_GetTotalEmployeeOperationCompleted);
            }
            this.InvokeAsync("gfncAPP_SVR_GetTotalEmployee", new object[] {
                        pUserName}, this.gfncAPP_SVR_GetTotalEmployeeOperationCompleted, userState);
        }

        private void OngfncAPP_SVR_GetTotalEmployeeOperationCompleted(object arg) {
            if ((this.gfncAPP_SVR_GetTotalEmployeeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.gfncAPP_SVR_GetTotalEmployeeCompleted(this, new gfncAPP_SVR_GetTotalEmployeeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_GetTotalEmployeeMale", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string gfncAPP_SVR_GetTotalEmployeeMale(string pUserName) {
            object[] results = this.Invoke("gfncAPP_SVR_GetTotalEmployeeMale", new object[] {
                        pUserName});
            return ((string)(results[0]));
        }

        public void gfncAPP_SVR_GetTotalEmployeeMaleAsync(string pUserName) {
            this.gfncAPP_SVR_GetTotalEmployeeMaleAsync(pUserName, null);
        }

        public void gfncAPP_SVR_GetTotalEmployeeMaleAsync(string pUserName, object userState) {
            if ((this.gfncAPP_SVR_GetTotalEmployeeMaleOperationCompleted == null)) {
                this.gfncAPP_SVR_GetTotalEmployeeMaleOperationCompleted = new System.Threading.SendOrPostCallback(this.OngfncAPP_SVR_GetTotalEmployeeMaleOperationCompleted);
            }
            this.InvokeAsync("gfncAPP_SVR_GetTotalEmployeeMale", new object[] {
                        pUserName}, this.gfncAPP_SVR_GetTotalEmployeeMaleOperationCompleted, userState);
        }

        private void OngfncAPP_SVR_GetTotalEmployeeMaleOperationCompleted(object arg) {
            if ((this.gfncAPP_SVR_GetTotalEmployeeMaleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.gfncAPP_SVR_GetTotalEmployeeMaleCompleted(this, new gfncAPP_SVR_GetTotalEmployeeMaleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_GetTotalEmployeeFemale", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string gfncAPP_SVR_GetTotalEmployeeFemale(string pUserName) {
            object[] results = this.Invoke("gfncAPP_SVR_GetTotalEmployeeFemale", new object[] {
                        pUserName});
            return ((string)(results[0]));
        }

        public void gfncAPP_SVR_GetTotalEmployeeFemaleAsync(string pUserName) {
            this.gfncAPP_SVR_GetTotalEmployeeFemaleAsync(pUserName, null);
        }

        public void gfncAPP_SVR_GetTotalEmployeeFemaleAsync(string pUserName, object userState) {
            if ((this.gfncAPP_SVR_GetTotalEmployeeFemaleOperationCompleted == null)) {
                this.gfncAPP_SVR_GetTotalEmployeeFemaleOperationCompleted = new System.Threading.SendOrPostCallback(this.OngfncAPP_SVR_GetTotalEmployeeFemaleOperationCompleted);
            }
            this.InvokeAsync("gfncAPP_SVR_GetTotalEmployeeFemale", new object[] {
                        pUserName}, this.gfncAPP_SVR_GetTotalEmployeeFemaleOperationCompleted, userState);
        }

        private void OngfncAPP_SVR_GetTotalEmployeeFemaleOperationCompleted(object arg) {
            if ((this.gfncAPP_SVR_GetTotalEmployeeFemaleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.gfncAPP_SVR_GetTotalEmployeeFemaleCompleted(this, new gfncAPP_SVR_GetTotalEmployeeFemaleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_GetTodayIncomeAndExpneses", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string gfncAPP_SVR_GetTodayIncomeAndExpneses(string pUserName, bool pIfIncome) {
            object[] results = this.Invoke("gfncAPP_SVR_GetTodayIncomeAndExpneses", new object[] {
                        pUserName,
                        pIfIncome});
            return ((string)(results[0]));
        }

        public void gfncAPP_SVR_GetTodayIncomeAndExpnesesAsync(string pUserName, bool pIfIncome) {
            this.gfncAPP_SVR_GetTodayIncomeAndExpnesesAsync(pUserName, pIfIncome, null);
        }

        public void gfncAPP_SVR_GetTodayIncomeAndExpnesesAsync(string pUserName, bool pIfIncome, object userState) {
            if ((this.gfncAPP_SVR_GetTodayIncomeAndExpnesesOperationCompleted == null)) {
                this.gfncAPP_SVR_GetTodayIncomeAndExpnesesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngfncAPP_SVR_GetTodayIncomeAndExpnesesOperationCompleted);
            }
            this.InvokeAsync("gfncAPP_SVR_GetTodayIncomeAndExpneses", new object[] {
                        pUserName,
                        pIfIncome}, this.gfncAPP_SVR_GetTodayIncomeAndExpnesesOperationCompleted, userState);
        }

        private void OngfncAPP_SVR_GetTodayIncomeAndExpnesesOperationCompleted(object arg) {
            if ((this.gfncAPP_SVR_GetTodayIncomeAndExpnesesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.gfncAPP_SVR_GetTodayIncomeAndExpnesesCompleted(this, new gfncAPP_SVR_GetTodayIncomeAndExpnesesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_GetEmployeeSalaryLastMonthPaid", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string gfncAPP_SVR_GetEmployeeSalaryLastMonthPaid(string pUserName) {
            object[] results = this.Invoke("gfncAPP_SVR_GetEmployeeSalaryLastMonthPaid", new object[] {
                        pUserName});
            return ((string)(results[0]));
        }

        public void gfncAPP_SVR_GetEmployeeSalaryLastMonthPaidAsync(string pUserName) {
            this.gfncAPP_SVR_GetEmployeeSalaryLastMonthPaidAsync(pUserName, null);
        }

        public void gfncAPP_SVR_GetEmployeeSalaryLastMonthPaidAsync(string pUserName, object userState) {
            if ((this.gfncAPP_SVR_GetEmployeeSalaryLastMonthPaidOperationCompleted == null)) {
                this.gfncAPP_SVR_GetEmployeeSalaryLastMonthPaidOperationCompleted = new System.Threading.SendOrPostCallback(this.OngfncAPP_SVR_GetEmployeeSalaryLastMonthPaidOperationCompleted);
            }
            this.InvokeAsync("gfncAPP_SVR_GetEmployeeSalaryLastMonthPaid", new object[] {
                        pUserName}, this.gfncAPP_SVR_GetEmployeeSalaryLastMonthPaidOperationCompleted, userState);
        }

        private void OngfncAPP_SVR_GetEmployeeSalaryLastMonthPaidOperationCompleted(object arg) {
            if ((this.gfncAPP_SVR_GetEmployeeSalaryLastMonthPaidCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.gfncAPP_SVR_GetEmployeeSalaryLastMonthPaidCompleted(this, new gfncAPP_SVR_GetEmployeeSalaryLastMonthPaidCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_GetTrial_OR_CashAndBankBook", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable gfncAPP_SVR_GetTrial_OR_CashAndBankBook(string pUserName, int pCompanyID, string pBookName) {
            object[] results = this.Invoke("gfncAPP_SVR_GetTrial_OR_CashAndBankBook", new object[] {
                        pUserName,
                        pCompanyID,
                        pBookName});
            return ((System.Data.DataTable)(results[0]));
        }

        public void gfncAPP_SVR_GetTrial_OR_CashAndBankBookAsync(string pUserName, int pCompanyID, string pBookName) {
            this.gfncAPP_SVR_GetTrial_OR_CashAndBankBookAsync(pUserName, pCompanyID, pBookName, null);
        }

        public void gfncAPP_SVR_GetTrial_OR_CashAndBankBookAsync(string pUserName, int pCompanyID, string pBookName, object userState) {
            if ((this.gfncAPP_SVR_GetTrial_OR_CashAndBankBookOperationCompleted == null)) {
                this.gfncAPP_SVR_GetTrial_OR_CashAndBankBookOperationCompleted = new System.Threading.SendOrPostCallback(this.OngfncAPP_SVR_GetTrial_OR_CashAndBankBookOperationCompleted);
            }
            this.InvokeAsync("gfncAPP_SVR_GetTrial_OR_CashAndBankBook", new object[] {
                        pUserName,
                        pCompanyID,
                        pBookName}, this.gfncAPP_SVR_GetTrial_OR_CashAndBankBookOperationCompleted, userState);
        }

        private void OngfncAPP_SVR_GetTrial_OR_CashAndBankBookOperationCompleted(object arg) {
            if ((this.gfncAPP_SVR_GetTrial_OR_CashAndBankBookCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.gfncAPP_SVR_GetTrial_OR_CashAndBankBookCompleted(this, new gfncAPP_SVR_GetTrial_OR_CashAndBankBookCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_GetTotalCashBankBalance", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string gfncAPP_SVR_GetTotalCashBankBalance(string pUserName, bool pIfCashBal) {
            object[] results = this.Invoke("gfncAPP_SVR_GetTotalCashBankBalance", new object[] {
                        pUserName,
                        pIfCashBal});
            return ((string)(results[0]));
        }

        public void gfncAPP_SVR_GetTotalCashBankBalanceAsync(string pUserName, bool pIfCashBal) {
            this.gfncAPP_SVR_GetTotalCashBankBalanceAsync(pUserName, pIfCashBal, null);
        }

        public void gfncAPP_SVR_GetTotalCashBankBalanceAsync(string pUserName, bool pIfCashBal, object userState) {
            if ((this.gfncAPP_SVR_GetTotalCashBankBalanceOperationCompleted == null)) {
                this.gfncAPP_SVR_GetTotalCashBankBalanceOperationCompleted = new System.Threading.SendOrPostCallback(this.OngfncAPP_SVR_GetTotalCashBankBalanceOperationCompleted);
            }
            this.InvokeAsync("gfncAPP_SVR_GetTotalCashBankBalance", new object[] {
                        pUserName,
                        pIfCashBal}, this.gfncAPP_SVR_GetTotalCashBankBalanceOperationCompleted, userState);
        }

        private void OngfncAPP_SVR_GetTotalCashBankBalanceOperationCompleted(object arg) {
            if ((this.gfncAPP_SVR_GetTotalCashBankBalanceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.gfncAPP_SVR_GetTotalCashBankBalanceCompleted(this, new gfncAPP_SVR_GetTotalCashBankBalanceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_GetStudentFeeDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable gfncAPP_SVR_GetStudentFeeDetail(string pUserName) {
            object[] results = this.Invoke("gfncAPP_SVR_GetStudentFeeDetail", new object[] {
                        pUserName});
            return ((System.Data.DataTable)(results[0]));
        }

        public void gfncAPP_SVR_GetStudentFeeDetailAsync(string pUserName) {
            this.gfncAPP_SVR_GetStudentFeeDetailAsync(pUserName, null);
        }

        public void gfncAPP_SVR_GetStudentFeeDetailAsync(string pUserName, object userState) {
            if ((this.gfncAPP_SVR_GetStudentFeeDetailOperationCompleted == null)) {
                this.gfncAPP_SVR_GetStudentFeeDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OngfncAPP_SVR_GetStudentFeeDetailOperationCompleted);
            }
            this.InvokeAsync("gfncAPP_SVR_GetStudentFeeDetail", new object[] {
                        pUserName}, this.gfncAPP_SVR_GetStudentFeeDetailOperationCompleted, userState);
        }

        private void OngfncAPP_SVR_GetStudentFeeDetailOperationCompleted(object arg) {
            if ((this.gfncAPP_SVR_GetStudentFeeDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.gfncAPP_SVR_GetStudentFeeDetailCompleted(this, new gfncAPP_SVR_GetStudentFeeDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_GetStudentCalendar", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable gfncAPP_SVR_GetStudentCalendar(string pUserName) {
            object[] results = this.Invoke("gfncAPP_SVR_GetStudentCalendar", new object[] {
                        pUserName});
            return ((System.Data.DataTable)(results[0]));
        }

        public void gfncAPP_SVR_GetStudentCalendarAsync(string pUserName) {
            this.gfncAPP_SVR_GetStudentCalendarAsync(pUserName, null);
        }

        public void gfncAPP_SVR_GetStudentCalendarAsync(string pUserName, object userState) {
            if ((this.gfncAPP_SVR_GetStudentCalendarOperationCompleted == null)) {
                this.gfncAPP_SVR_GetStudentCalendarOperationCompleted = new System.Threading.SendOrPostCallback(this.OngfncAPP_SVR_GetStudentCalendarOperationCompleted);
            }
            this.InvokeAsync("gfncAPP_SVR_GetStudentCalendar", new object[] {
                        pUserName}, this.gfncAPP_SVR_GetStudentCalendarOperationCompleted, userState);
        }

        private void OngfncAPP_SVR_GetStudentCalendarOperationCompleted(object arg) {
            if ((this.gfncAPP_SVR_GetStudentCalendarCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.gfncAPP_SVR_GetStudentCalendarCompleted(this, new gfncAPP_SVR_GetStudentCalendarCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_GetDataTable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable gfncAPP_SVR_GetDataTable(string pStrSql, string pDBName) {
            object[] results = this.Invoke("gfncAPP_SVR_GetDataTable", new object[] {
                        pStrSql,
                        pDBName});
            return ((System.Data.DataTable)(results[0]));
        }

        public void gfncAPP_SVR_GetDataTableAsync(string pStrSql, string pDBName) {
            this.gfncAPP_SVR_GetDataTableAsync(pStrSql, pDBName, null);
        }

        public void gfncAPP_SVR_GetDataTableAsync(string pStrSql, string pDBName, object userState) {
            if ((this.gfncAPP_SVR_GetDataTableOperationCompleted == null)) {
                this.gfncAPP_SVR_GetDataTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OngfncAPP_SVR_GetDataTableOperationCompleted);
            }
            this.InvokeAsync("gfncAPP_SVR_GetDataTable", new object[] {
                        pStrSql,
                        pDBName}, this.gfncAPP_SVR_GetDataTableOperationCompleted, userState);
        }

        private void OngfncAPP_SVR_GetDataTableOperationCompleted(object arg) {
            if ((this.gfncAPP_SVR_GetDataTableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.gfncAPP_SVR_GetDataTableCompleted(this, new gfncAPP_SVR_GetDataTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_TripleDESDecode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string gfncAPP_SVR_TripleDESDecode(string value, string key) {
            object[] results = this.Invoke("gfncAPP_SVR_TripleDESDecode", new object[] {
                        value,
                        key});
            return ((string)(results[0]));
        }

        public void gfncAPP_SVR_TripleDESDecodeAsync(string value, string key) {
            this.gfncAPP_SVR_TripleDESDecodeAsync(value, key, null);
        }

        public void gfncAPP_SVR_TripleDESDecodeAsync(string value, string key, object userState) {
            if ((this.gfncAPP_SVR_TripleDESDecodeOperationCompleted == null)) {
                this.gfncAPP_SVR_TripleDESDecodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OngfncAPP_SVR_TripleDESDecodeOperationCompleted);
            }
            this.InvokeAsync("gfncAPP_SVR_TripleDESDecode", new object[] {
                        value,
                        key}, this.gfncAPP_SVR_TripleDESDecodeOperationCompleted, userState);
        }

        private void OngfncAPP_SVR_TripleDESDecodeOperationCompleted(object arg) {
            if ((this.gfncAPP_SVR_TripleDESDecodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.gfncAPP_SVR_TripleDESDecodeCompleted(this, new gfncAPP_SVR_TripleDESDecodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CheckAPP_Version_Available", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckAPP_Version_Available(string pPackageName, int pVersionCode) {
            object[] results = this.Invoke("CheckAPP_Version_Available", new object[] {
                        pPackageName,
                        pVersionCode});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_CheckValidUserNew", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string gfncAPP_SVR_CheckValidUserNew(string pUserName, string pPWD) {
            object[] results = this.Invoke("gfncAPP_SVR_CheckValidUserNew", new object[] {
                        pUserName,
                        pPWD});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_CheckCampusValidUserNew", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string gfncAPP_SVR_CheckCampusValidUserNew(string pUserName, string pPWD) {
            object[] results = this.Invoke("gfncAPP_SVR_CheckCampusValidUserNew", new object[] {
                        pUserName,
                        pPWD});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_GetHRSalarySlipByMonth", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable gfncAPP_SVR_GetHRSalarySlipByMonth(string pUserName, string pcMonth) {
            object[] results = this.Invoke("gfncAPP_SVR_GetHRSalarySlipByMonth", new object[] {
                        pUserName,
                        pcMonth});
            return ((System.Data.DataTable)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_GetEmployeeProfile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable gfncAPP_SVR_GetEmployeeProfile(string pUserName) {
            object[] results = this.Invoke("gfncAPP_SVR_GetEmployeeProfile", new object[] {
                        pUserName});
            return ((System.Data.DataTable)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_GetEmpPaySlipDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable gfncAPP_SVR_GetEmpPaySlipDetail(string pUserName) {
            object[] results = this.Invoke("gfncAPP_SVR_GetEmpPaySlipDetail", new object[] {
                        pUserName});
            return ((System.Data.DataTable)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_FillClassTeacherClassName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string gfncAPP_SVR_FillClassTeacherClassName(int pEmpID) {
            object[] results = this.Invoke("gfncAPP_SVR_FillClassTeacherClassName", new object[] {
                        pEmpID});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_FillAllClassNameByTeacherID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string gfncAPP_SVR_FillAllClassNameByTeacherID(int pEmpID) {
            object[] results = this.Invoke("gfncAPP_SVR_FillAllClassNameByTeacherID", new object[] {
                        pEmpID});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_GetStudAttendaceAPP", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable gfncAPP_SVR_GetStudAttendaceAPP(string pUserName, int pClassID, string pDate) {
            object[] results = this.Invoke("gfncAPP_SVR_GetStudAttendaceAPP", new object[] {
                        pUserName,
                        pClassID,
                        pDate});
            return ((System.Data.DataTable)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_FillExamNameAccordingToClassRBSE", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string gfncAPP_SVR_FillExamNameAccordingToClassRBSE(int pClassID, string pSession, int pCampusID) {
            object[] results = this.Invoke("gfncAPP_SVR_FillExamNameAccordingToClassRBSE", new object[] {
                        pClassID,
                        pSession,
                        pCampusID});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_FillExamNameAccordingToClassCBSE", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string gfncAPP_SVR_FillExamNameAccordingToClassCBSE(int pClassID, string pSession, int pCampusID) {
            object[] results = this.Invoke("gfncAPP_SVR_FillExamNameAccordingToClassCBSE", new object[] {
                        pClassID,
                        pSession,
                        pCampusID});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_FillTeacherExamSubjectAccordingClassIDRBSE", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string gfncAPP_SVR_FillTeacherExamSubjectAccordingClassIDRBSE(int pExamID, int pClassID, int pEmpID, int pCampusID, string pSession) {
            object[] results = this.Invoke("gfncAPP_SVR_FillTeacherExamSubjectAccordingClassIDRBSE", new object[] {
                        pExamID,
                        pClassID,
                        pEmpID,
                        pCampusID,
                        pSession});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_FillTeacherExamSubjectAccordingClassIDCBSE", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string gfncAPP_SVR_FillTeacherExamSubjectAccordingClassIDCBSE(int pExamID, int pClassID, int pEmpID, int pCampusID, string pSession) {
            object[] results = this.Invoke("gfncAPP_SVR_FillTeacherExamSubjectAccordingClassIDCBSE", new object[] {
                        pExamID,
                        pClassID,
                        pEmpID,
                        pCampusID,
                        pSession});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_FillExamSubSubAccClassAndSubjectIDRBSE", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string gfncAPP_SVR_FillExamSubSubAccClassAndSubjectIDRBSE(int pClassID, int pExamID, int pSubjectID, int pCampusID, string pSession) {
            object[] results = this.Invoke("gfncAPP_SVR_FillExamSubSubAccClassAndSubjectIDRBSE", new object[] {
                        pClassID,
                        pExamID,
                        pSubjectID,
                        pCampusID,
                        pSession});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_FillExamSubSubAccClassAndSubjectIDCBSE", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string gfncAPP_SVR_FillExamSubSubAccClassAndSubjectIDCBSE(int pClassID, int pExamID, int pSubjectID, int pCampusID, string pSession) {
            object[] results = this.Invoke("gfncAPP_SVR_FillExamSubSubAccClassAndSubjectIDCBSE", new object[] {
                        pClassID,
                        pExamID,
                        pSubjectID,
                        pCampusID,
                        pSession});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfnc_IsMarksEntryClosedRBSE", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool gfnc_IsMarksEntryClosedRBSE(string pUserName, int pExamGroupID, int pExamID) {
            object[] results = this.Invoke("gfnc_IsMarksEntryClosedRBSE", new object[] {
                        pUserName,
                        pExamGroupID,
                        pExamID});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfnc_IsMarksEntryClosedCBSE", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool gfnc_IsMarksEntryClosedCBSE(string pUserName, int pExamGroupID, int pExamID) {
            object[] results = this.Invoke("gfnc_IsMarksEntryClosedCBSE", new object[] {
                        pUserName,
                        pExamGroupID,
                        pExamID});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSingleStringValueByQuery", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetSingleStringValueByQuery(string pStrSql, string pDBName) {
            object[] results = this.Invoke("GetSingleStringValueByQuery", new object[] {
                        pStrSql,
                        pDBName});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_ExecuteQuery", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool gfncAPP_SVR_ExecuteQuery(string pStrSql, string pDBName) {
            object[] results = this.Invoke("gfncAPP_SVR_ExecuteQuery", new object[] {
                        pStrSql,
                        pDBName});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_TripleDESEncode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string gfncAPP_SVR_TripleDESEncode(string value, string key) {
            object[] results = this.Invoke("gfncAPP_SVR_TripleDESEncode", new object[] {
                        value,
                        key});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_IsDemoClient", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool gfncAPP_SVR_IsDemoClient(string pUserName) {
            object[] results = this.Invoke("gfncAPP_SVR_IsDemoClient", new object[] {
                        pUserName});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_UserChangePWD", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool gfncAPP_SVR_UserChangePWD(string pUserName, string pOldPWD, string pNewPWD) {
            object[] results = this.Invoke("gfncAPP_SVR_UserChangePWD", new object[] {
                        pUserName,
                        pOldPWD,
                        pNewPWD});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_UserForgotChangePWD", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool gfncAPP_SVR_UserForgotChangePWD(string pUserName, string pMobileNo, string pNewPWD) {
            object[] results = this.Invoke("gfncAPP_SVR_UserForgotChangePWD", new object[] {
                        pUserName,
                        pMobileNo,
                        pNewPWD});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_CheckForgotPwdValidUserNew", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string gfncAPP_SVR_CheckForgotPwdValidUserNew(string pUserName, string pMobileNo) {
            object[] results = this.Invoke("gfncAPP_SVR_CheckForgotPwdValidUserNew", new object[] {
                        pUserName,
                        pMobileNo});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_Update_GCM_Token", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool gfncAPP_SVR_Update_GCM_Token(string pUserName, string pToken) {
            object[] results = this.Invoke("gfncAPP_SVR_Update_GCM_Token", new object[] {
                        pUserName,
                        pToken});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_GetBoardName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string gfncAPP_SVR_GetBoardName(string pUserName) {
            object[] results = this.Invoke("gfncAPP_SVR_GetBoardName", new object[] {
                        pUserName});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfnc_SVR_GetFTPDetails", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable gfnc_SVR_GetFTPDetails(string pUserName) {
            object[] results = this.Invoke("gfnc_SVR_GetFTPDetails", new object[] {
                        pUserName});
            return ((System.Data.DataTable)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_CheckIs_Header_FooterAvailable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool gfncAPP_SVR_CheckIs_Header_FooterAvailable(string pMenuCode, int pType) {
            object[] results = this.Invoke("gfncAPP_SVR_CheckIs_Header_FooterAvailable", new object[] {
                        pMenuCode,
                        pType});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfn_SMSCount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int gfn_SMSCount(string pMessage, int pNoOfContacts) {
            object[] results = this.Invoke("gfn_SMSCount", new object[] {
                        pMessage,
                        pNoOfContacts});
            return ((int)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_GetCurrentSession", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string gfncAPP_SVR_GetCurrentSession(string pUserName) {
            object[] results = this.Invoke("gfncAPP_SVR_GetCurrentSession", new object[] {
                        pUserName});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_ExtractUserName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string gfncAPP_SVR_ExtractUserName(string pUserName, string pPart) {
            object[] results = this.Invoke("gfncAPP_SVR_ExtractUserName", new object[] {
                        pUserName,
                        pPart});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfnc_SVR_ExecuteQueryByCmd", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool gfnc_SVR_ExecuteQueryByCmd(string pStrSql, string pDBName, string[] pParams) {
            object[] results = this.Invoke("gfnc_SVR_ExecuteQueryByCmd", new object[] {
                        pStrSql,
                        pDBName,
                        pParams});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_GetStudentProfile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable gfncAPP_SVR_GetStudentProfile(string pUserName) {
            object[] results = this.Invoke("gfncAPP_SVR_GetStudentProfile", new object[] {
                        pUserName});
            return ((System.Data.DataTable)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_GetDiary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable gfncAPP_SVR_GetDiary(string pUserName) {
            object[] results = this.Invoke("gfncAPP_SVR_GetDiary", new object[] {
                        pUserName});
            return ((System.Data.DataTable)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_GetStudentExamMarksDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable gfncAPP_SVR_GetStudentExamMarksDetail(string pUserName) {
            object[] results = this.Invoke("gfncAPP_SVR_GetStudentExamMarksDetail", new object[] {
                        pUserName});
            return ((System.Data.DataTable)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_GetStudentExamTimeTable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable gfncAPP_SVR_GetStudentExamTimeTable(string pUserName) {
            object[] results = this.Invoke("gfncAPP_SVR_GetStudentExamTimeTable", new object[] {
                        pUserName});
            return ((System.Data.DataTable)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_SendGCM_NotificationToAll", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool gfncAPP_SVR_SendGCM_NotificationToAll(string pUserName, string pTitle, string pMessage, string pNotifyType) {
            object[] results = this.Invoke("gfncAPP_SVR_SendGCM_NotificationToAll", new object[] {
                        pUserName,
                        pTitle,
                        pMessage,
                        pNotifyType});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_SendGCM_NotificationToClass", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool gfncAPP_SVR_SendGCM_NotificationToClass(string pUserName, string pClassIDs, string pTitle, string pMessage, string pNotifyType) {
            object[] results = this.Invoke("gfncAPP_SVR_SendGCM_NotificationToClass", new object[] {
                        pUserName,
                        pClassIDs,
                        pTitle,
                        pMessage,
                        pNotifyType});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_SendGCM_NotificationToStudent", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool gfncAPP_SVR_SendGCM_NotificationToStudent(string pUserName, string pStudSessionIDs, string pTitle, string pMessage, string pNotifyType) {
            object[] results = this.Invoke("gfncAPP_SVR_SendGCM_NotificationToStudent", new object[] {
                        pUserName,
                        pStudSessionIDs,
                        pTitle,
                        pMessage,
                        pNotifyType});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_Is_UserID_Created", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool gfncAPP_SVR_Is_UserID_Created(string pUserName, string pUserType) {
            object[] results = this.Invoke("gfncAPP_SVR_Is_UserID_Created", new object[] {
                        pUserName,
                        pUserType});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_CreateUserID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int gfncAPP_SVR_CreateUserID(string pUserName, string pUserType) {
            object[] results = this.Invoke("gfncAPP_SVR_CreateUserID", new object[] {
                        pUserName,
                        pUserType});
            return ((int)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/gfncAPP_SVR_GetNotification", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable gfncAPP_SVR_GetNotification(string pUserName) {
            object[] results = this.Invoke("gfncAPP_SVR_GetNotification", new object[] {
                        pUserName});
            return ((System.Data.DataTable)(results[0]));
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
        
    }
    
    public delegate void gfncDonation_APP_SVR_InsertDonorInfoCompletedEventHandler(object sender, gfncDonation_APP_SVR_InsertDonorInfoCompletedEventArgs e);
    
    public delegate void GetUpdateListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void CheckVersionCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void CheckAPP_Version_AvailableCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void CheckVersionByClientIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void IsChannelPaymentGatwayAvailaleCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetMessageCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetDataByQueryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetDataSetByTableQueryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetSQLConnCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfnc_SVR_GetFTPDetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetSingleStringValueByQueryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfnc_SVR_GetdatatableCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_ExtractUserNameCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetStudentProfileCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncGateway_SVR_CheckStudentExistsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetNotificationCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetDiaryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfnc_IsMarksEntryClosedRBSECompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfnc_IsMarksEntryClosedCBSECompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetStudAttendaceCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetStudAttendaceAPPCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetStudentSiblingsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetUnDeliverdNotificationCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_IsDemoClientCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetNotificationISDeliverdCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetNotificationCountCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_UnReadNotificationCountCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetDiaryCountCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetCurrentSessionCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetStudentNameByUserNameCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetTotalStudentCompletedEventHandler(object sender, gfncAPP_SVR_GetTotalStudentCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetTotalBoysCompletedEventHandler(object sender, gfncAPP_SVR_GetTotalBoysCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetTotalGirlsCompletedEventHandler(object sender, gfncAPP_SVR_GetTotalGirlsCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetTotalEmployeeCompletedEventHandler(object sender, gfncAPP_SVR_GetTotalEmployeeCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetTotalEmployeeMaleCompletedEventHandler(object sender, gfncAPP_SVR_GetTotalEmployeeMaleCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetTotalEmployeeFemaleCompletedEventHandler(object sender, gfncAPP_SVR_GetTotalEmployeeFemaleCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetTodayIncomeAndExpnesesCompletedEventHandler(object sender, gfncAPP_SVR_GetTodayIncomeAndExpnesesCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetEmployeeSalaryLastMonthPaidCompletedEventHandler(object sender, gfncAPP_SVR_GetEmployeeSalaryLastMonthPaidCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetTrial_OR_CashAndBankBookCompletedEventHandler(object sender, gfncAPP_SVR_GetTrial_OR_CashAndBankBookCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetTotalCashBankBalanceCompletedEventHandler(object sender, gfncAPP_SVR_GetTotalCashBankBalanceCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetStudentFeeDetailCompletedEventHandler(object sender, gfncAPP_SVR_GetStudentFeeDetailCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetStudentCalendarCompletedEventHandler(object sender, gfncAPP_SVR_GetStudentCalendarCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetDataTableCompletedEventHandler(object sender, gfncAPP_SVR_GetDataTableCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_TripleDESDecodeCompletedEventHandler(object sender, gfncAPP_SVR_TripleDESDecodeCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_TripleDESEncodeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_CheckRowCountCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_ExecuteQueryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_UpdateE_Challan_BarCodeInDBCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_ExceuteSPGetTodayBalanceCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfnc_DecompressCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetChanelAddressCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetChanelFirmNameCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetChanelProductNameCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetHRSalarySlipByMonthCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetStudentLastExamDetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetStudentExamTimeTableCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetBoardNameCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetStudentClassTestMarksDetailCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetStudentExamMarksDetailCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetStudentDueFeeDepositInCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetStudentDueFeeFeeHeadByDepositInCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetStudentLateFeeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetStudentAdvancePaidCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetStudentFeeDuesDetailCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfnc_Sync_RestoreDBCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfnc_Sync_RestoreDBWebCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetUN_PdCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_UpdateLogOutStatusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfnc_SVR_ExecuteQueryByCmdCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_CheckCampusValidUserNewCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_CheckValidUserNewCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_CheckIs_Header_FooterAvailableCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_CheckValidUserCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_CheckForgotPwdValidUserNewCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_CheckForgotPwdValidUserCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetUserGenderCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetLastUpdatedaDateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfn_SMSCountCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_CreateUserIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_Is_UserID_CreatedCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_UserChangePWDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_UserForgotChangePWDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_FillAcademicSubjectByStudentCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_FillAcademicChapterBySubjectIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_FillAcademicSubChapterByChapterIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetEmployeeNameByUserNameCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetEmployeeProfileCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetEmpPaySlipDetailCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetAdminProfileCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_GetAdminNameByUserNameCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_FillClassCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_FillTeacherClassLevelNameCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_FillTeacherClassNameCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_FillClassTeacherClassNameCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_FillAllClassNameByTeacherIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_FillTeacherClassAccordingToClassLevelCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_FillExamNameAccordingToClassRBSECompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_FillExamNameAccordingToClassCBSECompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_FillTeacherExamSubjectAccordingClassIDRBSECompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_FillTeacherExamSubjectAccordingClassIDCBSECompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_FillExamSubSubAccClassAndSubjectIDRBSECompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_FillExamSubSubAccClassAndSubjectIDCBSECompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_FillExamGroupAccordingToClassCBSECompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_FillExamAccordingToGroupCBSECompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_FillTeacherExamSubjectAccordingExamIDCBSECompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_FillExamSubSubAccSubjectIDCBSECompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_FillNestedSubSubjectByAccRealationSubjectIDCBSECompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_Update_GCM_TokenCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_SendGCM_NotificationToStudentCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_SendGCM_NotificationToClassCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfncAPP_SVR_SendGCM_NotificationToAllCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void gfnc_Is_ExamMarksCardAvailableCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class gfncAPP_SVR_GetTotalStudentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal gfncAPP_SVR_GetTotalStudentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class gfncAPP_SVR_GetTotalBoysCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal gfncAPP_SVR_GetTotalBoysCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class gfncAPP_SVR_GetTotalGirlsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal gfncAPP_SVR_GetTotalGirlsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class gfncAPP_SVR_GetTotalEmployeeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal gfncAPP_SVR_GetTotalEmployeeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class gfncAPP_SVR_GetTotalEmployeeMaleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal gfncAPP_SVR_GetTotalEmployeeMaleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class gfncAPP_SVR_GetTotalEmployeeFemaleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal gfncAPP_SVR_GetTotalEmployeeFemaleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class gfncAPP_SVR_GetTodayIncomeAndExpnesesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal gfncAPP_SVR_GetTodayIncomeAndExpnesesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class gfncAPP_SVR_GetEmployeeSalaryLastMonthPaidCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal gfncAPP_SVR_GetEmployeeSalaryLastMonthPaidCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class gfncAPP_SVR_GetTrial_OR_CashAndBankBookCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal gfncAPP_SVR_GetTrial_OR_CashAndBankBookCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Data.DataTable Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataTable)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class gfncAPP_SVR_GetTotalCashBankBalanceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal gfncAPP_SVR_GetTotalCashBankBalanceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class gfncAPP_SVR_GetStudentFeeDetailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal gfncAPP_SVR_GetStudentFeeDetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Data.DataTable Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataTable)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class gfncAPP_SVR_GetStudentCalendarCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal gfncAPP_SVR_GetStudentCalendarCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Data.DataTable Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataTable)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class gfncAPP_SVR_GetDataTableCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal gfncAPP_SVR_GetDataTableCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Data.DataTable Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataTable)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class gfncAPP_SVR_TripleDESDecodeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal gfncAPP_SVR_TripleDESDecodeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class gfncDonation_APP_SVR_InsertDonorInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal gfncDonation_APP_SVR_InsertDonorInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public long Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((long)(this.results[0]));
            }
        }
    }
}
