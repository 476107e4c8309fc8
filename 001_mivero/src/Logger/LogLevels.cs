namespace mivero.Logger
{
  public enum LogLevels
  {
    /// <summary>
    /// Levels in declaration order; DebugLog is 0 and therefore the default.
    /// </summary>
    DebugLog
    , CriticalLog
    , ErrorLog
    , WarningLog
    , VerboseLog
    , FrameworkLog
  }
}
