namespace JalteVex.nordario {
    public partial class PrinoRiaUpdates : System.Web.Services.Protocols.SoapHttpClientProtocol {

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
    }
}
