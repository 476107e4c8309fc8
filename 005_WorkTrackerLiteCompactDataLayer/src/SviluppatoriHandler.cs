/*
 * Maps the Sviluppatori table (names, Windows user, group, admin and anonymous flags, login id and
 * password) to Sviluppatore entities over SQL Server Compact. Besides the base select, insert,
 * update and delete, it prepares lookups by activity, by Windows user name and by login id plus
 * password, and a full list sorted by Cognome. InitializeCommands must run InitializeComponent
 * first, because that creates the extra commands the later Initialize methods fill. Inner handlers
 * for Retribuzione and Gruppo are registered by type name, and updates and deletes match on
 * Timestamp so a row changed since it was read is left untouched.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using MiveRo.Framework.Business;
using MiveRo.Framework.Data;
using MiveRo.Framework.Data.Attributes;
using System.Collections.Generic;
using WorkTrackerLite.BusinessLayer;

namespace WorkTrackerLite.CompactDataLayer
{
	
	public  class SviluppatoriHandler : SqlCEDataHandler
	{
		/// <summary>
		/// These extra commands are created in InitializeComponent and bound to the shared
		/// connection.
		/// </summary>
		private SqlCeCommand m_cmdGetByWtlUserIdPw;
		private SqlCeCommand m_oCmdSviluppatoriGetList;
		private SqlCeCommand m_oCmdGetByUtenteWindows;
		private SqlCeCommand m_CmdGetSviluppatoreByAttivita;
		
		/// <summary>
		/// The login command gets its text and parameters here, while the activity, list and
		/// Windows-user commands get their text later in their own Initialize methods.
		/// </summary>
		private void InitializeComponent() 
		{
			this.m_CmdGetSviluppatoreByAttivita = new SqlCeCommand();
			this.m_oCmdSviluppatoriGetList = new SqlCeCommand();
			this.m_oCmdGetByUtenteWindows = new SqlCeCommand();
			this.m_CmdGetSviluppatoreByAttivita.CommandType = CommandType.Text;
			this.m_CmdGetSviluppatoreByAttivita.Connection = this.m_oConnection;
			this.m_oCmdSviluppatoriGetList.CommandType = CommandType.Text;
			this.m_oCmdSviluppatoriGetList.Connection = this.m_oConnection;
			this.m_oCmdGetByUtenteWindows.CommandType = CommandType.Text;
			this.m_oCmdGetByUtenteWindows.Connection = this.m_oConnection;
			this.m_cmdGetByWtlUserIdPw = new SqlCeCommand();
			// 
			// cmdGetByWtlUserIdPw
			// 
			this.m_cmdGetByWtlUserIdPw.CommandText = "SELECT [IdSviluppatore],[Nome],[Cognome],[UtenteWindows],[Timestamp],IdGruppo, IsWT" +
				"LAdmin, IsAnonimo,WtlUserId, WtlPassword FROM Sviluppatori WHERE WtlUserId = @Wt" +
				"lUserId and WtlPassword = @WtlPassword";
			this.m_cmdGetByWtlUserIdPw.Connection = this.m_oConnection;
			this.m_cmdGetByWtlUserIdPw.CommandType = CommandType.Text;
			this.m_cmdGetByWtlUserIdPw.Parameters.Add("@WtlUserId", System.Data.SqlDbType.NVarChar, 255);
			this.m_cmdGetByWtlUserIdPw.Parameters.Add("@WtlPassword", System.Data.SqlDbType.NVarChar, 500);

			// 
			// cmdReloadCreated
			// 
			this.m_oCmdReloadCreated.Connection = this.m_oConnection;
			this.m_oCmdReloadCreated.CommandText = "SELECT [IdSviluppatore],[Nome],[Cognome],[UtenteWindows],[Timestamp],IdGruppo, IsWT" +
				"LAdmin,IsAnonimo,WtlUserId, WtlPassword FROM Sviluppatori WHERE [IdSviluppatore] " +
				"= @@IDENTITY";
		} // Fine InitializeComponent
		
		
		private void InitializeSelect() 
		{
			this.m_oCmdSelect.CommandText = "SELECT [IdSviluppatore],[Nome],[Cognome],[UtenteWindows],[Timestamp],IdGruppo, IsWT" +
				"LAdmin,IsAnonimo,WtlUserId, WtlPassword FROM Sviluppatori WHERE [IdSviluppator" +
				"e] = @IdSviluppatore";
			this.m_oCmdSelect.Parameters.Add("@IdSviluppatore", System.Data.SqlDbType.Int, 4);
		} // Fine InitializeSelect
		
		
		private void InitializeInsert() 
		{
			// The flag parameters are Bit with no size, and WtlPassword allows 500 characters
			// against 255 for the other text columns.
			this.m_oCmdInsert.CommandText = "INSERT INTO Sviluppatori ([Nome],[Cognome],[UtenteWindows],IdGruppo, IsWTLAdmin, " +
				"IsAnonimo,WtlUserId, WtlPassword) VALUES (@Nome,@Cognome,@UtenteWindows,@IdGruppo" +
				",@IsWTLAdmin,@IsAnonimo, @WtlUserId, @WtlPassword)";
			this.m_oCmdInsert.Parameters.Add("@Nome", System.Data.SqlDbType.NVarChar, 255);
			this.m_oCmdInsert.Parameters.Add("@Cognome", System.Data.SqlDbType.NVarChar, 255);
			this.m_oCmdInsert.Parameters.Add("@UtenteWindows", System.Data.SqlDbType.NVarChar, 255);
			this.m_oCmdInsert.Parameters.Add("@IdGruppo", System.Data.SqlDbType.Int, 4);
			this.m_oCmdInsert.Parameters.Add("@IsWTLAdmin", System.Data.SqlDbType.Bit);
			this.m_oCmdInsert.Parameters.Add("@IsAnonimo", System.Data.SqlDbType.Bit);
			this.m_oCmdInsert.Parameters.Add("@WtlUserId", System.Data.SqlDbType.NVarChar, 255);
			this.m_oCmdInsert.Parameters.Add("@WtlPassword", System.Data.SqlDbType.NVarChar, 500);
		} // Fine InitializeInsert
		
		
		private void InitializeUpdate() 
		{
			// The row is only changed if its stored Timestamp still equals the one the entity was
			// read with; otherwise zero rows are updated.
			this.m_oCmdUpdate.CommandText = "UPDATE Sviluppatori SET [Nome] = @Nome,[Cognome] = @Cognome,[UtenteWindows] = @Ut" +
				"enteWindows, IdGruppo=@IdGruppo, IsWTLAdmin = @IsWTLAdmin, IsAnonimo = @IsAnoni" +
				"mo, WtlUserId = @WtlUserId, WtlPassword = @WtlPassword WHERE [IdSviluppatore] =" +
				" @IdSviluppatore AND [Timestamp] = @Timestamp";
			this.m_oCmdUpdate.Parameters.Add("@IdSviluppatore", System.Data.SqlDbType.Int, 4);
			this.m_oCmdUpdate.Parameters.Add("@Nome", System.Data.SqlDbType.NVarChar, 255);
			this.m_oCmdUpdate.Parameters.Add("@Cognome", System.Data.SqlDbType.NVarChar, 255);
			this.m_oCmdUpdate.Parameters.Add("@UtenteWindows", System.Data.SqlDbType.NVarChar, 255);
			this.m_oCmdUpdate.Parameters.Add("@Timestamp", System.Data.SqlDbType.Timestamp, 8);
			this.m_oCmdUpdate.Parameters.Add("@IdGruppo", System.Data.SqlDbType.Int, 4);
			this.m_oCmdUpdate.Parameters.Add("@IsWTLAdmin", System.Data.SqlDbType.Bit);
			this.m_oCmdUpdate.Parameters.Add("@IsAnonimo", System.Data.SqlDbType.Bit);
			this.m_oCmdUpdate.Parameters.Add("@WtlUserId", System.Data.SqlDbType.NVarChar, 255);
			this.m_oCmdUpdate.Parameters.Add("@WtlPassword", System.Data.SqlDbType.NVarChar, 500);
		} // Fine InitializeUpdate
		
		
		private void InitializeDelete() 
		{
			// A Timestamp mismatch deletes nothing, just as for the update.
			this.m_oCmdDelete.CommandText = "DELETE FROM Sviluppatori WHERE [IdSviluppatore] = @IdSviluppatore AND [Timestamp]" +
				" = @Timestamp";
			this.m_oCmdDelete.Parameters.Add("@IdSviluppatore", System.Data.SqlDbType.Int, 4);
			this.m_oCmdDelete.Parameters.Add("@Timestamp", System.Data.SqlDbType.Timestamp, 8);
		} // Fine InitializeDelete
		
		protected override void InitializeCommands()
		{
			// InitializeComponent has to come first, or the Initialize methods below would set
			// text on commands that are still null.
			InitializeComponent();
			InitializeSelect();
			InitializeInsert();
			InitializeUpdate();
			InitializeDelete();
			InitializeGetByAttivita();
			InitializeGetSviluppatoriList();
			InitializeGetByUtenteWindows();

			// Ridefinisco il comando Select di tipo text
			m_oCmdSelectItems.CommandText = "SELECT [IdSviluppatore],[Cognome],[Nome],[UtenteWindows] FROM Sviluppatori ORDER BY [Cognome]";
			// Together with the text above, this replaces the item list with a plain query over
			// four columns, sorted by Cognome.
			m_oCmdSelectItems.CommandType = CommandType.Text;
		} // Fine InitializeCommands

		private void InitializeGetByAttivita() 
		{
			// The WHERE on AttivitaSviluppatori.IdAttivita keeps only developers linked to that
			// activity, so the rows the outer join adds with no link are filtered out.
			this.m_CmdGetSviluppatoreByAttivita.CommandText = "SELECT Sviluppatori.[IdSviluppatore],[Nome],[Cognome],[UtenteWindows],Svilupp" +
				"atori.[Timestamp],IdGruppo, IsWTLAdmin, IsAnonimo,WtlUserId, WtlPassword FROM S" +
				"viluppatori LEFT OUTER JOIN AttivitaSviluppatori ON AttivitaSviluppatori.IdSvil" +
				"uppatore = Sviluppatori.IdSviluppatore WHERE AttivitaSviluppatori.IdAttivita = " +
				"@IdAttivita Order By Sviluppatori.[Cognome]";
			this.m_CmdGetSviluppatoreByAttivita.Parameters.Add("@IdAttivita", System.Data.SqlDbType.Int, 4);
		} // Fine InitializeGetByAttivita

		[ChildrenReader(RelationName="Attivita_Sviluppatori")]
		public List<Sviluppatore> GetSviluppatoreByAttivita(params RecordKey[] aKeys)
		{
			List<Sviluppatore> oSviluppatore = GetList<Sviluppatore>(m_CmdGetSviluppatoreByAttivita, aKeys);
			return oSviluppatore;
		} // Fine GetSviluppatoreByAttivita

		private void InitializeGetSviluppatoriList()
		{
			// The SQL has no parameters and returns every developer, ordered by Cognome.
			this.m_oCmdSviluppatoriGetList.CommandText = "SELECT [IdSviluppatore],[Nome],[Cognome],[UtenteWindows],[Timestamp],IdGruppo, IsWT" +
				"LAdmin,IsAnonimo,WtlUserId, WtlPassword FROM Sviluppatori Order By Sviluppatori.[Cognome]";
			this.m_oCmdSviluppatoriGetList.CommandType = CommandType.Text;
		} // Fine InitializeGetSviluppatoriList

		[ChildrenReader(RelationName="GetSviluppatoriList")]
		public List<Sviluppatore> GetSviluppatoriList(params RecordKey[] aKeys)
		{
			List<Sviluppatore> oSviluppatore = GetList<Sviluppatore>(m_oCmdSviluppatoriGetList, aKeys);
			return oSviluppatore;
		} // Fine GetSviluppatoriList


		private void InitializeGetByUtenteWindows() 
		{
			this.m_oCmdGetByUtenteWindows.CommandText = "SELECT [IdSviluppatore],[Nome],[Cognome],[UtenteWindows],[Timestamp],IdGruppo, IsWT" +
				"LAdmin, IsAnonimo,WtlUserId, WtlPassword FROM Sviluppatori WHERE [UtenteWindows" +
				"] = @UtenteWindows";
			this.m_oCmdGetByUtenteWindows.Parameters.Add("@UtenteWindows", System.Data.SqlDbType.NVarChar, 255);
			this.m_oCmdGetByUtenteWindows.CommandType = CommandType.Text;
		} // Fine InitializeGetByUtenteWindows

		/// <summary>
		/// The result is a list because nothing in the query limits a Windows user name to one row;
		/// the caller chooses among the matches.
		/// </summary>
		public List<Sviluppatore> GetByUtenteWindows(string sUserName)
		{
			List<Sviluppatore> oSviluppatore = GetList<Sviluppatore>(m_oCmdGetByUtenteWindows, new RecordKey("UtenteWindows", sUserName));
			return oSviluppatore;
		} // Fine GetByUtenteWindows

		/// <summary>
		/// Child handlers for Retribuzione and Gruppo are keyed by the entity type's full name and
		/// are added before the base version runs.
		/// </summary>
		public override void InitializeInnerHandlers ()
		{
			m_oInnerHandlers[typeof(Retribuzione).FullName] = new RetribuzioniHandler();
			m_oInnerHandlers[typeof(Gruppo).FullName] = new GruppiHandler();
			base.InitializeInnerHandlers ();
		} // Fine InnerHandlers
		
		
		public override BusinessEntity NewObject()
		{
			return new Sviluppatore();
		} // NewObject
		
		
		public virtual BusinessEntity Read(Int32 oIdSviluppatore) 
		{
			return Read(new RecordKey("IdSviluppatore", oIdSviluppatore));
		} //Read

		/// <summary>
		/// Fills a fresh entity through the base Read using both keys and returns null when no row
		/// matches the pair. The password is compared for equality with the WtlPassword column, so
		/// the caller must pass it in the same form it was stored.
		/// </summary>
		public BusinessEntity GetByWtlUserIdPw(string sWtlUserId, string sWtlPassword)
		{
			BusinessEntity oEntity = this.NewObject();
			if (base.Read(m_cmdGetByWtlUserIdPw, oEntity, new RecordKey("WtlUserId", sWtlUserId),new RecordKey("WtlPassword", sWtlPassword)))
				return oEntity;
			else
				return null;
		}

	} // SviluppatoriHandler
} // CompactDataLayer
