using System.Data;
using System.Data.OracleClient;
using MiveRo.Framework.Business;
using System.ComponentModel;

namespace MiveRo.Framework.Data.Handlers
{
    /// <summary>
    /// Classe base per la definizione di un data handler per la gestione degli oggetti di business 
    /// con source rappresentate da store procedures su database Oracle
    /// </summary>
    [ToolboxItem(false)]
    public class OracleDataEntityHandler : DataEntityHandler
    {
        private System.ComponentModel.IContainer components;

        #region Oracle specific data comamnd objects
        /// <summary>
        /// Comando di SELECT che ritorna gli elementi della lista
        /// </summary>
        protected OracleCommand m_oCmdSelectItems;

        /// <summary>
        /// Comando di SELECT
        /// </summary>
        protected OracleCommand m_oCmdSelect;

        /// <summary>
        /// Comando di INSERT
        /// </summary>
        protected OracleCommand m_oCmdInsert;

        /// <summary>
        /// Comando di UPDATE
        /// </summary>
        protected OracleCommand m_oCmdUpdate;

        /// <summary>
        /// Comando di DELETE
        /// </summary>
        protected OracleCommand m_oCmdDelete;

        /// <summary>
        /// Connessione dati
        /// </summary>
        protected OracleConnection m_oConnection;
        #endregion

        /// <summary>
        /// Pulisce le risorse in uso
        /// </summary>
        /// <param name="disposing">Identifica se le risorse controllate devono essere rilasciate</param>
        protected override void Dispose(bool disposing)
        {
            // Only designer-created components are released here; the Oracle commands and
            // connection are handled by the base Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component initialization
        /// <summary>
        /// Metodo di inizializzazione del componente
        /// </summary>
        private void InitializeComponent()
        {
            m_oConnection = new OracleConnection();
            m_oCmdSelectItems = new OracleCommand();
            m_oCmdSelect = new OracleCommand();
            m_oCmdInsert = new OracleCommand();
            m_oCmdUpdate = new OracleCommand();
            m_oCmdDelete = new OracleCommand();
            // 
            // m_oCmdSelectItems
            // 
            this.m_oCmdSelectItems.CommandType = System.Data.CommandType.StoredProcedure;
            this.m_oCmdSelectItems.Connection = this.m_oConnection;
            // 
            // m_oCmdSelect
            // 
            this.m_oCmdSelect.CommandType = System.Data.CommandType.StoredProcedure;
            this.m_oCmdSelect.Connection = this.m_oConnection;
            // 
            // m_oCmdInsert
            // 
            this.m_oCmdInsert.CommandType = System.Data.CommandType.StoredProcedure;
            this.m_oCmdInsert.Connection = this.m_oConnection;
            // 
            // m_oCmdUpdate
            // 
            this.m_oCmdUpdate.CommandType = System.Data.CommandType.StoredProcedure;
            this.m_oCmdUpdate.Connection = this.m_oConnection;
            // 
            // m_oCmdDelete
            // 
            this.m_oCmdDelete.CommandType = System.Data.CommandType.StoredProcedure;
            this.m_oCmdDelete.Connection = this.m_oConnection;
        }

        /// <summary>
        /// Costruttore standard
        /// </summary>
        public OracleDataEntityHandler()
        {
            // InitializeComponent must run before InitializeInterfaces, which copies the Oracle
            // objects into the base-class Db references; in the reverse order those references
            // would be null.
            InitializeComponent();
            InitializeInterfaces();
            // InitializeCommands and InitializeInnerHandlers run after the interfaces are set, so
            // overrides can rely on both the Oracle and Db fields being assigned.
            InitializeCommands();
            InitializeInnerHandlers();
        }

        /// <summary>
        /// Costruttore con specifica di container. E' il metodo attraverso cui il Visual Designer "posiziona" il componente
        /// </summary>
        /// <param name="container">container in cui posizionare il componente</param>
        public OracleDataEntityHandler(IContainer container)
        {
            // The component is added to the designer container before it is initialized, so a null
            // container throws before any command is built.
            container.Add(this);
            InitializeComponent();
            InitializeInterfaces();
            InitializeCommands();
            InitializeInnerHandlers();
        }
        #endregion

        /// <summary>
        /// Conserva i riferimenti agli oggetti "reali" (OracleCommand e OracleConnection)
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
        /// Ritorna un comando Oracle
        /// </summary>
        /// <returns>il comando richiesto</returns>
        public override System.Data.Common.DbCommand NewCommand()
        {
            // Each call returns a new command with no connection or command type, unlike the five
            // commands set up in InitializeComponent.
            return new OracleCommand();
        }

        /// <summary>
        /// Ritorna un parametro Oracle
        /// </summary>
        /// <param name="sName">nome del parametro</param>
        /// <param name="oValue">valore</param>
        /// <returns>il parametro</returns>
        public override System.Data.Common.DbParameter NewParameter(string sName, object oValue)
        {
            return new OracleParameter(sName, oValue);
        }
    }
}
