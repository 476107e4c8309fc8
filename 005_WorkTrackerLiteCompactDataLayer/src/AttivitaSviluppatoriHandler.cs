/*
 * Maps rows of the AttivitaSviluppatori table in a SQL Server Compact database to
 * AttivitaSviluppatore entities. InitializeCommands fills in the inherited select, insert, update
 * and delete commands, then creates this class's own query commands and gives most of them SQL and
 * parameters. The public readers hand one of those commands, plus RecordKey values, to the
 * inherited GetList or Read. The joined queries share one column list that adds the developer's
 * surname and name from Sviluppatori. All commands run on the inherited m_oConnection.
 */
using System.Data;
using System.Data.SqlServerCe;
using System.Collections.Generic;
using MiveRo.Framework.Business;
using MiveRo.Framework.Data;
using MiveRo.Framework.Data.Attributes;
using WorkTrackerLite.BusinessLayer;
using MiveRo.Framework.Data.Interfaces;
using System.Data.Common;

namespace WorkTrackerLite.CompactDataLayer
{
	/// <summary>
	/// Uses the base class's command fields (m_oCmdSelect, m_oCmdInsert and others) and adds its
	/// own lookups by activity, by developer and by activity, pay and developer together.
	/// </summary>
	public class AttivitaSviluppatoriHandler : SqlCEDataHandler, ISqlEntityHandler 
	{
		/// <summary>
		/// Holds the unfiltered joined query that the public GetList runs.
		/// </summary>
		private SqlCeCommand m_CmdGetList;
		/// <summary>
		/// Gets only a command type and connection in InitializeComponent; no SQL text or
		/// parameters are set for it here.
		/// </summary>
		private SqlCeCommand m_oCmdGetBySviluppatore;
		private SqlCeCommand m_oCmdGetAttivitaSviluppatoriBySviluppatore;
		private SqlCeCommand m_oCmdGetByAttivitaRetribuzioneSviluppatore;
		private SqlCeCommand m_CmdGetAttivitaSviluppatoriByAttivita;

		/// <summary>
		/// Must run before the InitializeGet* methods, because it creates the command objects they
		/// fill in.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_CmdGetAttivitaSviluppatoriByAttivita = new System.Data.SqlServerCe.SqlCeCommand();
			this.m_CmdGetList = new System.Data.SqlServerCe.SqlCeCommand();
			this.m_oCmdGetBySviluppatore = new System.Data.SqlServerCe.SqlCeCommand();
			this.m_oCmdGetAttivitaSviluppatoriBySviluppatore = new System.Data.SqlServerCe.SqlCeCommand();
			this.m_oCmdGetByAttivitaRetribuzioneSviluppatore = new System.Data.SqlServerCe.SqlCeCommand();
			
			// 
			// m_CmdGetAttivitaSviluppatoriByAttivita
			// 
			this.m_CmdGetAttivitaSviluppatoriByAttivita.CommandType = System.Data.CommandType.Text;
			this.m_CmdGetAttivitaSviluppatoriByAttivita.Connection = this.m_oConnection;
			// 
			// m_CmdGetList
			// 
			this.m_CmdGetList.CommandType = System.Data.CommandType.Text;
			this.m_CmdGetList.Connection = this.m_oConnection;
			this.m_CmdGetList.CommandText = "SELECT AttivitaSviluppatori.[IdAttivitaSviluppatori],AttivitaSviluppatori.[IdSviluppatore], " +
		"		AttivitaSviluppatori.[IdAttivita],AttivitaSviluppatori.[IdRetribuzione], " +
		"		AttivitaSviluppatori.[MinutiImpiegati],AttivitaSviluppatori.[Timestamp], " +
		"		Sviluppatori.Cognome AS CognomeSviluppatore, " +
		"		Sviluppatori.Nome AS NomeSviluppatore FROM AttivitaSviluppatori INNER JOIN Sviluppatori ON AttivitaSviluppatori.IdSviluppatore = Sviluppatori.IdSviluppatore";
			// 
			// m_oCmdGetBySviluppatore
			// 
			this.m_oCmdGetBySviluppatore.CommandType = System.Data.CommandType.Text;
			this.m_oCmdGetBySviluppatore.Connection = this.m_oConnection;
			// 
			// m_oCmdGetAttivitaSviluppatoriBySviluppatore
			// 
			this.m_oCmdGetAttivitaSviluppatoriBySviluppatore.CommandType = System.Data.CommandType.Text;
			this.m_oCmdGetAttivitaSviluppatoriBySviluppatore.Connection = this.m_oConnection;
			// 
			// m_oCmdGetByAttivitaRetribuzioneSviluppatore
			// 
			this.m_oCmdGetByAttivitaRetribuzioneSviluppatore.CommandType = System.Data.CommandType.Text;
			this.m_oCmdGetByAttivitaRetribuzioneSviluppatore.Connection = this.m_oConnection;
			
			#region m_oCmdReloadCreated
			// 
			// m_oCmdReloadCreated
			// 
			this.m_oCmdReloadCreated.Connection = this.m_oConnection;
			this.m_oCmdReloadCreated.CommandText = "SELECT AttivitaSviluppatori.[IdAttivitaSviluppatori],AttivitaSviluppatori.[IdSviluppatore], " + 
		"		AttivitaSviluppatori.[IdAttivita],AttivitaSviluppatori.[IdRetribuzione], " + 
		"		AttivitaSviluppatori.[MinutiImpiegati],AttivitaSviluppatori.[Timestamp], " + 
		"		Sviluppatori.Cognome AS CognomeSviluppatore, " + 
		"		Sviluppatori.Nome AS NomeSviluppatore FROM AttivitaSviluppatori INNER JOIN Sviluppatori ON AttivitaSviluppatori.IdSviluppatore = Sviluppatori.IdSviluppatore WHERE [IdAttivitaSviluppatori] = @@IDENTITY";
			#endregion

		}

		private void InitializeSelect()
		{
            this.m_oCmdSelect.CommandText = "SELECT AttivitaSviluppatori.[IdAttivitaSviluppatori],AttivitaSviluppatori.[IdSviluppatore], " +
		"		AttivitaSviluppatori.[IdAttivita],AttivitaSviluppatori.[IdRetribuzione], " +
		"		AttivitaSviluppatori.[MinutiImpiegati],AttivitaSviluppatori.[Timestamp], " +
				"		Sviluppatori.Cognome AS CognomeSviluppatore, " +
				"		Sviluppatori.Nome AS NomeSviluppatore FROM AttivitaSviluppatori INNER JOIN Sviluppatori ON AttivitaSviluppatori.IdSviluppatore = Sviluppatori.IdSviluppatore WHERE [IdAttivitaSviluppatori] = @IdAttivitaSviluppatori";
			this.m_oCmdSelect.Parameters.Add("@IdAttivitaSviluppatori", System.Data.SqlDbType.Int, 4);
		}

		private void InitializeInsert()
		{
            // IdAttivitaSviluppatori and Timestamp are left out, so the database supplies both
            // values.
            this.m_oCmdInsert.CommandText = "INSERT INTO AttivitaSviluppatori (" +
				"[IdSviluppatore],[IdAttivita],[IdRetribuzione],[MinutiImpiegati]" +
					") VALUES (@IdSviluppatore,@IdAttivita,@IdRetribuzione,@MinutiImpiegati)";
			this.m_oCmdInsert.Parameters.Add("@IdSviluppatore", System.Data.SqlDbType.Int, 4);
			this.m_oCmdInsert.Parameters.Add("@IdAttivita", System.Data.SqlDbType.Int, 4);
			this.m_oCmdInsert.Parameters.Add("@IdRetribuzione", System.Data.SqlDbType.Int, 4);
			this.m_oCmdInsert.Parameters.Add("@MinutiImpiegati", System.Data.SqlDbType.Int, 4);
		}

		private void InitializeUpdate()
		{
			// Matching on Timestamp as well as the key means a row changed since it was read
			// matches nothing and the update affects zero rows.
			this.m_oCmdUpdate.CommandText = " UPDATE AttivitaSviluppatori SET " +
                "[IdSviluppatore] = @IdSviluppatore,[IdAttivita] = @IdAttivita,[IdRetribuzione] = @IdRetribuzione,[MinutiImpiegati] = @MinutiImpiegati WHERE [IdAttivitaSviluppatori] = @IdAttivitaSviluppatori AND [Timestamp] = @Timestamp";
			this.m_oCmdUpdate.Parameters.Add("@IdAttivitaSviluppatori", System.Data.SqlDbType.Int, 4);
			this.m_oCmdUpdate.Parameters.Add("@IdSviluppatore", System.Data.SqlDbType.Int, 4);
			this.m_oCmdUpdate.Parameters.Add("@IdAttivita", System.Data.SqlDbType.Int, 4);
			this.m_oCmdUpdate.Parameters.Add("@IdRetribuzione", System.Data.SqlDbType.Int, 10);
			this.m_oCmdUpdate.Parameters.Add("@MinutiImpiegati", System.Data.SqlDbType.Int, 4);
			this.m_oCmdUpdate.Parameters.Add("@Timestamp", System.Data.SqlDbType.Timestamp, 8);
		}

		private void InitializeDelete()
		{
			// Same Timestamp check as the update: a stale Timestamp deletes nothing.
			this.m_oCmdDelete.CommandText = "DELETE FROM AttivitaSviluppatori WHERE [IdAttivitaSviluppatori] = @IdAttivitaSviluppatori AND [Timestamp] = @Timestamp";
			this.m_oCmdDelete.Parameters.Add("@IdAttivitaSviluppatori", System.Data.SqlDbType.Int, 4);
			this.m_oCmdDelete.Parameters.Add("@Timestamp", System.Data.SqlDbType.Timestamp, 8);
		}

        /// <summary>
        /// The order matters: InitializeComponent creates the commands that
        /// InitializeGetByAttivita, InitializeGetBySviluppatore and
        /// InitializeGetByAttivitaRetribuzioneSviluppatore then set up. Calling those three before
        /// it would dereference null fields.
        /// </summary>
        protected override void InitializeCommands()
        {
			this.InitializeSelect();
			this.InitializeInsert();
			this.InitializeUpdate();
			this.InitializeDelete();
            InitializeComponent();
            InitializeGetByAttivita();
            InitializeGetBySviluppatore();
		    InitializeGetByAttivitaRetribuzioneSviluppatore();

			#region m_oCmdSelectItems
			// 
			// m_oCmdSelectItems
			// 
			this.m_oCmdSelectItems.CommandText = "SELECT [IdAttivitaSviluppatori],[IdSviluppatore],[IdAttivita],[IdRetribuzione],[MinutiImpiegati] FROM AttivitaSviluppatori";
			this.m_oCmdSelectItems.CommandType = System.Data.CommandType.Text;
			#endregion

        }

        /// <summary>
        /// The attribute ties this reader to the named relation; the keys are expected to carry
        /// IdAttivita for the command's single parameter.
        /// </summary>
        [ChildrenReader(RelationName = "Attivita_AttivitaSviluppatori")]
        public List<AttivitaSviluppatore> GetAttivitaByAttivitaSviluppatori(params RecordKey[] aKeys)
        {
            List<AttivitaSviluppatore> oItemColl;
            oItemColl = this.GetList<AttivitaSviluppatore>(this.m_CmdGetAttivitaSviluppatoriByAttivita, aKeys);
            return oItemColl;
        }

        private void InitializeGetByAttivita()
        {
            this.m_CmdGetAttivitaSviluppatoriByAttivita.CommandText = "SELECT AttivitaSviluppatori.[IdAttivitaSviluppatori],AttivitaSviluppatori.[IdSviluppatore], " +
                "		AttivitaSviluppatori.[IdAttivita],AttivitaSviluppatori.[IdRetribuzione], " +
                "		AttivitaSviluppatori.[MinutiImpiegati],AttivitaSviluppatori.[Timestamp], " +
				"		Sviluppatori.Cognome AS CognomeSviluppatore, " +
				"		Sviluppatori.Nome AS NomeSviluppatore FROM AttivitaSviluppatori INNER JOIN Sviluppatori ON AttivitaSviluppatori.IdSviluppatore = Sviluppatori.IdSviluppatore WHERE [IdAttivita] = @IdAttivita";
            this.m_CmdGetAttivitaSviluppatoriByAttivita.Parameters.Add("@IdAttivita", System.Data.SqlDbType.Int, 4);
        }

        [ChildrenReader(RelationName = "Sviluppatore_AttivitaSviluppatori")]
		public List<AttivitaSviluppatore> GetSviluppatoreByAttivitaSviluppatori(params RecordKey[] aKeys)
		{
			List<AttivitaSviluppatore> oItemColl;
			oItemColl = this.GetList<AttivitaSviluppatore>(this.m_oCmdGetAttivitaSviluppatoriBySviluppatore,aKeys);
			return oItemColl;
		}

		/// <summary>
		/// The command has no WHERE clause and no parameters, so its SQL selects every row that has
		/// a matching developer.
		/// </summary>
		public List<AttivitaSviluppatore> GetList(params RecordKey[] aKeys)
		{
			List<AttivitaSviluppatore> oItemColl;
            oItemColl = this.GetList<AttivitaSviluppatore>(this.m_CmdGetList, aKeys);
			return oItemColl;
		}

		private void InitializeGetBySviluppatore()
		{
            this.m_oCmdGetAttivitaSviluppatoriBySviluppatore.CommandText = "SELECT AttivitaSviluppatori.[IdAttivitaSviluppatori],AttivitaSviluppatori.[IdSviluppatore], " +
                "		AttivitaSviluppatori.[IdAttivita],AttivitaSviluppatori.[IdRetribuzione], " +
                "		AttivitaSviluppatori.[MinutiImpiegati],AttivitaSviluppatori.[Timestamp], " +
				"		Sviluppatori.Cognome AS CognomeSviluppatore, " +
				"		Sviluppatori.Nome AS NomeSviluppatore FROM AttivitaSviluppatori INNER JOIN Sviluppatori ON AttivitaSviluppatori.IdSviluppatore = Sviluppatori.IdSviluppatore WHERE AttivitaSviluppatori.[IdSviluppatore] = @IdSviluppatore";
			this.m_oCmdGetAttivitaSviluppatoriBySviluppatore.Parameters.Add("@IdSviluppatore", System.Data.SqlDbType.Int, 4);
		}

		private void InitializeGetByAttivitaRetribuzioneSviluppatore()
		{
            this.m_oCmdGetByAttivitaRetribuzioneSviluppatore.CommandText = "SELECT AttivitaSviluppatori.[IdAttivitaSviluppatori],AttivitaSviluppatori.[IdSviluppatore], " +
                "		AttivitaSviluppatori.[IdAttivita],AttivitaSviluppatori.[IdRetribuzione], " +
                "		AttivitaSviluppatori.[MinutiImpiegati],AttivitaSviluppatori.[Timestamp], " +
				"		Sviluppatori.Cognome AS CognomeSviluppatore, " +
				"		Sviluppatori.Nome AS NomeSviluppatore FROM AttivitaSviluppatori INNER JOIN Sviluppatori ON AttivitaSviluppatori.IdSviluppatore = Sviluppatori.IdSviluppatore WHERE AttivitaSviluppatori.[IdSviluppatore] = @IdSviluppatore AND [IdAttivita] = @IdAttivita AND [IdRetribuzione] = @IdRetribuzione";
			// The parameters are added in the order activity, pay, developer, which is the order
			// the public method builds its RecordKeys; the SQL text lists developer first.
			this.m_oCmdGetByAttivitaRetribuzioneSviluppatore.Parameters.Add("@IdAttivita", System.Data.SqlDbType.Int, 4);
			this.m_oCmdGetByAttivitaRetribuzioneSviluppatore.Parameters.Add("@IdRetribuzione", System.Data.SqlDbType.Int, 4);
			this.m_oCmdGetByAttivitaRetribuzioneSviluppatore.Parameters.Add("@IdSviluppatore", System.Data.SqlDbType.Int, 4);
			#region m_oCmdSelectItems
			// 
			// m_oCmdSelectItems
			// 
			this.m_oCmdSelectItems.CommandType = System.Data.CommandType.Text;
			#endregion
		}

		public List<AttivitaSviluppatore> GetByAttivitaRetribuzioneSviluppatore(int iIdAttivita, int iIdRetribuzione, int iIdSviluppatore)
		{
			List<AttivitaSviluppatore> oItemColl;
			oItemColl = this.GetList<AttivitaSviluppatore>(this.m_oCmdGetByAttivitaRetribuzioneSviluppatore,new RecordKey("IdAttivita",iIdAttivita),new RecordKey("IdRetribuzione",iIdRetribuzione),new RecordKey("IdSviluppatore",iIdSviluppatore));
			return oItemColl;
		}

		public override BusinessEntity NewObject()
        {
            return new AttivitaSviluppatore();
        }

		/// <summary>
		/// Wraps the id in a single RecordKey named after the key column that m_oCmdSelect filters
		/// on, then defers to the base Read.
		/// </summary>
		public virtual BusinessEntity Read(int oIdAttivitaSviluppatori)
		{
			 return base.Read(new RecordKey("IdAttivitaSviluppatori",oIdAttivitaSviluppatori));
		}
		
		/// <summary>
		/// Only the exact Open value counts; Closed, Connecting, Broken or any combined flag value
		/// returns false.
		/// </summary>
		public bool IsConnectionUp()
        {
            if (this.m_oConnection.State == ConnectionState.Open)
                return true;
            return false;
        }
	}
}
