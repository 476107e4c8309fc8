namespace MiveRo.Framework.Windows.biz.mivero.www1
{
    using System.CodeDom.Compiler;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <remarks/>
    [GeneratedCodeAttribute( "System.Web.Services", "2.0.50727.1434" )]
    public delegate void ActivateSoftwareCompletedEventHandler( object sender, ActivateSoftwareCompletedEventArgs e );
}
