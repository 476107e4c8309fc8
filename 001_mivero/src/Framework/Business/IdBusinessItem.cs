using System;
using System.Collections.Generic;

namespace MiveRo.Framework.Business
{
  /// <summary>
  /// Classe per la rappresentazione di un elemento caratterizzato da una chiave del dominio meaningless
  /// </summary>
  [Serializable]
  public class IdBusinessItem : BusinessItem
  {
    /// <summary>
    /// Chiave del dominio
    /// </summary>
    public int ItemId
    {
      // The single key slot holds a boxed int, which the cast requires.
      get { return (int)m_oItemKeys[0]; }
      set { m_oItemKeys[0] = value; }
    }

    /// <summary>
    /// Costruttore di default
    /// </summary>
    public IdBusinessItem() : base()
    {
      // Replaces the base key array with one slot set to 0, so ItemId can be read before it is
      // assigned.
      m_oItemKeys = new object[1];
      m_oItemKeys[0] = 0;
    }

    /// <summary>
    /// Override del metodo di confronto tra oggetti IdBusinessItem
    /// </summary>
    /// <param name="obj">Oggetto da confrontare</param>
    /// <returns>Rispulatato del test di uguaglianza</returns>
    public override bool Equals(object obj)
    {
      if (obj is IdBusinessItem)
      {
        IdBusinessItem oItem = obj as IdBusinessItem;
        // Equality uses the id alone, and Items are ignored.
        if (((int)m_oItemKeys[0]) == ((int)oItem.m_oItemKeys[0]))
          return true;
        else
          return false;
      }
      return base.Equals(obj);
    }

    /// <summary>
    /// Override del metodo GetHashCode
    /// </summary>
    /// <returns>Codice Hash dell'oggetto</returns>
    public override int GetHashCode()
    {
      // The hash is the id itself, which matches Equals: equal ids give equal hashes.
      return (int)m_oItemKeys[0];
    }
  }

  /// <summary>
  /// Comparatore di oggetti IdBusinessItem
  /// </summary>
  public class IdBusinessItemComparer : Comparer<IdBusinessItem>
  {
    private int m_iColumn;

    /// <summary>
    /// Costruttore di default
    /// Utilizza la prima colonna per il confronto
    /// </summary>
    public IdBusinessItemComparer()
    {
      m_iColumn = 0;
    }

    /// <summary>
    /// Costruttore 
    /// </summary>
    /// <param name="iColumn">Colonna da utilizzare per il confronto</param>
    public IdBusinessItemComparer(int iColumn)
    {
      m_iColumn = iColumn;
    }

    /// <summary>
    /// Metodo per la compazione di oggetti di tipo IdBusinessItem
    /// </summary>
    /// <param name="x">Primo oggetto da confrontare</param>
    /// <param name="y">Secondo oggetto da confrontare</param>
    /// <returns>Risultato del test</returns>
    public override int Compare(IdBusinessItem x, IdBusinessItem y)
    {
      // Orders by the string in column m_iColumn of Items, not by ItemId. Both items need at least
      // m_iColumn+1 entries.
      return (x.Items[m_iColumn].CompareTo(y.Items[m_iColumn]));
    }
  }
}
