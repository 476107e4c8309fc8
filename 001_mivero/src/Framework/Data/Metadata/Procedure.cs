/*
 * Plain metadata holders: Procedure has no members, and ProcedureParameter stores a parameter's
 * name, its database type name and a .NET type, each as an independent get/set property with no
 * validation.
 */
using System;

namespace MiveRo.Framework.Data.Metadata
{
    public class Procedure
    {
        #region Campi
        #endregion

        #region Proprietà
        #endregion

        #region Metodi Pubblici
        public Procedure()
        {
        }
        #endregion
    }

    public class ProcedureParameter
    {
        #region Campi
        /// <summary>
        /// Kept as text, independently of m_oType; nothing here converts one into the other.
        /// </summary>
        private string m_sDatabaseType;
        private Type m_oType;
        private string m_sName;
        #endregion

        #region Proprietà
        public string DatabaseType
        {
            get
            {
                return m_sDatabaseType;
            }
            set
            {
                m_sDatabaseType = value;
            }
        }

        public Type Type
        {
            get
            {
                return m_oType;
            }
            set
            {
                m_oType = value;
            }
        }

        public string Name
        {
            get
            {
                return m_sName;
            }
            set
            {
                m_sName = value;
            }
        }
        #endregion

        #region Metodi Pubblici
        public ProcedureParameter()
        {
        }
        #endregion
    }
}
