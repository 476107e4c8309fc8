/*
 * A RecordKey that also carries the comparison operator used when its column is matched against
 * its value; every constructor sets CompareMode, and it defaults to Equals. Static helpers convert
 * between name/value dictionaries and parameter arrays, and ToString renders a parameter for
 * display.
 */
using System.Collections.Generic;
using System.Data.Common;

namespace MiveRo.Framework.Data
{
    using Code;

    public class DataParameter : RecordKey
    {
        #region CONSTRUCTORS

        /// <summary>
        /// Empty column name and null value, as the base allows, with Equals as the operator.
        /// </summary>
        public DataParameter()
            : base(string.Empty, null)
        {
            this.CompareMode = ConditionModes.Equals;
        }

        public DataParameter(string sColumnName, object oValue)
            : base(sColumnName, oValue)
        {
            this.CompareMode = ConditionModes.Equals;
        }

        public DataParameter(string sColumnName, object oValue, ConditionModes eMode)
            : base(sColumnName, oValue)
        {
            this.CompareMode = eMode;
        }

        #endregion
        #region PROPRIETà

        public ConditionModes CompareMode { get; set; }

        #endregion
        #region FUNZIONI

        /// <summary>
        /// Creates one Equals parameter per key, in the dictionary's enumeration order; a null
        /// dictionary throws when its keys are read.
        /// </summary>
        public static DataParameter[] FromDictionary(Dictionary<string, object> oDictionary)
        {
            DataParameter[] aResults = new DataParameter[oDictionary.Keys.Count];
            int iIndexResult = 0;
            foreach (string sKey in oDictionary.Keys)
            {
                aResults[iIndexResult++] = new DataParameter(sKey, oDictionary[sKey]);
            }

            return aResults;
        }

        /// <summary>
        /// Keeps only names and values, so CompareMode is lost; null entries are skipped and a
        /// repeated ColumnName keeps the later value.
        /// </summary>
        public static Dictionary<string, object> ToDictionary(DataParameter[] aValues)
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
        /// <summary>
        /// For column "Id" and value 5 this gives "Id - 5"; a null value gives "Id -  ND".
        /// </summary>
        public override string ToString()
        {
            string sValue = ColumnName;
            if (string.IsNullOrEmpty(sValue))
                sValue = "RecordKey = ND";

            sValue += " - ";
            if (Value != null)
                sValue += Value.ToString();
            else
                sValue += " ND";

            return sValue;
        }

        #endregion
    }
}
