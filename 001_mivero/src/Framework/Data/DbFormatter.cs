/*
 * Provides the base for per-database SQL text generation. Subclasses supply name delimiters,
 * parameter prefixes, an upper-case function and type-name mapping, while this class turns CLR
 * values into SQL literal text. FormatValue is the single public entry point for literals: it
 * tests the runtime type and hands the value to one protected virtual Format method. A provider
 * overrides one of these methods to change a single literal form, as SqlFormatter does for dates.
 * Numbers are written through one culture-neutral NumberFormatInfo built in the constructor, so
 * the output does not depend on the thread's culture.
 */
using System;
using System.Data;
using System.Globalization;
using MiveRo.Framework.Data.Code;

namespace MiveRo.Framework.Data
{
    /// <summary>
    /// Classe base per i vari provider DB che gestisce le peculiarità del
    /// database di destinazione.
    /// </summary>
    public abstract class DbFormatter
    {
        #region VARIABILI MEMBRO

        /// <summary>
        /// Shared by every numeric Format method; it is set up once in the constructor and this
        /// class does not change it afterwards.
        /// </summary>
        protected NumberFormatInfo oFormatInfo;

        #endregion
        #region VARIABILI CONFIGURAZIONE

        #region Affix

        /// <summary>
        /// E' il Prefisso per il parametro come testo nel database
        /// </summary>
        public abstract string ParameterPrefixText { get; }

        /// <summary>
        /// E' il Prefisso per il parametro come oggetto nel database;
        /// </summary>
        public abstract string ParameterPrefix { get; }

        /// <summary>
        /// E' il tag di apertura per i nomi di tabelle, database, visualizzazioni, procedure etc
        /// </summary>
        public abstract string OpeningTag { get; }

        /// <summary>
        /// E' il tag di chiusura per i nomi di tabelle, database, visualizzazioni, procedure etc
        /// </summary>
        public abstract string ClosingTag { get; }

        #endregion

        #region SQL Functions

        /// <summary>
        /// Funzione utilizzata per fare un upper facendo attenzione alla codifica dei caratteri
        /// </summary>
        public abstract string UpperFunc { get; }

        #endregion
        #endregion

        #region CONSTRUCTORS

        protected DbFormatter()
        {
            // A fresh NumberFormatInfo is fixed to '.' as the decimal separator with no group
            // separator or symbols, so 1234.5 renders as "1234.5" whatever the thread culture.
            oFormatInfo = new NumberFormatInfo();
            oFormatInfo.CurrencyDecimalSeparator = ".";
            oFormatInfo.CurrencyGroupSeparator = "";
            oFormatInfo.CurrencySymbol = "";
            oFormatInfo.NumberDecimalSeparator = ".";
            oFormatInfo.NumberGroupSeparator = "";
            oFormatInfo.PercentDecimalSeparator = ".";
            oFormatInfo.PercentGroupSeparator = "";
            oFormatInfo.PercentSymbol = "";
            oFormatInfo.PerMilleSymbol = "";
            oFormatInfo.NegativeSign = "-";
            oFormatInfo.PositiveSign = "";
        }

        #endregion
        #region MANAGING CONVERSION

        /// <summary>
        /// Map a database type name to a DbType and to a CLR type; bNullable asks for the nullable
        /// form of value types, as SqlFormatter implements it.
        /// </summary>
        public abstract DbType GetDbType(string stype);
        public abstract Type GetSystemType(string sType, bool bNullable);

        #endregion
        #region FORMATTING

        protected virtual string FormatDBNull()
        {
            // Used only for DBNull values; a plain null reference is handled separately by
            // FormatValue.
            return "NULL";
        }


        protected virtual string FormatDate(DateTime dtValue)
        {
            // The "s" pattern writes yyyy-MM-ddTHH:mm:ss inside single quotes, dropping fractional
            // seconds and any time-zone information.
            return string.Format("'{0}'", dtValue.ToString("s"));
        }

        protected virtual string FormatString(string sValue)
        {
            // Each single quote is doubled before wrapping, so O'Neil becomes 'O''Neil'.
            sValue = sValue.Replace("'", "''");
            return string.Format("'{0}'", sValue);
        }

        protected virtual string FormatBoolean(bool bValue)
        {
            // Booleans become the numbers 1 and 0 rather than TRUE or FALSE keywords.
            if (bValue)
                return "1";
            else
                return "0";
        }

        protected virtual string FormatSByte(SByte syValue)
        {
            return syValue.ToString(oFormatInfo);
        }

        protected virtual string FormatByte(Byte yValue)
        {
            return yValue.ToString(oFormatInfo);
        }

        protected virtual string FormatUInt16(UInt16 usiValue)
        {
            return usiValue.ToString(oFormatInfo);
        }

        protected virtual string FormatInt16(Int16 siValue)
        {
            return siValue.ToString(oFormatInfo);
        }

        protected virtual string FormatInt32(Int32 iValue)
        {
            return iValue.ToString(oFormatInfo);
        }

        protected virtual string FormatUInt32(UInt32 uiValue)
        {
            return uiValue.ToString(oFormatInfo);
        }

        protected virtual string FormatInt64(Int64 liValue)
        {
            return liValue.ToString(oFormatInfo);
        }

        protected virtual string FormatUInt64(UInt64 uliValue)
        {
            return uliValue.ToString(oFormatInfo);
        }

        /// <summary>
        /// A char is emitted as a one-character text literal.
        /// </summary>
        protected virtual string FormatChar(Char cValue)
        {
            return FormatString(cValue.ToString());
        }

        protected virtual string FormatSingle(Single fValue)
        {
            return fValue.ToString(oFormatInfo);
        }

        protected virtual string FormatDouble(Double dValue)
        {
            return dValue.ToString(oFormatInfo);
        }

        protected virtual string FormatDecimal(decimal dValue)
        {
            return dValue.ToString(oFormatInfo);
        }

        /// <summary>
        /// Each check matches only its exact boxed type, so a boxed nullable arrives as its
        /// underlying type or as null; the first match returns the result of that type's Format
        /// method.
        /// </summary>
        public string FormatValue(object oValue)
        {
            // A null reference yields an empty string, not NULL; only DBNull produces the NULL
            // keyword.
            if (oValue == null)
                return string.Empty;

            if (oValue is SByte)
                return FormatSByte((SByte)oValue);
            if (oValue is Byte)
                return FormatByte((Byte)oValue);
            if (oValue is UInt16)
                return FormatUInt16((UInt16)oValue);
            if (oValue is Int16)
                return FormatInt16((Int16)oValue);
            if (oValue is UInt32)
                return FormatUInt32((UInt32)oValue);
            if (oValue is Int32)
                return FormatInt32((Int32)oValue);
            if (oValue is UInt64)
                return FormatUInt64((UInt64)oValue);
            if (oValue is Int64)
                return FormatInt64((Int64)oValue);
            if (oValue is Char)
                return FormatChar((Char)oValue);
            if (oValue is Single)
                return FormatSingle((Single)oValue);
            if (oValue is Double)
                return FormatDouble((Double)oValue);
            if (oValue is decimal)
                return FormatDecimal((decimal)oValue);
            if (oValue is DateTime)
                return FormatDate((DateTime)oValue);
            if (oValue is Boolean)
                return FormatBoolean((Boolean)oValue);
            if (oValue is string)
                return FormatString((string)oValue);

            if (oValue is DBNull)
                return FormatDBNull();

            // Types without a check, such as Guid or byte arrays, fail here instead of being
            // written in some default form.
            throw new InvalidOperationException("Unsupported type");
        }

        /// <summary>
        /// Fornisce in automatico l'operatore con cui comparare un valore per eguaglianza
        /// </summary>
        public virtual ConditionModes GetEqualsConditionMode(Type oType)
        {
            // Strings are compared with LIKE, so % and _ in the value act as wildcards; every
            // other type uses =.
            if (oType == typeof(string))
                return ConditionModes.Like;
            else
                return ConditionModes.Equals;
        }
        #endregion
    }
}
