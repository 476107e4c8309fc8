/*
 * Keeps a serializable in-memory snapshot of one developer's working session: the Sviluppatore,
 * the activity list (both as Attivita objects and as IdBusinessItem entries) and the minutes
 * recorded per developer, activity and day. GetAttivita finds an activity by id with a linear
 * search. GetCacheRowBySviluppatoreAttivita returns today's row for a developer and activity pair,
 * creating and appending a zero-minute row when none exists, so callers can add minutes to the
 * result without checking for it first.
 */
using System;
using System.Collections.Generic;

namespace WorkTrackerLite.BusinessLayer.ClientCache
{
    [Serializable]
    public class ClientCache
    {
        public Sviluppatore Sviluppatore
        {
            get { return m_oSviluppatore; }
            set { m_oSviluppatore = value; }
        }

        public List<MiveRo.Framework.Business.IdBusinessItem> ElencoAttivitaItems
        {
            get { return m_aoElencoAttivitaItems; }
            set { m_aoElencoAttivitaItems = value; }
        }

        public List<Attivita> ElencoAttivita
        {
            get { return m_aoElencoAttivita;}
            set { m_aoElencoAttivita = value; }
        }

        public List<ClientCacheRow> RecordedRows
        {
            get { return m_aoRecordedRows;}
            set { m_aoRecordedRows = value; }
        }

        /// <summary>
        /// Returns the first Attivita whose IdAttivita matches, or null when none does.
        /// </summary>
        public Attivita GetAttivita(int iAttivitaId)
        {
            foreach (Attivita oAttivita in m_aoElencoAttivita)
            {
                if (oAttivita.IdAttivita == iAttivitaId)
                {
                    return oAttivita;
                }
            }
            return null;
        }

        public ClientCacheRow GetCacheRowBySviluppatoreAttivita(int iIdSviluppatore, int iIdAttivita)
        {
            ClientCacheRow oClientCacheRow = null;
            foreach (ClientCacheRow oItemCacheRow in m_aoRecordedRows)
            {
                if (oItemCacheRow.IdSviluppatore == iIdSviluppatore && oItemCacheRow.IdAttivita == iIdAttivita)
                {
                    // A row matches only when both DayOfYear and Year equal the current local
                    // date. For example, a row from 5 January of last year has the same DayOfYear
                    // as today's 5 January but fails the Year check.
                    if (oItemCacheRow.Date.DayOfYear == DateTime.Now.DayOfYear)
                    {
                        if (oItemCacheRow.Date.Year == DateTime.Now.Year)
                        {

                            oClientCacheRow = oItemCacheRow;
                            break;
                        }
                    }
                }
            }

            // The new row is dated DateTime.Today and appended to RecordedRows. Later calls on the
            // same day therefore find and return this same instance.
            if (oClientCacheRow == null)
            {
                oClientCacheRow = new ClientCacheRow();
                oClientCacheRow.Date = DateTime.Today;
                oClientCacheRow.IdSviluppatore = iIdSviluppatore;
                oClientCacheRow.IdAttivita = iIdAttivita;
                oClientCacheRow.Minuti = 0;
                m_aoRecordedRows.Add(oClientCacheRow);
            }

            return oClientCacheRow;
        }

        
        private Sviluppatore m_oSviluppatore;
        /// <summary>
        /// Unlike the other lists, this one has no initializer and stays null until it is assigned.
        /// </summary>
        private List<MiveRo.Framework.Business.IdBusinessItem> m_aoElencoAttivitaItems;
        private List<Attivita> m_aoElencoAttivita = new List<Attivita>();
        private List<ClientCacheRow> m_aoRecordedRows = new List<ClientCacheRow>();
    }
}
