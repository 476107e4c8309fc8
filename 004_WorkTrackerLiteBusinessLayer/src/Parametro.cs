/*
 * Named parameter row in the "Parametri" table, whose value can be held as a string, a nullable
 * double or a nullable int. It derives from BusinessEntity rather than IdBusinessEntity, so it
 * keeps its own id and Timestamp fields instead of using the base EntityId and Timestamp.
 */
using MiveRo.Framework.Business;
using MiveRo.Framework.Data.Attributes;

namespace WorkTrackerLite.BusinessLayer
{
    [Table(Name = "Parametri")]
    public class Parametro : BusinessEntity
    {
        /// <summary>
        /// The id is stored in a private field here, not in a base EntityId.
        /// </summary>
        [Column(Name = "IdParametro")]
        public virtual int IdParametro
        {
            get { return m_iIdParametro; }
            set { m_iIdParametro = value; }
        }

        [Column(Name = "NomeParametro")]
        public virtual string NomeParametro
        {
            get { return m_sNomeParametro; }
            set { m_sNomeParametro = value; }
        }

        [Column(Name = "DescrizioneParametro")]
        public virtual string DescrizioneParametro
        {
            get { return m_sDescrizioneParametro; }
            set { m_sDescrizioneParametro = value; }
        }

        [Column(Name = "ValoreString")]
        public virtual string ValoreString
        {
            get { return m_sValoreString; }
            set { m_sValoreString= value; }
        }

        [Column(Name = "ValoreDouble")]
        public virtual double? ValoreDouble
        {
            // Returns the stored nullable value unchanged, so the getter yields null whenever no
            // double has been assigned.
            get 
            { 
                if (m_dValoreDouble != null)
                {
                    return (double?)m_dValoreDouble;
                }
                else
                {
                    return null;
                }
            }
            set { m_dValoreDouble = value; }
        }

        [Column(Name = "ValoreInt")]
        public virtual int? ValoreInt
        {
            // Same pass-through as ValoreDouble: null when no int has been assigned.
            get 
            {
                if (m_iValoreInt!= null)
                {
                    return (int?)m_iValoreInt;
                }
                else
                {
                    return null;
                }
            }
            set { m_iValoreInt = value; }
        }

        [Column(Name = "Timestamp")]
        public virtual byte[] Timestamp
        {
            get { return m_ayTimestamp; }
            set { m_ayTimestamp = value; }
        }

        private int m_iIdParametro;
        private string m_sNomeParametro;
        private string m_sDescrizioneParametro;
        private string m_sValoreString;
        private double? m_dValoreDouble;
        private int? m_iValoreInt;
        /// <summary>
        /// Starts as an array of sizeof(long), that is 8 bytes, so Timestamp is never null on a new
        /// instance.
        /// </summary>
        private byte[] m_ayTimestamp = new byte[sizeof(long)];
    }
}
