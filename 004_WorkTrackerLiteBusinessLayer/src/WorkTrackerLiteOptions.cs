/*
 * Plain options holder for the lunch break, the autosave interval and the inactivity notice. It
 * carries no persistence or Serializable attribute. Only MinutiAttesaNotificaInattivita has a
 * non-default starting value of 15; the flags start false, the other minute counts start at 0 and
 * InizioPausaPranzo starts at DateTime.MinValue.
 */
using System;

namespace WorkTrackerLite.BusinessLayer
{
    public class WorkTrackerLiteOptions
    {
        public bool AttivaPausaPranzo
        {
            get { return m_bAttivaPausaPranzo; }
            set { m_bAttivaPausaPranzo = value; }
        }

        /// <summary>
        /// A full DateTime rather than a time of day. It is DateTime.MinValue until it is set.
        /// </summary>
        public DateTime InizioPausaPranzo
        {
            get { return m_dtInizioPausaPranzo;}
            set { m_dtInizioPausaPranzo = value; }
        }

        public int MinutiDurataPausaPranzo
        {
            get { return m_iMinutiDurataPausaPranzo; }
            set { m_iMinutiDurataPausaPranzo = value; }
        }

        public int MinutiSalvataggioAutomatico
        {
            get { return m_iMinutiSalvataggioAutomatico;}
            set { m_iMinutiSalvataggioAutomatico = value; }
        }

        public bool NotificaInattivita
        {
            get { return m_bNotificaInattivita;}
            set { m_bNotificaInattivita = value; }
        }

        public int MinutiAttesaNotificaInattivita
        {
            get { return m_iMinutiAttesaNotificaInattivita; }
            set { m_iMinutiAttesaNotificaInattivita = value; }
        }

        /// <summary>
        /// Defaults to 15 minutes, while the other minute settings start at 0.
        /// </summary>
        private int m_iMinutiAttesaNotificaInattivita = 15;
        private bool m_bAttivaPausaPranzo;
        private DateTime m_dtInizioPausaPranzo;
        private int m_iMinutiDurataPausaPranzo;
        private int m_iMinutiSalvataggioAutomatico;
        private bool m_bNotificaInattivita;
    }
}
