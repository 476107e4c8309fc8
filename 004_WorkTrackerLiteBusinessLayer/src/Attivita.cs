/*
 * Maps one activity row to an entity: the Table and Column attributes give the table and column
 * names, scalar values live in private fields, and the identity and timestamp are kept by the
 * IdBusinessEntity base. Two child collections are created in the constructor and exposed through
 * Relation attributes, both joining on IdAttivita.
 */
using System;
using MiveRo.Framework.Business;
using MiveRo.Framework.Data.Attributes;
using MiveRo.Framework.Data;
using MiveRo.Framework.Business.Logic;

namespace WorkTrackerLite.BusinessLayer
{
    [Serializable]
    [Table(Name = "Attivita")]
    public class Attivita : IdBusinessEntity
    {
        private string m_sDescrizione;
        private int m_iMinutiPrevisti;
        private int m_iIdProgetto;
        private bool m_bIsChiusa;
        private BusinessEntityCollection m_aoSviluppatori;
        private BusinessEntityCollection m_aoAttivitaSviluppatori;
        private bool m_bHasCostoPrevisto;
        private double m_dCostoPrevisto;

        /// <summary>
        /// Both collections are created here, each given this entity, so Sviluppatori and
        /// AttivitaSviluppatori start empty instead of null; assigning through the setters replaces
        /// them.
        /// </summary>
        public Attivita()
        {
            m_aoSviluppatori = new BusinessEntityCollection(this);
            m_aoAttivitaSviluppatori = new BusinessEntityCollection(this);
        }

        #region Properties

        /// <summary>
        /// IdAttivita reads and writes the inherited EntityId, so the entity's id and this column
        /// are one value.
        /// </summary>
        [ColumnAttribute(Name = "IdAttivita")]
        public virtual int IdAttivita
        {
            get { return this.EntityId; }
            set { this.EntityId = value; }
        }

        [ColumnAttribute(Name = "Descrizione")]
        public virtual string Descrizione
        {
            get { return m_sDescrizione; }
            set { m_sDescrizione = value; }
        }

        [ColumnAttribute(Name = "MinutiPrevisti")]
        public virtual int MinutiPrevisti
        {
            get { return m_iMinutiPrevisti; }
            set { m_iMinutiPrevisti = value; }
        }

        [ColumnAttribute(Name = "IdProgetto")]
        public virtual int IdProgetto
        {
            get { return m_iIdProgetto; }
            set { m_iIdProgetto = value; }
        }

        [Relation(RelationName = "Attivita_Sviluppatori", RelationCondition = "IdAttivita=IdAttivita", DeleteChildren = false, CreateBeforeObject = false)]
        public BusinessEntityCollection Sviluppatori
        {
            get { return m_aoSviluppatori; }
            set { m_aoSviluppatori = value; }
        }

        /// <summary>
        /// Unlike Sviluppatori, this relation is declared with DeleteChildren and
        /// CreateBeforeObject set to true.
        /// </summary>
        [Relation(RelationName = "Attivita_AttivitaSviluppatori", RelationCondition = "IdAttivita=IdAttivita", DeleteChildren = true,
                    CreateBeforeObject = true)]
        public BusinessEntityCollection AttivitaSviluppatori
        {
            get { return m_aoAttivitaSviluppatori; }
            set { m_aoAttivitaSviluppatori = value; }
        }

        /// <summary>
        /// Forwards to the inherited Timestamp, so the bytes stay stored in the base class and this
        /// property only adds the column name.
        /// </summary>
        [ColumnAttribute(Name = "Timestamp")]
        public Byte[] Timestamp
        {
            get { return base.Timestamp; }
            set { base.Timestamp = value; }
        }

        [ColumnAttribute(Name = "IsChiusa")]
        public bool IsChiusa
        {
            get { return m_bIsChiusa; }
            set { m_bIsChiusa = value; }
        }

        #endregion

        /// <summary>
        /// Returns the description, which is null until one is set.
        /// </summary>
        public override string ToString()
        {
            return this.m_sDescrizione;
        }

        /// <summary>
        /// Stored beside CostoPrevisto; nothing in this class links the flag to the amount.
        /// </summary>
        [ColumnAttribute(Name = "HasCostoPrevisto")]
        public bool HasCostoPrevisto
        {
            get { return m_bHasCostoPrevisto; }
            set { m_bHasCostoPrevisto = value; }
        }

        [ColumnAttribute(Name = "CostoPrevisto")]
        public double CostoPrevisto
        {
            get { return m_dCostoPrevisto; }
            set { m_dCostoPrevisto = value; }
        }
    }
}
