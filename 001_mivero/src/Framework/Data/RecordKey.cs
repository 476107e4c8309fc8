/*
 * Pairs a column name with a value and derives parameter names for it by prefixing the column
 * name. The two prefixes are static, so every RecordKey and DataParameter in the process shares
 * them, and a change applies at once to all existing keys. Static helpers convert to and from
 * name/value dictionaries.
 */
using System.Collections.Generic;
using System.Data.Common;

namespace MiveRo.Framework.Data
{
    public class RecordKey
    {
        #region VARIABILI DI CONFIGURAZIONE

        private string m_sColumnName;
        private object m_oValue;

        /// <summary>
        /// Defaults to "@"; ParameterName reads it on each call rather than storing the result.
        /// </summary>
        private static string s_sParameterPrefix = "@";
        public static string ParameterPrefix
        {
            get { return s_sParameterPrefix; }
            set { s_sParameterPrefix = value; }
        }
        
        private static string s_sParameterPrefixText = "@";
        public static string ParameterPrefixText
        {
            get { return s_sParameterPrefixText; }
            set { s_sParameterPrefixText = value; }
        }

        public string ColumnName
        {
            get { return m_sColumnName; }
            set { m_sColumnName = value; }
        }

        public string ParameterName
        {
            // Built on each read: column "Id" with the default prefix gives "@Id", and a null
            // column name gives just the prefix.
            get { return (s_sParameterPrefix + m_sColumnName); }
        }

        public string ParameterNameText
        {
            get { return (s_sParameterPrefixText + m_sColumnName); }
        }

        public object Value
        {
            get { return m_oValue; }
            set { m_oValue = value; }
        }

        #endregion

        #region COSTRUTTORI
        public RecordKey()
        {
            m_sColumnName = "";
            m_oValue = null;
        }

        public RecordKey(string sColumnName, object oValue)
        {
            m_sColumnName = sColumnName;
            m_oValue = oValue;
        }
        #endregion
        #region METODI STATICI

        /// <summary>
        /// Creates one key per dictionary entry, in enumeration order; a null dictionary throws.
        /// </summary>
        public static RecordKey[] FromDictionary(Dictionary<string, object> oDictionary)
        {
            RecordKey[] aResults = new RecordKey[oDictionary.Keys.Count];
            int iIndexResult = 0;
            foreach (string sKey in oDictionary.Keys)
            {
                aResults[iIndexResult++] = new RecordKey(sKey, oDictionary[sKey]);
            }

            return aResults;
        }

        /// <summary>
        /// Null entries are skipped; a repeated ColumnName keeps the later value, and a null
        /// ColumnName makes the dictionary throw.
        /// </summary>
        public static Dictionary<string, object> ToDictionary(RecordKey[] aValues)
        {
            Dictionary<string, object> oResult = new Dictionary<string, object>(aValues.Length);
            for (int i = 0; i < aValues.Length; i++)
            {
                if (aValues[i] != null)
                    oResult[aValues[i].ColumnName] = aValues[i].Value;
            }

            return oResult;
        }

        #endregion
        #region OVERRIDES
        public override string ToString()
        {
            string sValue = m_sColumnName;
            if (string.IsNullOrEmpty(sValue))
                sValue = "RecordKey = Colonna ND";

            sValue += " - ";
            if (m_oValue != null)
                sValue += m_oValue.ToString();
            else
                sValue += " Valore ND";

            return sValue;
        }

        #endregion
    }
}
