/*
 * Gives an entity a single string key. The constructor replaces the key array with one element
 * holding an empty string, and EntityCode reads or writes that element. Both accessors throw
 * InvalidStateException when the array is null, empty or holds more than one key.
 */
using MiveRo.Framework.Data.Metadata;

namespace MiveRo.Framework.Business
{
  /// <summary>
  /// Entity con chiave di tipo string
  /// </summary>
  public class CodeBusinessEntity : BusinessEntity
  {
    /// <summary>
    /// Costruttore
    /// </summary>
    public CodeBusinessEntity()
      : base()
    {
      m_aKeys = new object[1];
      m_aKeys[0] = "";
    }

    /// <summary>
    /// Restituisce il valore del codice
    /// </summary>
    public string EntityCode
    {
      get
      {
        if (m_aKeys == null)
          throw new InvalidStateException();

        if (m_aKeys.Length == 0)
          throw new InvalidStateException();

        // The cast throws InvalidCastException if other code has stored a non-string key.
        if (m_aKeys.Length == 1)
          return ((string)m_aKeys[0]);
        else
          throw new InvalidStateException();
      }
      set
      {
        if (m_aKeys == null)
          throw new InvalidStateException();

        if (m_aKeys.Length == 0)
          throw new InvalidStateException();

        if (m_aKeys.Length == 1)
          m_aKeys[0] = value;
        else
          throw new InvalidStateException();
      }
    }
  }
}
