/*
 * Flat report row mapped to "ReportSviluppatore", joining client, job, project, activity and
 * developer data with planned and spent minutes and the hourly rate. Unlike the entity classes,
 * its properties are not virtual and no id property is mapped to a column. Each property simply
 * stores and returns its field.
 */
using System;
using MiveRo.Framework.Business;
using MiveRo.Framework.Data.Attributes;

namespace WorkTrackerLite.BusinessLayer
{
    [Table(Name = "ReportSviluppatore")]
    public class ReportSviluppatore : IdBusinessEntity
    {
        [Column(Name = "Cliente")]
        public string Cliente
        {
            get { return m_sCliente; }
            set { m_sCliente = value; }
        }

        [Column(Name = "CodiceCommessa")]
        public string CodiceCommessa
        {
            get { return m_sCodiceCommessa; }
            set { m_sCodiceCommessa = value; }
        }

        /// <summary>
        /// The backing fields of ImportoCommessa, CostiFissi, Spese and RetribuzioneOraria use an
        /// m_i prefix but are declared double, matching these properties.
        /// </summary>
        [Column(Name = "ImportoCommessa")]
        public double ImportoCommessa
        {
            get { return m_iImportoCommessa; }
            set { m_iImportoCommessa = value; }
        }

        [Column(Name = "CostiFissi")]
        public double CostiFissi
        {
            get { return m_iCostiFissi; }
            set { m_iCostiFissi = value; }
        }

        [Column(Name = "Spese")]
        public double Spese
        {
            get { return m_iSpese; }
            set { m_iSpese = value; }
        }

        [Column(Name = "IdCommessa")]
        public int IdCommessa
        {
            get { return m_iIdCommessa; }
            set { m_iIdCommessa = value; }
        }

        [Column(Name = "CodiceProgetto")]
        public string CodiceProgetto
        {
            get { return m_sCodiceProgetto; }
            set { m_sCodiceProgetto = value; }
        }

        /// <summary>
        /// The property name differs from its column: DescrizioneProgetto reads the "Progetto"
        /// column.
        /// </summary>
        [Column(Name = "Progetto")]
        public string DescrizioneProgetto
        {
            get { return m_sDescrizioneProgetto; }
            set { m_sDescrizioneProgetto = value; }
        }

        [Column(Name = "IdProgetto")]
        public int IdProgetto
        {
            get { return m_iIdProgetto; }
            set { m_iIdProgetto = value; }
        }

        /// <summary>
        /// The same renaming applies here: DescrizioneAttivita reads the "Attivita" column.
        /// </summary>
        [Column(Name = "Attivita")]
        public string DescrizioneAttivita
        {
            get { return m_sDescrizioneAttivita; }
            set { m_sDescrizioneAttivita = value; }
        }

        /// <summary>
        /// A separate boolean flag stored next to AttivitaCostoPrevisto. Both are copied as they
        /// come from their columns, and nothing in this class links them.
        /// </summary>
        [Column(Name = "AttivitaHasCostoPrevisto")]
        public bool AttivitaHasCostoPrevisto
        {
            get { return m_bAttivitaHasCostoPrevisto; }
            set { m_bAttivitaHasCostoPrevisto = value; }
        }

        [Column(Name = "AttivitaCostoPrevisto")]
        public double AttivitaCostoPrevisto
        {
            get { return m_dAttivitaCostoPrevisto; }
            set { m_dAttivitaCostoPrevisto = value; }
        }

        /// <summary>
        /// MinutiPrevisti is an int, while the project and job totals below are decimal.
        /// </summary>
        [Column(Name = "MinutiPrevisti")]
        public int MinutiPrevisti
        {
            get { return m_iMinutiPrevisti; }
            set { m_iMinutiPrevisti = value; }
        }

        [Column(Name = "Nome")]
        public string Nome
        {
            get { return m_sNome; }
            set { m_sNome = value; }
        }

        [Column(Name = "Cognome")]
        public string Cognome
        {
            get { return m_sCognome; }
            set { m_sCognome = value; }
        }

        /// <summary>
        /// IdSviluppatore, IdAttivita, IdProgetto and IdCommessa are plain ints, so each row refers
        /// to other records by key only.
        /// </summary>
        [Column(Name = "IdSviluppatore")]
        public int IdSviluppatore
        {
            get { return m_iIdSviluppatore; }
            set { m_iIdSviluppatore = value; }
        }

        [Column(Name = "IdAttivita")]
        public int IdAttivita
        {
            get { return m_iIdAttivita; }
            set { m_iIdAttivita = value; }
        }

        [Column(Name = "MinutiImpiegati")]
        public int MinutiImpiegati
        {
            get { return m_iMinutiImpiegati; }
            set { m_iMinutiImpiegati = value; }
        }

        /// <summary>
        /// Hourly rate as a double, matching Retribuzione.RetribuzioneOraria.
        /// </summary>
        [Column(Name = "RetribuzioneOraria")]
        public double RetribuzioneOraria
        {
            get { return m_iRetribuzioneOraria; }
            set { m_iRetribuzioneOraria = value; }
        }

        [Column(Name = "DataFine")]
        public DateTime DataFine
        {
            get { return m_oDataFine; }
            set { m_oDataFine = value; }
        }

        [Column(Name = "DataInizio")]
        public DateTime DataInizio
        {
            get { return m_oDataInizio; }
            set { m_oDataInizio = value; }
        }

        /// <summary>
        /// This property and MinutiPrevistiCommessa are the only ones in the class without a Column
        /// attribute. They are decimal and start at 0.
        /// </summary>
        public decimal MinutiPrevistiProgetto
        {
            get { return m_iMinutiPrevistiProgetto; }
            set { m_iMinutiPrevistiProgetto = value; }
        }

        public decimal MinutiPrevistiCommessa
        {
            get { return m_iMinutiPrevistiCommessa; }
            set { m_iMinutiPrevistiCommessa = value; }
        }

        public override string ToString()
        {
            // Joins the job code, project code, activity description and surname with " - ". For
            // example, "C1", "P2", "Test" and "X" give "C1 - P2 - Test - X". A null field
            // concatenates as an empty string, leaving two separators side by side.
            string sReturn = m_sCodiceCommessa + " - " + m_sCodiceProgetto + " - " + 
                             m_sDescrizioneAttivita + " - " + m_sCognome;
            return sReturn;
        }

        private string m_sCliente;
        private string m_sCodiceCommessa;
        private double m_iImportoCommessa;
        private double m_iCostiFissi;
        private double m_iSpese;
        private int m_iIdCommessa;
        private string m_sCodiceProgetto;
        private string m_sDescrizioneProgetto;
        private int m_iIdProgetto;
        private string m_sDescrizioneAttivita;
        private bool m_bAttivitaHasCostoPrevisto;
        private double m_dAttivitaCostoPrevisto;
        private int m_iMinutiPrevisti;
        private string m_sNome;
        private string m_sCognome;
        private int m_iIdSviluppatore;
        private int m_iIdAttivita;
        private int m_iMinutiImpiegati;
        private double m_iRetribuzioneOraria;
        private DateTime m_oDataFine;
        private DateTime m_oDataInizio;
        private decimal m_iMinutiPrevistiProgetto;
        private decimal m_iMinutiPrevistiCommessa;
    }
}
