/*
 * Maps one time entry (date, minutes, description and the id of the developer-activity link) to an
 * entity that keeps its own id and timestamp fields, since it derives from BusinessEntity. Names
 * and activity data are not columns; they sit in ReadOnlyProperties, with defaults set in the
 * constructor. ToXMLNodeForReport turns the entry into an XML fragment for a report.
 */
using System;
using System.Security;
using MiveRo.Framework.Business;
using MiveRo.Framework.Data.Attributes;

namespace WorkTrackerLite.BusinessLayer
{
    [Table(Name = "TimeRecords")]
    public class TimeRecord : BusinessEntity
    {
        private int m_iIdTimeRecord;
        private DateTime m_dtData;
        private int m_iMinutiImpiegati;
        private int m_iIdAttivitaSviluppatori;
        private string m_sDescrizione;
        /// <summary>
        /// Starts as eight zero bytes, so Timestamp is not null on a new record.
        /// </summary>
        private byte[] m_ayTimestamp = new byte[8];

        /// <summary>
        /// With these defaults, an entry whose related data was never filled shows "ND" as its
        /// activity and -1 as both ids, and the int casts in IdAttivita and IdSviluppatore find
        /// ints.
        /// </summary>
        public TimeRecord()
        {
            ReadOnlyProperties["NomePersona"] = "";
            ReadOnlyProperties["CognomePersona"] = "";
            ReadOnlyProperties["DescrizioneAttivita"] = "ND";
            ReadOnlyProperties["IdSviluppatore"] = -1;
            ReadOnlyProperties["IdAttivita"] = -1;
        }

        #region Properties

        [ColumnAttribute(Name = "IdTimeRecord")]
        public virtual int IdTimeRecord
        {
            get { return m_iIdTimeRecord; }
            set { m_iIdTimeRecord = value; }
        }

        [ColumnAttribute(Name = "Data")]
        public virtual DateTime Data
        {
            get { return m_dtData; }
            set { m_dtData = value; }
        }

        [ColumnAttribute(Name = "MinutiImpiegati")]
        public virtual int MinutiImpiegati
        {
            get { return m_iMinutiImpiegati; }
            set { m_iMinutiImpiegati = value; }
        }

        [ColumnAttribute(Name = "IdAttivitaSviluppatori")]
        public virtual int IdAttivitaSviluppatori
        {
            get { return m_iIdAttivitaSviluppatori; }
            set { m_iIdAttivitaSviluppatori = value; }
        }

        [ColumnAttribute(Name = "Timestamp")]
        public virtual byte[] Timestamp
        {
            get { return m_ayTimestamp; }
            set { m_ayTimestamp = value; }
        }

        [ColumnAttribute(Name = "Descrizione")]
        public String Descrizione
        {
            get { return m_sDescrizione; }
            set { m_sDescrizione = value; }
        }

        /// <summary>
        /// Gives "Cognome Nome", surname first; when both are blank, the trimmed text is empty and
        /// "ND" is returned instead.
        /// </summary>
        public string NomeCognomePersona
        {
            get
            {
                string sRet = (string)this.ReadOnlyProperties["CognomePersona"] + " " + (string)this.ReadOnlyProperties["NomePersona"];

                if (String.IsNullOrEmpty(sRet.Trim()))
                    sRet = "ND";

                return sRet;
            }
        }

        public string DescrizioneAttivita
        {
            get { return (string)this.ReadOnlyProperties["DescrizioneAttivita"]; }
        }

        public int IdAttivita
        {
            get { return (int)this.ReadOnlyProperties["IdAttivita"]; }
        }

        public int IdSviluppatore
        {
            get { return (int)this.ReadOnlyProperties["IdSviluppatore"]; }
        }

        #endregion

        /// <summary>
        /// Hours are minutes over 60 rounded to two decimals, so 125 minutes give 2.08, or 2 when
        /// bDecimals is false, since the cast truncates. The number and the date use the current
        /// culture's format. Text values pass through SecurityElement.Escape so that markup
        /// characters do not break the fragment.
        /// </summary>
        public string ToXMLNodeForReport(bool bDecimals)
        {
            double iTotalTimeInHours = Math.Round((double)this.m_iMinutiImpiegati / 60, 2);

            string s = "<Giornata>\n";
            s += "<Attivita>" + SecurityElement.Escape(this.DescrizioneAttivita) + "</Attivita>\n";
            s += "<Data>" + this.m_dtData.ToShortDateString() + "</Data>\n";

            if (bDecimals)
                s += "<Ore>" + iTotalTimeInHours.ToString() + "</Ore>\n";
            else
                s += "<Ore>" + ((int)iTotalTimeInHours).ToString() + "</Ore>\n";

            s += "<Descrizione>" + SecurityElement.Escape(this.m_sDescrizione) + "</Descrizione>\n";
            s += "</Giornata>\n";

            return s;
        }
    }
}
