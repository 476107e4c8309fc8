using System;
using System.Data;
using System.Collections.Generic;
using System.Text;

using System.Data.SqlClient;
using MiveRo.Framework.Data.Code;
using MiveRo.Framework.Data.Utility;
using MiveRo.Framework.Data.Metadata;

namespace MiveRo.Framework.Data.SqlServer
{
  /// <summary>
  /// Classe di supporto per la creazione delle entità da cui sarà possibile generare query
  /// </summary>
  public class SqlEntitySource : ComposedEntitySource
  {
    #region Protected Methods

    /// <summary>
    /// Crea la lista di colonne per i campi Select
    /// </summary>
    /// <returns>Lista di stringhe</returns>
    protected List<string> GetPlainColumns()
    {
        // Each column's output name is the alias if set, else the name, wrapped in the formatter's
        // opening and closing tags. The columns of every table reached through the Connector chain
        // follow, in chain order.
        List<string> _list=new List<string>();
        foreach(DataColumn item in this.Columns)
        {
            _list.Add(string.Format("{0}{1}{2}", 
                Configuration.GetFormatter().OpeningTag,
                string.IsNullOrEmpty(item.Alias) ? item.Name : item.Alias,
                Configuration.GetFormatter().ClosingTag));
        }

        if (this.Connector != null)
        {
            ComposedEntitySource _table = this.Connector.LinkedTable;
            // Follows LinkedTable until a table has no Connector or the next LinkedTable is null.
            while (_table != null)
            {
                foreach (DataColumn item in _table.Columns)
                {
                    _list.Add(string.Format("{0}{1}{2}",
                        Configuration.GetFormatter().OpeningTag,
                        string.IsNullOrEmpty(item.Alias) ? item.Name : item.Alias,
                        Configuration.GetFormatter().ClosingTag));
                }

                if (_table.Connector != null)
                    _table = _table.Connector.LinkedTable;
                else
                    break;

            }

        }

        return _list;
    }
    
    #endregion
    
    #region Public Methods

    /// <summary>
    /// Restituisce la query di insert
    /// </summary>
    /// <returns>Stringa</returns>
    public override string GetInsertQuery()
    {
      // The base select is appended so the statement returns the saved row.
      string sSelectIdentity = base.GetSelectQuery();
      string sParameterKeyName = null;
      
      // cerca una eventuale chiave generata da autoincremento
      foreach (DataColumn oCol in Columns)
      {
        if (oCol.IsPrimaryKey == true && oCol.IsGenerated)
        {
          sParameterKeyName = Configuration.GetFormatter().ParameterPrefix + oCol.Name;
          break;            
        }
      }

      // accoda la select così può ritornare il valore della chiave appena generata
      StringBuilder sbInsert = new StringBuilder(base.GetInsertQuery());
      
      // The key parameter in the select, e.g. @Id, is replaced with SCOPE_IDENTITY() so the select
      // finds the row just inserted.
      if (!string.IsNullOrEmpty(sParameterKeyName))
        sSelectIdentity = sSelectIdentity.Replace(sParameterKeyName, "SCOPE_IDENTITY()");

      // The select runs only if the insert affected a row, so no result set comes back otherwise.
      sbInsert.Append("; IF @@ROWCOUNT > 0 BEGIN ");
      sbInsert.Append(sSelectIdentity);
      
      sbInsert.Append(" END;");

      return sbInsert.ToString();
    }

    /// <summary>
    /// Restituisce la query di update
    /// </summary>
    /// <returns>Stringa</returns>
    public override string GetUpdateQuery()
    {
      // This follows the same pattern as insert, but key parameters stay as they are because the
      // update keeps the existing key.
      string sSelectIdentity = base.GetSelectQuery();

      StringBuilder sbUpdate = new StringBuilder(base.GetUpdateQuery());
      sbUpdate.Append("; IF @@ROWCOUNT > 0 BEGIN ");
      sbUpdate.Append(sSelectIdentity);
      sbUpdate.Append(" END;");
      
      return sbUpdate.ToString();
    }

    /// <summary>
    /// Restituisce la query di delete
    /// </summary>
    /// <returns>Stringa</returns>
    public override string GetDeleteQuery()
    {
      StringBuilder sbDelete = new StringBuilder(base.GetDeleteQuery());
      
      // Returns the number of deleted rows as a single scalar result.
      sbDelete.Append("; SELECT @@ROWCOUNT;");

      return sbDelete.ToString();
    }

    /// <summary>
    /// Restituisce la query di Select cerca e paginazione
    /// </summary>
    /// <returns>Stringa</returns>
    public override string GerSelectListPagedQuery()
    {
      StringBuilder sbPaged = InitializeSelectQueryBuilder();
      
      string sWhereClause = GetWhereClause();
      if (!string.IsNullOrEmpty(sWhereClause))
      {
        sbPaged.AppendFormat(" WHERE {0}", sWhereClause);
      }

      string sGroupingFields = GetGroupingFields();
      if (!string.IsNullOrEmpty(sGroupingFields))
      {
        sbPaged.AppendFormat(" GROUP BY {0}", sGroupingFields);
      }

      // The filtered and grouped query becomes derived table T, so row numbers are computed over
      // its rows.
      string sBaseSqlQuery = string.Format("({0}) T", sbPaged.ToString());

      string sSort = GetSortingFields(true);
      // ROW_NUMBER needs an ORDER BY. Explicit sort fields come first, then primary key columns,
      // then all columns, e.g. OVER (ORDER BY T.Id).
      StringBuilder sbOrderResult = new StringBuilder("SELECT ROW_NUMBER() OVER (ORDER BY ");
      if (!string.IsNullOrEmpty(sSort))
      {
        sbOrderResult.AppendFormat("{0})", sSort);
      }
      else
      {// quando non ci sono sort uso il campo della chiave primaria per ordinare                
        bool bCheck = false;
        foreach (DataColumn col in this.Columns)
        {
            if (col.IsPrimaryKey == true)
            {
            sbOrderResult.Append(string.Format("T.{0},", string.IsNullOrEmpty(col.Alias) ? col.Name : col.Alias));
            bCheck = true;
          }
        }

        if (bCheck == true)
        {
            // Drops the trailing comma left by the loop.
            sbOrderResult.Remove(sbOrderResult.Length - 1, 1);
        }
        else
        {
          foreach (DataColumn col in this.Columns)
          {
              sbOrderResult.Append(string.Format("T.{0},", string.IsNullOrEmpty(col.Alias) ? col.Name : col.Alias));
          }
          sbOrderResult.Remove(sbOrderResult.Length - 1, 1);
        }

        sbOrderResult.Append(")");
      }

      sbOrderResult.Append(" AS RowNumber, ");

      StringBuilder sbPagedResult = new StringBuilder(sbOrderResult.ToString());

      List<string> alColForSelectPaged = GetPlainColumns();

      foreach (string col in alColForSelectPaged)
      {
          // Columns are qualified with T, so each formatted name must match an output name of the
          // derived table.
          sbPagedResult.Append(string.Format("T.{0},", col));
      }

      sbPagedResult.Remove(sbPagedResult.Length - 1, 1);
      sbPagedResult.Append(" FROM ");
      sbPagedResult.Append(sBaseSqlQuery);
            
      // The page window is half open: @MinRow 11 and @MaxRow 21 return rows 11 to 20.
      return string.Format("SELECT * FROM ({0}) Paged WHERE (RowNumber >= @MinRow AND RowNumber < @MaxRow)", sbPagedResult.ToString());
    }

    /// <summary>
    /// Clona corrente
    /// </summary>
    /// <returns></returns>
    public override object Clone()
    {
      SqlEntitySource o = new SqlEntitySource();
      this.CopyTo(o);
      return o;
    }
    #endregion
  }
}
