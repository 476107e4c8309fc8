// Stand-in for SQL Server Compact's SqlCeParameter (SQL Server Compact is Windows-only).
// It only holds name and value; SqlCeCommand binds them by name to a SQLite command.
using System.Data;
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    public class SqlCeParameter : DbParameter
    {
        public SqlCeParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        public SqlCeParameter(string parameterName, SqlDbType dbType, int size)
        {
            ParameterName = parameterName;
            DbType = ToDbType(dbType);
            Size = size;
        }

        /// <summary>The DbType of each SqlDbType that part 005 declares.</summary>
        private static DbType ToDbType(SqlDbType eType)
        {
            switch (eType)
            {
                case SqlDbType.Int: return DbType.Int32;
                case SqlDbType.Bit: return DbType.Boolean;
                case SqlDbType.Float: return DbType.Double;
                case SqlDbType.DateTime: return DbType.DateTime;
                case SqlDbType.Timestamp: return DbType.Binary;
                // Any SqlDbType not listed, such as BigInt or Real, becomes String in this stub,
                // while SQL Server Compact keeps a matching type such as Int64 or Single.
                default: return DbType.String;
            }
        }

        public override DbType DbType { get; set; } = DbType.String;

        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;

        public override bool IsNullable { get; set; }

        public override string ParameterName { get; set; }

        public override int Size { get; set; }

        public override string SourceColumn { get; set; } = "";

        public override bool SourceColumnNullMapping { get; set; }

        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;

        public override object Value { get; set; }

        public override void ResetDbType()
        {
            DbType = DbType.String;
        }
    }
}
