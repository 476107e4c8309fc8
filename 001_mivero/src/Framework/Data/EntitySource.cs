namespace MiveRo.Framework.Data
{
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.Text;

  using MiveRo.Framework.Business;
  using MiveRo.Framework.Data.Attributes;
  using MiveRo.Framework.Data.Code;
  using MiveRo.Framework.Data.Sources;

  ///<summary>Class used to identify the sources that provide information for data query building tasks.</summary>
  public class EntitySource : ICloneable
  {
    #region protected field members
    protected List<DataColumn> m_oColumns = new List<DataColumn>();
    protected string ParameterPrefixText
    {
      get
      {
        // Read from the formatter on every access, so the current configuration's parameter style
        // is always used.
        return Configuration.GetFormatter().ParameterPrefixText;
      }
    }

    protected string ParameterPrefix
    {
      get
      {
        return Configuration.GetFormatter().ParameterPrefix;
      }
    }
    #endregion
    #region private field members
    private string m_sName;
    private string m_sSchema;
    private string m_sAlias;

    private List<SortColumn> m_oSortColumns = new List<SortColumn>();
    private BooleanExpression m_oWhereClause;
    #endregion
    #region public property members
    ///<summary>Gets or sets the entity name.</summary>
    public string Name
    {
      get
      {
        return m_sName;
      }
      set
      {
        m_sName = value;
      }
    }

    ///<summary>Gets or sets the entity schema.</summary>
    public string Schema
    {
      get
      {
        return m_sSchema;
      }
      set
      {
        m_sSchema = value;
      }
    }

    ///<summary>Gets or sets the entity alias.</summary>
    public string Alias
    {
      get
      {
        return m_sAlias;
      }
      set
      {
        m_sAlias = value;
      }
    }

    ///<summary>Gets or sets the list of DataColumn objects with entity fields of interest.</summary>
    public List<DataColumn> Columns
    {
      get
      {
        return m_oColumns;
      }

      set
      {
        m_oColumns = value;
      }
    }

    ///<summary>Gets or sets the list of sorting field names.</summary>
    public List<SortColumn> SortColumns
    {
      get
      {
        return m_oSortColumns;
      }
      set
      {
        m_oSortColumns = value;
      }
    }

    ///<summary>Gets or sets the where condition.</summary>
    public BooleanExpression WhereClause
    {
      get
      {
        return m_oWhereClause;
      }
      set
      {
        m_oWhereClause = value;
      }
    }
    #endregion
    #region add / clear methods

    ///<summary>Method that adds a column to the columns collection.</summary>
    ///<param name="oColumn">The DataColumn to add.</param>
    public void AddColumn(DataColumn oColumn)
    {
      m_oColumns.Add(oColumn);
    }

    ///<summary>Method that clears tha column collection.</summary>
    public void ClearColumns()
    {
      m_oColumns.Clear();
    }

    #endregion

    #region query builder protected method members

    ///<summary>Property that returns the source name prefixed with the schema (if present) and by the correct opening / close tags.</summary>
    public virtual string SafeName
    {
      get
      {
        StringBuilder oQuery = new StringBuilder();
        if (!string.IsNullOrEmpty(m_sSchema))
        {
          // The schema and the name are trimmed and wrapped in the formatter's opening and closing
          // tags, for example schema dbo and table Users give tagged dbo, a dot, then tagged
          // Users.
          oQuery.AppendFormat("{0}{1}{2}.", Configuration.GetFormatter().OpeningTag, m_sSchema.Trim(), Configuration.GetFormatter().ClosingTag);
        }

        oQuery.AppendFormat("{0}{1}{2}", Configuration.GetFormatter().OpeningTag, m_sName.Trim(), Configuration.GetFormatter().ClosingTag);
        return oQuery.ToString();
      }
    }
    
    ///<summary>Method that returns the table schema (if declared) with a name tagged by the correct opening / close tags.</summary>
    ///<returns>A string with the sql query syntax.</returns>
    protected virtual string GetSource()
    {
      StringBuilder oQuery = new StringBuilder();
      if (!string.IsNullOrEmpty(m_sSchema))
      {
        oQuery.AppendFormat("{0}{1}{2}.", Configuration.GetFormatter().OpeningTag, m_sSchema.Trim(), Configuration.GetFormatter().ClosingTag);
      }

      // The trailing space separates the table name from any clause that follows. SafeName
      // produces the same text without that space.
      oQuery.AppendFormat("{0}{1}{2} ", Configuration.GetFormatter().OpeningTag, m_sName.Trim(), Configuration.GetFormatter().ClosingTag);
      return oQuery.ToString();
    }

    ///<summary>Method that gets column name prefixed with the alias (if in use).</summary>
    ///<param name="sColumn">The name of the column.</param>
    ///<returns>A string with the prefixed column name.</returns>
    public virtual string GetPlainFieldName(string sColumn)
    {
      string sSelectField = string.Empty;
      foreach (DataColumn oCurCol in m_oColumns)
      {
        // An aliased column is found only by its alias. A column's own name matches only when it
        // has no alias.
        if (oCurCol.Alias == sColumn ||
            (string.IsNullOrEmpty(oCurCol.Alias) && oCurCol.Name == sColumn))
        {
          sSelectField = GetPlainFieldName(oCurCol);
          break;
        }
      }

      // Empty means no match. The composed override uses an empty result to fall back to the next
      // linked table.
      return sSelectField;
    }

    ///<summary>Method that gets the prefixed plain field name, tagged over its name with the correct tags.</summary>
    ///<param name="oColumn">The DataColumn containing the information of the field.</param>
    ///<returns>A string with the plain prefixed field name.</returns>
    public virtual string GetPlainFieldName(BaseColumn oColumn)
    {
      string sSelectField = string.Empty;
      // Without a table alias the column builds its own qualified name from the table name. With
      // an alias, the alias goes in front unquoted and only the column name is quoted.
      if (string.IsNullOrEmpty(m_sAlias))
      {
        sSelectField = oColumn.GetSafeName(m_sAlias, m_sName);
      }
      else
      {
        sSelectField = string.Format("{0}.", m_sAlias);
        sSelectField += string.Format("{0}{1}{2}", Configuration.GetFormatter().OpeningTag, oColumn.Name, Configuration.GetFormatter().ClosingTag);
      }

      return sSelectField;
    }

    ///<summary>Method that gets a field prefixed plain name, tagged over its name with the correct tags (and open-close parenthesis if the columns has an aggregation function). Also aliases the field if requested.</summary>
    ///<param name="oColumn">The DataColumn containing the information of the field.</param>
    ///<returns>A string with the prefixed plain aliased column name.</returns>
    protected virtual string GetAlaisedFieldName(DataColumn oColumn)
    {
      string sSelectField = GetPlainFieldName(oColumn);
      if (!string.IsNullOrEmpty(oColumn.Alias))
      {
        // The alias is appended as given, without the formatter's tags.
        sSelectField += string.Format(" AS {0}", oColumn.Alias);
      }

      return sSelectField;
    }

    ///<summary>Method that creates a list of sorting columns.</summary>
    ///<param name="bUniqueNames">A boolean value. True to return the names of the columns using the column name prefixed with the source table. False to return plaind column names.</param>
    ///<returns>A list of strings with the sorting fields.</returns>
    protected virtual List<string> GetSortingColumns(bool bUniqueNames)
    {
      List<string> oColumns = new List<string>();
      if (SortColumns != null && SortColumns.Count > 0)
      {
        foreach (SortColumn col in SortColumns)
        {
          // Qualified names are needed once GROUP BY is used. Otherwise the bare column name is
          // written.
          if (bUniqueNames)
          {
            oColumns.Add(string.Format("{0} {1}", GetPlainFieldName(col), col.SortDirection.Compile()));
          }
          else
          {
            oColumns.Add(string.Format("{0} {1}", col.Name, col.SortDirection.Compile()));
          }
        }
      }

      return oColumns;
    }

    ///<summary>Method that returns a string with the list of sorting fields separated by commas.</summary>
    ///<param name="bUniqueNames">A boolean value. True to return the names of the columns using the column name prefixed with the source table. False to return plaind column names.</param>
    ///<returns>A string with the list of sorting fields.</returns>
    protected virtual string GetSortingFields(bool bUniqueNames)
    {
      StringBuilder sQuery = new StringBuilder();
      List<string> oSort = GetSortingColumns(bUniqueNames);

      if (oSort.Count > 0)
      {
        foreach (string col in oSort)
        {
          sQuery.Append(string.Format("{0},", col));
        }

        // Removes the trailing comma. This runs only when at least one sort column exists.
        sQuery.Remove(sQuery.Length - 1, 1);
      }

      return sQuery.ToString();
    }

    ///<summary>Method that returns a string with the compiled where condition.</summary>
    ///<returns>A string with the where condition.</returns>
    protected virtual string GetWhereClause()
    {
      if (m_oWhereClause != null)
      {
        return m_oWhereClause.Compile();
      }

      return string.Empty;
    }

    ///<summary>Method that creates the initial syntax of a select list datasource request.</summary>
    ///<returns>An StringBuilder instance with the select syntax.</returns>
    protected virtual StringBuilder InitializeSelectQueryBuilder()
    {
      StringBuilder sQuery = new StringBuilder("SELECT ");

      // FIELDS
      foreach (DataColumn col in m_oColumns)
      {
        // Column names are written as stored, without the formatter's tags.
        sQuery.AppendFormat("{0},", col.Name);
      }

      // Drops the trailing comma after the last field.
      sQuery.Remove(sQuery.Length - 1, 1);

      // SOURCE
      sQuery.Append(" FROM ");
      sQuery.Append(GetSource());
      return sQuery;
    }

    #endregion

    #region data modification query methods
    ///<summary>Method that creates the sql string with the insert statement.</summary>
    ///<returns>A string with the sql representing the insert statement.</returns>
    public virtual string GetInsertQuery()
    {
      // INITIALIZE 
      StringBuilder sQuery = new StringBuilder("INSERT INTO ");
      sQuery.AppendFormat("{0} (", SafeName);

      // COLUMNS
      foreach (DataColumn oCol in m_oColumns)
      {
        // The column list and the values list use the same filter, so every column lines up with
        // its parameter by position.
        if (!oCol.IsTimestamp && !oCol.IsGenerated)
        {
          sQuery.AppendFormat("{0}{1}{2},", Configuration.GetFormatter().OpeningTag, oCol.Name, Configuration.GetFormatter().ClosingTag);
        }
      }

      // Drops the trailing comma after the last column.
      sQuery.Remove(sQuery.Length - 1, 1);
      sQuery.Append(") VALUES (");

      // VALUES
      foreach (DataColumn oCol in m_oColumns)
      {
        if (!oCol.IsTimestamp && !oCol.IsGenerated)
        {
          // Each value parameter is the formatter's prefix followed by the column name, for
          // example a prefix of @ and column Id give @Id.
          sQuery.AppendFormat("{0}{1},", ParameterPrefixText, oCol.Name);
        }
      }

      sQuery.Remove(sQuery.Length - 1, 1);
      sQuery.Append(")");

      return sQuery.ToString();
    }

    ///<summary>Method that creates the sql string with the update statement.</summary>
    ///<returns>A string with the sql representing the update statement.</returns>
    public virtual string GetUpdateQuery()
    {
      // INITIALIZE
      StringBuilder sQuery = new StringBuilder("UPDATE ");
      if (!string.IsNullOrEmpty(m_sSchema))
      {
        sQuery.AppendFormat("{0}{1}{2}.", Configuration.GetFormatter().OpeningTag, m_sSchema.Trim(), Configuration.GetFormatter().ClosingTag);
      }

      sQuery.AppendFormat("{0}{1}{2} SET ", Configuration.GetFormatter().OpeningTag, m_sName.Trim(), Configuration.GetFormatter().ClosingTag);

      // UPDATE SET
      foreach (DataColumn oCol in m_oColumns)
      {
        // SET skips primary-key, timestamp and generated columns. Those columns are not written,
        // and the key and timestamp columns go to the WHERE clause instead.
        if (!oCol.IsTimestamp && !oCol.IsPrimaryKey && !oCol.IsGenerated)
        {
          sQuery.AppendFormat("{2}{0}{3}={1}{0},", oCol.Name, ParameterPrefixText, Configuration.GetFormatter().OpeningTag, Configuration.GetFormatter().ClosingTag);
        }
      }

      sQuery.Remove(sQuery.Length - 1, 1);

      // WHERE CONDITIONS
      sQuery.Append(" WHERE ");
      foreach (DataColumn oCol in m_oColumns)
      {
        // Matching on the timestamp as well as the key means a row whose timestamp has changed
        // since it was read is not updated. Each parameter is named after its column, and no
        // column appears in both SET and WHERE.
        if (oCol.IsPrimaryKey || oCol.IsTimestamp)
        {
          sQuery.AppendFormat("{2}{0}{3}={1}{0} AND ", oCol.Name, ParameterPrefixText, Configuration.GetFormatter().OpeningTag, Configuration.GetFormatter().ClosingTag);
        }
      }

      // REMOVE AND
      if (sQuery.ToString().EndsWith("AND "))
      {
        // Removes the trailing " AND " (5 chars) left by the loop.
        sQuery.Remove(sQuery.Length - 5, 5);
      }

      return sQuery.ToString();
    }

    ///<summary>Method that creates the sql string with the delete statement.</summary>
    ///<returns>A string with the sql representing the delete statement.</returns>
    public virtual string GetDeleteQuery()
    {
      // INITIALIZE
      StringBuilder sQuery = new StringBuilder("DELETE FROM ");
      if (!string.IsNullOrEmpty(m_sSchema))
      {
        sQuery.AppendFormat("{0}{1}{2}.", Configuration.GetFormatter().OpeningTag, m_sSchema.Trim(), Configuration.GetFormatter().ClosingTag);
      }

      sQuery.AppendFormat("{0}{1}{2} WHERE ", Configuration.GetFormatter().OpeningTag, m_sName.Trim(), Configuration.GetFormatter().ClosingTag);
      
      // WHERE CONDITIONS
      foreach (DataColumn oCol in m_oColumns)
      {
        // The same key and timestamp match as the update, so a delete affects only the row version
        // that was read.
        if (oCol.IsPrimaryKey || oCol.IsTimestamp)
        {
          sQuery.AppendFormat("{2}{0}{3}={1}{0} AND ", oCol.Name, ParameterPrefixText, Configuration.GetFormatter().OpeningTag, Configuration.GetFormatter().ClosingTag);
        }
      }

      // Cuts the trailing " AND " (5 chars). This expects at least one primary-key or timestamp
      // column.
      sQuery.Remove(sQuery.Length - 5, 5);
      return sQuery.ToString();
    }
    #endregion
    #region public virtual methods

    ///<summary>Method that creates the sql string with the select statement using primary key fields.</summary>
    ///<returns>A string with the sql representing the select statement.</returns>
    public virtual string GetSelectQuery()
    {
      // INITIALIZE
      StringBuilder sQuery = InitializeSelectQueryBuilder();

      // WHERE CONDITIONS
      if (m_oColumns.Count > 0)
      {
        // (1=1) lets every key condition start with AND. When there are no primary-key columns the
        // filter matches all rows. No WHERE is added when the entity has no columns.
        sQuery.Append(" WHERE (1=1)");
        foreach (DataColumn oCol in m_oColumns)
        {
          if (oCol.IsPrimaryKey)
          {
            sQuery.AppendFormat(" AND {2}{0}{3}={1}{0}", oCol.Name, ParameterPrefixText, Configuration.GetFormatter().OpeningTag, Configuration.GetFormatter().ClosingTag);
          }
        }
      }

      return sQuery.ToString();
    }

    ///<summary>Method that creates the sql string with the select statement using the defined where clause object model.</summary>
    ///<returns>A string with the sql representing the select statement.</returns>
    public virtual string GetSelectListQuery()
    {
      // INITIALIZE
      StringBuilder sQuery = InitializeSelectQueryBuilder();

      // WHERE CONDITIONS
      string sWhere = GetWhereClause();
      if (!string.IsNullOrEmpty(sWhere))
      {
        sQuery.AppendFormat(" WHERE {0}", sWhere);
      }

      // ORDER
      string sOrder = GetSortingFields(false);
      if (!string.IsNullOrEmpty(sOrder))
      {
        sQuery.AppendFormat(" ORDER BY {0}", sOrder);
      }

      return sQuery.ToString();
    }

    ///<summary>Method that creates the sql string with the select statement using the defined where clause object model.</summary>
    ///<param name="oExpression">A BooleanExpression object containing the filtering conditions to be applied.</param>
    ///<returns>A string with the sql representing the select statement.</returns>
    public string GetSelectListQuery(BooleanExpression oExpression)
    {
      return Where(oExpression).GetSelectListQuery();
    }

    ///<summary>Method that creates the sql string with the paged select statement using the defined where clause object model.</summary>
    ///<returns>A string with the sql representing the select statement.</returns>
    public virtual string GerSelectListPagedQuery()
    {
      // The base version produces the plain list query with no paging.
      return GetSelectListQuery();
    }

    ///<summary>Method that creates the sql string with the paged select statement using the defined where clause object model.</summary>
    ///<param name="oExpression">A BooleanExpression object containing the filtering conditions to be applied.</param>
    ///<returns>A string with the sql representing the select statement.</returns>
    public string GerSelectListPagedQuery(BooleanExpression oExpression)
    {
      return Where(oExpression).GerSelectListPagedQuery();
    }

    ///<summary>Method that creates the sql string with the select count statement using the defined where clause object model.</summary>
    ///<returns>A string with the sql representing the select statement.</returns>
    public virtual string GetSelectCountQuery()
    {
      // INITIALIZE
      string sQuery = GetSelectListQuery();
      // Rebuilds the ORDER BY text in the same form GetSelectListQuery used, with qualified names
      // when GROUP BY is present. This lets Replace find and remove it, since an ORDER BY inside
      // the derived table is not needed for counting.
      string sOrder = GetSortingFields(sQuery.Contains("GROUP BY"));

      if (!string.IsNullOrEmpty(sOrder))
      {
        sOrder = string.Format(" ORDER BY {0}", sOrder);
        // This is a plain text replace, so it removes every exact occurrence of the ORDER BY text.
        sQuery = sQuery.Replace(sOrder, string.Empty);
      }

      // The list query is wrapped as a derived table aliased T, so grouped and filtered results
      // are counted as rows.
      return string.Format("SELECT COUNT(*) FROM ({0}) T", sQuery);
    }

    ///<summary>Method that creates the sql string with the select count statement using the defined where clause object model.</summary>
    ///<param name="oExpression">A BooleanExpression object containing the filtering conditions to be applied.</param>
    ///<returns>A string with the sql representing the select statement.</returns>
    public string GetSelectCountQuery(BooleanExpression oExpression)
    {
      return Where(oExpression).GetSelectCountQuery();
    }

    ///<summary>Method that creates the sql string with the select distinct statement for a DataColumn using the defined where clause object model.</summary>
    ///<param name="sColumn">A string representing the column used to create the statement.</param>
    ///<returns>A string with the sql representing the select distinct statement.</returns>
    public virtual string GetSelectDistinctQuery(string sColumn)
    {
      // INITIALIZE
      StringBuilder sQuery = new StringBuilder("SELECT ");
      // The column text is inserted exactly as given, without tags or qualification.
      sQuery.AppendFormat("DISTINCT({0}) ", sColumn);

      // SOURCE
      sQuery.Append(" FROM ");
      sQuery.Append(GetSource());

      // WHERE CONDITIONS
      string sWhere = GetWhereClause();
      if (!string.IsNullOrEmpty(sWhere))
      {
        sQuery.AppendFormat(" WHERE {0}", sWhere);
      }

      // ORDER
      string sOrder = GetSortingFields(false);
      if (!string.IsNullOrEmpty(sOrder))
      {
        sQuery.AppendFormat(" ORDER BY {0}", sOrder);
      }

      return sQuery.ToString();
    }

    ///<summary>Method that creates the sql string with the select distinct values and count for a DataColumn using the defined where clause object model.</summary>
    ///<param name="sColumn">A string representing the column used to create the statement.</param>
    ///<returns>A string with the sql representing the select distinct values and counts statement.</returns>
    public virtual string GetCreateSelectDistinctValuesAndCountsQuery(string sColumn, SortDirection oSortMode)
    {
      // INITIALIZE
      StringBuilder sQuery = new StringBuilder("SELECT ");
      // The same expression is selected, grouped and ordered, so each row holds one distinct value
      // and how many rows have it.
      sQuery.AppendFormat("{0},COUNT(*)", sColumn);

      // SOURCE
      sQuery.Append(" FROM ");
      sQuery.Append(GetSource());

      // WHERE CONDITIONS
      string sWhere = GetWhereClause();
      if (!string.IsNullOrEmpty(sWhere))
      {
        sQuery.AppendFormat(" WHERE {0}", sWhere);
      }

      // GROUP BY       
      sQuery.AppendFormat(" GROUP BY {0} ", sColumn);

      // ORDER
      sQuery.AppendFormat("ORDER BY {0} {1}", sColumn, oSortMode.Compile());

      return sQuery.ToString();
    }

    #endregion
    #region clonable interface implementation

    ///<summary>Method that copies all the data to a target instance of an EntitySource class.</summary>
    ///<param name="oClone">A target EntitySource instance.</param>
    protected virtual void CopyTo(EntitySource oClone)
    {
      // BASIC INFORMATION
      oClone.Name = Name;
      oClone.Schema = Schema;

      // COPY COLUMNS
      DataColumn oCol;
      // Columns are cloned, and clones that are not DataColumn are dropped. The base copy does not
      // carry Alias, which the composed override copies.
      foreach (DataColumn source in Columns)
      {
        oCol = source.Clone() as DataColumn;
        if (oCol != null)
        {
          oClone.Columns.Add(oCol);
        }
      }

      // WHERE
      if (m_oWhereClause != null)
      {
        // Cloned so that adding filters to the copy does not change this instance.
        oClone.m_oWhereClause = m_oWhereClause.Clone() as BooleanExpression;
      }

      // SORT COLUMNS
      SortColumn oSortCol;
      foreach (SortColumn sortField in SortColumns)
      {
        oSortCol = sortField.Clone() as SortColumn;
        if (oSortCol != null)
        {
          oClone.SortColumns.Add(oSortCol);
        }
      }
    }

    ///<summary>Method that builds a composed entity source from itself.</summary>
    ///<returns>A composed entity source containing the information at the new instance.</returns>
    protected virtual ComposedEntitySource Compose()
    {
      ComposedEntitySource oComposed = new ComposedEntitySource();
      // Turns a plain source into a composed one so it can hold join connectors.
      CopyTo(oComposed);
      return oComposed;
    }

    ///<summary>Method that creates a new instance with a copy of all the information.</summary>
    ///<returns>A new cloned EntitySource.</returns>
    public virtual object Clone()
    {
      EntitySource oClone = new EntitySource();
      CopyTo(oClone);
      return oClone;
    }
    #endregion
    #region joins handling methods

    ///<summary>Method that removes multiple applications of the same table as sources if they use the same conditions.</summary>
    public virtual void Collapse()
    {
    }

    ///<summary>Method that returns an entity source from the query joins list that matches with the given table name.</summary>
    ///<param name="sTableName">The table name to match.</param>
    ///<returns>An EntitySource reference</returns>
    public EntitySource GetSource(string sTableName)
    {
      // A plain source has no chain, so it returns itself for any name.
      ComposedEntitySource oSource = this as ComposedEntitySource;
      if (oSource == null)
      {
        return this;
      }

      // SEARCH SOURCE
      if (Name == sTableName)
      {
        return this;
      } 
      else
      {
        // Stops at the first node whose Name equals the name given, comparing names and not
        // aliases. Without a match the walk ends on the leaf, which is returned.
        while (oSource.Connector != null && oSource.Connector.LinkedTable != null)
        {
          oSource = oSource.Connector.LinkedTable;
          if (oSource.Name == sTableName)
          {
            break;
          }
        }
      }

      return oSource;
    }

    ///<summary>Method that returns the last table joined to the source chain.</summary>
    ///<returns>An EntitySource reference</returns>
    public EntitySource GetLeafSource()
    {
      ComposedEntitySource oSource = this as ComposedEntitySource;
      if (oSource == null)
      {
        return this;
      }

      while (oSource.Connector != null && oSource.Connector.LinkedTable != null)
      {
        oSource = oSource.Connector.LinkedTable;
      }

      return oSource;
    }

    ///<summary>Method that returns the list of entity sources referenced by this instance.</summary>
    ///<returns>A List with the EntitySource objects.</returns>
    public List<EntitySource> GetSourcesChain()
    {
      // The chain starts with this source, followed by each linked table in join order.
      List<EntitySource> oChain = new List<EntitySource>();
      oChain.Add(this);

      ComposedEntitySource oSource = this as ComposedEntitySource;
      if (oSource != null)
      {
        while (oSource.Connector != null && oSource.Connector.LinkedTable != null)
        {
          oChain.Add(oSource.Connector.LinkedTable);
          oSource = oSource.Connector.LinkedTable;
        }
      }

      return oChain;
    }

    #endregion
    #region public basic interface

    ///<summary>Method that adds a where condition to the query.</summary>
    ///<param name="oWhereClause">A BooleanExpression object with the conditions to add.</param>
    ///<returns>A new EntitySource instance with the added filtering condition.</returns>
    public virtual EntitySource Where(BooleanExpression oWhereClause)
    {
      // Works on a clone, so the source this is called on keeps its filter. An existing filter is
      // joined to the new one with AND.
      EntitySource oNewEntity = Clone() as EntitySource;
      if (oNewEntity.WhereClause == null)
      {
        oNewEntity.WhereClause = oWhereClause;
      }
      else
      {
        oNewEntity.WhereClause = oNewEntity.WhereClause.And(oWhereClause);
      }

      // RESULTS
      return oNewEntity;
    }

    ///<summary>Method that adds a where condition to the query.</summary>
    ///<param name="oWhereClause">A BooleanExpression object with the conditions to add.</param>
    ///<returns>A new EntitySource instance with the added filtering condition.</returns>
    public virtual EntitySource WhereOnRoot(BooleanExpression oWhereClause)
    {
      return Where(oWhereClause);
    }

    ///<summary>Method that adds a where condition to the query.</summary>
    ///<param name="sNodeTableName">A string with the name of the table to add the condition.</param>
    ///<param name="oWhereClause">A BooleanExpression object with the conditions to add.</param>
    ///<returns>A new EntitySource instance with the added filtering condition.</returns>
    public virtual EntitySource WhereOn(string sNodeTableName, BooleanExpression oWhereClause)
    {
      return Where(oWhereClause);
    }

    ///<summary>Method that appends a list of new sorting columns to the query.</summary>
    ///<param name="oSortFields">An array of SortColumn references.</param>
    ///<returns>An EntitySource reference with the sorted query.</returns>
    public virtual EntitySource Sort(SortColumn[] oSortFields)
    {
      // Appends to any existing sort columns of the clone. The SortColumn objects passed in are
      // added by reference.
      EntitySource oSrc = Clone() as EntitySource;
      if (oSrc.SortColumns == null)
      {
        oSrc.SortColumns = new List<SortColumn>();
      }

      oSrc.SortColumns.AddRange(oSortFields);
      return oSrc;
    }

    ///<summary>Method that creates a join to another table.</summary>
    ///<typeparam name="T">A valid BusinessEntity class to be included as a source.</typeparam>
    ///<param name="eMode">The join mode to be used according with the preferences of the described operation.</param>
    ///<param name="oCondition">A BooleanExpression with the join condition to be added to the query.</param>
    ///<param name="sColumns">An array of strings with the names of the columns to be included in the query results.</param>
    ///<returns>An EntitySource reference with the joined query.</returns>
    public EntitySource Join<T>(JoinModes eMode, BooleanExpression oCondition, params string[] sColumns)
      where T : BusinessEntity
    {
      // Compose copies the chain, so the source this is called on is not changed. The join is
      // added after the current leaf.
      ComposedEntitySource oComposed = Compose();
      ComposedEntitySource oCurrent = oComposed.GetLeafSource() as ComposedEntitySource;
      oCurrent.Connector = new JoinOperator();
      oCurrent.Connector.JoinCondition = oCondition;

      // LINKED TABLE
      oCurrent.Connector.LinkedTable = DataContext.GetEntitySource<T>().Compose();
      oCurrent.Connector.Mode = eMode;

      // ADJUST FIELDS
      oCurrent.Connector.LinkedTable.Columns.Clear();
      foreach (string col in sColumns)
      {
        // "name>alias" adds an aliased column. Entries with more than one '>' are skipped.
        if (col.Contains(">"))
        {
          string[] sParts = col.Split('>');
          if (sParts.Length == 2)
          {
            oCurrent.Connector.LinkedTable.Columns.Add(new DataColumn() { Name = sParts[0], Alias = sParts[1] });
          }
        }
        else
        {
          oCurrent.Connector.LinkedTable.Columns.Add(new DataColumn() { Name = col });
        }
      }

      // SOLVE PREFIXES CLASHES
      oComposed.Collapse();

      // RESULTS
      return oComposed;
    }

    ///<summary>Method that creates a left outer join to another table.</summary>
    ///<typeparam name="T">A valid BusinessEntity class to be included as a source.</typeparam>
    ///<param name="oCondition">A BooleanExpression with the join condition to be added to the query.</param>
    ///<param name="sColumns">An array of strings with the names of the columns to be included in the query results.</param>
    ///<returns>An EntitySource reference with the joined query.</returns>
    public EntitySource Join<T>(BooleanExpression oCondition, params string[] sColumns)
      where T : BusinessEntity
    {
      // With no mode given, the join is a left outer join.
      return Join<T>(JoinModes.LeftOuter, oCondition, sColumns);
    }

    ///<summary>Method that adds a join to a named source adding other columns to the query.</summary>
    ///<param name="sSource">A string describing the source to be added.</param>
    ///<param name="sColumns">An array of strings with the names of the columns to be included in the query results. The columns must use the following syntax:
    /// <para>alias.column_name_or_expression[>column_alias]</para></param>
    ///<returns>An EntitySource reference with the joined query.</returns>
    public EntitySource Join(string sSource, params string[] sColumns)
    {
      ComposedEntitySource oComposed = Compose();

      // PARSE SOURCE
      SourceParsingMachineStateModel oSource = new SourceParsingMachineStateModel();
      // The parser attaches the parsed source to the chain and returns the node that receives the
      // columns.
      EntitySource oLinked = oSource.UpdateSource(oComposed, sSource);

      // ADD COLUMNS
      foreach (string col in sColumns)
      {
        if (col.Contains(">"))
        {
          string[] sParts = col.Split('>');
          if (sParts.Length == 2)
          {
            oLinked.Columns.Add(new DataColumn() { Name = sParts[0], Alias = sParts[1] });
          }
        }
        else
        {
          oLinked.Columns.Add(new DataColumn() { Name = col });
        }
      }

      // SOLVE PREFIXES CLASHES
      oComposed.Collapse();
      return oComposed;
    }

    #endregion

    #region to string

    ///<summary>Method used for debugging purposes.</summary>
    ///<returns>A string belonging to a select list query.</returns>
    public override string ToString()
    {
      return GetSelectListQuery();
    }

    #endregion
  }

  ///<summary>Defines an object built as a composition of potentially several source objects.</summary>
  public class ComposedEntitySource : EntitySource
  {
    ///<summary>Gets or sets the source connector created as a result of a join operation.</summary>
    public JoinOperator Connector { get; set; }

    ///<summary>Method that returns a plain column name adding the corresponding prefix if it is to be found in other sources.</summary>
    ///<param name="sColumn">The column name to be searched for.</param>
    ///<returns>A string containing the plain column name.</returns>
    public override string GetPlainFieldName(string sColumn)
    {
      // Looks in this node first, then recurses down the join chain, so the first node in chain
      // order that matches wins.
      string sSelectField = base.GetPlainFieldName(sColumn);
      if (string.IsNullOrEmpty(sSelectField) && (Connector != null) && (Connector.LinkedTable != null))
      {
        sSelectField = Connector.LinkedTable.GetPlainFieldName(sColumn);
      }

      return sSelectField;
    }

    ///<summary>Method that returns a string array with the unique columns belonging to a generic source.</summary>
    ///<returns>An string array with the unique names of the columns.</returns>
    protected List<string> GetUniqueColumns()
    {
      List<string> sColumns = new List<string>();
      foreach (DataColumn oCol in Columns)
      {
        // Aggregate columns are formatted by their function with the plain field name and the
        // alias. Other columns get the field name plus AS alias when one exists.
        if (oCol is DataAggregateColum)
        {
          // Gets a function with the syntax needed to be used at a database engine processor / calculation level.
          AggergationFunctions oFunc = ((DataAggregateColum)oCol).Function;
          sColumns.Add(oFunc.Format(GetPlainFieldName(oCol), oCol.Alias));
        }
        else
        {
          // Gets a column with the syntax needed to be used at a database engine processor / calculation level.
          sColumns.Add(GetAlaisedFieldName(oCol));
        }
      }

      // RESULTS
      return sColumns;
    }

    ///<summary>Method that returns a string array with the colums that need to be used in groupings.</summary>
    ///<returns>An string array with the names of the columns.</returns>
    protected List<string> GetGroupingColumns()
    {
      List<string> sColumns = new List<string>();
      foreach (DataColumn oCol in Columns)
      {
        if (oCol is DataAggregateColum)
        {
          continue;
        }

        sColumns.Add(GetPlainFieldName(oCol));
      }

      // RESULTS
      return sColumns;
    }

    ///<summary>Method that returns a string with the list of fields separated by commas.</summary>
    ///<returns>A string with the list of fields.</returns>
    protected string GetFieldsList()
    {
      StringBuilder sQuery = new StringBuilder();

      // ADD COLUMNS AND CHANGE CONNECTOR
      List<string> sColumns = GetUniqueColumns();
      
      // Adds the columns of the root first, then of each linked table in join order, which is the
      // same order as the FROM and JOIN list.
      JoinOperator oNext = Connector;
      while (oNext != null)
      {
        ComposedEntitySource oAdded = oNext.LinkedTable;
        if (oAdded != null)
        {
          sColumns.AddRange(oAdded.GetUniqueColumns());
          oNext = oAdded.Connector;
        }
      }
      
      // INSERT SELECTED LIST COLUMNS
      foreach (string col in sColumns)
      {
        sQuery.Append(string.Format("{0},", col));
      }

      // Drops the trailing comma after the last field.
      sQuery.Remove(sQuery.Length - 1, 1);
      return sQuery.ToString();
    }
    
    ///<summary>Method that returns the table schema (if declared) with a name tagged by the correct opening / close tags suited for joins.</summary>
    ///<returns>A string with the sql query syntax.</returns>
    protected override string GetSource()
    {
      StringBuilder sQuery = new StringBuilder();

      // CREATE ROOT SOURCE
      StringBuilder sSource = new StringBuilder();
      if (!string.IsNullOrEmpty(Schema))
      {
        sSource.Append(string.Format("{0}{1}{2}.", Configuration.GetFormatter().OpeningTag, this.Schema, Configuration.GetFormatter().ClosingTag));
      }

      sSource.Append(string.Format("{0}{1}{2}", Configuration.GetFormatter().OpeningTag, this.Name, Configuration.GetFormatter().ClosingTag));
      // The alias follows the table name so that qualified column references can use it.
      if (!string.IsNullOrEmpty(Alias))
      {
        sSource.Append(string.Format(" {0}", this.Alias));
      }

      sQuery.Append(sSource.ToString());

      // CREATE LINKS
      JoinOperator oNext = Connector;
      // Each linked table adds " MODE table [alias] ON condition" in chain order. Schema and name
      // are not trimmed here, unlike the base version.
      while (oNext != null)
      {
        ComposedEntitySource oAdded = oNext.LinkedTable;
        if (oAdded != null)
        {
          // CREATE SOURCE
          sSource = new StringBuilder();
          if (!string.IsNullOrEmpty(oAdded.Schema))
          {
            sSource.Append(string.Format("{0}{1}{2}.", Configuration.GetFormatter().OpeningTag, oAdded.Schema, Configuration.GetFormatter().ClosingTag));
          }

          sSource.Append(string.Format("{0}{1}{2}", Configuration.GetFormatter().OpeningTag, oAdded.Name, Configuration.GetFormatter().ClosingTag));
          if (!string.IsNullOrEmpty(oAdded.Alias))
          {
            sSource.Append(string.Format(" {0}", oAdded.Alias));
          }

          // CREATE JOIN MODIFICATION
          sQuery.Append(string.Format(" {0} {1} ON {2}", oNext.Mode.Compile(), sSource.ToString(), oNext.JoinCondition.Compile()));

          // NEXT
          oNext = oAdded.Connector;
        }
      }

      return sQuery.ToString();
    }

    ///<summary>Method that returns a string with the combined where conditions of all the sources in the chain.</summary>
    ///<returns>A string with the where condition.</returns>
    protected override string GetWhereClause()
    {
      // Joins the where clauses of every node in the chain, from the root to the leaf, with AND.
      // Nodes without a clause are skipped. Each clause is cloned before it is prefixed, so the
      // prefix goes on the copy. Example: root A with x=1 and joined B with y=2 compile to the
      // A-prefixed x=1 AND the B-prefixed y=2.
      StringBuilder sQuery = new StringBuilder();
      BooleanExpression oBoolean = null;

      // GET LIST OF SOURCES
      ComposedEntitySource oSource = this;

      // COMPOSE WHERE
      while (oSource != null)
      {
        if (oSource.WhereClause != null)
        {
          if (oBoolean == null)
          {
            oBoolean = oSource.WhereClause.Clone() as BooleanExpression;
            // A prefix is added only when the clause has none. It uses the node's Name, not its
            // Alias.
            if (string.IsNullOrEmpty(oBoolean.GetPrefix()))
            {
              oBoolean.AddPrefix(oSource.Name, false);
            }
	        }
          else
          {
            BooleanExpression next = oSource.WhereClause.Clone() as BooleanExpression;
            if (string.IsNullOrEmpty(next.GetPrefix()))
            {
              next.AddPrefix(oSource.Name, false);
            }

            // Left-nested, so with three clauses the result is ((c1 AND c2) AND c3).
            oBoolean = new LogicExpression()
            {
              LeftOperand = oBoolean,
              Mode = LogicModes.And,
              RightOperand = next
            };
          }
        }

        // The walk ends on a missing connector or a missing linked table.
        oSource = oSource.Connector == null ? null : oSource.Connector.LinkedTable;
      }

      if (oBoolean != null)
      {
        sQuery.Append(oBoolean.Compile());
      }

      // REMOVE PREFIXES
      oSource = this;
      while (oSource != null)
      {
        if (oSource.WhereClause != null)
        {
          oSource.WhereClause.RemovePrefix();
        }

        oSource = oSource.Connector == null ? null : oSource.Connector.LinkedTable;
      }

      return sQuery.ToString();
    }

    ///<summary>Method that returns a string with the list of sorting fields separated by commas.</summary>
    ///<param name="bUniqueNames">A boolean value. True to return the names of the columns using the column name prefixed with the source table. False to return plaind column names.</param>
    ///<returns>A string with the list of sorting fields.</returns>
    protected override string GetSortingFields(bool bUniqueNames)
    {
      StringBuilder sQuery = new StringBuilder();
      List<string> oSort = GetSortingColumns(bUniqueNames);

      JoinOperator oNext = Connector;
      while (oNext != null)
      {
        ComposedEntitySource oAdded = oNext.LinkedTable;
        if (oAdded != null)
        {
          // Sort columns of the root come first, then those of each joined table in chain order.
          oSort.AddRange(oAdded.GetSortingColumns(bUniqueNames));
          oNext = oAdded.Connector;
        }
      }

      // FINISH SORT STRING
      if (oSort.Count > 0)
      {
        foreach (string col in oSort)
        {
          sQuery.Append(string.Format("{0},", col));
        }

        sQuery.Remove(sQuery.Length - 1, 1);
      }

      return sQuery.ToString();
    }

    ///<summary>Method that returns if needed the syntax to be added to the query to solve all the grouping conditions anr expressions.</summary>
    ///<returns>A string with grouping expressions.</returns>
    protected string GetGroupingFields()
    {
      StringBuilder sQuery = new StringBuilder();
      List<string> oGroup = GetGroupingColumns();
      List<string> oColumns = GetUniqueColumns();

      JoinOperator oNext = Connector;
      while (oNext != null)
      {
        ComposedEntitySource oAdded = oNext.LinkedTable;
        if (oAdded != null)
        {
          // Both lists grow over the same nodes, so their counts are compared over the whole
          // chain.
          oColumns.AddRange(oAdded.GetUniqueColumns());
          oGroup.AddRange(oAdded.GetGroupingColumns());
          oNext = oAdded.Connector;
        }
      }

      // FINISH GROUP STRING
      if (oGroup.Count > 0 && (oGroup.Count != oColumns.Count))
      {
        foreach (string col in oGroup)
        {
          sQuery.Append(string.Format("{0},", col));
        }

        sQuery.Remove(sQuery.Length - 1, 1);
      }

      return sQuery.ToString();
    }

    ///<summary>Method that creates the initial syntax of a select list datasource request.</summary>
    ///<returns>An StringBuilder instance with the select syntax.</returns>
    protected override StringBuilder InitializeSelectQueryBuilder()
    {
      StringBuilder sQuery = new StringBuilder("SELECT ");

      // FIELDS
      sQuery.Append(GetFieldsList());

      // SOURCE
      sQuery.Append(" FROM ");
      sQuery.Append(GetSource());

      return sQuery;
    }
    
    #region elements updater

    ///<summary>Method that creates the sql string with the select statement using primary key fields.</summary>
    ///<returns>A string with the sql representing the select statement.</returns>
    public override string GetSelectQuery()
    {
      // INITIALIZE
      StringBuilder sQuery = InitializeSelectQueryBuilder();

      // WHERE CONDITIONS
      sQuery.Append(" WHERE ");
      string sWhere = GetWhereClause();
        if (!string.IsNullOrEmpty(sWhere))
        {
          sQuery.Append(sWhere);
          sQuery.Append(" AND ");
        }

      // The primary-key block is added after any filter and is kept in parentheses. (1=1) keeps
      // the first AND valid, so with no key columns the block is always true. WHERE is always
      // emitted here.
      sQuery.Append("((1=1)");
      foreach (DataColumn oCol in m_oColumns)
      {
        if (oCol.IsPrimaryKey)
        {
          // Key columns are named through GetSafeName with this node's schema and name. Each
          // parameter is named after its column.
          sQuery.AppendFormat(" AND {0}={1}{2}", oCol.GetSafeName(this.Schema, this.Name), Configuration.GetFormatter().ParameterPrefixText, oCol.Name);
        }
      }

      sQuery.Append(")");

      // With GROUP BY present, sort columns switch to qualified names so they can match the
      // grouped expressions.
      bool bUniqueQuery = false;
      string sGroup = GetGroupingFields();
      if (!string.IsNullOrEmpty(sGroup))
      {
        sQuery.AppendFormat(" GROUP BY {0}", sGroup);
        bUniqueQuery = true;
      }

      string sOrder = GetSortingFields(bUniqueQuery);
      if (!string.IsNullOrEmpty(sOrder))
      {
        sQuery.AppendFormat(" ORDER BY {0}", sOrder);
      }

      return sQuery.ToString();
    }

    ///<summary>Method that creates the sql string with the select statement using the defined where clause object model.</summary>
    ///<returns>A string with the sql representing the select statement.</returns>
    public override string GetSelectListQuery()
    {
      // INITIALIZE
      StringBuilder sQuery = InitializeSelectQueryBuilder();

      // WHERE CONDITIONS
      string sWhere = GetWhereClause();
      if (!string.IsNullOrEmpty(sWhere))
      {
        sQuery.AppendFormat(" WHERE {0}", sWhere);
      }

      // GROUP
      bool bUseUniqueNames = false;
      string sGroup = GetGroupingFields();
      if (!string.IsNullOrEmpty(sGroup))
      {
        sQuery.AppendFormat(" GROUP BY {0}", sGroup);
        bUseUniqueNames = true;
      }

      // ORDER
      string sOrder = GetSortingFields(bUseUniqueNames);
      if (!string.IsNullOrEmpty(sOrder))
      {
        sQuery.AppendFormat(" ORDER BY {0}", sOrder);
      }

      return sQuery.ToString();
    }

    #endregion

    #region clonable interface implementation

    ///<summary>Method that creates a new instance with a copy of all the information.</summary>
    ///<returns>A new cloned EntitySource.</returns>
    public override object Clone()
    {
      ComposedEntitySource oClone = new ComposedEntitySource();
      CopyTo(oClone);
      return oClone;
    }

    ///<summary>Method that creates a copy of this instance.</summary>
    ///<returns>A new ComposedEntitySource instance.</returns>
    protected override ComposedEntitySource Compose()
    {
      // A composed source is already composable, so composing it is a clone.
      return Clone() as ComposedEntitySource;
    }

    ///<summary>Method that copies all the data to a target instance of a ComposedEntitySource class.</summary>
    ///<param name="oClone">A target ComposedEntitySource instance.</param>
    protected override void CopyTo(EntitySource oClone)
    {
      ComposedEntitySource oCopy = oClone as ComposedEntitySource;
      if (oCopy != null)
      {
        // Alias and the cloned connector are copied before the base fields. This applies only when
        // the target is composed.
        oCopy.Alias = Alias;
        if (Connector != null)
        {
          oCopy.Connector = Connector.Clone() as JoinOperator;
        }
      }

      base.CopyTo(oClone);
    }
    #endregion
    #region joins handling methods

    ///<summary>Method that allows to group sources that build up the source chain.</summary>
    public override void Collapse()
    {
      // Merges repeated joins of the same table. Each linked table is keyed by its alias, or by
      // its name when it has no alias. When a key repeats and both join conditions are equal, the
      // later node's columns move to the first occurrence and the later node is unlinked.
      // Different conditions on a repeated key throw ArgumentException. Example: chain A→B→C→B
      // with equal conditions on both B joins becomes A→B→C, and the first B holds both column
      // sets.
      ComposedEntitySource oRoot = this;
      Dictionary<string, ComposedEntitySource> sources = new Dictionary<string, ComposedEntitySource>();
      // A source with no joins has nothing to merge.
      if (oRoot.Connector == null)
      {
        return;
      }

      // PASS 1, ADD LINKED TABLE PER ALIAS
      bool bChangedClash = false;
      // Set after a merge. The next pass clears the dictionary and restarts from the root, because
      // the chain has changed and the recorded keys may no longer match it.
      ComposedEntitySource oSource = oRoot;
      while (oSource.Connector != null)
      {
        if (bChangedClash)
        {
          sources.Clear();
          oSource = oRoot;
          bChangedClash = false;
        }

        // CURRENT LINKED TABLE
        ComposedEntitySource oLinked = oSource.Connector.LinkedTable;
        if (oLinked == null)
        {
          // A connector without a linked table ends the chain, so the walk stops here.
          return;
        }

        // GET DICTIONARY KEY
        string sAlias = oLinked.Alias;
        if (string.IsNullOrEmpty(sAlias))
        {
          sAlias = oLinked.Name;
        }

        // ADD OR CHECK 
        if (!sources.ContainsKey(sAlias))
        {
          // The first node seen under a key is the one later duplicates are compared against.
          sources.Add(sAlias, oLinked);
        }
        else
        {
          // BACK TRACK CHECKING FOR SAME NAME
          ComposedEntitySource oBack = oRoot;
          // Walks from the root to find the earliest node that carries the repeated key. The break
          // below stops at that first match.
          while (oBack.Connector != null)
          {
            ComposedEntitySource oCurLinked = oBack.Connector.LinkedTable;
            if (oCurLinked != null)
            {
              string sCurAlias = oCurLinked.Alias;
              if (string.IsNullOrEmpty(sCurAlias))
              {
                sCurAlias = oCurLinked.Name;
              }

              if (sAlias == sCurAlias)
              {
                // ADJUST
                if (oBack.Connector.JoinCondition.Equals(oSource.Connector.JoinCondition))
                {
                  // Column objects are appended by reference, not copied.
                  oBack.Connector.LinkedTable.Columns.AddRange(oSource.Connector.LinkedTable.Columns);
                  // Splices out the duplicate: the current node now connects to whatever followed
                  // the duplicate, and the duplicate's own join condition is dropped.
                  oSource.Connector = oLinked.Connector;
                  bChangedClash = true;
                }
                else
                {
                  throw new ArgumentException("The same table is used as a source with different join conditions.");
                }

                break;
              }
            }

            oBack = oBack.Connector.LinkedTable;
          }
        }

        // GO NEXT
        if (oSource.Connector != null && !bChangedClash)
        {
          oSource = oSource.Connector.LinkedTable;
        }
      }
    }
    #endregion

    #region public basic interface

    ///<summary>Method that adds a where condition to the query.</summary>
    ///<param name="oWhereClause">A BooleanExpression object with the conditions to add.</param>
    ///<returns>A new EntitySource instance with the added filtering condition.</returns>
    public override EntitySource Where(BooleanExpression oWhereClause)
    {
      // Without a table name, the new filter goes on the leaf, the most recently joined table.
      ComposedEntitySource oNewEntity = Compose();
      ComposedEntitySource oTarget = oNewEntity.GetLeafSource() as ComposedEntitySource;

      if (oTarget.WhereClause == null)
      {
        oTarget.WhereClause = oWhereClause;
      }
      else
      {
        oTarget.WhereClause = oTarget.WhereClause.And(oWhereClause);
      }

      // RESULTS
      return oNewEntity;
    }

    ///<summary>Method that adds a where condition to the query to a given source in the source chain.</summary>
    ///<param name="sTableName">A string with the name of the table to add the condition.</param>
    ///<param name="oWhereClause">A BooleanExpression object with the conditions to add.</param>
    ///<returns>A new EntitySource instance with the added filtering condition.</returns>
    public override EntitySource WhereOn(string sTableName, BooleanExpression oWhereClause)
    {
      ComposedEntitySource oNewEntity = Compose();
      // GetSource returns the last node when no name matches, so an unknown table name puts the
      // filter on the leaf.
      ComposedEntitySource oTarget = oNewEntity.GetSource(sTableName) as ComposedEntitySource;

      if (oTarget.WhereClause == null)
      {
        oTarget.WhereClause = oWhereClause;
      }
      else
      {
        oTarget.WhereClause = oTarget.WhereClause.And(oWhereClause);
      }

      // RESULTS
      return oNewEntity;
    }

    ///<summary>Method that adds a where condition to the query to the first source in the source chain.</summary>
    ///<param name="oWhereClause">A BooleanExpression object with the conditions to add.</param>
    ///<returns>A new EntitySource instance with the added filtering condition.</returns>
    public override EntitySource WhereOnRoot(BooleanExpression oWhereClause)
    {
      // Puts the filter on the root node only.
      ComposedEntitySource oNewEntity = Compose();

      if (oNewEntity.WhereClause == null)
      {
        oNewEntity.WhereClause = oWhereClause;
      }
      else
      {
        oNewEntity.WhereClause = oNewEntity.WhereClause.And(oWhereClause);
      }

      // RESULTS
      return oNewEntity;
    }

    #endregion
  }
}
