/*
 * Adapts the generic DataEntityHandler to SQL Server Compact. It creates the SqlCe connection and
 * the select, insert, update and delete commands, exposes them to the base class through its
 * Db-typed fields, and supplies SqlCe command and parameter factories. Update and Create share one
 * pattern: open the connection if needed, run the command inside a serializable transaction,
 * reread the affected row into the entity, then save contained entities and child lists before
 * committing. In both, an OnUpdating or OnCreating hook can veto the write, which rolls the
 * transaction back.
 */
namespace WorkTrackerLite.CompactDataLayer
{
    #region using directives
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlServerCe;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using mivero.Logger;
    using MiveRo.Framework.Business;
    using MiveRo.Framework.Data.Handlers;
    #endregion

    public class SqlCEDataHandler : DataEntityHandler
    {
        private System.ComponentModel.IContainer components;
        protected SqlCeCommand m_oCmdSelectItems;
        /// <summary>
        /// The single connection that every command of this class is bound to in
        /// InitializeComponent. Update and Create open and close it, so all commands share its
        /// state.
        /// </summary>
        protected SqlCeConnection m_oConnection;
        protected SqlCeCommand m_oCmdUpdate;
        protected SqlCeCommand m_oCmdDelete;
        protected SqlCeCommand m_oCmdInsert;
        protected SqlCeCommand m_oCmdSelect;
        /// <summary>
        /// Questo comando viene utilizzato per rileggere il record appena inserito
        /// </summary>

        protected SqlCeCommand m_oCmdReloadCreated = new SqlCeCommand();

        /// <summary>
        /// Order matters: InitializeComponent creates the SqlCe objects, and InitializeInterfaces
        /// copies them into the base class's Db fields. Only then are the commands and inner
        /// handlers set up, and they may use those fields. A derived class's constructor body runs
        /// after all four steps.
        /// </summary>
        public SqlCEDataHandler()
            : base()
        {
            this.InitializeComponent();
            this.InitializeInterfaces();
            this.InitializeCommands();
            this.InitializeInnerHandlers();
        }

        public SqlCEDataHandler(IContainer container)
            : base()
        {
            // Registering with the container first lets the container dispose this handler along
            // with its other components.
            container.Add(this);
            InitializeComponent();
            InitializeInterfaces();
            this.InitializeCommands();
            this.InitializeInnerHandlers();
        }

        /// <summary>
        /// Points the base class's DbCommand and DbConnection fields at the SqlCe objects so base
        /// logic runs against them; calling it before InitializeComponent would copy nulls.
        /// </summary>
        private void InitializeInterfaces()
        {
            m_oDbCmdSelectItems = m_oCmdSelectItems;
            m_oDbConnection = m_oConnection;
            m_oDbCmdUpdate = m_oCmdUpdate;
            m_oDbCmdDelete = m_oCmdDelete;
            m_oDbCmdInsert = m_oCmdInsert;
            m_oDbCmdSelect = m_oCmdSelect;
        }

        /// <summary>
        /// These factory overrides let base code build commands and parameters of the SqlCe
        /// provider without naming it.
        /// </summary>
        public override DbCommand NewCommand()
        {
            return new SqlCeCommand();
        }

        public override DbParameter NewParameter(string sName, object oValue)
        {
            return new SqlCeParameter(sName, oValue);
        }

        public override void Update(DbCommand oCommand, BusinessEntity oEntity)
        {
            // Old parameters are removed first, so FillParameters below starts from an empty
            // collection on every call.
            base.ClearParameters(oCommand);
            // bClose records whether this call opened the connection, so the finally block closes
            // only a connection it opened and leaves a caller's open connection as it was.
            bool bClose = false;
            string sLogMessage, sMessage;
            try
            {
                // Serializing stays true for the whole operation and is reset in finally,
                // including on cancel and failure.
                oEntity.Serializing = true;
                //
                // Open connection if not open
                //
                if (m_oDbConnection.State == ConnectionState.Closed)
                {
                    bClose = true;
                    OpenConnection();
                }

                // In any state other than Open, for instance if OpenConnection did not open it,
                // the body is skipped and the method returns without running the command.
                if (m_oDbConnection.State == ConnectionState.Open)
                {
                    BeginTransaction(IsolationLevel.Serializable);
                    // Only oCommand is enlisted explicitly, and its Transaction property is also
                    // the flag that finally checks to decide whether to commit.
                    oCommand.Transaction = m_oActiveTransaction;

                    //
                    // Apply update to the ExternalEntities
                    // tra cui la chiave per le entrie che sono parti dell'agregato padre
                    // (vedi esempio Address su Person)
                    //
                    CreateExternalEntities(oEntity);
                    //
                    // Create parameters for the update command
                    //
                    FillParameters(oCommand, oEntity);
                    //
                    // This event must be after the creation of 
                    // the parameters
                    //

                    if (!this.OnUpdating(oEntity))
                    {
                        // Log del comando che create
                        sLogMessage = "DataEntityHandler.Update: (" + this.ToString() + ") Command Text: " + oCommand.CommandText + " Param Count: " + oCommand.Parameters.Count.ToString();

                        VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Data, SeverityLevels.Information, sLogMessage);

                        oCommand.ExecuteNonQuery();
                        ////
                        //// Clear Parameters for populating select
                        ////
                        base.ClearParameters(m_oCmdSelect);
                        // The entity is reread with the single-row select, filled from the same
                        // entity, so the stored values replace the in-memory ones and the entity
                        // is marked Unchanged.
                        FillParameters(m_oCmdSelect, oEntity);

                        m_oReader = m_oCmdSelect.ExecuteReader(CommandBehavior.SingleRow);
                        if (m_oReader != null)
                        {
                            if (m_oReader.Read())
                            {
                                Reader2Entity(m_oReader, oEntity);
                                oEntity.State = EntityState.Unchanged;
                            }
                            else if (base.RaiseConcurrencyException)
                            {
                                // No row back means the record was not found after the update.
                                // With RaiseConcurrencyException set, this exception reaches the
                                // catch block, which rolls back and rethrows. Otherwise the entity
                                // keeps its previous state and no error is raised.
                                throw new DBConcurrencyException();
                            }

                            // The reader is closed and cleared before the hooks and child saves,
                            // so the finally block skips it.
                            m_oReader.Close();
                            m_oReader = null;

                            OnUpdated(oEntity);
                            if (oEntity != null)
                            {
                                // Contained entities and child lists are saved while the
                                // transaction is still open, so a failure thrown here reaches the
                                // catch block and rolls back this handler's transaction.
                                UpdateContainedEnties(oEntity);
                                UpdateChildLists(oEntity);
                            }
                        }
                    }
                    else
                    {
                        // A true result from OnUpdating cancels the write: the transaction is
                        // rolled back and oCommand.Transaction is cleared, so finally does not
                        // commit.
                        VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Data, SeverityLevels.Information, "DataEntityHandler.Update: Comando annullato dall'evento");

                        RollbackTransaction();
                        oCommand.Transaction = null;
                        return;
                    }

                }
            }
            catch (Exception ex)
            {
                // Log dell'Exception 
                sMessage = "DataEntityHandler.Update: Eccezione nell'esecuzione del comando update [" + ToString() + "]";
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Data, SeverityLevels.Error, sMessage, null, ex.ToString(), "Se si tratta di un problema di connessione potrebbero essere stati inizializzati male gli Inner Handlers: vanno prima creati e poi richiamato il metodo base");
                // Clearing Transaction after the rollback keeps finally from committing; the
                // exception is then rethrown to the caller.
                RollbackTransaction();
                oCommand.Transaction = null;
                throw ex;
            }
            finally
            {
                oEntity.Serializing = false;

                //
                // Reader should be closed automatically
                //
                if (m_oReader != null)
                {
                    m_oReader.Close();
                }
                // Only the success path reaches here with a transaction still set, because the
                // cancel and catch paths clear it.
                if (oCommand.Transaction != null)
                {
                    CommitTransaction();
                    oCommand.Transaction = null;
                }
                if (bClose && m_oDbConnection.State == ConnectionState.Open)
                {
                    CloseConnection();
                }
            }
        }

        public override void Create(DbCommand oCommand, BusinessEntity oEntity)
        {
            // A null command is rejected before any connection or transaction work.
            if (oCommand == null)
            {
                throw new InvalidOperationException("Command must be not null");
            }
            base.ClearParameters(oCommand);
            bool bClose = false;
            string sMessage, sLogMessage;
            try
            {
                oEntity.Serializing = true;
                if (m_oDbConnection.State == ConnectionState.Closed)
                {
                    bClose = true;
                    this.OpenConnection();
                }

                //
                // If the connection is open OpenConnection and 
                // CloseConnection don't modify the state
                //
                if (m_oDbConnection.State == ConnectionState.Open)
                {
                    //
                    // Execute commands within a transaction. 
                    //
                    BeginTransaction(IsolationLevel.Serializable);
                    oCommand.Transaction = m_oActiveTransaction;

                    //
                    // Apply create to the ExternalEntities for key retrieve
                    // tra cui la chiave per le entrie che sono parti dell'agregato padre
                    // (vedi esempio Address su Person)
                    //
                    CreateExternalEntities(oEntity);
                    //
                    // Create parameters for the create command
                    //
                    FillParameters(oCommand, oEntity);
                    //
                    // This event must be after the creation of
                    // the parameters
                    //
                    if (!this.OnCreating(oEntity))
                    {
                        sLogMessage = "DataEntityHandler.Create: (" + this.ToString() + ") Command Text: " + oCommand.CommandText + " Param Count: " + oCommand.Parameters.Count.ToString();
                        VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Data, SeverityLevels.Information, sLogMessage);

                        oCommand.ExecuteNonQuery();
                        // The insert is followed by m_oCmdReloadCreated, whose parameters are not
                        // filled here, to load the new row back into the entity.
                        m_oReader = m_oCmdReloadCreated.ExecuteReader(CommandBehavior.SingleRow);

                        if (m_oReader != null)
                        {
                            if (m_oReader.Read())
                            {
                                Reader2Entity(m_oReader, oEntity);
                                oEntity.State = EntityState.Unchanged;
                            }
                            else
                            {
                                // Unlike Update, a missing reread row is only logged as a warning.
                                // The entity keeps its current state and the create still commits.
                                sLogMessage = "DataEntityHandler.Create: non è stato possibile rileggere il record appena inserito; Entità: " + oEntity.ToString();
                                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Data, SeverityLevels.Warning, sLogMessage, null, "Potrebbe mancare la rilettura dell'entità in coda alla query di inserimento", "Potrebbe essere fallito l'inserimento", "La read non e' in grado di rileggere l'entità inserita");
                            }
                            m_oReader.Close();
                            m_oReader = null;
                            this.OnCreated(oEntity);
                            if (oEntity != null)
                            {
                                UpdateContainedEnties(oEntity);
                                // Child lists are created, not updated, under the same transaction
                                // before the commit in finally.
                                CreateChildLists(oEntity);
                            }
                        }
                    }
                    else
                    {
                        sMessage = "DataEntityHandler.Create: Operazione annullata dall'evento Inserting";
                        VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Data, SeverityLevels.Information, sMessage);
                        // OnCreating returned true, so the create is cancelled; rolling back and
                        // clearing Transaction keeps finally from committing.
                        RollbackTransaction();
                        oCommand.Transaction = null;
                        return;
                    }
                }
            }
            catch (Exception e)
            {
                sMessage = "DataEntityHandler.Create: Eccezione nell'esecuzione del comando create [" + ToString() + "]";
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Data, SeverityLevels.Error, sMessage, null, e.ToString(), "Se si tratta di un problema di connessione potrebbero essere stati inizializzati male gli Inner Handlers: vanno prima creati e poi richiamato il metodo base");
                RollbackTransaction();
                oCommand.Transaction = null;
                throw e;
            }
            finally
            {
                oEntity.Serializing = false;
                //
                // Reader should be closed automatically
                //
                if (m_oReader != null)
                {
                    m_oReader.Close();
                }

                if (oCommand.Transaction != null)
                {
                    CommitTransaction();
                    oCommand.Transaction = null;
                }

                if (bClose && m_oDbConnection.State == ConnectionState.Open)
                {
                    this.CloseConnection();
                }
            }

        }

        /// <summary>
        /// Disposes designer components only on an explicit dispose, then defers to
        /// DataEntityHandler.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            //
            // Default implementation
            //
            base.Dispose(disposing);
        }

        /// <summary>
        /// All five commands are plain-text commands bound to the one m_oConnection created here;
        /// no connection string is set in this method.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_oCmdSelectItems = new System.Data.SqlServerCe.SqlCeCommand();
            this.m_oCmdUpdate = new System.Data.SqlServerCe.SqlCeCommand();
            this.m_oCmdDelete = new System.Data.SqlServerCe.SqlCeCommand();
            this.m_oCmdInsert = new System.Data.SqlServerCe.SqlCeCommand();
            this.m_oCmdSelect = new System.Data.SqlServerCe.SqlCeCommand();
            this.m_oConnection = new System.Data.SqlServerCe.SqlCeConnection();
            // 
            // m_oCmdSelectItems
            // 
            this.m_oCmdSelectItems.CommandType = System.Data.CommandType.Text;
            this.m_oCmdSelectItems.Connection = this.m_oConnection;
            // 
            // m_oCmdUpdate
            // 
            this.m_oCmdUpdate.CommandType = System.Data.CommandType.Text;
            this.m_oCmdUpdate.Connection = this.m_oConnection;
            // 
            // m_oCmdDelete
            // 
            this.m_oCmdDelete.CommandType = System.Data.CommandType.Text;
            this.m_oCmdDelete.Connection = this.m_oConnection;
            // 
            // m_oCmdInsert
            // 
            this.m_oCmdInsert.CommandType = System.Data.CommandType.Text;
            this.m_oCmdInsert.Connection = this.m_oConnection;
            // 
            // m_oCmdSelect
            // 
            this.m_oCmdSelect.CommandType = System.Data.CommandType.Text;
            this.m_oCmdSelect.Connection = this.m_oConnection;

        }
    }

}
