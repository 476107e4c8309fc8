namespace MiveRo.Framework.Data.Attributes
{
  using System;

  /// <summary>
  /// This is the extern model column.
  /// </summary>
  [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
  public class ExternColumnAttribute : Attribute
  {
    #region public members

    /// <summary>
    /// The name of the column.
    /// </summary>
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

    /// <summary>
    /// Column alias.
    /// </summary>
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

    /// <summary>
    /// The source of the column.
    /// </summary>
    public string Source
    {
      // Stored as given and not used by BuildDataColumn.
      get
      {
        return m_sSource;
      }

      set
      {
        m_sSource = value;
      }
    }

    ///<summary>Method that creates a new DataColumn instance with the attribute information.</summary>
    ///<returns>A DataColumn.</returns>
    public virtual DataColumn BuildDataColumn()
    {
      // Only Name and Alias are carried over. Source is not set on the resulting column.
      return new DataColumn() { Name = m_sName, Alias = m_sAlias };
    }

    #endregion

    #region private members
    private string m_sName;

    private string m_sAlias;

    private string m_sSource;
    #endregion
  }
}
