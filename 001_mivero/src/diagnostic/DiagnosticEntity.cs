using System.Collections.Generic;
using System.Xml.Serialization;
using mivero.Logger;

namespace mivero.diagnostic
{
  /// <summary>
  /// Descrive un messaggio di log, tutte le informazioni che lo compongono e dove esso viene 
  /// generato
  /// </summary>
  public class DiagnosticEntity
  {
    /// <summary>
    /// A plain holder for one log message, with no validation. Suggestions stays null, not empty,
    /// until a list is assigned.
    /// </summary>
    ApplicationLayers m_oLayer;
    SeverityLevels m_oSeverity;
    string m_sMessage;
    List<string> m_asSuggestions;
    object m_oTag;

    /// <summary>
    /// Layer dell'applicativo in cui è stato invocato il metodo che sta generando il messaggio
    /// </summary>
    public ApplicationLayers Layer
    {
      get { return m_oLayer; }
      set { m_oLayer = value; }
    }

    /// <summary>
    /// Severità del messaggio
    /// </summary>
    public SeverityLevels Severity
    {
      get { return m_oSeverity; }
      set { m_oSeverity = value; }
    }

    /// <summary>
    /// Messaggio
    /// </summary>
    public string Message
    {
      get { return m_sMessage; }
      set { m_sMessage = value; }
    }

    /// <summary>
    /// Suggerimenti aggiuntivi
    /// </summary>
    public List<string> Suggestions
    {
      get { return m_asSuggestions; }
      set { m_asSuggestions = value; }
    }

    /// <summary>
    /// Oggetto 
    /// </summary>
    public object Tag
    {
      // Tag is untyped and carries whatever object the caller attaches.
      get { return m_oTag; }
      set { m_oTag = value; }
    }
  }
}
