using System;
using System.Data.SqlServerCe;
using System.IO;
using MiveRo.Framework.Data.Handlers;

namespace WorkTrackerLite.Tests
{
    /// <summary>
    /// A fresh compact database in a temp folder, made from the schema that ships beside part 005
    /// (wtlcompact.sql, copied to the output). Its connection string is built as the admin builds
    /// it: "Data Source=" + dir + "\wtlcompact.sdf;Persist Security Info=False;".
    /// </summary>
    public sealed class CompactDb : IDisposable
    {
        private readonly string m_sDir = Path.Combine(Path.GetTempPath(), "wtl-" + Guid.NewGuid().ToString("N"));

        public string ConnectionString { get; }

        public string FilePath => Path.Combine(m_sDir, "wtlcompact.sdf");

        public CompactDb()
        {
            Directory.CreateDirectory(m_sDir);
            File.Create(FilePath).Dispose(); // an empty file is an empty SQLite database
            ConnectionString = "Data Source=" + m_sDir + "\\wtlcompact.sdf;Persist Security Info=False;";
            using (SqlCeConnection oConnection = new SqlCeConnection { ConnectionString = ConnectionString })
            {
                oConnection.Open();
                SqlCeCommand oCommand = new SqlCeCommand { Connection = oConnection };
                oCommand.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "wtlcompact.sql"));
                oCommand.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// A handler as the programs get it: new, then SetConnectionString (inner handlers share its
        /// connection; no handler of 005 reads the EntityHandlers registry).
        /// </summary>
        public T Handler<T>() where T : DataEntityHandler, new()
        {
            T oHandler = new T();
            oHandler.SetConnectionString(ConnectionString);
            return oHandler;
        }

        public void Dispose()
        {
            try { Directory.Delete(m_sDir, true); } catch (IOException) { }
        }
    }
}
