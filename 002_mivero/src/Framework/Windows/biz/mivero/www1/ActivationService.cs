namespace MiveRo.Framework.Windows.biz.mivero.www1 {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Proxy del servizio web di attivazione. L'Url viene impostato dal chiamante.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1434")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ActivationServiceSoap", Namespace="http://www.services.example/services/")]
    public partial class ActivationService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.services.example/services/CheckStoredHash", RequestNamespace="http://www.services.example/services/", ResponseNamespace="http://www.services.example/services/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ActivationResults CheckStoredHash(string sHash, string sCustomerCode, string sSoftwareId) {
            object[] results = this.Invoke("CheckStoredHash", new object[] {
                        sHash,
                        sCustomerCode,
                        sSoftwareId});
            return ((ActivationResults)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.services.example/services/ActivateSoftware", RequestNamespace="http://www.services.example/services/", ResponseNamespace="http://www.services.example/services/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ActivationResults ActivateSoftware(string sHash, string sCustomerCode, string sSoftwareId) {
            object[] results = this.Invoke("ActivateSoftware", new object[] {
                        sHash,
                        sCustomerCode,
                        sSoftwareId});
            return ((ActivationResults)(results[0]));
        }
    }
    
    public partial class CheckStoredHashCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal CheckStoredHashCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class ActivateSoftwareCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal ActivateSoftwareCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class CheckLicenseForUpdateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal CheckLicenseForUpdateCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
}
