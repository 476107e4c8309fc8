/*
 * Holds one flat row of analysis data in a single entity, putting together commessa, project,
 * activity, developer, time and pay values. Each property is bound by its Column attribute to a
 * column of the AttivitaAnalitica table. There are no collections and no logic beyond plain
 * getters and setters, and ToString gives a short label built from four of the text fields.
 */
using System;
using MiveRo.Framework.Data.Attributes;

namespace WorkTrackerLite.BusinessLayer
{
    [Table(Name = "AttivitaAnalitica")]
    public class AttivitaAnalitica : MiveRo.Framework.Business.IdBusinessEntity
    {
        /// <summary>
        /// The constructor sets nothing, so strings start null, numbers 0 and both dates
        /// DateTime.MinValue until assigned.
        /// </summary>
        public AttivitaAnalitica()
        {
        }

        private string m_sCodiceCommessa;
        [ColumnAttribute(Name = "CodiceCommessa")]
        public string CodiceCommessa
        {
            get { return m_sCodiceCommessa; }
            set { m_sCodiceCommessa = value; }
        }

        private double m_iImportoCommessa;
        [ColumnAttribute(Name = "ImportoCommessa")]
        public double ImportoCommessa
        {
            get { return m_iImportoCommessa; }
            set { m_iImportoCommessa = value; }
        }

        private double m_iCostiFissi;
        [ColumnAttribute(Name = "CostiFissi")]
        public double CostiFissi
        {
            get { return m_iCostiFissi; }
            set { m_iCostiFissi = value; }
        }

        private double m_iSpese;
        [ColumnAttribute(Name = "Spese")]
        public double Spese
        {
            get { return m_iSpese; }
            set { m_iSpese = value; }
        }

        private int m_iIdCommessa;
        [ColumnAttribute(Name = "IdCommessa")]
        public int IdCommessa
        {
            get { return m_iIdCommessa; }
            set { m_iIdCommessa = value; }
        }

        private string m_sCodiceProgetto;
        [ColumnAttribute(Name = "CodiceProgetto")]
        public string CodiceProgetto
        {
            get { return m_sCodiceProgetto; }
            set { m_sCodiceProgetto = value; }
        }

        private string m_sDescrizioneProgetto;
        /// <summary>
        /// The property name differs from its column: DescrizioneProgetto is read from and written
        /// to the column named Progetto.
        /// </summary>
        [ColumnAttribute(Name = "Progetto")]
        public string DescrizioneProgetto
        {
            get { return m_sDescrizioneProgetto; }
            set { m_sDescrizioneProgetto = value; }
        }

        private int m_iIdProgetto;
        [ColumnAttribute(Name = "IdProgetto")]
        public int IdProgetto
        {
            get { return m_iIdProgetto; }
            set { m_iIdProgetto = value; }
        }

        private string m_sDescrizioneAttivita;
        /// <summary>
        /// Likewise, DescrizioneAttivita is bound to the column named Attivita, not to a column of
        /// its own name.
        /// </summary>
        [ColumnAttribute(Name = "Attivita")]
        public string DescrizioneAttivita
        {
            get { return m_sDescrizioneAttivita; }
            set { m_sDescrizioneAttivita = value; }
        }

        private bool m_bAttivitaHasCostoPrevisto;
        /// <summary>
        /// Paired with AttivitaCostoPrevisto below; the two are independent fields here, so the
        /// flag neither clears nor guards the amount.
        /// </summary>
        [ColumnAttribute(Name = "AttivitaHasCostoPrevisto")]
        public bool AttivitaHasCostoPrevisto
        {
            get { return m_bAttivitaHasCostoPrevisto; }
            set { m_bAttivitaHasCostoPrevisto = value; }
        }

        private double m_dAttivitaCostoPrevisto;
        [ColumnAttribute(Name = "AttivitaCostoPrevisto")]
        public double AttivitaCostoPrevisto
        {
            get { return m_dAttivitaCostoPrevisto; }
            set { m_dAttivitaCostoPrevisto = value; }
        }

        private int m_iMinutiPrevisti;
        [ColumnAttribute(Name = "MinutiPrevisti")]
        public int MinutiPrevisti
        {
            get { return m_iMinutiPrevisti; }
            set { m_iMinutiPrevisti = value; }
        }

        private string m_sNome;
        [ColumnAttribute(Name = "Nome")]
        public string Nome
        {
            get { return m_sNome; }
            set { m_sNome = value; }
        }

        private string m_sCognome;
        [ColumnAttribute(Name = "Cognome")]
        public string Cognome
        {
            get { return m_sCognome; }
            set { m_sCognome = value; }
        }

        private int m_iIdSviluppatore;
        [ColumnAttribute(Name = "IdSviluppatore")]
        public int IdSviluppatore
        {
            get { return m_iIdSviluppatore; }
            set { m_iIdSviluppatore = value; }
        }

        private int m_iIdAttivita;
        /// <summary>
        /// Here IdAttivita is a plain field, separate from the inherited EntityId, unlike Attivita,
        /// where the two are the same value.
        /// </summary>
        [ColumnAttribute(Name = "IdAttivita")]
        public int IdAttivita
        {
            get { return m_iIdAttivita; }
            set { m_iIdAttivita = value; }
        }
        
        private int m_iMinutiImpiegati;
        [ColumnAttribute(Name = "MinutiImpiegati")]
        public int MinutiImpiegati
        {
            get { return m_iMinutiImpiegati; }
            set { m_iMinutiImpiegati = value; }
        }

        /// <summary>
        /// RetribuzioneOraria and MinutiImpiegati are stored as given; no cost is computed from
        /// them in this class.
        /// </summary>
        private double m_iRetribuzioneOraria;
        [ColumnAttribute(Name = "RetribuzioneOraria")]
        public double RetribuzioneOraria
        {
            get { return m_iRetribuzioneOraria; }
            set { m_iRetribuzioneOraria = value; }
        }

        /// <summary>
        /// Both dates are non-nullable DateTime, so an unset date reads as DateTime.MinValue rather
        /// than null.
        /// </summary>
        private DateTime m_oDataFine;
        [ColumnAttribute(Name = "DataFine")]
        public DateTime DataFine
        {
            get { return m_oDataFine; }
            set { m_oDataFine = value; }
        }

        private DateTime m_oDataInizio;
        [ColumnAttribute(Name = "DataInizio")]
        public DateTime DataInizio
        {
            get { return m_oDataInizio; }
            set { m_oDataInizio = value; }
        }

        /// <summary>
        /// MinutiPrevistiProgetto and MinutiPrevistiCommessa carry no Column attribute, so they are
        /// bound to no column and stay 0 until code sets them; unlike the other minute counts, they
        /// are decimal.
        /// </summary>
        private decimal m_iMinutiPrevistiProgetto;
        public decimal MinutiPrevistiProgetto
        {
            get { return m_iMinutiPrevistiProgetto; }
            set { m_iMinutiPrevistiProgetto = value; }
        }

        private decimal m_iMinutiPrevistiCommessa;
        public decimal MinutiPrevistiCommessa
        {
            get { return m_iMinutiPrevistiCommessa; }
            set { m_iMinutiPrevistiCommessa = value; }
        }

        /// <summary>
        /// Joins the commessa code, project code, activity description and surname with " - "; a
        /// null field adds nothing, so codes C1 and P2, activity "Test" and no surname give "C1 -
        /// P2 - Test - ".
        /// </summary>
        public override string ToString()
        {
            string s = this.m_sCodiceCommessa + " - " + this.m_sCodiceProgetto + " - " + this.m_sDescrizioneAttivita + " - " + this.m_sCognome;
            return s;
        }
    }
}
