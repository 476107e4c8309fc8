/*
 * Persisted project entity in the "Progetto" table. It refers to its job only through the plain
 * IdCommessa int, with no object reference. It owns an Attivita collection through a relation
 * keyed on IdProgetto with DeleteChildren true, and the constructor creates that collection with
 * this instance as owner.
 */
using MiveRo.Framework.Business;
using MiveRo.Framework.Data.Attributes;

namespace WorkTrackerLite.BusinessLayer
{
    [Table(Name = "Progetto")]
    public class Progetto : IdBusinessEntity
    {
        [Column(Name = "IdProgetto")]
        public virtual int IdProgetto
        {
            get { return base.EntityId; }
            set { base.EntityId = value; }
        }

        /// <summary>
        /// A plain int with no attached Commessa object, so changing it does not affect any loaded
        /// job. The Commessa.Progetti relation matches on this column.
        /// </summary>
        [Column(Name = "IdCommessa")]
        public virtual int IdCommessa
        {
            get { return m_iIdCommessa; }
            set { m_iIdCommessa = value; }
        }

        [Column(Name="CodiceProgetto")]
        public virtual string CodiceProgetto
        {
            get { return m_sCodiceProgetto; }
            set { m_sCodiceProgetto = value; }
        }

        [Column(Name = "Descrizione")]
        public virtual string Descrizione
        {
            get { return m_sDescrizione; }
            set { m_sDescrizione = value; }
        }

        [Relation(RelationName="Attivita_Progetto", RelationCondition="IdProgetto=IdProgetto", DeleteChildren=true,CreateBeforeObject=true)]
        public BusinessEntityCollection Attivita
        {
            get { return m_aoAttivita; }
            set { m_aoAttivita = value; }
        }

        [Column(Name = "Timestamp")]
        public byte[] Timestamp
        {
            get { return base.Timestamp; }
            set { base.Timestamp = value; }
        }

        public override string ToString()
        {
            // Returns CodiceProgetto, which is null until it is set.
            return m_sCodiceProgetto;
        }

        public Progetto()
        {
            m_aoAttivita = new BusinessEntityCollection(this);
        }

        private int m_iIdCommessa;
        private string m_sCodiceProgetto;
        private string m_sDescrizione;
        private BusinessEntityCollection m_aoAttivita;
    }
}
