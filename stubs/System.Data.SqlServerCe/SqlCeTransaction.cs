// Stand-in for SQL Server Compact's SqlCeTransaction (SQL Server Compact is Windows-only).
// It hands the work to a SQLite transaction (Mono.Data.Sqlite).
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeTransaction : DbTransaction
    {
        private readonly SqlCeConnection m_oConnection;

        internal SqliteTransaction Inner { get; }

        internal SqlCeTransaction(SqlCeConnection oConnection, SqliteTransaction oInner)
        {
            m_oConnection = oConnection;
            Inner = oInner;
        }

        protected override DbConnection DbConnection => m_oConnection;

        public override IsolationLevel IsolationLevel => Inner.IsolationLevel;

        public override void Commit()
        {
            Inner.Commit();
        }

        public override void Rollback()
        {
            Inner.Rollback();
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
