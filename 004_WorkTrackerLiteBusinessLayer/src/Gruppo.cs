/*
 * Persisted group entity for the "Gruppi" table. Its id is stored in the base EntityId,
 * Descrizione is its only own column, and ToString shows the description.
 */
using System;
using MiveRo.Framework.Business;
using MiveRo.Framework.Data.Attributes;

namespace WorkTrackerLite.BusinessLayer
{
    [Serializable]
    [Table(Name = "Gruppi")]
    public class Gruppo : IdBusinessEntity
    {
        [Column(Name = "IdGruppo")]
        public virtual int IdGruppo
        {
            get { return base.EntityId; }
            set { base.EntityId = value; }
        }

        [Column(Name="Descrizione")]
        public virtual string Descrizione
        {
            get { return m_sDescrizione; }
            set { m_sDescrizione = value; }
        }

        /// <summary>
        /// Forwards to the base Timestamp, as the other IdBusinessEntity types in this layer do.
        /// </summary>
        [Column(Name = "Timestamp")]
        public virtual byte[] Timestamp
        {
            get { return base.Timestamp; }
            set { base.Timestamp = value; }
        }

        public override string ToString()
        {
            string sRet = m_sDescrizione;
            return sRet;
        }

        private string m_sDescrizione;
    }
}
