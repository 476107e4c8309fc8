/*
 * Hourly-pay record in the "Retribuzioni" table, tied to a developer by IdSviluppatore, with a
 * start and end date and an IsRetribuzioneAttuale flag. Sviluppatore.Validate requires exactly one
 * flagged record among a developer's Retribuzioni, and GetRetribuzioneAttuale returns the first
 * flagged one.
 */
using System;
using MiveRo.Framework.Business;
using MiveRo.Framework.Data.Attributes;

namespace WorkTrackerLite.BusinessLayer
{
    [Serializable]
    [Table(Name="Retribuzioni")]
    public class Retribuzione : IdBusinessEntity
    {
        [Column(Name = "IdRetribuzione")]
        public virtual int IdRetribuzione
        {
            get { return base.EntityId; }
            set { base.EntityId = value; }
        }

        [Column(Name = "RetribuzioneOraria")]
        public virtual double RetribuzioneOraria
        {
            get { return m_dRetribuzioneOraria; }
            set { m_dRetribuzioneOraria = value; }
        }

        [Column(Name = "IdSviluppatore")]
        public virtual int IdSviluppatore
        {
            get { return m_iIdSviluppatore; }
            set { m_iIdSviluppatore = value; }
        }

        [Column(Name = "DataInizio")]
        public virtual DateTime DataInizio
        {
            get { return m_oDataInizio; }
            set { m_oDataInizio = value; }
        }

        [Column(Name = "DataFine")]
        public virtual DateTime DataFine
        {
            get { return m_oDataFine; }
            set { m_oDataFine = value; }
        }

        [Column(Name = "Timestamp")]
        public byte[] Timestamp
        {
            get { return base.Timestamp; }
            set { base.Timestamp = value; }
        }

        [Column(Name="IsRetribuzioneAttuale")]
        public virtual bool IsRetribuzioneAttuale
        {
            get { return m_bIsRetribuzioneAttuale; }
            set { m_bIsRetribuzioneAttuale = value; }
        }

        public override string ToString()
        {
            // Uses the current culture's number format. For example, 12.5 becomes "12,5" under a
            // culture that uses a comma as the decimal separator.
            return m_dRetribuzioneOraria.ToString();
        }

        private double m_dRetribuzioneOraria;
        private int m_iIdSviluppatore;
        /// <summary>
        /// Both dates start at the moment of construction, including the time of day.
        /// </summary>
        private DateTime m_oDataInizio = DateTime.Now;
        private DateTime m_oDataFine = DateTime.Now;
        /// <summary>
        /// New records start flagged as current. Adding a second record without clearing the first
        /// one's flag makes Sviluppatore.Validate report an error.
        /// </summary>
        private bool m_bIsRetribuzioneAttuale = true;
    }
}
