/*
 * Maps Cliente entities to the Clienti stored procedures. InitializeCommands gives the inherited
 * CRUD and select-items commands their procedure names and parameters. Both constructors build two
 * extra commands, one listing every client and one searching by RagioneSociale. The list methods
 * hand one of those commands to the inherited GetList, and the Read overloads delegate to the base
 * Read.
 */
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using MiveRo.Framework.Business;
using MiveRo.Framework.Data;
using MiveRo.Framework.Data.Attributes;
using System.Collections.Generic;
using MiveRo.Framework.Data.Handlers;
using WorkTrackerLite.BusinessLayer;
using System.Data.OleDb;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace WorkTrackerLite.DataLayer
{
    public class ClientiHandler : SqlDataEntityHandler
    {
        #region Custom Commands
        /// <summary>
        /// Built by InitializeComponent in both constructors and bound to m_oConnection as it is
        /// when the constructor body runs.
        /// </summary>
        private SqlCommand m_cmdGetListClienti;
        private SqlCommand m_cmdGetListByNome;
        #endregion

        #region Designer Code

        public ClientiHandler()
        {
            InitializeComponent();
        }
        public ClientiHandler(System.ComponentModel.IContainer container)
        {
            // Registers the handler in the given container before any command is built. A null
            // container throws NullReferenceException here.
            container.Add(this);
            InitializeComponent();
        }
        private void InitializeComponent()
        {
            m_cmdGetListClienti = new SqlCommand();
            m_cmdGetListClienti.CommandText = "usp_Table_Clienti_GetList";
            m_cmdGetListClienti.Connection = m_oConnection;
            m_cmdGetListClienti.CommandType = CommandType.StoredProcedure;
            m_cmdGetListByNome = new SqlCommand();
            m_cmdGetListByNome.CommandText = "usp_Table_Clienti_SelectByNome";
            m_cmdGetListByNome.Connection = m_oConnection;
            m_cmdGetListByNome.CommandType = CommandType.StoredProcedure;
            m_cmdGetListByNome.Parameters.Add("@RagioneSociale", System.Data.SqlDbType.VarChar, 255);
        }
        #endregion

        #region Initialization methods

        private void InitializeSelect()
        {
            m_oCmdSelect.CommandText = "usp_Table_Clienti_Select";
            // Single-row lookup keyed on IdCliente; Read(int) supplies this key.
            m_oCmdSelect.Parameters.Add("@IdCliente", System.Data.SqlDbType.Int, 4);
        }

        private void InitializeInsert()
        {
            m_oCmdInsert.CommandText = "usp_Table_Clienti_Insert";
            m_oCmdInsert.Parameters.Add("@RagioneSociale", System.Data.SqlDbType.VarChar, 255);
            m_oCmdInsert.Parameters.Add("@Telefono", System.Data.SqlDbType.VarChar, 255);
            m_oCmdInsert.Parameters.Add("@Fax", System.Data.SqlDbType.VarChar, 255);
            m_oCmdInsert.Parameters.Add("@Mail", System.Data.SqlDbType.VarChar, 255);
            // Insert takes only the five data fields; IdCliente and Timestamp appear only in
            // update and delete.
            m_oCmdInsert.Parameters.Add("@Indirizzo", System.Data.SqlDbType.VarChar, 255);
        }

        private void InitializeUpdate()
        {
            m_oCmdUpdate.CommandText = "usp_Table_Clienti_Update";
            m_oCmdUpdate.Parameters.Add("@IdCliente", System.Data.SqlDbType.Int, 4);
            m_oCmdUpdate.Parameters.Add("@RagioneSociale", System.Data.SqlDbType.VarChar, 255);
            m_oCmdUpdate.Parameters.Add("@Telefono", System.Data.SqlDbType.VarChar, 255);
            m_oCmdUpdate.Parameters.Add("@Fax", System.Data.SqlDbType.VarChar, 255);
            m_oCmdUpdate.Parameters.Add("@Mail", System.Data.SqlDbType.VarChar, 255);
            m_oCmdUpdate.Parameters.Add("@Indirizzo", System.Data.SqlDbType.VarChar, 255);
            // Timestamp is the 8-byte rowversion type and is sent with IdCliente on update and
            // delete.
            m_oCmdUpdate.Parameters.Add("@Timestamp", System.Data.SqlDbType.Timestamp, 8);
        }

        private void InitializeDelete()
        {
            m_oCmdDelete.CommandText = "usp_Table_Clienti_Delete";
            m_oCmdDelete.Parameters.Add("@IdCliente", System.Data.SqlDbType.Int, 4);
            m_oCmdDelete.Parameters.Add("@Timestamp", System.Data.SqlDbType.Timestamp, 8);
        }

        protected override void InitializeCommands()
        {
            InitializeSelect();
            InitializeInsert();
            InitializeUpdate();
            InitializeDelete();

            // Only the inherited commands are configured here; the custom ones are already built
            // by the constructors.
            m_oCmdSelectItems.CommandText = "usp_Table_Clienti_SelectItems";
            m_oCmdSelectItems.CommandType = CommandType.StoredProcedure;
        }
        #endregion

        #region Specific Methods

        public override BusinessEntity NewObject()
        {
            return new Cliente();
        }

        /// <summary>
        /// Reads the specified object. Fields with the same name will be updated.
        /// </summary>
        /// <param name="oEntity"> The entity to update.</param>
        /// <param name="aKeys">The keys to use while reading.</param>
        public override bool Read(BusinessEntity oEntity, params RecordKey[] aKeys)
        {
            // Adds no behaviour of its own; it passes the entity and keys straight to the base
            // Read.
            return base.Read(oEntity, aKeys);
        }

        /// <summary>
        /// This method reads a row from the database and returns a Cliente object corresponding to it.
        /// </summary>
        /// <param name="oIdCliente">Value of IdCliente</param>
        /// <returns>Cliente object</returns>
        public virtual BusinessEntity Read(int oIdCliente)
        {
            // For example, Read(7) calls base.Read with the key IdCliente=7.
            return base.Read(new RecordKey("IdCliente", oIdCliente));
        }

        #region GetListMethod
        [GetListMethod()]
        public List<Cliente> GetListClienti()
        {
            // Passes null rather than keys, since the list command declares no parameters.
            return GetList<Cliente>(m_cmdGetListClienti, null);
        }

        public List<Cliente> GetListByRagioneSociale(string sRagioneSociale)
        {
            // Sends the name as the single RagioneSociale key. For example, "Alfa" is the value
            // for @RagioneSociale, and the procedure decides how it matches.
            return GetList<Cliente>(m_cmdGetListByNome, new RecordKey("RagioneSociale", sRagioneSociale));
        }
        #endregion

        #endregion

    }
}
