using System;
using MiveRo.Framework.Business;

namespace MiveRo.Framework.Data.Reflection
{
  /// <summary>
  /// Classe di supporto per la lettura delle BusinessEntityCollection
  /// </summary>
  internal class BusinessEntityCollectionBag : BusinessObjectsBag, IComparable<BusinessEntityCollectionBag>
  {
    /// <summary>
    /// Sorting bags with the default comparer orders child collections by ascending Priority. Equal
    /// priorities compare as 0, and their relative order is not fixed here.
    /// </summary>
    private int m_iPriority;
    private BusinessEntityCollection m_oCollection = null;

    /// <summary>
    /// Priorità della lettura rispetto ad altre child collection
    /// </summary>
    public int Priority
    {
      get { return m_iPriority; }
      set { m_iPriority = value; }
    }

    /// <summary>
    /// Collection di riferimento
    /// </summary>
    public BusinessEntityCollection Collection
    {
      get { return m_oCollection; }
      set { m_oCollection = value; }
    }

    #region IComparable Membri di

    public int CompareTo(BusinessEntityCollectionBag other)
    {
      // other is dereferenced directly, so it must not be null.
      if (m_iPriority < other.m_iPriority)
        return -1;
      else if (m_iPriority > other.m_iPriority)
        return 1;
      else
        return 0;
    }

    #endregion
  }
}
