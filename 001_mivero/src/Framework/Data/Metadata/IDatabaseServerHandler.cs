using System.Collections.Generic;
using MiveRo.Framework.Data.Utility;

namespace MiveRo.Framework.Data.Metadata
{
    /// <summary>
    /// Finds, installs and prepares database servers, and checks connection strings.
    /// </summary>
    public interface IDatabaseServerHandler
    {
        /// <summary>
        /// Get a list of all compatible database servers running local.
        /// </summary>
        List<DatabaseServer> EnumLocalServers ();
        /// <summary>
        /// Get a list of all compatible database servers running somewhere in the network
        /// (depends on server capabilities).
        /// </summary>
        List<DatabaseServer> EnumNetworkServers ();

        /// <summary>
        /// Installs a new server that's not still installed.
        /// </summary>
        /// <returns>A new valid connection string to connect to it.</returns>
        string InstallServer(DatabaseServer oServer);

        /// <summary>
        /// Executes a DB script o the specified database server.
        /// </summary>
        bool ExecuteScript(DatabaseServer oServer, DbScript oDbScript, string sDbScriptBasePath);

        /// <summary>
        /// Tests a connection to a database server trough a connection string.
        /// </summary>
        bool TestConnectionString(string sConnectionString);

        /// <summary>
        /// Prorpietà di settaggio dello script splitter dell'implementation.
        /// </summary>
        string ScriptSplitterTag { get; set; }
    }
}
