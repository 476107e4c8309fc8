/*
 * Maps Progetto entities to the Progetti stored procedures and adds lookups of projects by
 * Commessa id, both as full entities and as lightweight id items. The constructor builds the two
 * custom commands, sets the shared connection string and names the select-items procedure.
 * InitializeCommands fills the CRUD commands and registers an AttivitaHandler as the inner handler
 * for Attivita objects. Queries pass RecordKey values built from ids to the inherited GetList,
 * GetBusinessItems and Read.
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
    public class ProgettiHandler : SqlDataEntityHandler
    {
        #region Designer Code

        public ProgettiHandler()
        {
            InitializeComponent();
            // Runs after InitializeComponent and configures the inherited select-items command
            // from the constructor.
            InitializeCustomCommands();
        }
        
        private void InitializeComponent()
        {
            m_oCmdGetProgettoByCommessa = new System.Data.SqlClient.SqlCommand();
            m_oCmdGetItemsProgettoByCommessa = new System.Data.SqlClient.SqlCommand();
            // 
            // m_oConnection
            // 
            this.m_oConnection.ConnectionString = "Data Source=db.example\\DEV2005;Initial Catalog=worktrackerlite;Integrated Security=Tru" +
                "e";
            // 
            // m_oCmdGetProgettoByCommessa
            // 
            this.m_oCmdGetProgettoByCommessa.CommandText = "usp_Table_Progetti_GetByCommessa";
            this.m_oCmdGetProgettoByCommessa.CommandType = System.Data.CommandType.StoredProcedure;
            this.m_oCmdGetProgettoByCommessa.Connection = this.m_oConnection;
            this.m_oCmdGetProgettoByCommessa.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@IdCommessa", System.Data.SqlDbType.Int, 4)});

            this.m_oCmdGetItemsProgettoByCommessa.CommandText = "usp_Table_Progetti_GetItemsByCommessa";
            this.m_oCmdGetItemsProgettoByCommessa.CommandType = System.Data.CommandType.StoredProcedure;
            this.m_oCmdGetItemsProgettoByCommessa.Connection = this.m_oConnection;
            this.m_oCmdGetItemsProgettoByCommessa.Parameters.Add("@IdCommessa", System.Data.SqlDbType.Int, 4);
        }
        #endregion
                #region Initialization methods

        private void InitializeSelect()
        {
            m_oCmdSelect.CommandText = "usp_Table_Progetti_Select";
            m_oCmdSelect.Parameters.Add("@IdProgetto", System.Data.SqlDbType.Int, 4);
        }

        private void InitializeInsert()
        {
            m_oCmdInsert.CommandText = "usp_Table_Progetti_Insert";
            m_oCmdInsert.Parameters.Add("@IdCommessa", System.Data.SqlDbType.Int, 4);
            m_oCmdInsert.Parameters.Add("@CodiceProgetto", System.Data.SqlDbType.VarChar, 255);
            m_oCmdInsert.Parameters.Add("@Descrizione", System.Data.SqlDbType.VarChar, 255);
        }

        private void InitializeUpdate()
        {
            m_oCmdUpdate.CommandText = "usp_Table_Progetti_Update";
            m_oCmdUpdate.Parameters.Add("@IdProgetto", System.Data.SqlDbType.Int, 4);
            m_oCmdUpdate.Parameters.Add("@IdCommessa", System.Data.SqlDbType.Int, 4);
            m_oCmdUpdate.Parameters.Add("@CodiceProgetto", System.Data.SqlDbType.VarChar, 255);
            m_oCmdUpdate.Parameters.Add("@Descrizione", System.Data.SqlDbType.VarChar, 255);
            m_oCmdUpdate.Parameters.Add("@Timestamp", System.Data.SqlDbType.Timestamp, 8);
        }

        private void InitializeDelete()
        {
            m_oCmdDelete.CommandText = "usp_Table_Progetti_Delete";
            m_oCmdDelete.Parameters.Add("@IdProgetto", System.Data.SqlDbType.Int, 4);
            m_oCmdDelete.Parameters.Add("@Timestamp", System.Data.SqlDbType.Timestamp, 8);
        }

        protected override void InitializeCommands()
        {
            InitializeSelect();
            InitializeInsert();
            InitializeUpdate();
            InitializeDelete();
            // Inner handlers are registered last, after the four CRUD commands are configured.
            InitializeInnerHandlers();
        }
        
        private void InitializeCustomCommands()
        {
            // Set from the constructor here, unlike the other handlers, which set it inside
            // InitializeCommands.
            m_oCmdSelectItems.CommandText = "usp_Table_Progetti_SelectItems";
            m_oCmdSelectItems.CommandType = CommandType.StoredProcedure;
        }
        #endregion

        #region Custom Commands
        /// <summary>
        /// Both are created and bound to the connection in InitializeComponent.
        /// </summary>
        private SqlCommand m_oCmdGetProgettoByCommessa;
        private SqlCommand m_oCmdGetItemsProgettoByCommessa;
        #endregion

        #region GetProgettoByCommessa

        /// <summary>
        /// Returns a collection of Commessa objects with the specified criteria.
        /// </summary>
        [ChildrenReader(RelationName = "Commessa_Progetto")]
        public List<Progetto> GetProgettoByCommessa(params RecordKey[] aKeys)
        {
            // Returns Progetto entities, not Commessa objects; the keys select projects by
            // Commessa.
            return GetList<Progetto>(m_oCmdGetProgettoByCommessa, aKeys);
        }
        #endregion 

        #region Inner handlers
        public override void InitializeInnerHandlers()
        {
            // Keyed by the full type name of Attivita, so any later assignment under the same key
            // replaces this handler; base.InitializeInnerHandlers is called only after the entry
            // is in place.
            m_oInnerHandlers[typeof(Attivita).FullName] = new AttivitaHandler();
            base.InitializeInnerHandlers();
        }
        #endregion

        #region Specific Methods

        public override BusinessEntity NewObject()
        {
            return new Progetto();
        }

        /// <summary>
        /// This method reads a row from the database and returns a Progetto object corresponding to it.
        /// </summary>
        /// <param name="oIdProgetto">Value of IdProgetto</param>
        /// <returns>Progetto object</returns>
        public virtual BusinessEntity Read(int oIdProgetto)
        {
            // For example, Read(9) calls base.Read with the key IdProgetto=9.
            return base.Read(new RecordKey("IdProgetto", oIdProgetto));
        }

        public List<MiveRo.Framework.Business.IdBusinessItem> GetItemsByCommessa(int iIdCommessa)
        {
            // Returns IdBusinessItem entries rather than full Progetto objects. For example,
            // GetItemsByCommessa(5) runs the items procedure with IdCommessa=5.
            return GetBusinessItems(m_oCmdGetItemsProgettoByCommessa, new RecordKey("IdCommessa", iIdCommessa));
        }
        #endregion
    }
}
