using System.Reflection;

namespace MiveRo.Framework.Data.Reflection
{
  /// <summary>
  /// Classe di supporto per la lettura delle BusinessEntity
  /// </summary>
  internal class BusinessEntityBag : BusinessObjectsBag
  {
    /// <summary>
    /// The reflected property this bag is bound to, stored as given.
    /// </summary>
    private PropertyInfo m_oProperty;

    /// <summary>
    /// Proprietà
    /// </summary>
    public PropertyInfo Property
    {
      get { return m_oProperty; }
      set { m_oProperty = value; }
    }
           
  }
}
