/*
 * Provides SQL Server data access for business entities on top of EntityHandler, with one
 * SqlConnection per handler. Derived handlers pass their own SqlCommand plus two delegates to the
 * Standard* helpers: one fills command parameters from an entity, the other copies a reader row
 * into an entity. Every helper clears the command's parameters first and does nothing unless
 * m_bConnectionValid is set. Each helper opens the connection and then closes the reader, and the
 * write helpers close the connection only when no transaction is held. A transaction lives in
 * m_oTransaction between BeginTransaction and CommitTransaction/RollbackTransaction, and
 * UpdateList routes collection changes through Serialize to the base Create, Update and Delete.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using mivero.Logger;
using MiveRo.Framework.Business;
using System.Data;
using System.Data.SqlClient;
using MiveRo.Framework.Data.Interfaces;

namespace MiveRo.Framework.Data
{
    [Obsolete("Use mivero.application.data.Automation.DataEntityHandler", false)]
    public class SqlEntityHandler : EntityHandler, ISqlEntityHandler
    {
        protected SqlConnection m_oConnection;

        /// <summary>
        /// Copies the current reader row into the given entity; write helpers use it for values the
        /// database returns, and read helpers use it for the whole row.
        /// </summary>
        protected delegate void Reader2Entity(SqlDataReader oReader, IdBusinessEntity oEntity);

        /// <summary>
        /// Sets the command's parameter values from the entity before a write runs.
        /// </summary>
        protected delegate void FillParameters(SqlCommand oCommand, IdBusinessEntity oEntity);

        private void InitializeComponent()
        {
            this.m_oConnection = new System.Data.SqlClient.SqlConnection();
            this.m_oConnection.FireInfoMessageEventOnUserErrors = false;
        }

        /// <summary>
        /// Kept separately so the getter can return the value as it was assigned.
        /// </summary>
        private string m_sConnectionString;

        /// <summary>
        /// Set true by assigning ConnectionString and by a successful open, and false by a failed
        /// open or CloseConnection; while false, every Standard* helper and GetBusinessItems skip
        /// the database and return an empty or unchanged result.
        /// </summary>
        private bool m_bConnectionValid = false;

        protected string m_sColumnName;

        public bool ConnectionValid
        {
            get
            {
                return m_bConnectionValid;
            }
        }

        public SqlEntityHandler()
        {
            InitializeComponent();
        }

        public SqlEntityHandler(IContainer container)
            : base(container)
        {
            container.Add(this); //Add To Container and Initialize on Generated Code.
            InitializeComponent();
        }

        [SettingsBindable(true), DefaultValue(""), Editor("Microsoft.VSDesigner.Data.SQL.Design.SqlConnectionStringEditor, Microsoft.VSDesigner, Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual string ConnectionString
        {
            get
            {
                // With no connection object the getter yields an empty string instead of the
                // stored value.
                if (null == m_oConnection)
                {
                    return "";
                }
                else
                {
                    return this.m_sConnectionString;
                }
            }
            set
            {
                // An assignment is dropped when there is no connection object. Otherwise it marks
                // the connection valid without opening it, so a bad string only fails later in
                // OpenConnection.
                if (null != m_oConnection)
                {
                    this.m_oConnection.ConnectionString = value;
                    this.m_sConnectionString = value;
                    m_bConnectionValid = true;
                }
            }
        }

        public virtual void OpenConnection()
        {
            try
            {
                // Opening only when not already open lets helpers call this repeatedly, including
                // while a transaction keeps the connection open.
                if (m_oConnection.State != System.Data.ConnectionState.Open)
                {
                    m_oConnection.Open();
                    m_bConnectionValid = true;
                }
            }
            catch (Exception ex)
            {
                // Clearing the flag makes later Standard* calls skip the database until
                // ConnectionString is assigned again.
                m_bConnectionValid = false;
                throw ex;
            }
        }

        public virtual void CloseConnection()
        {
            try
            {
                // Pending work is committed before the connection closes. If Commit throws, the
                // transaction field stays set, so the finally block rolls it back.
                CommitTransaction();
                if (m_oConnection.State != System.Data.ConnectionState.Closed)
                {
                    m_oConnection.Close();
                }

                // Tambien cerro las conexiones de los HandlerFields.
                List<SqlEntityHandler> olstHandlers = GetInnerHandlerFields();
                // Handlers held in fields of this handler are closed too, which in turn closes the
                // handlers they hold.
                foreach (SqlEntityHandler oHandler in olstHandlers)
                {
                    oHandler.CloseConnection();
                }
            }
            finally
            {
                m_bConnectionValid = false;
                // After a successful commit the field is already null, so this rollback has
                // nothing to do.
                RollbackTransaction();
            }
        }

        public List<SqlEntityHandler> GetInnerHandlerFields()
        {
            List<SqlEntityHandler> oResult = new List<SqlEntityHandler>();

            // Scans the non-public instance fields of the runtime type by reflection; only
            // non-null values that are SqlEntityHandler instances are collected.
            foreach (FieldInfo fi in this.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.FlattenHierarchy))
            {
                object obj = fi.GetValue(this);
                if (null != obj && obj is SqlEntityHandler)
                {
                    oResult.Add((SqlEntityHandler)obj);
                }
            }

            return oResult;
        }

        public override BusinessEntity Read(params RecordKey[] aKeys)
        {
            return base.Read(aKeys);
        }

        /// <summary>
        /// Requires m_sColumnName to be set by the derived handler; the id becomes the value of a
        /// single RecordKey on that column.
        /// </summary>
        public BusinessEntity Read(int iEntityId)
        {
            //agregado para generalizar colocar el nombre de la columna y que haga la llamada a read de 
            //forma generalizada
            if (String.IsNullOrEmpty(m_sColumnName))
            {
                if (null != m_oLogger)
                    m_oLogger.Log("EntityHandler.Read: ColumName has a null or empty value.",
                                    LogLevels.CriticalLog);
                throw new ArgumentNullException("m_sColumnName", @"Has a null or empty value");
            }
            BusinessEntity oResult = this.Read(new RecordKey(this.m_sColumnName, iEntityId));
            return oResult;
        }

        public virtual List<IdBusinessItem> GetBusinessItems()
        {
            return null;
        }

        /// <summary>
        /// Maps every row to an IdBusinessItem: column 0 is parsed as the integer ItemId, and each
        /// later column becomes a trimmed string, with NULL as "". For example, row (7, "  Smith ",
        /// NULL) gives ItemId 7 and Items ["Smith", ""]. The connection is closed whenever it is
        /// open, even on failure.
        /// </summary>
        protected List<IdBusinessItem> GetBusinessItems(SqlCommand oCommand)
        {
            if (null == oCommand)
            {
                if (null != m_oLogger)
                    m_oLogger.Log("SqlEntityHandler.GetBusinessItems: Command has a null or empty value.",
                                    LogLevels.CriticalLog);
                throw new ArgumentNullException("oCommand", @"Has a null or empty value");
            }
            List<IdBusinessItem> oResult = new List<IdBusinessItem>();

            if (ConnectionValid)
            {
                SqlDataReader oReader = null;
                IdBusinessItem oItem;

                try
                {
                    OpenConnection();

                    //Execute Reader
                    oReader = oCommand.ExecuteReader();
                    if (null != oReader)
                    {
                        //Create a list of object for each record.
                        while (oReader.Read())
                        {
                            oItem = new IdBusinessItem();
                            oItem.ItemId = int.Parse(oReader.GetValue(0).ToString());
                            //Skip First value because always is the returned Entity ID.
                            for (int iCounter = 1; iCounter < oReader.FieldCount; iCounter++)
                            {
                                if (oReader.IsDBNull(iCounter))
                                {
                                    oItem.Items.Add("");
                                }
                                else
                                {
                                    oItem.Items.Add(oReader.GetValue(iCounter).ToString().Trim());
                                }
                            }

                            oResult.Add(oItem);
                        }
                    }
                }
                finally
                {
                    if (null != oReader)
                    {
                        oReader.Close();
                    }

                    if (m_oConnection.State == ConnectionState.Open)
                    {
                        m_oConnection.Close();
                    }
                }
            }

            return oResult;
        }

        /// <summary>
        /// Setting every value to DBNull keeps values from an earlier call on the same command from
        /// leaking into this one.
        /// </summary>
        protected void ClearParameters(SqlCommand oCommand)
        {
            foreach (SqlParameter oParameter in oCommand.Parameters)
            {
                oParameter.Value = System.DBNull.Value;
            }
        }

        /// <summary>
        /// Each key's ParameterName must name a parameter already on the command, or the collection
        /// indexer throws. A null key array leaves all parameters at the DBNull set by
        /// ClearParameters.
        /// </summary>
        protected SqlDataReader GetBaseReader(SqlCommand oCommand, params RecordKey[] aKeys)
        {
            if (null != aKeys)
            {
                for (int iCounter = 0; iCounter < aKeys.Length; iCounter++)
                {
                    oCommand.Parameters[aKeys[iCounter].ParameterName].Value = aKeys[iCounter].Value;
                }
            }
            return oCommand.ExecuteReader();
        }

        /// <summary>
        /// Inserts one entity. The transaction is attached before the parameters are filled, and
        /// only the first returned row is read. If no row comes back the entity keeps its current
        /// state. The connection stays open while a transaction is held, so later writes join it.
        /// </summary>
        protected virtual void StandardCreate(SqlCommand oCommand, IdBusinessEntity oEntity, FillParameters fncFillParams, Reader2Entity fncConvertFunction)
        {
            ClearParameters(oCommand);

            //Open Connection.
            if (m_bConnectionValid)
            {
                SqlDataReader oReader = null;
                try
                {
                    OpenConnection();
                    AttachTransaction(oCommand);

                    //Fill Parameters
                    fncFillParams(oCommand, oEntity);

                    //Execute Reader
                    oReader = oCommand.ExecuteReader(System.Data.CommandBehavior.SingleRow);
                    if ((null != oReader) && (oReader.Read()))
                    {
                        // Converts the AutogeneratedId Field and the Timestamp
                        fncConvertFunction(oReader, oEntity);
                        // Marks the entity as saved so a later Serialize leaves it alone.
                        oEntity.State = EntityState.Unchanged;
                    }
                }
                finally
                {
                    if (null != oReader)
                    {
                        oReader.Close();
                    }

                    if (m_oConnection.State == ConnectionState.Open && null == m_oTransaction)
                    {
                        m_oConnection.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Reads at most one row. If the row exists and no entity was passed, NewObject supplies
        /// one. If no row is found, the passed entity, possibly null, is returned untouched.
        /// </summary>
        protected virtual IdBusinessEntity StandardRead(IdBusinessEntity oEntity, SqlCommand oCommand, Reader2Entity fncConvertFunction, params RecordKey[] aKeys)
        {
            //Clear parameters.(Foreign keys sometime are not present so we need to clean the parameters)
            ClearParameters(oCommand);

            //Open Connection.
            if (m_bConnectionValid)
            {
                SqlDataReader oReader = null;
                try
                {
                    OpenConnection();

                    //Execute Reader
                    oReader = GetBaseReader(oCommand, aKeys);
                    if ((null != oReader) && (oReader.Read()))
                    {
                        //Read only 1 element.
                        if (null == oEntity)
                        {
                            // Crea un nuevo objeto de la entidad.
                            oEntity = (IdBusinessEntity)NewObject();
                        }
                        fncConvertFunction(oReader, oEntity);
                        oEntity.State = EntityState.Unchanged;
                    }
                }
                finally
                {
                    if (null != oReader)
                    {
                        oReader.Close();
                    }

                    if (m_oConnection.State == ConnectionState.Open)
                    {
                        m_oConnection.Close();
                    }
                }
            }

            return oEntity;
        }

        protected virtual IdBusinessEntity StandardRead(SqlCommand oCommand, Reader2Entity fncConvertFunction, params RecordKey[] aKeys)
        {
            // Passing null makes StandardRead create the entity itself when a row is found, so a
            // miss returns null.
            return StandardRead(null, oCommand, fncConvertFunction, aKeys);
        }

        protected virtual BusinessEntityCollection StandardGetList(SqlCommand oCommand, Reader2Entity fncConvertFunction)
        {
            // The null binds to the owner, so the key array is empty and no parameters are set
            // beyond DBNull.
            return StandardGetList(oCommand, fncConvertFunction, null);
        }

        /// <summary>
        /// Builds a new entity per row. When the owner is an IdBusinessEntity and the row's entity
        /// is a ChildBusinessEntity, the entity's parent id is set to the owner's EntityId. For
        /// example, an owner with id 12 and three rows gives three children whose EntityParentId is
        /// 12.
        /// </summary>
        protected virtual BusinessEntityCollection StandardGetList(SqlCommand oCommand, Reader2Entity fncConvertFunction, BusinessEntity oOwner, params RecordKey[] aKeys)
        {
            // The collection is created before the validity check, so an invalid connection yields
            // an empty collection that still has its owner.
            BusinessEntityCollection oResult = new BusinessEntityCollection(oOwner);
            //Clear parameters.(Foreign keys sometime are not present so we need to clean the parameters)
            ClearParameters(oCommand);
            IdBusinessEntity oEntity = null;

            //Open Connection.
            if (m_bConnectionValid)
            {
                SqlDataReader oReader = null;

                try
                {
                    OpenConnection();

                    //Execute Reader
                    oReader = GetBaseReader(oCommand, aKeys);
                    if (null != oReader)
                    {
                        //Create a list of object for each record.
                        while (oReader.Read())
                        {
                            oEntity = (IdBusinessEntity)NewObject();
                            fncConvertFunction(oReader, oEntity);
                            oEntity.State = EntityState.Unchanged;

                            // defino el parent es un childentityhandler y existe el owner del entityhandler.
                            if (oOwner != null && oEntity is ChildBusinessEntity &&
                                oOwner is IdBusinessEntity)
                                ((ChildBusinessEntity)oEntity).EntityParentId =
                                     ((IdBusinessEntity)oOwner).EntityId;

                            oResult.DataHandlerAdd(oEntity);
                        }
                    }
                }
                finally
                {
                    if (null != oReader)
                    {
                        oReader.Close();
                    }

                    if (m_oConnection.State == ConnectionState.Open)
                    {
                        m_oConnection.Close();
                    }
                }
            }

            return oResult;
        }

        /// <summary>
        /// Runs the update and expects one row back whose column 0 holds the new timestamp. An
        /// empty result means no row matched, which is reported as DBConcurrencyException.
        /// </summary>
        protected virtual void StandardUpdate(SqlCommand oCommand, IdBusinessEntity oEntity, FillParameters fncFillParameters)
        {
            ClearParameters(oCommand);
            bool bFoundIt = false;

            //Open Connection.
            if (m_bConnectionValid)
            {
                SqlDataReader oReader = null;
                try
                {
                    OpenConnection();
                    AttachTransaction(oCommand);

                    //Fill Parameters
                    fncFillParameters(oCommand, oEntity);

                    //Execute Reader
                    oReader = oCommand.ExecuteReader(System.Data.CommandBehavior.SingleRow);
                    if (null != oReader)
                    {
                        if (oReader.Read())
                        {
                            // Copies up to 8 bytes of column 0 into the entity's existing
                            // Timestamp array from offset 0, so that array must already hold at
                            // least 8 bytes.
                            oReader.GetBytes(0, 0, oEntity.Timestamp, 0, 8);
                        }
                        else
                        {
                            bFoundIt = true;
                        }
                    }
                }
                finally
                {
                    if (null != oReader)
                    {
                        oReader.Close();
                    }

                    if (m_oConnection.State == ConnectionState.Open && null == m_oTransaction)
                    {
                        m_oConnection.Close();
                    }
                }
            }

            // Thrown only after the finally block has closed the reader and, outside a transaction, the connection.
            if (bFoundIt)
            {
                throw new System.Data.DBConcurrencyException();
            }
        }

        /// <summary>
        /// Same flow as StandardUpdate, but the returned row goes through the conversion delegate,
        /// so the command may return more columns than the timestamp.
        /// </summary>
        protected virtual void StandardUpdateAutomation(SqlCommand oCommand, IdBusinessEntity oEntity, FillParameters fncFillParameters, Reader2Entity fncConvertFunction)
        {
            ClearParameters(oCommand);
            bool bFoundIt = false;

            //Open Connection.
            if (m_bConnectionValid)
            {
                SqlDataReader oReader = null;
                try
                {
                    OpenConnection();
                    AttachTransaction(oCommand);

                    //Fill Parameters
                    fncFillParameters(oCommand, oEntity);

                    //Execute Reader
                    oReader = oCommand.ExecuteReader(System.Data.CommandBehavior.SingleRow);
                    if (null != oReader)
                    {
                        if (oReader.Read())
                        {
                            fncConvertFunction(oReader, oEntity);
                        }
                        else
                        {
                            bFoundIt = true;
                        }
                    }
                }
                finally
                {
                    if (null != oReader)
                    {
                        oReader.Close();
                    }

                    if (m_oConnection.State == ConnectionState.Open && null == m_oTransaction)
                    {
                        m_oConnection.Close();
                    }
                }
            }

            if (bFoundIt)
            {
                throw new System.Data.DBConcurrencyException();
            }
        }

        /// <summary>
        /// Runs the delete through ExecuteScalar and treats the first column of the first row as a
        /// count. Any value other than 1 raises DBConcurrencyException. No rows at all, giving
        /// null, raises nothing, and a non-int value fails the unboxing cast.
        /// </summary>
        protected virtual void StandardDelete(SqlCommand oCommand, IdBusinessEntity oEntity, FillParameters fncFillParameters)
        {
            ClearParameters(oCommand);
            bool bFoundIt = false;

            //Open Connection.
            if (m_bConnectionValid)
            {
                try
                {
                    OpenConnection();
                    AttachTransaction(oCommand);

                    //Fill Parameters
                    fncFillParameters(oCommand, oEntity);

                    //Execute Reader
                    object oResult = oCommand.ExecuteScalar();
                    if (null != oResult)
                    {
                        // Unboxing requires the command to return an int; a bigint or decimal
                        // column would throw InvalidCastException here.
                        int iResult = (int)oResult;
                        if (iResult != 1)
                        {
                            bFoundIt = true;
                        }
                    }
                }
                finally
                {
                    if (m_oConnection.State == ConnectionState.Open && null == m_oTransaction)
                    {
                        m_oConnection.Close();
                    }
                }
            }

            if (bFoundIt)
            {
                throw new System.Data.DBConcurrencyException();
            }
        }

        /// <summary>
        /// Saves pending changes in a fixed order: deletes, then modifications, then inserts.
        /// AcceptChanges runs only after every element is saved, so an exception leaves the
        /// collection's change lists as they were.
        /// </summary>
        public virtual void UpdateList(BusinessEntityCollection aoEntities)
        {
            // Delete Entities.
            foreach (BusinessEntity oEntity in aoEntities.GetDeletedList())
            {
                // The relation is removed before the row itself is deleted.
                DeleteRelation(aoEntities.Owner, oEntity);
                UpdateListElement(oEntity);
            }

            // Update Entities.
            foreach (BusinessEntity oEntity in aoEntities.GetModifiedList())
            {
                // The owner is cast to IdBusinessEntity without a check, so a child entity in a
                // collection whose owner is not an IdBusinessEntity throws InvalidCastException.
                if (aoEntities.Owner != null && oEntity is ChildBusinessEntity)
                    ((ChildBusinessEntity)oEntity).EntityParentId =
                       // se supone que el elemento es un childentityhandler que se puede
                       // convertir.
                       ((IdBusinessEntity)aoEntities.Owner).EntityId;

                UpdateListElement(oEntity);
            }

            // Insert Entities.
            foreach (BusinessEntity oEntity in aoEntities.GetAddedList())
            {
                if (aoEntities.Owner != null && oEntity is ChildBusinessEntity)
                    ((ChildBusinessEntity)oEntity).EntityParentId =
                       // se supone que el elemento es un childentityhandler que se puede
                       // convertir.
                       ((IdBusinessEntity)aoEntities.Owner).EntityId;

                UpdateListElement(oEntity);
                // AddRelation runs after the insert, when the conversion delegate has already
                // stored the generated id on the entity.
                AddRelation(aoEntities.Owner, oEntity);
            }

            aoEntities.AcceptChanges();
        }

        protected virtual void UpdateListElement(BusinessEntity oEntity)
        {
            // Derived handlers can override this to change how each collection element is saved.
            this.Serialize(oEntity);
        }

        public void Serialize(BusinessEntity oEntity)
        {
            // Entities in any other state, such as Unchanged, are skipped.
            switch (oEntity.State)
            {
                case EntityState.Modified:
                    this.Update(oEntity);
                    break;
                case EntityState.Created:
                    this.Create(oEntity);
                    break;
                case EntityState.Deleted:
                    this.Delete(oEntity);
                    break;
            }
        }

        /// <summary>
        /// Empty hook for derived handlers that keep a link table between owner and element.
        /// </summary>
        protected virtual void DeleteRelation(BusinessEntity oOwnerEntity, BusinessEntity oElementEntity)
        {
        }

        protected virtual void AddRelation(BusinessEntity oOwnerEntity, BusinessEntity oElementEntity)
        {
        }

        /// <summary>
        /// Shared by every write helper on this handler; while it is set, the write helpers leave
        /// the connection open.
        /// </summary>
        protected SqlTransaction m_oTransaction;

        /// <summary>
        /// SqlConnection.BeginTransaction needs an open connection, so OpenConnection must run
        /// first.
        /// </summary>
        protected void BeginTransaction()
        {
            m_oTransaction = m_oConnection.BeginTransaction();
        }

        protected void RollbackTransaction()
        {
            if (null != m_oTransaction)
            {
                m_oTransaction.Rollback();
                m_oTransaction = null;
            }
        }

        protected void CommitTransaction()
        {
            if (null != m_oTransaction)
            {
                m_oTransaction.Commit();
                m_oTransaction = null;
            }
        }

        /// <summary>
        /// Clearing the property as well keeps a reused command from carrying a transaction that
        /// was already committed or rolled back.
        /// </summary>
        private void AttachTransaction(SqlCommand oCommand)
        {
            if (null != m_oTransaction)
            {
                oCommand.Transaction = m_oTransaction;
            }
            else
            {
                oCommand.Transaction = null;
            }
        }
    }
}
