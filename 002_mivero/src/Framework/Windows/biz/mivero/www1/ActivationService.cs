namespace MiveRo.Framework.Windows.biz.mivero.www1 {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Proxy del servizio web di attivazione (stesso schema del proxy FeedBackService). L'Url viene
    /// impostato dal chiamante.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1434")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ActivationServiceSoap", Namespace="http://www.services.example/services/")]
    public partial class ActivationService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback CheckStoredHashOperationCompleted;
        
        private System.Threading.SendOrPostCallback ActivateSoftwareOperationCompleted;
        
        public ActivationService() {
        }
        
        public event CheckStoredHashCompletedEventHandler CheckStoredHashCompleted;
        
        public event ActivateSoftwareCompletedEventHandler ActivateSoftwareCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.services.example/services/CheckStoredHash", RequestNamespace="http://www.services.example/services/", ResponseNamespace="http://www.services.example/services/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ActivationResults CheckStoredHash(string sHash, string sCustomerCode, string sSoftwareId) {
            object[] results = this.Invoke("CheckStoredHash", new object[] {
                        sHash,
                        sCustomerCode,
                        sSoftwareId});
            return ((ActivationResults)(results[0]));
        }
        
        public void CheckStoredHashAsync(string sHash, string sCustomerCode, string sSoftwareId) {
            this.CheckStoredHashAsync(sHash, sCustomerCode, sSoftwareId, null);
        }
        
        public void CheckStoredHashAsync(string sHash, string sCustomerCode, string sSoftwareId, object userState) {
            if ((this.CheckStoredHashOperationCompleted == null)) {
                this.CheckStoredHashOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckStoredHashOperationCompleted);
            }
            this.InvokeAsync("CheckStoredHash", new object[] {
                        sHash,
                        sCustomerCode,
                        sSoftwareId}, this.CheckStoredHashOperationCompleted, userState);
        }
        
        private void OnCheckStoredHashOperationCompleted(object arg) {
            if ((this.CheckStoredHashCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckStoredHashCompleted(this, new CheckStoredHashCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.services.example/services/ActivateSoftware", RequestNamespace="http://www.services.example/services/", ResponseNamespace="http://www.services.example/services/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ActivationResults ActivateSoftware(string sHash, string sCustomerCode, string sSoftwareId) {
            object[] results = this.Invoke("ActivateSoftware", new object[] {
                        sHash,
                        sCustomerCode,
                        sSoftwareId});
            return ((ActivationResults)(results[0]));
        }
        
        public void ActivateSoftwareAsync(string sHash, string sCustomerCode, string sSoftwareId) {
            this.ActivateSoftwareAsync(sHash, sCustomerCode, sSoftwareId, null);
        }
        
        public void ActivateSoftwareAsync(string sHash, string sCustomerCode, string sSoftwareId, object userState) {
            if ((this.ActivateSoftwareOperationCompleted == null)) {
                this.ActivateSoftwareOperationCompleted = new System.Threading.SendOrPostCallback(this.OnActivateSoftwareOperationCompleted);
            }
            this.InvokeAsync("ActivateSoftware", new object[] {
                        sHash,
                        sCustomerCode,
                        sSoftwareId}, this.ActivateSoftwareOperationCompleted, userState);
        }
        
        private void OnActivateSoftwareOperationCompleted(object arg) {
            if ((this.ActivateSoftwareCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ActivateSoftwareCompleted(this, new ActivateSoftwareCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1434")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CheckStoredHashCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CheckStoredHashCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ActivationResults Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ActivationResults)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1434")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ActivateSoftwareCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ActivateSoftwareCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ActivationResults Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ActivationResults)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Argomenti del completamento di CheckLicenseForUpdate: l'operazione non e' usata da nessun
    /// chiamante e la sua firma non e' nota, quindi il proxy non la espone.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1434")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CheckLicenseForUpdateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CheckLicenseForUpdateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public object Result {
            get {
                this.RaiseExceptionIfNecessary();
                return this.results[0];
            }
        }
    }
}
