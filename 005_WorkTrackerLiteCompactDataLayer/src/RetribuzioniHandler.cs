/*
 * Maps the Retribuzioni table (hourly rate, developer, date range and a current-rate flag) to
 * Retribuzione entities over SQL Server Compact. InitializeCommands builds the reload, select,
 * insert, update and delete commands, plus a query for all of one developer's rows.
 * InitializeComponent must come first because it creates that extra command before
 * InitializeGetBySviluppatore sets its text. Updates and deletes also match on Timestamp, so rows
 * changed since they were read are left alone. The developer query is exposed twice: as a children
 * reader for the Sviluppatore_Retribuzioni relation and as a plain lookup by id.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using MiveRo.Framework.Business;
using MiveRo.Framework.Data;
using System.Collections.Generic;
using MiveRo.Framework.Data.Attributes;
using WorkTrackerLite.BusinessLayer;

namespace WorkTrackerLite.CompactDataLayer
{
	
	public  class RetribuzioniHandler : SqlCEDataHandler
	{
		/// <summary>
		/// Created in InitializeComponent, so it is null until InitializeCommands has run.
		/// </summary>
		private SqlCeCommand m_oCmdGetRetribuzioneBySviluppatore;

		private void InitializeComponent() 
		{
			this.m_oCmdGetRetribuzioneBySviluppatore = new SqlCeCommand();
			this.m_oCmdGetRetribuzioneBySviluppatore.CommandType = CommandType.Text;
			this.m_oCmdGetRetribuzioneBySviluppatore.Connection = this.m_oConnection;
			// 
			// cmdReloadCreated
			// 
			this.m_oCmdReloadCreated.Connection = this.m_oConnection;
			this.m_oCmdReloadCreated.CommandText = "SELECT [IdRetribuzione],[RetribuzioneOraria],[IdSviluppatore],[DataInizio],[DataF" +
				"ine], [IsRetribuzioneAttuale],[Timestamp] FROM Retribuzioni WHERE [IdRetribuzio" +
				"ne] = @@IDENTITY";
		} // Fine InitializeComponent
		
		
		private void InitializeSelect() 
		{
			this.m_oCmdSelect.CommandText = "SELECT [IdRetribuzione],[RetribuzioneOraria],[IdSviluppatore],[DataInizio],[DataF" +
				"ine], [IsRetribuzioneAttuale],[Timestamp] FROM Retribuzioni WHERE [IdRetribuzion" +
				"e] = @IdRetribuzione";
			this.m_oCmdSelect.Parameters.Add("@IdRetribuzione", System.Data.SqlDbType.Int, 4);
		} // Fine InitializeSelect
		
		
		private void InitializeInsert() 
		{
			this.m_oCmdInsert.CommandText = "INSERT INTO Retribuzioni ([RetribuzioneOraria],[IdSviluppatore],[DataInizio],[Da" +
				"taFine],[IsRetribuzioneAttuale]) VALUES (@RetribuzioneOraria,@IdSviluppatore,@Da" +
				"taInizio,@DataFine, @IsRetribuzioneAttuale)";
			this.m_oCmdInsert.Parameters.Add("@RetribuzioneOraria", System.Data.SqlDbType.Float, 8);
			this.m_oCmdInsert.Parameters.Add("@IdSviluppatore", System.Data.SqlDbType.Int, 4);
			this.m_oCmdInsert.Parameters.Add("@DataInizio", System.Data.SqlDbType.DateTime, 8);
			this.m_oCmdInsert.Parameters.Add("@DataFine", System.Data.SqlDbType.DateTime, 8);
			this.m_oCmdInsert.Parameters.Add("@IsRetribuzioneAttuale", System.Data.SqlDbType.Bit, 1);
		} // Fine InitializeInsert
		
		
		private void InitializeUpdate() 
		{
			// Besides the id, the stored Timestamp must equal the one read; a row changed by
			// someone else in between gets no update.
			this.m_oCmdUpdate.CommandText = "UPDATE Retribuzioni SET [RetribuzioneOraria] = @RetribuzioneOraria,[IdSviluppato" +
				"re] = @IdSviluppatore,[DataInizio] = @DataInizio,[DataFine] = @DataFine,[IsRetr" +
				"ibuzioneAttuale] = @IsRetribuzioneAttuale WHERE [IdRetribuzione] = @IdRetribuzio" +
				"ne AND [Timestamp] = @Timestamp";
			this.m_oCmdUpdate.Parameters.Add("@IdRetribuzione", System.Data.SqlDbType.Int, 4);
			this.m_oCmdUpdate.Parameters.Add("@RetribuzioneOraria", System.Data.SqlDbType.Float, 8);
			this.m_oCmdUpdate.Parameters.Add("@IdSviluppatore", System.Data.SqlDbType.Int, 4);
			this.m_oCmdUpdate.Parameters.Add("@DataInizio", System.Data.SqlDbType.DateTime, 8);
			this.m_oCmdUpdate.Parameters.Add("@DataFine", System.Data.SqlDbType.DateTime, 8);
			this.m_oCmdUpdate.Parameters.Add("@Timestamp", System.Data.SqlDbType.Timestamp, 8);
			this.m_oCmdUpdate.Parameters.Add("@IsRetribuzioneAttuale", System.Data.SqlDbType.Bit, 1);
		} // Fine InitializeUpdate
		
		
		private void InitializeDelete() 
		{
			this.m_oCmdDelete.CommandText = "DELETE FROM Retribuzioni WHERE [IdRetribuzione] = @IdRetribuzione AND [Timestamp" +
				"] = @Timestamp";
			this.m_oCmdDelete.Parameters.Add("@IdRetribuzione", System.Data.SqlDbType.Int, 4);
			this.m_oCmdDelete.Parameters.Add("@Timestamp", System.Data.SqlDbType.Timestamp, 8);
		} // Fine InitializeDelete

		protected override void InitializeCommands()
		{
			// InitializeComponent must run first: it creates m_oCmdGetRetribuzioneBySviluppatore,
			// which InitializeGetBySviluppatore then fills, and reversing them throws a
			// NullReferenceException.
			InitializeComponent();
			InitializeSelect();
			InitializeInsert();
			InitializeUpdate();
			InitializeDelete();
			InitializeGetBySviluppatore();
		} // Fine InitializeCommands

		private void InitializeGetBySviluppatore() 
		{
			// The inner join adds no columns and returns only rows whose developer exists.
			// IdSviluppatore and Timestamp are qualified because both tables have columns with
			// those names.
			this.m_oCmdGetRetribuzioneBySviluppatore.CommandText = "SELECT Retribuzioni.[IdRetribuzione],Retribuzioni.[IdSviluppatore],[Retribu" +
				"zioneOraria],[DataInizio],[DataFine],[IsRetribuzioneAttuale],Retribuzioni.[Time" +
				"stamp] FROM Retribuzioni INNER JOIN Sviluppatori ON Sviluppatori.IdSviluppatore " +
				"= Retribuzioni.IdSviluppatore WHERE Sviluppatori.[IdSviluppatore] = @IdSviluppat" +
				"ore";
			this.m_oCmdGetRetribuzioneBySviluppatore.Parameters.Add("@IdSviluppatore", System.Data.SqlDbType.Int, 4);
		} // Fine InitializeGetBySviluppatore

		[ChildrenReader(RelationName="Sviluppatore_Retribuzioni")]
		public List<Retribuzione> GetRetribuzioneBySviluppatore(params RecordKey[] aKeys)
		{
			List<Retribuzione> oRetribuzione = GetList<Retribuzione>(m_oCmdGetRetribuzioneBySviluppatore, aKeys);
			return oRetribuzione;
		} // Fine GetRetribuzioneBySviluppatore

		/// <summary>
		/// Runs the same command as the children reader, with the key built from a single developer
		/// id.
		/// </summary>
		public List<Retribuzione> GetBySviluppatore(int iIdSviluppatore)
		{
			List<Retribuzione> oRetribuzione = GetList<Retribuzione>(m_oCmdGetRetribuzioneBySviluppatore, new RecordKey("IdSviluppatore", iIdSviluppatore));
			return oRetribuzione;
		} // Fine GetBySviluppatore

		public override BusinessEntity NewObject()
		{
			return new Retribuzione();
		} // NewObject
		
		
		public virtual BusinessEntity Read(Int32 oIdRetribuzione) 
		{
			return Read(new RecordKey("IdRetribuzione", oIdRetribuzione));
		} //Read

	} // RetribuzioniHandler
} // CompactDataLayer
