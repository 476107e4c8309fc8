/*
 * Describes a database table by name and a serializable dictionary of its columns. From these it
 * derives the primary-key columns and, through SQL.TableInfo, a description of all columns or only
 * the requested ones.
 */
using System;
using System.Collections.Generic;
using SQL = MiveRo.Framework.Data.SQL;
using MiveRo.Framework.Business;

namespace MiveRo.Framework.Data.Metadata
{
    public class Table
    {
        #region Dati
        // Proprietà

        private string m_sTableName;
        public string TableName
        {
            get { return m_sTableName; }
            set { m_sTableName = value; }
        }

        private SerializableDictionary<string, Metadata.Column> m_oColumns = new SerializableDictionary<string, Column>();
        public SerializableDictionary<string, Column> Columns
        {
            get { return m_oColumns; }
            set { m_oColumns = value; }
        }
        #endregion

        #region Metodi

        #region Costruttori/Distruttori
        /// <summary>
        /// Costruttore della classe "Tabella"
        /// </summary>
        /// <param name="sTableName">Nome della tabella</param>        
        public Table(string sTableName)
        {
            m_sTableName = sTableName;
        }

        public Table()
        {
            // The parameterless constructor leaves the name null, so ToString returns null until
            // TableName is set.
            m_sTableName = null;
        }
        #endregion

        #region Override

        public override string ToString()
        {
            return m_sTableName;
        }
        #endregion

        /// <summary>
        /// Genera un oggetto TableInfo a partire dall'oggetto table corrente
        /// </summary>
        public SQL.TableInfo GetTableInfo()
        {
            return SQL.TableInfo.GetFromTable(this);
        }

        public SQL.TableInfo GetTableInfo(List<string> oRequestedColumns)
        {
            return SQL.TableInfo.GetFromTable(this, oRequestedColumns);
        }

        /// <summary>
        /// Collects the columns flagged IsPrimaryKey, in dictionary enumeration order. The Contains
        /// check stops one Column instance from being listed twice when it is stored under two
        /// keys. A table with no key columns yields an empty list, not null.
        /// </summary>
        public List<Column> GetPrimaryKeys()
        {
            List<Column> alColumns = new List<Column>();
            Column oColumn;
            foreach (string sKey in m_oColumns.Keys)
            {	
		        oColumn = m_oColumns[sKey];
		        if (oColumn.IsPrimaryKey && !alColumns.Contains(oColumn))
                    alColumns.Add(oColumn);
	        }
	        return alColumns;	
        }
        #endregion
    }
}
