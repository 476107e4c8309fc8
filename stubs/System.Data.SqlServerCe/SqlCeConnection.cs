// Stand-in for SQL Server Compact's SqlCeConnection (SQL Server Compact is Windows-only).
// It hands the work to a SQLite connection (Mono.Data.Sqlite); the .sdf file is a SQLite database.
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeConnection : DbConnection
    {
        private string m_sConnectionString = "";

        internal SqliteConnection Inner { get; } = new SqliteConnection();

        public override string ConnectionString
        {
            get { return m_sConnectionString; }
            set
            {
                m_sConnectionString = value ?? "";
                Inner.ConnectionString = ToSqlite(m_sConnectionString);
            }
        }

        /// <summary>
        /// "Data Source=C:\dir\CompactDb\wtlcompact.sdf;Persist Security Info=False;" becomes
        /// "Data Source=C:/dir/CompactDb/wtlcompact.sdf;FailIfMissing=True": forward slashes, the
        /// keyword SQLite does not know is dropped, and a missing file is refused, as SQL Server
        /// Compact refuses it, instead of being created.
        /// </summary>
        private static string ToSqlite(string sConnectionString)
        {
            DbConnectionStringBuilder oBuilder = new DbConnectionStringBuilder();
            oBuilder.ConnectionString = sConnectionString;
            oBuilder.Remove("Persist Security Info");
            if (oBuilder.ContainsKey("Data Source"))
            {
                oBuilder["Data Source"] = oBuilder["Data Source"].ToString().Replace('\\', '/');
            }
            oBuilder["FailIfMissing"] = true;
            return oBuilder.ConnectionString;
        }

        public override string Database => Inner.Database;

        public override string DataSource => Inner.DataSource;

        public override string ServerVersion => Inner.ServerVersion;

        public override ConnectionState State => Inner.State;

        public override void Open()
        {
            Inner.Open();
        }

        public override void Close()
        {
            Inner.Close();
        }

        public override void ChangeDatabase(string databaseName)
        {
            Inner.ChangeDatabase(databaseName);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return new SqlCeTransaction(this, Inner.BeginTransaction(isolationLevel));
        }

        protected override DbCommand CreateDbCommand()
        {
            SqlCeCommand oCommand = new SqlCeCommand();
            oCommand.Connection = this;
            return oCommand;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Inner.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
