#region DataAccess Using

using System;
using System.Data;
using System.Data.SqlClient;
using MiveRo.Framework.Business;
using MiveRo.Framework.Business.Attributes;
using MiveRo.Framework.Data;
using MiveRo.Framework.Data.Attributes;
using MiveRo.Framework.Data.Handlers;
using MiveRo.Framework.Data.Interfaces;

#endregion

#region Business Using

using WorkTrackerLite.BusinessLayer;

#endregion

namespace WorkTrackerLite.DataLayer
{
    /// <summary>
    /// This is the implementation of the SqlDataEntityHandler for the entity: 
    /// Attivita.
    /// This is a generated class, do not modify unless you NEED to, if you edit 
    /// this class and then regenerate the data layer all your modifications are 
    /// lost! Think about it.
    /// </summary>
    public class AttivitaHandler : SqlDataEntityHandler, ISqlEntityHandler
    {
        #region Declarations

        private SqlCommand m_oCmdGetAttivitaItemsBySviluppatore;
        private SqlCommand m_CmdGetAttivitaByProgetto;
        private SqlCommand m_CmdGetAttivitaItemsByProgetto;

        #endregion

        #region Initializers

        private void InitializeComponent()
        {
            this.m_CmdGetAttivitaByProgetto = new System.Data.SqlClient.SqlCommand();
            this.m_oCmdGetAttivitaItemsBySviluppatore = new System.Data.SqlClient.SqlCommand();
            this.m_CmdGetAttivitaItemsByProgetto = new System.Data.SqlClient.SqlCommand();
            // 
            // m_CmdGetAttivitaByProgetto
            // 
            this.m_CmdGetAttivitaByProgetto.CommandType = System.Data.CommandType.StoredProcedure;
            this.m_CmdGetAttivitaByProgetto.Connection = this.m_oConnection;
            // 
            // m_oCmdGetAttivitaItemsBySviluppatore
            // 
            this.m_oCmdGetAttivitaItemsBySviluppatore.CommandType = System.Data.CommandType.StoredProcedure;
            this.m_oCmdGetAttivitaItemsBySviluppatore.Connection = this.m_oConnection;
            // 
            // m_CmdGetAttivitaItemsByProgetto
            // 
            this.m_CmdGetAttivitaItemsByProgetto.CommandType = System.Data.CommandType.StoredProcedure;
            this.m_CmdGetAttivitaItemsByProgetto.Connection = this.m_oConnection;
            this.m_CmdGetAttivitaItemsByProgetto.CommandText = "usp_Table_Attivita_GetItemsByProgetto";
            this.m_CmdGetAttivitaItemsByProgetto.Parameters.Add("@IdProgetto", System.Data.SqlDbType.Int, 4);
        }

        /// <summary>
        /// Initialize the select commands.
        /// DO NOT edit this method manually unless you really want to lose your
        /// modifications when re-generating the code!
        /// </summary>
        private void InitializeSelect()
        {
            m_oCmdSelect.CommandText = "usp_Table_Attivita_Select";
            m_oCmdSelect.Parameters.Add("@IdAttivita", SqlDbType.Int, 4);
        }

        /// <summary>
        /// Initialize the insert commands.
        /// DO NOT edit this method manually unless you really want to lose your
        /// modifications when re-generating the code!
        /// </summary>
        private void InitializeInsert()
        {
            m_oCmdInsert.CommandText = "usp_Table_Attivita_Insert";
            m_oCmdInsert.Parameters.Add("@Descrizione", SqlDbType.VarChar, 255);
            m_oCmdInsert.Parameters.Add("@MinutiPrevisti", SqlDbType.Int, 4);
            m_oCmdInsert.Parameters.Add("@IdProgetto", SqlDbType.Int, 4);
            m_oCmdInsert.Parameters.Add("@IsChiusa", SqlDbType.Bit, 1);
            m_oCmdInsert.Parameters.Add("@HasCostoPrevisto", SqlDbType.Bit, 1);
            m_oCmdInsert.Parameters.Add("@CostoPrevisto", SqlDbType.Float, 8);
        }

        /// <summary>
        /// Initialize the update commands.
        /// DO NOT edit this method manually unless you really want to lose your
        /// modifications when re-generating the code!
        /// </summary>
        private void InitializeUpdate()
        {
            m_oCmdUpdate.CommandText = "usp_Table_Attivita_Update";
            m_oCmdUpdate.Parameters.Add("@IdAttivita", SqlDbType.Int, 4);
            m_oCmdUpdate.Parameters.Add("@Descrizione", SqlDbType.VarChar, 255);
            m_oCmdUpdate.Parameters.Add("@MinutiPrevisti", SqlDbType.Int, 4);
            m_oCmdUpdate.Parameters.Add("@IdProgetto", SqlDbType.Int, 4);
            m_oCmdUpdate.Parameters.Add("@Timestamp", SqlDbType.Timestamp, 8);
            m_oCmdUpdate.Parameters.Add("@IsChiusa", SqlDbType.Bit, 1);
            m_oCmdUpdate.Parameters.Add("@HasCostoPrevisto", SqlDbType.Bit, 1);
            m_oCmdUpdate.Parameters.Add("@CostoPrevisto", SqlDbType.Float, 8);
        }

        /// <summary>
        /// Initialize the delete commands.
        /// DO NOT edit this method manually unless you really want to lose your
        /// modifications when re-generating the code!
        /// </summary>
        private void InitializeDelete()
        {
            m_oCmdDelete.CommandText = "usp_Table_Attivita_Delete";
            m_oCmdDelete.Parameters.Add("@IdAttivita", SqlDbType.Int, 4);
            m_oCmdDelete.Parameters.Add("@Timestamp", SqlDbType.Timestamp, 8);
        }
        /// <summary>
        /// Initialize sql commands.
        /// </summary>
        protected override void InitializeCommands()
        {
            InitializeComponent();

            #region CRUD Operations

            InitializeSelect();
            InitializeInsert();
            InitializeUpdate();
            InitializeDelete();

            #endregion

            #region Retrieve Special Operations

            // Custom selects can be added here, if the intialization is complex
            // and requires several operations please create a specific method
            // e.g. InitializeGetMyTables that will call specific initializers,
            // this will prevent programming by coincidence!!!
            this.InitializeGetByProgetto();

            this.InitializeGetItemsBySviluppatore();
            this.m_oCmdSelectItems.CommandText = "usp_Table_Attivita_SelectItems";
            this.m_oCmdSelectItems.CommandType = System.Data.CommandType.StoredProcedure;

            #endregion
        }

        private void InitializeGetByProgetto()
        {
            this.m_CmdGetAttivitaByProgetto.CommandText = "usp_Table_Attivita_GetByProgetto";
            this.m_CmdGetAttivitaByProgetto.Parameters.Add("@IdProgetto", System.Data.SqlDbType.Int, 4);
        }

        [ChildrenReader(RelationName = "Attivita_Progetto")]
        public System.Collections.Generic.List<Attivita> GetAttivitaByProgetto(params RecordKey[] aKeys)
        { 
            System.Collections.Generic.List<Attivita> retValue = this.GetList<Attivita>(this.m_CmdGetAttivitaByProgetto, (aKeys));
            return retValue;
        }

        private void InitializeGetItemsBySviluppatore()
        {
            this.m_oCmdGetAttivitaItemsBySviluppatore.CommandText = "usp_Table_Attivita_GetItemsBySviluppatore";
            this.m_oCmdGetAttivitaItemsBySviluppatore.Parameters.Add("@IdSviluppatore", System.Data.SqlDbType.Int, 4);
        }

        public System.Collections.Generic.List<MiveRo.Framework.Business.IdBusinessItem> GetItemsAttiveBySviluppatore(int iIdSviluppatore)
        {
            return this.GetBusinessItems(this.m_oCmdGetAttivitaItemsBySviluppatore, new RecordKey("IdSviluppatore", iIdSviluppatore));
        }

        public override void InitializeInnerHandlers()
        {
            #region Inner Handlers

            m_oInnerHandlers[typeof(WorkTrackerLite.BusinessLayer.Sviluppatore).FullName] = new SviluppatoriHandler();
            m_oInnerHandlers[typeof(WorkTrackerLite.BusinessLayer.AttivitaSviluppatore).FullName] = new AttivitaSviluppatoriHandler();

            #endregion

            base.InitializeInnerHandlers();
        }

        /// <summary>
        /// Creates a new object.
        /// </summary>
        /// <returns>BusinessEntity</returns>
        public override BusinessEntity NewObject()
        {
            return new Attivita();
        }

        /// <summary>
        /// Reads an object.
        /// </summary>
        /// <param name="oIdAttivita">System.Int32</param>
        /// <returns>Attivita</returns>
        public virtual BusinessEntity Read(System.Int32 oIdAttivita)
        {
            return base.Read(new RecordKey("IdAttivita", oIdAttivita));
        }
        public System.Collections.Generic.List<MiveRo.Framework.Business.IdBusinessItem> GetItemsByProgetto(int iIdProgetto)
        {
            return this.GetBusinessItems(this.m_CmdGetAttivitaItemsByProgetto, new MiveRo.Framework.Data.RecordKey("IdProgetto", iIdProgetto));
        }
        #endregion
    }
}
