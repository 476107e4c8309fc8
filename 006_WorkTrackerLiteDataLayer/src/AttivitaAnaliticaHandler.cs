/*
 * Reads analytic activity data through four stored-procedure commands. Two of them return lists of
 * AttivitaAnalitica, one filtered by optional ids and one by a developer and date range. The other
 * two return a single decimal of planned minutes for a project or a commessa. InitializeComponent
 * creates the commands and binds them to the inherited connection, and
 * InitializeGetAttivitaAnaliticheList then sets their procedure names and parameters, so the
 * constructor must run them in that order. Each public method passes one command plus RecordKey
 * values to the inherited GetList or GetScalar.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;

using MiveRo.Framework.Data;
using MiveRo.Framework.Data.Handlers;
using MiveRo.Framework.Data.Attributes;
using MiveRo.Framework.Business;
using System.Collections.Generic;
using WorkTrackerLite.BusinessLayer;

namespace WorkTrackerLite.DataLayer
{
	/// <summary>
	/// Summary description for AttivitaAnalitiche.
	/// </summary>
	public class AttivitaAnaliticaHandler : MiveRo.Framework.Data.Handlers.SqlDataEntityHandler
	{

		#region "Declarations"
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Lists AttivitaAnalitica rows filtered by commessa, project, activity and developer; all
		/// four parameters are declared once here and their values come from
		/// GetAttivitaAnaliticheList on each call.
		/// </summary>
		private SqlCommand m_oCmdAttivitaAnaliticheGetList;
		private SqlCommand m_oCmdAttivitaGetMinutiPrevistiByProgetto;
		private SqlCommand m_oCmdAttivitaGetMinutiPrevistiByCommessa;
		/// <summary>
		/// Lists AttivitaAnalitica rows for one developer within a date range; it calls the same
		/// stored procedure as the command in ReportSviluppatoreHandler.
		/// </summary>
		private SqlCommand m_oCmdAttivitaAnaliticheGetByDataInizioCommessaSviluppatore;
		#endregion "Declarations"

		#region "Constructors"
		public AttivitaAnaliticaHandler()
			: base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Must follow InitializeComponent: the four commands are null until it runs, so the
			// first assignment in this method would throw NullReferenceException.
			InitializeGetAttivitaAnaliticheList();

		}
		#endregion "Constructors"

		#region "Private methods"

		#region "InitializeGet"

		/// <summary>
		/// Configures all four commands, not just the list command, each with its procedure name
		/// and int or datetime parameters sized 4 and 8 bytes.
		/// </summary>
		private void InitializeGetAttivitaAnaliticheList()
		{
			m_oCmdAttivitaAnaliticheGetList.CommandText		=	"usp_Table_Attivita_GetListAnalitica";
			m_oCmdAttivitaAnaliticheGetList.CommandType		=	CommandType.StoredProcedure;
			m_oCmdAttivitaAnaliticheGetList.Parameters.Add("@IdCommessa", SqlDbType.Int, 4);
			m_oCmdAttivitaAnaliticheGetList.Parameters.Add("@IdProgetto", SqlDbType.Int, 4);
			m_oCmdAttivitaAnaliticheGetList.Parameters.Add("@IdAttivita", SqlDbType.Int, 4);
			m_oCmdAttivitaAnaliticheGetList.Parameters.Add("@IdSviluppatore", SqlDbType.Int, 4);

			m_oCmdAttivitaGetMinutiPrevistiByProgetto.CommandText = "usp_Table_Attivita_GetMinPrevistiByProgetto";
			m_oCmdAttivitaGetMinutiPrevistiByProgetto.CommandType = System.Data.CommandType.StoredProcedure;
			m_oCmdAttivitaGetMinutiPrevistiByProgetto.Parameters.Add("@IdProgetto", System.Data.SqlDbType.Int, 4);

			m_oCmdAttivitaGetMinutiPrevistiByCommessa.CommandText = "usp_Table_Attivita_GetMinPrevistiByCommessa";
			m_oCmdAttivitaGetMinutiPrevistiByCommessa.CommandType = System.Data.CommandType.StoredProcedure;
			m_oCmdAttivitaGetMinutiPrevistiByCommessa.Parameters.Add("@IdCommessa", System.Data.SqlDbType.Int, 4);

			m_oCmdAttivitaAnaliticheGetByDataInizioCommessaSviluppatore.CommandText		=	"usp_Table_Attivita_GetListAnaliticaByDataInizioCommessaSviluppatore";
			m_oCmdAttivitaAnaliticheGetByDataInizioCommessaSviluppatore.CommandType		=	CommandType.StoredProcedure;
			m_oCmdAttivitaAnaliticheGetByDataInizioCommessaSviluppatore.Parameters.Add("@IdSviluppatore", SqlDbType.Int, 4);
			// @DataA is added before @DataDa, the same order in which
			// GetAttivitaAnaliticheByPeriodoSviluppatore builds its RecordKey values.
			m_oCmdAttivitaAnaliticheGetByDataInizioCommessaSviluppatore.Parameters.Add("@DataA", SqlDbType.DateTime,8);
			m_oCmdAttivitaAnaliticheGetByDataInizioCommessaSviluppatore.Parameters.Add("@DataDa", SqlDbType.DateTime, 8);
		}

		#endregion "InitializeGet"

		#endregion "Private methods"

		#region "Public methods"
		/// <summary>
		/// Each argument is nullable, so a caller may leave the developer or either date bound
		/// unset; the key names drop the @ prefix that the parameters carry.
		/// </summary>
		public List<AttivitaAnalitica> GetAttivitaAnaliticheByPeriodoSviluppatore(
				int? iIdSviluppatore
				, DateTime? dtDataA
				, DateTime? dtDataDa)
		{
			List<AttivitaAnalitica> oCollection;
			oCollection = GetList<AttivitaAnalitica>(this.m_oCmdAttivitaAnaliticheGetByDataInizioCommessaSviluppatore
				, new RecordKey("IdSviluppatore", iIdSviluppatore)
				, new RecordKey("DataA", dtDataA)
				, new RecordKey("DataDa", dtDataDa));

			return oCollection;
		}


		public List<AttivitaAnalitica> GetAttivitaAnaliticheList(
				int? iIdCommessa
				, int? iIdProgetto
				, int? iIdAttivita
				, int? iIdSviluppatore)
		{
			List<AttivitaAnalitica> oCollection;
			// Any of the four ids may be null; for example, passing only iIdProgetto = 7 builds
			// keys with IdProgetto set to 7 and the other three null.
			oCollection = GetList<AttivitaAnalitica>(m_oCmdAttivitaAnaliticheGetList
					, new RecordKey("IdCommessa", iIdCommessa)
					, new RecordKey("IdProgetto", iIdProgetto)
					, new RecordKey("IdAttivita", iIdAttivita)
					, new RecordKey("IdSviluppatore", iIdSviluppatore));

			return oCollection;
		}

		public decimal GetMinutiPrevistiByProgetto(int iIdProgetto)
		{
			// The project id here is a plain int and cannot be null, and the scalar is requested
			// as decimal.
			return GetScalar<decimal>(this.m_oCmdAttivitaGetMinutiPrevistiByProgetto, 
				new RecordKey("IdProgetto", iIdProgetto));
		}

		public decimal GetMinutiPrevistiByCommessa(int iIdCommessa)
		{
			return GetScalar<decimal>(this.m_oCmdAttivitaGetMinutiPrevistiByCommessa, 
				new RecordKey("IdCommessa", iIdCommessa));
		}


		#endregion "Public methods"

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Releases the designer container only on explicit disposal, then always lets the base
			// handler release its own resources.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_oCmdAttivitaAnaliticheGetList = new System.Data.SqlClient.SqlCommand();
			this.m_oCmdAttivitaGetMinutiPrevistiByProgetto = new System.Data.SqlClient.SqlCommand();
			this.m_oCmdAttivitaGetMinutiPrevistiByCommessa = new System.Data.SqlClient.SqlCommand();
			this.m_oCmdAttivitaAnaliticheGetByDataInizioCommessaSviluppatore = new System.Data.SqlClient.SqlCommand();
			// 
			// m_oCmdAttivitaAnaliticheGetList
			// 
			this.m_oCmdAttivitaAnaliticheGetList.CommandType = System.Data.CommandType.StoredProcedure;
			this.m_oCmdAttivitaAnaliticheGetList.Connection = this.m_oConnection;
			// 
			// m_oCmdAttivitaGetMinutiPrevistiByProgetto
			// 
			this.m_oCmdAttivitaGetMinutiPrevistiByProgetto.CommandType = System.Data.CommandType.StoredProcedure;
			this.m_oCmdAttivitaGetMinutiPrevistiByProgetto.Connection = this.m_oConnection;
			// 
			// m_oCmdAttivitaGetMinutiPrevistiByCommessa
			// 
			this.m_oCmdAttivitaGetMinutiPrevistiByCommessa.CommandType = System.Data.CommandType.StoredProcedure;
			this.m_oCmdAttivitaGetMinutiPrevistiByCommessa.Connection = this.m_oConnection;
			// 
			// m_oCmdAttivitaAnaliticheGetByDataInizioCommessaSviluppatore
			// 
			this.m_oCmdAttivitaAnaliticheGetByDataInizioCommessaSviluppatore.CommandType = System.Data.CommandType.StoredProcedure;
			this.m_oCmdAttivitaAnaliticheGetByDataInizioCommessaSviluppatore.Connection = this.m_oConnection;
		}
		#endregion
	}
}
