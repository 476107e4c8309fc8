/*
 * Maps a customer row to an entity whose id is the inherited EntityId, and adds one phone-number
 * rule to validation before handing over to the base validation.
 */
using System;
using System.Collections.Generic;
using MiveRo.Framework.Data.Attributes;
using MiveRo.Framework.Business;
using MiveRo.Framework.Data;
using MiveRo.Framework.Business.Logic;

namespace WorkTrackerLite.BusinessLayer
{
    [Table(Name = "Clienti")]
    public class Cliente : IdBusinessEntity
    {
        /// <summary>
        /// Message text for a bad phone number, shared by every Cliente; it starts empty, so the
        /// added problem carries no text unless a caller sets it first.
        /// </summary>
        public static string s_sErroreFormatoTelefono = "";

        #region Properties

        [ColumnAttribute(Name = "IdCliente")]
        public virtual int IdCliente
        {
            get { return this.EntityId; }
            set { this.EntityId = value; }
        }

        string m_sRagioneSociale;
        [ColumnAttribute(Name = "RagioneSociale")]
        public virtual string RagioneSociale
        {
            get { return m_sRagioneSociale; }
            set { m_sRagioneSociale = value; }
        }

        string m_sTelefono;
        [ColumnAttribute(Name = "Telefono")]
        public virtual string Telefono
        {
            get { return m_sTelefono; }
            set { m_sTelefono = value; }
        }

        string m_sFax;
        [ColumnAttribute(Name = "Fax")]
        public virtual string Fax
        {
            get { return m_sFax; }
            set { m_sFax = value; }
        }

        string m_sMail;
        [ColumnAttribute(Name = "Mail")]
        public virtual string Mail
        {
            get { return m_sMail; }
            set { m_sMail = value; }
        }

        string m_sIndirizzo;
        [ColumnAttribute(Name = "Indirizzo")]
        public virtual string Indirizzo
        {
            get { return m_sIndirizzo; }
            set { m_sIndirizzo = value; }
        }

        [ColumnAttribute(Name = "Timestamp")]
        public Byte[] Timestamp
        {
            get { return base.Timestamp; }
            set { base.Timestamp = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds an Error-level result when Telefono is not an empty string and FormatChecker
        /// rejects it; a null Telefono passes the empty-string test and reaches the check. The base
        /// Validate then runs with the same list and its return value is returned, so the phone
        /// rule affects the outcome only through the list it fills.
        /// </summary>
        public override bool Validate(List<ValidatingResult> aoFoundProblems)
        {
            if (m_sTelefono != "" && !FormatChecker.CheckTelephoneFormat(m_sTelefono))
            {
                ValidatingResult oExc = new ValidatingResult();
                oExc.ResultLevel = ValidatingResultLevel.Error;
                oExc.ResultMessage = s_sErroreFormatoTelefono;
                aoFoundProblems.Add(oExc);
            }

            return base.Validate(aoFoundProblems);
        }

        public override string ToString()
        {
            string s = m_sRagioneSociale;
            return s;
        }

        #endregion
    }
}
