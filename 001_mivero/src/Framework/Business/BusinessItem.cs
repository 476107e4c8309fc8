using System;
using System.Collections.Generic;

namespace MiveRo.Framework.Business
{
  /// <summary>
  /// Classe per la rappresentazione di un elemento miscelaneo
  /// </summary>
  [Serializable]
  public class BusinessItem
  {
    /// <summary>
    /// ToStringIndex defaults to 0, so ToString shows the first entry of Items.
    /// </summary>
    private int m_iToStringIndex;

    /// <summary>
    /// Indice da utilizzare come corrispondente a metodo ToString
    /// </summary>
    public int ToStringIndex
    {
      get { return m_iToStringIndex; }
      set { m_iToStringIndex = value; }
    }

    /// <summary>
    /// Chiave del dominio
    /// </summary>
    protected object[] m_oItemKeys;

    /// <summary>
    /// Chiave del dominio
    /// </summary>
    public object[] ItemKeys
    {
      get { return m_oItemKeys; }
      set { m_oItemKeys = value; }
    }

    private List<string> m_asItems = new List<string>();
    /// <summary>
    /// Elementi rappresentati
    /// </summary>
    public List<string> Items
    {
      get { return m_asItems; }
    }

    /// <summary>
    /// Costruttore di default
    /// </summary>
    public BusinessItem()
    {
    }

    /// <summary>
    /// Override del metodo ToString
    /// </summary>
    /// <returns>Elemento corrispondente al metodo ToString</returns>
    public override string ToString()
    {
      // An index past the end of Items falls back to object.ToString, i.e. the type name. For
      // example, index 2 with two items takes this path.
      if (m_iToStringIndex < Items.Count)
        return Items[m_iToStringIndex];
      else
        return base.ToString();
    }

    /// <summary>
    /// Override del metodo di confronto tra oggetti BusinessItem
    /// </summary>
    /// <param name="obj">Oggetto da confrontare</param>
    /// <returns>Rispulatato del test di uguaglianza</returns>
    public override bool Equals(object obj)
    {
      // Two BusinessItems are equal when their key arrays have the same length and each pair of
      // keys is equal. Items are not compared, and both key arrays must be set.
      if (obj is BusinessItem)
      {
        BusinessItem oCode = obj as BusinessItem;

        if (oCode.ItemKeys.Length != ItemKeys.Length)
          return false;

        for (int iCount = 0; iCount < ItemKeys.Length; iCount++)
          if (!ItemKeys[iCount].Equals(oCode.ItemKeys[iCount]))
            return false;

        return true;
      }
      // Anything that is not a BusinessItem falls back to reference equality.
      return base.Equals(obj);
    }

    /// <summary>
    /// Override del metodo GetHashCode
    /// </summary>
    /// <returns>Codice Hash dell'oggetto</returns>
    public override int GetHashCode()
    {
      // Keys are combined in order, as Equals compares them, so equal items get equal hashes. A
      // null key counts as 0. Keys {1, 2} give (17*31+1)*31+2 = 16370.
      if (m_oItemKeys == null)
        return 0;

      int iHash = 17;
      foreach (object oKey in m_oItemKeys)
        iHash = iHash * 31 + (oKey != null ? oKey.GetHashCode() : 0);

      return iHash;
    }
  }

  /// <summary>
  /// Comparatore di oggetti BusinessItem
  /// </summary>
  public class BusinessItemComparer : Comparer<BusinessItem>
  {
    private int m_iColumn;

    /// <summary>
    /// Costruttore di default
    /// Utilizza la prima colonna per il confronto
    /// </summary>
    public BusinessItemComparer()
    {
      m_iColumn = 0;
    }

    /// <summary>
    /// Costruttore 
    /// </summary>
    /// <param name="iColumn">Colonna da utilizzare per il confronto</param>
    public BusinessItemComparer(int iColumn)
    {
      m_iColumn = iColumn;
    }

    /// <summary>
    /// Metodo per la compazione di oggetti di tipo BusinessItem
    /// </summary>
    /// <param name="x">Primo oggetto da confrontare</param>
    /// <param name="y">Secondo oggetto da confrontare</param>
    /// <returns>Risultato del test</returns>
    public override int Compare(BusinessItem x, BusinessItem y)
    {
      // Orders by the string in column m_iColumn of Items, so both items need at least m_iColumn+1
      // entries.
      return (x.Items[m_iColumn].CompareTo(y.Items[m_iColumn]));
    }
  }
}
