namespace MiveRo.Framework.Windows.biz.mivero.www1
{
    using System;
    using System.CodeDom.Compiler;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [GeneratedCode( "System.Xml", "2.0.50727.1434" )]
    [Serializable]
    [XmlType( Namespace = "http://www.services.example/services/" )]
    public enum ActivationResults
    {
        /// <remarks/>
        NoWebConnection,

        /// <remarks/>
        ActivationOk,

        /// <remarks/>
        NoSuchUserCode,

        /// <remarks/>
        ActivationChechFailed,

        /// <remarks/>
        NoMoreActivations,

        /// <remarks/>
        DbConnectionError,

        /// <remarks/>
        CustomerReactivation,
    }
}
