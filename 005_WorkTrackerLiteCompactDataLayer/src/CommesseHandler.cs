/*
 * Maps the Commesse table to Commessa entities over a SQL Server Compact connection by giving the
 * base handler its parameterized select, insert, update and delete text. Updates and deletes match
 * on both IdCommessa and Timestamp, so a row changed since it was read is left untouched.
 * InitializeCommands fills those commands, registers the Cliente and Progetto inner handlers and
 * replaces the item-list query with one joined to Clienti. A separate command, built in the
 * constructor, lists commesse tied to a developer's open activities.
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
	
	public  class CommesseHandler : SqlCEDataHandler
	{
		/// <summary>
		/// Lists distinct commesse, with the client's RagioneSociale, that have at least one
		/// activity with IsChiusa false assigned to the given developer, ordered by CodiceCommessa.
		/// </summary>
		private SqlCeCommand m_cmdSelectItemsByIdSviluppatore;
		public CommesseHandler()
		{
			InitializeComponent();
		} // Fine CostruttoreCommessaHandler


		private void InitializeComponent() 
		{
			this.m_cmdSelectItemsByIdSviluppatore = new SqlCeCommand();
			// 
			// cmdSelectItemsByIdSviluppatore
			// 
			this.m_cmdSelectItemsByIdSviluppatore.CommandText = @"SELECT distinct Commesse.IdCommessa,Commesse.CodiceCommessa,[RagioneSociale] FROM Attivita INNER JOIN AttivitaSviluppatori ON Attivita.IdAttivita = AttivitaSviluppatori.IdAttivita INNER JOIN Progetti ON Attivita.IdProgetto = Progetti.IdProgetto INNER JOIN Commesse ON Commesse.IdCommessa = Progetti.IdCommessa INNER JOIN Clienti ON Clienti.IdCliente = Commesse.IdCliente WHERE AttivitaSviluppatori.[IdSviluppatore] = @IdSviluppatore  AND Attivita.IsChiusa = 'False' ORDER BY CodiceCommessa";
			this.m_cmdSelectItemsByIdSviluppatore.Connection = this.m_oConnection;
			this.m_cmdSelectItemsByIdSviluppatore.CommandType = CommandType.Text;
			this.m_cmdSelectItemsByIdSviluppatore.Parameters.Add("@IdSviluppatore", System.Data.SqlDbType.Int, 4);
			// 
			// cmdReloadCreated
			// 
			this.m_oCmdReloadCreated.Connection = this.m_oConnection;
			this.m_oCmdReloadCreated.CommandText = "SELECT [IdCommessa],[IdCliente],[CodiceCommessa],[DataInizio],[DataFine],[ImportoCommessa],[CostiFissi],[Spese],[Timestamp] FROM Commesse WHERE [IdCommessa] = @@IDENTITY";
		} // Fine InitializeComponent
		
		
		private void InitializeSelect() 
		{
			this.m_oCmdSelect.CommandText = "SELECT [IdCommessa],[IdCliente],[CodiceCommessa],[DataInizio],[DataFine],[ImportoCommessa],[CostiFissi],[Spese],[Timestamp] FROM Commesse WHERE [IdCommessa] = @IdCommessa";
			this.m_oCmdSelect.Parameters.Add("@IdCommessa", System.Data.SqlDbType.Int, 4);
		} // Fine InitializeSelect
		
		
		private void InitializeInsert() 
		{
			this.m_oCmdInsert.CommandText = "INSERT INTO Commesse ([IdCliente],[CodiceCommessa],[DataInizio],[DataFine],[ImportoCommessa],[CostiFissi],[Spese]) VALUES (@IdCliente,@CodiceCommessa,@DataInizio,@DataFine,@ImportoCommessa,@CostiFissi,@Spese)";
			this.m_oCmdInsert.Parameters.Add("@IdCliente", System.Data.SqlDbType.Int, 4);
			this.m_oCmdInsert.Parameters.Add("@CodiceCommessa", System.Data.SqlDbType.NVarChar, 255);
			this.m_oCmdInsert.Parameters.Add("@DataInizio", System.Data.SqlDbType.DateTime, 8);
			this.m_oCmdInsert.Parameters.Add("@DataFine", System.Data.SqlDbType.DateTime, 8);
			this.m_oCmdInsert.Parameters.Add("@ImportoCommessa", System.Data.SqlDbType.Float, 8);
			this.m_oCmdInsert.Parameters.Add("@CostiFissi", System.Data.SqlDbType.Float, 8);
			this.m_oCmdInsert.Parameters.Add("@Spese", System.Data.SqlDbType.Float, 8);
		} // Fine InitializeInsert
		
		
		private void InitializeUpdate() 
		{
			// The WHERE also requires the stored Timestamp to equal the one read, so if another
			// writer changed the row in between, zero rows are updated.
			this.m_oCmdUpdate.CommandText = "UPDATE Commesse SET [IdCliente] = @IdCliente,[CodiceCommessa] = @CodiceCommessa,[DataInizio] = @DataInizio,[DataFine] = @DataFine,[ImportoCommessa] = @ImportoCommessa,[CostiFissi] = @CostiFissi,[Spese] = @Spese WHERE [IdCommessa] = @IdCommessa AND [Timestamp] = @Timestamp";
			this.m_oCmdUpdate.Parameters.Add("@IdCommessa", System.Data.SqlDbType.Int, 4);
			this.m_oCmdUpdate.Parameters.Add("@IdCliente", System.Data.SqlDbType.Int, 4);
			this.m_oCmdUpdate.Parameters.Add("@CodiceCommessa", System.Data.SqlDbType.NVarChar, 255);
			this.m_oCmdUpdate.Parameters.Add("@DataInizio", System.Data.SqlDbType.DateTime, 8);
			this.m_oCmdUpdate.Parameters.Add("@DataFine", System.Data.SqlDbType.DateTime, 8);
			this.m_oCmdUpdate.Parameters.Add("@ImportoCommessa", System.Data.SqlDbType.Float, 8);
			this.m_oCmdUpdate.Parameters.Add("@CostiFissi", System.Data.SqlDbType.Float, 8);
			this.m_oCmdUpdate.Parameters.Add("@Spese", System.Data.SqlDbType.Float, 8);
			this.m_oCmdUpdate.Parameters.Add("@Timestamp", System.Data.SqlDbType.Timestamp, 8);
		} // Fine InitializeUpdate
		
		
		private void InitializeDelete() 
		{
			// As with the update, a Timestamp mismatch deletes nothing.
			this.m_oCmdDelete.CommandText = "DELETE FROM Commesse WHERE [IdCommessa] = @IdCommessa AND [Timestamp] = @Timestamp";
			this.m_oCmdDelete.Parameters.Add("@IdCommessa", System.Data.SqlDbType.Int, 4);
			this.m_oCmdDelete.Parameters.Add("@Timestamp", System.Data.SqlDbType.Timestamp, 8);
		} // Fine InitializeDelete


		protected override void InitializeCommands()
		{
			InitializeSelect();
			InitializeInsert();
			InitializeUpdate();
			InitializeDelete();
			
			// Inizializza Inner Handlers
			InitializeInnerHandlers();			

			// Ridefinisco il comando Select di tipo text
			m_oCmdSelectItems.CommandText = "SELECT [IdCommessa],[CodiceCommessa],[RagioneSociale] FROM Commesse LEFT OUTER JOIN Clienti ON Commesse.IdCliente = Clienti.IdCliente";
			// With the text set above, this makes the item list a plain query; its LEFT OUTER JOIN
			// keeps commesse with no matching client, giving them a null RagioneSociale.
			m_oCmdSelectItems.CommandType = CommandType.Text;
		} // Fine InitializeCommands


		/// <summary>
		/// Child handlers are keyed by the full type name of the entity they serve, and are added
		/// before the base version runs.
		/// </summary>
		public override void InitializeInnerHandlers ()
		{
			m_oInnerHandlers[typeof(Cliente).FullName]	= new ClientiHandler();
			m_oInnerHandlers[typeof(Progetto).FullName] = new ProgettiHandler();
			base.InitializeInnerHandlers ();
		} // Fine InitializeInnerHandlers


		public override BusinessEntity NewObject()
		{
			return new Commessa();
		} // NewObject
		
		
		public virtual BusinessEntity Read(Int32 oIdCommessa) 
		{
			return Read(new RecordKey("IdCommessa", oIdCommessa));
		} //Read

		public List<IdBusinessItem> SelectItemsByIdSviluppatore(int iIdSviluppatore)
		{
			return GetBusinessItems(m_cmdSelectItemsByIdSviluppatore, new RecordKey("IdSviluppatore", iIdSviluppatore));
		}
	} // Commessa Handler
} // CompactDataLayer
