namespace mivero.windows.forms.CommonForms {
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Data;
	// crystal
	using CrystalDecisions.CrystalReports.Engine;
	using CrystalDecisions.Shared;

	/// <summary>
	/// Form di visualizzazione dei report.
	/// </summary>
	public class FormReport : FormBase {
		private ReportDocument m_oReportDocument;
		private System.ComponentModel.IContainer components;
		protected CrystalDecisions.Windows.Forms.CrystalReportViewer m_crvViewer;


		/// <summary>
		/// Vero se il report è vuoto
		/// </summary>
		public bool EmptyReport {
			// Requires a report document. Each read on an empty report also shows an information
			// message box, so do not read this property silently in a loop.
			get {
				if (m_oReportDocument.Rows.Count==0) {
					MessageBox.Show(MiveRo.Framework.Windows.Properties.Resources.FormReport_Msg_Text_EmptyReport,
						MiveRo.Framework.Windows.Properties.Resources.FormReport_Msg_Title_EmptyReport, 
						MessageBoxButtons.OK, MessageBoxIcon.Information);
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Esponge il ReportDocument relativo al form
		/// </summary>
		public ReportDocument ReportDocument{
			get {
				return m_oReportDocument;
			}
		}
		
		public FormReport() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		
		/// <summary>
		/// Crea un istanza delle form specificando il ReportDocument da usare
		/// </summary>
		/// <param name="oReportDocument">Oggetto  <code>ReportDocument</code> da visualizzare</param>
		public FormReport(ReportDocument oReportDocument) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// This must run first, because BindReportParameters reads the m_oReportDocument field
			// rather than its argument.
			InitializeReportDocument(oReportDocument);
			BindReportParameters(oReportDocument);
		}
		
		/// <summary>
		/// Inizializza i parametri del report
		/// </summary>
		/// <param name="oReportDocument">Il <code>ReportDocument</code> da inizalizzare</param>
		private void BindReportParameters(ReportDocument oReportDocument){		
			// Only parameters whose name starts with '@' are set, to null. All others are left for
			// the caller to set through SetParameterValue.
			for (int nIndex=0; nIndex<m_oReportDocument.ParameterFields.Count; nIndex++) {
				// I parametri che iniziano per @ vengono bindati con valore nullo
				if (m_oReportDocument.ParameterFields[nIndex].Name[0]=='@') {
					m_oReportDocument.SetParameterValue(nIndex, null);
				}
			}
		}
		
		/// <summary>
		/// Inizializza un oggetto <code>ReportDocument</code> nel controllo CrystalReportViewer
		/// </summary>
		/// <param name="oReportDocument">Oggetto<code>ReportDocument</code> da inizializzare</param>
		private void InitializeReportDocument(ReportDocument oReportDocument){
			m_oReportDocument = oReportDocument;
			m_crvViewer.ReportSource = m_oReportDocument;
		}
		
		/// <summary>
		/// Imposta un paramentro del report
		/// </summary>
		/// <param name="sParameterName">Il nome del parametro</param>
		/// <param name="oValue">Il valore del parametro</param>
		public void SetParameterValue(string sParameterName, object oValue){
			// The field is null when the form was built with the parameterless constructor.
			if (m_oReportDocument==null) {
				throw new ArgumentNullException("m_oReportDocument", "Has a null value");
			}
			m_oReportDocument.SetParameterValue(sParameterName, oValue);
		}
		
		/// <summary>
		/// Imposta il database del report
		/// </summary>
		/// <param name="sUser">Nome utente</param>
		/// <param name="sPassword">Password</param>
		/// <param name="sServerName">Nome del server</param>
		/// <param name="sDatabaseName">Noem del database</param>
		public void SetDatabase(string sUser, string sPassword , string sServerName, string sDatabaseName){
			if (m_oReportDocument==null) {
				throw new ArgumentNullException("m_oReportDocument", "Has a null value");
			}
			// Logon takes server and database first, then user and password, which is not the
			// order of this method's arguments.
			Logon(m_oReportDocument,sServerName, sDatabaseName, sUser, sPassword);
		}
		
		/// <summary>
		/// Esegue il login al database dei report
		/// </summary>
		/// <param name="oReportDocument">Oggetto <code>ReportDocument</code> da loggare</param>
		/// <param name="oConnectionInfo">Informazioni di connessione</param>
		private bool ApplyLogon(ReportDocument oReportDocument, ConnectionInfo oConnectionInfo){
			// Stops at the first table that fails its connectivity test and returns false. Tables
			// handled before it keep the new logon info, and a report with no tables returns true.
			TableLogOnInfo oTableLogOnInfo;
			
			foreach (Table oTable in oReportDocument.Database.Tables) {
				oTableLogOnInfo = oTable.LogOnInfo;
				oTableLogOnInfo.ConnectionInfo = oConnectionInfo;
				oTable.ApplyLogOnInfo(oTableLogOnInfo);
				if (oTable.TestConnectivity()) {
					// After a successful test, every qualifier is stripped, so "dbo.Customers" and
					// "Sales.dbo.Customers" both become "Customers". A location starting with '.'
					// is left unchanged.
					if (oTable.Location.IndexOf(".") > 0) {
						oTable.Location = oTable.Location.Substring(oTable.Location.LastIndexOf(".")+1);
					} else {
						oTable.Location = oTable.Location;
					}
				} else {
					return false;
				}
			}
			return true;
		}

		
		/// <summary>
		/// Esegue il login al database del report e dei suoi sottoreport
		/// </summary>
		/// <param name="oReportDocument">Oggetto <code>ReportDocument</code> da loggare</param>
		/// <param name="sServer">Nome del server</param>
		/// <param name="sDataBase">Nome del database</param>
		/// <param name="sUserId">Nome utente</param>
		/// <param name="sPassword">Password</param>
		private bool Logon(ReportDocument oReportDocument, string sServer, string sDataBase, string sUserId, string sPassword){
			SubreportObject oSubReportObject;
			
			
			ConnectionInfo oConnectionInfo = new global::CrystalDecisions.Shared.ConnectionInfo();
			oConnectionInfo.ServerName	= sServer;
			oConnectionInfo.DatabaseName = sDataBase;
			oConnectionInfo.UserID		= sUserId;
			oConnectionInfo.Password	= sPassword;

			// Se mancano le credenziali proviamo a loggare in maniera integrata.
			// Altrimenti prova con quei login e password su database
			if (!string.IsNullOrEmpty(sUserId) && !string.IsNullOrEmpty(sPassword)) {
				oConnectionInfo.IntegratedSecurity = false;
			} else {
				oConnectionInfo.IntegratedSecurity = true;
			}

			// Connessione
			if (ApplyLogon(oReportDocument,oConnectionInfo) == false) {
				return false;
			}
			

			// Subreports have their own tables and get the same connection info after the main
			// report. The first failure ends the whole logon.
			foreach (ReportObject oReportObject in oReportDocument.ReportDefinition.ReportObjects) {
				if (oReportObject.Kind == ReportObjectKind.SubreportObject) {
					oSubReportObject = (SubreportObject)oReportObject;
					if (ApplyLogon(oReportDocument.OpenSubreport(oSubReportObject.SubreportName), oConnectionInfo) == false) {
						return false;
					}
				}
			}
			
			return true;
		}
		
		
		/// <summary>
		/// Imposta un DataSourde per il ReportDocument
		/// </summary>
		/// <param name="aLista">La lista con i dati da inserire nel report</param>
		public void SetDataSource(IEnumerable aLista) {
			// Requires a report document, so it cannot be used after the parameterless
			// constructor.
			m_oReportDocument.SetDataSource(aLista);
		}
		public void SetDataSource(DataSet dsData) 
		{
			m_oReportDocument.SetDataSource(dsData);
		}

		/// <summary>
		/// Imposta una sorgente del report direttamente sul CrystalReportViewer
		/// </summary>
		/// <param name="oReport">Il report da associare al <code>CrystalReportViewer</code></param>
		public void SetReportSource(ReportDocument oReport) {
			// Only the viewer changes. ReportDocument, SetParameterValue and SetDatabase still act
			// on the earlier document.
			m_crvViewer.ReportSource = oReport;
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			

			base.Dispose( disposing );
		}

		#region Codice generato da Progettazione Windows Form
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReport));
			this.m_crvViewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.SuspendLayout();
			// 
			// m_crvViewer
			// 
			this.m_crvViewer.AccessibleDescription = null;
			this.m_crvViewer.AccessibleName = null;
			this.m_crvViewer.ActiveViewIndex = -1;
			resources.ApplyResources(this.m_crvViewer, "m_crvViewer");
			this.m_crvViewer.BackgroundImage = null;
			this.m_crvViewer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_crvViewer.Font = null;
			this.m_crvViewer.Name = "m_crvViewer";
			this.m_crvViewer.SelectionFormula = "";
			this.m_crvViewer.ViewTimeSelectionFormula = "";
			// 
			// FormReport
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.m_crvViewer);
			this.Font = null;
			this.Name = "FormReport";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);

		}
		#endregion
	}
}
