/*
 * Builds a per-developer work report from a SQL Server Compact database. One query totals the
 * minutes logged in time records for each combination of client, job, project, activity, developer
 * and hourly rate. The total can be limited to one developer and to a date window. The constructor
 * prepares that command once on the connection supplied by SqlCEDataHandler.
 * GetReportSviluppatoriByPeriodoSviluppatore runs it with the caller's filter values and leaves
 * the mapping of rows to ReportSviluppatore objects to the inherited GetList.
 */
namespace WorkTrackerLite.CompactDataLayer
{
    using System.Collections.Generic;
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlServerCe;
    using System.ComponentModel;
    using System.ComponentModel.Design;

    using MiveRo.Framework.Business;
    using MiveRo.Framework.Data;
    using WorkTrackerLite.BusinessLayer;
    using MiveRo.Framework.Data.Handlers;



    public class ReportSviluppatoreHandler : SqlCEDataHandler
    {
        public ReportSviluppatoreHandler()
            : base()
        {
            // The base constructor has already run and created m_oConnection, so
            // InitializeComponent can bind the new report command to it. Text and parameters must
            // be set after this call, because the command object does not exist before it.
            this.InitializeComponent();
            // Each row is one group, and MinutiImpiegati is the SUM over its matching time
            // records. A null @IdSviluppatore matches all developers. If either @DataDa or @DataA
            // is null, the date filter is dropped entirely. With both set, for example 1 March and
            // 31 March, only records whose Data falls between them, inclusive, are summed. Because
            // of the inner joins, an assignment with no time records yields no row.
            m_oCmdReportSviluppatoreGetByDataInizioCommessaSviluppatore.CommandText = "\tSELECT  \t\t\tClienti.RagioneSociale as Cliente, \t\t\tCommesse.CodiceCommessa as CodiceCommessa, \t\t\tCommesse.ImportoCommessa as ImportoCommessa, \t\t\tCommesse.CostiFissi as CostiFissi, \t\t\tCommesse.Spese as Spese, \t\t\tCommesse.DataInizio as DataInizio, \t\t\tCommesse.DataFine as DataFine, \t\t\tProgetti.CodiceProgetto as CodiceProgetto, \t\t\tProgetti.Descrizione AS Progetto, \t        Attivita.Descrizione AS Attivita, \t\t\tAttivita.HasCostoPrevisto AS AttivitaHasCostoPrevisto, \t\t\tAttivita.CostoPrevisto AS AttivitaCostoPrevisto, \t        Sviluppatori.Nome as Nome, \t        Sviluppatori.Cognome as Cognome, \t        Attivita.MinutiPrevisti as MinutiPrevisti, \t\t\tSUM(TimeRecords.MinutiImpiegati) as MinutiImpiegati, \t\t\tCommesse.IdCommessa, \t\t\tProgetti.IdProgetto, \t\t\tAttivita.IdAttivita, \t\t\tSviluppatori.IdSviluppatore, \t\t\tRetribuzioni.RetribuzioneOraria as RetribuzioneOraria \tFROM    Attivita INNER JOIN           AttivitaSviluppatori ON Attivita.IdAttivita = AttivitaSviluppatori.IdAttivita INNER JOIN           Progetti ON Attivita.IdProgetto = Progetti.IdProgetto INNER JOIN           Commesse ON Progetti.IdCommessa = Commesse.IdCommessa INNER JOIN           Retribuzioni ON Retribuzioni.IdRetribuzione = AttivitaSviluppatori.IdRetribuzione INNER JOIN \t\t  TimeRecords On TimeRecords.IdAttivitaSviluppatori = AttivitaSviluppatori.IdAttivitaSviluppatori INNER JOIN \t\t  Sviluppatori ON AttivitaSviluppatori.IdSviluppatore = Sviluppatori.IdSviluppatore\t \t\t  Inner Join Clienti On Clienti.IdCliente = Commesse.IdCliente  \tWHERE \t(@IdSviluppatore IS NULL OR Sviluppatori.IdSviluppatore = @IdSviluppatore) \tAND ( ((@DataDa is null) or (@DataA is null)) or (TimeRecords.Data >=  @DataDa and TimeRecords.Data <=@DataA))  group by Clienti.RagioneSociale , Commesse.CodiceCommessa, Commesse.ImportoCommessa , Commesse.CostiFissi , Commesse.Spese , Commesse.DataInizio , Commesse.DataFine , Progetti.CodiceProgetto , Progetti.Descrizione , Attivita.Descrizione , Attivita.HasCostoPrevisto , Attivita.CostoPrevisto , Sviluppatori.Nome , Sviluppatori.Cognome , Attivita.MinutiPrevisti , Commesse.IdCommessa, Progetti.IdProgetto, Attivita.IdAttivita, Sviluppatori.IdSviluppatore, Retribuzioni.RetribuzioneOraria";
            m_oCmdReportSviluppatoreGetByDataInizioCommessaSviluppatore.CommandType = System.Data.CommandType.Text;
            // The three parameters are declared once here, and callers supply their values through
            // the RecordKey names used in GetReportSviluppatoriByPeriodoSviluppatore.
            m_oCmdReportSviluppatoreGetByDataInizioCommessaSviluppatore.Parameters.Add("@IdSviluppatore", System.Data.SqlDbType.Int, 4);
            m_oCmdReportSviluppatoreGetByDataInizioCommessaSviluppatore.Parameters.Add("@DataA", System.Data.SqlDbType.DateTime, 8);
            m_oCmdReportSviluppatoreGetByDataInizioCommessaSviluppatore.Parameters.Add("@DataDa", System.Data.SqlDbType.DateTime, 8);
        }
        #region public method
        /// <summary>
        /// Pass null for any argument to leave that filter off. The values travel as RecordKey
        /// entries named like the command's parameters without the @, and the list from GetList is
        /// returned unchanged.
        /// </summary>
        public List<BusinessLayer.ReportSviluppatore> GetReportSviluppatoriByPeriodoSviluppatore(Nullable<int> iIdSviluppatore, Nullable<DateTime> dtDataA, Nullable<DateTime> dtDataDa)
        {
            DbCommand oCmd = m_oCmdReportSviluppatoreGetByDataInizioCommessaSviluppatore;
            List<BusinessLayer.ReportSviluppatore> oResult = base.GetList<BusinessLayer.ReportSviluppatore>(oCmd, new RecordKey("IdSviluppatore", iIdSviluppatore), new RecordKey("DataA", dtDataA), new RecordKey("DataDa", dtDataDa));

            return oResult;
        }
        #endregion
        private System.ComponentModel.IContainer components;
        private System.Data.SqlServerCe.SqlCeCommand m_oCmdReportSviluppatoreGetByDataInizioCommessaSviluppatore;

        /// <summary>
        /// Releases the designer container's components only on an explicit dispose, then lets the
        /// base class release what it owns.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            //
            // Default implementation
            //
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_oCmdReportSviluppatoreGetByDataInizioCommessaSviluppatore = new System.Data.SqlServerCe.SqlCeCommand();
            // 
            // m_oCmdReportSviluppatoreGetByDataInizioCommessaSviluppatore
            // 
            this.m_oCmdReportSviluppatoreGetByDataInizioCommessaSviluppatore.CommandType = System.Data.CommandType.Text;
            this.m_oCmdReportSviluppatoreGetByDataInizioCommessaSviluppatore.Connection = m_oConnection;

        }

    }
}
