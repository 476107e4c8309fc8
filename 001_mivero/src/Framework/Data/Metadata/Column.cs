using System;
using System.Xml.Serialization;

namespace MiveRo.Framework.Data.Metadata
{
  /// <summary>
  /// Rappresenta la singola definizione di colonna di una tabella 
  /// </summary>
  public class Column
  {
    /// <summary>
    /// Columns are identified by name alone: Equals ignores the type and the primary key flag.
    /// </summary>
    private string m_sColumnName;
    private Type m_oColumnType;
    private bool m_bIsPrimaryKey;

    /// <summary>
    /// Restituisce o imposta il nome della colonna
    /// </summary>
    public string ColumnName
    {
      get { return m_sColumnName; }
      set { m_sColumnName = value; }
    }

    /// <summary>
    /// Restituisce o imposta il tipo della colonna
    /// </summary>
    /// <remarks>Non serializzabile</remarks>
    [XmlIgnore]
    public Type ColumnType
    {
      // The Type itself is skipped by XmlSerializer and travels through ColumnTypeString instead.
      get { return m_oColumnType; }
      set { m_oColumnType = value; }
    }

    /// <summary>
    /// Restituisce o imposta il tipo della colonna come stringa
    /// </summary>
    public string ColumnTypeString
    {
      // ToString gives the full name, e.g. System.Int32, and Type.GetType reads it back. For types
      // outside mscorlib and the calling assembly, Type.GetType needs an assembly-qualified name,
      // or it returns null.
      get { return m_oColumnType.ToString(); }
      set { m_oColumnType = Type.GetType(value); }
    }

    /// <summary>
    /// Restituisce o imposta il flag IsPrimaryKey
    /// </summary>
    public bool IsPrimaryKey
    {
      get { return m_bIsPrimaryKey; }
      set { m_bIsPrimaryKey = value; }
    }

    /// <summary>
    /// Override del metodo ToString
    /// </summary>
    /// <returns>Visualizza il nome della colonna</returns>
    public override string ToString()
    {
        return m_sColumnName;
    }

    /// <summary>
    /// Costruttore
    /// </summary>
    public Column()
    {
      m_sColumnName = null;
      m_bIsPrimaryKey = false;
    }

    /// <summary>
    /// Override del metodo Equals
    /// </summary>
    /// <param name="obj">Colonna da confrontare</param>
    /// <returns>Confronta se è uguale con la colonna passata in input, su base nome colonna</returns>
    public override bool Equals(object obj)
    {
      // Anything that is not a Column, null included, is unequal.
      Column oColumn = obj as Column;
      if (oColumn != null)
        return (m_sColumnName.Equals(oColumn.m_sColumnName));

      return false;
    }
  }
}
