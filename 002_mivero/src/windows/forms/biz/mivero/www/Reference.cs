namespace mivero.windows.forms.biz.mivero.www {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.312")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="FeedBackServiceSoap", Namespace="http://www.mivero.biz/services/")]
    public partial class FeedBackService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback ReportExceptionOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReportFeedbackOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;

        public FeedBackService() {
            this.Url = "http://www.mivero.biz/services/feedbackservice/feedbackservice.asmx";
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
        
        public event ReportExceptionCompletedEventHandler ReportExceptionCompleted;
        
        public event ReportFeedbackCompletedEventHandler ReportFeedbackCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.mivero.biz/services/ReportException", RequestNamespace="http://www.mivero.biz/services/", ResponseNamespace="http://www.mivero.biz/services/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ReportException(string sSender, string sDestination, string sSubject, string sUserInfo, string sMessage, string sMailServer) {
            object[] results = this.Invoke("ReportException", new object[] {
                        sSender,
                        sDestination,
                        sSubject,
                        sUserInfo,
                        sMessage,
                        sMailServer});
            return ((bool)(results[0]));
        }
        
        public void ReportExceptionAsync(string sSender, string sDestination, string sSubject, string sUserInfo, string sMessage, string sMailServer) {
            this.ReportExceptionAsync(sSender, sDestination, sSubject, sUserInfo, sMessage, sMailServer, null);
        }
        
        public void ReportExceptionAsync(string sSender, string sDestination, string sSubject, string sUserInfo, string sMessage, string sMailServer, object userState) {
            if ((this.ReportExceptionOperationCompleted == null)) {
                this.ReportExceptionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReportExceptionOperationCompleted);
            }
            this.InvokeAsync("ReportException", new object[] {
                        sSender,
                        sDestination,
                        sSubject,
                        sUserInfo,
                        sMessage,
                        sMailServer}, this.ReportExceptionOperationCompleted, userState);
        }
        
        private void OnReportExceptionOperationCompleted(object arg) {
            if ((this.ReportExceptionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReportExceptionCompleted(this, new ReportExceptionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.mivero.biz/services/ReportFeedback", RequestNamespace="http://www.mivero.biz/services/", ResponseNamespace="http://www.mivero.biz/services/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ReportFeedback(string sSender, string sDestination, string sMailCC, string[] asStandardCC, string sSubject, string sType, string sTitle, string sText, string sMailServer) {
            object[] results = this.Invoke("ReportFeedback", new object[] {
                        sSender,
                        sDestination,
                        sMailCC,
                        asStandardCC,
                        sSubject,
                        sType,
                        sTitle,
                        sText,
                        sMailServer});
            return ((bool)(results[0]));
        }
        
        public void ReportFeedbackAsync(string sSender, string sDestination, string sMailCC, string[] asStandardCC, string sSubject, string sType, string sTitle, string sText, string sMailServer) {
            this.ReportFeedbackAsync(sSender, sDestination, sMailCC, asStandardCC, sSubject, sType, sTitle, sText, sMailServer, null);
        }
        
        public void ReportFeedbackAsync(string sSender, string sDestination, string sMailCC, string[] asStandardCC, string sSubject, string sType, string sTitle, string sText, string sMailServer, object userState) {
            if ((this.ReportFeedbackOperationCompleted == null)) {
                this.ReportFeedbackOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReportFeedbackOperationCompleted);
            }
            this.InvokeAsync("ReportFeedback", new object[] {
                        sSender,
                        sDestination,
                        sMailCC,
                        asStandardCC,
                        sSubject,
                        sType,
                        sTitle,
                        sText,
                        sMailServer}, this.ReportFeedbackOperationCompleted, userState);
        }
        
        private void OnReportFeedbackOperationCompleted(object arg) {
            if ((this.ReportFeedbackCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReportFeedbackCompleted(this, new ReportFeedbackCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.312")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ReportExceptionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ReportExceptionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.312")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ReportFeedbackCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ReportFeedbackCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
}
