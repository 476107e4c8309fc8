/*
 * Persists business entities through ADO.NET commands kept in non-public DbCommand fields. Reads
 * and writes cascade to contained entities and child collections through inner handlers that share
 * this handler's connection and transaction. Each data method follows one cycle: reset and fill
 * parameters, open the connection if it is closed, begin a Serializable transaction, execute, then
 * commit or roll back and close only a connection it opened itself. Transactions nest through a
 * depth counter on the handler that started them, and enlisted inner handlers never finish them.
 * Rows reach entities through IPropertiesContainer or through cached reflected properties, and
 * Creating, Updating and Deleting subscribers can cancel writes.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.OracleClient;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Text;
using System.IO;
using System.Reflection;

using mivero.Logger;
using MiveRo.Framework.Data.Reflection;
using MiveRo.Framework.Business;
using MiveRo.Framework.Data;
using MiveRo.Framework.Data.Interfaces;
using MiveRo.Framework.Business.EventArgs;
using VSDiagnosticLogger = mivero.Logger.VSDiagnosticLogger;

namespace MiveRo.Framework.Data.Handlers
{
    /// <summary>
    /// Base handler that derived handlers extend by assigning the m_oDbCmd* command fields and a
    /// connection. GetCommandFields, EnlistTransaction and UseExternConnection find non-public
    /// DbCommand fields by reflection, so commands declared in a derived type follow the connection
    /// and transaction without extra wiring. ToolboxItem(false) keeps this component out of the
    /// designer toolbox, even though it can still be added to an IContainer.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class DataEntityHandler : EntityHandler, IDataEntityHandler
    {        
        #region "Members"
        /// <summary>
        /// Child handlers keyed by string. SerializeEntity, ReadContainedEntities and
        /// CreateExternalEntities look them up by an entity type's FullName, so a handler
        /// registered under any other key is invisible to those cascades. Each one is given this
        /// handler's connection and, while a transaction is active, the same transaction.
        /// </summary>
        protected Dictionary<string, DataEntityHandler> m_oInnerHandlers = new Dictionary<string,DataEntityHandler>();

        /// <summary>
        /// Disposed together with this handler in Dispose. Nothing in this class assigns it, so it
        /// stays null unless derived designer code sets it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Backing delegates for the six events below. The On* methods invoke them directly, and
        /// the event accessors combine or remove subscribers while holding a lock on this instance.
        /// </summary>
        private EventHandler<BusinessEntityEventArgs> m_oCreatingHandler;
        private EventHandler<BusinessEntityEventArgs> m_oCreatedHandler;
        private EventHandler<BusinessEntityEventArgs> m_oUpdatingHandler;
        private EventHandler<BusinessEntityEventArgs> m_oUpdatedHandler;
        private EventHandler<BusinessEntityEventArgs> m_oDeletingHandler;
        private EventHandler<BusinessEntityEventArgs> m_oDeletedHandler;
        /// <summary>
        /// Set by Dispose on its first run, so the connection and commands are released only once.
        /// </summary>
        private bool m_bDisposed;
        /// <summary>
        /// When true, Update throws DBConcurrencyException if its command returns no row, and
        /// Delete throws if its scalar is not 1. When false, both carry on and still raise their
        /// completion events.
        /// </summary>
        private bool m_bRaiseConcurrencyException = true;

    /// <summary>
    /// Per-instance cache of each entity type's column properties, filled lazily by
    /// GetColumnProperties. Reader2Entity and FillParameters use it for entities that are not
    /// IPropertiesContainer.
    /// </summary>
    private Dictionary<Type, Dictionary<string, PropertyInfo>> m_oReflectionProperitesCache = new Dictionary<Type, Dictionary<string, PropertyInfo>>();

    /// <summary>
    /// The connection every command runs on. The Connection setter, UseExternConnection and
    /// RestoreInternalConnection each change it and also retarget the command fields.
    /// </summary>
    protected DbConnection m_oDbConnection = null;

        /// <summary>
        /// Default commands used by the overloads that take no command: Update, Delete,
        /// Create(entity), Read(entity, keys) and GetBusinessItems(). If they are unassigned,
        /// Create and Read reject the null command with InvalidOperationException, and
        /// GetBusinessItems returns an empty list.
        /// </summary>
        protected DbCommand m_oDbCmdUpdate = null;
        protected DbCommand m_oDbCmdDelete = null;
        protected DbCommand m_oDbCmdInsert = null;
        protected DbCommand m_oDbCmdSelect = null;
        protected DbCommand m_oDbCmdSelectItems = null;

        /// <summary>
        /// Connection captured when the constructor body runs. RestoreInternalConnection switches
        /// back to it after an external connection has been borrowed.
        /// </summary>
        protected DbConnection m_oOriginalConnection = null;

        /// <summary>
        /// True only on the handler whose BeginTransaction created the current DbTransaction. Only
        /// that handler's Commit and Rollback calls change the depth counter and finish the
        /// transaction.
        /// </summary>
        private bool m_bTransactionOwner = false;
        /// <summary>
        /// Transaction currently applied to every command field. EnlistTransaction sets it, either
        /// from this handler's own BeginTransaction or when a parent handler enlists this one.
        /// </summary>
        protected DbTransaction m_oActiveTransaction = null;
        /// <summary>
        /// Nesting depth of BeginTransaction calls on the owning handler. Example:
        /// TransactionalCommand begins and the depth is 1; its delegate calls Create, which begins
        /// again and makes it 2. Create's commit drops it to 1 without committing, and
        /// TransactionalCommand's commit drops it to 0 and really commits.
        /// </summary>
        private int m_iTrasactionCounter = 0;

        /// <summary>
        /// Reader opened by the latest Read, Create, Update, GetBusinessItems or GetList call.
        /// Commit, Rollback and the data methods' finally blocks close it, so it does not stay open
        /// on the shared connection.
        /// </summary>
        protected DbDataReader m_oReader = null;
        /// <summary>
        /// Created on the first GetHandledType call and holding a single entry under the key
        /// EntityHandled, even when that value is null. As a result the attribute lookup runs once
        /// per instance.
        /// </summary>
        private Dictionary<string, Type> m_oReflectionEntityCache;
        #endregion

        #region "Component Designer generated code"
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion

        #region Events

        /// <summary>
        /// Raised by OnCreating inside Create, after parameters are filled and before the insert
        /// runs. A subscriber that sets Cancel on the event args makes Create roll back and return
        /// without inserting. The Synchronized accessors lock on this instance while adding or
        /// removing a subscriber.
        /// </summary>
        public event EventHandler<BusinessEntityEventArgs> Creating
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_oCreatingHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_oCreatingHandler -= value;
            }
        }

        /// <summary>
        /// Raised by OnCreated after the insert and its re-read, before contained entities and
        /// child lists are written.
        /// </summary>
        public event EventHandler<BusinessEntityEventArgs> Created
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_oCreatedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_oCreatedHandler -= value;
            }
        }

        /// <summary>
        /// Raised by OnUpdating before the update command executes. Setting Cancel makes Update
        /// roll back and return without running the command.
        /// </summary>
        public event EventHandler<BusinessEntityEventArgs> Updating
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_oUpdatingHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_oUpdatingHandler -= value;
            }
        }

        /// <summary>
        /// Raised by OnUpdated after the updated row is re-read, or after an empty result when
        /// RaiseConcurrencyException is false. It fires before contained entities and child lists
        /// are saved.
        /// </summary>
        public event EventHandler<BusinessEntityEventArgs> Updated
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_oUpdatedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_oUpdatedHandler -= value;
            }
        }

        /// <summary>
        /// Raised by OnDeleting after contained entities and child lists have already been
        /// processed and parameters filled. Setting Cancel skips the delete command and rolls back.
        /// </summary>
        public event EventHandler<BusinessEntityEventArgs> Deleting
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_oDeletingHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_oDeletingHandler -= value;
            }
        }

        /// <summary>
        /// Raised by OnDeleted after the delete scalar has been checked, including the case where
        /// the scalar was null.
        /// </summary>
        public event EventHandler<BusinessEntityEventArgs> Deleted
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_oDeletedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_oDeletedHandler -= value;
            }
        }

        #endregion

        #region "Properties"

        /// <summary>
        /// Returns the live dictionary itself, so code in the same assembly that edits it changes
        /// which handlers the cascades reach.
        /// </summary>
        internal Dictionary<string, DataEntityHandler> InnerHandlers
        {
            get { return m_oInnerHandlers; }
        }

        /// <summary>
        /// Registers a child handler under sKey and points it at this handler's current connection.
        /// A handler injected before the connection is assigned therefore holds a null connection
        /// until InitializeInnerHandlers or UseExternConnection runs again. Re-injecting the same
        /// instance under the same key does nothing, not even re-sharing the connection. A
        /// different instance under an existing key throws InvalidOperationException.
        /// </summary>
        public void InjectInnerHandler(string sKey, DataEntityHandler oHandler)
        {
            if (!m_oInnerHandlers.ContainsKey(sKey))
            {
                m_oInnerHandlers.Add(sKey, oHandler);
                oHandler.UseExternConnection(this.m_oDbConnection);
            }
            else
            {
                if (m_oInnerHandlers[sKey] != oHandler)
                {
                    throw new InvalidOperationException("Cannot overwrite existing inner handlers");
                }
            }
        }

        /// <summary>
        /// The setter retargets the DbCommand fields of this handler only. Unlike
        /// UseExternConnection, it leaves inner handlers on whatever connection they had before.
        /// </summary>
        public virtual DbConnection Connection
        {
            get { return m_oDbConnection; }
            set
            {
                //imposto la connessione come richiesto
                List<DbCommand> oFields = GetCommandFields();
                foreach (DbCommand oCommand in oFields)
                {
                    oCommand.Connection = value;
                }
                m_oDbConnection = value;
            }
        }

        public bool RaiseConcurrencyException
        {
            get { return m_bRaiseConcurrencyException; }
            set { m_bRaiseConcurrencyException = value; }
        }

        #endregion

        #region "Constructors"

        /// <summary>
        /// Initializes a new instance of the DataEntityHandler class.
        /// </summary>
        public DataEntityHandler()
            : base()
        {
            //This call is required by the Windows Form Designer.
            this.InitializeComponent();

            //assegno la connessione originale
            this.m_oOriginalConnection = m_oDbConnection;

             // Transaction and reader state start empty, and the depth counter keeps its default
             // of 0 until a transaction begins.
             this.m_bTransactionOwner = false;
            this.m_oActiveTransaction = null;
            this.m_oReader = null;
            // InitializeReflectionCache calls the virtual GetHandledType and NewObject. Overrides
            // in derived handlers therefore run before the derived constructor body has executed
            // and can't rely on state that body sets.
            this.InitializeReflectionCache();
        }

        /// <summary>
        /// Initializes a new instance of the DataEntityHandler class.
        /// </summary>
        public DataEntityHandler(IContainer container)
        {
            //This call is required by the Windows Form Designer.
            container.Add(this);
            // The container, once it holds this component, is what disposes it together with the
            // rest of its components.
            this.InitializeComponent();

            //assegno la connessione originale
            this.m_oOriginalConnection = m_oDbConnection;

             this.m_bTransactionOwner = false;
            this.m_oActiveTransaction = null;
            this.m_oReader = null;
            // Same cache warm-up as the parameterless constructor, with the same ordering rule for
            // overrides.
            this.InitializeReflectionCache();
        }

        #endregion

        #region "Destructor"

        /// <summary>
        /// rilascia le risorse
        /// </summary>        
        protected override void Dispose(bool disposing)
        {
            // m_bDisposed makes the resource release happen once, while base.Dispose is still
            // called on every call.
            if (!this.m_bDisposed)
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                    // Disposes whatever m_oDbConnection currently references, including a
                    // connection received through UseExternConnection or InjectInnerHandler from a
                    // parent.
                    if (m_oDbConnection != null)
                    {
                        m_oDbConnection.Dispose();
                    }
                    // Commands are found reflectively, so command fields declared in derived types
                    // are disposed too. GetCommandFields already leaves out null fields, so the
                    // check inside the loop only guards again.
                    List<DbCommand> oFields = this.GetCommandFields();
                    foreach (DbCommand oCommandField in oFields)
                    {
                        if (oCommandField != null)
                        {
                            oCommandField.Dispose();
                        }
                    }
                }
                this.m_bDisposed = true;
            }
            base.Dispose(disposing);
        }

        
        #endregion
        #region "Proprietà"

        /// <summary>
        /// imposta il logger su tutti gli inner handlers
        /// </summary>
        public override ILogger Logger
        {
            get
            {
                return base.Logger;
            }
            // Pushes the logger down the tree. Each inner handler's override repeats this for its
            // own inner handlers, so one assignment reaches the whole hierarchy. The value handed
            // down is the m_oLogger field read after base.Logger has been set.
            set
            {
                base.Logger = value;

                foreach (string sHandlerKey in m_oInnerHandlers.Keys)
                {
                    m_oInnerHandlers[sHandlerKey].Logger = this.m_oLogger;
                }
            }
        }

        #endregion

        #region "Altri metodi (probabilmente sono DataEntityHandler specifici)"

        /// <summary>
        /// Changes the string on the current connection object, which any inner handler sharing
        /// that object sees as well. m_oDbConnection must already be assigned.
        /// </summary>
        public virtual void SetConnectionString(string sConnectionString)
        {
            m_oDbConnection.ConnectionString = sConnectionString;
        }

        /// <summary>
        /// Collects the DbCommand values of the non-public instance fields of the runtime type.
        /// These include the protected m_oDbCmd* fields and any non-public command fields the
        /// derived type declares. Private fields of intermediate base classes and public fields are
        /// not returned by GetFields. Fields holding null fail the is test, so the list length
        /// depends on which commands are assigned. The reflection runs again on every call.
        /// </summary>
        public List<DbCommand> GetCommandFields()
        {
            // Restituisce la lista dei campi di tipo DbCommand
            List<DbCommand> oFields = new List<DbCommand>();
            foreach (FieldInfo info in this.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy))
            {
                object oObject = info.GetValue(this);
                if (oObject is DbCommand)
                {
                    oFields.Add((DbCommand)oObject);
                }
            }
            return oFields;
        }

        /// <summary>
        /// Virtual hooks that every data method uses to open and close the connection, so an
        /// override changes connection handling in all of them at once.
        /// </summary>
        public virtual void OpenConnection()
        {
            m_oDbConnection.Open();
        }

        public virtual void CloseConnection()
        {
            m_oDbConnection.Close();
        }

        /// <summary>
        /// Borrows a connection: it retargets this handler's commands and stores the connection in
        /// m_oDbConnection, leaving m_oOriginalConnection intact. It then recurses into every inner
        /// handler, so a whole tree of handlers ends up on one connection and can share one
        /// transaction.
        /// </summary>
        public virtual void UseExternConnection(DbConnection oConnection)
        {
            List<DbCommand> oFields = GetCommandFields();
            foreach (DbCommand oCommand in oFields)
            {
                oCommand.Connection = oConnection;
            }
            m_oDbConnection = oConnection;

            foreach (string sKey in m_oInnerHandlers.Keys)
            {
                m_oInnerHandlers[sKey].UseExternConnection(oConnection);
            }
        }

        /// <summary>
        /// Reverts the commands and m_oDbConnection to the connection captured at construction.
        /// Inner handlers are not reverted and stay on the borrowed connection.
        /// </summary>
        public virtual void RestoreInternalConnection()
        {
            List<DbCommand> oFields = GetCommandFields();
            foreach (DbCommand oCommand in oFields)
            {
                oCommand.Connection = m_oOriginalConnection;
            }
            m_oDbConnection = m_oOriginalConnection;
        }

        /// <summary>
        /// Starts a real transaction only when none is active and this handler has at least one
        /// inner handler. A handler without inner handlers never owns one; its commands run in
        /// whatever transaction a parent enlisted, or in none. The starting handler becomes owner,
        /// enlists the transaction on itself and its inner handlers, and resets the counter. Every
        /// call on the owner, including the first, then adds one to the depth. Calls on enlisted
        /// handlers change nothing because those handlers are not owners.
        /// </summary>
        public virtual void BeginTransaction(IsolationLevel iso)
        {
            if (m_oActiveTransaction == null && m_oInnerHandlers.Count > 0)
            {
                string sMessage = "DataEntityHandler.BeginTransaction: [" + this.ToString() + "] Inizio una transizione";
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Info, sMessage);
                // The data methods reach this only after confirming the connection is Open.
                DbTransaction oTransaction = m_oDbConnection.BeginTransaction(iso);
                m_bTransactionOwner = true;
                this.EnlistTransaction(oTransaction);
                // Reset here so the increment just below makes the first depth 1.
                this.m_iTrasactionCounter = 0;
            }
            if (m_bTransactionOwner)
            {
                m_iTrasactionCounter++;
            }
        }

        public virtual void RollbackTransaction()
        {
            // Only the owner reacts. Each call undoes one BeginTransaction, and the real rollback
            // happens when the depth returns to 0. A failure inside a nested call therefore only
            // lowers the depth and leaves the outermost caller to roll back when the exception
            // reaches it.
            if (m_oActiveTransaction != null && m_bTransactionOwner)
            {
                m_iTrasactionCounter--;
                if (m_iTrasactionCounter == 0)
                {
                    // Closing and clearing m_oReader here means the data methods' finally blocks
                    // find it null and skip their own Close.
                    if (m_oReader != null)
                    {
                        m_oReader.Close();
                        m_oReader = null;
                    }
                    string sMessage = "DataEntityHandler.RollbackTransaction: [" + this.ToString() + "] Annullo la transizione";
                    VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Info, sMessage);
                    m_oActiveTransaction.Rollback();
                    // Enlisting null clears m_oActiveTransaction and the Transaction property of
                    // every command on this handler and all inner handlers. The next
                    // BeginTransaction can then start a fresh transaction.
                    this.EnlistTransaction(null);
                    m_bTransactionOwner = false;
                }
            }
        }

        public virtual void CommitTransaction()
        {
            // Mirror of RollbackTransaction: each call lowers the depth, and the commit runs only
            // at depth 0. Non-owners, and calls with no active transaction, change nothing.
            if (m_oActiveTransaction != null && m_bTransactionOwner)
            {
                m_iTrasactionCounter--;
                if (m_iTrasactionCounter == 0)
                {
                    if (m_oReader != null)
                    {
                        m_oReader.Close();
                        m_oReader = null;
                    }
                    string sMessage = "DataEntityHandler.CommitTransaction: [" + this.ToString() + "] Completo la transizione";
                    VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Info, sMessage);
                    m_oActiveTransaction.Commit();
                    this.EnlistTransaction(null);
                    m_bTransactionOwner = false;
                }
            }
        }
        /// <summary>
        /// Pushes a transaction, or null, down the whole handler tree: it stores the transaction,
        /// assigns it to every command field, and recurses. An inner handler that receives a
        /// non-null transaction has m_oActiveTransaction set, so its own BeginTransaction starts
        /// nothing and its Commit and Rollback do nothing.
        /// </summary>
        public virtual void EnlistTransaction(DbTransaction oTransaction)
        {
            m_oActiveTransaction = oTransaction;
            List<DbCommand> oFields = GetCommandFields();
            foreach (DbCommand oCommand in oFields)
            {
                oCommand.Transaction = oTransaction;
            }

            foreach (string sKey in m_oInnerHandlers.Keys)
            {
                m_oInnerHandlers[sKey].EnlistTransaction(oTransaction);
            }
        }

        /// <summary>
        /// Resets every parameter value to DBNull while keeping the parameter objects, so values
        /// from the previous call can't leak into this one. A null command is ignored.
        /// </summary>
        protected void ClearParameters(DbCommand oCommand)
        {
            // pulisco i parametri del comando
            if (oCommand == null)
            {
                return;
            }
            foreach (DbParameter oCmdParam in oCommand.Parameters)
            {
                oCmdParam.Value = DBNull.Value;
            }
        }
        /// <summary>
        /// Empty hook for derived handlers; nothing in this class calls it.
        /// </summary>
        protected virtual void InitializeCommands()
        {
            //nulla
            return;
        }

        /// <summary>
        /// Re-shares this handler's current connection and logger with every inner handler. Calling
        /// it after the connection is assigned fixes up handlers that InjectInnerHandler linked to
        /// an earlier connection.
        /// </summary>
        public virtual void InitializeInnerHandlers()
        {
            foreach (string sHandlerKey in m_oInnerHandlers.Keys)
            {
                m_oInnerHandlers[sHandlerKey].UseExternConnection(m_oDbConnection);
                m_oInnerHandlers[sHandlerKey].Logger = this.m_oLogger;
            }
        }
        #endregion

        #region "Metodi Reflection"

        /// <summary>
        /// Verifica se nell'handler che estende correntemente DataEntityHandler è presente un attributo [HandledTypeName] e in tal caso carica il tipo
        /// utilizzando il tipo dell'attributo come chiave di reflection type bag
        /// </summary>
        /// <returns>il tipo gestito, oppure null</returns>
        protected virtual Type GetHandledType()
        {
            // The cache is created and filled in the same step on the first call, so the inner
            // ContainsKey test always passes. A null result from ReflectionHelper is stored too
            // and returned on later calls without another lookup.
            if (m_oReflectionEntityCache == null)
            {
                m_oReflectionEntityCache = new Dictionary<string, Type>();
                if (!m_oReflectionEntityCache.ContainsKey("EntityHandled"))
                {
                    m_oReflectionEntityCache.Add("EntityHandled", ReflectionHelper.GetHandledType(this.GetType()));
                }
            }

            if (m_oReflectionEntityCache == null)
            {
                return null;
            }
            else
            {
                if (m_oReflectionEntityCache.ContainsKey("EntityHandled"))
                {
                    return m_oReflectionEntityCache["EntityHandled"];
                }
            }
            return null;            
        }

        protected virtual Dictionary<string, PropertyInfo> GetColumnProperties(Type oEntityType)
        {
            // Asks ReflectionHelper only on the first request for a given type. Later calls return
            // the same cached dictionary instance, so every caller shares it.
            if (!m_oReflectionProperitesCache.ContainsKey(oEntityType))
            {
                m_oReflectionProperitesCache.Add(oEntityType, ReflectionHelper.GetColumnProperties(oEntityType));
            }
            return m_oReflectionProperitesCache[oEntityType];
        }

        public void InitializeReflectionCache()
        {
            // Pre-loads the property cache for the handled type. When no handled type is declared,
            // it uses the runtime type of a fresh NewObject result, and a null result leaves the
            // cache to be filled by the first read or write.
            Type oEntityType = GetHandledType();
            if (oEntityType != null)
            {
                GetColumnProperties(oEntityType);
            }
            else
            {
                BusinessEntity oEntity = NewObject();
                if (oEntity != null)
                {
                    GetColumnProperties(oEntity.GetType());
                }
            }
        }

        /// <summary>
        /// Crea una nuova istanza in base al metadato di tipo Gestito
        /// Se il tipo gestito non è presente o non è di tipo <see cref="BusinessEntity"/> viene usata
        /// l'implementazione base
        /// </summary>
        /// <returns>una nuova istanza del tipo gestito, oppure quella fornita dall'implementazione base</returns>
        public override BusinessEntity NewObject()
        {
            Type oEntityType = GetHandledType();
            // IsSubclassOf is strict, so a handled type equal to BusinessEntity itself, or
            // unrelated to it, falls back to base.NewObject. Activator.CreateInstance needs a
            // public parameterless constructor on the handled type.
            if (oEntityType != null && oEntityType.IsSubclassOf(typeof(BusinessEntity)))
            {
                return (BusinessEntity)Activator.CreateInstance(oEntityType);
            }
            return base.NewObject();
        }
        #endregion
        #region "Generica"
        /// <summary>
        /// crea un oggetto generico di tipo <see cref="BusinessEntity"/> associato all'handler
        /// Non implementabile a basso livello se non viene implementato con un oggetto specifico 
        /// </summary>
        /// <param name="aKeys">chiavi da usare come parametri</param>
        /// <returns>l'oggetto generico di tipo <see cref="BusinessEntity"/> associato all'handler</returns>
        public virtual BusinessEntity GetObject(params RecordKey[] aKeys)
        {
            // Ignores the keys. Read(params RecordKey[]) loads into the instance returned here, so
            // a derived override can choose the concrete type for each key set.
            return NewObject();
        }

        /// <summary>
        /// crea un oggetto generico di tipo <see cref="BusinessEntity"/> associato all'handler e lo inizializza con il recordset
        /// passato come parametro
        /// Non implementabile a basso livello se non viene implementato con un oggetto specifico 
        /// </summary>
        /// <param name="oReader">il recordset per inizializzare l'oggetto</param>
        /// <returns>l'oggetto generico di tipo <see cref="BusinessEntity"/> associato all'handler</returns>
        public virtual BusinessEntity GetObject(DbDataReader oReader)
        {
            // Ignores the reader and returns a fresh instance of the handled type.
            return NewObject();
        }

        /// <summary>
        /// crea un oggetto specifico associato all'handler
        /// </summary>
        /// <typeparam name="T">il tipo specifico</typeparam>
        /// <param name="aKeys">chiavi da usare come parametri</param>
        /// <returns>l'oggetto di tipo T associato all'handler</returns>
        public virtual T GetObject<T>(params RecordKey[] aKeys) where T : BusinessEntity
        {
            // Creates T through its public parameterless constructor and leaves the keys unused.
            // Read<T> loads into the returned instance.
            return Activator.CreateInstance<T>();
        }

        /// <summary>
        /// crea un oggetto specifico associato all'handler
        /// e lo inizializza utilizzando il recordset passato come parametro
        /// </summary>
        /// <typeparam name="T">il tipo specifico</typeparam>
        /// <param name="oReader">il recordset per inizializzare l'entità</param>
        /// <returns>l'oggetto di tipo T associato all'handler</returns>
        public virtual T GetObject<T>(DbDataReader oReader) where T : BusinessEntity
        {
            // GetList calls this once per row before Reader2Entity fills the instance, so an
            // override can pick a concrete type from the current row's values.
            return Activator.CreateInstance<T>();
        }        

        #endregion

        #region "Creazione comandi"

        /// <summary>
        /// Crea un nuovo comando generico
        /// Non implementabile a basso livello se non dall'oggetto concreto
        /// </summary>
        /// <returns>il comando variabile....</returns>
        /// <exception cref="NotImplementedException">Nel caso questo metodo non sia implementato nell'handler concreto. Va implementato nelle classi derivate</exception>
        public virtual DbCommand NewCommand()
        {
            // Both factories throw here, so any code path that needs them requires a derived
            // handler that overrides them.
            throw new NotImplementedException("NewCommand must be declared in derived classes.");            
        }        

        /// <summary>
        /// Permette la creazione di un nuovo parametro
        /// Non implementabile a basso livello se non dall'oggetto concreto
        /// </summary>
        /// <param name="sName">il nome del parametro</param>
        /// <param name="oValue">il valore del parametro</param>
        /// <returns>il parametro</returns>
        /// <exception cref="NotImplementedException">Nel caso questo metodo non sia implementato nell'handler concreto. Va implementato nelle classi derivate</exception>
        public virtual DbParameter NewParameter(string sName, object oValue)
        {
            throw new NotImplementedException("NewCommand must be declared in derived classes.");
        }

        #endregion

        #region "Caricamento Reader su Entità"
        /// <summary>
        /// Copies the current row onto the entity and counts how many columns it assigned. That
        /// count decides whether leftover columns are then offered to the entity's
        /// ReadOnlyProperties. Columns are matched case-insensitively through upper-cased names. A
        /// failure on one column is logged and skipped, so one bad value does not stop the rest,
        /// and the entity may end up partly filled.
        /// </summary>
        protected virtual void Reader2Entity(DbDataReader oReader, BusinessEntity oEntity)
        {
            int iFieldsCount = 0;
            Dictionary<string, int> oFields = new Dictionary<string, int>();  //la dimensione deve essere quella delle colonne, perchè può accadere che non siano tutte distinte, se le sono già messe il valore della capacity non viene accettato

            // Maps each upper-cased column name to its first ordinal and drops later duplicates.
            // Example: columns Id, NAME and name give {ID:0, NAME:1}; FieldCount stays 3 while at
            // most 2 columns can be counted as assigned.
            for (int i = 0; i < oReader.FieldCount; i++)
            {
                string sColumnName = oReader.GetName(i).ToUpperInvariant();
                if (!oFields.ContainsKey(sColumnName))
                {
                    oFields.Add(sColumnName, i);
                }
            }

            //Se l'entità è di tipo Propertycontainer scorre le proprietà:
            if (oEntity is IPropertiesContainer)
            {
                // The container branch walks the reader's columns, not the entity's properties.
                // Every distinct column is written through the indexer under its upper-cased name,
                // so the container receives those names and decides what to do with each.
                IPropertiesContainer oPropContainer = oEntity as IPropertiesContainer;

                foreach (string sItem in oFields.Keys)
                {
                    // sItem is already upper-cased, so calling ToUpperInvariant again returns the
                    // same key.
                    int iFieldIndex = oFields[sItem.ToUpperInvariant()];
                    try
                    {
                        if (oReader.IsDBNull(iFieldIndex))
                        {
                            oPropContainer[sItem] = null;
                        }
                        else
                        {
                            // Binary columns are read with GetBytes: the call with a null buffer
                            // returns the total length. An array already on the entity is reused,
                            // and a new one is allocated only when the entity holds none. The copy
                            // is capped at the buffer length. Example: a 10-byte existing buffer
                            // and a 25-byte column give the first 10 bytes in the same 10-byte
                            // array, while a 40-byte buffer keeps its last 15 old bytes.
                            if (oReader.GetFieldType(iFieldIndex) == typeof(byte[]))
                            {
                                byte[] oBuffer = (byte[])oPropContainer[sItem];
                                int iOverallLength = (int)oReader.GetBytes(iFieldIndex, 0, null, 0, 0);
                                if (oBuffer == null)
                                {
                                    oBuffer = new byte[iOverallLength];
                                }

                                oReader.GetBytes(iFieldIndex, 0, oBuffer, 0, Math.Min(iOverallLength, oBuffer.Length));
                                oPropContainer[sItem] = oBuffer;
                            }
                            else
                            {
                                object oFieldValue = null;
                                // A value the container refuses is logged here as a warning and
                                // swallowed, so the column is still counted in iFieldsCount below.
                                try
                                {
                                    oFieldValue = oReader.GetValue(iFieldIndex);
                                    oPropContainer[sItem] = oFieldValue;
                                }
                                catch
                                {
                                    //scrivo il resoconto dell'eccezione su diagnostica
                                    if (oFieldValue != null)
                                    {
                                        string sMessage = "DataEntityHandler.Reader2Entity: eccezione durante il cast della colonna " + sItem + " Entità: " + oEntity.ToString() + " Valore: " + oFieldValue.ToString() +
                                        " Tipo del valore letto da Db = " + oFieldValue.GetType().FullName;
                                        VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Warning, sMessage, null, " Il tipo non corrisponde fra il db e l'entità", "La proprietà nell'entità non ha un set");
                                    }
                                    else
                                    {
                                        string sMessage = "DataEntityHandler.Reader2Entity: eccezione durante il cast della colonna " + sItem + " Entità: " + oEntity.ToString() + " Valore: <null> " ;
                                        VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Warning, sMessage, null, " Il tipo non corrisponde fra il db e l'entità", "La proprietà nell'entità non ha un set");
                                    }
                                }
                            }
                        }
                        // Reached after a null, binary or value assignment, including one whose
                        // failure the inner catch swallowed. Only exceptions that reach the outer
                        // catches below leave the column uncounted.
                        iFieldsCount++;
                    }
                    catch (ArgumentException oExc)
                    {
                        //problema sulla property, scrivo il resoconto dell'eccezione su diagnostica
                        string sMessage = "DataEntityHandler.Reader2Entity: ArgumentException Colonna attuale " + sItem + " Entità: " + oEntity.ToString();
                        // ArgumentException is separated only to add a hint to the log. Both outer
                        // catches log at Exception level and move on to the next column.
                        VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Exception, sMessage, null, oExc.ToString(), "Probabile tipo diverso fra la proprietà nell'entità e la colonna recordset");
                    }
                    catch (Exception oExc)
                    {
                        string sMessage = "DataEntityHandler.Reader2Entity: Exception: Colonna attuale " + sItem  + " Entità: " + oEntity.ToString();
                        VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Exception, sMessage, null, oExc.ToString());
                    }
                }
            }
            else
            {
                // The reflection branch walks the entity's column properties instead of the
                // reader's columns. A property with no matching column only gets a warning and
                // keeps its value, and a reader column with no property is neither assigned nor
                // counted.
                Dictionary<string, PropertyInfo> oProperties = GetColumnProperties(oEntity.GetType());
                foreach (string sKey in oProperties.Keys)
                {
                    if (!oFields.ContainsKey(sKey.ToUpperInvariant()))
                    {
                        VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Warning, "DataEntityHandler.Reader2Entity: " + oEntity.ToString() + " - Colonna non assegnata:" + sKey, null, "Nel recordset non si trova una colonna da abbinare all'entità");
                    }
                    else
                    {
                        int iFieldIndex = oFields[sKey.ToUpperInvariant()];
                        try
                        {
                            if (oReader.IsDBNull(iFieldIndex))
                            {
                                oProperties[sKey].SetValue(oEntity, null, null);
                            }
                            else
                            {
                                // Same buffer reuse and length cap as the container branch,
                                // reading the current array through the property getter.
                                if (oReader.GetFieldType(iFieldIndex) == typeof(byte[]))
                                {
                                    byte[] oBuffer = (byte[])oProperties[sKey].GetValue(oEntity, null);
                                    int iOverallLength = (int)oReader.GetBytes(iFieldIndex, 0, null, 0, 0);
                                    if (oBuffer == null)
                                    {
                                        oBuffer = new byte[iOverallLength];
                                    }

                                    oReader.GetBytes(iFieldIndex, 0, oBuffer, 0, Math.Min(iOverallLength, oBuffer.Length));
                                    oProperties[sKey].SetValue(oEntity, oBuffer, null);
                                }
                                else
                                {
                                    object oFieldValue = null;
                                    // An assignment that SetValue rejects is logged and swallowed
                                    // here, so the property still counts as assigned.
                                    try
                                    {
                                        oFieldValue = oReader.GetValue(iFieldIndex);
                                        oProperties[sKey].SetValue(oEntity, oFieldValue, null);
                                    }
                                    catch
                                    {
                                        //scrivo il resoconto dell'eccezione su diagnostica
                                        if (oFieldValue != null)
                                        {
                                            string sMessage = "DataEntityHandler.Reader2Entity: eccezione durante il cast della colonna " + sKey + " Entità: " + oEntity.ToString() + " Valore: " + oFieldValue.ToString();
                                            VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Warning, sMessage, null, " Il tipo non corrisponde fra il db e l'entità", "La proprietà nell'entità non ha un set");
                                        }
                                        else
                                        {
                                            string sMessage = "DataEntityHandler.Reader2Entity: eccezione durante il cast della colonna " + sKey + " Entità: " + oEntity.ToString() + " Valore: <null> ";
                                            VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Warning, sMessage, null, " Il tipo non corrisponde fra il db e l'entità", "La proprietà nell'entità non ha un set");
                                        }
                                    }
                                }
                            }
                            // Counts assigned properties, which is what the comparison with
                            // FieldCount below measures.
                            iFieldsCount++;
                        }
                        catch (ArgumentException oExc)
                        {
                            //problema sulla property, scrivo il resoconto dell'eccezione su diagnostica
                            string sMessage = "DataEntityHandler.Reader2Entity: ArgumentException Colonna attuale " + sKey + " Entità: " + oEntity.ToString();
                            VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Exception, sMessage, null, oExc.ToString(), "Probabile tipo diverso fra la proprietà nell'entità e la colonna recordset");
                        }
                        catch (Exception oExc)
                        {
                            string sMessage = "DataEntityHandler.Reader2Entity: Exception: Colonna attuale " + sKey + " Entità: " + oEntity.ToString();
                            VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Exception, sMessage, null, oExc.ToString());
                        }
                    }
                }

            }
            //Rileggo la lista di chiavi di read only properties in un array temporaneo, poi mi ciclo sull'array
            //se durante la lettura dovessimo aggiungere o staccare le chiavi (in teoria impossibile) non avremmo comportamenti anomali ed inaspettati sulla foreach
            if (iFieldsCount < oReader.FieldCount)
            {
                // Runs only when fewer columns were assigned than the reader has. Example: with 6
                // columns and 5 mapped to properties, 5 < 6, so matching columns go into
                // ReadOnlyProperties; with 6 of 6 the block is skipped. Duplicate column names
                // alone can trigger it, because FieldCount counts every duplicate.
                string[] oTempList = new string[oEntity.ReadOnlyProperties.Keys.Count];
                oEntity.ReadOnlyProperties.Keys.CopyTo(oTempList, 0);
                foreach (string sKey in oTempList)
                {
                    if (!oFields.ContainsKey(sKey.ToUpperInvariant()))
                    {
                        VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Warning, "DataEntiyHandler.Reader2Entity: " + oEntity.ToString() + " - Colonna non assegnata: " + sKey, null, "Probabile disallineamento fra le colonne del recordset ed i nomi ReadOnlyProperties");
                    }
                    else
                    {
                        try
                        {
                            int iFieldIndex = oFields[sKey.ToUpperInvariant()];
                            // Values are stored raw from GetValue, so a NULL column arrives as
                            // DBNull rather than null, unlike in the property branches above.
                            oEntity.ReadOnlyProperties[sKey] = oReader.GetValue(iFieldIndex);
                        }
                        catch (Exception oExc)
                        {
                            string sMessage = "DataEntityHandler.Reader2Entity: Exception: Chiave " + sKey + " Entità: " + oEntity.ToString();
                            VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Exception, sMessage, null, oExc.ToString());
                        }
                    }
                }
            }
        }
        #endregion
        #region "caricamento parametri da Entità"
        /// <summary>
        /// Copies entity values into parameters that already exist on the command. Names without a
        /// matching parameter are skipped silently, and null becomes DBNull. No parameters are
        /// added here, so the derived handler must prepare the command text and its parameter
        /// collection.
        /// </summary>
        protected virtual void FillParameters(DbCommand oCommand, BusinessEntity oEntity)
        {
            if (oEntity is IPropertiesContainer)
            {
                IPropertiesContainer oPropContainer = oEntity as IPropertiesContainer;

                // The container branch uses ParameterPrefixText whatever the command type, while
                // the reflection branch below chooses the prefix by CommandType.
                foreach (string sKey in oPropContainer.GetPropertiesNames())
                {
                    //sKey non ha il prefisso parametro e non ha neanche lo spazio di pulizia di Oracle:
                    if (oCommand.Parameters.Contains(RecordKey.ParameterPrefixText + sKey))
                    {
                        object oValue = oPropContainer[sKey];
                        if (oValue == null)
                        {
                            oCommand.Parameters[RecordKey.ParameterPrefixText + sKey].Value = DBNull.Value;
                        }
                        else
                        {
                            oCommand.Parameters[RecordKey.ParameterPrefixText + sKey].Value = oValue;
                        }
                    }
                }
            }
            else
            {
                Dictionary<string, PropertyInfo> oProperties = GetColumnProperties(oEntity.GetType());
                string sParamName;
                foreach (string sKey in oProperties.Keys)
                {
                    sParamName = "";
                    // Text commands look parameters up with ParameterPrefixText; other command
                    // types use ParameterPrefix. Both prefixes come from RecordKey.
                    if (oCommand.CommandType == CommandType.Text)
                    {
                        sParamName = RecordKey.ParameterPrefixText + sKey;
                    }
                    else
                    {
                        sParamName = RecordKey.ParameterPrefix + sKey;
                    }
                    if (oCommand.Parameters.Contains(sParamName))
                    {
                        object oValue = oProperties[sKey].GetValue(oEntity, null);
                        if (oValue == null)
                        {
                            oCommand.Parameters[sParamName].Value = DBNull.Value;
                        }
                        else
                        {
                            oCommand.Parameters[sParamName].Value = oValue;
                        }
                    }
                }
            }
        }
        #endregion

        #region "Impostazione parametri su comando"
        /// <summary>
        /// Assigns each key's value to the command parameter of the same name, using
        /// ParameterNameText for Text commands and ParameterName otherwise. A missing parameter
        /// only logs a warning, so a misnamed key leaves that parameter at the DBNull set by
        /// ClearParameters in every caller here. A null value becomes DBNull. Keys are applied in
        /// order, so a duplicated name ends up with the last value.
        /// </summary>
        protected virtual void FillParameters(DbCommand oCommand, RecordKey[] aKeys)
        {
            if (aKeys != null)
            {
                
                for (int x = 0; x < aKeys.Length; x++)
                {
                    string sParameterName = "";
                    if (oCommand.CommandType == CommandType.Text)
                    {
                        sParameterName = aKeys[x].ParameterNameText;
                    }
                    else
                    {
                        sParameterName = aKeys[x].ParameterName;
                    }
                    if (oCommand.Parameters.Contains(sParameterName))
                    {
                        oCommand.Parameters[sParameterName].Value = aKeys[x].Value == null ? DBNull.Value : aKeys[x].Value;
                    }
                    else
                    {
                        //Per la particolarità della gestione Oracle senza ':' non sgancio un errore bloccante
                        VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Warning, "DataEntityHandler.FillParameters: Il comando non contiene il parametro: non configurato: aKeys[x].ParameterName = " + sParameterName, null, "Probabilmente il comando non è stato aggiunto al comando");
                    }
                }
            }
            else
            {
                // With null keys nothing is assigned. The warning fires only when the command has
                // parameters, which then keep their current values.
                if (oCommand != null)
                {
                    if (oCommand.Parameters.Count > 0)
                    {
                        VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Warning, "FillParameters: l'array aKeys è null, non verranno impostati i parametri al comando");
                    }
                }
            }
        }
        #endregion

        #region "Metodi principali"
        #region "metodi con parametri"
        /// <summary>
        /// recupera uno scalare eseguendo il comando <c>oCommand</c>. I parametri del comando sono riempiti dalle associazioni di chiavi dell'array aKeys
        /// il metodo gestisce la connessione al database
        /// </summary>
        /// <typeparam name="T">Tipo dello scalare di ritorno</typeparam>
        /// <param name="oCommand">Comando da eseguire</param>
        /// <param name="aKeys">Chiavi da associare ai parametri del comando (coppie parametro/valore)</param>
        /// <returns>lo scalare T</returns>
        public virtual T GetScalar<T>(DbCommand oCommand, params RecordKey[] aKeys)
        {
            // Stays default(T) when the connection could not be brought to Open, because the
            // command is then never run.
            T oReturn = default(T);
 
            // Mi preparro ad avvaldo dei parametri (aKeys)
            ClearParameters(oCommand);
            // An empty params array leaves every parameter at the DBNull just set by
            // ClearParameters.
            FillParameters(oCommand, aKeys);

            // Pattern shared by every data method below. It opens the connection only if it is
            // closed and records that in bMustOpen, begins a Serializable transaction and attaches
            // m_oActiveTransaction to the command, then executes. In finally it commits if the
            // command still carries a transaction, and closes the connection only if this call
            // opened it.
            bool bMustOpen = false;
            try
            {
                if (m_oDbConnection.State == ConnectionState.Closed)
                {
                    bMustOpen = true;
                    OpenConnection();
                }
                // Checked separately because a connection in any other state, such as Broken,
                // skips execution entirely and the method returns its default.
                if (m_oDbConnection.State == ConnectionState.Open)
                {
                    //Apro la transaction
                    BeginTransaction(IsolationLevel.Serializable);
                    // m_oActiveTransaction is null when this handler neither owns a transaction
                    // nor was enlisted in one. The command then runs without a transaction and the
                    // finally block skips the commit.
                    oCommand.Transaction = m_oActiveTransaction;

                    //Eseguo il comando
                    #region "logging comando"
                    VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Info, "DataEntityHandler.GetScalar: [" + this.ToString() + "] Command Text: " + oCommand.CommandText +
                                                                                                " Param Count: " + oCommand.Parameters.Count.ToString());
                    #endregion
                    // ExecuteScalar returns the first column of the first row, and the plain cast
                    // requires T to match the provider's boxed type. With no row the null result
                    // becomes null for a reference T and throws for a value-type T; a DBNull value
                    // throws for most T.
                    oReturn = (T)oCommand.ExecuteScalar();
                }    
            }
            catch (Exception oExc)
            {
                //Gestisco le eccezioni - le lancio in alto sempre lasciando all'handler una chance di rollback transazione
                string sMessage = "DataEntityHandler: Eccezione nell'esecuzione del comando getScalar [" + this.ToString() +"]";
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Exception, sMessage, null, oExc.ToString(), "Se si tratta di un problema di connessione potrebbero essere stati inizializzati male gli Inner Handlers: vanno prima creati e poi richiamato il metodo base");
                // Rollback lowers the nesting depth and only rolls back at depth 0. Clearing
                // oCommand.Transaction makes the finally block skip CommitTransaction, so the
                // depth is not lowered twice.
                RollbackTransaction();
                oCommand.Transaction = null;
                throw;
            }
            finally
            {
                // Closes a reader left by an earlier call; this method never opens one itself.
                if (m_oReader != null)
                {
                    m_oReader.Close();
                }
                //commit transazione
                if (oCommand.Transaction != null)
                {
                    // A transaction still on the command means the try block completed, so this
                    // commit balances the BeginTransaction above. On the owning handler at depth 1
                    // it is the real commit.
                    CommitTransaction();
                    oCommand.Transaction = null;
                }
                // Closes only a connection this call opened. A connection opened by the caller, or
                // by an outer TransactionalCommand, is left open for it.
                if ((bMustOpen) && (m_oDbConnection.State == ConnectionState.Open))
                {
                    CloseConnection();
                }
            }
            return oReturn;
        }

        /// <summary>
        /// Same cycle as GetScalar, using ExecuteNonQuery and returning the provider's affected-row
        /// count. The catch rolls back and rethrows without logging.
        /// </summary>
        public virtual int Execute(DbCommand oCommand, params RecordKey[] aKeys)
        {
            int iReturn = 0;
            ClearParameters(oCommand);
            FillParameters(oCommand, aKeys);

            bool bMustOpen = false;
            try
            {
                if (m_oDbConnection.State == ConnectionState.Closed)
                {
                    bMustOpen = true;
                    OpenConnection();
                }
                if (m_oDbConnection.State == ConnectionState.Open)
                {
                    //Apro la transaction
                    BeginTransaction(IsolationLevel.Serializable);
                    oCommand.Transaction = m_oActiveTransaction;

                    //Eseguo il comando
                    #region "logging comando"
                    VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Info, "DataEntityHandler.Execute: [" + this.ToString() + "] Command Text: " + oCommand.CommandText +
                                                                                                " Param Count: " + oCommand.Parameters.Count.ToString());
                    #endregion

                    iReturn = oCommand.ExecuteNonQuery();
                }
            }
            catch
            {
                RollbackTransaction();
                oCommand.Transaction = null;
                throw;
            }
            finally
            {
                if (m_oReader != null)
                {
                    m_oReader.Close();
                }
                //commit transazione
                if (oCommand.Transaction != null)
                {
                    CommitTransaction();
                    oCommand.Transaction = null;
                }
                if ((bMustOpen) && (m_oDbConnection.State == ConnectionState.Open))
                {
                    CloseConnection();
                }
            }
            return iReturn;
        }
        /// <summary>
        /// Loads one row into a caller-supplied entity and returns whether a row was found. Null
        /// command or entity is rejected before any parameter or connection work.
        /// </summary>
        public virtual bool Read(DbCommand oCommand, BusinessEntity oEntity, params RecordKey[] aKeys)
        {
            //NON ACCETTIAMO A COMANDO E ENTITY NULL
            if (oCommand == null)
            {
                throw new InvalidOperationException("Command must be not null");
            }
            if (oEntity == null)
            {
                throw new InvalidOperationException("Entity must be not null");
            }

            bool bReturn = false;
            ClearParameters(oCommand);
            FillParameters(oCommand, aKeys);
            bool bMustOpen = false;
            try
            {
                // Serializing stays true for the whole load, including the child reads, and the
                // finally block resets it even when the load fails.
                oEntity.Serializing = true;
                if (m_oDbConnection.State == ConnectionState.Closed)
                {
                    bMustOpen = true;
                    OpenConnection();
                }
                if (m_oDbConnection.State == ConnectionState.Open)
                {
                    //Apro la transaction
                    BeginTransaction(IsolationLevel.Serializable);
                    oCommand.Transaction = m_oActiveTransaction;

                    //Eseguo il comando
                    #region "logging comando"
                    VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Info, "DataEntityHandler.Read: [" + this.ToString() + "] Command Text: " + oCommand.CommandText +
                                                                                    " Param Count: " + oCommand.Parameters.Count.ToString());
                    #endregion

                    // SingleRow lets the provider return at most one row; only the first row is
                    // read in any case.
                    m_oReader = oCommand.ExecuteReader(CommandBehavior.SingleRow);
                    if (m_oReader != null)
                    {
                        // With no row, the entity keeps its state and values and the method
                        // returns false.
                        if (m_oReader.Read())
                        {
                            //Caricamento entità
                            Reader2Entity(m_oReader, oEntity);
                            oEntity.State = EntityState.Unchanged;
                            bReturn = true;
                        }
                        // Closed and cleared before the child reads, because inner handlers wired
                        // to this connection then run their own commands on it inside the same
                        // transaction.
                        m_oReader.Close();
                        m_oReader = null;

                        if (oEntity != null)
                        {
                            if (bReturn)
                            {
                                // Contained entities are read before child lists here, while
                                // GetList reads child lists first.
                                ReadContainedEntities(oEntity);
                                ReadChildrenLists(oEntity);
                            }
                        }
                    }
                    
                }
            }
            catch (Exception oExc)
            {
                //Gestisco le eccezioni - le lancio in alto sempre lasciando all'handler una chance di rollback transazione
                string sMessage = "DataEntityHandler.Read: Eccezione nell'esecuzione del comando read [" + this.ToString() + "]";
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Exception, sMessage, null, oExc.ToString(), "Se si tratta di un problema di connessione potrebbero essere stati inizializzati male gli Inner Handlers: vanno prima creati e poi richiamato il metodo base");
                RollbackTransaction();
                oCommand.Transaction = null;
                throw;
            }
            finally
            {
                oEntity.Serializing = false;
                if (m_oReader != null)
                {
                    m_oReader.Close();
                }
                //commit transazione
                if (oCommand.Transaction != null)
                {
                    CommitTransaction();
                    oCommand.Transaction = null;
                }
                if ((bMustOpen) && (m_oDbConnection.State == ConnectionState.Open))
                {
                    CloseConnection();
                }
            }
            return bReturn;
        }

        /// <summary>
        /// metodo per lettura tramite impostazione dei parametri del comando query preimpostato sull'handler
        /// </summary>
        /// <param name="oEntity">entità vuota <see cref="BusinessEntity"/> alimentata dal metodo con il record letto dal database</param>
        /// <param name="aKeys">chiavi con cui impostare i parametri del comando query selezionando con una relzione AND</param>
        /// <returns>un valore booleano vero quando la chiave primaria impostata nell'entità  è stata trovata</returns>
        public override bool Read(BusinessEntity oEntity, params RecordKey[] aKeys)
        {
            // Uses m_oDbCmdSelect; when it is unassigned, the null check in Read(DbCommand, ...)
            // throws InvalidOperationException.
            return Read(m_oDbCmdSelect, oEntity, aKeys);
        }

        /// <summary>
        /// metodo per lettura tramite impostazione dei parametri del comando query preimpostato sull'handler
        /// </summary>
        /// <param name="aKeys">chiavi con cui impostare i parametri del comando query selezionando con una relzione AND</param>
        /// <returns>una entità di tipo <see cref="BusinessEntity"/> in caso il record sia stata trovato a database. Viene ritornato un valore null in caso di record non trovato</returns>
        public override BusinessEntity Read(params RecordKey[] aKeys)
        {
            // The entity comes from GetObject(aKeys) and is returned only when a row was found;
            // otherwise the caller gets null and the instance is discarded.
            BusinessEntity oEntity = null;
            oEntity = GetObject(aKeys);
            if (Read(oEntity, aKeys))
            {
                return oEntity;
            }
            else
            {
                return null;
            }
        }

        public virtual T Read<T>(params RecordKey[] aKeys) where T : BusinessEntity
        {
            T oEntity = default(T);
            // Returns default(T), which is null for these reference types, when no row matches.
            oEntity = this.GetObject<T>(aKeys);
            if (Read(oEntity, aKeys))
            {
                return oEntity;
            }
            return default(T);
        }

        /// <summary>
        /// Inserts an entity with a command that must return the inserted row, which is read back
        /// so values the database produced are copied onto the entity. The steps run in a fixed
        /// order inside one transaction. External entities flagged CreateBeforeObject are created
        /// first, then parameters are filled and Creating is raised. The insert runs and its row is
        /// re-read, Created is raised, and finally contained entities are updated and child lists
        /// created.
        /// </summary>
        public virtual void Create(DbCommand oCommand, BusinessEntity oEntity)
        {
            if (oCommand == null)
            {
                throw new InvalidOperationException("Command must be not null");
            }
            // Parameters are cleared here but filled only after CreateExternalEntities, so they
            // carry the entity's values as they are once its external entities exist.
            ClearParameters(oCommand);

            bool bMustOpen = false;
            try
            {
                // Set first inside try and reset in finally, so oEntity must not be null.
                oEntity.Serializing = true;
                if (m_oDbConnection.State == ConnectionState.Closed)
                {
                    bMustOpen = true;
                    OpenConnection();
                }
                if (m_oDbConnection.State == ConnectionState.Open)
                {
                    //Apro la transaction
                    BeginTransaction(IsolationLevel.Serializable);
                    oCommand.Transaction = m_oActiveTransaction;
                    
                    // Runs inside the transaction just begun, and the inner handlers are enlisted
                    // in it. A later failure or cancel therefore takes these inserts back with the
                    // parent when this handler owns the transaction at depth 1.
                    CreateExternalEntities(oEntity);

                    FillParameters(oCommand, oEntity);

                    // OnCreating returns true to cancel, so the insert runs only when no
                    // subscriber cancelled.
                    if (!this.OnCreating(oEntity))
                    {
                        #region "logging comando"
                        string sMessage = "DataEntityHandler.Create: (" + this.ToString() + ") Command Text: " + oCommand.CommandText +
                                                                                                    " Param Count: " + oCommand.Parameters.Count.ToString();
                        VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Info, sMessage);
                        #endregion

                        m_oReader = oCommand.ExecuteReader(CommandBehavior.SingleRow);

                        if (m_oReader != null)
                        {
                            // A missing re-read row only logs a warning and leaves the entity's
                            // state unchanged; Created still fires and the child work still runs.
                            if (m_oReader.Read())
                            {
                                //Caricamento entità
                                Reader2Entity(m_oReader, oEntity);
                                oEntity.State = EntityState.Unchanged;
                            }
                            else
                            {
                                sMessage = "DataEntityHandler.Create: non è stato possibile rileggere il record appena inserito; Entità: " + oEntity.ToString();
                                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Warning, sMessage, null, "Potrebbe mancare la rilettura dell'entità in coda alla query di inserimento",
                                                                                    "Potrebbe essere fallito l'inserimento", "La read non e' in grado di rileggere l'entità inserita");
                            }
                            // Closed and cleared before OnCreated and the child writes, which run
                            // their commands through inner handlers on the same connection.
                            m_oReader.Close();
                            m_oReader = null;
                            OnCreated(oEntity);

                            if (oEntity != null)
                            {
                                // Now that the parent row exists, contained entities receive the
                                // parent's key values and are saved by state, and every child
                                // collection item is saved through SerializeEntity.
                                UpdateContainedEnties(oEntity);
                                CreateChildLists(oEntity);
                            }
                        }

                    }
                    else
                    {
                        string sMessage = "DataEntityHandler.Create: Operazione annullata dall'evento Inserting";
                        VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Info, sMessage);
                        // Cancellation rolls back, which is real only in the outermost owning
                        // call. It clears the command's transaction so the finally block does not
                        // commit, and returns without an exception.
                        RollbackTransaction();
                        oCommand.Transaction = null;
                        return;
                    }
                }
            }
            catch (Exception oExc)
            {
                //Gestisco le eccezioni - le lancio in alto sempre lasciando all'handler una chance di rollback transazione
                string sMessage = "DataEntityHandler.Create: Eccezione nell'esecuzione del comando create [" + this.ToString() + "]";
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Exception, sMessage, null, oExc.ToString(), "Se si tratta di un problema di connessione potrebbero essere stati inizializzati male gli Inner Handlers: vanno prima creati e poi richiamato il metodo base");
                RollbackTransaction();
                oCommand.Transaction = null;
                throw;
            }
            finally
            {
                oEntity.Serializing = false;
                if (m_oReader != null)
                {
                    m_oReader.Close();
                }
                //commit transazione
                if (oCommand.Transaction != null)
                {
                    CommitTransaction();
                    oCommand.Transaction = null;
                }
                if ((bMustOpen) && (m_oDbConnection.State == ConnectionState.Open))
                {
                    CloseConnection();
                }
            }
        }

        /// <summary>
        /// crea il record nel database utilizzando la query preimpostata sull'handler ed inserisce nel record
        /// i valori presenti nella proprietà dell'entità
        /// </summary>
        /// <param name="oEntity">entità che contiene gli attributi del record da persistere al database</param>
        public override void Create(BusinessEntity oEntity)
        {
            Create(m_oDbCmdInsert, oEntity);
        }

        /// <summary>
        /// Same ordered flow as Create with the update command. External entities are created
        /// first, parameters are filled and Updating is raised, then the row the command returns is
        /// re-read into the entity.
        /// </summary>
        public virtual void Update(DbCommand oCommand, BusinessEntity oEntity)
        {
            ClearParameters(oCommand);
            bool bMustOpen = false;
            try
            {
                oEntity.Serializing = true;
                if (m_oDbConnection.State == ConnectionState.Closed)
                {
                    bMustOpen = true;
                    OpenConnection();
                }
                if (m_oDbConnection.State == ConnectionState.Open)
                {
                    //Apro la transaction
                    BeginTransaction(IsolationLevel.Serializable);
                    oCommand.Transaction = m_oActiveTransaction;

                    CreateExternalEntities(oEntity);

                    FillParameters(oCommand, oEntity);
                    if (!this.OnUpdating(oEntity))
                    {
                        #region "logging comando"
                        string sMessage = "DataEntityHandler.Update: (" + this.ToString() + ") Command Text: " + oCommand.CommandText +
                                                                                                    " Param Count: " + oCommand.Parameters.Count.ToString();
                        VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Info, sMessage);
                        #endregion

                        m_oReader = oCommand.ExecuteReader(CommandBehavior.SingleRow);
                        if (m_oReader != null)
                        {
                            if (m_oReader.Read())
                            {
                                //Caricamento entità
                                Reader2Entity(m_oReader, oEntity);
                                oEntity.State = EntityState.Unchanged;
                            }
                            else if (m_bRaiseConcurrencyException)
                            {
                                // An update that returns no row is treated as a stale entity. The
                                // exception goes to the catch, which rolls back and rethrows, and
                                // the reader is closed by the rollback or the finally block. With
                                // RaiseConcurrencyException false, the method continues and raises
                                // Updated without having re-read anything.
                                throw new DBConcurrencyException();
                            }
                            m_oReader.Close();
                            m_oReader = null;

                            OnUpdated(oEntity);

                            if (oEntity != null)
                            {
                                // Contained entities and child lists are saved after the parent,
                                // each item by its own state. In UpdateChildLists, removed
                                // collection items are handled before current ones.
                                UpdateContainedEnties(oEntity);
                                UpdateChildLists(oEntity);
                            }
                        }
                    }
                    else
                    {
                        VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Info, "DataEntityHandler.Update: Comando annullato dall'evento");
                        RollbackTransaction();
                        oCommand.Transaction = null;
                        return;
                    }
                }
            }
            catch (Exception oExc)
            {
                //Gestisco le eccezioni - le lancio in alto sempre lasciando all'handler una chance di rollback transazione
                string sMessage = "DataEntityHandler.Update: Eccezione nell'esecuzione del comando update [" + this.ToString() + "]";
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Exception, sMessage, null, oExc.ToString(), "Se si tratta di un problema di connessione potrebbero essere stati inizializzati male gli Inner Handlers: vanno prima creati e poi richiamato il metodo base");
                RollbackTransaction();
                oCommand.Transaction = null;
                throw;
            }
            finally
            {
                oEntity.Serializing = false;
                if (m_oReader != null)
                {
                    m_oReader.Close();
                }
                //commit transazione
                if (oCommand.Transaction != null)
                {
                    CommitTransaction();
                    oCommand.Transaction = null;
                }
                if ((bMustOpen) && (m_oDbConnection.State == ConnectionState.Open))
                {
                    CloseConnection();
                }
            }
        }

        /// <summary>
        /// aggiorna il record con i valori memorizzati nella proprietà dell'entità utilizzando la query di update preimpostata sull'handler
        /// </summary>
        /// <param name="oEntity">entità x</param>
        public override void Update(BusinessEntity oEntity)
        {
            Update(m_oDbCmdUpdate, oEntity);
        }

        /// <summary>
        /// Processes children before the parent so dependent rows are removed first: contained
        /// entities and child lists are serialized, then parameters are filled and Deleting is
        /// raised. The command then runs as a scalar that must return the affected count.
        /// </summary>
        public virtual void Delete(DbCommand oCommand, BusinessEntity oEntity)
        {
            ClearParameters(oCommand);

            bool bMustOpen = false;
            try
            {
                if (m_oDbConnection.State == ConnectionState.Closed)
                {
                    bMustOpen = true;
                    OpenConnection();
                }
                if (m_oDbConnection.State == ConnectionState.Open)
                {
                    //Apro la transaction
                    BeginTransaction(IsolationLevel.Serializable);
                    oCommand.Transaction = m_oActiveTransaction;


                    if (oEntity != null)
                    {
                        // These child writes run before Deleting is raised. A cancelling
                        // subscriber relies on the rollback below to take them back, which happens
                        // only when this handler owns the transaction at depth 1.
                        DeleteContainedEnties(oEntity);
                        DeleteChildLists(oEntity);
                    }

                    FillParameters(oCommand, oEntity);

                    string sMessage = "";
                    if (!this.OnDeleting(oEntity))
                    {
                        #region "logging comando"
                        sMessage = "DataEntityHandler.Delete: (" + this.ToString() + ") Command Text: " + oCommand.CommandText +
                                                                                                    " Param Count: " + oCommand.Parameters.Count.ToString();
                        VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Info, sMessage);
                        #endregion

                        // The scalar is unboxed straight to int, so the command must return a
                        // boxed Int32. When RaiseConcurrencyException is set, any count other than
                        // 1 throws DBConcurrencyException. Example: a returned 0 means no row
                        // matched and throws, and 2 throws as well.
                        object oReturn = oCommand.ExecuteScalar();
                        if (oReturn != null)
                        {
                            int iRecords = (int)oReturn;
                            if (iRecords != 1 && m_bRaiseConcurrencyException)
                            {
                                throw new DBConcurrencyException();
                            }
                        }
                        else
                        {
                            // A null scalar only logs a warning, the delete counts as done, and
                            // Deleted still fires.
                            sMessage = "DataEntityHandler.Delete: la query ha tornato null, quindi in teoria non ha eliminato";
                            if (oEntity != null)
                            {
                                sMessage = sMessage + " Entità [" + oEntity.ToString() + "]";
                            }
                            else
                            {
                                sMessage += " Entità a null";
                            }
                            VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Warning, sMessage, null, "L'entità potrebbe avere Id non inizializzato");
                        }
                        // Also raised when a count other than 1 was tolerated because
                        // RaiseConcurrencyException is false.
                        OnDeleted(oEntity);
                    }
                    else
                    {
                        VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Info, "DataEntityHandler.Delete: Comando annullato dall'utente");
                        RollbackTransaction();
                        oCommand.Transaction = null;
                        return;
                    }
                }
            }
            catch (Exception oExc)
            {
                //Gestisco le eccezioni - le lancio in alto sempre lasciando all'handler una chance di rollback transazione
                string sMessage = "DataEntityHandler.Delete: Eccezione nell'esecuzione del comando delete [" + this.ToString() + "]";
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Exception, sMessage, null, oExc.ToString(), "Se si tratta di un problema di connessione potrebbero essere stati inizializzati male gli Inner Handlers: vanno prima creati e poi richiamato il metodo base");
                RollbackTransaction();
                oCommand.Transaction = null;
                throw;
            }
            finally
            {
                //commit transazione
                if (oCommand.Transaction != null)
                {
                    // Delete opens no reader, so its finally block only settles the transaction
                    // and the connection.
                    CommitTransaction();
                    oCommand.Transaction = null;
                }
                if ((bMustOpen) && (m_oDbConnection.State == ConnectionState.Open))
                {
                    CloseConnection();
                }
            }
        }

        /// <summary>
        /// effettua la cancellazione dell'entità passata come parametro utilizzando la query di cancellazione preimpostata sull'handler
        /// </summary>
        /// <param name="oEntity">entità</param>        
        public override void Delete(BusinessEntity oEntity)
        {
            Delete(m_oDbCmdDelete, oEntity);
        }

       

        /// <summary>
        /// fornisce una lista di item selezionati eseguendo il comando <c>oCommand</c> passato come parametro
        /// se il comando è null o senza testo viene ritornata una lista vuota
        /// se nella query sono specificati parametri questi devono associati alle chiavescalari passate come parametri
        /// </summary>
        /// <param name="oCommand">Comando oracle da eseguire</param>
        /// <param name="aKeys">i parametri da associare, le chiave devono avere la stessa corrispondenza del comando utilizzato</param>
        /// <returns>lista di <see cref="IdBusinessItem"/></returns>
        public virtual List<IdBusinessItem> GetBusinessItems(DbCommand oCommand, params RecordKey[] aKeys)
        {
            // Builds list items from a query whose first column is an integer id and whose other
            // columns are display values. A null command or empty CommandText is logged through
            // m_oLogger when one is set, and an empty list is returned without touching the
            // connection.
            List<IdBusinessItem> oReturn = new List<IdBusinessItem>();
            if (oCommand == null)
            {
                if (this.m_oLogger != null)
                {
                    this.m_oLogger.Log("DataEntityHandler.GetBusinessItems: Command is null." , LogLevels.CriticalLog);
                }
                return oReturn;
            }

            if (String.IsNullOrEmpty(oCommand.CommandText))
            {
                if (this.m_oLogger != null)
                {
                    this.m_oLogger.Log("DataEntityHandler.GetBusinessItems: Command has a null or empty value.", LogLevels.CriticalLog);
                }
                return oReturn;
            }

            // Null keys leave the command's parameters exactly as the previous call left them; an
            // empty array clears them all to DBNull.
            if (aKeys != null)
            {
                ClearParameters(oCommand);
                FillParameters(oCommand, aKeys);
            }

            bool bMustOpen = false;
            try
            {
                if (m_oDbConnection.State == ConnectionState.Closed)
                {
                    bMustOpen = true;
                    OpenConnection();
                }
                if (m_oDbConnection.State == ConnectionState.Open)
                {
                    //Apro la transaction
                    BeginTransaction(IsolationLevel.Serializable);
                    oCommand.Transaction = m_oActiveTransaction;
                    #region "logging comando"
                    string sMessage = "DataEntityHandler.SelectItems: (" + this.ToString() + ") Command Text: " + oCommand.CommandText +
                                                                                    " Param Count: " + oCommand.Parameters.Count.ToString();
                    VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Info, sMessage);
                    #endregion
                    m_oReader = oCommand.ExecuteReader();

                    if (m_oReader != null)
                    {
                        while (m_oReader.Read())
                        {
                            IdBusinessItem oItem = new IdBusinessItem();
                            // The id goes through ToString and int.Parse, so the first column's
                            // text must be a whole number. A NULL id becomes an empty string,
                            // int.Parse throws FormatException, and the catch rolls back and
                            // rethrows.
                            oItem.ItemId = int.Parse(m_oReader.GetValue(0).ToString());
                            // Columns from index 1 on become trimmed strings, with NULL stored as
                            // an empty string. Example: a row (7, '  North ', NULL) gives ItemId 7
                            // and Items ['North', ''].
                            for (int i = 1; i < m_oReader.FieldCount; i++)
                            {
                                if (m_oReader.IsDBNull(i))
                                {
                                    oItem.Items.Add("");
                                }
                                else
                                {
                                    oItem.Items.Add(m_oReader.GetValue(i).ToString().Trim());
                                }
                            }
                            oReturn.Add(oItem);
                        }
                    }
                }
            }
            catch (Exception oExc)
            {
                //Gestisco le eccezioni - le lancio in alto sempre lasciando all'handler una chance di rollback transazione
                string sMessage = "DataEntityHandler.GetBusinessItems: Eccezione nell'esecuzione del comando GetBusinessItems [" + this.ToString() + "]";
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Exception, sMessage, null, oExc.ToString(), "Se si tratta di un problema di connessione potrebbero essere stati inizializzati male gli Inner Handlers: vanno prima creati e poi richiamato il metodo base");
                RollbackTransaction();
                oCommand.Transaction = null;
                throw;
            }
            finally
            {
                if (m_oReader != null)
                {
                    m_oReader.Close();
                }

                //commit transazione
                if (oCommand.Transaction != null)
                {
                    CommitTransaction();
                    oCommand.Transaction = null;
                }

                if ((bMustOpen) && (m_oDbConnection.State == ConnectionState.Open))
                {
                    CloseConnection();
                }
            }
            return oReturn;
        }

        /// <summary>
        /// fornisce una lista di item selezionati eseguendo il comando <c>oCommand</c> passato come parametro
        /// se il comando è null o senza testo viene ritornata una lista vuota
        /// se nella query sono specificati parametri questi devono associati alle chiavescalari formulate da un oggetto di tipo businessEntity
        /// </summary>
        /// <param name="oCommand">Comando oracle da eseguire</param>
        /// <param name="oFilterEntity">oggetto di tipo businessEntity da usare come filtro</param>
        /// <returns>lista di <see cref="IdBusinessItem"/></returns>
        public virtual List<IdBusinessItem> GetBusinessItems(DbCommand oCommand, BusinessEntity oFilterEntity)
        {
            // Same as the key overload, but parameters are filled by name from a filter entity,
            // and a null filter leaves the parameters as they were.
            List<IdBusinessItem> oReturn = new List<IdBusinessItem>();
            if (oCommand == null)
            {
                if (this.m_oLogger != null)
                {
                    this.m_oLogger.Log("DataEntityHandler.GetBusinessItems: Command is null.", LogLevels.CriticalLog);
                }
                return oReturn;
            }

            if (String.IsNullOrEmpty(oCommand.CommandText))
            {
                if (this.m_oLogger != null)
                {
                    this.m_oLogger.Log("DataEntityHandler.GetBusinessItems: Command has a null or empty value.", LogLevels.CriticalLog);
                }
                return oReturn;
            }

            if (oFilterEntity != null)
            {
                ClearParameters(oCommand);
                FillParameters(oCommand, oFilterEntity);
            }

            bool bMustOpen = false;
            try
            {
                if (m_oDbConnection.State == ConnectionState.Closed)
                {
                    bMustOpen = true;
                    OpenConnection();
                }
                if (m_oDbConnection.State == ConnectionState.Open)
                {
                    //Apro la transaction
                    BeginTransaction(IsolationLevel.Serializable);
                    oCommand.Transaction = m_oActiveTransaction;

                    #region "logging comando"
                    string sMessage = "DataEntityHandler.SelectItems: (" + this.ToString() + ") Command Text: " + oCommand.CommandText +
                                                                                    " Param Count: " + oCommand.Parameters.Count.ToString();
                    VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Info, sMessage);
                    #endregion
                    m_oReader = oCommand.ExecuteReader();

                    if (m_oReader != null)
                    {
                        while (m_oReader.Read())
                        {
                            IdBusinessItem oItem = new IdBusinessItem();
                            oItem.ItemId = int.Parse(m_oReader.GetValue(0).ToString());
                            for (int i = 1; i < m_oReader.FieldCount; i++)
                            {
                                if (m_oReader.IsDBNull(i))
                                {
                                    oItem.Items.Add("");
                                }
                                else
                                {
                                    oItem.Items.Add(m_oReader.GetValue(i).ToString().Trim());
                                }
                            }
                            oReturn.Add(oItem);
                        }
                    }
                }
            }
            catch (Exception oExc)
            {
                //Gestisco le eccezioni - le lancio in alto sempre lasciando all'handler una chance di rollback transazione
                string sMessage = "DataEntityHandler.GetBusinessItems: Eccezione nell'esecuzione del comando GetBusinessItems [" + this.ToString() + "]";
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Exception, sMessage, null, oExc.ToString(), "Se si tratta di un problema di connessione potrebbero essere stati inizializzati male gli Inner Handlers: vanno prima creati e poi richiamato il metodo base");
                RollbackTransaction();
                oCommand.Transaction = null;
                throw;
            }
            finally
            {
                if (m_oReader != null)
                {
                    m_oReader.Close();
                }

                //commit transazione
                if (oCommand.Transaction != null)
                {
                    CommitTransaction();
                    oCommand.Transaction = null;
                }

                if ((bMustOpen) && (m_oDbConnection.State == ConnectionState.Open))
                {
                    CloseConnection();
                }
            }
            return oReturn;
        }

        /// <summary>
        /// fornisce una lista di item selezionati utilizzando la query preimpostata sull'handler
        /// </summary>
        /// <returns>lista di <see cref="IdBusinessItem"/></returns>
        public virtual List<IdBusinessItem> GetBusinessItems()
        {
            // The cast to RecordKey[] makes the compiler pick the key overload over the
            // BusinessEntity one. With null keys the parameters are not cleared.
            return GetBusinessItems(m_oDbCmdSelectItems, (RecordKey[])null);
        }

        /// <summary>
        /// fornisce una lista di item selezionati utilizzando la query preimpostata sull'handler
        /// è possibile dinamicamente filtrare la query con un businessentity di filtro
        /// </summary>
        /// <param name="oFilterEntity">businessEntity filtro</param>
        /// <returns>lista di <see cref="IdBusinessItem"/></returns>
        public virtual List<IdBusinessItem> GetBusinessItems(BusinessEntity oFilterEntity)
        {
            return GetBusinessItems(m_oDbCmdSelectItems, oFilterEntity);
        }
        /// <summary>
        /// Metodo virtuale che legge le liste a partire dal comando passato come argomento, ritorna un oggetto <see cref="List{T}"/> di <see cref="BusinessEntity"/>
        /// </summary>
        /// <typeparam name="T">tipo di ritorno (oggetto)</typeparam>
        /// <param name="oCommandList">il comando per la lista (query di select multi record)</param>
        /// <param name="aKeys">chiavi da impostare come parametri del comando</param>
        /// <returns>lista</returns>
        public virtual List<T> GetList<T>(DbCommand oCommandList, params RecordKey[] aKeys) where T : BusinessEntity
        {
            // The list comes back empty, not null, when no rows match or the connection is not
            // Open after the first check.
            List<T> oList = new List<T>();
            //Svuoto i parametri del comando e lo riempio con le chiavi
            ClearParameters(oCommandList);
            FillParameters(oCommandList, aKeys);

            //Eseguo la query
            T oEntity;
            oEntity = default(T);

            bool bMustOpen = false;
            try
            {
                if (m_oDbConnection.State == ConnectionState.Closed)
                {
                    bMustOpen = true;
                    OpenConnection();
                }
                if (m_oDbConnection.State == ConnectionState.Open)
                {
                    //Apro la transaction
                    BeginTransaction(IsolationLevel.Serializable);
                    oCommandList.Transaction = m_oActiveTransaction;

                    #region "logging comando"
                    string sMessage = "DataEntityHandler.GetList: [" + this.ToString() + "] Command Text: " + oCommandList.CommandText +
                                                                                    " Param Count: " + oCommandList.Parameters.Count.ToString();
                    VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Info, sMessage);
                    #endregion
                    m_oReader = oCommandList.ExecuteReader();

                    if (m_oReader != null)
                    {
                        //istanzio le entità
                        while (m_oReader.Read())
                        {
                            // Each row gets its own instance from GetObject<T>(reader), which
                            // Reader2Entity fills and which is marked Unchanged before it is
                            // added.
                            oEntity = this.GetObject<T>(m_oReader);
                            Reader2Entity(m_oReader, oEntity);
                            oEntity.State = EntityState.Unchanged;
                            oList.Add(oEntity);
                        }
                        // Serializing is raised on the loaded items only after the reader is
                        // exhausted. The finally block lowers it on every item in the list,
                        // including a partial list when an exception occurs.
                        foreach (T oItem in oList)
                        {
                            BusinessEntity oLoaded = (BusinessEntity)oItem;
                            oLoaded.Serializing = true;
                        }
                        // Closed before the child reads, because inner handlers then run their own
                        // commands on the same connection.
                        m_oReader.Close();
                        m_oReader = null;

                        //effettuo la lettura dei dati relativi ad eventuali entità contenute tramite chiave esterna
                        ReadListChildrenList<T>(oList, new RecordKey[] { });
                        // Empty key arrays are passed, and both helpers ignore their keys. Child
                        // lists are loaded for every item before contained entities, the reverse
                        // of Read.
                        ReadListContainedEntites<T>(oList, new RecordKey[] { });
                    }
                }
            }
            catch (Exception oExc)
            {
                //Gestisco le eccezioni - le lancio in alto sempre lasciando all'handler una chance di rollback transazione
                string sMessage = "DataEntityHandler.GetList: Eccezione nell'esecuzione del comando getList [" + this.ToString() + "]";
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Exception, sMessage, null, oExc.ToString(), "Se si tratta di un problema di connessione potrebbero essere stati inizializzati male gli Inner Handlers: vanno prima creati e poi richiamato il metodo base");
                RollbackTransaction();
                oCommandList.Transaction = null;
                throw;
            }
            finally
            {
                foreach(T oItem in oList)
                {
                    BusinessEntity oLoaded = (BusinessEntity)oItem;
                    oLoaded.Serializing = false;
                }
                if (m_oReader != null)
                {
                    m_oReader.Close();
                }

                //commit transazione
                if (oCommandList.Transaction != null)
                {
                    CommitTransaction();
                    oCommandList.Transaction = null;
                }
                if ((bMustOpen) && (m_oDbConnection.State == ConnectionState.Open))
                {
                    CloseConnection();
                }
            }
            return oList;
        }

        /// <summary>
        /// Reuses the single-entity reader for each item, so every item costs its own queries;
        /// aKeys is not used.
        /// </summary>
        protected virtual void ReadListContainedEntites<T>(List<T> oList, params RecordKey[] aKeys) where T : BusinessEntity
        {
            foreach (T oEntity in oList)
            {
                this.ReadContainedEntities((BusinessEntity)oEntity);
            }
        }

        /// <summary>
        /// Per-item wrapper around ReadChildrenLists; aKeys is not used.
        /// </summary>
        protected virtual void ReadListChildrenList<T>(List<T> oList, params RecordKey[] aKeys) where T : BusinessEntity
        {
            foreach (T oEntity in oList)
            {
                this.ReadChildrenLists((BusinessEntity)oEntity);
            }
        }

        /// <summary>
        /// Fills each entity-valued property that the helper's bags describe. Keys pair the child's
        /// column names with the parent's column values, and the child is read through the inner
        /// handler registered under the property's declared type FullName. Lazy properties, and
        /// properties without a matching handler, are left as they are.
        /// </summary>
        protected virtual void ReadContainedEntities(BusinessEntity oParent)
        {
            if (oParent == null)
                return;

            EnitiesHandlingHelper oHelper = new EnitiesHandlingHelper();
            BusinessEntityBag[] oBag = oHelper.FindEntities(oParent);
            for (int i = 0; i < oBag.Length; i++)
            {
                // The array length comes from ParentColumnsNames while the names come from
                // ChildColumnsNames, so the child-name array must be at least as long. Example:
                // two parent columns give aKeys[0] = (ChildColumnsNames[0],
                // ParentColumnsValues[0]) and aKeys[1] = (ChildColumnsNames[1],
                // ParentColumnsValues[1]).
                RecordKey[] aKeys = new RecordKey[oBag[i].ParentColumnsNames.Length];
                for (int j = 0; j < aKeys.Length; j++)
                {
                    aKeys[j] = new RecordKey(oBag[i].ChildColumnsNames[j],
                                                                                 oBag[i].ParentColumnsValues[j]);
                }
                if (!oBag[i].LazyLoad && m_oInnerHandlers.ContainsKey(oBag[i].Property.PropertyType.FullName))
                {
                    BusinessEntity oEntity = m_oInnerHandlers[oBag[i].Property.PropertyType.FullName].Read(aKeys);
                    // Read returns null when no child row matches, and that null is written to the
                    // property, replacing any previous value.
                    oBag[i].Property.SetValue(oParent, oEntity, null);
                }
            }
        }

        /// <summary>
        /// Copies each parent key value into the matching child column of every non-null contained
        /// entity. SerializeEntity then creates, updates or deletes that entity according to its
        /// state, through the inner handler keyed by the entity's runtime type.
        /// </summary>
        protected virtual void UpdateContainedEnties(BusinessEntity oParent)
        {
            if (oParent == null)
                return;

            EnitiesHandlingHelper oHelper = new EnitiesHandlingHelper();
            BusinessEntityBag[] oBag = oHelper.FindEntities(oParent);
            
            for (int i = 0; i < oBag.Length; i++)
            {
                BusinessEntity oEntity = (BusinessEntity)oBag[i].Property.GetValue(oParent, null);
                if (oEntity != null)
                {
                    for (int j = 0; j < oBag[i].ChildColumnsNames.Length; j++)
                    {
                        ReflectionHelper.SetValueOfColumn(oEntity, oBag[i].ChildColumnsNames[j], 
                                                                   oBag[i].ParentColumnsValues[j]);
                    }
                }
                if (oEntity!=null)
                    SerializeEntity(oEntity);
            }
        }

        /// <summary>
        /// For bags marked DeleteChildren, the child's Delete() is called before serialization, so
        /// SerializeEntity dispatches on whatever state Delete() leaves. Other children are
        /// serialized with their current state, so a modified child is still saved while its parent
        /// is deleted.
        /// </summary>
        protected virtual void DeleteContainedEnties(BusinessEntity oParent)
        {
            if (oParent == null)
                return;

            EnitiesHandlingHelper oHelper = new EnitiesHandlingHelper();
            BusinessEntityBag[] oBag = oHelper.FindEntities(oParent);

            for (int i = 0; i < oBag.Length; i++)
            {
                BusinessEntity oEntity = (BusinessEntity)oBag[i].Property.GetValue(oParent, null);
                if (oEntity != null)
                {
                    if (oBag[i].DeleteChildren)
                        oEntity.Delete();

                    SerializeEntity(oEntity);
                }
            }
        }

        /// <summary>
        /// Inserts ahead of the parent only those contained entities whose bag has
        /// CreateBeforeObject, whose state is Created, and whose declared property type has an
        /// inner handler. Any other non-null entity in such a bag is just logged at Info level.
        /// </summary>
        protected virtual void CreateExternalEntities(BusinessEntity oParent)
        {
            if (oParent == null)
                return;

            EnitiesHandlingHelper oHelper = new EnitiesHandlingHelper();
            BusinessEntityBag[] oBag = oHelper.FindEntities(oParent);

            for (int i = 0; i < oBag.Length; i++)
            {
                if (oBag[i].CreateBeforeObject)
                {
                    BusinessEntity oEntity = (BusinessEntity)oBag[i].Property.GetValue(oParent, null);
                    if (oEntity != null)
                    {
                        if (oEntity.State == EntityState.Created && m_oInnerHandlers.ContainsKey(oBag[i].Property.PropertyType.FullName))
                        {
                            VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Info, "DataEntityHandler.CreateExternalEntities: Creo l'entità child " + oEntity.ToString());
                            m_oInnerHandlers[oBag[i].Property.PropertyType.FullName].Create(oEntity);
                        }
                        else if (oEntity != null && oParent != null)
                        {
                            string sMessage = "DataEntityHandler.CreateExternalEntities: L'entità " + oEntity.ToString() + " Figlia di " + oParent.ToString() + " non è stata creata in quanto non ha stato created";
                            VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Info, sMessage, null,
                                "L'entità child non ha stato created", "Negli inner handler dell'entità padre non è contenuto l'handler del child");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each non-null child collection, the helper copies parent key values into the
        /// children's foreign-key columns. Each child is then saved by its state, and AcceptChanges
        /// is called once all of them are written.
        /// </summary>
        protected virtual void CreateChildLists(BusinessEntity oParent)
        {
            if (oParent == null)
                return;

            CollectionHandlingHelper oHelper = new CollectionHandlingHelper();
            BusinessEntityCollectionBag[] oBag = oHelper.FindCollections(oParent);
            

            for (int i = 0; i < oBag.Length; i++)
            {
                BusinessEntityCollection oCollection = oBag[i].Collection;
                if (oCollection != null)
                {
                    oHelper.SetForeingKeysValues(oBag[i]);
                    foreach (BusinessEntity oEntity in oCollection)
                    {
                        SerializeEntity(oEntity);
                    }
                    oCollection.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Reloads every non-lazy child collection. A missing collection is created with this
        /// parent as owner, and the collection is emptied through DataHandlerClear.
        /// ReflectionHelper.GetChildrenReader finds the reader method and inner-handler key for the
        /// bag's relation, and each entity the method returns is added. When no method is found,
        /// the collection stays empty.
        /// </summary>
        protected virtual void ReadChildrenLists(BusinessEntity oParent)
        {
            if (oParent == null)
                return;

            CollectionHandlingHelper oHelper = new CollectionHandlingHelper();
            BusinessEntityCollectionBag[] oBag = oHelper.FindCollections(oParent);

            for (int i = 0; i < oBag.Length; i++)
            {
                BusinessEntityCollection oCollection = oBag[i].Collection;
                if (!oBag[i].LazyLoad)
                {
                    if (oCollection == null)
                    {
                        oBag[i].Collection = new BusinessEntityCollection(oParent);
                        oCollection = oBag[i].Collection;
                    }
                    // Only a warning: a collection without an owner is still loaded.
                    if (oCollection.Owner == null)
                    {
                        VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Warning, "ReadChildrenList  [" + this.GetType().FullName + "]: La businessEntityCollection non ha il parent impostato", null, "E' necessario passare il parametro 'this' al costruttore della BusinessEntityCollection presente nel costruttore dell'entità padre");
                    }
                    //pulisco la lista
                    oCollection.DataHandlerClear();
                    string sHandlerKey = null;

                    MethodInfo oMethod = ReflectionHelper.GetChildrenReader(this, oBag[i].RelationName, out sHandlerKey);
                    if (oMethod != null)
                    {
                        RecordKey[] aKeys = new RecordKey[oBag[i].ParentColumnsNames.Length];
                        for (int j = 0; j < aKeys.Length; j++)
                        {
                            aKeys[j] = new RecordKey(oBag[i].ChildColumnsNames[j],
                                                                                         oBag[i].ParentColumnsValues[j]);
                        }
                        // The key array is wrapped in object[] so it reaches the method as its
                        // single params argument instead of being spread over several parameters.
                        // The handler key from GetChildrenReader must exist in m_oInnerHandlers,
                        // or the indexer throws KeyNotFoundException.
                        IList oList = (IList)oMethod.Invoke(m_oInnerHandlers[sHandlerKey], new object[] { aKeys });
                        foreach (BusinessEntity oEntity in oList)
                        {
                            oCollection.DataHandlerAdd(oEntity);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each non-null collection, foreign keys are first set from the parent. Removed items
        /// are saved next, after Delete() when the bag has DeleteChildren, then current items are
        /// saved by their own state, and finally AcceptChanges is called.
        /// </summary>
        protected virtual void UpdateChildLists(BusinessEntity oParent)
        {
            if (oParent == null)
                return;

            CollectionHandlingHelper oHelper = new CollectionHandlingHelper();
            BusinessEntityCollectionBag[] oBag = oHelper.FindCollections(oParent);
            for (int i = 0; i < oBag.Length; i++)
            {
                BusinessEntityCollection oCollection = oBag[i].Collection;
                if (oCollection != null)
                {
                    oHelper.SetForeingKeysValues(oBag[i]);
                    List<BusinessEntity> oRemoved = oCollection.GetDeletedList();
                    foreach (BusinessEntity oEntity in oRemoved)
                    {
                        if (oBag[i].DeleteChildren)
                            oEntity.Delete();
                        SerializeEntity(oEntity);
                    }
                    foreach (BusinessEntity oEntity in oCollection)
                    {
                        SerializeEntity(oEntity);
                    }
                    oCollection.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Walks the bags in reverse of the order FindCollections returns them. Every entity from
        /// DataHanlderGetTotalList is serialized, with Delete() called first where DeleteChildren
        /// is set. Unlike the create and update paths, no foreign keys are set here.
        /// </summary>
        protected virtual void DeleteChildLists(BusinessEntity oParent)
        {
            if (oParent == null)
                return;

            CollectionHandlingHelper oHelper = new CollectionHandlingHelper();
            BusinessEntityCollectionBag[] oBag = oHelper.FindCollections(oParent);
            
            for (int i = oBag.Length - 1; i >= 0; i--)
            {
                BusinessEntityCollection oCollection = oBag[i].Collection;
                if (oCollection == null)
                    continue;
                foreach (BusinessEntity oEntity in oCollection.DataHanlderGetTotalList())
                {
                    if (oBag[i].DeleteChildren)
                        oEntity.Delete();
                    SerializeEntity(oEntity);
                }
                oCollection.AcceptChanges();
            }
        }       

        /// <summary>
        /// Dispatches a child by state to the inner handler registered under its runtime type's
        /// FullName: Modified goes to Update, Created to Create, Deleted to Delete. Any other
        /// state, such as Unchanged, is skipped without a message. Because the key is the runtime
        /// type, a child whose class derives from the declared property type needs its own
        /// registration.
        /// </summary>
        protected virtual void SerializeEntity(BusinessEntity oEntity)
        {
            if (oEntity == null)
                return;

            if (m_oInnerHandlers.ContainsKey(oEntity.GetType().FullName))
            {
                // While a transaction is active, the inner handler is enlisted in it, so its own
                // Begin and Commit calls change nothing and the owning handler decides the
                // outcome.
                switch (oEntity.State)
                {                
                    case EntityState.Modified:
                        m_oInnerHandlers[oEntity.GetType().FullName].Update(oEntity);
                        break;
                    case EntityState.Created:
                        m_oInnerHandlers[oEntity.GetType().FullName].Create(oEntity);
                        break;
                    case EntityState.Deleted:
                        m_oInnerHandlers[oEntity.GetType().FullName].Delete(oEntity);
                        break;
                }
            }
            else
            {
                string sEntity = "<null>";
                string sEntityClass = "<null>";
                if (oEntity != null)
                {
                    sEntity = oEntity.ToString();
                    sEntityClass = oEntity.GetType().FullName;
                }
                string sMessage = "DataEntityHandler.SerializeEntity: l'entità " + sEntity
                                  + " non è serializzato in quanto l'handler del padre (" + this.ToString() + ") non ha un inner handler con chiave: " + sEntityClass;
                // A missing handler is only a warning, and the child is not saved.
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Warning, sMessage, null, " Aggiungere l'inner handler nella initializeInnerHandlers dell'handler corrente (padre)");
            }
        }

        #endregion
        #endregion
        #region "transazione"
        /// <summary>
        /// esegue la transazione creando la connessione quando non è aperta e addossandosi un commit/rollback
        /// a condizione che nessuna transazione sia attiva e nessuna connessione sia aperta
        /// il rollback viene richiamato in automatico in caso di eccezione
        /// </summary>
        /// <param name="oDelegate">metodo delegato ad eseguire il metodo transazionale di persitenza/lettura/eliminazione
        /// </param>
        /// <param name="oEntity">entità da memorizzare/leggere/eliminare da db</param>
        public virtual void TransactionalCommand(TransactionalDelegate oDelegate, BusinessEntity oEntity)
        {
            // Wraps a delegate in one transaction, so every Create, Update or Delete it calls on
            // this handler nests inside it. Their own commits only lower the depth, and the commit
            // here, at depth 0, finishes the work. Any exception triggers a rollback and is
            // rethrown, and the finally block then skips the commit.
            bool bMustOpen = false;
            bool bRollbackDone = false;
            try
            {
                if (m_oDbConnection.State == ConnectionState.Closed)
                {
                    bMustOpen = true;
                    OpenConnection();
                }
                // If the connection is not Open here, the delegate is skipped and the method
                // returns normally.
                if (m_oDbConnection.State == ConnectionState.Open)
                {
                    // A handler with no inner handlers starts no transaction here, so the
                    // delegate's commands run without one unless a parent enlisted this handler.
                    BeginTransaction(IsolationLevel.Serializable);
                    if (oDelegate != null)
                    {
                        oDelegate(oEntity);
                    }

                }
            }
            catch
            {
                RollbackTransaction();
                bRollbackDone = true;
                throw;
            }
            finally
            {
                if (m_oReader != null)
                {
                    m_oReader.Close();
                }
                if (!bRollbackDone)
                {
                    // Commits even when oDelegate is null, balancing the BeginTransaction above.
                    CommitTransaction();
                }
                if ((bMustOpen) && (m_oDbConnection.State == ConnectionState.Open))
                {
                    CloseConnection();
                }
            }
        }
        #endregion
        #region "eventi"
        /// <summary>
        /// lancia l'evento di create se una sottoscrizione è stata associata <see cref="Creating"/>
        /// </summary>
        /// <param name="oEntity">l'entità associata all'evento</param>
        /// <returns>true se la sottoscrizione ha annullato l'operazione di create - false negli altri casi</returns>
        protected virtual bool OnCreating(BusinessEntity oEntity)
        {
            // All subscribers share one args instance, so the returned Cancel is whatever value it
            // holds after the last subscriber runs. With no subscribers the operation always
            // proceeds.
            if (m_oCreatingHandler != null)
            {
                BusinessEntityEventArgs oArgs = new BusinessEntityEventArgs(oEntity);
                m_oCreatingHandler(this, oArgs);
                return oArgs.Cancel;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// lancia l'evento di avvenuta create se una sottoscrizione è stata associata <see cref="Created"/>
        /// </summary>
        /// <param name="oEntity">l'entità associata all'evento</param>
        protected virtual void OnCreated(BusinessEntity oEntity)
        {
            if (m_oCreatedHandler != null)
            {
                BusinessEntityEventArgs oArgs = new BusinessEntityEventArgs(oEntity);
                m_oCreatedHandler(this, oArgs);
            }
        }

        /// <summary>
        /// lancia l'evento di update se una sottoscrizione è stata associata <see cref="Updating"/>
        /// </summary>
        /// <param name="oEntity">l'entità associata all'evento</param>
        /// <returns>true se la sottoscrizione ha annullato l'operazione di update - false negli altri casi</returns>
        protected virtual bool OnUpdating(BusinessEntity oEntity)
        {
            // Same cancel rules as OnCreating: one shared args instance, and the final Cancel
            // value decides.
            if (m_oUpdatingHandler != null)
            {
                BusinessEntityEventArgs oArgs = new BusinessEntityEventArgs(oEntity);
                m_oUpdatingHandler(this, oArgs);
                return oArgs.Cancel;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// lancia l'evento di avvenuta update se una sottoscrizione è stata associata <see cref="Updated"/>
        /// </summary>
        /// <param name="oEntity">l'entità associata all'evento</param>
        protected virtual void OnUpdated(BusinessEntity oEntity)
        {
            if (m_oUpdatedHandler != null)
            {
                BusinessEntityEventArgs oArgs = new BusinessEntityEventArgs(oEntity);
                m_oUpdatedHandler(this, oArgs);
            }
        }

        /// <summary>
        /// lancia l'evento di delete se una sottoscrizione è stata associata <see cref="Deleting"/>
        /// </summary>
        /// <param name="oEntity">l'entità associata all'evento</param>
        /// <returns>true se la sottoscrizione ha annullato l'operazione di delete - false negli altri casi</returns>
        protected virtual bool OnDeleting(BusinessEntity oEntity)
        {
            // Same cancel rules as OnCreating; a true result makes Delete skip its command and
            // roll back.
            if (m_oDeletingHandler != null)
            {
                BusinessEntityEventArgs oArgs = new BusinessEntityEventArgs(oEntity);
                m_oDeletingHandler(this, oArgs);
                return oArgs.Cancel;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// lancia l'evento di avvenuta delete se una sottoscrizione è stata associata <see cref="Deleted"/>
        /// </summary>
        /// <param name="oEntity">l'entità associata all'evento</param>
        protected virtual void OnDeleted(BusinessEntity oEntity)
        {
            if (m_oDeletedHandler != null)
            {
                BusinessEntityEventArgs oArgs = new BusinessEntityEventArgs(oEntity);
                m_oDeletedHandler(this, oArgs);
            }
        }
        #endregion
        #region "test"
        /// <summary>
        /// test connessione, apre la connessione se riesce, essenziale il ritorno in false
        /// </summary>
        /// <returns>ritorna true se riesce ad aprire la connessione false negli altri casi</returns>
        public virtual bool TestConnection()
        {
            // Returns true only when OpenConnection succeeds, and closes the connection again
            // afterwards. Any exception from opening is swallowed and reported as false. A null
            // connection logs a warning and returns false without an attempt.
            bool bReturn = true;
            if (m_oDbConnection != null)
            {
                try
                {
                    OpenConnection();
                }
                catch
                {
                    bReturn = false;
                }
                finally
                {
                    if (m_oDbConnection.State == ConnectionState.Open)
                    {
                        CloseConnection();
                    }
                }
            }
            else
            {
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Warning, "TestConnection: l'oggetto connection è null, il test fallisce senza essere eseguito");
                bReturn = false;
            }
            return bReturn;
        }
        #endregion
    }
}
