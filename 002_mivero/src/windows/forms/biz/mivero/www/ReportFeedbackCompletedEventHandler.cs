namespace mivero.windows.forms.biz.mivero.www
{
    using System.CodeDom.Compiler;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
	
	/// <summary>
	/// Represents the method that handles the ReportFeedbackCompleted event.
	/// </summary>
    [GeneratedCodeAttribute( "System.Web.Services", "2.0.50727.312" )]
    public delegate void ReportFeedbackCompletedEventHandler( object sender, ReportFeedbackCompletedEventArgs e );
}
