using System;
using MiveRo.Framework.Business;
using MiveRo.Framework.Data.Code;

namespace MiveRo.Framework.Data.Attributes
{
  /// <summary>
  /// Attributo per l'identificazioni di reader per child collection
  /// </summary>
  [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
  public class ChildrenReaderAttribute : Attribute
  {
    /// <summary>
    /// Nome della regola di associazione a cui fare riferimento
    /// </summary>
    private string m_sRelationName;

    /// <summary>
    /// Relazione di lettura
    /// </summary>
    public string RelationName
    {
      // AllowMultiple lets one method carry several of these attributes, each naming a different
      // relation.
      get { return m_sRelationName; }
      set { m_sRelationName = value; }
    }
  }
}
