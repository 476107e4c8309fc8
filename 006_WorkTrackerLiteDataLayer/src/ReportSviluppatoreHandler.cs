/*
 * Returns ReportSviluppatore entries for a developer over a date range through one
 * stored-procedure command. InitializeComponent creates the command and binds it to the inherited
 * connection. The constructor then sets its procedure name and three parameters, which is why it
 * runs after InitializeComponent. The procedure is the one AttivitaAnaliticaHandler uses for its
 * by-period list, here mapped to ReportSviluppatore instead of AttivitaAnalitica.
 */
using System;
using System.ComponentModel;
using System.Data;

using MiveRo.Framework.Data;
using MiveRo.Framework.Data.Handlers;
using MiveRo.Framework.Data.Attributes;
using MiveRo.Framework.Business;
using System.Collections.Generic;
using WorkTrackerLite.BusinessLayer;

namespace WorkTrackerLite.DataLayer
{
	/// <summary>
	/// Summary description for WtlReportSviluppatoreHandler.
	/// </summary>
	public class ReportSviluppatoreHandler : MiveRo.Framework.Data.Handlers.SqlDataEntityHandler
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Data.SqlClient.SqlCommand m_oCmdReportSviluppatoreGetByDataInizioCommessaSviluppatore;

		public ReportSviluppatoreHandler()
			: base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			#region "ByDataInizioCommessaSviluppatore"

			// The command is null until InitializeComponent has run above, so this setup cannot
			// move before that call.
			m_oCmdReportSviluppatoreGetByDataInizioCommessaSviluppatore.CommandText	=	"usp_Table_Attivita_GetListAnaliticaByDataInizioCommessaSviluppatore";
			m_oCmdReportSviluppatoreGetByDataInizioCommessaSviluppatore.CommandType	=	CommandType.StoredProcedure;
			m_oCmdReportSviluppatoreGetByDataInizioCommessaSviluppatore.Parameters.Add("@IdSviluppatore", SqlDbType.Int, 4);
			m_oCmdReportSviluppatoreGetByDataInizioCommessaSviluppatore.Parameters.Add("@DataA", SqlDbType.DateTime,8);
			m_oCmdReportSviluppatoreGetByDataInizioCommessaSviluppatore.Parameters.Add("@DataDa", SqlDbType.DateTime, 8);

			#endregion "ByDataInizioCommessaSviluppatore"

		}

		/// <summary>
		/// All three arguments are nullable and become RecordKey values named like the parameters
		/// without the @ prefix, in the same order the parameters were declared.
		/// </summary>
		public List<ReportSviluppatore> GetReportSviluppatoriByPeriodoSviluppatore(
						int? iIdSviluppatore
						, DateTime? dtDataA
						, DateTime? dtDataDa)
		{
			List<ReportSviluppatore> oCollection;

			oCollection = GetList<ReportSviluppatore>(this.m_oCmdReportSviluppatoreGetByDataInizioCommessaSviluppatore
				, new RecordKey("IdSviluppatore", iIdSviluppatore)
				, new RecordKey("DataA", dtDataA)
				, new RecordKey("DataDa", dtDataDa));

			return oCollection;
		}


		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs whether or not disposing is true, so the base handler always gets its own
			// cleanup.
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_oCmdReportSviluppatoreGetByDataInizioCommessaSviluppatore = new System.Data.SqlClient.SqlCommand();
			// 
			// m_oCmdReportSviluppatoreGetByDataInizioCommessaSviluppatore
			// 
			this.m_oCmdReportSviluppatoreGetByDataInizioCommessaSviluppatore.CommandType = System.Data.CommandType.StoredProcedure;
			this.m_oCmdReportSviluppatoreGetByDataInizioCommessaSviluppatore.Connection = this.m_oConnection;
		}
		#endregion
	}
}
