using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.OracleClient;
using System.Data.SqlClient;
using System.IO;
using mivero.Logger;
using MiveRo.Framework.Data.Utility;
using MiveRo.Framework.Data.Metadata;



namespace MiveRo.Framework.Data.Handlers
{
    /// <summary>
    /// The base class never creates a connection or command. A derived class must assign
    /// m_oDbConnection and m_oDbCommand, otherwise every operation logs a warning and returns
    /// false.
    /// </summary>
    public class ServerDatabaseHandler : IDatabaseServerHandler
    {
        #region Attributi

        protected DbConnection  m_oDbConnection;
        protected DbCommand     m_oDbCommand;
        /// <summary>
        /// When this is empty, each script file is sent as one single command.
        /// </summary>
        protected string        m_sScriptSplitterTag = "";

        #endregion

        #region Metodi pubblici
        public string ScriptSplitterTag
        {
            get { return m_sScriptSplitterTag; }
            set { m_sScriptSplitterTag = value; }
        }
        #region IDatabaseServerHandler Members

        /// <summary>
        /// Esegue l'enumerazione dei server disponibili in locale
        /// </summary>
        /// <returns>Lista di server trovati</returns>
        public virtual List<DatabaseServer> EnumLocalServers()
        {
            return new List<DatabaseServer>();
        }

        /// <summary>
        /// Esegue l'enumerazione dei server di rete disponibili
        /// </summary>
        /// <returns>Lista di server trovati</returns>
        public virtual List<DatabaseServer> EnumNetworkServers()
        {
            return new List<DatabaseServer>();
        }

        public virtual string InstallServer(DatabaseServer oServer)
        {
            return "";            
        }


        /// <summary>
        /// Verifica che la stringa di connessione passata sia funzionante
        /// </summary>
        /// <param name="sConnectionString">Stringa da testare</param>
        /// <returns>Vero se la connection string è valida</returns>
        public virtual bool TestConnectionString(string sConnectionString)
        {
            if (m_oDbConnection == null)
            {
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Warning, "ServerDatabaseHandler.TestConnectionString: la connection è null: impossibile proseguire", null, "Usare una classe derivata che istanzi correttametne la connessione");
                return false;
            }
            if (string.IsNullOrEmpty(sConnectionString))
            {
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Warning, "ServerDatabaseHandler.TestConnectionString: la connection string è null: torno false", null);
                return false;
            }
            try
            {
                try
                {
                    // This overwrites the connection string of the shared connection instance, so
                    // whatever connection string ExecuteScript set on it is replaced.
                    m_oDbConnection.ConnectionString = sConnectionString;
                    m_oDbConnection.Open();
                }
                catch (Exception ex)
                {
                    VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Warning, "ServerDatabaseHandler.TestConnectionString: la connection string ha scatenato una eccezione: torno false", null, ex.ToString());
                    return false;
                }
            }
            finally
            {
                // The connection is closed only if Open succeeded. A failed Open leaves nothing to
                // close.
                if (m_oDbConnection != null && m_oDbConnection.State == ConnectionState.Open)
                {
                    m_oDbConnection.Close();
                }
            }
            // True is reached only when Open did not throw. No command is executed during the
            // test.
            return true;
		}

        /// <summary>
        /// Esegue la lista di script passati nel database indicato
        /// </summary>
        /// <param name="oServer">Server fisico da popolare</param>
        /// <param name="oDbScript">Lista degli script da eseguire</param>
        /// <param name="sDbScriptBasePath">Percorso fisico sl server in cui sono contenuti gli script</param>
        /// <remarks>
        /// sDbScriptBasePath è un percorso di cartella fisica sul server a cui appendere <see cref="DatabaseServer.DatabaseScripts"/>
        /// questo permette di memorizzare la lista script da installare nell'oggetto per poi andarlo a leggere dalla cartella su disco
        /// </remarks> 
        public bool ExecuteScript(DatabaseServer oServer, DbScript oDbScript, string sDbScriptBasePath)
        {
            if (oServer == null || oDbScript == null)
            {
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Warning, "ServerDatabaseHandler.ExecuteScript: il server e/o lo script sono null: torno false", null);
                return false;
            }
            if (string.IsNullOrEmpty(oServer.ConnectionString))
            {
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Warning, "ServerDatabaseHandler.ExecuteScript: la connection string è null: torno false", null);
                return false;
            }
            if (m_oDbConnection == null)
            {
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Warning, "ServerDatabaseHandler.ExecuteScript: la connection è null: impossibile proseguire", null, "Usare una classe derivata che istanzi correttametne la connessione");
                return false;
            }
            if (m_oDbCommand == null)
            {
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Warning, "ServerDatabaseHandler.ExecuteScript: il comando è null: impossibile proseguire", null, "Usare una classe derivata che istanzi correttametne il comando");
                return false;
            }
            try
            {
                // One connection stays open for every file and statement. The commands run without
                // a transaction, so statements executed before a failure stay applied.
                m_oDbConnection.ConnectionString = oServer.ConnectionString;
                m_oDbConnection.Open();
                m_oDbCommand.Connection = m_oDbConnection;

                foreach (string sFile in oDbScript.StatementFiles)
                {
                     VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Info, "ServerDatabaseHandler.UpdateDatabase: file: " + sFile, null);
                    
                    // leggo il file come stringa 
                    string sQueryText = ReadSQLFile(sDbScriptBasePath, sFile);

                    // controllo che la stringa non sia nulla
                    if (!string.IsNullOrEmpty(sQueryText))
                    {
                        // splitto in base ai caratteri dati esplicitamente
                        string[] oStatemments = null;
                        if (!string.IsNullOrEmpty(m_sScriptSplitterTag))
                        {
                            // RemoveEmptyEntries drops empty pieces, for example a separator at
                            // the end of the file, but whitespace-only pieces are still sent as
                            // commands.
                            oStatemments = sQueryText.Split(new string[] { m_sScriptSplitterTag }, StringSplitOptions.RemoveEmptyEntries);
                        }
                        else
                        {
                            oStatemments = new string[] { sQueryText };
                        }

                        // Statements run in file order. The first one that throws aborts all
                        // remaining statements and files, and the method returns false.
                        for (int i=0;i< oStatemments.Length;i++ )
                        {
                            string sQuery = oStatemments[i];
                            // creo la query e l'eseguo
					        m_oDbCommand.CommandText = sQuery;
					        m_oDbCommand.CommandType = CommandType.Text;
					        m_oDbCommand.ExecuteNonQuery();
					        VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Info, "ServerDatabaseHandler.UpdateDatabase: query eseguita ", null, sQuery);
                        }
				    }
				    else
				    {
                        VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Warning, "ServerDatabaseHandler.UpdateDatabase: lo Statement è null, query NON eseguita", null);
				    }
                }
            }
            catch (Exception ex)
            {
                // eccezione interna
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Exception, "ServerDatabaseHandler.UpdateDatabase: Eccezione", null, ex.ToString());
                return false;
            }
            finally
            {
                if (m_oDbConnection != null && m_oDbConnection.State == ConnectionState.Open)
                {
                    m_oDbConnection.Close();
                }
            }
            return true;
		}

        /// <summary>
        /// Sot-metodo di utilità per la lettura degli script
        /// </summary>
        /// <param name="sDbScriptBasePath">Percorso fisico sl server in cui sono contenuti gli script</param>
        /// <param name="sFile">Nome del file che contiene lo script</param>
        /// <returns>La conitenuto del file</returns>
        /// <remarks>
        /// sDbScriptBasePath è un percorso di cartella fisica sul server a cui appendere <see cref="DatabaseServer.DatabaseScripts"/>
        /// questo permette di memorizzare la lista script da installare nell'oggetto per poi andarlo a leggere dalla cartella su disco
        /// </remarks> 
        public string ReadSQLFile(string sDbScriptBasePath, string sFile)
        {
            if (string.IsNullOrEmpty(sFile))
            {
                return null;
            }

            if (string.IsNullOrEmpty(sDbScriptBasePath))
            {
                return null;
            }
            // Only newline, tab and space are trimmed, so a trailing '\r' from a Windows-split
            // list stays in the name and the file will not be found.
            sFile = sFile.Trim(new char[]{'\n','\t',' '});

            // A backslash separator is added only when missing. "C:\Scripts" plus "a.sql" gives
            // "C:\Scripts\a.sql".
            if (sDbScriptBasePath.EndsWith("\\"))
            {
                sFile = sDbScriptBasePath + sFile;
            }
            else
            {
                sFile = sDbScriptBasePath + "\\" + sFile;
            }

            // A missing file returns null rather than throwing, so the caller decides whether to
            // skip it.
            if (!File.Exists(sFile))
            {
                mivero.Logger.LogListener.Log("ServerDatabaseHandler.ReadSQLFile: il file " + sFile + " non esiste, torno null");
                return null;
            }

            mivero.Logger.LogListener.Log("ServerDatabaseHandler.ReadSQLFile: apro il file " + sFile);
            // The whole file is read into memory at once and the reader is disposed even if
            // reading throws.
            using (TextReader oReader = File.OpenText(sFile))
            {
                string sData = oReader.ReadToEnd();

                return sData;
            }
        }

        #endregion
        #endregion
    }
}
