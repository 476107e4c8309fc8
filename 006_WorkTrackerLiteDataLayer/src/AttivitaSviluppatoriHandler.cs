/*
 * Maps AttivitaSviluppatore business entities to SQL Server stored procedures. It builds the
 * inherited select, insert, update, delete and select-items commands, plus custom lookups by
 * activity, by developer, and by activity, pay and developer together. InitializeCommands is the
 * single setup path: it fills the inherited commands, creates the custom SqlCommand objects in
 * InitializeComponent, and only then gives them procedure names and parameters. Every public list
 * query hands one command and a set of RecordKey values to the inherited GetList, while Read(int)
 * loads a single row through the base Read.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Data.Common;
using MiveRo.Framework.Data;
using MiveRo.Framework.Data.Attributes;
using MiveRo.Framework.Business;
using MiveRo.Framework.Data.Handlers;
using WorkTrackerLite.BusinessLayer;
using System.Data.OleDb;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace WorkTrackerLite.DataLayer
{
    public class AttivitaSviluppatoriHandler : SqlDataEntityHandler
    {
       
        #region Custom Commands
        /// <summary>
        /// Custom commands. InitializeComponent creates them all, so they stay null until
        /// InitializeCommands has run.
        /// </summary>
        private SqlCommand m_CmdGetList;
        private SqlCommand m_oCmdGetBySviluppatore;
        private SqlCommand m_oCmdGetAttivitaSviluppatoriBySviluppatore;
        private SqlCommand m_oCmdGetByAttivitaRetribuzioneSviluppatore;
        private SqlCommand m_CmdGetAttivitaSviluppatoriByAttivita;
        #endregion

        #region Designer Code

        /// <summary>
        /// Creates the custom command objects as stored-procedure calls bound to m_oConnection as
        /// it is at this moment. Only m_CmdGetList gets its procedure name here; the GetBy
        /// initializers set names and parameters on the others afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            m_CmdGetAttivitaSviluppatoriByAttivita = new System.Data.SqlClient.SqlCommand();
            this.m_CmdGetList = new System.Data.SqlClient.SqlCommand();
            this.m_oCmdGetBySviluppatore = new System.Data.SqlClient.SqlCommand();
            this.m_oCmdGetAttivitaSviluppatoriBySviluppatore = new System.Data.SqlClient.SqlCommand();
            this.m_oCmdGetByAttivitaRetribuzioneSviluppatore = new System.Data.SqlClient.SqlCommand();
            // 
            // m_CmdGetAttivitaSviluppatoriByAttivita
            // 
            this.m_CmdGetAttivitaSviluppatoriByAttivita.CommandType = System.Data.CommandType.StoredProcedure;
            this.m_CmdGetAttivitaSviluppatoriByAttivita.Connection = this.m_oConnection;
            // 
            // m_CmdGetList
            // 
            this.m_CmdGetList.CommandText = "usp_Table_AttivitaSviluppatori_GetList";
            this.m_CmdGetList.CommandType = System.Data.CommandType.StoredProcedure;
            this.m_CmdGetList.Connection = this.m_oConnection;
            // 
            // m_oCmdGetBySviluppatore
            // 
            this.m_oCmdGetBySviluppatore.CommandType = System.Data.CommandType.StoredProcedure;
            this.m_oCmdGetBySviluppatore.Connection = this.m_oConnection;
            // 
            // m_oCmdGetAttivitaSviluppatoriBySviluppatore
            // 
            this.m_oCmdGetAttivitaSviluppatoriBySviluppatore.CommandType = System.Data.CommandType.StoredProcedure;
            this.m_oCmdGetAttivitaSviluppatoriBySviluppatore.Connection = this.m_oConnection;
            // 
            // m_oCmdGetByAttivitaRetribuzioneSviluppatore
            // 
            this.m_oCmdGetByAttivitaRetribuzioneSviluppatore.CommandType = System.Data.CommandType.StoredProcedure;
            this.m_oCmdGetByAttivitaRetribuzioneSviluppatore.Connection = this.m_oConnection;

        }
        #endregion
        #region Initialization methods

        private void InitializeSelect()
        {
            m_oCmdSelect.CommandText = "usp_Table_AttivitaSviluppatori_Select";
            // Single-row lookup keyed on the 4-byte integer IdAttivitaSviluppatori; Read(int)
            // builds this key.
            m_oCmdSelect.Parameters.Add("@IdAttivitaSviluppatori", System.Data.SqlDbType.Int, 4);
        }

        private void InitializeInsert()
        {
            m_oCmdInsert.CommandText = "usp_Table_AttivitaSviluppatori_Insert";
            m_oCmdInsert.Parameters.Add("@IdSviluppatore", System.Data.SqlDbType.Int, 4);
            m_oCmdInsert.Parameters.Add("@IdAttivita", System.Data.SqlDbType.Int, 4);
            m_oCmdInsert.Parameters.Add("@IdRetribuzione", System.Data.SqlDbType.Char, 10);
            // Insert sends only the four data fields; IdAttivitaSviluppatori and Timestamp are
            // added only by update and delete.
            m_oCmdInsert.Parameters.Add("@MinutiImpiegati", System.Data.SqlDbType.Int, 4);
        }

        private void InitializeUpdate()
        {
            m_oCmdUpdate.CommandText = "usp_Table_AttivitaSviluppatori_Update";
            m_oCmdUpdate.Parameters.Add("@IdAttivitaSviluppatori", System.Data.SqlDbType.Int, 4);
            m_oCmdUpdate.Parameters.Add("@IdSviluppatore", System.Data.SqlDbType.Int, 4);
            m_oCmdUpdate.Parameters.Add("@IdAttivita", System.Data.SqlDbType.Int, 4);
            m_oCmdUpdate.Parameters.Add("@IdRetribuzione", System.Data.SqlDbType.Char, 10);
            m_oCmdUpdate.Parameters.Add("@MinutiImpiegati", System.Data.SqlDbType.Int, 4);
            // Timestamp is SQL Server's 8-byte rowversion type, sent together with the key on
            // update and delete.
            m_oCmdUpdate.Parameters.Add("@Timestamp", System.Data.SqlDbType.Timestamp, 8);
        }

        private void InitializeDelete()
        {
            m_oCmdDelete.CommandText = "usp_Table_AttivitaSviluppatori_Delete";
            m_oCmdDelete.Parameters.Add("@IdAttivitaSviluppatori", System.Data.SqlDbType.Int, 4);
            m_oCmdDelete.Parameters.Add("@Timestamp", System.Data.SqlDbType.Timestamp, 8);
        }

        protected override void InitializeCommands()
        {
            InitializeSelect();
            InitializeInsert();
            InitializeUpdate();
            InitializeDelete();
            // This call must come before the three GetBy initializers below, because they set
            // CommandText and Parameters on the objects it creates. Moved after them, they would
            // throw NullReferenceException.
            InitializeComponent();
            InitializeGetByAttivita();
            InitializeGetBySviluppatore();
            InitializeGetByAttivitaRetribuzioneSviluppatore();

            // The select-items procedure is configured here, after the custom commands exist.
            m_oCmdSelectItems.CommandText = "usp_Table_AttivitaSviluppatori_SelectItems";
            m_oCmdSelectItems.CommandType = CommandType.StoredProcedure;
        }
        #endregion

        #region GetByAttivita
        private void InitializeGetByAttivita()
        {
            this.m_CmdGetAttivitaSviluppatoriByAttivita.CommandText = "usp_Table_AttivitaSviluppatori_GetByAttivita" ;
            // The single @IdAttivita parameter filters the rows belonging to one activity.
            this.m_CmdGetAttivitaSviluppatoriByAttivita.Parameters.Add("@IdAttivita", System.Data.SqlDbType.Int, 4); ;
        }

        /// <summary>
        /// Returns a collection of Attivita objects with the specified criteria.
        /// </summary>
        [ChildrenReader(RelationName = "Attivita_AttivitaSviluppatori")]
        public List<WorkTrackerLite.BusinessLayer.AttivitaSviluppatore> GetAttivitaByAttivitaSviluppatori(params RecordKey[] aKeys)
        {
            // Despite the summary, this returns AttivitaSviluppatore rows, not Attivita objects,
            // selected by the activity keys passed in.
            return GetList<WorkTrackerLite.BusinessLayer.AttivitaSviluppatore>(m_CmdGetAttivitaSviluppatoriByAttivita, aKeys);
        }
        #endregion 
      


        #region GetBySviluppatore

        private void InitializeGetBySviluppatore()
        {
            this.m_oCmdGetAttivitaSviluppatoriBySviluppatore.CommandText = "usp_Table_AttivitaSviluppatori_GetBySviluppatore";
            // The single @IdSviluppatore parameter filters the rows belonging to one developer.
            this.m_oCmdGetAttivitaSviluppatoriBySviluppatore.Parameters.Add("@IdSviluppatore", System.Data.SqlDbType.Int, 4);
        }

        /// <summary>
        /// Returns a collection of Sviluppatore objects with the specified criteria.
        /// </summary>
        [ChildrenReader(RelationName = "Sviluppatore_AttivitaSviluppatori")]
        public List<WorkTrackerLite.BusinessLayer.AttivitaSviluppatore> GetSviluppatoreByAttivitaSviluppatori(params RecordKey[] aKeys)
        {
            // Returns AttivitaSviluppatore rows, not Sviluppatore objects, for the developer keys
            // passed in.
            return GetList<WorkTrackerLite.BusinessLayer.AttivitaSviluppatore>(m_oCmdGetAttivitaSviluppatoriBySviluppatore, aKeys);
        }
        #endregion

        #region Get AttivitaSviluppatori list

        public List<AttivitaSviluppatore> GetList(params RecordKey[] aKeys)
        {
            // m_CmdGetList is the only custom command named inside InitializeComponent, and it
            // declares no parameters.
            return GetList<AttivitaSviluppatore>(m_CmdGetList, aKeys);
        }

        #endregion

        #region GetByAttivitaRetribuzioneSviluppatore
        private void InitializeGetByAttivitaRetribuzioneSviluppatore()
        {
            this.m_oCmdGetByAttivitaRetribuzioneSviluppatore.CommandText = "usp_Table_AttivitaSviluppatori_GetByAttivitaRetribuzioneSviluppatore";
            this.m_oCmdGetByAttivitaRetribuzioneSviluppatore.Parameters.Add("@IdAttivita", System.Data.SqlDbType.Int, 4);
            this.m_oCmdGetByAttivitaRetribuzioneSviluppatore.Parameters.Add("@IdRetribuzione", System.Data.SqlDbType.Int, 4);
            this.m_oCmdGetByAttivitaRetribuzioneSviluppatore.Parameters.Add("@IdSviluppatore", System.Data.SqlDbType.Int, 4);
            m_oCmdSelectItems.CommandType = CommandType.StoredProcedure;
        }

        public List<WorkTrackerLite.BusinessLayer.AttivitaSviluppatore> GetByAttivitaRetribuzioneSviluppatore(int iIdAttivita, int iIdRetribuzione, int iIdSviluppatore)
        {
            // Wraps the three ids in RecordKeys named like the parameters without the @ prefix.
            // For example, (3, 7, 12) becomes IdAttivita=3, IdRetribuzione=7, IdSviluppatore=12,
            // and the call returns the list GetList builds from them.
            return GetList<AttivitaSviluppatore>(m_oCmdGetByAttivitaRetribuzioneSviluppatore, new RecordKey("IdAttivita", iIdAttivita),
                                                                                              new RecordKey("IdRetribuzione",iIdRetribuzione),
                                                                                              new RecordKey("IdSviluppatore",iIdSviluppatore));
        }
        #endregion

        #region Specific Methods

        public override MiveRo.Framework.Business.BusinessEntity NewObject()
        {
            // Returns a new, empty AttivitaSviluppatore on every call.
            return new WorkTrackerLite.BusinessLayer.AttivitaSviluppatore();
        }

        public virtual MiveRo.Framework.Business.BusinessEntity Read(int oIdAttivitaSviluppatori)
        {
            // Wraps the id in a single key. For example, Read(42) calls base.Read with
            // IdAttivitaSviluppatori=42.
            return base.Read(new RecordKey("IdAttivitaSviluppatori", oIdAttivitaSviluppatori));
        }

            

        /// <summary>
        /// Determines whether the handler is connected to the database.
        /// </summary>
        public bool IsConnectionUp()
        {
            // Compares against Open exactly, so Closed, Connecting, Broken or any other state
            // returns false.
            if (m_oConnection.State == ConnectionState.Open)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
    }
}
