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
    // Other spellings used by the callers: aliases of the levels above.
    , Debug = DebugLog, DEBUG = DebugLog
    , Critical = CriticalLog
    , Error = ErrorLog, error = ErrorLog, errorLevel = ErrorLog, lgError = ErrorLog, logERROR = ErrorLog, LogLevelError = ErrorLog, ERROR_LOG_LEVEL = ErrorLog, FoERROR = ErrorLog
    , Warning = WarningLog, lgWarning = WarningLog, logWARN = WarningLog, logWARNING = WarningLog, WARNING_LOG_LEVEL = WarningLog
    , Info = VerboseLog
    // Default of the Loggers section: filters out only the last level (FrameworkLog).
    , filtraSoloUltimo = VerboseLog
  }
}
