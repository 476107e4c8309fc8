/*
 * Presents one configured table as a read-only list for a data-bound grid. It fills lazily,
 * fetching rows a page at a time through the DynamicHandler and growing as the grid reads toward
 * its end. Callers set SchemaName, TableName and DynamicHandler first, because column, key and
 * query lookups read DatabaseSchema.Schemas with them. Changing the columns, filters or sorting
 * clears the loaded rows, fetches the first page again and raises a Reset. The indexer flags when
 * a read nears the last loaded row, and a host that polls IdleActionRequired then calls IdleAction
 * to fetch the next page. Insert, update and delete go straight to the handler and leave the
 * loaded rows as they are.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using MiveRo.Framework.Business;
using MiveRo.Framework.Data.Handlers;
using MiveRo.Framework.Data.SQL;
using MiveRo.Framework.Data.Metadata;
using mivero.Logger;

namespace MiveRo.Framework.Data
{
    public class EntityGridModel : IBindingList, ITypedList
    {
        /// <summary>
        /// Number of rows loaded so far and the value Count reports. DataRequest sets it from the
        /// list size after every fetch, even one that throws.
        /// </summary>
        private int m_iCount = 0;
        /// <summary>
        /// Lowest row index requested so far, paired with m_iEndIndex as the highest. Starting at
        /// Int32.MaxValue makes the first GetDataPage call treat its start as not yet loaded;
        /// ClearData resets this to 0, not to the maximum.
        /// </summary>
        private int m_iStartIndex = Int32.MaxValue;
        private int m_iEndIndex = 0;
        /// <summary>
        /// Rows asked for per fetch; ChangePageSize keeps it at 50 or more.
        /// </summary>
        private int m_iBufferSize = 50;
        /// <summary>
        /// How close to the last loaded row a read must come to ask for more rows. ChangePageSize
        /// keeps it at a fifth of the buffer, and never below 10.
        /// </summary>
        private int m_iCountTreshold = 10;
        /// <summary>
        /// Set by the indexer or by ChangePageSize, and cleared by IdleAction when it fetches.
        /// </summary>
        private bool m_bReadMoreData = false;
        /// <summary>
        /// True once a fetch returned no rows; while set, the indexer stops asking for more.
        /// </summary>
        private bool m_bEndOfDataReached = false;
        private List<BusinessEntityDynamic> m_oEntitiesList = new List<BusinessEntityDynamic>();
        private List<string> m_oActiveColumns = new List<string>();
        private Dictionary<string, SQL.SortColumn> m_oSortingColumns = new Dictionary<string, SQL.SortColumn>();
        private DynamicEntityHandler m_oDynamicHandler;
        private string m_sSchemaName;
        private string m_sTableName;
        private IQueryCondition m_oFilters;
        /// <summary>
        /// When false, the next IdleAction drops any pending request and skips its fetch, then sets
        /// this back to true.
        /// </summary>
        private bool m_bLetUpdate = true;

        #region Properties

        public DynamicEntityHandler DynamicHandler
        {
            get { return m_oDynamicHandler; }
            set { m_oDynamicHandler = value; }
        }

        public string SchemaName
        {
            get { return m_sSchemaName; }
            set { m_sSchemaName = value; }
        }

        public string TableName
        {
            get { return m_sTableName; }
            set { m_sTableName = value; }
        }

        public List<string> ActiveColumns
        {
            get { return m_oActiveColumns; }
            set { m_oActiveColumns = value; }
        }

        public IQueryCondition Filters
        {
            get { return m_oFilters; }
            set { m_oFilters = value; }
        }
        #endregion

        public EntityGridModel()
        {
        }

        #region Columns/buffering methods

        /// <summary>
        /// Empties the loaded rows without fetching or raising ListChanged; the end-of-data flag is
        /// left as it was.
        /// </summary>
        private void ClearData()
        {
            m_iCount = 0;
            m_oEntitiesList.Clear();
            m_iStartIndex = 0;
            m_iEndIndex = 0;
        }

        /// <summary>
        /// Stores the caller's list itself, so the primary key columns inserted below also appear
        /// in the caller's list.
        /// </summary>
        public void SetActiveColumns(List<string> oList)
        {
            m_oActiveColumns = oList;

            string[] oKeys = GetPrimaryKeyFields();
            // Each missing key is inserted at position 0, so missing keys end up in reverse order:
            // keys [A, B], both absent, give [B, A, ...]. Keeping the keys in the list keeps them
            // among the columns passed to InsertEntity and DeleteEntity and shown by
            // GetItemProperties.
            for (int i = 0; i < oKeys.Length; i++)
            {
                if (!oList.Contains(oKeys[i]))
                    oList.Insert(0, oKeys[i]);
            }
            ClearData();
            DataRequest();
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        public void SetFilters(IQueryCondition iQueryCondition)
        {
            // A previous filter, a new filter and a handler must all be present for a comparison
            // to happen. The data is then reloaded only when the two filters compile to different
            // conditions with the handler's QueryGenerator. If any of the three is null, the new
            // filter is always applied and the data reloaded.
            if (m_oFilters !=null && iQueryCondition != null && m_oDynamicHandler != null)
            {
                if (m_oFilters.BuildCompiledCondition(m_oDynamicHandler.QueryGenerator) !=
                    iQueryCondition.BuildCompiledCondition(m_oDynamicHandler.QueryGenerator)
                    )
                {
                    m_oFilters = iQueryCondition;
                    ClearData();
                    DataRequest();
                    OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
                }
            }
            else
            {
                m_oFilters = iQueryCondition;
                ClearData();
                DataRequest();
                OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
            }

        }

        /// <summary>
        /// Appends every column of the configured table to the active list, without checking for
        /// ones already there and without reloading.
        /// </summary>
        public void InitializeColumns()
        {
            DatabaseSchema oCurrentSchemaConfig = DatabaseSchema.Schemas[m_sSchemaName];
            Table oTableConfig = oCurrentSchemaConfig.Tables[m_sTableName];
            foreach (string sColumn in oTableConfig.Columns.Keys)
            {
                m_oActiveColumns.Add(sColumn);
            }
        }

        /// <summary>
        /// Overridable, so a subclass can query something other than the plain table. GetDataPage
        /// calls it on every fetch and adds the sort columns to whatever it returns.
        /// </summary>
        protected virtual IQuerySource BuildQuerySource()
        {
            DatabaseSchema oCurrentSchemaConfig = DatabaseSchema.Schemas[m_sSchemaName];
            Table oTableConfig = oCurrentSchemaConfig.Tables[m_sTableName];
            return oTableConfig.GetTableInfo();
        }

        protected virtual IQueryCondition BuildQueryCondition()
        {
            return m_oFilters;
        }

        /// <summary>
        /// Widens the remembered range to cover the request, and fetches only when the request
        /// reaches outside the range seen before. Returns true when nothing needed fetching or the
        /// fetch returned rows, and false when the fetch came back empty. Fetched rows are
        /// appended, and DataRequest always starts the request at m_iCount, so the rows stay in
        /// index order.
        /// </summary>
        private bool GetDataPage(int iStartIndex, int iEndIndex)
        {
            IQuerySource oSource = BuildQuerySource();
            IQueryCondition oCondition = BuildQueryCondition();
            // Sort columns are applied on every fetch, so later pages follow the same order as the
            // first.
            foreach (string sField in m_oSortingColumns.Keys)
            {
                oSource.AddOrderingField(m_oSortingColumns[sField].ColumnName, m_oSortingColumns[sField].SortDirection);
            }

            bool bAllInCache = true;
            if (iStartIndex < m_iStartIndex)
            {
                bAllInCache = false;
                m_iStartIndex = iStartIndex;
            }
            // Example: after ClearData the range is 0..0, so a request for 0..50 falls outside it
            // and is fetched; the next request, 50..100, raises m_iEndIndex to 100 and fetches
            // again.
            if (iEndIndex > m_iEndIndex)
            {
                bAllInCache = false;
                m_iEndIndex = iEndIndex;
            }

            if (bAllInCache == false)
            {
                List<BusinessEntityDynamic> oPage = m_oDynamicHandler.GetEntities(oSource, oCondition, iStartIndex, iEndIndex);
                m_oEntitiesList.AddRange(oPage);
                return oPage.Count > 0 ? true : false;
            }
            return true;
        }

        /// <summary>
        /// Loads the next page starting at m_iCount and returns true when that page came back
        /// empty. The finally block brings m_iCount back in line with the list even if the handler
        /// throws, and the exception still reaches the caller.
        /// </summary>
        public bool DataRequest()
        {
            try
            {
                m_bEndOfDataReached = !GetDataPage(m_iCount, m_iCount + m_iBufferSize);
            }
            finally
            {
                if (m_oEntitiesList != null)
                {
                    m_iCount = m_oEntitiesList.Count;
                }
                else
                {
                    m_iCount = 0;
                }
            }
            return m_bEndOfDataReached;
        }

        /// <summary>
        /// Polled by the host when idle; true means IdleAction has a page to fetch.
        /// </summary>
        public bool IdleActionRequired()
        {
            return m_bReadMoreData && !m_bEndOfDataReached;
        }

        /// <summary>
        /// bRequestNew uses the count and threshold from before the change. Example: with 50 rows
        /// loaded, a threshold of 10 and a new size of 60, 60 &gt; 40, so a fetch is requested; the
        /// buffer becomes 60 and the threshold 60 / 5 = 12. The |= never cancels a request that is
        /// already pending.
        /// </summary>
        public void ChangePageSize(int iPageSize)
        {
            bool bRequestNew = iPageSize > (m_iCount - m_iCountTreshold);
            m_iBufferSize = iPageSize;
            if (m_iBufferSize < 50)
                m_iBufferSize = 50;
            m_iCountTreshold = m_iBufferSize / 5;
            if (m_iCountTreshold < 10)
                m_iCountTreshold = 10;
            m_bReadMoreData |= bRequestNew;
        }

        public bool LetUpdate
        {
            get { return m_bLetUpdate; }
            set { m_bLetUpdate = value; }
        }

        /// <summary>
        /// Handles one pending request per call: the flag is cleared before fetching, so a later
        /// read near the end can set it again.
        /// </summary>
        public void IdleAction()
        {
            if (m_bLetUpdate == false)
            {
                m_bLetUpdate = true;
                m_bReadMoreData = false;
            }
            if (m_bReadMoreData)
            {
                m_bReadMoreData = false;
                DataRequest();
                // Reports a Reset, however many rows the page appended, so the grid reads its row
                // count again.
                OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
            }
        }
        #endregion

        #region Custom BLL methods

        /// <summary>
        /// Only entities in the Created state are inserted; an entity in any other state returns
        /// true without a database call. Null returns false, and handler exceptions are logged and
        /// turned into false. The loaded rows and Count are not changed.
        /// </summary>
        public bool AddEntity(BusinessEntityDynamic oEntity)
        {
            bool bResult = false;
            if (oEntity != null)
            {
                try
                {
                    if (oEntity.State == EntityState.Created)
                        m_oDynamicHandler.InsertEntity(m_sSchemaName, m_sTableName, m_oActiveColumns, oEntity);
                    bResult = true;
                }
                catch (Exception oAddEx)
                {
                    VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.BusinessLayer, SeverityLevels.Exception, oEntity.ToString(), null, oAddEx.ToString());
                    bResult = false;
                }
            }
            return bResult;
        }


        /// <summary>
        /// Marks the entity modified before the handler updates it, and a failure is logged and
        /// returns false. The loaded rows are not refreshed and no ListChanged is raised.
        /// </summary>
        public bool ModifyEntity(BusinessEntityDynamic oEntity)
        {
            bool bResult = false;
            if (oEntity != null)
            {
                try
                {
                    DatabaseSchema oCurrentSchemaConfig = DatabaseSchema.Schemas[m_sSchemaName];
                    Table oTableConfig = oCurrentSchemaConfig.Tables[m_sTableName];

                    List<string> oFields = new List<string>();
                    List<Column> oPKColumns = oTableConfig.GetPrimaryKeys();

                    // exclude PK columns and those not defined in the database
                    foreach (string sField in m_oActiveColumns)
                    {
                        bool bPKColumn = false;
                        foreach (Column oPKColumn in oPKColumns)
                        {
                            if (oPKColumn.ColumnName == sField)
                            {
                                bPKColumn = true;
                                break;
                            }
                        }

                        // A column missing from the table config has no database column to write,
                        // so it is left out. Example: active columns [Id, Name, Calc], with key Id
                        // and no Calc in the config, update only Name.
                        bool bFakeColumn = !oTableConfig.Columns.ContainsKey(sField);

                        if (!(bPKColumn || bFakeColumn))
                        {
                            oFields.Add(sField);
                        }
                    }

                    oEntity.Modify();
                    m_oDynamicHandler.UpdateEntity(m_sSchemaName, m_sTableName, oFields, oEntity);
                    bResult = true;
                }
                catch (Exception oEx)
                {
                    VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.BusinessLayer, SeverityLevels.Exception, oEx.ToString(), null);
                    bResult = false;
                }
            }
            return bResult;
        }

        /// <summary>
        /// Marks the entity deleted, then deletes it through the handler; the row stays in the
        /// loaded list until the next reload.
        /// </summary>
        public bool RemoveEntity(BusinessEntityDynamic oEntity)
        {
            bool bResult = false;
            if (oEntity != null)
            {
                try
                {
                    oEntity.Delete();
                    m_oDynamicHandler.DeleteEntity(m_sSchemaName, m_sTableName, m_oActiveColumns, oEntity);
                    bResult = true;
                }
                catch (Exception)
                {
                    VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.BusinessLayer, SeverityLevels.Exception, oEntity.ToString(), null);
                    bResult = false;
                }
            }
            return bResult;
        }

        /// <summary>
        /// Returns the key column names in the order GetPrimaryKeys gives them, or an empty array
        /// when the table has no key.
        /// </summary>
        public string[] GetPrimaryKeyFields()
        {
            DatabaseSchema oCurrentSchemaConfig = DatabaseSchema.Schemas[m_sSchemaName];
            Table oTableConfig = oCurrentSchemaConfig.Tables[m_sTableName];

            List<Column> oPKColumns = oTableConfig.GetPrimaryKeys();
            string[] oCollumns = new string[oPKColumns.Count];
            for (int iIndex = 0; iIndex < oCollumns.Length; iIndex++)
            {
                oCollumns[iIndex] = oPKColumns[iIndex].ColumnName;
            }
            return oCollumns;
        }

        /// <summary>
        /// Only records the change; nothing is reloaded until ApplyModelSorting. Enabling a column
        /// that is already present just updates its direction.
        /// </summary>
        public void ChangeModelSorting(string sColumn, SortDirection eSortMode, bool bEnable)
        {
            if (bEnable)
            {
                if (!m_oSortingColumns.ContainsKey(sColumn))
                {
                    m_oSortingColumns[sColumn] = new SQL.SortColumn();
                }
                m_oSortingColumns[sColumn].ColumnName = sColumn;
                m_oSortingColumns[sColumn].SortDirection = eSortMode;
            }
            else
            {
                if (m_oSortingColumns.ContainsKey(sColumn))
                {
                    m_oSortingColumns.Remove(sColumn);
                }
            }

        }

        /// <summary>
        /// Drops every sort column without reloading; ApplyModelSorting shows the change.
        /// </summary>
        public void RemoveModelSorting()
        {
            m_oSortingColumns = new Dictionary<string, SQL.SortColumn>();
        }

        public void ApplyModelSorting()
        {
            ClearData();
            DataRequest();
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        #endregion

        #region ITypedList Members

        /// <summary>
        /// Builds one descriptor per active column, in list order. Columns missing from the table
        /// config are typed as object, and listAccessors is ignored.
        /// </summary>
        public virtual PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            DatabaseSchema oCurrentSchemaConfig = DatabaseSchema.Schemas[m_sSchemaName];
            Table oTableConfig = oCurrentSchemaConfig.Tables[m_sTableName];

            DynamicPropertyDescriptor[] oPropertyDescriptorArray = new DynamicPropertyDescriptor[m_oActiveColumns.Count];
            for (int iProperty = 0; iProperty < m_oActiveColumns.Count; iProperty++)
            {
                oPropertyDescriptorArray[iProperty] = new DynamicPropertyDescriptor(m_oActiveColumns[iProperty]);
                if (oTableConfig.Columns.ContainsKey(m_oActiveColumns[iProperty]))
                {
                    oPropertyDescriptorArray[iProperty].DynamicPropertyType = oTableConfig.Columns[m_oActiveColumns[iProperty]].ColumnType;
                }
                else
                {
                    oPropertyDescriptorArray[iProperty].DynamicPropertyType = typeof(object);
                }
            }

            return new PropertyDescriptorCollection(oPropertyDescriptorArray);
        }

        public string GetListName(PropertyDescriptor[] listAccessors)
        {
            return m_sTableName;
        }

        #endregion

        #region IBindingList Members - NotSupported


        /// <summary>
        /// Grid-driven sorting and indexing do nothing here; sorting goes through
        /// ChangeModelSorting and ApplyModelSorting instead.
        /// </summary>
        public void AddIndex(PropertyDescriptor property)
        {
        }

        public void ApplySort(PropertyDescriptor property, ListSortDirection direction)
        {
        }

        public int Find(PropertyDescriptor property, object key)
        {
            throw new NotImplementedException();
        }

        public void RemoveSort()
        {
        }

        public object AddNew()
        {
            throw new NotImplementedException();
        }

        public void RemoveIndex(PropertyDescriptor property)
        {
            throw new NotImplementedException();
        }

        public bool AllowNew
        {
            get { return false; }
        }

        public PropertyDescriptor SortProperty
        {
            get { return null; }
        }

        public bool SupportsSorting
        {
            get { return false; }
        }

        public bool IsSorted
        {
            get { return false; }
        }

        /// <summary>
        /// Mirrors IsReadOnly, which always returns true; AllowEdit below does the same.
        /// </summary>
        public bool AllowRemove
        {
            get { return IsReadOnly; }
        }

        public bool SupportsSearching
        {
            get { return false; }
        }

        public ListSortDirection SortDirection
        {
            get { throw new NotImplementedException(); }
        }

        public bool SupportsChangeNotification
        {
            get { return true; }
        }

        public bool AllowEdit
        {
            get { return IsReadOnly; }
        }
        #endregion

        #region IList Members

        public event ListChangedEventHandler ListChanged;

        protected virtual void OnListChanged(ListChangedEventArgs e)
        {
            if (ListChanged != null)
                ListChanged(this, e);
        }
        public void RemoveAt(int index)
        {
            throw new NotSupportedException();
        }

        public void Insert(int index, object value)
        {
            throw new NotSupportedException();
        }

        public void Remove(object value)
        {
            throw new NotSupportedException();
        }

        public bool Contains(object value)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Unlike the other resets, this does not fetch again, so Count stays 0 until DataRequest
        /// is called.
        /// </summary>
        public void Clear()
        {
            ClearData();
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        public int IndexOf(object value)
        {
            throw new NotSupportedException();
        }

        public int Add(object value)
        {
            throw new NotSupportedException();
        }

        public bool IsReadOnly
        {
            get { return true; }
        }

        /// <summary>
        /// Returns null for an index at or past the loaded count instead of throwing. A read within
        /// the threshold of the end flags a fetch for the next IdleAction: with 50 rows loaded and
        /// a threshold of 10, reading index 40 or above sets m_bReadMoreData.
        /// </summary>
        public object this[int iIndex]
        {
            get
            {
                if (iIndex >= m_iCount)
                    return null;

                if (m_bReadMoreData == false && m_bEndOfDataReached == false)
                {
                    if (iIndex >= m_iCount - m_iCountTreshold)
                    {
                        m_bReadMoreData = true;
                    }
                }
                return m_oEntitiesList[iIndex];
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        #endregion

        #region ICollection Members

        public bool IsFixedSize
        {
            get { return true; }
        }

        public void CopyTo(Array array, int index)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Counts loaded rows only, so it grows as pages arrive rather than reporting the table
        /// size.
        /// </summary>
        public int Count
        {
            get { return m_iCount; }
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        public object SyncRoot
        {
            get { return this; }
        }
        #endregion

        #region IEnumerable Members

        public System.Collections.IEnumerator GetEnumerator()
        {
            throw new NotSupportedException();
        }
        #endregion
    }
}
