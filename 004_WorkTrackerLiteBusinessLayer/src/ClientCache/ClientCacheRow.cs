/*
 * Serializable record of the minutes (Minuti) one developer spent on one activity on the date in
 * Date. ClientCache creates these rows and matches them by both ids and the calendar date.
 */
using System;

namespace WorkTrackerLite.BusinessLayer.ClientCache
{
    [Serializable]
    public class ClientCacheRow
    {
        public DateTime Date
        {
            get { return m_dtDate;}
            set { m_dtDate = value; }
        }

        public int IdSviluppatore
        {
            get { return m_iIdSviluppatore;}
            set { m_iIdSviluppatore = value; }
        }

        public int IdAttivita
        {
            get { return m_iIdAttivita;}
            set { m_iIdAttivita = value; }
        }

        public int Minuti
        {
            get { return m_iMinuti;}
            set { m_iMinuti = value; }
        }

        private DateTime m_dtDate;
        private int m_iIdSviluppatore;
        private int m_iIdAttivita;
        private int m_iMinuti;
    }
}
