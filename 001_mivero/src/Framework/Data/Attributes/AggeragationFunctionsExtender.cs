/*
 * Turns an aggregation enum value into the matching SQL aggregate expression over a field, with an
 * optional alias.
 */
using System;

namespace MiveRo.Framework.Data.Attributes
{
    public static class AggeragationFunctionsExtender
    {
        public static String Format(this AggergationFunctions eValue, string sField)
        {
            return Format(eValue, sField, null);
        }

        /// <summary>
        /// Example: Sum with "Price" and alias "Total" gives "SUM(Price) AS Total"; with a null or
        /// empty alias it gives "SUM(Price)". A value outside the five mapped ones yields an empty
        /// string.
        /// </summary>
        public static String Format(this AggergationFunctions eValue, string sField, string sAlias)
        {
            string sName;
            switch (eValue)
            {
                case AggergationFunctions.Count: sName = "COUNT"; break;
                case AggergationFunctions.Average: sName = "AVG"; break;
                case AggergationFunctions.Sum: sName = "SUM"; break;
                case AggergationFunctions.Min: sName = "MIN"; break;
                case AggergationFunctions.Max: sName = "MAX"; break;
                default: sName = string.Empty ; break;
            }
            if (!String.IsNullOrEmpty(sName))
            {
                if (String.IsNullOrEmpty(sAlias))
                {
                    return String.Format("{0}({1})", sName, sField);
                }
                else
                {
                    return String.Format("{0}({1}) AS {2}", sName, sField, sAlias);
                }
            }
            return string.Empty;
        }
    }
        
}
