/*
 * SQL Server variant of the entity handler: it creates five stored-procedure SqlCommands that
 * share one SqlConnection, binds them to the base class's provider-neutral fields, and makes new
 * SqlCommand and SqlParameter objects on request.
 */
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;

namespace MiveRo.Framework.Data.Handlers
{
    [ToolboxItem(false)]
    public class SqlDataEntityHandler : DataEntityHandler
    {
        private System.ComponentModel.IContainer components;
        protected System.Data.SqlClient.SqlCommand m_oCmdSelectItems;
        protected System.Data.SqlClient.SqlConnection m_oConnection;
        protected System.Data.SqlClient.SqlCommand m_oCmdUpdate;
        protected System.Data.SqlClient.SqlCommand m_oCmdDelete;
        protected System.Data.SqlClient.SqlCommand m_oCmdInsert;
        protected System.Data.SqlClient.SqlCommand m_oCmdSelect;
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_oCmdSelectItems = new System.Data.SqlClient.SqlCommand();
            this.m_oCmdUpdate = new System.Data.SqlClient.SqlCommand();
            this.m_oCmdDelete = new System.Data.SqlClient.SqlCommand();
            this.m_oCmdInsert = new System.Data.SqlClient.SqlCommand();
            this.m_oCmdSelect = new System.Data.SqlClient.SqlCommand();
            this.m_oConnection = new System.Data.SqlClient.SqlConnection();
            //
            // m_oCmdSelectItems
            //
            this.m_oCmdSelectItems.CommandType = System.Data.CommandType.StoredProcedure;
            this.m_oCmdSelectItems.Connection = this.m_oConnection;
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
            //
            // m_oCmdInsert
            //
            this.m_oCmdInsert.CommandType = System.Data.CommandType.StoredProcedure;
            this.m_oCmdInsert.Connection = this.m_oConnection;
            //
            // m_oCmdSelect
            //
            this.m_oCmdSelect.CommandType = System.Data.CommandType.StoredProcedure;
            this.m_oCmdSelect.Connection = this.m_oConnection;
            //
            // m_oConnection
            //
            this.m_oConnection.FireInfoMessageEventOnUserErrors = false;

        }
        #endregion
        /// <summary>
        /// InitializeComponent must run before InitializeInterfaces, because the commands and
        /// connection that get bound are only created there.
        /// </summary>
        public SqlDataEntityHandler()
            : base()
        {
            InitializeComponent();

            InitializeInterfaces();
            InitializeCommands();

            InitializeInnerHandlers();
        }
        /// <summary>
        /// Adds itself to the given container first, which must not be null, then runs the same
        /// setup sequence as the parameterless constructor.
        /// </summary>
        public SqlDataEntityHandler(System.ComponentModel.IContainer container)
        {
            container.Add(this);

            InitializeComponent();

            InitializeInterfaces();
            InitializeCommands();

            InitializeInnerHandlers();
        }

        /// <summary>
        /// After this the base fields and the Sql-typed fields refer to the same six objects.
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
        /// The new command has no connection or command type set.
        /// </summary>
        public override System.Data.Common.DbCommand NewCommand()
        {
            return new SqlCommand();
        }

        /// <summary>
        /// SqlClient infers the parameter's database type from the value.
        /// </summary>
        public override System.Data.Common.DbParameter NewParameter(string sName, object oValue)
        {
            return new SqlParameter(sName, oValue);
        }

    }
}
