// Stand-in for SQL Server Compact's SqlCeCommand (SQL Server Compact is Windows-only).
// Each execution builds a SQLite command (Mono.Data.Sqlite) from the text, with the SQL CE
// forms that part 005 writes turned into SQLite ones, and binds the parameters by name.
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeCommand : DbCommand
    {
        private SqlCeConnection m_oConnection;
        private SqlCeTransaction m_oTransaction;
        private readonly SqlCeParameterCollection m_oParameters = new SqlCeParameterCollection();

        public override string CommandText { get; set; } = "";

        public override int CommandTimeout { get; set; }

        /// <summary>
        /// Stored but never read: every command runs as SQL text, whereas SQL Server Compact also
        /// runs TableDirect commands by opening the named table.
        /// </summary>
        public override CommandType CommandType { get; set; } = CommandType.Text;

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        public new SqlCeParameterCollection Parameters => m_oParameters;

        protected override DbParameterCollection DbParameterCollection => m_oParameters;

        protected override DbConnection DbConnection
        {
            get { return m_oConnection; }
            set { m_oConnection = (SqlCeConnection)value; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return m_oTransaction; }
            set { m_oTransaction = (SqlCeTransaction)value; }
        }

        /// <summary>
        /// "@@IDENTITY" becomes last_insert_rowid(); "= 'False'" / "= 'True'" against a bit column
        /// become "= 0" / "= 1", since SQLite keeps bits as integers.
        /// </summary>
        private static string ToSqlite(string sText)
        {
            sText = Regex.Replace(sText, "@@IDENTITY", "last_insert_rowid()", RegexOptions.IgnoreCase);
            return Regex.Replace(sText, @"(=|<>)\s*'(True|False)'",
                m => m.Groups[1].Value + " " + (string.Equals(m.Groups[2].Value, "True", StringComparison.OrdinalIgnoreCase) ? "1" : "0"),
                RegexOptions.IgnoreCase);
        }

        private SqliteCommand CreateSqliteCommand()
        {
            // With no connection set this throws NullReferenceException, where SQL Server Compact
            // throws InvalidOperationException.
            SqliteCommand oCommand = new SqliteCommand(ToSqlite(CommandText), m_oConnection.Inner);
            if (m_oTransaction != null)
            {
                oCommand.Transaction = m_oTransaction.Inner;
            }
            foreach (SqlCeParameter oParameter in m_oParameters)
            {
                oCommand.Parameters.Add(new SqliteParameter(oParameter.ParameterName, oParameter.Value ?? DBNull.Value));
            }
            return oCommand;
        }

        public override int ExecuteNonQuery()
        {
            using (SqliteCommand oCommand = CreateSqliteCommand())
            {
                return oCommand.ExecuteNonQuery();
            }
        }

        public override object ExecuteScalar()
        {
            using (SqliteCommand oCommand = CreateSqliteCommand())
            {
                return SqlCeDataReader.Narrow(oCommand.ExecuteScalar());
            }
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            SqliteCommand oCommand = CreateSqliteCommand();
            return new SqlCeDataReader(oCommand, oCommand.ExecuteReader(behavior));
        }

        protected override DbParameter CreateDbParameter()
        {
            return new SqlCeParameter(null, null);
        }

        /// <summary>
        /// Does nothing, unlike SQL Server Compact, which prepares the command on the data source.
        /// </summary>
        public override void Prepare()
        {
        }

        public override void Cancel()
        {
        }
    }
}
