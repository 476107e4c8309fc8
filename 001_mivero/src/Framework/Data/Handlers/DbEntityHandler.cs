using System;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using MiveRo.Framework.Data.Attributes;
using MiveRo.Framework.Business;
using MiveRo.Framework.Data.Reflection;
using MiveRo.Framework.Data.Interfaces;
using MiveRo.Framework.Data.Code;

namespace MiveRo.Framework.Data.Handlers
{
    /// <summary>
    /// Implements the base features that a db entity wrapper should have
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class DbEntityHandler<T> : DataEntityHandler where T:BusinessEntity
    {
        #region Members

        protected DbCommand m_oDbCmdSelectList = null;
        /// <summary>
        /// Holds a concurrency setting local to this handler; the delete command reads
        /// Configuration.RaiseConcurrencyException instead, so changing this field does not affect
        /// which parameters delete binds.
        /// </summary>
        private bool m_bRaiseConcurrencyException = true;
        #endregion
        #region Constructors

        /// <summary>
        /// Creates a new object of DBEntityWrapper type
        /// </summary>
        public DbEntityHandler()
        {
            // Every command is built once here, so the entity source and column metadata for T
            // must already be resolvable when a handler is constructed; a failure there makes the
            // constructor throw.
            InitializeCommands();
        }

        /// <summary>
        /// Creates a new object of DBEntityWrapper type using the context coming from a container
        /// </summary>
        /// <param name="container">Containing context</param>
        public DbEntityHandler(IContainer container)
            : base(container)
        {
            // Same as the parameterless constructor: commands are built eagerly and bound to
            // whatever connection exists at this point.
            InitializeCommands();
        }
        #endregion
        #region Methods

        #region Commands Methods
        /// <summary>
        /// Creates a new data command of generic data provider type
        /// </summary>
        /// <returns>The newly created DbCommand object</returns>
        public override DbCommand NewCommand()
        {
            // The provider is looked up from configuration on each call, so the configured
            // provider name must be valid or every command factory in this class fails.
            DbProviderFactory oFactory = DbProviderFactories.GetFactory(Configuration.GetValue(Constants.DbProvider));
            return oFactory.CreateCommand();
        }


        /// <summary>
        /// Creates a new db parameter based on the column name and type
        /// </summary>
        /// <param name="sColumn">Column full name (incluing prefix informtation)</param>
        /// <param name="eType">Column data type</param>
        /// <returns>The newly created db parameter</returns>
        internal virtual DbParameter CreateParameter(string sColumn, DbType eType)
        {
            DbProviderFactory oFactory = DbProviderFactories.GetFactory(Configuration.GetValue(Constants.DbProvider));
             DbFormatter oFormatter = oFactory.CreateFormatter();

            DbParameter oParam = oFactory.CreateParameter();
            // The parameter name is the provider's prefix plus the column name, so it must match
            // the placeholder the entity source writes into its query text; a column named "Id"
            // with an "@" prefix gives "@Id".
            oParam.ParameterName = oFormatter.ParameterPrefixText + sColumn;
            oParam.DbType = eType;

            return oParam;
        }
        /// <summary>
        /// Creates an insert db command based on the current connection and value annotations informations
        /// </summary>
        /// <remarks>The creation of the command is based on the type of the connection and of the attributes present at object source level</remarks>
        /// <returns>The newly created insert DbCommand object</returns>
        public virtual DbCommand CreateInsertCommand()
        {
            // Instantiate a new command using the correct provider
            DbProviderFactory oFactory = DbProviderFactories.GetFactory(Configuration.GetValue(Constants.DbProvider));
            DbCommand oCommand = oFactory.CreateCommand();
            oCommand.Connection = m_oDbConnection;
            DbFormatter oFormatter = oFactory.CreateFormatter();

            // Get the source text of the query
            oCommand.CommandText = DataContext.GetEntitySource<T>().GetInsertQuery();

            // Get a list of all columns
            List<ColumnAttribute> aAttributes = ReflectionHelper.GetColumnAttributes(typeof(T));
            // Add all parameters
            for (int iCounter = 0; iCounter < aAttributes.Count; iCounter++)
            {
                // Timestamp and generated columns are left out of the insert because the database
                // supplies their values; the remaining columns are added in attribute order.
                if (!aAttributes[iCounter].IsTimestamp && !aAttributes[iCounter].IsGenerated)
                    oCommand.Parameters.Add(CreateParameter(aAttributes[iCounter].Name, aAttributes[iCounter].DataType));
            }

            oCommand.CommandType = CommandType.Text;
            return oCommand;
        }

        /// <summary>
        /// Creates an update db command based on the current connection and value annotations informations
        /// </summary>
        /// <remarks>The creation of the command is based on the type of the connection and of the attributes present at object source level</remarks>
        /// <returns>The newly created update DbCommand object</returns>
        public virtual DbCommand CreateUpdateCommand()
        {
            // Instantiate a new command using the correct provider
            DbProviderFactory oFactory = DbProviderFactories.GetFactory(Configuration.GetValue(Constants.DbProvider));
            DbCommand oCommand = oFactory.CreateCommand();
            oCommand.Connection = m_oDbConnection;
 DbFormatter oFormatter = oFactory.CreateFormatter();
            // Get the source text of the query
            oCommand.CommandText = DataContext.GetEntitySource<T>().GetUpdateQuery();

            // Get a list of all columns
            List<ColumnAttribute> aAttributes = ReflectionHelper.GetColumnAttributes(typeof(T));
            // Add all parameters
            for (int iCounter = 0; iCounter < aAttributes.Count; iCounter++)
            {
                // Every column is bound for update, including keys and timestamps, so the update
                // query text is expected to use all of them, typically keys and timestamp in its
                // WHERE clause.
                oCommand.Parameters.Add(CreateParameter(aAttributes[iCounter].Name, aAttributes[iCounter].DataType));
            }

            oCommand.CommandType = CommandType.Text;
            return oCommand;
        }

        /// <summary>
        /// Creates a delete db command based on the current connection and value annotations informations
        /// </summary>
        /// <remarks>The creation of the command is based on the type of the connection and of the attributes present at object source level</remarks>
        /// <returns>The newly created delete DbCommand object</returns>
        public virtual DbCommand CreateDeleteCommand()
        {
            // Instantiate a new command using the correct provider
            DbProviderFactory oFactory = DbProviderFactories.GetFactory(Configuration.GetValue(Constants.DbProvider));
            DbCommand oCommand = oFactory.CreateCommand();
            oCommand.Connection = m_oDbConnection;
 DbFormatter oFormatter = oFactory.CreateFormatter();
            // Get the source text of the query
            oCommand.CommandText = DataContext.GetEntitySource<T>().GetDeleteQuery();

            // Get a list of all columns
            List<ColumnAttribute> aAttributes = ReflectionHelper.GetColumnAttributes(typeof(T));
            // Add all parameters
            for (int iCounter = 0; iCounter < aAttributes.Count; iCounter++)
            {
                // The && binds tighter than ||, so this reads as "primary key, or timestamp when
                // concurrency checks are on": keys are always bound, and the timestamp only when
                // configuration asks for concurrency exceptions.
                if (aAttributes[iCounter].IsPrimaryKey || aAttributes[iCounter].IsTimestamp && Configuration.RaiseConcurrencyException)
                    oCommand.Parameters.Add(CreateParameter(aAttributes[iCounter].Name, aAttributes[iCounter].DataType));
            }

            oCommand.CommandType = CommandType.Text;
            return oCommand;
        }

        /// <summary>
        /// Creates a select db command based on the current connection and value annotations informations
        /// </summary>
        /// <remarks>The creation of the command is based on the type of the connection and of the attributes present at object source level</remarks>
        /// <returns>The newly created select DbCommand object</returns>
        public virtual DbCommand CreateSelectCommand()
        {
            // Instantiate a new command using the correct provider
            DbProviderFactory oFactory = DbProviderFactories.GetFactory(Configuration.GetValue(Constants.DbProvider));
            DbCommand oCommand = oFactory.CreateCommand();
            oCommand.Connection = m_oDbConnection;
 DbFormatter oFormatter = oFactory.CreateFormatter();
            // Get the source text of the query
            oCommand.CommandText = DataContext.GetEntitySource<T>().GetSelectQuery();

            // Get a list of all columns
            List<ColumnAttribute> aAttributes = ReflectionHelper.GetColumnAttributes(typeof(T));
            // Add all parameters
            for (int iCounter = 0; iCounter < aAttributes.Count; iCounter++)
            {
                // A single-record select binds only the primary key columns; ReadByKeys fills them
                // in the same attribute order.
                if (aAttributes[iCounter].IsPrimaryKey)
                    oCommand.Parameters.Add(CreateParameter(aAttributes[iCounter].Name, aAttributes[iCounter].DataType));
            }
            oCommand.CommandType = CommandType.Text;
            return oCommand;
        }

        /// <summary>
        /// Creates a select db command based on the current connection and value annotations informations
        /// </summary>
        /// <remarks>The creation of the command is based on the type of the connection and of the attributes present at object source level</remarks>
        /// <returns>The newly created select DbCommand object</returns>
        public virtual DbCommand CreateSelectListCommand(EntitySource oSource, params DataParameter[]  aFilters)
        {
            // The message names "Source", not the parameter, so callers catching this see that
            // name; the same check guards every list, count, paged and distinct builder below.
            if( oSource == null )
                throw new ArgumentNullException("Source");
            // Instantiate a new command using the correct provider
            DbProviderFactory oFactory = DbProviderFactories.GetFactory(Configuration.GetValue(Constants.DbProvider));
            DbCommand oCommand = oFactory.CreateCommand();
            oCommand.Connection = m_oDbConnection;

            DbFormatter oFormatter = oFactory.CreateFormatter();

            // Get the source text of the query
            oCommand.CommandText = oSource.GetSelectListQuery();

            //Create Database Parameter from filter
            for (int i = 0; i < aFilters.Length; i++)
            {
                // Filter parameters get only a name here; type and value are supplied later when
                // the command is filled, so their names must match the placeholders in the list
                // query.
                DbParameter p = oFactory.CreateParameter();
                p.ParameterName = aFilters[i].ParameterNameText;
                oCommand.Parameters.Add(p);
            }

            oCommand.CommandType = CommandType.Text;
            return oCommand;
        }

         
        /// <summary>
        /// Creates a select db command based on the current connection and value annotations informations
        /// </summary>
        /// <remarks>The creation of the command is based on the type of the connection and of the attributes present at object source level</remarks>
        /// <returns>The newly created select DbCommand object</returns>
        public virtual DbCommand CreateSelectCountCommand(EntitySource oSource, params DataParameter[] aFilters)
        {
            if (oSource == null)
                throw new ArgumentNullException("Source");
            // Instantiate a new command using the correct provider
            DbProviderFactory oFactory = DbProviderFactories.GetFactory(Configuration.GetValue(Constants.DbProvider));
            DbCommand oCommand = oFactory.CreateCommand();
            oCommand.Connection = m_oDbConnection;

              DbFormatter oFormatter = oFactory.CreateFormatter();

            // Get the source text of the query
            oCommand.CommandText = oSource.GetSelectCountQuery();

            //Create Database Parameter from filter
            for (int i = 0; i < aFilters.Length; i++)
            {
                DbParameter p = oFactory.CreateParameter();
                p.ParameterName = aFilters[i].ParameterNameText;
                oCommand.Parameters.Add(p);
            }

            oCommand.CommandType = CommandType.Text;
            return oCommand;
        }



        /// <summary>
        /// Builds the paged list command: the filter parameters come first, followed by MinRow and
        /// MaxRow row bounds that the paged query is expected to reference.
        /// </summary>
        public virtual DbCommand CreateSelectListCommandPaged(EntitySource oSource, params DataParameter[] aFilters)
        {
            if (oSource == null)
                throw new ArgumentNullException("Source");
            // Instantiate a new command using the correct provider
            DbProviderFactory oFactory = DbProviderFactories.GetFactory(Configuration.GetValue(Constants.DbProvider));
            DbCommand oCommand = oFactory.CreateCommand();
            oCommand.Connection = m_oDbConnection;
  DbFormatter oFormatter = oFactory.CreateFormatter();

            // Get the source text of the query
            oCommand.CommandText = oSource.GerSelectListPagedQuery();

            //Create Database Parameter from filter
            for (int i = 0; i < aFilters.Length; i++)
            {
                DbParameter p = oFactory.CreateParameter();
                p.ParameterName = aFilters[i].ParameterNameText;
                oCommand.Parameters.Add(p);
            }

            // The row bounds are appended after the filters, so any code that fills parameters by
            // position must place the filter values first and the two bounds last.
            DbParameter pMin = oFactory.CreateParameter();
            // With an "@" prefix the bound is named "@MinRow", and the upper bound below becomes
            // "@MaxRow".
            pMin.ParameterName =string.Format("{0}MinRow", oFormatter.ParameterPrefixText);
            oCommand.Parameters.Add(pMin);

            DbParameter pMax = oFactory.CreateParameter();
            pMax.ParameterName = string.Format("{0}MaxRow", oFormatter.ParameterPrefixText);
            oCommand.Parameters.Add(pMax);

            oCommand.CommandType = CommandType.Text;
            return oCommand;
        }

        /// <summary>
        /// Builds a command that returns the distinct values of one column; GetDistinctValues reads
        /// only the first column of each row.
        /// </summary>
        public virtual DbCommand CreateSelectDistinctCommand(EntitySource oSource, string sColumn, params DataParameter[] aFilters)
        {
            if (oSource == null)
                throw new ArgumentNullException("Source");
            // Instantiate a new command using the correct provider
            DbProviderFactory oFactory = DbProviderFactories.GetFactory(Configuration.GetValue(Constants.DbProvider));
            DbCommand oCommand = oFactory.CreateCommand();
            oCommand.Connection = m_oDbConnection;

            DbFormatter oFormatter = oFactory.CreateFormatter();
            // Get the source text of the query
            oCommand.CommandText = oSource.GetSelectDistinctQuery(sColumn);

            // Filter parameters are named like those of the list command, so the same filter array
            // can drive both queries.
            for (int i = 0; i < aFilters.Length; i++)
            {
                DbParameter p = oFactory.CreateParameter();
                p.ParameterName = aFilters[i].ParameterNameText;
                oCommand.Parameters.Add(p);
            }

            oCommand.CommandType = CommandType.Text;
            return oCommand;
        }
        
        /// <summary>
        /// Builds a command whose rows hold a value in the first column and its count in the
        /// second, which is the layout GetDistinctValuesAndCounts expects.
        /// </summary>
        public virtual DbCommand CreateSelectDistinctValuesAndCountsCommand(EntitySource oSource, string sColumn,SortDirection oSortMode, params DataParameter[] aFilters)
        {
            if (oSource == null)
                throw new ArgumentNullException("Source");
            // Instantiate a new command using the correct provider
            DbProviderFactory oFactory = DbProviderFactories.GetFactory(Configuration.GetValue(Constants.DbProvider));
            DbCommand oCommand = oFactory.CreateCommand();
            oCommand.Connection = m_oDbConnection;

            DbFormatter oFormatter = oFactory.CreateFormatter();
            // Get the source text of the query
            oCommand.CommandText = oSource.GetCreateSelectDistinctValuesAndCountsQuery(sColumn, oSortMode);

            for (int i = 0; i < aFilters.Length; i++)
            {
                DbParameter p = oFactory.CreateParameter();
                p.ParameterName = aFilters[i].ParameterNameText;
                oCommand.Parameters.Add(p);
            }

            oCommand.CommandType = CommandType.Text;
            return oCommand;
        }


        protected override void FillParameters(DbCommand oCommand, RecordKey[] aKeys)
        {
            base.FillParameters(oCommand, aKeys);
        }
        /// <summary>
        /// Resolves the handler that persists a related entity, based on the entity's runtime type
        /// rather than T.
        /// </summary>
        protected IEntityHandler GetInnerHanlder(BusinessEntity oEntity)
        {
            return GetInnerHanlder(oEntity.GetType());
        }
        protected virtual IEntityHandler GetInnerHanlder(Type oEntityType)
        {
            string sType = oEntityType.FullName;
            
            // Inner handlers are cached by full type name, so each related type is created once
            // and reused for every later save on this handler.
            if (!m_oInnerHandlers.ContainsKey(sType))
            {
                DbProviderFactory oFactory = DbProviderFactories.GetFactory(Configuration.GetValue(Constants.DbProvider));
                Type t = oFactory.GetHandlerType();
                Type[] aArguments = new Type[] { oEntityType };
                // The provider factory supplies an open generic handler type, which is closed over
                // the entity type here, for example the SQL handler over a child record type.
                Type oHandlerType = t.MakeGenericType(aArguments);
                m_oInnerHandlers[sType] = Activator.CreateInstance(oHandlerType) as DataEntityHandler;
                // The new handler shares this handler's connection and joins the active
                // transaction, so related saves commit or roll back together with the main entity.
                m_oInnerHandlers[sType].UseExternConnection(m_oDbConnection);
                // A handler cached outside a transaction does not enlist in a transaction begun
                // later, since enlistment happens only when the handler is first created.
                if (m_oActiveTransaction != null)
                    m_oInnerHandlers[sType].EnlistTransaction(m_oActiveTransaction);
            }
            return m_oInnerHandlers[sType];
        }
        protected override void InitializeCommands()
        {
            m_oDbCmdSelect = CreateSelectCommand();
            // The list command is built with no filters, so it carries no parameters; filtered
            // lists need a command from CreateSelectListCommand with the filters passed in.
            m_oDbCmdSelectList = CreateSelectListCommand(DataContext.GetEntitySource<T>());
            m_oDbCmdInsert = CreateInsertCommand();
            m_oDbCmdUpdate = CreateUpdateCommand();
            m_oDbCmdDelete = CreateDeleteCommand();
        }
        #endregion
        
        #region NewObject Methods
        /// <summary>
        /// Creates a new object of default type
        /// </summary>
        /// <returns>The newly created object</returns>
        public override BusinessEntity NewObject()
        {
            return Activator.CreateInstance<T>();
        }
        /// <summary>
        /// Returns an object of default type if identity map is not active; if indentity map is active returns the cached object or creates a new one
        /// </summary>
        /// <param name="aKeys">Object keys</param>
        /// <returns>An object of default type</returns>
        public override BusinessEntity GetObject(params RecordKey[] aKeys)
        {
            object[] aValues = new object[aKeys.Length];
            for (int i = 0; i < aValues.Length; i++)
                aValues[i] = aKeys[i].Value;
            // With an identity map active, the same keys return the same cached instance, so
            // callers may receive an object that is already shared with other code.
            if (DataContext.GetIdentityMap<T>() != null)
                return (BusinessEntity)DataContext.GetIdentityMap<T>().GetInstance(aValues);
            else
                return Activator.CreateInstance<T>();
        }
        /// <summary>
        /// Returns an object of default type if identity map is not active; if indentity map is active returns the cached object or creates a new one
        /// </summary>
        /// <remarks>
        /// Reader is used to extract keys (using the primary key) in case identity map is active
        /// </remarks>
        /// <param name="oReader">Reader used to extract the keys</param>
        /// <returns>An object of default type</returns>
        public override BusinessEntity GetObject(DbDataReader oReader)
        {
            if (DataContext.GetIdentityMap<T>() != null)
                return (BusinessEntity)DataContext.GetIdentityMap<T>().GetInstance(oReader);
            else
                return Activator.CreateInstance<T>();
        }
        /// <summary>
        /// Returns an object of a given type if identity map is not active; if indentity map is active returns the cached object or creates a new one
        /// </summary>
        /// <typeparam name="S">Type of the object</typeparam>
        /// <param name="aKeys">Object keys</param>
        /// <returns>An object of generic type</returns>
        public override S GetObject<S>(params RecordKey[] aKeys)
        {
            object[] aValues = new object[aKeys.Length];
            for (int i = 0; i < aValues.Length; i++)
                aValues[i] = aKeys[i].Value;
            if (DataContext.GetIdentityMap<S>() != null)
                return DataContext.GetIdentityMap<S>().GetInstance(aValues);
            else
                return Activator.CreateInstance<S>();
        }
        /// <summary>
        /// Returns an object of a given type if identity map is not active; if indentity map is active returns the cached object or creates a new one
        /// </summary>
        /// <remarks>
        /// Reader is used to extract keys (using the primary key) in case identity map is active
        /// </remarks>
        /// <typeparam name="S">Type of the object</typeparam>
        /// <param name="oReader">Reader used to extract the keys</param>
        /// <returns>An object of generic type</returns>
        public override S GetObject<S>(DbDataReader oReader)
        {
            if (DataContext.GetIdentityMap<S>() != null)
                return DataContext.GetIdentityMap<S>().GetInstance(oReader);
            else
                return Activator.CreateInstance<S>();
        }
        #endregion

        #region SaveRelationship
        /// <summary>
        /// Pushes the parent's key values into each child in every child collection, then saves
        /// each child; on delete, every child is marked deleted before it is saved.
        /// </summary>
        internal void SaveChildernLists(BusinessEntity oParent, OperationType eOperation)
        {
            // Exctract informations about the children
            ChildrenBag[] aChildrenLists = oParent.ExtractChildrenLists(eOperation);
            // Loop through all children
            for (int i = 0; i < aChildrenLists.Length; i++)
            {
                // Loop through all entities
                List<BusinessEntity> aList = aChildrenLists[i].Collection.DataHanlderGetTotalList();
                for (int iPos = 0; iPos < aList.Count; iPos++)
                {
                    switch (eOperation)
                    {
                        case OperationType.Create:
                        case OperationType.Update:
                            for (int k = 0; k < aChildrenLists[i].Relation.Keys.Length; k++)
                            {

                                object oValue = aChildrenLists[i].Relation.Keys[k].Property.GetValue(oParent, null);
                                // Modify is called only when SetValueOfColumn reports a change, so
                                // unchanged children keep their current state and are not updated
                                // needlessly.
                                if (aList[iPos].SetValueOfColumn(aChildrenLists[i].Relation.Keys[k].Column, oValue))
                                    aList[iPos].Modify();
                            }

                            break;
                        case OperationType.Delete:
                            aList[iPos].Delete();
                            break;
                    }
                    // Every child is serialized whatever the operation; SerializeEntity skips
                    // entities whose state is neither modified, created nor deleted.
                    SerializeEntity(aList[iPos]);
                }
                // Chieldren are managed, accept all
                aChildrenLists[i].Collection.AcceptChanges();
            }
        }
        /// <summary>
        /// Works like SaveChildernLists but for single child references; unlike it, this method
        /// accepts no changes afterwards.
        /// </summary>
        internal void SaveChildren(BusinessEntity oParent, OperationType eOperation)
        {// Exctract informations about the children
            // Unlike child lists, the operation is not passed in here, so the same set of children
            // is returned for create, update and delete.
            ChildBag[] aChildren = oParent.ExtractChildren();
            for (int i = 0; i < aChildren.Length; i++)
            {
                switch (eOperation)
                {
                    case OperationType.Create:
                    case OperationType.Update:
                        for (int j = 0; j < aChildren[i].Relation.Keys.Length; j++)
                        {
                            object oValue = aChildren[i].Relation.Keys[j].Property.GetValue(oParent, null);
                            if (aChildren[i].Child.SetValueOfColumn(aChildren[i].Relation.Keys[j].Column, oValue))
                                aChildren[i].Child.Modify();
                        }
                        break;
                    case OperationType.Delete:
                        aChildren[i].Child.Delete();
                        break;
                }
                SerializeEntity(aChildren[i].Child);

            }
        }

        /// <summary>
        /// Each parent is saved before its keys are copied back, so keys the database generates on
        /// insert reach the dependent entity before it is written.
        /// </summary>
        internal void SaveParents(BusinessEntity oEntity, OperationType eOperation)
        {
            // Exctract informations about the parents
            ParentBag[] aParents = oEntity.ExtractParents();
            // Loop through all parents
            for (int i = 0; i < aParents.Length; i++)
            {
                // Save the parent
                SerializeEntity(aParents[i].Parent);
                switch (eOperation)
                {
                    case OperationType.Create:
                    case OperationType.Update:
                        // Sync keys back with the main entity
                        for (int j = 0; j < aParents[i].Relation.Keys.Length; j++)
                        {
                            // Set the value back to the calling entity in order to sync the entity
                            object oValue = aParents[i].Parent.GetValueOfColumn(aParents[i].Relation.Keys[j].Column);
                            aParents[i].Relation.Keys[j].Property.SetValue(oEntity, oValue, null);
                        }
                        break;
                    // On delete no keys are synchronized; the parent is only saved according to
                    // its state.
                    case OperationType.Delete:
                        break;
                }
            }
        }

        public override void Create(DbCommand oCommand, BusinessEntity oEntity)
        {
            // The insert is performed using the base method
            base.Create(oCommand, oEntity);

            // The entity joins the identity map only after the insert succeeds, so a failed insert
            // never leaves a cached instance; entities of another type are skipped.
            T oMyType = oEntity as T;
            if (oMyType != null && DataContext.GetIdentityMap<T>() != null)
                DataContext.GetIdentityMap<T>().RegisterInstance(oMyType);
        }
        #endregion 

        #region DBCRUD
        protected override void UpdateContainedEnties(BusinessEntity oParent)
        {
            base.UpdateContainedEnties(oParent);
            // Parents are handled after the base step, so the parent saves run within the same
            // update sequence as the main entity.
            SaveParents(oParent, OperationType.Update);
        }

        protected override void DeleteContainedEnties(BusinessEntity oParent)
        {
            base.DeleteContainedEnties(oParent);
            SaveParents(oParent, OperationType.Delete);
        }

        protected override void CreateExternalEntities(BusinessEntity oParent)
        {
            base.CreateExternalEntities(oParent);
            // Parents are saved through the external-entities hook so their keys are set before
            // the dependent entity is inserted.
            SaveParents(oParent, OperationType.Create);
        }

        protected override void CreateChildLists(BusinessEntity oParent)
        {
            base.CreateChildLists(oParent);
            // Child lists are written before single children, and both after the base step, so
            // each child receives the parent key values already saved.
            SaveChildernLists(oParent, OperationType.Create);
            SaveChildren(oParent, OperationType.Create);
        }

        protected override void UpdateChildLists(BusinessEntity oParent)
        {
            base.UpdateChildLists(oParent);
            SaveChildernLists(oParent, OperationType.Update);
            SaveChildren(oParent, OperationType.Update);
        }

        protected override void DeleteChildLists(BusinessEntity oParent)
        {
            base.DeleteChildLists(oParent);
            SaveChildernLists(oParent, OperationType.Delete);
            // On delete, children are marked deleted and removed through their own handlers, and
            // the parent key values are not copied to them.
            SaveChildren(oParent, OperationType.Delete);
        }


        /// <summary>
        /// A null entity, or an entity with no resolvable handler, is ignored; any other state such
        /// as unchanged performs no database work.
        /// </summary>
        protected override void  SerializeEntity(BusinessEntity oEntity)
        {
            if (oEntity == null)
                return;
 	        IEntityHandler oInnerHanlder = GetInnerHanlder(oEntity);
            if (oInnerHanlder != null)
            {
                switch (oEntity.State)
                {
                    case EntityState.Modified:
                        oInnerHanlder.Update(oEntity);
                        break;
                    case EntityState.Created:
                        oInnerHanlder.Create(oEntity);
                        break;
                    case EntityState.Deleted:
                        oInnerHanlder.Delete(oEntity);
                        break;
                }
            }
        }

         #endregion
        
        /// <summary>
        /// Creates a new instance of the object and fills it with the informations retrieved
        /// from the database using the object keys
        /// </summary>
        /// <param name="aKeys">Object keys</param>
        /// <returns>The newly created instance</returns>
        public virtual T ReadByKeys(params object[] aKeys)
        {
            // Get an instance of T
            T oEntity;
            // The same keys used for the lookup here are bound below, so their order must follow
            // the order of the primary key attributes.
            if (DataContext.GetIdentityMap<T>() != null)
                oEntity = DataContext.GetIdentityMap<T>().GetInstance(aKeys);
            else
                oEntity = Activator.CreateInstance<T>();

            // Fill informations
            List<RecordKey> aParameters = new List<RecordKey>();
            List<ColumnAttribute> aAttributes = ReflectionHelper.GetColumnAttributes(typeof(T));
            // Keys are matched to primary key columns by position; surplus keys are ignored, and
            // too few leave the remaining key parameters unbound.
            for (int i = 0, iCounter = 0; i < aAttributes.Count && iCounter < aKeys.Length; i++)
            {
                if (aAttributes[i].IsPrimaryKey)
                {
                    aParameters.Add(new RecordKey(aAttributes[i].Name, aKeys[iCounter]));
                    iCounter++;
                }
            }

            // Perform the read passing the entity and the parameter list
            base.Read(m_oDbCmdSelect, oEntity, aParameters.ToArray());

            // Return the value
            return oEntity;
        }

        /// <summary>
        /// Executes a query using a dbcommand and returns the list of values of a certain column
        /// </summary>
        /// <param name="oCommand">DbCommand Used to perform the query</param>
        /// <param name="aKeys">Parameters for the query</param>
        /// <returns>The list of values</returns>
        public virtual object[] GetDistinctValues(DbCommand oCommand, params DataParameter[] aKeys)
        {
            ArrayList aValues = new ArrayList();
            // Parameters from a previous call are cleared first so values from earlier executions
            // do not leak into this query.
            ClearParameters(oCommand);
            FillParameters(oCommand, aKeys);

            bool bHasToBeClosed = false;

            try
            {
                // The connection is closed in the finally block only if it was opened here, so a
                // connection the caller opened is left open.
                if (m_oDbConnection.State == ConnectionState.Closed)
                {
                    bHasToBeClosed = true;
                    m_oDbConnection.Open();
                }

                if (m_oDbConnection.State == ConnectionState.Open)
                {
                    // If we are in a transaction use that transaction object
                    // else create a new one
                    BeginTransaction(IsolationLevel.Serializable);
                    oCommand.Transaction = m_oActiveTransaction;

                    m_oReader = oCommand.ExecuteReader();
                    if (m_oReader != null)
                    {
                        // Read while there's something to read
                        while (m_oReader.Read())
                        {
                            // Only column 0 is read; database nulls come back as DBNull, not null.
                            aValues.Add(m_oReader.GetValue(0));
                        }

                    }
                }
            }
            catch (Exception oException)
            {
                // On failure the transaction is rolled back and the exception is rethrown, which
                // replaces its original stack trace.
                RollbackTransaction();

                oCommand.Transaction = null;
                throw oException;
            }
            finally
            {

                if (m_oReader != null)
                    m_oReader.Close();

                // The commit runs in finally, after a rollback as well, so CommitTransaction must
                // tolerate being called when no transaction is active.
                CommitTransaction();
                oCommand.Transaction = null;
                if (bHasToBeClosed && m_oDbConnection.State == ConnectionState.Open)
                    m_oDbConnection.Close();

            }
            return aValues.ToArray();
        }


        public virtual Dictionary<object, int> GetDistinctValuesAndCounts(DbCommand oCommand, params DataParameter[] aKeys)
        {
            Dictionary<object, int> aValues = new Dictionary<object, int>();
            ClearParameters(oCommand);
            FillParameters(oCommand, aKeys);

            bool bHasToBeClosed = false;

            try
            {
                if (m_oDbConnection.State == ConnectionState.Closed)
                {
                    bHasToBeClosed = true;
                    m_oDbConnection.Open();
                }

                if (m_oDbConnection.State == ConnectionState.Open)
                {
                    // If we are in a transaction use that transaction object
                    // else create a new one
                    BeginTransaction(IsolationLevel.Serializable);
                    oCommand.Transaction = m_oActiveTransaction;

                    m_oReader = oCommand.ExecuteReader();
                    if (m_oReader != null)
                    {
                        // Read while there's something to read
                        while (m_oReader.Read())
                        {
                            object oKey = m_oReader.GetValue(0);
                            object oCount = m_oReader.GetValue(1);

                            // Counts are converted because providers return numeric types such as
                            // decimal or long; a count above Int32.MaxValue throws
                            // OverflowException.
                            int iCount = (int)Convert.ChangeType(oCount, typeof(int));

                            // Add throws on a duplicate key, so the query must return each
                            // distinct value only once.
                            aValues.Add(oKey, iCount);
                        }

                    }
                }
            }
            catch (Exception oException)
            {
                RollbackTransaction();

                oCommand.Transaction = null;
                throw oException;
            }
            finally
            {

                if (m_oReader != null)
                    m_oReader.Close();

                CommitTransaction();
                oCommand.Transaction = null;
                if (bHasToBeClosed && m_oDbConnection.State == ConnectionState.Open)
                    m_oDbConnection.Close();

            }
            return aValues;
        }
        #endregion
        #region Properties

        #endregion


    }
}
