namespace mivero.Logger.FilePerformanceLogger
{
  /// <summary>
  /// Interface implemented by classes which allow to gross performance
  /// and resource occupations tests of application.
  /// </summary>
  public interface IPerformanceLogger
  {
    /// <summary>
    /// Starts a test timer and stops so and so automatically in the timed occurrence event.
    /// </summary>
    /// <param name="sItemName"></param>
    void Start(string sItemName);

    /// <summary>
    /// Stops a running timer manually.
    /// </summary>
    /// <param name="sItemName"></param>
    void Stop(string sItemName);

    /// <summary>
    /// Reset clears the timing recorded for an item; items are addressed by name.
    /// </summary>
    void Reset(string sItemName);

    /// <summary>
    /// Checks whether a timer with this name is registered, before Start or AddItem.
    /// </summary>
    bool HasItem(string sItemName);

    void AddItem(string sItemName);

    void RemoveItem(string sItemName);
  }
}
