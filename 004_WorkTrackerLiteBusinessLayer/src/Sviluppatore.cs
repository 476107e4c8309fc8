/*
 * Persisted developer entity in the "Sviluppatori" table. The group is held as a Gruppo object,
 * with IdGruppo read from and written into it. The entity owns a Retribuzioni collection created
 * in the constructor. Validate checks that exactly one pay record is flagged as current and warns
 * when there are none at all, and GetRetribuzioneAttuale returns the first flagged record.
 * ToString builds a display name of surname then first name, capitalizing the first letter of
 * each.
 */
using System;
using System.Collections.Generic;

using MiveRo.Framework.Business;
using MiveRo.Framework.Data.Attributes;
using MiveRo.Framework.Business.Logic;

namespace WorkTrackerLite.BusinessLayer
{
    [Serializable]
    [Table(Name="Sviluppatori")]
    public class Sviluppatore : IdBusinessEntity
    {
        /// <summary>
        /// Both messages are static and shared by every Sviluppatore. Validate copies whatever text
        /// they hold at call time.
        /// </summary>
        public static string s_sErroreRetribuzioneAttuale = "";
        public static string s_sWarningNoRetribuzioni = "";

        [Column(Name = "IdSviluppatore")]
        public virtual int IdSviluppatore
        {
            get { return base.EntityId; }
            set { base.EntityId = value; }
        }

        [Column(Name = "Nome")]
        public virtual string Nome
        {
            get { return m_sNome; }
            set { m_sNome = value; }
        }

        [Column(Name = "Cognome")]
        public virtual string Cognome
        {
            get { return m_sCognome; }
            set { m_sCognome = value; }
        }

        [Column(Name = "UtenteWindows")]
        public virtual string UtenteWindows
        {
            get { return m_sUtenteWindows; }
            set { m_sUtenteWindows = value; }
        }

        [Column(Name = "IdGruppo")]
        public virtual int? IdGruppo
        {
            get 
            {
                if (m_oGruppo != null)
                {
                    return m_oGruppo.IdGruppo;
                }
                return null;
            }
            // Follows the same pattern as Commessa.IdCliente. A different id replaces Gruppo with
            // a new Gruppo carrying only that id, so its Descrizione is lost; the same id keeps
            // the existing object, and null clears it. The Gruppo property sets the same field, so
            // both views stay in step.
            set 
            {
                if (value != null)
                {
                    if (m_oGruppo == null || m_oGruppo.IdGruppo != (int) value)
                    {
                        m_oGruppo = new Gruppo();
                    }
                    m_oGruppo.IdGruppo = (int) value;
                }
                else
                {
                    m_oGruppo = null;
                }
            }
        }

        [Column(Name="IsWTLAdmin")]
        public bool IsWTLAdmin
        {
            get { return m_bIsWTLAdmin; }
            set { m_bIsWTLAdmin = value; }
        }

        [Column(Name="IsAnonimo")]
        public bool IsAnonimo
        {
            get { return m_bIsAnonimo; }
            set { m_bIsAnonimo = value; }
        }

        [Column(Name = "Timestamp")]
        public byte[] Timestamp
        {
            get { return base.Timestamp; }
            set { base.Timestamp = value; }
        }

        [Column(Name = "WtlUserId")]
        public string WtlUserId
        {
            get { return m_sWtlUserId; }
            set { m_sWtlUserId = value; }
        }

        [Column(Name = "WtlPassword")]
        public string WtlPassword
        {
            get { return m_sWtlPassword; }
            set { m_sWtlPassword = value; }
        }

        [Relation(RelationName="Sviluppatore_Retribuzioni", RelationCondition="IdSviluppatore=IdSviluppatore", DeleteChildren=true, CreateBeforeObject=true)]
        public BusinessEntityCollection Retribuzioni
        {
            get { return m_aoRetribuzioni; }
            set { m_aoRetribuzioni = value; }
        }

        /// <summary>
        /// Counts the records flagged as current and adds an error unless the count is exactly 1.
        /// With an empty collection the count is 0, so both the error and the warning are added, in
        /// that order. Two flagged records add only the error. The bool returned comes from
        /// base.Validate.
        /// </summary>
        public override bool Validate(List<ValidatingResult> aoFoundProblems)
        {
            int iCounrAttuale = 0;
            // The foreach casts each item to Retribuzione, so an item of another type throws
            // InvalidCastException.
            foreach (Retribuzione oRetribuzione in Retribuzioni)
            {
                if (oRetribuzione.IsRetribuzioneAttuale)
                {
                    iCounrAttuale++;
                }
            }

            if (iCounrAttuale != 1)
            {
                ValidatingResult oResult = new ValidatingResult();
                oResult.ResultLevel = ValidatingResultLevel.Error;
                oResult.ResultMessage = s_sErroreRetribuzioneAttuale;
                aoFoundProblems.Add(oResult);
            }
            if (Retribuzioni.Count == 0)
            {
                ValidatingResult oResult = new ValidatingResult();
                oResult.ResultLevel = ValidatingResultLevel.Warning;
                oResult.ResultMessage = s_sWarningNoRetribuzioni;
                aoFoundProblems.Add(oResult);
            }


            return base.Validate(aoFoundProblems);
        }

        /// <summary>
        /// Returns the first record flagged as current in collection order, or null when none is
        /// flagged.
        /// </summary>
        public Retribuzione GetRetribuzioneAttuale()
        {
            foreach (BusinessEntity oEntity in Retribuzioni)
            {
                Retribuzione oRetribuzione = oEntity as Retribuzione;
                if (oRetribuzione.IsRetribuzioneAttuale)
                {
                    return oRetribuzione;
                }
            }
            return null;
        }

        public override string ToString()
        {
            // "ND" is kept when Cognome is empty. A non-empty Nome is then appended after a space,
            // so Nome "def" alone gives "ND def", which becomes "ND Def".
            string sRetValue = "ND";
            if (!string.IsNullOrEmpty(m_sCognome))
                sRetValue = m_sCognome;
            if (!string.IsNullOrEmpty(m_sNome))
                sRetValue = sRetValue + " " + m_sNome;

            // Capitalizing happens only when splitting on single spaces yields exactly two parts.
            // For example, Cognome "abc" and Nome "def" give "Abc Def". A surname or first name
            // that itself contains a space gives three or more parts, and the text is returned
            // unchanged.
            string[] parti = sRetValue.Split(' ');
            
            if (parti != null && parti.Length == 2)
            {
                char[][] nuoveParti = new char[2][];
                for (int indice = 0; indice < parti.Length; indice++)
                {
                    nuoveParti[indice] = parti[indice].ToCharArray();
                    // An empty part, as produced by a Cognome of a single space, is copied back
                    // unchanged.
                    if (nuoveParti[indice].Length == 0)
                        continue;
                    // A lowercase first letter is turned into uppercase, for example 'r' into 'R';
                    // any other first character is left as it is.
                    char primoCarattere = nuoveParti[indice][0];
                    if (char.IsLower(primoCarattere))
                    {
                        nuoveParti[indice][0] = char.ToUpperInvariant(primoCarattere);
                    }
                }

                // The parts are rejoined with one space. Only first letters change; the remaining
                // characters keep their case.
                string nome = new string(nuoveParti[0]);
                string cognome = new string(nuoveParti[1]);
                sRetValue = nome + " " + cognome;
            }
            return sRetValue;
        }

        public Sviluppatore()
        {
            m_aoRetribuzioni = new BusinessEntityCollection(this);
        }

        /// <summary>
        /// Relation keyed on IdGruppo, with DeleteChildren false.
        /// </summary>
        [Relation(RelationCondition = "IdGruppo=IdGruppo", DeleteChildren = false, CreateBeforeObject = true)]
        public Gruppo Gruppo
        {
            get { return m_oGruppo; }
            set { m_oGruppo = value; }
        }

        private string m_sNome;
        private string m_sCognome;
        private string m_sUtenteWindows;
        private int m_iIdGruppo;
        private string m_sWtlUserId;
        private string m_sWtlPassword;
        private bool m_bIsWTLAdmin;
        private bool m_bIsAnonimo;
        private BusinessEntityCollection m_aoRetribuzioni;
        private Gruppo m_oGruppo;
    }
}
