/*
 * Provides SQL Server Compact data access for project entities on top of SqlCEDataHandler. The
 * constructor creates and configures the commands that are specific to projects. The
 * InitializeCommands override fills in the text and parameters of the inherited select, insert,
 * update and delete commands, and registers an AttivitaHandler as the inner handler for
 * activities. The public methods turn plain ids into RecordKey values for the inherited Read,
 * GetList and GetBusinessItems helpers.
 */
using System.Collections.Generic;
using MiveRo.Framework.Data;
using MiveRo.Framework.Data.Attributes;
using System.Data.SqlServerCe;
using WorkTrackerLite.BusinessLayer;
using MiveRo.Framework.Business;
using System.Data;
using System.Data.Common;

namespace WorkTrackerLite.CompactDataLayer
{
	/// <summary>
	/// Implementa i metodi di accesso ai dati persistenti per l'entità progetto.
	/// </summary>
	public class ProgettiHandler : SqlCEDataHandler
	{
		private SqlCeCommand m_oCmdGetProgettoByCommessa;
		private SqlCeCommand m_oCmdGetItemsProgettoByCommessa;

		/// <summary>
		/// Costruttore
		/// </summary>
		public ProgettiHandler()
		{
			InitializeComponent();
			InitializeCustomCommands();
		}

		private void InitializeComponent()
		{
			this.m_oCmdGetProgettoByCommessa = new System.Data.SqlServerCe.SqlCeCommand();
			this.m_oCmdGetItemsProgettoByCommessa = new System.Data.SqlServerCe.SqlCeCommand();

			// 
			// WorkTrackerCompactDbModelHelper.mCmdGetProgettoByCommessa
			// 
			this.m_oCmdGetProgettoByCommessa.CommandText = "SELECT [IdProgetto],[IdCommessa],[CodiceProgetto],[Descrizione],[Timestamp] FROM P" +
				"rogetti WHERE [IdCommessa] = @IdCommessa";
			this.m_oCmdGetProgettoByCommessa.CommandType = System.Data.CommandType.Text;
			this.m_oCmdGetProgettoByCommessa.Connection = this.m_oConnection;
			this.m_oCmdGetProgettoByCommessa.Parameters.Add("@IdCommessa", System.Data.SqlDbType.Int, 4);

			// 
			// WorkTrackerCompactDbModelHelper.mCmdGetItemsProgettoByCommessa
			// 
			this.m_oCmdGetItemsProgettoByCommessa.CommandText = "SELECT [IdProgetto],[CodiceProgetto] FROM Progetti WHERE [IdCommessa] = @IdComme" +
				"ssa";
			this.m_oCmdGetItemsProgettoByCommessa.CommandType = System.Data.CommandType.Text;
			this.m_oCmdGetItemsProgettoByCommessa.Connection = this.m_oConnection;
			this.m_oCmdGetItemsProgettoByCommessa.Parameters.Add("@IdCommessa", System.Data.SqlDbType.Int, 4);

			this.m_oCmdReloadCreated.Connection = this.m_oConnection;
			this.m_oCmdReloadCreated.CommandText = "SELECT [IdProgetto],[IdCommessa],[CodiceProgetto],[Descrizione],[Timestamp] FROM Progetti WHERE [IdProgetto] = @@IDENTITY";
		}

		/// <summary>
		/// Reads one project by key. Read(int) below supplies the IdProgetto key for this command.
		/// </summary>
		private void InitializeSelect()
		{
			this.m_oCmdSelect.CommandText = "SELECT [IdProgetto],[IdCommessa],[CodiceProgetto],[Descrizione],[Timestamp] FROM" +
				" Progetti WHERE [IdProgetto] = @IdProgetto";
			this.m_oCmdSelect.Parameters.Add("@IdProgetto", System.Data.SqlDbType.Int, 4);
		}

		private void InitializeInsert()
		{
			this.m_oCmdInsert.CommandText = "INSERT INTO Progetti ([IdCommessa],[CodiceProgetto],[Descrizione]) VALUES (@IdCom" +
				"messa,@CodiceProgetto,@Descrizione)";
			this.m_oCmdInsert.Parameters.Add("@IdCommessa", System.Data.SqlDbType.Int, 4);
			this.m_oCmdInsert.Parameters.Add("@CodiceProgetto", System.Data.SqlDbType.NVarChar, 255);
			this.m_oCmdInsert.Parameters.Add("@Descrizione", System.Data.SqlDbType.NVarChar, 255);
		}

		/// <summary>
		/// The Timestamp condition acts as an optimistic concurrency check: if the row was changed
		/// after it was read, its Timestamp no longer matches and no row is updated. Entities must
		/// therefore carry the Timestamp value from their last read.
		/// </summary>
		private void InitializeUpdate()
		{
			this.m_oCmdUpdate.CommandText = "UPDATE Progetti SET [IdCommessa] = @IdCommessa,[CodiceProgetto] = @CodiceProgett" +
				"o,[Descrizione] = @Descrizione WHERE [IdProgetto] = @IdProgetto AND [Timestamp" +
				"] = @Timestamp";
			this.m_oCmdUpdate.Parameters.Add("@IdProgetto", System.Data.SqlDbType.Int, 4);
			this.m_oCmdUpdate.Parameters.Add("@IdCommessa", System.Data.SqlDbType.Int, 4);
			this.m_oCmdUpdate.Parameters.Add("@CodiceProgetto", System.Data.SqlDbType.NVarChar, 255);
			this.m_oCmdUpdate.Parameters.Add("@Descrizione", System.Data.SqlDbType.NVarChar, 255);
			this.m_oCmdUpdate.Parameters.Add("@Timestamp", System.Data.SqlDbType.Timestamp, 8);
		}

		/// <summary>
		/// Uses the same Timestamp check as the update, so a delete on a stale entity affects no
		/// rows.
		/// </summary>
		private void InitializeDelete()
		{
			this.m_oCmdDelete.CommandText = "DELETE FROM PROGETTI WHERE IdProgetto = @IdProgetto AND Timestamp = @Timestamp";
			this.m_oCmdDelete.Parameters.Add("@IdProgetto", System.Data.SqlDbType.Int, 4);
			this.m_oCmdDelete.Parameters.Add("@Timestamp", System.Data.SqlDbType.Timestamp, 8);
		}

		/// <summary>
		/// Inizializza i comandi di base
		/// </summary>
		protected override void InitializeCommands()
		{
			// These steps only fill in commands held by the base class and do not create them.
			// InitializeInnerHandlers runs last so that the child handlers are registered after
			// the base commands are set.
			InitializeSelect();
			InitializeInsert();
			InitializeUpdate();
			InitializeDelete();
			InitializeInnerHandlers();
		}

		private void InitializeCustomCommands()
		{
			// This query has no WHERE clause, so it lists every project in every order.
			this.m_oCmdSelectItems.CommandText = "SELECT " +
				"[IdProgetto],[CodiceProgetto],[Descrizione] " +
				"FROM Progetti ";
			this.m_oCmdSelectItems.CommandType = System.Data.CommandType.Text;
		}

		/// <summary>
		/// Ottiene la lista dei progetti di una commessa
		/// </summary>
		/// <returns></returns>
		[ChildrenReader(RelationName = "Commessa_Progetto")]
		public List<Progetto> GetProgettoByCommessa(params RecordKey[] aKeys)
		{
			List<Progetto> moEntities = GetList<Progetto>(this.m_oCmdGetProgettoByCommessa, aKeys);
			return moEntities;
		}
		/// <summary>
		/// Inizializza gli handler interni.
		/// </summary>
		public override void InitializeInnerHandlers()
		{
			// Registers the activity handler under the full type name of Attivita before the base
			// registration runs.
			this.m_oInnerHandlers[typeof(Attivita).FullName] = new AttivitaHandler();
			base.InitializeInnerHandlers();
		}
		/// <summary>
		/// Restituisce un nuovo oggetto.
		/// </summary>
		/// <returns>Oggetto creato.</returns>
		public override MiveRo.Framework.Business.BusinessEntity NewObject()
		{
			return new Progetto();
		}

		/// <summary>
		/// Carica una entità Progetto
		/// </summary>
		/// <param name="oIdProgetto">Id del progetto da caricare</param>
		/// <returns>Entità Progetto</returns>
		public virtual MiveRo.Framework.Business.BusinessEntity Read(int oIdProgetto)
		{
			// The key name "IdProgetto" must match the @IdProgetto parameter of the select
			// command.
			BusinessEntity oEntity = this.Read(
				new RecordKey("IdProgetto", oIdProgetto)
			);
			return oEntity;
		}

		/// <summary>
		/// Restituisce gli id item di tutti i progetti della commessa indicata
		/// </summary>
		/// <param name="iIdCommessa">Id della commessa</param>
		/// <returns></returns>
		public List<IdBusinessItem> GetItemsByCommessa(int iIdCommessa)
		{
			// Only IdProgetto and CodiceProgetto are selected, so the resulting items carry just
			// the id and code of each project in the order.
			return GetBusinessItems(m_oCmdGetItemsProgettoByCommessa,new RecordKey("IdCommessa", iIdCommessa));
		}
	}
}
