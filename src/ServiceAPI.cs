    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceAPISoap", Namespace="http://tempuri.org/")]
    public class ServiceAPI : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback UserLoginOperationCompleted;
        
        private System.Threading.SendOrPostCallback RecordLoginExitDateOperationCompleted;
        
        private System.Threading.SendOrPostCallback RecordExperimentDetailDateOperationCompleted;
        
        private System.Threading.SendOrPostCallback FbsfOperationCompleted;
        
        private System.Threading.SendOrPostCallback FxzOperationCompleted;
        
        private System.Threading.SendOrPostCallback TbsOperationCompleted;
        
        private System.Threading.SendOrPostCallback ZjxlqOperationCompleted;
        
        private System.Threading.SendOrPostCallback TTOperationCompleted;
        
        private System.Threading.SendOrPostCallback FCOperationCompleted;
        
        private System.Threading.SendOrPostCallback DjsfxOperationCompleted;
        
        public ServiceAPI() {
            this.Url = "http://lab-services.example/servicedata/ServiceAPI.asmx";
        }
        
        public event UserLoginCompletedEventHandler UserLoginCompleted;
        
        public event RecordLoginExitDateCompletedEventHandler RecordLoginExitDateCompleted;
        
        public event RecordExperimentDetailDateCompletedEventHandler RecordExperimentDetailDateCompleted;
        
        public event FbsfCompletedEventHandler FbsfCompleted;
        
        public event FxzCompletedEventHandler FxzCompleted;
        
        public event TbsCompletedEventHandler TbsCompleted;
        
        public event ZjxlqCompletedEventHandler ZjxlqCompleted;
        
        public event TTCompletedEventHandler TTCompleted;
        
        public event FCCompletedEventHandler FCCompleted;
        
        public event DjsfxCompletedEventHandler DjsfxCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UserLogin", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UserLogin(string username, string pwd) {
            object[] results = this.Invoke("UserLogin", new object[] {
                        username,
                        pwd});
            return ((bool)(results[0]));
        }
        
        public void UserLoginAsync(string username, string pwd) {
            this.UserLoginAsync(username, pwd, null);
        }
        
        public void UserLoginAsync(string username, string pwd, object userState) {
            if ((this.UserLoginOperationCompleted == null)) {
                this.UserLoginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUserLoginOperationCompleted);
            }
            this.InvokeAsync("UserLogin", new object[] {
                        username,
                        pwd}, this.UserLoginOperationCompleted, userState);
        }
        
        private void OnUserLoginOperationCompleted(object arg) {
            if ((this.UserLoginCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UserLoginCompleted(this, new UserLoginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RecordLoginExitDate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RecordLoginExitDate(string username, string loginDate, string exitDate) {
            object[] results = this.Invoke("RecordLoginExitDate", new object[] {
                        username,
                        loginDate,
                        exitDate});
            return ((int)(results[0]));
        }
        
        public void RecordLoginExitDateAsync(string username, string loginDate, string exitDate) {
            this.RecordLoginExitDateAsync(username, loginDate, exitDate, null);
        }
        
        public void RecordLoginExitDateAsync(string username, string loginDate, string exitDate, object userState) {
            if ((this.RecordLoginExitDateOperationCompleted == null)) {
                this.RecordLoginExitDateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRecordLoginExitDateOperationCompleted);
            }
            this.InvokeAsync("RecordLoginExitDate", new object[] {
                        username,
                        loginDate,
                        exitDate}, this.RecordLoginExitDateOperationCompleted, userState);
        }
        
        private void OnRecordLoginExitDateOperationCompleted(object arg) {
            if ((this.RecordLoginExitDateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RecordLoginExitDateCompleted(this, new RecordLoginExitDateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RecordExperimentDetailDate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RecordExperimentDetailDate(int eid, string loginDate, string exitDate, string username) {
            object[] results = this.Invoke("RecordExperimentDetailDate", new object[] {
                        eid,
                        loginDate,
                        exitDate,
                        username});
            return ((int)(results[0]));
        }
        
        public void RecordExperimentDetailDateAsync(int eid, string loginDate, string exitDate, string username) {
            this.RecordExperimentDetailDateAsync(eid, loginDate, exitDate, username, null);
        }
        
        public void RecordExperimentDetailDateAsync(int eid, string loginDate, string exitDate, string username, object userState) {
            if ((this.RecordExperimentDetailDateOperationCompleted == null)) {
                this.RecordExperimentDetailDateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRecordExperimentDetailDateOperationCompleted);
            }
            this.InvokeAsync("RecordExperimentDetailDate", new object[] {
                        eid,
                        loginDate,
                        exitDate,
                        username}, this.RecordExperimentDetailDateOperationCompleted, userState);
        }
        
        private void OnRecordExperimentDetailDateOperationCompleted(object arg) {
            if ((this.RecordExperimentDetailDateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RecordExperimentDetailDateCompleted(this, new RecordExperimentDetailDateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Fbsf", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Fbsf(string qpjhl, string ZL_J, string ZL_W1, string ZL_W2, string ZL_W3, string ZL_W4, string ZL_W5, string HF_J, string HF_W1, string HF_W2, string HF_W3, string HF_W4, string HF_W5, int eid, string username, string date) {
            object[] results = this.Invoke("Fbsf", new object[] {
                        qpjhl,
                        ZL_J,
                        ZL_W1,
                        ZL_W2,
                        ZL_W3,
                        ZL_W4,
                        ZL_W5,
                        HF_J,
                        HF_W1,
                        HF_W2,
                        HF_W3,
                        HF_W4,
                        HF_W5,
                        eid,
                        username,
                        date});
            return ((int)(results[0]));
        }
        
        public void FbsfAsync(string qpjhl, string ZL_J, string ZL_W1, string ZL_W2, string ZL_W3, string ZL_W4, string ZL_W5, string HF_J, string HF_W1, string HF_W2, string HF_W3, string HF_W4, string HF_W5, int eid, string username, string date) {
            this.FbsfAsync(qpjhl, ZL_J, ZL_W1, ZL_W2, ZL_W3, ZL_W4, ZL_W5, HF_J, HF_W1, HF_W2, HF_W3, HF_W4, HF_W5, eid, username, date, null);
        }
        
        public void FbsfAsync(string qpjhl, string ZL_J, string ZL_W1, string ZL_W2, string ZL_W3, string ZL_W4, string ZL_W5, string HF_J, string HF_W1, string HF_W2, string HF_W3, string HF_W4, string HF_W5, int eid, string username, string date, object userState) {
            if ((this.FbsfOperationCompleted == null)) {
                this.FbsfOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFbsfOperationCompleted);
            }
            this.InvokeAsync("Fbsf", new object[] {
                        qpjhl,
                        ZL_J,
                        ZL_W1,
                        ZL_W2,
                        ZL_W3,
                        ZL_W4,
                        ZL_W5,
                        HF_J,
                        HF_W1,
                        HF_W2,
                        HF_W3,
                        HF_W4,
                        HF_W5,
                        eid,
                        username,
                        date}, this.FbsfOperationCompleted, userState);
        }
        
        private void OnFbsfOperationCompleted(object arg) {
            if ((this.FbsfCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FbsfCompleted(this, new FbsfCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Fxz", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Fxz(string psjyl, string qpjyl, string xhyl, string jmhf, string wmhf, string ymhf, int eid, string username, string date) {
            object[] results = this.Invoke("Fxz", new object[] {
                        psjyl,
                        qpjyl,
                        xhyl,
                        jmhf,
                        wmhf,
                        ymhf,
                        eid,
                        username,
                        date});
            return ((int)(results[0]));
        }
        
        public void FxzAsync(string psjyl, string qpjyl, string xhyl, string jmhf, string wmhf, string ymhf, int eid, string username, string date) {
            this.FxzAsync(psjyl, qpjyl, xhyl, jmhf, wmhf, ymhf, eid, username, date, null);
        }
        
        public void FxzAsync(string psjyl, string qpjyl, string xhyl, string jmhf, string wmhf, string ymhf, int eid, string username, string date, object userState) {
            if ((this.FxzOperationCompleted == null)) {
                this.FxzOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFxzOperationCompleted);
            }
            this.InvokeAsync("Fxz", new object[] {
                        psjyl,
                        qpjyl,
                        xhyl,
                        jmhf,
                        wmhf,
                        ymhf,
                        eid,
                        username,
                        date}, this.FxzOperationCompleted, userState);
        }
        
        private void OnFxzOperationCompleted(object arg) {
            if ((this.FxzCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FxzCompleted(this, new FxzCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Tbs", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Tbs(string sdccmd, string ssslsd, string jmhf, string wmhf, string ymhf, int eid, string username, string date) {
            object[] results = this.Invoke("Tbs", new object[] {
                        sdccmd,
                        ssslsd,
                        jmhf,
                        wmhf,
                        ymhf,
                        eid,
                        username,
                        date});
            return ((int)(results[0]));
        }
        
        public void TbsAsync(string sdccmd, string ssslsd, string jmhf, string wmhf, string ymhf, int eid, string username, string date) {
            this.TbsAsync(sdccmd, ssslsd, jmhf, wmhf, ymhf, eid, username, date, null);
        }
        
        public void TbsAsync(string sdccmd, string ssslsd, string jmhf, string wmhf, string ymhf, int eid, string username, string date, object userState) {
            if ((this.TbsOperationCompleted == null)) {
                this.TbsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTbsOperationCompleted);
            }
            this.InvokeAsync("Tbs", new object[] {
                        sdccmd,
                        ssslsd,
                        jmhf,
                        wmhf,
                        ymhf,
                        eid,
                        username,
                        date}, this.TbsOperationCompleted, userState);
        }
        
        private void OnTbsOperationCompleted(object arg) {
            if ((this.TbsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TbsCompleted(this, new TbsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Zjxlq", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Zjxlq(string rlyl, string jmhf, string wmhf, string rlhf, int eid, string username, string date) {
            object[] results = this.Invoke("Zjxlq", new object[] {
                        rlyl,
                        jmhf,
                        wmhf,
                        rlhf,
                        eid,
                        username,
                        date});
            return ((int)(results[0]));
        }
        
        public void ZjxlqAsync(string rlyl, string jmhf, string wmhf, string rlhf, int eid, string username, string date) {
            this.ZjxlqAsync(rlyl, jmhf, wmhf, rlhf, eid, username, date, null);
        }
        
        public void ZjxlqAsync(string rlyl, string jmhf, string wmhf, string rlhf, int eid, string username, string date, object userState) {
            if ((this.ZjxlqOperationCompleted == null)) {
                this.ZjxlqOperationCompleted = new System.Threading.SendOrPostCallback(this.OnZjxlqOperationCompleted);
            }
            this.InvokeAsync("Zjxlq", new object[] {
                        rlyl,
                        jmhf,
                        wmhf,
                        rlhf,
                        eid,
                        username,
                        date}, this.ZjxlqOperationCompleted, userState);
        }
        
        private void OnZjxlqOperationCompleted(object arg) {
            if ((this.ZjxlqCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ZjxlqCompleted(this, new ZjxlqCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TT", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int TT(string fcj2_1, string fcj2_2, string fcj2_3, string fcj2_4, string fcj2_5, string fcj2_6, string fcj2_7, string fcj2_8, string fcj2_hj, string fcj3_1, string fcj3_2, string fcj3_3, string fcj3_4, string fcj3_5, string fcj3_6, string fcj3_7, string fcj3_8, string fcj3_hj, string fcj4_1, string fcj4_2, string fcj4_3, string fcj4_4, string fcj4_5, string fcj4_6, string fcj4_7, string fcj4_8, string fcj4_hj, string fcj5_1, string fcj5_2, string fcj5_3, string fcj5_4, string fcj5_5, string fcj5_6, string fcj5_7, string fcj5_8, string fcj5_hj, string fcj6_1, string fcj6_2, string fcj6_3, string fcj6_4, string fcj6_5, string fcj6_6, string fcj6_7, string fcj6_8, string fcj6_hj, string fcj7_1, string fcj7_2, string fcj7_3, string fcj7_4, string fcj7_5, string fcj7_6, string fcj7_7, string fcj7_8, string fcj7_hj, string fcj8_1, string fcj8_2, string fcj8_3, string fcj8_4, string fcj8_5, string fcj8_6, string fcj8_7, string fcj8_8, string fcj8_hj, string fcj9_1, string fcj9_2, string fcj9_3, string fcj9_4, string fcj9_5, string fcj9_6, string fcj9_7, string fcj9_8, string fcj9_hj, int eid, string username, string date) {
            object[] results = this.Invoke("TT", new object[] {
                        fcj2_1,
                        fcj2_2,
                        fcj2_3,
                        fcj2_4,
                        fcj2_5,
                        fcj2_6,
                        fcj2_7,
                        fcj2_8,
                        fcj2_hj,
                        fcj3_1,
                        fcj3_2,
                        fcj3_3,
                        fcj3_4,
                        fcj3_5,
                        fcj3_6,
                        fcj3_7,
                        fcj3_8,
                        fcj3_hj,
                        fcj4_1,
                        fcj4_2,
                        fcj4_3,
                        fcj4_4,
                        fcj4_5,
                        fcj4_6,
                        fcj4_7,
                        fcj4_8,
                        fcj4_hj,
                        fcj5_1,
                        fcj5_2,
                        fcj5_3,
                        fcj5_4,
                        fcj5_5,
                        fcj5_6,
                        fcj5_7,
                        fcj5_8,
                        fcj5_hj,
                        fcj6_1,
                        fcj6_2,
                        fcj6_3,
                        fcj6_4,
                        fcj6_5,
                        fcj6_6,
                        fcj6_7,
                        fcj6_8,
                        fcj6_hj,
                        fcj7_1,
                        fcj7_2,
                        fcj7_3,
                        fcj7_4,
                        fcj7_5,
                        fcj7_6,
                        fcj7_7,
                        fcj7_8,
                        fcj7_hj,
                        fcj8_1,
                        fcj8_2,
                        fcj8_3,
                        fcj8_4,
                        fcj8_5,
                        fcj8_6,
                        fcj8_7,
                        fcj8_8,
                        fcj8_hj,
                        fcj9_1,
                        fcj9_2,
                        fcj9_3,
                        fcj9_4,
                        fcj9_5,
                        fcj9_6,
                        fcj9_7,
                        fcj9_8,
                        fcj9_hj,
                        eid,
                        username,
                        date});
            return ((int)(results[0]));
        }
        
        public void TTAsync(string fcj2_1, string fcj2_2, string fcj2_3, string fcj2_4, string fcj2_5, string fcj2_6, string fcj2_7, string fcj2_8, string fcj2_hj, string fcj3_1, string fcj3_2, string fcj3_3, string fcj3_4, string fcj3_5, string fcj3_6, string fcj3_7, string fcj3_8, string fcj3_hj, string fcj4_1, string fcj4_2, string fcj4_3, string fcj4_4, string fcj4_5, string fcj4_6, string fcj4_7, string fcj4_8, string fcj4_hj, string fcj5_1, string fcj5_2, string fcj5_3, string fcj5_4, string fcj5_5, string fcj5_6, string fcj5_7, string fcj5_8, string fcj5_hj, string fcj6_1, string fcj6_2, string fcj6_3, string fcj6_4, string fcj6_5, string fcj6_6, string fcj6_7, string fcj6_8, string fcj6_hj, string fcj7_1, string fcj7_2, string fcj7_3, string fcj7_4, string fcj7_5, string fcj7_6, string fcj7_7, string fcj7_8, string fcj7_hj, string fcj8_1, string fcj8_2, string fcj8_3, string fcj8_4, string fcj8_5, string fcj8_6, string fcj8_7, string fcj8_8, string fcj8_hj, string fcj9_1, string fcj9_2, string fcj9_3, string fcj9_4, string fcj9_5, string fcj9_6, string fcj9_7, string fcj9_8, string fcj9_hj, int eid, string username, string date) {
            this.TTAsync(fcj2_1, fcj2_2, fcj2_3, fcj2_4, fcj2_5, fcj2_6, fcj2_7, fcj2_8, fcj2_hj, fcj3_1, fcj3_2, fcj3_3, fcj3_4, fcj3_5, fcj3_6, fcj3_7, fcj3_8, fcj3_hj, fcj4_1, fcj4_2, fcj4_3, fcj4_4, fcj4_5, fcj4_6, fcj4_7, fcj4_8, fcj4_hj, fcj5_1, fcj5_2, fcj5_3, fcj5_4, fcj5_5, fcj5_6, fcj5_7, fcj5_8, fcj5_hj, fcj6_1, fcj6_2, fcj6_3, fcj6_4, fcj6_5, fcj6_6, fcj6_7, fcj6_8, fcj6_hj, fcj7_1, fcj7_2, fcj7_3, fcj7_4, fcj7_5, fcj7_6, fcj7_7, fcj7_8, fcj7_hj, fcj8_1, fcj8_2, fcj8_3, fcj8_4, fcj8_5, fcj8_6, fcj8_7, fcj8_8, fcj8_hj, fcj9_1, fcj9_2, fcj9_3, fcj9_4, fcj9_5, fcj9_6, fcj9_7, fcj9_8, fcj9_hj, eid, username, date, null);
        }
        
        public void TTAsync(string fcj2_1, string fcj2_2, string fcj2_3, string fcj2_4, string fcj2_5, string fcj2_6, string fcj2_7, string fcj2_8, string fcj2_hj, string fcj3_1, string fcj3_2, string fcj3_3, string fcj3_4, string fcj3_5, string fcj3_6, string fcj3_7, string fcj3_8, string fcj3_hj, string fcj4_1, string fcj4_2, string fcj4_3, string fcj4_4, string fcj4_5, string fcj4_6, string fcj4_7, string fcj4_8, string fcj4_hj, string fcj5_1, string fcj5_2, string fcj5_3, string fcj5_4, string fcj5_5, string fcj5_6, string fcj5_7, string fcj5_8, string fcj5_hj, string fcj6_1, string fcj6_2, string fcj6_3, string fcj6_4, string fcj6_5, string fcj6_6, string fcj6_7, string fcj6_8, string fcj6_hj, string fcj7_1, string fcj7_2, string fcj7_3, string fcj7_4, string fcj7_5, string fcj7_6, string fcj7_7, string fcj7_8, string fcj7_hj, string fcj8_1, string fcj8_2, string fcj8_3, string fcj8_4, string fcj8_5, string fcj8_6, string fcj8_7, string fcj8_8, string fcj8_hj, string fcj9_1, string fcj9_2, string fcj9_3, string fcj9_4, string fcj9_5, string fcj9_6, string fcj9_7, string fcj9_8, string fcj9_hj, int eid, string username, string date, object userState) {
            if ((this.TTOperationCompleted == null)) {
                this.TTOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTTOperationCompleted);
            }
            this.InvokeAsync("TT", new object[] {
                        fcj2_1,
                        fcj2_2,
                        fcj2_3,
                        fcj2_4,
                        fcj2_5,
                        fcj2_6,
                        fcj2_7,
                        fcj2_8,
                        fcj2_hj,
                        fcj3_1,
                        fcj3_2,
                        fcj3_3,
                        fcj3_4,
                        fcj3_5,
                        fcj3_6,
                        fcj3_7,
                        fcj3_8,
                        fcj3_hj,
                        fcj4_1,
                        fcj4_2,
                        fcj4_3,
                        fcj4_4,
                        fcj4_5,
                        fcj4_6,
                        fcj4_7,
                        fcj4_8,
                        fcj4_hj,
                        fcj5_1,
                        fcj5_2,
                        fcj5_3,
                        fcj5_4,
                        fcj5_5,
                        fcj5_6,
                        fcj5_7,
                        fcj5_8,
                        fcj5_hj,
                        fcj6_1,
                        fcj6_2,
                        fcj6_3,
                        fcj6_4,
                        fcj6_5,
                        fcj6_6,
                        fcj6_7,
                        fcj6_8,
                        fcj6_hj,
                        fcj7_1,
                        fcj7_2,
                        fcj7_3,
                        fcj7_4,
                        fcj7_5,
                        fcj7_6,
                        fcj7_7,
                        fcj7_8,
                        fcj7_hj,
                        fcj8_1,
                        fcj8_2,
                        fcj8_3,
                        fcj8_4,
                        fcj8_5,
                        fcj8_6,
                        fcj8_7,
                        fcj8_8,
                        fcj8_hj,
                        fcj9_1,
                        fcj9_2,
                        fcj9_3,
                        fcj9_4,
                        fcj9_5,
                        fcj9_6,
                        fcj9_7,
                        fcj9_8,
                        fcj9_hj,
                        eid,
                        username,
                        date}, this.TTOperationCompleted, userState);
        }
        
        private void OnTTOperationCompleted(object arg) {
            if ((this.TTCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TTCompleted(this, new TTCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/FC", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int FC(string mylj, string bjzqycl, string hf, string syqmyzl, string zl1, string zl2, string zl3, string zl4, string zl5, string zl6, string zl7, string zl8, string ad1, string ad2, string ad3, string ad4, string ad5, string ad6, string ad7, string ad8, string fxmd1, string fxmd2, string fxmd3, string fxmd4, string fxmd5, string fxmd6, string fxmd7, string fxmd8, int eid, string username, string date) {
            object[] results = this.Invoke("FC", new object[] {
                        mylj,
                        bjzqycl,
                        hf,
                        syqmyzl,
                        zl1,
                        zl2,
                        zl3,
                        zl4,
                        zl5,
                        zl6,
                        zl7,
                        zl8,
                        ad1,
                        ad2,
                        ad3,
                        ad4,
                        ad5,
                        ad6,
                        ad7,
                        ad8,
                        fxmd1,
                        fxmd2,
                        fxmd3,
                        fxmd4,
                        fxmd5,
                        fxmd6,
                        fxmd7,
                        fxmd8,
                        eid,
                        username,
                        date});
            return ((int)(results[0]));
        }
        
        public void FCAsync(string mylj, string bjzqycl, string hf, string syqmyzl, string zl1, string zl2, string zl3, string zl4, string zl5, string zl6, string zl7, string zl8, string ad1, string ad2, string ad3, string ad4, string ad5, string ad6, string ad7, string ad8, string fxmd1, string fxmd2, string fxmd3, string fxmd4, string fxmd5, string fxmd6, string fxmd7, string fxmd8, int eid, string username, string date) {
            this.FCAsync(mylj, bjzqycl, hf, syqmyzl, zl1, zl2, zl3, zl4, zl5, zl6, zl7, zl8, ad1, ad2, ad3, ad4, ad5, ad6, ad7, ad8, fxmd1, fxmd2, fxmd3, fxmd4, fxmd5, fxmd6, fxmd7, fxmd8, eid, username, date, null);
        }
        
        public void FCAsync(string mylj, string bjzqycl, string hf, string syqmyzl, string zl1, string zl2, string zl3, string zl4, string zl5, string zl6, string zl7, string zl8, string ad1, string ad2, string ad3, string ad4, string ad5, string ad6, string ad7, string ad8, string fxmd1, string fxmd2, string fxmd3, string fxmd4, string fxmd5, string fxmd6, string fxmd7, string fxmd8, int eid, string username, string date, object userState) {
            if ((this.FCOperationCompleted == null)) {
                this.FCOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFCOperationCompleted);
            }
            this.InvokeAsync("FC", new object[] {
                        mylj,
                        bjzqycl,
                        hf,
                        syqmyzl,
                        zl1,
                        zl2,
                        zl3,
                        zl4,
                        zl5,
                        zl6,
                        zl7,
                        zl8,
                        ad1,
                        ad2,
                        ad3,
                        ad4,
                        ad5,
                        ad6,
                        ad7,
                        ad8,
                        fxmd1,
                        fxmd2,
                        fxmd3,
                        fxmd4,
                        fxmd5,
                        fxmd6,
                        fxmd7,
                        fxmd8,
                        eid,
                        username,
                        date}, this.FCOperationCompleted, userState);
        }
        
        private void OnFCOperationCompleted(object arg) {
            if ((this.FCCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FCCompleted(this, new FCCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Djsfx", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Djsfx(string cl_cu, string cl_pb, string cl_cupb, string cl_zn, string cl_zn_mid, string cl_end, string cl_source, string pw_cu_cu, string pw_cu_pb, string pw_cu_cupb, string pw_cu_zn, string pw_cu_zn_mid, string pw_cu_end, string pw_cu_source, string pw_pb_cu, string pw_pb_pb, string pw_pb_cupb, string pw_pb_zn, string pw_pb_zn_mid, string pw_pb_end, string pw_pb_source, string pw_zn_cu, string pw_zn_pb, string pw_zn_cupb, string pw_zn_zn, string pw_zn_zn_mid, string pw_zn_end, string pw_zn_source, int eid, string username, string date) {
            object[] results = this.Invoke("Djsfx", new object[] {
                        cl_cu,
                        cl_pb,
                        cl_cupb,
                        cl_zn,
                        cl_zn_mid,
                        cl_end,
                        cl_source,
                        pw_cu_cu,
                        pw_cu_pb,
                        pw_cu_cupb,
                        pw_cu_zn,
                        pw_cu_zn_mid,
                        pw_cu_end,
                        pw_cu_source,
                        pw_pb_cu,
                        pw_pb_pb,
                        pw_pb_cupb,
                        pw_pb_zn,
                        pw_pb_zn_mid,
                        pw_pb_end,
                        pw_pb_source,
                        pw_zn_cu,
                        pw_zn_pb,
                        pw_zn_cupb,
                        pw_zn_zn,
                        pw_zn_zn_mid,
                        pw_zn_end,
                        pw_zn_source,
                        eid,
                        username,
                        date});
            return ((int)(results[0]));
        }
        
        public void DjsfxAsync(string cl_cu, string cl_pb, string cl_cupb, string cl_zn, string cl_zn_mid, string cl_end, string cl_source, string pw_cu_cu, string pw_cu_pb, string pw_cu_cupb, string pw_cu_zn, string pw_cu_zn_mid, string pw_cu_end, string pw_cu_source, string pw_pb_cu, string pw_pb_pb, string pw_pb_cupb, string pw_pb_zn, string pw_pb_zn_mid, string pw_pb_end, string pw_pb_source, string pw_zn_cu, string pw_zn_pb, string pw_zn_cupb, string pw_zn_zn, string pw_zn_zn_mid, string pw_zn_end, string pw_zn_source, int eid, string username, string date) {
            this.DjsfxAsync(cl_cu, cl_pb, cl_cupb, cl_zn, cl_zn_mid, cl_end, cl_source, pw_cu_cu, pw_cu_pb, pw_cu_cupb, pw_cu_zn, pw_cu_zn_mid, pw_cu_end, pw_cu_source, pw_pb_cu, pw_pb_pb, pw_pb_cupb, pw_pb_zn, pw_pb_zn_mid, pw_pb_end, pw_pb_source, pw_zn_cu, pw_zn_pb, pw_zn_cupb, pw_zn_zn, pw_zn_zn_mid, pw_zn_end, pw_zn_source, eid, username, date, null);
        }
        
        public void DjsfxAsync(string cl_cu, string cl_pb, string cl_cupb, string cl_zn, string cl_zn_mid, string cl_end, string cl_source, string pw_cu_cu, string pw_cu_pb, string pw_cu_cupb, string pw_cu_zn, string pw_cu_zn_mid, string pw_cu_end, string pw_cu_source, string pw_pb_cu, string pw_pb_pb, string pw_pb_cupb, string pw_pb_zn, string pw_pb_zn_mid, string pw_pb_end, string pw_pb_source, string pw_zn_cu, string pw_zn_pb, string pw_zn_cupb, string pw_zn_zn, string pw_zn_zn_mid, string pw_zn_end, string pw_zn_source, int eid, string username, string date, object userState) {
            if ((this.DjsfxOperationCompleted == null)) {
                this.DjsfxOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDjsfxOperationCompleted);
            }
            this.InvokeAsync("Djsfx", new object[] {
                        cl_cu,
                        cl_pb,
                        cl_cupb,
                        cl_zn,
                        cl_zn_mid,
                        cl_end,
                        cl_source,
                        pw_cu_cu,
                        pw_cu_pb,
                        pw_cu_cupb,
                        pw_cu_zn,
                        pw_cu_zn_mid,
                        pw_cu_end,
                        pw_cu_source,
                        pw_pb_cu,
                        pw_pb_pb,
                        pw_pb_cupb,
                        pw_pb_zn,
                        pw_pb_zn_mid,
                        pw_pb_end,
                        pw_pb_source,
                        pw_zn_cu,
                        pw_zn_pb,
                        pw_zn_cupb,
                        pw_zn_zn,
                        pw_zn_zn_mid,
                        pw_zn_end,
                        pw_zn_source,
                        eid,
                        username,
                        date}, this.DjsfxOperationCompleted, userState);
        }
        
        private void OnDjsfxOperationCompleted(object arg) {
            if ((this.DjsfxCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DjsfxCompleted(this, new DjsfxCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    public delegate void UserLoginCompletedEventHandler(object sender, UserLoginCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserLoginCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UserLoginCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    public delegate void RecordLoginExitDateCompletedEventHandler(object sender, RecordLoginExitDateCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RecordLoginExitDateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RecordLoginExitDateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    public delegate void RecordExperimentDetailDateCompletedEventHandler(object sender, RecordExperimentDetailDateCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RecordExperimentDetailDateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RecordExperimentDetailDateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    public delegate void FbsfCompletedEventHandler(object sender, FbsfCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FbsfCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal FbsfCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    public delegate void FxzCompletedEventHandler(object sender, FxzCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FxzCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal FxzCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    public delegate void TbsCompletedEventHandler(object sender, TbsCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TbsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal TbsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    public delegate void ZjxlqCompletedEventHandler(object sender, ZjxlqCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ZjxlqCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ZjxlqCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    public delegate void TTCompletedEventHandler(object sender, TTCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TTCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal TTCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    public delegate void FCCompletedEventHandler(object sender, FCCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FCCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal FCCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    public delegate void DjsfxCompletedEventHandler(object sender, DjsfxCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DjsfxCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DjsfxCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
