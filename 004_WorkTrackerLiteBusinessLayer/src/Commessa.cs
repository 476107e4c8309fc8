/*
 * Persisted job (commessa) entity mapped to the "Commessa" table through the framework's Table,
 * Column and Relation attributes. Its id lives in the base EntityId. The client is held as a
 * Cliente object, and IdCliente is read from and written into it. The entity owns a Progetti
 * collection built in the constructor. Validate adds an error when the start date is later than
 * the end date and then hands the list to the base check.
 */
using System;
using System.Collections.Generic;

using MiveRo.Framework.Business;
using MiveRo.Framework.Data.Attributes;
using MiveRo.Framework.Business.Logic;

namespace WorkTrackerLite.BusinessLayer
{
    [Table(Name="Commessa")]
    public class Commessa : IdBusinessEntity
    {
        /// <summary>
        /// Static and shared by every Commessa. Validate copies whatever text this holds at call
        /// time into the error result.
        /// </summary>
        public static string s_sDataCommessaErrorMessage = "";

        [Column(Name = "IdCommessa")]
        public virtual int IdCommessa
        {
            get { return base.EntityId; }
            set { base.EntityId = value; }
        }

        [Relation(RelationCondition = "IdCliente=IdCliente", DeleteChildren = false, CreateBeforeObject = true)]
        public Cliente Cliente
        {
            get { return m_oCliente; }
            set { m_oCliente = value; }
        }

        [Column(Name="IdCliente")]
        public virtual int? IdCliente
        {
            // Returns null when no Cliente object is attached; otherwise returns that object's
            // EntityId.
            get 
            {
                if (m_oCliente != null)
                {
                    return m_oCliente.EntityId;
                }
                else
                {
                    return null;
                }
            }

            // Setting an id different from the current one replaces Cliente with a new Cliente
            // that carries only that id, so any other data on the previously loaded client is
            // dropped. For example, with Cliente.EntityId 5, assigning 7 creates a fresh Cliente
            // with EntityId 7. Assigning the same id keeps the existing object, and null clears
            // the reference.
            set
            {
                if (value != null)
                {
                    if (m_oCliente == null || m_oCliente.EntityId != (int) value)
                    {
                        m_oCliente = new Cliente();
                    }
                    m_oCliente.EntityId = (int) value;
                }
                else
                {
                    m_oCliente = null;
                }
            }
        }

        [Column(Name = "CodiceCommessa")]
        public virtual string CodiceCommessa
        {
            get { return m_sCodiceCommessa; }
            set { m_sCodiceCommessa = value; }
        }

        [Column(Name="DataInizio")]
        public virtual DateTime DataInizio
        {
            get { return m_oDataInizio; }
            set { m_oDataInizio = value; }
        }

        [Column(Name="DataFine")]
        public virtual DateTime DataFine
        {
            get { return m_oDataFine; }
            set { m_oDataFine = value; }
        }

        [Column(Name="ImportoCommessa")]
        public virtual double ImportoCommessa
        {
            get { return m_dImportoCommessa; }
            set { m_dImportoCommessa = value; }
        }

        [Column(Name = "CostiFissi")]
        public virtual double CostiFissi
        {
            get { return m_dCostiFissi; }
            set { m_dCostiFissi = value; }
        }

        [Column(Name="Spese")]
        public virtual double Spese
        {
            get { return m_dSpese; }
            set { m_dSpese = value; }
        }

        /// <summary>
        /// Relation keyed on IdCommessa, with DeleteChildren true. The collection is created in the
        /// constructor, so it is not null on a new instance.
        /// </summary>
        [Relation(RelationName="Commessa_Progetto", RelationCondition="IdCommessa=IdCommessa", DeleteChildren=true, CreateBeforeObject=false)]
        public BusinessEntityCollection Progetti
        {
            get { return m_aoProgetti; }
            set { m_aoProgetti = value; }
        }

        [Column(Name = "Timestamp")]
        public byte[] Timestamp
        {
            get { return base.Timestamp; }
            set { base.Timestamp = value; }
        }

        /// <summary>
        /// Reports an error only when DataInizio is strictly later than DataFine; equal dates pass.
        /// For example, a start of 10 March and an end of 1 March adds one error. This check only
        /// appends to the list; the bool returned is whatever base.Validate returns.
        /// </summary>
        public override bool Validate(List<ValidatingResult> aoFoundProblems)
        {
            if (m_oDataInizio > m_oDataFine)
            {
                ValidatingResult oResult = new ValidatingResult();
                oResult.ResultLevel = ValidatingResultLevel.Error;
                oResult.ResultMessage = s_sDataCommessaErrorMessage;
                aoFoundProblems.Add(oResult);
            }
            return base.Validate(aoFoundProblems);
        }

        public Commessa()
        {
            // The collection is given this instance as its owner.
            m_aoProgetti = new BusinessEntityCollection(this);
        }

        public override string ToString()
        {
            // Returns CodiceCommessa, which is null until it is set.
            return m_sCodiceCommessa;
        }
        
        private string m_sCodiceCommessa;
        private DateTime m_oDataInizio;
        private DateTime m_oDataFine;
        private double m_dImportoCommessa;
        private double m_dCostiFissi;
        private double m_dSpese;
        private Cliente m_oCliente;
        private BusinessEntityCollection m_aoProgetti;
    }
}
