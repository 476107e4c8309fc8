/*
 * Describes a table used as a query source: its name, the columns to read and the columns to sort
 * by. Instances are built directly or from a metadata Table, optionally filtered to requested
 * columns. Ordering entries refer to ColumnInfo objects already in Columns. GetFields and
 * GetOrderingFields turn these into plain or table-qualified names for query building.
 */
using System;
using System.Collections.Generic;
using MiveRo.Framework.Data.Metadata;

namespace MiveRo.Framework.Data.SQL
{
    public class TableInfo : IQuerySource
    {
        private string m_sTableName;
        private List<ColumnInfo> m_oColumns;
        private List<OrderingColumnInfo> m_oOrderingColumns;

        /// <summary>
        /// Il nome della tabella che rappresenta.
        /// </summary>
        public string TableName
        {
            set { m_sTableName = value; }
            get { return m_sTableName; }
        }
        /// <summary>
        /// Colonne della tabella.
        /// </summary>
        public List<ColumnInfo> Columns
        {
            set { m_oColumns = value; }
            get { return m_oColumns; }
        }
        /// <summary>
        /// Contiene le colonne per cui ordinare i risultati.
        /// </summary>
        public List<OrderingColumnInfo> OrderingColumns
        {
            set { m_oOrderingColumns = value; }
            get { return m_oOrderingColumns; }
        }

        public TableInfo()
        {
            m_oColumns = new List<ColumnInfo>();
            m_oOrderingColumns = new List<OrderingColumnInfo>();
        }
        public TableInfo(string sTableName)
        {
            m_sTableName = sTableName;
            m_oColumns = new List<ColumnInfo>();
            m_oOrderingColumns = new List<OrderingColumnInfo>();
        }

        /// <summary>
        /// Takes every column key of the metadata table, in the order its Columns collection
        /// enumerates them.
        /// </summary>
        public static TableInfo GetFromTable(Table oMetaTable)
        {
            TableInfo oTable = new TableInfo(oMetaTable.TableName);
            foreach (string sColumn in oMetaTable.Columns.Keys)
            {
                oTable.Columns.Add(new ColumnInfo(sColumn));
            }
            return oTable;
        }

        /// <summary>
        /// A null list means all columns. Otherwise columns keep the metadata order, not the
        /// requested order, and requested names absent from the table are ignored, so an empty list
        /// gives a table with no columns.
        /// </summary>
        public static TableInfo GetFromTable(Table oMetaTable, List<string> oRequestedColumns)
        {
            if (oRequestedColumns == null)
            {
                return GetFromTable(oMetaTable);
            }
            else
            {
                TableInfo oTable = new TableInfo(oMetaTable.TableName);
                foreach (string sColumn in oMetaTable.Columns.Keys)
                {
                    if (oRequestedColumns.Contains(sColumn))
                    {
                        oTable.Columns.Add(new ColumnInfo(sColumn));
                    }
                    
                }
                return oTable;
            }
        }



        /// <summary>
        /// Add ordering for a column
        /// </summary>
        /// <param name="sColumnName">Column Name</param>
        /// <param name="eSort">Sort type</param>
        public void AddOrderingField(string sColumnName, SortDirection eSort)
        {
            // Only columns already in Columns can be sorted on. An unknown name adds nothing, and
            // a name held by more than one ColumnInfo adds an entry for each.
            foreach (ColumnInfo oColumnInfo in m_oColumns)
            {
                if (oColumnInfo.ColumnsName == sColumnName)
                {
                    m_oOrderingColumns.Add(new OrderingColumnInfo(oColumnInfo, eSort));
                }
            }
        }
        /// <summary>
        /// Add ordering for a column
        /// </summary>
        /// <param name="iIndex">Column index</param>
        /// <param name="eSort">Sort type</param>
        public void AddOrderingField(int iIndex, SortDirection eSort)
        {
            // An index outside 0 to Count - 1 is ignored rather than rejected.
            if ((iIndex >= 0) && (iIndex < m_oColumns.Count))
            {
                ColumnInfo columnInfo = m_oColumns[iIndex];
                m_oOrderingColumns.Add(new OrderingColumnInfo(columnInfo, eSort));
            }
        }

        //Methods
        #region Public Methods

        /// <summary>
        /// Return a string array of columns names
        /// </summary>
        /// <param name="bUniqueName">If true, return unique name (ex: TableName.ColumnName)</param>
        /// <returns>String array</returns>
        public string[] GetFields(bool bUniqueName)
        {
            // Example: table Orders with column Total gives "Orders.Total" when bUniqueName is
            // true and "Total" otherwise.
            string[] aFields = new string[m_oColumns.Count];

            for (int i = 0; i < aFields.Length; i++)
            {
                if (bUniqueName)
                {
                    aFields[i] = String.Format("{0}.{1}", m_sTableName, m_oColumns[i].ColumnsName);
                }
                else
                {
                    aFields[i] = String.Format("{0}", m_oColumns[i].ColumnsName);
                }

            }

            return aFields;
        }
        
        /// <summary>
        /// The source is the bare table name, without qualification.
        /// </summary>
        public string GetSource()
        {
            return m_sTableName;
        }

        /// <summary>
        /// Get the ordering columns of one.
        /// </summary>
        /// <param name="bUniqueName">True to get ordering fields with the unique name.</param>
        /// <returns>Array of ordering columns</returns>
        public SortColumn[] GetOrderingFields(bool bUniqueName)
        {
            // The setter allows null, so a missing list yields an empty array instead of failing.
            if (m_oOrderingColumns == null)
            {
                return new SortColumn[] { };
            }
            SortColumn[] aSortColumns = new SortColumn[m_oOrderingColumns.Count];

            for (int i = 0; i < m_oOrderingColumns.Count; i++)
            {
                aSortColumns[i] = new SortColumn();
                // Uses the same qualification rule as GetFields; the direction is copied from the
                // ordering entry.
                aSortColumns[i].ColumnName = bUniqueName ? String.Format("{0}.{1}", m_sTableName, m_oOrderingColumns[i].ColumnsName) : m_oOrderingColumns[i].ColumnsName;
                aSortColumns[i].SortDirection = m_oOrderingColumns[i].SortDirection;
            }

            return aSortColumns;
        }
    }

        #endregion
}
