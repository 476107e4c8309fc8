// Stand-in for SQL Server Compact's SqlCeDataReader (SQL Server Compact is Windows-only).
// It reads from a SQLite reader (Mono.Data.Sqlite). SQLite gives Int64 for INTEGER keys and for
// SUM/COUNT; SQL CE gives Int32, and the framework assigns values to int properties without
// conversion, so an Int64 that fits is handed out as Int32. The declared column types give
// Int32 (INT), Double (FLOAT), Boolean (BIT), DateTime (DATETIME), String and byte[] (BINARY).
using System.Collections;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeDataReader : DbDataReader
    {
        private readonly SqliteCommand m_oCommand;
        private readonly SqliteDataReader m_oInner;

        internal SqlCeDataReader(SqliteCommand oCommand, SqliteDataReader oInner)
        {
            m_oCommand = oCommand;
            m_oInner = oInner;
        }

        internal static object Narrow(object oValue)
        {
            // A BIGINT column whose values fit in Int32 also comes out as Int32 here, while SQL
            // Server Compact returns Int64 for BIGINT.
            if (oValue is long lValue && lValue >= int.MinValue && lValue <= int.MaxValue)
            {
                return (int)lValue;
            }
            return oValue;
        }

        public override object GetValue(int ordinal)
        {
            return Narrow(m_oInner.GetValue(ordinal));
        }

        public override Type GetFieldType(int ordinal)
        {
            Type oType = m_oInner.GetFieldType(ordinal);
            // Any column that SQLite reports as Int64 is reported as Int32 here, including a
            // BIGINT column, for which SQL Server Compact reports Int64.
            return oType == typeof(long) ? typeof(int) : oType;
        }

        public override int GetInt32(int ordinal)
        {
            return Convert.ToInt32(m_oInner.GetValue(ordinal));
        }

        public override int GetValues(object[] values)
        {
            int iCount = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < iCount; i++)
            {
                values[i] = GetValue(i);
            }
            return iCount;
        }

        public override object this[int ordinal] => GetValue(ordinal);

        public override object this[string name] => GetValue(GetOrdinal(name));

        public override void Close()
        {
            m_oInner.Close();
            m_oCommand.Dispose();
        }

        public override int Depth => m_oInner.Depth;

        public override int FieldCount => m_oInner.FieldCount;

        public override bool HasRows => m_oInner.HasRows;

        public override bool IsClosed => m_oInner.IsClosed;

        public override int RecordsAffected => m_oInner.RecordsAffected;

        public override bool Read() => m_oInner.Read();

        public override bool NextResult() => m_oInner.NextResult();

        public override string GetName(int ordinal) => m_oInner.GetName(ordinal);

        public override int GetOrdinal(string name) => m_oInner.GetOrdinal(name);

        public override string GetDataTypeName(int ordinal) => m_oInner.GetDataTypeName(ordinal);

        public override bool IsDBNull(int ordinal) => m_oInner.IsDBNull(ordinal);

        public override bool GetBoolean(int ordinal) => m_oInner.GetBoolean(ordinal);

        public override byte GetByte(int ordinal) => m_oInner.GetByte(ordinal);

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
            => m_oInner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);

        public override char GetChar(int ordinal) => m_oInner.GetChar(ordinal);

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
            => m_oInner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);

        public override DateTime GetDateTime(int ordinal) => m_oInner.GetDateTime(ordinal);

        public override decimal GetDecimal(int ordinal) => m_oInner.GetDecimal(ordinal);

        public override double GetDouble(int ordinal) => m_oInner.GetDouble(ordinal);

        public override float GetFloat(int ordinal) => m_oInner.GetFloat(ordinal);

        public override Guid GetGuid(int ordinal) => m_oInner.GetGuid(ordinal);

        public override short GetInt16(int ordinal) => m_oInner.GetInt16(ordinal);

        public override long GetInt64(int ordinal) => m_oInner.GetInt64(ordinal);

        public override string GetString(int ordinal) => m_oInner.GetString(ordinal);

        public override DataTable GetSchemaTable() => m_oInner.GetSchemaTable();

        public override IEnumerator GetEnumerator() => new DbEnumerator(this);
    }
}
