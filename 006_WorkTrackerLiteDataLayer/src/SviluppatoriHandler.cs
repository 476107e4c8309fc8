/*
 * Maps Sviluppatore entities to stored procedures and adds lookups by activity, by Windows user
 * name and by WtlUserId with password, plus an unfiltered list. InitializeCommands drives setup.
 * InitializeComponent creates three extra commands and builds the credentials command in full,
 * then the Initialize methods set names and parameters on the inherited CRUD commands and the
 * extras. InitializeInnerHandlers attaches handlers for the related Retribuzione and Gruppo types.
 * Results come back through the inherited GetList and Read, and NewObject supplies the empty
 * Sviluppatore that a read fills.
 */
namespace WorkTrackerLite.DataLayer
{
	using System.Data;
	using System.Data.SqlClient;

	using MiveRo.Framework.Data.Handlers;
	using MiveRo.Framework.Data.Attributes;
	using MiveRo.Framework.Data;
	using MiveRo.Framework.Business;
	using System.Collections.Generic;
	using WorkTrackerLite.BusinessLayer;

	/// <summary>
	/// Summary description for SviluppatoriHandler.
	/// </summary>
	public class SviluppatoriHandler : MiveRo.Framework.Data.Handlers.SqlDataEntityHandler
	{
		/// <summary>
		/// Unlike the other three commands, this one gets its procedure name and parameters inside
		/// InitializeComponent rather than in a separate Initialize method.
		/// </summary>
		private SqlCommand m_cmdGetByWtlUserIdPw;
		private SqlCommand m_oCmdSviluppatoriGetList;
		private SqlCommand m_oCmdGetByUtenteWindows;
		private SqlCommand m_CmdGetSviluppatoreByAttivita;

		private void InitializeComponent()
		{
			this.m_CmdGetSviluppatoreByAttivita = new System.Data.SqlClient.SqlCommand();
			this.m_oCmdSviluppatoriGetList = new System.Data.SqlClient.SqlCommand();
			this.m_oCmdGetByUtenteWindows = new System.Data.SqlClient.SqlCommand();
			// 
			// cmdGetSviluppatoreByAttivita
			// 
			this.m_CmdGetSviluppatoreByAttivita.CommandType = System.Data.CommandType.StoredProcedure;
			this.m_CmdGetSviluppatoreByAttivita.Connection = this.m_oConnection;
			// 
			// cmdSviluppatoriGetList
			// 
			this.m_oCmdSviluppatoriGetList.CommandType = System.Data.CommandType.StoredProcedure;
			this.m_oCmdSviluppatoriGetList.Connection = this.m_oConnection;
			// 
			// cmdGetByUtenteWindows
			// 
			this.m_oCmdGetByUtenteWindows.CommandType = System.Data.CommandType.StoredProcedure;
			this.m_oCmdGetByUtenteWindows.Connection = this.m_oConnection;

			this.m_cmdGetByWtlUserIdPw = new SqlCommand();
			this.m_cmdGetByWtlUserIdPw.CommandText = "usp_Table_Sviluppatori_GetByWtlUserIdPw";
			this.m_cmdGetByWtlUserIdPw.Connection = m_oConnection;
			this.m_cmdGetByWtlUserIdPw.CommandType = CommandType.StoredProcedure;
			this.m_cmdGetByWtlUserIdPw.Parameters.Add("@WtlUserId", SqlDbType.VarChar, 255);
			this.m_cmdGetByWtlUserIdPw.Parameters.Add("@WtlPassword", SqlDbType.VarChar, 500);
		}

		private void InitializeSelect()
		{
			m_oCmdSelect.CommandText = "usp_Table_Sviluppatori_Select";

			// Primary keys
			m_oCmdSelect.Parameters.Add("@IdSviluppatore", SqlDbType.Int, 4);
		}

		private void InitializeInsert()
		{
			m_oCmdInsert.CommandText = "usp_Table_Sviluppatori_Insert";

			m_oCmdInsert.Parameters.Add("@Nome", SqlDbType.VarChar, 255);
			m_oCmdInsert.Parameters.Add("@Cognome", SqlDbType.VarChar, 255);
			m_oCmdInsert.Parameters.Add("@UtenteWindows", SqlDbType.VarChar, 255);
			m_oCmdInsert.Parameters.Add("@IdGruppo", SqlDbType.Int, 4);
			// The two flags are Bit parameters added without an explicit size.
			m_oCmdInsert.Parameters.Add("@IsWTLAdmin", SqlDbType.Bit);
			m_oCmdInsert.Parameters.Add("@IsAnonimo", SqlDbType.Bit);
			m_oCmdInsert.Parameters.Add("@WtlUserId", SqlDbType.VarChar, 255);
			m_oCmdInsert.Parameters.Add("@WtlPassword", SqlDbType.VarChar, 500);

		}

		private void InitializeUpdate()
		{
			m_oCmdUpdate.CommandText = "usp_Table_Sviluppatori_Update";

			m_oCmdUpdate.Parameters.Add("@IdSviluppatore", SqlDbType.Int, 4);
			m_oCmdUpdate.Parameters.Add("@Nome", SqlDbType.VarChar, 255);
			m_oCmdUpdate.Parameters.Add("@Cognome", SqlDbType.VarChar, 255);
			m_oCmdUpdate.Parameters.Add("@UtenteWindows", SqlDbType.VarChar, 255);
			// Update and delete pass the row's Timestamp with IdSviluppatore; insert has neither.
			m_oCmdUpdate.Parameters.Add("@Timestamp", SqlDbType.Timestamp, 8);
			m_oCmdUpdate.Parameters.Add("@IdGruppo", SqlDbType.Int, 4);
			m_oCmdUpdate.Parameters.Add("@IsWTLAdmin", SqlDbType.Bit);
			m_oCmdUpdate.Parameters.Add("@IsAnonimo", SqlDbType.Bit);
			m_oCmdUpdate.Parameters.Add("@WtlUserId", SqlDbType.VarChar, 255);
			m_oCmdUpdate.Parameters.Add("@WtlPassword", SqlDbType.VarChar, 500);
		}

		private void InitializeDelete()
		{
			m_oCmdDelete.CommandText = "usp_Table_Sviluppatori_Delete";

			m_oCmdDelete.Parameters.Add("@IdSviluppatore", SqlDbType.Int, 4);
			m_oCmdDelete.Parameters.Add("@Timestamp", SqlDbType.Timestamp, 8);

		}

		protected override void InitializeCommands()
		{
			// Has to run before the methods that follow, since three of them set CommandText on
			// commands it creates.
			InitializeComponent();
			InitializeSelect();
			InitializeInsert();
			InitializeUpdate();
			InitializeDelete();
			InitializeGetByAttivita();
			InitializeGetSviluppatoriList();
			InitializeGetByUtenteWindows();
			// The items command is configured inline here and is given no parameters.
			this.m_oCmdSelectItems.CommandText = "usp_Table_Sviluppatori_SelectItems";
			this.m_oCmdSelectItems.CommandType = System.Data.CommandType.StoredProcedure;
		}

		private void InitializeGetByAttivita()
		{
			m_CmdGetSviluppatoreByAttivita.CommandText = "usp_Table_Sviluppatori_GetByAttivita";
			m_CmdGetSviluppatoreByAttivita.Parameters.Add("@IdAttivita", SqlDbType.Int, 4);
		}

		[ChildrenReader(RelationName="Attivita_Sviluppatori")]
		public List<Sviluppatore> GetSviluppatoreByAttivita(params RecordKey[] aKeys)
		{
			List<Sviluppatore> oCollection;

			oCollection = GetList<Sviluppatore>(m_CmdGetSviluppatoreByAttivita, aKeys);

			return oCollection;

		}


		private void InitializeGetSviluppatoriList()
		{
			// No parameters are declared on this command, unlike the other lookups.
			m_oCmdSviluppatoriGetList.CommandText = "usp_Table_SviluppatoriGetList";
			m_oCmdSviluppatoriGetList.CommandType = System.Data.CommandType.StoredProcedure;
		}

		[ChildrenReader(RelationName="GetSviluppatoriList")]
		public List<Sviluppatore> GetSviluppatoriList(params RecordKey[] aKeys)
		{
			List<Sviluppatore> oCollection;

			oCollection = GetList<Sviluppatore>(m_oCmdSviluppatoriGetList, aKeys);

			return oCollection;

		}

		private void InitializeGetByUtenteWindows()
		{
			m_oCmdGetByUtenteWindows.CommandText = "usp_Table_Sviluppatori_GetByUtenteWindows";
			m_oCmdGetByUtenteWindows.Parameters.Add("@UtenteWindows", SqlDbType.VarChar, 255);
			m_oCmdGetByUtenteWindows.CommandType = System.Data.CommandType.StoredProcedure;
		}

		public List<Sviluppatore> GetByUtenteWindows(string sUserName)
		{
			List<Sviluppatore> oCollection;

			oCollection = GetList<Sviluppatore>(m_oCmdGetByUtenteWindows
					, new RecordKey("UtenteWindows", sUserName));

			return oCollection;
		}

		public override void InitializeInnerHandlers()
		{
			// Child handlers are keyed by the full type name of the entity they serve, and both
			// are registered before the base implementation runs.
			m_oInnerHandlers[typeof(Retribuzione).FullName] = new RetribuzioniHandler();
			m_oInnerHandlers[typeof(Gruppo).FullName] = new GruppiHandler();
			base.InitializeInnerHandlers ();
		}

		public override BusinessEntity NewObject()
		{
			BusinessEntity oSviluppatore = new Sviluppatore();
			return oSviluppatore;
		}

		public virtual BusinessEntity Read(int oIdSviluppatore)
		{
			return this.Read(new RecordKey("IdSviluppatore", oIdSviluppatore));
		}

		public BusinessEntity GetByWtlUserIdPw(
			string sWtlUserId
			, string sWtlPassword)
		{
			// An empty Sviluppatore is created first so the inherited Read can fill it in place.
			BusinessEntity oSviluppatore = this.NewObject();

			// Read reports success as a bool; on false the entity is discarded and null is
			// returned, so callers must check for null.
			if (this.Read (m_cmdGetByWtlUserIdPw, oSviluppatore
						, new RecordKey ("WtlUserId", sWtlUserId)
						, new RecordKey("WtlPassword", sWtlPassword) )) {
				return oSviluppatore;
			}
			else {
				return null;
			}
		}
	}
}
