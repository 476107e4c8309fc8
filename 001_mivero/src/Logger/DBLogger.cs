/*
 * Buffers log messages in memory and writes them in batches to a database table through
 * provider-neutral ADO.NET objects, and reads them back with optional level and date filters. Log
 * adds a message under a lock and calls Flush once the buffer grows past BufferLimit, and Flush
 * inserts each buffered message with the insert command. Nothing in this class assigns the
 * connection or the three commands, so they must be set before Flush or GetList is used. After
 * they are set, InitializeCommands fills in their SQL and connection. Disposing or finalizing
 * flushes whatever is still buffered.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;

namespace mivero.Logger
{
    public class DBLogger : ILogger, IDisposable
    {
        protected string m_sConnectionString;
        /// <summary>
        /// Shared by all three commands. Flush always closes it when done, while GetList closes it
        /// only if GetList opened it.
        /// </summary>
        protected DbConnection m_oDbConnection;
        protected DbCommand m_oInsertCommand;
        protected DbCommand m_oReadCommand;
        protected DbCommand m_oDeleteCommand;
        protected Boolean m_bDisposed;


        /// <summary>
        /// A message passes the filter in Log when its numeric level is at or below this value.
        /// </summary>
        protected LogLevels m_oApplicationLogLevel = LogLevels.VerboseLog;
        public LogLevels ApplicationLogLevel
        {
            get
            {
                return m_oApplicationLogLevel;
            }
            set
            {
                m_oApplicationLogLevel = value;
            }
        }

        public string ConnectionString
        {
            get { return m_sConnectionString; }
            set { m_sConnectionString = value; }
        }

        protected string m_sTableName = "LogMessages";
        public string TableName
        {
            get { return m_sTableName; }
            set 
            { 
                m_sTableName = value;
                // Changing the table name rewrites the SQL of any commands that are already
                // assigned, so they never point at the old table.
                InitializeCommands();
            }
        }

        protected int m_iBufferLimit = 10;
        public int BufferLimit
        {
            get
            {
                return m_iBufferLimit;
            }
            set
            {
                m_iBufferLimit = value;
            }
        }

        protected List<LogMessage> m_aoMessagesBuffer = new List<LogMessage>();
        /// <summary>
        /// Returns the live list rather than a copy, so callers see pending messages and can change
        /// them.
        /// </summary>
        public List<LogMessage> MessagesBuffer
        {
            get
            {
                return m_aoMessagesBuffer;
            }
        }


        public DBLogger()
        {
        }
 

        /// <summary>
        /// Skips any command that is still null, so calling this before the commands exist leaves
        /// them untouched. The read query compares LogLevel with &lt;=, so passing level 2 returns
        /// rows with levels 0 to 2, and a DBNull parameter turns its filter off.
        /// </summary>
        protected virtual void InitializeCommands()
        {
            if (m_oInsertCommand != null)
            {
                m_oInsertCommand.CommandText = "INSERT INTO " + m_sTableName + " (Message, LogLevel, LogDateTime) VALUES (@Message, @LogLevel, @LogDateTime)";
                m_oInsertCommand.Connection = this.m_oDbConnection;
            }
            if (m_oDeleteCommand != null)
            {
                m_oDeleteCommand.CommandText = "DELETE FROM " + m_sTableName;
                m_oDeleteCommand.Connection = this.m_oDbConnection;
            }
            if (m_oReadCommand != null)
            {
                m_oReadCommand.CommandText = "SELECT Message, LogLevel, LogDateTime FROM " + m_sTableName + " WHERE (LogLevel <= @LogLevel OR @LogLevel IS NULL) AND (LogDateTime >= @DateFrom OR @DateFrom IS NULL) AND (LogDateTime <= @DateTo OR @DateTo IS NULL)";
                m_oReadCommand.Connection = m_oDbConnection;
            }
        }

        ~DBLogger()
        {
            Dispose(false);
        }

        public void Flush()
        {
            try
            {
                // An empty buffer does not open the connection at all.
                if (m_aoMessagesBuffer.Count > 0)
                {
                    m_oDbConnection.ConnectionString = m_sConnectionString;
                    m_oDbConnection.Open();

                    foreach (LogMessage oLogMessage in m_aoMessagesBuffer)
                    {
                        FillParametersForInsert(oLogMessage);
                        m_oInsertCommand.ExecuteNonQuery();
                    }
                    // Runs only after every insert succeeds. If an insert throws, the whole buffer
                    // stays in place for the next Flush, including rows that were already
                    // inserted.
                    m_aoMessagesBuffer.Clear();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Si è verificata una eccezione durante il Flush " + e.ToString());

            }
            finally
            {
                if (m_oDbConnection != null && m_oDbConnection.State == ConnectionState.Open)
                {
                    m_oDbConnection.Close();
                }
            }
        }

        protected void FillParametersForInsert(LogMessage oLogMessage)
        {
            // Resets every parameter to DBNull first, so extra parameters on the command never
            // carry values from the previous message. The three named parameters must exist, or
            // the indexer lookups below fail.
            foreach (DbParameter dbParameter in m_oInsertCommand.Parameters)
            {
                dbParameter.Value = DBNull.Value;
            }
            m_oInsertCommand.Parameters["@Message"].Value = oLogMessage.Message;
            // The level is stored as its integer value, and the read query and the reader cast in
            // GetList depend on this.
            m_oInsertCommand.Parameters["@LogLevel"].Value = (int)oLogMessage.LogLevel;
            m_oInsertCommand.Parameters["@LogDateTime"].Value = oLogMessage.DateTime;
        }


        public List<LogMessage> GetList()
        {
            // The default filter is level 4, so only messages whose numeric level is 4 or lower
            // are returned.
            List<LogMessage> aoLogMessages = GetList(4);
            return aoLogMessages;
        }
        
        public List<LogMessage> GetList(int iLogLevel)
        {
            List<LogMessage> aoLogMessages = GetList(iLogLevel, null, null);
            return aoLogMessages;
        }
        
        public List<LogMessage> GetList(int iLogLevel, DateTime? oFromDate, DateTime? oToDate)
        {
           List<LogMessage> aoLogMessages;
           aoLogMessages = new List<LogMessage>();
           // Records whether this call opened the connection, so that a connection opened by a
           // caller is left open.
           Boolean bOpened = false;
           try
            {
                // Parameters are filled by position: level, start date, end date. A null date is
                // sent as DBNull. A closed connection is opened here and closed again when done.
                if (m_oDbConnection.State != ConnectionState.Open)
                {
                    m_oDbConnection.ConnectionString = m_sConnectionString;
                    m_oDbConnection.Open();
                    bOpened = true;
                }
                m_oReadCommand.Parameters[0].Value = iLogLevel;
                m_oReadCommand.Parameters[1].Value = oFromDate.HasValue ? (object)oFromDate.Value : DBNull.Value;
                m_oReadCommand.Parameters[2].Value = oToDate.HasValue ? (object)oToDate.Value : DBNull.Value;
                DbDataReader oDbDataReader = m_oReadCommand.ExecuteReader();
                while (oDbDataReader.Read())
                {
                    LogMessage oLogMessage = new LogMessage();
                    oLogMessage.Message = (string)oDbDataReader["Message"];
                    // This is an unboxing cast, so the column value has to come back boxed as the
                    // enum's underlying type.
                    oLogMessage.LogLevel = (LogLevels)oDbDataReader["LogLevel"];
                    oLogMessage.DateTime = (DateTime)oDbDataReader["LogDateTime"];
                    aoLogMessages.Add(oLogMessage);
                }
                return aoLogMessages;
            }
            catch
            {
                Console.WriteLine("Non è stato istanziato il comando per ricavare la lista di log: Utilizzare un comando di lettura del database valido");
                return aoLogMessages;
            }
            finally
            {
                if (bOpened && m_oDbConnection != null && m_oDbConnection.State == ConnectionState.Open)
                {
                    m_oDbConnection.Close();
                }
            }
            
        }

        protected void Dispose(Boolean bDisposing)
        {
            if (!this.m_bDisposed)
            {
                // Runs even from the finalizer, so buffered messages are written one last time
                // before the objects are released.
                Flush();
                // Managed objects are disposed only on the explicit Dispose path, because from the
                // finalizer they may already have been collected.
                if (bDisposing)                     
                {
                   
                    if (this.m_oDbConnection != null)
                    {
                        m_oDbConnection.Dispose();
                    }
                    if (this.m_oDeleteCommand != null)
                    {
                        m_oDeleteCommand.Dispose();
                    }
                    if (this.m_oInsertCommand != null)
                    {
                        m_oInsertCommand.Dispose();
                    }
                    if (this.m_oReadCommand != null)
                    {
                        m_oReadCommand.Dispose();
                    }
                }   
                m_bDisposed = true;
            }
        }


        #region ILogger Members

        public void DebugLog(string sLogMessage)
        {
        }

        public void Log(string sLogMessage, LogLevels oLogLevel)
        {
            // The lock makes the buffer add and the size check one step for concurrent callers.
            // Flush called from here runs inside the same lock.
            lock (this)
            {
                int iLogMessageLogLevel = (int)oLogLevel;
                int iApplicationLogLevel = (int)m_oApplicationLogLevel;
                if (iLogMessageLogLevel <= iApplicationLogLevel)
                {
                    LogMessage oLogMessage = new LogMessage();
                    oLogMessage.Message = sLogMessage;
                    oLogMessage.LogLevel = (LogLevels)iLogMessageLogLevel;
                    oLogMessage.DateTime = DateTime.Now;
                    m_aoMessagesBuffer.Add(oLogMessage);
                    // With the default limit of 10, the eleventh buffered message triggers the
                    // flush, so a batch holds BufferLimit + 1 messages.
                    if (m_aoMessagesBuffer.Count > m_iBufferLimit ) 
                    {
                        Flush();
                    }
                }
            }
        }

        public void ArgumentsLog(string sLogMessage)
        {
            Log(sLogMessage, LogLevels.VerboseLog);
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            // Dispose(true) has already flushed and released everything, so the finalizer does not
            // need to run again.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
