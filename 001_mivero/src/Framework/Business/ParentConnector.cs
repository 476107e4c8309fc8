/*
 * Lazily loads one parent entity of type T for the entity that contains the connector. Load lets
 * OnLoading cancel the whole call, then, when a Connection is set, turns the container into key
 * parameters and keeps the first matching row from a Repository<T>. With no Connection it still
 * marks itself loaded and raises OnLoaded. Any exception clears the value and is logged, not
 * rethrown.
 */
using System;
using MiveRo.Framework;
using MiveRo.Framework.Data;
using MiveRo.Framework.Data.Attributes;
using mivero.Logger;

namespace MiveRo.Framework.Business
{
  /// <summary>
  /// Classe per la gestione di referenze 
  /// </summary>
  /// <typeparam name="T">Tipo della referenza</typeparam>
  [Serializable]
  public class ParentConnector<T> : EntityConnector<T> where T : BusinessEntity
  {
    #region constructors

    /// <summary>
    /// Costruttore
    /// </summary>
    /// <param name="oContainer">collection contenitore</param>
    public ParentConnector(BusinessEntity oContainer)
        : base(oContainer) { }

    #endregion
  
  #region methods

    /// <summary>
    /// Carica la referenza
    /// </summary>
    public override void Load()
    {
      if (OnLoading())
        return;

      try
      {
        if (this.Connection != null)
        {
          Repository<T> oRepository = new Repository<T>();
          DataParameter[] aoParameters = this.Connection.GetParameters(m_oContainer);
          BusinessEntity oValue = (BusinessEntity)oRepository.SelectFirst(aoParameters);

          // The as cast gives null if the row is not a T, the same as no match.
          if (oValue != null)
            m_oValue = oValue as T;
          else
            m_oValue = null;
        }

        SetLoaded();

        OnLoaded();
      }
      catch (Exception ex)
      {
        m_oValue = null;
        VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.BusinessLayer, SeverityLevels.Exception, "Error performing lazy load: " + ex.ToString(),
          null, "Controllare l'entity handler");
      }
    }

  #endregion
  }
}
