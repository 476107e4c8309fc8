/*
 * Runs select, insert, update and delete against tables described at run time, with rows held as
 * BusinessEntityDynamic objects. The insert, update and delete operations look up the table in
 * DatabaseSchema.Schemas, and every operation has QueryGenerator build the SQL text. Only when
 * DataHandler is set is that text wrapped in a text DbCommand on the handler's connection and
 * passed to DataEntityHandler. Update and delete match the row by its primary keys through
 * GetDefaultWhereClause. Each public operation runs under one per-instance lock, so calls on the
 * same handler never overlap.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using MiveRo.Framework;
using MiveRo.Framework.Data.SQL;
using MiveRo.Framework.Data.Metadata;
using MiveRo.Framework.Business;
using System.Data.SqlClient;
using MiveRo.Framework.Threading;
using System.ComponentModel;
using mivero.diagnostic;

namespace MiveRo.Framework.Data.Handlers
{
    /// <summary>
    /// Hidden from the designer toolbox; it is still a Component, so a container can own and
    /// dispose it.
    /// </summary>
    [ToolboxItem(false)]
    public class DynamicEntityHandler : Component
    {
        public DynamicEntityHandler()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adding itself to the container lets the container's disposal reach this component.
        /// </summary>
        public DynamicEntityHandler(IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();

        } 

        /// <summary>
        /// Both collaborators are set from outside through the properties below. QueryGenerator
        /// must be set before any operation. When DataHandler is null, the SQL is built but not
        /// run, and GetEntities returns an empty list.
        /// </summary>
        protected DataEntityHandler m_oDataHandler;
        protected QueryGenerator m_oQueryGenerator;
        private IContainer components;
        /// <summary>
        /// Serializes the generate-and-execute sequence of each operation per instance; separate
        /// handler instances do not block one another.
        /// </summary>
        protected object m_oThisLock = new object();

        public DataEntityHandler DataHandler
        {
            get { return m_oDataHandler; }
            set { m_oDataHandler = value; }
        }
        public QueryGenerator QueryGenerator
        {
            get { return m_oQueryGenerator; }
            set { m_oQueryGenerator = value; }
        }

        /// <summary>
        /// Builds "key1 = … AND key2 = …" over the table's primary keys. Each expression's text is
        /// the column name, or "Table.Column" when bUniqueNames is set, and its second argument is
        /// the bare column name. For keys OrderId and LineNo on table Orders with bUniqueNames
        /// true, the chain is Orders.OrderId, And, Orders.LineNo. A null key list gives an empty
        /// chain.
        /// </summary>
        protected virtual IQueryCondition GetDefaultWhereClause(Table oTable, bool bUniqueNames)
        {
            QueryConditionChain oCondition = new QueryConditionChain();
            List<Column> oPrimaryKeys = oTable.GetPrimaryKeys();

            if (oPrimaryKeys != null)
            {
                ConditionModes eMode = ConditionModes.Equals;
                if (oPrimaryKeys.Count >= 0)
                {
                    // The equality mode comes from the formatter for the first key's column type
                    // and is reused for every later key.
                    eMode = m_oQueryGenerator.Formatter.GetEqualsConditionMode(oPrimaryKeys[0].ColumnType);
                    if (bUniqueNames)
                        oCondition.AddNode(new QueryConditionExpression(string.Format("{0}.{1}", oTable.TableName, oPrimaryKeys[0].ColumnName), oPrimaryKeys[0].ColumnName, eMode));
                    else oCondition.AddNode(new QueryConditionExpression(string.Format("{0}", oPrimaryKeys[0].ColumnName), oPrimaryKeys[0].ColumnName, eMode));
                }

                // Starts at 1 because the first key was added above; an And node goes before each
                // further key.
                for (int i = 1; i < oPrimaryKeys.Count; i++)
                {
                    oCondition.AddNode(new QueryConditionLogic(LogicModes.And));
                    if (bUniqueNames)
                        oCondition.AddNode(new QueryConditionExpression(string.Format("{0}.{1}", oTable.TableName, oPrimaryKeys[i].ColumnName), oPrimaryKeys[i].ColumnName, eMode));
                    else oCondition.AddNode(new QueryConditionExpression(string.Format("{0}", oPrimaryKeys[i].ColumnName), oPrimaryKeys[i].ColumnName, eMode));
                }
            }

            return oCondition;
        }
        /// <summary>
        /// Start and end indexes of 0 select every matching row without paging.
        /// </summary>
        public List<BusinessEntityDynamic> GetEntities(IQuerySource oSource, IQueryCondition oFiltersCondition)
        {
            return GetEntities(oSource, oFiltersCondition, 0, 0);
        }
        public virtual List<BusinessEntityDynamic> GetEntities(IQuerySource oSource, IQueryCondition oFiltersCondition, int iStartIndex, int iEndIndex)
        {
            List<BusinessEntityDynamic> oList = new List<BusinessEntityDynamic>();

            lock (m_oThisLock)
            {
                QueryConditionChain oWhereCondition = new QueryConditionChain();
                // The filter is added only when it is non-null and not empty; otherwise an empty
                // chain is passed to the generator.
                if (!(oFiltersCondition != null ? oFiltersCondition.IsEmpty : true))
                {
                    oWhereCondition.AddNode(oFiltersCondition);
                }

                string oSqlCommand;
                // Paging applies only when iEndIndex is positive and iStartIndex is not negative:
                // (10, 20) pages, while (0, 0) or (-1, 20) falls back to the full selection.
                if (iEndIndex > 0 && iStartIndex >= 0)
                    oSqlCommand = m_oQueryGenerator.BuildSelectionCommandPaging(oSource, oWhereCondition, false, iStartIndex, iEndIndex);
                else oSqlCommand = m_oQueryGenerator.BuildSelectionCommand(oSource, oWhereCondition, false);

                if (m_oDataHandler != null)
                {
                    DbCommand oDbCommand = m_oDataHandler.NewCommand();
                    oDbCommand.CommandText = oSqlCommand;
                    oDbCommand.CommandType = CommandType.Text;
                    oDbCommand.Connection = m_oDataHandler.Connection;
                    // The data handler executes the command and its GetList builds the returned
                    // entities.
                    oList = m_oDataHandler.GetList<BusinessEntityDynamic>(oDbCommand);
                }
            }

            return oList;
        }

        /// <summary>
        /// Writes the entity's values for oActiveColumns to the row found by its primary keys. The
        /// schema and table names must exist in DatabaseSchema.Schemas, because they are looked up
        /// by direct indexing.
        /// </summary>
        public virtual void UpdateEntity(string sSchemaName, string sTableName, List<string> oActiveColumns, BusinessEntityDynamic oEntity)
        {
            lock (m_oThisLock)
            {
                // get schemas and tables
                DatabaseSchema oDatabaseSchema = DatabaseSchema.Schemas[sSchemaName];
                Table oTable = oDatabaseSchema.Tables[sTableName];
                TableInfo oTableInfo = oTable.GetTableInfo(oActiveColumns);

                // prepare where conditions
                IQueryCondition oWhere = GetDefaultWhereClause(oTable, false);
                QueryConditionChain oWhereCondition = new QueryConditionChain();
                oWhereCondition.AddNode(oWhere);

                string oSqlCommand = m_oQueryGenerator.BuildUpdateCommand(oTableInfo, oWhereCondition);
                if (m_oDataHandler != null)
                {
                    // prepare command
                    DbCommand oDbCommand = m_oDataHandler.NewCommand();
                    oDbCommand.CommandText = oSqlCommand;
                    oDbCommand.CommandType = CommandType.Text;
                    oDbCommand.Connection = m_oDataHandler.Connection;

                    // prepare parameters
                    foreach (string sName in oActiveColumns)
                    {
                        string oParameterName = oDatabaseSchema.ParameterPrefixText + sName;
                        DbParameter oParameter = m_oDataHandler.NewParameter(oParameterName, oEntity[sName]);
                        oDbCommand.Parameters.Add(oParameter);
                    }

                    // Key parameters use the same prefix-plus-column naming, matching the bare
                    // column names that GetDefaultWhereClause puts in the condition.
                    List<Column> oPrimaryKeys = oTable.GetPrimaryKeys();
                    if (oPrimaryKeys != null)
                    {
                        foreach (Column oColumn in oPrimaryKeys)
                        {
                            string oParameterName = oDatabaseSchema.ParameterPrefixText + oColumn.ColumnName;
                            DbParameter oParameter = m_oDataHandler.NewParameter(oParameterName, oEntity[oColumn.ColumnName]);
                            oDbCommand.Parameters.Add(oParameter);
                        }
                    }

                    //
                    // update the entity (and disable concurrency checking)
                    //
                    bool bConcurrencyState = m_oDataHandler.RaiseConcurrencyException;
                    m_oDataHandler.RaiseConcurrencyException = false;
                    try { m_oDataHandler.Update(oDbCommand, oEntity); }
                    finally { m_oDataHandler.RaiseConcurrencyException = bConcurrencyState; }
                }
            }
        }
        /// <summary>
        /// Builds the insert from the active columns' TableInfo; no parameters are added here, and
        /// the entity goes to Create together with the command.
        /// </summary>
        public virtual void InsertEntity(string sSchemaName, string sTableName, List<string> oActiveColumns, BusinessEntityDynamic oEntity)
        {
            lock (m_oThisLock)
            {
                // get schemas and tables
                DatabaseSchema oDatabaseSchema = DatabaseSchema.Schemas[sSchemaName];
                Table oTable = oDatabaseSchema.Tables[sTableName];
                TableInfo oTableInfo = oTable.GetTableInfo(oActiveColumns);
                
                string oSqlCommand = m_oQueryGenerator.BuildInsertionCommand(oTableInfo);
                if (m_oDataHandler != null)
                {
                    DbCommand oDbCommand = m_oDataHandler.NewCommand();
                    oDbCommand.CommandText = oSqlCommand;
                    oDbCommand.CommandType = CommandType.Text;
                    oDbCommand.Connection = m_oDataHandler.Connection;
                    m_oDataHandler.Create(oDbCommand, oEntity);
                }
            }
        }
        /// <summary>
        /// Matches the row by primary keys like UpdateEntity, but adds no parameters here; the
        /// entity is handed to Delete along with the command.
        /// </summary>
        public virtual void DeleteEntity(string sSchemaName, string sTableName, List<string> oActiveColumns, BusinessEntityDynamic oEntity)
        {
            lock (m_oThisLock)
            {
                // get schemas and tables
                DatabaseSchema oDatabaseSchema = DatabaseSchema.Schemas[sSchemaName];
                Table oTable = oDatabaseSchema.Tables[sTableName];
                TableInfo oTableInfo = oTable.GetTableInfo(oActiveColumns);

                // prepare where conditions
                IQueryCondition oWhere = GetDefaultWhereClause(oTable, false);
                QueryConditionChain oWhereCondition = new QueryConditionChain();
                oWhereCondition.AddNode(oWhere);
                
                string oSqlCommand = m_oQueryGenerator.BuildDeletionCommand(oTableInfo,oWhereCondition);
                if (m_oDataHandler != null)
                {
                    DbCommand oDbCommand = m_oDataHandler.NewCommand();
                    oDbCommand.CommandText = oSqlCommand;
                    oDbCommand.CommandType = CommandType.Text;
                    oDbCommand.Connection = m_oDataHandler.Connection;
                    m_oDataHandler.Delete(oDbCommand, oEntity);
                }
            }
        }

        /// <summary>
        /// Disposes the designer container created in InitializeComponent before the base Component
        /// cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
