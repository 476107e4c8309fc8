/*
 * Adapts DbFormatter to SQL Server: bracket-delimited names, "@" parameter prefixes, UPPER for
 * case-insensitive matching and dates wrapped in CONVERT. The two type maps take a SQL Server type
 * name such as "nvarchar(50)", upper-case it and test it for known substrings in a fixed order.
 * The first match wins, and any length or precision suffix is ignored.
 */
using System;
using System.Data;

namespace MiveRo.Framework.Data.SqlServer
{
    /// <summary>
    /// Implementazioni derivate per SqlServer
    /// </summary>
    public class SqlFormatter : DbFormatter
    {
        public override string ParameterPrefix
        {
            get { return "@"; }
        }

        public override string ParameterPrefixText
        {
            get { return "@";  }
        }

        public override string OpeningTag
        {
            get { return "["; }
        }
        public override string ClosingTag
        {
            get {  return "]"; }
        }

        public override string UpperFunc
        {
            get { return "UPPER"; }
        }

        protected override string FormatDate(DateTime dtValue)
        {
            // Style 126 tells CONVERT to read the ISO 8601 text produced by "s", so the date is
            // parsed the same way whatever the server's language or date-format settings.
            return string.Format("CONVERT(datetime,'{0}',126)", dtValue.ToString("s"));
        }

        /// <summary>
        /// Unicode types are told apart by the letter N: "NVARCHAR(50)" contains CHAR and N and
        /// maps to String, while "VARCHAR(50)" maps to AnsiString; NTEXT is likewise tested before
        /// TEXT. SMALLDATETIME contains DATETIME, so it also maps to DateTime.
        /// </summary>
        public override DbType GetDbType(string sType)
        {
            // A null type name throws here; upper-casing makes the substring tests
            // case-insensitive.
            sType = sType.ToUpper();
            // Kept when no substring matches, as for DATE or TIME, which contain neither DATETIME
            // nor any other listed name.
            DbType oResult = DbType.VarNumeric;

            // BIGINT, TINYINT and SMALLINT are tested before INT because each contains "INT";
            // testing INT first would turn them all into Int32.
            if (sType.Contains("BIGINT"))
                oResult = DbType.Int64;
            else if (sType.Contains("TINYINT"))
                oResult = DbType.Byte;
            else if (sType.Contains("SMALLINT"))
                oResult = DbType.Int16;
            else if (sType.Contains("INT"))
                oResult = DbType.Int32;
            else if (sType.Contains("DECIMAL"))
                oResult = DbType.Decimal;
            else if (sType.Contains("MONEY"))
                oResult = DbType.Currency;
            else if (sType.Contains("NUMERIC"))
                oResult = DbType.Decimal;
            else if (sType.Contains("FLOAT"))
                oResult = DbType.Double;
            else if (sType.Contains("REAL"))
                oResult = DbType.Single;
            else if (sType.Contains("BIT"))
                oResult = DbType.Boolean;
            else if (sType.Contains("CHAR") && sType.Contains("N"))
                oResult = DbType.String;
            else if (sType.Contains("CHAR"))
                oResult = DbType.AnsiString;
            else if (sType.Contains("NTEXT"))
                oResult = DbType.String;
            else if (sType.Contains("TEXT"))
                oResult = DbType.AnsiString;
            else if (sType.Contains("DATETIME"))
                oResult = DbType.DateTime;
            else if (sType.Contains("IMAGE"))
                oResult = DbType.Binary;
            else if (sType.Contains("BINARY"))
                oResult = DbType.Binary;
            else if (sType.Contains("TIMESTAMP"))
                oResult = DbType.Binary;
            else if (sType.Contains("UNIQUEIDENTIFIER"))
                oResult = DbType.Guid;
            else if (sType.Contains("XML"))
                oResult = DbType.Xml;

            return oResult;
        }

        /// <summary>
        /// Uses the same substring order as GetDbType, but CHAR, TEXT and XML all give string and
        /// REAL gives Double. bNullable picks Nullable&lt;T&gt; for value types, while string and
        /// byte[] are the same in both branches.
        /// </summary>
        public override Type GetSystemType(string sType, bool bNullable)
        {
            sType = sType.ToUpper();
            // Object is returned for any name that matches nothing, whether nullable or not.
            Type oResult = typeof(Object);
            if (bNullable)
            {
                // For example, "int" gives Int32? here and Int32 in the other branch, and
                // "nvarchar(max)" gives string in both.
                if (sType.Contains("BIGINT"))
                    oResult = typeof(Int64?);
                else if (sType.Contains("TINYINT"))
                    oResult = typeof(Byte?);
                else if (sType.Contains("SMALLINT"))
                    oResult = typeof(Int16?);
                else if (sType.Contains("INT"))
                    oResult = typeof(Int32?);
                else if (sType.Contains("DECIMAL"))
                    oResult = typeof(Decimal?);
                else if (sType.Contains("MONEY"))
                    oResult = typeof(Decimal?);
                else if (sType.Contains("NUMERIC"))
                    oResult = typeof(Decimal?);
                else if (sType.Contains("FLOAT"))
                    oResult = typeof(Double?);
                else if (sType.Contains("REAL"))
                    oResult = typeof(Double?);
                else if (sType.Contains("BIT"))
                    oResult = typeof(Boolean?);
                else if (sType.Contains("CHAR"))
                    oResult = typeof(string);
                else if (sType.Contains("TEXT"))
                    oResult = typeof(string);
                else if (sType.Contains("DATETIME"))
                    oResult = typeof(DateTime?);
                else if (sType.Contains("IMAGE"))
                    oResult = typeof(byte[]);
                else if (sType.Contains("BINARY"))
                    oResult = typeof(byte[]);
                else if (sType.Contains("TIMESTAMP"))
                    oResult = typeof(byte[]);
                else if (sType.Contains("UNIQUEIDENTIFIER"))
                    oResult = typeof(Guid?);
                else if (sType.Contains("XML"))
                    oResult = typeof(string);                
            }
            else
            {
                // The same tests in the same order, producing plain value types.
                if (sType.Contains("BIGINT"))
                    oResult = typeof(Int64);
                else if (sType.Contains("TINYINT"))
                    oResult = typeof(Byte);
                else if (sType.Contains("SMALLINT"))
                    oResult = typeof(Int16);
                else if (sType.Contains("INT"))
                    oResult = typeof(Int32);
                else if (sType.Contains("DECIMAL"))
                    oResult = typeof(Decimal);
                else if (sType.Contains("MONEY"))
                    oResult = typeof(Decimal);
                else if (sType.Contains("NUMERIC"))
                    oResult = typeof(Decimal);
                else if (sType.Contains("FLOAT"))
                    oResult = typeof(Double);
                else if (sType.Contains("REAL"))
                    oResult = typeof(Double);
                else if (sType.Contains("BIT"))
                    oResult = typeof(Boolean);
                else if (sType.Contains("CHAR"))
                    oResult = typeof(string);
                else if (sType.Contains("TEXT"))
                    oResult = typeof(string);
                else if (sType.Contains("DATETIME"))
                    oResult = typeof(DateTime);
                else if (sType.Contains("IMAGE"))
                    oResult = typeof(byte[]);
                else if (sType.Contains("BINARY"))
                    oResult = typeof(byte[]);
                else if (sType.Contains("TIMESTAMP"))
                    oResult = typeof(byte[]);
                else if (sType.Contains("UNIQUEIDENTIFIER"))
                    oResult = typeof(Guid);
                else if (sType.Contains("XML"))
                    oResult = typeof(string);                
            }
            return oResult;
        }
    }
}
