/*
 * Reads cost-analysis rows and planned-minute totals for activities from a SQL Server Compact
 * database. The constructor first creates four commands bound to the inherited connection, then
 * gives them their SQL text and parameters. The public methods wrap their arguments in RecordKey
 * values and pass them to the inherited GetList or GetScalar helpers. GetList fills
 * AttivitaAnalitica entities from the rows, and GetScalar returns a single decimal sum. The
 * commands are built once per handler instance and reused on every call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using MiveRo.Framework.Data;
using System.Data.SqlServerCe;
using WorkTrackerLite.BusinessLayer;
using MiveRo.Framework.Business;

namespace WorkTrackerLite.CompactDataLayer
{
    /// <summary>
    /// Implementa i metodi di accesso ai dati analitici di costo delle attività
    /// </summary>
    public class AttivitaAnaliticaHandler : SqlCEDataHandler
	{
		private IContainer components = null;
		/// <summary>
		/// Each command is created in InitializeComponent and receives its SQL text and parameters
		/// in InitializeGetAttivitaAnaliticheList. They live as long as the handler and are reused
		/// on every call.
		/// </summary>
		private SqlCeCommand m_oCmdAttivitaAnaliticheGetList;
        private SqlCeCommand m_oCmdAttivitaGetMinutiPrevistiByProgetto;
        private SqlCeCommand m_oCmdAttivitaGetMinutiPrevistiByCommessa;
        private SqlCeCommand m_oCmdAttivitaAnaliticheGetByDataInizioCommessaSviluppatore;

        /// <summary>
        /// Constructor.
        /// </summary>
        public AttivitaAnaliticaHandler()
        {
            // This order is required: InitializeComponent creates the command objects, and the
            // next call sets CommandText and Parameters on them, which would throw a
            // NullReferenceException if the commands did not yet exist.
            InitializeComponent();
            InitializeGetAttivitaAnaliticheList();
        }

        #region Statement Text
        private void InitializeGetAttivitaAnaliticheList()
		{
			// Each row is one activity-developer assignment, joined with its project, order,
			// developer and hourly pay. The derived table Tempi sums TimeRecords minutes per
			// assignment first, so the outer query needs no GROUP BY. Because that join is INNER,
			// an assignment with no time record at all is left out. Each "@X IS NULL OR column =
			// @X" test turns a filter off when its parameter is null. For example, IdCommessa = 5
			// with the other three null returns every assignment of order 5.
			this.m_oCmdAttivitaAnaliticheGetList.CommandText = "SELECT " +
                 " Commesse.CodiceCommessa as CodiceCommessa," +
                 " Commesse.ImportoCommessa as ImportoCommessa," +
				 " Commesse.CostiFissi as CostiFissi," +
				 " Commesse.Spese as Spese," +
				 " Commesse.DataInizio as DataInizio," +
                 " Commesse.DataFine as DataFine," +
                 " Progetti.CodiceProgetto as CodiceProgetto," +
				 " Progetti.Descrizione AS Progetto," +
				 " Attivita.Descrizione AS Attivita," +
				 " Attivita.HasCostoPrevisto AS AttivitaHasCostoPrevisto," +
				 " Attivita.CostoPrevisto AS AttivitaCostoPrevisto," +
				 " Sviluppatori.Nome as Nome," +
                 " Sviluppatori.Cognome as Cognome," +
                 " Attivita.MinutiPrevisti as MinutiPrevisti," +
                 " Tempi.MinutiImpiegati as MinutiImpiegati," +
				 " Commesse.IdCommessa, Progetti.IdProgetto, Attivita.IdAttivita, Sviluppatori.IdSviluppatore, Retribuzioni.RetribuzioneOraria as RetribuzioneOraria " +
				 "FROM Attivita " +
				 "INNER JOIN AttivitaSviluppatori ON Attivita.IdAttivita = AttivitaSviluppatori.IdAttivita " +
                 "INNER JOIN Progetti ON Attivita.IdProgetto = Progetti.IdProgetto " +
				 "INNER JOIN Commesse ON Progetti.IdCommessa = Commesse.IdCommessa " +
				 "INNER JOIN Retribuzioni ON Retribuzioni.IdRetribuzione = AttivitaSviluppatori.IdRetribuzione " +
				 "INNER JOIN (select SUM(TimeRecords.MinutiImpiegati) as MinutiImpiegati, TimeRecords.IdAttivitaSviluppatori from TimeRecords group by TimeRecords.IdAttivitaSviluppatori) as Tempi on AttivitaSviluppatori.IdAttivitaSviluppatori = Tempi.IdAttivitaSviluppatori " +
				 "INNER JOIN Sviluppatori ON AttivitaSviluppatori.IdSviluppatore = Sviluppatori.IdSviluppatore " +
				 "WHERE (@IdCommessa IS NULL OR Commesse.IdCommessa = @IdCommessa) " +
				 "AND (@IdProgetto IS NULL OR Progetti.IdProgetto = @IdProgetto) " +
				 "AND (@IdAttivita IS NULL OR Attivita.IdAttivita = @IdAttivita) " +
				 "AND (@IdSviluppatore IS NULL OR Sviluppatori.IdSviluppatore = @IdSviluppatore)";
			this.m_oCmdAttivitaAnaliticheGetList.CommandType = System.Data.CommandType.Text;
			// The parameter names match the @ placeholders in the SQL above. All four are nullable
			// ints, so a null value removes that filter instead of matching nothing.
			this.m_oCmdAttivitaAnaliticheGetList.Parameters.Add("@IdCommessa", System.Data.SqlDbType.Int, 4);
			this.m_oCmdAttivitaAnaliticheGetList.Parameters.Add("@IdProgetto", System.Data.SqlDbType.Int, 4);
			this.m_oCmdAttivitaAnaliticheGetList.Parameters.Add("@IdAttivita", System.Data.SqlDbType.Int, 4);
			this.m_oCmdAttivitaAnaliticheGetList.Parameters.Add("@IdSviluppatore", System.Data.SqlDbType.Int, 4);

            // SUM adds up MinutiPrevisti over the selected activities, and the CAST to MONEY makes
            // the result a decimal-compatible type for GetScalar<decimal>. For example, activities
            // planned at 90 and 30 minutes give 120. The per-order variant reaches its activities
            // through Progetti.IdCommessa.
            this.m_oCmdAttivitaGetMinutiPrevistiByProgetto.CommandText =
                "SELECT CAST(SUM([MinutiPrevisti]) AS MONEY) FROM Attivita WHERE [IdProgetto] = @IdProgetto";
            this.m_oCmdAttivitaGetMinutiPrevistiByProgetto.CommandType = System.Data.CommandType.Text;
            this.m_oCmdAttivitaGetMinutiPrevistiByProgetto.Parameters.Add("@IdProgetto", System.Data.SqlDbType.Int, 4);

            this.m_oCmdAttivitaGetMinutiPrevistiByCommessa.CommandText =
                "SELECT CAST(SUM([MinutiPrevisti]) AS MONEY) FROM Attivita INNER JOIN Progetti ON Progetti.IdProgetto = Attivita.IdProgetto WHERE Progetti.IdCommessa = @IdCommessa";
            this.m_oCmdAttivitaGetMinutiPrevistiByCommessa.CommandType = System.Data.CommandType.Text;
            this.m_oCmdAttivitaGetMinutiPrevistiByCommessa.Parameters.Add("@IdCommessa", System.Data.SqlDbType.Int, 4);

            // Unlike the list query, this one joins TimeRecords row by row and groups on every
            // non-aggregated column, so MinutiImpiegati counts only the records that pass the
            // WHERE clause. It also adds the customer name through Clienti. The date range is
            // applied only when both @DataDa and @DataA are non-null; if either is null, no date
            // filter is applied. The bounds are inclusive. An assignment with no record in the
            // range produces no row.
            this.m_oCmdAttivitaAnaliticheGetByDataInizioCommessaSviluppatore.CommandText =
                "SELECT Clienti.RagioneSociale as Cliente," +
                " Commesse.CodiceCommessa as CodiceCommessa," +
                " Commesse.ImportoCommessa as ImportoCommessa," +
                    " Commesse.CostiFissi as CostiFissi," +
                    " Commesse.Spese as Spese," +
                    " Commesse.DataInizio as DataInizio," +
                " Commesse.DataFine as DataFine," +
                " Progetti.CodiceProgetto as CodiceProgetto," +
                " \tProgetti.Descrizione AS Progetto," +
                " Attivita.Descrizione AS Attivita," +
                " Attivita.HasCostoPrevisto AS AttivitaHasCostoPrevisto," +
                " Attivita.CostoPrevisto AS AttivitaCostoPrevisto," +
                " Sviluppatori.Nome as Nome," +
                " Sviluppatori.Cognome as Cognome," +
                " Attivita.MinutiPrevisti as MinutiPrevisti," +
                " SUM(TimeRecords.MinutiImpiegati) as MinutiImpiegati," +
                " Commesse.IdCommessa, Progetti.IdProgetto, Attivita.IdAttivita, Sviluppatori.IdSviluppatore, Retribuzioni.RetribuzioneOraria as RetribuzioneOraria " +
                "FROM Attivita " +
                "INNER JOIN AttivitaSviluppatori ON Attivita.IdAttivita = AttivitaSviluppatori.IdAttivita " +
                "INNER JOIN           Progetti ON Attivita.IdProgetto = Progetti.IdProgetto " +
                "INNER JOIN           Commesse ON Progetti.IdCommessa = Commesse.IdCommessa " +
                "INNER JOIN           Retribuzioni ON Retribuzioni.IdRetribuzione = AttivitaSviluppatori.IdRetribuzione " +
                "INNER JOIN \t\t  TimeRecords On TimeRecords.IdAttivitaSviluppatori = AttivitaSviluppatori.IdAttivitaSviluppatori " +
                "INNER JOIN \t\t  Sviluppatori ON AttivitaSviluppatori.IdSviluppatore = Sviluppatori.IdSviluppatore\t \t\t  Inner Join Clienti On Clienti.IdCliente = Commesse.IdCliente " +
                " \tWHERE " +
                "\t(@IdSviluppatore IS NULL OR Sviluppatori.IdSviluppatore = @IdSviluppatore) " +
                "\tAND ( ((@DataDa is null) or (@DataA is null)) or (TimeRecords.Data >=  @DataDa and TimeRecords.Data <=@DataA)) " +
                " group by Clienti.RagioneSociale , Commesse.CodiceCommessa, Commesse.ImportoCommessa , Commesse.CostiFissi , Commesse.Spese , Commesse.DataInizio , Commesse.DataFine , Progetti.CodiceProgetto , Progetti.Descrizione , Attivita.Descrizione , Attivita.HasCostoPrevisto , Attivita.CostoPrevisto , Sviluppatori.Nome , Sviluppatori.Cognome , Attivita.MinutiPrevisti , Commesse.IdCommessa, Progetti.IdProgetto, Attivita.IdAttivita, Sviluppatori.IdSviluppatore, Retribuzioni.RetribuzioneOraria";
            this.m_oCmdAttivitaAnaliticheGetByDataInizioCommessaSviluppatore.CommandType = System.Data.CommandType.Text;
            this.m_oCmdAttivitaAnaliticheGetByDataInizioCommessaSviluppatore.Parameters.Add("@IdSviluppatore", System.Data.SqlDbType.Int, 4);
            // DataA is added before DataDa, and the public method below takes them in the same
            // order.
            this.m_oCmdAttivitaAnaliticheGetByDataInizioCommessaSviluppatore.Parameters.Add("@DataA", System.Data.SqlDbType.DateTime, 8);
            this.m_oCmdAttivitaAnaliticheGetByDataInizioCommessaSviluppatore.Parameters.Add("@DataDa", System.Data.SqlDbType.DateTime, 8);
		}
		#endregion

        /// <summary>
        /// Carica i dati di costo per lo sviluppatore e il periodo indicati
        /// </summary>
        /// <param name="iIdSviluppatore">Id dello sviluppatore</param>
        /// <param name="dtDataA">data a</param>
        /// <param name="dtDataDa">data da</param>
        /// <returns>Dati richiesti</returns>
        public List<AttivitaAnalitica> GetAttivitaAnaliticheByPeriodoSviluppatore(int? iIdSviluppatore, DateTime? dtDataA, DateTime? dtDataDa)
        {
            // The end date (dtDataA) comes before the start date (dtDataDa) in the signature, so
            // callers must not swap them. For example, a null developer with 1 and 31 of a month
            // returns every developer's minutes within that month. A null for either date returns
            // all recorded minutes, with no date filter.
            List<AttivitaAnalitica> moEntities = GetList<AttivitaAnalitica>(this.m_oCmdAttivitaAnaliticheGetByDataInizioCommessaSviluppatore,
                new RecordKey("IdSviluppatore", iIdSviluppatore),
               new RecordKey("DataA", dtDataA),
               new RecordKey("DataDa", dtDataDa)
            );
            return moEntities;

        }


        /// <summary>
        /// Carica i dati di costo delle attività secondo i filtri indicati
        /// </summary>
        /// <param name="iIdCommessa">Id della commessa</param>
        /// <param name="iIdProgetto">Id del progetto</param>
        /// <param name="iIdAttivita">Id dell'attività</param>
        /// <param name="iIdSviluppatore">Id dello sviluppatore</param>
        /// <returns>Dati richiesti</returns>
		public List<AttivitaAnalitica> GetAttivitaAnaliticheList(int? iIdCommessa, int? iIdProgetto, int? iIdAttivita, int? iIdSviluppatore)
		{
			// The four keys map one-to-one onto the nullable filters of the list query. Passing
			// null for all four returns every assignment that has at least one time record.
			List<AttivitaAnalitica> moEntities = GetList<AttivitaAnalitica>(this.m_oCmdAttivitaAnaliticheGetList,
				new RecordKey("IdCommessa", iIdCommessa),
				new RecordKey("IdProgetto", iIdProgetto),
				new RecordKey("IdAttivita", iIdAttivita),
				new RecordKey("IdSviluppatore", iIdSviluppatore)
			);
			return moEntities;

		}

        /// <summary>
        /// Restituisce la somma dei minuti previsti per le attività del progetto indicato
        /// </summary>
        /// <param name="iIdProgetto">Id del progetto</param>
        /// <returns>Minuti previsti</returns>
        public decimal GetMinutiPrevistiByProgetto(int iIdProgetto)
        {
            // The project id is required here, unlike in the list methods. The result is the total
            // planned minutes returned as a decimal by the MONEY cast.
            decimal dSum = GetScalar<decimal>(this.m_oCmdAttivitaGetMinutiPrevistiByProgetto,
                new RecordKey("IdProgetto", iIdProgetto)
            );
            return dSum;

        }
        /// <summary>
        /// Restituisce la somma dei minuti previsti per le attività della commessa indicata
        /// </summary>
        /// <param name="iIdCommessa">Id della commessa</param>
        /// <returns>Minuti previsti</returns>
        public decimal GetMinutiPrevistiByCommessa(int iIdCommessa)
        {
            decimal dSum = GetScalar<decimal>(this.m_oCmdAttivitaGetMinutiPrevistiByCommessa,
                new RecordKey("IdCommessa", iIdCommessa)
            );
            return dSum;

        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The container is disposed only on an explicit Dispose call. The base class disposal
			// always runs afterward.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Metodo di inizializzazione.
		/// </summary>
		private void InitializeComponent()
		{
            this.m_oCmdAttivitaAnaliticheGetList = new System.Data.SqlServerCe.SqlCeCommand();
            this.m_oCmdAttivitaGetMinutiPrevistiByProgetto = new System.Data.SqlServerCe.SqlCeCommand();
            this.m_oCmdAttivitaGetMinutiPrevistiByCommessa = new System.Data.SqlServerCe.SqlCeCommand();
            this.m_oCmdAttivitaAnaliticheGetByDataInizioCommessaSviluppatore = new System.Data.SqlServerCe.SqlCeCommand();

            // 
            // mCmdAttivitaAnaliticheGetList
            // 
            this.m_oCmdAttivitaAnaliticheGetList.CommandType = System.Data.CommandType.Text;
            this.m_oCmdAttivitaAnaliticheGetList.Connection = this.m_oConnection;

            // 
            // mCmdAttivitaGetMinutiPrevistiByProgetto
            // 
            this.m_oCmdAttivitaGetMinutiPrevistiByProgetto.CommandType = System.Data.CommandType.Text;
            this.m_oCmdAttivitaGetMinutiPrevistiByProgetto.Connection = this.m_oConnection;

            // 
            // mCmdAttivitaGetMinutiPrevistiByCommessa
            // 
            this.m_oCmdAttivitaGetMinutiPrevistiByCommessa.CommandType = System.Data.CommandType.Text;
            this.m_oCmdAttivitaGetMinutiPrevistiByCommessa.Connection = this.m_oConnection;
            //
            //m_oCmdAttivitaAnaliticheGetByDataInizioCommessaSviluppatore
            //
            this.m_oCmdAttivitaAnaliticheGetByDataInizioCommessaSviluppatore.CommandType = System.Data.CommandType.Text;
            this.m_oCmdAttivitaAnaliticheGetByDataInizioCommessaSviluppatore.Connection = this.m_oConnection;
        }

	}
}
