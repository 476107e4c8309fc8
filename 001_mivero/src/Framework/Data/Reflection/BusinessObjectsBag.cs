using MiveRo.Framework.Business;

namespace MiveRo.Framework.Data.Reflection
{
  /// <summary>
  /// Classe di supporto per la lettura delle BusinessEntity e delle BusinessEntityCollection
  /// </summary>
  internal class BusinessObjectsBag
  {
    /// <summary>
    /// Holds the settings for reading a related entity or collection through a named relation. It
    /// has no behaviour of its own.
    /// </summary>
    private string m_sRelationName;

    /// <summary>
    /// Nothing here keeps the three column arrays the same length, and each setter stores the
    /// reference it is given.
    /// </summary>
    private string[] m_aChildColumnsNames;
    private string[] m_aParentColumnsNames;
    private object[] m_aParentColumnsValues;
    private bool m_bDeleteChildren;
    private bool m_bCreateBeforeObject;

    /// <summary>
    /// LazyLoad defaults to false, so the related object is read together with its owner unless
    /// this is set.
    /// </summary>
    private bool m_bLazyLoad;

    /// <summary>
    /// Relazione di lettura
    /// </summary>
    public string RelationName
    {
      get { return m_sRelationName; }
      set { m_sRelationName = value; }
    }

    /// <summary>
    /// Nome colonne di tabella
    /// </summary>
    public string[] ChildColumnsNames
    {
      get { return m_aChildColumnsNames; }
      set { m_aChildColumnsNames = value; }
    }

    /// <summary>
    /// Nome colonne di parent
    /// </summary>
    public string[] ParentColumnsNames
    {
      get { return m_aParentColumnsNames; }
      set { m_aParentColumnsNames = value; }
    }

    /// <summary>
    /// Valore colonne parent
    /// </summary>
    public object[] ParentColumnsValues
    {
      get { return m_aParentColumnsValues; }
      set { m_aParentColumnsValues = value; }
    }    

    /// <summary>
    /// Usato per la cancellazione anche se impostato come non caricabile in fase di Save
    /// </summary>
    public bool DeleteChildren
    {
      get { return m_bDeleteChildren; }
      set { m_bDeleteChildren = value; }
    }

    /// <summary>
    /// Save entita prima della ricorsione
    /// </summary>
    public bool CreateBeforeObject
    {
      get { return m_bCreateBeforeObject; }
      set { m_bCreateBeforeObject = value; }
    }

    /// <summary>
    /// Se true l'entity non viene caricata al momento della sua lettura
    /// ma al primo accesso della sua proprietà
    /// </summary>
    public bool LazyLoad
    {
      get { return m_bLazyLoad; }
      set { m_bLazyLoad = value; }
    }
  }
}
